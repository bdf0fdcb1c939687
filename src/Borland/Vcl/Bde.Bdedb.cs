/*
 * Defines a database-error exception together with a companion class-reference type, so code can
 * create and inspect the exception through a metaclass object as well as through the CLR type.
 * Each static helper takes that class reference as Self and hands it to ExceptionHelper or
 * TObjectHelper, and each instance helper passes this. The two static constructors chain start-up
 * work: EDatabaseErrorClass creates its shared ClassObject and then forces EDatabaseError's static
 * constructor, which in turn forces the Db unit's static constructor.
 */
namespace Borland.Vcl
{
    using Borland.Delphi;
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [TUnitName("Borland.Vcl.Db")]
    public class EDatabaseError : Exception
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static EDatabaseError()
        {
            // Makes sure the Db unit's static constructor has run before any EDatabaseError member
            // is used, so unit-level setup comes before the first exception is built.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EDatabaseError()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EDatabaseError(string message) : base(message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EDatabaseError(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// These static factories take the class reference as Self rather than an instance, so they
        /// can be called before any exception object exists; each passes its arguments unchanged to
        /// ExceptionHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static Exception CreateFmt(EDatabaseErrorClass Self, [In] string Msg, [In] params object[] Args) => 
            ExceptionHelper.CreateFmt(Self, Msg, Args);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static Exception CreateHelp(EDatabaseErrorClass Self, [In] string Msg, int AHelpContext) => 
            ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static Exception CreateFmtHelp(EDatabaseErrorClass Self, [In] string Msg, [In] object[] Args, int AHelpContext) => 
            ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static Exception CreateRes(EDatabaseErrorClass Self, [In] string Msg) => 
            ExceptionHelper.CreateRes(Self, Msg);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static Exception CreateResFmt(EDatabaseErrorClass Self, [In] string Msg, [In] params object[] Args) => 
            ExceptionHelper.CreateResFmt(Self, Msg, Args);

        /// <summary>
        /// Free does no work itself and only hands this instance to TObjectHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType() => 
            TObjectHelper.ClassType(this);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static string ClassName(EDatabaseErrorClass Self) => 
            TObjectHelper.ClassName(Self);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(EDatabaseErrorClass Self, [In] string Name) => 
            TObjectHelper.ClassNameIs(Self, Name);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(EDatabaseErrorClass Self) => 
            TObjectHelper.ClassParent(Self);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static Type ClassInfo(EDatabaseErrorClass Self) => 
            TObjectHelper.ClassInfo(Self);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(EDatabaseErrorClass Self, ComponentClassType AClass) => 
            TObjectHelper.InheritsFrom(Self, AClass);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static MemberInfo MethodAddress(EDatabaseErrorClass Self, [In] string AName) => 
            TObjectHelper.MethodAddress(Self, AName);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static string MethodName(EDatabaseErrorClass Self, MemberInfo ACode) => 
            TObjectHelper.MethodName(Self, ACode);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName) => 
            TObjectHelper.FieldAddress(this, AName);

        /// <summary>
        /// Message is passed by ref, so any replacement made by TObjectHelper.Dispatch is visible
        /// to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Metaclass for EDatabaseError, made of one shared ClassObject plus virtual Create
        /// overloads that build exception instances.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class EDatabaseErrorClass : ComponentClassType
        {
            /// <summary>
            /// Public and not readonly, so an assignment anywhere replaces the shared instance that
            /// was set by the static constructor.
            /// </summary>
            public static EDatabaseErrorClass ClassObject;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static EDatabaseErrorClass()
            {
                // ClassObject is assigned before EDatabaseError's static constructor is forced, so
                // it is already non-null while EDatabaseError and, through it, the Db unit
                // initialize.
                ClassObject = new EDatabaseErrorClass();
                RuntimeHelpers.RunClassConstructor(typeof(EDatabaseError).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EDatabaseErrorClass()
            {
                // Records the CLR type this class reference stands for, in the handle field
                // inherited from ComponentClassType.
                this.FInstanceTypeHandle = typeof(EDatabaseError).TypeHandle;
            }

            /// <summary>
            /// The overloads are virtual so that a derived class reference can return its own
            /// exception type; in this class each one returns a new EDatabaseError built with the
            /// matching constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object Create() => 
                new EDatabaseError();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object Create(string message) => 
                new EDatabaseError(message);

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object Create(string message, Exception innerException) => 
                new EDatabaseError(message, innerException);
        }
    }
}
