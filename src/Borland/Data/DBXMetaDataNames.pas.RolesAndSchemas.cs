using System;
using System.Reflection;
namespace Borland.Data
{
	using Borland.Delphi;
	using System.Runtime.InteropServices;

    /// <summary>
    /// Holds the column names of the roles metadata result. Each name is paired with a position in
    /// TDBXRolesIndex, so adding a column here also needs a matching position there.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXRolesColumns
	{
		/// <summary>
		/// This is the class reference for TDBXRolesColumns, through which the class-level helpers
		/// below treat the holder as a class. It is kept out of COM export and marked as not
		/// CLS-compliant.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class RolesColumnsClass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// There is one shared class reference per holder type. As a static field initializer
			/// it runs before the static constructor body below, so it already exists when the
			/// holder's class constructor is forced.
			/// </summary>
			public static TDBXRolesColumns.RolesColumnsClass RolesColumnsInstance = new TDBXRolesColumns.RolesColumnsClass();
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public RolesColumnsClass() : base()
			{
				// This handle is the only link set in this code between the class reference and
				// the holder type it stands for.
				base.FInstanceTypeHandle = typeof(TDBXRolesColumns).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static RolesColumnsClass()
			{
				// Forces the holder's class constructor, and through it the unit's. Code that
				// touches the class reference first still finds the unit initialized.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXRolesColumns).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Each call returns a new holder, never the shared class reference. The holder has
				// no instance state, so any instance serves.
				TDBXRolesColumns a = new TDBXRolesColumns();
				return a;
			}
		}
		
		/// <summary>
		/// Const values are copied into calling assemblies at compile time, so changing one needs
		/// those callers rebuilt. Each value equals its identifier, and lookups by column name
		/// depend on the exact spelling.
		/// </summary>
		public const string RoleName = "RoleName";
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			// The holder has no fields, so this only matters to code that calls Free on every
			// object the same way.
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.String ClassName(RolesColumnsClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(RolesColumnsClass Self, [System.Runtime.InteropServices.InAttribute()] System.String Name)
		{
			// The name comparison is left to the helper; nothing here changes case or trims the
			// input.
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[TMethod(4u)]
		public static Borland.Delphi.ComponentClassType ClassParent(RolesColumnsClass Self)
		{
			// The result is typed as the alias of ComponentClassType, so it can be passed back as
			// Self or as AClass.
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Type ClassInfo(RolesColumnsClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(RolesColumnsClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			// AClass is a class reference like Self, not a holder instance.
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(RolesColumnsClass Self, [System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			// A member is returned for a name, not a raw address.
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.String MethodName(RolesColumnsClass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			// This is the one lookup that works on the instance instead of the class reference.
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			// Message is passed by reference, so the helper can replace the caller's object.
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXRolesColumns()
		{
			// Runs the unit's class constructor before any member of the holder is used, so
			// unit-level setup is done whichever member is touched first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXRolesColumns() : base()
		{
		}
	}
	
	/// <summary>
	/// Zero-based positions of the roles columns. Last is the highest position, so the column count
	/// is Last + 1, here 0 + 1 = 1.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXRolesIndex
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class RolesIndexClass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Same pattern as the other class references: one shared instance, created before this
			/// type's static constructor body runs.
			/// </summary>
			public static TDBXRolesIndex.RolesIndexClass RolesIndexInstance = new TDBXRolesIndex.RolesIndexClass();
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public RolesIndexClass() : base()
			{
				// Links this class reference to TDBXRolesIndex and not to the column-name holder.
				base.FInstanceTypeHandle = typeof(TDBXRolesIndex).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static RolesIndexClass()
			{
				// Forces TDBXRolesIndex's class constructor, and with it the unit's.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXRolesIndex).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Returns a new index holder on each call; the positions are constants and do not
				// depend on the instance.
				TDBXRolesIndex a = new TDBXRolesIndex();
				return a;
			}
		}
		
		/// <summary>
		/// RoleName and Last are both 0 because roles have a single column. A second column would
		/// take position 1 and Last would move to 1 with it. Byte positions limit a result to 256
		/// columns, 0 to 255.
		/// </summary>
		public const byte RoleName = 0;
		public const byte Last = 0;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.String ClassName(RolesIndexClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(RolesIndexClass Self, [System.Runtime.InteropServices.InAttribute()] System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[TMethod(4u)]
		public static Borland.Delphi.ComponentClassType ClassParent(RolesIndexClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Type ClassInfo(RolesIndexClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(RolesIndexClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(RolesIndexClass Self, [System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.String MethodName(RolesIndexClass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXRolesIndex()
		{
			// The index holder also starts the unit's initialization, so it does not rely on the
			// column-name holder having been touched first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXRolesIndex() : base()
		{
		}
	}
	
	/// <summary>
	/// Column names of the schemas metadata result, each paired with a position of the same name in
	/// TDBXSchemasIndex.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXSchemasColumns
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class SchemasColumnsClass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Shared class reference for the schemas column names, built by the field initializer
			/// before the static constructor body.
			/// </summary>
			public static TDBXSchemasColumns.SchemasColumnsClass SchemasColumnsInstance = new TDBXSchemasColumns.SchemasColumnsClass();
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SchemasColumnsClass() : base()
			{
				// Links this class reference to TDBXSchemasColumns.
				base.FInstanceTypeHandle = typeof(TDBXSchemasColumns).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static SchemasColumnsClass()
			{
				// Forces the holder's class constructor, which in turn initializes the unit.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXSchemasColumns).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Each call creates a new holder.
				TDBXSchemasColumns a = new TDBXSchemasColumns();
				return a;
			}
		}
		
		/// <summary>
		/// The names are listed in position order: CatalogName at 0, SchemaName at 1 in
		/// TDBXSchemasIndex. Keeping this order makes mismatches easy to spot.
		/// </summary>
		public const string CatalogName = "CatalogName";
		public const string SchemaName = "SchemaName";
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.String ClassName(SchemasColumnsClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(SchemasColumnsClass Self, [System.Runtime.InteropServices.InAttribute()] System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[TMethod(4u)]
		public static Borland.Delphi.ComponentClassType ClassParent(SchemasColumnsClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Type ClassInfo(SchemasColumnsClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(SchemasColumnsClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(SchemasColumnsClass Self, [System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.String MethodName(SchemasColumnsClass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXSchemasColumns()
		{
			// Unit initialization is forced here as well, so the schemas holders do not depend on
			// the roles holders being used first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXSchemasColumns() : base()
		{
		}
	}
	
	/// <summary>
	/// Zero-based positions of the schemas columns, named like the constants in TDBXSchemasColumns.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXSchemasIndex
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class SchemasIndexClass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Shared class reference for the schemas positions.
			/// </summary>
			public static TDBXSchemasIndex.SchemasIndexClass SchemasIndexInstance = new TDBXSchemasIndex.SchemasIndexClass();
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SchemasIndexClass() : base()
			{
				// Links this class reference to TDBXSchemasIndex.
				base.FInstanceTypeHandle = typeof(TDBXSchemasIndex).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static SchemasIndexClass()
			{
				// Forces the index holder's class constructor and, through it, the unit's.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXSchemasIndex).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Each call creates a new index holder.
				TDBXSchemasIndex a = new TDBXSchemasIndex();
				return a;
			}
		}
		
		/// <summary>
		/// Positions run from 0 to Last inclusive. With Last = 1 that gives 2 columns, so a loop to
		/// Last must include it.
		/// </summary>
		public const byte CatalogName = 0;
		public const byte SchemaName = 1;
		/// <summary>
		/// Last must equal the highest position above. Adding a column at 2 without raising Last
		/// leaves it outside any 0..Last range.
		/// </summary>
		public const byte Last = 1;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.String ClassName(SchemasIndexClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(SchemasIndexClass Self, [System.Runtime.InteropServices.InAttribute()] System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[TMethod(4u)]
		public static Borland.Delphi.ComponentClassType ClassParent(SchemasIndexClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Type ClassInfo(SchemasIndexClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(SchemasIndexClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(SchemasIndexClass Self, [System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.String MethodName(SchemasIndexClass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXSchemasIndex()
		{
			// Same unit initialization as the other holders, so any of them may be touched first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXSchemasIndex() : base()
		{
		}
	}
	
	/// <summary>
	/// Column names of the synonyms metadata result. There are six names, and their values match
	/// their identifiers.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXSynonymsColumns
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class SynonymsColumnsClass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Shared class reference for the synonyms column names.
			/// </summary>
			public static TDBXSynonymsColumns.SynonymsColumnsClass SynonymsColumnsInstance = new TDBXSynonymsColumns.SynonymsColumnsClass();
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SynonymsColumnsClass() : base()
			{
				// Links this class reference to TDBXSynonymsColumns.
				base.FInstanceTypeHandle = typeof(TDBXSynonymsColumns).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static SynonymsColumnsClass()
			{
				// Forces the holder's class constructor, which initializes the unit.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXSynonymsColumns).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Each call creates a new holder.
				TDBXSynonymsColumns a = new TDBXSynonymsColumns();
				return a;
			}
		}
		
		/// <summary>
		/// CatalogName and SchemaName are separate columns from TableCatalogName and
		/// TableSchemaName. A lookup must use the exact name, since the shorter one is not a prefix
		/// match for the other.
		/// </summary>
		public const string CatalogName = "CatalogName";
		public const string SchemaName = "SchemaName";
		public const string SynonymName = "SynonymName";
		public const string TableCatalogName = "TableCatalogName";
		public const string TableSchemaName = "TableSchemaName";
		public const string TableName = "TableName";
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.String ClassName(SynonymsColumnsClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(SynonymsColumnsClass Self, [System.Runtime.InteropServices.InAttribute()] System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[TMethod(4u)]
		public static Borland.Delphi.ComponentClassType ClassParent(SynonymsColumnsClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Type ClassInfo(SynonymsColumnsClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(SynonymsColumnsClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(SynonymsColumnsClass Self, [System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.String MethodName(SynonymsColumnsClass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([System.Runtime.InteropServices.InAttribute()] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXSynonymsColumns()
		{
			// Unit initialization is forced here too, so no holder depends on another being used
			// first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXSynonymsColumns() : base()
		{
		}
	}
}
