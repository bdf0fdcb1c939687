using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using LorlaRel.NDK;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Data;
using Elrevia.Data.Units;
namespace Elrevia.Data {
[Elrevia.Delphi.TUnitName("Elrevia.Data.DBXTrace")]
public class TDBXTraceDriverLoader : Elrevia.Data.TDBXDriverLoader {
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  public TDBXTraceDriverLoader(
) {
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  public override Elrevia.Data.TDBXDriver Load (Elrevia.Data.TDBXDriverDef DriverDef )  {
    Elrevia.Data.TDBXDriver driver  = null  ;
    if ( Elrevia.Delphi.Units.System.CompareStrings ( DriverDef.FDriverProperties[Strings.ResourceStrings.ResolveString ( 73508 ) ], Strings.ResourceStrings.ResolveString ( 
    73532 ) ) == 0 ) driver = new Elrevia.Data.TDBXTraceDriver ( ) ;
    return driver;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  static TDBXTraceDriverLoader(
) {
    // Runs the DBXTrace unit's class constructor before this type is used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Elrevia.Data.Units.DBXTrace ).TypeHandle ) ;
  }
  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public class TraceDriverLoaderClass : Elrevia.Data.TDBXDriverLoader.DriverLoaderClassType {
    public static Elrevia.Data.TDBXTraceDriverLoader.TraceDriverLoaderClass SharedInstance ;
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    public TraceDriverLoaderClass(
  ) {
      FInstanceTypeHandle = typeof( Elrevia.Data.TDBXTraceDriverLoader ).TypeHandle ;
      // Links the parent metaclass so that ClassParent and InheritsFrom reach the base loader
      // type.
      FClassParent = Elrevia.Data.TDBXDriverLoader.DriverLoaderClassType.Instance ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    static TraceDriverLoaderClass(
  ) {
      SharedInstance = new Elrevia.Data.TDBXTraceDriverLoader.TraceDriverLoaderClass (
      ) ;
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Elrevia.Data.TDBXTraceDriverLoader ).TypeHandle ) ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    public override object CreateInstance (
  )  {
      object instance = new Elrevia.Data.TDBXTraceDriverLoader ( ) ;
      return instance;
    }
  }
}
}
