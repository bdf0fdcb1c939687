//=============================================================================
//
//  Description :   DXF Driver
//
//=============================================================================
using System;
using System.Drawing;
using System.IO;


using Borland.Delphi.Units;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	public partial class DRAROVEL_LayerDXF : DRAROVEL_LayerVector
	{
		/// <summary>
		/// Adds an elliptical arc to CurrentShape as a run of two-point segments. The centre is a,
		/// the radii are b and c, the arc starts at angle e and ends at e + f, all in radians.
		/// Every point is passed through TransformPoint and keeps the centre's Z. Each segment adds
		/// both of its endpoints, so inner vertices appear twice. The segment count grows with the
		/// radius b and the sweep, and is limited by the count taken from f − e.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		internal void AddArcSegments([System.Runtime.InteropServices.In] DRAROVEL_Point3D a, [System.Runtime.InteropServices.In] double b, [System.Runtime.InteropServices.In] double c, [System.Runtime.InteropServices.In] double e, [System.Runtime.InteropServices.In] double f)
		{
			double h = 0 ;
			double i = 0 ;
			int l = 0 ;
			int n = 0 ;
			DRAROVEL_Point3D o = default(DRAROVEL_Point3D) ;
			DRAROVEL_Point3D p = default(DRAROVEL_Point3D) ;
			double r = 0 ;
			double s = 0 ;
			double t = 0 ;
			double w = 0 ;
			double x = 0 ;
			double y = 0 ;
			double z = 0 ;
			t = f;
			z = e;
			// w sets the angular step. s = (π/2) / w, and w = max(b/2, 6), so larger radii give
			// finer steps. A step is never coarser than π/12. For example, b = 20 gives w = 10 and
			// s = π/20.
			w = b / 2;
			if ( ( w ) < ( 6 ))
			{
				w = 6;
			}
			// A negative sweep makes the step i negative, so the points run clockwise. r and s
			// stay positive because they are only used to count steps.
			if (t < 0)
			{
				r = -t;
				i = -1.5707963267948966 / w;
			}
			else
			{
				r = t;
				i = 1.5707963267948966 / w;
			}
			s = 1.5707963267948966 / w;
			// f − e is shifted up by 4π and folded into [0, 2π). A fold that lands on exactly 0
			// becomes a full turn, unless f equals e.
			double @as = FloatModulo( f - e + 12.566370614359172, 6.283185307179586 ) ;
			if ( ( @as == 0 ) && ( f !=  e ))
			{
				@as = 6.283185307179586;
			}
			// az allows about 90 steps per full turn. For e = 0 and f = π/2, @as = π/2 and 22.5
			// rounds to 22, because Math.Round rounds halves to even by default.
			long az = (long) ( System.Math.Round( (System.Math.Abs( @as ) / 6.283185307179586 * 90 ) ) ) ;
			// bc is how many whole steps fit in the sweep. The 1E-15 keeps an exact multiple from
			// flooring one step short. For r = π/2 and s = π/20, bc = 10.
			long bc = (long) ( System.Math.Round( (double) (System.Convert.ToInt32( System.Math.Floor( ( r + 1E-15 ) / s ) )) ) ) ;
			long by = System.Math.Min( az, bc ) ;
			l = (int) (by);
			// The count used is the smaller of az and bc, forced into 1..256. A count of zero or
			// less becomes 6.
			if ( l <= 0 )
			{
				l = 6;
			}
			if ( l > 256 )
			{
				l = 256;
			}
			// If the sweep is shorter than one step, a single chord from the start point to the
			// end point is added and l is not used.
			if ( r + 1E-15 <  s )
			{
				o = LorlaRel.NDK.Units.GisDefs.GisPoint3D( b * Borland.Delphi.Units.System.Cos( z ) + a.X, c * Borland.Delphi.Units.System.Sin( z ) + a.Y, a.Z ) ;
				p = LorlaRel.NDK.Units.GisDefs.GisPoint3D( b * Borland.Delphi.Units.System.Cos( z + t ) + a.X, c * Borland.Delphi.Units.System.Sin( z + t ) + a.Y, a.Z ) ;
				CurrentShape.AddPoint3D( TransformPoint( o ) );
				CurrentShape.AddPoint3D( TransformPoint( p ) );
			}
			else
			{
				// x is the sweep left over after l whole steps, which is about 1E-15 when the
				// steps fit exactly. Starting h at z + (x − i)/2 makes the first segment and the
				// last segment each about half a step long. With l = 10 and i = π/20, the segments
				// are 0→π/40, then nine full steps up to 19π/40, then 19π/40→π/2. That is 11
				// segments and 22 points.
				x = r + 1E-15 - s * l;
				y = z + ( x - i ) / 2;
				h = y;
				o = LorlaRel.NDK.Units.GisDefs.GisPoint3D( b * Borland.Delphi.Units.System.Cos( z ) + a.X, c * Borland.Delphi.Units.System.Sin( z ) + a.Y, a.Z ) ;
				p = LorlaRel.NDK.Units.GisDefs.GisPoint3D( b * Borland.Delphi.Units.System.Cos( h + i ) + a.X, c * Borland.Delphi.Units.System.Sin( h + i ) + a.Y, a.Z ) ;
				CurrentShape.AddPoint3D( TransformPoint( o ) );
				CurrentShape.AddPoint3D( TransformPoint( p ) );
				h = h + i;
				// The do-while is entered only when l is at least 2, and it adds l − 1 full-step
				// segments. The pair written after it always ends exactly on z + t.
				n = 1;
				if ( n < l )
				{
					do 
					{
						o = LorlaRel.NDK.Units.GisDefs.GisPoint3D( b * Borland.Delphi.Units.System.Cos( h ) + a.X, c * Borland.Delphi.Units.System.Sin( h ) + a.Y, a.Z ) ;
						p = LorlaRel.NDK.Units.GisDefs.GisPoint3D( b * Borland.Delphi.Units.System.Cos( h + i ) + a.X, c * Borland.Delphi.Units.System.Sin( h + i ) + a.Y, a.Z ) ;
						CurrentShape.AddPoint3D( TransformPoint( o ) );
						CurrentShape.AddPoint3D( TransformPoint( p ) );
						h = h + i;
						n++;
					}
					while ( ! ( n == l ) );
				}
				o = LorlaRel.NDK.Units.GisDefs.GisPoint3D( b * Borland.Delphi.Units.System.Cos( h ) + a.X, c * Borland.Delphi.Units.System.Sin( h ) + a.Y, a.Z ) ;
				p = LorlaRel.NDK.Units.GisDefs.GisPoint3D( b * Borland.Delphi.Units.System.Cos( z + t ) + a.X, c * Borland.Delphi.Units.System.Sin( z + t ) + a.Y, a.Z ) ;
				CurrentShape.AddPoint3D( TransformPoint( o ) );
				CurrentShape.AddPoint3D( TransformPoint( p ) );
			}
		}

		/// <summary>
		/// Sets the colours of CurrentShape from the palette index stored under name a in
		/// ColorIndexes, or from index b when a is not there. It then chains into ApplyLineStyle
		/// and ApplyLineWidth. One call to ApplyColor therefore applies colour, line style and
		/// width together.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		internal void ApplyColor([System.Runtime.InteropServices.In] string a, [System.Runtime.InteropServices.In] int b)
		{
			int i = 0 ;
			int c = 0 ;
			if ( ColorIndexes.Find( a, ref i ) )
			{
				c = System.Convert.ToInt32( ColorIndexes.get_Objects( i ) ) ;
			}
			else
			{
				c = b;
			}
			// An index outside 0..255 has no palette row, so the shape is hidden instead of
			// coloured. Line style and width are still applied after that.
			if ( ( c < 0 ) || ( c >= 256 ) )
			{
				CurrentShape.IsHidden = true;
			}
			else
			{
				TColor e ;
				// Palette row c holds the red, green and blue components, which RGB packs into the
				// value l.
				byte f = (byte) ( LorlaRel.NDK.Units.GisLayerDXF.Palette[c, 0] ) ;
				byte h = (byte) ( LorlaRel.NDK.Units.GisLayerDXF.Palette[c, 1] ) ;
				int l ;
				int v = LorlaRel.NDK.Units.GisLayerDXF.Palette[c, 2] ;
				byte n = (byte) v;
				l = (int) ( Interop.NativeMethods.RGB( f, h, n ) );
				if ( Viewer != null )
				{
					// The viewer background is resolved to a plain RGB value. Its low byte is red,
					// the next byte green and the next blue, matching how l is packed. With no
					// viewer, black is used.
					e = (Borland.Vcl.TColor) ( Borland.Vcl.Units.Graphics.ColorToRGB( (Borland.Vcl.TColor ) ColorTranslator.ToWin32( Viewer.BackColor ) ) ) ;
				}
				else
				{
					e = 0;
				}
				byte o = (byte) ( ((int)e) & 0xFF ) ;
				byte p = (byte) ( ((int)e)>>8 & 0xFF ) ;
				byte r = (byte) ( ((int)e)>>16 & 0xFF ) ;
				// If each channel is within 15 of the background, that channel is XOR-ed with the
				// background channel so the shape stays visible. For example, (250,250,250) on a
				// white background becomes (5,5,5).
				if ( ( System.Math.Abs( o - f ) < 16 ) && ( System.Math.Abs( p - h ) < 16 ) && ( System.Math.Abs( r - n ) < 16 ) )
				{
					l = (int) ( Interop.NativeMethods.RGB( (byte) ( (f) ^ ((uint) o) ), (byte) ( (h) ^ ((uint) p) ), (byte) ( (n) ^ ((uint) r) ) ) );
				}
				// Arcs take the colour as their line colour. Polygons take it as outline and fill.
				// Every other shape takes it as marker and label colour, and the label font colour
				// goes through GisSafeColor.
				if ( CurrentShape is DRAROVEL_ShapeArc )
				{
					CurrentShape.Params.Line.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor( (Borland.Vcl.TColor) l );
				}
				else
					if ( CurrentShape is DRAROVEL_ShapePolygon )
				{
					// Black polygons keep a black outline but take the viewer background as their
					// fill, or black when there is no viewer.
					if ( l != 0 )
					{
						CurrentShape.Params.Area.OutlineColor = LorlaRel.NDK.Units.GisDefs.ConvertColor( (Borland.Vcl.TColor) l );
						CurrentShape.Params.Area.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor( (Borland.Vcl.TColor) l );
					}
					else
					{
						CurrentShape.Params.Area.OutlineColor = LorlaRel.NDK.Units.GisDefs.ConvertColor( (Borland.Vcl.TColor) l );
						if ( Viewer != null )
						{
							CurrentShape.Params.Area.Color = Viewer.BackColor;
						}
						else
						{
							CurrentShape.Params.Area.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor( (Borland.Vcl.TColor) l );
						}
					}
				}
				else
				{
					CurrentShape.Params.Marker.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor( (Borland.Vcl.TColor) l );
					CurrentShape.Params.Labels.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor( (Borland.Vcl.TColor) l );
					CurrentShape.Params.Labels.FontColor = LorlaRel.NDK.Units.GisDefs.ConvertColor( LorlaRel.NDK.Units.GisDefs.GisSafeColor( (Borland.Vcl.TColor) l ) );
				}
				// This always resets the line style to solid. For arcs, the ApplyLineStyle call
				// below may replace it.
				CurrentShape.Params.Line.Style = DRAROVEL_PenStyle.gisPsSolid;
			}
			ApplyLineStyle(a);
		}
		
		/// <summary>
		/// Maps the style stored under name a to a pen style. LineStyleNames is searched first and
		/// BrushStyles second. Codes 0 to 4 map to solid, dash, dash-dot, dash-dot-dot and dot. Any
		/// other code, or a name found in neither list, gives solid. Only arcs (line style) and
		/// polygons (outline style) are changed, and the width is applied next.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		internal void ApplyLineStyle([System.Runtime.InteropServices.In] string a)
		{
			int b = 0 ;
			DRAROVEL_PenStyle c = default(DRAROVEL_PenStyle) ;
			int e = 0 ;
			if ( LineStyleNames.Find( a, ref e ) )
			{
				b = System.Convert.ToInt32( LineStyleNames.get_Objects( e ) ) ;
			}
			else
				if ( BrushStyles.Find( a, ref e ) )
			{
				b = System.Convert.ToInt32( BrushStyles.get_Objects( e ) ) ;
			}
			else
			{
				b = 0;
			}
			switch ( b )
			{
				case 0 : c = DRAROVEL_PenStyle.gisPsSolid;
					break;
				case 1 : c = DRAROVEL_PenStyle.gisPsDash;
					break;
				case 2 : c = DRAROVEL_PenStyle.gisPsDashDot;
					break;
				case 3 : c = DRAROVEL_PenStyle.gisPsDashDotDot;
					break;
				case 4 : c = DRAROVEL_PenStyle.gisPsDot;
					break;
				default : c = DRAROVEL_PenStyle.gisPsSolid;
					break;
			}
			if ( CurrentShape is DRAROVEL_ShapeArc )
			{
				CurrentShape.Params.Line.Style = c;
			}
			else
				if ( CurrentShape is DRAROVEL_ShapePolygon )
			{
				CurrentShape.Params.Area.OutlineStyle = c;
			}
			ApplyLineWidth(a);
		}
		
		/// <summary>
		/// Sets the width from the number stored under name a in BrushStyles. The width defaults to
		/// 1, and a stored 0 is also raised to 1. The same BrushStyles entry can therefore serve as
		/// a style code in ApplyLineStyle and as a width here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		internal void ApplyLineWidth([System.Runtime.InteropServices.In] string a)
		{
			int b = 1 ;
			int c = 0 ;
			if ( BrushStyles.Find( a, ref c ) )
			{
				b = System.Convert.ToInt32( BrushStyles.get_Objects( c ) ) ;
			}
			if ( b == 0 )
			{
				b = 1;
			}
			if ( CurrentShape is DRAROVEL_ShapeArc )
			{
				CurrentShape.Params.Line.Width = b;
			}
			else
				if ( CurrentShape is DRAROVEL_ShapePolygon )
			{
				CurrentShape.Params.Area.OutlineWidth = b;
			}
		}
		
		/// <summary>
		/// Returns a unchanged; the numeric arguments have no effect on the result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		internal string KeepText([System.Runtime.InteropServices.In] string a, [System.Runtime.InteropServices.In] params double[] _tab)
		{
			return a;
		}
		
		/// <summary>
		/// Reads one code/value pair from the stream. The code goes into FormatVersion and the
		/// value into CurrentValue. Progress counters are then updated, and the viewer's busy
		/// callback may be called.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		internal void ReadGroupValue()
		{
			App.IdValues.IdHolder a = default(App.IdValues.IdHolder) ;
			int b = 0 ;
			int c = 0 ;
			int e = 0 ;
			bool f = false ;
			long h = 0 ;
			long i = 0 ;
			long l = 0 ;
			if ( HasHeader )
			{
				// With a header, the code is a short value, and its range decides how the value is
				// read. Numeric ranges are parsed and written back with DotFloatToStr, so
				// CurrentValue always holds text.
				FormatVersion = LorlaRel.NDK.Units.GisDefs.VarToInt32( ReadShortValue( this ) );
				int n ;
				n=FormatVersion;
				if ( ( n >= 10 && n <  60 ) || n == 79  )
				{
					CurrentValue = LorlaRel.NDK.Units.GisDefs.DotFloatToStr( ParseTypedValue( ref a, ReadFixedString( ref a, this ) ) );
				}
				else
					if ( ( n >= 210 && n < 231 ) || ( n >= 258 && n < 261 ) || n == 264 || n == 266 )
				{
					CurrentValue = LorlaRel.NDK.Units.GisDefs.DotFloatToStr( ParseTypedValue( ref a, ReadFixedString( ref a, this ) ) );
				}
				else
					if ( ( ( ( ( n >= 60 && n <  75 ) || n == 90  ) ? 1 : 0 ) != 0 ) || ( ( ( ( ( FormatVersion > 230 && FormatVersion <  370 ) ) ? 1 : 0 ) != 0 ) ) )
				{
					CurrentValue = LorlaRel.NDK.Units.GisDefs.DotFloatToStr( ParseTypedValue( ref a, ReadStringValue( ref a, this ) ) );
				}
				else
				{
					CurrentValue = ReadStringValue( ref a, this );
				}
			}
			else
			{
				// Without a header, the code and the value are each read only while data remains.
				// At end of stream, FormatVersion and CurrentValue keep their previous contents.
				if ( ! AtEnd )
				{
					FormatVersion = ReadIntCode( this );
				}
				if ( ! AtEnd )
				{
					CurrentValue = ReadTrimmedLine( this );
				}
			}
			// ShapeCount becomes the larger of itself and LineNumber, and AuxCounter the larger of
			// itself and the stream position. Both therefore never decrease.
			b = ShapeCount;
			c = LineNumber;
			e = System.Math.Max( b, c );
			ShapeCount = e;
			h = AuxCounter;
			i = DataStream.Position;
			l = System.Math.Max( h, i );
			AuxCounter = (int) ( l );
			// The busy callback receives the position against the stream size whenever ShapeCount
			// is a multiple of 5000, including 0. If ShapeCount does not change between calls, it
			// fires on each call.
			if ( ShapeCount % 5000 == 0 && Viewer != null )
			{
				f = false;
				Viewer.BusyShake( this, AuxCounter, (int) ( DataStream.Size ), ref f );
			}
		}
		
		/// <summary>
		/// Tests whether the last code read equals a. When b is not empty, CurrentValue must also
		/// equal b exactly. With the default empty b, only the code is compared.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		internal bool IsGroupMatch([System.Runtime.InteropServices.In] int a, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue( "")] string b)
		{
			bool c = FormatVersion == a;
			if ( c && Borland.Delphi.Units.System.CompareStrings( b, "" ) != 0 )
			{
				int e = 0 ;
				if ( ! c || Borland.Delphi.Units.System.CompareStrings( CurrentValue, b ) != 0 )
				{
					e = 0;
				}
				else
				{
					e = 1;
				}
				c = e != 0 ;
			}
			return c;
		}
		
		/// <summary>
		/// Writes shape b to stream a as text lines, using a StreamRecord to carry the shape, the
		/// stream and a name. The projection lock is held for the whole write and released in the
		/// finally block, even if a write fails. Shapes that are not points, multipoints, arcs or
		/// polygons write nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		internal void WriteShape([System.Runtime.InteropServices.In] DRAROVEL_BufferedStream a, [System.Runtime.InteropServices.In] DRAROVEL_Shape b)
		{
			Streams.StreamRecord c = default(Streams.StreamRecord) ;
			int f = 0 ;
			int h = 0 ;
			int o = 0 ;
			int r = 0 ;
			int t = 0 ;
			int w = 0 ;
			int x = 0 ;
			DRAROVEL_Point3D i ;
			int e = 0;
			int n = 0;
			int p = 0;
			int q = 0;
			c.Shape = b;
			c.Stream = a;
			c.Shape.Lock( DRAROVEL_Lock.gisLockProjection );
			try
			{
				// The name comes from a field of the shape. If that field is empty, the file name
				// of the layer without its extension is used.
				c.Name = LorlaRel.NDK.Units.GisDefs.VarToString(c.Shape.GetField(Strings.ResourceStrings.ResolveString(350690)));
				if ( Borland.Delphi.Units.System.CompareStrings( c.Name, "" ) == 0 )
				{
					c.Name = LorlaRel.NDK.Units.GisDefs.GetFileNameNoExt( LorlaRel.NDK.Units.GisDefs.GetFileName( c.Shape.Layer.Name ) );
				}
				if ( c.Shape is DRAROVEL_ShapePoint )
				{
					// A point whose named field is not empty is written through WriteText.
					// Otherwise it is written as an entity with X, Y and Z lines. Both forms then
					// get colour and attributes.
					if ( Borland.Vcl.VariantHelper.op_Inequality( c.Shape.GetField( Strings.ResourceStrings.ResolveString(350712) ), Borland.Vcl.VariantHelper.op_Implicit( "" ) ) )
					{
						WriteText( ref c, false );
						WriteLayerName( ref c );
					}
					else
					{
						c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350734) );
						c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350744) );
						WriteLayerName( ref c );
						i = c.Shape.GetPoint3D( 0, 0 ) ;
						c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350758) );
						c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( i.X ) );
						c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350768) );
						c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( i.Y ) );
						c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350778) );
						c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( i.Z ) );
					}
					WriteColor( ref c, c.Shape.Params.Marker.Color, LorlaRel.NDK.Units.GisDefs.VarToString( c.Shape.GetField( Strings.ResourceStrings.ResolveString(350788) ) ) );
					WriteAttributes( this, ref c );
				}
				else
					if ( c.Shape is DRAROVEL_ShapeMultiPoint )
				{
					// Only part 0 is written, one entity per vertex, each with its own layer,
					// colour and attributes. The if guards against an empty part: h is the size
					// minus 1, so a size of 0 writes nothing.
					f = 0;
					h = c.Shape.GetPartSize( 0 ) - 1;
					e = f;
					if ( h >= e )
					{
						h++;
						do 
						{
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350810) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350820) );
							WriteLayerName( ref c );
							WriteColor( ref c, c.Shape.Params.Marker.Color, LorlaRel.NDK.Units.GisDefs.VarToString( c.Shape.GetField( Strings.ResourceStrings.ResolveString(350834) ) ) );
							i = c.Shape.GetPoint3D( 0, e );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350856) );
							c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( i.X ) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350866) );
							c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( i.Y ) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350876) );
							c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( i.Z ) );
							WriteAttributes( this, ref c );
							e ++;
						}
						while ( ! ( e == h ) );
					}
				}
				else
					if ( c.Shape is DRAROVEL_ShapeArc )
				{
					// Each part becomes a header block, followed by one vertex block per point and
					// a closing pair of lines. The three coordinates in the header are always
					// zero, and the attributes go in the header.
					r = 0;
					o = c.Shape.GetNumParts() - 1;
					n = r;
					if ( o >= n )
					{
						o++;
						do 
						{
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350886) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350896) );
							WriteLayerName( ref c );
							WriteColor( ref c, c.Shape.Params.Line.Color, LorlaRel.NDK.Units.GisDefs.VarToString( c.Shape.GetField( Strings.ResourceStrings.ResolveString(350916) ) ) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350938) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350948) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350964) );
							c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( 0 ) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350974) );
							c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( 0 ) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350984) );
							c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( 0 ) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(350994) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351004) );
							WriteAttributes( this, ref c );
							t = 0;
							f = c.Shape.GetPartSize( n ) - 1;
							e = t;
							if ( f >= e )
							{
								f++;
								do 
								{
									c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351020) );
									c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351030) );
									WriteLayerName( ref c );
									c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351046) );
									c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351056) );
									i = c.Shape.GetPoint3D( n, e ) ;
									c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351072) );
									c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( i.X ) );
									c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351082) );
									c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( i.Y ) );
									c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351092) );
									c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( i.Z ) );
									e ++;
								}
								while ( ! ( e == f ) );
							}
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351102) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351112) );
							n ++;
						}
						while ( ! ( n == o ) );
					}
				}
				else
					if ( c.Shape is DRAROVEL_ShapePolygon )
				{
					// Polygon parts are written the same way as arc parts, but coloured with the
					// outline colour. Afterwards, the label text is written once for the whole
					// shape when its label field is not empty.
					w = 0;
					p = c.Shape.GetNumParts() - 1;
					n = w;
					if ( p >= n )
					{
						p++;
						do 
						{
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351128) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351138) );
							WriteLayerName( ref c );
							WriteColor( ref c, c.Shape.Params.Area.OutlineColor, LorlaRel.NDK.Units.GisDefs.VarToString( c.Shape.GetField( Strings.ResourceStrings.ResolveString(351158) ) ) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351180) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351190) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351206) );
							c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( 0 ) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351216) );
							c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( 0 ) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351226) );
							c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( 0 ) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351236) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351246) );
							WriteAttributes( this, ref c );
							x = 0;
							q = c.Shape.GetPartSize( n ) - 1;
							e = x;
							if ( q >= e )
							{
								q++;
								do 
								{
									c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351262) );
									c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351272) );
									WriteLayerName( ref c );
									c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351288) );
									c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351298) );
									i = c.Shape.GetPoint3D( n, e ) ;
									c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351314) );
									c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( i.X ) );
									c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351324) );
									c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( i.Y ) );
									c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351334) );
									c.Stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( i.Z ) );
									e ++;
								}
								while ( ! ( e == q ) );
							}
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351344) );
							c.Stream.WriteLine( Strings.ResourceStrings.ResolveString(351354) );
							n ++;
						}
						while ( ! ( n == p ) );
					}
					if ( Borland.Vcl.VariantHelper.op_Inequality( c.Shape.GetField( c.Shape.Params.Labels.Field ), Borland.Vcl.VariantHelper.op_Implicit( "" ) ) )
					{
						WriteText( ref c, true );
					}
				}
			}
			finally
			{
				c.Shape.Unlock();
			}
		}
		
		/// <summary>
		/// Returns the direction of the vector from (a,b) to (c,e) as an angle in [0, 2π), measured
		/// counter-clockwise from the positive X axis. Points that coincide give 0. For example, a
		/// vector of (−1,−1) gives π + π/4 = 5π/4, and (1,−1) gives 2π − π/4 = 7π/4.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		internal double ComputeAngle([System.Runtime.InteropServices.In] double a, [System.Runtime.InteropServices.In] double b, [System.Runtime.InteropServices.In] double c, [System.Runtime.InteropServices.In] double e)
		{
			double f = c - a;
			double h = e - b;
			double i = Borland.Delphi.Units.System.Sqrt( f * f + h * h ) ;
			double l ;
			if ( i == 0 )
			{
				l = 0;
			}
			else
				if ( f <  0 )
			{
				if ( h <  0 )
				{
					l = 3.141592653589793 + Borland.Vcl.Units.Math.ArcCos( -f / i );
				}
				else
				{
					l = 3.141592653589793 - Borland.Vcl.Units.Math.ArcCos( -f / i );
				}
			}
			else
				if ( h <  0 )
			{
				l = 6.283185307179586 - Borland.Vcl.Units.Math.ArcCos( f / i );
			}
			else
			{
				l = Borland.Vcl.Units.Math.ArcCos( f / i );
			}
			return l;
		}
		
		/// <summary>
		/// Builds one sub-layer for each name in FlagsByName, in list order. Each sub-layer copies
		/// the parent's viewer, params and IgnoreShapeParams, and its Active flag comes from
		/// TestAndMarkFlag. New entries are appended to SubLayers, and anything already in the list
		/// stays there.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		internal void CreateSubLayers()
		{
			int b = 0 ;
			int c = 0 ;
			DRAROVEL_SubLayerVector a;
			int e;
			if ( SubLayers == null )
			{
				SubLayers = new Borland.Vcl.TObjectList();
			}
			e = 0;
			c = FlagsByName.Count - 1;
			b = e;
			if ( c >= b )
			{
				c ++;
				do 
				{
					a = new DRAROVEL_SubLayerVector();
					a.Name = FlagsByName.get_Strings( b );
					a.Caption = FlagsByName.get_Strings( b );
					a.Active = TestAndMarkFlag( FlagsByName.get_Strings( b ) );
					a.Viewer = Viewer;
					a.SupportedShapes = DRAROVEL_ShapeSet.gisShapeTypePoint | DRAROVEL_ShapeSet.gisShapeTypeMultiPoint | DRAROVEL_ShapeSet.gisShapeTypeArc | DRAROVEL_ShapeSet.gisShapeTypePolygon;
					a.SubLayersField = Strings.ResourceStrings.ResolveString(351370);
					a.Params.Assign( Params );
					a.IgnoreShapeParams = IgnoreShapeParams;
					a.ParentLayer = this;
					SubLayers.Add( a);
					AddDefaultFields( a );
					b ++;
				}
				while ( ! ( b == c ) );
			}
		}
		
		/// <summary>
		/// Returns the first sub-layer whose Name equals a exactly. If there are no sub-layers or
		/// none matches, it returns this layer itself, so callers always get a layer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		internal DRAROVEL_LayerVector FindSubLayer([System.Runtime.InteropServices.In] string a)
		{
			int b = 0 ;
			int c = 0 ;
			DRAROVEL_LayerVector e = this;
			if ( SubLayers != null )
			{
				b = 0;
				c = SubLayers.Count - 1;
				int f = b;
				
				if ( c >= f )
				{
					c ++;
					do 
					{
						if ( Borland.Delphi.Units.System.CompareStrings(((DRAROVEL_LayerVector) SubLayers[b]).Name, a ) == 0 )
						{
							e = ((DRAROVEL_LayerVector) SubLayers[b]);
							break;
						}
						b ++;
					}
					while ( ! ( b == c ) );
				}
			}
			return e;
		}
		
	}
}
