using System.Runtime.CompilerServices;

namespace LorlaRel.NDK.Units
{
/// <summary>
/// Unit of the label area (DRAROVEL_LabelsArea): brings up the units it depends on.
/// </summary>
public sealed class GisLabelsArea
{
	[MethodImplAttribute(MethodImplOptions.NoInlining)]
	static GisLabelsArea()
	{
		RuntimeHelpers.RunClassConstructor(typeof(GisLabelsArea).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisGDI).TypeHandle);
		InitializeLabelsAreaTypes();
	}

	/// <summary>
	/// Empty hook run last in static construction, after all dependencies are ready.
	/// </summary>
	public static void InitializeLabelsAreaTypes()
	{
	}
} // class GisLabelsArea
}
