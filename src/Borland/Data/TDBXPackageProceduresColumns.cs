/*
 * Names the five columns of a package procedures metadata row as string constants, each value
 * spelled the same as its constant name; the same five names appear as byte ordinals 0 to 4 in
 * TDBXPackageProceduresIndex. Instance members pass this object to TObjectHelper, and static
 * members pass a ProceduresColumnsMetaclass as Self. The nested metaclass holds a single shared
 * Instance made in its static constructor and builds new outer objects through CreateInstance.
 */
using System;
using Borland.Delphi;
namespace Borland.Data
{
  [TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXPackageProceduresColumns
	{

	/// <summary>
	/// These strings are const, so callers embed the text at compile time; a name changed here
	/// takes effect in another assembly only after that assembly is rebuilt.
	/// </summary>
	public const string CatalogName = @"CatalogName";
	public const string SchemaName = @"SchemaName";
	public const string PackageName = @"PackageName";
	public const string ProcedureName = @"ProcedureName";
	public const string ProcedureType = @"ProcedureType";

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
    public static string ClassName(ProceduresColumnsMetaclass Self)
    {
			return TObjectHelper.ClassName(Self);
    }


    [TMethodAttribute(4u)]
    public static bool ClassNameIs(ProceduresColumnsMetaclass Self,[System.Runtime.InteropServices.In] string Name)
    {
			return TObjectHelper.ClassNameIs(Self, Name);
    }


    [TMethodAttribute(4u)]
    [return: TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType ClassParent(ProceduresColumnsMetaclass Self)
    {
			return TObjectHelper.ClassParent(Self);
    }


    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(ProceduresColumnsMetaclass Self)
    {
			return TObjectHelper.ClassInfo(Self);
    }


    [TMethodAttribute(4u)]
    public static bool InheritsFrom(ProceduresColumnsMetaclass Self, ComponentClassType AClass)
    {
			return TObjectHelper.InheritsFrom(Self, AClass);
    }


    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(ProceduresColumnsMetaclass Self,[System.Runtime.InteropServices.In] string AName)
    {
			return TObjectHelper.MethodAddress(Self, AName);
    }


    [TMethodAttribute(4u)]
    public static string MethodName(ProceduresColumnsMetaclass Self, System.Reflection.MemberInfo ACode)
    {
			return TObjectHelper.MethodName(Self, ACode);
    }


    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
			return TObjectHelper.FieldAddress(this, AName);
    }


    /// <summary>
    /// The message is passed by reference, so TObjectHelper can replace the caller's object as well
    /// as read it.
    /// </summary>
    public void Dispatch (ref object Message)
    {
			TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion

		static TDBXPackageProceduresColumns()
		{
		}

		public TDBXPackageProceduresColumns()
		{
		}

		#region ' ProceduresColumnsMetaclass '

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ProceduresColumnsMetaclass : Borland.Delphi.ComponentClassType
		{

			public static TDBXPackageProceduresColumns.ProceduresColumnsMetaclass Instance;

			public ProceduresColumnsMetaclass()
			{
			base.FInstanceTypeHandle = typeof(TDBXPackageProceduresColumns).TypeHandle;
			}
			/// <summary>
			/// Runs once before the first use of the metaclass, so Instance is already set when any
			/// code reads it.
			/// </summary>
			static ProceduresColumnsMetaclass()
			{
			Instance = new TDBXPackageProceduresColumns.ProceduresColumnsMetaclass();
			}

			public virtual object CreateInstance()
			{
			object instance = new TDBXPackageProceduresColumns();
			return instance;
			}

		}

		#endregion

	}

}
