using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
    [global::Borland.Delphi.TUnitName("Borland.Vcl.Dialogs")]
    public class EPlatformVersionException : global::System.Exception
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// With params, callers may leave out Args entirely, and an empty array is passed on. Self
        /// is handed to the helper unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static global::System.Exception CreateFmt(global::Borland.Vcl.EPlatformVersionException.ExceptionMetaclass Self, [In] string Msg, [In] params object[] Args)
        {
            return ExceptionHelper.CreateFmt(Self, Msg, Args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static global::System.Exception CreateHelp(global::Borland.Vcl.EPlatformVersionException.ExceptionMetaclass Self, [In] string Msg, int AHelpContext)
        {
            return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }

        /// <summary>
        /// Args is not params here because a params array must be the last parameter, and
        /// AHelpContext follows it. Callers must build the array themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static global::System.Exception CreateFmtHelp(global::Borland.Vcl.EPlatformVersionException.ExceptionMetaclass Self, [In] string Msg, [In] object[] Args, int AHelpContext)
        {
            return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static global::System.Exception CreateRes(global::Borland.Vcl.EPlatformVersionException.ExceptionMetaclass Self, [In] string Msg)
        {
            return ExceptionHelper.CreateRes(Self, Msg);
        }

        /// <summary>
        /// Same shape as CreateFmt, passing Msg, Args and Self through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static global::System.Exception CreateResFmt(global::Borland.Vcl.EPlatformVersionException.ExceptionMetaclass Self, [In] string Msg, [In] params object[] Args)
        {
            return ExceptionHelper.CreateResFmt(Self, Msg, Args);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public global::Borland.Delphi.ComponentClassType ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Class-level queries take the metaclass as an explicit Self, because static methods have
        /// no implicit class reference. Every one forwards to TObjectHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string ClassName(global::Borland.Vcl.EPlatformVersionException.ExceptionMetaclass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool ClassNameIs(global::Borland.Vcl.EPlatformVersionException.ExceptionMetaclass Self, [In] string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static global::Borland.Delphi.ComponentClassType ClassParent(global::Borland.Vcl.EPlatformVersionException.ExceptionMetaclass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static global::System.Type ClassInfo(global::Borland.Vcl.EPlatformVersionException.ExceptionMetaclass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool InheritsFrom(global::Borland.Vcl.EPlatformVersionException.ExceptionMetaclass Self, ComponentClassType AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static global::System.Reflection.MemberInfo MethodAddress(global::Borland.Vcl.EPlatformVersionException.ExceptionMetaclass Self, [In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string MethodName(global::Borland.Vcl.EPlatformVersionException.ExceptionMetaclass Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        static EPlatformVersionException()
        {
            // Forces the Dialogs unit's class constructor to run before this type is first used.
            // The unit is the one named in the TUnitName attribute, so its initialization is done
            // before any instance exists.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EPlatformVersionException() : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EPlatformVersionException(string message) : base(message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EPlatformVersionException(string message, global::System.Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Class reference for EPlatformVersionException. The framework uses it to create instances
        /// without naming the type directly.
        /// </summary>
        [ComVisibleAttribute(false)]
        [CLSCompliant(false)]
        public class ExceptionMetaclass : global::Borland.Delphi.ComponentClassType
        {
            public static global::Borland.Vcl.EPlatformVersionException.ExceptionMetaclass DefaultInstance;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ExceptionMetaclass() : base()
            {
                // Binds this metaclass to the exception type. The CreateInstance overloads below
                // must build that same type, or generic creation would produce a type that
                // disagrees with the handle.
                FInstanceTypeHandle = typeof(Borland.Vcl.EPlatformVersionException).TypeHandle;
            }
            
            static ExceptionMetaclass()
            {
                // DefaultInstance is assigned before the exception type's initializer is forced,
                // so anything that initializer chain reaches already sees a non-null metaclass.
                DefaultInstance = new Borland.Vcl.EPlatformVersionException.ExceptionMetaclass();
                // Running an already-run type initializer does nothing, so this step does no harm
                // if the exception type was touched first.
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.EPlatformVersionException).TypeHandle);
            }
            
            /// <summary>
            /// Returns object, so callers cast to the exception type, which is always
            /// EPlatformVersionException here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object TObjectResult;
                TObjectResult = new Borland.Vcl.EPlatformVersionException();
                return TObjectResult;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message)
            {
                object TObjectResult;
                TObjectResult = new Borland.Vcl.EPlatformVersionException(message);
                return TObjectResult;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message, global::System.Exception innerException)
            {
                object TObjectResult;
                TObjectResult = new Borland.Vcl.EPlatformVersionException(message, innerException);
                return TObjectResult;
            }
        }
    }
}
