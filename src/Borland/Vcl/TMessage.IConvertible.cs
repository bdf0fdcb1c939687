/*
 * Exposes TMessage through IConvertible with explicit interface members, each forwarding to the
 * class's own protected internal method of the same name, which in turn defers to TMessageBase.
 * The net effect is that GetTypeCode reports Object and every scalar, string or date conversion
 * ends in TMessageBase.Invalid, which throws. The explicit ToType member sits in the Meta part of
 * the class.
 */
using System;
using Borland.Delphi;

namespace Borland.Vcl
{

	public partial class TMessage : IConvertible
	{
		#region IConvertible Members

		TypeCode IConvertible.GetTypeCode()
		{
			// Resolves to the new GetTypeCode declared on TMessage, not to this explicit member,
			// so there is no recursion.
			return GetTypeCode();
		}

		bool IConvertible.ToBoolean(IFormatProvider Provider)
		{
			return ToBoolean(Provider);
		}

		char IConvertible.ToChar(IFormatProvider Provider)
		{
			return ToChar(Provider);
		}

		sbyte IConvertible.ToSByte(IFormatProvider Provider)
		{
			return ToSByte(Provider);
		}

		byte IConvertible.ToByte(IFormatProvider Provider)
		{
			return ToByte(Provider);
		}

		short IConvertible.ToInt16(IFormatProvider Provider)
		{
			return ToInt16(Provider);
		}

		ushort IConvertible.ToUInt16(IFormatProvider Provider)
		{
			return ToUInt16(Provider);
		}

		int IConvertible.ToInt32(IFormatProvider Provider)
		{
			return ToInt32(Provider);
		}

		uint IConvertible.ToUInt32(IFormatProvider Provider)
		{
			return ToUInt32(Provider);
		}

		long IConvertible.ToInt64(IFormatProvider Provider)
		{
			return ToInt64(Provider);
		}

		ulong IConvertible.ToUInt64(IFormatProvider Provider)
		{
			return ToUInt64(Provider);
		}

		float IConvertible.ToSingle(IFormatProvider Provider)
		{
			return ToSingle(Provider);
		}

		double IConvertible.ToDouble(IFormatProvider Provider)
		{
			return ToDouble(Provider);
		}

		decimal IConvertible.ToDecimal(IFormatProvider Provider)
		{
			return ToDecimal(Provider);
		}

		DateTime IConvertible.ToDateTime(IFormatProvider Provider)
		{
			return ToDateTime(Provider);
		}

		string IConvertible.ToString(IFormatProvider Provider)
		{
			return ToString(Provider);
		}
		
		#endregion
	}

}
