/*
 * Declares the EFileNotFound exception under ERuntimeError and a nested factory whose three
 * CreateInstance overloads match the three exception constructors and return the new exception as
 * object. The factory's static constructor builds the singleton Instance41 and then makes sure
 * EFileNotFound's class constructor has run, which in turn initializes Units.System.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class EFileNotFound : ERuntimeError
    {
        // Static constructor
        static EFileNotFound()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
        }

        public EFileNotFound() : base() { }

        public EFileNotFound(string message) : base(message) { }

        public EFileNotFound(string message,
            Exception innerException) :
            base(message, innerException)
        { }

        [CLSCompliant(false), ComVisibleAttribute(false)]
        public class EFileNotFoundFactory : ERuntimeError.ERuntimeErrorFactory
        {
            public static EFileNotFoundFactory Instance41;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EFileNotFoundFactory()
            {
                // Stores the handle of the type this factory creates, while FClassParent ties it
                // to the factory of the base exception.
                FInstanceTypeHandle = typeof(EFileNotFound).TypeHandle;
                FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
            }

            static EFileNotFoundFactory()
            {
                Instance41 = new EFileNotFoundFactory();
                // Instance41 is assigned before this call, so it is already set while
                // EFileNotFound's initializer runs.
                RuntimeHelpers.RunClassConstructor(typeof(EFileNotFound).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                return new EFileNotFound();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message)
            {
                return new EFileNotFound(message);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message, Exception innerException)
            {
                return new EFileNotFound(message, innerException);
            }
        }
    }
}
