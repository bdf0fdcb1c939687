/*
 * Serves as the base exception for the other error types here and derives directly from Exception.
 * Its nested factory derives from ComponentClassType and acts as the parent that the other
 * factories link to through FClassParent. The factory's static constructor sets Instance before
 * running ERuntimeError's class constructor, and the CreateInstance overloads return a new
 * ERuntimeError as object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class ERuntimeError : Exception
    {
        // Static constructor
        static ERuntimeError()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
        }

        public ERuntimeError() : base() { }

        public ERuntimeError(string message) : base(message) { }

        public ERuntimeError(string message,
            Exception innerException) :
            base(message, innerException)
        { }

        [CLSCompliant(false), ComVisibleAttribute(false)]
        public class ERuntimeErrorFactory : ComponentClassType
        {
            public static ERuntimeErrorFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ERuntimeErrorFactory()
            {
                // Only the instance type handle is set here, because this root factory links to no
                // FClassParent.
                FInstanceTypeHandle = typeof(ERuntimeError).TypeHandle;
            }

            static ERuntimeErrorFactory()
            {
                // Other factories read Instance in their constructors, and reading it runs this
                // static constructor first, so it is set before any child links to it.
                Instance = new ERuntimeErrorFactory();
                RuntimeHelpers.RunClassConstructor(typeof(ERuntimeError).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                return new ERuntimeError();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message)
            {
                return new ERuntimeError(message);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message, Exception innerException)
            {
                return new ERuntimeError(message, innerException);
            }
        }
    }
}
