using System;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
namespace Borland.Vcl {
    /// <summary>
    ///   <para>The exception that is thrown when a file cannot be created.</para>
    /// </summary>
    [TUnitName("Borland.Vcl.Classes")]
    public class EFCreateError : EFileStreamError {

        /// <summary>
        /// Forces the Classes unit's class constructor to run before any EFCreateError member is
        /// used, so that unit's initialization is already done when the first instance is created.
        /// </summary>
        static EFCreateError() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }

        /// <summary>Initializes a new instance of the <see cref="EFCreateError">EFCreateError</see> class.</summary>
        public EFCreateError()
            : base() {

        }

        /// <summary>Initializes a new instance of the <see cref="EFCreateError">EFCreateError</see> class.</summary>
        /// <param name="message">A message that describes the error.</param>
        public EFCreateError(string message)
            : base(message) {

        }

        /// <summary>Initializes a new instance of the <see cref="EFCreateError">EFCreateError</see> class.</summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public EFCreateError(string message, System.Exception innerException)
            : base(message, innerException) {

        }

        /// <summary>
        /// Class reference for EFCreateError. It creates instances through the Create overloads and
        /// records its parent class reference.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class EFCreateErrorMeta : EFileStreamError.EFileStreamErrorClass {
            public static EFCreateError.EFCreateErrorMeta Instance92;

            public EFCreateErrorMeta() {
                FInstanceTypeHandle = typeof(EFCreateError).TypeHandle;
                // Reading Instance91 first triggers the EFileStreamErrorClass class constructor,
                // so whatever that constructor assigns is in place before it is read.
                FClassParent = EFileStreamError.EFileStreamErrorClass.Instance91;
            }

            static EFCreateErrorMeta() {
                // Instance92 is assigned before the EFCreateError class constructor is forced to
                // run, so code reached from there already sees it set.
                Instance92 = new EFCreateError.EFCreateErrorMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EFCreateError).TypeHandle);
            }

            public virtual object Create() {
                return new EFCreateError();
            }

            public virtual object Create(string message) {
                return new EFCreateError(message);
            }

            public virtual object Create(string message, System.Exception innerException) {
                return new EFCreateError(message, innerException);
            }

        }

    }

}
