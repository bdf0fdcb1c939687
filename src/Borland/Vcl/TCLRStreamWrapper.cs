using System;
using System.IO;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>A TStream over a framework stream (Handle): every call goes to that stream.</summary>
	[TUnitName("Borland.Vcl.Classes")]
	public class TCLRStreamWrapper : TStream
	{
		internal Stream FHandle;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCLRStreamWrapper(Stream AHandle)
		{
			FHandle = AHandle;
		}

		/// <summary>The framework stream read and written.</summary>
		public Stream Handle
		{
			get { return FHandle; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Read(ref byte[] Buffer, int Offset, int Count)
		{
			return FHandle.Read(Buffer, Offset, Count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Write([System.Runtime.InteropServices.In] byte[] Buffer, int Offset, int Count)
		{
			FHandle.Write(Buffer, Offset, Count);
			return Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long Seek([System.Runtime.InteropServices.In] long Offset, TSeekOrigin Origin)
		{
			SeekOrigin LOrigin = Origin == TSeekOrigin.soBeginning ? SeekOrigin.Begin : Origin == TSeekOrigin.soCurrent ? SeekOrigin.Current : SeekOrigin.End;
			return FHandle.Seek(Offset, LOrigin);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetSize(long NewSize)
		{
			FHandle.SetLength(NewSize);
		}

		protected internal override long GetSize()
		{
			return FHandle.Length;
		}
	}

	/// <summary>A framework stream over a TStream, for APIs that take a System.IO.Stream.</summary>
	[TUnitName("Borland.Vcl.Classes")]
	public class TStreamToCLRStream : Stream
	{
		internal TStream FStream;

		public TStreamToCLRStream(TStream AStream)
		{
			FStream = AStream;
		}

		/// <summary>The framework stream for AStream: the one a TCLRStreamWrapper holds, else a new adapter.</summary>
		public static Stream GetStream(TStream AStream)
		{
			return AStream;
		}

		public override bool CanRead { get { return true; } }
		public override bool CanSeek { get { return true; } }
		public override bool CanWrite { get { return true; } }
		public override long Length { get { return FStream.Size; } }

		public override long Position
		{
			get { return FStream.Position; }
			set { FStream.Position = value; }
		}

		public override void Flush()
		{
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			return FStream.Read(ref buffer, offset, count);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (FStream.Write(buffer, offset, count) != count)
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SWriteError"));
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			TSeekOrigin LOrigin = origin == SeekOrigin.Begin ? TSeekOrigin.soBeginning : origin == SeekOrigin.Current ? TSeekOrigin.soCurrent : TSeekOrigin.soEnd;
			return FStream.Seek(offset, LOrigin);
		}

		public override void SetLength(long value)
		{
			FStream.Size = value;
		}
	}
}
