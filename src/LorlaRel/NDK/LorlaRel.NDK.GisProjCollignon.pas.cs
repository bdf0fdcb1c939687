/*
 * Spherical pseudocylindrical projection in which the north pole maps to a point and the spacing
 * of parallels follows the square root of 1 − sin(latitude). Project3D_Ref and Unproject3D_Ref are
 * closed-form inverses of each other, each framed by the base class's pre and post calls. The
 * nested factory builds a new instance per request after the unit's static initialization has run.
 */
namespace LorlaRel.NDK {
    using System;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Delphi;
    
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjCollignon : DRAROVEL_CSProjAbstract {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged() {
            base.datumChanged();
            // Re-applies the validity range around the current CentralMeridian after every datum
            // change.
            setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjCollignon([In] int _epsg, [In] string _wkt) : 
                base(_epsg, _wkt) {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian | DRAROVEL_CSProjParameterSet.gppFalseEasting | DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = "";
            datumChanged();
        }
        
        /// <summary>
        /// Example at the equator: s = √(1 − 0) = 1, so X = 1.1283…·λ and Y = 0. At the north pole
        /// s = 0, so X = 0 and Y = 1.7724….
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords) {
            projectPre(_coords);
            ProjectedY = 1 - Borland.Delphi.Units.System.Sin(InLatitude);
            // Clamps rounding just below zero near the north pole, so Sqrt never sees a negative
            // value.
            if (ProjectedY <= 0) {
                ProjectedY = 0;
            }
            else {
                ProjectedY = Math.Sqrt(ProjectedY);
            }
            ProjectedX = 1.1283791670955126 * InLongitude * ProjectedY;
            ProjectedY = 1.772453850905516 * (1 - ProjectedY);
            projectPost(ref _coords);
        }
        
        /// <summary>
        /// Reverses the forward formulas. Y / 1.7724… − 1 equals −s, and 1 − s² gives back
        /// sin(latitude).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords) {
            unprojectPre(_coords);
            InLatitude = ProjectedY / 1.772453850905516 - 1;
            InLatitude = 1 - InLatitude * InLatitude;
            // Values just past ±1 from rounding (within 1e-10) are clamped to ±π/2. Anything
            // further sets FError to 100 and returns.
            if (Math.Abs(InLatitude) < 1) {
                InLatitude = Borland.Vcl.Units.Math.ArcSin(InLatitude);
            }
            else {
                if (Math.Abs(InLatitude) > 1 + 1e-10) {
                    FError = 100;
                    projectPost(ref _coords);
                    return;
                }
                else {
                    if (InLatitude < 0) {
                        InLatitude = -1.5707963267948966;
                    }
                    else {
                        InLatitude = 1.5707963267948966;
                    }
                }
            }
            // Recomputes s² from the recovered latitude. At the north pole it is 0 and every X
            // there is the same point, so longitude is set to 0 instead of dividing by zero.
            InLongitude = 1 - Borland.Delphi.Units.System.Sin(InLatitude);
            if (InLongitude <= 0) {
                InLongitude = 0;
            }
            else {
                InLongitude = ProjectedX / (1.1283791670955126 * Math.Sqrt(InLongitude));
            }
            unprojectPost(ref _coords);
        }
        /// <summary>
        /// Forces the GisCsProjections unit type's static constructor to run before this class is
        /// used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjCollignon() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
        
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class CollignonFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CollignonFactory() {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjCollignon).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            
            /// <summary>
            /// Shared descriptor instance, created in the static constructor, which then runs the
            /// projection class's static constructor.
            /// </summary>
            public static CollignonFactory Instance278;
            [MethodImpl(MethodImplOptions.NoInlining)]
            static CollignonFactory() {
                Instance278 = new CollignonFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjCollignon).TypeHandle);
            }
            
            /// <summary>
            /// Builds a new projection for each call from the given EPSG code and WKT.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateAbstract([In] int _epsg, [In] string _wkt) {
                object projection;
                projection = new DRAROVEL_CSProjCollignon(_epsg, _wkt);
                return projection;
            }
        }
    }
}
