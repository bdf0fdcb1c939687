namespace Borland.Vcl
{
using System;
using Borland.Delphi;
using TObject = System.Object;
using TClass = System.Type;
public partial class VariantHelper : Borland.Delphi.TClassHelperBase
{
	#region op_Addition
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.CodeInlined)]
	[return: Variant]
	public static object op_Addition([System.Runtime.InteropServices.In] [Variant] object ALeft, [System.Runtime.InteropServices.In] [Variant] object ARight)
	{
		object Result=default(Variant);
		int LLeftType;
		int LRightType;
		TSimpleType LOpType = FindSimpleType(ALeft, ARight, out LLeftType, out LRightType);
		switch (LOpType)
		{
			case TSimpleType.stErr:
			{
				// VarInvalidOpError is expected to raise; the assignment after it only gives
				// Result a defined value if it returns.
				VarInvalidOpError(Strings.ResourceStrings.ResolveString(9384), LLeftType, LRightType);
				Result = Unassigned();
			}
			break;
			case TSimpleType.stEmp:
			{
				// An operation where an operand is empty yields Unassigned rather than an error,
				// so empty values pass through arithmetic unchanged.
				Result = Unassigned();
			}
			break;
			case TSimpleType.stNul:
			{
				// NullStrictOperations decides between raising on a null operand and propagating
				// Null as the result.
				if (NullStrictOperations)
				{
					VarInvalidNullOpError(Strings.ResourceStrings.ResolveString(9394));
					Result = Unassigned();
				}
				else
				{
					Result = Null();
				}
			}
			break;
			case TSimpleType.stI32:
			{
				Result = AddInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stU32:
			{
				Result = AddUInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stI64:
			{
				Result = AddInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stU64:
			{
				Result = AddUInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stDec:
			{
				Result = AddDecimal(ALeft, ARight);
			}
			break;
			case TSimpleType.stDtm:
			{
				try
				{
					// If either operand fails to convert (for example a non-date left value or a
					// right value out of range for AddDays), the catch falls back to plain double
					// addition, so the result type then depends on the operand values.
					DateTime LDateTime = ToDateTime(ALeft);
					Result = LDateTime.AddDays(ToDouble(ARight));
				}
				catch (Exception E)
				{
					// CurrentException is set only for the duration of the fallback, so code
					// reached from the fallback can see the exception being handled; it is cleared
					// afterwards so it does not leak into later operations.
					Borland.Delphi.Units.System.ExceptionObject = E;
					{
						Result = AddDouble(ALeft, ARight);
					}
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
			break;
			// Booleans are added as doubles, not as integers.
			case TSimpleType.stBoo:
			case TSimpleType.stDbl:
			{
				Result = AddDouble(ALeft, ARight);
			}
			break;
			case TSimpleType.stStr:
			{
				// Only when both operands have type code 8 or 22 is this a string concatenation;
				// any other mix of string and number is added numerically, so "1" + 2 gives 3
				// rather than "12".
				if (((LLeftType == 8) || (LLeftType == 22)) && ((LRightType == 8) || (LRightType == 22)))
				{
					Result = AddString(ALeft, ARight);
				}
				else
				{
					Result = AddDouble(ALeft, ARight);
				}
			}
			break;
			case TSimpleType.stObj:
			{
				// The object's own operator method, found by the resolved name, takes precedence;
				// double addition is used only when no such method applies.
				if (!FindBinaryMethodInvoke(ALeft, ARight, new System.String[] {Strings.ResourceStrings.ResolveString(9404)}, out Result))
				{
					Result = AddDouble(ALeft, ARight);
				}
			}
			break;
		}
		return Result;
	}

	#endregion
	#region op_Subtraction
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.CodeInlined)]
	[return: Variant]
	public static object op_Subtraction([System.Runtime.InteropServices.In] [Variant] object ALeft, [System.Runtime.InteropServices.In] [Variant] object ARight)
	{
		object Result=default(Variant);
		int LLeftType;
		int LRightType;
		TSimpleType LOpType = FindSimpleType(ALeft, ARight, out LLeftType, out LRightType);
		switch (LOpType)
		{
			case TSimpleType.stErr:
			{
				VarInvalidOpError(Strings.ResourceStrings.ResolveString(9430), LLeftType, LRightType);
				Result = Unassigned();
			}
			break;
			case TSimpleType.stEmp:
			{
				Result = Unassigned();
			}
			break;
			case TSimpleType.stNul:
			{
				if (NullStrictOperations)
				{
					VarInvalidNullOpError(Strings.ResourceStrings.ResolveString(9450));
					Result = Unassigned();
				}
				else
				{
					Result = Null();
				}
			}
			break;
			case TSimpleType.stBoo:
			case TSimpleType.stDbl:
			// Strings are always subtracted numerically; only addition has a concatenation path.
			case TSimpleType.stStr:
			{
				Result = SubtractDouble(ALeft, ARight);
			}
			break;
			case TSimpleType.stI32:
			{
				Result = SubtractInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stU32:
			{
				Result = SubtractUInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stI64:
			{
				Result = SubtractInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stU64:
			{
				Result = SubtractUInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stDec:
			{
				Result = SubtractDecimal(ALeft, ARight);
			}
			break;
			case TSimpleType.stDtm:
			{
				// With type code 23 on the right, both sides are taken as dates and the result is
				// their difference in days as a double, for example a noon minus the previous
				// midnight giving 1.5.
				if (LRightType == 23)
				{
					TimeSpan LTimeSpan = ToDateTime(ALeft) - ToDateTime(ARight);
					Result = (Double)(LTimeSpan.TotalDays);
				}
				else
				{
					try
					{
						DateTime LDateTime = ToDateTime(ALeft);
						double LTmpDbl;
						// The right operand is negated so that AddDays can subtract. NaN or
						// infinity is turned into an OverflowException, which the catch below
						// turns into double subtraction.
						if (System.Double.IsNaN(LTmpDbl = -ToDouble(ARight)) || System.Double.IsInfinity(LTmpDbl)) {throw new System.OverflowException();}
						Result = LDateTime.AddDays(LTmpDbl);
					}
					catch (Exception E)
					{
						Borland.Delphi.Units.System.ExceptionObject = E;
						{
							Result = SubtractDouble(ALeft, ARight);
						}
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
				}
			}
			break;
			case TSimpleType.stObj:
			{
				if (!FindBinaryMethodInvoke(ALeft, ARight, new System.String[] {Strings.ResourceStrings.ResolveString(9470)}, out Result))
				{
					Result = SubtractDouble(ALeft, ARight);
				}
			}
			break;
		}
		return Result;
	}

	#endregion
	#region op_Multiply
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.CodeInlined)]
	[return: Variant]
	public static object op_Multiply([System.Runtime.InteropServices.In] [Variant] object ALeft, [System.Runtime.InteropServices.In] [Variant] object ARight)
	{
		object Result=default(Variant);
		int LLeftType;
		int LRightType;
		TSimpleType LOpType = FindSimpleType(ALeft, ARight, out LLeftType, out LRightType);
		switch (LOpType)
		{
			case TSimpleType.stErr:
			{
				VarInvalidOpError(Strings.ResourceStrings.ResolveString(9502), LLeftType, LRightType);
				Result = Unassigned();
			}
			break;
			case TSimpleType.stEmp:
			{
				Result = Unassigned();
			}
			break;
			case TSimpleType.stNul:
			{
				if (NullStrictOperations)
				{
					VarInvalidNullOpError(Strings.ResourceStrings.ResolveString(9522));
					Result = Unassigned();
				}
				else
				{
					Result = Null();
				}
			}
			break;
			case TSimpleType.stI32:
			{
				Result = MultiplyInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stU32:
			{
				Result = MultiplyUInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stI64:
			{
				Result = MultiplyInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stU64:
			{
				Result = MultiplyUInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stDec:
			{
				Result = MultiplyDecimal(ALeft, ARight);
			}
			break;
			case TSimpleType.stBoo:
			// Date operands multiply and divide as their double value; only addition and
			// subtraction keep the date type.
			case TSimpleType.stDtm:
			case TSimpleType.stDbl:
			case TSimpleType.stStr:
			{
				Result = MultiplyDouble(ALeft, ARight);
			}
			break;
			case TSimpleType.stObj:
			{
				if (!FindBinaryMethodInvoke(ALeft, ARight, new System.String[] {Strings.ResourceStrings.ResolveString(9542)}, out Result))
				{
					Result = MultiplyDouble(ALeft, ARight);
				}
			}
			break;
		}
		return Result;
	}

	#endregion
	#region op_Division
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.CodeInlined)]
	[return: Variant]
	public static object op_Division([System.Runtime.InteropServices.In] [Variant] object ALeft, [System.Runtime.InteropServices.In] [Variant] object ARight)
	{
		object Result=default(Variant);
		int LLeftType;
		int LRightType;
		TSimpleType LOpType = FindSimpleType(ALeft, ARight, out LLeftType, out LRightType);
		switch (LOpType)
		{
			case TSimpleType.stErr:
			{
				VarInvalidOpError(Strings.ResourceStrings.ResolveString(9568), LLeftType, LRightType);
				Result = Unassigned();
			}
			break;
			case TSimpleType.stEmp:
			{
				// For division, modulus and integer division, an empty operand is reported as a
				// divide-by-zero rather than propagating Unassigned.
				VarDivideByZeroError();
				Result = Unassigned();
			}
			break;
			case TSimpleType.stNul:
			{
				if (NullStrictOperations)
				{
					VarInvalidNullOpError(Strings.ResourceStrings.ResolveString(9584));
					Result = Unassigned();
				}
				else
				{
					Result = Null();
				}
			}
			break;
			case TSimpleType.stI32:
			{
				Result = DivideInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stU32:
			{
				Result = DivideUInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stI64:
			{
				Result = DivideInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stU64:
			{
				Result = DivideUInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stDec:
			{
				Result = DivideDecimal(ALeft, ARight);
			}
			break;
			case TSimpleType.stBoo:
			case TSimpleType.stDtm:
			case TSimpleType.stDbl:
			case TSimpleType.stStr:
			{
				Result = DivideDouble(ALeft, ARight);
			}
			break;
			case TSimpleType.stObj:
			{
				if (!FindBinaryMethodInvoke(ALeft, ARight, new System.String[] {Strings.ResourceStrings.ResolveString(9600)}, out Result))
				{
					Result = DivideDouble(ALeft, ARight);
				}
			}
			break;
		}
		return Result;
	}

	#endregion
	#region op_IntDivide
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.CodeInlined)]
	[return: Variant]
	public static object op_IntDivide([System.Runtime.InteropServices.In] [Variant] object ALeft, [System.Runtime.InteropServices.In] [Variant] object ARight)
	{
		object Result=default(Variant);
		int LLeftType;
		int LRightType;
		TSimpleType LOpType = FindSimpleType(ALeft, ARight, out LLeftType, out LRightType);
		switch (LOpType)
		{
			case TSimpleType.stErr:
			{
				VarInvalidOpError(Strings.ResourceStrings.ResolveString(9626), LLeftType, LRightType);
				Result = Unassigned();
			}
			break;
			case TSimpleType.stEmp:
			{
				VarDivideByZeroError();
				Result = Unassigned();
			}
			break;
			case TSimpleType.stNul:
			{
				if (NullStrictOperations)
				{
					VarInvalidNullOpError(Strings.ResourceStrings.ResolveString(9648));
					Result = Unassigned();
				}
				else
				{
					Result = Null();
				}
			}
			break;
			// Booleans use 32-bit integer division here, unlike op_Division, which treats them as
			// doubles.
			case TSimpleType.stBoo:
			case TSimpleType.stI32:
			{
				Result = IntDivideInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stU32:
			{
				Result = IntDivideUInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stI64:
			{
				Result = IntDivideInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stU64:
			{
				Result = IntDivideUInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stDec:
			{
				Result = IntDivideDecimal(ALeft, ARight);
			}
			break;
			case TSimpleType.stDtm:
			case TSimpleType.stDbl:
			case TSimpleType.stStr:
			{
				Result = IntDivideDouble(ALeft, ARight);
			}
			break;
			case TSimpleType.stObj:
			{
				if (!FindBinaryMethodInvoke(ALeft, ARight, new System.String[] {Strings.ResourceStrings.ResolveString(9670)}, out Result))
				{
					// With no operator method on the object, the result is the truncated real
					// quotient, so it goes through the full op_Division dispatch, including its
					// null and empty handling.
					Result = op_Trunc(op_Division(ALeft, ARight));
				}
			}
			break;
		}
		return Result;
	}

	#endregion
	#region op_Modulus
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.CodeInlined)]
	[return: Variant]
	public static object op_Modulus([System.Runtime.InteropServices.In] [Variant] object ALeft, [System.Runtime.InteropServices.In] [Variant] object ARight)
	{
		object Result=default(Variant);
		int LLeftType;
		int LRightType;
		TSimpleType LOpType = FindSimpleType(ALeft, ARight, out LLeftType, out LRightType);
		switch (LOpType)
		{
			case TSimpleType.stErr:
			{
				VarInvalidOpError(Strings.ResourceStrings.ResolveString(9698), LLeftType, LRightType);
				Result = Unassigned();
			}
			break;
			case TSimpleType.stEmp:
			{
				VarDivideByZeroError();
				Result = Unassigned();
			}
			break;
			case TSimpleType.stNul:
			{
				if (NullStrictOperations)
				{
					VarInvalidNullOpError(Strings.ResourceStrings.ResolveString(9716));
					Result = Unassigned();
				}
				else
				{
					Result = Null();
				}
			}
			break;
			case TSimpleType.stBoo:
			case TSimpleType.stI32:
			{
				Result = ModulusInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stU32:
			{
				Result = ModulusUInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stI64:
			{
				Result = ModulusInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stU64:
			{
				Result = ModulusUInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stDec:
			{
				Result = ModulusDecimal(ALeft, ARight);
			}
			break;
			case TSimpleType.stDtm:
			case TSimpleType.stDbl:
			case TSimpleType.stStr:
			{
				Result = ModulusDouble(ALeft, ARight);
			}
			break;
			case TSimpleType.stObj:
			{
				if (!FindBinaryMethodInvoke(ALeft, ARight, new System.String[] {Strings.ResourceStrings.ResolveString(9734)}, out Result))
				{
					// The object fallback for modulus uses decimal, unlike the other operators,
					// which fall back to double or Int64.
					Result = ModulusDecimal(ALeft, ARight);
				}
			}
			break;
		}
		return Result;
	}

	#endregion
	#region op_LogicalNot
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.CodeInlined)]
	[return: Variant]
	public static object op_LogicalNot([System.Runtime.InteropServices.In] [Variant] object AValue)
	{
		object Result=default(Variant);
		int LValueType;
		TSimpleType LOpType = FindSimpleType(AValue, out LValueType);
		switch (LOpType)
		{
			case TSimpleType.stErr:
			{
				VarInvalidOpError(Strings.ResourceStrings.ResolveString(9758), LValueType);
				Result = Unassigned();
			}
			break;
			case TSimpleType.stEmp:
			{
				// Not of an empty value gives byte 255, all bits set, which is not of zero, rather
				// than Unassigned.
				Result = (Byte)(255);
			}
			break;
			case TSimpleType.stNul:
			{
				if (NullStrictOperations)
				{
					VarInvalidNullOpError(Strings.ResourceStrings.ResolveString(9782));
					Result = Unassigned();
				}
				else
				{
					Result = Null();
				}
			}
			break;
			case TSimpleType.stBoo:
			{
				Result = NotBoolean(AValue);
			}
			break;
			case TSimpleType.stI32:
			{
				// The source type code is passed so the complement can keep the operand's width
				// instead of widening it.
				Result = NotInt32(AValue, LValueType);
			}
			break;
			case TSimpleType.stU32:
			{
				Result = NotUInt32(AValue, LValueType);
			}
			break;
			case TSimpleType.stI64:
			{
				Result = NotInt64(AValue);
			}
			break;
			case TSimpleType.stU64:
			{
				Result = NotUInt64(AValue);
			}
			break;
			// Non-integral operands are complemented as Int64, so fractional parts do not survive.
			case TSimpleType.stDec:
			case TSimpleType.stDtm:
			case TSimpleType.stDbl:
			case TSimpleType.stStr:
			{
				Result = NotInt64(AValue);
			}
			break;
			case TSimpleType.stObj:
			{
				// Two candidate method names are tried on the object's class, with the value
				// itself as the argument.
				if (!FindClassInvoke(AValue, new System.String[] {Strings.ResourceStrings.ResolveString(9806), Strings.ResourceStrings.ResolveString(9844)}, new System.Object[] {AValue}, out Result))
				{
					Result = NotInt64(AValue);
				}
			}
			break;
		}
		return Result;
	}

	#endregion
	#region op_LogicalAnd
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.CodeInlined)]
	[return: Variant]
	public static object op_LogicalAnd([System.Runtime.InteropServices.In] [Variant] object ALeft, [System.Runtime.InteropServices.In] [Variant] object ARight)
	{
		object Result=default(Variant);
		int LLeftType;
		int LRightType;
		TSimpleType LOpType = FindSimpleType(ALeft, ARight, out LLeftType, out LRightType);
		switch (LOpType)
		{
			case TSimpleType.stErr:
			{
				VarInvalidOpError(Strings.ResourceStrings.ResolveString(9874), LLeftType, LRightType);
				Result = Unassigned();
			}
			break;
			case TSimpleType.stEmp:
			{
				Result = Unassigned();
			}
			break;
			case TSimpleType.stNul:
			{
				if (NullStrictOperations)
				{
					VarInvalidNullOpError(Strings.ResourceStrings.ResolveString(9898));
					Result = Unassigned();
				}
				else if (LLeftType == 1)
				{
					// The right side is checked for null first, so ToBoolean is never called on a
					// null.
					if ((LRightType == 1) || (ToBoolean(ARight)))
					{
						Result = Null();
					}
					else
					{
						Result = ARight;
					}
				}
				else if ((ToBoolean(ALeft)) && (LRightType == 1))
				{
					Result = Null();
				}
				else
				{
					Result = ALeft;
				}
			}
			break;
			case TSimpleType.stBoo:
			{
				Result = AndBoolean(ALeft, ARight);
			}
			break;
			case TSimpleType.stI32:
			{
				Result = AndInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stU32:
			{
				Result = AndUInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stI64:
			{
				Result = AndInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stU64:
			{
				Result = AndUInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stDec:
			case TSimpleType.stDtm:
			case TSimpleType.stDbl:
			case TSimpleType.stStr:
			{
				Result = AndInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stObj:
			{
				if (!FindBinaryMethodInvoke(ALeft, ARight, new System.String[] {Strings.ResourceStrings.ResolveString(9922), Strings.ResourceStrings.ResolveString(9952)}, out Result))
				{
					Result = AndInt64(ALeft, ARight);
				}
			}
			break;
		}
		return Result;
	}

	#endregion
	#region op_LogicalOr
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.CodeInlined)]
	[return: Variant]
	public static object op_LogicalOr([System.Runtime.InteropServices.In] [Variant] object ALeft, [System.Runtime.InteropServices.In] [Variant] object ARight)
	{
		object Result=default(Variant);
		int LLeftType;
		int LRightType;
		TSimpleType LOpType = FindSimpleType(ALeft, ARight, out LLeftType, out LRightType);
		switch (LOpType)
		{
			case TSimpleType.stErr:
			{
				VarInvalidOpError(Strings.ResourceStrings.ResolveString(9982), LLeftType, LRightType);
				Result = Unassigned();
			}
			break;
			case TSimpleType.stEmp:
			{
				Result = Unassigned();
			}
			break;
			case TSimpleType.stNul:
			{
				if (NullStrictOperations)
				{
					VarInvalidNullOpError(Strings.ResourceStrings.ResolveString(10004));
					Result = Unassigned();
				}
				else if (LLeftType == 1)
				{
					if ((LRightType == 1) || (!ToBoolean(ARight)))
					{
						Result = Null();
					}
					else
					{
						Result = ARight;
					}
				}
				else if ((!ToBoolean(ALeft)) && (LRightType == 1))
				{
					Result = Null();
				}
				else
				{
					Result = ALeft;
				}
			}
			break;
			case TSimpleType.stBoo:
			{
				Result = OrBoolean(ALeft, ARight);
			}
			break;
			case TSimpleType.stI32:
			{
				Result = OrInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stU32:
			{
				Result = OrUInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stI64:
			{
				Result = OrInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stU64:
			{
				Result = OrUInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stDec:
			case TSimpleType.stDtm:
			case TSimpleType.stDbl:
			case TSimpleType.stStr:
			{
				Result = OrInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stObj:
			{
				if (!FindBinaryMethodInvoke(ALeft, ARight, new System.String[] {Strings.ResourceStrings.ResolveString(10026), Strings.ResourceStrings.ResolveString(10054)}, out Result))
				{
					Result = OrInt64(ALeft, ARight);
				}
			}
			break;
		}
		return Result;
	}

	#endregion
	#region op_ExclusiveOr
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.CodeInlined)]
	[return: Variant]
	public static object op_ExclusiveOr([System.Runtime.InteropServices.In] [Variant] object ALeft, [System.Runtime.InteropServices.In] [Variant] object ARight)
	{
		object Result=default(Variant);
		int LLeftType;
		int LRightType;
		TSimpleType LOpType = FindSimpleType(ALeft, ARight, out LLeftType, out LRightType);
		switch (LOpType)
		{
			case TSimpleType.stErr:
			{
				VarInvalidOpError(Strings.ResourceStrings.ResolveString(10082), LLeftType, LRightType);
				Result = Unassigned();
			}
			break;
			case TSimpleType.stEmp:
			{
				Result = Unassigned();
			}
			break;
			case TSimpleType.stNul:
			{
				if (NullStrictOperations)
				{
					VarInvalidNullOpError(Strings.ResourceStrings.ResolveString(10106));
					Result = Unassigned();
				}
				else
				{
					// XOR has no short cut: any null operand gives Null, because neither value
					// alone decides the result.
					Result = Null();
				}
			}
			break;
			case TSimpleType.stBoo:
			{
				Result = XorBoolean(ALeft, ARight);
			}
			break;
			case TSimpleType.stI32:
			{
				Result = XorInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stU32:
			{
				Result = XorUInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stI64:
			{
				Result = XorInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stU64:
			{
				Result = XorUInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stDec:
			case TSimpleType.stDtm:
			case TSimpleType.stDbl:
			case TSimpleType.stStr:
			{
				Result = XorInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stObj:
			{
				if (!FindBinaryMethodInvoke(ALeft, ARight, new System.String[] {Strings.ResourceStrings.ResolveString(10130)}, out Result))
				{
					Result = XorInt64(ALeft, ARight);
				}
			}
			break;
		}
		return Result;
	}

	#endregion
	#region op_LeftShift
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.CodeInlined)]
	[return: Variant]
	public static object op_LeftShift([System.Runtime.InteropServices.In] [Variant] object ALeft, [System.Runtime.InteropServices.In] [Variant] object ARight)
	{
		object Result=default(Variant);
		int LLeftType;
		int LRightType;
		TSimpleType LOpType = FindSimpleType(ALeft, ARight, out LLeftType, out LRightType);
		switch (LOpType)
		{
			case TSimpleType.stErr:
			{
				VarInvalidOpError(Strings.ResourceStrings.ResolveString(10162), LLeftType, LRightType);
				Result = Unassigned();
			}
			break;
			case TSimpleType.stEmp:
			{
				Result = Unassigned();
			}
			break;
			case TSimpleType.stNul:
			{
				if (NullStrictOperations)
				{
					VarInvalidNullOpError(Strings.ResourceStrings.ResolveString(10184));
					Result = Unassigned();
				}
				else
				{
					Result = Null();
				}
			}
			break;
			// Shifts on booleans and on narrow integers share the 32-bit routine. Non-integral
			// types shift as Int64.
			case TSimpleType.stBoo:
			case TSimpleType.stI32:
			{
				Result = ShiftLeftInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stU32:
			{
				Result = ShiftLeftUInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stI64:
			{
				Result = ShiftLeftInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stU64:
			{
				Result = ShiftLeftUInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stDec:
			case TSimpleType.stDtm:
			case TSimpleType.stDbl:
			case TSimpleType.stStr:
			{
				Result = ShiftLeftInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stObj:
			{
				if (!FindBinaryMethodInvoke(ALeft, ARight, new System.String[] {Strings.ResourceStrings.ResolveString(10206), Strings.ResourceStrings.ResolveString(10234)}, out Result))
				{
					Result = ShiftLeftInt64(ALeft, ARight);
				}
			}
			break;
		}
		return Result;
	}

	#endregion
	#region op_RightShift
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.CodeInlined)]
	[return: Variant]
	public static object op_RightShift([System.Runtime.InteropServices.In] [Variant] object ALeft, [System.Runtime.InteropServices.In] [Variant] object ARight)
	{
		object Result=default(Variant);
		int LLeftType;
		int LRightType;
		TSimpleType LOpType = FindSimpleType(ALeft, ARight, out LLeftType, out LRightType);
		switch (LOpType)
		{
			case TSimpleType.stErr:
			{
				VarInvalidOpError(Strings.ResourceStrings.ResolveString(10274), LLeftType, LRightType);
				Result = Unassigned();
			}
			break;
			case TSimpleType.stEmp:
			{
				Result = Unassigned();
			}
			break;
			case TSimpleType.stNul:
			{
				if (NullStrictOperations)
				{
					VarInvalidNullOpError(Strings.ResourceStrings.ResolveString(10298));
					Result = Unassigned();
				}
				else
				{
					Result = Null();
				}
			}
			break;
			case TSimpleType.stBoo:
			case TSimpleType.stI32:
			{
				Result = ShiftRightInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stU32:
			{
				Result = ShiftRightUInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stI64:
			{
				Result = ShiftRightInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stU64:
			{
				Result = ShiftRightUInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stDec:
			case TSimpleType.stDtm:
			case TSimpleType.stDbl:
			case TSimpleType.stStr:
			{
				Result = ShiftRightInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stObj:
			{
				if (!FindBinaryMethodInvoke(ALeft, ARight, new System.String[] {Strings.ResourceStrings.ResolveString(10322), Strings.ResourceStrings.ResolveString(10352)}, out Result))
				{
					Result = ShiftRightInt64(ALeft, ARight);
				}
			}
			break;
		}
		return Result;
	}

	#endregion
	#region op_Equality
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.CodeInlined)]
	public static bool op_Equality([System.Runtime.InteropServices.In] [Variant] object ALeft, [System.Runtime.InteropServices.In] [Variant] object ARight)
	{
		bool Result=default(Boolean);
		int LLeftType;
		int LRightType;
		switch (FindSimpleType(ALeft, ARight, out LLeftType, out LRightType))
		{
			case TSimpleType.stErr:
			{
				VarInvalidOpError(Strings.ResourceStrings.ResolveString(10394), LLeftType, LRightType);
				Result = false;
			}
			break;
			case TSimpleType.stEmp:
			{
				// Empty equals only empty: when just one side has type code 0, the comparison is
				// false even though the pair was classified as empty.
				Result = ((LLeftType == 0) && (LRightType == 0));
			}
			break;
			case TSimpleType.stNul:
			{
				// False is the default for the null case. Under ncrError the error routine is
				// expected to raise. Under ncrLoose two nulls are equal, and under any other rule
				// null never equals anything, including null.
				Result = false;
				if (NullEqualityRule == TNullCompareRule.ncrError) {
					VarInvalidNullOpError(Strings.ResourceStrings.ResolveString(10408));
				}
				else if (NullEqualityRule == TNullCompareRule.ncrLoose) {
					Result = ((LLeftType == 1) && (LRightType == 1));
				}
			}
			break;
			case TSimpleType.stBoo:
			{
				try
				{
					// A boolean that fails to convert falls back to a 32-bit integer comparison.
					Result = ToBoolean(ALeft) == ToBoolean(ARight);
				}
				catch (Exception E)
				{
					Borland.Delphi.Units.System.ExceptionObject = E;
					{
						Result = EqualsInt32(ALeft, ARight);
					}
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
			break;
			case TSimpleType.stI32:
			{
				Result = EqualsInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stU32:
			{
				Result = EqualsUInt32(ALeft, ARight);
			}
			break;
			case TSimpleType.stI64:
			{
				Result = EqualsInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stU64:
			{
				Result = EqualsUInt64(ALeft, ARight);
			}
			break;
			case TSimpleType.stDec:
			{
				Result = EqualsDecimal(ALeft, ARight);
			}
			break;
			case TSimpleType.stDtm:
			{
				try
				{
					// DateTime equality is tried first; if either operand cannot convert to a
					// date, the pair is compared as doubles instead of raising.
					Result = ToDateTime(ALeft) == ToDateTime(ARight);
				}
				catch (Exception E)
				{
					Borland.Delphi.Units.System.ExceptionObject = E;
					{
						Result = EqualsDouble(ALeft, ARight);
					}
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
			break;
			case TSimpleType.stDbl:
			case TSimpleType.stStr:
			{
				Result = EqualsDouble(ALeft, ARight);
			}
			break;
			case TSimpleType.stObj:
			{
				TVariantRelationship LRelationship;
				// A unified comparison, when available, has priority over an equality method on
				// the object and over object.Equals.
				if (FindUnifiedCompare(ALeft, ARight, out LRelationship))
				{
					Result = LRelationship == TVariantRelationship.vrEqual;
				}
				else
				{
					if (!FindBinaryMethodInvoke(ALeft, ARight, new System.String[] {Strings.ResourceStrings.ResolveString(10422)}, out Result))
					{
						try
						{
							Result = object.Equals(ALeft, ARight);
						}
						catch (Exception E)
						{
							Borland.Delphi.Units.System.ExceptionObject = E;
							{
								// If object.Equals throws, the exception is reported together with
								// both operands, and the result stays false if reporting returns.
								UnhandledOperationException(E, Strings.ResourceStrings.ResolveString(10448), ALeft, ARight);
								Result = false;
							}
							Borland.Delphi.Units.System.ExceptionObject = null;
						}
					}
				}
			}
			break;
		}
		return Result;
	}

	#endregion
}
}
