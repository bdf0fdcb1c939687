using Elrevia.Delphi;
using Elrevia.Vcl;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
namespace GisLegendPreview{
	using Bootstrap;
	using Strings;
	using App.LayerSections;
}
