/*
 * Defines an ADO database exception derived from EDatabaseError, plus a nested factory that builds
 * it from nothing, a message, or a message and inner exception. Static constructors chain, so
 * touching either type first runs the ADODB unit's class constructor. The factory's shared
 * Instance records the exception's type handle and parent class object.
 */
namespace Borland.Vcl
{
  
  /// <summary>
  /// Provides information about errors while using database.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.ADODB")]
  public class EADOError : EDatabaseError
  {
    static EADOError()
    {
      // Forces the ADODB unit's static initialization to run before EADOError is first used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);
    }

    public EADOError()
      :
      base()
    {
    }

    public EADOError(string @message)
      :
      base(message)
    {
    }

    public EADOError(string @message, System.Exception innerException)
      :
      base(message, innerException)
    {
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class EADOErrorFactory : EDatabaseError.EDatabaseErrorClass
    {
      /// <summary>
      /// Static instance of class type information.
      /// </summary>
      public static Borland.Vcl.EADOError.EADOErrorFactory Instance = new Borland.Vcl.EADOError.EADOErrorFactory();

      public EADOErrorFactory()
        :
        base()
      {
        FInstanceTypeHandle = typeof(Borland.Vcl.EADOError).TypeHandle;
        // Links this class object to EDatabaseError's, so the factory hierarchy mirrors the
        // exception's base type.
        FClassParent = EDatabaseError.EDatabaseErrorClass.ClassObject;
      }

      static EADOErrorFactory()
      {
        // Runs EADOError's static constructor, and through it the ADODB unit's, before the factory
        // is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.EADOError).TypeHandle);
      }

      public virtual object Create()
      {
        // Each Create overload returns a new exception typed as object, passing its arguments to
        // the matching constructor.
        object RESULT = new Borland.Vcl.EADOError();
        return RESULT;
      }

      public virtual object Create(string @message)
      {
        object RESULT = new Borland.Vcl.EADOError(message);
        return RESULT;
      }

      public virtual object Create(string @message, System.Exception innerException)
      {
        object RESULT = new Borland.Vcl.EADOError(message, innerException);
        return RESULT;
      }
    }
  }
}
