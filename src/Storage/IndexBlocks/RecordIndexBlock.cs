/*
 * Writes fixed-size binary blocks that each begin with an 8-byte header: an Int16 class tag, an
 * Int16 payload length and an Int32 file offset of the next block. When a block fills, the writer
 * asks the pool for a new offset and records it in that link field. It then commits the current
 * block and starts a new one there, so the data spreads across a chain of blocks. RecordIndexBlock
 * (tag 5) and PointBoundsBlock (tag 3) both follow this pattern, and PointBoundsBlock also tracks
 * the bounding boxes of the points it writes. IndexedFileStream stores 4-byte entries by 1-based
 * index through a Writer block stream, and BlockRecord is the record that
 * PointBoundsBlock.WriteRecords writes out.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Storage.IndexBlocks
{
   internal class RecordIndexBlock : Binary.BlockStream
   {
      /// <summary>
      /// Payload length, read from header byte 2 when a block is loaded from data.
      /// </summary>
      protected internal int DataOffset;
      /// <summary>
      /// File offset of the next block in the chain, stored at header byte 4; a fresh block has 0
      /// here until a successor is allocated.
      /// </summary>
      protected internal int CurrentOffset;
      /// <summary>
      /// Number of blocks this instance has produced, counting the first; it goes up by one per
      /// chained block.
      /// </summary>
      protected internal int BlockCount;
      /// <summary>
      /// Pool that hands out offsets for new blocks. WriteBytes only chains when this is set, and
      /// FlushIfFull uses it without a check, so SetSource must come before any flush.
      /// </summary>
      protected internal ObjectPool.BlockPool Source;

      public RecordIndexBlock(BlockModes.AccessMode accessMode = BlockModes.AccessMode.Read, bool initialize = true ) : base(accessMode, true)
      {
         CurrentOffset = 0;
         DataOffset = 0;
         BlockCount = 1;
         Source = null;
      }

      public void SetSource(ObjectPool.BlockPool pool)
      {
         Source = pool;
      }

      /// <summary>
      /// Maps kind to the bytes that must still fit: 1 needs 11, 2 needs 13, 3 needs 37 and 4 needs
      /// 13; any other kind needs 0 and never flushes. For example, kind 3 with 30 bytes free gives
      /// 30 &lt; 37, so a new block is started before the caller writes.
      /// </summary>
      public void FlushIfFull(int kind)
      {
         int required = 0;
         var _switch1 = kind;
         
         if( _switch1 == 1 )
         {
            required = 11;
         }
         
         else if( _switch1 == 2 )
         {
            required = 13;
         }
         
         else if( _switch1 == 3 )
         {
            required = 37;
         }
         
         else if( _switch1 == 4 )
         {
            required = 13;
         }
         
         if( GetFreeSpace() < required )
         {
            int nextOffset = Source.NextOffset();
            // The link is set before CommitToFile so that the committed header points at the new
            // block; InitNewBlock then resets it to 0 for the new block.
            CurrentOffset = nextOffset;
            CommitToFile();
            // Blocks chained here are always 512 bytes, whatever size the current block has.
            InitNewBlock(stream, 512, nextOffset);
            BlockCount++;
         }
      }

      public void SetCurrentOffset(int offset)
      {
         CurrentOffset = offset;
      }

      /// <summary>
      /// Writes a placeholder header (tag 5, length 0, link 0) and clears the offsets; CommitToFile
      /// fills in the real length and link later.
      /// </summary>
      public override int InitNewBlock(LorlaRel.NDK.DRAROVEL_BufferedFileStream file, int size, int offset = 0)
      {
         base.InitNewBlock(file,size,offset);
         CurrentOffset = 0;
         DataOffset = 0;
         SetPosition(0);
         WriteInt16(5);
         WriteInt16(0);
         WriteInt32(0);
         return 0;
      }

      /// <summary>
      /// Rewrites the header with the final payload length (validLength minus the 8 header bytes)
      /// and the next-block link, then writes the block out; it does nothing when no buffer exists.
      /// </summary>
      public override void CommitToFile()
      {
         if( buffer != null )
         {
            SetPosition(0);
            WriteInt16(5);
            WriteInt16((short)(validLength - 8));
            WriteInt32(CurrentOffset);
            base.CommitToFile();
         }

      }

      /// <summary>
      /// In write mode with a pool, a value that does not fit in the rest of the block moves wholly
      /// to a new block. For example, with blockSize 512, position 508 and count 8, the free space
      /// is 4 &lt; 8, so the bytes are written at the start of a new block's payload.
      /// </summary>
      public override void WriteBytes(int count, params byte [] _pBuf)
      {
         if( mode == BlockModes.AccessMode.Write && Source != null && blockSize - position < count )
         {
            int nextOffset = Source.NextOffset();
            SetCurrentOffset(nextOffset);
            CommitToFile();
            InitNewBlock(stream, 512, nextOffset);
            BlockCount++;
         }

         base.WriteBytes( count, _pBuf );
      }

      /// <summary>
      /// Parses the length and link from the header and leaves the position at 8, where the payload
      /// begins.
      /// </summary>
      public override void InitBlockFromData(byte [] data, int size, int offset, bool makeCopy = true, LorlaRel.NDK.DRAROVEL_BufferedFileStream file = null, int fileOffset = 0)
      {
         base.InitBlockFromData(data,size,offset,makeCopy,file,fileOffset);
         SetPosition(2);
         DataOffset = ReadInt16();
         CurrentOffset = ReadInt32();
         SetPosition(8);
      }

      public override void ReadBytes(int count, int offset, ref byte [] _pabyDstBuf)
      {
      }

      public override int GetBlockClass()
      {
         // Matches the tag written at header byte 0.
         return 5;
      }

      /// <summary>
      /// Factory for RecordIndexBlock; its static constructor creates the single Instance449 and
      /// runs RecordIndexBlock's static constructor.
      /// </summary>
      [ComVisible(false)]
      [CLSCompliant(false)]
      public class BlockFactory : Binary.BlockStream.BlockStreamClass
      {
         public static RecordIndexBlock.BlockFactory Instance449;

         public BlockFactory() : base()
         {
            FInstanceTypeHandle = typeof(RecordIndexBlock).TypeHandle;
            FClassParent = Binary.BlockStream.BlockStreamClass.Instance;
         }

         public override object CreateInstance(BlockModes.AccessMode accessMode = BlockModes.AccessMode.Read, bool initialize = true)
         {
            object result = new RecordIndexBlock(accessMode, initialize);
            return result;
         }

         static BlockFactory()
         {
            Instance449 = new RecordIndexBlock.BlockFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RecordIndexBlock).TypeHandle);
         }
      } //==== end of class BlockFactory ====
   } //==== end of class RecordIndexBlock ====

} // end of namespace Storage.IndexBlocks

namespace Storage.PointBlocks
{
   /// <summary>
   /// Writes point and record data into chained blocks with header tag 3, keeping running min/max
   /// extents of every point passed to AddPoint.
   /// </summary>
   internal class PointBoundsBlock : Binary.BlockStream
   {
      protected internal int SegmentCount;
      protected internal ObjectPool.BlockPool Source;
      /// <summary>
      /// File offset of the next block, stored at header byte 4; when nonzero, WriteBytes loads
      /// that existing block instead of allocating a new one.
      /// </summary>
      protected internal int SubBlockOffset;
      /// <summary>
      /// Payload bytes written since the last ResetBlockBounds; TotalBytes counts the same bytes
      /// since construction.
      /// </summary>
      protected internal int BytesWritten;
      /// <summary>
      /// Base point for compressed deltas; AddPoint never updates it, so the caller moves it with
      /// SetLastPoint.
      /// </summary>
      protected internal Borland.Vcl.TPoint LastPoint;
      protected internal int BlockMinX;
      protected internal int BlockMinY;
      protected internal int BlockMaxX;
      protected internal int BlockMaxY;
      protected internal int FileMinX;
      protected internal int FileMinY;
      protected internal int FileMaxX;
      protected internal int FileMaxY;
      protected internal int DataOffset;
      protected internal int TotalBytes;

      public PointBoundsBlock(BlockModes.AccessMode accessMode = BlockModes.AccessMode.Read, bool initialize = true) : base(accessMode,true)
      {
         LastPoint.X = 0;
         LastPoint.Y = 0;
         SubBlockOffset = 0;
         DataOffset = 0;
         SegmentCount = 1;
         Source = null;
         TotalBytes = 0;
         BytesWritten = 0;
         // Sentinels of ±1,000,000,000 make the first added point become both the min and the max.
         BlockMinX = 1000000000;
         FileMinX = 1000000000;
         BlockMinY = 1000000000;
         FileMinY = 1000000000;
         BlockMaxX = -1000000000;
         FileMaxX = -1000000000;
         BlockMaxY = -1000000000;
         FileMaxY = -1000000000;
      }

      public void SetSource(ObjectPool.BlockPool pool)
      {
         Source = pool;
      }

      public void SetSubBlockOffset(int offset)
      {
         SubBlockOffset = offset;
      }

      public void ResetBlockBounds()
      {
         BytesWritten = 0;
         BlockMinX = 1000000000;
         BlockMinY = 1000000000;
         BlockMaxX = -1000000000;
         BlockMaxY = -1000000000;
      }

      public void SetLastPoint(Borland.Vcl.TPoint point)
      {
         LastPoint = point;
      }

      /// <summary>
      /// An uncompressed point takes 8 bytes (two Int32). A compressed one takes 4 bytes of deltas
      /// from LastPoint cast to short, so deltas outside -32768..32767 wrap. For example, LastPoint
      /// (1000,2000) and point (1010,1995) write 10 and -5. Block and file extents are widened
      /// either way.
      /// </summary>
      public void AddPoint(Borland.Vcl.TPoint point, bool compressed = false)
      {
         if( !compressed )
         {
            WriteInt32(point.X);
            WriteInt32(point.Y);
         }
         
         else
         {
            WriteInt16((short)(point.X - LastPoint.X));
            WriteInt16((short)(point.Y - LastPoint.Y));
         }
         
         if( point.X < FileMinX )
         {
            FileMinX = point.X;
         }
         
         if( point.X > FileMaxX )
         {
            FileMaxX = point.X;
         }
         
         if( point.Y < FileMinY )
         {
            FileMinY = point.Y;
         }
         
         if( point.Y > FileMaxY )
         {
            FileMaxY = point.Y;
         }
         
         if( point.X < BlockMinX )
         {
            BlockMinX = point.X;
         }
         
         if( point.X > BlockMaxX )
         {
            BlockMaxX = point.X;
         }
         
         if( point.Y < BlockMinY )
         {
            BlockMinY = point.Y;
         }
         
         if( point.Y > BlockMaxY )
         {
            BlockMaxY = point.Y;
         }
      }

      /// <summary>
      /// Writes each record as its offset (4 bytes if wideOffsets, else 2), its count (2 bytes),
      /// its min and max corners through AddPoint, and its level (4 bytes). An uncompressed wide
      /// record is 26 bytes, and a narrow compressed one is 16. Id is not written, and a count of 0
      /// or less writes nothing.
      /// </summary>
      public void WriteRecords(bool wideOffsets, int count, Storage.Records.BlockRecord [] records, bool compressed = false)
      {
         int i = 0;
         int index=0;
         int last=count - 1;
         index = i;
         if( last>=index )
         {
            // Turns last into an exclusive bound for the do-while loop that follows.
            last++;
            do
            {
               if( wideOffsets )
               {
                  WriteInt32(records[index].Offset);
               }
               
               else
               {
                  WriteInt16((short)records[index].Offset);
               }
               
               WriteInt16((short)records[index].Count);
               AddPoint(Borland.Vcl.Units.Types.Point(records[index].Extent.XMin, records[index].Extent.YMin), compressed);
               AddPoint(Borland.Vcl.Units.Types.Point(records[index].Extent.XMax, records[index].Extent.YMax), compressed);
               WriteInt32(records[index].Level);
               index++;
            }
            while( index != last );
         }
      }

      public override void WriteBytes(int count, params byte [] _pBuf)
      {
         // Chaining happens only for a value that fits in an empty block's payload (count ≤
         // blockSize − 8). An existing link is followed by committing and loading that block;
         // otherwise a new offset is allocated.
         if( Source != null && blockSize - position < count && count <= blockSize - 8 )
         {
            if( SubBlockOffset != 0 )
            {
               CommitToFile();
               LoadBlock(stream, SubBlockOffset, blockSize);
            }
            
            else
            {
               int nextOffset = Source.NextOffset();
               SetSubBlockOffset(nextOffset);
               CommitToFile();
               InitNewBlock(stream, blockSize, nextOffset);
               SegmentCount++;
            }
         }
         
         // Header writes at positions 0 to 7 are left out of the byte counters.
         if( position >= 8 )
         {
            TotalBytes += count;
            BytesWritten += count;
         }
         
         base.WriteBytes(count, _pBuf);
      }

      /// <summary>
      /// Starts a block with a placeholder tag-3 header and resets the link and the file extents.
      /// This also happens when WriteBytes chains to a new block, so the File* bounds cover points
      /// written since the last new block.
      /// </summary>
      public override int InitNewBlock(LorlaRel.NDK.DRAROVEL_BufferedFileStream file, int size, int offset = 0)
      {
         base.InitNewBlock(file,size,offset);
         SubBlockOffset = 0;
         DataOffset = 0;
         FileMinX = 1000000000;
         FileMinY = 1000000000;
         FileMaxX = -1000000000;
         FileMaxY = -1000000000;
         SetPosition(0);
         WriteInt16(3);
         WriteInt16(0);
         WriteInt32(0);
         return 0;
      }

      public override void CommitToFile()
      {
         if( buffer != null )
         {
            SetPosition(0);
            WriteInt16(3);
            WriteInt16((short)(validLength - 8));
            WriteInt32(SubBlockOffset);
            base.CommitToFile();
         }

      }

      public override void InitBlockFromData(byte [] data, int size, int offset, bool makeCopy = true, LorlaRel.NDK.DRAROVEL_BufferedFileStream file = null, int fileOffset = 0)
      {
         base.InitBlockFromData(data,size,offset,makeCopy,file,fileOffset);
         SetPosition(2);
         DataOffset = ReadInt16();
         SubBlockOffset = ReadInt32();
         // Limits validLength to the recorded payload plus the header, so trailing bytes in the
         // buffer are not treated as data.
         validLength = DataOffset + 8;
         SetPosition(8);
      }

      public override void ReadBytes(int count, int offset, ref byte [] _pabyDstBuf)
      {
         // Once position passes the end of this block's payload and a next block exists, moves to
         // that block and skips its 8-byte header.
         if( buffer != null && position >= DataOffset + 8 && SubBlockOffset>0 )
         {
            SeekToOffset(SubBlockOffset, true, false);
            SetPosition(8);
            SegmentCount++;
         }
         
         // Splits a read that crosses the payload end. For example, with DataOffset 100 the
         // payload ends at 108, so position 104 with count 8 reads 4 bytes here and passes the
         // other 4 to the recursive call, which continues in the next block.
         if( buffer != null && position < DataOffset + 8 && position + count > DataOffset + 8 && SubBlockOffset>0 )
         {
            int bytesInBlock = DataOffset + 8 - position;
            base.ReadBytes( bytesInBlock, 0, ref _pabyDstBuf );
            ReadBytes(count - bytesInBlock, bytesInBlock, ref _pabyDstBuf);
         }
         
         base.ReadBytes( count, 0, ref _pabyDstBuf );
      }

      public override int GetBlockClass()
      {
         // Matches the tag written at header byte 0.
         return 3;
      }

      /// <summary>
      /// Factory for PointBoundsBlock; its static constructor creates Instance250 and runs
      /// PointBoundsBlock's static constructor.
      /// </summary>
      [ComVisible(false)]
      [CLSCompliant(false)]
      public class BlockFactory : Binary.BlockStream.BlockStreamClass
      {
         public static PointBoundsBlock.BlockFactory Instance250;

         public BlockFactory() : base()
         {
            FInstanceTypeHandle = typeof(PointBoundsBlock).TypeHandle;
            FClassParent = Binary.BlockStream.BlockStreamClass.Instance;
         }

         public override object CreateInstance(BlockModes.AccessMode accessMode = BlockModes.AccessMode.Read, bool initialize = true)
         {
            object result = new PointBoundsBlock(accessMode, initialize);
            return result;
         }

         static BlockFactory()
         {
            Instance250 = new PointBoundsBlock.BlockFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PointBoundsBlock).TypeHandle);
         }
      } //==== end of class BlockFactory ====
   } //==== end of class PointBoundsBlock ====

} // end of namespace Storage.PointBlocks

namespace Storage.IndexedStreams
{
   internal partial class IndexedFileStream : LorlaRel.NDK.DRAROVEL_BufferedFileStream
   {
      internal String FileName;
      internal LorlaRel.NDK.DRAROVEL_BufferedFileStream Stream;
      /// <summary>
      /// Block stream that holds the 4-byte index entries; it is freed by Dispose or CloseWriter.
      /// </summary>
      internal Binary.BlockStream Writer;
      internal int Granularity;
      /// <summary>
      /// Largest index written so far; 0 means nothing has been written.
      /// </summary>
      internal int HighestIndex;
      internal BlockModes.AccessMode Mode;

      public override void Dispose()
      {
         // Disposed_ guards against freeing Writer twice.
         if( !Disposed_ )
         {
            Object tmpObj1 = (Writer);
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmpObj1);
            Writer = tmpObj1 as Binary.BlockStream;
            base.Dispose();
            Disposed_ = true;
         }

      }

      /// <summary>
      /// Entry n lives at byte (n−1)·4, since subtraction binds tighter than the shift. The second
      /// SeekToOffset argument is true only when the entry's granularity block is at or before the
      /// highest written one. For example, with Granularity 512 and HighestIndex 100, lastBlock is
      /// trunc(396/512) = 0, and index 200 gives trunc(796/512) = 1, so false is passed. Indices
      /// below 1, or a missing Writer, are ignored.
      /// </summary>
      public void WriteIndexEntry(int index, int value)
      {
         if( Writer != null && index >= 1 )
         {
            int lastBlock=(int)Borland.Delphi.Units.System.TruncToInt64( (HighestIndex - 1) * 4.0/Granularity );
            int block=(int)Borland.Delphi.Units.System.TruncToInt64( (index - 1) * 4.0/Granularity );
            if( HighestIndex>0 && block <= lastBlock )
            {
               Writer.SeekToOffset(index - 1 << 2, true, false);
            }
            
            else
            {
               Writer.SeekToOffset(index - 1 << 2, false, false);
            }
            
            int current=HighestIndex;
            int highest=Math.Max(current, index);
            HighestIndex = highest;
            Writer.WriteInt32(value);
         }
      }

      public void CloseWriter()
      {
         // Commits pending entries before freeing Writer; nothing happens when Stream is null.
         if( Stream != null )
         {
            Writer.CommitToFile();
            Object tmpObj1 = (Writer);
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmpObj1);
            Writer = tmpObj1 as Binary.BlockStream;
            FileName = "";
         }

      }

      [ComVisible(false)]
      [CLSCompliant(false)]
      public class IndexedFileStreamFactory : LorlaRel.NDK.DRAROVEL_BufferedFileStream.BufferedFileStreamFactory
      {
         public static IndexedFileStream.IndexedFileStreamFactory Instance254;

         public IndexedFileStreamFactory() : base()
         {
            FInstanceTypeHandle = typeof(IndexedFileStream).TypeHandle;
            FClassParent = LorlaRel.NDK.DRAROVEL_BufferedFileStream.BufferedFileStreamFactory.Instance248;
         }

         public virtual object CreateInstance(String path, LorlaRel.NDK.DRAROVEL_LayerVector layer, LorlaRel.NDK.DRAROVEL_StreamMode streamMode, LorlaRel.NDK.DRAROVEL_ReadWriteEvent onRead, LorlaRel.NDK.DRAROVEL_ReadWriteEvent onWrite)
         {
            object result = new IndexedFileStream(path, layer, streamMode, onRead, onWrite);
            return result;
         }

         static IndexedFileStreamFactory()
         {
            Instance254 = new IndexedFileStream.IndexedFileStreamFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IndexedFileStream).TypeHandle);
         }
      } //==== end of class IndexedFileStreamFactory ====
   } //==== end of class IndexedFileStream ====

} // end of namespace Storage.IndexedStreams

namespace Storage.Records
{
  /// <summary>
  /// Sequential layout with Pack=8. WriteRecords serialises Offset, Count, Extent and Level field
  /// by field, so the layout does not affect the bytes written.
  /// </summary>
  [StructLayoutAttribute(LayoutKind.Sequential, Pack=8)]
  internal struct BlockRecord
  {
     public int Offset;
     public ushort Count;
     public TabFileBounds.BoundingBox Extent;
     public int Level;
     public int Id;
  } //==== end of class BlockRecord ====
} // end of namespace Storage.Records
