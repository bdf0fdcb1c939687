using System;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// The result of VariantHelper.op_Implicit(Variant) and OleVariantHelper.op_Implicit(OleVariant):
	/// a Variant on its way to a typed slot. Assigning it converts the value through VariantHelper's
	/// To method of the slot's type, so <c>int i = VariantHelper.op_Implicit(v);</c> reads v as an
	/// integer. It is never meant to be stored itself; where the value is wanted as a Variant the
	/// object is used as it is.
	/// </summary>
	public struct VariantCast
	{
		private readonly object FValue;

		public VariantCast(object AValue)
		{
			FValue = AValue;
		}

		/// <summary>The Variant this conversion reads.</summary>
		public object Value
		{
			get { return FValue; }
		}

		/// <summary>The value as text, so that a concatenation shows the Variant's text.</summary>
		public override string ToString()
		{
			return VariantHelper.ToString(FValue);
		}

		public static implicit operator int(VariantCast AValue) { return VariantHelper.ToInt32(AValue.FValue); }
		public static implicit operator short(VariantCast AValue) { return VariantHelper.ToInt16(AValue.FValue); }
		public static implicit operator sbyte(VariantCast AValue) { return VariantHelper.ToSByte(AValue.FValue); }
		public static implicit operator byte(VariantCast AValue) { return VariantHelper.ToByte(AValue.FValue); }
		public static implicit operator ushort(VariantCast AValue) { return VariantHelper.ToUInt16(AValue.FValue); }
		public static implicit operator uint(VariantCast AValue) { return VariantHelper.ToUInt32(AValue.FValue); }
		public static implicit operator long(VariantCast AValue) { return VariantHelper.ToInt64(AValue.FValue); }
		public static implicit operator ulong(VariantCast AValue) { return VariantHelper.ToUInt64(AValue.FValue); }
		public static implicit operator float(VariantCast AValue) { return VariantHelper.ToSingle(AValue.FValue); }
		public static implicit operator double(VariantCast AValue) { return VariantHelper.ToDouble(AValue.FValue); }
		public static implicit operator decimal(VariantCast AValue) { return VariantHelper.ToDecimal(AValue.FValue); }
		public static implicit operator bool(VariantCast AValue) { return VariantHelper.ToBoolean(AValue.FValue); }
		public static implicit operator char(VariantCast AValue) { return VariantHelper.ToChar(AValue.FValue); }
		public static implicit operator string(VariantCast AValue) { return VariantHelper.ToString(AValue.FValue); }
		public static implicit operator DateTime(VariantCast AValue) { return VariantHelper.ToDateTime(AValue.FValue); }
		public static implicit operator TDateTime(VariantCast AValue) { return VariantHelper.ToTDateTime(AValue.FValue); }
		public static implicit operator Currency(VariantCast AValue) { return VariantHelper.ToCurrency(AValue.FValue); }
		public static implicit operator byte[](VariantCast AValue) { return VariantHelper.ToBytes(AValue.FValue); }
		public static implicit operator AnsiString(VariantCast AValue) { return VariantHelper.ToAnsiString(AValue.FValue); }
	}
}
