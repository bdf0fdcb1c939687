namespace Borland.Data
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using Borland.Delphi;
	
	
	[TUnitName("Borland.Data.DBXCommon")]
	public class TDBXValueTypeFlags{ public const byte Nullable = 1;
    public const byte ReadOnly = 2;
    public const byte Searchable = 4;
    public const byte AutoIncrement = 8;
    public const byte ReadOnlyType = 32;
    /// <summary>
    /// Release goes through TObjectHelper rather than being done directly here.
    /// </summary>
    public  void Free()
    {
      TObjectHelper.Free(this);
    }
    
    public  ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    /// <summary>
    /// Class-level queries take the class-reference object as Self, not an instance, so they can be
    /// asked without creating one.
    /// </summary>
    [TMethod(4)]
    public static  string ClassName(ValueTypeFlagsClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(4)]
    public static  bool ClassNameIs(ValueTypeFlagsClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(4)]
    public static  ComponentClassType ClassParent(ValueTypeFlagsClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(4)]
    public static  Type ClassInfo(ValueTypeFlagsClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(4)]
    public static  bool InheritsFrom(ValueTypeFlagsClass Self, ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(4)]
    public static  System.Reflection.MemberInfo MethodAddress(ValueTypeFlagsClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(4)]
    public static  string MethodName(ValueTypeFlagsClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public  object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public  void Dispatch([In, Out] ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    [ComVisible(false), CLSCompliant(false)]
    public class ValueTypeFlagsClass : ComponentClassType
    {
      
      public ValueTypeFlagsClass()
        : base()
      {
        FInstanceTypeHandle = typeof(TDBXValueTypeFlags).TypeHandle;
      }
      
      /// <summary>
      /// The shared Instance is created on first use of this class-reference type. The field is
      /// public and writable, so other code can replace it.
      /// </summary>
      static ValueTypeFlagsClass()
      {
        Instance = new ValueTypeFlagsClass();
      }
      
      public static ValueTypeFlagsClass Instance;
      
      public virtual object CreateInstance() { object a = new TDBXValueTypeFlags(); return a; }
    
    }
	
		/// <summary>
		/// An explicit static constructor, even an empty one, keeps the type from being marked
		/// beforefieldinit, so its initialization runs exactly at first access.
		/// </summary>
		static TDBXValueTypeFlags(){}
    }

	
	[TUnitName("Borland.Data.DBXCommon")]
	public class TDBXValueTypeFlagsEx : TDBXValueTypeFlags
{ public const byte ExtendedType = 64;
    
		static TDBXValueTypeFlagsEx(){}
    [ComVisible(false), CLSCompliant(false)]
    public class ValueTypeFlagsExClass : TDBXValueTypeFlags.ValueTypeFlagsClass
    {
      
      public ValueTypeFlagsExClass()
        : base()
      {
        // base() has already set the handle to TDBXValueTypeFlags, so this assignment must come
        // after it for instances and class queries to report the Ex type.
        FInstanceTypeHandle = typeof(TDBXValueTypeFlagsEx).TypeHandle;
        // This is the only class-reference type here that links to a parent, so ClassParent and
        // InheritsFrom can walk from the Ex type up to TDBXValueTypeFlags. Reading Instance runs
        // the base class-reference type's static initializer first, so the parent is set.
        FClassParent = TDBXValueTypeFlags.ValueTypeFlagsClass.Instance;
      }
      
      static ValueTypeFlagsExClass()
      {
        Instance85 = new ValueTypeFlagsExClass();
      }
      
      /// <summary>
      /// This is named apart from the inherited static Instance so that a derived field does not
      /// hide it and the base singleton stays reachable.
      /// </summary>
      public static ValueTypeFlagsExClass Instance85;
      
      public override object CreateInstance() { object a = new TDBXValueTypeFlagsEx(); return a; }
    
    }
	
		}

	
	[TUnitName("Borland.Data.DBXCommon")]
	public class TDBXTraceFlags{ public const byte None = 0;
    public const byte Prepare = 1;
    public const byte Execute = 2;
    public const byte Error = 4;
    public const byte Command = 8;
    public const byte Connect = 16;
    public const byte Transact = 32;
    public const byte Blob = 64;
    public const byte Misc = 128;
    /// <summary>
    /// From here on the values exceed 255 and are typed ushort. A mask mixing both ranges needs at
    /// least a ushort, e.g. Error | Vendor = 4 + 256 = 260.
    /// </summary>
    public const ushort Vendor = 256;
    public const ushort Parameter = 512;
    public const ushort Reader = 1024;
    public const ushort DriverLoad = 2048;
    public const ushort MetaData = 4096;
    public const ushort Driver = 8192;
    public  void Free()
    {
      TObjectHelper.Free(this);
    }
    
    public  ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(4)]
    public static  string ClassName(TraceFlagsClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(4)]
    public static  bool ClassNameIs(TraceFlagsClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(4)]
    public static  ComponentClassType ClassParent(TraceFlagsClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(4)]
    public static  Type ClassInfo(TraceFlagsClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(4)]
    public static  bool InheritsFrom(TraceFlagsClass Self, ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(4)]
    public static  System.Reflection.MemberInfo MethodAddress(TraceFlagsClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(4)]
    public static  string MethodName(TraceFlagsClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public  object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public  void Dispatch([In, Out] ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    [ComVisible(false), CLSCompliant(false)]
    public class TraceFlagsClass : ComponentClassType
    {
      
      public TraceFlagsClass()
        : base()
      {
        FInstanceTypeHandle = typeof(TDBXTraceFlags).TypeHandle;
      }
      
      static TraceFlagsClass()
      {
        Instance = new TraceFlagsClass();
      }
      
      public static TraceFlagsClass Instance;
      
      public virtual object CreateInstance() { object a = new TDBXTraceFlags(); return a; }
    
    }
	
		static TDBXTraceFlags(){}
    }

	
	[TUnitName("Borland.Data.DBXCommon")]
	public class TDBXPropertyNames{ public const string ConnectionName = "ConnectionName";
    /// <summary>
    /// This key contains a space.
    /// </summary>
    public const string InstalledDrivers = "Installed Drivers";
    public const string GetDriverFunc = "GetDriverFunc";
    public const string VendorLib = "VendorLib";
    public const string ErrorResourceFile = "ErrorResourceFile";
    public const string LibraryName = "LibraryName";
    public const string DriverName = "DriverName";
    public const string HostName = "HostName";
    public const string Port = "Port";
    public const string Database = "Database";
    /// <summary>
    /// The key text is "User_Name", with an underscore, not the member name.
    /// </summary>
    public const string UserName = "User_Name";
    public const string Password = "Password";
    public const string Role = "Role";
    public const string IsolationLevel = "IsolationLevel";
    public const string MaxBlobSize = "MaxBlobSize";
    public const string DelegateConnection = "DelegateConnection";
    public const string DriverUnit = "DriverUnit";
    public const string DriverPackage = "DriverPackage";
    public const string DriverAssembly = "DriverAssembly";
    public const string DriverPackageLoader = "DriverPackageLoader";
    public const string DriverAssemblyLoader = "DriverAssemblyLoader";
    public const string DelegateDriver = "DelegateDriver";
    public const string SchemaOverride = "SchemaOverride";
    public  void Free()
    {
      TObjectHelper.Free(this);
    }
    
    public  ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(4)]
    public static  string ClassName(PropertyNamesClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(4)]
    public static  bool ClassNameIs(PropertyNamesClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(4)]
    public static  ComponentClassType ClassParent(PropertyNamesClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(4)]
    public static  Type ClassInfo(PropertyNamesClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(4)]
    public static  bool InheritsFrom(PropertyNamesClass Self, ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(4)]
    public static  System.Reflection.MemberInfo MethodAddress(PropertyNamesClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(4)]
    public static  string MethodName(PropertyNamesClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public  object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public  void Dispatch([In, Out] ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    [ComVisible(false), CLSCompliant(false)]
    public class PropertyNamesClass : ComponentClassType
    {
      
      public PropertyNamesClass()
        : base()
      {
        FInstanceTypeHandle = typeof(TDBXPropertyNames).TypeHandle;
      }
      
      static PropertyNamesClass()
      {
        Instance = new PropertyNamesClass();
      }
      
      public static PropertyNamesClass Instance;
      
      public virtual object CreateInstance() { object a = new TDBXPropertyNames(); return a; }
    
    }
	
		static TDBXPropertyNames(){}
    }

	
	[TUnitName("Borland.Data.DBXCommon")]
	public class TDBXPropertyNamesEx{ public const string MetaDataPackageLoader = "MetaDataPackageLoader";
    public const string MetaDataAssemblyLoader = "MetaDataAssemblyLoader";
    public const string ProductVersion = "ProductVersion";
    public const string ProductName = "ProductName";
    public  void Free()
    {
      TObjectHelper.Free(this);
    }
    
    public  ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(4)]
    public static  string ClassName(PropertyNamesExClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(4)]
    public static  bool ClassNameIs(PropertyNamesExClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(4)]
    public static  ComponentClassType ClassParent(PropertyNamesExClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(4)]
    public static  Type ClassInfo(PropertyNamesExClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(4)]
    public static  bool InheritsFrom(PropertyNamesExClass Self, ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(4)]
    public static  System.Reflection.MemberInfo MethodAddress(PropertyNamesExClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(4)]
    public static  string MethodName(PropertyNamesExClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public  object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public  void Dispatch([In, Out] ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    [ComVisible(false), CLSCompliant(false)]
    public class PropertyNamesExClass : ComponentClassType
    {
      
      public PropertyNamesExClass()
        : base()
      {
        FInstanceTypeHandle = typeof(TDBXPropertyNamesEx).TypeHandle;
      }
      
      static PropertyNamesExClass()
      {
        Instance = new PropertyNamesExClass();
      }
      
      public static PropertyNamesExClass Instance;
      
      public virtual object CreateInstance() { object a = new TDBXPropertyNamesEx(); return a; }
    
    }
	
		static TDBXPropertyNamesEx(){}
    }
}
