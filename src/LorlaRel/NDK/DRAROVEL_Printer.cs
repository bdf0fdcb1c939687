/*
 * Wraps a System.Drawing.Printing.PrintDocument and exposes its device metrics in pixels and
 * twips: resolutions, page size and printable area. It also exposes document settings such as
 * copies, orientation, title, printer selection and a page counter. Every metric query follows one
 * pattern: AcquireDeviceContext borrows a device context, GetDeviceCaps is read, and
 * ReleaseDeviceContext gives the handle back in a finally block. The handle comes from an assigned
 * DRAROVEL_GDI canvas if there is one, or else from a measurement Graphics created from the
 * printer settings. Results are cached in the Cached* fields, where zero means not yet read, and
 * the constructor fills them all at once through LoadDeviceMetrics when it is given a document.
 * The nested PrinterClass acts as a class reference whose CreatePrinter builds instances, and the
 * static members forward to the Borland.Delphi object helpers.
 */
namespace LorlaRel.NDK
{
    using System ;
    using System.ComponentModel ;
    using System.Drawing ;
    using System.Runtime.InteropServices ;
    using System.Reflection ;
    using Borland.Delphi ;
    using LorlaRel.NDK ;

    using Borland.Vcl ;

    /// <summary>
    /// Ties the class to the GisPrinters unit name, the same unit whose class constructor the
    /// static constructor at the end of this class forces to run.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisPrinters")]
    public class DRAROVEL_Printer  : System.IDisposable
    {
        #region Nested Types

        /// <summary>
        /// Class reference for DRAROVEL_Printer.
        /// </summary>
                    [System.Runtime.InteropServices.ComVisible( false )]
                    [CLSCompliant( false )]
        public class PrinterClass : Borland.Delphi.ComponentClassType
        {

                        /// <summary>
                        /// Constructor.
                        /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public PrinterClass(): base()
            {
                // Binds this class reference to DRAROVEL_Printer, so instances created through it are
                // of that type.
                FInstanceTypeHandle = typeof( DRAROVEL_Printer ).TypeHandle;
            }
            /// <summary>
            /// The single shared class reference for DRAROVEL_Printer, created in the static
            /// constructor.
            /// </summary>
            public static DRAROVEL_Printer.PrinterClass Instance;
            /// <summary>
            /// Runs once per application domain, on first use of PrinterClass, so Instance is ready
            /// before any caller can read it.
            /// </summary>
            static PrinterClass()
            {
                // Instance is assigned before the outer type's initializer is triggered below, so
                // the class reference exists by the time DRAROVEL_Printer's static constructor and
                // the GisPrinters unit initialisation run.
                Instance = new DRAROVEL_Printer.PrinterClass();
                // Forces DRAROVEL_Printer's static constructor to run when the class reference is
                // first used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_Printer).TypeHandle);
            }

                        /// <summary>
                        /// Create class instance.
                        /// </summary>
                        /// <param name="_printer">
                        /// Printer to be used for DRAROVEL_Printer</param>
                        /// <returns>
                        /// Instance of the class</returns>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreatePrinter(
                [System.Runtime.InteropServices.In ]System.Drawing.Printing.PrintDocument _printer
            )
            {
                object Result;
                // Returned as object, so callers cast it back. A null document is accepted and
                // yields a printer with no metrics loaded, because the constructor skips
                // LoadDeviceMetrics in that case.
                Result = new LorlaRel.NDK.DRAROVEL_Printer( _printer );
                return Result;
            }
        }

        #endregion

        /// <summary>
        /// Graphics.
        /// </summary>
        internal System.Drawing.Graphics MeasureGraphics ;

        /// <summary>
        /// Canvas instance.
        /// </summary>
        internal LorlaRel.NDK.DRAROVEL_GDI Canvas ;

        /// <summary>
        /// Handle to device context.
        /// </summary>
        internal System.IntPtr DeviceContext ;

        /// <summary>
        /// Horizontal device resolution (dpi).
        /// </summary>
        internal int CachedDpiX ;

        /// <summary>
        /// Vertical device resolution (dpi).
        /// </summary>
        internal int CachedDpiY ;

        /// <summary>
        /// Horizontal printer resolution (dpi).
        /// </summary>
        internal int CachedPrinterDpiX ;

        /// <summary>
        /// Vertical printer resolution (dpi).
        /// </summary>
        internal int CachedPrinterDpiY ;

        /// <summary>
        /// Height of the page (in pixels).
        /// </summary>
        internal int CachedPageHeight ;

        /// <summary>
        /// Width of the page (in pixels).
        /// </summary>
        internal int CachedPageWidth ;

        /// <summary>
        /// Size of the page (in pixels).
        /// </summary>
        internal System.Drawing.Size CachedPageSize ;

        /// <summary>
        /// Available output area of the page (in pixels).
        /// </summary>
        internal System.Drawing.Rectangle CachedPrintArea ;

        /// <summary>
        /// Current number of the page.
        /// </summary>
        internal int CurrentPage ;

        /// <summary>
        /// Set when canvas is being printed.
        /// </summary>
        internal bool IsPrinting ;

        /// <summary>
        /// Printer object.
        /// </summary>
        protected internal System.Drawing.Printing.PrintDocument FPrinter ;

        /// <summary>
        /// If true, virtual printer indicated (eg. DxF).
        /// </summary>
        protected internal bool FVirtualPrinter ;

        /// <summary>
        /// If true, bitmap output will be forced (if supported).
        /// </summary>
        protected internal bool FPreferBitmapOutput ;

        /// <summary>
        /// Set by the first Dispose call so that later calls do nothing; no other member of this
        /// class reads it.
        /// </summary>
        protected internal bool Disposed_ ;

        /// <summary>
        /// Prepare device context if required.
        /// </summary>
        /// <returns>
        /// True if it has been prepared, false keep unchanged</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool AcquireDeviceContext()
        {
            bool Result;
            Result = false ;
            // Only a zero handle triggers acquisition. When a handle is already held, for example
            // by an outer getter such as getPageSizeAsTwips, the result is false, so the matching
            // ReleaseDeviceContext leaves the outer handle in place and nested calls share one
            // handle.
            if ( DeviceContext == System.IntPtr.Zero )
            {
                // An assigned canvas supplies its own handle, which this class never releases.
                // Otherwise a measurement Graphics is created from the printer settings, which
                // requires FPrinter to be non-null; with neither a canvas nor a document, that
                // line throws NullReferenceException.
                if ( Canvas != null )
                {
                    DeviceContext = Canvas.Handle ;
                }
                else
                {
                    MeasureGraphics = FPrinter.PrinterSettings.CreateMeasurementGraphics() ;
                    // GetHdc locks the Graphics until ReleaseHdc is called with the same handle.
                    // That is why ReleaseDeviceContext passes DeviceContext back before freeing
                    // MeasureGraphics.
                    DeviceContext = MeasureGraphics.GetHdc() ;
                }
                // True tells the caller that it owns this acquisition and must hand true to
                // ReleaseDeviceContext, normally from a finally block.
                Result = true ;
            }
            return Result ;
        }

        /// <summary>
        /// Unprepare device context if necessary.
        /// </summary>
        /// <param name="_prepared">
        /// parameter returned by method AcquireDeviceContext()</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ReleaseDeviceContext(
            [System.Runtime.InteropServices.In ]bool _prepared
        )
        {
            // A false flag means the handle belongs to an outer caller or was never taken here, so
            // nothing is touched and the outer acquisition stays valid.
            if ( _prepared )
            {
                // With a canvas assigned, the handle is the canvas's, so it is only forgotten
                // below, not released; the canvas keeps ownership.
                if ( Canvas == null )
                {
                    if ( MeasureGraphics != null )
                    {
                        // The HDC is handed back before the Graphics is freed, because the
                        // Graphics stays locked while its HDC is out.
                        if ( DeviceContext != System.IntPtr.Zero )
                        {
                            MeasureGraphics.ReleaseHdc( DeviceContext ) ;
                        }
                        // FreeObject takes the Graphics by reference through an object variable.
                        // Whatever it leaves there is cast back with as, so MeasureGraphics ends
                        // up holding that result, or null if it is not a Graphics.
                        object o = MeasureGraphics ;
                        LorlaRel.NDK.Units.GisDefs.FreeObject(ref o ) ;
                        MeasureGraphics = o as System.Drawing.Graphics ;
                    }
                }
                // Clearing the handle in both branches lets the next AcquireDeviceContext start
                // afresh, and it also reopens AssignCanvas, which refuses while a handle is held.
                DeviceContext = (System.IntPtr)(0 ) ;
            }
        }

        /// <summary>
        /// Initialize printer variables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void LoadDeviceMetrics()
        {
            bool prepared ;
            // All metrics are read under one acquisition. ComputePrintArea reads DeviceContext
            // directly and never acquires a handle itself, so it needs this handle still open when
            // it runs.
            prepared = AcquireDeviceContext() ;
            try
            {
                // Indices 88 and 90 are the values that ComputePrintArea names logPixelsX and
                // logPixelsY.
                CachedDpiX = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 88 ) ;
                CachedDpiY = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 90 ) ;
                // The printer resolution fields take the same values, because getPrinterDpiX and
                // getPrinterDpiY query the same indices 88 and 90.
                CachedPrinterDpiX = CachedDpiX ;
                CachedPrinterDpiY = CachedDpiY ;
                // Index 10 and index 8 are what ComputePrintArea names vertRes and horzRes, and
                // 110 and 111 on the next line are its physicalWidth and physicalHeight.
                // CachedPageWidth and CachedPageHeight therefore come from different indices than
                // CachedPageSize.
                CachedPageHeight = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 10 ) ;
                CachedPageWidth = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 8 ) ;
                CachedPageSize = new System.Drawing.Size( Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 110 ), Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 111 ) ) ;
                // Called while the handle is still held; it overwrites CachedPrintArea with a
                // fresh rectangle.
                ComputePrintArea() ;
            }
            finally
            {
                // Runs even if GetDeviceCaps or ComputePrintArea throws, so a measurement Graphics
                // is not left holding its HDC.
                ReleaseDeviceContext(prepared ) ;
            }
        }

        /// <summary>
        /// Recalculate page print area.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ComputePrintArea()
        {
            // Needs DeviceContext to be valid already: LoadDeviceMetrics and getPrintArea both
            // call it between AcquireDeviceContext and ReleaseDeviceContext. The result is in
            // device pixels, with its origin taken from the offsets read below.
            int offsetX, offsetY, logPixelsY ;
            int physicalWidth = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 110 ) ;
            int rightOffset, bottomOffset, left, top, right, bottom ;
            int physicalHeight = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 111 ) ;
            offsetX = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 112 ) ;
            offsetY = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 113 ) ;
            int horzRes = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 8 ) ;
            int vertRes = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 10 ) ;
            int logPixelsX = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 88 ) ;
            logPixelsY = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 90 ) ;
            // Page margins shrink the area only when a document exists and sets OriginAtMargins.
            // Otherwise the area is the device's own rectangle, and a null FPrinter also takes the
            // else branch.
            if ( FPrinter != null && FPrinter.OriginAtMargins )
            {
                // rightOffset and bottomOffset are what is left after the left offset and the
                // width at index 8 are subtracted from the physical width. Example: physicalWidth
                // 5100, offsetX 100 and horzRes 4900 give rightOffset 100.
                rightOffset = physicalWidth - offsetX - horzRes ;
                bottomOffset = physicalHeight - offsetY - vertRes ;
                // PrintDocument margins are in hundredths of an inch, so multiplying by dots per
                // inch and dividing by 100 gives pixels, with integer division truncating.
                // Example: a margin of 100 at 600 dpi gives 600 pixels, and 33 at 600 gives 198.
                int marginLeft = FPrinter.DefaultPageSettings.Margins.Left * logPixelsX / 100 ;
                // Each side takes the larger of the hardware offset and the margin, so the area
                // never reaches into the strip the device reports outside its extent. Example:
                // offsetX 100 and marginLeft 600 give left 600.
                int maxLeft = System.Math.Max( offsetX, marginLeft ) ;
                left = maxLeft ;
                int marginTop = FPrinter.DefaultPageSettings.Margins.Top * logPixelsY / 100 ;
                int maxTop = System.Math.Max( offsetY, marginTop ) ;
                top = maxTop ;
                int marginRight = FPrinter.DefaultPageSettings.Margins.Right * logPixelsX / 100 ;
                int maxRight = System.Math.Max( rightOffset, marginRight ) ;
                right = maxRight ;
                int marginBottom = FPrinter.DefaultPageSettings.Margins.Bottom * logPixelsY / 100 ;
                int maxBottom = System.Math.Max( bottomOffset, marginBottom ) ;
                bottom = maxBottom ;
                // Width and height are floored at 1, so margins wider than the page still yield a
                // non-empty rectangle. Continuing the example with left and right both 600, width
                // is 5100 - 600 - 600 = 3900.
                CachedPrintArea = new System.Drawing.Rectangle( left, top, System.Math.Max( physicalWidth - left - right, 1 ), System.Math.Max( physicalHeight - top - bottom, 1 ) ) ;
            }
            else
            {
                // Uses the device offsets as origin and the resolution extents as size, ignoring
                // DefaultPageSettings.Margins. Example: offsets 100, 100 with 4900 by 6400 give
                // that rectangle unchanged.
                CachedPrintArea = new System.Drawing.Rectangle( offsetX, offsetY, horzRes, vertRes ) ;
            }
        }

        /// <summary>
        /// GetDpiX prototype.
        /// </summary>
        /// <returns>
        /// DpiX</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual int getDpiX()
        {
            int Result;
            bool prepared ;
            // Zero means not yet read, so a device that really reports 0 is queried again on every
            // call. Otherwise the value loaded by the constructor is returned without touching the
            // device.
            if ( CachedDpiX == 0 )
            {
                // The acquire and release pair lets this getter work on its own and also inside an
                // outer acquisition, where prepared is false and the outer handle survives.
                prepared = AcquireDeviceContext() ;
                try
                {
                    CachedDpiX = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 88 ) ;
                }
                finally
                {
                    ReleaseDeviceContext(prepared ) ;
                }
            }
            Result = CachedDpiX ;
            return Result ;
        }

        /// <summary>
        /// GetDpiY prototype.
        /// </summary>
        /// <returns>
        /// DpiY</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual int getDpiY()
        {
            int Result;
            bool prepared ;
            // Same lazy pattern as getDpiX, reading index 90 into CachedDpiY.
            if ( CachedDpiY == 0 )
            {
                prepared = AcquireDeviceContext() ;
                try
                {
                    CachedDpiY = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 90 ) ;
                }
                finally
                {
                    ReleaseDeviceContext(prepared ) ;
                }
            }
            Result = CachedDpiY ;
            return Result ;
        }

        /// <summary>
        /// GetPrinterDpiX prototype.
        /// </summary>
        /// <returns>
        /// PrinterDpiX</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual int getPrinterDpiX()
        {
            int Result;
            bool prepared ;
            // Queries the same index 88 as getDpiX, so DpiX and PrinterDpiX agree unless a
            // subclass overrides one of these virtual getters.
            if ( CachedPrinterDpiX == 0 )
            {
                prepared = AcquireDeviceContext() ;
                try
                {
                    CachedPrinterDpiX = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 88 ) ;
                }
                finally
                {
                    ReleaseDeviceContext(prepared ) ;
                }
            }
            Result = CachedPrinterDpiX ;
            return Result ;
        }

        /// <summary>
        /// GetPrinterDpiY prototype.
        /// </summary>
        /// <returns>
        /// PrinterDpiY</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual int getPrinterDpiY()
        {
            int Result;
            bool prepared ;
            // Queries the same index 90 as getDpiY, so PrinterDpiY matches DpiY under the same
            // condition.
            if ( CachedPrinterDpiY == 0 )
            {
                prepared = AcquireDeviceContext() ;
                try
                {
                    CachedPrinterDpiY = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 90 ) ;
                }
                finally
                {
                    ReleaseDeviceContext(prepared ) ;
                }
            }
            Result = CachedPrinterDpiY ;
            return Result ;
        }

        /// <summary>
        /// GetPageHeight prototype.
        /// </summary>
        /// <returns>
        /// PageHeight</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual int getPageHeight()
        {
            int Result;
            bool prepared ;
            // Lazy read of index 10, the value ComputePrintArea names vertRes; it is also one of
            // the values LoadDeviceMetrics fills up front.
            if ( CachedPageHeight == 0 )
            {
                prepared = AcquireDeviceContext() ;
                try
                {
                    CachedPageHeight = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 10 ) ;
                }
                finally
                {
                    ReleaseDeviceContext(prepared ) ;
                }
            }
            Result = CachedPageHeight ;
            return Result ;
        }

        /// <summary>
        /// SetPageHeight prototype.
        /// </summary>
        /// <param name="_value">
        /// new value</param>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void setPageHeight(
                [System.Runtime.InteropServices.In ]int _value
        )
        {
        }

        /// <summary>
        /// GetPageWidth prototype.
        /// </summary>
        /// <returns>
        /// PageWidth</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual int getPageWidth()
        {
            int Result;
            bool prepared ;
            // Lazy read of index 8, the value ComputePrintArea names horzRes.
            if ( CachedPageWidth == 0 )
            {
                prepared = AcquireDeviceContext() ;
                try
                {
                    CachedPageWidth = Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 8 ) ;
                }
                finally
                {
                    ReleaseDeviceContext(prepared ) ;
                }
            }
            Result = CachedPageWidth ;
            return Result ;
        }

        /// <summary>
        /// SetPageWidth prototype.
        /// </summary>
        /// <param name="_value">
        /// new value</param>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void setPageWidth(
                [System.Runtime.InteropServices.In ]int _value
        )
        {
        }

        /// <summary>
        /// GetPageSize prototype.
        /// </summary>
        /// <returns>
        /// PageSize</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual System.Drawing.Size getPageSize()
        {
            System.Drawing.Size Result;
            bool prepared ;
            // The cache counts as empty only when both dimensions are zero. A size with just one
            // zero dimension is returned as is and is not re-read.
            if ( CachedPageSize.Width == 0 && CachedPageSize.Height == 0 )
            {
                prepared = AcquireDeviceContext() ;
                try
                {
                    // 110 and 111 are the pair ComputePrintArea names physicalWidth and
                    // physicalHeight, so PageSize can differ from PageWidth by PageHeight.
                    CachedPageSize = new System.Drawing.Size( Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 110 ), Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 111 ) ) ;
                }
                finally
                {
                    ReleaseDeviceContext(prepared ) ;
                }
            }
            Result = CachedPageSize ;
            return Result ;
        }

        /// <summary>
        /// SetPageSize prototype.
        /// </summary>
        /// <param name="_value">
        /// new value</param>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void setPageSize(
                [System.Runtime.InteropServices.In ]System.Drawing.Size _value
        )
        {
        }

        /// <summary>
        /// GetPageSizeAsTwips prototype.
        /// </summary>
        /// <returns>
        /// PageSizeAsTwips</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual System.Drawing.Size getPageSizeAsTwips()
        {
            System.Drawing.Size Result;
            bool prepared ;
            // One acquisition spans the PageSize and PrinterDpiX/Y reads below. When their caches
            // are empty, those getters reuse this handle instead of each creating and freeing its
            // own measurement Graphics.
            prepared = AcquireDeviceContext() ;
            try
            {
                Result = PageSize ;
                // Pixels become twips as pixels * 1440 / dpi, rounded with Math.Round's default
                // round-half-to-even rule. Example: 5100 pixels at 600 dpi give 12240 twips, and
                // 6600 give 15840. The product is formed in int before the division in double.
                Result = new System.Drawing.Size( (int)(long)System.Math.Round( ( Result.Width * 1440 ) / (double)( PrinterDpiX ) ), (int)(long)System.Math.Round( ( Result.Height * 1440 ) / (double)( PrinterDpiY ) ) ) ;
            }
            finally
            {
                ReleaseDeviceContext(prepared ) ;
            }
            return Result ;
        }

        /// <summary>
        /// GetPrintArea prototype.
        /// </summary>
        /// <returns>
        /// PrintArea</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual System.Drawing.Rectangle getPrintArea()
        {
            System.Drawing.Rectangle Result;
            bool prepared ;
            // Treated as unread only when both width and height are zero; the constructor normally
            // fills it through LoadDeviceMetrics, so this path mostly serves instances built with
            // a null document.
            if ( CachedPrintArea.Width == 0 && CachedPrintArea.Height == 0 )
            {
                prepared = AcquireDeviceContext() ;
                try
                {
                    // ComputePrintArea relies on the handle acquired just above and does not check
                    // it.
                    ComputePrintArea() ;
                }
                finally
                {
                    ReleaseDeviceContext(prepared ) ;
                }
            }
            Result = CachedPrintArea ;
            return Result ;
        }

        /// <summary>
        /// GetPrintAreaAsTwips prototype.
        /// </summary>
        /// <returns>
        /// PrintAreaAsTwips</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual System.Drawing.Rectangle getPrintAreaAsTwips()
        {
            System.Drawing.Rectangle Result;
            bool prepared ;
            // As in getPageSizeAsTwips, a single acquisition covers the PrintArea and
            // PrinterDpiX/Y getters called inside.
            prepared = AcquireDeviceContext() ;
            try
            {
                Result = PrintArea ;
                // Each edge and extent is converted separately: the X resolution serves left and
                // width, and the Y resolution serves top and height. Example: left 600 at 600 dpi
                // becomes 1440 twips, and width 3900 becomes 9360.
                Result = new System.Drawing.Rectangle( (int)(long)System.Math.Round( ( Result.Left * 1440 ) / (double)( PrinterDpiX ) ), (int)(long)System.Math.Round( ( Result.Top * 1440 ) / (double)( PrinterDpiY ) ), (int)(long)System.Math.Round( ( Result.Width * 1440 ) / (double)( PrinterDpiX ) ), (int)(long)System.Math.Round( ( Result.Height * 1440 ) / (double)( PrinterDpiY ) ) ) ;
            }
            finally
            {
                ReleaseDeviceContext(prepared ) ;
            }
            return Result ;
        }

        /// <summary>
        /// GetAborted prototype.
        /// </summary>
        /// <returns>
        /// Aborted</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual bool getAborted()
        {
            bool Result;
            // Constant false at this level; only an override can report an aborted job.
            Result = false ;
            return Result ;
        }

        /// <summary>
        /// GetCopies prototype.
        /// </summary>
        /// <returns>
        /// Copies</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual int getCopies()
        {
            int Result;
            // Reads straight from the document's PrinterSettings, so changes made elsewhere to the
            // same PrintDocument show at once. It requires FPrinter, which is null after Dispose
            // or when the instance is constructed with null.
            Result = FPrinter.PrinterSettings.Copies ;
            return Result ;
        }

        /// <summary>
        /// SetCopies procedure.
        /// </summary>
        /// <param name="_value">
        /// new value</param>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void setCopies(
                [System.Runtime.InteropServices.In ]int _value
        )
        {
            // The int is narrowed with a short cast. In the default unchecked context, values
            // beyond the short range wrap, for example 70000 becomes 4464.
            FPrinter.PrinterSettings.Copies = (short)(_value ) ;
        }

        /// <summary>
        /// GetLandscape prototype.
        /// </summary>
        /// <returns>
        /// Landscape</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual bool getLandscape()
        {
            bool Result;
            // Orientation is read from and written to DefaultPageSettings, not to the settings of
            // any single page.
            Result = FPrinter.DefaultPageSettings.Landscape ;
            return Result ;
        }

        /// <summary>
        /// SetLandscape procedure.
        /// </summary>
        /// <param name="_value">
        /// new value</param>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void setLandscape(
                [System.Runtime.InteropServices.In ]bool _value
        )
        {
            // Switching orientation does not refresh the Cached* fields, so metrics already loaded
            // keep describing the earlier orientation.
            FPrinter.DefaultPageSettings.Landscape = _value ;
        }

        /// <summary>
        /// GetPageNumber prototype.
        /// </summary>
        /// <returns>
        /// PageNumber</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual int getPageNumber()
        {
            int Result;
            // Returns the raw field, which BeginDoc sets to 0 directly, so this can read 0 even
            // though the setter never stores less than 1.
            Result = CurrentPage ;
            return Result ;
        }

        /// <summary>
        /// SetPageNumber procedure.
        /// </summary>
        /// <param name="_value">
        /// new value</param>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void setPageNumber(
                [System.Runtime.InteropServices.In ]int _value
        )
        {
            int lower ;
            // Clamps into 1..9999: zero or a negative value becomes 1, 500 stays 500, and 12000
            // becomes 9999.
            lower = System.Math.Max( 1, _value ) ;
            int clamped ;
            clamped = System.Math.Min( lower, 9999 ) ;
            CurrentPage = clamped ;
        }

        /// <summary>
        /// GetPrinterIndex prototype.
        /// </summary>
        /// <returns>
        /// PrinterIndex</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual int getPrinterIndex()
        {
            int Result;
            int index, limit ;
            System.Drawing.Printing.PrinterSettings settings ;
            // 0 is both the fallback and a real index, so a name that matches no installed printer
            // reads the same as the first printer in the list.
            Result = 0 ;
            settings = FPrinter.PrinterSettings ;
            index = 0 ;
            // limit starts as the last valid index; with no installed printers it is -1 and the
            // loop is skipped, leaving 0.
            limit = System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count - 1 ;
            if ( index <= limit )
            {
                // Raised to one past the last index so that the do-while loop can stop on
                // inequality after each increment. Example: three printers give limit 3 and visit
                // indices 0, 1 and 2.
                limit = limit + 1 ;
                do
                {
                    // Names are compared with the Delphi runtime CompareStrings, and the first
                    // index that gives 0 wins, so duplicate names resolve to the earliest entry.
                    if ( Borland.Delphi.Units.System.CompareStrings( ( settings.PrinterName ), ( System.Drawing.Printing.PrinterSettings.InstalledPrinters[index] ) ) == 0 )
                    {
                        Result = index ;
                        break ;
                    }
                    ++index ;
                }
                while ( index != limit ) ;
            }
            return Result ;
        }

        /// <summary>
        /// SetPrinterIndex procedure.
        /// </summary>
        /// <param name="_value">
        /// new value</param>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void setPrinterIndex(
                [System.Runtime.InteropServices.In ]int _value
        )
        {
            // A non-negative value selects from InstalledPrinters by position, the same list that
            // getPrinterIndex searches, so reading back the index returns the value set unless an
            // earlier entry has the same name.
            if ( _value >= 0 )
            {
                FPrinter.PrinterSettings.PrinterName = System.Drawing.Printing.PrinterSettings.InstalledPrinters[_value] ;
            }
            else
            {
                System.Drawing.Printing.PrintDocument document ;
                // A fresh PrintDocument's settings name the system default printer, so any
                // negative index switches this document back to the default.
                document = new System.Drawing.Printing.PrintDocument() ;
                FPrinter.PrinterSettings.PrinterName = document.PrinterSettings.PrinterName ;
            }
        }

        /// <summary>
        /// GetPrinting prototype.
        /// </summary>
        /// <returns>
        /// Printing</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual bool getPrinting()
        {
            bool Result;
            // True from BeginDoc onward; nothing in this class sets it back to false.
            Result = IsPrinting ;
            return Result ;
        }

        /// <summary>
        /// GetTitle prototype.
        /// </summary>
        /// <returns>
        /// Title</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual string getTitle()
        {
            string Result;
            // Title maps directly onto PrintDocument.DocumentName in both directions.
            Result = FPrinter.DocumentName ;
            return Result ;
        }

        /// <summary>
        /// SetTitle procedure.
        /// </summary>
        /// <param name="_value">
        /// new value</param>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void setTitle(
                [System.Runtime.InteropServices.In ]string _value
        )
        {
            FPrinter.DocumentName = _value ;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_printer">
        /// printer to be used for DRAROVEL_Printer</param>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_Printer(
                                [System.Runtime.InteropServices.In ]System.Drawing.Printing.PrintDocument _printer
) : base()
        {
            // A null document is stored as null; the instance then has no source for metrics or
            // settings until a canvas is assigned.
            if ( _printer != null )
            {
                FPrinter = _printer ;
            }
            else
            {
                FPrinter = null ;
            }
            // Canvas is cleared before LoadDeviceMetrics, so AcquireDeviceContext takes the
            // measurement Graphics path on the printer.
            Canvas = null ;
            if ( FPrinter != null )
            {
                // Fills every Cached* field up front. With a null document they stay zero and are
                // read lazily later, from whatever handle is available then.
                LoadDeviceMetrics() ;
            }
            FVirtualPrinter = false ;
            FPreferBitmapOutput = false ;
            // Drops any reference left in MeasureGraphics by the metric load, whatever FreeObject
            // stored there, so the instance starts with no Graphics.
            MeasureGraphics = null ;
            // LoadDeviceMetrics has already released its handle by this point, so the instance
            // starts with no handle held and AssignCanvas is open.
            DeviceContext = (System.IntPtr)(0 ) ;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // The flag makes repeated calls harmless. Only references are dropped: the
            // PrintDocument and the canvas are not disposed here, so their owners keep that duty.
            // Getters that still need FPrinter then throw NullReferenceException.
            if ( ! Disposed_ )
            {
                Canvas = null ;
                FPrinter = null ;
                Disposed_ = true ;
            }
        }

        /// <summary>
        /// Assign canvas.
        /// </summary>
        /// <param name="_canvas">
        /// source canvas</param>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AssignCanvas(
                                                [System.Runtime.InteropServices.In ]LorlaRel.NDK.DRAROVEL_GDI _canvas
)
        {
            // The canvas is swapped only while no handle is held. ReleaseDeviceContext decides
            // from Canvas whether to release a measurement Graphics, so a swap mid-acquisition
            // would leave that Graphics with its HDC out. Assigning a canvas does not clear the
            // Cached* fields.
            if ( ! ( DeviceContext != System.IntPtr.Zero ) )
            {
                Canvas = _canvas ;
            }
        }

        /// <summary>
        /// Aborts the current print job on the print device.
        /// </summary>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Abort()
        {
        }

        /// <summary>
        /// Starts a new document from printer.
        /// </summary>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void BeginDoc()
        {
            // Clears the thread's last Win32 error code, so a later GetLastError reports only
            // failures after the document started.
            Interop.NativeMethods.SetLastError( 0u ) ;
            // Set directly, bypassing the 1..9999 clamp of the PageNumber setter, so the first
            // NewPage moves the counter to 1.
            CurrentPage = 0 ;
            // Printing reports this flag until the instance is discarded, since no member of this
            // class resets it.
            IsPrinting = true ;
        }

        /// <summary>
        /// Ends printing, closes the device context and frees the document.
        /// </summary>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void EndDoc()
        {
        }

        /// <summary>
        /// Move to the next page of the output device.
        /// </summary>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void NewPage()
        {
            // Goes through the PageNumber property, so the increment is clamped: after BeginDoc, 0
            // becomes 1, and at 9999 the counter stays at 9999.
            ++PageNumber ;
        }

        /// <summary>
        /// Converts horizontal length from twips to current unit.
        /// </summary>
        /// <param name="_size">
        /// length to be converted</param>
        /// <returns>
        /// converted length</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int TwipsToX(
                [System.Runtime.InteropServices.In ]int _size
)
        {
            int Result;
            // Negative input is returned negated, without any conversion, so -25 gives 25. Zero
            // gives 0 without touching the device.
            if ( _size < 0 )
            {
                Result = - _size ;
            }
            else
            {
                if ( _size > 0 )
                {
                    int scaled ;
                    bool prepared ;
                    // Only positive sizes reach the device; the handle is acquired and released
                    // around the single resolution read.
                    prepared = AcquireDeviceContext() ;
                    try
                    {
                        // Reads index 88, the same index as getDpiX, straight from the device
                        // rather than from CachedDpiX, so a cached value plays no part here.
                        scaled = _size * Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 88 ) ;
                    }
                    finally
                    {
                        ReleaseDeviceContext(prepared ) ;
                    }
                    // Any positive size maps to at least 1 unit. Example at 600 dpi: 1440 twips
                    // give 864000, and divided by 1440 that is 600. 1 twip gives 600, which is not
                    // above 1440, so the result is 1. 3 twips give 1800, which is 1.25 and rounds
                    // to 1, and 2160 is 1.5 and rounds to even 2.
                    if ( scaled > 1440 )
                    {
                        Result = (int)(long)System.Math.Round( (double)( (double)scaled ) / 1440d ) ;
                    }
                    else
                    {
                        Result = 1 ;
                    }
                }
                else
                {
                    Result = 0 ;
                }
            }
            return Result ;
        }

        /// <summary>
        /// Converts vertical length from twips to current unit.
        /// </summary>
        /// <param name="_size">
        /// length to be converted</param>
        /// <returns>
        /// converted length</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int TwipsToY(
                [System.Runtime.InteropServices.In ]int _size
)
        {
            int Result;
            if ( _size < 0 )
            {
                Result = - _size ;
            }
            else
            {
                // Mirrors TwipsToX for the vertical axis, including the negated negative input and
                // the minimum of 1 for positive sizes.
                if ( _size > 0 )
                {
                    int scaled ;
                    bool prepared ;
                    prepared = AcquireDeviceContext() ;
                    try
                    {
                        // Index 90 is the vertical resolution read by getDpiY, so a device with
                        // different horizontal and vertical resolutions converts each axis
                        // differently. Example at 300 dpi: 2880 twips give 864000, which is 600.
                        scaled = _size * Interop.NativeMethods.GetDeviceCaps( Borland.Vcl.THandleHelper.op_Implicit( (int)( DeviceContext ) ), 90 ) ;
                    }
                    finally
                    {
                        ReleaseDeviceContext(prepared ) ;
                    }
                    if ( scaled > 1440 )
                    {
                        Result = (int)(long)System.Math.Round( (double)( (double)scaled ) / 1440d ) ;
                    }
                    else
                    {
                        Result = 1 ;
                    }
                }
                else
                {
                    Result = 0 ;
                }
            }
            return Result ;
        }

        /// <summary>
        /// Printer object.
        /// </summary>
        [Browsable( false )]
        public System.Drawing.Printing.PrintDocument Printer
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                System.Drawing.Printing.PrintDocument Result;
                // Null after Dispose or when the instance was constructed without a document.
                Result = FPrinter ;
                return Result ;
            }
        }

        /// <summary>
        /// If true, virtual printer indicated (eg. DxF).
        /// </summary>
        [Browsable( false )]
        public bool VirtualPrinter
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                bool Result;
                // Always false at this level: the constructor sets it and nothing in this class
                // changes it.
                Result = FVirtualPrinter ;
                return Result ;
            }
        }

        /// <summary>
        /// If true, bitmap output will be forced (if supported).
        /// </summary>
        [Browsable( false )]
        public bool PreferBitmapOutput
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                bool Result;
                Result = FPreferBitmapOutput ;
                return Result;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Only stored here; no member of this class reads the value back other than this
                // getter.
                FPreferBitmapOutput = value;
            }
        }

        /// <summary>
        /// Horizontal device resolution (dpi).
        /// </summary>
        [Browsable( false )]
        public int DpiX
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int Result;
                // Goes through the virtual getter, so both the lazy cache and any override apply;
                // the other metric properties below follow the same pattern.
                Result = getDpiX() ;
                return Result ;
            }
        }

        /// <summary>
        /// Vertical device resolution (dpi).
        /// </summary>
        [Browsable( false )]
        public int DpiY
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int Result;
                Result = getDpiY() ;
                return Result ;
            }
        }

        /// <summary>
        /// Horizontal printer resolution (dpi).
        /// </summary>
        [Browsable( false )]
        public int PrinterDpiX
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int Result;
                Result = getPrinterDpiX() ;
                return Result ;
            }
        }

        /// <summary>
        /// Vertical printer resolution (dpi).
        /// </summary>
        [Browsable( false )]
        public int PrinterDpiY
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int Result;
                Result = getPrinterDpiY() ;
                return Result ;
            }
        }

        /// <summary>
        /// Width of the page (in pixels).
        /// </summary>
        [Browsable( false )]
        public int PageWidth
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int Result;
                Result = getPageWidth() ;
                return Result ;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                setPageWidth(value);
            }
        }

        /// <summary>
        /// Height of the page (in pixels).
        /// </summary>
        [Browsable( false )]
        public int PageHeight
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int Result;
                Result = getPageHeight() ;
                return Result ;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                setPageHeight(value);
            }
        }

        /// <summary>
        /// Size of the page (in pixels).
        /// </summary>
        [Browsable( false )]
        public System.Drawing.Size PageSize
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                System.Drawing.Size Result;
                Result = getPageSize() ;
                return Result ;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                setPageSize(value);
            }
        }

        /// <summary>
        /// Rescaled size of the page (in 1/1440th of inch).
        /// </summary>
        [Browsable( false )]
        public System.Drawing.Size PageSizeAsTwips
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                System.Drawing.Size Result;
                // Recomputed from PageSize and PrinterDpiX/Y on every read; unlike PageSize, it
                // has no cache field of its own.
                Result = getPageSizeAsTwips() ;
                return Result ;
            }
        }

        /// <summary>
        /// Available output area of the page (in pixels).
        /// </summary>
        [Browsable( false )]
        public System.Drawing.Rectangle PrintArea
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                System.Drawing.Rectangle Result;
                Result = getPrintArea() ;
                return Result ;
            }
        }

        /// <summary>
        /// Printable area of the page (in 1/1440th of inch).
        /// </summary>
        [Browsable( false )]
        public System.Drawing.Rectangle PrintAreaAsTwips
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                System.Drawing.Rectangle Result;
                // Also recomputed on every read, from the cached PrintArea and the printer
                // resolutions.
                Result = getPrintAreaAsTwips() ;
                return Result ;
            }
        }

        /// <summary>
        /// If true, printing has been aborted.
        /// </summary>
        [Browsable( false )]
        public bool Aborted
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                bool Result;
                Result = getAborted() ;
                return Result ;
            }
        }

        /// <summary>
        /// Number of copies.
        /// </summary>
        [Browsable( false )]
        public int Copies
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int Result;
                Result = getCopies() ;
                return Result ;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                setCopies(value);
            }
        }

        /// <summary>
        /// If true, landscape (page is wider than tall) mode.
        /// </summary>
        [Browsable( false )]
        public bool Landscape
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                bool Result;
                Result = getLandscape() ;
                return Result ;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                setLandscape(value);
            }
        }

        /// <summary>
        /// Current number of the page.
        /// </summary>
        [Browsable( false )]
        public int PageNumber
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int Result;
                Result = getPageNumber() ;
                return Result ;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                setPageNumber(value);
            }
        }

        /// <summary>
        /// Index of current printer.
        /// </summary>
        [Browsable( false )]
        public int PrinterIndex
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int Result;
                // Reading searches the installed-printer list on every call, comparing names one
                // by one.
                Result = getPrinterIndex() ;
                return Result ;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Changing the printer does not reload the Cached* fields, which keep describing
                // the device that was current when they were read.
                setPrinterIndex(value);
            }
        }

        /// <summary>
        /// Set when canvas is being printed.
        /// </summary>
        [Browsable( false )]
        public bool Printing
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                bool Result;
                Result = getPrinting() ;
                return Result ;
            }
        }

        /// <summary>
        /// Printing document title.
        /// </summary>
        [Browsable( false )]
        public string Title
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string Result;
                Result = getTitle() ;
                return Result ;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                setTitle(value);
            }
        }

        /// <summary>
        /// Free the instance from memory.
        /// </summary>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            // Free and the members below forward to Borland.Delphi.TObjectHelper, passing either
            // this instance or a PrinterClass reference as Self.
            Borland.Delphi.TObjectHelper.Free( this );
        }

        /// <summary>
        /// Get class type.
        /// </summary>
        /// <returns>
        /// TClass</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [return: Borland.Delphi.TAliasType(typeof( Borland.Delphi.ComponentClassType ))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType( this );
        }

        /// <summary>
        /// Get class name.
        /// </summary>
        /// <param name="Self">
        /// class reference</param>
        /// <returns>
        /// name of the class</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(
          LorlaRel.NDK.DRAROVEL_Printer.PrinterClass Self
        )
        {
            // The class-level methods take a class reference such as PrinterClass.Instance as
            // Self, rather than an object of this class.
            return Borland.Delphi.TObjectHelper.ClassName( Self );
        }

        /// <summary>
        /// Determine if class name is equal to a given name.
        /// </summary>
        /// <param name="Self">
        /// class reference</param>
        /// <param name="Name">
        /// name to be checked for</param>
        /// <returns>
        /// true if class name matches</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(
          LorlaRel.NDK.DRAROVEL_Printer.PrinterClass Self,
          [System.Runtime.InteropServices.In ]string Name
        )
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs( Self, Name );
        }

        /// <summary>
        /// Get parent of a class type.
        /// </summary>
        /// <returns>
        /// TClass</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [Borland.Delphi.TMethodAttribute(4u)]
                [return: Borland.Delphi.TAliasType(typeof( Borland.Delphi.ComponentClassType ))]
        public static Borland.Delphi.ComponentClassType ClassParent(
          LorlaRel.NDK.DRAROVEL_Printer.PrinterClass Self
        )
        {
            return Borland.Delphi.TObjectHelper.ClassParent( Self );
        }

        /// <summary>
        /// Get class info.
        /// </summary>
        /// <returns>
        /// TypeInfo</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(
          LorlaRel.NDK.DRAROVEL_Printer.PrinterClass Self
        )
        {
            return Borland.Delphi.TObjectHelper.ClassInfo( Self );
        }

        /// <summary>
        /// Determine if instance is of given class ancestor.
        /// </summary>
        /// <param name="AClass">
        /// class to be checked for</param>
        /// <returns>
        /// true if AClass is an ancestor of instance class</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(
          LorlaRel.NDK.DRAROVEL_Printer.PrinterClass Self,
          Borland.Delphi.ComponentClassType AClass
        )
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom( Self, AClass );
        }

        /// <summary>
        /// Get address of a method.
        /// </summary>
        /// <param name="AName">
        /// name of the method to be retreived</param>
        /// <returns>
        /// address of the AName method</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(
          LorlaRel.NDK.DRAROVEL_Printer.PrinterClass Self,
          [System.Runtime.InteropServices.In ]string AName
        )
        {
            // The address is returned as a reflection MemberInfo, not a pointer, and MethodName
            // takes the same kind of value back.
            return Borland.Delphi.TObjectHelper.MethodAddress( Self, AName );
        }

        /// <summary>
        /// Get name of a method at a specified address.
        /// </summary>
        /// <param name="ACode">
        /// method address</param>
        /// <returns>
        /// method name</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(
          LorlaRel.NDK.DRAROVEL_Printer.PrinterClass Self,
          System.Reflection.MemberInfo ACode
        )
        {
            return Borland.Delphi.TObjectHelper.MethodName( Self, ACode );
        }

        /// <summary>
        /// Get address of a field.
        /// </summary>
        /// <param name="AName">
        /// field name</param>
        /// <returns>
        /// address of the field</returns>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress(
                [System.Runtime.InteropServices.In ]string AName
        )
        {
            return Borland.Delphi.TObjectHelper.FieldAddress( this, AName );
        }

        /// <summary>
        /// Dispatch component event.
        /// </summary>
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(
          ref object Message
        )
        {
            // Message is passed by reference, so any change the helper makes to it reaches the
            // caller.
            Borland.Delphi.TObjectHelper.Dispatch( this, ref Message );
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]static DRAROVEL_Printer()
        {
            // Forces the GisPrinters unit's class constructor to run before this type is used.
            // PrinterClass's static constructor triggers this one in turn, so touching the class
            // reference starts the whole chain.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisPrinters).TypeHandle);
        }
    }
}
