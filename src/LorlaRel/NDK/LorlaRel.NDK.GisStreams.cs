/*
 * Wraps a file in the buffered stream base class: it opens or creates the file according to a
 * stream mode and records the file's name, its size and starting positions of zero. Constructors
 * that take a file name pass a null inner stream to the base class and then call doCreate, which
 * supplies the file stream; the other constructors forward straight to the base class. doDestroy
 * frees the inner file stream before the base class teardown runs. A nested factory has one
 * virtual method for each constructor, so callers can build these streams through a single shared
 * factory instance that is linked to its parent factory.
 */
namespace LorlaRel.NDK
{
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;

  using LorlaRel.NDK.Units;
  using Borland.Vcl;

    public class DRAROVEL_BufferedFileStream : DRAROVEL_BufferedStream
    {
    /// <summary>
    /// Set by doCreate and exposed read-only through Path; it stays null for streams built from an
    /// existing stream or from events only.
    /// </summary>
    internal string fileName;
      /// <summary>
      /// Opens the inner file stream for the given mode, then sets streamLength from the opened
      /// file's size and both positions to zero, so even a file opened in append mode is read from
      /// its start.
      /// </summary>
      protected internal void doCreate([In] string  _filename, [In] DRAROVEL_StreamMode  _mode, [In] DRAROVEL_ReadWriteEvent  _onread,
                         [In] DRAROVEL_ReadWriteEvent  _onwrite)
      {
        fileName = _filename;
        try
        {
          // Only gisStreamCreate makes a new file; every other mode opens the existing one,
          // gisStreamAppend for reading and writing.
          if ( _mode == DRAROVEL_StreamMode.gisStreamCreate )
            innerStream = new DRAROVEL_FileStream( fileName, 65535 );

          else if ( _mode == DRAROVEL_StreamMode.gisStreamAppend )
            innerStream = new DRAROVEL_FileStream( fileName, Borland.Vcl.Units.SysUtils.fmOpenReadWrite );

          else
            innerStream = new DRAROVEL_FileStream( fileName, 0 );
        }
        catch( System.Exception _e )
        { 

            // Stores the caught exception as the Delphi runtime's current exception object before
            // the replacement error is raised.
            object __NativeException = _e; Borland.Delphi.Units.System.ExceptionObject = __NativeException;

          // Any failure to open becomes an EStreamError whose message joins the file-mapping
          // resource text and the system error message, formatted with the file name.
          throw EStreamError.CreateFmt( EFOpenError.EFOpenErrorClass.Instance93, LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEMAPPING + " " + GisDefs. SystemErrorMessage  (), new object[]{fileName,
                             (byte)0
          });
        }

        streamLength    = innerStream.Size ;
        logicalPosition = 0  ;
        syncPosition    = 0 ;
      }

      protected internal override void doDestroy(
      )
      {
        EnsureEncoding();
        // FreeObject takes its argument by ref, so the inner stream passes through a local and is
        // written back, leaving innerStream as FreeObject left it.
        object obj = innerStream ;
        GisDefs. FreeObject  ( ref obj ) ;
        innerStream = obj as TStream ;

        // Base teardown runs only after the inner file stream has been released.
        base.doDestroy() ;
      }

        /// <summary>
        /// The base class receives a null stream, so the file stream exists only once doCreate runs
        /// after the base constructor.
        /// </summary>
        public DRAROVEL_BufferedFileStream([In] string  _filename, [In] DRAROVEL_StreamMode  _mode, [In] DRAROVEL_ReadWriteEvent  _onread,
                             [In] DRAROVEL_ReadWriteEvent  _onwrite
        ) :
      base(null, _onread, _onwrite)
      {

        this.doCreate(_filename, _mode, _onread, _onwrite);
      }
        public DRAROVEL_BufferedFileStream([In] string  _filename, [In] DRAROVEL_StreamMode  _mode) :
      base(null)
      {
        this.doCreate(_filename, _mode, null, null);
      }

    [Browsable(false)]
      public string Path
      {
        get {
          return fileName;
          }
      }

    /// <summary>
    /// Forces the GisStreams unit's static constructor to run before this class is first used.
    /// </summary>
    static DRAROVEL_BufferedFileStream(
        ) {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisStreams).TypeHandle);
        }

        public DRAROVEL_BufferedFileStream([In] TStream  _stream, [In] DRAROVEL_ReadWriteEvent  _onread, [In] DRAROVEL_ReadWriteEvent  _onwrite) : base(_stream, _onread, _onwrite)
        {
        }

        public DRAROVEL_BufferedFileStream([In] TStream  _stream) : base(_stream)
        {
        }

        public DRAROVEL_BufferedFileStream([In] DRAROVEL_ReadWriteEvent  _onread, [In] DRAROVEL_ReadWriteEvent  _onwrite) : base(_onread, _onwrite)
        {
        }

        public DRAROVEL_BufferedFileStream(
        )
        {
        }

    [ComVisible(false)]
    [CLSCompliant(false)]
      public class BufferedFileStreamFactory : DRAROVEL_BufferedStream.BufferedStreamFactory
    {
      public static BufferedFileStreamFactory Instance248;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
             public BufferedFileStreamFactory() {
 // Links this factory to the parent buffered-stream factory and records the stream type it
 // produces.
 base.FClassParent = DRAROVEL_BufferedStream.BufferedStreamFactory.Instance247;
 base.FInstanceTypeHandle = typeof( DRAROVEL_BufferedFileStream).TypeHandle;  }
  static BufferedFileStreamFactory()
             {
 Instance248 = new BufferedFileStreamFactory();
           // Also runs the stream class's static constructor, so that unit initialisation happens
           // before the factory creates any stream.
           System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_BufferedFileStream).TypeHandle);}

      /// <summary>
      /// Each factory method calls the matching constructor and returns the stream typed as object,
      /// so callers must cast the result.
      /// </summary>
      public virtual object CreateStream([In] string  _filename, [In] DRAROVEL_StreamMode  _mode, [In] DRAROVEL_ReadWriteEvent  _onread,
                         [In] DRAROVEL_ReadWriteEvent  _onwrite
        )
      {
        object result = new DRAROVEL_BufferedFileStream(_filename, _mode, _onread, _onwrite);
        return result;
      }



      public virtual object CreateStream([In] string  _filename, [In] DRAROVEL_StreamMode  _mode)
      {
        object result = new DRAROVEL_BufferedFileStream(_filename, _mode);
        return result;
      }

      public virtual object Create([In] TStream  _stream, [In] DRAROVEL_ReadWriteEvent  _onread, [In] DRAROVEL_ReadWriteEvent  _onwrite)
      {
        object result = new DRAROVEL_BufferedFileStream(_stream, _onread, _onwrite);
        return result;
      }



      public virtual object Create([In] TStream  _stream)
      {
        object result = new DRAROVEL_BufferedFileStream(_stream);
        return result;
      }



      public virtual object Create([In] DRAROVEL_ReadWriteEvent  _onread, [In] DRAROVEL_ReadWriteEvent  _onwrite)
      {
        object result = new DRAROVEL_BufferedFileStream(_onread, _onwrite);
        return result;
      }



      public virtual object CreateInstance(
      )
      {
        object  result=new DRAROVEL_BufferedFileStream();
        return result;
      }
    }
    }
}
