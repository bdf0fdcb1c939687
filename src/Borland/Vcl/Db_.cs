/*
 * Defines a field type that holds a nested dataset, an abort exception class, and a collection of
 * check constraints with its items; each type has a factory class that keeps one static instance,
 * links to a parent factory where set, and builds new objects. TDataSetField gets its nested
 * dataset from the parent DataSet through CreateNestedDataSet and caches it. SetNestedDataSet
 * keeps the parent's NestedDataSets list and this field's activeFields in step with whatever
 * dataset is attached. TCheckConstraints gives typed access to TCheckConstraint items, whose
 * string setters call Changed(true) only when the value really differs. EAbort exposes class-level
 * helpers that take its factory as Self and pass the work to ExceptionHelper or TObjectHelper, and
 * every static constructor first runs the class constructor of its unit.
 */
namespace Borland.Vcl
{
	using ComVisibleAttribute = System.Runtime.InteropServices.ComVisibleAttribute;
	using Component = System.ComponentModel.Component;
	using Delphi = Borland.Delphi;
	/// <summary>
	/// Object field whose value is a whole dataset: the rows of the nested dataset are the field's
	/// content, and binding, modifiability and Assign all act on that nested dataset.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Db")]
	public class TDataSetField : Borland.Vcl.TObjectField
	{
		
		/// <summary>
		/// Dataset freed with FreeAndNil in Dispose, after the nested dataset has been detached.
		/// </summary>
		internal TDataSet OwnedDataSet = default;
		/// <summary>
		/// Lazily created nested dataset, null until EnsureNestedDataSet succeeds or
		/// SetNestedDataSet assigns one; its presence decides whether Bind, SetIncludeObjectField
		/// and GetFields act on it.
		/// </summary>
		internal TDataSet CachedNestedDataSet = default;
		/// <summary>
		/// Backing value for IncludeObjectField; SetIncludeObjectField checks the nested dataset is
		/// inactive before changing it.
		/// </summary>
		internal bool IncludeObjectFieldValue = default;
		
		/// <summary>
		/// Returns the cached nested dataset, asking the parent DataSet to create it on the first
		/// call; while the parent's component state includes csReading nothing is created, so
		/// during loading this can return null and a later call creates it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TDataSet EnsureNestedDataSet()
		{
			TDataSet result = default;
			if ((CachedNestedDataSet == default(object)) && (TComponentHelper.get_ComponentState(DataSet) & TComponentState.csReading) == 0)
			{
				CachedNestedDataSet = DataSet.CreateNestedDataSet(this);
			}
			result = CachedNestedDataSet;
			return result;
		} //TDataSetField.GetNestedDataSet
		
		/// <summary>
		/// Swaps the attached nested dataset: the old one is closed, its parentDataSetField cleared
		/// and removed from the parent's NestedDataSets, then the new one is registered and its
		/// fields become the active ones; passing null detaches and falls back to allFields.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetNestedDataSet(TDataSet AValue)
		{
			if (CachedNestedDataSet != default(object))
			{
				CachedNestedDataSet.Close();
				CachedNestedDataSet.parentDataSetField = default;
				// Removal tolerates a missing parent DataSet, but attaching a non-null value below
				// reads DataSet.NestedDataSets, so a parent must be assigned by then.
				if (DataSet != default(object))
				{
					DataSet.NestedDataSets.Remove(CachedNestedDataSet);
				}
			}
			
			if (AValue != default(object))
			{
				DataSet.NestedDataSets.Add(AValue);
				// While a nested dataset is attached, this field's activeFields is the nested
				// dataset's own Fields collection.
				activeFields = AValue.Fields;
			}
			else
			{
				activeFields = allFields;
			}
			
			// Stored last so the detach block above still sees the previous dataset.
			CachedNestedDataSet = AValue;
		} //TDataSetField.SetNestedDataSet
		
		/// <summary>
		/// Calls the nested dataset's CheckInactive before storing the flag; if that call raises,
		/// the old value is kept.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetIncludeObjectField(bool Value)
		{
			if (CachedNestedDataSet != default(object))
			{
				CachedNestedDataSet.CheckInactive();
			}
			
			IncludeObjectFieldValue = Value;
		} //TDataSetField.SetIncludeObjectField
		
		/// <summary>
		/// Runs the base binding first, then keeps an existing nested dataset in step: binding
		/// opens it only when it is in dsInactive, unbinding closes it. Bind never creates the
		/// nested dataset; with none cached it only does the base work.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Bind(bool Binding)
		{
			base.Bind(Binding);
			if (CachedNestedDataSet != default(object))
			{
				if (Binding)
				{
					if (CachedNestedDataSet.State == TDataSetState.dsInactive)
					{
						CachedNestedDataSet.Open();
					}
				}
				else
				{
					CachedNestedDataSet.Close();
				}
			}
		} //TDataSetField.Bind
		
		/// <summary>
		/// The field can be modified only when the base allows it, a nested dataset can be obtained
		/// and that dataset is active. Example: base true, nested dataset present but closed gives
		/// canModify 0, so false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool GetCanModify()
		{
			bool result = default;
			int canModify = 0;
			// Short-circuit order matters: if the base refuses, NestedDataSet is never read, so no
			// nested dataset is created just to answer this query.
			if (!(base.GetCanModify() && (NestedDataSet != default(object) && CachedNestedDataSet.Active)))
			{
				canModify = 0;
			}
			else
			{
				canModify = 1;
			}
			result = canModify != 0;
			return result;
		} //TDataSetField.GetCanModify
		
		/// <summary>
		/// Builds the description by formatting resource string 20288 with the name from
		/// FieldTypeNames at the index of DataType. When the field is not null the whole text is
		/// upper-cased, so a null field and a filled one give the same words in different case.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetClassDesc()
		{
			string result = default;
			object[] formatArgs = {Borland.Vcl.Units.Db.FieldTypeNames[(int)(DataType)]};
			string sFieldStr = default(string);
			string formatText = Strings.ResourceStrings.ResolveString(20288);
			sFieldStr = Borland.Vcl.Units.SysUtils.Format(formatText, formatArgs);
			if (!IsNull)
			{
				string upperText = default;
				// Text that compares equal to null becomes an empty string instead of being
				// upper-cased.
				if (Borland.Delphi.Units.System.CompareStrings(sFieldStr, null) != 0)
				{
					upperText = sFieldStr.ToUpper();
				}
				else
				{
					upperText = "";
				}
				
				sFieldStr = upperText;
			}
			
			result = sFieldStr;
			return result;
		} //TDataSetField.GetClassDesc
		
		/// <summary>
		/// Tries to create the nested dataset before returning the base field list; during
		/// csReading no creation happens and the base list is returned as it stands.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TFields GetFields()
		{
			TFields result = default;
			if (CachedNestedDataSet == default(object))
			{
				EnsureNestedDataSet();
			}
			
			result = base.GetFields();
			return result;
		} //TDataSetField.GetFields
		
		/// <summary>
		/// Marks the new field as ftDataSet right after base construction.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDataSetField(Component AOwner) : 
				base(AOwner)
		{
			SetDataType(TFieldType.ftDataSet);
		} //TDataSetField.Create
		
		/// <summary>
		/// Guarded by Disposed_ so a second call does nothing. The nested dataset is detached first
		/// (closed and removed from the parent's list), then the owned dataset is freed, then base
		/// disposal runs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			object ownedObject = default;
			if (!Disposed_)
			{
				SetNestedDataSet(default);
				ownedObject = OwnedDataSet;
				// FreeAndNil takes an object by reference, so the field goes through a local and
				// is written back afterwards; the write-back leaves OwnedDataSet null.
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref ownedObject);
				OwnedDataSet = ownedObject as TDataSet;
				base.Dispose();
				Disposed_ = true;
			}
		} //TDataSetField.Destroy
		
		/// <summary>
		/// When the source is another TDataSetField, copies its nested rows into this field's
		/// nested dataset: the source cursor moves to First and walks to Eof, and each row is
		/// appended, filled field by field by matching FieldName, and posted. Example: 3 source
		/// rows and 4 target fields give 3 Append/Post pairs and up to 12 field assignments.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Assign(System.MarshalByRefObject Source)
		{
			int fieldLimit = 0;
			TField sourceField = default;
			TDataSet sourceDataSet = default;
			base.Assign(Source);
			if (Source is TDataSetField)
			{
				sourceDataSet = ((TDataSetField)Source).NestedDataSet;
				// Both nested datasets are reached through NestedDataSet, which may create them;
				// if either is still null no rows are copied.
				if (sourceDataSet != default(object) && NestedDataSet != default(object))
				{
					sourceDataSet.First();
					while (!sourceDataSet.Eof)
					{
					    NestedDataSet.Append();
					    int fieldIndex = 0;
					    // Loop bounds for the field copy: with Count 3, fieldLimit starts at 2,
					    // becomes 3, and indices 0, 1, 2 are visited. With no fields the loop is
					    // skipped, but the record is still appended and posted empty.
					    fieldLimit = NestedDataSet.Fields.Count - 1;
					    fieldIndex = 0;
					    if (fieldLimit >= fieldIndex)
					    {
					        fieldLimit++;
					        do 
					        {
					            sourceField = sourceDataSet.FieldByName(NestedDataSet.Fields[fieldIndex].FieldName);
					            // Target fields whose source lookup gives null keep whatever
					            // Append gave them.
					            if (sourceField != default(object))
					            {
					                NestedDataSet.Fields[fieldIndex].Assign(sourceField);
					            }
					            
					            fieldIndex++;
					        }
					        while (fieldIndex != fieldLimit);
					    }
					    // Each appended record is posted before the source advances, so every
					    // source row ends up as its own posted record.
					    NestedDataSet.Post();
					    sourceDataSet.Next();
					} //while
				}
				
			}
			else
			{
				base.Assign(Source);
			}
			
		} //TDataSetField.Assign
		/// <summary>
		/// Every read goes through EnsureNestedDataSet, so reading this property may create the
		/// nested dataset.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TDataSet NestedDataSet
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TDataSet result = default;
				result = EnsureNestedDataSet();
				return result;
			} //NestedDataSet.get
		}
		/// <summary>
		/// The setter routes through SetIncludeObjectField so the inactive check on the nested
		/// dataset runs before the flag changes.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool IncludeObjectField
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result = default;
				result = IncludeObjectFieldValue;
				return result;
			} //IncludeObjectField.get
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetIncludeObjectField(value);
			} //IncludeObjectField.set
		}
		
		/// <summary>
		/// Makes sure the Db unit's class constructor has run before this type is used, since
		/// members such as FieldTypeNames live there.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDataSetField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}
		
		/// <summary>
		/// Class-reference object for TDataSetField: it records the instance type, links to the
		/// object-field factory as its parent, and creates TDataSetField objects for a given owner.
		/// </summary>
		[System.CLSCompliant(false)]
		[ComVisible(false)]
		public class DataSetFieldFactory : TObjectField.ObjectFieldMetaclass
		{
			public static TDataSetField.DataSetFieldFactory Instance156 = default;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DataSetFieldFactory() : 
					base()
			{
				FInstanceTypeHandle = typeof(TDataSetField).TypeHandle;
				FClassParent = TObjectField.ObjectFieldMetaclass.Instance;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static DataSetFieldFactory()
			{
				// The shared instance is assigned before TDataSetField's class constructor is
				// triggered.
				Instance156 = new TDataSetField.DataSetFieldFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDataSetField).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				object result = default;
				result = new TDataSetField(AOwner);
				return result;
			} //InstanceDataSetField.Create
			
		} //DataSetFieldFactory
		
	} //TDataSetField
	/// <summary>
	/// Exception class with Delphi-style class methods; the static helpers receive the factory as
	/// Self and pass the work to ExceptionHelper or TObjectHelper.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.SysUtils")]
	public class EAbort : System.Exception
	{
		
		/// <summary>
		/// Formatted creation is delegated to ExceptionHelper with this factory as Self, which sets
		/// which class the result belongs to.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4)]
		public static System.Exception CreateFmt(EAbort.EAbortFactory Self, [System.Runtime.InteropServices.In]string Msg, [System.Runtime.InteropServices.In]params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		} //Class_CreateFmt
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4)]
		public static System.Exception CreateHelp(EAbort.EAbortFactory Self, [System.Runtime.InteropServices.In]string Msg, int AHelpContext)
		{
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		} //Class_CreateHelp
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4)]
		public static System.Exception CreateFmtHelp(EAbort.EAbortFactory Self, [System.Runtime.InteropServices.In]string Msg, [System.Runtime.InteropServices.In]object[] Args, int AHelpContext)
		{
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		} //Class_CreateFmtHelp
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4)]
		public static System.Exception CreateRes(EAbort.EAbortFactory Self, [System.Runtime.InteropServices.In]string Msg)
		{
			return ExceptionHelper.CreateRes(Self, Msg);
		} //Class_CreateRes
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4)]
		public static System.Exception CreateResFmt(EAbort.EAbortFactory Self, [System.Runtime.InteropServices.In]string Msg, [System.Runtime.InteropServices.In]params object[] Args)
		{
			return ExceptionHelper.CreateResFmt(Self, Msg, Args);
		} //Class_CreateResFmt
		
		/// <summary>
		/// Instance helpers such as Free, ClassType, FieldAddress and Dispatch forward this
		/// exception object itself to TObjectHelper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Delphi.TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// Class-level queries pass the factory, not an instance, so they can be answered without
		/// creating an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4)]
		public static string ClassName(EAbort.EAbortFactory Self)
		{
			return Delphi.TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4)]
		public static bool ClassNameIs(EAbort.EAbortFactory Self, [System.Runtime.InteropServices.In]string Name)
		{
			return Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(EAbort.EAbortFactory Self)
		{
			return Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4)]
		public static System.Type ClassInfo(EAbort.EAbortFactory Self)
		{
			return Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4)]
		public static bool InheritsFrom(EAbort.EAbortFactory Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(EAbort.EAbortFactory Self, [System.Runtime.InteropServices.In]string AName)
		{
			return Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4)]
		public static string MethodName(EAbort.EAbortFactory Self, System.Reflection.MemberInfo ACode)
		{
			return Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([System.Runtime.InteropServices.In]string AName)
		{
			return Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Runs the SysUtils unit's class constructor before EAbort is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static EAbort()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EAbort() : 
				base()
		{
		} //EAbort.Create
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EAbort(string message) : 
				base(message)
		{
		} //EAbort.Create
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EAbort(string message, System.Exception innerException) : 
				base(message, innerException)
		{
		} //EAbort.Create
		
		/// <summary>
		/// Class-reference object for EAbort; its three CreateInstance overloads match the three
		/// constructors one for one.
		/// </summary>
		[System.CLSCompliant(false)]
		[ComVisible(false)]
		public class EAbortFactory : Borland.Delphi.ComponentClassType
		{
			public static EAbort.EAbortFactory Instance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public EAbortFactory() : 
					base()
			{
				FInstanceTypeHandle = typeof(EAbort).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static EAbortFactory()
			{
				// The shared instance is assigned before EAbort's class constructor is triggered.
				Instance = new EAbort.EAbortFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EAbort).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result = default;
				result = new EAbort();
				return result;
			} //InstanceEAbort.Create
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object result = default;
				result = new EAbort(message);
				return result;
			} //InstanceEAbort.Create
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				object result = default;
				result = new EAbort(message, innerException);
				return result;
			} //InstanceEAbort.Create
			
		} //EAbortFactory
		
	} //EAbort
	[Borland.Delphi.TUnitName("Borland.Vcl.Db")]
	public partial class TCheckConstraints : TCollection
	{
		
		/// <summary>
		/// Owner reported by GetOwner.
		/// </summary>
		internal System.MarshalByRefObject OwnerValue = default;
		
		/// <summary>
		/// The as-cast gives null for an item at Index that is not a TCheckConstraint, instead of
		/// throwing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TCheckConstraint GetItemAt(int Index)
		{
			TCheckConstraint result = default;
			result = GetItem(Index) as TCheckConstraint;
			return result;
		} //TCheckConstraints.GetItem
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetItemAt(int Index, TCheckConstraint AValue)
		{
			SetItem(Index, AValue);
		} //TCheckConstraints.SetItem
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.MarshalByRefObject GetOwner()
		{
			System.MarshalByRefObject result = default;
			result = OwnerValue;
			return result;
		} //TCheckConstraints.GetOwner
		
		/// <summary>
		/// Adds a new item through the base collection and returns it typed; null if the created
		/// item is not a TCheckConstraint.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCheckConstraint Add()
		{
			TCheckConstraint result = default;
			result = base.Add() as TCheckConstraint;
			return result;
		} //TCheckConstraints.Add
		/// <summary>
		/// Typed indexer, exposed under the name Items, that reads and writes through GetItemAt and
		/// SetItemAt.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public TCheckConstraint this[int Index]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TCheckConstraint result = default;
				result = GetItemAt(Index);
				return result;
			} //this.get
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetItemAt(Index, value);
			} //this.set
		}
		
		/// <summary>
		/// Runs the Db unit's class constructor before this collection is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TCheckConstraints()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}
		
		/// <summary>
		/// Class-reference object for TCheckConstraints, parented to the collection factory;
		/// CreateInstance builds a collection for the given owner.
		/// </summary>
		[System.CLSCompliant(false)]
		[ComVisible(false)]
		public class CheckConstraintsFactory : TCollection.TCollectionMetaclass
		{
			public static TCheckConstraints.CheckConstraintsFactory Instance132 = default;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CheckConstraintsFactory() : 
					base()
			{
				FInstanceTypeHandle = typeof(TCheckConstraints).TypeHandle;
				FClassParent = TCollection.TCollectionMetaclass.Instance;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static CheckConstraintsFactory()
			{
				Instance132 = new TCheckConstraints.CheckConstraintsFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCheckConstraints).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(System.MarshalByRefObject Owner)
			{
				object result = default;
				result = new TCheckConstraints(Owner);
				return result;
			} //InstanceCheckConstraints.Create
			
		} //CheckConstraintsFactory
		
	} //TCheckConstraints
	/// <summary>
	/// One check constraint in a TCheckConstraints collection: an imported constraint, a custom
	/// constraint and an error message, each reporting changes to the collection.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Db")]
	public class TCheckConstraint : TCollectionItem
	{
		
		/// <summary>
		/// Backing values for the properties below; the three strings change only through setters
		/// that call Changed(true).
		/// </summary>
		internal string ImportedConstraintValue = default;
		internal string CustomConstraintValue = default;
		internal string ErrorMessageValue = default;
		internal bool FromDictionaryValue = default;
		
		/// <summary>
		/// Compares through the property getter and only stores and calls Changed(true) when the
		/// value differs, so assigning the same text sends no change notice.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetImportedConstraint([System.Runtime.InteropServices.In]string Value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(ImportedConstraint, Value) != 0)
			{
				ImportedConstraintValue = Value;
				Changed(true);
			}
		} //TCheckConstraint.SetImportedConstraint
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetCustomConstraint([System.Runtime.InteropServices.In]string Value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(CustomConstraint, Value) != 0)
			{
				CustomConstraintValue = Value;
				Changed(true);
			}
		} //TCheckConstraint.SetCustomConstraint
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetErrorMessage([System.Runtime.InteropServices.In]string Value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(ErrorMessage, Value) != 0)
			{
				ErrorMessageValue = Value;
				Changed(true);
			}
		} //TCheckConstraint.SetErrorMessage
		
		/// <summary>
		/// Display name falls back in order: imported constraint, then custom constraint, then the
		/// base name. Example: imported empty and custom set gives the custom text; both empty
		/// gives the base name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetDisplayName()
		{
			string result = default;
			string s = default(string);
			s = ImportedConstraint;
			if (Borland.Delphi.Units.System.CompareStrings(s, "") == 0)
			{
				s = CustomConstraint;
			}
			
			if (Borland.Delphi.Units.System.CompareStrings(s, "") == 0)
			{
				s = base.GetDisplayName();
			}
			
			result = s;
			return result;
		} //TCheckConstraint.GetDisplayName
		
		/// <summary>
		/// Copies the three strings through their properties, so each one that differs raises
		/// Changed(true) separately; FromDictionary is not copied, and non-constraint sources go to
		/// the base Assign.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TCheckConstraint)
			{
				ImportedConstraint = ((TCheckConstraint)Source).ImportedConstraint;
				CustomConstraint = ((TCheckConstraint)Source).CustomConstraint;
				ErrorMessage = ((TCheckConstraint)Source).ErrorMessage;
			}
			else
			{
				base.Assign(Source);
			}
			
		} //TCheckConstraint.Assign
		[System.ComponentModel.Browsable(true)]
		public string CustomConstraint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				string result = default;
				result = CustomConstraintValue;
				return result;
			} //CustomConstraint.get
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetCustomConstraint(value);
			} //CustomConstraint.set
		}
		[System.ComponentModel.Browsable(true)]
		public string ErrorMessage
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				string result = default;
				result = ErrorMessageValue;
				return result;
			} //ErrorMessage.get
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetErrorMessage(value);
			} //ErrorMessage.set
		}
		/// <summary>
		/// The setter stores the value directly, without the compare-and-Changed step the string
		/// properties use.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public bool FromDictionary
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result = default;
				result = FromDictionaryValue;
				return result;
			} //FromDictionary.get
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				FromDictionaryValue = value;
			} //FromDictionary.set
		}
		[System.ComponentModel.Browsable(true)]
		public string ImportedConstraint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				string result = default;
				result = ImportedConstraintValue;
				return result;
			} //ImportedConstraint.get
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetImportedConstraint(value);
			} //ImportedConstraint.set
		}
		
		/// <summary>
		/// Runs the Db unit's class constructor before this item type is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TCheckConstraint()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCheckConstraint(TCollection Collection) : 
				base(Collection)
		{
		} //TCheckConstraint.Create
		
		/// <summary>
		/// Class-reference object for TCheckConstraint, parented to the collection-item factory;
		/// CreateInstance builds an item inside the given collection.
		/// </summary>
		[System.CLSCompliant(false)]
		[ComVisible(false)]
		public class CheckConstraintFactory : TCollectionItem.CollectionItemFactory
		{
			public static TCheckConstraint.CheckConstraintFactory Instance131 = default;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CheckConstraintFactory() : 
					base()
			{
				FInstanceTypeHandle = typeof(TCheckConstraint).TypeHandle;
				FClassParent = TCollectionItem.CollectionItemFactory.Instance;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static CheckConstraintFactory()
			{
				Instance131 = new TCheckConstraint.CheckConstraintFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCheckConstraint).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance(TCollection Collection)
			{
				object result = default;
				result = new TCheckConstraint(Collection);
				return result;
			} //InstanceCheckConstraint.Create
			
		} //CheckConstraintFactory
		
	} //TCheckConstraint
} //namespace Borland.Vcl
