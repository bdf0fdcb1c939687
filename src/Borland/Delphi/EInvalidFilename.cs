/*
 * Provides the EInvalidFilename exception, a subclass of ERuntimeError, plus a nested factory
 * linked to the ERuntimeError factory through FClassParent. First use of the exception runs the
 * Units.System class constructor. First use of the factory creates Instance44 and then runs the
 * exception's class constructor. The CreateInstance overloads forward their message and inner
 * exception to the matching constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class EInvalidFilename : ERuntimeError
    {
        // Static constructor
        static EInvalidFilename()
        {
            // Forces the Units.System class constructor to run before this type is used, whichever
            // of these classes is touched first.
            RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
        }

        public EInvalidFilename() : base() { }

        public EInvalidFilename(string message) : base(message) { }

        public EInvalidFilename(string message,
            Exception innerException) :
            base(message, innerException)
        { }

        [CLSCompliant(false), ComVisibleAttribute(false)]
        public class EInvalidFilenameFactory : ERuntimeError.ERuntimeErrorFactory
        {
            public static EInvalidFilenameFactory Instance44;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EInvalidFilenameFactory()
            {
                FInstanceTypeHandle = typeof(EInvalidFilename).TypeHandle;
                FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
            }

            static EInvalidFilenameFactory()
            {
                // The singleton is created first, then the exception's type initializer is run
                // explicitly, which also triggers Units.System.
                Instance44 = new EInvalidFilenameFactory();
                RuntimeHelpers.RunClassConstructor(typeof(EInvalidFilename).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                return new EInvalidFilename();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message)
            {
                // A null message is passed through unchanged to the Exception base constructor.
                return new EInvalidFilename(message);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message, Exception innerException)
            {
                return new EInvalidFilename(message, innerException);
            }
        }
    }
}
