/*
 * Declares two separator characters. It also makes the units it depends on, GisViewer among them,
 * initialize before GisHierarchy is first used.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Vcl;

using Borland.Delphi;

namespace LorlaRel.NDK.Units
{
public sealed class GisHierarchy
{
	/// <summary>
	/// Both separators are const, so their values are copied into calling code at compile time.
	/// Reading them never runs the static constructor, and changing one means rebuilding every
	/// caller.
	/// </summary>
	public const char GIS_HIERARCHY_SEPARATOR = '\\';
	public const char GIS_GROUP_SEPARATOR = ';';

	[MethodImplAttribute(MethodImplOptions.NoInlining)]
	static GisHierarchy()
	{   Bootstrap.RuntimeInitializer.Initialize();
		RuntimeHelpers.RunClassConstructor(typeof(GisHierarchy).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisResource).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewer).TypeHandle);
		InitializeHierarchyTypes();
	}

	public static void InitializeHierarchyTypes()
	{
	}
} // class GisHierarchy
}
