using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace Borland.Vcl.Units
{
	public  sealed class StdCtrls
	{
		[DllImport("user32.dll",EntryPoint = "SendMessage", CharSet = CharSet.Auto, SetLastError = false), System.Security.SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern nint SendMessage([THandle] nint Handle,uint p1, [THandle] nint WParam, [In] ref System.Int32 p3);
		
		internal readonly static uint[] WindowFlagValues;
		
		static StdCtrls()
		{
			WindowFlagValues = new uint[]{0x000000,0x800000};
		}
		
		/// <summary>
		/// Walks up the parent chain, so a menu on any ancestor counts. A null control gives false.
		/// </summary>
		internal static bool HasPopupMenu(TControl W)
		{
			bool result = false;
			while (W != null)
			{
				if (W.PopupMenu != null)
				{
					result = true;
					break;
				}
				W = W.Parent;
			}
			return result;
		}
		
		internal static void DrawWithClipRegion(TCanvas ACanvas, TRect Rect)
		{
			nint BufferDC = default(nint);
			// Filling goes through a paint buffer, so alpha can be set on the filled pixels before
			// they reach the canvas.
			nint PaintBuffer = Gdi.MarginsLoader.BeginBufferedPaintChecked(ACanvas.Handle, ref Rect, 2, System.IntPtr.Zero, ref BufferDC);
			try
			{
				Interop.NativeMethods.FillRect(BufferDC, ref Rect, ACanvas.Brush.Handle);
				// Alpha 255 makes the filled area fully opaque.
				Gdi.MarginsLoader.BufferedPaintSetAlphaChecked(PaintBuffer, Rect, 255);
			}
			finally
			{
				// Runs even if the fill throws, so the buffer is always released. The nonzero flag
				// copies the buffer onto the canvas.
				Gdi.MarginsLoader.EndBufferedPaintChecked(PaintBuffer, (Borland.Delphi.LongBool)(-1));
			}
		}
	}
}
