using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Data
{
	#region Types

	[TUnitNameAttribute("Borland.Data.DBXTableStorage")]
	public abstract class TDBXRowStorage
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class RowStorageClassInfo : ComponentClassType
		{
			static public  TDBXRowStorage.RowStorageClassInfo Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RowStorageClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(TDBXRowStorage).TypeHandle;
			}

			/// <summary>
			/// Instance is assigned before the outer type's static constructor is forced. It is
			/// therefore already set by the time that constructor and the unit initialization
			/// behind it run.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static RowStorageClassInfo()
			{
				Instance = new TDBXRowStorage.RowStorageClassInfo();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXRowStorage).TypeHandle);
			}
			
			/// <summary>
			/// Row storage is abstract, so this factory always returns null rather than an
			/// instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return null;
			}
		} /* TDBXRowStorage.RowStorageClassInfo */

		public abstract TDBXColumnDescriptor[] CopyColumns();
		
		public abstract int FindOrdinal([In]string ColumnName);
		
		public abstract void CopyTo([In]int Ordinal, [In]TDBXRowStorage Target, [In]int TargetOrdinal);
		
		public abstract bool EqualTo([In]int Ordinal, [In]TDBXRowStorage Target, [In]int TargetOrdinal);
		
		/// <summary>
		/// Returns a short so that the full 0 to 255 range of an unsigned byte fits without a sign
		/// change.
		/// </summary>
		public abstract short GetUnsignedByte(int Ordinal);
		
		public abstract short GetUnsignedByte(int Ordinal, short DefaultValue);
		
		public abstract short GetAsUnsignedByte(int Ordinal);
		
		/// <summary>
		/// Takes a short for symmetry with the getters. Values outside 0 to 255 are passed on to
		/// the implementation as they are.
		/// </summary>
		public abstract void SetUnsignedByte(int Ordinal, short Value);
		
		public abstract byte GetByte(int Ordinal);
		
		public abstract byte GetByte(int Ordinal, byte DefaultValue);
		
		public abstract byte GetAsByte(int Ordinal);
		
		public abstract void SetByte(int Ordinal, byte Value);
		
		public abstract short GetInt16(int Ordinal);
		
		public abstract short GetInt16(int Ordinal, short DefaultValue);
		
		public abstract short GetAsInt16(int Ordinal);
		
		public abstract void SetInt16(int Ordinal, short Value);
		
		public abstract int GetInt32(int Ordinal);
		
		public abstract int GetInt32(int Ordinal, int DefaultValue);
		
		public abstract int GetAsInt32(int Ordinal);
		
		public abstract void SetInt32(int Ordinal, int Value);
		
		public abstract long GetInt64(int Ordinal);
		
		public abstract long GetInt64(int Ordinal, long DefaultValue);
		
		public abstract long GetAsInt64(int Ordinal);
		
		public abstract void SetInt64(int Ordinal, long Value);
		
		public abstract bool GetBoolean(int Ordinal);
		
		public abstract bool GetBoolean(int Ordinal, bool DefaultValue);
		
		public abstract bool GetAsBoolean(int Ordinal);
		
		public abstract void SetBoolean(int Ordinal, bool Value);
		
		public abstract float GetFloat(int Ordinal);
		
		public abstract float GetFloat(int Ordinal, float DefaultValue);
		
		public abstract float GetAsFloat(int Ordinal);
		
		public abstract void SetFloat(int Ordinal, float Value);
		
		public abstract double GetDouble(int Ordinal);
		
		public abstract double GetDouble(int Ordinal, double DefaultValue);
		
		public abstract double GetAsDouble(int Ordinal);
		
		public abstract void SetDouble(int Ordinal, double Value);
		
		public abstract string GetString(int Ordinal);
		
		public abstract string GetString(int Ordinal, [In]string DefaultValue);
		
		public abstract string GetAsString(int Ordinal);
		
		public abstract void SetString(int Ordinal, [In]string Value);
		
		public abstract object GetDecimal(int Ordinal);
		
		public abstract object GetDecimal(int Ordinal, object DefaultValue);
		
		public abstract object GetAsDecimal(int Ordinal);
		
		public abstract void SetDecimal(int Ordinal, object Value);
		
		public abstract object GetTimestamp(int Ordinal);
		
		public abstract object GetAsTimestamp(int Ordinal);
		
		public abstract void SetTimestamp(int Ordinal, object Value);
		
		public abstract object GetStream(int Ordinal);
		
		public abstract object GetAsStream(int Ordinal);
		
		public abstract void SetStream(int Ordinal, object Value);
		
		public abstract byte[] GetByteArray(int Ordinal);
		
		public abstract byte[] GetAsByteArray(int Ordinal);
		
		public abstract void SetByteArray(int Ordinal, byte[] Value);
		
		public abstract object GetObject(int Ordinal);
		
		public abstract object GetObject(int Ordinal, object DefaultValue);
		
		public abstract void SetObject(int Ordinal, object Value);
		
		public abstract bool IsNull(int Ordinal);
		
		public abstract void SetNull(int Ordinal);
		
		public abstract bool IsAssignedNull(int Ordinal);
		
		public abstract bool IsUnassignedNull(int Ordinal);
		
		protected internal abstract TDBXColumnDescriptor[] GetColumns();
		
		protected internal abstract void SetColumns([In]TDBXColumnDescriptor[] Columns);
		
		protected internal abstract string GetMetaDataCollectionName();
		
		protected internal abstract int GetMetaDataCollectionIndex();
		
		protected internal abstract TDBXRowStorage GetOriginalRow();
		
		protected internal abstract void SetAssignedNull(int Ordinal);
		
		protected internal abstract void SetUnassignedNull(int Ordinal);
		
		
		/// <summary>
		/// Reads and writes go through the abstract GetColumns and SetColumns, so each storage
		/// class decides whether the array is kept or copied.
		/// </summary>
		[Browsable(false)]
		public TDBXColumnDescriptor[] Columns
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetColumns();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetColumns(value);
			}
		}
		
		/// <summary>
		/// Read-only view over GetMetaDataCollectionName. Subclasses supply the value.
		/// </summary>
		[Browsable(false)]
		public string MetaDataCollectionName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetMetaDataCollectionName();
			}
		}
		
		
		[Browsable(false)]
		public int MetaDataCollectionIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetMetaDataCollectionIndex();
			}
		}
		
		/// <summary>
		/// Read-only. The value comes entirely from the subclass's GetOriginalRow.
		/// </summary>
		[Browsable(false)]
		public TDBXRowStorage OriginalRow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetOriginalRow();
			}
		}
		
		/// <summary>
		/// Write-only: assigning an ordinal calls SetAssignedNull for that column. There is no
		/// getter, so the null state can only be read back through IsAssignedNull.
		/// </summary>
		[Browsable(false)]
		public int AssignedNull
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAssignedNull(value);
			}
		}
		
		/// <summary>
		/// Write-only counterpart that forwards the ordinal to SetUnassignedNull.
		/// </summary>
		[Browsable(false)]
		public int UnassignedNull
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetUnassignedNull(value);
			}
		}
		
		
		/// <summary>
		/// Release goes through TObjectHelper rather than a destructor on this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasTypeAttribute(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			ComponentClassType Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}
		
		/// <summary>
		/// Class-level helper. It works on the class info object passed as Self rather than on an
		/// instance, so it can be called without a row storage object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		static public string ClassName(TDBXRowStorage.RowStorageClassInfo Self)
		{
			string Result;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		static public bool ClassNameIs(TDBXRowStorage.RowStorageClassInfo Self, [In]string Name)
		{
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		[return: TAliasTypeAttribute(typeof(ComponentClassType))]
		static public ComponentClassType ClassParent(TDBXRowStorage.RowStorageClassInfo Self)
		{
			ComponentClassType Result;
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		static public Type ClassInfo(TDBXRowStorage.RowStorageClassInfo Self)
		{
			Type Result;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		static public bool InheritsFrom(TDBXRowStorage.RowStorageClassInfo Self, ComponentClassType AClass)
		{
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		static public MemberInfo MethodAddress(TDBXRowStorage.RowStorageClassInfo Self, [In]string AName)
		{
			MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		static public string MethodName(TDBXRowStorage.RowStorageClassInfo Self, MemberInfo ACode)
		{
			string Result;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		
		/// <summary>
		/// Looks the field up by name through TObjectHelper. The result is an object, not a raw
		/// pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In]string AName)
		{
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		
		/// <summary>
		/// Message is passed by reference, so a handler reached through TObjectHelper can replace
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		
		
		/// <summary>
		/// Forces the unit's class constructor to run first, so unit-level setup is complete before
		/// any member of this type is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXRowStorage()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTableStorage).TypeHandle);
        }

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXRowStorage()
		{
		}
		
	} /* class TDBXRowStorage */
	
	[TUnitNameAttribute("Borland.Data.DBXTableStorage")]
	public class TDBXColumnDescriptor
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ColumnDescriptorClass : ComponentClassType
		{
			static public  TDBXColumnDescriptor.ColumnDescriptorClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ColumnDescriptorClass() : base()
			{
				FInstanceTypeHandle = typeof(TDBXColumnDescriptor).TypeHandle;
			}

			/// <summary>
			/// Same order as the row storage class info: Instance is set first, and then the
			/// descriptor's static constructor is run.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ColumnDescriptorClass()
			{
				Instance = new TDBXColumnDescriptor.ColumnDescriptorClass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXColumnDescriptor).TypeHandle);
			}
			
			/// <summary>
			/// Each overload forwards to the matching constructor, so the data size rules there
			/// apply to instances created through the class info as well.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In]string ColumnName, [In]string ColumnCaption, [In]int ColumnType)
			{
				object Result;
				Result = new TDBXColumnDescriptor(ColumnName, ColumnCaption, ColumnType);
				return Result;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In]string ColumnName, [In]string ColumnCaption, [In]int ColumnType, [In]bool Hidden)
			{
				object Result;
				Result = new TDBXColumnDescriptor(ColumnName, ColumnCaption, ColumnType, Hidden);
				return Result;
			}
			
			/// <summary>
			/// Uses the constructor that takes an explicit size, so the caption becomes ColumnName
			/// and FlagForType is not used.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In]string ColumnName, [In]int ColumnType, [In]int DataSize)
			{
				object Result;
				Result = new TDBXColumnDescriptor(ColumnName, ColumnType, DataSize);
				return Result;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TDBXColumnDescriptor Descriptor)
			{
				object Result;
				Result = new TDBXColumnDescriptor(Descriptor);
				return Result;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Produces a descriptor with all fields at their defaults: type 0, size 0, null
				// strings.
				object Result = new TDBXColumnDescriptor();
				return Result;
			}
		} /* TDBXColumnDescriptor.ColumnDescriptorClass */

		/// <summary>
		/// Backing fields are internal so that the copy constructor and other code in the assembly
		/// can read them directly without going through the properties.
		/// </summary>
		internal int columnTypeValue;
		
		internal int dataSizeValue;
		
		internal string columnNameValue;
		
		internal string columnCaptionValue;
		
		internal bool hiddenValue;
		
        internal const byte FlagValue128 = 128;

		internal const ushort FlagValue256 = 256;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXColumnDescriptor([In]string ColumnName, [In]string ColumnCaption, [In]int ColumnType)
		{
			columnNameValue = ColumnName;
			columnCaptionValue = ColumnCaption;
			columnTypeValue = ColumnType;
			// The data size is derived from the type here and is never passed in. For example,
			// type 6 gives a DataSize of 4, and type 3 gives 0.
			dataSizeValue = FlagForType(ColumnType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXColumnDescriptor([In]string ColumnName, [In]string ColumnCaption, [In]int ColumnType, [In]bool Hidden)
		{
			columnNameValue = ColumnName;
			columnCaptionValue = ColumnCaption;
			columnTypeValue = ColumnType;
			hiddenValue = Hidden;
			// Only this constructor and the copy constructor set Hidden. The other constructors
			// leave it false.
			dataSizeValue = FlagForType(ColumnType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXColumnDescriptor([In]string ColumnName, [In]int ColumnType, [In]int DataSize)
		{
			columnNameValue = ColumnName;
			// This overload has no caption parameter, so the caption starts out equal to the name.
			// It also takes an explicit data size, so FlagForType is not consulted.
			columnCaptionValue = ColumnName;
			columnTypeValue = ColumnType;
			dataSizeValue = DataSize;
		}
		
		/// <summary>
		/// Copies all five fields from the source descriptor, so the copy keeps the source's
		/// DataSize even if that size no longer matches its type. A null Descriptor fails with a
		/// NullReferenceException on the first field read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXColumnDescriptor(TDBXColumnDescriptor Descriptor)
		{
			columnNameValue = Descriptor.columnNameValue;
			columnCaptionValue = Descriptor.columnCaptionValue;
			columnTypeValue = Descriptor.columnTypeValue;
			dataSizeValue = Descriptor.dataSizeValue;
			hiddenValue = Descriptor.hiddenValue;
		}
		
		/// <summary>
		/// Maps a column type code to the default data size stored by the constructors that take a
		/// caption. Codes 4 and 28 give 1, 5 gives 2, 6 gives 4, 18 gives 8, 1 gives 128 and 26
		/// gives 256. Every other code, listed or not, gives 0, so an unknown type never throws and
		/// just ends up with a size of 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int FlagForType(int a)
		{
            int Result;
            switch (a)
            {
                case 4:
                case 28:
                    {
                        Result = 1;
                        break;
                    }

                case 5:
                    {
                        Result = 2;
                        break;
                    }

                case 6:
                    {
                        Result = 4;
                        break;
                    }

                case 18:
                    {
                        Result = 8;
                        break;
                    }

                case 26:
                    {
                        Result = 256;
                        break;
                    }

                case 1:
                    {
                        Result = 128;
                        break;
                    }

                case 0:
                case 2:
                case 3:
                case 7:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 19:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 27:
                default:
                    {
                        Result = 0;
                        break;
                    }
            }
            return Result;
		}
		
		[Browsable(false)]
		public int ColumnType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return columnTypeValue;
			}
			
			// Changing the type later does not recompute DataSize. Callers that change the type
			// must also set DataSize if the old size no longer fits.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				columnTypeValue = value;
			}
		}
		
		[Browsable(false)]
		public int DataSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return dataSizeValue;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				dataSizeValue = value;
			}
		}
		
		[Browsable(false)]
		public string ColumnCaption
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return columnCaptionValue;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				columnCaptionValue = value;
			}
		}
		
		[Browsable(false)]
		public string ColumnName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return columnNameValue;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				columnNameValue = value;
			}
		}
		
		[Browsable(false)]
		public bool Hidden
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hiddenValue;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hiddenValue = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasTypeAttribute(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			ComponentClassType Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}
		
		/// <summary>
		/// Class-level helper that works on the class info object passed as Self, not on a
		/// descriptor instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		static public string ClassName(TDBXColumnDescriptor.ColumnDescriptorClass Self)
		{
			string Result;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		static public bool ClassNameIs(TDBXColumnDescriptor.ColumnDescriptorClass Self, [In]string Name)
		{
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		[return: TAliasTypeAttribute(typeof(ComponentClassType))]
		static public ComponentClassType ClassParent(TDBXColumnDescriptor.ColumnDescriptorClass Self)
		{
			ComponentClassType Result;
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		static public Type ClassInfo(TDBXColumnDescriptor.ColumnDescriptorClass Self)
		{
			Type Result;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		static public bool InheritsFrom(TDBXColumnDescriptor.ColumnDescriptorClass Self, ComponentClassType AClass)
		{
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		static public MemberInfo MethodAddress(TDBXColumnDescriptor.ColumnDescriptorClass Self, [In]string AName)
		{
			MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		static public string MethodName(TDBXColumnDescriptor.ColumnDescriptorClass Self, MemberInfo ACode)
		{
			string Result;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In]string AName)
		{
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXColumnDescriptor()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTableStorage).TypeHandle);
        }

		
		/// <summary>
		/// Leaves every field at its default: type 0, size 0, null name and caption, and Hidden
		/// false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXColumnDescriptor()
		{
		}
		
	} /* class TDBXColumnDescriptor */
	
	[TUnitNameAttribute("Borland.Data.DBXMetaDataReader")]
	public abstract class TDBXProviderContext : TDBXPlatformTypeNames
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ProviderContextClass : TDBXPlatformTypeNames.TypeNamesClass
		{
			static public  TDBXProviderContext.ProviderContextClass Instance63;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ProviderContextClass() : base()
			{
				FInstanceTypeHandle = typeof(TDBXProviderContext).TypeHandle;
				// Links the class info to the parent's class info object, so ClassParent and
				// InheritsFrom walk up to TDBXPlatformTypeNames.
				FClassParent = TDBXPlatformTypeNames.TypeNamesClass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ProviderContextClass()
			{
				// Instance63 is the single class info object for this type and is created once, in
				// this static constructor.
				Instance63 = new TDBXProviderContext.ProviderContextClass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXProviderContext).TypeHandle);
			}
			
			/// <summary>
			/// The provider context is abstract, so this always returns null.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object NewInstance()
			{
				return null;
			}
		} /* TDBXProviderContext.ProviderContextClass */

		public abstract TDBXTableStorage ExecuteQuery([In]string Sql, [In]string[] ParameterNames, [In]string[] ParameterValues);
		
		public abstract TDBXTableStorage CreateTableStorage(int MetaDataCollectionIndex, [In]string MetaDataCollectionName, [In]TDBXColumnDescriptor[] Columns);
		
		public abstract TDBXRowStorage CreateRowStorage(int MetaDataCollectionIndex, [In]string MetaDataCollectionName, [In]TDBXColumnDescriptor[] Columns);
		
		public abstract void StartSerializedTransaction();
		
		public abstract void StartTransaction();
		
		public abstract void Commit();
		
		public abstract void Rollback();
		
		public abstract string GetVendorProperty([In]string Name);

		
		/// <summary>
		/// Runs the metadata reader unit's class constructor before any provider context member is
		/// used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXProviderContext()
		{
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle);
		}
		
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXProviderContext()
		{
		}
		
	} /* class TDBXProviderContext */
	
	#endregion Types

}
