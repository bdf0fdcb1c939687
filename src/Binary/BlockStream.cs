/*
 * BlockStream keeps one fixed-size block of a file in a byte array, with a cursor for reading and
 * writing integers, doubles and raw bytes through BitConverter in platform byte order.
 * SeekToOffset maps an absolute file offset to the block that holds it and loads or starts that
 * block as the access mode requires. In Write mode, and in modes other than Read or Write, it
 * flushes the current block with CommitToFile first. OpenBlock reads a block from the stream and
 * chooses a subclass from its first byte, and offset 0 always gives a header block. The dirty and
 * validLength fields decide whether CommitToFile writes and how much it writes. The static members
 * at the end forward to TObjectHelper.
 */
using System;
using System.Data;
using System.Reflection;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Text;
using System.Runtime.InteropServices;
using System.Web;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using Borland.Delphi;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
namespace Binary
{
	internal class BlockStream
		: System.IDisposable
	{
		/// <summary>
		/// InitNewBlock sets this to -1, and InitBlockFromData sets it to 0 for the block at file
		/// offset 0 and otherwise to the block's first byte.
		/// </summary>
		protected internal int blockType;
		protected internal byte[] buffer;
		protected internal int blockSize;
		/// <summary>
		/// Number of meaningful bytes from the start of the buffer; SetPosition, WriteBytes and
		/// SeekToOffset only ever raise it.
		/// </summary>
		protected internal int validLength;
		/// <summary>
		/// When true CommitToFile writes all blockSize bytes, otherwise only validLength bytes.
		/// </summary>
		protected internal bool writeWholeBlock;
		/// <summary>
		/// Absolute file offset of buffer[0]; position is relative to it.
		/// </summary>
		protected internal int blockOffset;
		protected internal int position;
		/// <summary>
		/// Origin for block alignment in SeekToOffset; nothing here changes it from 0.
		/// </summary>
		protected internal int dataStart;
		/// <summary>
		/// Set by WriteBytes and cleared on load, init and commit; CommitToFile does nothing while
		/// it is false.
		/// </summary>
		protected internal bool dirty;
		protected internal DRAROVEL_BufferedFileStream stream;
		protected internal BlockModes.AccessMode mode;
		protected internal bool disposed;

		/// <summary>
		/// Runs the type initializer of GisFileTAB before BlockStream is first used.
		/// </summary>
		static BlockStream()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
		}

		public BlockStream(BlockModes.AccessMode mode = BlockModes.AccessMode.Read, bool writeWholeBlock = true)
		{
			buffer = null;
			dataStart = 0;
			blockSize = 0;
			validLength = 0;
			blockOffset = 0;
			position = 0;
			this.writeWholeBlock = writeWholeBlock;
			dirty = false;
			this.mode = mode;
		}

		public virtual void Dispose()
		{
			if (!disposed)
			{
				buffer = null;
				disposed = true;
			}
		}

		/// <summary>
		/// This does not flush the old buffer, so callers such as SeekToOffset call CommitToFile
		/// first. A negative offset becomes 0 and the new buffer is all zeros.
		/// </summary>
		public virtual int InitNewBlock(DRAROVEL_BufferedFileStream stream, int size, int offset = 0)
		{
			this.stream = stream;
			blockSize = size;
			validLength = 0;
			position = 0;
			dirty = false;
			if (offset > 0)
				blockOffset = offset;
			else
				blockOffset = 0;
			blockType = -1;
			buffer = new byte[System.Math.Max(size, 0)];
			return 0;
		}

		/// <summary>
		/// Offsets outside 0 to blockSize-1 are silently ignored, so the cursor cannot be parked
		/// exactly at the block end here.
		/// </summary>
		public void SetPosition(int offset)
		{
			if (offset < blockSize && offset >= 0)
			{
				position = offset;
				validLength = System.Math.Max(validLength, position);
			}
		}

		/// <summary>
		/// A write that would pass blockSize is dropped whole. For example, with position 510,
		/// blockSize 512 and count 4, nothing is written and position stays 510.
		/// </summary>
		public virtual void WriteBytes(int count, params byte[] _pabySrcBuf)
		{
			if (buffer != null && position + count <= blockSize)
			{
				for (int i = 0; i < count; i++)
					buffer[position + i] = _pabySrcBuf[i];
				position += count;
				validLength = System.Math.Max(validLength, position);
				dirty = true;
			}
		}

		/// <summary>
		/// There is no bounds check here: BlockCopy throws if count runs past the buffer. Reads
		/// ignore validLength and do not change it.
		/// </summary>
		public virtual void ReadBytes(int count, int destinationOffset, ref byte[] _pabyDstBuf)
		{
			System.Buffer.BlockCopy(buffer, position, _pabyDstBuf, destinationOffset, count);
			position += count;
		}

		public void WriteInt32(int value)
		{
			WriteBytes(4, System.BitConverter.GetBytes(value));
		}

		public int ReadInt32()
		{
			byte[] bytes = new byte[4];
			ReadBytes(4, 0, ref bytes);
			return System.BitConverter.ToInt32(bytes, 0);
		}

		public void WriteInt16(short value)
		{
			WriteBytes(2, System.BitConverter.GetBytes(value));
		}

		public short ReadInt16()
		{
			byte[] bytes = new byte[2];
			ReadBytes(2, 0, ref bytes);
			return System.BitConverter.ToInt16(bytes, 0);
		}

		public void WriteDouble(double value)
		{
			WriteBytes(8, System.BitConverter.GetBytes(value));
		}

		/// <summary>
		/// Writes in chunks of up to 8 bytes, so count 20 gives 8, 8, then 4. Each chunk still
		/// obeys the WriteBytes limit, so chunks past the block end are dropped.
		/// </summary>
		public void WriteZeros(int count)
		{
			byte[] zeros = new byte[8];
			for (int i = 0; i < count; i += 8)
				WriteBytes(System.Math.Min(8, count - i), zeros);
		}

		public void WriteByte(byte value)
		{
			WriteBytes(1, new byte[] { value });
		}

		public void SeekToOffset(int offset, bool loadExisting = false, bool atBlockEnd = false)
		{
			if (offset < 0)
				return;

			// Rounds down to a block boundary measured from dataStart. With dataStart 0, blockSize
			// 512 and offset 1300, 1300/512 is about 2.54, truncated to 2, so blockStart is 1024.
			int blockStart = (int)(Borland.Delphi.Units.System.TruncToInt64(1d * (offset - dataStart) / blockSize) * blockSize + dataStart);

			if (mode == BlockModes.AccessMode.Read)
			{
				// Read mode reloads only when the offset lies outside the bytes actually held, and
				// it never commits.
				if (offset < blockOffset || offset >= blockOffset + validLength)
					LoadBlock(stream, blockStart, blockSize);
			}
			else if (mode == BlockModes.AccessMode.Write)
			{
				// Write mode starts a blank block without reading what the file already holds
				// there.
				if (offset < blockOffset || offset >= blockOffset + blockSize)
				{
					CommitToFile();
					InitNewBlock(stream, blockSize, blockStart);
				}
			}
			else if (atBlockEnd && offset % blockSize == 0)
			{
				blockStart -= blockSize;
				if (offset < blockOffset || offset > blockOffset + blockSize)
				{
					CommitToFile();
					if (!loadExisting)
						InitNewBlock(stream, blockSize, blockStart);
					else
						LoadBlock(stream, blockStart, blockSize);
				}
			}
			else if (offset < blockOffset || offset >= blockOffset + blockSize)
			{
				CommitToFile();
				if (!loadExisting)
					InitNewBlock(stream, blockSize, blockStart);
				else
					LoadBlock(stream, blockStart, blockSize);
			}

			// In the atBlockEnd case position can equal blockSize. For example, offset 1024 with
			// blockOffset 512 gives position 512.
			position = offset - blockOffset;
			validLength = System.Math.Max(validLength, position);
		}

		/// <summary>
		/// Apart from this instance's mode, which is passed to most new blocks, the result does not
		/// depend on this instance. Types 1, 2, 3 and 5 pick subclasses, type 4 gives a plain block
		/// that always writes whole, and any other byte uses the caller's writeWholeBlock.
		/// validLength becomes size whatever ReadBuffer delivered.
		/// </summary>
		public BlockStream OpenBlock(DRAROVEL_BufferedFileStream stream, int offset, int size = 512, bool writeWholeBlock = true)
		{
			if (stream == null || size == 0)
				return null;

			byte[] data = new byte[System.Math.Max(size, 0)];
			stream.Position = offset;
			stream.ReadBuffer(data, size);

			BlockStream block;
			if (offset == 0)
			{
				block = new TabFileBlocks.TabHeaderBlock(BlockModes.AccessMode.Read, true);
			}
			else
			{
				switch (data[0])
				{
					case 1:
						block = new SpatialIndex.RTreeNode(mode, true);
						break;
					case 2:
						block = new Serialization.TabBlock(mode, true);
						break;
					case 3:
						block = new Storage.PointBlocks.PointBoundsBlock(mode, true);
						break;
					case 5:
						block = new Storage.IndexBlocks.RecordIndexBlock(mode, true);
						break;
					case 4:
						block = new BlockStream(mode, true);
						break;
					default:
						block = new BlockStream(mode, writeWholeBlock);
						break;
				}
			}

			block.InitBlockFromData(data, size, size, false, stream, offset);
			return block;
		}

		/// <summary>
		/// validLength is the count Read returned, so a short read near end of file leaves a
		/// smaller valid range. The current buffer is replaced without a commit.
		/// </summary>
		public void LoadBlock(DRAROVEL_BufferedFileStream stream, int offset, int size = 512)
		{
			if (stream == null || size == 0)
				return;

			this.stream = stream;
			blockOffset = offset;
			position = 0;
			dirty = false;
			byte[] data = new byte[System.Math.Max(size, 0)];
			stream.Position = offset;
			validLength = stream.Read(ref data, size);
			InitBlockFromData(data, size, validLength, false, stream, offset);
		}

		/// <summary>
		/// With reuseBuffer false, size bytes are copied into a new array. With true, the buffer is
		/// resized, which keeps its old contents, and only length bytes are copied, so bytes past
		/// length keep earlier data.
		/// </summary>
		public virtual void InitBlockFromData(byte[] data, int size, int length, bool reuseBuffer = true, DRAROVEL_BufferedFileStream stream = null, int offset = 0)
		{
			this.stream = stream;
			blockOffset = offset;
			position = 0;
			dirty = false;

			if (!reuseBuffer)
			{
				buffer = new byte[System.Math.Max(size, 0)];
				System.Buffer.BlockCopy(data, 0, buffer, 0, size);
				blockSize = size;
				validLength = length;
			}
			else
			{
				System.Array.Resize(ref buffer, System.Math.Max(size, 0));
				blockSize = size;
				validLength = length;
				System.Buffer.BlockCopy(data, 0, buffer, 0, length);
			}

			if (blockOffset == 0)
				blockType = 0;
			else
				blockType = buffer[0];
		}

		public int GetAbsolutePosition()
		{
			return blockOffset + position;
		}

		/// <summary>
		/// If the file is shorter than blockOffset, it is padded with zero bytes one at a time up
		/// to blockOffset. A file of size 1000 and blockOffset 1536 gets 536 zeros before the
		/// block.
		/// </summary>
		public virtual void CommitToFile()
		{
			if (stream == null || blockSize <= 0 || buffer == null || blockOffset < 0 || !dirty)
				return;

			if (stream.Size < blockOffset)
			{
				stream.Position = stream.Size;
				byte zero = 0;
				for (int filePosition = (int)stream.Position; filePosition < blockOffset; filePosition++)
					stream.Write(zero, 1);
			}
			else
			{
				stream.Position = blockOffset;
			}

			stream.WriteBuffer(buffer, writeWholeBlock ? blockSize : validLength);
			dirty = false;
		}

		/// <summary>
		/// The base class returns -1; subclasses can override this.
		/// </summary>
		public virtual int GetBlockClass()
		{
			return -1;
		}

		public int GetFreeSpace()
		{
			return blockSize - validLength;
		}

		public int GetEndOffset()
		{
			// Returns -1 when the block is full, for example validLength == blockSize.
			if (validLength < blockSize)
				return blockOffset + validLength;
			return -1;
		}

		public void FreeInstance()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4u)]
		public static string GetClassName(BlockStream.BlockStreamClass classType)
		{
			return TObjectHelper.ClassName(classType);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(BlockStream.BlockStreamClass classType, string name)
		{
			return TObjectHelper.ClassNameIs(classType, name);
		}

		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent(BlockStream.BlockStreamClass classType)
		{
			return TObjectHelper.ClassParent(classType);
		}

		[TMethodAttribute(4u)]
		public static System.Type GetClassInfo(BlockStream.BlockStreamClass classType)
		{
			return TObjectHelper.ClassInfo(classType);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(BlockStream.BlockStreamClass classType, ComponentClassType ancestor)
		{
			return TObjectHelper.InheritsFrom(classType, ancestor);
		}

		[TMethodAttribute(4u)]
		public static MemberInfo GetMethodAddress(BlockStream.BlockStreamClass classType, string name)
		{
			return TObjectHelper.MethodAddress(classType, name);
		}

		[TMethodAttribute(4u)]
		public static string GetMethodName(BlockStream.BlockStreamClass classType, MemberInfo method)
		{
			return TObjectHelper.MethodName(classType, method);
		}

		public object GetFieldAddress(string name)
		{
			return TObjectHelper.FieldAddress(this, name);
		}

		public void DispatchMessage(ref object message)
		{
			TObjectHelper.Dispatch(this, ref message);
		}

		/// <summary>
		/// The static constructor creates the shared Instance and then runs BlockStream's type
		/// initializer.
		/// </summary>
		[System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class BlockStreamClass
			: ComponentClassType
		{
			static BlockStreamClass()
			{
				Instance = new BlockStream.BlockStreamClass();
				RuntimeHelpers.RunClassConstructor(typeof(BlockStream).TypeHandle);
			}
			
			
			public BlockStreamClass()
			{
				FInstanceTypeHandle = typeof(BlockStream).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(BlockModes.AccessMode mode = BlockModes.AccessMode.Read, bool writeWholeBlock = true)
			{
				object c = new BlockStream(mode, writeWholeBlock);
				return c;
			}
			
			public static BlockStreamClass Instance;
			
		}
		
	}
}
