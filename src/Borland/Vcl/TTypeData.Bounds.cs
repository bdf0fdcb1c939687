using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Borland.Vcl
{
	public partial class TTypeData
	{
		/// <summary>Smallest value of an ordinal type (an enumeration: its first value).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public long MinValue()
		{
			if ((CachedBits & TCachedDataBits.ciMinValue) == 0)
			{
				MinInt64Cache = OrdinalBound(true);
				CachedBits |= TCachedDataBits.ciMinValue;
			}
			return MinInt64Cache;
		}

		/// <summary>Largest value of an ordinal type (an enumeration: its last value).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public long MaxValue()
		{
			if ((CachedBits & TCachedDataBits.ciMaxValue) == 0)
			{
				MaxInt64Cache = OrdinalBound(false);
				CachedBits |= TCachedDataBits.ciMaxValue;
			}
			return MaxInt64Cache;
		}

		/// <summary>
		/// The bound of the type: the range of an integer, character or Boolean type; for an
		/// enumeration its MinValue/MaxValue fields when it declares them (a subrange), else its
		/// smallest or largest value. ULong's maximum reads as -1, like the Int64 it is stored in.
		/// </summary>
		private long OrdinalBound(bool AMin)
		{
			if (InfoType != null && InfoType.IsEnum)
			{
				FieldInfo LField = InfoType.GetField(AMin ? "MinValue" : "MaxValue", BindingFlags.Static | BindingFlags.Public);
				if (LField != null && LField.FieldType == InfoType)
					return Convert.ToInt64(LField.GetValue(null));
				long Result = 0;
				bool LFirst = true;
				foreach (object LValue in Enum.GetValues(InfoType))
				{
					object LRaw = Convert.ChangeType(LValue, Enum.GetUnderlyingType(InfoType));
					long L = LRaw is ulong ? unchecked((long)(ulong)LRaw) : Convert.ToInt64(LRaw);
					if (LFirst || (AMin ? L < Result : L > Result))
						Result = L;
					LFirst = false;
				}
				return Result;
			}
			switch (CodeKind)
			{
				case TypeCode.Boolean: return AMin ? 0 : 1;
				case TypeCode.Char: return AMin ? char.MinValue : char.MaxValue;
				case TypeCode.SByte: return AMin ? sbyte.MinValue : sbyte.MaxValue;
				case TypeCode.Byte: return AMin ? byte.MinValue : byte.MaxValue;
				case TypeCode.Int16: return AMin ? short.MinValue : short.MaxValue;
				case TypeCode.UInt16: return AMin ? ushort.MinValue : ushort.MaxValue;
				case TypeCode.Int32: return AMin ? int.MinValue : int.MaxValue;
				case TypeCode.UInt32: return AMin ? uint.MinValue : uint.MaxValue;
				case TypeCode.Int64: return AMin ? long.MinValue : long.MaxValue;
				case TypeCode.UInt64: return AMin ? 0 : unchecked((long)ulong.MaxValue);
				default:
					RaiseTypeInfoError();
					return 0;
			}
		}
	}
}
