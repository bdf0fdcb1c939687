/*
 * Holds the capabilities a driver reports: quote characters, transaction support, maximum command
 * count and row-set-size support. LoadMetaData reads them from the first row of a metadata command
 * run on a given connection. It frees the reader and the command even when a step throws. The
 * extended subclass adds quote prefix and suffix, identifier-case flags and a metadata version
 * string, filled by the same method when the reader has enough columns. The remaining members
 * forward Delphi object-model calls to TObjectHelper. Nested class-reference types build each
 * class through CreateDatabaseMetaData.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using LorlaRel.NDK;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Data;
using Borland.Data.Units;
namespace Borland.Data {
[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
public class TDBXDatabaseMetaData {
  /// <summary>
  /// Each ...Value field keeps its default (null, false or zero) until LoadMetaData sets it; the
  /// properties below only return these fields.
  /// </summary>
  internal string QuoteCharValue ;
  internal string ProcedureQuoteCharValue ;
  internal bool SupportsTransactionsValue ;
  internal bool SupportsNestedTransactionsValue ;
  internal int MaxCommandsValue ;
  internal bool SupportsRowSetSizeValue ;
  protected internal TDBXContext FDBXContext  ;
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  internal  void LoadMetaData (Borland.Data.TDBXConnection connection ) {
    Borland.Data.TDBXReader reader  = null  ;
    Borland.Data.TDBXCommand command  = null  ;
    // The finally block releases whatever was created, whether the query succeeds or any step
    // throws.
    try {
      // The command is created here, so this method owns it and frees it in the finally block.
      command = connection.DerivedCreateCommand () ;
      // Command type and text both come from the resource table, so changing the query means
      // changing those entries.
      command.CommandType = Strings.ResourceStrings.ResolveString ( 72894 ) ;
      command.Text = Strings.ResourceStrings.ResolveString ( 72922 ) ;
      // The returned reader is also owned here and freed before the command.
      reader = command.ExecuteQuery () ;
      // The return value of Next is not checked, so every column read below expects the query to
      // yield at least one row.
      reader.Next () ;
      // Columns are looked up by name, not by position, so their order in the result does not
      // matter; each is read with the getter for its type.
      QuoteCharValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 72948 ) ).GetWideString () ;
      ProcedureQuoteCharValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 72970 ) ).GetWideString () ;
      // The only integer column; MaxCommands returns this number as read.
      MaxCommandsValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73010 ) ).GetInt32 () ;
      // Three boolean flags follow, each read the same way from its own named column.
      SupportsTransactionsValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73036 ) ).GetBoolean () ;
      SupportsNestedTransactionsValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73080 ) ).GetBoolean () ;
      SupportsRowSetSizeValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73136 ) ).GetBoolean () ;
      // Ten or more columns means the reader also carries quote prefix/suffix and identifier-case
      // columns. Only a TDBXDatabaseMetaDataEx has fields for them, so only it takes this branch.
      if ( reader.ColumnCount >= 10 && this is Borland.Data.TDBXDatabaseMetaDataEx ) {
        (this as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersionValue = Strings.ResourceStrings.ResolveString ( 73176 ) ;
        (this as Borland.Data.TDBXDatabaseMetaDataEx).QuotePrefixValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73186 ) ).GetWideString () ;
        (this as Borland.Data.TDBXDatabaseMetaDataEx).QuoteSuffixValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73212 ) ).GetWideString 
        () ;
        (this as Borland.Data.TDBXDatabaseMetaDataEx).SupportsLowerCaseValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73238 ) ).GetBoolean () 
        ;
        (this as Borland.Data.TDBXDatabaseMetaDataEx).SupportsUpperCaseValue = reader.get_Value ( Strings.ResourceStrings.ResolveString ( 73298 ) ).GetBoolean () 
        ;
      }
      else {
        // A reader with fewer than ten columns, say six, lands here. An extended instance then
        // records a version string from a different resource entry than the full branch does. So
        // MetaDataVersion shows which column set was read, while prefix, suffix and case fields
        // keep their defaults.
        if ( this is Borland.Data.TDBXDatabaseMetaDataEx ) (this as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersionValue = Strings.ResourceStrings.ResolveString ( 
        73358 ) ;
      }
    }
    finally {
      // Reader is freed before the command that produced it; either one is still null if creation
      // or execution threw first.
      if ( reader != null ) reader.Free () ;
      if ( command != null ) command.Free () ;
    }
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  protected internal TDBXDatabaseMetaData (Borland.Data.TDBXContext DBXContext ) {
    // Only stores the context; the capability fields stay unset until LoadMetaData runs.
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
  /// <summary>
  /// Zero until LoadMetaData has run.
  /// </summary>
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
  /// <summary>
  /// Delphi-style release, routed through TObjectHelper with this instance.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  public void Free(
) {
    Borland.Delphi.TObjectHelper.Free( this ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [return: Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
  public Borland.Delphi.ComponentClassType ClassType(
) {
    return ( Borland.Delphi.TObjectHelper.ClassType( this ) ) ;
  }
  /// <summary>
  /// Class methods take the class reference as Self instead of an instance, as Delphi class methods
  /// do, and forward it to TObjectHelper unchanged.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [Borland.Delphi.TMethod(4)]
  public static string ClassName(
    Borland.Data.TDBXDatabaseMetaData.MetaDataClass Self
  ) {
    return ( Borland.Delphi.TObjectHelper.ClassName( Self ) ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [Borland.Delphi.TMethod(4)]
  public static bool ClassNameIs(
    Borland.Data.TDBXDatabaseMetaData.MetaDataClass Self,
    [System.Runtime.InteropServices.In]string Name
  ) {
    return ( Borland.Delphi.TObjectHelper.ClassNameIs( Self, Name ) ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [Borland.Delphi.TMethod(4)]
  [return: Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
  public static Borland.Delphi.ComponentClassType ClassParent(
    Borland.Data.TDBXDatabaseMetaData.MetaDataClass Self
  ) {
    return ( Borland.Delphi.TObjectHelper.ClassParent( Self ) ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [Borland.Delphi.TMethod(4)]
  public static System.Type ClassInfo(
    Borland.Data.TDBXDatabaseMetaData.MetaDataClass Self
  ) {
    return Borland.Delphi.TObjectHelper.ClassInfo( Self ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [Borland.Delphi.TMethod(4)]
  public static bool InheritsFrom(
    Borland.Data.TDBXDatabaseMetaData.MetaDataClass Self,
    [Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    Borland.Delphi.ComponentClassType AClass
  ) {
    return ( Borland.Delphi.TObjectHelper.InheritsFrom( Self, AClass ) ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [Borland.Delphi.TMethod(4)]
  public static System.Reflection.MemberInfo MethodAddress(
    Borland.Data.TDBXDatabaseMetaData.MetaDataClass Self,
    [System.Runtime.InteropServices.In]string AName
  ) {
    return ( Borland.Delphi.TObjectHelper.MethodAddress( Self, AName ) ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  [Borland.Delphi.TMethod(4)]
  public static string MethodName(
    Borland.Data.TDBXDatabaseMetaData.MetaDataClass Self,
    System.Reflection.MemberInfo ACode
  ) {
    return ( Borland.Delphi.TObjectHelper.MethodName( Self, ACode ) ) ;
  }
  /// <summary>
  /// Instance-level helper: passes this object and the field name to TObjectHelper.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  public object FieldAddress(
    [System.Runtime.InteropServices.In]string AName
  ) {
    return ( Borland.Delphi.TObjectHelper.FieldAddress( this, AName ) ) ;
  }
  /// <summary>
  /// Message is passed by reference, so a handler reached through TObjectHelper can change it for
  /// the caller.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  public void Dispatch(
    [Borland.Delphi.TAliasType(typeof(object))]
    ref object Message
  ) {
    Borland.Delphi.TObjectHelper.Dispatch( this, ref Message ) ;
  }
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  static TDBXDatabaseMetaData(
) {
    // Makes the unit's class constructor run before this type is first used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Data.Units.DBXCommon ).TypeHandle ) ;
  }
  /// <summary>
  /// Class reference for TDBXDatabaseMetaData; its virtual CreateDatabaseMetaData lets code holding
  /// a reference build the matching metadata type without naming it.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public class MetaDataClass : Borland.Delphi.ComponentClassType {
    public static Borland.Data.TDBXDatabaseMetaData.MetaDataClass SharedInstance ;
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    public MetaDataClass(
  ) {
      // Ties this class reference to the metadata type it describes.
      FInstanceTypeHandle = typeof( Borland.Data.TDBXDatabaseMetaData ).TypeHandle ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    static MetaDataClass(
  ) {
      // The shared reference is made first, then the outer type's static constructor runs, which
      // in turn runs the unit's class constructor.
      SharedInstance = new Borland.Data.TDBXDatabaseMetaData.MetaDataClass (
      ) ;
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Data.TDBXDatabaseMetaData ).TypeHandle ) ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    protected internal virtual object CreateDatabaseMetaData (Borland.Data.TDBXContext DBXContext )  {
      // Builds the base type; the Ex class reference overrides this to build the extended type
      // instead.
      object instance = new Borland.Data.TDBXDatabaseMetaData ( DBXContext ) ;
      return instance;
    }
  }
}
/// <summary>
/// Extended metadata whose added fields are filled by the base LoadMetaData through a type test,
/// not by code in this class.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
public class TDBXDatabaseMetaDataEx : Borland.Data.TDBXDatabaseMetaData {
  /// <summary>
  /// Set only when the reader has at least ten columns; otherwise null.
  /// </summary>
  internal string QuotePrefixValue ;
  internal string QuoteSuffixValue ;
  /// <summary>
  /// Like SupportsUpperCaseValue, stays false unless the ten-column branch ran.
  /// </summary>
  internal bool SupportsLowerCaseValue ;
  internal bool SupportsUpperCaseValue ;
  /// <summary>
  /// Set in both branches of LoadMetaData, from one of two resource entries chosen by column count.
  /// </summary>
  internal string MetaDataVersionValue ;
  [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
  protected internal TDBXDatabaseMetaDataEx (Borland.Data.TDBXContext DBXContext ) : base (DBXContext )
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
    // Makes the unit's class constructor run before this type is first used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Data.Units.DBXCommon ).TypeHandle ) ;
  }
  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public class MetaDataExClass : Borland.Data.TDBXDatabaseMetaData.MetaDataClass {
    /// <summary>
    /// One shared class reference for the extended type, made by the static constructor below.
    /// </summary>
    public static Borland.Data.TDBXDatabaseMetaDataEx.MetaDataExClass SharedInstance4 ;
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    public MetaDataExClass(
  ) {
      FInstanceTypeHandle = typeof( Borland.Data.TDBXDatabaseMetaDataEx ).TypeHandle ;
      // Points the parent link at the base metadata class reference, so parent-class queries walk
      // up to it.
      FClassParent = Borland.Data.TDBXDatabaseMetaData.MetaDataClass.SharedInstance ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    static MetaDataExClass(
  ) {
      SharedInstance4 = new Borland.Data.TDBXDatabaseMetaDataEx.MetaDataExClass (
      ) ;
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Data.TDBXDatabaseMetaDataEx ).TypeHandle ) ;
    }
    [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
    protected internal override object CreateDatabaseMetaData (Borland.Data.TDBXContext DBXContext )  {
      // Overrides the base factory, so a caller holding this reference gets the extended type with
      // its extra fields.
      object instance = new Borland.Data.TDBXDatabaseMetaDataEx ( DBXContext ) ;
      return instance;
    }
  }
}
}
