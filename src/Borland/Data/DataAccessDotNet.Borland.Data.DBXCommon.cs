namespace Borland.Data
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Reflection;
	using Borland.Delphi;
	
	
	#region TDBXDataTypes
	/// <summary>
	/// Holds the base type codes and subtype codes as byte constants. The instance members only
	/// forward to TObjectHelper.
	/// </summary>
	[TUnitName("Borland.Data.DBXCommon")]
	public class TDBXDataTypes
	{
		#region Fields
		#region Constants
		/// <summary>
		/// Zero marks an unknown type. Base codes run from here up to 26, and 11, 14, 16 and 25 are
		/// not assigned in this list.
		/// </summary>
		public const  byte UnknownType = 0;
		public const  byte AnsiStringType = 1;
		public const  byte DateType = 2;
		public const  byte BlobType = 3;
		public const  byte BooleanType = 4;
		public const  byte Int16Type = 5;
		public const  byte Int32Type = 6;
		public const  byte DoubleType = 7;
		public const  byte BcdType = 8;
		public const  byte BytesType = 9;
		public const  byte TimeType = 10;
		public const  byte UInt16Type = 12;
		public const  byte Uint32Type = 13;
		public const  byte VarBytesType = 15;
		public const  byte CursorType = 17;
		public const  byte Int64Type = 18;
		public const  byte Uint64Type = 19;
		public const  byte AdtType = 20;
		public const  byte ArrayType = 21;
		public const  byte RefType = 22;
		public const  byte TableType = 23;
		public const  byte TimeStampType = 24;
		public const  byte WideStringType = 26;
		/// <summary>
		/// One past the highest base code (WideStringType, 26). TDBXDataTypesEx numbers its codes
		/// on from this value, so raising it would collide with SingleType.
		/// </summary>
		public const  byte MaxBaseTypes = 27;
		/// <summary>
		/// Subtype codes share numbers with base codes: MoneySubType and ArrayType are both 21, and
		/// AutoIncSubType equals TDBXDataTypesEx.Uint8Type (29). A subtype value therefore means
		/// something only when read with its base type.
		/// </summary>
		public const  byte MoneySubType = 21;
		public const  byte MemoSubType = 22;
		public const  byte BinarySubType = 23;
		public const  byte WideMemoSubType = 32;
		public const  byte HMemoSubType = 33;
		public const  byte HBinarySubType = 34;
		public const  byte BFileSubType = 36;
		public const  byte FixedSubType = 31;
		public const  byte AutoIncSubType = 29;
		public const  byte AdtNestedTableSubType = 35;
		public const  byte AdtDateSubType = 37;
		public const  byte OracleTimeStampSubType = 38;
		public const  byte OracleIntervalSubType = 39;
		#endregion
		
		#endregion
		
		/// <summary>
		/// Runs the DBXCommon unit initialization before any static member here is used. Reading a
		/// const does not trigger this, because constants are copied into the calling code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXDataTypes()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			global::Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return global::Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		#region Methods
		/// <summary>
		/// These class-level queries take the class reference as Self instead of an instance, so
		/// they work without creating a TDBXDataTypes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string ClassName(DataTypesMetaclass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(DataTypesMetaclass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(DataTypesMetaclass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(DataTypesMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(DataTypesMetaclass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(DataTypesMetaclass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string MethodName(DataTypesMetaclass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		#endregion
		
		/// <summary>
		/// Class reference for TDBXDataTypes. One shared instance is kept in
		/// DataTypesMetaclassInstance.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DataTypesMetaclass : ComponentClassType
		{
			public static DataTypesMetaclass DataTypesMetaclassInstance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DataTypesMetaclass()
			{
				// Every instance of this class reference describes TDBXDataTypes, whichever path
				// created it.
				FInstanceTypeHandle = typeof(TDBXDataTypes).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static DataTypesMetaclass()
			{
				// The shared instance is assigned before the described class is initialized. Code
				// run by that initialization therefore already finds it set.
				DataTypesMetaclassInstance = new DataTypesMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXDataTypes).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object Result = new TDBXDataTypes();
				return Result;
			}
		}
	}
	#endregion
	
	#region TDBXDataTypesEx
	/// <summary>
	/// Extended type codes, numbered on from TDBXDataTypes.MaxBaseTypes (27) so they do not overlap
	/// the base codes.
	/// </summary>
	[TUnitName("Borland.Data.DBXCommon")]
	public class TDBXDataTypesEx
	{
		#region Fields
		#region Constants
		public const  byte SingleType = 27;
		public const  byte Int8Type = 28;
		public const  byte Uint8Type = 29;
		public const  byte ObjectType = 30;
		public const  byte CharArrayType = 31;
		public const  byte IntervalType = 32;
		#endregion
		
		#endregion
		
		/// <summary>
		/// Runs the same unit initialization as TDBXDataTypes. Reading a constant from here skips
		/// it as well.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXDataTypesEx()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			global::Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return global::Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		#region Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string ClassName(DataTypesExMetaclass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(DataTypesExMetaclass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(DataTypesExMetaclass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(DataTypesExMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(DataTypesExMetaclass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(DataTypesExMetaclass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string MethodName(DataTypesExMetaclass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		#endregion
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DataTypesExMetaclass : ComponentClassType
		{
			public static DataTypesExMetaclass DataTypesExMetaclassInstance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DataTypesExMetaclass()
			{
				FInstanceTypeHandle = typeof(TDBXDataTypesEx).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static DataTypesExMetaclass()
			{
				DataTypesExMetaclassInstance = new DataTypesExMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXDataTypesEx).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object Result = new TDBXDataTypesEx();
				return Result;
			}
		}
	}
	#endregion
}
