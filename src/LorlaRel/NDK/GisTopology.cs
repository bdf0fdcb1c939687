using System;

namespace LorlaRel.NDK
{
	namespace Units
	{

		/// <summary>
		/// The RELATE patterns use DE-9IM cell order: interior, boundary and exterior of the first
		/// shape against the same three of the second, row by row. So the fifth character is
		/// boundary/boundary, as in "****T" for RELATE_INTERSECT_BOUNDARY_BOUNDARY. T asks for a
		/// non-empty intersection, F for an empty one, * for anything, and 0 or 1 for that
		/// dimension.
		/// </summary>
		public sealed class GisTopology 
		{
			#pragma warning disable 1591
			/// <summary>
			/// Predefined Equality
			/// </summary>
			public const string RELATE_EQUALITY                             = "T*F**FF*";
			/// <summary>
			/// Predefined Disjoint
			/// </summary>
			public const string RELATE_DISJOINT                             = "FF*FF";
			/// <summary>
			/// Predefined Intersect
			/// </summary>
			public const char RELATE_INTERSECT                              = 'T';
			/// <summary>
			/// Predefined Intersect Interior/Boundary
			/// </summary>
			public const string RELATE_INTERSECT1                           = "*T";
			/// <summary>
			/// Predefined Intersect Boundary/Interior
			/// </summary>
			public const string RELATE_INTERSECT2                           = "***T";
			/// <summary>
			/// Predefined Intersect Boundary/Boundary
			/// </summary>
			public const string RELATE_INTERSECT3                           = "****T";
			/// <summary>
			/// Predefined Touch Interior
			/// </summary>
			public const string RELATE_TOUCH_INTERIOR                       = "F**T";
			/// <summary>
			/// Predefined Touch
			/// </summary>
			public const string RELATE_TOUCH                                = "F***T";
			/// <summary>
			/// Predefined Cross
			/// </summary>
			public const string RELATE_CROSS                                = "T*T";
			/// <summary>
			/// Predefined Cross Line
			/// </summary>
			public const char RELATE_CROSS_LINE                             = '0';
			/// <summary>
			/// Predefined Within
			/// </summary>
			public const string RELATE_WITHIN                               = "T*F**F";
			/// <summary>
			/// Predefined Contains
			/// </summary>
			public const string RELATE_CONTAINS                             = "T*****FF";
			/// <summary>
			/// Predefined Overlap
			/// </summary>
			public const string RELATE_OVERLAP                              = "T*T***T";
			/// <summary>
			/// Predefined Overlap Line
			/// </summary>
			public const string RELATE_OVERLAP_LINE                         = "1*T***T";
			/// <summary>
			/// Predefined Line Cross Polygon
			/// </summary>
			public const string RELATE_LINE_CROSS_POLYGON                   = "T*T";
			/// <summary>
			/// Predefined Polygon Crossed by Line
			/// </summary>
			public const string RELATE_POLYGON_CROSSED_BY_LINE              = "T*****T";
			/// <summary>
			/// Predefined Line Cross Line
			/// </summary>
			public const char RELATE_LINE_CROSS_LINE                        = '0';
			/// <summary>
			/// Predefined Line Traverse Polygon
			/// </summary>
			public const string RELATE_LINE_TRAVERS_POLYGON                 = "T**F";
			/// <summary>
			/// Predefined Polygon Traversed by Line
			/// </summary>
			public const string RELATE_POLYGON_TRAVERSED_BY_LINE            = "TF";
			/// <summary>
			/// Predefined Line Cross and Traverse  Polygon
			/// </summary>
			public const string RELATE_LINE_CROSSTRAVERS_POLYGON            = "T*TFF";
			/// <summary>
			/// Predefined Polygon Cross and Traversed by Line
			/// </summary>
			public const string RELATE_POLYGON_CROSSTRAVERSED_BY_LINE       = "TF**F*T";
			/// <summary>
			/// Predefined Intersect Interior/Interior
			/// </summary>
			public const char RELATE_INTERSECT_INTERIOR_INTERIOR            = 'T';
			/// <summary>
			/// Predefined Intersect Interior/Boundary
			/// </summary>
			public const string RELATE_INTERSECT_INTERIOR_BOUNDARY          = "*T";
			/// <summary>
			/// Predefined Intersect Boundary/Interior
			/// </summary>
			public const string RELATE_INTERSECT_BOUNDARY_INTERIOR          = "***T";
			/// <summary>
			/// Predefined RELATE_INTERSECT_BOUNDARY_BOUNDARY
			/// </summary>
			public const string RELATE_INTERSECT_BOUNDARY_BOUNDARY          = "****T";
			/// <summary>
			/// Predefined Touch Boundary/Interior
			/// </summary>
			public const string RELATE_TOUCH_BOUNDARY_INTERIOR              = "F**T";
			/// <summary>
			/// Predefined  Touch Interior/Boundary
			/// </summary>
			public const string RELATE_TOUCH_INTERIOR_BOUNDARY              = "FT";
			/// <summary>
			/// Predefined  Touch Boundary/Boundary
			/// </summary>
			public const string RELATE_TOUCH_BOUNDARY_BOUNDARY              = "F***T";
			/// <summary>
			/// True if contour should be opened, and its intersection should be idenified.
			/// </summary>
			public const bool     CONTOUR_OPENED = true;
			/// <summary>
			/// True if contour should be closed and its intersection should not be idenified.
			/// </summary>
			public const bool     CONTOUR_CLOSED = false;
			#pragma warning restore 1591

			/// <summary>
			/// Static, so a value set through GisTopologyForceShapeFixing holds for every later
			/// reader until set again. It starts as false.
			/// </summary>
			internal static bool forceShapeFixing;
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]static GisTopology(){forceShapeFixing= false ;
InitializeTopology();}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static void GisTopologyForceShapeFixing([System.Runtime.InteropServices.In]bool _mode){forceShapeFixing = _mode ;}

			/// <summary>
			/// Orders NodeRecord items by Weight, smallest first, with equal weights comparing as
			/// 0. Both arguments must be NodeRecord, since anything else becomes null through the
			/// cast and throws on access.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static int CompareByOrderKey(object left,object right){
int result;
if ( (left as Ordering.NodeRecord).Weight > (right as Ordering.NodeRecord).Weight ) {
result = 1;
} else if ( (left as Ordering.NodeRecord).Weight < (right as Ordering.NodeRecord).Weight ) {
result = -1;
} else {
result = 0;
}
return result ;}

			/// <summary>
			/// Orders by absolute SignedArea, largest first, so the sign of the area plays no part.
			/// Example: areas -5 and 3 put -5 first. Both arguments must be ElementMode.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static int CompareByAbsoluteValue(object left,object right){
int result;
if ( System.Math.Abs( (left as Geometry.ElementMode).SignedArea ) < System.Math.Abs( (right as Geometry.ElementMode).SignedArea ) ) {
result = 1;
} else if ( System.Math.Abs( (left as Geometry.ElementMode).SignedArea ) > System.Math.Abs( (right as Geometry.ElementMode).SignedArea ) ) {
result = -1;
} else {
result = 0;
}
return result ;}

			/// <summary>
			/// Orders ElementMode items by Depth, smallest first, with equal depths comparing as 0.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static int CompareByRank(object left,object right){
int result;
if ( (left as Geometry.ElementMode).Depth > (right as Geometry.ElementMode).Depth ) {
result = 1;
} else if ( (left as Geometry.ElementMode).Depth < (right as Geometry.ElementMode).Depth ) {
result = -1;
} else {
result = 0;
}
return result ;}

			/// <summary>
			/// Empty hook run by the static constructor, so calling it again has no effect.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static void InitializeTopology(){}
		}
	}
}
