/*
 * Provides the geometry helpers that T_DWG_Object inherits. They map a point from an
 * extrusion-based coordinate system to world coordinates and place a block point by base point,
 * scale, rotation and insertion point. They also fold an angle back by one turn and approximate
 * arcs and ellipses with points added to a shape. The arc and ellipse routines take angles in
 * degrees and emit a point at the exact start, points at successive whole degrees, and a point at
 * the exact end. They split the sweep at 360 when the start angle exceeds the end angle, and every
 * point they add has Z = 0. A nested descriptor links this type to the byte-utils descriptor.
 */
using System;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	  /// <summary>
      /// Internal.
      /// </summary>
	  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileDWG")]
	  public class T_DWG_TransformManager : T_DWG_ByteUtils
    {
	      #region internal declarations

      /// <summary>
      /// Forces the GisFileDWG unit type's class constructor to run before this type is first used.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static T_DWG_TransformManager() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileDWG).TypeHandle) ;
      }

    #endregion

    #region protected and public methods
      /// <summary>
      /// Calculate extrusion vector.
      /// </summary>
      /// <param name="_ptg">source point</param>
      /// <param name="_extr">extrusion vector</param>
      /// <returns>point after extrusion transformation</returns>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public LorlaRel.NDK.DRAROVEL_Point3D CalculateExtrusion( [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D _ptg, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D _extr ) {
        DRAROVEL_Point3D result;
        double ax;
        double ay;
        double az;
        double ae;
        DRAROVEL_Point3D r;
        double px;
        double py;
        double pz;
        double x;
        double y;
        double z;
        double wx;
        double wy;
        double wz;

        {
            // Threshold of 1/64. When both X and Y of the extrusion vector are below it in
            // magnitude, the vector counts as near the Z axis, and the X axis is built from the
            // world Y axis instead of the world Z axis.
            const double e = 0.015625;
            double aax = Math.Abs(_extr.X);
            double aay = Math.Abs(_extr.Y);
            x = _ptg.X;
            y = _ptg.Y;
            z = _ptg.Z;
            ax = _extr.X;
            ay = _extr.Y;
            az = _extr.Z;
            if  ((aax < e) && (aay < e)) {
              {
                // X axis = world Y × extrusion = (az, 0, -ax), divided by its length.
                ae = Borland.Delphi.Units.System.Sqrt((az * az) + (ax * ax)) ;
                px = az / ae;
                py = 0;
                pz = - (ax / ae);
              }
            }
            else {
              {
                // X axis = world Z × extrusion = (-ay, ax, 0), divided by its length; for example,
                // extrusion (1, 0, 0) gives (0, 1, 0).
                ae = Borland.Delphi.Units.System.Sqrt((ay * ay) + (ax * ax)) ;
                px = - (ay / ae);
                py = ax / ae;
                pz = 0;
              }
            }


            // Y axis = extrusion × X axis, normalized below, so the X axis, Y axis and extrusion
            // form a right-handed set.
            wx = (ay * pz) - (az * py);
            wy = (az * px) - (ax * pz);
            wz = (ax * py) - (ay * px);

            ae = Borland.Delphi.Units.System.Sqrt((wx * wx) + (wy * wy) + (wz * wz)) ;
            wx = wx / ae;
            wy = wy / ae;
            wz = wz / ae;
            // The axes act as matrix columns: world = x·X axis + y·Y axis + z·extrusion. For
            // extrusion (0, 0, 1) the axes are (1,0,0) and (0,1,0) and the point is unchanged. For
            // (0, 0, -1) they are (-1,0,0) and (0,1,0), so (x, y, z) becomes (-x, y, -z).
            r = LorlaRel.NDK.Units.GisDefs.GisPoint3D((px * x) + (wx * y) + (ax * z), (py * x) + (wy * y) + (ay * z), (pz * x) + (wz * y) + (az * z));
        }
        result = r;
        return result;
      }
      
      /// <summary>
      /// Calculate block insertion matrix.
      /// </summary>
      /// <param name="_ptg">source point</param>
      /// <param name="_bPoint">basePoint</param>
      /// <param name="_iPoint">insPoint</param>
      /// <param name="_scale">scale</param>
      /// <param name="_rotation">rotation</param>
      /// <returns>point after block insertion transformation</returns>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public LorlaRel.NDK.DRAROVEL_Point3D CalculateBlock( [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D _ptg, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D _bPoint, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D _iPoint, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D _scale, [System.Runtime.InteropServices.In] double _rotation ) {
        DRAROVEL_Point3D result;
        double x;
        double y;
        double z;
        DRAROVEL_Point c;
        DRAROVEL_Point3D r;

        {
            // Offsets from the base point in X and Y only; Z is offset by neither point and is
            // only scaled by _scale.Z below.
            c.X = _ptg.X - _bPoint.X;
            c.Y = _ptg.Y - _bPoint.Y;
            // Scales each offset component, rotates it counterclockwise by _rotation radians and
            // adds the insertion point. Example: point (2,1), base (1,1), insertion (10,0), scale
            // (2,2,1) and rotation π/2 give offset (1,0), scaled (2,0), rotated (0,2), result
            // (10,2).
            x = _iPoint.X + (c.X * _scale.X * Borland.Delphi.Units.System.Cos(_rotation)) + (c.Y * _scale.Y * - (1) * Borland.Delphi.Units.System.Sin(_rotation));
            y = _iPoint.Y + (c.X * _scale.X * Borland.Delphi.Units.System.Sin(_rotation)) + (c.Y * _scale.Y * Borland.Delphi.Units.System.Cos(_rotation));
            z = _ptg.Z * _scale.Z;
            r = LorlaRel.NDK.Units.GisDefs.GisPoint3D(x, y, z);
        }
        result = r;
        return result;
      }
      
      /// <summary>
      /// Set a new angle value within 0..2PI.
      /// </summary>
      /// <param name="_angle">angle value</param>
      /// <returns>new normalized angle value</returns>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public double NormalizeAngle( [System.Runtime.InteropServices.In] double _angle ) {
        double result;
        // Applies a single ±2π step, and exactly 2π is kept as is. -π/2 becomes 3π/2, but 5π only
        // becomes 3π and -5π only becomes -3π, so inputs more than one turn out of range stay out
        // of range.
        if  (_angle < 0) {
          result = _angle + (2 * Math.PI);
        }
        else {
          if  (_angle > ( 2 * Math.PI)) {
            result = _angle - (2 * Math.PI);
          }
          else {
            result = _angle;
          }
        }
        return result;
      }
      
      /// <summary>
      /// Calculation of arc and circle geometry.
      /// </summary>
      /// <param name="_c">center of arc or circle</param>
      /// <param name="_r">radius of arc or circle</param>
      /// <param name="_sa">start angle value in deg</param>
      /// <param name="_ea">end angle value in deg</param>
      /// <param name="_shape">shape</param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void CalculateGisModelArc( [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D _c, [System.Runtime.InteropServices.In] double _r, [System.Runtime.InteropServices.In] double _sa, [System.Runtime.InteropServices.In] double _ea, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Shape _shape ) {
        double ia;
        int ia_;
        int sa;
        int ea;
        DRAROVEL_Point3D np;

        // sa and ea are the angles truncated toward zero and drive the whole-degree loops; the
        // exact _sa and _ea are used only for the first and last points.
        sa = (int) Borland.Delphi.Units.System.TruncToInt64(_sa);
        ea = (int) Borland.Delphi.Units.System.TruncToInt64(_ea);
        // Non-wrapping case. Example: _sa 10.5 and _ea 13.2 give sa 10 and ea 13, so points are
        // added at 10.5, 11, 12, 13 and 13.2 degrees.
        if  (_sa <= _ea) {
          ia = _sa;
          // Each point is the center plus the radius times the cosine and sine of the angle in
          // radians; the center's Z is ignored and Z is set to 0.
          np = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_c.X + (_r * Borland.Delphi.Units.System.Cos(ia * Math.PI / 180)), _c.Y + (_r * Borland.Delphi.Units.System.Sin(ia * Math.PI / 180)), 0);
          _shape.AddPoint3D( np ) ;
          {
            int ia__ = 1;
            // i runs from 1 to ea - sa, so ia covers sa + 1 through ea; when sa equals ea the loop
            // does not run.
            int ia___ = ea - sa ;
            ia_ = ia__ ;
            if  ( ia___ >= ia_ ) {
              int i_ = ia_ ;
              do {
                int i = i_;
                {
                  ia = i + sa;
                  np = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_c.X + (_r * Borland.Delphi.Units.System.Cos(ia * Math.PI / 180)), _c.Y + (_r * Borland.Delphi.Units.System.Sin(ia * Math.PI / 180)), 0);
                  _shape.AddPoint3D( np ) ;
                }
                i_++ ;
              } while( i_ != ia___ + 1 )  ;
            }
          }
          ia = _ea;
          np = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_c.X + (_r * Borland.Delphi.Units.System.Cos(ia * Math.PI / 180)), _c.Y + (_r * Borland.Delphi.Units.System.Sin(ia * Math.PI / 180)), 0);
          _shape.AddPoint3D( np ) ;
        }
        else {
          // Wrapping case, where the start is above the end and the sweep is split at 360.
          // Example: _sa 350 and _ea 10.5 give 350, then 351 to 359 from the first loop, then 1 to
          // 10 from the second, then 10.5.
          ia = _sa;
          np = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_c.X + (_r * Borland.Delphi.Units.System.Cos(ia * Math.PI / 180)), _c.Y + (_r * Borland.Delphi.Units.System.Sin(ia * Math.PI / 180)), 0);
          _shape.AddPoint3D( np ) ;
          {
            int ia__ = 1;
            // The upper bound is 359 - sa, so ia runs from sa + 1 to 359.
            int ia___ = ( - (sa)+ 360 - 1 ) ;
            ia_ = ia__ ;
            if  ( ia___ >= ia_ ) {
              int i_ = ia_ ;
              do {
                int i = i_;
                {
                  ia = i + sa;
                  np = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_c.X + (_r * Borland.Delphi.Units.System.Cos(ia * Math.PI / 180)), _c.Y + (_r * Borland.Delphi.Units.System.Sin(ia * Math.PI / 180)), 0);
                  _shape.AddPoint3D( np ) ;
                }
                i_++ ;
              } while( i_ != ia___ + 1 )  ;
            }
          }

          {
            // i runs from 361 - sa to 360 - sa + ea, and subtracting 360 - sa maps it back to ia =
            // 1 through ea; with ea 0 the loop does not run.
            int ia__ = ( - (sa)+ 360 + 1 ) ;
            int ia___ = ( - (sa)+ 360 + ea ) ;
            ia_ = ia__ ;
            if  ( ia___ >= ia_ ) {
              int i_ = ia_ ;
              do {
                int i = i_;
                {
                  ia = i - ( - (sa)+ 360);
                  np = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_c.X + (_r * Borland.Delphi.Units.System.Cos(ia * Math.PI / 180)), _c.Y + (_r * Borland.Delphi.Units.System.Sin(ia * Math.PI / 180)), 0);
                  _shape.AddPoint3D( np ) ;
                }
                i_++ ;
              } while( i_ != ia___ + 1 )  ;
            }
          }
          ia = _ea;
          np = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_c.X + (_r * Borland.Delphi.Units.System.Cos(ia * Math.PI / 180)), _c.Y + (_r * Borland.Delphi.Units.System.Sin(ia * Math.PI / 180)), 0);
          _shape.AddPoint3D( np ) ;
        }
      }
      
      /// <summary>
      /// Calculation of ellipse geometry.
      /// </summary>
      /// <param name="_center">center of ellipse</param>
      /// <param name="_majorAxis">major axis vector</param>
      /// <param name="_axisRatio">ratio between major and minor axis</param>
      /// <param name="_initAngle">start angle value in deg</param>
      /// <param name="_endAngle">end angle value in deg</param>
      /// <param name="_shape">shape</param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void CalculateGisModelEllipse( [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D _center, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point3D _majorAxis, [System.Runtime.InteropServices.In] double _axisRatio, [System.Runtime.InteropServices.In] double _initAngle, [System.Runtime.InteropServices.In] double _endAngle, [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Shape _shape ) {
        double rotation;
        DRAROVEL_Point3D mjEnd;
        double a;
        double b;
        double t;
        double x;
        double y;
        double r;
        double l;
        double if_;
        double es;
        DRAROVEL_Point3D np;
        double X;
        double Y;
        int sa;
        int ea;
        double ia;
        int ia_;

        // End of the major axis in the XY plane; any Z in _center or _majorAxis is dropped.
        mjEnd = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_center.X + _majorAxis.X, _center.Y + _majorAxis.Y, 0);
        if  (_majorAxis.X != 0) {
          // Atan2 uses the signs of both components, so the rotation covers the full -π..π
          // range and follows the direction of the major axis.
          rotation = Math.Atan2(_majorAxis.Y, _majorAxis.X );
        }
        else {
          // Zero X component: rotation is π/2 for positive Y, -π/2 for negative Y, and 0 when both
          // components are 0.
          rotation = Math.Sign(_majorAxis.Y) * Math.PI / 2;
        }

        // a is the value GisPoint2Point3D returns for the center and the axis end, and b scales it
        // by _axisRatio.
        a = LorlaRel.NDK.Units.GisDefs.GisPoint2Point3D(_center, mjEnd);


        b = a * _axisRatio;
        // t is the eccentricity sqrt(1 - b²/a²); a ratio of 1 gives t = 0, so every point lies at
        // distance b from the center.
        t = Borland.Delphi.Units.System.Sqrt(1 - (Math.Pow(b, 2) / Math.Pow(a, 2)));
        sa = (int) Borland.Delphi.Units.System.TruncToInt64(_initAngle);
        ea = (int) Borland.Delphi.Units.System.TruncToInt64(_endAngle);
        // Angles are polar angles in degrees about the center, measured from the major axis, and
        // the truncated sa and ea drive the whole-degree steps as in CalculateGisModelArc.
        if  (_initAngle <= _endAngle) {
          ia = _initAngle;
          X = Borland.Delphi.Units.System.Cos(ia * Math.PI / 180);
          x = Math.Pow(X, 2);
          // Polar radius about the center at angle ia: b / sqrt(1 - t²·cos²). Example: a 2 and
          // ratio 0.5 give b 1 and t² 0.75, so 0° yields radius 2 and 90° yields 1, matching the
          // two semi-axes.
          y = b / Borland.Delphi.Units.System.Sqrt(1 - (Math.Pow(t, 2) * x ));
          // r and l are the local coordinates along and across the major axis; they are rotated by
          // rotation and then added to the center.
          r = y * Borland.Delphi.Units.System.Cos(ia * Math.PI / 180);
          l = y * Borland.Delphi.Units.System.Sin(ia * Math.PI / 180);
          if_ = r * Borland.Delphi.Units.System.Cos(rotation) - (l * Borland.Delphi.Units.System.Sin(rotation));
          es = r * Borland.Delphi.Units.System.Sin(rotation) + (l * Borland.Delphi.Units.System.Cos(rotation));
          np = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_center.X + if_, _center.Y + es, 0);
          _shape.AddPoint3D( np ) ;
          {
            int ia__ = 1;
            int ia___ = ea - sa + 1 ;
            ia_ = ia__ ;
            if  ( ia___ >= ia_ ) {
              int i_ = ia_ ;
              do {
                int i = i_;
                {
                  ia = sa + i;
                  X = Borland.Delphi.Units.System.Cos(ia * Math.PI / 180);
                  x = Math.Pow(X, 2);
                  y = b / Borland.Delphi.Units.System.Sqrt(1 - (Math.Pow(t, 2) * x ));
                  r = y * Borland.Delphi.Units.System.Cos(ia * Math.PI / 180);
                  l = y * Borland.Delphi.Units.System.Sin(ia * Math.PI / 180);
                  if_ = r * Borland.Delphi.Units.System.Cos(rotation) - (l * Borland.Delphi.Units.System.Sin(rotation));
                  es = r * Borland.Delphi.Units.System.Sin(rotation) + (l * Borland.Delphi.Units.System.Cos(rotation));
                  np = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_center.X + if_, _center.Y + es, 0);
                  _shape.AddPoint3D( np ) ;
                }
                i_++ ;
              } while( i_ != ia___ + 1 )  ;
            }
          }
          ia = _endAngle;
          X = Borland.Delphi.Units.System.Cos(ia * Math.PI / 180);
          x = Math.Pow(X, 2);
          y = b / Borland.Delphi.Units.System.Sqrt(1 - (Math.Pow(t, 2) * x ));
          r = y * Borland.Delphi.Units.System.Cos(ia * Math.PI / 180);
          l = y * Borland.Delphi.Units.System.Sin(ia * Math.PI / 180);
          if_ = r * Borland.Delphi.Units.System.Cos(rotation) - (l * Borland.Delphi.Units.System.Sin(rotation));
          es = r * Borland.Delphi.Units.System.Sin(rotation) + (l * Borland.Delphi.Units.System.Cos(rotation));
          np = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_center.X + if_, _center.Y + es, 0);
          _shape.AddPoint3D( np ) ;
        }
        else {
          ia = _initAngle;
          X = Borland.Delphi.Units.System.Cos(ia * Math.PI / 180);
          x = Math.Pow(X, 2);
          y = b / Borland.Delphi.Units.System.Sqrt(1 - (Math.Pow(t, 2) * x ));
          r = y * Borland.Delphi.Units.System.Cos(ia * Math.PI / 180);
          l = y * Borland.Delphi.Units.System.Sin(ia * Math.PI / 180);
          if_ = r * Borland.Delphi.Units.System.Cos(rotation) - (l * Borland.Delphi.Units.System.Sin(rotation));
          es = r * Borland.Delphi.Units.System.Sin(rotation) + (l * Borland.Delphi.Units.System.Cos(rotation));
          np = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_center.X + if_, _center.Y + es, 0);
          _shape.AddPoint3D( np ) ;
          {
            int ia__ = 1;
            // In the wrapping case the first loop gives ia from sa + 1 up to and including 360,
            // the second gives 1 through ea, and the exact end point follows.
            int ia___ = 360 - sa ;
            ia_ = ia__ ;
            if  ( ia___ >= ia_ ) {
              int i_ = ia_ ;
              do {
                int i = i_;
                {
                  ia = sa + i;
                  X = Borland.Delphi.Units.System.Cos(ia * Math.PI / 180);
                  x = Math.Pow(X, 2);
                  y = b / Borland.Delphi.Units.System.Sqrt(1 - (Math.Pow(t, 2) * x ));
                  r = y * Borland.Delphi.Units.System.Cos(ia * Math.PI / 180);
                  l = y * Borland.Delphi.Units.System.Sin(ia * Math.PI / 180);
                  if_ = r * Borland.Delphi.Units.System.Cos(rotation) - (l * Borland.Delphi.Units.System.Sin(rotation));
                  es = r * Borland.Delphi.Units.System.Sin(rotation) + (l * Borland.Delphi.Units.System.Cos(rotation));
                  np = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_center.X + if_, _center.Y + es, 0);
                  _shape.AddPoint3D( np ) ;
                }
                i_++ ;
              } while( i_ != ia___ + 1 )  ;
            }
          }
          {
            int ia__ = ( - (sa)+ 360 + 1 ) ;
            int ia___ = ( - (sa)+ 360 + ea ) ;
            ia_ = ia__ ;
            if  ( ia___ >= ia_ ) {
              int i_ = ia_ ;
              do {
                int i = i_;
                {
                  ia = i - ( - (sa)+ 360);
                  X = Borland.Delphi.Units.System.Cos(ia * Math.PI / 180);
                  x = Math.Pow(X, 2);
                  y = b / Borland.Delphi.Units.System.Sqrt(1 - (Math.Pow(t, 2) * x ));
                  r = y * Borland.Delphi.Units.System.Cos(ia * Math.PI / 180);
                  l = y * Borland.Delphi.Units.System.Sin(ia * Math.PI / 180);
                  if_ = r * Borland.Delphi.Units.System.Cos(rotation) - (l * Borland.Delphi.Units.System.Sin(rotation));
                  es = r * Borland.Delphi.Units.System.Sin(rotation) + (l * Borland.Delphi.Units.System.Cos(rotation));
                  np = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_center.X + if_, _center.Y + es, 0);
                  _shape.AddPoint3D( np ) ;
                }
                i_++ ;
              } while( i_ != ia___ + 1 )  ;
            }
          }
          ia = _endAngle;
          X = Borland.Delphi.Units.System.Cos(ia * Math.PI / 180);
          x = Math.Pow(X, 2);
          y = b / Borland.Delphi.Units.System.Sqrt(1 - (Math.Pow(t, 2) * x ));
          r = y * Borland.Delphi.Units.System.Cos(ia * Math.PI / 180);
          l = y * Borland.Delphi.Units.System.Sin(ia * Math.PI / 180);
          if_ = r * Borland.Delphi.Units.System.Cos(rotation) - (l * Borland.Delphi.Units.System.Sin(rotation));
          es = r * Borland.Delphi.Units.System.Sin(rotation) + (l * Borland.Delphi.Units.System.Cos(rotation));
          np = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_center.X + if_, _center.Y + es, 0);
          _shape.AddPoint3D( np ) ;
        }
      }
    #endregion
    
    #region InstanceTypeHandle
  [System.CLSCompliant(false)]
  [System.Runtime.InteropServices.ComVisible(false)]
  public class DwgTransformManagerClass : LorlaRel.NDK.T_DWG_ByteUtils.DwgByteUtilsClass
  {
    /// <summary>
    /// Single shared descriptor, which DwgObjectClass uses as its parent.
    /// </summary>
    static public LorlaRel.NDK.T_DWG_TransformManager.DwgTransformManagerClass Descriptor = new LorlaRel.NDK.T_DWG_TransformManager.DwgTransformManagerClass();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public DwgTransformManagerClass(
      )
    {

      // Records T_DWG_TransformManager as the described type and the byte-utils descriptor as its
      // parent.
      FInstanceTypeHandle = typeof(LorlaRel.NDK.T_DWG_TransformManager).TypeHandle ;
      FClassParent = LorlaRel.NDK.T_DWG_ByteUtils.DwgByteUtilsClass.Instance ;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static DwgTransformManagerClass(
    )
    {
      // Runs T_DWG_TransformManager's class constructor, and through it the GisFileDWG unit's,
      // before this descriptor is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.T_DWG_TransformManager).TypeHandle) ;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual object CreateInstance(
    )
    {
      // Creates a plain T_DWG_TransformManager; unlike DwgObjectClass.CreateInstance it takes no
      // graphics flag.
      return new LorlaRel.NDK.T_DWG_TransformManager(
       ) ;
    }
  }
  #endregion

    }
}
