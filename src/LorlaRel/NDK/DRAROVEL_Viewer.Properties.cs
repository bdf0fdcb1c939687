/*
 * Exposes the viewer control's settings and notifications as designer-visible properties and
 * events over fields held elsewhere in the partial class, and works out the width of whichever
 * output device is in use. Most getters return a backing field unchanged, while several setters
 * pass the value to a set method instead of writing the field, so any checks or side effects
 * belong to those methods. Each event keeps its subscribers in one F-prefixed multicast delegate
 * field, and its add and remove accessors are locked on the viewer instance. A static constructor
 * forces another type's class constructor to run first, and the instance constructor hands the
 * container to the base control. GetDeviceWidth chooses a width source for each device kind and,
 * for ghost and transparent devices, calls itself again with the device they stand in for.
 */
using System;
using System.Web;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace LorlaRel.NDK {
   using LorlaRel.NDK;

   /// <summary>
   /// Component DRAROVEL_Viewer implements viewer.
   /// </summary>
   public partial class DRAROVEL_Viewer
      : DRAROVEL_BaseControl,
        IDisposable
   {
      /// <summary>
      /// Browsable(false) hides this from the property grid, and there is no setter, so outside
      /// code can only read the charset held in GdiCharsetValue.
      /// </summary>
      [Browsable(false)]
      public byte GdiCharset
      {
         // NoInlining keeps this accessor a separate call that the JIT will not fold into its
         // caller; the same attribute is on every accessor and method in this part of the class.
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return GdiCharsetValue ; }
      }
      
      /// <summary>
      /// Read-only from outside: the print offset in printShift can only be changed by code inside
      /// the class.
      /// </summary>
      [Browsable(false)]
      public TPoint PrintShiftPt
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return printShift ; }
      }

      /// <summary>
      /// There is no setter, so the hierarchy manager held in Hierarchy3 can only be replaced
      /// inside the class.
      /// </summary>
      [Browsable(false)]
      public DRAROVEL_HierarchyManager Hierarchy
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return Hierarchy3 ; }
      }

      [Browsable(true)]
      public string Copyright
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return CopyrightValue ; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { setNothing( value ) ; }
      }

      /// <summary>
      /// A plain field wrapper with no validation; DefaultValue(true) lets the designer skip
      /// serializing the property while it holds true.
      /// </summary>
      [Browsable(true ) ]
      [DefaultValue(true)]
      public bool InterruptByEsc
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return InterruptByEscValue ; }

         [MethodImpl(MethodImplOptions.NoInlining)]
         set { InterruptByEscValue = value ; }
      }

      [DefaultValue((short)(-10))]
      [Browsable(true)]
      public int BigExtentMargin
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return BigExtentMarginValue ; }

         // Reads come straight from BigExtentMarginValue, but writes go through
         // setBigExtentMargin, so the read and write paths are not symmetric.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { setBigExtentMargin( value ) ; }
      }

      [Browsable(true)]
      [DefaultValue(true)]
      public bool RestrictedDrag
      {
         // Reads call getRestrictedDrag while writes assign RestrictDrag, so the value read back
         // comes from getRestrictedDrag rather than from the last value written.
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return getRestrictedDrag() ; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { RestrictDrag = value ; }
      }

      [DefaultValue(true)]
      [Browsable(true)]
      public bool CachedPaint
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return CachedPaintValue ; }
         // CachedPaint and OldCachedPaint are separate fields, and setting one here does not
         // change the other.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { CachedPaintValue = value ; }
      }

      [DefaultValue(false)]
      [Browsable(true)]
      public bool OldCachedPaint
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return OldCachedPaintValue ; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { OldCachedPaintValue = value ; }
      }

      [DefaultValue(true)]
      [Browsable(true)]
      public bool IncrementalPaint
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return IncrementalPaintFlag ; }

         // Unlike the two cached-paint flags, this write goes through setIncrementalPaint, while
         // reads return IncrementalPaintFlag directly.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { setIncrementalPaint( value ) ; }
      }

      /// <summary>
      /// There is no DefaultValue attribute here, unlike the neighbouring paint flags, so the
      /// designer has no default to compare this flag against.
      /// </summary>
      [Browsable(true)]
      public bool FullPaint
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return FullPaintFlag ; }

         [MethodImpl(MethodImplOptions.NoInlining)]
         set { setFullPaint( value ) ; }
      }

      /// <summary>
      ///   Control used for Editor operations.
      /// </summary>
      [Browsable(true)]
      public DRAROVEL_Editor Editor 
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return Editor2 ; }

         // The editor is attached through setEditor, so replacing it or assigning null is handled
         // in that method; the getter returns Editor2.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { setEditor( value ) ; }
      }

      /// <summary>
      ///   Background color of the viewer.
      /// </summary>
      [Browsable(true)]
      public Color BackColor
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return BackColorValue ; }

         // Writes pass the color to setBackColor rather than storing it in BackColorValue
         // directly.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { setBackColor( value ) ; }
      }

      /// <summary>
      ///   Type of the graphic engine used by the viewer.
      ///   Change it to change used engine.
      /// </summary>
      [Browsable(true)]
      public DRAROVEL_GdiType GDIType
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return GdiType ; }

         // Changing the engine is handled by setGdiType; the getter only reports the current
         // GdiType field.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { setGdiType( value ) ; }
      }

      /// <summary>
      /// The designer default is given as a byte constant of 100, and the setter stores any int
      /// without a range check.
      /// </summary>
      [DefaultValue((byte)100)]
      [Browsable(true)]
      public int SelectionWidth
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
               return SelectionWidthValue ;
             }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { SelectionWidthValue = value ; }
      }

      /// <summary>
      ///   If true, only outline of shape is paint for selected objects.
      /// </summary>
      [DefaultValue(false)]
      [Browsable(true)]
      public bool SelectionOutlineOnly
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return SelectionOutlineOnlyValue ; }

         [MethodImpl(MethodImplOptions.NoInlining)]
         set { SelectionOutlineOnlyValue = value ; }
      }

      /// <summary>
      ///   SelectionPattern used for painting.
      /// </summary>
      [Browsable(true)]
      public Bitmap SelectionPattern
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return SelectionPatternBitmap ; }

         // The bitmap goes to setSelectionPattern on write, and reads return
         // SelectionPatternBitmap.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { setSelectionPattern( value ) ; }
      }

      /// <summary>
      ///   Color of selection.
      /// </summary>
      [Browsable(true)]
      public Color SelectionColor
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return SelectionColorValue ; }

         [MethodImpl(MethodImplOptions.NoInlining)]
         set { SelectionColorValue = value ; }
      }

      /// <summary>
      ///   Level of selection color transparency while painting.
      /// </summary>
      [DefaultValue((byte)100 )]
      [Browsable(true ) ]
      public int SelectionTransparency
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return SelectionTransparencyValue ; }

         // The width is stored directly, but transparency is passed to setSelectionTransparency,
         // so the two selection numbers follow different write paths.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { setSelectionTransparency( value ) ; }
      }

      /// <summary>
      ///   Default encoding for 8 bit char strings.
      /// </summary>
      [Browsable(true)]
      [DefaultValue((byte)0)]
      public int CodePage
      {
         // The input code page is a direct field write with a byte default of 0.
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return CodePageValue ; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { CodePageValue = value ; }
      }

      /// <summary>
      ///   Output encoding for strings. Called codepage.
      /// </summary>
      [DefaultValue((byte)0)]
      [Browsable(true)]
      public int OutCodePage
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return OutCodePageValue ; }

         // Only the output code page goes through a set method; CodePage above writes its field
         // directly.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { setOutCodePage( value ) ; }
      }

      /// <summary>
      ///   MultiUser mode.
      /// </summary>
      [DefaultValue((short)0 )]
      [Browsable(true ) ]
      public DRAROVEL_MultiUser MultiUserMode
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
               return MultiUserModeValue ;
             }
         // The enum value is stored as given, and the designer default is written as a short 0
         // constant.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { MultiUserModeValue = value ; }
      }

      /// <summary>
      ///   If TRUE then all vectorial layer added to Items
      ///   will be created with RTree.
      /// </summary>
      [Browsable(true)]
      [DefaultValue(false)]
      public bool UseRTree
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return UseRTreeValue ; }
         // The setter only writes UseRTreeValue, so layers already in Items are not touched when
         // the flag changes.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { UseRTreeValue = value ; }
      }

      /// <summary>
      ///   Size in pixels of a paint job for printer tile mode.
      /// </summary>
      [Browsable(true ) ]
      public int  PrinterTileSize
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return PrinterTileSize2 ; }

         // The tile size goes through setPrinterTileSize, and there is no DefaultValue attribute
         // for the designer to compare against.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { setPrinterTileSize( value ) ; }
      }

      /// <summary>
      ///   Mode of balanced quality/speed of printing.
      /// </summary>
      [Browsable(true)]
      [DefaultValue(false)]
      public bool PrinterModeDraft
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return PrinterModeDraftValue ; }
         // Draft mode and ForceBitmap are plain independent flags with no set method and no
         // cross-check between them.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { PrinterModeDraftValue = value ; }
      }

      /// <summary>
      ///   If true, printed as grid of bitmap tiles.
      /// </summary>
      [Browsable(true ) ]
      public bool PrinterModeForceBitmap
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return PrinterModeForceBitmapValue ; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { PrinterModeForceBitmapValue = value ; }
      }

      /// <summary>
      ///   Get/set text written at the top of the each printout page.
      /// </summary>
      [Browsable(true ) ]
      public string PrintTitle
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return PrintTitleText ; }
         // Title, subtitle and footer texts are stored exactly as given, including null, with no
         // copy or check.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { PrintTitleText = value ; }
      }

      /// <summary>
      ///   Get/set text written on below text set on PrintTitle.
      /// </summary>
      [Browsable(true ) ]
      public string PrintSubtitle
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return PrintSubtitleText ; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { PrintSubtitleText = value ; }
      }

      /// <summary>
      ///   Get/set text written on the bottom of the each printout page.
      /// </summary>
      [Browsable(true ) ]
      public string  PrintFooter
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return PrintFooterText ; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { PrintFooterText = value ; }
      }

      /// <summary>
      ///   Font of printed title.
      /// </summary>
      [Browsable(true ) ]
      public Font  PrintTitleFont
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return PrintTitleFont2 ; }

         // Each of the three print fonts is assigned through its own set method, while the
         // matching colors are plain field writes.
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { setPrintTitleFont( value ) ; }
      }

      /// <summary>
      ///   Color of printed title.
      /// </summary>
      [Browsable(true ) ]
      public Color PrintTitleFontColor
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return PrintTitleFontColorValue ; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { PrintTitleFontColorValue = value ; }
      }

      /// <summary>
      ///   Font of printed subtitle.
      /// </summary>
      [Browsable(true ) ]
      public Font  PrintSubtitleFont
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return PrintSubtitleFont2 ; }

         [MethodImpl(MethodImplOptions.NoInlining)]
         set { setPrintSubtitleFont( value ) ; }
      }

      /// <summary>
      ///   Color of printed subtitle.
      /// </summary>
      [Browsable(true ) ]
      public Color PrintSubtitleFontColor
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return PrintSubtitleFontColorValue ; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { PrintSubtitleFontColorValue = value ; }
      }

      /// <summary>
      ///   Font of printed footer.
      /// </summary>
      [Browsable(true ) ]
      public Font  PrintFooterFont
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return PrintFooterFont2 ; }

         [MethodImpl(MethodImplOptions.NoInlining)]
         set { setPrintFooterFont( value ) ; }
      }

      /// <summary>
      ///   Color of printed footer.
      /// </summary>
      [Browsable(true ) ]
      public Color PrintFooterFontColor
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return PrintFooterFontColorValue ; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { PrintFooterFontColorValue = value ; }
      }

      /// <summary>
      ///   Event fired when Extent is changed.
      /// </summary>
      public event System.EventHandler ExtentChange
      {
         // Synchronized takes a lock on this viewer instance for the whole accessor, so two
         // threads adding or removing at the same time cannot lose a handler between reading and
         // writing FOnExtentChange.
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         add { FOnExtentChange = Delegate.Combine( FOnExtentChange, value ) as
               System.EventHandler ;
             }

         // Delegate.Remove drops the last matching entry of value from the invocation list and
         // returns null once no handlers remain; removing a handler that was never added leaves
         // the field unchanged.
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         remove { FOnExtentChange = Delegate.Remove( FOnExtentChange, value ) as
                  System.EventHandler ;
         }
      }

      /// <summary>
      ///   Event fired when Zoom is changed.
      /// </summary>
      public event System.EventHandler ZoomChange
      {
          // Delegate.Combine returns the other operand when either one is null, so the first
          // subscriber becomes the field itself, and adding null changes nothing.
          [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         add { FOnZoomChange = Delegate.Combine( FOnZoomChange, value ) as
               System.EventHandler ;
             }

         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         remove { FOnZoomChange = Delegate.Remove( FOnZoomChange, value ) as
                  System.EventHandler ;
         }
      }

      /// <summary>
      ///   Event fired when VisibleExtent is changed.
      /// </summary>
      public event System.EventHandler VisibleExtentChange
      {
         // This event has its own field, separate from ExtentChange, so handlers of one are never
         // invoked through the other's delegate.
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         add { FOnVisibleExtentChange = Delegate.Combine( FOnVisibleExtentChange, value ) as
               System.EventHandler ;
             }

         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         remove { FOnVisibleExtentChange = Delegate.Remove( FOnVisibleExtentChange, value ) as
                  System.EventHandler ;
         }
      }

      /// <summary>
      ///   Event called when background painting has failed.
      /// </summary>
      public event DRAROVEL_PaintExceptionEvent PaintException
      {
         // Same locking and combining rules as ExtentChange, with handlers typed as
         // DRAROVEL_PaintExceptionEvent.
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         add { FOnPaintException = Delegate.Combine( FOnPaintException, value ) as
                                   DRAROVEL_PaintExceptionEvent ;
             }

         // Removing the last handler leaves FOnPaintException null, so code that raises the event
         // must allow for a null field.
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         remove { FOnPaintException = Delegate.Remove( FOnPaintException, value ) as
                                      DRAROVEL_PaintExceptionEvent ;
         }
      }

      /// <summary>
      ///   Event called before the map is plotted.
      /// </summary>
      public event System.Windows.Forms.PaintEventHandler BeforePaint
      {
         // Handlers receive the Windows Forms PaintEventArgs; Combine throws ArgumentException if
         // the two delegates differ in type, so the as cast only ever sees the expected type or
         // null.
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         add { FOnBeforePaint = Delegate.Combine( FOnBeforePaint, value ) as
                                System.Windows.Forms.PaintEventHandler ;
             }

         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         remove { FOnBeforePaint = Delegate.Remove( FOnBeforePaint, value ) as
                                   System.Windows.Forms.PaintEventHandler ;
         }
      }

      /// <summary>
      ///   Event called after the map is plotted.
      /// </summary>
      public event System.Windows.Forms.PaintEventHandler AfterPaint
      {
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         add { FOnAfterPaint = Delegate.Combine( FOnAfterPaint, value ) as
                               System.Windows.Forms.PaintEventHandler ;
             }

         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         remove { FOnAfterPaint = Delegate.Remove( FOnAfterPaint, value ) as
                                  System.Windows.Forms.PaintEventHandler ;
         }
      }

      /// <summary>
      ///   Event called when the map is to be painted.
      /// </summary>
      public event System.Windows.Forms.PaintEventHandler Paint
      {
         // The accessors store into FOnPaint and do not forward to any base class Paint accessors,
         // so subscribers are kept only in this field.
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         add { FOnPaint = Delegate.Combine( FOnPaint, value ) as
                          System.Windows.Forms.PaintEventHandler ;
             }

         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         remove { FOnPaint = Delegate.Remove( FOnPaint, value ) as
                             System.Windows.Forms.PaintEventHandler ;
         }
      }

      /// <summary>
      ///   Event called before the page will be printed by Print method.
      /// </summary>
      public event DRAROVEL_PrintEvent BeforePrint
      {
         // BeforePrint and AfterPrint share the DRAROVEL_PrintEvent delegate type, while PrintPage
         // below uses DRAROVEL_PrintPageEvent.
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         add { FOnBeforePrint = Delegate.Combine( FOnBeforePrint, value ) as
                                DRAROVEL_PrintEvent ;
             }

         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         remove { FOnBeforePrint = Delegate.Remove( FOnBeforePrint, value ) as
                             DRAROVEL_PrintEvent ;
         }
      }

      /// <summary>
      ///   Event called after the page is printed by Print method.
      /// </summary>
      public event DRAROVEL_PrintEvent AfterPrint
      {
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         add { FOnAfterPrint = Delegate.Combine( FOnAfterPrint, value ) as
                               DRAROVEL_PrintEvent ;
             }

         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         remove { FOnAfterPrint = Delegate.Remove( FOnAfterPrint, value ) as
                                  DRAROVEL_PrintEvent ;
         }
      }

      /// <summary>
      ///   Event called before the particular page will be printed.
      /// </summary>
      public event DRAROVEL_PrintPageEvent PrintPage
      {
         // Each page has its own notification here, as opposed to the once-per-print BeforePrint
         // and AfterPrint pair.
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         add { FOnPrintPage = Delegate.Combine( FOnPrintPage, value ) as
                              DRAROVEL_PrintPageEvent ;
             }

         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         remove { FOnPrintPage = Delegate.Remove( FOnPrintPage, value ) as
                                DRAROVEL_PrintPageEvent ;
         }
      }

      /// <summary>
      ///   Event called during Busy state.
      /// </summary>
      public event DRAROVEL_BusyEvent Busy
      {
         // The same locked combine-and-remove pattern is used, with handlers typed as
         // DRAROVEL_BusyEvent.
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         add { FOnBusy = Delegate.Combine( FOnBusy, value ) as
                         DRAROVEL_BusyEvent ;
             }

         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         remove { FOnBusy = Delegate.Remove( FOnBusy, value ) as
                            DRAROVEL_BusyEvent ;
         }
      }

      /// <summary>
      ///   Event called before the layer is added to Items.
      /// </summary>
      public event DRAROVEL_LayerEvent LayerAdd
      {
         // LayerAdd and LayerDelete share the DRAROVEL_LayerEvent type but keep separate fields,
         // so a handler must be added to each event it should receive.
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         add { FOnLayerAdd = Delegate.Combine( FOnLayerAdd, value ) as
                             DRAROVEL_LayerEvent ;
             }

         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         remove { FOnLayerAdd = Delegate.Remove( FOnLayerAdd, value ) as
                                DRAROVEL_LayerEvent ;
         }
      }

      /// <summary>
      ///   Event called after the layer is deleted from Items.
      /// </summary>
      public event DRAROVEL_LayerEvent LayerDelete
      {
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         add { FOnLayerDelete = Delegate.Combine( FOnLayerDelete, value ) as
                                DRAROVEL_LayerEvent ;
             }

         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         remove { FOnLayerDelete = Delegate.Remove( FOnLayerDelete, value ) as
                                   DRAROVEL_LayerEvent ;
         }
      }

      /// <summary>
      ///   Event called then password is required for protected layers.
      /// </summary>
      public event DRAROVEL_TemplateProducerEvent Password
      {
         // Handlers must match DRAROVEL_TemplateProducerEvent, which is the delegate type stored
         // in FOnPassword.
         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         add { FOnPassword = Delegate.Combine( FOnPassword, value ) as
                             DRAROVEL_TemplateProducerEvent ;
             }

         [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
         remove { FOnPassword = Delegate.Remove( FOnPassword, value ) as
                                DRAROVEL_TemplateProducerEvent ;
         }
      }

      /// <summary>
      /// Static constructor: RunClassConstructor makes the type initializer of
      /// LorlaRel.NDK.Units.GisViewer run before DRAROVEL_Viewer's own static setup finishes, and
      /// the runtime runs that initializer at most once, however often this call is reached.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static DRAROVEL_Viewer()
      {
         RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisViewer ).TypeHandle ) ;
      }

      /// <summary>
      /// Passes Container to the base constructor and adds no setup of its own.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public DRAROVEL_Viewer(
         System.ComponentModel.IContainer Container
      ) : base(Container) {
      }

      /// <summary>
      /// Static helper that takes the viewer explicitly as _this and returns the width of the given
      /// device kind.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private static int GetDeviceWidth(
         [In]DRAROVEL_Viewer _this,
         [In]DRAROVEL_Device ADevice
      )
      {
         // Result starts at 0, so any device value that matches none of the cases below also
         // returns 0.
         int Result = default(int);
         switch (ADevice) {
            // For screen drawing the width is the control's client area, e.g. 640 when the client
            // rectangle is 640 wide.
            case DRAROVEL_Device.gisDeviceWindow :
               Result = _this.ClientRectangle.Width;
               break;
            // Device context output uses printSize.X rather than the control's own size.
            case DRAROVEL_Device.gisDeviceDC :
               Result = _this.printSize.X;
               break;
            // BitmapCanvas must exist while this device is in use, because its Width is read
            // without a check.
            case DRAROVEL_Device.gisDeviceBitmap :
               Result = _this.BitmapCanvas.Width;
               break;
            // A ghost device has no width of its own and recurses with DeviceOld; e.g. a ghost
            // whose DeviceOld is gisDeviceWindow, on an 800-wide client area, returns 800.
            case DRAROVEL_Device.gisDeviceGhost :
               Result = GetDeviceWidth(_this, _this.DeviceOld);
               break;
            // The label and chart ghost kinds resolve the same way, through DeviceOld.
            case DRAROVEL_Device.gisDeviceGhostLabel :
               Result = GetDeviceWidth(_this, _this.DeviceOld);
               break;
            case DRAROVEL_Device.gisDeviceGhostChart :
               Result = GetDeviceWidth(_this, _this.DeviceOld);
               break;
            // Transparent drawing defers to PreTransparentDevice; e.g. transparent over
            // gisDeviceBitmap with a 1024-wide canvas returns 1024, and the recursion ends once a
            // case reaches a concrete device.
            case DRAROVEL_Device.gisDeviceTransparent :
               Result = GetDeviceWidth(_this, _this.PreTransparentDevice);
               break;
            // BigImage and, in the next case, Metafile2 must be set for their devices, because
            // their Width is read without a check.
            case DRAROVEL_Device.gisDeviceBigImage :
               Result = _this.BigImage.Width;
               break;
            case DRAROVEL_Device.gisDeviceMetafile :
               Result = _this.Metafile2.Width;
               break;
            // An unknown device returns 0 explicitly, the same value an unmatched device gets from
            // the initial Result.
            case DRAROVEL_Device.gisDeviceUnknown :
               Result = 0;
               break;
         }
         return Result;
      }
   }

}
