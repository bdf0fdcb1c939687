using System;
namespace Borland.Vcl
{
  using ComponentClassType=Borland.Delphi.ComponentClassType;

    /// <summary>
    /// Exception type for thread errors. The static Create* methods return a System.Exception,
    /// passing their metaclass argument through to ExceptionHelper as Self.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
    public class EThread: System.Exception
    {
      /// <summary>
      /// Msg is a format string and Args fill it. Because Args is params, the values can be listed
      /// inline.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static System.Exception CreateFmt(EThread.ExceptionClassRef Self, string Msg, params object[] Args)
      {
        return Borland.Vcl.ExceptionHelper.CreateFmt(Self, Msg, Args);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static System.Exception CreateHelp(EThread.ExceptionClassRef Self, string Msg, int AHelpContext)
      {
        return Borland.Vcl.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
      }

      /// <summary>
      /// Unlike CreateFmt, Args is a plain array here: params must be the last parameter, and
      /// AHelpContext follows it.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static System.Exception CreateFmtHelp(EThread.ExceptionClassRef Self, string Msg, object[] Args, int AHelpContext)
      {
        return Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static System.Exception CreateRes(EThread.ExceptionClassRef Self, string Msg)
      {
        return Borland.Vcl.ExceptionHelper.CreateRes(Self, Msg);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static System.Exception CreateResFmt(EThread.ExceptionClassRef Self, string Msg, params object[] Args)
      {
        return Borland.Vcl.ExceptionHelper.CreateResFmt(Self, Msg, Args);
      }

      /// <summary>
      /// Free, ClassType and the reflection-style members forward to TObjectHelper. Instance
      /// members pass this, and static ones pass the metaclass given as Self.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Free()
      {
        Borland.Delphi.TObjectHelper.Free(this);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
      public ComponentClassType ClassType()
      {
        return Borland.Delphi.TObjectHelper.ClassType(this);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static string ClassName(EThread.ExceptionClassRef Self)
      {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static bool ClassNameIs(EThread.ExceptionClassRef Self, string Name)
      {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      [return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
      public static ComponentClassType ClassParent(EThread.ExceptionClassRef Self)
      {
        return Borland.Delphi.TObjectHelper.ClassParent(Self);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static Type ClassInfo(EThread.ExceptionClassRef Self)
      {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static bool InheritsFrom(EThread.ExceptionClassRef Self, ComponentClassType AClass)
      {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static System.Reflection.MemberInfo MethodAddress(EThread.ExceptionClassRef Self, string AName)
      {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethod(Borland.Delphi.VmtMethodKind.vmtClassMethod)]
      public static string MethodName(EThread.ExceptionClassRef Self, System.Reflection.MemberInfo ACode)
      {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public object FieldAddress(string AName)
      {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Dispatch(ref object Message)
      {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
      }

      /// <summary>
      /// Metaclass for EThread. Each CreateInstance overload matches one constructor, so code
      /// holding only the ref can build the exception with no message, with a message, or with a
      /// message and an inner exception.
      /// </summary>
      [CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class ExceptionClassRef: ComponentClassType
      {
        /// <summary>
        /// Shared instance of the kind the static methods above expect as Self.
        /// </summary>
        public static Borland.Vcl.EThread.ExceptionClassRef Instance = new Borland.Vcl.EThread.ExceptionClassRef();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ExceptionClassRef(): base()
        {
          FInstanceTypeHandle = typeof(Borland.Vcl.EThread).TypeHandle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object CreateInstance()
        {
          return new Borland.Vcl.EThread();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object CreateInstance(string message)
        {
          return new EThread(message);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object CreateInstance(string message, System.Exception innerException)
        {
          return new EThread(message, innerException);
        }

      }

      /// <summary>
      /// The constructors only pass through to System.Exception and add no state.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EThread(): base()
      {
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EThread(string message): base(message)
      {
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EThread(string message, System.Exception innerException): base(message, innerException)
      {
      }

    }

}
