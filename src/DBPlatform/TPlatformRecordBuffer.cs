using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DBPlatform
{
	/// <summary>
	/// Record buffers of the data sets: the unmanaged blocks TDataSet hands to GetRecord, which
	/// the managed row image is copied into and read back from.
	/// </summary>
	[TUnitName("DBPlatform")]
	public class TPlatformRecordBuffer
	{
		/// <summary>Copies Count bytes from Source[Offset] into the record buffer Dest.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Copy(IntPtr Dest, byte[] Source, int Offset, int Count)
		{
			if (Count > 0)
				Marshal.Copy(Source, Offset, Dest, Count);
		}

		/// <summary>Copies Count bytes of the record buffer Source into Dest[Offset].</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Copy(byte[] Dest, IntPtr Source, int Offset, int Count)
		{
			if (Count > 0)
				Marshal.Copy(Source, Dest, Offset, Count);
		}
	}
}
