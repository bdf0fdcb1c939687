/*
 * Defines an error type that carries a reference string and a reference number beside its message,
 * both set by its three-argument constructor, plus an ErrNo field that the constructor leaves at
 * 0. The nested GisExceptionMeta is its class-reference object: its NewInstance builds an
 * EGIS_Exception from the same three values, and it is the Self passed to the static Create*
 * factories and class-level helpers. The static members forward to ExceptionHelper or
 * TObjectHelper, while the instance helpers pass this to TObjectHelper. Loading the type runs the
 * runtime bootstrap and the GisDefs class constructor before any instance exists.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Bv = Borland.Vcl;
using ItemStacks;
namespace LorlaRel.NDK
{
  [TUnitName("LorlaRel.NDK.GisDefs")]
  public partial class EGIS_Exception : Exception
  {
    /// <summary>
    /// Metaclass for EGIS_Exception. FInstanceTypeHandle points at EGIS_Exception, and Instance is
    /// the single reference built by the static constructor below.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class GisExceptionMeta : ComponentClassType
    {
      public static EGIS_Exception.GisExceptionMeta Instance;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public GisExceptionMeta() { Bootstrap.RuntimeInitializer.Initialize(); FInstanceTypeHandle = typeof(EGIS_Exception).TypeHandle; }

      /// <summary>
      /// Runs in order on first touch. Instance is built (its constructor calls Initialize), then
      /// the EGIS_Exception class constructor runs, which in turn runs the GisDefs class
      /// constructor. So reading GisExceptionMeta.Instance sets up the whole chain.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
      static GisExceptionMeta() { Bootstrap.RuntimeInitializer.Initialize(); Instance = new EGIS_Exception.GisExceptionMeta(); RuntimeHelpers.RunClassConstructor(typeof(EGIS_Exception).TypeHandle); }

      /// <summary>
      /// Takes the three values the EGIS_Exception constructor needs but returns the object typed
      /// as Object, so callers cast it before throwing it or reading RefString and RefCode.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Object NewInstance([In] string _message, [In] string _refstring, [In] int _refcode)
      {
        Object Result = default(Object);

        Result = new EGIS_Exception(_message,_refstring,_refcode);

        return Result;

      }

    }
    
    /// <summary>
    /// The constructor below does not assign this, so it holds 0 unless the code that creates the
    /// exception sets it.
    /// </summary>
    public int ErrNo;
    
    /// <summary>
    /// Stored exactly as the constructor receives it, with no check for null or empty.
    /// </summary>
    public string RefString;
    
    public int RefCode;
    
    /// <summary>
    /// Self chooses the class the helper builds, and Msg is a format string filled from Args. The
    /// result is typed as Exception, so reaching RefString or RefCode needs a cast.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static Exception CreateFmt(EGIS_Exception.GisExceptionMeta Self, [In] string Msg, [In] params object[] Args)
    {
      Exception Result = default(Exception);
      
      #region -- Do not move! --
      
Result = ExceptionHelper.CreateFmt(Self, Msg, Args);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    /// <summary>
    /// AHelpContext is a help-context number handed on to ExceptionHelper together with the
    /// message.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static Exception CreateHelp(EGIS_Exception.GisExceptionMeta Self, [In] string Msg, int AHelpContext)
    {
      Exception Result = default(Exception);
      
      #region -- Do not move! --
      
Result = ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    /// <summary>
    /// Unlike CreateFmt and CreateResFmt, Args is not a params array here, so callers build the
    /// object[] themselves.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static Exception CreateFmtHelp(EGIS_Exception.GisExceptionMeta Self, [In] string Msg, [In] object[] Args, int AHelpContext)
    {
      Exception Result = default(Exception);
      
      #region -- Do not move! --
      
Result = ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static Exception CreateRes(EGIS_Exception.GisExceptionMeta Self, [In] string Msg)
    {
      Exception Result = default(Exception);
      
      #region -- Do not move! --
      
Result = ExceptionHelper.CreateRes(Self, Msg);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    /// <summary>
    /// Same argument shape as CreateFmt, including params Args, but forwarded to
    /// ExceptionHelper.CreateResFmt.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static Exception CreateResFmt(EGIS_Exception.GisExceptionMeta Self, [In] string Msg, [In] params object[] Args)
    {
      Exception Result = default(Exception);
      
      #region -- Do not move! --
      
Result = ExceptionHelper.CreateResFmt(Self, Msg, Args);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    /// <summary>
    /// The instance helpers in this group pass this exception object to TObjectHelper, while the
    /// static ones pass the GisExceptionMeta reference.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      #region -- Do not move! --
      
TObjectHelper.Free(this);
      
      #endregion -- Do not move! --
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType))]
    public ComponentClassType ClassType()
    
    {
      ComponentClassType Result = default(ComponentClassType);
      
      #region -- Do not move! --
      
Result = TObjectHelper.ClassType(this);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    /// <summary>
    /// Answers from the class reference alone, so a handler can name or test the class without
    /// holding an exception object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static string ClassName(EGIS_Exception.GisExceptionMeta Self)
    {
      string Result = default(string);
      
      #region -- Do not move! --
      
Result = TObjectHelper.ClassName(Self);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static bool ClassNameIs(EGIS_Exception.GisExceptionMeta Self, [In] string Name)
    {
      bool Result = default(bool);
      
      #region -- Do not move! --
      
Result = TObjectHelper.ClassNameIs(Self, Name);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    [return: TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType ClassParent(EGIS_Exception.GisExceptionMeta Self)
    
    {
      ComponentClassType Result = default(ComponentClassType);
      
      #region -- Do not move! --
      
Result = TObjectHelper.ClassParent(Self);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static Type ClassInfo(EGIS_Exception.GisExceptionMeta Self)
    
    {
      Type Result = default(Type);
      
      #region -- Do not move! --
      
Result = TObjectHelper.ClassInfo(Self);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static bool InheritsFrom(EGIS_Exception.GisExceptionMeta Self, ComponentClassType AClass)
    
    {
      bool Result = default(bool);
      
      #region -- Do not move! --
      
Result = TObjectHelper.InheritsFrom(Self, AClass);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    /// <summary>
    /// MethodAddress and MethodName form a pair: the first maps a name to a MemberInfo, and the
    /// second maps a MemberInfo back to a name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(EGIS_Exception.GisExceptionMeta Self, [In] string AName)
    {
      System.Reflection.MemberInfo Result = default(System.Reflection.MemberInfo);
      
      #region -- Do not move! --
      
Result = TObjectHelper.MethodAddress(Self, AName);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static string MethodName(EGIS_Exception.GisExceptionMeta Self, System.Reflection.MemberInfo ACode)
    
    {
      string Result = default(string);
      
      #region -- Do not move! --
      
Result = TObjectHelper.MethodName(Self, ACode);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Object FieldAddress([In] string AName)
    
    {
      Object Result = default(Object);
      
      #region -- Do not move! --
      
Result = TObjectHelper.FieldAddress(this, AName);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    /// <summary>
    /// Message is passed by ref, so TObjectHelper.Dispatch can update or replace the caller's
    /// message object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref Object Message)
    {
      #region -- Do not move! --
      
TObjectHelper.Dispatch(this, ref Message);
      
      #endregion -- Do not move! --
    }

	/// <summary>
	/// The first use of EGIS_Exception runs the bootstrap and then the GisDefs class constructor,
	/// before any instance is created.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    static EGIS_Exception() { Bootstrap.RuntimeInitializer.Initialize(); RuntimeHelpers.RunClassConstructor(typeof(Units.GisDefs).TypeHandle); }

    /// <summary>
    /// An error with _message as its text; _refstring names what the error is about (a file
    /// path, a layer name...) and _refcode adds a number to it (an OS error code, a line...).
    /// </summary>
    public EGIS_Exception([In] string _message, [In] string _refstring, [In] int _refcode)
      : base(_message)
    {
      // Both fields are assigned after base(_message) has set the message text.
      RefString = _refstring;
      RefCode = _refcode;
    }
  }
}
