/*
 * Draws a map symbol as one character of a font, configured by a name of the form font:char
 * followed by optional style parts. The constructor splits that name on colons, keeps the first
 * part as the font name, reads the character either literally or as a numeric code, and builds an
 * 8-point font whose style comes from the remaining parts. Measuring and rotating rebuild the font
 * at a point size derived from SizeInPixels and assign it to the Canvas. Draw then writes the
 * character centred on the given point, with an optional Color2 outline beneath the Color1 glyph.
 * A nested factory holds a singleton that creates instances from such a name.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Resources;
    using System.Web;
    using System.Text;

    using Borland.Delphi;
    using Borland.Vcl;
    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;

	/// <summary>
	///  Symbols with character.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisSymbol")]
	public class DRAROVEL_SymbolFont : DRAROVEL_SymbolAbstract,
		IDisposable
		{
			/// <summary>
			/// Replaced rather than changed: a resize or charset change builds a new Font that
			/// keeps the name, style, unit and charset.
			/// </summary>
			internal Font currentFont;
			// private font
			internal Color fontColor;
			// private font color
			internal char symbolChar;
			// private character to draw
			protected internal bool Disposed_;
		
			/// <summary>
			///   Calculate real symbol size.
			/// </summary>
			/// <returns>
			///   Real symbol size in pixels.
			/// </returns>
			internal int CalculateFontSize (
				)
				{
					// Converts the pixel size to twips through the viewer, then to points at 1440
					// twips and 72 points per inch.
					int result;

					// A zero size yields 0, which getRealWidth, getRealHeight and prepareRotate
					// treat as nothing to build or measure.
					if ( SizeInPixels == 0 ) {
						result = 0 ;
					}
					else
					{
						// Multiplying before dividing keeps precision under integer arithmetic;
						// for example, 300 twips gives 300*72/1440 = 15 points.
						int _s = (Viewer as DRAROVEL_Viewer).PixelsToTwips( (int)global::Borland.Delphi.Units.System.TruncToInt64( SizeInPixels ) ) *
								 72 / 1440;
						// Any nonzero size is raised to at least 2 points.
						int _size = Math.Max( 2, _s ) ;
						result = _size ;
					}
					return result;
				}

			/// <inheritdoc />
			protected internal override int getRealWidth (
				)
				{
					// The width is measured with the canvas font, so that font is first rebuilt at
					// the computed size; the result is 0 for a zero size and 1 when there is no
					// canvas.
					int sw = CalculateFontSize();

					if ( ( Canvas != null ) && ( sw != 0 ) ) {
						currentFont = new Font( currentFont.Name, sw, currentFont.Style,
											  currentFont.Unit, currentFont.GdiCharSet, currentFont.GdiVerticalFont ) ;
						Canvas.Font.Assign( currentFont ) ;
					}
					return
						sw == 0            ? 0
						: Canvas != null ? Canvas.TextWidth( global::Borland.Delphi.Units.System.CharToString(symbolChar) )
											: 1 ;
				}

			/// <inheritdoc />
			protected internal override int getRealHeight (
				)
				{
					// Follows the same rules as getRealWidth but measures the text height.
					int sw = CalculateFontSize();

					if ( ( Canvas != null ) && ( sw != 0 ) ) {
						currentFont = new Font( currentFont.Name, sw, currentFont.Style,
											  currentFont.Unit, currentFont.GdiCharSet, currentFont.GdiVerticalFont ) ;
						Canvas.Font.Assign( currentFont ) ;
					}
					return
						sw == 0            ? 0
						: Canvas != null ? Canvas.TextHeight( global::Borland.Delphi.Units.System.CharToString(symbolChar) )
											: 1 ; 
				}

			/// <inheritdoc />
			internal override protected void prepareRotate ( double _angle,
															 bool   _marker
														   )
				{
					double angle ;

					base.prepareRotate( _angle, _marker ) ;

					// Negates the angle and shifts it into the range 0 to 2π; for example, a
					// RadianAngle of π/2 becomes 3π/2.
					angle = -RadianAngle ;
					if ( angle < 0 ) {
							angle = Math.PI*2 + angle ;
					}
					int sw = CalculateFontSize();
					if ( ( Canvas != null ) && ( sw != 0 ) ) {
						currentFont = new Font( currentFont.Name, sw, currentFont.Style,
											  currentFont.Unit, currentFont.GdiCharSet, currentFont.GdiVerticalFont ) ;
						Canvas.Font.Assign( currentFont ) ;
					}
					// Orientation is in tenths of a degree, so 3π/2 gives 270° and a value of
					// 2700; it is set after the sized font has been assigned.
					Canvas.Font.Orientation = (Int32)Math.Round(angle * (180/Math.PI) * 10) ;
				}


			/// <summary>
			/// Standard constructor.
			/// </summary>
			/// <param name="_name">text for symbol (fontname:char)</param>
			public DRAROVEL_SymbolFont (
				string _name
			) : base( _name ) {
				Bootstrap.RuntimeInitializer.Initialize();

				String fname ;
				Int32    i   = default( Int32 ) ;
				Int32    cnt = default( Int32 ) ;
				DRAROVEL_Tokenizer tok = default(DRAROVEL_Tokenizer);
				String rst = null ;
				String pname ;
				object obj ;

				// An empty name falls back to a default taken from the resource strings.
				if ( GisDefs.IsStringEmpty(_name) ) {
					fname = Strings.ResourceStrings.ResolveString( 36892 );
				}
				else {
					fname = _name;
				}
				tok = new DRAROVEL_Tokenizer();
				try {
					tok.Execute( fname, new char[] { ':' }, true );
					// The first token is the font name; with no tokens, rst stays null.
					if ( tok.Result.Count >= 1 ) {
						rst = tok.Result[0] ;
					}
					if ( tok.Result.Count >= 2 ) {
						string _r = tok.Result[1];
						// A one-character token is used as it stands. Otherwise it is parsed as an
						// integer code; a parse failure is swallowed and leaves symbolChar
						// unchanged.
						if( ( _r?.Length ?? 0 ) == 1  ) {
							symbolChar = tok.Result[1][0];
						} else {
							try {
								symbolChar = CharFromCode( global::Borland.Vcl.Units.SysUtils.StrToInt( tok.Result[1] ) ) ;
							} catch ( Exception ) {
							}
						}
					}
					// Tokens from index 2 onward are joined with a resource-string separator
					// between them but not after the last. For example, "Arial:A:B:I" gives "B",
					// separator, "I".
					pname = "" ;
					i = 2 ;
					cnt = tok.Result.Count - 1 ;
					if ( i <= cnt ) {
						do
						{
							pname=pname+tok.Result[i] ;
							if ( i < ( tok.Result.Count - 1 ) ) {
								pname=pname+Strings.ResourceStrings.ResolveString( 36910 );
							}
							++i ;
						}
						while (!( i > cnt ));
					}
				}
				finally
				{
					// Runs in finally, so the tokenizer is freed through FreeObject even when
					// parsing throws.
					obj = tok ;
					GisDefs.FreeObject( ref obj ) ;
					tok = obj as DRAROVEL_Tokenizer ;
				}
				// The initial size is 8 points; the real size is applied later, when the symbol is
				// measured or rotated.
				currentFont = new Font( rst, 8 ,
									  GisParams.ParamFontStyle( pname , FontStyle.Regular ) );
			}

			/// <summary>
			/// Destructor.
			/// </summary>
			public virtual void Dispose ()
			{
				// The Disposed_ flag makes repeated calls do nothing.
				if ( !Disposed_ ) {
					object obj = currentFont ;
					GisDefs.FreeObject( ref obj ) ;
					currentFont = obj as Font ;
					Disposed_ = true ;
				}
			}

			/// <inheritdoc />
			public override void Draw ( int _x,
										int _y
									  )
			{
				int c  = 0 ;
				// Nothing is drawn when SizeInPixels is below 1.
				if (!( SizeInPixels < 1 ) ) {
					Canvas.Brush.Style = DRAROVEL_BrushStyle.gisBsClear ;
					// The previous text alignment is saved here and restored after drawing.
					int prevalign = Canvas.SetTextAlign( 8 ) ;
					// Rotates the offset (-Width/2, Height/2) by the symbol angle so the glyph
					// centres on the point, then adds LabelOffset; at angle 0 with Width 10 and
					// Height 12, lx = _x - 5 and ly = _y + 6.
					int lx = (Int32)( _x
									  + (Int64)System.Math.Round( ( -Width /2) * CosAngle
																 - ( Height/2) * SinAngle )
									  + LabelOffset.X ) ;
					int ly = (Int32)( _y
									  + (Int64)System.Math.Round( ( -Width /2) * SinAngle
																 + ( Height/2) * CosAngle )
									  + LabelOffset.Y ) ;
					// When the two colours differ, the glyph is first drawn in Color2 at offsets
					// of 1 to c pixels, in four directions or eight on a DC device. The Color1
					// glyph drawn afterwards covers the middle.
					if ( Color1 != Color2 ) {
						if ( (Viewer as DRAROVEL_Viewer).Device == DRAROVEL_Device.gisDeviceDC) {
							// Integer division: 192 ppi gives 2 rings, while anything below 96
							// gives 0, so no outline is drawn.
							c = Canvas.Font.PixelsPerInch / 96 ;
						} else {
							c = 1;
						}
						Canvas.Font.Color = GisDefs.ConvertColor( Color2 ) ;
						Canvas.Pen .Color = GisDefs.ConvertColor( Color2 ) ;
						DRAROVEL_GDI canvas = Canvas;
						int x = lx;
						int x2 = ly;
						string s = global::Borland.Delphi.Units.System.CharToString(symbolChar);
						for ( int k = 1; k <= c; k++ ) {
							canvas.TextOut( x - k, x2, s );
							canvas.TextOut( x + k, x2, s );
							canvas.TextOut( x, x2 - k, s );
							canvas.TextOut( x, x2 + k, s );
							if ( (Viewer as DRAROVEL_Viewer).Device == DRAROVEL_Device.gisDeviceDC ) {
								canvas.TextOut( x - k, x2 - k, s );
								canvas.TextOut( x + k, x2 + k, s );
								canvas.TextOut( x - k, x2 + k, s );
								canvas.TextOut( x + k, x2 - k, s );
							}
						}
					}
					Canvas.Font.Color = GisDefs.ConvertColor( Color1 ) ;
					Canvas.TextOut( lx, ly, global::Borland.Delphi.Units.System.CharToString(symbolChar) ) ;
					Canvas.SetTextAlign( prevalign ) ;
				}
			}

			/// <summary>
			///   Assign symbol charset.
			/// </summary>
			/// <param name="_charset">
			///  charset
			/// </param>
			public void AssignCharset(byte _charset)
			{
				// The font is rebuilt only when the charset actually differs, and it keeps its
				// current size.
				if (currentFont.GdiCharSet != _charset)
					currentFont = new Font(currentFont.Name, (float)currentFont.Size, currentFont.Style, currentFont.Unit, _charset, currentFont.GdiVerticalFont);
			}

			/// <summary>
			/// Font.
			/// </summary>
			[Browsable(false)]
			public Font Font
			{
				get { return currentFont ; }
			}

			/// <summary>
			/// Font color.
			/// </summary>
			[Browsable(false)]
			public Color FontColor
			{
				get { return fontColor ; }
			}

			/// <summary>
			/// Char to draw.
			/// </summary>
			[Browsable(false)]
			public char Char
			{
				get { return symbolChar ; }
			}

			static DRAROVEL_SymbolFont ()
			{
				Bootstrap.RuntimeInitializer.Initialize();

				// Forces the GisSymbol class constructor to run before this class is used.
				RuntimeHelpers.RunClassConstructor(typeof(GisSymbol).TypeHandle);
			}

			/// <summary>
			///   Convert a character code of the default code page to a char.
			/// </summary>
			/// <param name="_code">character code</param>
			/// <returns>converted char</returns>
			private static char CharFromCode (
									  Int32 _code
									 ) {
				char[] UTF16Chars ;
				Byte[] UTF8Bytes  ;
				int    i          ;
				Byte[] src        ;

				// Only the low byte of the code is kept, so 321 becomes 65. That byte is decoded
				// from the default code page through UTF-8 to UTF-16, and the first resulting char
				// is returned.
				src = new Byte[] {(Byte)_code} ;
				UTF8Bytes = System.Text.Encoding.Convert( System.Text.Encoding.Default,
														  System.Text.Encoding.UTF8, 
														  src ) ;
				i = System.Text.Encoding.UTF8.GetCharCount( UTF8Bytes, 0, UTF8Bytes.Length ) ;
				UTF16Chars = new char[ Math.Max( 0, i ) ] ;
				System.Text.Encoding.UTF8.GetChars( UTF8Bytes, 0, UTF8Bytes.Length, UTF16Chars, 0 ) ;
				return UTF16Chars[0] ;
			}

		/// <summary>
		///  Symbols with character.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class SymbolFontFactory : DRAROVEL_SymbolAbstract.ClassReference
		{
			/// <summary>
			///   Singleton of SymbolFontFactory class.
			/// </summary>
			public static SymbolFontFactory Instance434 ;
			/// <summary>
			///  Symbols with character.
			/// </summary>
			public SymbolFontFactory ()
			{
				Bootstrap.RuntimeInitializer.Initialize();

				// Records which type this factory produces and links to the parent class
				// reference.
				FInstanceTypeHandle = typeof( DRAROVEL_SymbolFont ).TypeHandle ;
				FClassParent = DRAROVEL_SymbolAbstract.ClassReference.Instance ;
			}
			/// <summary>
			///   Static initializer creates Singleton of SymbolFontFactory class.
			/// </summary>
			static SymbolFontFactory ()
			{
				Bootstrap.RuntimeInitializer.Initialize();

				// Creates the singleton and then forces DRAROVEL_SymbolFont's static constructor
				// to run.
				Instance434 = new DRAROVEL_SymbolFont.SymbolFontFactory() ;
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_SymbolFont).TypeHandle);
			}

			/// <summary>
			///   Creates the symbol for the given parameters.
			/// </summary>
			/// <param name="_name">parameters</param>
			/// <returns>class instance</returns>
			public virtual object CreateByName (
									   String _name
									 )
			{
				// The parameter string goes to the constructor unchanged, so it follows the same
				// font:char:style parsing.
				return new DRAROVEL_SymbolFont( _name  ) ;
			}

		}
	}
}
