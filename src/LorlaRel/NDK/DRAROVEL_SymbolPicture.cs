/*
 * Draws a picture-based symbol onto the symbol canvas, scaled by PixelScale and rotated by the
 * symbol's angle. The real-size methods and Draw read the TPicture held in Picture, so Dispose,
 * which releases it, must come after the last draw. SymbolPictureInfo is the class reference that
 * builds symbols from a name, or from a name and a stream.
 */
namespace LorlaRel.NDK
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[TUnitName("LorlaRel.NDK.GisSymbol")]
	public partial class DRAROVEL_SymbolPicture : DRAROVEL_SymbolAbstract, IDisposable
	{
		internal Borland.Vcl.TPicture Picture;
		protected internal bool Disposed_;
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int getRealWidth()
		{
			int Result;
			// Math.Round rounds ties to even: a 33-pixel picture at PixelScale 1.5 gives 49.5,
			// which becomes 50.
			Result = (int)(long)System.Math.Round(this.Picture.Width * this.PixelScale);
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int getRealHeight()
		{
			int Result;
			Result = (int)(long)System.Math.Round(this.Picture.Height * this.PixelScale);
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				object o = this.Picture;
				// FreeObject takes the reference by ref. Whatever it leaves there is stored back,
				// and anything that is not a TPicture becomes null.
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
				this.Picture = o as Borland.Vcl.TPicture;
				this.Disposed_ = true;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Draw(int _x, int _y)
		{
			// Draws only when SizeInPixels is at least 1. A NaN value also draws, because the test is
			// negated.
			if (!(this.SizeInPixels < 1f))
			{
				int lX;
				int lY;
				// Centres the target rect on (_x,_y) plus LabelOffset. The halves use integer
				// division, so a Width of 5 spans _x-2 to _x+2.
				Borland.Vcl.TRect DestRect = LorlaRel.NDK.Units.GisDefs.ConvertRectEx(_x - this.Width / 2 + this.LabelOffset.X, _y - this.Height / 2 + this.LabelOffset.Y, _x + this.Width / 2 + this.LabelOffset.X, _y + this.Height / 2 + this.LabelOffset.Y);
				// lX and lY are how far rotating (_x,_y) about the origin moves the point. At 90
				// degrees (cos 0, sin 1), the point (10,0) gives lX -10 and lY 10, and their
				// negatives go to StretchDrawEx.
				lX = (int)(long)System.Math.Round(this.CosAngle * _x - this.SinAngle * _y - _x);
				lY = (int)(long)System.Math.Round(this.SinAngle * _x + this.CosAngle * _y - _y);
				this.Canvas.StretchDrawEx(DestRect, this.Picture.Graphic, this.RadianAngle, -lX, -lY);
			}
		}
		[ComVisible(false), CLSCompliant(false)]
		public class SymbolPictureInfo : LorlaRel.NDK.DRAROVEL_SymbolAbstract.ClassReference
		{
			public static readonly new DRAROVEL_SymbolPicture.SymbolPictureInfo Instance435;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public SymbolPictureInfo()
			{
				base.FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_SymbolPicture).TypeHandle;
				base.FClassParent = DRAROVEL_SymbolAbstract.ClassReference.Instance;
			}
			static SymbolPictureInfo()
			{
				Instance435 = new DRAROVEL_SymbolPicture.SymbolPictureInfo();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_SymbolPicture).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateByName(string _name)
			{
				object CreateInstance;
				CreateInstance = new DRAROVEL_SymbolPicture(_name);
				return CreateInstance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object NewInstance(string _name, System.IO.Stream _stream)
			{
				object CreateInstance;
				CreateInstance = new DRAROVEL_SymbolPicture(_name, _stream);
				return CreateInstance;
			}
		}
	}
}
