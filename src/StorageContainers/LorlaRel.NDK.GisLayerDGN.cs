/*
 * Reads a structured-storage compound file. OpenFile opens the root storage, and later calls open
 * nested sub-storages and streams by name, keeping the intermediate holders in StorageList.
 * ReadStringList walks three levels down to PageStorage and lists its entry names. ReadFirstString
 * opens another child of the root and keeps only its first name. ReadStream opens a named stream
 * in the third holder in StorageList, so it expects those two reads to have run first, in that
 * order. Decompress inflates such a stream into memory.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace StorageContainers
{
	internal partial class HandlerKind : IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class StorageContainerClass : ComponentClassType
		{
			/// <summary>
			/// Single metaclass instance, created by the static constructor below, through which
			/// HandlerKind can be instantiated with CreateInstance.
			/// </summary>
			public static StorageContainerClass Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public StorageContainerClass()
			{
				FInstanceTypeHandle = typeof(HandlerKind).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static StorageContainerClass()
			{
				Instance = new StorageContainerClass();
				RuntimeHelpers.RunClassConstructor(typeof(HandlerKind).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object o = new HandlerKind();
				return o;
			}
		}
		
		/// <summary>
		/// Path last passed to OpenFile; it is named in the bad-format exception.
		/// </summary>
		internal string FilePath;
		/// <summary>
		/// Created empty by the constructor and filled by OpenFile; it is the parent of the first
		/// level opened by ReadStringList and ReadFirstString.
		/// </summary>
		internal StorageCore.StorageHolder RootStorage;
		/// <summary>
		/// Deepest storage opened by ReadStringList; it is not added to StorageList, so Dispose
		/// frees it on its own.
		/// </summary>
		internal StorageCore.StorageHolder PageStorage;
		internal StorageCore.StorageHolder CurrentStorage;
		/// <summary>
		/// Holds the intermediate holders in the order they were opened; ReadStream depends on that
		/// order because it reads index 2.
		/// </summary>
		internal TObjectList StorageList;
		/// <summary>
		/// Guards Dispose so that repeated calls free nothing twice.
		/// </summary>
		protected internal bool IsDisposed;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HandlerKind()
		{
			RootStorage = new StorageCore.StorageHolder();
			StorageList = new TObjectList();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!IsDisposed)
			{
				// FreeObject takes its argument by ref, so each field is copied into an object
				// local, and whatever FreeObject leaves there is cast back into the field.
				object root = RootStorage;
				GisDefs.FreeObject(ref root);
				RootStorage = root as StorageCore.StorageHolder;
				object page = PageStorage;
				GisDefs.FreeObject(ref page);
				PageStorage = page as StorageCore.StorageHolder;
				object list = StorageList;
				GisDefs.FreeObject(ref list);
				StorageList = list as TObjectList;
				IsDisposed = true;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OpenFile([In()] string path)
		{
			FilePath = path;
			// An empty path only records FilePath, and RootStorage.Storage stays unset.
			if (Borland.Delphi.Units.System.CompareStrings(path, "") != 0)
			{
				int result;
				int mode;
				
				string fileName = path;
				mode = 32;
				
				try
				{
					// StgIsStorageFile returns zero only for a compound file. Any other result
					// calls Abort, and the catch below turns that into the bad-format exception.
					result = ComInterop.OleNativeMethods.StgIsStorageFile(fileName);
					if (result != 0)
					{
						SysUtils.Abort();
					}
					result = ComInterop.OleNativeMethods.StgOpenStorage(fileName, null, mode, IntPtr.Zero, 0, out RootStorage.Storage);
					// This one result code ends the method quietly and clears the pending
					// exception object instead of raising.
					if (result == -2147286960)
					{
						Borland.Delphi.Units.System.ExceptionObject = null;
						return;
					}
					if (result != 0)
					{
						SysUtils.Abort();
					}
				}
				catch (Exception ex)
				{
					// Every failure inside the try, including the Abort calls above, is recorded
					// as ExceptionObject and replaced by an EGIS_Exception that names FilePath.
					object exceptionObject = ex;
					Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
					throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEBADFORMAT, FilePath, 0);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StorageCore.StorageHolder OpenSubStorage([In()] string name, [In()] StorageCore.StorageHolder parent)
		{
			int result;
			int mode;
			// A new holder is returned in every case and the caller owns it; with a null parent or
			// an empty name, its Storage stays null.
			StorageCore.StorageHolder holder = new StorageCore.StorageHolder();
			if (parent == null || Borland.Delphi.Units.System.CompareStrings(name, "") == 0)
			{}
			else
			{
				mode = 16;
				
				string storageName = name;
				result = parent.Storage.OpenStorage(storageName, null, mode, IntPtr.Zero, 0, out holder.Storage);
				// Only the HRESULT sign bit marks failure, so positive success codes pass;
				// OleError raises for negative results.
				if ((result & int.MinValue) != 0)
				{
					ComObj.OleError(result);
				}
			}
			return holder;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TStream OpenStream([In()] string name, [In()] StorageCore.StorageHolder parent)
		{
			int result;
			TStream stream = null;
			// Returns null for a null parent or an empty name; otherwise the caller owns the
			// returned wrapper.
			if (parent == null || Borland.Delphi.Units.System.CompareStrings(name, "") == 0)
			{}
			else
			{
				int mode;
				string streamName;
				
				string nameCopy = name;
				mode = 16;
				streamName = nameCopy;
				
				IStream oleStream;
				result = parent.Storage.OpenStream(streamName, IntPtr.Zero, mode, 0, out oleStream);
				if ((result & int.MinValue) != 0)
				{
					ComObj.OleError(result);
				}
				stream = new DRAROVEL_OleStream(oleStream);
			}
			return stream;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TStream Decompress([In()] TStream source)
		{
			// The caller owns the returned memory stream; the source stream is not freed here.
			TStream result = new TMemoryStream();
			TZDecompressionStream decompressor = new TZDecompressionStream(source);
			try
			{
				// A count of 0 asks CopyFrom for the whole source, so all inflated content is
				// copied. The decompressor is freed in the finally block even if inflation fails.
				result.CopyFrom(decompressor, 0L);
			}
			finally
			{
				object obj = decompressor;
				GisDefs.FreeObject(ref obj);
				decompressor = obj as TZDecompressionStream;
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TStrings ReadStringList()
		{
			int index;
			TStrings names = new TStringList();
			// Opens three nested, resource-named storages. The first two holders go into
			// StorageList at the indexes returned by Add, and the third becomes PageStorage. On a
			// fresh handler the list then holds entries 0 and 1.
			index = StorageList.Add(OpenSubStorage(Strings.ResourceStrings.ResolveString(317684), RootStorage));
			index = StorageList.Add(OpenSubStorage(Strings.ResourceStrings.ResolveString(317700), StorageList[index] as StorageCore.StorageHolder));
			PageStorage = OpenSubStorage(Strings.ResourceStrings.ResolveString(317718), StorageList[index] as StorageCore.StorageHolder);
			if (PageStorage != null)
			{
				ReadStorageNames(names, PageStorage);
			}
			return names;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TStream ReadStream()
		{
			// StorageList[2] is the third holder added; after ReadStringList and then
			// ReadFirstString, it is the storage ReadFirstString opened. With fewer than three
			// entries the lookup fails.
			return OpenStream(Strings.ResourceStrings.ResolveString(317732), StorageList[2] as StorageCore.StorageHolder);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TStrings ReadFirstString()
		{
			TStrings names = new TStringList();
			// Appends a holder for a child of the root, so its index depends on how many holders
			// earlier calls added.
			int index = StorageList.Add(OpenSubStorage(Strings.ResourceStrings.ResolveString(317748), RootStorage));
			CurrentStorage = StorageList[index] as StorageCore.StorageHolder;
			ReadStorageNames(names, StorageList[index] as StorageCore.StorageHolder);
			// Only the first name is kept; a storage with no entries makes the index 0 lookup
			// fail.
			string first = names.get_Strings(0);
			names.Clear();
			names.Add(first);
			return names;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Release()
		{
			// This and the wrappers below forward to TObjectHelper to give the class the Delphi
			// TObject class-reference API; the static ones take the metaclass rather than an
			// instance.
			TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetClassName(StorageContainerClass classType)
		{
			return TObjectHelper.ClassName(classType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(StorageContainerClass classType, [In()] string name)
		{
			return TObjectHelper.ClassNameIs(classType, name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent(StorageContainerClass classType)
		{
			return TObjectHelper.ClassParent(classType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static Type GetClassInfo(StorageContainerClass classType)
		{
			return TObjectHelper.ClassInfo(classType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(StorageContainerClass classType, ComponentClassType parentType)
		{
			return TObjectHelper.InheritsFrom(classType, parentType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo GetMethodAddress(StorageContainerClass classType, [In()] string name)
		{
			return TObjectHelper.MethodAddress(classType, name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetMethodName(StorageContainerClass classType, System.Reflection.MemberInfo method)
		{
			return TObjectHelper.MethodName(classType, method);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In()] string name)
		{
			return TObjectHelper.FieldAddress(this, name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object message)
		{
			TObjectHelper.Dispatch(this, ref message);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static HandlerKind()
		{
			// Runs GisLayerDGN's class constructor first, so that unit is initialized before
			// HandlerKind is used.
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerDGN).TypeHandle);
		}
	}
}

namespace StorageCore
{
	/// <summary>
	/// Wraps one IStorage reference so that it can be stored in a TObjectList and freed as an
	/// object. Storage is filled through the out parameter of StgOpenStorage or
	/// IStorage.OpenStorage.
	/// </summary>
	internal class StorageHolder
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class StorageHolderClass : ComponentClassType
		{
			public static StorageHolderClass Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public StorageHolderClass()
			{
				FInstanceTypeHandle = typeof(StorageHolder).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static StorageHolderClass()
			{
				Instance = new StorageHolderClass();
				RuntimeHelpers.RunClassConstructor(typeof(StorageHolder).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object o = new StorageHolder();
				return o;
			}
		}
		
		public IStorage Storage;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Release()
		{
			TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetClassName(StorageHolderClass classType)
		{
			return TObjectHelper.ClassName(classType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(StorageHolderClass classType, [In()] string name)
		{
			return TObjectHelper.ClassNameIs(classType, name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent(StorageHolderClass classType)
		{
			return TObjectHelper.ClassParent(classType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static Type GetClassInfo(StorageHolderClass classType)
		{
			return TObjectHelper.ClassInfo(classType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(StorageHolderClass classType, ComponentClassType parentType)
		{
			return TObjectHelper.InheritsFrom(classType, parentType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo GetMethodAddress(StorageHolderClass classType, [In()] string name)
		{
			return TObjectHelper.MethodAddress(classType, name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetMethodName(StorageHolderClass classType, System.Reflection.MemberInfo method)
		{
			return TObjectHelper.MethodName(classType, method);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In()] string name)
		{
			return TObjectHelper.FieldAddress(this, name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object message)
		{
			TObjectHelper.Dispatch(this, ref message);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static StorageHolder()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerDGN).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StorageHolder()
		{}
	}
}

namespace LorlaRel.NDK
{
	public class UniqueTypeHolder : TUniqueTypeModifier
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UniqueTypeHolder()
		{}
	}
}
