/*
 * Spherical pseudocylindrical projection driven by one third of the latitude. Project3D_Ref scales
 * longitude by 2·cos(2φ/3) − 1 and latitude by sin(φ/3). Unproject3D_Ref inverts both in closed
 * form with multipliers that are the reciprocals of the forward scales. Both run between the base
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
    public class DRAROVEL_CSProjCrasterParabolic : DRAROVEL_CSProjAbstract {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged() {
            base.datumChanged();
            // Re-applies the validity range around the current CentralMeridian after every datum
            // change.
            setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjCrasterParabolic([In] int _epsg, [In] string _wkt) : 
                base(_epsg, _wkt) {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian | DRAROVEL_CSProjParameterSet.gppFalseEasting | DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = "";
            datumChanged();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords) {
            projectPre(_coords);
            // InLatitude itself is overwritten with φ/3, so it still holds that third when
            // projectPost runs. The X line doubles it back to 2φ/3.
            InLatitude = InLatitude * 0.33333333333333331;
            // At a pole φ/3 = π/6, so 2·cos(π/3) − 1 = 0 and every longitude maps to X = 0. At the
            // equator the factor is 1, so X = 0.9772…·λ.
            ProjectedX = 0.97720502380583982 * InLongitude * (2 * Borland.Delphi.Units.System.Cos(InLatitude + InLatitude) - 1);
            ProjectedY = 3.0699801238394655 * Borland.Delphi.Units.System.Sin(InLatitude);
            projectPost(ref _coords);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords) {
            unprojectPre(_coords);
            // The multiplier 0.3257… is the reciprocal of the forward Y scale 3.0699…, so the
            // product gives sin(φ/3) directly.
            InLatitude = 3 * Borland.Vcl.Units.Math.ArcSin(ProjectedY * 0.32573500793527993);
            // The multiplier 1.0233… is the reciprocal of the forward X scale 0.9772…, divided by
            // the same cosine factor, rebuilt from the recovered latitude.
            InLongitude = ProjectedX * 1.0233267079464885 / (2 * Borland.Delphi.Units.System.Cos((InLatitude + InLatitude) * 0.33333333333333331) - 1);
            unprojectPost(ref _coords);
        }
        /// <summary>
        /// Forces the GisCsProjections unit type's static constructor to run before this class is
        /// used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjCrasterParabolic() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class CrasterParabolicFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CrasterParabolicFactory() {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjCrasterParabolic).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            
            /// <summary>
            /// Shared descriptor instance, created in the static constructor, which then runs the
            /// projection class's static constructor.
            /// </summary>
            public static CrasterParabolicFactory Instance279;
            [MethodImpl(MethodImplOptions.NoInlining)]
            static CrasterParabolicFactory() {
                Instance279 = new CrasterParabolicFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjCrasterParabolic).TypeHandle);
            }
            
            /// <summary>
            /// Builds a new projection for each call from the given EPSG code and WKT.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateAbstract([In] int _epsg, [In] string _wkt) {
                object projection;
                projection = new DRAROVEL_CSProjCrasterParabolic(_epsg, _wkt);
                return projection;
            }
        }
    }
}
