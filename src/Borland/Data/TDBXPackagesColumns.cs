/*
 * Defines the three column names of a package metadata row as string constants whose text matches
 * each constant's own name; TDBXPackagesIndex assigns them ordinals 0 to 2. Instance methods
 * forward this object to TObjectHelper, and the static queries forward a PackagesColumnsMetaclass
 * passed as Self. A nested metaclass, created once in its static constructor, stores this type's
 * handle and can construct new instances.
 */
using System;
using Borland.Delphi;
namespace Borland.Data
{
  [TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXPackagesColumns
	{
	/// <summary>
	/// Values are const, so the text is fixed into callers when they compile, and any rename must
	/// be followed by rebuilding them.
	/// </summary>
	public const string CatalogName = @"CatalogName";
	public const string SchemaName = @"SchemaName";
	public const string PackageName = @"PackageName";

    #region Impl of TObject

    public void  Free()
    {
			TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(ComponentClassType))]
    public ComponentClassType ClassType()
    {
			return TObjectHelper.ClassType(this);
    }


    [TMethodAttribute(4u)]
    public static string ClassName(PackagesColumnsMetaclass Self)
    {
			return TObjectHelper.ClassName(Self);
    }


    [TMethodAttribute(4u)]
    public static bool ClassNameIs(PackagesColumnsMetaclass Self,[System.Runtime.InteropServices.In] string Name)
    {
			return TObjectHelper.ClassNameIs(Self, Name);
    }


    [TMethodAttribute(4u)]
    [return: TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType ClassParent(PackagesColumnsMetaclass Self)
    {
			return TObjectHelper.ClassParent(Self);
    }


    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(PackagesColumnsMetaclass Self)
    {
			return TObjectHelper.ClassInfo(Self);
    }


    [TMethodAttribute(4u)]
    public static bool InheritsFrom(PackagesColumnsMetaclass Self, ComponentClassType AClass)
    {
			return TObjectHelper.InheritsFrom(Self, AClass);
    }


    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(PackagesColumnsMetaclass Self,[System.Runtime.InteropServices.In] string AName)
    {
			return TObjectHelper.MethodAddress(Self, AName);
    }


    /// <summary>
    /// Forwards the metaclass and ACode to TObjectHelper and returns its string unchanged.
    /// </summary>
    [TMethodAttribute(4u)]
    public static string MethodName(PackagesColumnsMetaclass Self, System.Reflection.MemberInfo ACode)
    {
			return TObjectHelper.MethodName(Self, ACode);
    }


    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
			return TObjectHelper.FieldAddress(this, AName);
    }


    public void Dispatch (ref object Message)
    {
			TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion

		static TDBXPackagesColumns()
		{
		}

		public TDBXPackagesColumns()
		{
		}

		#region ' PackagesColumnsMetaclass '

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class PackagesColumnsMetaclass : Borland.Delphi.ComponentClassType
		{

			/// <summary>
			/// Public and static, so every caller shares this one metaclass object, which is set in
			/// the static constructor below.
			/// </summary>
			public static TDBXPackagesColumns.PackagesColumnsMetaclass Instance;

			public PackagesColumnsMetaclass()
			{
			base.FInstanceTypeHandle = typeof(TDBXPackagesColumns).TypeHandle;
			}
			static PackagesColumnsMetaclass()
			{
			Instance = new TDBXPackagesColumns.PackagesColumnsMetaclass();
			}

			public virtual object CreateInstance()
			{
			object instance = new TDBXPackagesColumns();
			return instance;
			}

		}

		#endregion

	}

}
