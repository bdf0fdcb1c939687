using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// A growable memory stream. Writing past the end enlarges it; the memory is allocated in
	/// steps of MemoryDelta bytes through Realloc, which descendants may replace.
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public class TMemoryStream : TCustomMemoryStream
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MemoryStreamFactory : TCustomMemoryStream.TCustomMemoryStreamMetaclass
		{
			public static MemoryStreamFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MemoryStreamFactory()
			{
				FInstanceTypeHandle = typeof(TMemoryStream).TypeHandle;
				FClassParent = TCustomMemoryStream.TCustomMemoryStreamMetaclass.Prototype;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static MemoryStreamFactory()
			{
				Instance = new MemoryStreamFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TMemoryStream).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				return new TMemoryStream();
			}
		}

		/// <summary>Capacity is rounded up to a multiple of this (a power of two).</summary>
		internal const int MemoryDelta = 0x2000;

		internal long FCapacity;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TMemoryStream()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TMemoryStream()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}

		/// <summary>
		/// Returns the memory for NewCapacity bytes, keeping the contents. A capacity other than
		/// the size is first rounded up to a multiple of MemoryDelta; zero frees the memory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual byte[] Realloc(ref int NewCapacity)
		{
			if (NewCapacity > 0 && NewCapacity != FSize)
				NewCapacity = (NewCapacity + (MemoryDelta - 1)) & ~(MemoryDelta - 1);
			byte[] Result = FMemory;
			if (NewCapacity != FCapacity)
			{
				if (NewCapacity == 0)
					Result = null;
				else
				{
					Result = new byte[NewCapacity];
					if (FMemory != null)
						Array.Copy(FMemory, Result, Math.Min(FMemory.Length, NewCapacity));
				}
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetCapacity(int NewCapacity)
		{
			SetPointer(Realloc(ref NewCapacity), FSize);
			FCapacity = NewCapacity;
		}

		/// <summary>Resizes the stream; a position past the new end moves to the end.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetSize(long NewSize)
		{
			long OldPosition = FPosition;
			SetCapacity((int)NewSize);
			FSize = NewSize;
			if (OldPosition > NewSize)
				Seek(0, TSeekOrigin.soEnd);
		}

		/// <summary>
		/// Writes Count bytes of Buffer from Offset at the position, growing the stream as needed,
		/// and returns Count (0 for a negative position or count).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Write([In] byte[] Buffer, int Offset, int Count)
		{
			if (FPosition >= 0 && Count >= 0)
			{
				long Pos = FPosition + Count;
				if (Pos > 0)
				{
					if (Pos > FSize)
					{
						if (Pos > FCapacity)
							SetCapacity((int)Pos);
						FSize = Pos;
					}
					Array.Copy(Buffer, Offset, FMemory, FPosition, Count);
					FPosition = Pos;
					return Count;
				}
			}
			return 0;
		}

		/// <summary>Frees the memory and leaves an empty stream.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			SetCapacity(0);
			FSize = 0;
			FPosition = 0;
		}

		/// <summary>Replaces the contents with the whole of Stream, read from its start.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFromStream(TStream Stream)
		{
			Stream.Position = 0;
			long Count = Stream.Size;
			SetSize(Count);
			if (Count != 0)
				Stream.ReadBuffer(FMemory, (int)Count);
		}
	}
}
