/*
 * Defines an exception for a locked safe array, plus a metaclass whose single shared instance
 * builds instances of it. Every constructor forwards to VclException, and the HRESULT form keeps
 * the code readable through ComErrorCode. The metaclass's static constructor first creates its
 * shared instance, then forces the exception's own static constructor, which runs the WinUtils
 * unit initializer. Touching the metaclass therefore sets up that whole chain.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
namespace SafeArrayErrors {
    internal class SafeArrayLockedException : Vcl.Exceptions.VclException {
        static SafeArrayLockedException() {
            // Forces the WinUtils unit's class constructor to run before any SafeArrayLockedException member
            // is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
        }

        /// <summary>
        /// Passes AResult to the base, which stores it in errorCode, while message becomes the
        /// exception text. For example, a code of 5 comes back as ComErrorCode 5.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateHResult")]
        public SafeArrayLockedException([Borland.Vcl.HRESULT] int AResult, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue("")] string message, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Vcl.Exceptions.VclException.ErrorKind))] Vcl.Exceptions.VclException.ErrorKind kind)
            : base(AResult, message, kind) {

        }

        public SafeArrayLockedException()
            : base() {

        }

        public SafeArrayLockedException(string message)
            : base(message) {

        }

        public SafeArrayLockedException(string message, System.Exception innerException)
            : base(message, innerException) {

        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class OleExceptionMeta : Vcl.Exceptions.VclException.VclExceptionMeta {

            /// <summary>
            /// FClassParent points at the base metaclass's shared instance. Reading that field
            /// triggers the base metaclass's static constructor, so the parent exists before it is
            /// stored here.
            /// </summary>
            public OleExceptionMeta() {
                FInstanceTypeHandle = typeof(SafeArrayLockedException).TypeHandle;
                FClassParent = Vcl.Exceptions.VclException.VclExceptionMeta.Instance;
            }

            static OleExceptionMeta() {
                Instance = new SafeArrayLockedException.OleExceptionMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SafeArrayLockedException).TypeHandle);
            }

            /// <summary>
            /// Hides the inherited Instance, so code naming this metaclass gets its own instance
            /// while VclExceptionMeta.Instance keeps the base one.
            /// </summary>
            public static new SafeArrayLockedException.OleExceptionMeta Instance;

            public virtual object CreateHResult([Borland.Vcl.HRESULT] int AResult, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue("")] string message, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Vcl.Exceptions.VclException.ErrorKind))] Vcl.Exceptions.VclException.ErrorKind kind) {
                return new SafeArrayLockedException(AResult, message, kind);
            }

            public virtual object Create() {
                return new SafeArrayLockedException();
            }

            public virtual object Create(string message) {
                return new SafeArrayLockedException(message);
            }

            public virtual object Create(string message, System.Exception innerException) {
                return new SafeArrayLockedException(message, innerException);
            }

        }

    }

}
