/*
 * Spherical pseudocylindrical projection based on the tangent of half the latitude. Project3D_Ref
 * makes Y proportional to tan(φ/2) and scales longitude by √(1 − tan²(φ/2)). Unproject3D_Ref
 * reverses this with an arctangent and the same square-root factor. Both run between the base
 * class's pre and post calls, and the nested factory builds a new instance per request.
 */
namespace LorlaRel.NDK {
    using System;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Delphi;
    
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjFahey : DRAROVEL_CSProjAbstract {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged() {
            base.datumChanged();
            // Re-applies the validity range around the current CentralMeridian after every datum
            // change.
            setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjFahey([In] int _epsg, [In] string _wkt) : 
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
        /// Example: at the equator t = 0, so Y = 0 and X = 0.819152·λ. At a pole t = ±1, so the
        /// root is 0, X = 0 and Y = ±1.819152.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords) {
            projectPre(_coords);
            double root;
            double halfPhi;
            double tangent;
            halfPhi = 0.5 * InLatitude;
            tangent = Math.Tan(halfPhi);
            // ProjectedX briefly holds the tangent, which both the Y scale and the square-root
            // factor reuse.
            ProjectedX = tangent;
            ProjectedY = 1.819152 * ProjectedX;
            root = 1 - ProjectedX * ProjectedX;
            // Clamps the root to 0 at the poles, where t² reaches 1 and rounding could go
            // negative.
            if (root <= 0) {
                root = 0;
            }
            else {
                root = Borland.Delphi.Units.System.Sqrt(root);
            }
            ProjectedX = 0.819152 * InLongitude * root;
            projectPost(ref _coords);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords) {
            unprojectPre(_coords);
            // Dividing by the forward Y scale recovers tan(φ/2), and twice its arctangent gives
            // the latitude.
            ProjectedY = ProjectedY / 1.819152;
            InLatitude = 2 * Borland.Delphi.Units.System.ArcTan(ProjectedY);
            ProjectedY = 1 - ProjectedY * ProjectedY;
            // Near a pole 1 − t² is almost 0 and X is 0 there, so longitude is set to 0 instead of
            // dividing by a vanishing root.
            if (Math.Abs(ProjectedY) < 1e-07) {
                InLongitude = 0;
            }
            else {
                InLongitude = ProjectedX / (0.819152 * Borland.Delphi.Units.System.Sqrt(ProjectedY));
            }
            unprojectPost(ref _coords);
        }
        /// <summary>
        /// Forces the GisCsProjections unit type's static constructor to run before this class is
        /// used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjFahey() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
        
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class FaheyFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FaheyFactory() {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjFahey).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            
            /// <summary>
            /// Shared descriptor instance, created in the static constructor, which then runs the
            /// projection class's static constructor.
            /// </summary>
            public static FaheyFactory Instance282;
            [MethodImpl(MethodImplOptions.NoInlining)]
            static FaheyFactory() {
                Instance282 = new FaheyFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjFahey).TypeHandle);
            }
            
            /// <summary>
            /// Builds a new projection for each call from the given EPSG code and WKT.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateAbstract([In] int _epsg, [In] string _wkt) {
                object projection;
                projection = new DRAROVEL_CSProjFahey(_epsg, _wkt);
                return projection;
            }
        }
    }
}
