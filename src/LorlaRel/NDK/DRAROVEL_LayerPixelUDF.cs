/*
 * Builds a 24-bit pixel layer whose size, value range and line data come from caller-supplied
 * delegates. setUp asks the set-up handler for height, width, grid flag, Z range, no-data value
 * and extent, or falls back to a 100 by 100 default when there is no handler. It then fixes the
 * bitmap header fields and calls the base setUp. Line and value requests go through the overrides:
 * GetRawLine uses the line handler, GetGridValues uses the native line handler, and ContainsPoint
 * uses the native value handler. Each event holds a single delegate, and any exception in these
 * paths is recorded and rethrown as a file-read error naming Path.
 */
namespace LorlaRel.NDK
{
using System ;
using System.ComponentModel ;
using System.Windows.Forms ;
using System.IO ;
using System.Runtime.CompilerServices ;
using System.Runtime.InteropServices ;
using System.Drawing.Imaging ;
using Microsoft.Win32 ;
using Borland.Vcl ;
using Borland.Delphi ;
using LorlaRel.NDK ;
using LorlaRel.NDK.Units ;

#region DRAROVEL_LayerPixelUDF 

	/// <summary>
	/// UDF (User Defined Function) Layer class. <br />
	/// </summary>
	/// <seealso cref="DRAROVEL_OnSetUpEvent"/>
	/// <seealso cref="DRAROVEL_OnGetLineEvent"/>
	/// <seealso cref="DRAROVEL_OnGetNativeLineEvent"/>
	/// <seealso cref="DRAROVEL_OnGetNativeValueEvent"/>
	[TUnitName("LorlaRel.NDK.GisLayerPixelUDF")]
	public  class DRAROVEL_LayerPixelUDF : DRAROVEL_LayerPixel 
	{
		#region DRAROVEL_LayerPixelUDF.LayerPixelUDFFactory

		/// <summary>
		/// Class descriptor for the UDF layer.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class LayerPixelUDFFactory : DRAROVEL_LayerPixel.PixelLayerFactory
		{
			/// <summary>
			/// Instance.
			/// </summary>
			public static DRAROVEL_LayerPixelUDF.LayerPixelUDFFactory Instance398;
	
			#region LayerPixelUDFFactory.Constructors

			/// <summary>
			/// Constructor. <br />
			/// Creates an instance and assigns all predefined fields.
			/// </summary>
			public LayerPixelUDFFactory() : base()
			{
				FInstanceTypeHandle = typeof( DRAROVEL_LayerPixelUDF ).TypeHandle;
				
				// Links this descriptor to the pixel layer's descriptor as its parent.
				FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;

			}

			static LayerPixelUDFFactory()
			{
				Instance398 = new DRAROVEL_LayerPixelUDF.LayerPixelUDFFactory();
				// Forces the layer class's static constructor, which in turn initializes the
				// GisLayerPixelUDF unit.
				RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_LayerPixelUDF ).TypeHandle ) ;
			}
			
			#endregion


			#region LayerPixelUDFFactory.Methods
	
			/// <inheritdoc/>
			public override Object CreateInstance (
			)
			{
				return 
					new DRAROVEL_LayerPixelUDF();
			}	
			 		 
			#endregion

		}

		#endregion
	
		#region DRAROVEL_LayerPixelUDF.dif

		/// <summary>
		/// Single delegate slot read by setUp; when it is null, the 100 by 100 default setup is
		/// used.
		/// </summary>
		internal DRAROVEL_OnSetUpEvent onSetUpHandler;

		[Browsable(false)]
		public event DRAROVEL_OnSetUpEvent OnSetUp
		{
			// Adding replaces rather than combines, so a second subscriber overwrites the first;
			// the other three events work the same way.
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add { set_OnSetUp( value ); }
			// Removal clears the slot only when the same delegate is passed; removing any other
			// delegate does nothing.
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove { if ( onSetUpHandler == value ) set_OnSetUp( null ); }
		}
		
		/// <summary>
		/// Read by GetRawLine; when it is null, every raw line request returns 0.
		/// </summary>
		internal DRAROVEL_OnGetLineEvent onGetLineHandler;


		[Browsable(false)]
		public event DRAROVEL_OnGetLineEvent OnGetLine
		{
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add { set_OnGetLine( value ); }
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove { if ( onGetLineHandler == value ) set_OnGetLine( null ); }
		}
		
		/// <summary>
		/// Read by GetGridValues to obtain native float values for a line.
		/// </summary>
		internal DRAROVEL_OnGetNativeLineEvent onGetNativeLineHandler;

		[Browsable(false)]
		public event DRAROVEL_OnGetNativeLineEvent OnGetNativeLine
		{
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add { set_OnGetNativeLine( value ); }
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove { if ( onGetNativeLineHandler == value ) set_OnGetNativeLine( null ); }
		}
		
		/// <summary>
		/// Read by ContainsPoint; when it is null, every point counts as contained.
		/// </summary>
		internal DRAROVEL_OnGetNativeValueEvent onGetNativeValueHandler;

		[Browsable(false)]
		public event DRAROVEL_OnGetNativeValueEvent OnGetNativeValue
		{
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			add { set_OnGetNativeValue( value ); }
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
			remove { if ( onGetNativeValueHandler == value ) set_OnGetNativeValue( null ); }
		}
		 
		#endregion

		#region DRAROVEL_LayerPixelUDF.Units
	
		protected internal override void setUp (
		)
		{
			try
			{
				// Default extent, overwritten either by the handler through ref or by the fallback
				// branch.
				DRAROVEL_Extent extent = default( DRAROVEL_Extent );
				if ( onSetUpHandler != null )
					onSetUpHandler( ref FBitHeight, ref FBitWidth, ref FIsGridImage, ref FMinZ,
                                        ref FMaxZ, ref FNoDataValue, ref extent ) ;
				else
				{
					// Without a handler the layer is a 100 by 100 non-grid image; FMinZ, FMaxZ and
					// FNoDataValue keep whatever values they already had.
					FBitHeight = 100 ;
					FBitWidth = 100 ;
					FIsGridImage = false ;
					extent = GisDefs.GisExtent( 0, 0, 100, 100 ) ;
				}
				realBitCount = 24 ;
				// Bytes per row, rounded up to whole bytes: for width 100, (100*24+7)/8 = 2407/8 =
				// 300.
				realLineWidth = ( FBitWidth * realBitCount + 7 ) / 8 ;
				// The internal bit count and line width mirror the real ones.
				intBitCount = realBitCount ;
				intLineWidth = realLineWidth ;
				
				
				// Header width and height stay 0 here; biPlanes 1 with biCompression 0 describes
				// an uncompressed single-plane bitmap at 24 bits per pixel.
				bitmapInfo.bmiHeader.biWidth = 0 ;
				bitmapInfo.bmiHeader.biHeight = 0 ; 
				bitmapInfo.bmiHeader.biPlanes = 1 ;
				bitmapInfo.bmiHeader.biBitCount = unchecked ( (ushort)realBitCount ) ;
				bitmapInfo.bmiHeader.biCompression = 0 ;
				bitmapInfo.bmiHeader.biSizeImage = 0 ;
				bitmapInfo.bmiHeader.biXPelsPerMeter = 0 ;
				bitmapInfo.bmiHeader.biYPelsPerMeter = 0 ;
				bitmapInfo.bmiHeader.biClrUsed = 0 ;
				bitmapInfo.bmiHeader.biClrImportant = 0 ;
				
				
				// Hands the no-data value, either from the handler or unchanged, on to the pixel
				// parameters.
				Params.Pixel.GridNoValue = FNoDataValue ;
				
				
				// must be set for 24 bit layers
				redTransp[ 0 ] = true ;
				greenTransp[ 0 ] = true ;
				blueTransp[ 0 ] = true ;
				
				// Extent is assigned before base.setUp runs, so the base works with the final
				// sizes and extent.
				Extent = extent ;
				   
				base.setUp() ;
			}
			catch( Exception e )
			{
				// Records the original exception, then replaces it with a file-read error carrying
				// Path; every override in this class follows the same pattern.
				Borland.Delphi.Units.System.ExceptionObject = e ;
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEREAD,
										  Path, 0 ) ;
			}
		}
		#endregion

		#region DRAROVEL_LayerPixelUDF.Overrides
		
		protected internal override int GetRawLine( 
			ref byte[] _buffer, 
			[In()] int _offset, 
			[In()] int _linenr, 
			[In()] int _start, 
			[In()] int _bytes 
		)
		{
			try
			{
				// Buffer, offset, line, start and byte count go to the handler unchanged, and its
				// result is returned as is.
				if ( onGetLineHandler != null )
					return onGetLineHandler( ref _buffer, _offset, _linenr, _start, _bytes ) ;
				else
					return 0;
			}
			catch( Exception e )
			{
				Borland.Delphi.Units.System.ExceptionObject = e ;
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEREAD,
										  Path, 0 ) ;
			}
		}

		protected internal override bool ContainsPoint( 
			[In()] TPoint _pt, 
			[In()] double[] _ar 
		)
		{
			bool result = false ;
			try
			{
				// Defaults to true, so without a handler every point is reported as inside; with a
				// handler, its answer decides, and _ar is passed along to it.
				result = true ;
				if ( onGetNativeValueHandler != null )
					result = onGetNativeValueHandler( _pt, _ar ) ;
			}
			catch( Exception e )
			{
				Borland.Delphi.Units.System.ExceptionObject = e ;
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEREAD,
										  Path, 0 ) ;
			}

			return result ;
		}

		protected internal override int GetGridValues( 
			ref float[] _buffer, 
			[In()] int _linenr, 
			[In()] int _startIdx, 
			[In()] int _count 
		)
		{
			int result = 0;

			try
			{
				result = 0;
				if ( _linenr < 0 ||
					 _linenr > FBitHeight )
				{
					// For an out-of-range line, clears the recorded exception instead of throwing.
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
				else if ( onGetNativeLineHandler != null )
					result = onGetNativeLineHandler( ref _buffer, _linenr, _startIdx, _count ) ;
				
			}
			catch( Exception e )
			{
				Borland.Delphi.Units.System.ExceptionObject = e ;
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEREAD,
										  Path, 0 ) ;
			}

			return result;
		}

		#endregion

		#region DRAROVEL_LayerPixelUDF

		static DRAROVEL_LayerPixelUDF(
		)
		{
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerPixelUDF ).TypeHandle ) ;
		}		
		
		/// <summary>
		/// Constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerPixelUDF(
		) : base ()
		{
			// Adds the persistent subtype flag to whatever flags the base constructor set.
			FSubType = FSubType | DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
		   isColorMapping = false;
		}

        public override void Dispose()
        {
            // Repeated calls return early, so base.Dispose runs at most once per instance.
            if (Disposed_) return;

            base.Dispose();

            // The flag is set only after base.Dispose returns.
            Disposed_ = true;
        }
		#endregion

		#region Property accessors

		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public DRAROVEL_OnSetUpEvent get_OnSetUp(
		) {
			return onSetUpHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnSetUp( 
			DRAROVEL_OnSetUpEvent Value
		) {
			// Replaces any previous handler, and null clears it; the other setters behave the same
			// way.
			onSetUpHandler = Value ;
		}

		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public DRAROVEL_OnGetLineEvent get_OnGetLine(
		) {
			return onGetLineHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnGetLine( 
			DRAROVEL_OnGetLineEvent Value
		) {
			onGetLineHandler = Value ;
		}

		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public DRAROVEL_OnGetNativeLineEvent get_OnGetNativeLine(
		) {
			return onGetNativeLineHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnGetNativeLine( 
			DRAROVEL_OnGetNativeLineEvent Value
		) {
			onGetNativeLineHandler = Value ;
		}

		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public DRAROVEL_OnGetNativeValueEvent get_OnGetNativeValue(
		) {
			return onGetNativeValueHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnGetNativeValue( 
			DRAROVEL_OnGetNativeValueEvent Value
		) {
			onGetNativeValueHandler = Value ;
		}
	
		#endregion
		
	}

#endregion

}
