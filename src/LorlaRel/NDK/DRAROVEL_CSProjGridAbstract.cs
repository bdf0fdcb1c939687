/*
 * Declares the abstract base for projections that express a point as a text grid code. It has
 * abstract methods to format a point at default or given precision and to parse a code back into a
 * point, which DRAROVEL_CSProjGEOREF implements. The nested descriptor sits between the general
 * projection descriptor and the concrete grid descriptors, and it creates no objects itself.
 */
namespace LorlaRel.NDK {
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public abstract class DRAROVEL_CSProjGridAbstract : DRAROVEL_CSProjAbstract {
        /// <summary>
        /// Each concrete grid projection must supply all three text methods. Callers can then
        /// convert through this base type without knowing which grid is in use.
        /// </summary>
        public abstract string ProjectedTxt([System.Runtime.InteropServices.In] DRAROVEL_Point _coords);
        public abstract string ProjectedTxt([System.Runtime.InteropServices.In] DRAROVEL_Point _coords, [System.Runtime.InteropServices.In] int _prec);
        public abstract DRAROVEL_Point UnprojectedTxt([System.Runtime.InteropServices.In] string _coords);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjGridAbstract() {
            Bootstrap.RuntimeInitializer.Initialize();
            // Forces the GisCsProjections unit's static setup to run before this class is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjGridAbstract([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt) : base(_epsg, _wkt) {
            // No grid-specific state is set here; subclasses set their flags and description in
            // their own constructors.
            Bootstrap.RuntimeInitializer.Initialize();
        }
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class GridAbstractFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor {
            public static DRAROVEL_CSProjGridAbstract.GridAbstractFactory Instance;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public GridAbstractFactory() {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjGridAbstract).TypeHandle;
                // The parent is the general projection descriptor, so the descriptor chain follows
                // the class hierarchy, for example GEOREF, then grid, then projection.
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static GridAbstractFactory() {
                Bootstrap.RuntimeInitializer.Initialize();
                // The descriptor instance is created first, then the abstract class's static
                // constructor is forced to run.
                Instance = new DRAROVEL_CSProjGridAbstract.GridAbstractFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjGridAbstract).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt) {
                // Returns null because an abstract class cannot be instantiated; only the subclass
                // descriptors produce projection objects.
                return null;
            }
        }
    }
} // namespace LorlaRel.NDK
