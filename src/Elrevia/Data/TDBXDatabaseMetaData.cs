using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using LorlaRel.NDK;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Data;
using Elrevia.Data.Units;
namespace Elrevia.Data {
[Elrevia.Delphi.TUnitName("Elrevia.Data.DBXCommon")]
public class TDBXDatabaseMetaData {
  internal string QuoteCharValue ;
  internal string ProcedureQuoteCharValue ;
  internal bool SupportsTransactionsValue ;
  internal bool SupportsNestedTransactionsValue ;
  internal int MaxCommandsValue ;
  internal bool SupportsRowSetSizeValue ;
  /// <summary>
  /// Context given to the constructor and kept for the object's lifetime.
  /// </summary>
  protected internal TDBXContext FDBXContext  ;
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  internal  void LoadMetaData (Elrevia.Data.TDBXConnection connection ) {
    Elrevia.Data.TDBXReader reader  = null  ;
    Elrevia.Data.TDBXCommand command  = null  ;
    try {
      // The command comes from the connection passed in, not from FDBXContext.
      command = connection.DerivedCreateCommand () ;
      command.CommandType = Strings.ResourceStrings.ResolveString ( 72894 ) ;
      command.Text = Strings.ResourceStrings.ResolveString ( 72922 ) ;
      reader = command.ExecuteQuery () ;
      // Only the row that Next moves to is read; any later rows are ignored.
      reader.Next () ;
      QuoteCharValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 72948 ) ).GetWideString () ;
      ProcedureQuoteCharValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 72970 ) ).GetWideString () ;
      MaxCommandsValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73010 ) ).GetInt32 () ;
      SupportsTransactionsValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73036 ) ).GetBoolean () ;
      SupportsNestedTransactionsValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73080 ) ).GetBoolean () ;
      SupportsRowSetSizeValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73136 ) ).GetBoolean () ;
      // Ten or more columns means the reader also carries quote prefix/suffix and identifier-case
      // columns. Only a TDBXDatabaseMetaDataEx has fields for them, so only it takes this branch.
      if ( reader.ColumnCount >= 10 && this is Elrevia.Data.TDBXDatabaseMetaDataEx ) {
        (this as Elrevia.Data.TDBXDatabaseMetaDataEx).MetaDataVersionValue = Strings.ResourceStrings.ResolveString ( 73176 ) ;
        (this as Elrevia.Data.TDBXDatabaseMetaDataEx).QuotePrefixValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73186 ) ).GetWideString () ;
        (this as Elrevia.Data.TDBXDatabaseMetaDataEx).QuoteSuffixValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73212 ) ).GetWideString 
        () ;
        (this as Elrevia.Data.TDBXDatabaseMetaDataEx).SupportsLowerCaseValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73238 ) ).GetBoolean () 
        ;
        (this as Elrevia.Data.TDBXDatabaseMetaDataEx).SupportsUpperCaseValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73298 ) ).GetBoolean () 
        ;
      }
      else {
        // With fewer columns only an Ex instance gets a version string, from a different resource
        // than the ten-column branch, so MetaDataVersion tells which column set was loaded. The
        // other Ex fields keep their defaults.
        if ( this is Elrevia.Data.TDBXDatabaseMetaDataEx ) (this as Elrevia.Data.TDBXDatabaseMetaDataEx).MetaDataVersionValue = Strings.ResourceStrings.ResolveString ( 
        73358 ) ;
      }
    }
    finally {
      // The reader is freed before the command that produced it, on both the success and the
      // exception path.
      if ( reader != null ) reader.Free () ;
      if ( command != null ) command.Free () ;
    }
  }
  /// <summary>
  /// Only stores the context; no metadata is loaded here.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  protected internal TDBXDatabaseMetaData (Elrevia.Data.TDBXContext DBXContext ) {
    FDBXContext = DBXContext ;
  }
  [System.ComponentModel.Browsable(false )]
  public string QuoteChar {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return QuoteCharValue ;
    }
  }
  [System.ComponentModel.Browsable(false )]
  public string ProcedureQuoteChar {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return ProcedureQuoteCharValue ;
    }
  }
  [System.ComponentModel.Browsable(false )]
  public bool SupportsTransactions {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return SupportsTransactionsValue ;
    }
  }
  [System.ComponentModel.Browsable(false )]
  public bool SupportsNestedTransactions {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return SupportsNestedTransactionsValue ;
    }
  }
  [System.ComponentModel.Browsable(false )]
  public int MaxCommands {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return MaxCommandsValue ;
    }
  }
  [System.ComponentModel.Browsable(false )]
  public bool SupportsRowSetSize {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return SupportsRowSetSizeValue ;
    }
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  public void Free(
) {
    Elrevia.Delphi.TObjectHelper.Free( this ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [return: Elrevia.Delphi.TAliasType(typeof(global::Elrevia.Delphi.ComponentClassType))]
  public Elrevia.Delphi.ComponentClassType ClassType(
) {
    return ( Elrevia.Delphi.ComponentClassType ) ( Elrevia.Delphi.TObjectHelper.ClassType( this ) ) ;
  }
  /// <summary>
  /// The static class methods take the metaclass as Self and forward to TObjectHelper, so they work
  /// on the type without an instance.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [Elrevia.Delphi.TMethod(4)]
  public static string ClassName(
    Elrevia.Data.TDBXDatabaseMetaData.MetaDataClass Self
  ) {
    return ( string ) ( Elrevia.Delphi.TObjectHelper.ClassName( Self ) ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [Elrevia.Delphi.TMethod(4)]
  public static bool ClassNameIs(
    Elrevia.Data.TDBXDatabaseMetaData.MetaDataClass Self,
    [System.Runtime.InteropServices.In]string Name
  ) {
    return ( bool ) ( Elrevia.Delphi.TObjectHelper.ClassNameIs( Self, Name ) ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [Elrevia.Delphi.TMethod(4)]
  [return: Elrevia.Delphi.TAliasType(typeof(global::Elrevia.Delphi.ComponentClassType))]
  public static Elrevia.Delphi.ComponentClassType ClassParent(
    Elrevia.Data.TDBXDatabaseMetaData.MetaDataClass Self
  ) {
    return ( Elrevia.Delphi.ComponentClassType ) ( Elrevia.Delphi.TObjectHelper.ClassParent( Self ) ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [Elrevia.Delphi.TMethod(4)]
  public static System.Type ClassInfo(
    Elrevia.Data.TDBXDatabaseMetaData.MetaDataClass Self
  ) {
    return Elrevia.Delphi.TObjectHelper.ClassInfo( (Elrevia.Delphi.ComponentClassType)Self ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [Elrevia.Delphi.TMethod(4)]
  public static bool InheritsFrom(
    Elrevia.Data.TDBXDatabaseMetaData.MetaDataClass Self,
    [Elrevia.Delphi.TAliasType(typeof(global::Elrevia.Delphi.ComponentClassType))]
    Elrevia.Delphi.ComponentClassType AClass
  ) {
    return ( bool ) ( Elrevia.Delphi.TObjectHelper.InheritsFrom( Self, AClass ) ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [Elrevia.Delphi.TMethod(4)]
  public static System.Reflection.MemberInfo MethodAddress(
    Elrevia.Data.TDBXDatabaseMetaData.MetaDataClass Self,
    [System.Runtime.InteropServices.In]string AName
  ) {
    return ( System.Reflection.MemberInfo ) ( Elrevia.Delphi.TObjectHelper.MethodAddress( Self, AName ) ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [Elrevia.Delphi.TMethod(4)]
  public static string MethodName(
    Elrevia.Data.TDBXDatabaseMetaData.MetaDataClass Self,
    System.Reflection.MemberInfo ACode
  ) {
    return ( string ) ( Elrevia.Delphi.TObjectHelper.MethodName( Self, ACode ) ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  public object FieldAddress(
    [System.Runtime.InteropServices.In]string AName
  ) {
    return ( object ) ( Elrevia.Delphi.TObjectHelper.FieldAddress( this, AName ) ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  public void Dispatch(
    [Elrevia.Delphi.TAliasType(typeof(object))]
    ref object Message
  ) {
    Elrevia.Delphi.TObjectHelper.Dispatch( this, ref Message ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  static TDBXDatabaseMetaData(
) {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Elrevia.Data.Units.DBXCommon ).TypeHandle ) ;
  }
  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public class MetaDataClass : Elrevia.Delphi.ComponentClassType {
    public static Elrevia.Data.TDBXDatabaseMetaData.MetaDataClass SharedInstance ;
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    public MetaDataClass(
  ) {
      FInstanceTypeHandle = typeof( Elrevia.Data.TDBXDatabaseMetaData ).TypeHandle ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    static MetaDataClass(
  ) {
      SharedInstance = new Elrevia.Data.TDBXDatabaseMetaData.MetaDataClass (
      ) ;
      // Creating SharedInstance first and then running the instance type's static constructor
      // ensures that both the metaclass and the DBXCommon unit are initialised before use.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Elrevia.Data.TDBXDatabaseMetaData ).TypeHandle ) ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    protected internal virtual object CreateDatabaseMetaData (Elrevia.Data.TDBXContext DBXContext )  {
      object instance = new Elrevia.Data.TDBXDatabaseMetaData ( DBXContext ) ;
      return instance;
    }
  }
}
[Elrevia.Delphi.TUnitName("Elrevia.Data.DBXCommon")]
public class TDBXDatabaseMetaDataEx : Elrevia.Data.TDBXDatabaseMetaData {
  internal string QuotePrefixValue ;
  internal string QuoteSuffixValue ;
  internal bool SupportsLowerCaseValue ;
  internal bool SupportsUpperCaseValue ;
  /// <summary>
  /// Stays null until LoadMetaData has run.
  /// </summary>
  internal string MetaDataVersionValue ;
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  protected internal TDBXDatabaseMetaDataEx (Elrevia.Data.TDBXContext DBXContext ) : base (DBXContext )
  {
  }
  [System.ComponentModel.Browsable(false )]
  public string QuotePrefix {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return QuotePrefixValue ;
    }
  }
  [System.ComponentModel.Browsable(false )]
  public string QuoteSuffix {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return QuoteSuffixValue ;
    }
  }
  [System.ComponentModel.Browsable(false )]
  public bool SupportsLowerCaseIdentifiers {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return SupportsLowerCaseValue ;
    }
  }
  [System.ComponentModel.Browsable(false )]
  public bool SupportsUpperCaseIdentifiers {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return SupportsUpperCaseValue ;
    }
  }
  [System.ComponentModel.Browsable(false )]
  public string MetaDataVersion {
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    get  {
      return MetaDataVersionValue ;
    }
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  static TDBXDatabaseMetaDataEx(
) {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Elrevia.Data.Units.DBXCommon ).TypeHandle ) ;
  }
  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public class MetaDataExClass : Elrevia.Data.TDBXDatabaseMetaData.MetaDataClass {
    public static Elrevia.Data.TDBXDatabaseMetaDataEx.MetaDataExClass SharedInstance4 ;
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    public MetaDataExClass(
  ) {
      FInstanceTypeHandle = typeof( Elrevia.Data.TDBXDatabaseMetaDataEx ).TypeHandle ;
      // Reading the base SharedInstance triggers MetaDataClass's static constructor. The link lets
      // ClassParent and InheritsFrom walk up to TDBXDatabaseMetaData.
      FClassParent = Elrevia.Data.TDBXDatabaseMetaData.MetaDataClass.SharedInstance ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    static MetaDataExClass(
  ) {
      SharedInstance4 = new Elrevia.Data.TDBXDatabaseMetaDataEx.MetaDataExClass (
      ) ;
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Elrevia.Data.TDBXDatabaseMetaDataEx ).TypeHandle ) ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    protected internal override object CreateDatabaseMetaData (Elrevia.Data.TDBXContext DBXContext )  {
      object instance = new Elrevia.Data.TDBXDatabaseMetaDataEx ( DBXContext ) ;
      return instance;
    }
  }
}
}
