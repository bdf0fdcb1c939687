using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DBPlatform
{
	/// <summary>
	/// Value buffers of the dbExpress data sets: blocks of unmanaged memory that field values are
	/// copied into and out of.
	/// </summary>
	[TUnitName("DBPlatform")]
	public class TPlatformValueBuffer
	{
		/// <summary>Copies Count bytes from Source[StartIndex] into the buffer Dest.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Copy(byte[] Source, int StartIndex, IntPtr Dest, int Count)
		{
			Marshal.Copy(Source, StartIndex, Dest, Count);
		}

		/// <summary>Copies Count bytes from the buffer Source into Dest[StartIndex].</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Copy(IntPtr Source, byte[] Dest, int StartIndex, int Count)
		{
			Marshal.Copy(Source, Dest, StartIndex, Count);
		}

		/// <summary>A new buffer of Length bytes; give it back with Free.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IntPtr CreateValueBuffer(int Length)
		{
			return Marshal.AllocHGlobal(Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Free(IntPtr Buffer)
		{
			if (Buffer != IntPtr.Zero)
				Marshal.FreeHGlobal(Buffer);
		}
	}

	/// <summary>Field access of the dbExpress data sets.</summary>
	[TUnitName("DBPlatform")]
	public class TPlatformField
	{
		/// <summary>The field's value as (wide) text.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string AsWideString(Borland.Vcl.TField Field)
		{
			Borland.Vcl.TWideStringField LWide = Field as Borland.Vcl.TWideStringField;
			return LWide != null ? LWide.GetAsWideString() : Field.GetAsString();
		}
	}
}
