/*
 * Defines an internal exception carrying a COM HRESULT, plus a metaclass that serves as its
 * factory and class reference. The constructors pass straight to VclException, which keeps the
 * HRESULT in errorCode and the text as the message. Touching ComExceptionMeta first fills its
 * shared Instance, then runs ComException's static constructor, which runs the WinUtils unit
 * initializer.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
namespace Vcl.ComErrors {
    internal class ComException : Vcl.Exceptions.VclException {
        /// <summary>
        /// Runs the WinUtils class constructor so that unit is initialized before any ComException
        /// member is used, whichever path reaches the type first.
        /// </summary>
        static ComException() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
        }

        [Borland.Delphi.TIdentifier("CreateHResult")]
        public ComException([Borland.Vcl.HRESULT] int AResult, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue("")] string message, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Vcl.Exceptions.VclException.ErrorKind))] Vcl.Exceptions.VclException.ErrorKind kind)
            : base(AResult, message, kind) {

        }

        public ComException()
            : base() {

        }

        public ComException(string message)
            : base(message) {

        }

        public ComException(string message, System.Exception innerException)
            : base(message, innerException) {

        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class ComExceptionMeta : Vcl.Exceptions.VclException.VclExceptionMeta {

            public ComExceptionMeta() {
                FInstanceTypeHandle = typeof(ComException).TypeHandle;
                // Links this metaclass to its parent, the base metaclass's shared instance, whose
                // static constructor runs on this read.
                FClassParent = Vcl.Exceptions.VclException.VclExceptionMeta.Instance;
            }

            static ComExceptionMeta() {
                Instance = new ComException.ComExceptionMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ComException).TypeHandle);
            }

            public static new ComException.ComExceptionMeta Instance;

            /// <summary>
            /// Builds through the HRESULT constructor, so the returned object's ComErrorCode equals
            /// AResult.
            /// </summary>
            public virtual object CreateHResult([Borland.Vcl.HRESULT] int AResult, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue("")] string message, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Vcl.Exceptions.VclException.ErrorKind))] Vcl.Exceptions.VclException.ErrorKind kind) {
                return new ComException(AResult, message, kind);
            }

            /// <summary>
            /// Each Create overload returns its result typed as object, so callers must cast it to
            /// ComException.
            /// </summary>
            public virtual object Create() {
                return new ComException();
            }

            public virtual object Create(string message) {
                return new ComException(message);
            }

            public virtual object Create(string message, System.Exception innerException) {
                return new ComException(message, innerException);
            }

        }

    }

}
