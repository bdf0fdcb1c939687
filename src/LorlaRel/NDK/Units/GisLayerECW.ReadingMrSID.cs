/*
 * Registers pixel-layer formats with GisRegistredLayers, reads a native ECW file view into a
 * shared row buffer, and declares the native entry points of the MrSID reader library. The static
 * constructors of GisLayerMrSID, GisPixelStore and GisLayerPixelStore first call the bootstrap
 * initializer and force their dependencies' static constructors to run, then each calls its own
 * register or initialize method, so registration sees initialized registries. ReadViewLine works
 * on the ViewState of the shared CachedLayer, not on a passed object. IsBusy marks a row copy in
 * progress, and IsReady and IsDirty report how much of the view has arrived. Finalization releases
 * the two static holders and writes the results back into the fields.
 */
namespace LorlaRel.NDK.Units
{
    /// <unit>
    /// Unit implements ECW layer using ER Mapper C library.<br />
    /// </unit>

    using System ;
    using System.Runtime.CompilerServices ;
    using System.Runtime.InteropServices ;
    using System.Security ;
    using Borland.Delphi ;
    using LorlaRel.NDK ;
    using Gis.CoordinateLists ;
    using Gis.ProjectionLists ;
    using App.Contexts ;

#pragma warning disable 1591

    #region GisLayerECW

    public sealed partial class GisLayerECW
    {
        /// <summary>
        /// Builds a fresh coordinate system collection tied to the given buffer and passes it by
        /// reference through three steps, in this order: projections, then coordinate systems, then
        /// projected coordinate systems. The method keeps no reference to the collection after
        /// returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessReadBlock(
            [In] ViewBuffer _buffer
        )
        {
            CoordinateSystemCollection list = new CoordinateSystemCollection() ;
            // The context is set before any helper runs, so every helper already sees the buffer.
            list.Context = _buffer ;

            // Because each call takes the collection by ref, a helper may replace it, and the next
            // call then receives whatever the previous one left.
            RegisterProjections( ref list ) ;
            AddCoordinateSystems( ref list ) ;
            AddProjectedCoordinateSystems( ref list ) ;
        }

        /// <summary>
        /// Fills ViewState.OutputBuffer with consecutive lines read from the native file view, then
        /// updates the ready, dirty and view-set flags from the view's block counts. The result
        /// depends only on ViewState.IsOpen after reading: CANCELLED if it is set, OK otherwise. A
        /// non-OK status from the native line read ends the loop early, but it is not passed back
        /// to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DRAROVEL_LayerECW_NCSEcwReadStatus ReadViewLine(
            IntPtr _fileView
        )
        {
            // All state below lives on the shared cached layer, so later readers of that layer see
            // every flag and offset written here.
            DRAROVEL_LayerECW self = CachedLayer ;

            int lineSize ;
            DRAROVEL_LayerECW_NCSEcwReadStatus result ;
            DRAROVEL_LayerECW_NCSEcwReadStatus status ;
            DRAROVEL_LayerECW_NCSFileViewSetInfo viewInfo ;
            IntPtr p ;
            IntPtr ptrOut ;

            // A zero pointer for the view info stops the method through SysUtils.Abort, before any
            // ViewState field changes and before the busy flag is touched.
            ncsGetViewInfo( _fileView, out ptrOut ) ;
            if (ptrOut == IntPtr.Zero)
                Borland.Vcl.Units.SysUtils.Abort();
            // Marshal.PtrToStructure builds a managed copy, so the block-count writes further down
            // change only this copy and never the native view info.
            viewInfo =
                (DRAROVEL_LayerECW_NCSFileViewSetInfo)
                    Marshal.PtrToStructure(ptrOut, typeof(DRAROVEL_LayerECW_NCSFileViewSetInfo));

            try {
                // Reading always restarts at row 0. IsReady stays true while lines are being
                // copied.
                self.ViewState.RowOffset = 0 ;
                self.ViewState.IsReady = true ;
                self.ViewState.LastAccess = TDateTime.TheTime() ;

                // One unmanaged scratch area of a single line's size is reused for every row. The
                // inner finally frees it even if a copy throws.
                p = Marshal.AllocHGlobal( self.ViewState.LineBytes ) ;

                try {
                    // OutputBuffer is pointed at ViewBuffer, and Reserved serves as the byte
                    // offset where the next row is written.
                    self.ViewState.OutputBuffer = self.ViewState.ViewBuffer ;
                    self.ViewState.Reserved = 0 ;

                    // RowOffset was just reset to 0, so lineSize equals RowCount. For example,
                    // with RowCount 3 the loop reads at most three lines. With 0 or a negative
                    // count, no line is read.
                    lineSize = self.ViewState.RowCount
                               - self.ViewState.RowOffset
                               ;

                    if( lineSize > 0 )
                        while( true )
                        {
                            // If another reader holds IsBusy, the loop re-checks straight away,
                            // with no wait or timeout, until the flag is cleared.
                            if( self.ViewState.IsBusy )
                                continue ;

                            self.ViewState.IsBusy = true ;
                            // The native call writes the next line of the view into the scratch
                            // area p.
                            status = (DRAROVEL_LayerECW_NCSEcwReadStatus)
                                     ncsReadViewLineBGR( _fileView,
                                                         p
                                                       ) ;
                            // On any status other than NCSECW_READ_OK the loop stops with IsBusy
                            // still set. The outer finally clears it.
                            if( status != DRAROVEL_LayerECW_NCSEcwReadStatus.NCSECW_READ_OK )
                                break ;

                            // Row n lands at byte offset n times LineBytes. With LineBytes 1200,
                            // rows 0, 1 and 2 start at 0, 1200 and 2400. ViewBuffer must therefore
                            // hold at least RowCount times LineBytes bytes, or Marshal.Copy
                            // throws.
                            Marshal.Copy(p,
                                         self.ViewState.OutputBuffer,
                                         self.ViewState.Reserved,
                                         self.ViewState.LineBytes
                                        );

                            // Advancing Reserved and RowOffset only after a successful copy keeps
                            // both counts equal to the number of rows actually stored.
                            self.ViewState.Reserved += self.ViewState.LineBytes ;
                            self.ViewState.RowOffset++ ;

                            self.ViewState.IsBusy = false ;

                            // The countdown ends the loop after RowCount successful reads. It
                            // starts above zero, so it reaches exactly zero and does not run past
                            // it.
                            lineSize-- ;
                            if( lineSize == 0 )
                                break ;
                        }

                    // Without a callback the view is treated as one block that is fully available.
                    // The tests below then always see 1 of 1 blocks.
                    if( !self.useCallBack )
                    {
                        viewInfo.nBlocksInView =
                            1
                          ;
                        viewInfo.nBlocksAvailable =
                            viewInfo.nBlocksInView
                          ;
                    }

                    // With no blocks available yet, the view is marked dirty and RowOffset is
                    // rewound to 0. Any later block count clears the dirty mark.
                    if( viewInfo.nBlocksAvailable == 0 )
                    {
                        self.ViewState.IsDirty   = true ;
                        self.ViewState.RowOffset = 0 ;
                    }
                    else
                        self.ViewState.IsDirty = false ;

                    // Flags0 keeps the available block count from this pass.
                    self.ViewState.Flags0 =
                        viewInfo.nBlocksAvailable ;
                    // IsReady stays true only while some blocks are still missing. For example, 3
                    // of 5 blocks leaves it true, while 5 of 5 (or the forced 1 of 1) sets it
                    // false and clears IsViewSet.
                    self.ViewState.IsReady =
                        (viewInfo.nBlocksAvailable != viewInfo.nBlocksInView) ;

                    if( !self.ViewState.IsReady )
                        self.ViewState.IsViewSet = false ;
                }
                finally {
                    Marshal.FreeHGlobal(p);
                }

                // OutputBuffer is pointed back at ViewBuffer after the scratch area is freed,
                // whether or not the loop ended early.
                self.ViewState.OutputBuffer = self.ViewState.ViewBuffer ;

                // An open state overrides the read outcome: the caller gets CANCELLED and the view
                // is no longer marked as set.
                if( self.ViewState.IsOpen )
                {
                    result = DRAROVEL_LayerECW_NCSEcwReadStatus.NCSECW_READ_CANCELLED ;
                    self.ViewState.IsViewSet = false ;
                }
                else
                {
                    result = DRAROVEL_LayerECW_NCSEcwReadStatus.NCSECW_READ_OK ;
                }
            }
            finally {
                // Runs on every exit from the outer try, including exceptions from the copy, so a
                // failed read never leaves the layer marked busy.
                self.ViewState.IsBusy = false ;
            }

            return result ;
        }

        /// <summary>
        /// Frees the shared state holder and the view buffer holder through GisDefs.FreeObject. C#
        /// only lets a ref object parameter take a variable of exactly type object, so each field
        /// goes through an object local first. The "as" cast then writes back whatever FreeObject
        /// left, or null if that is not of the field's type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Finalization(
        )
        {
            object state = SharedStateHolder ;
            GisDefs.FreeObject( ref state ) ;
            SharedStateHolder = state as SharedState ;

            object buffer = ViewBufferHolder ;
            GisDefs.FreeObject( ref buffer ) ;
            ViewBufferHolder = buffer as ViewBuffer ;
        }

        #pragma warning disable 1591

        /// <summary>
        /// Registers three read-only local pixel entries that share the same layer class info,
        /// Instance388. The calls differ only in their resolved resource strings and the final
        /// boolean, which is true for the first two entries and false for the third.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  static void RegisterEcwLayers(
        )
        {
            // Registration runs only when the server bit (16) is clear in GisDeveloperKernelType.
            // With the bit set the method returns without registering anything.
            if( ( GisDefs.GisDeveloperKernelType & DRAROVEL_DeveloperKernelTypes.gisDeveloperKernelSERVER ) == DRAROVEL_DeveloperKernelTypes.gisDeveloperKernelSERVER )
                return ;
            {
                GisRegistredLayers.RegisterLayer( Strings.ResourceStrings.ResolveString( 792230 ), Strings.ResourceStrings.ResolveString( 792246 ), DRAROVEL_LayerECW.LayerClassInfo.Instance388, Strings.ResourceStrings.ResolveString( 792304 ), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, true ) ;
                GisRegistredLayers.RegisterLayer( Strings.ResourceStrings.ResolveString( 792316 ), Strings.ResourceStrings.ResolveString( 792340 ), DRAROVEL_LayerECW.LayerClassInfo.Instance388, Strings.ResourceStrings.ResolveString( 792382 ), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, true ) ;
                GisRegistredLayers.RegisterLayer( Strings.ResourceStrings.ResolveString( 792394 ), Strings.ResourceStrings.ResolveString( 792418 ), DRAROVEL_LayerECW.LayerClassInfo.Instance388, Strings.ResourceStrings.ResolveString( 792460 ), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, false ) ;
            }
        }
        #pragma warning restore 1591

        #region [HelperClass]
        /// <summary>
        /// Private grouping of ECW read data: cell size units, last read status, file info,
        /// view-set info, the owning layer and a callback.
        /// </summary>
        private sealed class EcwReadState
        {
            #pragma warning disable 414

            private DRAROVEL_LayerECW_CellSizeUnits cellSizeUnits;
            private DRAROVEL_LayerECW_NCSEcwReadStatus readStatus;
            private DRAROVEL_LayerECW_NCSViewFileInfo fileInfo;
            private DRAROVEL_LayerECW_NCSFileViewSetInfo viewSetInfo;
            private DRAROVEL_LayerECW layer;
            private T_CallBack callBack;

            #pragma warning restore 414
        }
        #endregion

    }
    #endregion
    #region GisLayerMrSID

    /// <summary>
    /// Holds the native bindings for the MrSID reader and registers the MrSID layer once, when the
    /// class is first initialized.
    /// </summary>
    public sealed class GisLayerMrSID
    {
        /// <summary>
        /// Runs once, on first use of the type. The bootstrap initializer and the listed static
        /// constructors complete before RegisterMrSidLayer, so GisDefs and GisRegistredLayers are
        /// initialized when registration uses them.
        /// </summary>
        static GisLayerMrSID()
        {
            Bootstrap.RuntimeInitializer.Initialize();
                RuntimeHelpers.RunClassConstructor( typeof( GisLayerMrSID ).TypeHandle );
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Delphi.Units.System ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Interop.NativeMethods ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Graphics ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.SysUtils ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Classes ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Math ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisDefs ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisResource ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisViewer ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisLayerPixel ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisRegistredLayers ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisCsBase ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisCsSystems ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisCsProjections ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisParams ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisBaseObject ).TypeHandle ) ;

                    // Registration comes last so that the key list and the layer registry are
                    // already set up.
                    RegisterMrSidLayer() ;
        }

        #pragma warning disable 1591

        /// <summary>
        /// Returns the argument itself. Since .NET strings are immutable, sharing the reference
        /// acts like a copy for every caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CopyString(
        [In] string _fileName
        )
        {
            return _fileName ;
        }

        /// <summary>
        /// Static counters and pointer slots shared by every user of the class. Each pointer is
        /// named after a native entry point declared below, with a separate slot for the library
        /// handle.
        /// </summary>
        internal static int LoadCount ;
        internal static IntPtr ImageHeightPointer ;
        internal static IntPtr ImageWidthPointer ;
        internal static IntPtr NumBandsPointer ;
        internal static IntPtr DataTypePointer ;
        internal static IntPtr ColorSpacePointer ;
        internal static IntPtr ImageResXPointer ;
        internal static IntPtr ImageResYPointer ;
        internal static IntPtr ImageOriginXPointer ;
        internal static IntPtr ImageOriginYPointer ;
        internal static IntPtr SetZoomPointer ;
        internal static IntPtr LoadStripPointer ;
        internal static IntPtr SetBufferPointer ;
        internal static IntPtr SetBandsPointer ;
        internal static IntPtr SetGridBandPointer ;
        internal static IntPtr MaxZoomLevelPointer ;
        internal static IntPtr MaxValuePointer ;
        internal static IntPtr MinValuePointer ;
        internal static IntPtr NoDataValuePointer ;
        internal static IntPtr GetMetadataPointer ;
        internal static IntPtr FreePointer ;
        internal static IntPtr GetVersionPointer ;
        internal static IntPtr InitPointer ;
        internal static IntPtr SetUpPointer ;
        internal static IntPtr LibraryHandle ;

        /// <summary>
        /// Every binding in this class uses cdecl with ANSI strings. Each string argument is
        /// marshalled as a null-terminated ANSI copy for the duration of the call. The security
        /// attribute skips the unmanaged-code permission stack walk on each call.
        /// </summary>
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_SetUp" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern int fnSetUp( string _key ) ;

        /// <summary>
        /// The optional parameters are filled in at the call site: a caller that omits them passes
        /// a null array, which reaches native code as a null pointer, and a size of 0. The other
        /// bindings identify their target with an int instance argument.
        /// </summary>
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_InitSID" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern int fnInit( string _sidFilePath ,
                       string _password ,
                       byte[] _data = null ,
                       int _size = 0
                     ) ;
        /// <summary>
        /// Image size and band queries take the instance and return a plain int. No error
        /// convention is shown for these calls.
        /// </summary>
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_ImageHeight" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern int fnImageHeight( int _instance ) ;

        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_ImageWidth" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern int fnImageWidth( int _instance ) ;

        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_NumBands" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern int fnNumBands( int _instance ) ;

        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_DataType" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern int fnDataType( int _instance ) ;

        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_ColorSpace" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern int fnColorSpace( int _instance ) ;

        /// <summary>
        /// Resolution and origin queries return doubles through the native return value.
        /// </summary>
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_ImageResX" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern double fnImageResX( int _instance ) ;

        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_ImageResY" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern double fnImageResY( int _instance ) ;

        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_ImageOriginX" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern double fnImageOriginX( int _instance ) ;

        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_ImageOriginY" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern double fnImageOriginY( int _instance ) ;

        /// <summary>
        /// Takes an instance and a zoom level and returns an int status.
        /// </summary>
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_SetZoom" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern int fnSetZoom( int _instance ,
                       int _zoomLevel
                     ) ;
        /// <summary>
        /// Returns nothing, so a failure cannot be seen from the call. The arguments give a start
        /// line, a line count, a left x and a width.
        /// </summary>
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_LoadStrip" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern void fnLoadStrip( int _instance ,
                       int _lineStart ,
                       int _lines ,
                       int _xLeft ,
                       int _width
                     ) ;
        /// <summary>
        /// The managed array is passed to the native side as a pointer to its first element.
        /// </summary>
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_SetBuffer" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern void fnSetBuffer( int _instance ,
                       byte[] _imgBuffer
                     ) ;
        /// <summary>
        /// Band numbers are marshalled as 16-bit unsigned values, one each for red, green and blue.
        /// </summary>
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_SetBands" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern void fnSetBands( int _instance ,
                       ushort _redBand ,
                       ushort _greenBand ,
                       ushort _blueBand
                     ) ;
        /// <summary>
        /// The grid band is a 16-bit signed value, and the call returns an int.
        /// </summary>
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_SetGridBand" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern int fnSetGridBand( int _instance ,
                       short _gridBand
                     ) ;
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_MaxZoomLevel" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern int fnMaxZoomLevel( int _instance ) ;

        /// <summary>
        /// Value-range and no-data queries return single-precision floats.
        /// </summary>
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_MaxValue" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern float fnMaxValue( int _instance ) ;

        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_MinValue" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern float fnMinValue( int _instance ) ;

        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_NoDataValue" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern float fnNoDataValue( int _instance ) ;

        /// <summary>
        /// Three overloads bind the same native entry point. C# picks one by the type of _value:
        /// ref int passes an int's address, ref double passes a double's address, and byte[] passes
        /// a pointer to the array. For example, a call with a double variable uses the second
        /// overload, and _length should then match that size.
        /// </summary>
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_GetMetadata" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern int fnGetMetadata( int _instance ,
                       string _key ,
                       ref int _value ,
                       int _length
                     ) ;
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_GetMetadata" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern int fnGetMetadata( int _instance ,
                       string _key ,
                       ref double _value ,
                       int _length
                     ) ;
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_GetMetadata" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern int fnGetMetadata( int _instance ,
                       string _key ,
                       byte[] _value ,
                       int _length
                     ) ;
        /// <summary>
        /// Takes the instance and returns nothing.
        /// </summary>
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_FreeSID" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern void fnFree( int _instance ) ;

        /// <summary>
        /// Takes no arguments and returns an int.
        /// </summary>
        [ DllImportAttribute( "ttkMrSID7.dll",
                              CallingConvention = CallingConvention.Cdecl,
                              CharSet = CharSet.Ansi,
                              EntryPoint = "ttkMrSID_Version" )
        ]
        [SuppressUnmanagedCodeSecurityAttribute()]
        public static extern int fnGetVersion() ;

        /// <summary>
        /// Adds an entry with three resolved strings to the kernel key list, then registers one
        /// read-only local pixel layer through the Instance394 factory. The key entry is added
        /// before the layer becomes visible in the registry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  static void RegisterMrSidLayer(
        )
        {
            GisDefs.GisKeyList().Add( Strings.ResourceStrings.ResolveString( 792512 ),
                                      Strings.ResourceStrings.ResolveString( 792526 ), Strings.ResourceStrings.ResolveString( 792538 ) ) ;
            GisRegistredLayers.RegisterLayer( Strings.ResourceStrings.ResolveString( 792606 ), Strings.ResourceStrings.ResolveString( 792626 ), DRAROVEL_LayerMrSID.MrSidLayerFactory.Instance394, Strings.ResourceStrings.ResolveString( 792662 ), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, true ) ;
        }
        #pragma warning restore 1591

        #region [HelperClass]
        /// <summary>
        /// Private holder with a single layer field.
        /// </summary>
        private sealed class MrSidLayerHolder
        {
            #pragma warning disable 414

            private DRAROVEL_LayerMrSID layer;

            #pragma warning restore 414
        }

        #endregion

    }
    #endregion
    #region GisPixelStore

    /// <summary>
    /// Its static constructor forces the listed types to initialize and then calls
    /// InitializePixelStore, whose body is empty. So the constructor's whole effect is that forced
    /// initialization.
    /// </summary>
    public sealed class GisPixelStore
    {
        static GisPixelStore()
        {
            Bootstrap.RuntimeInitializer.Initialize();
                RuntimeHelpers.RunClassConstructor( typeof( GisPixelStore ).TypeHandle );
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Delphi.Units.System ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Classes ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Interop.NativeMethods ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Graphics ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.SysUtils ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Types ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Math ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Variants ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.ADOInt ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisDefs ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisResource ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( ComInterop.OleNativeMethods ).TypeHandle ) ;

                    InitializePixelStore() ;
        }
        #pragma warning disable 1591

        /// <summary>
        /// The body is empty, so calling it directly changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  static void InitializePixelStore(
        )
        {
        }
        #pragma warning restore 1591

        #region [HelperClass]
        private sealed class PixelStoreHolder
        {
            #pragma warning disable 414

            private DRAROVEL_PixelStoreCell cell;
            private DRAROVEL_PixelStore store;

            #pragma warning restore 414
        }

        #endregion

    }
    #endregion

    #region GisLayerPixelStore

    /// <summary>
    /// Registers the pixel store layer once, after its dependencies, GisPixelStore included, have
    /// run their static constructors.
    /// </summary>
    public sealed class GisLayerPixelStore 
    {
        static GisLayerPixelStore()
        {
            Bootstrap.RuntimeInitializer.Initialize();
                RuntimeHelpers.RunClassConstructor( typeof( GisLayerPixelStore ).TypeHandle );
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Delphi.Units.System ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.SysUtils ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Classes ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Interop.NativeMethods ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Graphics ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.IniFiles ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisDefs ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisResource ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisViewer ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisLayerPixel ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisPixelStore ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisRegistredLayers ).TypeHandle ) ;
            RuntimeHelpers.RunClassConstructor( typeof( GisBaseObject ).TypeHandle ) ;

                    RegisterPixelStoreLayer() ;
        }

        #pragma warning disable 1591
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  static void RegisterPixelStoreLayer(
        )
        {
            // The operation flags are combined with bitwise OR into read, create and merge. The
            // ECW and MrSID entries above pass read only.
            GisRegistredLayers.RegisterLayer( Strings.ResourceStrings.ResolveString( 792674 ), Strings.ResourceStrings.ResolveString( 792694 ), DRAROVEL_LayerPixelStore.PixelStoreClassInfo.Instance, Strings.ResourceStrings.ResolveString( 792736 ), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeMerge, true ) ;
        }
        #pragma warning restore 1591

        #region [HelperClass]
        private sealed class PixelStoreLayerHolder
        {
            #pragma warning disable 414

            private DRAROVEL_LayerPixelStore layer;

            #pragma warning restore 414
        }

        #endregion

    }
    #endregion
}
#pragma warning restore 1591
