#region Using directives
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi.Units;
using Borland.Delphi;
using LorlaRel.NDK.Units;
#endregion

namespace LorlaRel.NDK
{
	using GisDefs = LorlaRel.NDK.Units.GisDefs;
	/// <summary>
	/// <para>
	/// <para>DRAROVEL_Bytes class allow to read/write bytes.</para>
	/// </para>
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisDefs")]
	public class DRAROVEL_Bytes {
		#region creator
		
		/// <summary>
		/// The array is held by reference, not copied, so the caller and this object share every
		/// write.
		/// </summary>
		internal byte[] buffer;
		/// <summary>
		/// Base offset added to every _off in the read and write methods. It is never moved by
		/// reads, and only Recreate and Reset change it.
		/// </summary>
		internal int readPosition;
		/// <summary>
		/// Cached buffer length. It is 0 when the buffer is null and must be refreshed whenever
		/// buffer is replaced.
		/// </summary>
		internal int length;
		#region methods

		/// <summary>
		/// <para>
		/// Create an object.
		/// </para>
		/// </summary>
		/// <param name="_mem">
		/// <para>
		/// chunk of bytes
		/// </para>
		/// </param>
		/// <param name="_pos">
		/// <para>
		/// starting position
		/// </para>
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_Bytes(
			byte[] _mem,
			int _pos
		) {
			buffer = _mem;
			// _pos is not checked against the buffer. An out-of-range value only fails later, when
			// it is indexed.
			readPosition = _pos;
			
			DRAROVEL_Bytes world = this;
			byte[] buf = buffer;
			world.length = (buf != null) ? buf.Length : 0;
		}

		/// <summary>
		/// <para>
		/// Re-initializing current object.
		/// </para>
		/// </summary>
		/// <param name="_mem">
		/// <para>
		/// chunk of bytes
		/// </para>
		/// </param>
		/// <param name="_pos">
		/// <para>
		/// starting position
		/// </para>
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Recreate(
			byte[] _mem,
			int _pos
		) {
			// Replaces the buffer without copying. The previous array is simply dropped.
			buffer = _mem;
			readPosition = _pos;
			
			DRAROVEL_Bytes world = this;
			byte[] buf = buffer;
			world.length = (buf != null) ? buf.Length : 0;
		}

		/// <summary>
		/// <para>
		/// Reset buffer without releasing memory.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Reset() {
		
			// Only the reference is dropped and the array itself is not cleared. Any read or write
			// then fails on the null buffer until Recreate.
			buffer = null;
			readPosition = -1;
			
			length = 0;
		}

		/// <summary>
		/// <para>
		///  Realloc memory.
		/// </para>
		/// </summary>
		/// <param name="_len">
		/// <para>
		/// count of bytes
		/// </para>
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReallocMem(
			int _len
		)
		 {
			
			DRAROVEL_Bytes world = this;
			byte[] newBuffer;
			byte[] oldBuffer;
			int count;
			// A negative _len gives an empty buffer rather than an exception.
			int newLen = (_len < 0) 
					   ? 0
					   : _len;
			newBuffer = new byte[newLen];
			
			oldBuffer = world.buffer;
			if (_len > 0 && (oldBuffer != null)) {
				
				// Keeps min(old length, _len) bytes. With an old length of 10, _len 4 keeps the
				// first 4 bytes, and _len 16 copies 10 and leaves 6 zero bytes at the end.
				if ((count = oldBuffer.Length) > _len)  {
					count = _len;
				}
				if (count > 0)
					System.Array.Copy( oldBuffer, newBuffer, count);
			}

			
			// Position is not adjusted, so after shrinking it may point past the new end.
			world.buffer = newBuffer;
			
			
			DRAROVEL_Bytes self = this;
			byte[] buf = buffer;
			self.length = (buf != null) ? buf.Length : 0;
		}
	
		/// <summary>
		/// <para>
		/// Copy memory to buffer.
		/// </para>
		/// </summary>
		/// <param name="_dst">
		/// <para>
		/// destination buffer
		/// </para>
		/// </param>
		/// <param name="_off">
		/// <para>
		/// buffer offset
		/// </para>
		/// </param>
		/// <param name="_count">
		/// <para>
		/// count of bytes
		/// </para>
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] CopyTo(
			byte[] _dst,
			int _off,
			int _count
		)
		 {
			byte[] result;
			int count;

			// Copies from Position, clamped to the bytes that remain. With length 20, Position 12
			// and _count 10, 8 bytes are copied.
			var available = length - readPosition;
			var minCount = System.Math.Min(_count, available);
			count = minCount;
			
			// A zero or negative count copies nothing. _dst is still returned unchanged.
			if ((count > 0))  {
				System.Buffer.BlockCopy( buffer, readPosition, _dst, _off, count);
			}
			// Returns the same array that was passed in, not a new one.
			result = _dst;
			return result;
		}

		/// <summary>
		/// <para>
		/// Read int32 from bytes
		/// </para>
		/// </summary>
		/// <param name="_off">
		/// <para>
		/// offset 
		/// </para>
		/// </param>
		/// <returns>
		/// <para>
		/// value
		/// </para>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ReadInt32(
			int _off
		)
		 {
			int result;

			// Little-endian: the byte at the lowest offset is least significant. Bytes 01 02 00 00
			// read as 513. A top byte of 0x80 or more shifts into the sign bit and gives a
			// negative result.
			var value = (buffer[readPosition + _off] | (((buffer[readPosition + _off + 1])) << 8) | (((buffer[readPosition + _off + 2])) << 16) | (((buffer[readPosition + _off + 3])) << 24));
			result = value;
			return result;
		}

		/// <summary>
		/// <para>
		/// Read double from bytes
		/// </para>
		/// </summary>
		/// <param name="_off">
		/// <para>
		/// offset 
		/// </para>
		/// </param>
		/// <returns>
		/// <para>
		/// value
		/// </para>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public double ReadDouble(
			int _off
		)
		 {
			double result;

			// BitConverter uses the machine's byte order, so this matches the little-endian int
			// layout only on little-endian hosts.
			var value = System.BitConverter.ToDouble( buffer, readPosition + _off);
			result = value;
			return result;
		}

		/// <summary>
		/// <para>
		/// Write int32 to bytes
		/// </para>
		/// </summary>
		/// <param name="_off">
		/// <para>
		/// offset
		/// </para>
		/// </param>
		/// <param name="_val">
		/// <para>
		/// value to write
		/// </para>
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteInt32(
			int _off,
			int _val
		)
		 {
			// Mirror of ReadInt32, writing the least significant byte first: 513 becomes 01 02 00
			// 00. The unsigned shift keeps the sign from spreading into the masked bytes.
			buffer[readPosition + _off] = (byte)((_val & 255));
			buffer[readPosition + _off + 1] = (byte)((unchecked(((uint)(_val)) >> 8) & 255));
			buffer[readPosition + _off + 2] = (byte)((unchecked(((uint)(_val)) >> 16) & 255));
			buffer[readPosition + _off + 3] = (byte)((unchecked(((uint)(_val)) >> 24) & 255));
		}

		/// <summary>
		/// <para>
		/// Write double to bytes
		/// </para>
		/// </summary>
		/// <param name="_off">
		/// <para>
		/// offset
		/// </para>
		/// </param>
		/// <param name="_val">
		/// <para>
		/// value to write
		/// </para>
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteDouble(
			int _off,
			double _val
		)
		 {
			// Always writes exactly 8 bytes and allocates a temporary array on every call.
			System.Buffer.BlockCopy( System.BitConverter.GetBytes( _val), 0, buffer, readPosition + _off, 8);
		}

		/// <summary>
		/// <para>
		/// Increment an Int32 value in byte array
		/// </para>
		/// </summary>
		/// <param name="_off">
		/// <para>
		/// offset
		/// </para>
		/// </param>
		/// <returns>
		/// <para>
		/// incremented32-bit signed integer
		/// </para>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Inc(
			int _off
		)
		 {
			int result;
			// Read, modify, write with no locking, so concurrent callers on the same buffer can
			// lose updates. In an unchecked context int.MaxValue + 1 wraps to int.MinValue.
			var value = ReadInt32( _off) + 1;
			
			// Returns the new value, not the old one.
			WriteInt32(_off, value);
			result = value;
			return result;
		}

		/// <summary>
		/// <para>
		/// Decrement an Int32 value in byte array
		/// </para>
		/// </summary>
		/// <param name="_off">
		/// <para>
		/// offset
		/// </para>
		/// </param>
		/// <returns>
		/// <para>
		/// decremented 32-bit signed integer
		/// </para>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Dec(
			int _off
		)
		 {
			int result;
			// Same read, modify, write as Inc. In an unchecked context int.MinValue - 1 wraps to
			// int.MaxValue.
			var value = ReadInt32( _off) - 1;
			
			WriteInt32(_off, value);
			result = value;
			return result;
		}
		
		/// <summary>
		/// <para>
		/// Self destruction.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free (
		)
		{
			Borland.Delphi.TObjectHelper.Free( this );
		}

		/// <summary>
		/// <para>
		/// Callback function returning this class type.
		/// </para>
		/// </summary>
		/// <returns>
		/// <para>
		/// Class type.
		/// </para>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType (
		)
		{
			return Borland.Delphi.TObjectHelper.ClassType( this );
		}

		/// <summary>
		/// <para>
		/// Find class name.
		/// </para>
		/// </summary>
		/// <returns>
		/// <para>
		/// Class name.
		/// </para>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string ClassName(
			BytesClass Self
		)
		{
			return Borland.Delphi.TObjectHelper.ClassName( Self );
		}

		/// <summary>
		/// <para>
		/// Check if this class have same name as given string.
		/// </para>
		/// </summary>
		/// <param name="Name">
		/// <para>
		/// name of class to assert
		/// </para>
		/// </param>
		/// <returns>
		/// <para>
		/// True if object have same name.
		/// </para>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(
			BytesClass Self,
			[In] string Name
		)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs( Self, Name );
		}

		/// <summary>
		/// <para>
		/// Get class parent.
		/// </para>
		/// </summary>
		/// <returns>
		/// <para>
		/// Class parent.
		/// </para>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(
			BytesClass Self
		)
		{
			return Borland.Delphi.TObjectHelper.ClassParent( Self );
		}

		/// <summary>
		/// <para>
		/// Get class info.
		/// </para>
		/// </summary>
		/// <returns>
		/// <para>
		/// Class info.
		/// </para>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Type ClassInfo(
			BytesClass Self
		)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo( Self );
		}

		/// <summary>
		/// <para>
		/// Check if object inherits from the given class object.
		/// </para>
		/// </summary>
		/// <param name="AClass">
		/// <para>
		/// Class type to check inheritance
		/// </para>
		/// </param>
		/// <returns>
		/// <para>
		/// True if inherits.
		/// </para>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(
			BytesClass Self,
			ComponentClassType AClass
		)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom( Self, AClass );
		}

		/// <summary>
		/// <para>
		/// Get method pointer by it's name.
		/// </para>
		/// </summary>
		/// <param name="AName">
		/// <para>
		/// Name of class
		/// </para>
		/// </param>
		/// <returns>
		/// <para>
		/// Pointer to Method.
		/// </para>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(
			BytesClass Self,
			[In] string AName
		)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress( Self, AName );
		}

		/// <summary>
		/// <para>
		/// Get method name given by it's pointer.
		/// </para>
		/// </summary>
		/// <param name="ACode">
		/// <para>
		/// methodd code pointer
		/// </para>
		/// </param>
		/// <returns>
		/// <para>
		/// Name ofmethod.
		/// </para>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string MethodName(
			BytesClass Self,
			System.Reflection.MemberInfo ACode
		)
		{
			return Borland.Delphi.TObjectHelper.MethodName( Self, ACode );
		}

		/// <summary>
		/// <para>
		/// Get field reference by given field name.
		/// </para>
		/// </summary>
		/// <param name="AName">
		/// <para>
		/// name of field
		/// </para>
		/// </param>
		/// <returns>
		/// <para>
		/// Field reference.
		/// </para>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress(
			[In] string AName
		)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress( this, AName );
		}

		/// <summary>
		/// <para>
		/// Handle message.
		/// </para>
		/// </summary>
		/// <param name="Message">
		/// <para>
		/// Message structure
		/// </para>
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(
			ref Object Message
		)
		{
			Borland.Delphi.TObjectHelper.Dispatch( this, ref Message );
		}

		/// <summary>
		/// Ensures the GisDefs unit is initialized before this type is first used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_Bytes() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		}
		#endregion
		#endregion
		#region properties set/get methods



		[MethodImpl(MethodImplOptions.NoInlining)]
		private byte[] getMemory() {
			
			// Returns the live array, so writes through it change this buffer.
			return buffer;
		}
		#region Position



		[MethodImpl(MethodImplOptions.NoInlining)]
		private int getPosition() {
			
			return readPosition;
		}
		#endregion Position
		
		#region Memory
		/// <summary>
		/// <para>
		/// Allocated buffer in bytes.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public byte[] Memory { [MethodImpl(MethodImplOptions.NoInlining)] get { return getMemory(); } }
		#endregion Memory

		#region Position
		/// <summary>
		/// <para>
		/// Returns current position.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public int Position { [MethodImpl(MethodImplOptions.NoInlining)] get { return getPosition(); } }
		#endregion Position

		#endregion properties set/get methods
		#region Nested Classes
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class BytesClass : Borland.Delphi.ComponentClassType {
			public static BytesClass ClassInstance = new BytesClass()
			;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BytesClass() : base() {
				FInstanceTypeHandle = typeof( DRAROVEL_Bytes ).TypeHandle;
				
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static BytesClass() {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( DRAROVEL_Bytes ).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(
				byte[] _mem,
				int _pos
			) {
				// Same arguments as the public constructor, so _mem is shared and not copied.
				object result = new DRAROVEL_Bytes(_mem, _pos) ;
				return result ;
			}
		}
		#endregion Nested Classes
	}
}
