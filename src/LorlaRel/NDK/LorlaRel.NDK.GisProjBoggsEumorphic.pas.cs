/*
 * Forward-only spherical pseudocylindrical mapping. Project3D_Ref solves an auxiliary angle by
 * Newton iteration and combines it with latitude and longitude into X and Y between the base
 * class's projectPre and projectPost calls. The class overrides no unprojection method and marks
 * itself as not revertible. The nested factory builds a new instance for each CreateAbstract call,
 * and the static constructors force the unit initialization to run first.
 */
namespace LorlaRel.NDK {
    using System;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Delphi;
    
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjBoggsEumorphic : DRAROVEL_CSProjAbstract {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged() {
            // Only defers to the base class; unlike the other projections here, no validity range
            // is set.
            base.datumChanged();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjBoggsEumorphic([In] int _epsg, [In] string _wkt) : 
                base(_epsg, _wkt) {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian | DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin | DRAROVEL_CSProjParameterSet.gppFalseEasting | DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = false;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = "";
            // Zero eccentricity is set before datumChanged runs, so the base datum handling sees a
            // sphere.
            EccentricitySquared = 0;
            datumChanged();
        }
        
        /// <summary>
        /// Example at the equator: target is 0, so the first Newton step gives delta 0 and breaks.
        /// Then X = 2.00276·λ / (1 + 1.11072) ≈ 0.9489·λ and Y = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords) {
            projectPre(_coords);
            double theta;
            double delta;
            int counter;
            theta = InLatitude;
            // Within 1e-7 of a pole, 1/cos(latitude) would blow up, so X is set to 0 and theta
            // keeps the latitude itself for the Y term.
            if (Math.Abs(Math.Abs(InLatitude) - 1.5707963267948966) < 1e-07) {
                ProjectedX = 0;
            }
            else {
                double target;
                target = Borland.Delphi.Units.System.Sin(theta) * 3.1415926535897931;
                // Newton's method for θ + sin θ = π·sin φ. The counter runs from −21 up to 0,
                // giving at most 21 steps, and stops early once a step is below 1e-7.
                counter = -21;
                do {
                    delta = (theta + Borland.Delphi.Units.System.Sin(theta) - target) / (1 + Borland.Delphi.Units.System.Cos(theta));
                    theta = theta - delta;
                    if (Math.Abs(delta) < 1e-07) {
                        break;
                    }
                    counter++;
                } while (counter != 0);
                // The half of the solved angle is what enters both the X denominator and the Y
                // sum.
                theta = theta * 0.5;
                ProjectedX = 2.00276 * InLongitude / (1 / Borland.Delphi.Units.System.Cos(InLatitude) + 1.11072 / Borland.Delphi.Units.System.Cos(theta));
            }
            ProjectedY = 0.49931 * (InLatitude + 1.4142135623730951 * Borland.Delphi.Units.System.Sin(theta));
            projectPost(ref _coords);
        }
        /// <summary>
        /// Forces the GisCsProjections unit type's static constructor to run before this class is
        /// used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjBoggsEumorphic() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
        
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class BoggsEumorphicFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BoggsEumorphicFactory() {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjBoggsEumorphic).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            
            /// <summary>
            /// Shared descriptor instance. Its static constructor creates it and then runs the
            /// projection class's static constructor.
            /// </summary>
            public static BoggsEumorphicFactory Instance276;
            [MethodImpl(MethodImplOptions.NoInlining)]
            static BoggsEumorphicFactory() {
                Instance276 = new BoggsEumorphicFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjBoggsEumorphic).TypeHandle);
            }
            
            /// <summary>
            /// Builds a new projection for each call from the given EPSG code and WKT.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateAbstract([In] int _epsg, [In] string _wkt) {
                object projection;
                projection = new DRAROVEL_CSProjBoggsEumorphic(_epsg, _wkt);
                return projection;
            }
        }
    }
}
