/*
 * Wraps another projection and hands it all the coordinate work. Every datumChanged frees the
 * current inner projection and builds a new one. An azimuth within 1e-7 of pi/2 gives a
 * DRAROVEL_CSProjSwissObliqueMercator; any other azimuth gives a
 * DRAROVEL_CSProjHotineObliqueMercatorTwoPoint switched to azimuth-center mode. The datum and
 * seven parameters are then copied across and the inner datumChanged is run again. Project3D_Ref
 * and Unproject3D_Ref simply forward to that inner object, so datumChanged must have run at least
 * once before either is called. The nested factory describes the class to the projection registry
 * and creates new instances.
 */
namespace LorlaRel.NDK;

using System;

using LorlaRel.NDK;

#pragma warning disable 1591

    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter
       : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Inner projection that does every calculation. It is replaced on each datumChanged and
        /// released in Dispose, and it is still null until the first datumChanged runs.
        /// </summary>
        protected internal DRAROVEL_CSProjAbstract Projection;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged(
        )
        {

            object o;

            // The old inner projection is freed before a new one is built, so nothing carries over
            // from it. FreeObject takes an object by ref, so its result is cast back into the
            // typed field.
            o = Projection;
            LorlaRel.NDK.Units.GisDefs.FreeObject(
              ref o
            );
            Projection = o as DRAROVEL_CSProjAbstract;
            // Only an azimuth within 1e-7 of pi/2 takes the Swiss branch. The constructor default
            // of 1.0471975511965979 does not, so a freshly built object uses the two-point class
            // in azimuth mode.
            if (System.Math.Abs(FParameters.Azimuth - 1.5707963267948966) < 1e-07)
            {
                Projection = new DRAROVEL_CSProjSwissObliqueMercator(0, "");
            }
            else
            {
                Projection = new DRAROVEL_CSProjHotineObliqueMercatorTwoPoint(0, "");
                (Projection as DRAROVEL_CSProjHotineObliqueMercatorTwoPoint).UseAzimuthCenter = true;
            }
            // The datum is copied first, then the seven parameters listed in this class's
            // FParametersSet, one by one. Any other inner parameters keep the values the inner
            // constructor gave them.
            Projection.Datum = Datum;
            Projection.FParameters.LongitudeOfCenter = FParameters.LongitudeOfCenter;
            Projection.FParameters.LatitudeOfCenter = FParameters.LatitudeOfCenter;
            Projection.FParameters.FalseEasting = FParameters.FalseEasting;
            Projection.FParameters.FalseNorthing = FParameters.FalseNorthing;
            Projection.FParameters.Azimuth = FParameters.Azimuth;
            Projection.FParameters.XYPlaneRotation = FParameters.XYPlaneRotation;
            Projection.FParameters.ScaleFactor = FParameters.ScaleFactor;
            // This second run is needed because the inner constructor already ran datumChanged on
            // its own defaults. For the two-point class that run also happened before
            // UseAzimuthCenter was set, so only this call derives constants from the copied
            // values.
            Projection.datumChanged();
            // The validity window is centred on this object's own center longitude and latitude,
            // whichever inner class was chosen.
            setValidity(
               FParameters.LongitudeOfCenter,
               1.5706217938696971,
               FParameters.LatitudeOfCenter,
               0.7852236304722489,
               -1.5706217938696971,
               1.5706217938696971
            );
        }
        /*
        ** Oblique Mercator (Hotine Rectified Skew Orthomorphic)
        */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter(
           [System.Runtime.InteropServices.In] int _epsg,
           [System.Runtime.InteropServices.In] string _wkt
        )
         : base(_epsg, _wkt)
        {
            // The defaults are stored before the final datumChanged call, so the object can
            // project as soon as construction ends.
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                             DRAROVEL_CSProjParameterSet.gppScaleFactor |
                             DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter |
                             DRAROVEL_CSProjParameterSet.gppAzimuth |
                             DRAROVEL_CSProjParameterSet.gppXYPlaneRotation;
            FIsRevertible = true;
            FIsEllipsoid = true;
            FIsSpheroid = true;
            FDescription = "";

            FParameters.LongitudeOfCenter = 0;
            FParameters.LatitudeOfCenter = 0.7853981633974483;
            FParameters.Azimuth = 1.0471975511965979;
            datumChanged();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose(
        )
        {
            // Disposed_ turns a second Dispose into a no-op. The inner projection is released
            // before the base class tears down.
            if (!Disposed_)
            {
                object o = Projection;
                LorlaRel.NDK.Units.GisDefs.FreeObject(
                  ref o
                );
                Projection = o as DRAROVEL_CSProjAbstract;
                base.Dispose();
                Disposed_ = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(
          ref DRAROVEL_Point3D _coords
        )
        {
            // Forwards the point unchanged. This object's own projectPre and projectPost are never
            // used; false origin and rotation come from the parameters copied into Projection.
            Projection.Project3D_Ref(
               ref _coords
            );
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(
          ref DRAROVEL_Point3D _coords
        )
        {
            Projection.Unproject3D_Ref(
               ref _coords
            );
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter(
        )
        {
            // Forces the static initializer of GisCsProjections to run before this class is first
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
               typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle
            );
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class HotineAzimuthCenterFactory
           : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// The single descriptor, created by the static constructor below.
            /// </summary>
            public static DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter.HotineAzimuthCenterFactory Instance298;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public HotineAzimuthCenterFactory(
            )
            {
                // Records which class CreateAbstract builds and links this descriptor to the
                // shared parent descriptor Instance270.
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static HotineAzimuthCenterFactory(
            )
            {
                Instance298 = new DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter.HotineAzimuthCenterFactory();
                // Once the descriptor exists, the outer class's static constructor is forced to
                // run as well.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                   typeof(DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter).TypeHandle
                );
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract(
               [System.Runtime.InteropServices.In] int _epsg,
               [System.Runtime.InteropServices.In] string _wkt
            )
            {
                // Each call returns a new, ready projection, because the constructor ends by
                // calling datumChanged.
                object obj = new DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter(_epsg, _wkt);
                return obj;
            }
        }
    }


    #pragma warning restore 1591
// end of file
