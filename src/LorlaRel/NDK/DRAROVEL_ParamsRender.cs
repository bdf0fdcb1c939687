/*
 * Holds the settings that colour and size a vector shape from a numeric expression, plus a list of
 * chart part queries, and turns a shape into a zone position, a colour, a size or chart values.
 * Each setter first calls prepareParams. When these parameters sit under a section bound to a
 * shape, that call hands out the section's own copy, created on first write, so the change lands
 * there. The setter stores the value and calls Touch only if it differs. Expression and Chart text
 * are compiled into DRAROVEL_SqlQuery objects that this instance owns and frees on replacement and
 * in Dispose. zoneOf places the expression's value among the zones of the main range, else of the
 * Ex range, and ZoneColor and ZoneSize interpolate between that range's start and end settings.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	#pragma warning disable 1591

	/// <summary>
	/// The numeric and colour fields below back the same-named properties; colours are kept as
	/// Borland.Vcl.TColor and converted to and from System.Drawing.Color by GisDefs.ConvertColor on
	/// every read and write.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisParams")]
	public class DRAROVEL_ParamsRender : DRAROVEL_ParamsVector, IDisposable
	{
		/// <summary>
		/// Compiled form of Expression; while it is null, getExpression returns an empty string and
		/// zoneOf returns -1 for every shape.
		/// </summary>
		internal DRAROVEL_SqlQuery ExpressionQuery;
		/// <summary>
		/// Chart text as last accepted by setChart; it stays empty when no colon-separated part
		/// held characters, even though ChartQueries may then still hold placeholder queries.
		/// </summary>
		internal string ChartText;
		/// <summary>
		/// One entry per part of Chart split at ':'; an entry is a DRAROVEL_SqlQuery or null (see
		/// AddChartQuery), and ChartValues returns one value per entry.
		/// </summary>
		internal Borland.Vcl.TList ChartQueries;
		/// <summary>
		/// Main range: values from MinValueStore to MaxValueStore inclusive are split into
		/// |ZonesStore| zones; a ZonesStore of 0 switches the range off and a negative one spaces
		/// the zones logarithmically.
		/// </summary>
		internal double MinValueStore;
		internal double MaxValueStore;
		internal int ZonesStore;
		/// <summary>
		/// Second range, laid out the same way; zoneOf consults it only for values outside the main
		/// range.
		/// </summary>
		internal double MinValueExStore;
		internal double MaxValueExStore;
		internal int ZonesExStore;
		/// <summary>
		/// Size and colour given to shapes whose value falls in neither range or has no value.
		/// </summary>
		internal int SizeDefaultStore;
		internal Borland.Vcl.TColor ColorDefaultStore;
		/// <summary>
		/// Endpoints that ZoneSize and ZoneColor interpolate between for the main range, from
		/// position 0 (first zone) to 1 (last zone).
		/// </summary>
		internal int StartSizeStore;
		internal int EndSizeStore;
		internal Borland.Vcl.TColor StartColorStore;
		internal Borland.Vcl.TColor EndColorStore;
		/// <summary>
		/// The same endpoints for the Ex range.
		/// </summary>
		internal int StartSizeExStore;
		internal int EndSizeExStore;
		internal Borland.Vcl.TColor StartColorExStore;
		internal Borland.Vcl.TColor EndColorExStore;
		internal int RoundStore;

		/// <summary>
		/// Type descriptor that records the type handle and the parent descriptor from
		/// DRAROVEL_ParamsVector; CreateInstance builds a default-constructed
		/// DRAROVEL_ParamsRender.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class RenderClassInfo : VectorTypeInfo
		{
			
			public static RenderClassInfo Instance;
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]			public RenderClassInfo()	: base()
			{   
				FInstanceTypeHandle = typeof( DRAROVEL_ParamsRender  ).TypeHandle;
				FClassParent = DRAROVEL_ParamsVector.VectorTypeInfo.Instance422;
			}
			
			/// <summary>
			/// Builds the singleton Instance, then forces the static constructor of
			/// DRAROVEL_ParamsRender, which in turn runs that of GisParams.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]			static RenderClassInfo()
			{
				Instance = new RenderClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ParamsRender).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			public override Object CreateInstance()
			{
				return new DRAROVEL_ParamsRender ();
			}
		
		}
		

		/// <summary>
		/// Set by Dispose once the owned queries are freed, so a second Dispose call frees nothing.
		/// </summary>
		protected internal bool Disposed_;
		/// <summary>
		/// The text is read back from ExpressionQuery.Query rather than kept separately, so with no
		/// query the result is an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal string getExpression() {
			string result;
			if ( ExpressionQuery!=null ) {
				result = ExpressionQuery.Query;
				} else {
				result = "";
			}
			return result;
		}
		
		/// <summary>
		/// Rebuilds the expression query on the prepared copy only when the text changes. With an
		/// existing query, a different text frees it and compiles a new one unless the text is
		/// empty, so an empty string drops the expression; Touch runs either way. With no query,
		/// empty text changes nothing and skips Touch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setExpression( string _value )
		{
			DRAROVEL_ParamsRender v = prepareParams() as DRAROVEL_ParamsRender;
			
			if ( v.ExpressionQuery!=null ) {
				if ( Borland.Delphi.Units.System.CompareStrings( _value, v.ExpressionQuery.Query ) != 0 ) {
					object o = v.ExpressionQuery;
					// FreeObject takes the reference by ref, and whatever it leaves there is
					// written back into the field before a new query may replace it.
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref o );
					v.ExpressionQuery = o as DRAROVEL_SqlQuery;
					if ( !LorlaRel.NDK.Units.GisDefs.IsStringEmpty(_value) )
						 {
						v.ExpressionQuery = new DRAROVEL_SqlQuery();
						v.ExpressionQuery.Prepare(_value);
					}
					v.Touch();
				}
				} else {
				if ( !LorlaRel.NDK.Units.GisDefs.IsStringEmpty(_value) )
					 {
					v.ExpressionQuery = new DRAROVEL_SqlQuery();
					v.ExpressionQuery.Prepare(_value);
					v.Touch();
				}
			}
		}
		
		/// <summary>
		/// Turns the part collected in a.Sql into one list entry, clears a.Sql for the next part
		/// and returns true only when the part had text. An empty part becomes a query from a
		/// resource string while the list holds fewer than two entries; after that, the early
		/// return still runs the finally block, which appends null. A part whose Prepare throws is
		/// replaced by a query from another resource string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		private static bool AddChartQuery( ref Queries.QueryRecord  a,  DRAROVEL_ParamsRender _params )
		{
			bool result;
			Borland.Vcl.TList v = _params.ChartQueries ;
			// a.Query still holds the previous part's query here; clearing it makes an early
			// return append null instead of adding that query twice.
			a.Query = null;
			try
			{
				if ( LorlaRel.NDK.Units.GisDefs.IsStringEmpty(a.Sql) )
					 {
					result = false;
					// Example: in "a:b::c" the empty part arrives when the list already holds two
					// entries, so it is stored as null and ChartValues reports 1.7e+308 for it.
					if ( v.Count<2 )
						 {
						a.Sql = Strings.ResourceStrings.ResolveString( 39418 );
						} else {
						return result;
					}
				} else {
					result = true;
				}
				a.Query = new DRAROVEL_SqlQuery();
				try
				{
					a.Query.Prepare(a.Sql);
				}
				catch( Exception )
				{
					// If this Prepare also throws, the finally block still appends a.Query before
					// the exception leaves the method.
					a.Query.Prepare(Strings.ResourceStrings.ResolveString( 39424 ));
				}
			}
			finally
			{
				// Runs on every path, including the early return, so each call adds exactly one
				// entry.
				v.Add( a.Query );
				a.Sql = "";
			}
			return result;
		}
		
		/// <summary>
		/// When the text differs from ChartText, frees every old query and the list, then fills a
		/// new list by splitting the text at ':' through AddChartQuery. A trailing part is added
		/// only when non-empty, so "a:" yields one entry while ":a" yields two, the first a
		/// placeholder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setChart( string _value )
		{
			Queries.QueryRecord  a = new Queries.QueryRecord ();
			
			DRAROVEL_ParamsRender v = prepareParams() as DRAROVEL_ParamsRender;
			
			// ChartText is reset to empty when no part had text, so setting such a text again, for
			// example "::", rebuilds the list each time.
			if ( Borland.Delphi.Units.System.CompareStrings( v.ChartText, _value ) != 0 )
				 {
				if ( v.ChartQueries!=null ) {
					for ( int xb = 0, tmp_xb218 = v.ChartQueries.Count - 1; xb <= tmp_xb218; xb++ )
					{
						a.Query = v.ChartQueries[xb] as DRAROVEL_SqlQuery;
						object o_a = a.Query;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref o_a );
						a.Query = o_a as DRAROVEL_SqlQuery;
					}
					object o = v.ChartQueries;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref o );
					v.ChartQueries = o as Borland.Vcl.TList;
				}
				// z becomes true once any part had text and decides whether the text is kept in
				// ChartText.
				bool z = false;
				if ( !LorlaRel.NDK.Units.GisDefs.IsStringEmpty(_value) )
					 {
					v.ChartQueries = new Borland.Vcl.TList();
					a.Sql = "";
					for ( int xb = LorlaRel.NDK.Units.GisDefs.StringFirst(), tmp_xb219 = LorlaRel.NDK.Units.GisDefs.StringLast(_value); xb <= tmp_xb219; xb++ )
					{
						// The bounds come from StringFirst and StringLast, and the character is
						// read at xb - 1 of the .NET string.
						char ch = _value[ xb-1 ];
						if ( ch == ':' ) {
							bool tmp_al45 = AddChartQuery(ref a, v );
							z = z || tmp_al45;
							} else {
							a.Sql = a.Sql + new String( ch , 1);
						}
					}
					// Parts end at ':', so the text after the last colon is flushed here, and only
					// if it has characters.
					if ( (a.Sql == null ? 0 : a.Sql.Length) > 0 )
						 {
						bool tmp_al46 = AddChartQuery(ref a, v );
						z = z || tmp_al46;
					}
				}
				if ( z ) {
					v.ChartText = _value;
					} else {
					v.ChartText = "";
				}
				// Runs whenever the text differed, whatever z is, since the old list was freed.
				v.Touch();
			}
		}
		
		/// <summary>
		/// Same pattern as each numeric setter below. The value is written to the copy returned by
		/// prepareParams, and Touch runs only on a real change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setMinVal( double _value )
		{
			DRAROVEL_ParamsRender v = prepareParams() as DRAROVEL_ParamsRender;
			
			// Exact double comparison: any different value, however close, counts as a change.
			if ( v.MinValueStore != _value )
				 {
				v.MinValueStore = _value;
				v.Touch();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setMaxVal( double _value )
		{
			DRAROVEL_ParamsRender v = prepareParams() as DRAROVEL_ParamsRender;
			
			if ( v.MaxValueStore != _value )
				 {
				v.MaxValueStore = _value;
				v.Touch();
			}
		}
		
		/// <summary>
		/// No range check is applied, so any int is stored; its sign selects the spacing and 0
		/// switches the main range off.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setZones( int _value )
		{
			DRAROVEL_ParamsRender v = prepareParams() as DRAROVEL_ParamsRender;
			
			if ( v.ZonesStore != _value )
				 {
				v.ZonesStore = _value;
				v.Touch();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setMinValEx( double _value )
		{
			DRAROVEL_ParamsRender v = prepareParams() as DRAROVEL_ParamsRender;
			
			if ( v.MinValueExStore != _value )
				 {
				v.MinValueExStore = _value;
				v.Touch();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setMaxValEx( double _value )
		{
			DRAROVEL_ParamsRender v = prepareParams() as DRAROVEL_ParamsRender;
			
			if ( v.MaxValueExStore != _value )
				 {
				v.MaxValueExStore = _value;
				v.Touch();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setZonesEx( int _value )
		{
			DRAROVEL_ParamsRender v = prepareParams() as DRAROVEL_ParamsRender;
			
			if ( v.ZonesExStore != _value )
				 {
				v.ZonesExStore = _value;
				v.Touch();
			}
		}
		
		/// <summary>
		/// Value ZoneSize returns for shapes outside both ranges.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setSizeDefault( int _value )
		{
			DRAROVEL_ParamsRender v = prepareParams() as DRAROVEL_ParamsRender;
			
			if ( v.SizeDefaultStore != _value )
				 {
				v.SizeDefaultStore = _value;
				v.Touch();
			}
		}
		
		/// <summary>
		/// Converts the stored TColor to a System.Drawing.Color on each read; ZoneColor reaches
		/// this through the ColorDefault property.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal Color getColorDefault()
		{
			return LorlaRel.NDK.Units.GisDefs.ConvertColor(ColorDefaultStore);
		}
		
		/// <summary>
		/// The comparison happens after conversion to TColor, so two Colors that convert to the
		/// same TColor count as no change and skip Touch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setColorDefault( Color _value ) {
			DRAROVEL_ParamsRender _self = prepareParams() as DRAROVEL_ParamsRender;
			
			Borland.Vcl.TColor col = LorlaRel.NDK.Units.GisDefs.ConvertColor( _value );
			if ( _self.ColorDefaultStore!=col )
				 {
				_self.ColorDefaultStore = col;
				_self.Touch();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setStartSize( int _value )
		{
			DRAROVEL_ParamsRender v = prepareParams() as DRAROVEL_ParamsRender;
			
			if ( v.StartSizeStore != _value )
				 {
				v.StartSizeStore = _value;
				v.Touch();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setEndSize( int _value )
		{
			DRAROVEL_ParamsRender v = prepareParams() as DRAROVEL_ParamsRender;
			
			if ( v.EndSizeStore != _value )
				 {
				v.EndSizeStore = _value;
				v.Touch();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal Color getStartColor()
		{
			return LorlaRel.NDK.Units.GisDefs.ConvertColor(StartColorStore);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setStartColor( Color _value ) {
			DRAROVEL_ParamsRender _self = prepareParams() as DRAROVEL_ParamsRender;
			
			Borland.Vcl.TColor col = LorlaRel.NDK.Units.GisDefs.ConvertColor( _value );
			if ( _self.StartColorStore!=col )
				 {
				_self.StartColorStore = col;
				_self.Touch();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal Color getEndColor()
		{
			return LorlaRel.NDK.Units.GisDefs.ConvertColor(EndColorStore);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setEndColor( Color _value ) {
			DRAROVEL_ParamsRender _self = prepareParams() as DRAROVEL_ParamsRender;
			
			Borland.Vcl.TColor col = LorlaRel.NDK.Units.GisDefs.ConvertColor( _value );
			if ( _self.EndColorStore!=col )
				 {
				_self.EndColorStore = col;
				_self.Touch();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setStartSizeEx( int _value )
		{
			DRAROVEL_ParamsRender v = prepareParams() as DRAROVEL_ParamsRender;
			
			if ( v.StartSizeExStore != _value )
				 {
				v.StartSizeExStore = _value;
				v.Touch();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setEndSizeEx( int _value )
		{
			DRAROVEL_ParamsRender v = prepareParams() as DRAROVEL_ParamsRender;
			
			if ( v.EndSizeExStore != _value )
				 {
				v.EndSizeExStore = _value;
				v.Touch();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal Color getStartColorEx()
		{
			return LorlaRel.NDK.Units.GisDefs.ConvertColor(StartColorExStore);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setStartColorEx( Color _value ) {
			DRAROVEL_ParamsRender _self = prepareParams() as DRAROVEL_ParamsRender;
			
			Borland.Vcl.TColor col = LorlaRel.NDK.Units.GisDefs.ConvertColor( _value );
			if ( _self.StartColorExStore!=col )
				 {
				_self.StartColorExStore = col;
				_self.Touch();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal Color getEndColorEx()
		{
			return LorlaRel.NDK.Units.GisDefs.ConvertColor(EndColorExStore);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setEndColorEx( Color _value ) {
			DRAROVEL_ParamsRender _self = prepareParams() as DRAROVEL_ParamsRender;
			
			Borland.Vcl.TColor col = LorlaRel.NDK.Units.GisDefs.ConvertColor( _value );
			if ( _self.EndColorExStore!=col )
				 {
				_self.EndColorExStore = col;
				_self.Touch();
			}
		}
		
		/// <summary>
		/// Same pattern; RoundStore is copied by assignInternal and persisted by the ini methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		protected internal void setRound( int _value )
		{
			DRAROVEL_ParamsRender v = prepareParams() as DRAROVEL_ParamsRender;
			
			if ( v.RoundStore != _value )
				 {
				v.RoundStore = _value;
				v.Touch();
			}
		}

		/// <summary>
		/// Where the value of Expression on _shape lies: from 0 in the first of the Zones zones of
		/// MinVal..MaxVal to 1 in the last, or, with _ex set, the same in the ZonesEx zones of
		/// MinValEx..MaxValEx; -1 when it lies in neither or has no value. Negative Zones or
		/// ZonesEx space the zones logarithmically.
		/// </summary>
		private double zoneOf( DRAROVEL_Shape _shape, out bool _ex )
		{
			// _ex starts false so every early return reports the main range.
			_ex = false;
			if ( ( ExpressionQuery == null ) || ( _shape.Layer == null ) )
				return -1;
			// NaN is passed as the fallback for a missing value; NaN fails both comparisons in the
			// static zoneOf, so such shapes get -1 and the default size and colour.
			double v = ExpressionQuery.ParseAsFloat( null, _shape.Layer.bindField, _shape.Layer.getBindedField, _shape, double.NaN, 0 );
			double result = zoneOf( v, MinValueStore, MaxValueStore, ZonesStore );
			// The Ex range is tried only when the main range misses, so a value inside both is
			// always placed in the main one.
			if ( result < 0 ) {
				result = zoneOf( v, MinValueExStore, MaxValueExStore, ZonesExStore );
				_ex = result >= 0;
			}
			return result;
		}

		/// <summary>
		/// Linear example: min 0, max 100, zones 5, value 45 gives t = 0.45, floor(2.25) = 2 and 2
		/// / 4 = 0.5; value 100 gives floor(5), clamped to 4, so 1. Log example: zones -5, min 0,
		/// max 99, value 9 gives t = ln 10 / ln 100 = 0.5, again 0.5.
		/// </summary>
		private static double zoneOf( double _value, double _min, double _max, int _zones )
		{
			// Written so that a NaN value or NaN bound fails the test and yields -1.
			if ( ( _zones == 0 ) || !( ( _value >= _min ) && ( _value <= _max ) ) )
				return -1;
			int n = Math.Abs( _zones );
			// A single zone, or a one-point range where the value must equal min, maps to 0; this
			// also keeps the divisions below from dividing by zero.
			if ( ( n == 1 ) || ( _max == _min ) )
				return 0;
			// The +1 keeps the logarithm's argument at least 1, so the lowest value maps to 0 and
			// the highest to 1.
			double t = ( _zones < 0 ) ? Math.Log( _value - _min + 1 ) / Math.Log( _max - _min + 1 ) : ( _value - _min ) / ( _max - _min );
			// Only a value equal to max reaches t * n == n; Math.Min folds it into the last zone.
			return Math.Min( Math.Floor( t * n ), n - 1 ) / ( n - 1 );
		}

		/// <summary>
		/// Where zone _zone lies in the form of zoneOf, the zones numbered as the legend numbers
		/// them: zone + 1 for those of MinVal..MaxVal, -zone - 1 for those of MinValEx..MaxValEx.
		/// </summary>
		internal double ZoneOf( int _zone )
		{
			// The sign of _zone selects the range, and only the magnitude of the zone count
			// matters. Example: with Zones 5, legend zone 3 gives (3 - 1) / 4 = 0.5, the position
			// zoneOf gives a value in the third zone; with ZonesEx -3, zone -1 gives 0.
			int n = Math.Abs( ( _zone < 0 ) ? ZonesExStore : ZonesStore );
			return ( n > 1 ) ? ( Math.Abs( _zone ) - 1 ) / (double)( n - 1 ) : 0;
		}

		/// <summary>
		/// Colour of _shape's zone (see zoneOf) for the colours marked as rendered.
		/// </summary>
		internal Color RenderColor( DRAROVEL_Shape _shape )
		{
			bool ex;
			// ex from zoneOf selects which pair of colours ZoneColor blends.
			return ZoneColor( zoneOf( _shape, out ex ), ex );
		}

		/// <summary>
		/// Colour of the zone at _t (see zoneOf), of the Ex zones with _ex set: from StartColor to
		/// EndColor, or from StartColorEx to EndColorEx; ColorDefault outside both ranges.
		/// </summary>
		internal Color ZoneColor( double _t, bool _ex )
		{
			if ( _t < 0 )
				return ColorDefault;
			Color a = _ex ? StartColorEx : StartColor;
			Color b = _ex ? EndColorEx : EndColor;
			// Each channel is blended separately and rounded with Math.Round's default
			// round-to-even rule. The three-argument FromArgb makes the colour opaque. Example:
			// from (255,255,255) to (0,128,0) at 0.5 gives 127.5 → 128, 191.5 → 192, 127.5 → 128.
			return Color.FromArgb( (int)Math.Round( a.R + ( b.R - a.R ) * _t ), (int)Math.Round( a.G + ( b.G - a.G ) * _t ),
			                       (int)Math.Round( a.B + ( b.B - a.B ) * _t ) );
		}

		/// <summary>
		/// Size of _shape's zone for the sizes marked as rendered.
		/// </summary>
		internal int RenderSize( DRAROVEL_Shape _shape )
		{
			bool ex;
			return ZoneSize( zoneOf( _shape, out ex ), ex );
		}

		/// <summary>
		/// Size of the zone at _t, as ZoneColor: from StartSize to EndSize, or from StartSizeEx to
		/// EndSizeEx; SizeDefault outside both ranges.
		/// </summary>
		internal int ZoneSize( double _t, bool _ex )
		{
			if ( _t < 0 )
				return SizeDefault;
			// Example: StartSize 1 and EndSize 480 at t = 0.5 give 240.5, which rounds to even,
			// 240; at t = 1 the result is 480.
			return _ex ? (int)Math.Round( StartSizeEx + ( EndSizeEx - StartSizeEx ) * _t ) : (int)Math.Round( StartSize + ( EndSize - StartSize ) * _t );
		}

		/// <summary>
		/// Values of Chart's parts on _shape, in the form of DRAROVEL_ParamsChart.ValuesInternal: a
		/// part without a query or a value is missing (1.7e+308).
		/// </summary>
		internal double[] ChartValues( DRAROVEL_Shape _shape )
		{
			// ChartQueries and _shape.Layer are dereferenced without a check here, so a chart must
			// be set and the shape must belong to a layer before this is called.
			double[] result = new double[ ChartQueries.Count ];
			for ( int i = 0; i < result.Length; i++ ) {
				DRAROVEL_SqlQuery query = ChartQueries[ i ] as DRAROVEL_SqlQuery;
				// Null entries, which come from empty parts past the second, and queries yielding
				// no value both report 1.7e+308.
				result[ i ] = ( query == null ) ? 1.7e+308 : query.ParseAsFloat( null, _shape.Layer.bindField, _shape.Layer.getBindedField, _shape, 1.7e+308, 0 );
			}
			return result;
		}

		/// <summary>
		/// Copy-on-write: when the parent section is bound to a shape, the first write creates a
		/// copy of these parameters and attaches it as renderParams to the section from
		/// ResolveCodePage. Later writes reuse that copy. Otherwise writes go to this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		internal override DRAROVEL_ParamsVector prepareParams()
		{
			DRAROVEL_ParamsVector result;
			if ( Parent!=null && (Parent as DRAROVEL_ParamsSectionVector).shape != null )
				 {
				DRAROVEL_ParamsSectionVector section = ResolveCodePage();
				if ( section.renderParams == null ) {
					result = CreateCopy() as DRAROVEL_ParamsRender;
					result.Parent = section;
					section.renderParams = result as DRAROVEL_ParamsRender;
				} else
					result = section.renderParams;
				} else {
				result = this;
			}
			return result;
		}
		
		/// <summary>
		/// Copies every setting from _source into this instance; a null source means defaults,
		/// taken from a temporary default instance. Expression and Chart go through their setters,
		/// which recompile queries and call Touch on change, while the other fields are written
		/// straight to their stores without Touch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		internal override void assignInternal( MarshalByRefObject _source )
		{
			MarshalByRefObject v;
			if ( _source == null )
				 {
				v = new DRAROVEL_ParamsRender();
				} else {
				v = _source;
			}
			
			try
			{
				if ( v is DRAROVEL_ParamsRender )
					 {
					Expression = (v as DRAROVEL_ParamsRender).Expression;
					Chart = (v as DRAROVEL_ParamsRender).Chart;
					MinValueStore = (v as DRAROVEL_ParamsRender).MinVal;
					MaxValueStore = (v as DRAROVEL_ParamsRender).MaxVal;
					ZonesStore = (v as DRAROVEL_ParamsRender).Zones;
					MinValueExStore = (v as DRAROVEL_ParamsRender).MinValEx;
					MaxValueExStore = (v as DRAROVEL_ParamsRender).MaxValEx;
					ZonesExStore = (v as DRAROVEL_ParamsRender).ZonesEx;
					SizeDefaultStore = (v as DRAROVEL_ParamsRender).SizeDefault;
					// Colours come across as System.Drawing.Color through the source's properties
					// and are converted back to TColor.
					ColorDefaultStore = LorlaRel.NDK.Units.GisDefs.ConvertColor((v as DRAROVEL_ParamsRender).ColorDefault);
					StartSizeStore = (v as DRAROVEL_ParamsRender).StartSize;
					EndSizeStore = (v as DRAROVEL_ParamsRender).EndSize;
					StartColorStore = LorlaRel.NDK.Units.GisDefs.ConvertColor((v as DRAROVEL_ParamsRender).StartColor);
					EndColorStore = LorlaRel.NDK.Units.GisDefs.ConvertColor((v as DRAROVEL_ParamsRender).EndColor);
					StartSizeExStore = (v as DRAROVEL_ParamsRender).StartSizeEx;
					EndSizeExStore = (v as DRAROVEL_ParamsRender).EndSizeEx;
					StartColorExStore = LorlaRel.NDK.Units.GisDefs.ConvertColor((v as DRAROVEL_ParamsRender).StartColorEx);
					EndColorExStore = LorlaRel.NDK.Units.GisDefs.ConvertColor((v as DRAROVEL_ParamsRender).EndColorEx);
					RoundStore = (v as DRAROVEL_ParamsRender).Round;
				}
				// The base part is copied even when the source is not a DRAROVEL_ParamsRender.
				base.assignInternal( v );
			}
			finally
			{
				// Only the temporary default instance differs from _source, so an object passed by
				// the caller is never freed here.
				if ( !Object.Equals( v,  _source ) ) {
					object o = v;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref o );
					v = o as MarshalByRefObject;
				}
			}
		}
		
		/// <summary>
		/// Forces the GisParams unit's class constructor before any instance is created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		static DRAROVEL_ParamsRender()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisParams).TypeHandle);
		}
		
		/// <summary>
		/// Zones and ZonesEx start at 0, so both ranges are off and every shape gets SizeDefault
		/// and ColorDefault until a zone count is set. Colour literals are packed as red | green
		/// &lt;&lt; 8 | blue &lt;&lt; 16 and passed through GisSafeColor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		public DRAROVEL_ParamsRender() : base()
		{
			MinValueStore = 0.0;
			MaxValueStore = 0.0;
			ZonesStore = 0;
			MinValueExStore = 0.0;
			MaxValueExStore = 0.0;
			ZonesExStore = 0;
			SizeDefaultStore = -268435455;
			ColorDefaultStore = (Borland.Vcl.TColor)(249 | (249 << 8) | (249 << 16) | (0 << 24));
			StartSizeStore = 1;
			EndSizeStore = 480;
			// SizeDefaultStore and ColorDefaultStore are each assigned twice in this constructor;
			// the later assignments are the values that remain.
			SizeDefaultStore = 120;
			StartColorStore = LorlaRel.NDK.Units.GisDefs.GisSafeColor((Borland.Vcl.TColor)(255 | (255 << 8) | (255 << 16) | (0 << 24)));
			EndColorStore = LorlaRel.NDK.Units.GisDefs.GisSafeColor((Borland.Vcl.TColor)(0 | (128 << 8) | (0 << 16) | (0 << 24)));
			ColorDefaultStore = LorlaRel.NDK.Units.GisDefs.GisSafeColor((Borland.Vcl.TColor)(0 | (0 << 8) | (128 << 16) | (0 << 24)));
			StartSizeExStore = 1;
			EndSizeExStore = 480;
			StartColorExStore = LorlaRel.NDK.Units.GisDefs.GisSafeColor((Borland.Vcl.TColor)(255 | (0 << 8) | (0 << 16) | (0 << 24)));
			EndColorExStore = LorlaRel.NDK.Units.GisDefs.GisSafeColor((Borland.Vcl.TColor)(255 | (255 << 8) | (255 << 16) | (0 << 24)));
			RoundStore = 0;
		}
		
		/// <summary>
		/// Frees every chart query, then the list, then the expression query, writing back whatever
		/// FreeObject leaves in each field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		public virtual void Dispose()
		{
			if ( !Disposed_ )
				 {
				if ( ChartQueries!=null ) {
					for ( int xb = 0, tmp_xb220 = ChartQueries.Count - 1; xb <= tmp_xb220; xb++ )
					{
						DRAROVEL_SqlQuery q = ChartQueries[xb] as DRAROVEL_SqlQuery;
						object o_q = q;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref o_q );
					}
				}
				object o_list = ChartQueries;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref o_list );
				ChartQueries = o_list as Borland.Vcl.TList;
				object o_expr = ExpressionQuery;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref o_expr );
				ExpressionQuery = o_expr as DRAROVEL_SqlQuery;
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Redirects to the prepared copy first, so assigning into section parameters bound to a
		/// shape fills that shape's copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		public override void Assign( MarshalByRefObject _source )
		{
			DRAROVEL_ParamsRender self = prepareParams() as DRAROVEL_ParamsRender;
			
			self.assignInternal( _source );
		}
		
		/// <summary>
		/// Each key is read with the current value as fallback, so absent keys leave settings
		/// unchanged. Writes go through the properties, hence through prepareParams and Touch on
		/// change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		public override void LoadFromIni( DRAROVEL_Ini  _ini )
		{
			Expression = _ini.ReadString(Strings.ResourceStrings.ResolveString( 38098 ), Expression);
			Chart = _ini.ReadString(Strings.ResourceStrings.ResolveString( 38136 ), Chart);
			MinVal = _ini.ReadFloat(Strings.ResourceStrings.ResolveString( 38164 ), MinVal);
			MaxVal = _ini.ReadFloat(Strings.ResourceStrings.ResolveString( 38194 ), MaxVal);
			Zones = _ini.ReadInteger(Strings.ResourceStrings.ResolveString( 38224 ), Zones);
			MinValEx = _ini.ReadFloat(Strings.ResourceStrings.ResolveString( 38252 ), MinValEx);
			MaxValEx = _ini.ReadFloat(Strings.ResourceStrings.ResolveString( 38286 ), MaxValEx);
			ZonesEx = _ini.ReadInteger(Strings.ResourceStrings.ResolveString( 38320 ), ZonesEx);
			SizeDefault = _ini.ReadInteger(Strings.ResourceStrings.ResolveString( 38352 ), SizeDefault);
			ColorDefault = _ini.ReadColor(Strings.ResourceStrings.ResolveString( 38392 ), ColorDefault);
			StartSize = _ini.ReadInteger(Strings.ResourceStrings.ResolveString( 38434 ), StartSize);
			EndSize = _ini.ReadInteger(Strings.ResourceStrings.ResolveString( 38470 ), EndSize);
			StartColor = _ini.ReadColor(Strings.ResourceStrings.ResolveString( 38502 ), StartColor);
			EndColor = _ini.ReadColor(Strings.ResourceStrings.ResolveString( 38540 ), EndColor);
			StartSizeEx = _ini.ReadInteger(Strings.ResourceStrings.ResolveString( 38574 ), StartSizeEx);
			EndSizeEx = _ini.ReadInteger(Strings.ResourceStrings.ResolveString( 38614 ), EndSizeEx);
			StartColorEx = _ini.ReadColor(Strings.ResourceStrings.ResolveString( 38650 ), StartColorEx);
			EndColorEx = _ini.ReadColor(Strings.ResourceStrings.ResolveString( 38692 ), EndColorEx);
			Round = _ini.ReadInteger(Strings.ResourceStrings.ResolveString( 38730 ), Round);
		}
		
		/// <summary>
		/// A freshly built default instance supplies the default value passed with each setting;
		/// the finally block frees it even if a write throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]		public override void SaveToIni( DRAROVEL_Ini  _ini )
		{
			DRAROVEL_ParamsRender df = new DRAROVEL_ParamsRender();
			
			try
			{
				_ini.WriteString(Strings.ResourceStrings.ResolveString( 38758 ), Expression, df.Expression);
				_ini.WriteString(Strings.ResourceStrings.ResolveString( 38796 ), Chart, df.Chart);
				_ini.WriteFloat(Strings.ResourceStrings.ResolveString( 38824 ), MinVal, df.MinVal);
				_ini.WriteFloat(Strings.ResourceStrings.ResolveString( 38854 ), MaxVal, df.MaxVal);
				_ini.WriteInteger(Strings.ResourceStrings.ResolveString( 38884 ), Zones, df.Zones);
				_ini.WriteFloat(Strings.ResourceStrings.ResolveString( 38912 ), MinValEx, df.MinValEx);
				_ini.WriteFloat(Strings.ResourceStrings.ResolveString( 38946 ), MaxValEx, df.MaxValEx);
				_ini.WriteInteger(Strings.ResourceStrings.ResolveString( 38980 ), ZonesEx, df.ZonesEx);
				_ini.WriteInteger(Strings.ResourceStrings.ResolveString( 39012 ), SizeDefault, df.SizeDefault);
				_ini.WriteColor(Strings.ResourceStrings.ResolveString( 39052 ), ColorDefault, df.ColorDefault);
				_ini.WriteInteger(Strings.ResourceStrings.ResolveString( 39094 ), StartSize, df.StartSize);
				_ini.WriteInteger(Strings.ResourceStrings.ResolveString( 39130 ), EndSize, df.EndSize);
				_ini.WriteColor(Strings.ResourceStrings.ResolveString( 39162 ), StartColor, df.StartColor);
				_ini.WriteColor(Strings.ResourceStrings.ResolveString( 39200 ), EndColor, df.EndColor);
				_ini.WriteInteger(Strings.ResourceStrings.ResolveString( 39234 ), StartSizeEx, df.StartSizeEx);
				_ini.WriteInteger(Strings.ResourceStrings.ResolveString( 39274 ), EndSizeEx, df.EndSizeEx);
				_ini.WriteColor(Strings.ResourceStrings.ResolveString( 39310 ), StartColorEx, df.StartColorEx);
				_ini.WriteColor(Strings.ResourceStrings.ResolveString( 39352 ), EndColorEx, df.EndColorEx);
				_ini.WriteInteger(Strings.ResourceStrings.ResolveString( 39390 ), Round, df.Round);
			}
			finally
			{
				object o_df = df;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref o_df );
				df = o_df as DRAROVEL_ParamsRender;
			}
		}
		

		[Browsable(false)]		public string Expression {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return getExpression();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setExpression(value);
			}
		}
		
		/// <summary>
		/// Exposes the owned query itself; this instance frees it when the expression is replaced
		/// and in Dispose.
		/// </summary>
		[Browsable(false)]		public DRAROVEL_SqlQuery ExpressionObj {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return ExpressionQuery;
			}
		}
		
		/// <summary>
		/// Exposes the owned list; its entries may be null, and this instance frees them and the
		/// list when Chart is replaced and in Dispose.
		/// </summary>
		[Browsable(false)]		public Borland.Vcl.TList ChartObj {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return ChartQueries;
			}
		}
		
		/// <summary>
		/// Returns ChartText, which is empty when setChart found no part with text.
		/// </summary>
		[Browsable(false)]		public string Chart {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return ChartText;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setChart(value);
			}
		}
		
		/// <summary>
		/// Like every property below, the getter reads this instance's store, while the setter may
		/// write to the copy returned by prepareParams.
		/// </summary>
		[Browsable(false)]		public double MinVal {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return MinValueStore;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setMinVal(value);
			}
		}
		
		[Browsable(false)]		public double MaxVal {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return MaxValueStore;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setMaxVal(value);
			}
		}
		
		[Browsable(false)]		public int Zones {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return ZonesStore;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setZones(value);
			}
		}
		
		[Browsable(false)]		public double MinValEx {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return MinValueExStore;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setMinValEx(value);
			}
		}
		
		[Browsable(false)]		public double MaxValEx {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return MaxValueExStore;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setMaxValEx(value);
			}
		}
		
		[Browsable(false)]		public int ZonesEx {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return ZonesExStore;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setZonesEx(value);
			}
		}
		
		[Browsable(false)]		public int SizeDefault {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return SizeDefaultStore;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setSizeDefault(value);
			}
		}
		
		[Browsable(false)]		public Color ColorDefault {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return getColorDefault();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setColorDefault(value);
			}
		}
		
		[Browsable(false)]		public int StartSize {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return StartSizeStore;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setStartSize(value);
			}
		}
		
		[Browsable(false)]		public int EndSize {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return EndSizeStore;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setEndSize(value);
			}
		}
		
		[Browsable(false)]		public Color StartColor {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return getStartColor();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setStartColor(value);
			}
		}
		
		[Browsable(false)]		public Color EndColor {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return getEndColor();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setEndColor(value);
			}
		}
		
		[Browsable(false)]		public int StartSizeEx {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return StartSizeExStore;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setStartSizeEx(value);
			}
		}
		
		[Browsable(false)]		public int EndSizeEx {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return EndSizeExStore;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setEndSizeEx(value);
			}
		}
		
		[Browsable(false)]		public Color StartColorEx {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return getStartColorEx();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setStartColorEx(value);
			}
		}
		
		[Browsable(false)]		public Color EndColorEx {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return getEndColorEx();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setEndColorEx(value);
			}
		}
		
		/// <summary>
		/// Only stored, copied and persisted by this class.
		/// </summary>
		[Browsable(false)]		public int Round {
			
			[MethodImpl(MethodImplOptions.NoInlining)]			get {
				return RoundStore;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]			set {
				setRound(value);
			}
		}

	}

	#pragma warning restore 1591
}
