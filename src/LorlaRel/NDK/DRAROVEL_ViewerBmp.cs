using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Viewer that draws off screen into a bitmap of its own (Bitmap), e.g. for symbol previews.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisViewerBmp")]
	public class DRAROVEL_ViewerBmp : DRAROVEL_Viewer
	{
		static DRAROVEL_ViewerBmp()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewerBmp).TypeHandle);
		}

		/// <summary>Viewer on a new _width x _height bitmap.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ViewerBmp([In] int _width, [In] int _height) : base(new Bitmap(Math.Max(_width, 1), Math.Max(_height, 1)))
		{
		}

		/// <summary>The bitmap drawn into.</summary>
		public Bitmap Bitmap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (BitmapCanvas == null) ? null : BitmapCanvas.NativeBitmap; }
		}

		/// <summary>
		/// Clears the bitmap with BackColor and the label registry (so the labels of the last draw
		/// don't block this one's), then draws the visible layers into it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new void Draw()
		{
			Bitmap bmp = Bitmap;
			if (bmp != null) {
				using (Graphics g = Graphics.FromImage(bmp)) {
					g.Clear(BackColor);
				}
			}
			LabelsReg.Reset();
			base.Draw();
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaClass : DRAROVEL_Viewer.ViewerFactory
		{
			public static MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_ViewerBmp).TypeHandle;
				FClassParent = DRAROVEL_Viewer.ViewerFactory.Instance436;
			}

			public virtual object CreateInstance([In] int _width, [In] int _height)
			{
				return new DRAROVEL_ViewerBmp(_width, _height);
			}
		}
	}
}
