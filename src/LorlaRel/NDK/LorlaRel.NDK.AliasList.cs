using System;
using Borland.Vcl;
using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	///   List of aliases and their values with thread safe access.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisDefs")]
	public class DRAROVEL_AliasList : DRAROVEL_ThreadClass
	{
		/// <summary>
		/// Keys are the upper-cased aliases, so lookups ignore case; a null alias is stored under
		/// the empty key.
		/// </summary>
		internal TStringList values; 

		/// <summary>
		///   Constructor.
		/// </summary>
		public DRAROVEL_AliasList() 
			: base()
		{
			values = new TStringList();
		}

		/// <summary>
		///   Destroy this object.
		///   Should be called prior to destructor.
		/// </summary>
		public override void Dispose()
		{
			// The Disposed_ guard makes repeat calls no-ops, so the list is freed once only.
			if (!Disposed_)
			{
				object obj = values;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
				// Read back from the ref argument so the field holds whatever FreeObject left in
				// it.
				values = obj as TStringList;
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Clear alias list.
		/// </summary>
		public void Clear()
		{
			LockThread();
			try
			{
				values.Clear();
			}
			finally
			{
				UnlockThread();
			}
		}
		/// <summary>
		/// Add an alias to the alias list. Empty values are ignored.
		/// </summary>
		/// <param name="_alias"> alias </param>
		/// <param name="_value"> value that will be stored with alias</param>
		public void Add(string _alias, string _value)
		{
			LockThread();
			try
			{
				// Empty values are skipped before set_Values, so Add never clears an existing
				// alias; a non-empty value for an existing alias replaces it.
				if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(_value))
				{
					string key;
					// The same normalisation as Get; both must stay identical or stored aliases
					// stop being found.
					if (Borland.Delphi.Units.System.CompareStrings(_alias, null) != 0)
						key = _alias.ToUpper();
					else
						key = "";
					values.set_Values(key, _value);
				}
			}
			finally
			{
				UnlockThread();
			}
		}

		/// <summary>
		/// Get value from the alias list.
		/// </summary>
		/// <param name="_alias"> alias </param>
		/// <returns> value asociated with alias</returns>
		public string Get(string _alias)
		{
			LockThread();
			string result;
			try
			{
			string key;
			if (Borland.Delphi.Units.System.CompareStrings(_alias, null) != 0)
				key = _alias.ToUpper();
			else
				key = "";
				// Read inside the lock and returned after it is released.
				result = values.get_Values(key);
			}
			finally
			{
				UnlockThread();
			}
			return result;
		}

		/// <summary>
		/// Resolves string based on the alias list values.
		/// </summary>
		/// <param name="_string">
		/// Text that should be resolved
		/// </param>
		public string Resolve(string _string)
		{
			LockThread();
			try
			{
				// The lock is held for the whole template pass, so other threads cannot change the
				// aliases halfway through.
				return LorlaRel.NDK.Units.GisDefs.TemplateProducer(_string, values, null, true);
			}
			finally
			{
				UnlockThread();
			}
		}

		/// <summary>
		/// Makes the GisDefs class constructor run before any alias list is used.
		/// </summary>
		static DRAROVEL_AliasList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class AliasListFactory : DRAROVEL_ThreadClass.ThreadClassFactory
		{
			public static AliasListFactory Instance;
			public AliasListFactory()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_AliasList).TypeHandle;
				FClassParent = DRAROVEL_ThreadClass.ThreadClassFactory.Instance;
			}

			static AliasListFactory()
			{
				// Instance is created first, and then the product type's class constructor is
				// forced to run.
				Instance = new AliasListFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_AliasList).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				object result = new DRAROVEL_AliasList();
			return result;
			}
		}
	}
}

namespace ThreadStorageSupport
{
	/// <summary>
	/// Holds one storage per OS thread, found by the thread id recorded when that storage was
	/// created.
	/// </summary>
	internal class ThreadStorageList : LorlaRel.NDK.DRAROVEL_ThreadClass
	{
		internal TObjectList storages;

		/// <summary>
		///   Constructor.
		/// </summary>
		public ThreadStorageList() 
			: base()
		{
			storages = new TObjectList();
		}


		/// <summary>
		///   Destroy this object.
		///   Should be called prior to destructor.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				storages.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Replace the storage of the current thread with a new one.
		/// </summary>
		public LorlaRel.NDK.DRAROVEL_ThreadStorage RenewStorage()
		{
			LockThread();
			LorlaRel.NDK.DRAROVEL_ThreadStorage result;
			int i, first, last;
			LorlaRel.NDK.DRAROVEL_ThreadStorage storage;
			try
			{
				// clean unnecessary entries
				first = 0;
				last = storages.Count - 1;
				i = first;
				// An empty list skips the search. Otherwise last is moved one past the end, so the
				// do-while visits indexes 0 to Count-1.
				if (i <= last)
				{
					last = last + 1;
					do
					{
						storage = storages[i] as LorlaRel.NDK.DRAROVEL_ThreadStorage;
						if (storage.ThreadId == Interop.NativeMethods.GetCurrentThreadId())
						{
							// Only the first storage of the calling thread is removed. The loop
							// stops at once, so it never reads indexes shifted by Remove.
							storages.Remove(storage);
							break;
						}
						i = i + 1;
					}
					while (i != last);
				}
				// Built on the calling thread, so its ThreadId matches the one searched for above.
				result = new LorlaRel.NDK.DRAROVEL_ThreadStorage();
				storages.Add(result);
			}
			finally
			{
				UnlockThread();
			}
			return result;
		}

		static ThreadStorageList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ThreadStorageListFactory : LorlaRel.NDK.DRAROVEL_ThreadClass.ThreadClassFactory
		{
			public static ThreadStorageListFactory Instance;
			public ThreadStorageListFactory()
			{
				FInstanceTypeHandle = typeof(ThreadStorageList).TypeHandle;
				FClassParent = LorlaRel.NDK.DRAROVEL_ThreadClass.ThreadClassFactory.Instance;
			}

			static ThreadStorageListFactory()
			{
				Instance = new ThreadStorageListFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ThreadStorageList).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				object result = new ThreadStorageList();
			return result;
			}
		}
	}
}

namespace LorlaRel.NDK
{
	 /// <summary>
	 /// Class that represents current thread data.
	 /// Each unique thread is equiped with own private data stored internally
	 /// within this object. 
	 /// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisDefs")]
	public class DRAROVEL_ThreadStorage
		: System.IDisposable
	{
		internal uint threadId;
		internal DRAROVEL_AliasList aliasList;
		/// <summary>
		/// Disposing flag.
		/// </summary>
		protected internal bool Disposed_;

		/// <summary>
		/// Constructor.
		/// </summary>
		public DRAROVEL_ThreadStorage()
		{
			aliasList = new DRAROVEL_AliasList();
            // The id is taken when the object is built, so a storage belongs to the thread that
            // constructed it and not to the thread using it later.
            threadId  = Interop.NativeMethods.GetCurrentThreadId();
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				object obj = aliasList;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
				// Read back from the ref argument so the field holds whatever FreeObject left in
				// it.
				aliasList = obj as DRAROVEL_AliasList;
				Disposed_ = true;
			}
		}


		// Property ThreadId matching .Net Get expression
[System.ComponentModel.Browsable(false)]						public uint ThreadId								{ get { return threadId; } } 

		// Property GisAliasList matching .Net Get expression
[System.ComponentModel.Browsable(false)]						public DRAROVEL_AliasList GisAliasList					{ get { return aliasList; } } 

		/// <summary>
		///   Destroy this object.
		///   Should be called prior to destructor.
		/// </summary>
		public void Free()	{ Borland.Delphi.TObjectHelper.Free(this); }

		/// <summary>
		///   Get class TypeHandle.
		/// </summary>
		[return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()	{ return Borland.Delphi.TObjectHelper.ClassType(this); }

		/// <summary>
		///   Get class name.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		public static string ClassName(ThreadStorageFactory Self)	{ return Borland.Delphi.TObjectHelper.ClassName(Self); }

		/// <summary>
		///   Check if class is of particular class type or inherits from it.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
public static bool ClassNameIs(ThreadStorageFactory Self, string Name)	{ return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name); }

		/// <summary>
		///   Get class parent TypeHandle.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(ThreadStorageFactory Self)	{ return Borland.Delphi.TObjectHelper.ClassParent(Self); }

		/// <summary>
		///   Get class Type.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		public static System.Type ClassInfo(ThreadStorageFactory Self)	{ return Borland.Delphi.TObjectHelper.ClassInfo(Self); }

		/// <summary>
		///   Query if this object is a instance-of the specified Class.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(ThreadStorageFactory Self, ComponentClassType AClass)	{ return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass); }

		/// <summary>
		///   Get method address.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ThreadStorageFactory Self, string AName)	{ return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName); }

		/// <summary>
		///   Get method name.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		public static string MethodName(ThreadStorageFactory Self, System.Reflection.MemberInfo ACode)	{ return Borland.Delphi.TObjectHelper.MethodName(Self, ACode); }

		/// <summary>
		///   Get field pointer.
		/// </summary>
		public object FieldAddress(string AName)	{ return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);  }

		/// <summary>
		///   Dispatch the instance-message to appropriate message-method.
		/// </summary>
		public void Dispatch(ref object Message)	{ Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);  }

		static DRAROVEL_ThreadStorage()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ThreadStorageFactory : Borland.Delphi.ComponentClassType
		{
			public static ThreadStorageFactory Instance;
			public ThreadStorageFactory()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_ThreadStorage).TypeHandle;
			}

			static ThreadStorageFactory()
			{
				Instance = new ThreadStorageFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ThreadStorage).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				object result = new DRAROVEL_ThreadStorage();
			return result;
			}
		}
	}
}
