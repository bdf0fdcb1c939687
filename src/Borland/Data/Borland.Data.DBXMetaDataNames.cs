namespace Borland.Data
{
	using System;
	using System.Runtime.InteropServices;

	using Borland.Delphi;
	using Borland.Vcl;
	
	/// <summary>
	/// Column names for the catalog table
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXCatalogsColumns
	{
		/// <summary>
		/// The catalog name 
		/// </summary>
		/// <remarks>
		/// <para>
		/// The catalog name
		/// </para>
		/// <para>
		/// Value: "CatalogName" 
		/// </para>
		/// </remarks>
		public const String CatalogName = "CatalogName";
		
		/// <summary>
		/// This class carries only constants, so an instance holds no state. Free just hands it to
		/// TObjectHelper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			// Returns this instance's metaclass typed as ComponentClassType.
			return ((TObjectHelper.ClassType(this)));
		}
		
		/// <summary>
		/// Class methods take the metaclass as Self in place of an instance, and each forwards to
		/// TObjectHelper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static String ClassName(CatalogsColumnsMetaclass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(CatalogsColumnsMetaclass Self, [In]String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(CatalogsColumnsMetaclass Self)
		{
			return ((TObjectHelper.ClassParent(Self)));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(CatalogsColumnsMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(CatalogsColumnsMetaclass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(CatalogsColumnsMetaclass Self, [In]String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.String MethodName(CatalogsColumnsMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([In]String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			// Message is passed by reference, so the handler can replace it.
			TObjectHelper.Dispatch(this, ref Message);
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class CatalogsColumnsMetaclass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Shared metaclass, created once by the static constructor below.
			/// </summary>
			public static CatalogsColumnsMetaclass Instance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static CatalogsColumnsMetaclass()
			{
				Instance = new CatalogsColumnsMetaclass();
				// Instance is assigned before the class's static constructor is forced to run, so
				// it is already set if that constructor reaches back to it.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(TDBXCatalogsColumns).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CatalogsColumnsMetaclass()
			{
				// No FClassParent is set, since TDBXCatalogsColumns derives straight from Object.
				this.FInstanceTypeHandle = typeof(TDBXCatalogsColumns).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				System.Object CreateInstanceRet = default(System.Object);
				// Each call builds a new, stateless instance through the parameterless
				// constructor.
				CreateInstanceRet = ((new TDBXCatalogsColumns()));
				return CreateInstanceRet;
			}
		}
	}
	
	/// <summary>
	/// Column indexes for the catalog table
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXCatalogsIndex
	{
		/// <summary>
		/// The table catalog name CatalogName
		/// </summary>
		/// <remarks>
		/// <para>
		/// The table catalog name
		/// </para>
		/// <para>
		/// Value: 0 
		/// </para>
		/// </remarks>
		public const System.Byte CatalogName = 0;
		/// <summary>
		/// Last index in the table, must be last
		/// </summary>
		/// <remarks>
		/// <para>
		/// Last index in the table, must be last
		/// </para>
		/// <para>
		/// Value: CatalogName 
		/// </para>
		/// </remarks>
		public const System.Byte Last = CatalogName;
		
		/// <summary>
		/// Instances hold no state beyond the constants, so Free only hands the object to
		/// TObjectHelper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return ((TObjectHelper.ClassType(this)));
		}
		
		/// <summary>
		/// As with the columns class, the metaclass stands in for an instance as Self.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static String ClassName(CatalogsIndexMetaclass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(CatalogsIndexMetaclass Self, [In]String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(CatalogsIndexMetaclass Self)
		{
			return ((TObjectHelper.ClassParent(Self)));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(CatalogsIndexMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(CatalogsIndexMetaclass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(CatalogsIndexMetaclass Self, [In]String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.String MethodName(CatalogsIndexMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([In]String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class CatalogsIndexMetaclass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Shared metaclass for TDBXCatalogsIndex, created once by the static constructor.
			/// </summary>
			public static CatalogsIndexMetaclass Instance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static CatalogsIndexMetaclass()
			{
				Instance = new CatalogsIndexMetaclass();
				// Instance is assigned first, so it is already set while the class's static
				// constructor runs.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(TDBXCatalogsIndex).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CatalogsIndexMetaclass()
			{
				// No FClassParent is set, since TDBXCatalogsIndex derives straight from Object.
				this.FInstanceTypeHandle = typeof(TDBXCatalogsIndex).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				System.Object CreateInstanceRet = default(System.Object);
				// Each call returns a new instance, and none carries state of its own.
				CreateInstanceRet = ((new TDBXCatalogsIndex()));
				return CreateInstanceRet;
			}
		}
	}
}
