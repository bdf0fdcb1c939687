using System;

namespace Storage.IndexedStreams
{
   /// <summary>
   /// The opening half of the ID file stream: one 4-byte entry a record, holding the offset of
   /// the record's object in the MAP file.
   /// </summary>
   internal partial class IndexedFileStream
   {
      /// <summary>
      /// Opens (gisStreamCreate: creates) the ID file at path. Entries are written through a
      /// block of Granularity bytes; only the bytes written reach the file, so its length is
      /// four times the highest index.
      /// </summary>
      public IndexedFileStream(String path, LorlaRel.NDK.DRAROVEL_LayerVector layer, LorlaRel.NDK.DRAROVEL_StreamMode streamMode, LorlaRel.NDK.DRAROVEL_ReadWriteEvent onRead, LorlaRel.NDK.DRAROVEL_ReadWriteEvent onWrite)
         : base(path, streamMode, onRead, onWrite)
      {
         FileName = path;
         Mode = BlockModes.AccessModes.FromStreamMode(streamMode);
         // The writer works on this stream itself.
         Stream = this;
         Granularity = 512;
         HighestIndex = 0;
         // WriteIndexEntry asks to load a chunk it has written before and to start a new one
         // otherwise, so the writer is opened in the mode that does either as the seek asks.
         Writer = new Binary.BlockStream(BlockModes.AccessMode.NONE, false);
         Writer.InitNewBlock(Stream, Granularity, 0);
      }
   }
}
