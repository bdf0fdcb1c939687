using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Vcl
{
    /// <summary>
    ///  === list Entry ===<br />
    /// Specifies an exception class for a list error.
    /// </summary>
    [TUnitName("Borland.Vcl.Classes")]
    public class EListError : Exception
    {
        /// <summary>
        ///  === list ClassType ===<br />
        /// [Ancestor: Borland.Delphi.System.TObject]
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class EListErrorMetaclass : global::Borland.Delphi.ComponentClassType
        {
            /// <summary>
            /// The shared instance that TList.Error passes to CreateFmt, so every list error is
            /// built through this metaclass.
            /// </summary>
            public static EListErrorMetaclass Instance = new EListErrorMetaclass();

            [MethodImpl (MethodImplOptions.NoInlining)]
            static EListErrorMetaclass()
            {
                // Forces EListError's static constructor, and through it the Classes unit's type
                // initializer, before the metaclass is used.
                RuntimeHelpers.RunClassConstructor(typeof(EListError).TypeHandle);
            }

            [MethodImpl (MethodImplOptions.NoInlining)]
            public EListErrorMetaclass() : base()
            {
                // Records EListError as the type this metaclass creates.
                FInstanceTypeHandle = typeof(EListError).TypeHandle;
            }
            /// <summary>
            ///  === list ClassType(ClassCreate) ===<br />
            /// Declaration: function ClassCreate: TObject;
            /// </summary>
            [MethodImpl (MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object Result = default;
                // Each CreateInstance overload maps to the matching constructor: no message, a
                // message, or a message with an inner exception.
                Result = new EListError();
                return Result;
            }
            /// <summary>
            ///  === list ClassType(Create) ===<br />
            /// Declaration: constructor Create(const Message: string);
            /// </summary>
            [MethodImpl (MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message)
            {
                object Result = default;
                Result = new EListError(message);
                return Result;
            }
            /// <summary>
            ///  === list ClassType(Create) ===<br />
            /// Declaration: constructor Create(const Message: string; InnerException: Exception);
            /// </summary>
            [MethodImpl (MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message, Exception innerException)
            {
                object Result = default;
                Result = new EListError(message, innerException);
                return Result;
            }
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static Exception CreateFmt(EListError.EListErrorMetaclass Self, [In] string Msg, [In] params object[] Args)
        {
            // Builds the exception but does not throw it; the caller throws it, as TList.Error
            // does. Args is a params array, so the single index passed by TList.Error arrives as a
            // one-element array.
            return ExceptionHelper.CreateFmt(Self, Msg, Args);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static Exception CreateHelp(EListError.EListErrorMetaclass Self, [In] string Msg, int AHelpContext)
        {
            // The help-context and resource variants likewise return the exception for the caller
            // to throw.
            return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static Exception CreateFmtHelp(EListError.EListErrorMetaclass Self, [In] string Msg, [In] object[] Args, int AHelpContext)
        {
            return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static Exception CreateRes(EListError.EListErrorMetaclass Self, [In] string Msg)
        {
            return ExceptionHelper.CreateRes(Self, Msg);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static Exception CreateResFmt(EListError.EListErrorMetaclass Self, [In] string Msg, [In] params object[] Args)
        {
            return ExceptionHelper.CreateResFmt(Self, Msg, Args);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        public void Free()
        {
            // Free, ClassType and the class queries below only forward to TObjectHelper and add no
            // behaviour of their own.
            TObjectHelper.Free(this);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
        public global::Borland.Delphi.ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static string ClassName(EListError.EListErrorMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static bool ClassNameIs(EListError.EListErrorMetaclass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        [return: TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
        public static global::Borland.Delphi.ComponentClassType ClassParent(EListError.EListErrorMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static global::System.Type ClassInfo(EListError.EListErrorMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static bool InheritsFrom(EListError.EListErrorMetaclass Self, global::Borland.Delphi.ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static global::System.Reflection.MemberInfo MethodAddress(EListError.EListErrorMetaclass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static string MethodName(EListError.EListErrorMetaclass Self, global::System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
        static EListError()
        {
            // Runs the Classes unit's type initializer before EListError is first used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }

        /// <summary>
        /// The constructors pass straight to Exception, so Message and InnerException behave as in
        /// any .NET exception.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public EListError() : base()
        {
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        public EListError(string message) : base(message)
        {
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
        public EListError(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
