/*
 * Adds write state to DBX values. SetNull records a pending null, while the typed setters in this
 * base only reject the access through InvalidTypeAccess. SetPendingValue later pushes a pending
 * state to the row: it calls Row.SetNull for a null value and the subclass's ApplyValue otherwise.
 * ValueFactoryBase continues the metaclass chain from TDBXValue.ValueClass, and the static
 * constructor runs DBXCommon's initializer first.
 */
namespace Borland.Data;

#region

using Borland.Delphi;
using System;

#endregion

[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
public abstract class TDBXWritableValue : TDBXValue
{
	/// <summary>
	/// Set by SetNull; SetPendingValue does nothing while this is false.
	/// </summary>
	internal bool HasPendingValue;
	/// <summary>
	/// This is an empty hook that subclasses such as TDBXAnsiStringValue reach through their base
	/// calls.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual void UpdateType()
	{
	}

	/// <summary>
	/// Subclasses replace this to write their stored value into Row; reaching this base version
	/// reports InvalidOperation.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual void ApplyValue()
	{
		InvalidOperation();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal TDBXWritableValue(TDBXValueType ValueType)
		: base(ValueType)
	{
		// class TDBXWritableValue.Create
	}

	/// <summary>
	/// Trace: after SetNull, NullState is -1 and HasPendingValue is true, so the call goes to
	/// Row.SetNull(this). Any nonzero NullState counts as null, and zero leads to ApplyValue. Row
	/// must already be set, which CreateValue does.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal virtual void SetPendingValue()
	{
		// procedure TDBXWritableValue.SetPendingValue
		if (HasPendingValue)
		{
			if ((int)NullState != 0)
				Row.SetNull(this);
			else
				ApplyValue();
		}
	}

	/// <summary>
	/// This uses the same guard as the other overrides. TDBXValue.Dispose does the actual release
	/// and already sets Disposed_, so the assignment after it only repeats that.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void Dispose()
	{
		// procedure TDBXWritableValue.Dispose
		if (!Disposed_)
		{
			base.Dispose();
			Disposed_ = true;
		}
	}

	/// <summary>
	/// Only records the state in this value; the row sees nothing until SetPendingValue runs.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void SetNull()
	{
		// procedure TDBXWritableValue.SetNull
		NullState = (Borland.Delphi.LongBool)(-1);
		HasPendingValue = true;
	}

	/// <summary>
	/// Each typed setter below passes the descriptor's DataType and the code of its own type to
	/// InvalidTypeAccess, using the same codes as the matching TDBXValue getters.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void SetTimeStamp([System.Runtime.InteropServices.In] Borland.Vcl.TSQLTimeStamp Value)
	{
		// procedure TDBXWritableValue.SetTimeStamp
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 24);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void SetBcd([System.Runtime.InteropServices.In] Borland.Vcl.TBcd Value)
	{
		// procedure TDBXWritableValue.SetBcd
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 8);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void SetAnsiString([System.Runtime.InteropServices.In] string Value)
	{
		// procedure TDBXWritableValue.SetAnsiString
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 1);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void SetBoolean(bool Value)
	{
		// procedure TDBXWritableValue.SetBoolean
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 4);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void SetDate(int Value)
	{
		// procedure TDBXWritableValue.SetDate
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 2);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void SetTime(int Value)
	{
		// procedure TDBXWritableValue.SetTime
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 10);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void SetWideString([System.Runtime.InteropServices.In] string Value)
	{
		// procedure TDBXWritableValue.SetWideString
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 26);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void SetInt16(short Value)
	{
		// procedure TDBXWritableValue.SetInt16
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 5);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void SetInt32(int Value)
	{
		// procedure TDBXWritableValue.SetInt32
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 6);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void SetInt64(long Value)
	{
		// procedure TDBXWritableValue.SetInt64
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 18);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void SetDouble(double Value)
	{
		// procedure TDBXWritableValue.SetDouble
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 7);
	}

	/// <summary>
	/// The static and dynamic byte setters both use code 9, which is handled by the SubType branch
	/// in CreateValue.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void SetStaticBytes(long Offset, [System.Runtime.InteropServices.In] byte[] Buffer, long BufferOffset, long Length)
	{
		// procedure TDBXWritableValue.SetStaticBytes
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 9);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void SetDynamicBytes(long Offset, [System.Runtime.InteropServices.In] byte[] Buffer, long BufferOffset, long Length)
	{
		// procedure TDBXWritableValue.SetDynamicBytes
		TDBXValueTypeEx.InvalidTypeAccess(ValueType.DataType, 9);
	}

	/// <summary>
	/// This is the metaclass object for TDBXWritableValue. Its constructor sets FClassParent to
	/// TDBXValue.ValueClass.ValueInstance, which forces that class's static constructor to run
	/// first. This gives the parent chain AnsiStringValueClass to ValueFactoryBase to ValueClass.
	/// </summary>
	[System.CLSCompliant(false)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ValueFactoryBase : TDBXValue.ValueClass
	{
		public static TDBXWritableValue.ValueFactoryBase WritableValueInstance;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ValueFactoryBase() : base()
		{
			FInstanceTypeHandle = typeof(Borland.Data.TDBXWritableValue).TypeHandle;
			FClassParent = Borland.Data.TDBXValue.ValueClass.ValueInstance;
		}
		/// <summary>
		/// Creates WritableValueInstance, then forces TDBXWritableValue's type initializer, which
		/// runs DBXCommon's.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ValueFactoryBase()
		{
			WritableValueInstance = new TDBXWritableValue.ValueFactoryBase();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXWritableValue).TypeHandle);
		}
		/// <summary>
		/// Returns null; this abstract level builds no instances.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual object CreateInstance(TDBXValueType ValueType)
		{
			return null;
		}
	}
	/// <summary>
	/// Makes sure the DBXCommon unit's type initializer has run before any TDBXWritableValue member
	/// is used.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static TDBXWritableValue()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
	}
}
