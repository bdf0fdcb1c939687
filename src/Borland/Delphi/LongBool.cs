using System;
using System.Runtime.InteropServices;

namespace Borland.Delphi
{
	/// <summary>
	/// A 32-bit boolean, as Win32 and the database drivers pass it: 0 is false, any other value
	/// true; true converts to -1.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LongBool : IEquatable<LongBool>
	{
		private int FValue;

		public static explicit operator LongBool(int AValue)
		{
			LongBool result;
			result.FValue = AValue;
			return result;
		}

		public static explicit operator int(LongBool AValue)
		{
			return AValue.FValue;
		}

		public static explicit operator uint(LongBool AValue)
		{
			return unchecked((uint)AValue.FValue);
		}

		public static implicit operator LongBool(bool AValue)
		{
			return (LongBool)(AValue ? -1 : 0);
		}

		public static implicit operator bool(LongBool AValue)
		{
			return AValue.FValue != 0;
		}

		public static bool operator ==(LongBool A, LongBool B)
		{
			return A.FValue == B.FValue;
		}

		public static bool operator !=(LongBool A, LongBool B)
		{
			return A.FValue != B.FValue;
		}

		/// <summary>Compares the value itself, as Win32 results are tested against 0.</summary>
		public static bool operator ==(LongBool A, int B)
		{
			return A.FValue == B;
		}

		public static bool operator !=(LongBool A, int B)
		{
			return A.FValue != B;
		}

		public bool Equals(LongBool AOther)
		{
			return FValue == AOther.FValue;
		}

		public override bool Equals(object AOther)
		{
			return AOther is LongBool && Equals((LongBool)AOther);
		}

		public override int GetHashCode()
		{
			return FValue;
		}
	}
}
