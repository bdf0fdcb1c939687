using System;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
namespace Borland.Vcl {
    /// <summary>
    ///   <para>The exception that is thrown when a non-existent method is referenced.</para>
    /// </summary>
    [TUnitName("Borland.Vcl.Classes")]
    public class EMethodNotFound : EFilerError {

        /// <summary>
        /// Forces the Classes unit's class constructor to run before any EMethodNotFound member is
        /// used, so that unit's initialization is already done when the first instance is created.
        /// </summary>
        static EMethodNotFound() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }

        /// <summary>Initializes a new instance of the <see cref="EMethodNotFound">EMethodNotFound</see> class.</summary>
        public EMethodNotFound()
            : base() {

        }

        /// <summary>Initializes a new instance of the <see cref="EMethodNotFound">EMethodNotFound</see> class.</summary>
        /// <param name="message">A message that describes the error.</param>
        public EMethodNotFound(string message)
            : base(message) {

        }

        /// <summary>Initializes a new instance of the <see cref="EMethodNotFound">EMethodNotFound</see> class.</summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public EMethodNotFound(string message, System.Exception innerException)
            : base(message, innerException) {

        }

        /// <summary>
        /// Class reference for EMethodNotFound. It creates instances through the Create overloads
        /// and records its parent class reference.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class EMethodNotFoundMeta : EFilerError.FilerErrorMeta {
            public static EMethodNotFound.EMethodNotFoundMeta Instance94;

            public EMethodNotFoundMeta() {
                FInstanceTypeHandle = typeof(EMethodNotFound).TypeHandle;
                // Reading Instance89 first triggers the FilerErrorMeta class constructor, so
                // whatever that constructor assigns is in place before it is read.
                FClassParent = EFilerError.FilerErrorMeta.Instance89;
            }

            static EMethodNotFoundMeta() {
                // Instance94 is assigned before the EMethodNotFound class constructor is forced to
                // run, so code reached from there already sees it set.
                Instance94 = new EMethodNotFound.EMethodNotFoundMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EMethodNotFound).TypeHandle);
            }

            public virtual object Create() {
                return new EMethodNotFound();
            }

            public virtual object Create(string message) {
                return new EMethodNotFound(message);
            }

            public virtual object Create(string message, System.Exception innerException) {
                return new EMethodNotFound(message, innerException);
            }

        }

    }

}
