/*
 * Defines the exception type for invalid graphic operations, along with a metaclass object that
 * stands in for the class at run time. The static Create* and Class* methods take that metaclass
 * as Self and forward it to ExceptionHelper or TObjectHelper. The instance methods pass this
 * instead. The metaclass records the exception's type handle and builds new instances through
 * three CreateInstance overloads that match the three constructors. The two static constructors
 * chain, so touching either type first runs the Graphics unit's type initializer.
 */
using System;

namespace Borland.Vcl
{
  [Borland.Delphi.TUnitName("Borland.Vcl.Graphics")]
  public class EInvalidGraphicOperation : System.Exception
  {
    /// <summary>
    /// Hands the format string and its arguments to ExceptionHelper.CreateFmt, with Self passed
    /// through unchanged, and returns the exception that the helper gives back.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Exception CreateFmt(EInvalidGraphicOperation.EInvalidGraphicOperationMetaclass Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] params object[] Args)
    {
      return ExceptionHelper.CreateFmt(Self, Msg, Args);
    }

    /// <summary>
    /// Pairs the message with a numeric help context and forwards both, plus Self, to
    /// ExceptionHelper.CreateHelp.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Exception CreateHelp(EInvalidGraphicOperation.EInvalidGraphicOperationMetaclass Self, [System.Runtime.InteropServices.In] string Msg, int AHelpContext)
    {
      return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
    }

    /// <summary>
    /// Args is a plain array rather than params because C# requires a params parameter to come
    /// last, and AHelpContext follows it here. Callers must build the array themselves, for example
    /// new object[] { w, h }.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Exception CreateFmtHelp(EInvalidGraphicOperation.EInvalidGraphicOperationMetaclass Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] object[] Args, int AHelpContext)
    {
      return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Exception CreateRes(EInvalidGraphicOperation.EInvalidGraphicOperationMetaclass Self, [System.Runtime.InteropServices.In] string Msg)
    {
      // Takes only a message string, which goes to ExceptionHelper.CreateRes as given.
      return ExceptionHelper.CreateRes(Self, Msg);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Exception CreateResFmt(EInvalidGraphicOperation.EInvalidGraphicOperationMetaclass Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] params object[] Args)
    {
      // Same shape as CreateFmt, with Args as params, but forwarded to
      // ExceptionHelper.CreateResFmt.
      return ExceptionHelper.CreateResFmt(Self, Msg, Args);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      // Delegates to TObjectHelper.Free with this instance. The class declares no fields of its
      // own, so nothing else is released here.
      Borland.Delphi.TObjectHelper.Free(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public Borland.Delphi.ComponentClassType ClassType()
    {
      // Instance counterpart of the class queries below: asks TObjectHelper for the metaclass of
      // this object.
      return Borland.Delphi.TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// Class-level queries take the metaclass as an explicit Self argument instead of an instance,
    /// so they can be called without creating an exception. Each one forwards Self to the
    /// TObjectHelper method of the same name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string ClassName(EInvalidGraphicOperation.EInvalidGraphicOperationMetaclass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool ClassNameIs(EInvalidGraphicOperation.EInvalidGraphicOperationMetaclass Self, [System.Runtime.InteropServices.In] string Name)
    {
      return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public static Borland.Delphi.ComponentClassType ClassParent(EInvalidGraphicOperation.EInvalidGraphicOperationMetaclass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Type ClassInfo(EInvalidGraphicOperation.EInvalidGraphicOperationMetaclass Self)
    {
      return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool InheritsFrom(EInvalidGraphicOperation.EInvalidGraphicOperationMetaclass Self, Borland.Delphi.ComponentClassType AClass)
    {
      // AClass is a metaclass as well, so the check compares class descriptions rather than
      // exception objects.
      return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(EInvalidGraphicOperation.EInvalidGraphicOperationMetaclass Self, [System.Runtime.InteropServices.In] string AName)
    {
      // MethodAddress and MethodName work in opposite directions: a name yields a MemberInfo, and
      // MethodName turns a MemberInfo back into a name, both resolved by TObjectHelper.
      return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string MethodName(EInvalidGraphicOperation.EInvalidGraphicOperationMetaclass Self, System.Reflection.MemberInfo ACode)
    {
      return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message)
    {
      // Message is passed by ref so that TObjectHelper.Dispatch can replace the caller's value.
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static EInvalidGraphicOperation()
    {
      // Forces the Graphics unit's type initializer to run before this exception type is first
      // used. RunClassConstructor does nothing more if that initializer has already run.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
    }

    /// <summary>
    /// The three constructors mirror the standard System.Exception ones; the parameterless one
    /// leaves the message to the base class default.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EInvalidGraphicOperation()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EInvalidGraphicOperation(string message) : base(message)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EInvalidGraphicOperation(string message, System.Exception innerException) : base(message, innerException)
    {
    }

    /// <summary>
    /// Run-time class reference for EInvalidGraphicOperation, passed as Self to the static methods
    /// above.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EInvalidGraphicOperationMetaclass : Borland.Delphi.ComponentClassType
    {
      /// <summary>
      /// Single shared instance; new hides an inherited Instance member, so code typed to this
      /// metaclass gets this object.
      /// </summary>
      public static new EInvalidGraphicOperationMetaclass Instance = new EInvalidGraphicOperation.EInvalidGraphicOperationMetaclass();

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EInvalidGraphicOperationMetaclass() 
      {
        // FInstanceTypeHandle is inherited state that ties this metaclass to the exception type it
        // describes.
        FInstanceTypeHandle = typeof(EInvalidGraphicOperation).TypeHandle;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static EInvalidGraphicOperationMetaclass()
      {
        // Runs the exception type's static constructor first, which in turn runs the Graphics
        // unit's. Using the metaclass on its own therefore still triggers both initializers.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EInvalidGraphicOperation).TypeHandle);
      }

      /// <summary>
      /// Virtual so a derived metaclass can return its own exception type. Each overload builds a
      /// new EInvalidGraphicOperation with the matching constructor and returns it typed as object.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance() 
      {
        object _r = new EInvalidGraphicOperation();
        return _r;
      }
    
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(string message) 
      {
        object _r = new EInvalidGraphicOperation(message);
        return _r;
      }
    
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(string message, System.Exception innerException) 
      {
        object _r = new EInvalidGraphicOperation(message, innerException);
        return _r;
      }
    
    }
  
  }
}
