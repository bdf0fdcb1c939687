/*
 * Defines metadata column names as string constants and matching column ordinals as byte
 * constants, for procedures, procedure sources and reserved words. Each of the five outer classes
 * has a nested class-reference type derived from ComponentClassType. That nested type's static
 * constructor creates its singleton Instance and then forces the outer class's static constructor,
 * which in turn forces DBXMetaDataNames' static constructor, so touching any of these types
 * initializes that shared class first. Every instance method and every static method that takes a
 * Self class reference only forwards to TObjectHelper and adds no logic of its own.
 */
using System;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Data.Units;

namespace Borland.Data
{
	/// <summary>
	/// Byte ordinals for the columns of a procedure metadata row. These are positions, not names;
	/// the matching names for these first four positions appear in TDBXProcedureSourcesColumns.
	/// </summary>
	[TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXProceduresIndex : System.Object
	{
		/// <summary>
		/// Class-reference type for TDBXProceduresIndex. It carries the outer type's handle so the
		/// static methods below can treat it as that class, and CreateInstance builds instances
		/// from it.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ProceduresIndexClass : ComponentClassType
		{
			/// <summary>
			/// Singleton assigned exactly once, by the static constructor below, before the outer
			/// type's static constructor is forced to run.
			/// </summary>
			public static ProceduresIndexClass Instance;

			public ProceduresIndexClass()
			{
				// Binds this class reference to TDBXProceduresIndex through the inherited handle
				// field; a reference built without this would not identify the outer type.
				FInstanceTypeHandle = typeof(TDBXProceduresIndex).TypeHandle;
			}

			static ProceduresIndexClass()
			{
				Instance = new ProceduresIndexClass();
				// Runs after Instance is assigned, so code reached from the outer static
				// constructor already sees a non-null Instance. The runtime runs a type's static
				// constructor at most once, so repeated calls here are harmless.
				RuntimeHelpers.RunClassConstructor(typeof(TDBXProceduresIndex).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new outer instance typed as object, so callers must cast it.
			/// </summary>
			public virtual object CreateInstance()
			{
				return new TDBXProceduresIndex();
			}
		}
		
		/// <summary>
		/// Ordinals 0 through 3 cover four columns in this order.
		/// </summary>
		public const byte CatalogName = 0;
		public const byte SchemaName = 1;
		public const byte ProcedureName = 2;
		public const byte ProcedureType = 3;
		/// <summary>
		/// Last equals the highest ordinal, ProcedureType, so the column count is Last + 1 = 4. A
		/// loop from 0 to Last inclusive visits each column once.
		/// </summary>
		public const byte Last = 3;

		static TDBXProceduresIndex()
		{
			// Forces DBXMetaDataNames' static initialization the first time this type is touched,
			// even if this type is reached directly rather than through its class reference.
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataNames).TypeHandle);
		}
		
		public void Free()
		{
			// Passes this instance on; whatever releasing or cleanup happens is done by
			// TObjectHelper.
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// The class-level methods take the class reference explicitly as Self, because a static
		/// method has no this, and pass it straight to TObjectHelper.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string ClassName(ProceduresIndexClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(ProceduresIndexClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(ProceduresIndexClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(ProceduresIndexClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(ProceduresIndexClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ProceduresIndexClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(ProceduresIndexClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		/// <summary>
		/// Looks up a field by name on this instance through TObjectHelper and returns it as
		/// object.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		/// <summary>
		/// Message is passed by ref, so the handler TObjectHelper reaches may replace the caller's
		/// value.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	
	/// <summary>
	/// Column names for a procedure-sources metadata row. Each constant's value equals its
	/// identifier, so a name can be used directly as a column key.
	/// </summary>
	[TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXProcedureSourcesColumns : System.Object
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ProcedureSourcesColumnsClass : ComponentClassType
		{
			public static ProcedureSourcesColumnsClass Instance;

			public ProcedureSourcesColumnsClass()
			{
				FInstanceTypeHandle = typeof(TDBXProcedureSourcesColumns).TypeHandle;
			}

			static ProcedureSourcesColumnsClass()
			{
				Instance = new ProcedureSourcesColumnsClass();
				// Assigns Instance first, then forces the outer static constructor, which chains
				// on to DBXMetaDataNames.
				RuntimeHelpers.RunClassConstructor(typeof(TDBXProcedureSourcesColumns).TypeHandle);
			}
			
			public virtual object CreateInstance()
			{
				return new TDBXProcedureSourcesColumns();
			}
		}
		
		/// <summary>
		/// The first four names line up with ordinals 0–3 in TDBXProceduresIndex and
		/// TDBXProcedureSourcesIndex. For example, ProcedureName is ordinal 2 in both index
		/// classes.
		/// </summary>
		public const string CatalogName = "CatalogName";
		public const string SchemaName = "SchemaName";
		public const string ProcedureName = "ProcedureName";
		public const string ProcedureType = "ProcedureType";
		/// <summary>
		/// Definition and ExternalDefinition correspond to ordinals 4 and 5 in
		/// TDBXProcedureSourcesIndex.
		/// </summary>
		public const string Definition = "Definition";
		public const string ExternalDefinition = "ExternalDefinition";

		static TDBXProcedureSourcesColumns()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataNames).TypeHandle);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(ProcedureSourcesColumnsClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(ProcedureSourcesColumnsClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(ProcedureSourcesColumnsClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(ProcedureSourcesColumnsClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(ProcedureSourcesColumnsClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ProcedureSourcesColumnsClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(ProcedureSourcesColumnsClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	
	/// <summary>
	/// Ordinals for procedure-sources rows. They keep positions 0–3 identical to
	/// TDBXProceduresIndex and append two definition columns, so code indexing the shared columns
	/// works on either row shape.
	/// </summary>
	[TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXProcedureSourcesIndex : System.Object
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ProcedureSourcesIndexClass : ComponentClassType
		{
			public static ProcedureSourcesIndexClass Instance;

			public ProcedureSourcesIndexClass()
			{
				FInstanceTypeHandle = typeof(TDBXProcedureSourcesIndex).TypeHandle;
			}

			static ProcedureSourcesIndexClass()
			{
				Instance = new ProcedureSourcesIndexClass();
				// Same ordering as the other class references: singleton first, then the outer
				// static constructor.
				RuntimeHelpers.RunClassConstructor(typeof(TDBXProcedureSourcesIndex).TypeHandle);
			}
			
			public virtual object CreateInstance()
			{
				return new TDBXProcedureSourcesIndex();
			}
		}
		
		public const byte CatalogName = 0;
		public const byte SchemaName = 1;
		public const byte ProcedureName = 2;
		public const byte ProcedureType = 3;
		/// <summary>
		/// Definition and ExternalDefinition follow the four shared columns at positions 4 and 5,
		/// matching the order of the names in TDBXProcedureSourcesColumns.
		/// </summary>
		public const byte Definition = 4;
		public const byte ExternalDefinition = 5;
		/// <summary>
		/// Last = 5, so this row has six columns (0–5). A loop bounded by TDBXProceduresIndex.Last
		/// = 3 would stop before the definition columns.
		/// </summary>
		public const byte Last = 5;

		static TDBXProcedureSourcesIndex()
		{
			// Chains to DBXMetaDataNames' static constructor, the same as every other outer class
			// in this file.
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataNames).TypeHandle);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(ProcedureSourcesIndexClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(ProcedureSourcesIndexClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(ProcedureSourcesIndexClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(ProcedureSourcesIndexClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(ProcedureSourcesIndexClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ProcedureSourcesIndexClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(ProcedureSourcesIndexClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	
	/// <summary>
	/// Column name for reserved-word metadata; the row has a single column.
	/// </summary>
	[TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXReservedWordsColumns : System.Object
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ReservedWordsColumnsClass : ComponentClassType
		{
			public static ReservedWordsColumnsClass Instance;

			public ReservedWordsColumnsClass()
			{
				FInstanceTypeHandle = typeof(TDBXReservedWordsColumns).TypeHandle;
			}

			static ReservedWordsColumnsClass()
			{
				Instance = new ReservedWordsColumnsClass();
				// Forces the outer static constructor after Instance is set, so DBXMetaDataNames
				// is initialized through the chain.
				RuntimeHelpers.RunClassConstructor(typeof(TDBXReservedWordsColumns).TypeHandle);
			}
			
			public virtual object CreateInstance()
			{
				return new TDBXReservedWordsColumns();
			}
		}
		
		/// <summary>
		/// The value equals the identifier, just as with the procedure-sources names.
		/// </summary>
		public const string ReservedWord = "ReservedWord";

		static TDBXReservedWordsColumns()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataNames).TypeHandle);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(ReservedWordsColumnsClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(ReservedWordsColumnsClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(ReservedWordsColumnsClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(ReservedWordsColumnsClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(ReservedWordsColumnsClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ReservedWordsColumnsClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(ReservedWordsColumnsClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	
	/// <summary>
	/// Ordinal for the single reserved-word column, matching TDBXReservedWordsColumns.ReservedWord.
	/// </summary>
	[TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXReservedWordsIndex : System.Object
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ReservedWordsIndexClass : ComponentClassType
		{
			public static ReservedWordsIndexClass Instance;

			public ReservedWordsIndexClass()
			{
				FInstanceTypeHandle = typeof(TDBXReservedWordsIndex).TypeHandle;
			}

			static ReservedWordsIndexClass()
			{
				Instance = new ReservedWordsIndexClass();
				// Same initialization order as the other class references.
				RuntimeHelpers.RunClassConstructor(typeof(TDBXReservedWordsIndex).TypeHandle);
			}
			
			public virtual object CreateInstance()
			{
				return new TDBXReservedWordsIndex();
			}
		}
		
		/// <summary>
		/// ReservedWord is ordinal 0, the only column.
		/// </summary>
		public const byte ReservedWord = 0;
		/// <summary>
		/// Last = 0, so the column count is Last + 1 = 1. A loop from 0 to Last inclusive runs
		/// exactly once; it does not run zero times.
		/// </summary>
		public const byte Last = 0;

		static TDBXReservedWordsIndex()
		{
			// Chains to DBXMetaDataNames' static constructor, like the other outer classes.
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataNames).TypeHandle);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(ReservedWordsIndexClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(ReservedWordsIndexClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(ReservedWordsIndexClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(ReservedWordsIndexClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(ReservedWordsIndexClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ReservedWordsIndexClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(ReservedWordsIndexClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			// Forwards to TObjectHelper by ref, so any replacement of Message made there is
			// visible to the caller after return.
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
