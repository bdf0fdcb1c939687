/*
 * Gives byte ordinals 0 to 4 for the five positions of a package procedures metadata row, matching
 * the column names in TDBXPackageProceduresColumns, and a Last marker equal to the highest
 * ordinal. Instance members forward to TObjectHelper with this object; static members forward a
 * ProceduresIndexMetaclass given as Self. The nested metaclass keeps one shared Instance and
 * records the outer type's handle, so CreateInstance and the class-level queries refer to this
 * type.
 */
using System;
using Borland.Delphi;
namespace Borland.Data
{
  [TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXPackageProceduresIndex
	{

	public const byte CatalogName = 0;
	public const byte SchemaName = 1;
	public const byte PackageName = 2;
	public const byte ProcedureName = 3;
	public const byte ProcedureType = 4;
	/// <summary>
	/// Last repeats ProcedureType's value, so the row has Last + 1 = 5 positions; the two must move
	/// together if a position is added.
	/// </summary>
	public const byte Last = 4;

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
    public static string ClassName(ProceduresIndexMetaclass Self)
    {
			return TObjectHelper.ClassName(Self);
    }


    [TMethodAttribute(4u)]
    public static bool ClassNameIs(ProceduresIndexMetaclass Self,[System.Runtime.InteropServices.In] string Name)
    {
			return TObjectHelper.ClassNameIs(Self, Name);
    }


    [TMethodAttribute(4u)]
    [return: TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType ClassParent(ProceduresIndexMetaclass Self)
    {
			return TObjectHelper.ClassParent(Self);
    }


    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(ProceduresIndexMetaclass Self)
    {
			return TObjectHelper.ClassInfo(Self);
    }


    /// <summary>
    /// Forwards the metaclass and AClass unchanged, so the result depends entirely on
    /// TObjectHelper.
    /// </summary>
    [TMethodAttribute(4u)]
    public static bool InheritsFrom(ProceduresIndexMetaclass Self, ComponentClassType AClass)
    {
			return TObjectHelper.InheritsFrom(Self, AClass);
    }


    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(ProceduresIndexMetaclass Self,[System.Runtime.InteropServices.In] string AName)
    {
			return TObjectHelper.MethodAddress(Self, AName);
    }


    [TMethodAttribute(4u)]
    public static string MethodName(ProceduresIndexMetaclass Self, System.Reflection.MemberInfo ACode)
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

		static TDBXPackageProceduresIndex()
		{
		}

		public TDBXPackageProceduresIndex()
		{
		}

		#region ' ProceduresIndexMetaclass '

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ProceduresIndexMetaclass : Borland.Delphi.ComponentClassType
		{

			public static TDBXPackageProceduresIndex.ProceduresIndexMetaclass Instance;

			public ProceduresIndexMetaclass()
			{
			base.FInstanceTypeHandle = typeof(TDBXPackageProceduresIndex).TypeHandle;
			}
			static ProceduresIndexMetaclass()
			{
			Instance = new TDBXPackageProceduresIndex.ProceduresIndexMetaclass();
			}

			/// <summary>
			/// Returns the new outer object typed as object, so callers must cast it back to
			/// TDBXPackageProceduresIndex to reach its members.
			/// </summary>
			public virtual object CreateInstance()
			{
			object instance = new TDBXPackageProceduresIndex();
			return instance;
			}

		}

		#endregion

	}

}
