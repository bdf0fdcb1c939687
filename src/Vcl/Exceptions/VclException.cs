using System;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace Vcl.Exceptions {
    /// <summary>
    ///   <para>The root exception in the exception hierarchy.</para>
    /// </summary>
    internal partial class VclException : System.Exception {

        /// <summary>
        ///   <para>The code of the error associated with the exception.</para>
        /// </summary>
        /// <value>An integer.</value>
        [HRESULT]
        [Browsable(false)]
        public int ComErrorCode {
            // The getter and setter share the errorCode field, so a write through either one shows
            // up in the other. The int holds the HRESULT bit pattern, and failure codes have the
            // high bit set, so they read as negative. For example, 0x80004005 is stored as
            // -2147467259.
            [return: HRESULT]
            get {
                return errorCode;
            }
            // There is no range check. Any int is stored as given, including 0, which HRESULT
            // treats as success.
            [param: HRESULT]
            set {
                errorCode = value;
            }
        }

        /// <summary>
        ///   <para>The code of the error associated with the exception.</para>
        /// </summary>
        internal int errorCode;

        /// <summary>Creates an exception of the given class with a formatted message.</summary>
        /// <param name="a">The class reference of the exception to create.</param>
        /// <param name="b">The format string of the message.</param>
        /// <param name="Args">The values to format into the message.</param>
        /// <returns>
        ///   <para>A new exception instance.</para>
        /// </returns>
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Exception CreateFormatted(VclException.VclExceptionMeta a, [System.Runtime.InteropServices.In] string b, [System.Runtime.InteropServices.In] params object[] Args) {
            // Because Args is a params array, callers can pass the values inline. When they pass
            // none, Args is an empty array, not null.
            return ExceptionHelper.CreateFmt(a, b, Args);
        }

        /// <summary>Creates an exception of the given class with a message and a help context.</summary>
        /// <param name="a">The class reference of the exception to create.</param>
        /// <param name="b">The message of the exception.</param>
        /// <param name="Ident">The help context identifier number.</param>
        /// <returns>
        ///   <para>A new exception instance.</para>
        /// </returns>
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Exception CreateWithHelp(VclException.VclExceptionMeta a, [System.Runtime.InteropServices.In] string b, int Ident) {
            // Ident is the help context number. It is handed on unchanged along with the message
            // text.
            return ExceptionHelper.CreateHelp(a, b, Ident);
        }

        /// <summary>Creates an exception of the given class with a formatted message and a help context.</summary>
        /// <param name="a">The class reference of the exception to create.</param>
        /// <param name="b">The format string of the message.</param>
        /// <param name="Arg">The values to format into the message.</param>
        /// <param name="Ident">The help context identifier number.</param>
        /// <returns>
        ///   <para>A new exception instance.</para>
        /// </returns>
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Exception CreateFmtHelp(VclException.VclExceptionMeta a, [System.Runtime.InteropServices.In] string b, [System.Runtime.InteropServices.In] object[] Arg, int Ident) {
            // Arg cannot be a params array because Ident follows it, so callers must build the
            // array themselves.
            return ExceptionHelper.CreateFmtHelp(a, b, Arg, Ident);
        }

        /// <summary>Creates an exception of the given class with a message taken from a resource.</summary>
        /// <param name="a">The class reference of the exception to create.</param>
        /// <param name="b">The resource identifier of the message.</param>
        /// <returns>
        ///   <para>A new exception instance.</para>
        /// </returns>
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Exception CreateRes(VclException.VclExceptionMeta a, [System.Runtime.InteropServices.In] string b) {
            // b names a resource rather than holding the message text itself.
            return ExceptionHelper.CreateRes(a, b);
        }

        /// <summary>Creates an exception of the given class with a formatted message taken from a resource.</summary>
        /// <param name="a">The class reference of the exception to create.</param>
        /// <param name="b">The resource identifier of the message.</param>
        /// <param name="Args">The values to format into the message.</param>
        /// <returns>
        ///   <para>A new exception instance.</para>
        /// </returns>
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Exception CreateFromResourceFormatted(VclException.VclExceptionMeta a, [System.Runtime.InteropServices.In] string b, [System.Runtime.InteropServices.In] params object[] Args) {
            // Like CreateRes, b names a resource. Args are the values for that message, and when
            // none are given they arrive as an empty array.
            return ExceptionHelper.CreateResFmt(a, b, Args);
        }

        /// <summary>Frees the object.</summary>
        public void Free() {
            TObjectHelper.Free(this);
        }

        /// <summary>Gets the class reference for the exception class.</summary>
        /// <returns>
        ///   <para>The class reference for the exception class.</para>
        /// </returns>
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType GetClassType() {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>Gets the name of the exception class.</summary>
        /// <param name="a">The class reference for the exception.</param>
        /// <returns>
        ///   <para>The name of the exception class (string).</para>
        /// </returns>
        [TMethod(MethodKind.mkClassFunction)]
        public static string GetClassName(VclException.VclExceptionMeta a) {
            // Each class function takes the class reference as a, which stands in for the class
            // the call is made on. Pass the shared Instance of the class being queried.
            return TObjectHelper.ClassName(a);
        }

        /// <summary>
        ///   <para>Determines whether an exception class has the specified name.</para>
        /// </summary>
        /// <param name="a">The class reference for the exception.</param>
        /// <param name="b">The class name to compare with.</param>
        /// <returns>
        ///    <para><b>True</b> if the class has the specified name.</para> 
        ///    <para><b>False</b> otherwise.</para>
        /// </returns>
        [TMethod(MethodKind.mkClassFunction)]
        public static bool IsClassNamed(VclException.VclExceptionMeta a, [System.Runtime.InteropServices.In] string b) {
            return TObjectHelper.ClassNameIs(a, b);
        }

        /// <summary>Gets the parent class reference of the exception class.</summary>
        /// <param name="a">The class reference for the exception.</param>
        /// <returns>
        ///   <para>The parent class reference of the exception class.</para>
        /// </returns>
        [return: TAliasType(typeof(ComponentClassType))]
        [TMethod(MethodKind.mkClassFunction)]
        public static ComponentClassType GetClassParent(VclException.VclExceptionMeta a) {
            return TObjectHelper.ClassParent(a);
        }

        /// <summary>Gets the runtime type information for the class.</summary>
        /// <param name="a">Identifies which class's type information is to be retrieved.</param>
        /// <returns>
        ///   <para>The Type for the class.</para>
        /// </returns>
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Type ClassInfo(VclException.VclExceptionMeta a) {
            return TObjectHelper.ClassInfo(a);
        }

        /// <summary>Determines whether an exception class is a descendant of another class. </summary>
        /// <param name="a">The class reference for the exception.</param>
        /// <param name="b">The class to investigate for a possible parent class relationship.</param>
        /// <returns>
        ///    <para><b>True</b> if the <paramref name="a">a</paramref> class reference is a descendant of the <paramref name="b">b</paramref> class reference.</para> 
        ///    <para><b>False</b> otherwise.</para>
        /// </returns>
        [TMethod(MethodKind.mkClassFunction)]
        public static bool InheritsFrom(VclException.VclExceptionMeta a, ComponentClassType b) {
            // b may be any ComponentClassType, not only an exception class reference.
            return TObjectHelper.InheritsFrom(a, b);
        }

        /// <summary>Returns the specified method.</summary>
        /// <param name="a">The class reference of the class in which to search for the method.</param>
        /// <param name="b">The name of the method.</param>
        /// <returns>
        ///   <para>The method.</para>
        /// </returns>
        [TMethod(MethodKind.mkClassFunction)]
        public static System.Reflection.MemberInfo GetMethodAddress(VclException.VclExceptionMeta a, [System.Runtime.InteropServices.In] string b) {
            // The result is a MemberInfo, not a raw code address. b is the method name to look up.
            return TObjectHelper.MethodAddress(a, b);
        }

        /// <summary>Gets the name of the specified method.</summary>
        /// <param name="a">The class reference of the class that holds the method.</param>
        /// <param name="b">The method.</param>
        /// <returns>
        ///   <para>The name of the method.</para>
        /// </returns>
        [TMethod(MethodKind.mkClassFunction)]
        public static string GetMethodName(VclException.VclExceptionMeta a, System.Reflection.MemberInfo b) {
            // b is a MemberInfo, as returned by GetMethodAddress.
            return TObjectHelper.MethodName(a, b);
        }

        /// <summary>Gets the field of an instance with the specified name.</summary>
        /// <param name="a">The name of a field belonging to the class.</param>
        /// <returns>
        ///   <para>The field.</para>
        /// </returns>
        public object GetFieldAddress([System.Runtime.InteropServices.In] string a) {
            return TObjectHelper.FieldAddress(this, a);
        }

        /// <summary>Dispatches a message to the object.</summary>
        /// <param name="a">The message to dispatch.</param>
        public void Dispatch(ref object a) {
            // a is passed by ref, so a handler can replace the object that the caller's variable
            // refers to.
            TObjectHelper.Dispatch(this, ref a);
        }

        static VclException() {
            // Forces the WinUtils unit's class constructor to run before any VclException member
            // is used, so that unit's initialization is already done first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
        }

        /// <summary>Initializes a new instance of the <see cref="VclException">VclException</see> class.</summary>
        public VclException()
            : base() {

        }

        /// <summary>
        ///   <para>Initializes an instance of the exception by using the provided message text.</para>
        /// </summary>
        /// <param name="message">A text message that describes the exception.</param>
        public VclException(string message)
            : base(message) {

        }

        /// <summary>
        ///   <para>Initializes an instance of the exception by using the specified exception message and inner exception.</para>
        /// </summary>
        /// <param name="message">A message that describes the exception.</param>
        /// <param name="innerException">The exception that caused this one.</param>
        public VclException(string message, System.Exception innerException)
            : base(message, innerException) {

        }

        /// <summary>
        ///   <para>Initializes an instance of the exception for an HRESULT error code, with an optional message.</para>
        /// </summary>
        /// <param name="AResult">The HRESULT error code, kept in ComErrorCode.</param>
        /// <param name="message">A text message that describes the exception.</param>
        /// <param name="kind">The kind of error.</param>
        public VclException([HRESULT] int AResult, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue("")] string message, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(VclException.ErrorKind))] VclException.ErrorKind kind)
            : base(message) {
            errorCode = AResult;
        }

        /// <summary>
        ///   <para>Kind of error passed to the HRESULT constructors.</para>
        /// </summary>
        public enum ErrorKind {
            NONE
        }

        /// <summary>
        /// Root class reference of the exception hierarchy. ComException and OleException derive
        /// their class references from it.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class VclExceptionMeta : Borland.Delphi.ComponentClassType {
            public static VclException.VclExceptionMeta Instance;

            public VclExceptionMeta() {
                // Unlike the derived class references, this one assigns no FClassParent, because
                // it is the root.
                FInstanceTypeHandle = typeof(VclException).TypeHandle;
            }

            static VclExceptionMeta() {
                // Instance is assigned before the VclException class constructor is forced to run,
                // so code reached from there already sees it set.
                Instance = new VclException.VclExceptionMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VclException).TypeHandle);
            }

            /// <summary>
            /// Returns object, so callers cast to VclException to read ComErrorCode.
            /// </summary>
            public virtual object CreateHResult([Borland.Vcl.HRESULT] int AResult, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue("")] string message, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(VclException.ErrorKind))] VclException.ErrorKind kind) {
                return new VclException(AResult, message, kind);
            }

            public virtual object Create() {
                return new VclException();
            }

            public virtual object Create(string message) {
                return new VclException(message);
            }

            public virtual object Create(string message, System.Exception innerException) {
                return new VclException(message, innerException);
            }

        }

    }

}
