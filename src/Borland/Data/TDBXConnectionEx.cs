/*
 * Adds product name and version lookup, indexed access to connection properties, and an owned
 * metadata reader object to the base connection. The version is looked up once and cached in two
 * fields, while the name is worked out again on each read. Both lookups try driver properties
 * first and vendor properties after. Dispose frees the metadata reader before base disposal and
 * does nothing on later calls. A nested class-reference type links this type to the base
 * connection's class reference.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

using LorlaRel.NDK;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Data;
using Borland.Data.Units;
namespace Borland.Data {
[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
public abstract class TDBXConnectionEx : Borland.Data.TDBXConnection {
  /// <summary>
  /// Holds the version found by the first GetProductVersion call; it has meaning only after
  /// ProductVersionLoaded is true.
  /// </summary>
  internal string ProductVersionCache ;
  /// <summary>
  /// Set after the first lookup, so later calls return the cache without asking again, even when
  /// the cached value is empty.
  /// </summary>
  internal bool ProductVersionLoaded ;
  /// <summary>
  /// Owned by the connection: Dispose frees the object and leaves this field null.
  /// </summary>
  internal object MetaDataReaderValue ;
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  protected internal virtual Borland.Data.TDBXCommand CreateMorphCommand (Borland.Data.TDBXCommand MorphicCommand )  {
    // Casts the driver to the extended driver type and passes it this connection's context and
    // this connection, so the driver builds the command from MorphicCommand.
    return ( (object)(driver) as Borland.Data.TDBXDriverEx ).CreateMorphCommand ( FDBXContext, this, MorphicCommand
    );
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  protected internal virtual string GetProductVersion()  {
    string result;
    // The lookup runs on the first call only; every later call skips straight to returning the
    // cache.
    if ( !ProductVersionLoaded ) {
      string version  = driver.DriverProperties[Strings.ResourceStrings.ResolveString ( 73368 ) ] ;
      // A non-empty driver property wins; otherwise the vendor property is asked, which in this
      // class is empty for every name unless a subclass overrides GetVendorProperty.
      if ( Borland.Delphi.Units.System.CompareStrings ( version, "" ) != 0 ) ProductVersionCache = version;
      else ProductVersionCache = GetVendorProperty ( Strings.ResourceStrings.ResolveString ( 73400 ) );
      ProductVersionLoaded = true;
    }
    result = ProductVersionCache;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  protected internal virtual string GetProductName()  {
    string name;
    name = driver.DriverProperties[Strings.ResourceStrings.ResolveString ( 73432 ) ];
    // Three sources in turn: the driver property, then the vendor property, then a connection
    // property, which is returned as is when the first two are both empty.
    if ( Borland.Delphi.Units.System.CompareStrings ( name, "" ) == 0 ) {
      name = GetVendorProperty ( Strings.ResourceStrings.ResolveString ( 73458 ) );
      if ( Borland.Delphi.Units.System.CompareStrings ( name, "" ) == 0 ) name = FConnectionProperties[Strings.ResourceStrings.ResolveString ( 73484 ) ];
    }
    return name;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  protected internal virtual string GetConnectionProperty([System.Runtime.InteropServices.In]string Name)  {
    string value;
    value = FConnectionProperties[Name];
    return value;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  public override void Dispose()  {
    // Disposed_ guards the body, so a second Dispose call neither frees the reader again nor
    // repeats base disposal.
    if ( ! Disposed_ ) {
      object reader;
      // FreeAndNil takes a ref parameter, so the field is copied to a local, freed and nulled
      // there, and then written back.
      reader = MetaDataReaderValue;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref reader);
      MetaDataReaderValue = reader;
      base.Dispose();
      Disposed_ = true;
    }
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  public virtual string GetVendorProperty([System.Runtime.InteropServices.In]string Name)  {
    // The base answer is empty for any name, which makes both product lookups fall through to
    // their next source.
    return "";
  }
  [System.ComponentModel.Browsable(false )]
  public string ProductVersion {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return GetProductVersion ( ) ;
    }
  }
  [System.ComponentModel.Browsable(false )]
  public string ProductName {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return GetProductName ( ) ;
    }
  }
  [System.Runtime.CompilerServices.IndexerName("ConnectionProperty")]
  [System.ComponentModel.Browsable(false )]
  public string this[[System.Runtime.InteropServices.In]string Name] {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return GetConnectionProperty ( Name ) ;
    }
  }
  [System.ComponentModel.Browsable(false )]
  public object MetaDataReader {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return MetaDataReaderValue ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    set  {
      MetaDataReaderValue = value ;
    }
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  static TDBXConnectionEx(
) {
    // Makes the unit's class constructor run before this type is first used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Data.Units.DBXCommon ).TypeHandle ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  protected internal TDBXConnectionEx (Borland.Data.TDBXConnectionBuilder ConnectionBuilder ) : base (ConnectionBuilder )
  {
  }
  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public class ConnectionExClass : Borland.Data.TDBXConnection.ConnectionMetaclass {
    /// <summary>
    /// One shared class reference for this type, made by the static constructor below.
    /// </summary>
    public static Borland.Data.TDBXConnectionEx.ConnectionExClass SharedInstance3 ;
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    public ConnectionExClass(
  ) {
      FInstanceTypeHandle = typeof( Borland.Data.TDBXConnectionEx ).TypeHandle ;
      // Links this class reference to the base connection's class reference, so parent-class
      // queries walk up to it.
      FClassParent = Borland.Data.TDBXConnection.ConnectionMetaclass.SharedInstance ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    static ConnectionExClass(
  ) {
      SharedInstance3 = new Borland.Data.TDBXConnectionEx.ConnectionExClass (
      ) ;
      // Creating the shared reference first and then running the outer type's static constructor
      // makes both ready together.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Data.TDBXConnectionEx ).TypeHandle ) ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    protected internal virtual object CreateClassInstance (Borland.Data.TDBXConnectionBuilder ConnectionBuilder )  {
      object instance;
      instance = (null);
      return instance;
    }
  }
}
}
