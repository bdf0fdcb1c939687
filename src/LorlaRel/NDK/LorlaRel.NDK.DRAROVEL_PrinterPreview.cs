/*
 * Acts as a printer that draws pages into metafiles instead of sending them to a device. While
 * FPrinter is non-null, settings go to the base class and the base's device measurements are
 * rescaled from printer DPI to FPixelsPerInch. While it is null, the class simulates an 8.5 by 11
 * inch page at FPixelsPerInch (96 by default) and keeps orientation and title in its own fields.
 * BeginDoc resets the flags and calls NewPage, and each NewPage replaces FMetafile with an empty
 * metafile sized to the print area. Only the latest page stays reachable through Metafile. The
 * nested factory holds a singleton that builds instances.
 */
namespace LorlaRel.NDK
{
  using System;
  using System.Globalization;
  using System.ComponentModel;
  using System.ComponentModel.Design;
  using System.ComponentModel.Design.Serialization;
  using System.Drawing;
  using System.Drawing.Imaging;
  using System.Drawing.Text;
  using System.Drawing.Printing;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using BitConverter = System.BitConverter;
  using CultureInfo = System.Globalization.CultureInfo;
  using LorlaRel.NDK;
  using LorlaRel.NDK.Units;

  #region ./GisPrinters/LorlaRel.NDK.DRAROVEL_PrinterPreview.pas
  #region DRAROVEL_PrinterPreview
  /**
   * <summary>
   *   Preview Printer implementation.
   * </summary>
   */
  [Borland.Delphi.TUnitName( "LorlaRel.NDK.GisPrinters" )]
  public class DRAROVEL_PrinterPreview : DRAROVEL_Printer
  {
    #region internal methods

        #region internal methods: getters/setters
        /// <summary>
        /// Get DpiX.
        /// </summary>
        /// <returns>
        /// Value.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int getDpiX() { return FPixelsPerInch; }
        /// <summary>
        /// Get DpiY.
        /// </summary>
        /// <returns>
        /// Value.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int getDpiY() { return FPixelsPerInch; }
        /// <summary>
        /// Get PageHeight.
        /// </summary>
        /// <returns>
        /// Value.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int getPageHeight() {
          // Multiplying before dividing keeps integer precision, e.g. 6600 device pixels at 600
          // dpi give 6600*96/600 = 1056. Without a printer, portrait gives 11*96-20 = 1036 and
          // landscape gives Math.Round(8.5*96-20) = 796.
          if ( FPrinter != null )
            return base.getPageHeight() * FPixelsPerInch / PrinterDpiY ;
          else
            if ( !Landscape ) return (int)Math.Round( (double)( 11 * FPixelsPerInch - 20 ) ) ;
                         else return (int)Math.Round( (double)( 8.5 * FPixelsPerInch - 20 ) ) ;
        }
        /// <summary>
        /// Get PageWidth.
        /// </summary>
        /// <returns>
        /// Value.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int getPageWidth() {
          // Mirrors getPageHeight with the axes swapped: a scaled base width, or 8.5*96-20 = 796
          // in portrait and 11*96-20 = 1036 in landscape at the default 96 dpi.
          if ( FPrinter != null )
            return base.getPageWidth() * FPixelsPerInch / PrinterDpiX ;
          else
            if ( !Landscape ) return (int)Math.Round( (double)( 8.5 * FPixelsPerInch - 20 ) ) ;
            else return (int)Math.Round( (double)( 11 * FPixelsPerInch - 20) ) ;
        }
        /// <summary>
        /// Get PageSize.
        /// </summary>
        /// <returns>
        /// Value.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override System.Drawing.Size getPageSize() {
          // Each axis is scaled by its own printer DPI, so printers with unequal X and Y
          // resolution still map to a square FPixelsPerInch grid.
          if ( FPrinter != null ) {
            System.Drawing.Size _s = base.getPageSize() ;
            return new System.Drawing.Size(
              _s.Width * FPixelsPerInch / PrinterDpiX,
              _s.Height * FPixelsPerInch / PrinterDpiY
            ) ;
          } else {
           // Unlike getPageWidth and getPageHeight, no 20 is subtracted here, so the full
           // simulated sheet is 816 by 1056 in portrait and 1056 by 816 in landscape at 96 dpi.
           if ( !Landscape )
             return new System.Drawing.Size(
               (int)Math.Round( (double)( 8.5*FPixelsPerInch ) ),
               (int)Math.Round( (double)( 11*FPixelsPerInch ) )
             ) ;
            else
             return new System.Drawing.Size(
               (int)Math.Round( (double)( 11*FPixelsPerInch ) ),
               (int)Math.Round( (double)( 8.5*FPixelsPerInch ) )
             ) ;
          }
        }
        /// <summary>
        /// Get PrintArea.
        /// </summary>
        /// <returns>
        /// Value.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override System.Drawing.Rectangle getPrintArea() {
          // Each edge is rescaled on its own axis, and the values are passed to
          // GisDefs.ConvertRect in the order Left, Top, Right, Bottom.
          if ( FPrinter != null ) {
            System.Drawing.Rectangle _r = base.getPrintArea() ;
            // The fallback branch passes 10, 10, PageSize.Width - 20 and PageSize.Height - 20 in
            // those same four argument positions.
            return GisDefs.ConvertRect(
              _r.Left * FPixelsPerInch / PrinterDpiX,
              _r.Top * FPixelsPerInch / PrinterDpiY, _r.Right * FPixelsPerInch / PrinterDpiX,
              _r.Bottom * FPixelsPerInch / PrinterDpiY
            ) ;
          }
          else
            return GisDefs.ConvertRect(
              10,
              10,
              PageSize.Width - 20,
              PageSize.Height - 20
            ) ;
        }

        #region Aborted

          /// <summary>
          /// Get Aborted.
          /// </summary>
          /// <returns>
          /// Value.
          /// </returns>
          [MethodImpl(MethodImplOptions.NoInlining)]
          protected internal override bool getAborted() { return FAborted; }


        #endregion Aborted
        #region Copies

          /// <summary>
          /// Get Copies.
          /// </summary>
          /// <returns>
          /// Value.
          /// </returns>
          [MethodImpl(MethodImplOptions.NoInlining)]
          protected internal override int getCopies() {
            // A simulated page has no copy count, so 1 is reported.
            if ( FPrinter != null )
              return base.getCopies() ;
            else
              return 1;
          }
          /// <summary>
          /// Set Copies.
          /// </summary>
          /// <param name="_value">
          /// Value.
          /// </param>
          [MethodImpl(MethodImplOptions.NoInlining)]
          protected internal override void setCopies( int _value ) {
           // Without a printer the value is dropped, so getCopies keeps returning 1.
           if ( FPrinter != null )
             base.setCopies( _value ) ;
          }

        #endregion Copies
        #region Landscape

          /// <summary>
          /// Get Landscape.
          /// </summary>
          /// <returns>
          /// Value.
          /// </returns>
          [MethodImpl(MethodImplOptions.NoInlining)]
          protected internal override bool getLandscape() {
            // The simulated orientation lives in FLandscape, and it decides which fallback
            // dimensions the page getters above return.
            if ( FPrinter != null ) return base.getLandscape() ;
                               else return FLandscape ;
          }
          /// <summary>
          /// Set Landscape.
          /// </summary>
          /// <param name="_value">
          /// Value.
          /// </param>
          [MethodImpl(MethodImplOptions.NoInlining)]
          protected internal override void setLandscape( bool _value ) {
            // The value is stored in only one place, so switching FPrinter between null and
            // non-null does not carry the orientation across.
            if ( FPrinter != null )
              base.setLandscape( _value ) ;
            else
              FLandscape = _value ;
          }

        #endregion Landscape

            /// <summary>
            /// Get PrinterIndex.
            /// </summary>
            /// <returns>
            /// Value.
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override int getPrinterIndex() {
              // Without a printer, -1 is returned as the index.
              if ( FPrinter != null )
                return base.getPrinterIndex() ;
              else
                return -1;
            }
            /// <summary>
            /// Get Printing.
            /// </summary>
            /// <returns>
            /// Value.
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override bool getPrinting() { return FPrinting ; }

        #region Title

          /// <summary>
          /// Get Title.
          /// </summary>
          /// <returns>
          /// Value.
          /// </returns>
          [MethodImpl(MethodImplOptions.NoInlining)]
          protected internal override String getTitle() {
            // Without a printer the title comes from FTitle, which the constructor sets to an
            // empty string, so it is not null unless set so.
            if ( FPrinter != null )
              return base.getTitle() ;
            else
              return FTitle ;
          }
          /// <summary>
          /// Set Title.
          /// </summary>
          /// <param name="_value">
          /// Value.
          /// </param>
          [MethodImpl(MethodImplOptions.NoInlining)]
          protected internal override void setTitle( String _value ) {
            // The value goes to either the base or FTitle, never both.
            if ( FPrinter != null )
              base.setTitle( _value ) ;
          else
            FTitle = _value ;
          }

        #endregion Title
        #endregion internal methods: getters/setters

    #endregion  //internal methods

    #region protected

    /// <summary>
    /// Metafile representing printing surface.
    /// </summary>
    protected internal DRAROVEL_Metafile   FMetafile;
    /// <summary>
    /// Dots per inch.
    /// </summary>
    protected internal int             FPixelsPerInch;
    /// <summary>
    /// Orientation of the page.
    /// </summary>
    protected internal bool            FLandscape;
    /// <summary>
    /// True if the job was aborted.
    /// </summary>
    protected internal bool            FAborted;
    /// <summary>
    /// True if printing is in progress.
    /// </summary>
    protected internal bool            FPrinting;
    /// <summary>
    /// Printed document title.
    /// </summary>
    protected internal string          FTitle;
    #endregion  //protected

    #region public

    #region constructor
  /// <inheritdoc/>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public DRAROVEL_PrinterPreview(
        System.Drawing.Printing.PrintDocument _printer
      ) : base( _printer )
      {
        // Sets the base flag FVirtualPrinter to mark this printer as virtual.
        FVirtualPrinter = true ;

        FLandscape      = false ;
        FAborted        = false ;
        FPrinting       = false ;

        FTitle          = "";

        // The 96 dpi value drives every fallback page size and is the target resolution when
        // scaling real printer measurements.
        FPixelsPerInch  = 96;
      }

      /// <summary>
      /// Forces the GisPrinters class constructor to run before this type is first used.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static DRAROVEL_PrinterPreview()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisPrinters ).TypeHandle ) ;
      }

    #endregion
    #region Dispose
      /// <inheritdoc/>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void Dispose()
      {
        // Disposed_ guards against freeing the metafile and disposing the base twice.
        if ( !Disposed_ ) {
          // GisDefs.FreeObject takes a ref object, so the field goes through an object local and
          // is read back with as, which yields null if the local no longer holds a metafile.
          object _obj = FMetafile ;
          GisDefs.FreeObject( ref _obj ) ;
          FMetafile = _obj as DRAROVEL_Metafile ;

          // The base is disposed after this class's own metafile has been handed to FreeObject.
          base.Dispose();

          Disposed_ = true ;
        }
      }
    #endregion
    #region Abort
      /// <inheritdoc/>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void Abort()
      {
        // The flag is set before EndDoc, which only clears FPrinting, so Aborted stays true until
        // the next BeginDoc resets it.
        FAborted      = true ;

        EndDoc() ;
      }
    #endregion
    #region BeginDoc
      /// <inheritdoc/>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void BeginDoc()
      {
        // The base starts first, and then this class's job state is reset.
        base.BeginDoc() ;

        FAborted        = false ;
        FPrinting       = true ;

        // Hands the previous job's metafile to FreeObject; NewPage does the same, so this step
        // only matters for the order of release.
        object _obj = FMetafile ;
        GisDefs.FreeObject( ref _obj ) ;
        FMetafile = _obj as DRAROVEL_Metafile ;

        // Creating the first page here means Metafile holds a usable, sized metafile as soon as
        // BeginDoc returns.
        NewPage() ;
      }
    #endregion
    #region EndDoc
      /// <inheritdoc/>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void EndDoc()
      {
        // The last page's metafile is kept, so the caller can still read it through Metafile after
        // the job ends.
        FPrinting = false ;
      }
    #endregion
    #region NewPage
      /// <inheritdoc/>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void NewPage()
      {
        // CurrentPage is increased before the new surface is made, so the first page after
        // BeginDoc is counted too.
        ++CurrentPage ;
        Rectangle _box ;

        object _obj = FMetafile ;
        GisDefs.FreeObject( ref _obj ) ;
        FMetafile = _obj as DRAROVEL_Metafile ;

        // Each page gets a fresh metafile, and earlier pages are not kept by this class.
        FMetafile = new DRAROVEL_Metafile() ;

        // The size comes from the print area at call time, so a later change to Landscape or
        // FPixelsPerInch does not resize a page that already exists.
        _box = getPrintArea() ;

        // Width and height are taken as Right minus Left and Bottom minus Top of the rectangle
        // from getPrintArea.
        FMetafile.Width   = _box.Right - _box.Left ;
        FMetafile.Height  = _box.Bottom - _box.Top ;
      }
    #endregion
    #region properties

    /// <summary>
    /// Metafile representing last page printed;
    /// </summary>
    [Browsable( false )]
    public DRAROVEL_Metafile Metafile
    {
      // The constructor leaves FMetafile unset, so this getter returns null until BeginDoc or
      // NewPage has run.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // Callers get the live field, so the next NewPage or Dispose replaces what they hold.
        return FMetafile ;
      }
    }
    #endregion


    #endregion  //public

    #region PrinterPreviewFactory
    /// <summary>
    /// PrinterPreview class.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class PrinterPreviewFactory
    : DRAROVEL_Printer.PrinterClass
    {
      /// <inheritdoc/>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public PrinterPreviewFactory()
        : base()
      {
        // Records the type this factory builds and links it to the base printer class's singleton
        // as its parent.
        FInstanceTypeHandle = typeof( DRAROVEL_PrinterPreview ).TypeHandle ;
        FClassParent        = DRAROVEL_Printer.PrinterClass.Instance ;
      }

      /// <summary>
      /// Preview Printer implementation.
      /// </summary>
      /// <param name="_printer">DRAROVEL_PrinterPreview printer output</param>
      /// <returns>DRAROVEL_PrinterPreview</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object CreatePrinter(
        System.Drawing.Printing.PrintDocument _printer
      ) {
        // Each call builds a new, independent preview printer for the given PrintDocument.
        return new DRAROVEL_PrinterPreview(
          _printer
        )  ;
      }

      /// <summary>
      /// The singleton is created first, and then the printer type's class constructor runs, which
      /// in turn runs the GisPrinters class constructor.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static PrinterPreviewFactory()
      {
          Instance428 = new PrinterPreviewFactory() ;
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_PrinterPreview ).TypeHandle ) ;
      }
		/// <summary>
		/// Holds the single factory that the static constructor creates.
		/// </summary>
		public static DRAROVEL_PrinterPreview.PrinterPreviewFactory Instance428;
	}
    #endregion
  }
    #endregion
  #endregion
}
