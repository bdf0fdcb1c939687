#pragma warning disable 1591

namespace Borland.Data
{
	using System;
	using System.Windows.Forms;
	using MarshalByRefObject = System.MarshalByRefObject;
	using cardinal = System.UInt32;
	using MulticastDelegate = System.Delegate;
	using Borland.Delphi;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Reflection;

/// <summary>
/// Holds the column positions for synonym metadata rows, along with the class-reference plumbing
/// the runtime expects of every class.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
public class TDBXSynonymsIndex 
{
	/// <summary>
	/// Class reference for TDBXSynonymsIndex. Its static constructor creates one shared instance.
	/// </summary>
	[ComVisible(false)]
	[CLSCompliant(false)]
	public class SynonymsIndexClass : Borland.Delphi.ComponentClassType
	{
		public static Borland.Data.TDBXSynonymsIndex.SynonymsIndexClass SynonymsIndexClassInstance;

		/// <summary>
		/// Links this class reference to the instance type it describes.
		/// </summary>
		public SynonymsIndexClass() 
		{
			FInstanceTypeHandle = typeof( TDBXSynonymsIndex ).TypeHandle;
		}

		/// <summary>
		/// Stores the shared class reference before forcing the instance type's class constructor.
		/// Anything that runs from that chain therefore already finds SynonymsIndexClassInstance
		/// set.
		/// </summary>
		static SynonymsIndexClass()
		{
			SynonymsIndexClassInstance = new SynonymsIndexClass();
			RuntimeHelpers.RunClassConstructor( typeof( TDBXSynonymsIndex ).TypeHandle );
		}

		/// <summary>
		/// Builds a new, separate instance on every call.
		/// </summary>
		public virtual object CreateInstance()
		{ 
			object Result = new TDBXSynonymsIndex();
			return Result;
		}
	};

	/// <summary>
	/// Runs the DBXMetaDataNames unit's class constructor before this type is first used. Reading
	/// one of the const fields below does not trigger it, because C# copies const values into the
	/// calling code.
	/// </summary>
	static TDBXSynonymsIndex()
	{
		RuntimeHelpers.RunClassConstructor( typeof( Borland.Data.Units.DBXMetaDataNames ).TypeHandle );
	}

	public void Free()
	{
		TObjectHelper.Free( this );
	}

	[return: TAliasType( typeof( ComponentClassType ) )]
	public ComponentClassType ClassType()
	{
		return TObjectHelper.ClassType( this );
	}

	/// <summary>
	/// Class methods take the class reference as Self rather than an instance.
	/// </summary>
	[TMethodAttribute( 0x00000004 )]
	public static string ClassName( SynonymsIndexClass Self )
	{
		return TObjectHelper.ClassName( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static bool ClassNameIs( SynonymsIndexClass Self, [In] string Name )
	{
		return TObjectHelper.ClassNameIs( Self, Name );
	}

	[TMethodAttribute( 0x00000004 )]
	[return: TAliasType( typeof( ComponentClassType ) )]
	public static ComponentClassType ClassParent( SynonymsIndexClass Self )
	{
		return TObjectHelper.ClassParent( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static Type ClassInfo( SynonymsIndexClass Self )
	{
		return TObjectHelper.ClassInfo( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static bool InheritsFrom( SynonymsIndexClass Self, ComponentClassType AClass )
	{
		return TObjectHelper.InheritsFrom( Self, AClass );
	}

	[TMethodAttribute( 0x00000004 )]
	public static MemberInfo MethodAddress( SynonymsIndexClass Self, [In] string AName )
	{
		return TObjectHelper.MethodAddress( Self, AName );
	}

	[TMethodAttribute( 0x00000004 )]
	public static string MethodName( SynonymsIndexClass Self, MemberInfo ACode )
	{
		return TObjectHelper.MethodName( Self, ACode );
	}

	public object FieldAddress([In] string AName)
	{
		return TObjectHelper.FieldAddress( this, AName );
	}

	public void Dispatch(ref object Message)
	{
		TObjectHelper.Dispatch( this, ref Message );
	}


	/// <summary>
	/// Zero-based result positions for synonym metadata, one per column in the order listed. Being
	/// byte, a position can go no higher than 255. Being const, the values are compiled into
	/// callers, so renumbering means rebuilding every user.
	/// </summary>
	public const byte CatalogName = 0;
	public const byte SchemaName = 1;
	public const byte SynonymName = 2;
	public const byte TableCatalogName = 3;
	public const byte TableSchemaName = 4;
	public const byte TableName = 5;
	/// <summary>
	/// Must equal the highest position above. The column count is Last + 1, here 6.
	/// </summary>
	public const byte Last = 5;
}

/// <summary>
/// Holds the column names for table metadata. They pair with the positions in TDBXTablesIndex, so a
/// name added or renamed here needs the matching position there.
/// </summary>
[TUnitName("Borland.Data.DBXMetaDataNames")]
public class TDBXTablesColumns 
{
	[ComVisible(false)]
	[CLSCompliant(false)]
	public class TablesColumnsClass : Borland.Delphi.ComponentClassType
	{
		public static Borland.Data.TDBXTablesColumns.TablesColumnsClass TablesColumnsClassInstance;

		public TablesColumnsClass() 
		{
			FInstanceTypeHandle = typeof( TDBXTablesColumns ).TypeHandle;
		}

		static TablesColumnsClass()
		{
			TablesColumnsClassInstance = new TablesColumnsClass();
			RuntimeHelpers.RunClassConstructor( typeof( TDBXTablesColumns ).TypeHandle );
		}

		public virtual object CreateInstance()
		{ 
			object Result = new TDBXTablesColumns();
			return Result;
		}
	};

	static TDBXTablesColumns()
	{
		RuntimeHelpers.RunClassConstructor( typeof( Borland.Data.Units.DBXMetaDataNames ).TypeHandle );
	}

	public void Free()
	{
		TObjectHelper.Free( this );
	}

	[return: TAliasType( typeof( ComponentClassType ) )]
	public ComponentClassType ClassType()
	{
		return TObjectHelper.ClassType( this );
	}

	[TMethodAttribute( 0x00000004 )]
	public static string ClassName( TablesColumnsClass Self )
	{
		return TObjectHelper.ClassName( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static bool ClassNameIs( TablesColumnsClass Self, [In] string Name )
	{
		return TObjectHelper.ClassNameIs( Self, Name );
	}

	[TMethodAttribute( 0x00000004 )]
	[return: TAliasType( typeof( ComponentClassType ) )]
	public static ComponentClassType ClassParent( TablesColumnsClass Self )
	{
		return TObjectHelper.ClassParent( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static Type ClassInfo( TablesColumnsClass Self )
	{
		return TObjectHelper.ClassInfo( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static bool InheritsFrom( TablesColumnsClass Self, ComponentClassType AClass )
	{
		return TObjectHelper.InheritsFrom( Self, AClass );
	}

	[TMethodAttribute( 0x00000004 )]
	public static MemberInfo MethodAddress( TablesColumnsClass Self, [In] string AName )
	{
		return TObjectHelper.MethodAddress( Self, AName );
	}

	[TMethodAttribute( 0x00000004 )]
	public static string MethodName( TablesColumnsClass Self, MemberInfo ACode )
	{
		return TObjectHelper.MethodName( Self, ACode );
	}

	public object FieldAddress([In] string AName)
	{
		return TObjectHelper.FieldAddress( this, AName );
	}

	public void Dispatch(ref object Message)
	{
		TObjectHelper.Dispatch( this, ref Message );
	}


	/// <summary>
	/// The order here follows TDBXTablesIndex, with CatalogName at 0 through TableType at 3.
	/// </summary>
	public const string CatalogName = "CatalogName";
	public const string SchemaName = "SchemaName";
	public const string TableName = "TableName";
	public const string TableType = "TableType";
}

/// <summary>
/// Positions for table metadata rows, in the same order as the names in TDBXTablesColumns.
/// </summary>
[TUnitName("Borland.Data.DBXMetaDataNames")]
public class TDBXTablesIndex 
{
	[ComVisible(false)]
	[CLSCompliant(false)]
	public class TablesIndexClass : Borland.Delphi.ComponentClassType
	{
		public static Borland.Data.TDBXTablesIndex.TablesIndexClass TablesIndexClassInstance;

		public TablesIndexClass() 
		{
			FInstanceTypeHandle = typeof( TDBXTablesIndex ).TypeHandle;
		}

		static TablesIndexClass()
		{
			TablesIndexClassInstance = new TablesIndexClass();
			RuntimeHelpers.RunClassConstructor( typeof( TDBXTablesIndex ).TypeHandle );
		}

		public virtual object CreateInstance()
		{ 
			object Result = new TDBXTablesIndex();
			return Result;
		}
	};

	static TDBXTablesIndex()
	{
		RuntimeHelpers.RunClassConstructor( typeof( Borland.Data.Units.DBXMetaDataNames ).TypeHandle );
	}

	public void Free()
	{
		TObjectHelper.Free( this );
	}

	[return: TAliasType( typeof( ComponentClassType ) )]
	public ComponentClassType ClassType()
	{
		return TObjectHelper.ClassType( this );
	}

	[TMethodAttribute( 0x00000004 )]
	public static string ClassName( TablesIndexClass Self )
	{
		return TObjectHelper.ClassName( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static bool ClassNameIs( TablesIndexClass Self, [In] string Name )
	{
		return TObjectHelper.ClassNameIs( Self, Name );
	}

	[TMethodAttribute( 0x00000004 )]
	[return: TAliasType( typeof( ComponentClassType ) )]
	public static ComponentClassType ClassParent( TablesIndexClass Self )
	{
		return TObjectHelper.ClassParent( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static Type ClassInfo( TablesIndexClass Self )
	{
		return TObjectHelper.ClassInfo( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static bool InheritsFrom( TablesIndexClass Self, ComponentClassType AClass )
	{
		return TObjectHelper.InheritsFrom( Self, AClass );
	}

	[TMethodAttribute( 0x00000004 )]
	public static MemberInfo MethodAddress( TablesIndexClass Self, [In] string AName )
	{
		return TObjectHelper.MethodAddress( Self, AName );
	}

	[TMethodAttribute( 0x00000004 )]
	public static string MethodName( TablesIndexClass Self, MemberInfo ACode )
	{
		return TObjectHelper.MethodName( Self, ACode );
	}

	public object FieldAddress([In] string AName)
	{
		return TObjectHelper.FieldAddress( this, AName );
	}

	public void Dispatch(ref object Message)
	{
		TObjectHelper.Dispatch( this, ref Message );
	}


	public const byte CatalogName = 0;
	public const byte SchemaName = 1;
	public const byte TableName = 2;
	public const byte TableType = 3;
	/// <summary>
	/// Highest position, so table rows have Last + 1 = 4 columns.
	/// </summary>
	public const byte Last = 3;
}

/// <summary>
/// Column name for user metadata. It pairs with UserName at position 0 in TDBXUsersIndex.
/// </summary>
[TUnitName("Borland.Data.DBXMetaDataNames")]
public class TDBXUsersColumns 
{
	[ComVisible(false)]
	[CLSCompliant(false)]
	public class UsersColumnsClass : Borland.Delphi.ComponentClassType
	{
		public static Borland.Data.TDBXUsersColumns.UsersColumnsClass UsersColumnsClassInstance;

		public UsersColumnsClass() 
		{
			FInstanceTypeHandle = typeof( TDBXUsersColumns ).TypeHandle;
		}

		static UsersColumnsClass()
		{
			UsersColumnsClassInstance = new UsersColumnsClass();
			RuntimeHelpers.RunClassConstructor( typeof( TDBXUsersColumns ).TypeHandle );
		}

		public virtual object CreateInstance()
		{ 
			object Result = new TDBXUsersColumns();
			return Result;
		}
	};

	static TDBXUsersColumns()
	{
		RuntimeHelpers.RunClassConstructor( typeof( Borland.Data.Units.DBXMetaDataNames ).TypeHandle );
	}

	public void Free()
	{
		TObjectHelper.Free( this );
	}

	[return: TAliasType( typeof( ComponentClassType ) )]
	public ComponentClassType ClassType()
	{
		return TObjectHelper.ClassType( this );
	}

	[TMethodAttribute( 0x00000004 )]
	public static string ClassName( UsersColumnsClass Self )
	{
		return TObjectHelper.ClassName( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static bool ClassNameIs( UsersColumnsClass Self, [In] string Name )
	{
		return TObjectHelper.ClassNameIs( Self, Name );
	}

	[TMethodAttribute( 0x00000004 )]
	[return: TAliasType( typeof( ComponentClassType ) )]
	public static ComponentClassType ClassParent( UsersColumnsClass Self )
	{
		return TObjectHelper.ClassParent( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static Type ClassInfo( UsersColumnsClass Self )
	{
		return TObjectHelper.ClassInfo( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static bool InheritsFrom( UsersColumnsClass Self, ComponentClassType AClass )
	{
		return TObjectHelper.InheritsFrom( Self, AClass );
	}

	[TMethodAttribute( 0x00000004 )]
	public static MemberInfo MethodAddress( UsersColumnsClass Self, [In] string AName )
	{
		return TObjectHelper.MethodAddress( Self, AName );
	}

	[TMethodAttribute( 0x00000004 )]
	public static string MethodName( UsersColumnsClass Self, MemberInfo ACode )
	{
		return TObjectHelper.MethodName( Self, ACode );
	}

	public object FieldAddress([In] string AName)
	{
		return TObjectHelper.FieldAddress( this, AName );
	}

	public void Dispatch(ref object Message)
	{
		TObjectHelper.Dispatch( this, ref Message );
	}


	public const string UserName = "UserName";
}

/// <summary>
/// Positions for user metadata rows, which have a single column.
/// </summary>
[TUnitName("Borland.Data.DBXMetaDataNames")]
public class TDBXUsersIndex 
{
	[ComVisible(false)]
	[CLSCompliant(false)]
	public class UsersIndexClass : Borland.Delphi.ComponentClassType
	{
		public static Borland.Data.TDBXUsersIndex.UsersIndexClass UsersIndexClassInstance;

		public UsersIndexClass() 
		{
			FInstanceTypeHandle = typeof( TDBXUsersIndex ).TypeHandle;
		}

		static UsersIndexClass()
		{
			UsersIndexClassInstance = new UsersIndexClass();
			RuntimeHelpers.RunClassConstructor( typeof( TDBXUsersIndex ).TypeHandle );
		}

		public virtual object CreateInstance()
		{ 
			object Result = new TDBXUsersIndex();
			return Result;
		}
	};

	static TDBXUsersIndex()
	{
		RuntimeHelpers.RunClassConstructor( typeof( Borland.Data.Units.DBXMetaDataNames ).TypeHandle );
	}

	public void Free()
	{
		TObjectHelper.Free( this );
	}

	[return: TAliasType( typeof( ComponentClassType ) )]
	public ComponentClassType ClassType()
	{
		return TObjectHelper.ClassType( this );
	}

	[TMethodAttribute( 0x00000004 )]
	public static string ClassName( UsersIndexClass Self )
	{
		return TObjectHelper.ClassName( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static bool ClassNameIs( UsersIndexClass Self, [In] string Name )
	{
		return TObjectHelper.ClassNameIs( Self, Name );
	}

	[TMethodAttribute( 0x00000004 )]
	[return: TAliasType( typeof( ComponentClassType ) )]
	public static ComponentClassType ClassParent( UsersIndexClass Self )
	{
		return TObjectHelper.ClassParent( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static Type ClassInfo( UsersIndexClass Self )
	{
		return TObjectHelper.ClassInfo( Self );
	}

	[TMethodAttribute( 0x00000004 )]
	public static bool InheritsFrom( UsersIndexClass Self, ComponentClassType AClass )
	{
		return TObjectHelper.InheritsFrom( Self, AClass );
	}

	[TMethodAttribute( 0x00000004 )]
	public static MemberInfo MethodAddress( UsersIndexClass Self, [In] string AName )
	{
		return TObjectHelper.MethodAddress( Self, AName );
	}

	[TMethodAttribute( 0x00000004 )]
	public static string MethodName( UsersIndexClass Self, MemberInfo ACode )
	{
		return TObjectHelper.MethodName( Self, ACode );
	}

	public object FieldAddress([In] string AName)
	{
		return TObjectHelper.FieldAddress( this, AName );
	}

	public void Dispatch(ref object Message)
	{
		TObjectHelper.Dispatch( this, ref Message );
	}


	public const byte UserName = 0;
	/// <summary>
	/// Equal to UserName, since 0 is the only position. The column count is Last + 1 = 1.
	/// </summary>
	public const byte Last = 0;
}
}
