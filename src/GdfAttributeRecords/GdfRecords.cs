using ResourceModel;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace GdfAttributeRecords
{
	/// <summary>
	/// Object record read from a layer. It holds scalar header values, two strings and its export
	/// entries, plus the runtime's class-reference helpers.
	/// </summary>
	internal class DelphiObject
	{
		public int Tag;
		
		public uint Flags;
		
		public int Size;
		
		public int Version;
		
		public string Title;
		
		public string Path;
		
		public int Index;
		
		/// <summary>
		/// Array of value-type entries. Each element of a newly allocated array has a null Key and
		/// Label and a Kind of 0 until filled.
		/// </summary>
		public ResourceModel.ExportEntry[] Entries;
		
		///  <summary>
		///  Call destructor Destroy for an object with a check for a nil value.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReleaseInstance()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		///  <summary>
		///  Reference to the instance of a class.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		///  <summary>
		///  Class name without information about a unit.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static string GetClassName(DelphiObjectClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassName(a);
		}
		
		///  <summary>
		///  Checks immediate class type of an object.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static bool IsClassNamed(DelphiObjectClass a, [In] string b)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(a, b);
		}
		
		///  <summary>
		///  Class of the parent.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetParentClass(DelphiObjectClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(a);
		}
		
		///  <summary>
		///  Reference to System.Type of a class.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static Type GetClassInfo(DelphiObjectClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(a);
		}
		
		///  <summary>
		///  Checks the class tree.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static bool DerivesFrom(DelphiObjectClass a, ComponentClassType b)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(a, b);
		}
		
		///  <summary>
		///  Reference to a method specified by the variable A. Returned value indicates the address of the code entry point for the method, and NIL if the method doesn't exist..
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static MemberInfo FindMethodAddress(DelphiObjectClass a, [In] string b)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(a, b);
		}
		
		///  <summary>
		///  Method's name.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static string GetMethodName(DelphiObjectClass a, MemberInfo b)
		{
			return Borland.Delphi.TObjectHelper.MethodName(a, b);
		}
		
		///  <summary>
		///  Reference to a field specified by the variable A. Returned value indicates an address of the field.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string a)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, a);
		}
		
		///  <summary>
		///  Invoke the message handler method for an given Message.
		///   Content of Message must have Msg field which specifies a Windows message method ID to hand)e.g: WM_PAINT = $000F).
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object a)
		{
			// The message object is passed by reference, so the caller's variable holds whatever
			// the helper leaves in it afterwards.
			Borland.Delphi.TObjectHelper.Dispatch(this, ref a);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DelphiObject()
		{
			// Runs the GisLayerGDF unit's class constructor before any static or instance member
			// of this record is used. The runtime runs a class constructor at most once, so
			// repeating this call from every record type is harmless.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGDF).TypeHandle);
		}
		
		/// <summary>
		/// Leaves every field at its default: Tag, Flags, Size, Version and Index are 0, and Title,
		/// Path and Entries are null. Code reading a fresh record must allow for null strings and a
		/// null Entries array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DelphiObject()
		{
		}
		
		/// <summary>
		/// Encapsulates class reference.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class DelphiObjectClass : ComponentClassType
		{
			/// <summary>
			/// The single class reference for DelphiObject, set by the static constructor below.
			/// The static helpers of DelphiObject take this kind of reference rather than an
			/// instance.
			/// </summary>
			public static DelphiObject.DelphiObjectClass Instance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DelphiObjectClass()
			{
				// Ties this class reference to the DelphiObject instance type. The runtime helpers
				// resolve names, parents and type info through this handle, so it must name the
				// same type CreateObject builds.
				FInstanceTypeHandle = typeof(DelphiObject).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static DelphiObjectClass()
			{
				// Instance is assigned before the instance type's static constructor runs. If the
				// unit initialization started on the next line reaches back into this class on the
				// same thread, the runtime does not wait on a constructor already running there,
				// so it would see a non-null Instance.
				Instance = new DelphiObjectClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiObject).TypeHandle);
			}
			
			///  <summary>
			///  Create a new instance of a class defined in a reference variable
			///  </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject()
			{
				// Declared virtual and returning object so a derived class reference can build its
				// own instance type. Callers must cast the result.
				object a = new DelphiObject();
				return a;
			}
		}
	}
}
namespace ResourceModel
{
	/// <summary>
	/// Sequential layout with 8-byte packing fixes the field order Key, Kind, Label for any code
	/// that marshals or lays out this struct. Reordering or adding fields changes that layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	internal struct ExportEntry
	{
		public string Key;
		
		public int Kind;
		
		public string Label;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ExportEntry()
		{
			// In C#, a struct's static constructor does not run for default values, such as the
			// elements of a new ExportEntry[] array. It runs only when a static member is touched
			// or an explicit constructor is called, so the unit may still be uninitialized while
			// Entries holds default entries.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGDF).TypeHandle);
		}
	}
}
namespace ConfigModel
{
	/// <summary>
	/// Configuration block with a tag, a count, a name and an array of item strings.
	/// </summary>
	internal class ConfigBlock
	{
		public int Tag;
		
		public int Count;
		
		public string Name;
		
		public string[] Items;
		
		///  <summary>
		///  Call destructor Destroy for an object with a check for a nil value.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReleaseInstance()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		///  <summary>
		///  Reference to the instance of a class.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		///  <summary>
		///  Class name without information about a unit.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static string GetClassName(ConfigBlockClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassName(a);
		}
		
		///  <summary>
		///  Checks immediate class type of an object.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static bool IsClassNamed(ConfigBlockClass a, [In] string b)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(a, b);
		}
		
		///  <summary>
		///  Class of the parent.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetParentClass(ConfigBlockClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(a);
		}
		
		///  <summary>
		///  Reference to System.Type of a class.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static Type GetClassInfo(ConfigBlockClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(a);
		}
		
		///  <summary>
		///  Checks the class tree.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static bool DerivesFrom(ConfigBlockClass a, ComponentClassType b)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(a, b);
		}
		
		///  <summary>
		///  Reference to a method specified by the variable A. Returned value indicates the address of the code entry point for the method, and NIL if the method doesn't exist..
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static MemberInfo FindMethodAddress(ConfigBlockClass a, [In] string b)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(a, b);
		}
		
		///  <summary>
		///  Method's name.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static string GetMethodName(ConfigBlockClass a, MemberInfo b)
		{
			return Borland.Delphi.TObjectHelper.MethodName(a, b);
		}
		
		///  <summary>
		///  Reference to a field specified by the variable A. Returned value indicates an address of the field.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string a)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, a);
		}
		
		///  <summary>
		///  Invoke the message handler method for an given Message.
		///   Content of Message must have Msg field which specifies a Windows message method ID to hand)e.g: WM_PAINT = $000F).
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object a)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref a);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ConfigBlock()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGDF).TypeHandle);
		}
		
		/// <summary>
		/// Tag and Count start at 0, and Name and Items start null. Count is not kept in step with
		/// Items by anything here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConfigBlock()
		{
		}
		
		/// <summary>
		/// Encapsulates class reference.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ConfigBlockClass : ComponentClassType
		{
			public static ConfigBlock.ConfigBlockClass Instance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConfigBlockClass()
			{
				// Must name ConfigBlock so the helpers and CreateObject agree on the type.
				FInstanceTypeHandle = typeof(ConfigBlock).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ConfigBlockClass()
			{
				// Same order as the other class references: Instance first, then the record's own
				// static constructor, which loads the GisLayerGDF unit.
				Instance = new ConfigBlockClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ConfigBlock).TypeHandle);
			}
			
			///  <summary>
			///  Create a new instance of a class defined in a reference variable
			///  </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject()
			{
				object a = new ConfigBlock();
				return a;
			}
		}
	}
}
namespace ItemModel
{
	/// <summary>
	/// Item block holding a header and footer string, three integers, and parallel-looking arrays
	/// of names and values.
	/// </summary>
	internal class ItemBlock
	{
		public string Header;
		
		public int Offset;
		
		public string Footer;
		
		public int Level;
		
		public string[] Names;
		
		public int Mode;
		
		public string[] Values;
		
		///  <summary>
		///  Call destructor Destroy for an object with a check for a nil value.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReleaseInstance()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		///  <summary>
		///  Reference to the instance of a class.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		///  <summary>
		///  Class name without information about a unit.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static string GetClassName(ItemBlockClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassName(a);
		}
		
		///  <summary>
		///  Checks immediate class type of an object.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static bool IsClassNamed(ItemBlockClass a, [In] string b)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(a, b);
		}
		
		///  <summary>
		///  Class of the parent.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetParentClass(ItemBlockClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(a);
		}
		
		///  <summary>
		///  Reference to System.Type of a class.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static Type GetClassInfo(ItemBlockClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(a);
		}
		
		///  <summary>
		///  Checks the class tree.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static bool DerivesFrom(ItemBlockClass a, ComponentClassType b)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(a, b);
		}
		
		///  <summary>
		///  Reference to a method specified by the variable A. Returned value indicates the address of the code entry point for the method, and NIL if the method doesn't exist..
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static MemberInfo FindMethodAddress(ItemBlockClass a, [In] string b)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(a, b);
		}
		
		///  <summary>
		///  Method's name.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static string GetMethodName(ItemBlockClass a, MemberInfo b)
		{
			return Borland.Delphi.TObjectHelper.MethodName(a, b);
		}
		
		///  <summary>
		///  Reference to a field specified by the variable A. Returned value indicates an address of the field.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string a)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, a);
		}
		
		///  <summary>
		///  Invoke the message handler method for an given Message.
		///   Content of Message must have Msg field which specifies a Windows message method ID to hand)e.g: WM_PAINT = $000F).
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object a)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref a);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ItemBlock()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGDF).TypeHandle);
		}
		
		/// <summary>
		/// Offset, Level and Mode start at 0, and Header, Footer, Names and Values start null.
		/// Nothing here requires Names and Values to have equal lengths.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ItemBlock()
		{
		}
		
		/// <summary>
		/// Encapsulates class reference.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ItemBlockClass : ComponentClassType
		{
			public static ItemBlock.ItemBlockClass Instance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ItemBlockClass()
			{
				// Must name ItemBlock so the helpers and CreateObject agree on the type.
				FInstanceTypeHandle = typeof(ItemBlock).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ItemBlockClass()
			{
				// Instance is set before the ItemBlock static constructor runs, for the same
				// reentrancy reason as in the other class references.
				Instance = new ItemBlockClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ItemBlock).TypeHandle);
			}
			
			///  <summary>
			///  Create a new instance of a class defined in a reference variable
			///  </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject()
			{
				object a = new ItemBlock();
				return a;
			}
		}
	}
}
namespace NameModel
{
	/// <summary>
	/// Name list record holding only an array of header strings.
	/// </summary>
	internal class NameList
	{
		public string[] Headers;
		
		///  <summary>
		///  Call destructor Destroy for an object with a check for a nil value.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReleaseInstance()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		///  <summary>
		///  Reference to the instance of a class.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		///  <summary>
		///  Class name without information about a unit.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static string GetClassName(NameListClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassName(a);
		}
		
		///  <summary>
		///  Checks immediate class type of an object.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static bool IsClassNamed(NameListClass a, [In] string b)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(a, b);
		}
		
		///  <summary>
		///  Class of the parent.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetParentClass(NameListClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(a);
		}
		
		///  <summary>
		///  Reference to System.Type of a class.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static Type GetClassInfo(NameListClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(a);
		}
		
		///  <summary>
		///  Checks the class tree.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static bool DerivesFrom(NameListClass a, ComponentClassType b)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(a, b);
		}
		
		///  <summary>
		///  Reference to a method specified by the variable A. Returned value indicates the address of the code entry point for the method, and NIL if the method doesn't exist..
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static MemberInfo FindMethodAddress(NameListClass a, [In] string b)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(a, b);
		}
		
		///  <summary>
		///  Method's name.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static string GetMethodName(NameListClass a, MemberInfo b)
		{
			return Borland.Delphi.TObjectHelper.MethodName(a, b);
		}
		
		///  <summary>
		///  Reference to a field specified by the variable A. Returned value indicates an address of the field.
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string a)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, a);
		}
		
		///  <summary>
		///  Invoke the message handler method for an given Message.
		///   Content of Message must have Msg field which specifies a Windows message method ID to hand)e.g: WM_PAINT = $000F).
		///  </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object a)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref a);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static NameList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGDF).TypeHandle);
		}
		
		/// <summary>
		/// Headers stays null until a reader assigns it. An empty list and an unset one are
		/// different states.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NameList()
		{
		}
		
		/// <summary>
		/// Encapsulates class reference.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class NameListClass : ComponentClassType
		{
			public static NameList.NameListClass Instance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public NameListClass()
			{
				// Must name NameList so the helpers and CreateObject agree on the type.
				FInstanceTypeHandle = typeof(NameList).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static NameListClass()
			{
				// Instance is set before the NameList static constructor runs, matching the other
				// class references.
				Instance = new NameListClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NameList).TypeHandle);
			}
			
			///  <summary>
			///  Create a new instance of a class defined in a reference variable
			///  </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject()
			{
				object a = new NameList();
				return a;
			}
		}
	}
}
