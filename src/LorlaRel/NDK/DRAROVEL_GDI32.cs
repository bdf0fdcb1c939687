using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// The classic (gisGDI32) graphic engine of the viewer. The Win32 GDI it is named after is not
	/// available on this platform, so it draws through System.Drawing exactly as the GDI+ engine
	/// does; only its constructors differ: a canvas on a Graphics takes the Graphics' visible area
	/// as its clip.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisGDI")]
	public class DRAROVEL_GDI32 : DRAROVEL_GDIPlus
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_GDI32() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_GDI32([In] Graphics _graphics) : base(_graphics, System.Drawing.Rectangle.Ceiling(_graphics.VisibleClipBounds))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_GDI32([In] IntPtr _dc) : base(_dc)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_GDI32([In] Bitmap _bitmap) : base(_bitmap)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_GDI32([In] DRAROVEL_Metafile _metafile) : base(_metafile)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_GDI32([In] Graphics _graphics, [In] DRAROVEL_Metafile _metafile) : base(_graphics, _metafile)
		{
		}
	}
}
