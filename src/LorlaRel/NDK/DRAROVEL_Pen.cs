using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Brush a pen strokes with, in the layout of the Win32 LOGBRUSH: style (0 solid, 1 hollow,
	/// 2 hatched, 3 pattern), colour, and the hatch index or pattern bitmap handle.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_LogBrush
	{
		public uint style;
		public System.Drawing.Color color;
		public IntPtr hatch;
	}

	/// <summary>
	/// How a brush fills: nothing, one colour, a hatch pattern or a bitmap texture.
	/// </summary>
	public enum DRAROVEL_BrushMode : byte
	{
		gisBrushModeTransparent = 0,
		gisBrushModeSolid = 1,
		gisBrushModeNormal = 2,
		gisBrushModeTexture = 3,
	}

	/// <summary>
	/// Pen of a canvas. Each setter that changes a value raises paletteUpdated, which tells the
	/// platform pens that their native pen must be rebuilt.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisGDI")]
	public class DRAROVEL_Pen : IDisposable
	{
		[CLSCompliant(false), ComVisible(false)]
		public class PenFactory : ComponentClassType
		{
			public static DRAROVEL_Pen.PenFactory Instance;

			public PenFactory()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_Pen).TypeHandle;
			}

			static PenFactory()
			{
				Instance = new DRAROVEL_Pen.PenFactory();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_Pen).TypeHandle);
			}
		}

		internal System.Drawing.Color FColor;
		internal DRAROVEL_PenStyle FStyle;
		internal int FWidth;
		internal DRAROVEL_PenMode FMode;
		internal int FEndCap;
		internal DRAROVEL_LogBrush logPen;

		/// <summary>
		/// Raised by every real change; the platform pen clears it once it has rebuilt its native
		/// pen.
		/// </summary>
		protected internal bool paletteUpdated;

		/// <summary>
		/// Kept by the platform pen: true while its native pen is the one built for export.
		/// </summary>
		protected internal bool onExportActive;

		protected internal bool Disposed_;

		public DRAROVEL_Pen()
		{
			Reset();
			paletteUpdated = false;
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
				Disposed_ = true;
		}

		/// <summary>
		/// Back to the defaults: black, solid, width 1, copy mode, no end cap, a solid black brush.
		/// </summary>
		public void Reset()
		{
			DRAROVEL_LogBrush lb = default(DRAROVEL_LogBrush);
			lb.style = 0;
			lb.color = System.Drawing.Color.Black;
			lb.hatch = IntPtr.Zero;
			Color = System.Drawing.Color.Black;
			Style = DRAROVEL_PenStyle.gisPsSolid;
			Width = 1;
			Mode = DRAROVEL_PenMode.gisPmCopy;
			EndCap = 0;
			LogBrush = lb;
		}

		/// <summary>
		/// Takes over every setting of _pen; only the values that differ raise paletteUpdated.
		/// </summary>
		public void Assign(DRAROVEL_Pen _pen)
		{
			Color = _pen.Color;
			Style = _pen.Style;
			Width = _pen.Width;
			Mode = _pen.Mode;
			EndCap = _pen.EndCap;
			LogBrush = _pen.LogBrush;
		}

		public System.Drawing.Color Color
		{
			get { return FColor; }
			set
			{
				if (FColor != value)
				{
					FColor = value;
					paletteUpdated = true;
				}
			}
		}

		/// <summary>
		/// The colour exactly as set.
		/// </summary>
		public System.Drawing.Color ColorRaw
		{
			get { return FColor; }
		}

		public DRAROVEL_PenStyle Style
		{
			get { return FStyle; }
			set
			{
				if (FStyle != value)
				{
					FStyle = value;
					paletteUpdated = true;
				}
			}
		}

		public int Width
		{
			get { return FWidth; }
			set
			{
				if (FWidth != value)
				{
					FWidth = value;
					paletteUpdated = true;
				}
			}
		}

		public DRAROVEL_PenMode Mode
		{
			get { return FMode; }
			set
			{
				if (FMode != value)
				{
					FMode = value;
					paletteUpdated = true;
				}
			}
		}

		/// <summary>
		/// End cap and join flags of the extended pen (PS_ENDCAP_* | PS_JOIN_*).
		/// </summary>
		public int EndCap
		{
			get { return FEndCap; }
			set
			{
				if (FEndCap != value)
				{
					FEndCap = value;
					paletteUpdated = true;
				}
			}
		}

		/// <summary>
		/// Brush the extended pen strokes with; the GDI+ pen of SelectPenEx is built from it.
		/// </summary>
		public DRAROVEL_LogBrush LogBrush
		{
			get { return logPen; }
			set
			{
				if (logPen.style != value.style || logPen.color != value.color || logPen.hatch != value.hatch)
				{
					logPen = value;
					paletteUpdated = true;
				}
			}
		}
	}

	/// <summary>
	/// Brush of a canvas: a colour with a fill style, or a bitmap, which then takes precedence
	/// over the style. Like the pen, real changes raise paletteUpdated.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisGDI")]
	public class DRAROVEL_Brush : IDisposable
	{
		[CLSCompliant(false), ComVisible(false)]
		public class BrushFactory : ComponentClassType
		{
			public static DRAROVEL_Brush.BrushFactory Instance;

			public BrushFactory()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_Brush).TypeHandle;
			}

			static BrushFactory()
			{
				Instance = new DRAROVEL_Brush.BrushFactory();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_Brush).TypeHandle);
			}
		}

		internal System.Drawing.Color FColor;
		internal DRAROVEL_BrushStyle FStyle;
		internal System.Drawing.Bitmap FBitmap;

		protected internal bool paletteUpdated;

		protected internal bool Disposed_;

		public DRAROVEL_Brush()
		{
			Reset();
			paletteUpdated = false;
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
				Disposed_ = true;
		}

		/// <summary>
		/// Back to the defaults: solid white, no bitmap.
		/// </summary>
		public void Reset()
		{
			Color = System.Drawing.Color.White;
			Style = DRAROVEL_BrushStyle.gisBsSolid;
			Bitmap = null;
		}

		public void Assign(DRAROVEL_Brush _brush)
		{
			Color = _brush.Color;
			Style = _brush.Style;
			Bitmap = _brush.Bitmap;
		}

		public System.Drawing.Color Color
		{
			get { return FColor; }
			set
			{
				if (FColor != value)
				{
					FColor = value;
					paletteUpdated = true;
				}
			}
		}

		/// <summary>
		/// The colour exactly as set.
		/// </summary>
		public System.Drawing.Color ColorRaw
		{
			get { return FColor; }
		}

		public DRAROVEL_BrushStyle Style
		{
			get { return FStyle; }
			set
			{
				if (FStyle != value)
				{
					FStyle = value;
					paletteUpdated = true;
				}
			}
		}

		/// <summary>
		/// Bitmap to fill with; null fills by Style. The brush does not own it.
		/// </summary>
		public System.Drawing.Bitmap Bitmap
		{
			get { return FBitmap; }
			set
			{
				if (FBitmap != value)
				{
					FBitmap = value;
					paletteUpdated = true;
				}
			}
		}

		/// <summary>
		/// Hatch index of a hatched style, counted from gisBsHorizontal (0 horizontal, 1 vertical,
		/// 2 forward diagonal, 3 backward diagonal, 4 cross, 5 diagonal cross); 0 for the others.
		/// </summary>
		public int Hatch
		{
			get
			{
				if (FStyle >= DRAROVEL_BrushStyle.gisBsHorizontal)
					return (int)FStyle - (int)DRAROVEL_BrushStyle.gisBsHorizontal;
				return 0;
			}
		}

		/// <summary>
		/// How the brush fills, from Bitmap and Style: a bitmap gives texture, gisBsClear nothing,
		/// gisBsSolid one colour, any other style a hatch.
		/// </summary>
		public DRAROVEL_BrushMode Mode
		{
			get
			{
				if (FBitmap != null)
					return DRAROVEL_BrushMode.gisBrushModeTexture;
				if (FStyle == DRAROVEL_BrushStyle.gisBsClear)
					return DRAROVEL_BrushMode.gisBrushModeTransparent;
				if (FStyle == DRAROVEL_BrushStyle.gisBsSolid)
					return DRAROVEL_BrushMode.gisBrushModeSolid;
				return DRAROVEL_BrushMode.gisBrushModeNormal;
			}
		}
	}
}
