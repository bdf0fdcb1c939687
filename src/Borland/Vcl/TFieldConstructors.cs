using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	public partial class TField
	{
		/// <summary>The set (32 bytes, one bit a character) of the characters in AChars.</summary>
		internal static byte[] MakeCharSet(string AChars)
		{
			byte[] Result = new byte[32];
			foreach (char C in AChars)
				if (C <= 255)
					Result[C >> 3] |= (byte)(1 << (C & 7));
			return Result;
		}
	}

	public partial class TIntegerField
	{
		/// <summary>A field of 32-bit integers; a user may type signs and digits.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TIntegerField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			SetDataType(TFieldType.ftInteger);
			BaseMin = int.MinValue;
			BaseMax = int.MaxValue;
			ValidCharSet = MakeCharSet("+-0123456789");
		}
	}

	public partial class TFloatField
	{
		/// <summary>A field of doubles shown with 15 significant digits; a user may type a number in any notation.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFloatField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			SetDataType(TFieldType.ftFloat);
			precisionDigits = 15;
			ValidCharSet = MakeCharSet(Borland.Vcl.Units.SysUtils.DecimalSeparator + "+-0123456789Ee");
		}
	}

	public partial class TBCDField
	{
		/// <summary>A field of BCD numbers held as Currency, 4 decimals by default.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TBCDField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			SetDataType(TFieldType.ftBCD);
			SetSize(4);
			ValidCharSet = MakeCharSet(Borland.Vcl.Units.SysUtils.DecimalSeparator + "+-0123456789");
		}
	}

	public partial class TFMTBCDField
	{
		/// <summary>A field of BCD numbers, 8 decimals by default.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFMTBCDField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			SetDataType(TFieldType.ftFMTBcd);
			SetSize(8);
			ValidCharSet = MakeCharSet(Borland.Vcl.Units.SysUtils.DecimalSeparator + "+-0123456789");
		}

		/// <summary>Reads the field's value; false when it is null.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool GetValue(ref TBcd Value)
		{
			bool Result;
			if (IsManaged)
			{
				object LData;
				Result = GetData(out LData, true);
				if (Result)
					Value = LData is TBcd ? (TBcd)LData : TBcd.Parse(Convert.ToString(LData, System.Globalization.CultureInfo.InvariantCulture));
			}
			else
			{
				IntPtr LBuffer = Marshal.AllocHGlobal(34);
				try
				{
					Result = GetData(LBuffer, true);
					if (Result)
					{
						byte[] LBytes = new byte[34];
						Marshal.Copy(LBuffer, LBytes, 0, 34);
						Value = TBcd.FromBytes(LBytes);
					}
				}
				finally
				{
					Marshal.FreeHGlobal(LBuffer);
				}
			}
			return Result;
		}
	}

	public partial class TStringField
	{
		/// <summary>Reads the field's text; false when it is null.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool GetValue(ref string Value)
		{
			bool Result;
			if (IsManaged)
			{
				object LData;
				Result = GetData(out LData, true);
				if (Result)
					Value = Convert.ToString(LData);
			}
			else
			{
				IntPtr LBuffer = Marshal.AllocHGlobal(Size + 1);
				try
				{
					Result = GetData(LBuffer, true);
					if (Result)
						Value = Marshal.PtrToStringAnsi(LBuffer);
				}
				finally
				{
					Marshal.FreeHGlobal(LBuffer);
				}
			}
			return Result;
		}
	}
}

namespace Borland.Vcl
{
	public partial class TLargeintField
	{
		/// <summary>A field of 64-bit integers; a user may type signs and digits.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TLargeintField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			SetDataType(TFieldType.ftLargeint);
			ValidCharSet = MakeCharSet("+-0123456789");
		}
	}

	public partial class TFieldDefs
	{
		/// <summary>
		/// The field definitions of a data set, or the child definitions of a field definition
		/// (of an ADT or array field).
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TFieldDefs(System.MarshalByRefObject AOwner)
			: base(AOwner is TFieldDef ? ((TFieldDefs)((TFieldDef)AOwner).Collection).DataSet : AOwner as TDataSet, AOwner, TFieldDef.FieldDefFactory.Instance162)
		{
		}
	}

	public partial class TIndexDefs
	{
		/// <summary>The index definitions of ADataSet.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TIndexDefs(TDataSet ADataSet)
			: base(ADataSet, ADataSet, TIndexDef.IndexDefFactory.Instance175)
		{
		}
	}

	public partial class TCheckConstraints
	{
		/// <summary>The record-level constraints of Owner (a data set).</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCheckConstraints(System.MarshalByRefObject Owner)
			: base(TCheckConstraint.CheckConstraintFactory.Instance131)
		{
			OwnerValue = Owner;
		}
	}
}
