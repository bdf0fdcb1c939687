/*
 * Draws a small pie or bar chart onto a GDI canvas from an array of doubles. The first two values
 * seed the bar chart's minimum and maximum, and the values from index 2 up to at most index 10 are
 * the plotted series. DrawChart fills a GdiDrawState with the canvas, centre, size and values,
 * then runs a setup pass for the chosen style. It then loops over the series, picking a brush from
 * ChartColorTable and handing each value to DrawPieSlice or DrawBarSlice, which read and update
 * that shared state.
 */
using System;

namespace LorlaRel.NDK
{
	namespace Units
	{

		public sealed class GisChart 
		{
			/// <summary>
			/// Marker colour: a table entry equal to it makes DrawChart use a clear brush instead
			/// of a solid one.
			/// </summary>
			private const Borland.Vcl.TColor ClearColor = (Borland.Vcl.TColor)67606;

			/// <summary>
			/// Nine entries, indexed by series position minus 2, so positions 2 to 10 map to
			/// entries 0 to 8; the Mode cap of 10 in DrawChart keeps the index in range.
			/// </summary>
			public static Borland.Vcl.TColor[] ChartColorTable ;
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]static GisChart(){ChartColorTable= new Borland.Vcl.TColor []{(Borland.Vcl.TColor)((ulong)0xff), (Borland.Vcl.TColor)((ulong)0xff00), (Borland.Vcl.TColor)((ulong)0xff0000), (Borland.Vcl.TColor)((ulong)0xff00ff), (Borland.Vcl.TColor)((ulong)0xffff00), (Borland.Vcl.TColor)((ulong)0x8000), (Borland.Vcl.TColor)((ulong)0xffffff), ((ulong)0x0), ClearColor};
InitializeCharts();}
			/// <summary>
			/// Draws the wedge for Coefficients[index] as its share of the positive total in
			/// Opacity, starting at the running angle Offset. Offset and ControlPoint advance only
			/// when a wedge is drawn, so the angle of a skipped wedge is carried into the next one.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static void DrawPieSlice([System.Runtime.InteropServices.In]ref GdiDrawModels.GdiDrawState state,[System.Runtime.InteropServices.In]int index){
double angle;
Borland.Vcl.TPoint point;
// Nothing is drawn when the total is zero or the value is not positive.
if ( !( state. Opacity != 0.0 && state. Coefficients[  index ] > 0.0 ) ) {
 return ;
}
// Example: values 1, 1, 2 give a total of 4, so the first wedge runs from -π/2 to -π/2 + 0.25·2π =
// 0.
angle = ( state. Offset + state. Coefficients[  index ] / state. Opacity * 2 * Math.PI );
// The last series value (index equal to Mode) ends exactly on the precomputed start point, so
// rounding cannot leave a gap where the circle closes.
if ( index != state. Mode ) {
point = Borland.Vcl.Units.Types.Point( (int)(( state. StartPoint.X + (long)System.Math.Round( state. Gap * System.Math.Cos( angle ) ) )), (int)(( state. StartPoint.Y + (long)System.Math.Round( state. Gap * System.Math.Sin( angle ) ) )) );
} else {
point = state. EndPoint;
}
// A wedge whose rounded end point equals the previous one is skipped unless it covers at least
// half the total, so a single value filling the whole circle is still drawn.
if ( point.X != state. ControlPoint.X || point.Y != state. ControlPoint.Y || !( state. Coefficients[  index ] / state. Opacity < 0.5 ) ) {
state. Gdi.Pie( state. StartPoint.X, state. StartPoint.Y, state. Gap, state. Offset + ( Math.PI / 2 ), angle + ( Math.PI / 2 ) );
state. Offset = angle ;
state. ControlPoint = point ;
}
}

			/// <summary>
			/// Draws one bar as a four-point polygon. Its height is the value's share of the span
			/// in Angle, scaled to Gap. The column number places it Width + Height pixels after the
			/// previous bar, on the baseline at EndPoint.Y.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static void DrawBarSlice([System.Runtime.InteropServices.In]ref GdiDrawModels.GdiDrawState state,[System.Runtime.InteropServices.In]int index,[System.Runtime.InteropServices.In]int column){
int left,bottom,right,top;
int length;
// Reads the value at state.Thickness, the loop position DrawChart sets before the call; a negative
// value gives a negative length, so the bar extends below the baseline.
length = (int)(( (long)System.Math.Round( state. Coefficients[  state. Thickness ] / state. Angle * state. Gap ) ));
left = state. EndPoint.X + column * ( state. Width + state. Height );
right = left + state. Width;
bottom = state. EndPoint.Y;
top = bottom - length;
state. Gdi.Polygon( new Borland.Vcl.TPoint[]{
Borland.Vcl.Units.Types.Point( left, top )
,
Borland.Vcl.Units.Types.Point( right, top )
,
Borland.Vcl.Units.Types.Point( right, bottom )
,
Borland.Vcl.Units.Types.Point( left, bottom )
} );
}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static void DrawChart([System.Runtime.InteropServices.In]DRAROVEL_GDI _canvas,[System.Runtime.InteropServices.In]Borland.Vcl.TPoint _center,[System.Runtime.InteropServices.In]int _size,[System.Runtime.InteropServices.In]DRAROVEL_ChartStyle _style,[System.Runtime.InteropServices.In   ] params double[] _values){
GdiDrawModels.GdiDrawState state=new GdiDrawModels.GdiDrawState(); state.Coefficients = _values; state.Gap = _size; state.StartPoint = _center; state.Gdi = _canvas;
int column;
int count;
double value;
double maxValue;
double minValue;
// Charts need at least three values; with a null or shorter array nothing is drawn.
if ( ( _values != null ? _values.Length : 0 ) - 1 >= 2 ) {
// Mode is the last series index, capped at 10 so at most nine values are plotted; for example five
// values give Mode 4 and twelve give 10.
if ( ( _values != null ? _values.Length : 0 ) - 1 - 2 > 8 ) {
state.Mode = 10 ;
} else {
state.Mode = ( _values != null ? _values.Length : 0 ) - 1 ;
}
state.Opacity = 0 ;
minValue = state.Coefficients[  0 ];
maxValue = state.Coefficients[  1 ];
state.Gdi.Pen.Color = GisDefs.ConvertColor( GisDefs.GisSafeColor( 0 ) );
state.Gdi.Pen.Width = 1 ;
switch( _style ) {
case DRAROVEL_ChartStyle.gisChartStylePie :
for ( state.Thickness = 2; state.Thickness <= state.Mode; state.Thickness++ ) {
// Values at or above 8.5e+307 count as missing; only positive present values add to the total.
if ( !( state. Coefficients[  state. Thickness ] >= 8.5e+307 ) && state. Coefficients[  state. Thickness ] > 0.0 ) {
state. Opacity = state. Opacity + state. Coefficients[  state. Thickness ];
}
}
// Angle -π/2 puts the first point at (center.X, center.Y − size); EndPoint keeps that point for
// closing the last wedge.
state. Offset = -( Math.PI / 2 );
state. EndPoint.X = (int)(( state. StartPoint.X + (long)System.Math.Round( state. Gap * System.Math.Cos( state. Offset ) ) ));
state. EndPoint.Y = (int)(( state. StartPoint.Y + (long)System.Math.Round( state. Gap * System.Math.Sin( state. Offset ) ) ));
state. ControlPoint = state. EndPoint;
state. Gdi.Pen.Style = DRAROVEL_PenStyle.gisPsSolid;
break;
case DRAROVEL_ChartStyle.gisChartStyleBar :
count = 0 ;
for ( state.Thickness = 2; state.Thickness <= state.Mode; state.Thickness++ ) {
value = state. Coefficients[  state. Thickness ];
// Missing values are skipped; positive values can raise the maximum and the rest can lower the
// minimum.
if ( !( System.Math.Abs( value ) >= 8.5e+307 ) ) {
if ( value > 0.0 ) {
if ( value > maxValue ) {
maxValue = value ;
}
} else if ( value < minValue ) {
minValue = value ;
}
count = count + 1 ;
}
}
// Angle holds the span from the lowest to the highest value, the scale each bar height is divided
// by.
state. Angle = System.Math.Abs( minValue ) + maxValue ;
if ( state. Angle == 0.0 || count == 0 ) {
 return ;
}
// Each of the count slots is Gap/count wide, split into a gap (Height, one fifth of the slot) and
// a bar (Width); for size 100 and four values, Height is 5 and Width is 20.
state. Height = (int)(( (long)System.Math.Round( 1.0 * state. Gap / count / 5 ) ));
state. Width = (int)(( (long)System.Math.Round( 1.0 * state. Gap / count - state. Height ) ));
state. EndPoint.X = state. StartPoint.X - state. Gap / 2 ;
// The baseline sits at the bottom edge of the chart square, raised by the negative minimum's share
// of the size so bars below zero still fit.
state. EndPoint.Y = (int)(( state. StartPoint.Y + state. Gap / 2 + (long)System.Math.Round( minValue / state. Angle * state. Gap ) ));
state. Gdi.Pen.Style = DRAROVEL_PenStyle.gisPsSolid;
// Draws the baseline, extended by one gap beyond each side of the bars.
state. Gdi.MoveTo( state. StartPoint.X - state. Gap / 2 - state. Height, state. EndPoint.Y );
state. Gdi.LineToEx( state. StartPoint.X + state. Gap / 2 + state. Height, state. EndPoint.Y );
// Bars three pixels wide or narrower get no outline.
if ( state. Width > 3 ) {
state. Gdi.Pen.Style = DRAROVEL_PenStyle.gisPsSolid;
} else {
state. Gdi.Pen.Style = DRAROVEL_PenStyle.gisPsClear;
}
break;
}
column = 0 ;
// Colour follows the series position, so a missing value still uses up its colour, while column
// only advances for present values so the bars stay adjacent.
for ( state.Thickness = 2; state.Thickness <= state.Mode; state.Thickness++ ) {
state. Gdi.Brush.Color = GisDefs.ConvertColor( GisDefs.GisSafeColor( ChartColorTable[ state. Thickness - 2 ] ) );
// A ClearColor entry turns off the fill.
if ( ChartColorTable[ state. Thickness - 2 ] == ClearColor ) {
state. Gdi.Brush.Style = DRAROVEL_BrushStyle.gisBsClear;
} else {
state. Gdi.Brush.Style = DRAROVEL_BrushStyle.gisBsSolid;
}
if ( !( state. Coefficients[  state. Thickness ] >= 8.5e+307 ) ) {
switch( _style ) {
case DRAROVEL_ChartStyle.gisChartStylePie :
DrawPieSlice( ref state ,state. Thickness );
break;
case DRAROVEL_ChartStyle.gisChartStyleBar :
DrawBarSlice( ref state ,state. Thickness ,column );
break;
}
column = column + 1 ;
}
}
}
}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static void InitializeCharts(){}
		}
	}
}
