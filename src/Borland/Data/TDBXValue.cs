/*
 * Defines the abstract base of DBX column and parameter values and the factory that picks a
 * concrete value class for a type descriptor. CreateValue optionally freezes the descriptor, lets
 * a TDBXRowEx row supply a custom value, and otherwise chooses a class from DataType and, for some
 * types, from SubType. It then binds both the value and the descriptor to the row. Each value
 * holds its descriptor, row, ordinal and null state. The typed getters here reject every access
 * through InvalidTypeAccess, so a concrete class serves only the getters it replaces. ValueClass
 * is the metaclass-style root that the derived factories chain to.
 */
namespace Borland.Data;

#region

using Borland.Delphi;
using System;
using System.Reflection;
using Borland.Vcl.Units;

#endregion

[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
public abstract class TDBXValue : System.IDisposable
{
	public abstract bool IsNull();
	/// <summary>
	/// Reports error 27 through the context of this value's descriptor, using a message loaded from
	/// the DBXCommon resources; it needs Descriptor, so it cannot work after Dispose.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual void InvalidOperation()
	{
		ValueType.GetContext().Error(27, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(71152)));
	}

	/// <summary>
	/// This is the type descriptor the value was built for. It is exposed as ValueType and released
	/// in Dispose only when OwnsType is set.
	/// </summary>
	internal TDBXValueType Descriptor;
	/// <summary>
	/// This is the row the value reads from and writes to. It is assigned by CreateValue, not by
	/// the constructor.
	/// </summary>
	internal TDBXRow Row;
	/// <summary>
	/// Starts at -1 in the constructor.
	/// </summary>
	internal int Ordinal;
	/// <summary>
	/// A nonzero value means null. The constructor sets -1, so every new value starts null, and
	/// SetPendingValue compares it against zero.
	/// </summary>
	internal Borland.Delphi.LongBool NullState;
	/// <summary>
	/// When true, this value frees the descriptor on Dispose.
	/// </summary>
	internal bool OwnsType;
	/// <summary>
	/// This flag is shared by the Dispose overrides of derived classes so that each of them runs
	/// its release only once.
	/// </summary>
	protected internal bool Disposed_;
	/// <summary>
	/// The descriptor is treated as owned only if it is already frozen. An unfrozen descriptor is
	/// accepted only when it is a TDBXParameter; anything else raises an assertion failure.
	/// Example: CreateValue with ReadOnlyType true freezes the descriptor first, so OwnsType comes
	/// out true.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal TDBXValue(TDBXValueType ValueType)
	{
		// class TDBXValue.Create
		this.Descriptor = ValueType;
		this.Ordinal = -1;
		this.OwnsType = ValueType.IsFrozen();
		this.NullState = (Borland.Delphi.LongBool)(-1);
		if ((!this.OwnsType) && (ValueType is not TDBXParameter))
			Borland.Delphi.Units.System.RaiseAssertionFailed(Strings.ResourceStrings.ResolveString(71232), Strings.ResourceStrings.ResolveString(71270), 5502);
	}

	/// <summary>
	/// The context comes from the descriptor rather than the row, so it is unavailable once Dispose
	/// has cleared Descriptor.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal TDBXContext GetDbxContext()
	{
		// function TDBXValue.GetDbxContext
		return this.Descriptor.GetContext();
	}

	protected internal TDBXContext DbxContext { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return GetDbxContext(); } }
	/// <summary>
	/// An owned descriptor is freed, and the reference is cleared in either case, so ValueType
	/// returns null afterwards.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void Dispose()
	{
		// procedure TDBXValue.Dispose
		if (!Disposed_)
		{
			if (this.OwnsType)
				this.Descriptor.Free();
			this.Descriptor = null;
			Disposed_ = true;
		}
	}

	/// <summary>
	/// Freezing happens before any constructor runs, so the new value records OwnsType as true. A
	/// TDBXRowEx row gets the first chance to supply a custom value, and only a null result falls
	/// back to the switch on DataType.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[TMethodAttribute(4U)]
	public static TDBXValue CreateValue(TDBXValue.ValueClass Self, TDBXContext DBXContext, TDBXValueType ValueType, TDBXRow DbxRow, bool ReadOnlyType)
	{
		// function TDBXValue.CreateValue
		if (ReadOnlyType)
			ValueType.Freeze();
		TDBXValue Result = null;
		if (DbxRow != null)
			if (DbxRow is TDBXRowEx)
				Result = (DbxRow as TDBXRowEx).CreateCustomValue(ValueType);
		if (Result == null)
		{
			// Data types 3, 9, 15, 20 and 21 share one branch that is decided by SubType: 22 or 33
			// gives AnsiStringValues.AnsiStringValue, 32 gives WideStringValues.WideStringValue,
			// and any other subtype gives TDBXStreamValue. Example: DataType 9 with SubType 32
			// yields a WideStringValues.WideStringValue.
			switch (ValueType.DataType)
			{
				case 1:
					Result = new AnsiStringFields.AnsiStringValue(ValueType);
					break;
				case 2:
					Result = new TDBXDateValue(ValueType);
					break;
				case 4:
					Result = new TDBXBooleanValue(ValueType);
					break;
				case 10:
					Result = new TDBXTimeValue(ValueType);
					break;
				case 26:
					Result = new WideStringFields.WideStringValue(ValueType);
					break;
				case 5:
					Result = new TDBXInt16Value(ValueType);
					break;
				case 6:
					Result = new TDBXInt32Value(ValueType);
					break;
				case 18:
					Result = new TDBXInt64Value(ValueType);
					break;
				case 7:
					Result = new TDBXDoubleValue(ValueType);
					break;
				case 8:
					Result = new TDBXBcdValue(ValueType);
					break;
				case 3:
				case 9:
				case 15:
				case 20:
				case 21:
					switch (ValueType.SubType)
					{
						case 22:
						case 33:
							Result = new AnsiStringValues.AnsiStringValue(ValueType);
							break;
						case 32:
							Result = new WideStringValues.WideStringValue(ValueType);
							break;
						default:
							Result = new TDBXStreamValue(ValueType);
							break;
					}
					break;
				case 17:
					Result = new TDBXCursorValue(ValueType);
					break;
				case 24:
					Result = new TDBXTimeStampValue(ValueType);
					break;
				// Data type 0 and any unlisted code report error 3 through DBXContext, with the
				// numeric code formatted into the message.
				case 0:
				default:
					Result = null;
					DBXContext.Error(3, Borland.Vcl.Units.SysUtils.WideFormat(Strings.ResourceStrings.ResolveString(71400), new object[] { Borland.Vcl.Units.SysUtils.IntToStr(ValueType.DataType) }));
					break;
			}
		}
		// Both the descriptor and the value are pointed at the same row, which may be null.
		ValueType.dbxRow = DbxRow;
		Result.Row = DbxRow;
		return Result;
	}

	/// <summary>
	/// Defaults to the descriptor's declared Size; subclasses may override it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual long GetValueSize()
	{
		// function TDBXValue.GetValueSize
		return ValueType.Size;
	}

	/// <summary>
	/// The typed getters from here on share one pattern. The base passes the descriptor's DataType
	/// and the code of the requested type to InvalidTypeAccess. That code matches the CreateValue
	/// case that builds the class serving the getter; for example, GetDate passes 2, and case 2
	/// builds TDBXDateValue. If the call returns, the default held in Result is handed back.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual string GetAnsiString()
	{
		// function TDBXValue.GetAnsiString
		string Result = "";
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 1);
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual int GetDate()
	{
		// function TDBXValue.GetDate
		int Result = 0;
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 2);
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual bool GetBoolean()
	{
		// function TDBXValue.GetBoolean
		bool Result = false;
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 4);
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual int GetTime()
	{
		// function TDBXValue.GetTime
		int Result = 0;
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 10);
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual string GetWideString()
	{
		// function TDBXValue.GetWideString
		string Result = "";
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 26);
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual short GetInt16()
	{
		// function TDBXValue.GetInt16
		short Result = 0;
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 5);
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual int GetInt32()
	{
		// function TDBXValue.GetInt32
		int Result = 0;
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 6);
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual long GetInt64()
	{
		// function TDBXValue.GetInt64
		long Result = 0L;
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 18);
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual double GetDouble()
	{
		// function TDBXValue.GetDouble
		double Result = 0.0;
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 7);
		return Result;
	}

	/// <summary>
	/// Passes 9, a code in the CreateValue branch that is split by SubType. No bytes are copied
	/// here, and the result is 0 if InvalidTypeAccess returns.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual long GetBytes(long Offset, [System.Runtime.InteropServices.In] byte[] Buffer, long BufferOffset, long Length)
	{
		// function TDBXValue.GetBytes
		long Result = 0L;
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 9);
		return Result;
	}

	/// <summary>
	/// The default handed back is NullSQLTimeStamp rather than a zeroed struct.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual Borland.Vcl.TSQLTimeStamp GetTimeStamp()
	{
		// function TDBXValue.GetTimeStamp
		Borland.Vcl.TSQLTimeStamp Result = SqlTimSt.NullSQLTimeStamp();
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 24);
		return Result;
	}

	/// <summary>
	/// The freshly constructed TBcd is replaced by NullBcd after the type check, so a returning
	/// InvalidTypeAccess yields NullBcd.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual Borland.Vcl.TBcd GetBcd()
	{
		// function TDBXValue.GetBcd
		Borland.Vcl.TBcd Result = new();
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 8);
		Result = Borland.Vcl.Units.FMTBcd.NullBcd();
		return Result;
	}

	/// <summary>
	/// Returns Descriptor directly, so it is null after Dispose.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public TDBXValueType ValueType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.Descriptor; } }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void Free()
	{
		Borland.Delphi.TObjectHelper.Free(this);
	}

	/// <summary>
	/// ClassType and the static class methods below mirror Delphi TObject members by delegating to
	/// TObjectHelper. The static methods take the metaclass object as Self instead of an instance.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ComponentClassType))]
	public Borland.Delphi.ComponentClassType ClassType()
	{
		return Borland.Delphi.TObjectHelper.ClassType(this);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[TMethodAttribute(4U)]
	public static string ClassName(TDBXValue.ValueClass Self)
	{
		return Borland.Delphi.TObjectHelper.ClassName(Self);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[TMethodAttribute(4U)]
	public static bool ClassNameIs(TDBXValue.ValueClass Self, [System.Runtime.InteropServices.In] string Name)
	{
		return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[TMethodAttribute(4U)]
	[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ComponentClassType))]
	public static Borland.Delphi.ComponentClassType ClassParent(TDBXValue.ValueClass Self)
	{
		return Borland.Delphi.TObjectHelper.ClassParent(Self);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[TMethodAttribute(4U)]
	public static System.Type ClassInfo(TDBXValue.ValueClass Self)
	{
		return Borland.Delphi.TObjectHelper.ClassInfo(Self);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[TMethodAttribute(4U)]
	public static bool InheritsFrom(TDBXValue.ValueClass Self, Borland.Delphi.ComponentClassType AClass)
	{
		return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[TMethodAttribute(4U)]
	public static System.Reflection.MemberInfo MethodAddress(TDBXValue.ValueClass Self, [System.Runtime.InteropServices.In] string AName)
	{
		return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[TMethodAttribute(4U)]
	public static string MethodName(TDBXValue.ValueClass Self, System.Reflection.MemberInfo ACode)
	{
		return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public object FieldAddress([System.Runtime.InteropServices.In] string AName)
	{
		return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void Dispatch(ref object Message)
	{
		Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
	}

	/// <summary>
	/// This is the metaclass object for TDBXValue. The single shared ValueInstance stands for the
	/// class itself, and the derived factories chain to it through FClassParent.
	/// </summary>
	[System.CLSCompliant(false)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ValueClass : Borland.Delphi.ComponentClassType
	{
		public static TDBXValue.ValueClass ValueInstance;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ValueClass() : base()
		{
			FInstanceTypeHandle = typeof(Borland.Data.TDBXValue).TypeHandle;
		}
		/// <summary>
		/// Creates ValueInstance, then forces TDBXValue's type initializer, which in turn runs
		/// DBXCommon's.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ValueClass()
		{
			ValueInstance = new TDBXValue.ValueClass();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXValue).TypeHandle);
		}
		/// <summary>
		/// The abstract root builds nothing and returns null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual object CreateInstance(TDBXValueType ValueType)
		{
			return null;
		}
	}
	/// <summary>
	/// Makes sure the DBXCommon unit's type initializer has run before any TDBXValue member is
	/// used.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static TDBXValue()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
	}
}
