/*
 * Declares the ETooManyOpenFiles exception, which adds no members beyond ERuntimeError, and a
 * factory that produces it. The static constructors run in a chain. The factory creates Instance46
 * and then runs the exception's initializer, which runs the Units.System initializer. Each factory
 * instance stores the exception's type handle and refers to ERuntimeErrorFactory.Instance as its
 * parent.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class ETooManyOpenFiles : ERuntimeError
    {
        // Static constructor
        static ETooManyOpenFiles()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
        }

        public ETooManyOpenFiles() : base() { }

        public ETooManyOpenFiles(string message) : base(message) { }

        public ETooManyOpenFiles(string message,
            Exception innerException) :
            base(message, innerException)
        { }

        [CLSCompliant(false), ComVisibleAttribute(false)]
        public class ETooManyOpenFilesFactory : ERuntimeError.ERuntimeErrorFactory
        {
            public static ETooManyOpenFilesFactory Instance46;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ETooManyOpenFilesFactory()
            {
                FInstanceTypeHandle = typeof(ETooManyOpenFiles).TypeHandle;
                // Accessing the parent's static Instance runs ERuntimeErrorFactory's static
                // constructor if needed, so FClassParent receives a constructed factory.
                FClassParent = ERuntimeError.ERuntimeErrorFactory.Instance;
            }

            static ETooManyOpenFilesFactory()
            {
                Instance46 = new ETooManyOpenFilesFactory();
                RuntimeHelpers.RunClassConstructor(typeof(ETooManyOpenFiles).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                return new ETooManyOpenFiles();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message)
            {
                return new ETooManyOpenFiles(message);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message, Exception innerException)
            {
                // Builds the exception with both message and inner exception, matching the
                // three-argument constructor, and returns it typed as object.
                return new ETooManyOpenFiles(message, innerException);
            }
        }
    }
}
