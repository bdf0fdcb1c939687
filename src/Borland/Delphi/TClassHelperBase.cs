namespace Borland.Delphi
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Base of all class helpers. Derived helpers act on FInstance rather than on themselves.
    /// </summary>
    [TUnitName("Borland.Delphi.System")]
    public class TClassHelperBase
    {
        /// <summary>
        /// No constructor sets this field. It must be assigned before any derived helper's instance
        /// method runs, because those methods pass it on unchecked.
        /// </summary>
        public object FInstance;

        [CLSCompliant(false), ComVisible(false)]
        public class ClassHelperBaseFactory : ComponentClassType
        {
            public static TClassHelperBase.ClassHelperBaseFactory Instance;

            static ClassHelperBaseFactory()
            {
                Instance = new TClassHelperBase.ClassHelperBaseFactory();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ClassHelperBaseFactory()
            {
                // Records TClassHelperBase as the type this class reference describes.
                FInstanceTypeHandle = typeof(TClassHelperBase).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object Create()
            {
                return new TClassHelperBase();
            }
        }
    }
}
