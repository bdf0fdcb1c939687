/*
 * Decodes a bit-packed DWG object stream. T_DWG_ByteUtils reads values at any bit position from a
 * T_DWG_Bits cursor: the chain byte array, a byte offset, a bit index counted from the most
 * significant bit, and a count of usable bytes. Every reader takes the cursor by ref and advances
 * it through AdvanceBits. The raw readers (RC, RS, RL, RD, B, BB) are the base, and the compressed
 * forms (BS, BL, BD, DD, BT, BE, MC, MS, H, T) and the extended-data skipper X are built on them.
 * DwgNamedObject reads a named table entry from the stream in one fixed order, and
 * T_DWG_Vertex_Manager owns a TList of vertex objects that it finds by handle or by position.
 */
#define _WIN32
#define MSWINDOWS
#define DCC
#define CLR
#define SLASH
#define GIS_NOPEACH_FUNCTIONS
#define _CALC_
#define _CODESITE_
namespace LorlaRel.NDK
{
	using System.Runtime.InteropServices;

	using System;

	using Borland.Delphi;

	using Borland.Delphi.Units;

	using Borland.Vcl;

	using Borland.Vcl.Units;

	using LorlaRel.NDK.Units;

	/// <summary>
	/// Keeps no fields of its own: the whole read position lives in the T_DWG_Bits passed by ref,
	/// so the caller sees every advance and values must be read in exactly the order they were
	/// written.
	/// </summary>
	[global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileDWG")]
	public class T_DWG_ByteUtils
	{
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class DwgByteUtilsClass : global::Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Single metaclass object for T_DWG_ByteUtils, built by the static constructor below.
			/// </summary>
			public static global::LorlaRel.NDK.T_DWG_ByteUtils.DwgByteUtilsClass Instance;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DwgByteUtilsClass()
			{
				FInstanceTypeHandle = typeof(global::LorlaRel.NDK.T_DWG_ByteUtils).TypeHandle;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static DwgByteUtilsClass()
			{
				Instance = new global::LorlaRel.NDK.T_DWG_ByteUtils.DwgByteUtilsClass();
				// Running the outer class's static constructor here makes sure it, and through it
				// the GisFileDWG unit's class constructor, has run before the metaclass is used.
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(T_DWG_ByteUtils).TypeHandle);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object instance = new global::LorlaRel.NDK.T_DWG_ByteUtils();
				return instance;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void AdvanceBits(ref global::LorlaRel.NDK.T_DWG_Bits _data, [global::System.Runtime.InteropServices.In] int _bitCount)
		{
			// Moves the cursor by _bitCount bits and carries whole bytes into offset. Example:
			// bits 5 plus 8 gives bitPos 13, so bits becomes 5 and offset grows by 1.
			int bitPos = _data.bits + _bitCount;
			// When the cursor already sits on the last usable byte and the move would leave it,
			// offset stays put and bits is pinned to 7, so later reads keep taking data from that
			// final byte rather than moving offset further.
			if (_data.offset >= _data.count - 1u && bitPos > 7)
			{
				_data.bits = 7;
			}
			else
			{
				_data.bits = (byte)(bitPos % 8);
				// bitPos / 8d is a floating division truncated back to whole bytes; for the
				// non-negative bitPos used here it equals integer division.
				_data.offset = (uint)global::Borland.Delphi.Units.System.TruncToInt64(_data.offset + bitPos / 8d);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public byte bit_read_B(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			byte result;
			byte current = _data.chain[(int)_data.offset];
			// Bits are numbered from the most significant end. With bits 2 the mask is 0x20 and
			// the shift is 5, which leaves 0 or 1.
			result = (byte)((current & (128 >> _data.bits)) >> (7 - _data.bits));
			AdvanceBits(ref _data, 1);
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public byte bit_read_BB(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			byte result;
			byte current = _data.chain[(int)_data.offset];
			// With bits 0 to 6 both bits lie in the current byte. For example, bits 3 gives mask
			// 0x18 and shift 3, for a value of 0 to 3.
			if (_data.bits < 7u)
			{
				result = (byte)((current & (192 >> _data.bits)) >> (6 - _data.bits));
			}
			else
			{
				// At bits 7 the pair straddles two bytes: the current byte's lowest bit becomes
				// the high bit of the result, and the next byte's top bit becomes the low bit.
				result = (byte)((current & 1) << 1);
				// On the last usable byte there is no next byte, so the low bit stays 0.
				if (_data.offset < _data.count - 1u)
				{
					current = _data.chain[(int)_data.offset + 1];
					result = (byte)(result | ((current & 128) >> 7));
				}
			}

			AdvanceBits(ref _data, 2);
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public double bit_read_BD(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			// The two-bit prefix picks the encoding. 0 means a full eight-byte double follows, 1
			// and 2 stand for 1.0 and 0.0 with nothing more read, and 3 yields NaN.
			byte code = bit_read_BB(ref _data);
			double result;
			if (code == 0)
			{
				result = bit_read_RD(ref _data);
			}
			else if (code == 1)
			{
				result = 1d;
			}
			else if (code == 2)
			{
				result = 0d;
			}
			else
			{
				result = global::System.Double.NaN;
			}

			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void bit_read_BE(ref global::LorlaRel.NDK.T_DWG_Bits _data, ref double _x, ref double _y, ref double _z)
		{
			// A set flag bit stands for the vector (0, 0, 1) and consumes no further bits;
			// otherwise three BD values follow in x, y, z order.
			if (bit_read_B(ref _data) == 1)
			{
				_x = 0d;
				_y = 0d;
				_z = 1d;
			}
			else
			{
				_x = bit_read_BD(ref _data);
				_y = bit_read_BD(ref _data);
				_z = bit_read_BD(ref _data);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public uint bit_read_BL(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			// Prefix 0 reads a full 32-bit RL and 1 reads a single unsigned byte (0 to 255).
			// Prefix 2 means 0 and 3 means 256, with no more bits read for these two.
			byte code = bit_read_BB(ref _data);
			uint result;
			if (code == 0)
			{
				result = bit_read_RL(ref _data);
			}
			else if (code == 1)
			{
				result = bit_read_RC(ref _data);
			}
			else if (code == 2)
			{
				result = 0u;
			}
			else
			{
				result = 256u;
			}

			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public uint bit_read_BS(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			// Same scheme as bit_read_BL, except that prefix 0 reads a 16-bit RS, so results stay
			// within 0 to 65535.
			byte code = bit_read_BB(ref _data);
			uint result;
			if (code == 0)
			{
				result = bit_read_RS(ref _data);
			}
			else if (code == 1)
			{
				result = bit_read_RC(ref _data);
			}
			else if (code == 2)
			{
				result = 0u;
			}
			else
			{
				result = 256u;
			}

			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public double bit_read_BT(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			// A set flag means 0 with nothing more read; a clear flag is followed by a BD.
			int flag = bit_read_B(ref _data);
			double result;
			if (flag == 1)
			{
				result = 0d;
			}
			else
			{
				result = bit_read_BD(ref _data);
			}

			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public double bit_read_DD(ref global::LorlaRel.NDK.T_DWG_Bits _data, [global::System.Runtime.InteropServices.In] double _def)
		{
			byte code;
			double result;
			byte[] bytes = new byte[8];
			// Prefix 0 returns _def unchanged and 3 reads a full RD. Prefixes 2 and 1 patch bytes
			// of _def's BitConverter image, so the caller's previous value supplies the bytes the
			// stream leaves out.
			code = bit_read_BB(ref _data);
			if (code == 0)
			{
				result = _def;
			}
			else if (code == 3)
			{
				result = bit_read_RD(ref _data);
			}
			else if (code == 2)
			{
				// Prefix 2: six bytes follow. The first two go to image bytes 4 and 5 and the next
				// four to bytes 0 to 3, while bytes 6 and 7 keep _def's values.
				global::System.Buffer.BlockCopy(global::System.BitConverter.GetBytes(_def), 0, bytes, 0, 8);
				bytes[4] = bit_read_RC(ref _data);
				bytes[5] = bit_read_RC(ref _data);
				bytes[0] = bit_read_RC(ref _data);
				bytes[1] = bit_read_RC(ref _data);
				bytes[2] = bit_read_RC(ref _data);
				bytes[3] = bit_read_RC(ref _data);
				result = global::System.BitConverter.ToDouble(bytes, 0);
			}
			else
			{
				// Only prefix 1 reaches here, since bit_read_BB yields 0 to 3. Four bytes replace
				// image bytes 0 to 3, and bytes 4 to 7 keep _def's values.
				global::System.Buffer.BlockCopy(global::System.BitConverter.GetBytes(_def), 0, bytes, 0, 8);
				bytes[0] = bit_read_RC(ref _data);
				bytes[1] = bit_read_RC(ref _data);
				bytes[2] = bit_read_RC(ref _data);
				bytes[3] = bit_read_RC(ref _data);
				result = global::System.BitConverter.ToDouble(bytes, 0);
			}

			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int bit_read_H(ref global::LorlaRel.NDK.T_DWG_Bits _data, ref global::LorlaRel.NDK.T_DWG_Handler _handler)
		{
			int result;
			byte[] bytes = new byte[4];
			// The first byte packs two fields: the high nibble is stored as code and the low
			// nibble as the number of value bytes that follow. Example: 0x52 gives code 5 and
			// count 2.
			_handler.code = bit_read_RC(ref _data);
			_handler.count = (byte)(_handler.code & 15);
			_handler.code = (byte)((_handler.code & 240) >> 4);
			_handler.value = 0u;
			// More than four value bytes cannot fit the 32-bit value, so count is reset to 0,
			// value stays 0, -1 is returned and no further bytes are consumed.
			if (_handler.count > 4u)
			{
				_handler.count = 0;
				result = -1;
			}
			else
			{
				global::System.Buffer.BlockCopy(global::System.BitConverter.GetBytes(_handler.value), 0, bytes, 0, 4);
				// Bytes arrive most significant first, so the first read lands at index count - 1.
				// Continuing the example, 0x01 then 0x0A fill indexes 1 and 0, and ToUInt32 on a
				// little-endian machine yields 0x010A, which is 266. A count of 0 reads nothing
				// and leaves value 0.
				for (int index = _handler.count - 1; index >= 0; index--)
				{
					bytes[index] = bit_read_RC(ref _data);
				}

				_handler.value = global::System.BitConverter.ToUInt32(bytes, 0);
				result = 0;
			}

			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int bit_read_MC(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			// Reads a variable-length signed integer, least significant group first. Each byte
			// with bit 7 set adds its low seven bits and the loop continues; the first byte with
			// bit 7 clear ends the value, and its bit 6 is a sign flag. Example: 0x81 then 0x01
			// gives 1 + (1 << 7) = 129, and a lone 0x41 gives -1.
			byte[] bytes = new byte[5];
			bool negative = false;
			uint value = 0u;
			// index counts down from 3, so at most four bytes are read. If all four carry bit 7,
			// the loop ends and 0 is returned with those bytes already consumed.
			int index = 3;
			int shift = 0;
			do
			{
				bytes[index] = bit_read_RC(ref _data);
				if ((bytes[index] & 128) == 0)
				{
					if ((bytes[index] & 64) != 0)
					{
						negative = true;
						// The sign flag is cleared before the byte is merged, so it does not add
						// to the magnitude.
						bytes[index] &= 191;
					}

					value |= (uint)bytes[index] << shift;
					if (negative)
					{
						return (int)(-value);
					}

					return (int)value;
				}

				bytes[index] &= 127;
				value |= (uint)bytes[index] << shift;
				index--;
				shift += 7;
			}
			while (index > -1);
			return 0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public uint bit_read_MS(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			// Builds a variable-length unsigned value from 16-bit words. Bit 15 marks continuation
			// and the remaining 15 bits are merged at shifts 0 and 15. At most two words are read,
			// and if both carry bit 15 the result is 0. Example: 0x8001 then 0x0002 gives 1 + (2
			// << 15) = 65537.
			uint[] words = new uint[3];
			uint value = 0u;
			int index = 1;
			int shift = 0;
			do
			{
				words[index] = bit_read_RS(ref _data);
				if ((words[index] & 32768u) == 0u)
				{
					value |= words[index] << shift;
					return value;
				}

				words[index] &= 32767u;
				value |= words[index] << shift;
				index--;
				shift += 15;
			}
			while (index > -1);
			return 0u;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public byte bit_read_RC(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			byte current = _data.chain[(int)_data.offset];
			byte result;
			// On a byte boundary the whole byte is returned directly.
			if (_data.bits == 0)
			{
				result = current;
			}
			else
			{
				// Otherwise the top of the result comes from the current byte's remaining low bits
				// and the bottom from the next byte's leading bits. With bits 3, current << 3
				// supplies five bits and next >> 5 supplies the other three.
				result = (byte)(current << _data.bits);
				// Past the last usable byte, the missing low bits are left as 0.
				if (_data.offset < _data.count - 1u)
				{
					current = _data.chain[(int)_data.offset + 1];
					result = (byte)(result | (current >> (8 - _data.bits)));
				}
			}

			AdvanceBits(ref _data, 8);
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public double bit_read_RD(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			byte[] bytes = new byte[9];
			for (int index = 0; index < 8; index++)
			{
				bytes[index] = bit_read_RC(ref _data);
			}

			return global::System.BitConverter.ToDouble(bytes, 0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public uint bit_read_RL(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			// Low word first: the two RS values combine as high << 16 | low.
			uint low = bit_read_RS(ref _data);
			uint high = bit_read_RS(ref _data);
			return (high << 16) | low;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public uint bit_read_RS(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			// Low byte first: bytes 0x34 then 0x12 give 0x1234.
			byte low = bit_read_RC(ref _data);
			byte high = bit_read_RC(ref _data);
			return ((uint)high << 8) | low;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string bit_read_T(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			string result = "";
			// A BS length prefix counts raw bytes; 0 yields the empty string and consumes nothing
			// more.
			int length = (int)bit_read_BS(ref _data);
			if (length > 0)
			{
				byte[] bytes = new byte[length];
				for (int index = 0; index < length; index++)
				{
					bytes[index] = bit_read_RC(ref _data);
				}

				// A zero byte is appended when the text lacks one, so ConvertAnsiString always
				// receives a zero-terminated buffer.
				if (bytes[length - 1] != 0)
				{
					global::System.Array.Resize(ref bytes, length + 1);
					bytes[length] = 0;
				}

				// Surrounding whitespace is removed from the converted text.
				result = global::Borland.Vcl.Units.SysUtils.Trim(global::LorlaRel.NDK.Units.GisDefs.ConvertAnsiString(bytes));
			}

			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void bit_read_X(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			int remaining;
			uint groupCode;
			int length;
			T_DWG_Handler handler = default(T_DWG_Handler);
			// Skips extended data without keeping it. Each block starts with a BS byte size and a
			// handle, followed by group-coded items whose sizes are subtracted from the remaining
			// count until it reaches zero or below. Only the cursor moves; every value read is
			// discarded.
			while (true)
			{
				remaining = (int)bit_read_BS(ref _data);
				// A size of 0 ends the extended data.
				if (remaining == 0)
				{
					break;
				}

				// Reading also stops once the cursor reaches the last usable byte.
				if (_data.offset >= _data.count - 1u)
				{
					break;
				}

				bit_read_H(ref _data, ref handler);
				while (remaining > 0)
				{
					// The group-code byte itself counts as one byte of the block.
					groupCode = bit_read_RC(ref _data);
					remaining--;
					if (groupCode == 0u)
					{
						// Code 0: a length byte, a 16-bit value and length bytes follow, so length
						// + 3 bytes are charged; a length of 5 deducts 8.
						length = bit_read_RC(ref _data);
						bit_read_RS(ref _data);
						for (int index = 0; index < length; index++)
						{
							bit_read_RC(ref _data);
						}

						remaining = remaining - length - 3;
					}
					else if (groupCode == 2u)
					{
						// Code 2 carries one extra byte, while codes 3 and 5 carry eight.
						bit_read_RC(ref _data);
						remaining--;
					}
					else if (groupCode == 3u || groupCode == 5u)
					{
						for (int index = 0; index < 8; index++)
						{
							bit_read_RC(ref _data);
						}

						remaining -= 8;
					}
					else if (groupCode == 4u)
					{
						// Code 4: a length byte and that many bytes, length + 1 in all.
						length = bit_read_RC(ref _data);
						for (int index = 0; index < length; index++)
						{
							bit_read_RC(ref _data);
						}

						remaining = remaining - length - 1;
					}
					else if (groupCode >= 10u && groupCode <= 13u)
					{
						// Codes 10 to 13 carry three raw doubles (24 bytes), codes 40 to 42 carry
						// one double, 70 a 16-bit value and 71 a 32-bit value. Any other code
						// consumes only its own byte.
						bit_read_RD(ref _data);
						bit_read_RD(ref _data);
						bit_read_RD(ref _data);
						remaining -= 24;
					}
					else if (groupCode >= 40u && groupCode <= 42u)
					{
						bit_read_RD(ref _data);
						remaining -= 8;
					}
					else if (groupCode == 70u)
					{
						bit_read_RS(ref _data);
						remaining -= 2;
					}
					else if (groupCode == 71u)
					{
						bit_read_RL(ref _data);
						remaining -= 4;
					}
				}
			}
		}

		/// <summary>
		/// Free, ClassType, FieldAddress and Dispatch forward to TObjectHelper to give this class
		/// the usual Delphi object members; the static Class* methods do the same for a
		/// DwgByteUtilsClass metaclass passed as Self.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			global::Borland.Delphi.TObjectHelper.Free(this);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
		public global::Borland.Delphi.ComponentClassType ClassType()
		{
			return global::Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(global::LorlaRel.NDK.T_DWG_ByteUtils.DwgByteUtilsClass Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(global::LorlaRel.NDK.T_DWG_ByteUtils.DwgByteUtilsClass Self, [global::System.Runtime.InteropServices.In] string Name)
		{
			return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4u)]
		[return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
		public static global::Borland.Delphi.ComponentClassType ClassParent(global::LorlaRel.NDK.T_DWG_ByteUtils.DwgByteUtilsClass Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::System.Type ClassInfo(global::LorlaRel.NDK.T_DWG_ByteUtils.DwgByteUtilsClass Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(global::LorlaRel.NDK.T_DWG_ByteUtils.DwgByteUtilsClass Self, global::Borland.Delphi.ComponentClassType AClass)
		{
			return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(global::LorlaRel.NDK.T_DWG_ByteUtils.DwgByteUtilsClass Self, [global::System.Runtime.InteropServices.In] string AName)
		{
			return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(global::LorlaRel.NDK.T_DWG_ByteUtils.DwgByteUtilsClass Self, global::System.Reflection.MemberInfo ACode)
		{
			return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
		{
			return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static T_DWG_ByteUtils()
		{
			// Forces the GisFileDWG unit's class constructor to run before this class is used.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T_DWG_ByteUtils()
		{
		}
	}
}

namespace DwgObjectReaders
{
	using global::LorlaRel.NDK;

	using global::LorlaRel.NDK.Units;

	/// <summary>
	/// Holds a named table entry whose fields are filled by ReadObject from the bit stream.
	/// </summary>
	internal class DwgNamedObject : global::LorlaRel.NDK.T_DWG_Object
	{
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class DwgNamedObjectClassInfo : global::LorlaRel.NDK.T_DWG_Object.DwgObjectClass
		{
			/// <summary>
			/// Metaclass singleton; its CreateInstance passes _init through to the DwgNamedObject
			/// constructor.
			/// </summary>
			public static global::DwgObjectReaders.DwgNamedObject.DwgNamedObjectClassInfo Instance;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DwgNamedObjectClassInfo()
			{
				FInstanceTypeHandle = typeof(global::DwgObjectReaders.DwgNamedObject).TypeHandle;
				// Records the parent metaclass as the base descriptor Descriptor2.
				FClassParent = global::LorlaRel.NDK.T_DWG_Object.DwgObjectClass.Descriptor2;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static DwgNamedObjectClassInfo()
			{
				Instance = new global::DwgObjectReaders.DwgNamedObject.DwgNamedObjectClassInfo();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DwgObjectReaders.DwgNamedObject).TypeHandle);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance([global::System.Runtime.InteropServices.In] bool _init)
			{
				object instance = new global::DwgObjectReaders.DwgNamedObject(_init);
				return instance;
			}
		}

		internal string EntryName;
		internal bool IsEnabled;
		internal int ReferenceIndex;
		internal bool IsLocked;
		internal int Flags;
		internal int SubCount;
		internal int OwnerHandle;
		internal int FirstHandle;
		internal int SecondHandle;
		internal int ThirdHandle;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ReadObject(ref global::LorlaRel.NDK.T_DWG_Bits _data)
		{
			// Fields are read in the fixed order of the stream, so reordering or dropping any read
			// shifts the cursor and corrupts every later value. The header is read first through
			// the base class.
			readObjectHeader(ref _data);
			// numReactors and xDicObjHandle are fields of the base class; the reactor count is
			// needed later to skip that many handles.
			numReactors = (int)bit_read_BL(ref _data);
			EntryName = bit_read_T(ref _data);
			IsEnabled = bit_read_B(ref _data) == 1;
			// One is subtracted from the stored value, so a stored 0 becomes -1.
			ReferenceIndex = (int)bit_read_BS(ref _data) - 1;
			IsLocked = bit_read_B(ref _data) == 1;
			Flags = (int)bit_read_BS(ref _data);
			SubCount = (int)bit_read_BS(ref _data);
			global::LorlaRel.NDK.T_DWG_Handler handler = default(global::LorlaRel.NDK.T_DWG_Handler);
			// The owner handle comes first; only its value is kept and its code is dropped.
			bit_read_H(ref _data, ref handler);
			OwnerHandle = (int)handler.value;
			// available is the number of unread bytes, or 0 if offset has run past count.
			uint available = _data.count > _data.offset ? _data.count - _data.offset : 0u;
			// Each reactor handle takes at least one byte, so the loop is also capped at the
			// unread byte count, which bounds it when numReactors exceeds what the data could
			// hold. The handles themselves are discarded.
			for (int index = 0; index < numReactors && (uint)index < available; index++)
			{
				bit_read_H(ref _data, ref handler);
			}

			// After the reactors come the extended dictionary handle and three more handles, each
			// kept as its value only.
			bit_read_H(ref _data, ref handler);
			xDicObjHandle = (int)handler.value;
			bit_read_H(ref _data, ref handler);
			FirstHandle = (int)handler.value;
			bit_read_H(ref _data, ref handler);
			SecondHandle = (int)handler.value;
			bit_read_H(ref _data, ref handler);
			ThirdHandle = (int)handler.value;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DwgNamedObject()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DwgNamedObject([global::System.Runtime.InteropServices.In] bool _init) : base(_init)
		{
		}
	}
}

namespace LorlaRel.NDK
{
	using System.Runtime.InteropServices;

	using System;

	using Borland.Delphi;

	using Borland.Vcl;

	using LorlaRel.NDK.Units;

	/// <summary>
	/// Owns a TList of T_DWG_Object vertices: AddVertex appends, the two getters search it, and
	/// doDestroy releases the list itself through FreeObject.
	/// </summary>
	[global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileDWG")]
	public class T_DWG_Vertex_Manager : DRAROVEL_BaseObjectDisposable
	{
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class DwgVertexManagerClassInfo : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
		{
			/// <summary>
			/// Metaclass singleton; CreateInstance builds an empty manager.
			/// </summary>
			public static global::LorlaRel.NDK.T_DWG_Vertex_Manager.DwgVertexManagerClassInfo Instance;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DwgVertexManagerClassInfo()
			{
				FInstanceTypeHandle = typeof(global::LorlaRel.NDK.T_DWG_Vertex_Manager).TypeHandle;
				FClassParent = global::LorlaRel.NDK.DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static DwgVertexManagerClassInfo()
			{
				Instance = new global::LorlaRel.NDK.T_DWG_Vertex_Manager.DwgVertexManagerClassInfo();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(T_DWG_Vertex_Manager).TypeHandle);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object instance = new global::LorlaRel.NDK.T_DWG_Vertex_Manager();
				return instance;
			}
		}

		/// <summary>
		/// Created in the constructor; holds T_DWG_Object references in insertion order, with
		/// duplicates allowed.
		/// </summary>
		internal global::Borland.Vcl.TList Vertices;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void doDestroy()
		{
			// FreeObject takes a ref object, so the list is passed through a local, and whatever
			// FreeObject leaves there is copied back into Vertices.
			object list = Vertices;
			global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref list);
			Vertices = list as global::Borland.Vcl.TList;
			// Base teardown runs after the list has been released.
			base.doDestroy();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T_DWG_Vertex_Manager()
		{
			Vertices = new global::Borland.Vcl.TList();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddVertex([global::System.Runtime.InteropServices.In] global::LorlaRel.NDK.T_DWG_Object _vertex)
		{
			Vertices.Add(_vertex);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::LorlaRel.NDK.T_DWG_Object GetVertexByHandle([global::System.Runtime.InteropServices.In] uint _handle, ref uint _index)
		{
			global::LorlaRel.NDK.T_DWG_Object result = null;
			// _index is reset to 0 first, so a miss also reports 0; check for a null result to
			// tell a miss from a hit at position 0.
			_index = 0u;
			// Linear search; when handles repeat, the first match wins.
			for (int index = 0; index < Vertices.Count; index++)
			{
				if ((Vertices[index] as global::LorlaRel.NDK.T_DWG_Object).handle == _handle)
				{
					result = Vertices[index] as global::LorlaRel.NDK.T_DWG_Object;
					_index = (uint)index;
					break;
				}
			}

			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::LorlaRel.NDK.T_DWG_Object GetVertexByIndex([global::System.Runtime.InteropServices.In] int _index)
		{
			global::LorlaRel.NDK.T_DWG_Object result;
			// Only the upper bound is checked; an index of Count or more returns null.
			if (_index < Vertices.Count)
			{
				result = Vertices[_index] as global::LorlaRel.NDK.T_DWG_Object;
			}
			else
			{
				result = null;
			}

			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static T_DWG_Vertex_Manager()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
		}
	}
}
