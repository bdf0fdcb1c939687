using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// A stream over a byte array in memory. FSize bytes of FMemory are the stream's contents
	/// (the array may be longer); reading and seeking work on them, while descendants decide how
	/// the memory is sized and written.
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public abstract class TCustomMemoryStream : TStream
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TCustomMemoryStreamMetaclass : TStream.StreamMetaclass
		{
			public static TCustomMemoryStreamMetaclass Prototype;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TCustomMemoryStreamMetaclass()
			{
				FInstanceTypeHandle = typeof(TCustomMemoryStream).TypeHandle;
				FClassParent = TStream.StreamMetaclass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static TCustomMemoryStreamMetaclass()
			{
				Prototype = new TCustomMemoryStreamMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(TCustomMemoryStream).TypeHandle);
			}
		}

		internal byte[] FMemory;
		internal long FSize;
		internal long FPosition;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected TCustomMemoryStream()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCustomMemoryStream()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}

		/// <summary>Makes Ptr the stream's memory, of which the first Size bytes are its contents.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetPointer(byte[] Ptr, long Size)
		{
			FMemory = Ptr;
			FSize = Size;
		}

		/// <summary>
		/// Copies up to Count bytes from the position into Buffer at Offset and advances the
		/// position. Returns the bytes copied: 0 at or past the end, or for a negative position or
		/// count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Read(ref byte[] Buffer, int Offset, int Count)
		{
			if (FPosition >= 0 && Count >= 0)
			{
				long Result = FSize - FPosition;
				if (Result > 0)
				{
					if (Result > Count)
						Result = Count;
					Array.Copy(FMemory, FPosition, Buffer, Offset, Result);
					FPosition += Result;
					return (int)Result;
				}
			}
			return 0;
		}

		/// <summary>Moves the position without bounds checks; reads past the end return nothing.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long Seek([In] long Offset, TSeekOrigin Origin)
		{
			switch (Origin)
			{
				case TSeekOrigin.soBeginning:
					FPosition = Offset;
					break;
				case TSeekOrigin.soCurrent:
					FPosition += Offset;
					break;
				case TSeekOrigin.soEnd:
					FPosition = FSize + Offset;
					break;
			}
			return FPosition;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveToStream(TStream Stream)
		{
			if (FSize != 0)
				Stream.WriteBuffer(FMemory, (int)FSize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveToFile([In] string FileName)
		{
			TFileStream Stream = new TFileStream(FileName, Borland.Vcl.Units.Classes.fmCreate);
			try
			{
				SaveToStream(Stream);
			}
			finally
			{
				Stream.Free();
			}
		}

		/// <summary>The stream's memory; it may be longer than Size.</summary>
		public byte[] Memory
		{
			get { return FMemory; }
		}
	}
}
