using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
    /// <summary>
    /// Exception that is thrown if an error occurs when assigning a method to an event or to the TMethod type.
    /// <para>
    /// EMethodPropertyDelegateError - exception object.
    /// </para>
    /// </summary>
    /// <ancestors>
    /// <ancestor>EMethodPropertyError</ancestor>
    /// <ancestor>Exception</ancestor>
    /// <ancestor>Object</ancestor>
    /// </ancestors>
    [Borland.Delphi.TUnitName("Borland.Vcl.TypInfo")]
    public class EMethodPropertyDelegateError : EMethodPropertyError
    {
        /// <summary>
        /// Runtime type information.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class DelegateErrorClass : EMethodPropertyError.MethodPropertyErrorFactory
        {

            /// <summary>
            /// Runtime type information instance.
            /// </summary>
            public static EMethodPropertyDelegateError.DelegateErrorClass DelegateErrorInstance;


            /// <summary>
            /// Default constructor.
            /// </summary>

            public DelegateErrorClass()
            {
                // The type handle records which exception class this factory stands for.
                FInstanceTypeHandle = typeof(EMethodPropertyDelegateError).TypeHandle;
                // Links this factory to the EMethodPropertyError factory, so the chain of class
                // references follows the exception's own inheritance. It stores whatever the
                // parent's Instance holds at this moment.
                FClassParent = EMethodPropertyError.MethodPropertyErrorFactory.Instance;
            }


            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static DelegateErrorClass()
            {
                DelegateErrorInstance = new EMethodPropertyDelegateError.DelegateErrorClass();
                // The instance is assigned before this call, so code reached from the class
                // constructors triggered here that reads DelegateErrorInstance finds it set. The
                // call forces EMethodPropertyDelegateError's static constructor, which in turn
                // initialises the TypInfo unit.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EMethodPropertyDelegateError).TypeHandle);

            }


            /// <summary>
            /// Returns the instance of the type.
            /// </summary>
            /// <returns>
            /// A new instance of the type.
            /// </returns>

            public virtual System.Object CreateInstance()
            {
                // Each overload builds a new exception and returns it as Object, so framework code
                // holding only the class reference can raise it. The singleton factory itself is
                // never thrown.
                System.Object result = new EMethodPropertyDelegateError();
                return result;
            }


            /// <summary>
            /// Returns the instance of the type.
            /// </summary>
            /// <returns>
            /// A new instance of the type.
            /// </returns>

            public virtual System.Object CreateInstance(System.String message)
            {
                System.Object result = new EMethodPropertyDelegateError(message);
                return result;
            }


            /// <summary>
            /// Returns the instance of the type.
            /// </summary>
            /// <returns>
            /// A new instance of the type.
            /// </returns>

            public virtual System.Object CreateInstance(System.String message, System.Exception innerException)
            {
                // Passes the message and inner exception straight to the matching exception
                // constructor. Any check on a null or empty value is left to the base class.
                System.Object result = new EMethodPropertyDelegateError(message, innerException);
                return result;
            }
        }

        static EMethodPropertyDelegateError()
        {
            // Runs the class constructor of the Borland.Vcl.Units.TypInfo unit named in TUnitName,
            // so that unit is initialised before any EMethodPropertyDelegateError exists or is
            // created through its factory.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);

        }


        /// <summary>
        /// Initializes an instance of the exception.
        /// </summary>

        public EMethodPropertyDelegateError()
        {
        }


        /// <summary>
        /// Initializes an instance of the exception with the specified error message.
        /// </summary>

        public EMethodPropertyDelegateError(System.String message)
            : base(message)
        {
        }


        /// <summary>
        /// Initializes an instance of the exception with the specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>

        public EMethodPropertyDelegateError(System.String message, System.Exception innerException)
            : base(message, innerException)
        {
        }

    } // EMethodPropertyDelegateError


    /// <summary>
    /// Exception that is thrown if an error occurs when accessing value of a method type property.
    /// <para>
    /// EMethodPropertyAccessError - exception object.
    /// </para>
    /// </summary>
    /// <ancestors>
    /// <ancestor>EMethodPropertyError</ancestor>
    /// <ancestor>Exception</ancestor>
    /// <ancestor>Object</ancestor>
    /// </ancestors>
    [Borland.Delphi.TUnitName("Borland.Vcl.TypInfo")]
    public class EMethodPropertyAccessError : EMethodPropertyError
    {
        /// <summary>
        /// Runtime type information.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class AccessErrorClass : EMethodPropertyError.MethodPropertyErrorFactory
        {

            /// <summary>
            /// Runtime type information instance.
            /// </summary>
            public static EMethodPropertyAccessError.AccessErrorClass AccessErrorInstance;


            /// <summary>
            /// Default constructor.
            /// </summary>

            public AccessErrorClass()
            {
                FInstanceTypeHandle = typeof(EMethodPropertyAccessError).TypeHandle;
                // Parent link to the EMethodPropertyError factory, matching the exception's base
                // class.
                FClassParent = EMethodPropertyError.MethodPropertyErrorFactory.Instance;
            }


            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static AccessErrorClass()
            {
                AccessErrorInstance = new EMethodPropertyAccessError.AccessErrorClass();
                // Same order as for DelegateErrorClass: AccessErrorInstance is set first, then
                // EMethodPropertyAccessError's static constructor runs, which initialises the
                // TypInfo unit.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EMethodPropertyAccessError).TypeHandle);

            }


            /// <summary>
            /// Returns the instance of the type.
            /// </summary>
            /// <returns>
            /// A new instance of the type.
            /// </returns>

            public virtual System.Object CreateInstance()
            {
                // Returns a new exception on every call and never reuses an earlier one.
                System.Object result = new EMethodPropertyAccessError();
                return result;
            }


            /// <summary>
            /// Returns the instance of the type.
            /// </summary>
            /// <returns>
            /// A new instance of the type.
            /// </returns>

            public virtual System.Object CreateInstance(System.String message)
            {
                System.Object result = new EMethodPropertyAccessError(message);
                return result;
            }


            /// <summary>
            /// Returns the instance of the type.
            /// </summary>
            /// <returns>
            /// A new instance of the type.
            /// </returns>

            public virtual System.Object CreateInstance(System.String message, System.Exception innerException)
            {
                System.Object result = new EMethodPropertyAccessError(message, innerException);
                return result;
            }
        }

        static EMethodPropertyAccessError()
        {
            // Runs the TypInfo unit's class constructor before EMethodPropertyAccessError is first
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);

        }


        /// <summary>
        /// Initializes an instance of the exception.
        /// </summary>

        public EMethodPropertyAccessError()
        {
        }


        /// <summary>
        /// Initializes an instance of the exception with the specified error message.
        /// </summary>

        public EMethodPropertyAccessError(System.String message)
            : base(message)
        {
        }


        /// <summary>
        /// Initializes an instance of the exception with the specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>

        public EMethodPropertyAccessError(System.String message, System.Exception innerException)
            : base(message, innerException)
        {
        }

    } // EMethodPropertyAccessError

} // Borland.Vcl
