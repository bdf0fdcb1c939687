using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Delphi;

using LorlaRel.NDK.Units;

namespace Borland.Vcl
{
    /// <summary>
    ///   EFileStreamError exception.
    /// </summary>
    [TUnitName( "Borland.Vcl.Classes" )]
    public class EFileStreamError : EStreamError
    {
        #region Public

        static EFileStreamError()
        {
            // Initializes the Classes unit before this exception type is first used.
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Classes ).TypeHandle );
        }

        /// <summary>
        ///   Constructor.
        /// </summary>
        public EFileStreamError() : base()
        { }

        /// <summary>
        ///   Constructor.
        /// </summary>
        /// <param name="message">
        ///   message of the exception.
        /// </param>
        public EFileStreamError( string message )
            : base( message )
        { }

        /// <summary>
        ///   Constructor.
        /// </summary>
        /// <param name="message">
        ///   message of the exception.
        /// </param>
        /// <param name="innerException">
        ///   inner exception that caused this one.
        /// </param>
        public EFileStreamError( string message, Exception innerException )
            : base( message, innerException )
        { }
        #endregion

        #region Metaclass

        /// <summary>
        ///   Class reference of EFileStreamError.
        /// </summary>
        [ComVisible( false )]
        [CLSCompliant( false )]
        public class EFileStreamErrorClass : EStreamError.EStreamErrorFactory
        {
            /// <summary>
            /// The single shared metaclass object, which EFOpenErrorClass reads as its parent.
            /// </summary>
            public static EFileStreamError.EFileStreamErrorClass Instance91;

            public EFileStreamErrorClass()
            {
                FInstanceTypeHandle = typeof( EFileStreamError ).TypeHandle;
                // Reading the EStreamError factory instance runs that class's static constructor,
                // so the parent chain is built from the root down.
                FClassParent = EStreamError.EStreamErrorFactory.Instance;
            }

            static EFileStreamErrorClass()
            {
                // EFOpenErrorClass depends on this assignment having happened. It holds only after
                // this static constructor has run.
                Instance91 = new EFileStreamError.EFileStreamErrorClass();
                RuntimeHelpers.RunClassConstructor( typeof( EFileStreamError ).TypeHandle );
            }

            /// <summary>
            ///   Creates an instance of EFileStreamError.
            /// </summary>
            public virtual object Create()
            {
                // The Create overloads match the constructors and return object, so callers cast
                // the result to EFileStreamError.
                return new EFileStreamError();
            }

            /// <summary>
            ///   Creates an instance of EFileStreamError.
            /// </summary>
            public virtual object Create( string message )
            {
                return new EFileStreamError( message );
            }

            /// <summary>
            ///   Creates an instance of EFileStreamError.
            /// </summary>
            public virtual object Create( string message, Exception innerException )
            {
                return new EFileStreamError( message, innerException );
            }
        }
        #endregion
    }
}
