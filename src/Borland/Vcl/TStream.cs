using System;
using System.Text;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using System.ComponentModel;
using System.IO;

namespace Borland.Vcl
{
	/// <summary>
	/// Abstract stream base. Subclasses supply the raw Read, Write, Seek and SetSize primitives,
	/// and everything else here is built on them. Typed reads and writes use a fixed size in
	/// little-endian order, and the counted overloads pad or skip to a requested byte count.
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public abstract class TStream : object
	{

		protected internal abstract void SetSize(long NewSize);

		public abstract int Read(ref byte[] Buffer, int Offset, int Count);

		public abstract int Write([System.Runtime.InteropServices.In] byte[] Buffer, int Offset, int Count);

		public abstract long Seek([System.Runtime.InteropServices.In] long Offset, TSeekOrigin Origin);

		/// <summary>
		/// Position is derived from a zero-length seek relative to the current position, so it is
		/// only as accurate as the subclass's Seek.
		/// </summary>
		internal long GetPosition()
		{
			long result = default(long);
			result = this.Seek(0, TSeekOrigin.soCurrent);
			return result;
		}

		internal void SetPosition([System.Runtime.InteropServices.In] long Value)
		{
			this.Seek(Value, TSeekOrigin.soBeginning);
		}

		/// <summary>
		/// Moves forward Count bytes and returns the distance Seek reports actually moved, which
		/// can differ from Count. Both the start position and the result are narrowed to int.
		/// </summary>
		internal int SkipBytes(int Count)
		{
			int result = default(int);
			int StartPos = default(int);
			StartPos = (int)Position;
			result = (int)(this.Seek(Count, TSeekOrigin.soCurrent) - StartPos);
			return result;
		}

		/// <summary>
		/// Finds the size by seeking to the end, then seeks back to the old position so callers see
		/// no change in Position. A subclass that can report its size directly can override this
		/// instead of doing three seeks.
		/// </summary>
		protected internal virtual long GetSize()
		{
			long _result = default(long);
			long OldPos = default(long);
			long EndPos = default(long);
			OldPos = this.Seek(0, TSeekOrigin.soCurrent);
			EndPos = this.Seek(0, TSeekOrigin.soEnd);
			this.Seek(OldPos, TSeekOrigin.soBeginning);
			_result = EndPos;
			return _result;
		}

		/// <summary>
		/// Always reads into Buffer starting at offset 0.
		/// </summary>
		public virtual int Read(ref byte[] Buffer, int Count)
		{
			int result = default(int);
			result = this.Read(ref Buffer, 0, Count);
			return result;
		}

		/// <summary>
		/// Buffer is always assigned, and gets 0 when nothing could be read.
		/// </summary>
		public int Read(ref byte Buffer)
		{
			int result = default(int);
			byte[] l = default(byte[]);
			l = new byte[1];
			result = this.Read(ref l, 1);
			Buffer = l[0];
			return result;
		}

		/// <summary>
		/// Reads one byte into Buffer and skips the other Count - 1 bytes. Count = 0 reads nothing,
		/// leaves Buffer unchanged and returns 0.
		/// </summary>
		public int Read(ref byte Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			byte[] l = default(byte[]);
			l = new byte[1];
			if (Count != 0)
			{
				Result = this.Read(ref l, 1);
				if (Count > 1) {
					Result += this.SkipBytes(Count - 1);
				}
				Buffer = l[0];
			}
			else
			{
				Result = 0;
			}
			_result = Result;
			return _result;
		}

		/// <summary>
		/// Any non-zero byte reads as true.
		/// </summary>
		public int Read(ref bool Buffer)
		{
			int Result = default(int);
			byte[] l = default(byte[]);
			l = new byte[1];
			Result = this.Read(ref l, 1);
			Buffer = l[0] != 0;
			return Result;
		}

		public int Read(ref bool Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			byte[] l = default(byte[]);
			l = new byte[1];
			if (Count != 0)
			{
				Result = this.Read(ref l, 1);
				if (Count > 1) {
					Result += this.SkipBytes(Count - 1);
				}
				Buffer = l[0] != 0;
			}
			else
			{
				Result = 0;
			}
			_result = Result;
			return _result;
		}

		/// <summary>
		/// Two bytes, low byte first.
		/// </summary>
		public int Read(ref char Buffer)
		{
			int Result = default(int);
			byte[] l = default(byte[]);
			l = new byte[2];
			Result = this.Read(ref l, 2);
			Buffer = (char)(l[0] | l[1] << 8);
			return Result;
		}

		public int Read(ref char Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int I = default(int);
			byte[] l = default(byte[]);
			I = 0;
			l = new byte[2];
			// Counts above the type's size are split into bytes to read and bytes to skip. For
			// example, Count = 5 reads 2 and skips 3.
			if (Count > 2)
			{
				I = Count - 2;
				Count = 2;
			}
			if (Count != 0)
			{
				// The high byte is cleared so that Count = 1 gives a value holding just the one
				// byte read.
				l[1] = 0;
				Result = this.Read(ref l, Count);
				Buffer = (char)(l[0] | l[1] << 8);
				if (I != 0) {
					Result += this.SkipBytes(I);
				}
			}
			else
			{
				Result = 0;
			}
			_result = Result;
			return _result;
		}

		/// <summary>
		/// One byte, with no code page conversion.
		/// </summary>
		public int Read(ref Borland.Delphi.AnsiChar Buffer)
		{
			int result = default(int);
			byte[] Temp = default(byte[]);
			Temp = new byte[1];
			result = this.Read(ref Temp, 1);
			Buffer = (Borland.Delphi.AnsiChar)Temp[0];
			return result;
		}

		public int Read(ref Borland.Delphi.AnsiChar Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			byte[] Temp = default(byte[]);
			Temp = new byte[1];
			if (Count != 0)
			{
				Result = this.Read(ref Temp, 1);
				if (Count > 1) {
					Result += this.SkipBytes(Count - 1);
				}
				Buffer = (Borland.Delphi.AnsiChar)Temp[0];
			}
			else
			{
				Result = 0;
			}
			_result = Result;
			return _result;
		}

		public int Read(ref sbyte Buffer)
		{
			int result = default(int);
			byte[] Temp = default(byte[]);
			Temp = new byte[1];
			result = this.Read(ref Temp, 1);
			Buffer = (sbyte)Temp[0];
			return result;
		}

		public int Read(ref sbyte Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			byte[] Temp = default(byte[]);
			Temp = new byte[1];
			if (Count != 0)
			{
				Result = this.Read(ref Temp, 1);
				if (Count > 1) {
					Result += this.SkipBytes(Count - 1);
				}
				Buffer = (sbyte)Temp[0];
			}
			else
			{
				Result = 0;
			}
			_result = Result;
			return _result;
		}

		public int Read(ref short Buffer)
		{
			int Result = default(int);
			byte[] l = default(byte[]);
			l = new byte[2];
			Result = this.Read(ref l, 2);
			Buffer = (short)(l[0] | l[1] << 8);
			return Result;
		}

		/// <summary>
		/// With a short count there is no sign extension. Count = 1 with byte FF gives 255.
		/// </summary>
		public int Read(ref short Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int I = default(int);
			byte[] l = default(byte[]);
			I = 0;
			l = new byte[2];
			if (Count > 2)
			{
				I = Count - 2;
				Count = 2;
			}
			if (Count != 0)
			{
				l[1] = 0;
				Result = this.Read(ref l, Count);
				Buffer = (short)(l[0] | l[1] << 8);
				if (I != 0) {
					Result += this.SkipBytes(I);
				}
			}
			else
			{
				Result = 0;
			}
			_result = Result;
			return _result;
		}

		public int Read(ref ushort Buffer)
		{
			int Result = default(int);
			byte[] l = default(byte[]);
			l = new byte[2];
			Result = this.Read(ref l, 2);
			Buffer = (ushort)(l[0] | l[1] << 8);
			return Result;
		}

		public int Read(ref ushort Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int I = default(int);
			byte[] l = default(byte[]);
			I = 0;
			l = new byte[2];
			if (Count > 2)
			{
				I = Count - 2;
				Count = 2;
			}
			if (Count != 0)
			{
				l[1] = 0;
				Result = this.Read(ref l, Count);
				Buffer = (ushort)(l[0] | l[1] << 8);
				if (I != 0) {
					Result += this.SkipBytes(I);
				}
			}
			else
			{
				Result = 0;
			}
			_result = Result;
			return _result;
		}

		public int Read(ref int Buffer)
		{
			int result = default(int);
			byte[] Temp = default(byte[]);
			Temp = new byte[4];
			result = this.Read(ref Temp, 4);
			Buffer = Temp[0] | Temp[1] << 8 | Temp[2] << 16 | Temp[3] << 24;
			return result;
		}

		/// <summary>
		/// Reads min(Count, 4) bytes into the low end of the value and skips any remaining Count -
		/// 4 bytes. The upper bytes stay zero, so a short count zero-extends rather than
		/// sign-extends. With Count = 2 and bytes FF FF, the result is 65535, not -1. With Count =
		/// 6, it reads 4 bytes and skips 2. The return value is the bytes read plus the distance
		/// skipped, so ReadBuffer can compare it with Count.
		/// </summary>
		public int Read(ref int Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int I = default(int);
			byte[] Temp = default(byte[]);
			I = 0;
			Temp = new byte[4];
			if (Count > 4)
			{
				I = Count - 4;
				Count = 4;
			}
			if (Count != 0)
			{
				Temp[1] = 0;
				Temp[2] = 0;
				Temp[3] = 0;
				Result = this.Read(ref Temp, Count);
				Buffer = Temp[0] | Temp[1] << 8 | Temp[2] << 16 | Temp[3] << 24;
				if (I != 0) {
					Result += this.SkipBytes(I);
				}
			}
			else
			{
				Result = 0;
			}
			_result = Result;
			return _result;
		}

		public int Read(ref uint Buffer)
		{
			int result = default(int);
			byte[] Temp = default(byte[]);
			Temp = new byte[4];
			result = this.Read(ref Temp, 4);
			Buffer = Temp[0] | (uint)Temp[1] << 8 | (uint)Temp[2] << 16 | (uint)Temp[3] << 24;
			return result;
		}

		public int Read(ref uint Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int I = default(int);
			byte[] Temp = default(byte[]);
			I = 0;
			Temp = new byte[4];
			if (Count > 4)
			{
				I = Count - 4;
				Count = 4;
			}
			if (Count != 0)
			{
				Temp[1] = 0;
				Temp[2] = 0;
				Temp[3] = 0;
				Result = this.Read(ref Temp, Count);
				Buffer = Temp[0] | (uint)Temp[1] << 8 | (uint)Temp[2] << 16 | (uint)Temp[3] << 24;
				if (I != 0) {
					Result += this.SkipBytes(I);
				}
			}
			else
			{
				Result = 0;
			}
			_result = Result;
			return _result;
		}

		public int Read(ref long Buffer)
		{
			int Result = default(int);
			byte[] l = default(byte[]);
			l = new byte[8];
			Result = this.Read(ref l, 8);
			Buffer = l[0
				] | (long)l[1] << 8 | (long)l[2] << 16 | (long)l[3] << 24 | (long)l[4] << 32 | (long)l[5] << 40 | (long)l[6] << 48 | (long)l[7] << 56;
			return Result;
		}

		/// <summary>
		/// Same rule as the int version, widened to 8 bytes. A short count leaves the upper bytes
		/// zero.
		/// </summary>
		public int Read(ref long Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int I = default(int);
			byte[] l = default(byte[]);
			I = 0;
			l = new byte[8];
			if (Count > 8)
			{
				I = Count - 8;
				Count = 8;
			}
			if (Count != 0)
			{
				l[1] = 0;
				l[2] = 0;
				l[3] = 0;
				l[4] = 0;
				l[5] = 0;
				l[6] = 0;
				l[7] = 0;
				Result = this.Read(ref l, Count);
				Buffer = l[0
					] | (long)l[1] << 8 | (long)l[2] << 16 | (long)l[3] << 24 | (long)l[4] << 32 | (long)l[5] << 40 | (long)l[6] << 48 | (long)l[7] << 56;
				if (I != 0) {
					Result += this.SkipBytes(I);
				}
			}
			else
			{
				Result = 0;
			}
			_result = Result;
			return _result;
		}

		public int Read(ref ulong Buffer)
		{
			int Result = default(int);
			byte[] l = default(byte[]);
			l = new byte[8];
			Result = this.Read(ref l, 8);
			Buffer =
				(l[0] | (ulong)l[1] << 8 | (ulong)l[2] << 16 | (ulong)l[3] << 24 | (ulong)l[4] << 32 | (ulong)l[5] << 40 | (ulong)l[6] << 48 | (ulong)l[7] << 56);
			return Result;
		}

		public int Read(ref ulong Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int I = default(int);
			byte[] l = default(byte[]);
			I = 0;
			l = new byte[8];
			if (Count > 8)
			{
				I = Count - 8;
				Count = 8;
			}
			if (Count != 0)
			{
				l[1] = 0;
				l[2] = 0;
				l[3] = 0;
				l[4] = 0;
				l[5] = 0;
				l[6] = 0;
				l[7] = 0;
				Result = this.Read(ref l, Count);
				Buffer =
					(l[0] | (ulong)l[1] << 8 | (ulong)l[2] << 16 | (ulong)l[3] << 24 | (ulong)l[4] << 32 | (ulong)l[5] << 40 | (ulong)l[6] << 48 | (ulong)l[7] << 56);
				if (I != 0) {
					Result += this.SkipBytes(I);
				}
			}
			else
			{
				Result = 0;
			}
			_result = Result;
			return _result;
		}

		public int Read(ref float Buffer)
		{
			int Result = default(int);
			byte[] l = default(byte[]);
			l = new byte[4];
			Result = this.Read(ref l, 4);
			// BitConverter uses the machine's byte order. The integer reads above assemble
			// little-endian explicitly, so the two agree on little-endian machines.
			Buffer = System.BitConverter.ToSingle(l, 0);
			return Result;
		}

		/// <summary>
		/// A float is only decoded when Count is exactly 4. Any other count skips Count bytes and
		/// sets Buffer to 0, because a partial IEEE value cannot be rebuilt the way an integer can.
		/// </summary>
		public int Read(ref float Buffer, int Count)
		{
			int _result = default(int);
			byte[] l = default(byte[]);
			l = new byte[4];
			int Result = default(int);
			if (Count != 4)
			{
				Buffer = 0;
				Result = this.SkipBytes(Count);
			}
			else
			{
				Result = this.Read(ref l, 4);
				Buffer = System.BitConverter.ToSingle(l, 0);
			}
			_result = Result;
			return _result;
		}

		public int Read(ref double Buffer)
		{
			int Result = default(int);
			byte[] l = default(byte[]);
			l = new byte[8];
			Result = this.Read(ref l, 8);
			Buffer = System.BitConverter.ToDouble(l, 0);
			return Result;
		}

		/// <summary>
		/// As with float, only an exact 8-byte count decodes a value. Other counts skip and yield
		/// 0.
		/// </summary>
		public int Read(ref double Buffer, int Count)
		{
			int _result = default(int);
			byte[] l = default(byte[]);
			l = new byte[8];
			int Result = default(int);
			if (Count == 8)
			{
				Result = this.Read(ref l, 8);
				Buffer = System.BitConverter.ToDouble(l, 0);
			}
			else
			{
				Buffer = 0;
				Result = this.SkipBytes(Count);
			}
			_result = Result;
			return _result;
		}

		public int ReadExtended([Borland.Delphi.Extended] ref double Buffer)
		{
			int Result = default(int);
			byte[] Temp = default(byte[]);
			Temp = new byte[10];
			Result = this.Read(ref Temp, 10);
			Buffer = Borland.Delphi.Units.System.ExtendedAsBytesToDouble(Temp);
			return Result;
		}

		/// <summary>
		/// Count 8 reads a plain double. Count 10 reads the 10-byte extended format and converts it
		/// to double. Any other count skips Count bytes and yields 0.
		/// </summary>
		public int ReadExtendedCount([Borland.Delphi.Extended] ref double Buffer, int Count)
		{
			int _result = default(int);
			byte[] l = default(byte[]);
			l = new byte[10];
			int Result = default(int);
			if (Count == 8)
			{
				Result = this.Read(ref l, 8);
				Buffer = System.BitConverter.ToDouble(l, 0);
			}
			else
			{
				if (Count == 10)
				{
					Result = this.Read(ref l, 10);
					Buffer = Borland.Delphi.Units.System.ExtendedAsBytesToDouble(l);
				}
				else
				{
					Buffer = 0;
					Result = this.SkipBytes(Count);
				}
			}
			_result = Result;
			return _result;
		}

		public virtual int Write([System.Runtime.InteropServices.In] byte[] Buffer, int Count)
		{
			int result = default(int);
			result = this.Write(Buffer, 0, Count);
			return result;
		}

		public int Write([System.Runtime.InteropServices.In] byte Buffer)
		{
			int result = default(int);
			byte[] l = default(byte[]);
			l = new byte[1];
			l[0] = Buffer;
			result = this.Write(l, 1);
			return result;
		}

		/// <summary>
		/// Writes the byte once and seeks over the other Count - 1 positions. The padding is never
		/// written as data.
		/// </summary>
		public int Write([System.Runtime.InteropServices.In] byte Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int l = default(int);
			byte[] I = default(byte[]);
			l = Count;
			if (l > 1)
			{
				l = 1;
			}
			I = new byte[1];
			I[0] = Buffer;
			Result = this.Write(I, l);
			if (l < Count) {
				Result += this.SkipBytes(Count - l);
			}
			_result = Result;
			return _result;
		}

		/// <summary>
		/// true is stored as 1 and false as 0.
		/// </summary>
		public int Write([System.Runtime.InteropServices.In] bool Buffer)
		{
			int result = default(int);
			byte[] l = default(byte[]);
			l = new byte[1];
			l[0] = Buffer ? (byte)1 : (byte)0;
			result = this.Write(l, 1);
			return result;
		}

		public int Write([System.Runtime.InteropServices.In] bool Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int l = default(int);
			byte[] I = default(byte[]);
			l = Count;
			if (l > 1)
			{
				l = 1;
			}
			I = new byte[1];
			I[0] = Buffer ? (byte)1 : (byte)0;
			Result = this.Write(I, l);
			if (l < Count) {
				Result += this.SkipBytes(Count - l);
			}
			_result = Result;
			return _result;
		}

		/// <summary>
		/// Low byte first, matching Read(ref char).
		/// </summary>
		public int Write([System.Runtime.InteropServices.In] char Buffer)
		{
			int result = default(int);
			byte[] l = default(byte[]);
			l = new byte[2];
			l[0] = (byte)(Buffer & 255);
			l[1] = (byte)(((uint)(int)Buffer >> 8) & 255);
			result = this.Write(l, 2);
			return result;
		}

		public int Write([System.Runtime.InteropServices.In] char Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int l = default(int);
			byte[] I = default(byte[]);
			l = Count;
			if (l > 2)
			{
				l = 2;
			}
			I = new byte[2];
			I[0] = (byte)(Buffer & 255);
			I[1] = (byte)(((uint)(int)Buffer >> 8) & 255);
			Result = this.Write(I, l);
			if (l < Count) {
				Result += this.SkipBytes(Count - l);
			}
			_result = Result;
			return _result;
		}

		public int Write([System.Runtime.InteropServices.In] Borland.Delphi.AnsiChar Buffer)
		{
			int result = default(int);
			byte[] Temp = default(byte[]);
			Temp = new byte[1];
			Temp[0] = (byte)Buffer;
			result = this.Write(Temp, 1);
			return result;
		}

		public int Write([System.Runtime.InteropServices.In] Borland.Delphi.AnsiChar Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int l = default(int);
			byte[] I = default(byte[]);
			l = Count;
			if (l > 1)
			{
				l = 1;
			}
			I = new byte[1];
			I[0] = (byte)Buffer;
			Result = this.Write(I, l);
			if (l < Count) {
				Result += this.SkipBytes(Count - l);
			}
			_result = Result;
			return _result;
		}

		public int Write([System.Runtime.InteropServices.In] sbyte Buffer)
		{
			int result = default(int);
			byte[] l = default(byte[]);
			l = new byte[1];
			l[0] = (byte)Buffer;
			result = this.Write(l, 1);
			return result;
		}

		public int Write([System.Runtime.InteropServices.In] sbyte Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int l = default(int);
			byte[] I = default(byte[]);
			l = Count;
			if (l > 1)
			{
				l = 1;
			}
			I = new byte[1];
			I[0] = (byte)Buffer;
			Result = this.Write(I, l);
			if (l < Count) {
				Result += this.SkipBytes(Count - l);
			}
			_result = Result;
			return _result;
		}

		public int Write([System.Runtime.InteropServices.In] short Buffer)
		{
			int result = default(int);
			byte[] l = default(byte[]);
			l = new byte[2];
			l[0] = (byte)(Buffer & 255);
			l[1] = (byte)(((uint)(int)Buffer >> 8) & 255);
			result = this.Write(l, 2);
			return result;
		}

		public int Write([System.Runtime.InteropServices.In] short Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int l = default(int);
			byte[] I = default(byte[]);
			l = Count;
			if (l > 2)
			{
				l = 2;
			}
			I = new byte[2];
			I[0] = (byte)(Buffer & 255);
			I[1] = (byte)(((uint)(int)Buffer >> 8) & 255);
			Result = this.Write(I, l);
			if (l < Count) {
				Result += this.SkipBytes(Count - l);
			}
			_result = Result;
			return _result;
		}

		public int Write([System.Runtime.InteropServices.In] ushort Buffer)
		{
			int result = default(int);
			byte[] l = default(byte[]);
			l = new byte[2];
			l[0] = (byte)(Buffer & 255);
			l[1] = (byte)((Buffer >> 8) & 255);
			result = this.Write(l, 2);
			return result;
		}

		public int Write([System.Runtime.InteropServices.In] ushort Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int l = default(int);
			byte[] I = default(byte[]);
			l = Count;
			if (l > 2)
			{
				l = 2;
			}
			I = new byte[2];
			I[0] = (byte)(Buffer & 255);
			I[1] = (byte)((Buffer >> 8) & 255);
			Result = this.Write(I, l);
			if (l < Count) {
				Result += this.SkipBytes(Count - l);
			}
			_result = Result;
			return _result;
		}

		public int Write([System.Runtime.InteropServices.In] int Buffer)
		{
			int result = default(int);
			byte[] Temp = default(byte[]);
			Temp = new byte[4];
			Temp[0] = (byte)(Buffer & 255);
			Temp[1] = (byte)(((uint)Buffer >> 8) & 255);
			Temp[2] = (byte)(((uint)Buffer >> 16) & 255);
			Temp[3] = (byte)(((uint)Buffer >> 24) & 255);
			result = this.Write(Temp, 4);
			return result;
		}

		/// <summary>
		/// Writes the low min(Count, 4) bytes and then passes over the remaining Count - 4 bytes by
		/// seeking, without writing them. The gap holds whatever the stream already had there, or
		/// whatever the stream supplies when a seek extends it. Count = 2 writes only the two low
		/// bytes. Count = 0 writes nothing.
		/// </summary>
		public int Write([System.Runtime.InteropServices.In] int Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int l = default(int);
			byte[] I = default(byte[]);
			l = Count;
			if (l > 4)
			{
				l = 4;
			}
			I = new byte[4];
			I[0] = (byte)(Buffer & 255);
			I[1] = (byte)(((uint)Buffer >> 8) & 255);
			I[2] = (byte)(((uint)Buffer >> 16) & 255);
			I[3] = (byte)(((uint)Buffer >> 24) & 255);
			Result = this.Write(I, l);
			if (l < Count) {
				Result += this.SkipBytes(Count - l);
			}
			_result = Result;
			return _result;
		}

		public int Write([System.Runtime.InteropServices.In] uint Buffer)
		{
			int result = default(int);
			byte[] l = default(byte[]);
			l = new byte[4];
			l[0] = (byte)((Buffer & 255) & 255);
			l[1] = (byte)(((Buffer >> 8) & 255) & 255);
			l[2] = (byte)(((Buffer >> 16) & 255) & 255);
			l[3] = (byte)(((Buffer >> 24) & 255) & 255);
			result = this.Write(l, 4);
			return result;
		}

		public int Write([System.Runtime.InteropServices.In] uint Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int l = default(int);
			byte[] I = default(byte[]);
			l = Count;
			if (l > 4)
			{
				l = 4;
			}
			I = new byte[4];
			I[0] = (byte)(Buffer & 255);
			I[1] = (byte)((Buffer >> 8) & 255);
			I[2] = (byte)((Buffer >> 16) & 255);
			I[3] = (byte)((Buffer >> 24) & 255);
			Result = this.Write(I, l);
			if (l < Count) {
				Result += this.SkipBytes(Count - l);
			}
			_result = Result;
			return _result;
		}

		/// <summary>
		/// BitConverter.GetBytes emits bytes in the machine's byte order, while the int and short
		/// writers split bytes little-endian by hand.
		/// </summary>
		public int Write([System.Runtime.InteropServices.In] long Buffer)
		{
			int result = default(int);
			result = this.Write(System.BitConverter.GetBytes(Buffer), 8);
			return result;
		}

		/// <summary>
		/// Writes the low min(Count, 8) bytes in BitConverter order and moves past the rest.
		/// </summary>
		public int Write([System.Runtime.InteropServices.In] long Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int l = default(int);
			l = Count;
			if (l > 8)
			{
				l = 8;
			}
			Result = this.Write(System.BitConverter.GetBytes(Buffer), l);
			if (l < Count) {
				Result += this.SkipBytes(Count - l);
			}
			_result = Result;
			return _result;
		}

		public int Write([System.Runtime.InteropServices.In] ulong Buffer)
		{
			int result = default(int);
			result = this.Write(System.BitConverter.GetBytes(Buffer), 8);
			return result;
		}

		public int Write([System.Runtime.InteropServices.In] ulong Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int l = default(int);
			l = Count;
			if (l > 8)
			{
				l = 8;
			}
			Result = this.Write(System.BitConverter.GetBytes(Buffer), l);
			if (l < Count) {
				Result += this.SkipBytes(Count - l);
			}
			_result = Result;
			return _result;
		}

		public int Write([System.Runtime.InteropServices.In] float Buffer)
		{
			int result = default(int);
			result = this.Write(System.BitConverter.GetBytes(Buffer), 4);
			return result;
		}

		public int Write([System.Runtime.InteropServices.In] float Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int l = default(int);
			l = Count;
			if (l > 4)
			{
				l = 4;
			}
			Result = this.Write(System.BitConverter.GetBytes(Buffer), l);
			if (l < Count) {
				Result += this.SkipBytes(Count - l);
			}
			_result = Result;
			return _result;
		}

		public int Write([System.Runtime.InteropServices.In] double Buffer)
		{
			int result = default(int);
			result = this.Write(System.BitConverter.GetBytes(Buffer), 8);
			return result;
		}

		public int Write([System.Runtime.InteropServices.In] double Buffer, int Count)
		{
			int _result = default(int);
			int Result = default(int);
			int l = default(int);
			l = Count;
			if (l > 8)
			{
				l = 8;
			}
			Result = this.Write(System.BitConverter.GetBytes(Buffer), l);
			if (l < Count) {
				Result += this.SkipBytes(Count - l);
			}
			_result = Result;
			return _result;
		}

		public int WriteExtended([System.Runtime.InteropServices.In] [Borland.Delphi.Extended] double Buffer)
		{
			int result = default(int);
			result = this.Write(Borland.Delphi.Units.System.DoubleToExtendedAsBytes(Buffer), 10);
			return result;
		}

		/// <summary>
		/// Count 8 writes a plain double and Count 10 writes the 10-byte extended form. Any other
		/// count writes nothing and only seeks forward by Count.
		/// </summary>
		public int WriteExtendedCount([System.Runtime.InteropServices.In] [Borland.Delphi.Extended] double Buffer,
				int Count)
		{
			int _result = default(int);
			int Result = default(int);
			if (Count == 8)
			{
				Result = this.Write(System.BitConverter.GetBytes(Buffer), 8);
			}
			else
			{
				if (Count == 10)
				{
					Result = this.Write(Borland.Delphi.Units.System.DoubleToExtendedAsBytes(Buffer), 10);
				}
				else
				{
					Result = this.SkipBytes(Count);
				}
			}
			_result = Result;
			return _result;
		}

		/// <summary>
		/// A Count of 0 returns at once without touching the stream. Any other count must be read
		/// in full, or EReadError is thrown.
		/// </summary>
		public void ReadBuffer(byte[] Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Read(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(1634)));
				}
			}
		}

		public void ReadBuffer(ref byte Buffer)
		{
			if (this.Read(ref Buffer) != 1) {
				throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(1702)));
			}
		}

		public void ReadBuffer(ref byte Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Read(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(1770)));
				}
			}
		}

		public void ReadBuffer(ref bool Buffer)
		{
			if (this.Read(ref Buffer) != 1) {
				throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(1838)));
			}
		}

		public void ReadBuffer(ref bool Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Read(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(1906)));
				}
			}
		}

		public void ReadBuffer(ref char Buffer)
		{
			if (this.Read(ref Buffer) != 2) {
				throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(1974)));
			}
		}

		public void ReadBuffer(ref char Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Read(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2042)));
				}
			}
		}

		public void ReadBuffer(ref Borland.Delphi.AnsiChar Buffer)
		{
			if (this.Read(ref Buffer) != 1) {
				throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2110)));
			}
		}

		public void ReadBuffer(ref Borland.Delphi.AnsiChar Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Read(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2178)));
				}
			}
		}

		public void ReadBuffer(ref sbyte Buffer)
		{
			if (this.Read(ref Buffer) != 1) {
				throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2246)));
			}
		}

		public void ReadBuffer(ref sbyte Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Read(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2314)));
				}
			}
		}

		public void ReadBuffer(ref short Buffer)
		{
			if (this.Read(ref Buffer) != 2) {
				throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2382)));
			}
		}

		public void ReadBuffer(ref short Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Read(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2450)));
				}
			}
		}

		public void ReadBuffer(ref ushort Buffer)
		{
			if (this.Read(ref Buffer) != 2) {
				throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2518)));
			}
		}

		public void ReadBuffer(ref ushort Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Read(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2586)));
				}
			}
		}

		public void ReadBuffer(ref int Buffer)
		{
			if (this.Read(ref Buffer) != 4) {
				throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2654)));
			}
		}

		public void ReadBuffer(ref int Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Read(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2722)));
				}
			}
		}

		public void ReadBuffer(ref uint Buffer)
		{
			if (this.Read(ref Buffer) != 4) {
				throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2790)));
			}
		}

		public void ReadBuffer(ref uint Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Read(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2858)));
				}
			}
		}

		public void ReadBuffer(ref long Buffer)
		{
			if (this.Read(ref Buffer) != 8) {
				throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2926)));
			}
		}

		public void ReadBuffer(ref long Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Read(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(2994)));
				}
			}
		}

		public void ReadBuffer(ref ulong Buffer)
		{
			if (this.Read(ref Buffer) != 8) {
				throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(3062)));
			}
		}

		public void ReadBuffer(ref ulong Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Read(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(3130)));
				}
			}
		}

		public void ReadBuffer(ref float Buffer)
		{
			if (this.Read(ref Buffer) != 4) {
				throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(3198)));
			}
		}

		public void ReadBuffer(ref float Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Read(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(3266)));
				}
			}
		}

		public void ReadBuffer(ref double Buffer)
		{
			if (this.Read(ref Buffer) != 8) {
				throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(3334)));
			}
		}

		public void ReadBuffer(ref double Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Read(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(3402)));
				}
			}
		}

		public void ReadExtendedBuffer([Borland.Delphi.Extended] ref double Buffer)
		{
			if (this.ReadExtended(ref Buffer) != 10) {
				throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(3470)));
			}
		}

		/// <summary>
		/// For counts other than 8 or 10, success means the skip moved exactly Count bytes.
		/// </summary>
		public void ReadExtendedBufferCount([Borland.Delphi.Extended] ref double Buffer, int Count)
		{
			if (Count != 0) {
				if (this.ReadExtendedCount(ref Buffer, Count) != Count) {
					throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(3538)));
				}
			}
		}

		/// <summary>
		/// A Count of 0 returns at once. Any shorter write throws EWriteError.
		/// </summary>
		public void WriteBuffer([System.Runtime.InteropServices.In] byte[] Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Write(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(3606)));
				}
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] byte Buffer)
		{
			if (this.Write(Buffer) != 1) {
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(3676)));
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] byte Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Write(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(3746)));
				}
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] bool Buffer)
		{
			if (this.Write(Buffer) != 1) {
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(3816)));
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] bool Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Write(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(3886)));
				}
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] char Buffer)
		{
			if (this.Write(Buffer) != 2) {
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(3956)));
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] char Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Write(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(4026)));
				}
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] Borland.Delphi.AnsiChar Buffer)
		{
			if (this.Write(Buffer) != 1) {
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(4096)));
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] Borland.Delphi.AnsiChar Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Write(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(4166)));
				}
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] sbyte Buffer)
		{
			if (this.Write(Buffer) != 1) {
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(4236)));
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] sbyte Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Write(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(4306)));
				}
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] short Buffer)
		{
			if (this.Write(Buffer) != 2) {
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(4376)));
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] short Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Write(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(4446)));
				}
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] ushort Buffer)
		{
			if (this.Write(Buffer) != 2) {
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(4516)));
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] ushort Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Write(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(4586)));
				}
			}
		}

		/// <summary>
		/// This goes through the counted overload with 4, which writes the same bytes as
		/// Write(int).
		/// </summary>
		public void WriteBuffer([System.Runtime.InteropServices.In] int Buffer)
		{
			if (this.Write(Buffer, 4) != 4) {
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(4656)));
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] int Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Write(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(4726)));
				}
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] uint Buffer)
		{
			if (this.Write(Buffer) != 4) {
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(4796)));
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] uint Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Write(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(4866)));
				}
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] long Buffer)
		{
			if (this.Write(Buffer) != 8) {
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(4936)));
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] long Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Write(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(5006)));
				}
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] ulong Buffer)
		{
			if (this.Write(Buffer) != 8) {
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(5076)));
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] ulong Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Write(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(5146)));
				}
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] float Buffer)
		{
			if (this.Write(Buffer) != 4) {
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(5216)));
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] float Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Write(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(5286)));
				}
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] double Buffer)
		{
			if (this.Write(Buffer) != 8) {
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(5356)));
			}
		}

		public void WriteBuffer([System.Runtime.InteropServices.In] double Buffer, int Count)
		{
			if (Count != 0) {
				if (this.Write(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(5426)));
				}
			}
		}

		public void WriteExtendedBuffer([System.Runtime.InteropServices.In] [Borland.Delphi.Extended] double Buffer)
		{
			if (this.WriteExtended(Buffer) != 10) {
				throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(5496)));
			}
		}

		public void WriteExtendedBufferCount([System.Runtime.InteropServices.In] [Borland.Delphi.Extended] double Buffer,
				int Count)
		{
			if (Count != 0) {
				if (this.WriteExtendedCount(Buffer, Count) != Count) {
					throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(5566)));
				}
			}
		}

		/// <summary>
		/// Copies Count bytes from the current position of Source into this stream and returns the
		/// byte count it set out to copy. A Count of 0 means "copy all of Source" and rewinds
		/// Source to position 0 first. A short read or write throws from ReadBuffer or WriteBuffer,
		/// leaving a partial copy behind.
		/// </summary>
		public long CopyFrom(TStream Source, long Count)
		{
			long result = default(long);
			int BufSize = default(int);
			int n = default(int);
			byte[] Buffer = default(byte[]);
			if (Count == 0L)
			{
				// Rewinding must happen before Size is taken, because the whole source is copied
				// from its start, not from its current position.
				Source.Position = 0L;
				Count = Source.Size;
			}
			result = Count;
			// Data moves in chunks of at most 61440 bytes. Copying 150000 bytes takes chunks of
			// 61440, 61440 and 27120.
			if (Count > 61440L) {
				BufSize = 61440;
			} else {
				BufSize = (int)Count;
			}
			// The length is clamped at 0 so that a negative BufSize does not reach the array
			// allocation.
			Buffer = new byte[BufSize < 0 ? 0 : BufSize];
			while (Count != 0L)
			{
				if (Count > BufSize) {
					n = BufSize;
				} else {
					n = (int)Count;
				}
				Source.ReadBuffer(Buffer, n);
				this.WriteBuffer(Buffer, n);
				Count -= n;
			}
			return result;
		}

		/// <summary>
		/// A TCLRStreamWrapper is unwrapped to the framework stream it holds, so converting a
		/// wrapped stream back yields the original object instead of an adapter around an adapter.
		/// Any other TStream gets a new TStreamToCLRStream adapter on each conversion.
		/// </summary>
		public static implicit operator System.IO.Stream([System.Runtime.InteropServices.In] TStream Value)
		{
			System.IO.Stream result = default(System.IO.Stream);
			if (Value is TCLRStreamWrapper) {
				result = (Value as TCLRStreamWrapper).Handle;
			} else {
				result = new TStreamToCLRStream(Value);
			}
			return result;
		}

		/// <summary>
		/// Always makes a new wrapper, even when Value is itself a TStreamToCLRStream.
		/// </summary>
		public static implicit operator TStream([System.Runtime.InteropServices.In] System.IO.Stream Value)
		{
			TStream result = default(TStream);
			result = new TCLRStreamWrapper(Value);
			return result;
		}

		/// <summary>
		/// The byte count returned by Read is ignored. At the end of the stream this returns 0,
		/// which cannot be told apart from a stored 0 byte.
		/// </summary>
		public byte ReadByte()
		{
			byte result = default(byte);
			this.Read(ref result);
			return result;
		}

		/// <summary>
		/// Reads one root component with a TReader over this stream, using a 4096-byte buffer. The
		/// reader is freed even if reading throws.
		/// </summary>
		public System.ComponentModel.Component ReadComponent(System.ComponentModel.Component Instance)
		{
			System.ComponentModel.Component result = default(System.ComponentModel.Component);
			TReader o = default(TReader);
			o = new TReader(this, 4096);
			try
			{
				result = o.ReadRootComponent(Instance);
			}
			finally
			{
				o.Free();
			}
			return result;
		}

		/// <summary>
		/// The position must be at a resource header. The header is checked and skipped before the
		/// component body is read.
		/// </summary>
		public System.ComponentModel.Component ReadComponentRes(System.ComponentModel.Component Instance)
		{
			System.ComponentModel.Component result = default(System.ComponentModel.Component);
			ReadResHeader();
			result = this.ReadComponent(Instance);
			return result;
		}

		/// <summary>
		/// Passes no ancestor, so the component is written against none.
		/// </summary>
		public void WriteComponent(System.ComponentModel.Component Instance)
		{
			this.WriteDescendent(Instance, null);
		}

		public void WriteComponentRes([System.Runtime.InteropServices.In] string ResName, System.ComponentModel.Component Instance)
		{
			this.WriteDescendentRes(ResName, Instance, null);
		}

		/// <summary>
		/// The TWriter is freed even if writing throws.
		/// </summary>
		public virtual void WriteDescendent(System.ComponentModel.Component Instance,
				System.ComponentModel.Component Ancestor)
		{
			TWriter o = default(TWriter);
			o = new TWriter(this, 4096);
			try
			{
				o.WriteDescendent(Instance, Ancestor);
			}
			finally
			{
				o.Free();
			}
		}

		/// <summary>
		/// The order matters: header, then body, then fixup. The fixup measures the body as
		/// everything written between the header and the current position.
		/// </summary>
		public void WriteDescendentRes([System.Runtime.InteropServices.In] string ResName, System.ComponentModel.Component Instance,
				System.ComponentModel.Component Ancestor)
		{
			int Info = default(int);
			this.WriteResourceHeader(ResName, out Info);
			this.WriteDescendent(Instance, Ancestor);
			this.FixupResourceHeader(Info);
		}

		/// <summary>
		/// Writes the resource header that goes in front of a streamed component. The layout is
		/// three marker bytes (255, 10, 0), the upper-cased name, a zero terminator, two fixed
		/// bytes, and a 4-byte size field left at zero for FixupResourceHeader to fill in.
		/// FixupInfo returns the stream position just past that size field, which is where the body
		/// begins.
		/// </summary>
		public void WriteResourceHeader([System.Runtime.InteropServices.In] string ResName, out int FixupInfo)
		{
			int L = default(int);
			int I = default(int);
			int n = default(int);
			int m = default(int);
			byte[] Prefix = default(byte[]);
			Prefix = new byte[80];
			Prefix[0] = 255;
			Prefix[1] = 10;
			Prefix[2] = 0;
			Borland.Delphi.AnsiString Name = default(Borland.Delphi.AnsiString);
			// The name is upper-cased with the invariant locale so the header bytes do not depend
			// on the current culture.
			Name.Data = Borland.Delphi.Units.System.StringToBytes(Borland.Vcl.Units.SysUtils.UpperCase(ResName, TLocaleOptions.loInvariantLocale));
			// The name is cut to 63 bytes so the whole header fits the 80-byte Prefix array. At
			// most L = 73.
			if ((Name.Data != null ? Name.Data.Length : 0) > 63) {
				m = 63;
			} else {
				m = (Name.Data != null ? Name.Data.Length : 0);
			}
			I = 1;
			n = m;
			while (I <= n)
			{
				Prefix[2 + I] = Name.Data[I - 1];
				I++;
			}
			Prefix[3 + m] = 0;
			// The header length is 3 marker bytes, m name bytes, 1 terminator, 2 fixed bytes and 4
			// size bytes, so L = m + 10. For the name "FORM1", m = 5 and L = 15. Bytes 3..7 hold
			// the name, byte 8 is the terminator, bytes 9..10 are fixed, and bytes 11..14 are the
			// size placeholder.
			L = m + 10;
			Prefix[L - 6] = 48;
			Prefix[L - 5] = 16;
			Prefix[L - 4] = 0;
			Prefix[L - 3] = 0;
			Prefix[L - 2] = 0;
			Prefix[L - 1] = 0;
			this.WriteBuffer(Prefix, L);
			// This must be read after WriteBuffer so it marks the first body byte. The size
			// placeholder occupies the 4 bytes just before it. Positions are held as int here.
			FixupInfo = (int)Position;
		}

		/// <summary>
		/// Back-patches the size field written by WriteResourceHeader. It must be called after the
		/// body is written, with the FixupInfo that call returned. For example, FixupInfo = 15 and
		/// Position = 215 give ResSize = 200, written to bytes 11..14. The position then returns to
		/// 215.
		/// </summary>
		public void FixupResourceHeader(int FixupInfo)
		{
			int ResSize = default(int);
			ResSize = (int)(Position - FixupInfo);
			// Steps back over the 4-byte placeholder that ends at FixupInfo.
			Position = FixupInfo - 4;
			WriteBuffer(ResSize, 4);
			// Restores the position to the end of the body, so later writes append after the
			// resource and do not overwrite it.
			Position = FixupInfo + ResSize;
		}

		/// <summary>
		/// Reads and checks the header written by WriteResourceHeader, then leaves the position at
		/// the first body byte. If the marker bytes do not match, it throws EInvalidImage.
		/// </summary>
		public void ReadResHeader()
		{
			int I = default(int);
			int Cnt = default(int);
			int BytesRead = default(int);
			byte[] Prefix = default(byte[]);
			// The buffer is zero-filled, but only 79 bytes are read into it. Index 79 therefore
			// always stays 0, which guarantees the name scan below stops inside the array even
			// when the name has no terminator or the read comes up short.
			Prefix = new byte[80];
			I = 0;
			do
			{
				Prefix[I] = 0;
				I++;
			} while (I != 80);
			// This may read past the header into the body, or fewer bytes if the stream is short.
			// BytesRead records how far the position actually moved.
			BytesRead = this.Read(ref Prefix, 79);
			if ((Prefix[0] == 255 && Prefix[1] == 10) && Prefix[2] == 0)
			{
				Cnt = 0;
				while (Prefix[3 + Cnt] != 0) {
					Cnt++;
				}
				// Moves back from where the read stopped to just past the header, which is Cnt +
				// 10 bytes long. For a 5-byte name and BytesRead = 79, the header is 15 bytes, so
				// the seek is 15 - 79 = -64.
				Seek(Cnt + 10 - BytesRead, TSeekOrigin.soCurrent);
			}
			else
			{
				throw new EInvalidImage(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(5636)));
			}
		}

		[Browsable(false)]
		public long Position
		{
			get
			{
				long Result = default(long);
				Result = this.GetPosition();
				return Result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetPosition(value);
			}
		}

		[Browsable(false)]
		public long Size
		{
			get
			{
				return this.GetSize();
			}
			set
			{
				this.SetSize(value);
			}
		}

		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TStream.StreamMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TStream.StreamMetaclass Self, [System.Runtime.InteropServices.In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(TStream.StreamMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(TStream.StreamMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TStream.StreamMetaclass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TStream.StreamMetaclass Self, [System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TStream.StreamMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		/// <summary>
		/// Forces the Classes unit's class constructor to run before any TStream is used.
		/// </summary>
		static TStream()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Classes)).TypeHandle);
		}

		public TStream()
		{
		}


		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class StreamMetaclass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// TStream is abstract, so there is no instance to create, and this always returns
			/// null.
			/// </summary>
			public virtual object CreateInstance()
			{
				object result = default(object);
				result = null;
				return result;
			}

			/// <summary>
			/// Instance is set before TStream's own class constructor is forced to run.
			/// </summary>
			static StreamMetaclass()
			{
				Instance = new TStream.StreamMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TStream)).TypeHandle);
			}

			public StreamMetaclass() : base()
			{
				this.FInstanceTypeHandle = (typeof(TStream)).TypeHandle;
			}
			
			
			public static TStream.StreamMetaclass Instance;
		}
	}
}
