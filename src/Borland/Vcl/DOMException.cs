/*
 * Defines the exception raised for DOM errors, carrying a numeric code alongside the usual message
 * and inner exception. Its static helper methods take a DOMExceptionMetaclass as Self and forward
 * to ExceptionHelper or TObjectHelper, so class-level operations work through a class reference
 * instead of an instance. The nested metaclass is that class reference: a shared Instance plus
 * virtual factory methods that build DOMException objects. Type initialisation is chained, so
 * touching the metaclass runs DOMException's static constructor, which in turn runs the XmlDom
 * unit's class constructor.
 */
using Borland.Delphi;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

namespace Borland.Vcl
{
    /// <summary>
    /// Represents on object describing an error which has occurred on a DOM transaction.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.XmlDom")]
    public class DOMException : System.Exception
    {
        /// <summary>
        /// Public and set by none of the constructors here, so it stays 0 unless a caller assigns
        /// it after creating the exception.
        /// </summary>
        public ushort code;
        #region TExceptionHelper Methods
        /// <summary>
        /// Self is handed to ExceptionHelper along with the message and arguments, and the result
        /// comes back typed only as System.Exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Exception CreateFmt(DOMException.DOMExceptionMetaclass Self, [In]System.String Msg, [In] params System.Object[] Args)
        { return Borland.Vcl.ExceptionHelper.CreateFmt(Self, Msg, Args); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Exception CreateHelp(DOMException.DOMExceptionMetaclass Self, [In]System.String Msg, System.Int32 AHelpContext)
        { return Borland.Vcl.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext); }
        /// <summary>
        /// Unlike CreateFmt and CreateResFmt, Args here is not params, so callers must build the
        /// array themselves, for example new object[] { 3 }.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Exception CreateFmtHelp(DOMException.DOMExceptionMetaclass Self, [In]System.String Msg, [In]System.Object[] Args, System.Int32 AHelpContext)
        { return Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Exception CreateRes(DOMException.DOMExceptionMetaclass Self, [In]System.String Msg)
        { return Borland.Vcl.ExceptionHelper.CreateRes(Self, Msg); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Exception CreateResFmt(DOMException.DOMExceptionMetaclass Self, [In]System.String Msg, [In] params System.Object[] Args)
        { return Borland.Vcl.ExceptionHelper.CreateResFmt(Self, Msg, Args); }
        #endregion

        #region TObjectHelper Methods
        /// <summary>
        /// Instance-level helpers pass this to TObjectHelper, while the class-level ones below pass
        /// the metaclass instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        { Borland.Delphi.TObjectHelper.Free(this); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        { return Borland.Delphi.TObjectHelper.ClassType(this); }
        /// <summary>
        /// Because these take the class reference as Self, they can be called with
        /// DOMExceptionMetaclass.Instance before any exception object exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.String ClassName(DOMException.DOMExceptionMetaclass Self)
        { return Borland.Delphi.TObjectHelper.ClassName(Self); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Boolean ClassNameIs(DOMException.DOMExceptionMetaclass Self, [In]System.String Name)
        { return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(DOMException.DOMExceptionMetaclass Self)
        { return Borland.Delphi.TObjectHelper.ClassParent(Self); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(DOMException.DOMExceptionMetaclass Self)
        { return Borland.Delphi.TObjectHelper.ClassInfo(Self); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Boolean InheritsFrom(DOMException.DOMExceptionMetaclass Self, Borland.Delphi.ComponentClassType AClass)
        { return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(DOMException.DOMExceptionMetaclass Self, [In]System.String AName)
        { return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.String MethodName(DOMException.DOMExceptionMetaclass Self, System.Reflection.MemberInfo ACode)
        { return Borland.Delphi.TObjectHelper.MethodName(Self, ACode); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Object FieldAddress([In]System.String AName)
        { return Borland.Delphi.TObjectHelper.FieldAddress(this, AName); }
        /// <summary>
        /// Message is passed by ref, so any value the helper stores into it is visible to the
        /// caller afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref System.Object Message)
        { Borland.Delphi.TObjectHelper.Dispatch(this, ref Message); }
        #endregion

        /// <summary>
        /// Runs the XmlDom unit's class constructor so that unit's static state is initialised
        /// before DOMException is first used; the runtime runs a class constructor at most once, so
        /// repeat requests do nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DOMException()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
        }

        /// <summary>
        /// None of the three constructors assigns code; each only forwards to the matching
        /// System.Exception constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DOMException() : base()
        { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DOMException(string message) : base(message)
        { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DOMException(string message, Exception innerException) : base(message, innerException)
        { }

        #region Class Reference Methods
        /// <summary>
        /// Serves as the class reference for DOMException; its constructor records DOMException's
        /// type handle in FInstanceTypeHandle.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class DOMExceptionMetaclass : Borland.Delphi.ComponentClassType
        {
            /// <summary>
            /// Shared instance, assigned in the static constructor below before the outer class is
            /// initialised.
            /// </summary>
            public static DOMExceptionMetaclass Instance;
            /// <summary>
            /// Each new metaclass points at DOMException's type handle, so any object made through
            /// it describes the same class.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DOMExceptionMetaclass() : base() { FInstanceTypeHandle = typeof(DOMException).TypeHandle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static DOMExceptionMetaclass()
            {
                // Instance is assigned before the outer class constructor is forced to run.
                Instance = new DOMExceptionMetaclass();
                // Ensure outer class is initialised when inner object is accessed first
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DOMException).TypeHandle);
            }

            /// <summary>
            /// Returns System.Object rather than DOMException, so callers must cast; being virtual,
            /// a derived metaclass can override it to create a different object.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual System.Object CreateDomException()
            {
                System.Object result = new DOMException();
                return result;
            }
            /// <summary>
            /// Same as CreateDomException but passes message to the base exception.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual System.Object CreateDomExceptionWithMessage(string message)
            {
                System.Object result = new DOMException(message);
                return result;
            }
            /// <summary>
            /// Keeps innerException as the wrapped cause, as System.Exception does.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual System.Object CreateDomExceptionWithInner(string message, System.Exception innerException)
            {
                System.Object result = new DOMException(message, innerException);
                return result;
            }
        }
        #endregion Class Reference Methods
    }
}
