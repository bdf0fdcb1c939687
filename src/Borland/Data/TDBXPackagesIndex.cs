/*
 * Supplies byte ordinals 0 to 2 for the catalog, schema and package positions of a package
 * metadata row, plus a Last marker, matching the names in TDBXPackagesColumns. Instance members
 * hand this object to TObjectHelper, and static members hand over a PackagesIndexMetaclass given
 * as Self. The nested metaclass, built once by its static constructor, stores this type's handle
 * in its base and creates new objects through CreateInstance.
 */
using System;
using Borland.Delphi;
namespace Borland.Data
{
  [TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXPackagesIndex
	{

	public const byte CatalogName = 0;
	public const byte SchemaName = 1;
	public const byte PackageName = 2;
	/// <summary>
	/// Last equals PackageName, so iterating 0 through Last covers all 3 positions; adding a
	/// position means raising Last to the new highest value.
	/// </summary>
	public const byte Last = 2;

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
    public static string ClassName(PackagesIndexMetaclass Self)
    {
			return TObjectHelper.ClassName(Self);
    }


    [TMethodAttribute(4u)]
    public static bool ClassNameIs(PackagesIndexMetaclass Self,[System.Runtime.InteropServices.In] string Name)
    {
			return TObjectHelper.ClassNameIs(Self, Name);
    }


    [TMethodAttribute(4u)]
    [return: TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType ClassParent(PackagesIndexMetaclass Self)
    {
			return TObjectHelper.ClassParent(Self);
    }


    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(PackagesIndexMetaclass Self)
    {
			return TObjectHelper.ClassInfo(Self);
    }


    [TMethodAttribute(4u)]
    public static bool InheritsFrom(PackagesIndexMetaclass Self, ComponentClassType AClass)
    {
			return TObjectHelper.InheritsFrom(Self, AClass);
    }


    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(PackagesIndexMetaclass Self,[System.Runtime.InteropServices.In] string AName)
    {
			return TObjectHelper.MethodAddress(Self, AName);
    }


    [TMethodAttribute(4u)]
    public static string MethodName(PackagesIndexMetaclass Self, System.Reflection.MemberInfo ACode)
    {
			return TObjectHelper.MethodName(Self, ACode);
    }


    /// <summary>
    /// The only instance lookup that takes a name: it passes this object and AName to TObjectHelper
    /// and returns whatever that call gives.
    /// </summary>
    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
			return TObjectHelper.FieldAddress(this, AName);
    }


    public void Dispatch (ref object Message)
    {
			TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion

		static TDBXPackagesIndex()
		{
		}

		public TDBXPackagesIndex()
		{
		}

		#region ' PackagesIndexMetaclass '

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class PackagesIndexMetaclass : Borland.Delphi.ComponentClassType
		{

			public static TDBXPackagesIndex.PackagesIndexMetaclass Instance;

			public PackagesIndexMetaclass()
			{
			// Stores the outer type's runtime handle in the base field, tying this metaclass to
			// TDBXPackagesIndex.
			base.FInstanceTypeHandle = typeof(TDBXPackagesIndex).TypeHandle;
			}
			static PackagesIndexMetaclass()
			{
			Instance = new TDBXPackagesIndex.PackagesIndexMetaclass();
			}

			public virtual object CreateInstance()
			{
			object instance = new TDBXPackagesIndex();
			return instance;
			}

		}

		#endregion

	}

}
