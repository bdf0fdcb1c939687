using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Delphi;

using LorlaRel.NDK.Units;

namespace Borland.Vcl
{
    /// <summary>
    ///   EFOpenError exception.
    /// </summary>
    [TUnitName( "Borland.Vcl.Classes" )]
    public class EFOpenError : EFileStreamError
    {
        #region Public

        static EFOpenError()
        {
            // Runs the Classes unit's static constructor first, so unit-level state exists before
            // this exception is created.
            RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Classes ).TypeHandle );
        }

        /// <summary>
        ///   Constructor.
        /// </summary>
        public EFOpenError() : base()
        { }

        /// <summary>
        ///   Constructor.
        /// </summary>
        /// <param name="message">
        ///   message of the exception.
        /// </param>
        public EFOpenError( string message )            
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
        public EFOpenError( string message, Exception innerException )
            : base( message, innerException )
        { }
        #endregion

        #region Metaclass

        /// <summary>
        ///   Class reference of EFOpenError.
        /// </summary>
        [ComVisible( false )]
        [CLSCompliant( false )]
        public class EFOpenErrorClass : EFileStreamError.EFileStreamErrorClass
        {
            /// <summary>
            /// The single shared metaclass object for EFOpenError.
            /// </summary>
            public static EFOpenError.EFOpenErrorClass Instance93;

            public EFOpenErrorClass()
            {
                FInstanceTypeHandle = typeof( EFOpenError ).TypeHandle;
                // Reading Instance91 triggers the EFileStreamErrorClass static constructor, so the
                // parent metaclass exists before it is linked here.
                FClassParent = EFileStreamError.EFileStreamErrorClass.Instance91;
            }

            static EFOpenErrorClass()
            {
                // The singleton is assigned first, then the exception's class constructor is
                // forced to run.
                Instance93 = new EFOpenError.EFOpenErrorClass();
                RuntimeHelpers.RunClassConstructor( typeof( EFOpenError ).TypeHandle );
            }

            /// <summary>
            ///   Creates an instance of EFOpenError.
            /// </summary>
            public virtual object Create()
            {
                // The factory overloads mirror the three constructors one to one and return
                // object, so callers cast the result.
                return new EFOpenError();
            }

            /// <summary>
            ///   Creates an instance of EFOpenError.
            /// </summary>
            public virtual object Create( string message )
            {
                return new EFOpenError( message );
            }

            /// <summary>
            ///   Creates an instance of EFOpenError.
            /// </summary>
            public virtual object Create( string message, Exception innerException )
            {
                return new EFOpenError( message, innerException );
            }
        }
        #endregion
    }
}
