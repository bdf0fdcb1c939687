/*
 * Holds fixed byte ordinals naming the sixteen positions, 0 through 15, of a package procedure
 * parameter metadata row, plus a Last marker equal to the highest ordinal. The instance members
 * forward each call to TObjectHelper with this object. The static class-level queries take a
 * ProcedureParametersIndexMetaclass as Self and forward it the same way. The nested metaclass
 * keeps one shared Instance, built by its static constructor, records the outer type's handle in
 * its base, and creates new outer objects through CreateInstance.
 */
using System;
using Borland.Delphi;
namespace Borland.Data
{
  [TUnitName("Borland.Data.DBXMetaDataNames")]
	public class TDBXPackageProcedureParametersIndex
	{

	/// <summary>
	/// Ordinals run consecutively from 0 with no gaps. Because they are const, their values are
	/// copied into callers at compile time, so renumbering means rebuilding every assembly that
	/// reads them.
	/// </summary>
	public const byte CatalogName = 0;
	public const byte SchemaName = 1;
	public const byte PackageName = 2;
	public const byte ProcedureName = 3;
	public const byte ParameterName = 4;
	public const byte ParameterMode = 5;
	public const byte TypeName = 6;
	public const byte Precision = 7;
	public const byte Scale = 8;
	public const byte Ordinal = 9;
	public const byte IsNullable = 10;
	public const byte DbxDataType = 11;
	public const byte IsFixedLength = 12;
	public const byte IsUnicode = 13;
	public const byte IsLong = 14;
	public const byte IsUnsigned = 15;
	/// <summary>
	/// Last equals IsUnsigned, the highest ordinal, so a loop from 0 to Last inclusive visits 16
	/// positions; appending a position means raising Last to match.
	/// </summary>
	public const byte Last = 15;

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


    /// <summary>
    /// Class-level queries take the metaclass as Self instead of an instance, so they can be asked
    /// without creating an object.
    /// </summary>
    [TMethodAttribute(4u)]
    public static string ClassName(ProcedureParametersIndexMetaclass Self)
    {
			return TObjectHelper.ClassName(Self);
    }


    [TMethodAttribute(4u)]
    public static bool ClassNameIs(ProcedureParametersIndexMetaclass Self,[System.Runtime.InteropServices.In] string Name)
    {
			return TObjectHelper.ClassNameIs(Self, Name);
    }


    [TMethodAttribute(4u)]
    [return: TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType ClassParent(ProcedureParametersIndexMetaclass Self)
    {
			return TObjectHelper.ClassParent(Self);
    }


    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(ProcedureParametersIndexMetaclass Self)
    {
			return TObjectHelper.ClassInfo(Self);
    }


    [TMethodAttribute(4u)]
    public static bool InheritsFrom(ProcedureParametersIndexMetaclass Self, ComponentClassType AClass)
    {
			return TObjectHelper.InheritsFrom(Self, AClass);
    }


    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(ProcedureParametersIndexMetaclass Self,[System.Runtime.InteropServices.In] string AName)
    {
			return TObjectHelper.MethodAddress(Self, AName);
    }


    [TMethodAttribute(4u)]
    public static string MethodName(ProcedureParametersIndexMetaclass Self, System.Reflection.MemberInfo ACode)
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

		static TDBXPackageProcedureParametersIndex()
		{
		}

		public TDBXPackageProcedureParametersIndex()
		{
		}

		#region ' ProcedureParametersIndexMetaclass '

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ProcedureParametersIndexMetaclass : Borland.Delphi.ComponentClassType
		{

			public static TDBXPackageProcedureParametersIndex.ProcedureParametersIndexMetaclass Instance;

			public ProcedureParametersIndexMetaclass()
			{
			// Binds this metaclass to the outer type by storing that type's runtime type handle in
			// the base field.
			base.FInstanceTypeHandle = typeof(TDBXPackageProcedureParametersIndex).TypeHandle;
			}
			static ProcedureParametersIndexMetaclass()
			{
			Instance = new TDBXPackageProcedureParametersIndex.ProcedureParametersIndexMetaclass();
			}

			public virtual object CreateInstance()
			{
			object instance = new TDBXPackageProcedureParametersIndex();
			return instance;
			}

		}

		#endregion

	}

}
