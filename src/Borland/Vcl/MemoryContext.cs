using System;
using System.Runtime.CompilerServices;

namespace Borland.Vcl
{
	/// <summary>
	/// The canvas of a TBitmap: a memory device context with the bitmap's image and palette
	/// selected into it. The context is made when drawing first needs it and is listed in
	/// Graphics.MemoryContexts, so it can be given back when the image handle changes or when
	/// contexts are freed in bulk.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Graphics")]
	internal class MemoryContext : TCanvas
	{
		internal TBitmap Bitmap;
		internal nint OldBitmap;
		internal nint OldPalette;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MemoryContext(TBitmap ABitmap) : base()
		{
			Bitmap = ABitmap;
		}

		/// <summary>
		/// Makes a memory context compatible with the screen and selects the bitmap's image and,
		/// when it has one, its palette into it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void CreateHandle()
		{
			if (Bitmap == null)
				return;
			TList a = Borland.Vcl.Units.Graphics.MemoryContexts.LockList();
			try
			{
				nint dc = Interop.NativeMethods.CreateCompatibleDC(IntPtr.Zero);
				if (Bitmap.image.FHandle != 0)
					OldBitmap = Interop.NativeMethods.SelectObject(dc, Bitmap.image.FHandle);
				else
					OldBitmap = 0;
				if (Bitmap.image.FPalette != 0)
				{
					OldPalette = Interop.NativeMethods.SelectPalette(dc, Bitmap.image.FPalette, true);
					Interop.NativeMethods.RealizePalette(dc);
				}
				else
				{
					OldPalette = 0;
				}
				Handle = dc;
				a.Add(this);
			}
			finally
			{
				Borland.Vcl.Units.Graphics.MemoryContexts.UnlockList();
			}
		}

		/// <summary>
		/// Puts the original bitmap and palette back into the context, deletes it and takes the
		/// canvas off the list. Without a context nothing happens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void FreeContext()
		{
			nint dc = CanvasHandle;
			if (dc == 0)
				return;
			Lock();
			try
			{
				if (OldBitmap != 0)
					Interop.NativeMethods.SelectObject(dc, OldBitmap);
				if (OldPalette != 0)
					Interop.NativeMethods.SelectPalette(dc, OldPalette, true);
				OldBitmap = 0;
				OldPalette = 0;
				Handle = IntPtr.Zero;
				Interop.NativeMethods.DeleteDC(dc);
				Borland.Vcl.Units.Graphics.MemoryContexts.Remove(this);
			}
			finally
			{
				Unlock();
			}
		}

		/// <summary>Gives the context back; the next drawing makes a new one.</summary>
		internal void Release()
		{
			FreeContext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				FreeContext();
				base.Dispose();
			}
		}
	}
}
