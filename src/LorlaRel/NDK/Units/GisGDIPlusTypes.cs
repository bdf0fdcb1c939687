using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace LorlaRel.NDK.Units
{
/// <summary>
/// GDI+ type unit: turns the toolkit's GDI+ enumerations (DRAROVEL_Gdip*) and flag numbers into
/// the System.Drawing ones. Both follow the numbering of GDI+, so each value keeps its number.
/// </summary>
public sealed class GisGDIPlusTypes
{
	[MethodImplAttribute(MethodImplOptions.NoInlining)]
	static GisGDIPlusTypes()
	{
		RuntimeHelpers.RunClassConstructor(typeof(GisGDIPlusTypes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
	}

	public static HatchStyle ConvertGdipHatchStyle(DRAROVEL_GdipHatchStyle _style)
	{
		return (HatchStyle)(int)_style;
	}

	public static DashStyle ConvertGdipDashStyle(DRAROVEL_GdipDashStyle _style)
	{
		return (DashStyle)(int)_style;
	}

	public static LineCap ConvertGdipLineCap(DRAROVEL_GdipLineCap _cap)
	{
		return (LineCap)(int)_cap;
	}

	public static LineJoin ConvertGdipLineJoin(DRAROVEL_GdipLineJoin _join)
	{
		return (LineJoin)(int)_join;
	}

	public static GraphicsUnit ConvertGdipUnit(DRAROVEL_GdipUnit _unit)
	{
		return (GraphicsUnit)(int)_unit;
	}

	/// <summary>GDI+ font style bits: 1 bold, 2 italic, 4 underline, 8 strikeout.</summary>
	public static FontStyle ConvertGdipFontStyle(int _style)
	{
		return (FontStyle)_style;
	}

	public static FontStyle ConvertGdipFontStyle(FontStyle _style)
	{
		return _style;
	}

	/// <summary>GDI+ string format flag bits, e.g. 2048 = NoClip.</summary>
	public static StringFormatFlags ConvertGdipStringFormatFlags(int _flags)
	{
		return (StringFormatFlags)_flags;
	}
} // class GisGDIPlusTypes
}
