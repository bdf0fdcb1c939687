/*
 * Adapts a COM IStream to the VCL TStream interface so that TStream-based code can read storage
 * streams. Read, Write and Seek each allocate a small unmanaged cell for the count or position the
 * COM call reports, read it back and free it in a finally block. A nested metaclass lets the class
 * be created through its class reference.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisDefs")]
	public class DRAROVEL_OleStream : TStream
	{
		/// <summary>
		/// The wrapped COM stream; Read, Write and Seek forward to it.
		/// </summary>
		internal IStream Stream;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetSize(long _newSize)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_OleStream([In()] IStream _stream)
		{
			Stream = _stream;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Read(ref byte[] _buffer, int _offset, int _count)
		{
			int bytesRead;
			
			IntPtr countPtr = Marshal.AllocHGlobal(4);
			try
			{
				// IStream fills from index 0, so a nonzero offset goes through a temporary array.
				// With offset 10, count 100 and 60 bytes delivered, those 60 bytes land in
				// _buffer[10..69] and 60 is returned. With offset 0, _buffer must hold at least
				// _count bytes.
				byte[] target = _offset == 0 ? _buffer : new byte[_count];
				Stream.Read(target, _count, countPtr);
				bytesRead = Marshal.ReadInt32(countPtr);
				if (target != _buffer)
					Array.Copy(target, 0, _buffer, _offset, bytesRead);
			}
			finally
			{
				Marshal.FreeHGlobal(countPtr);
			}
			return bytesRead;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Write([In()] byte[] _buffer, int _offset, int _count)
		{
			int bytesWritten;
			
			IntPtr countPtr = Marshal.AllocHGlobal(4);
			try
			{
				byte[] source = _buffer;
				// A nonzero offset copies _count bytes from _offset into a fresh array, so _buffer
				// must hold _offset plus _count bytes.
				if (_offset != 0)
				{
					source = new byte[_count];
					Array.Copy(_buffer, _offset, source, 0, _count);
				}
				Stream.Write(source, _count, countPtr);
				bytesWritten = Marshal.ReadInt32(countPtr);
			}
			finally
			{
				Marshal.FreeHGlobal(countPtr);
			}
			return bytesWritten;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long Seek([In()] long _offset, TSeekOrigin _origin)
		{
			long position;
			
			IntPtr positionPtr = Marshal.AllocHGlobal(8);
			try
			{
				// The origin's ordinal is passed unchanged, relying on TSeekOrigin's beginning,
				// current and end order matching the IStream seek origins.
				Stream.Seek(_offset, (byte)_origin, positionPtr);
				position = Marshal.ReadInt64(positionPtr);
			}
			finally
			{
				Marshal.FreeHGlobal(positionPtr);
			}
			return position;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_OleStream()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class OleStreamClass : TStream.StreamMetaclass
		{
			public static OleStreamClass Instance421;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OleStreamClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_OleStream).TypeHandle;
				FClassParent = TStream.StreamMetaclass.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static OleStreamClass()
			{
				Instance421 = new OleStreamClass();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_OleStream).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In()] IStream _stream)
			{
				object o = new DRAROVEL_OleStream(_stream);
				return o;
			}
		}
	}
}
