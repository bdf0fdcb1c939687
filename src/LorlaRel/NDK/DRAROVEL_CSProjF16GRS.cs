/*
 * Defines a grid projection that inherits all behaviour from the MGRS projection and changes only
 * how points are written as text. ProjectedTxt clamps the requested precision to 0–5, lets the
 * MGRS formatter build the code, and appends a resource string only when the precision is 0. The
 * nested factory registers the type: its static constructor builds the single Instance57 and then
 * forces the projection class's own static constructor to run, and CreateAbstract returns a new
 * projection for a given EPSG code and WKT.
 */
namespace LorlaRel.NDK {
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjF16GRS : DRAROVEL_CSProjMGRS {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged() {
            base.datumChanged();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjF16GRS([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt) : base(_epsg, _wkt) {
            Bootstrap.RuntimeInitializer.Initialize();
            // The fields are set before the final datumChanged call, so anything run there reads
            // this type's values rather than whatever the base constructor left.
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
            FParametersSet = 0u;
            FIsRevertible = true;
            FIsEllipsoid = true;
            FIsSpheroid = true;
            FIsGrid = true;
            FDescription = "";
            datumChanged();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ProjectedTxt([System.Runtime.InteropServices.In] DRAROVEL_Point _coords) {
            // The one-argument form uses the highest allowed precision, 5.
            return ProjectedTxt(_coords, 5);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ProjectedTxt([System.Runtime.InteropServices.In] DRAROVEL_Point _coords, [System.Runtime.InteropServices.In] int _prec) {
            // Out-of-range precision is clamped, not rejected: -2 becomes 0 and 9 becomes 5.
            int prec = _prec;
            if (prec < 0) {
                prec = 0;
            }
            if (prec > 5) {
                prec = 5;
            }
            string result = base.ProjectedTxt(_coords, prec);
            // Only at precision 0 is the resource string appended; other precisions return the
            // base text unchanged.
            if (prec == 0) {
                result += Strings.ResourceStrings.ResolveString(55316);
            }
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjF16GRS() {
            Bootstrap.RuntimeInitializer.Initialize();
            // Forces the GisCsProjections unit's static setup to run before this class is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class F16GRSFactory : DRAROVEL_CSProjMGRS.MgrsDescriptor {
            /// <summary>
            /// The single shared descriptor, created in the static constructor below.
            /// </summary>
            public static DRAROVEL_CSProjF16GRS.F16GRSFactory Instance57;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public F16GRSFactory() {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjF16GRS).TypeHandle;
                // Links this descriptor to the MGRS descriptor, matching the class inheritance.
                FClassParent = DRAROVEL_CSProjMGRS.MgrsDescriptor.Instance56;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static F16GRSFactory() {
                Bootstrap.RuntimeInitializer.Initialize();
                // The descriptor instance is created first, then the projection class's static
                // constructor is forced to run.
                Instance57 = new DRAROVEL_CSProjF16GRS.F16GRSFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjF16GRS).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt) {
                object result = new DRAROVEL_CSProjF16GRS(_epsg, _wkt);
                return result;
            }
        }
    }
} // namespace LorlaRel.NDK
