/*
 * Represents a writable DBX value whose members mostly defer to TDBXWritableValue, and pairs it
 * with a metaclass-style factory. AnsiStringValueClass keeps one shared AnsiStringInstance, links
 * its parent to the writable-value factory, and builds TDBXAnsiStringValue objects from a
 * TDBXValueType. The static constructors chain so that the DBXCommon unit's type initializer runs
 * before the value class is used.
 */
namespace Borland.Data;

#region

using Borland.Delphi;
using System;

#endregion

[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
public class TDBXAnsiStringValue : TDBXWritableValue
{
	internal System.Text.StringBuilder Builder;
	internal string AnsiText;
	/// <summary>
	/// Defers to the writable base, which reports InvalidOperation, so a pending non-null value of
	/// this type ends in that error when SetPendingValue runs.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal override void ApplyValue()
	{
		base.ApplyValue();
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal override void UpdateType()
	{
		base.UpdateType();
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal TDBXAnsiStringValue(TDBXValueType ValueType)
		: base(ValueType)
	{
		// class TDBXAnsiStringValue.Create
	}

	/// <summary>
	/// The Disposed_ guard makes a second call do nothing; the base chain frees the descriptor only
	/// when this value owns it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void Dispose()
	{
		// procedure TDBXAnsiStringValue.Dispose
		if (!Disposed_)
		{
			base.Dispose();
			Disposed_ = true;
		}
	}

	/// <summary>
	/// If InvalidOperation returns instead of raising, the caller gets false.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override bool IsNull()
	{
		// function TDBXAnsiStringValue.IsNull
		bool Result = false;
		InvalidOperation();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override string GetAnsiString()
	{
		// function TDBXAnsiStringValue.GetAnsiString
		return "";
	}

	/// <summary>
	/// Forwards to TDBXWritableValue.SetAnsiString, which passes the current DataType and code 1 to
	/// InvalidTypeAccess.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void SetAnsiString([System.Runtime.InteropServices.In] string Value)
	{
		// procedure TDBXAnsiStringValue.SetAnsiString
		base.SetAnsiString(Value);
	}

	[System.CLSCompliant(false)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AnsiStringValueClass : TDBXWritableValue.ValueFactoryBase
	{
		public static TDBXAnsiStringValue.AnsiStringValueClass AnsiStringInstance;
		/// <summary>
		/// FClassParent points at the writable-value factory singleton; reading it first runs
		/// ValueFactoryBase's static constructor if that has not run yet.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AnsiStringValueClass() : base()
		{
			FInstanceTypeHandle = typeof(Borland.Data.TDBXAnsiStringValue).TypeHandle;
			FClassParent = Borland.Data.TDBXWritableValue.ValueFactoryBase.WritableValueInstance;
		}
		/// <summary>
		/// Creates the shared AnsiStringInstance, then forces TDBXAnsiStringValue's type
		/// initializer and, through it, DBXCommon's initializer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static AnsiStringValueClass()
		{
			AnsiStringInstance = new TDBXAnsiStringValue.AnsiStringValueClass();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXAnsiStringValue).TypeHandle);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual object CreateInstance(TDBXValueType ValueType)
		{
			object Result = new TDBXAnsiStringValue(ValueType);
			return Result;
		}
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static TDBXAnsiStringValue()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
	}
}
