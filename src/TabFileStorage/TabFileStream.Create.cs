#if !NETSERIES

namespace TabFileStorage
  {
    using System ;
    using System.Runtime.CompilerServices ;
    using System.Runtime.InteropServices ;

    /// <summary>
    ///  The opening half of the MAP file stream: the constructor that sets up the header block,
    ///  the block allocator, the style table and the ID file beside it.
    /// </summary>
    internal partial class TabFileStream
      {
  /// <summary>
  /// Opens (gisStreamCreate: creates) the MAP file at path, and the ID file of the same name
  /// beside it. The header takes the first 512-byte block; every other block is handed out by
  /// Allocator from 512 on.
  /// </summary>
  /// <param name="path">
  /// path of the MAP file
  /// </param>
  /// <param name="layer">
  /// layer the file is written for
  /// </param>
  /// <param name="mode">
  /// open mode of both files
  /// </param>
  /// <param name="onRead">
  /// read event of the streams
  /// </param>
  /// <param name="onWrite">
  /// write event of the streams
  /// </param>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public TabFileStream(
      [In]string path,
      [In]LorlaRel.NDK.DRAROVEL_LayerVector layer,
      [In]LorlaRel.NDK.DRAROVEL_StreamMode mode,
      [In]LorlaRel.NDK.DRAROVEL_ReadWriteEvent onRead,
      [In]LorlaRel.NDK.DRAROVEL_ReadWriteEvent onWrite
    ) : base( path, mode, onRead, onWrite )
    {
      LastFileName = path ;
      // Raised to 450 or 650 by CountRecordKind when a record kind needs it.
      FormatVersion = 300 ;
      Mode = BlockModes.AccessModes.FromStreamMode( mode ) ;
      // The blocks write through this stream itself.
      BaseStream = this ;
      SlotIndex = -1 ;
      RecordId = -1 ;
      RecordKey = -1 ;
      Allocator = new ObjectPool.BlockPool( 512 ) ;
      Header = new TabFileBlocks.TabHeaderBlock( Mode, true ) ;
      Header.InitNewBlock( BaseStream, 512, Allocator.NextOffset() ) ;
      IndexStream = new Storage.IndexedStreams.IndexedFileStream(
        LorlaRel.NDK.Units.GisDefs.GetPathNoExt( path ) + ".id",
        layer,
        mode,
        onRead,
        onWrite
      ) ;
      EnsureStyleTable(
      ) ;
      LoadHeaderBounds(
      ) ;
    } // Create

  /// <summary>
  /// The file stream under the MAP file; its Name is the full path of the file.
  /// </summary>
  internal System.IO.FileStream MapStream
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        Borland.Vcl.TFileStream file = innerStream as Borland.Vcl.TFileStream ;
        return file == null ? null : file.FHandle as System.IO.FileStream ;
      }
    }
    } // TabFileStream
}
#endif // !NETSERIES
