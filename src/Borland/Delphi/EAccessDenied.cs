/*
 * Defines an exception derived from ERuntimeError and a nested factory that builds it. Before
 * either type is first used, its static constructor runs the Units.System class constructor. The
 * factory's static constructor creates the shared Instance38 and then runs EAccessDenied's own
 * class constructor. Each factory records the exception type it produces and links FClassParent to
 * the ERuntimeError factory.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class EAccessDenied : ERuntimeError
    {
        // Static constructor
        static EAccessDenied()
        {
            // RunClassConstructor runs the Units.System type initializer only if it has not run
            // yet, so repeated calls are harmless.
            RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
        }

        public EAccessDenied() : base() { }

        public EAccessDenied(string message) : base(message) { }

        public EAccessDenied(string message,
            Exception innerException) :
            base(message, innerException)
        { }

        [CLSCompliant(false), ComVisibleAttribute(false)]
        public class EAccessDeniedFactory : ERuntimeError.ERuntimeErrorFactory
        {
            public static EAccessDeniedFactory Instance38;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EAccessDeniedFactory()
            {
                FInstanceTypeHandle = typeof(EAccessDenied).TypeHandle;
                // Reading ERuntimeErrorFactory.Instance runs that class's static constructor if
                // needed, so the parent factory already exists when it is linked here.
                FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
            }

            static EAccessDeniedFactory()
            {
                Instance38 = new EAccessDeniedFactory();
                RuntimeHelpers.RunClassConstructor(typeof(EAccessDenied).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                return new EAccessDenied();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message)
            {
                return new EAccessDenied(message);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message, Exception innerException)
            {
                return new EAccessDenied(message, innerException);
            }
        }
    }
}
