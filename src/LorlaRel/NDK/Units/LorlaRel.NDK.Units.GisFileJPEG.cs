/*
 * Provides in-place grayscale conversion for 24- and 32-bit VCL bitmaps, along with JPEG
 * colour-order constants and a static mask table. The class constructor fills bitMasks right after
 * the bootstrap initializer and before the dependency units are forced. It then calls
 * InitializeJpeg, whose body is empty. MakeGray works directly on the bitmap's pixel memory
 * through Marshal byte reads and writes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Vcl.Units;

using GdiPlus = System.Drawing;

using LorlaRel.NDK;

namespace LorlaRel.NDK.Units
{
    public sealed class GisFileJPEG
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GisFileJPEG()
        {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileJPEG).TypeHandle);
        	// Assigned inside the class constructor, the only place a static readonly field may be
        	// set, and filled before any dependency unit is initialized.
        	bitMasks = new int[16]{0, -1, -3, -7, -15, -31, -63, -127, -255, -511, -1023, -2047, -4095, -8191, -16383, -32767};
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisBaseObject).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFilePixel).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsSystems).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisStreams).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisResource).TypeHandle);
			InitializeJpeg();
		}
		
		/// <summary> 
		/// YBR order
		/// </summary>
		public const byte JPEG_YBR = 0;
		
		/// <summary> 
		/// BGR order
		/// </summary>
		public const byte JPEG_BGR = 1;
		
		/// <summary> 
		/// RGB order
		/// </summary>
		public const byte JPEG_RGB = 2;
		
		/// <summary>
		/// Sixteen entries, indexed 0 to 15; readonly fixes only the array reference, so its
		/// elements can still be changed.
		/// </summary>
		internal static readonly int[] bitMasks;
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void MakeGray(Borland.Vcl.TBitmap _bitmap)
        {
			int i;
			int y, x;
			IntPtr p;
			byte k;
			for (i = 0; i <= _bitmap.Height - 1; i++)
			{
				// The bitmap indexer returns a pointer to row i; x counts byte offsets from that
				// pointer.
				p = _bitmap[i];
				// x restarts at 0 for each row, so bytes past the last pixel of a row are never
				// touched.
				x = 0;
				for (y = 0 ; y <= _bitmap.Width - 1 ; y++)
				{
					// Weighted sum of the pixel's first three bytes. The weights add to 1.0, so
					// the result is at most 255 and fits in a byte. Example: bytes 100, 200 and 50
					// give 35 + 90 + 10 = 135.
					k = (byte)Borland.Delphi.Units.System.Round(0.35 * (uint)System.Runtime.InteropServices.Marshal.ReadByte(p, x + 0) + 0.45 * (uint)System.Runtime.InteropServices.Marshal.ReadByte(p, x + 1) + 0.2 * (uint)System.Runtime.InteropServices.Marshal.ReadByte(p, x + 2));
					// The same value goes into all three bytes; in a 32-bit pixel the fourth byte
					// is left as it was.
					System.Runtime.InteropServices.Marshal.WriteByte(p, x + 0, k);
					System.Runtime.InteropServices.Marshal.WriteByte(p, x + 1, k);
					System.Runtime.InteropServices.Marshal.WriteByte(p, x + 2, k);
					// Pixel stride is 3 bytes for pf24bit and 4 for pf32bit.
					if ((_bitmap.PixelFormat == Borland.Vcl.TPixelFormat.pf24bit))
					{
						x = x + 3;
					}
					else if ((_bitmap.PixelFormat == Borland.Vcl.TPixelFormat.pf32bit))
					{
						x = x + 4;
					}
				}
			}
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void InitializeJpeg()
        {
        }
    }
}
