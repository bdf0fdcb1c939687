using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
namespace GisLegendPreview{
	using Bootstrap;
	using Strings;
	using App.LayerSections;
}
