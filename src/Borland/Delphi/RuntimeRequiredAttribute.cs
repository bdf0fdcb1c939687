/*
 * Declares an attribute for assemblies or modules that takes a type, plus a nested factory that
 * builds it from a type argument. Touching either class starts a chain of class constructors. The
 * factory's static constructor sets its singleton and then runs the attribute's class constructor,
 * which in turn runs the Units.System class constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Delphi
{
    [System.AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module, AllowMultiple = true)]
    [TUnitName("Borland.Delphi.System")]
    public class RuntimeRequiredAttribute : Attribute
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RuntimeRequiredAttribute(System.Type AType)
        {
        }
		
        /// <summary>
        /// Running the Units.System class constructor here makes sure that unit is initialized
        /// before the attribute type is used. RunClassConstructor does nothing if that constructor
        /// has already run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static RuntimeRequiredAttribute()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
        }
		
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class RuntimeRequiredAttributeFactory : ComponentClassType
        {
            /// <summary>
            /// Singleton assigned by the static constructor below.
            /// </summary>
            public static RuntimeRequiredAttributeFactory Instance;
			
            [MethodImpl(MethodImplOptions.NoInlining)]
            public RuntimeRequiredAttributeFactory()
            {
                // Records the attribute's type handle as the type this factory produces.
                FInstanceTypeHandle = typeof(RuntimeRequiredAttribute).TypeHandle;
            }
			
            [MethodImpl(MethodImplOptions.NoInlining)]
            static RuntimeRequiredAttributeFactory()
            {
                // Instance is assigned before the attribute's class constructor is forced. Code
                // reached from that chain on this thread therefore already sees a non-null
                // factory.
                Instance = new RuntimeRequiredAttributeFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RuntimeRequiredAttribute).TypeHandle);
            }
			
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(System.Type AType)
            {
                object a = new RuntimeRequiredAttribute(AType);
                return a;
            }
        }
    }
}
