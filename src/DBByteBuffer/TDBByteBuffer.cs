/*
 * Wraps a byte array of fixed length with a write position and a count of bytes written, filled by
 * Append calls and read back whole through GetBytes. SetString and SetBytes replace the array with
 * one sized exactly to the new value, reset position and count, then append that value, so the
 * buffer ends up full. Append never enlarges the array, because CheckSize rejects any write that
 * would pass its end. The nested ByteBufferClass acts as a class reference whose Create overloads
 * build instances, and the static helpers forward class queries to TObjectHelper.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace DBByteBuffer {
	[TUnitName("DBByteBuffer")]
	public class TDBByteBuffer : IDisposable {
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ByteBufferClass : ComponentClassType {
			/// <summary>
			/// Single shared class reference, created by the static constructor below.
			/// </summary>
			public static TDBByteBuffer.ByteBufferClass Instance;

			public ByteBufferClass() {
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof (TDBByteBuffer).TypeHandle;
			}

			static ByteBufferClass() {
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new TDBByteBuffer.ByteBufferClass();
				// Runs the outer type's static initialization so its unit is ready before any
				// instance is made.
				RunClassConstructor(typeof (TDBByteBuffer).TypeHandle);
			}

			public virtual object Create() {
				object obj = new TDBByteBuffer();
				return obj;
			}

			public virtual object Create(byte[] Buffer) {
				object obj = new TDBByteBuffer(Buffer);
				return obj;
			}

			public virtual object Create(int Capacity) {
				object obj = new TDBByteBuffer(Capacity);
				return obj;
			}
		}

		private byte[] FBuffer;

		/// <summary>
		/// Index where the next Append writes, which moves together with FCount and is reset with
		/// it.
		/// </summary>
		private int FOffset;

		private int FCount;

		protected internal bool Disposed_;

		/// <summary>
		/// Throws ERangeError when count more bytes would not fit after the FCount already written.
		/// A null array counts as length 0, so only empty appends pass. For example, length 8 with
		/// FCount 6 and count 3 gives 8 &lt; 9 and throws.
		/// </summary>
		private void CheckSize(int count) {
			byte[] array = FBuffer;
			int num = (array != null ? array.Length : 0);
			if (num < FCount + count)
				throw new ERangeError(Strings.ResourceStrings.ResolveString(21384));
		}

		public TDBByteBuffer() => Bootstrap.RuntimeInitializer.Initialize();

		public TDBByteBuffer(byte[] Buffer) {
			Bootstrap.RuntimeInitializer.Initialize();
			FBuffer = Buffer;
		}

		public TDBByteBuffer(int Capacity) {
			Bootstrap.RuntimeInitializer.Initialize();
			byte[] oldData = FBuffer;
			// A negative Capacity yields an empty array instead of an exception.
			byte[] newData = new byte[((Capacity >= 0) ? Capacity : 0)];
			if (Capacity > 0 && oldData != null) {
				int num = oldData.Length;
				if (num > Capacity)
					num = Capacity;
				if (num > 0)
					Array.Copy(oldData, newData, num);
			}
			FBuffer = newData;
		}

		/// <summary>
		/// Repeated calls return at once, and afterwards GetBytes yields null.
		/// </summary>
		public virtual void Dispose() {
			if (Disposed_)
				return;
			FBuffer = null;
			Disposed_ = true;
		}

		/// <summary>
		/// Returns the internal array itself, so callers see and can change its contents.
		/// </summary>
		public byte[] GetBytes() {
			return FBuffer;
		}

		/// <summary>
		/// Example: with a 10-byte array, a 4-character value yields a new 4-byte array holding the
		/// old first 4 bytes. Offset and count then reset to 0, and Append overwrites those bytes,
		/// leaving offset and count at 4.
		/// </summary>
		public void SetString(string Value) {
			TDBByteBuffer instance = this;
			byte[] oldData = FBuffer;
			int length = ((Value != null) ? Value.Length : 0);
			byte[] newData = new byte[((length >= 0) ? length : 0)];
			if (length > 0 && oldData != null) {
				int num = oldData.Length;
				if (num > length)
					num = length;
				if (num > 0)
					Array.Copy(oldData, newData, num);
			}
			instance.FBuffer = newData;
			FOffset = 0;
			FCount = 0;
			Append(Value);
		}

		/// <summary>
		/// Follows the same steps as SetString for a byte array, and a null value leaves an empty
		/// array with count 0.
		/// </summary>
		public void SetBytes(byte[] Value) {
			TDBByteBuffer instance = this;
			byte[] oldData = FBuffer;
			int length = ((Value != null) ? Value.Length : 0);
			byte[] newData = new byte[((length >= 0) ? length : 0)];
			if (length > 0 && oldData != null) {
				int num = oldData.Length;
				if (num > length)
					num = length;
				if (num > 0)
					Array.Copy(oldData, newData, num);
			}
			instance.FBuffer = newData;
			FOffset = 0;
			FCount = 0;
			Append(Value);
		}

		public void Append(string Value) {
			CheckSize((Value != null) ? Value.Length : 0);
			// Copies as many bytes as the string has characters, starting at FOffset.
			Array.Copy(Borland.Delphi.Units.System.BytesOf(Value), 0, FBuffer, FOffset, (Value != null) ? Value.Length : 0);
			FOffset += (Value != null) ? Value.Length : 0;
			FCount += (Value != null) ? Value.Length : 0;
		}

		public void Append(byte[] Value) {
			CheckSize((Value != null) ? Value.Length : 0);
			// A null value appends nothing but still passes the size check with count 0.
			if (Value != null)
				Array.Copy(Value, 0, FBuffer, FOffset, Value.Length);
			FOffset += (Value != null) ? Value.Length : 0;
			FCount += (Value != null) ? Value.Length : 0;
		}

		public void Free() => TObjectHelper.Free(this);

		[return: TAliasType(typeof (ComponentClassType))]
		public ComponentClassType ClassType() => TObjectHelper.ClassType(this);

		/// <summary>
		/// Class-level helpers take the class reference as Self and forward to TObjectHelper.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(TDBByteBuffer.ByteBufferClass Self) => TObjectHelper.ClassName(Self);

		[TMethod(4u)]
		public static bool ClassNameIs(TDBByteBuffer.ByteBufferClass Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);

		[TMethod(4u)]
		[return: TAliasType(typeof (ComponentClassType))]
		public static ComponentClassType ClassParent(TDBByteBuffer.ByteBufferClass Self) => TObjectHelper.ClassParent(Self);

		[TMethod(4u)]
		public static Type ClassInfo(TDBByteBuffer.ByteBufferClass Self) => TObjectHelper.ClassInfo(Self);

		[TMethod(4u)]
		public static bool InheritsFrom(TDBByteBuffer.ByteBufferClass Self, ComponentClassType AClass) => TObjectHelper.InheritsFrom(Self, AClass);

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TDBByteBuffer.ByteBufferClass Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);

		[TMethod(4u)]
		public static string MethodName(TDBByteBuffer.ByteBufferClass Self, MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

		public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

		public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);

		/// <summary>
		/// Runs the unit's class constructor so its initialization finishes before this type is
		/// first used.
		/// </summary>
		static TDBByteBuffer() {
			Bootstrap.RuntimeInitializer.Initialize();
			RunClassConstructor(typeof (DBByteBuffer.Units.DBByteBuffer).TypeHandle);
		}
	}
}
