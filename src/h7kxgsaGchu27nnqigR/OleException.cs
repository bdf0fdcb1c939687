using System;
using Elrevia.Delphi;
using Elrevia.Vcl;
using System.Runtime.InteropServices;
namespace h7kxgsaGchu27nnqigR {
    /// <summary>
    /// Exception for OLE errors. It adds no state of its own, only constructors and its own class
    /// reference.
    /// </summary>
    internal class OleException : Vcl.Exceptions.VclException {
        static OleException() {
            // Forces the WinUtils unit's class constructor to run before any OleException member
            // is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.WinUtils).TypeHandle);
        }

        /// <summary>
        /// The HRESULT, message and kind are passed unchanged to the VclException constructor.
        /// </summary>
        [Elrevia.Delphi.TIdentifier("CreateHResult")]
        public OleException([Elrevia.Vcl.HRESULT] int AResult, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue("")] string message, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Vcl.Exceptions.VclException.IVpjPLwzyPdotr36UsD))] Vcl.Exceptions.VclException.IVpjPLwzyPdotr36UsD kind)
            : base(AResult, message, kind) {

        }

        public OleException()
            : base() {

        }

        public OleException(string message)
            : base(message) {

        }

        public OleException(string message, System.Exception innerException)
            : base(message, innerException) {

        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class OleExceptionMeta : Vcl.Exceptions.VclException.VclExceptionMeta {

            public OleExceptionMeta() {
                FInstanceTypeHandle = typeof(OleException).TypeHandle;
                // Reading VclExceptionMeta.Instance first triggers the root class constructor, so
                // the root reference is in place before it is read.
                FClassParent = Vcl.Exceptions.VclException.VclExceptionMeta.Instance;
            }

            static OleExceptionMeta() {
                // Inside this class, Instance resolves to the field declared below with new, so
                // the base field still holds the root reference.
                Instance = new OleException.OleExceptionMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(OleException).TypeHandle);
            }

            /// <summary>
            /// new hides the inherited Instance, so OleExceptionMeta and VclExceptionMeta each keep
            /// their own shared reference.
            /// </summary>
            public static new OleException.OleExceptionMeta Instance;

            public virtual object CreateHResult([Elrevia.Vcl.HRESULT] int AResult, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue("")] string message, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Vcl.Exceptions.VclException.IVpjPLwzyPdotr36UsD))] Vcl.Exceptions.VclException.IVpjPLwzyPdotr36UsD kind) {
                return new OleException(AResult, message, kind);
            }

            public virtual object Create() {
                return new OleException();
            }

            public virtual object Create(string message) {
                return new OleException(message);
            }

            public virtual object Create(string message, System.Exception innerException) {
                return new OleException(message, innerException);
            }

        }

    }

}
