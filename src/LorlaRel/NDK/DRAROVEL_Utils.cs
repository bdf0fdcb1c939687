/*
 * Presents a set of GIS helper routines as one class of static methods, so callers reach geometry,
 * coordinate, parsing, layer, localization and registry routines through a single type. Most
 * methods pass their arguments unchanged to a static method of another unit, such as GisDefs,
 * GisLayerVector, GisParams or GisCsBase, and return its value. A few convert types on the way,
 * turning System.Drawing.Color, int and byte into the TColor, TValueSign and TFontCharset forms
 * those units take, and converting the results back. Static properties read shared lists and
 * settings from those units on every access, and ForcedRTreePath writes through to GisDefs. Type
 * initialization is chained: the nested metaclass builds its Instance, then forces this class's
 * static constructor, which in turn forces GisUtils to initialize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;

using Borland.Delphi;
using Borland.Vcl;

using LorlaRel.NDK;
using LorlaRel.NDK.Units;



namespace LorlaRel.NDK
{
	/// <summary>
	/// Holds no instance fields, so all of its state lives in the static members of the units it
	/// forwards to. Creating or freeing instances changes nothing that the static methods return.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisUtils")]
	public class DRAROVEL_Utils
	{
		/// <summary>
		/// Metaclass for DRAROVEL_Utils in the VCL class-reference style. Its single Instance is passed
		/// as Self to the class methods below.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class UtilsMetaclass : ComponentClassType
		{
			/// <summary>
			/// Assigned once, by the static constructor below. The runtime runs that constructor
			/// before this field is first read, so readers outside that initialization always see a
			/// ready metaclass.
			/// </summary>
			public static DRAROVEL_Utils.UtilsMetaclass Instance;

			
			/// <summary>
			/// The constructor is public, so more metaclass objects can be built. Each one stores
			/// the same DRAROVEL_Utils type handle as Instance but is a separate object.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public UtilsMetaclass()
			{
				// Ties this metaclass to DRAROVEL_Utils, so the TObjectHelper class queries made
				// through it describe DRAROVEL_Utils.
				FInstanceTypeHandle = typeof(DRAROVEL_Utils).TypeHandle;
			}
				
			

			
			/// <summary>
			/// Runs once per application domain, the first time the metaclass type is touched.
			/// Because it ends by forcing DRAROVEL_Utils's type initializer, which in turn forces
			/// GisUtils's, touching the metaclass alone is enough to initialize all three types.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static UtilsMetaclass()
			{
				Instance = new DRAROVEL_Utils.UtilsMetaclass();
				// Instance is assigned before DRAROVEL_Utils's class constructor is forced to run.
				// Code reached from that initialization therefore already sees a non-null
				// metaclass.
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_Utils).TypeHandle);
			}


			/// <summary>
			/// Declared as returning object, so callers must cast the result to DRAROVEL_Utils.
			/// Being virtual, a derived metaclass may override it to construct a different type.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateUtils()
			{
				object result;
				// Every call makes a new, separate DRAROVEL_Utils instance; nothing is cached or
				// shared.
				result = new DRAROVEL_Utils();
				return result;
			}

		}

		
		/// <summary>
		/// Builds the System.Drawing.Point directly, with no call into GisDefs and no clamping. For
		/// example, Point(3, -4) gives X = 3 and Y = -4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Drawing.Point Point(
			int    _x,
			int    _y
		)
		{
			System.Drawing.Point result;
			result = new System.Drawing.Point(_x, _y);
			return result;
		}

		
		/// <summary>
		/// Rectangle.FromLTRB turns edges into position and size. For example, Rect(10, 20, 110,
		/// 70) gives X = 10, Y = 20, Width = 100 and Height = 50. Bounds are not normalized, so
		/// Rect(10, 0, 5, 0) gives Width = -5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Drawing.Rectangle Rect(
			int    _left,
			int    _top,
			int    _right,
			int    _bottom
		)
		{
			System.Drawing.Rectangle result;
			result = System.Drawing.Rectangle.FromLTRB(_left, _top, _right, _bottom);
			return result;
		}

		
		/// <summary>
		/// Construction goes through GisDefs.GisPoint rather than a constructor here, so whatever
		/// that unit does when it creates points applies. The doubles pass unchanged;
		/// GisPoint(12.5, -3) hands on 12.5 and -3 exactly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Point GisPoint(
			double _x,
			double _y
		)
		{
			DRAROVEL_Point result;
			result = GisDefs.GisPoint(_x, _y);
			return result;
		}

		
		/// <summary>
		/// Takes a fourth value, _m, besides x, y and z, and passes all four to GisDefs.GisPoint3D
		/// in this order. A caller with only three coordinates must still supply _m.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Point3D GisPoint3D(
			double _x,
			double _y,
			double _z,
			double _m
		)
		{
			DRAROVEL_Point3D result;
			result = GisDefs.GisPoint3D(_x, _y, _z, _m);
			return result;
		}

		
		/// <summary>
		/// Pairs with GisPoint2DFrom3D below. Both conversions happen in GisDefs, so how z and _m
		/// are filled in or dropped is decided there, not here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Point3D GisPoint3DFrom2D(
			[In] DRAROVEL_Point _ptg
		)
		{
			DRAROVEL_Point3D result;
			result = GisDefs.GisPoint3DFrom2D(_ptg);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Point GisPoint2DFrom3D(
			[In] DRAROVEL_Point3D _ptg
		)
		{
			DRAROVEL_Point result;
			result = GisDefs.GisPoint2DFrom3D(_ptg);
			return result;
		}

		
		/// <summary>
		/// The extent conversions mirror the point ones. Each takes one extent and returns the
		/// value GisDefs builds from it, with no adjustment in this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Extent3D GisExtent3DFrom2D(
			[In] DRAROVEL_Extent _ext
		)
		{
			DRAROVEL_Extent3D result;
			result = GisDefs.GisExtent3DFrom2D(_ext);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Extent GisExtent2DFrom3D(
			[In] DRAROVEL_Extent3D _ext
		)
		{
			DRAROVEL_Extent result;
			result = GisDefs.GisExtent2DFrom3D(_ext);
			return result;
		}

		
		/// <summary>
		/// Arguments come as xmin, ymin, xmax, ymax: both minimums before both maximums.
		/// GisExtent(0, 0, 10, 5) passes xmin 0, ymin 0, xmax 10 and ymax 5 to GisDefs. Swapped
		/// bounds are not reordered here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Extent GisExtent(
			double _xmin,
			double _ymin,
			double _xmax,
			double _ymax
		)
		{
			DRAROVEL_Extent result;
			result = GisDefs.GisExtent(_xmin, _ymin, _xmax, _ymax);
			return result;
		}

		
		/// <summary>
		/// Follows the 2D pattern with z added: xmin, ymin, zmin, then xmax, ymax, zmax. Following
		/// the 2D habit of putting xmax third here passes it as zmin instead, and nothing in this
		/// class checks the bounds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Extent3D GisExtent3D(
			double _xmin,
			double _ymin,
			double _zmin,
			double _xmax,
			double _ymax,
			double _zmax
		)
		{
			DRAROVEL_Extent3D result;
			result = GisDefs.GisExtent3D(_xmin, _ymin, _zmin, _xmax, _ymax, _zmax);
			return result;
		}

		
		/// <summary>
		/// The 2D and 3D area helpers differ only in the extent type they accept and in the GisDefs
		/// method they call. No unit conversion or rounding is applied to the returned double.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisExtentArea(
			[In] DRAROVEL_Extent    _extent
		)
		{
			double result;
			result = GisDefs.GisExtentArea(_extent);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisExtentArea3D(
			[In] DRAROVEL_Extent3D  _extent
		)
		{
			double result;
			result = GisDefs.GisExtentArea3D(_extent);
			return result;
		}

		
		/// <summary>
		/// Cubature is offered for the 2D extent type too. The result is whatever
		/// GisDefs.GisExtentCubature computes from that extent, so any handling of the absent z
		/// range belongs to that unit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisExtentCubature(
			[In] DRAROVEL_Extent    _extent
		)
		{
			double result;
			result = GisDefs.GisExtentCubature(_extent);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisExtentCubature3D(
			[In] DRAROVEL_Extent3D  _extent
		)
		{
			double result;
			result = GisDefs.GisExtentCubature3D(_extent);
			return result;
		}

		
		/// <summary>
		/// Equality tests for points and extents are delegated, so any tolerance GisDefs applies is
		/// neither visible nor adjustable here. Both arguments keep their positions when passed on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsSamePoint(
			[In] DRAROVEL_Point _ptg1,
			[In] DRAROVEL_Point _ptg2
		)
		{
			bool result;
			result = GisDefs.GisIsSamePoint(_ptg1, _ptg2);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsSamePoint3D(
			[In] DRAROVEL_Point3D   _ptg1,
			[In] DRAROVEL_Point3D   _ptg2
		)
		{
			bool result;
			result = GisDefs.GisIsSamePoint3D(_ptg1, _ptg2);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsSameExtent(
			[In] DRAROVEL_Extent    _extent1,
			[In] DRAROVEL_Extent    _extent2
		)
		{
			bool result;
			result = GisDefs.GisIsSameExtent(_extent1, _extent2);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsSameExtent3D(
			[In] DRAROVEL_Extent3D  _extent1,
			[In] DRAROVEL_Extent3D  _extent2
		)
		{
			bool result;
			result = GisDefs.GisIsSameExtent3D(_extent1, _extent2);
			return result;
		}

		
		/// <summary>
		/// GisIsContainExtent further down is a separate method that calls a different GisDefs
		/// routine; the two names are not aliases in this class. _extent1 and _extent2 are passed
		/// on in the order given, so swapping them here swaps them for GisDefs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisContainExtent(
			[In] DRAROVEL_Extent    _extent1,
			[In] DRAROVEL_Extent    _extent2
		)
		{
			bool result;
			result = GisDefs.GisContainExtent(_extent1, _extent2);
			return result;
		}

		
		/// <summary>
		/// The emptiness tests for 2D and 3D extents each forward a single extent. The rule for
		/// what counts as empty lives in GisDefs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsEmptyExtent(
			[In] DRAROVEL_Extent    _extent
		)
		{
			bool result;
			result = GisDefs.GisIsEmptyExtent(_extent);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsEmptyExtent3D(
			[In] DRAROVEL_Extent3D  _extent
		)
		{
			bool result;
			result = GisDefs.GisIsEmptyExtent3D(_extent);
			return result;
		}

		
		/// <summary>
		/// Each call asks GisDefs for the value afresh; nothing is cached in this class. Calling it
		/// twice simply asks that unit twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Extent GisWholeWorld(
		)
		{
			DRAROVEL_Extent result;
			result = GisDefs.GisWholeWorld();
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Extent3D GisWholeWorld3D(
		)
		{
			DRAROVEL_Extent3D result;
			result = GisDefs.GisWholeWorld3D();
			return result;
		}

		
		/// <summary>
		/// The comparison against the whole-world extent is done inside GisDefs.GisIsWholeWorld, so
		/// this test and GisWholeWorld above stay consistent only through that unit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsWholeWorld(
			[In] DRAROVEL_Extent    _extent
		)
		{
			bool result;
			result = GisDefs.GisIsWholeWorld(_extent);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsWholeWorld3D(
			[In] DRAROVEL_Extent3D  _extent
		)
		{
			bool result;
			result = GisDefs.GisIsWholeWorld3D(_extent);
			return result;
		}

		
		/// <summary>
		/// Like GisWholeWorld, this fetches the value from GisDefs on every call, for both the 2D
		/// and 3D forms.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Extent GisNoWorld(
		)
		{
			DRAROVEL_Extent result;
			result = GisDefs.GisNoWorld();
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Extent3D GisNoWorld3D(
		)
		{
			DRAROVEL_Extent3D result;
			result = GisDefs.GisNoWorld3D();
			return result;
		}

		
		/// <summary>
		/// The test is delegated to GisDefs with the extent passed unchanged. This class does no
		/// comparison of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsNoWorld(
			[In] DRAROVEL_Extent    _extent
		)
		{
			bool result;
			result = GisDefs.GisIsNoWorld(_extent);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsNoWorld3D(
			[In] DRAROVEL_Extent3D  _extent
		)
		{
			bool result;
			result = GisDefs.GisIsNoWorld3D(_extent);
			return result;
		}

		
		/// <summary>
		/// Even this simple comparison is delegated, so handling of equal inputs or NaN follows
		/// GisDefs.GisDMin rather than Math.Min, which is not used here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisDMin(
			double _val1,
			double _val2
		)
		{
			double result;
			result = GisDefs.GisDMin(_val1, _val2);
			return result;
		}

		
		/// <summary>
		/// Mirrors GisDMin: both doubles go to GisDefs.GisDMax in the same order, and its value is
		/// returned as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisDMax(
			double _val1,
			double _val2
		)
		{
			double result;
			result = GisDefs.GisDMax(_val1, _val2);
			return result;
		}

		
		/// <summary>
		/// Combines two extents in GisDefs and returns a new extent value. The 3D form below does
		/// the same for DRAROVEL_Extent3D.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Extent GisMaxExtent(
			[In] DRAROVEL_Extent    _extent1,
			[In] DRAROVEL_Extent    _extent2
		)
		{
			DRAROVEL_Extent result;
			result = GisDefs.GisMaxExtent(_extent1, _extent2);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Extent3D GisMaxExtent3D(
			[In] DRAROVEL_Extent3D  _extent1,
			[In] DRAROVEL_Extent3D  _extent2
		)
		{
			DRAROVEL_Extent3D result;
			result = GisDefs.GisMaxExtent3D(_extent1, _extent2);
			return result;
		}

		
		/// <summary>
		/// Returns only a bool. GisCommonExtent further down returns the extent itself, through a
		/// separate GisDefs call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsCommonExtent(
			[In] DRAROVEL_Extent    _extent1,
			[In] DRAROVEL_Extent    _extent2
		)
		{
			bool result;
			result = GisDefs.GisIsCommonExtent(_extent1, _extent2);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsCommonExtent3D(
			[In] DRAROVEL_Extent3D  _extent1,
			[In] DRAROVEL_Extent3D  _extent2
		)
		{
			bool result;
			result = GisDefs.GisIsCommonExtent3D(_extent1, _extent2);
			return result;
		}
		
		
		/// <summary>
		/// Calls GisDefs.GisIsContainExtent, which is not the same routine that GisContainExtent
		/// above calls. Argument order is kept.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsContainExtent(
			[In] DRAROVEL_Extent    _extent1,
			[In] DRAROVEL_Extent    _extent2
		)
		{
			bool result;
			result = GisDefs.GisIsContainExtent(_extent1, _extent2);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsContainExtent3D(
			[In] DRAROVEL_Extent3D  _extent1,
			[In] DRAROVEL_Extent3D  _extent2
		)
		{
			bool result;
			result = GisDefs.GisIsContainExtent3D(_extent1, _extent2);
			return result;
		}

		
		
		
		/// <summary>
		/// Returns an extent value rather than the true or false answer of GisIsCommonExtent. Both
		/// pass the two extents on in the same order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Extent GisCommonExtent(
			[In] DRAROVEL_Extent    _extent1,
			[In] DRAROVEL_Extent    _extent2
		)
		{
			DRAROVEL_Extent result;
			result = GisDefs.GisCommonExtent(_extent1, _extent2);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Extent3D GisCommonExtent3D(
			[In] DRAROVEL_Extent3D  _extent1,
			[In] DRAROVEL_Extent3D  _extent2
		)
		{
			DRAROVEL_Extent3D result;
			result = GisDefs.GisCommonExtent3D(_extent1, _extent2);
			return result;
		}

		
		/// <summary>
		/// GisLineLength and GisPoint2Point both take two points but call different GisDefs
		/// methods, so nothing shown here makes them interchangeable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisLineLength(
			[In] DRAROVEL_Point _lineA,
			[In] DRAROVEL_Point _lineB
		)
		{
			double result;
			result = GisDefs.GisLineLength(_lineA, _lineB);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisPoint2Point(
			[In] DRAROVEL_Point _ptg1,
			[In] DRAROVEL_Point _ptg2
		)
		{
			double result;
			result = GisDefs.GisPoint2Point(_ptg1, _ptg2);
			return result;
		}

		
		/// <summary>
		/// 3D counterpart of GisPoint2Point. The two DRAROVEL_Point3D values go to
		/// GisDefs.GisPoint2Point3D unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisPoint2Point3D(
			[In] DRAROVEL_Point3D   _ptg1,
			[In] DRAROVEL_Point3D   _ptg2
		)
		{
			double result;
			result = GisDefs.GisPoint2Point3D(_ptg1, _ptg2);
			return result;
		}

		
		
		
		/// <summary>
		/// The segment ends come first and the tested point last. GisLine2Point(a, b, p) passes
		/// exactly (a, b, p), so putting the point first measures from a different line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisLine2Point(
			[In] DRAROVEL_Point _lineA,
			[In] DRAROVEL_Point _lineB,
			[In] DRAROVEL_Point _ptg
		)
		{
			double result;
			result = GisDefs.GisLine2Point(_lineA, _lineB, _ptg);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisLine2Point3D(
			[In] DRAROVEL_Point3D   _lineA,
			[In] DRAROVEL_Point3D   _lineB,
			[In] DRAROVEL_Point3D   _ptg
		)
		{
			double result;
			result = GisDefs.GisLine2Point3D(_lineA, _lineB, _ptg);
			return result;
		}

		
		/// <summary>
		/// The first two points define one line and the last two the other. All four are passed in
		/// that order to GisDefs.GisLine2Line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisLine2Line(
			[In] DRAROVEL_Point _line1A,
			[In] DRAROVEL_Point _line1B,
			[In] DRAROVEL_Point _line2A,
			[In] DRAROVEL_Point _line2B
		)
		{
			double result;
			result = GisDefs.GisLine2Line(_line1A, _line1B, _line2A, _line2B);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisLine2Line3D(
			[In] DRAROVEL_Point3D   _line1A,
			[In] DRAROVEL_Point3D   _line1B,
			[In] DRAROVEL_Point3D   _line2A,
			[In] DRAROVEL_Point3D   _line2B
		)
		{
			double result;
			result = GisDefs.GisLine2Line3D(_line1A, _line1B, _line2A, _line2B);
			return result;
		}

		
		/// <summary>
		/// Returns a new point built by GisDefs from the line ends and _ptg. The inputs are not
		/// modified here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Point GisPointOnLine(
			[In] DRAROVEL_Point _lineA,
			[In] DRAROVEL_Point _lineB,
			[In] DRAROVEL_Point _ptg
		)
		{
			DRAROVEL_Point result;
			result = GisDefs.GisPointOnLine(_lineA, _lineB, _ptg);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Point3D GisPointOnLine3D(
			[In] DRAROVEL_Point3D   _lineA,
			[In] DRAROVEL_Point3D   _lineB,
			[In] DRAROVEL_Point3D   _ptg
		)
		{
			DRAROVEL_Point3D result;
			result = GisDefs.GisPointOnLine3D(_lineA, _lineB, _ptg);
			return result;
		}

		
		/// <summary>
		/// _pt1 and _pt2 are passed in this order, so swapping them here swaps them for
		/// GisDefs.GisPointsDelta. The delta it returns is a DRAROVEL_Point, the same type
		/// GisMovePoint takes as its delta.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Point GisPointsDelta(
			[In] DRAROVEL_Point _pt1,
			[In] DRAROVEL_Point _pt2
		)
		{
			DRAROVEL_Point result;
			result = GisDefs.GisPointsDelta(_pt1, _pt2);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Point3D GisPointsDelta3D(
			[In] DRAROVEL_Point3D   _pt1,
			[In] DRAROVEL_Point3D   _pt2
		)
		{
			DRAROVEL_Point3D result;
			result = GisDefs.GisPointsDelta3D(_pt1, _pt2);
			return result;
		}

		
		/// <summary>
		/// The delta is a point-typed value, so a result of GisPointsDelta can be passed here
		/// directly. The move itself is computed in GisDefs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Point GisMovePoint(
			[In] DRAROVEL_Point _ptg,
			[In] DRAROVEL_Point _delta
		)
		{
			DRAROVEL_Point result;
			result = GisDefs.GisMovePoint(_ptg, _delta);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Point3D GisMovePoint3D(
			[In] DRAROVEL_Point3D   _ptg,
			[In] DRAROVEL_Point3D   _delta
		)
		{
			DRAROVEL_Point3D result;
			result = GisDefs.GisMovePoint3D(_ptg, _delta);
			return result;
		}

		
		/// <summary>
		/// The reference point comes first and the point to scale second. _scale is passed
		/// unchanged, so a value such as 0 or a negative number reaches GisDefs as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Point GisScalePoint(
			[In] DRAROVEL_Point _ref,
			[In] DRAROVEL_Point _ptg,
			double          _scale
		)
		{
			DRAROVEL_Point result;
			result = GisDefs.GisScalePoint(_ref, _ptg, _scale);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Point3D GisScalePoint3D(
			[In] DRAROVEL_Point3D   _ref,
			[In] DRAROVEL_Point3D   _ptg,
			double              _scale
		)
		{
			DRAROVEL_Point3D result;
			result = GisDefs.GisScalePoint3D(_ref, _ptg, _scale);
			return result;
		}

		
		/// <summary>
		/// Rotation is offered only in 2D in this class. _angle goes on unchanged, so it must
		/// already be in whatever unit GisDefs.GisRotatePoint expects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Point GisRotatePoint(
			[In] DRAROVEL_Point _ref,
			[In] DRAROVEL_Point _ptg,
			double          _angle
		)
		{
			DRAROVEL_Point result;
			result = GisDefs.GisRotatePoint(_ref, _ptg, _angle);
			return result;
		}

		
		/// <summary>
		/// The centre is computed in GisDefs from the extent. This class adds no check for empty or
		/// inverted extents.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Point GisCenterPoint(
			[In] DRAROVEL_Extent    _extent
		)
		{
			DRAROVEL_Point result;
			result = GisDefs.GisCenterPoint(_extent);
			return result;
		}

		
		/// <summary>
		/// The angle is passed unchanged, so values such as 7 or -1 are not normalized here before
		/// GisDefs turns them into a compass string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GisRadToCompass(
			double _angle
		)
		{
			string result;
			result = GisDefs.GisRadToCompass(_angle);
			return result;
		}

		
		
		
		
		
		/// <summary>
		/// The four outputs are ref, so C# requires the caller to assign _center, _radius, _start
		/// and _stop before calling. Whatever GisDefs leaves in them is written back to the
		/// caller's variables, and the bool result reports that unit's verdict on the three points.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisCircleFrom3Points(
			[In] DRAROVEL_Point _ptg1,
			[In] DRAROVEL_Point _ptg2,
			[In] DRAROVEL_Point _ptg3,
			ref DRAROVEL_Point  _center,
			ref double      _radius,
			ref double      _start,
			ref double      _stop
		)
		{
			bool result;
			result = GisDefs.GisCircleFrom3Points(_ptg1, _ptg2, _ptg3, ref _center, ref _radius, ref _start, ref _stop);
			return result;
		}

		
		/// <summary>
		/// The result is typed object and tagged as a VCL Variant, so callers must inspect or cast
		/// it. Its runtime type depends on _type, as decided by GisDefs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.Variant]
		public static object GisDefaultField(
			DRAROVEL_FieldType _type
		)
		{
			object result;
			result = GisDefs.GisDefaultField(_type);
			return result;
		}

		
		/// <summary>
		/// GisDefs.GisSafeColor receives the System.Drawing.Color as given. Its result goes back
		/// through GisDefs.ConvertColor, so callers only ever handle System.Drawing.Color.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Drawing.Color GisSafeColor(
			System.Drawing.Color _color
		)
		{
			System.Drawing.Color result;
			result = GisDefs.ConvertColor(GisDefs.GisSafeColor(_color));
			return result;
		}

		
		/// <summary>
		/// Takes no input and returns the directory string reported by GisDefs. Nothing is cached
		/// here, so each call asks again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GisSamplesDataDir(
		)
		{
			string result;
			result = GisDefs.GisSamplesDataDir();
			return result;
		}

		
		/// <summary>
		/// Callers hold the sign as an int, but GisDefs works with TValueSign, so the sign is
		/// narrowed before the call and widened after. The incoming value goes through an sbyte
		/// cast, which in the default unchecked context keeps -1, 0 and 1 but turns 255 into -1 and
		/// 256 into 0. On return, the sbyte is sign-extended, so a sign of -1 comes back as int -1,
		/// not 255.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GisDecodeLatitude(
			[In] double _val,
			ref int     _deg,
			ref int     _min,
			ref int     _sec,
			ref int     _frac,
			ref int     _sign
		)
		{
			Borland.Vcl.TValueSign sign;
			sign = (Borland.Vcl.TValueSign)(sbyte)_sign;
			GisDefs.GisDecodeLatitude(_val, ref _deg, ref _min, ref _sec, ref _frac, ref sign);
			_sign = (sbyte)sign;
		}

		
		/// <summary>
		/// Same sign handling as the overload above, with _prec passed through as the final
		/// argument. _deg, _min, _sec and _frac are ref, so they must be assigned before the call
		/// and afterwards hold what GisDefs wrote.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GisDecodeLatitude(
			[In] double _val,
			ref int     _deg,
			ref int     _min,
			ref int     _sec,
			ref int     _frac,
			ref int     _sign,
			[In] int    _prec
		)
		{
			Borland.Vcl.TValueSign sign;
			sign = (Borland.Vcl.TValueSign)(sbyte)_sign;
			GisDefs.GisDecodeLatitude(_val, ref _deg, ref _min, ref _sec, ref _frac, ref sign, _prec);
			_sign = (sbyte)sign;
		}

		
		/// <summary>
		/// Longitude counterpart of GisDecodeLatitude, with identical sbyte narrowing of _sign on
		/// entry and sign-extending widening on exit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GisDecodeLongitude(
			[In] double _val,
			ref int     _deg,
			ref int     _min,
			ref int     _sec,
			ref int     _frac,
			ref int     _sign
		)
		{
			Borland.Vcl.TValueSign sign;
			sign = (Borland.Vcl.TValueSign)(sbyte)_sign;
			GisDefs.GisDecodeLongitude(_val, ref _deg, ref _min, ref _sec, ref _frac, ref sign);
			_sign = (sbyte)sign;
		}

		
		/// <summary>
		/// Adds _prec to the longitude decoding. Everything else, including the sign round trip
		/// through TValueSign, matches the overload above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GisDecodeLongitude(
			[In] double _val,
			ref int     _deg,
			ref int     _min,
			ref int     _sec,
			ref int     _frac,
			ref int     _sign,
			[In] int    _prec
		)
		{
			Borland.Vcl.TValueSign sign;
			sign = (Borland.Vcl.TValueSign)(sbyte)_sign;
			GisDefs.GisDecodeLongitude(_val, ref _deg, ref _min, ref _sec, ref _frac, ref sign, _prec);
			_sign = (sbyte)sign;
		}

		
		/// <summary>
		/// TMethodAttribute marks these as class methods taking the metaclass first. The Extended
		/// tags describe the Delphi extended type, but the C# values are ordinary 64-bit doubles.
		/// Each overload calls the GisDefs overload with the same number of angle parts.
		/// </summary>
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Extended]
		public static double GisEncodeLatitude(
			UtilsMetaclass                  Self,
			[In] [Extended] double          _deg
		)
		{
			double result;
			result = GisDefs.GisEncodeLatitude(_deg);
			return result;
		}

		
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Extended]
		public static double GisEncodeLatitude(
			UtilsMetaclass                  Self,
			[In] [Extended] double          _deg,
			[In] [Extended] double          _min
		)
		{
			double result;
			result = GisDefs.GisEncodeLatitude(_deg, _min);
			return result;
		}

		
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Extended]
		public static double GisEncodeLatitude(
			UtilsMetaclass                  Self,
			[In] [Extended] double          _deg,
			[In] [Extended] double          _min,
			[In] [Extended] double          _sec
		)
		{
			double result;
			result = GisDefs.GisEncodeLatitude(_deg, _min, _sec);
			return result;
		}

		
		/// <summary>
		/// The int sign is narrowed through sbyte before becoming a TValueSign. In the default
		/// unchecked context, 1 and -1 pass unchanged, while 257 becomes 1 because only the low 8
		/// bits survive.
		/// </summary>
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Extended]
		public static double GisEncodeLatitude(
			UtilsMetaclass                  Self,
			[In] [Extended] double          _deg,
			[In] [Extended] double          _min,
			[In] [Extended] double          _sec,
			[In] int                        _sign
		)
		{
			double result;
			result = GisDefs.GisEncodeLatitude(_deg, _min, _sec, (Borland.Vcl.TValueSign)(sbyte)_sign);
			return result;
		}

		
		/// <summary>
		/// Longitude encoding mirrors the latitude overloads, with one to three angle parts and an
		/// optional sign, each routed to the matching GisDefs.GisEncodeLongitude overload.
		/// </summary>
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Extended]
		public static double GisEncodeLongitude(
			UtilsMetaclass                  Self,
			[In] [Extended] double          _deg
		)
		{
			double result;
			result = GisDefs.GisEncodeLongitude(_deg);
			return result;
		}

		
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Extended]
		public static double GisEncodeLongitude(
			UtilsMetaclass                  Self,
			[In] [Extended] double          _deg,
			[In] [Extended] double          _min
		)
		{
			double result;
			result = GisDefs.GisEncodeLongitude(_deg, _min);
			return result;
		}

		
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Extended]
		public static double GisEncodeLongitude(
			UtilsMetaclass                  Self,
			[In] [Extended] double          _deg,
			[In] [Extended] double          _min,
			[In] [Extended] double          _sec
		)
		{
			double result;
			result = GisDefs.GisEncodeLongitude(_deg, _min, _sec);
			return result;
		}

		
		/// <summary>
		/// Uses the same sbyte narrowing of _sign as the latitude form, so out-of-range ints wrap
		/// rather than fail before reaching GisDefs.
		/// </summary>
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Extended]
		public static double GisEncodeLongitude(
			UtilsMetaclass                  Self,
			[In] [Extended] double          _deg,
			[In] [Extended] double          _min,
			[In] [Extended] double          _sec,
			[In] int                        _sign
		)
		{
			double result;
			result = GisDefs.GisEncodeLongitude(_deg, _min, _sec, (Borland.Vcl.TValueSign)(sbyte)_sign);
			return result;
		}

		
		/// <summary>
		/// Formatting is done entirely in GisDefs. The double passes unchanged, with no longitude
		/// range check here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GisLongitudeToStr(
			double _val
		)
		{
			string result;
			result = GisDefs.GisLongitudeToStr(_val);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GisLatitudeToStr(
			double _val
		)
		{
			string result;
			result = GisDefs.GisLatitudeToStr(_val);
			return result;
		}

		
		/// <summary>
		/// Parsing of _txt, including what happens with empty or malformed text, is left to
		/// GisDefs.GisStrToLongitude. This wrapper neither checks the text nor catches exceptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisStrToLongitude(
			[In] string _txt
		)
		{
			double result;
			result = GisDefs.GisStrToLongitude(_txt);
			return result;
		}

		
		/// <summary>
		/// Latitude parsing follows the same rule: the text goes unchanged to GisDefs, and any
		/// failure it raises reaches the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GisStrToLatitude(
			[In] string _txt
		)
		{
			double result;
			result = GisDefs.GisStrToLatitude(_txt);
			return result;
		}

		
		/// <summary>
		/// From here, point-in-area and line tests go to GisLayerVector rather than GisDefs, so
		/// changing the GisDefs geometry helpers does not change these results.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsPointInsideExtent(
			[In] DRAROVEL_Point     _ptg,
			[In] DRAROVEL_Extent    _extent
		)
		{
			bool result;
			result = GisLayerVector.GisIsPointInsideExtent(_ptg, _extent);
			return result;
		}

		
		/// <summary>
		/// The polygon test is done in GisLayerVector with the point and shape passed unchanged.
		/// How points on the boundary count is decided there.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsPointInsidePolygon(
			[In] DRAROVEL_Point         _ptg,
			[In] DRAROVEL_ShapePolygon  _shape
		)
		{
			bool result;
			result = GisLayerVector.GisIsPointInsidePolygon(_ptg, _shape);
			return result;
		}

		
		/// <summary>
		/// Both lines are passed in order to GisLayerVector, which returns only whether they share
		/// a point. To get the point itself, use GisGetLinesCrossing below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisIsLinesCommonPoint(
			[In] DRAROVEL_Line  _line1,
			[In] DRAROVEL_Line  _line2
		)
		{
			bool result;
			result = GisLayerVector.GisIsLinesCommonPoint(_line1, _line2);
			return result;
		}

		
		/// <summary>
		/// _ptg is ref and receives whatever GisLayerVector writes. This wrapper does not reset it
		/// when the result is false, so check the bool before using _ptg.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GisGetLinesCrossing(
			[In] DRAROVEL_Line  _line1,
			[In] DRAROVEL_Line  _line2,
			ref DRAROVEL_Point  _ptg
		)
		{
			bool result;
			result = GisLayerVector.GisGetLinesCrossing(_line1, _line2, ref _ptg);
			return result;
		}

		
		/// <summary>
		/// Reports whether the runtime class of _interface, or any class above it, has the name
		/// built from _name. It walks the chain with TObjectHelper.ClassType and ClassParent,
		/// asking ClassNameIs at each step. A null _interface returns false without walking. For
		/// example, with an object of class C derived from B derived from A and a name matching B,
		/// the check fails at C and matches at B.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsInherited(
			[In] DRAROVEL_BaseObject    _interface,
			[In] string             _name
		)
		{
			ComponentClassType classType;
			bool result = false;
			object instance;
			string className;
			// The expected name is a resolved resource string followed by the part of _name that
			// CopyStringPart takes, starting one position past GisDefs.StringFirst() and limited
			// to 255 characters.
			className = Strings.ResourceStrings.ResolveString(642164) +
			            Borland.Delphi.Units.System.CopyStringPart(_name, GisDefs.StringFirst() + 1, 255);
			// Holding the argument as a plain object gives the null test and the TObjectHelper
			// calls below a value of type object, whatever the declared type of _interface.
			instance = _interface;
			if (instance != null)
			{
				classType = TObjectHelper.ClassType(instance);
				// After a match the loop still moves classType to the parent, but the !result test
				// ends the loop before that parent is used. The answer is true as soon as any
				// level matches, and false once ClassParent yields null.
				while (classType != null && !result)
				{
					result = TObjectHelper.ClassNameIs(classType, className);
					classType = TObjectHelper.ClassParent(classType);
				}
			}
			return result;
		}

		
		/// <summary>
		/// WKT text, and WKB and GDO values, are all turned into shapes by GisGeometryFactory. The
		/// WKB and GDO inputs are typed object and tagged as Variant, so callers pass whatever
		/// variant form that factory accepts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Shape GisCreateShapeFromWKT(
			[In] string _wkt
		)
		{
			DRAROVEL_Shape result;
			result = GisGeometryFactory.GisCreateShapeFromWKT(_wkt);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Shape GisCreateShapeFromWKB(
			[Borland.Vcl.Variant] object _wkb
		)
		{
			DRAROVEL_Shape result;
			result = GisGeometryFactory.GisCreateShapeFromWKB(_wkb);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Shape GisCreateShapeFromGDO(
			[Borland.Vcl.Variant] object _gdo
		)
		{
			DRAROVEL_Shape result;
			result = GisGeometryFactory.GisCreateShapeFromGDO(_gdo);
			return result;
		}

		
		/// <summary>
		/// GisRegistredLayers decides which layer type to create from _name and _path. The result
		/// is typed as the abstract layer, so callers cast it to reach type-specific members.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_LayerAbstract GisCreateLayer(
			[In] string _name,
			[In] string _path
		)
		{
			DRAROVEL_LayerAbstract result;
			result = GisRegistredLayers.GisCreateLayer(_name, _path);
			return result;
		}

		
		/// <summary>
		/// _mode and _save are passed unchanged. The returned string is built by GisRegistredLayers
		/// from those two values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GisSupportedFiles(
			DRAROVEL_FileTypes  _mode,
			bool            _save
		)
		{
			string result;
			result = GisRegistredLayers.GisSupportedFiles(_mode, _save);
			return result;
		}

		
		/// <summary>
		/// Passes null as the third argument of GisControlLegendWinForm.GisShowLayerProperties, so
		/// no value is given for that parameter. The DialogResult it returns is handed back
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Windows.Forms.DialogResult GisShowLayerProperties(
			[In] DRAROVEL_LayerAbstract _layer,
			[In] DRAROVEL_ControlLegend _legend
		)
		{
			System.Windows.Forms.DialogResult result;
			result = GisControlLegendWinForm.GisShowLayerProperties(_layer, _legend, null);
			return result;
		}

		
		/// <summary>
		/// The charset from GisResource is cast to byte and then widened to int, so the result is
		/// always in the range 0 to 255.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GisLocalizedCharset(
		)
		{
			int result;
			result = (byte)GisResource.GisLocalizedCharset();
			return result;
		}

		
		/// <summary>
		/// Both localization loaders return void and pass _errpath through as well. Any reporting
		/// of load problems therefore happens inside GisResource, not through a return value here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GisLocalizedStringsFromString(
			[In] string _localization,
			[In] string _errpath
		)
		{
			GisResource.GisLocalizedStringsFromString(_localization, _errpath);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GisLocalizedStringsFromFile(
			[In] string _path,
			[In] string _language,
			[In] string _errpath
		)
		{
			GisResource.GisLocalizedStringsFromFile(_path, _language, _errpath);
		}

		
		/// <summary>
		/// Returns the int that GisDefs.GisSystemCodePage reports, asked afresh on every call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GisSystemCodePage(
		)
		{
			int result;
			result = GisDefs.GisSystemCodePage();
			return result;
		}

		
		/// <summary>
		/// A fixed TColor value is converted to System.Drawing.Color through GisDefs.ConvertColor
		/// on each call. The returned Color follows whatever mapping that conversion applies; the
		/// number itself is kept as it stands.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Drawing.Color GIS_RENDER_COLOR(
		)
		{
			System.Drawing.Color result;
			result = GisDefs.ConvertColor((Borland.Vcl.TColor)16382457);
			return result;
		}

		
		/// <summary>
		/// Returns a fixed integer directly, with no call into another unit, so callers get the
		/// same value every time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GIS_RENDER_SIZE(
		)
		{
			int result;
			result = -268435455;
			return result;
		}

		
		/// <summary>
		/// Each GIS_RELATE_ method resolves its own resource string by a fixed numeric id on every
		/// call and returns it, with nothing cached here. The ids differ from method to method, so
		/// changing one id changes only that method's string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_EQUALITY(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642170);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_DISJOINT(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642190);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_INTERSECT(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642204);
			return result;
		}

		
		/// <summary>
		/// INTERSECT1, INTERSECT2 and INTERSECT3 each use a separate id, so they can return
		/// different strings. Do not merge them or reuse an id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_INTERSECT1(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642210);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_INTERSECT2(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642218);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_INTERSECT3(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642230);
			return result;
		}

		
		/// <summary>
		/// The TOUCH and TOUCH_INTERIOR strings come from separate ids, like every other relate
		/// method. Each is resolved again on every call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_TOUCH_INTERIOR(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642244);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_TOUCH(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642256);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_CROSS(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642270);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_CROSS_LINE(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642280);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_WITHIN(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642286);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_CONTAINS(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642302);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_OVERLAP(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642322);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_OVERLAP_LINE(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642340);
			return result;
		}

		
		/// <summary>
		/// The line and polygon relate strings follow the same pattern: one method per id. The
		/// method name is the only link between a caller and its string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_LINE_CROSS_POLYGON(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642358);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_POLYGON_CROSSED_BY_LINE(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642368);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_LINE_CROSS_LINE(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642386);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_LINE_TRAVERS_POLYGON(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642392);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_POLYGON_TRAVERSED_BY_LINE(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642404);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_LINE_CROSSTRAVERS_POLYGON(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642412);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_POLYGON_CROSSTRAVERSED_BY_LINE(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642426);
			return result;
		}

		
		/// <summary>
		/// The four INTERSECT_ interior and boundary variants and the three TOUCH_ variants below
		/// use their own ids. A call for one never returns another's string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_INTERSECT_INTERIOR_INTERIOR(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642444);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_INTERSECT_INTERIOR_BOUNDARY(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642450);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_INTERSECT_BOUNDARY_INTERIOR(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642458);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_INTERSECT_BOUNDARY_BOUNDARY(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642470);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_TOUCH_BOUNDARY_INTERIOR(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642484);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_TOUCH_INTERIOR_BOUNDARY(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642496);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GIS_RELATE_TOUCH_BOUNDARY_BOUNDARY(
		)
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(642504);
			return result;
		}

		
		/// <summary>
		/// The ParamX methods pass the text and a default of the target type to the GisParams
		/// method of the same name. Whether and when the default is returned is decided there. The
		/// ConstructParamX methods turn a value back into text through GisParams.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_LabelAlignment ParamAlignment(
			[In] string                 _value,
			[In] DRAROVEL_LabelAlignment    _default
		)
		{
			DRAROVEL_LabelAlignment result;
			result = GisParams.ParamAlignment(_value, _default);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConstructParamAlignment(
			[In] DRAROVEL_LabelAlignment    _value
		)
		{
			string result;
			result = GisParams.ConstructParamAlignment(_value);
			return result;
		}

		
		/// <summary>
		/// The bitmap default is passed by reference to GisParams.ParamBitmap. This class neither
		/// copies nor releases it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Bitmap ParamBitmap(
			[In] string         _value,
			[In] DRAROVEL_Bitmap    _default
		)
		{
			DRAROVEL_Bitmap result;
			result = GisParams.ParamBitmap(_value, _default);
			return result;
		}

		
		/// <summary>
		/// The bool default is passed with the text to GisParams.ParamBoolean, and the result is
		/// returned unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ParamBoolean(
			[In] string _value,
			[In] bool   _default
		)
		{
			bool result;
			result = GisParams.ParamBoolean(_value, _default);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConstructParamBoolean(
			[In] bool   _value
		)
		{
			string result;
			result = GisParams.ConstructParamBoolean(_value);
			return result;
		}

		
		/// <summary>
		/// The default is converted to the library's TColor before GisParams.ParamColor sees it,
		/// and the TColor it returns is converted back. The color therefore passes through two
		/// GisDefs.ConvertColor calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Drawing.Color ParamColor(
			[In] string                 _value,
			[In] System.Drawing.Color   _default
		)
		{
			System.Drawing.Color result;
			result = GisDefs.ConvertColor(GisParams.ParamColor(_value, GisDefs.ConvertColor(_default)));
			return result;
		}

		
		/// <summary>
		/// The Color is converted to TColor first, so the text that GisParams builds reflects the
		/// converted value, not the System.Drawing.Color directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConstructParamColor(
			[In] System.Drawing.Color   _value
		)
		{
			string result;
			result = GisParams.ConstructParamColor(GisDefs.ConvertColor(_value));
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_ChartStyle ParamChart(
			[In] string             _value,
			[In] DRAROVEL_ChartStyle    _default
		)
		{
			DRAROVEL_ChartStyle result;
			result = GisParams.ParamChart(_value, _default);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConstructParamChart(
			[In] DRAROVEL_ChartStyle    _value
		)
		{
			string result;
			result = GisParams.ConstructParamChart(_value);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_LayerDormantMode ParamDormant(
			[In] string                 _value,
			[In] DRAROVEL_LayerDormantMode  _default
		)
		{
			DRAROVEL_LayerDormantMode result;
			result = GisParams.ParamDormant(_value, _default);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConstructParamDormant(
			[In] DRAROVEL_LayerDormantMode  _value
		)
		{
			string result;
			result = GisParams.ConstructParamDormant(_value);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Drawing.FontStyle ParamFontStyle(
			[In] string                     _value,
			[In] System.Drawing.FontStyle   _default
		)
		{
			System.Drawing.FontStyle result;
			result = GisParams.ParamFontStyle(_value, _default);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConstructParamFontStyle(
			[In] System.Drawing.FontStyle   _value
		)
		{
			string result;
			result = GisParams.ConstructParamFontStyle(_value);
			return result;
		}

		
		/// <summary>
		/// Exposed under a different name from GisParams.ParamFontCharset. _default goes in as a
		/// TFontCharset, and the result comes back through a byte cast, so the method returns a
		/// value in the range 0 to 255. For example, a default of 204 reaches GisParams as charset
		/// 204.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte ParamFontGdiCharset(
			[In] string _value,
			[In] byte   _default
		)
		{
			byte result;
			result = (byte)GisParams.ParamFontCharset(_value, (Borland.Vcl.TFontCharset)_default);
			return result;
		}

		
		/// <summary>
		/// The byte is cast to TFontCharset before GisParams.ConstructParamFontCharset builds the
		/// text, mirroring the cast in ParamFontGdiCharset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConstructParamFontGdiCharset(
			[In] byte   _value
		)
		{
			string result;
			result = GisParams.ConstructParamFontCharset((Borland.Vcl.TFontCharset)_value);
			return result;
		}

		
		/// <summary>
		/// The int default is passed with the text to GisParams.ParamInteger. This class adds no
		/// range check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int ParamInteger(
			[In] string _value,
			[In] int    _default
		)
		{
			int result;
			result = GisParams.ParamInteger(_value, _default);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConstructParamInteger(
			[In] int    _value
		)
		{
			string result;
			result = GisParams.ConstructParamInteger(_value);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_MarkerStyle ParamMarker(
			[In] string             _value,
			[In] DRAROVEL_MarkerStyle   _default
		)
		{
			DRAROVEL_MarkerStyle result;
			result = GisParams.ParamMarker(_value, _default);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConstructParamMarker(
			[In] DRAROVEL_MarkerStyle   _value
		)
		{
			string result;
			result = GisParams.ConstructParamMarker(_value);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_BrushStyle ParamPattern(
			[In] string             _value,
			[In] DRAROVEL_BrushStyle    _default
		)
		{
			DRAROVEL_BrushStyle result;
			result = GisParams.ParamPattern(_value, _default);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConstructParamPattern(
			[In] DRAROVEL_BrushStyle    _value
		)
		{
			string result;
			result = GisParams.ConstructParamPattern(_value);
			return result;
		}

		
		/// <summary>
		/// The symbol default is passed by reference to GisParams.ParamSymbol. The returned object
		/// comes from that unit, which decides which symbol it is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_SymbolAbstract ParamSymbol(
			[In] string                 _value,
			[In] DRAROVEL_SymbolAbstract    _default
		)
		{
			DRAROVEL_SymbolAbstract result;
			result = GisParams.ParamSymbol(_value, _default);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_PenStyle ParamPen(
			[In] string         _value,
			[In] DRAROVEL_PenStyle  _default
		)
		{
			DRAROVEL_PenStyle result;
			result = GisParams.ParamPen(_value, _default);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConstructParamPen(
			[In] DRAROVEL_PenStyle  _value
		)
		{
			string result;
			result = GisParams.ConstructParamPen(_value);
			return result;
		}

		
		/// <summary>
		/// The double default is passed to GisParams.ParamFloat unchanged. Any culture or
		/// decimal-separator handling happens in GisParams.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double ParamFloat(
			[In] string _value,
			[In] double _default
		)
		{
			double result;
			result = GisParams.ParamFloat(_value, _default);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConstructParamFloat(
			[In] double _value
		)
		{
			string result;
			result = GisParams.ConstructParamFloat(_value);
			return result;
		}

		
		/// <summary>
		/// Both the text and the default are strings, and both go to GisParams.ParamString as
		/// given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ParamString(
			[In] string _value,
			[In] string _default
		)
		{
			string result;
			result = GisParams.ParamString(_value, _default);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConstructParamString(
			[In] string _value
		)
		{
			string result;
			result = GisParams.ConstructParamString(_value);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_LabelPositions ParamPosition(
			[In] string                 _value,
			[In] DRAROVEL_LabelPositions    _default
		)
		{
			DRAROVEL_LabelPositions result;
			result = GisParams.ParamPosition(_value, _default);
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConstructParamPosition(
			[In] DRAROVEL_LabelPositions    _value
		)
		{
			string result;
			result = GisParams.ConstructParamPosition(_value);
			return result;
		}

		
		/// <summary>
		/// Returns nothing, so the effect of _mode is only observable through GisTopology.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GisTopologyForceShapeFixing(
			[In] bool   _mode
		)
		{
			GisTopology.GisTopologyForceShapeFixing(_mode);
		}

		
		/// <summary>
		/// GisDefs.ConvertColor yields a TColor. Casting it to int and then uint reinterprets its
		/// bits in the default unchecked context, so a TColor of -1 becomes 4294967295 and 255
		/// stays 255.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static uint ConvertColor(
			[In] System.Drawing.Color   _color
		)
		{
			uint result;
			result = (uint)(int)GisDefs.ConvertColor(_color);
			return result;
		}

		
		/// <summary>
		/// The uint is reinterpreted as an int before becoming a TColor, so 4294967295 maps back to
		/// -1. The casts on both overloads keep all 32 bits, so only the GisDefs conversions can
		/// change the value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Drawing.Color ConvertColor(
			[In] uint   _color
		)
		{
			System.Drawing.Color result;
			result = GisDefs.ConvertColor((Borland.Vcl.TColor)(int)_color);
			return result;
		}

		
		/// <summary>
		/// All five values go to GisDefs.GisSetProxySettings in the order server, port, user, pass,
		/// domain. _port is an int with no range check here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GisSetProxySettings(
			[In] string _server,
			[In] int    _port,
			[In] string _user,
			[In] string _pass,
			[In] string _domain
		)
		{
			GisDefs.GisSetProxySettings(_server, _port, _user, _pass, _domain);
		}

		
		/// <summary>
		/// These protected internal getters are where each static property below gets its value.
		/// Each returns what the named unit function returns at the moment of the call, with
		/// nothing cached in this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_CSUnitsList getCSUnitsList(
		)
		{
			DRAROVEL_CSUnitsList result;
			result = GisCsBase.CSUnitsList();
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_CSPrimeMeridianList getCSPrimeMeridianList(
		)
		{
			DRAROVEL_CSPrimeMeridianList result;
			result = GisCsBase.CSPrimeMeridianList();
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_CSEllipsoidList getCSEllipsoidList(
		)
		{
			DRAROVEL_CSEllipsoidList result;
			result = GisCsBase.CSEllipsoidList();
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_CSTransformList getCSTransformList(
		)
		{
			DRAROVEL_CSTransformList result;
			result = GisCsBase.CSTransformList();
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_CSDatumList getCSDatumList(
		)
		{
			DRAROVEL_CSDatumList result;
			result = GisCsBase.CSDatumList();
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_CSAreaList getCSAreaList(
		)
		{
			DRAROVEL_CSAreaList result;
			result = GisCsBase.CSAreaList();
			return result;
		}

		
		/// <summary>
		/// Projections come from GisCsProjections; the geographic, projected and unknown
		/// coordinate-system values come from GisCsSystems; the lists above come from GisCsBase.
		/// Keep each getter tied to its own unit when editing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_CSProjList getCSProjList(
		)
		{
			DRAROVEL_CSProjList result;
			result = GisCsProjections.CSProjList();
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_CSGeographicCoordinateSystemList getCSGeographicCoordinateSystemList(
		)
		{
			DRAROVEL_CSGeographicCoordinateSystemList result;
			result = GisCsSystems.CSGeographicCoordinateSystemList();
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_CSProjectedCoordinateSystemList getCSProjectedCoordinateSystemList(
		)
		{
			DRAROVEL_CSProjectedCoordinateSystemList result;
			result = GisCsSystems.CSProjectedCoordinateSystemList();
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_CSUnknownCoordinateSystem getCSUnknownCoordinateSystem(
		)
		{
			DRAROVEL_CSUnknownCoordinateSystem result;
			result = GisCsSystems.CSUnknownCoordinateSystem();
			return result;
		}

		
		/// <summary>
		/// Symbols come from GisSymbol.SymbolList, a separate unit from the coordinate-system lists
		/// above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_SymbolList getSymbolList(
		)
		{
			DRAROVEL_SymbolList result;
			result = GisSymbol.SymbolList();
			return result;
		}

		
		/// <summary>
		/// Password and key lists share the type DRAROVEL_PasswordList. Swapping the
		/// GisPasswordList and GisKeyList calls would therefore still compile but return the other
		/// list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_PasswordList getGisPasswordList(
		)
		{
			DRAROVEL_PasswordList result;
			result = GisDefs.GisPasswordList();
			return result;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_PasswordList getGisKeyList(
		)
		{
			DRAROVEL_PasswordList result;
			result = GisDefs.GisKeyList();
			return result;
		}

		
		/// <summary>
		/// The alias list is fetched from GisDefs on every call, like the password and key lists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_AliasList getGisAliasList(
		)
		{
			DRAROVEL_AliasList result;
			result = GisDefs.GisAliasList();
			return result;
		}

		
		/// <summary>
		/// GisDefs.ForcedRTreePath is read through its type, so the value is shared by all code
		/// that uses GisDefs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static string getForcedRTreePath(
		)
		{
			string result;
			result = GisDefs.ForcedRTreePath;
			return result;
		}

		
		/// <summary>
		/// Writes straight through with no check of _value, so any string, including null, reaches
		/// GisDefs as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static void setForcedRTreePath(
			[In] string _value
		)
		{
			GisDefs.ForcedRTreePath = _value;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static DRAROVEL_ProxySettings getGisProxySettings(
		)
		{
			DRAROVEL_ProxySettings result;
			result = GisDefs.GisProxySettings;
			return result;
		}

		
		/// <summary>
		/// Browsable(false) keeps this and the following static properties out of designer property
		/// grids. Each get calls the matching protected internal getter on every read.
		/// </summary>
		[Browsable(false)]
		public static DRAROVEL_CSUnitsList CSUnitsList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_CSUnitsList result;
				result = getCSUnitsList();
				return result;
			}
		}

		
		[Browsable(false)]
		public static DRAROVEL_CSPrimeMeridianList CSPrimeMeridianList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_CSPrimeMeridianList result;
				result = getCSPrimeMeridianList();
				return result;
			}
		}

		
		[Browsable(false)]
		public static DRAROVEL_CSEllipsoidList CSEllipsoidList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_CSEllipsoidList result;
				result = getCSEllipsoidList();
				return result;
			}
		}

		
		[Browsable(false)]
		public static DRAROVEL_CSTransformList CSTransformList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_CSTransformList result;
				result = getCSTransformList();
				return result;
			}
		}

		
		[Browsable(false)]
		public static DRAROVEL_CSDatumList CSDatumList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_CSDatumList result;
				result = getCSDatumList();
				return result;
			}
		}

		
		[Browsable(false)]
		public static DRAROVEL_CSAreaList CSAreaList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_CSAreaList result;
				result = getCSAreaList();
				return result;
			}
		}

		
		/// <summary>
		/// Like the other list properties, this one has no setter. The list is supplied by
		/// GisCsProjections through getCSProjList.
		/// </summary>
		[Browsable(false)]
		public static DRAROVEL_CSProjList CSProjList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_CSProjList result;
				result = getCSProjList();
				return result;
			}
		}

		
		[Browsable(false)]
		public static DRAROVEL_CSGeographicCoordinateSystemList CSGeographicCoordinateSystemList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_CSGeographicCoordinateSystemList result;
				result = getCSGeographicCoordinateSystemList();
				return result;
			}
		}

		
		[Browsable(false)]
		public static DRAROVEL_CSProjectedCoordinateSystemList CSProjectedCoordinateSystemList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_CSProjectedCoordinateSystemList result;
				result = getCSProjectedCoordinateSystemList();
				return result;
			}
		}

		
		/// <summary>
		/// Returns the unknown coordinate system supplied by GisCsSystems on each read. There is no
		/// setter here.
		/// </summary>
		[Browsable(false)]
		public static DRAROVEL_CSUnknownCoordinateSystem CSUnknownCoordinateSystem
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_CSUnknownCoordinateSystem result;
				result = getCSUnknownCoordinateSystem();
				return result;
			}
		}

		
		/// <summary>
		/// The symbol list is read through getSymbolList on every access, so this class never holds
		/// its own copy.
		/// </summary>
		[Browsable(false)]
		public static DRAROVEL_SymbolList SymbolList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_SymbolList result;
				result = getSymbolList();
				return result;
			}
		}

		
		/// <summary>
		/// Password and key registries share the DRAROVEL_PasswordList type but come from separate
		/// GisDefs lists.
		/// </summary>
		[Browsable(false)]
		public static DRAROVEL_PasswordList GisPasswordList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_PasswordList result;
				result = getGisPasswordList();
				return result;
			}
		}

		
		/// <summary>
		/// Same type as GisPasswordList, but read through getGisKeyList, so it returns the list
		/// that GisDefs.GisKeyList supplies.
		/// </summary>
		[Browsable(false)]
		public static DRAROVEL_PasswordList GisKeyList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_PasswordList result;
				result = getGisKeyList();
				return result;
			}
		}

		
		[Browsable(false)]
		public static DRAROVEL_AliasList GisAliasList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_AliasList result;
				result = getGisAliasList();
				return result;
			}
		}

		
		/// <summary>
		/// Unlike the other properties this one has a setter, and assigning it writes
		/// GisDefs.ForcedRTreePath directly. Reading it back returns whatever value was last stored
		/// there by any code.
		/// </summary>
		[Browsable(false)]
		public static string ForcedRTreePath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string result;
				result = getForcedRTreePath();
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				setForcedRTreePath(value);
			}
		}

		
		/// <summary>
		/// Read-only here. To change proxy values, this class offers only GisSetProxySettings,
		/// which passes its five arguments to GisDefs.
		/// </summary>
		[Browsable(false)]
		public static DRAROVEL_ProxySettings GisProxySettings
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_ProxySettings result;
				result = getGisProxySettings();
				return result;
			}
		}

		
		/// <summary>
		/// Forces GisUtils's type initializer the first time DRAROVEL_Utils is initialized, whether
		/// that starts from the metaclass or from a direct static call. RunClassConstructor does
		/// nothing if GisUtils is already initialized, so the two paths never run it twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_Utils(
		)
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisUtils).TypeHandle);
		}

		/// <summary>
		/// Parameterless and empty. CreateUtils uses it, and with no instance fields there is
		/// nothing to set up.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_Utils(
		)
		{
		}

		
		/// <summary>
		/// Hands the object to TObjectHelper.Free. Instances hold no fields, so the static methods
		/// keep working after any instance is freed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free(
		)
		{
			TObjectHelper.Free(this);
		}

		/// <summary>
		/// Asks TObjectHelper for the runtime class of this object. IsInherited starts its walk up
		/// the class chain from the same call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]  
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType(
		)
		{
			return TObjectHelper.ClassType(this);
		}

		
		/// <summary>
		/// Class methods take the metaclass as Self and forward to TObjectHelper, so they answer
		/// for DRAROVEL_Utils without an instance.
		/// </summary>
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ClassName(
			UtilsMetaclass                                              Self
		)
		{
			return TObjectHelper.ClassName(Self);
		}

		
		/// <summary>
		/// Compares Name against the class the metaclass describes, which is DRAROVEL_Utils,
		/// because the metaclass constructor stores that type handle.
		/// </summary>
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(
			UtilsMetaclass                                              Self,
			[In] string                                                 Name
		)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		
		/// <summary>
		/// Gives the parent class reference of DRAROVEL_Utils. IsInherited walks the same
		/// TObjectHelper.ClassParent chain until it yields null.
		/// </summary>
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent( 
			UtilsMetaclass                                              Self
		)
		{
			return TObjectHelper.ClassParent(Self);
		}

		
		/// <summary>
		/// Returns a System.Type for the described class, as TObjectHelper.ClassInfo reports it,
		/// for use with .NET reflection.
		/// </summary>
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Type ClassInfo( 
			UtilsMetaclass                                              Self
		)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		/// <summary>
		/// Determine if this type inherits from AClass.
		/// </summary>
		/// <param name="Self">
		/// Object to evaluate.
		/// </param>
		/// <param name="AClass">
		/// Class to match.
		/// </param>
		/// <returns>
		/// True if objects inherits from AClass otherwise false.
		/// </returns>
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool InheritsFrom( 
			UtilsMetaclass                                              Self,
			ComponentClassType                                          AClass
		)
		{
			// Self stands for DRAROVEL_Utils itself, so the test starts from that class, not from
			// the class of any particular instance.
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		
		/// <summary>
		/// Looks a method up by name through TObjectHelper and returns a reflection MemberInfo
		/// rather than a code pointer. MethodName below takes a MemberInfo of the same kind.
		/// </summary>
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MemberInfo MethodAddress( 
			UtilsMetaclass                                              Self,
			[In] string                                                 AName
		)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string MethodName( 
			UtilsMetaclass                                              Self,
			MemberInfo                                                  ACode
		)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		
		/// <summary>
		/// Unlike the class methods above, this works on an instance, passing this and the field
		/// name to TObjectHelper.FieldAddress.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]  
		public object FieldAddress(
			[In] string                                                 AName
		)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		
		/// <summary>
		/// Message is ref, so the handler reached through TObjectHelper.Dispatch may replace the
		/// caller's object. As C# requires, the caller must assign it before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]  
		public void Dispatch(
			ref object                                                  Message
		)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
