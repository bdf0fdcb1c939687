/*
 * Loads the tracing driver when a driver definition asks for it. Load compares one named property
 * of the definition with an expected value. On an exact match it returns a new trace driver,
 * otherwise null. A nested class-reference type builds the loader itself through CreateInstance.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using LorlaRel.NDK;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Data;
using Borland.Data.Units;
namespace Borland.Data {
[Borland.Delphi.TUnitName("Borland.Data.DBXTrace")]
public class TDBXTraceDriverLoader : Borland.Data.TDBXDriverLoader {
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  public TDBXTraceDriverLoader(
) {
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  public override Borland.Data.TDBXDriver Load (Borland.Data.TDBXDriverDef DriverDef )  {
    Borland.Data.TDBXDriver driver  = null  ;
    // CompareStrings returns 0 only for equal strings; any other value of the property leaves
    // driver null.
    if ( Borland.Delphi.Units.System.CompareStrings ( DriverDef.FDriverProperties[Strings.ResourceStrings.ResolveString ( 73508 ) ], Strings.ResourceStrings.ResolveString ( 
    73532 ) ) == 0 ) driver = new Borland.Data.TDBXTraceDriver ( ) ;
    return driver;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  static TDBXTraceDriverLoader(
) {
    // Makes the trace unit's class constructor run before this loader is first used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Data.Units.DBXTrace ).TypeHandle ) ;
  }
  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public class TraceDriverLoaderClass : Borland.Data.TDBXDriverLoader.DriverLoaderClassType {
    public static Borland.Data.TDBXTraceDriverLoader.TraceDriverLoaderClass SharedInstance ;
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    public TraceDriverLoaderClass(
  ) {
      FInstanceTypeHandle = typeof( Borland.Data.TDBXTraceDriverLoader ).TypeHandle ;
      // Links this class reference to the base driver loader's class reference.
      FClassParent = Borland.Data.TDBXDriverLoader.DriverLoaderClassType.Instance ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    static TraceDriverLoaderClass(
  ) {
      // The shared reference is made before the outer type's static constructor runs.
      SharedInstance = new Borland.Data.TDBXTraceDriverLoader.TraceDriverLoaderClass (
      ) ;
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Data.TDBXTraceDriverLoader ).TypeHandle ) ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    public override object CreateInstance (
  )  {
      // Each call builds a new loader; nothing is cached here.
      object instance = new Borland.Data.TDBXTraceDriverLoader ( ) ;
      return instance;
    }
  }
}
}
