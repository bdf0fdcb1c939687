namespace Borland.Vcl {
    using System;
    using System.Collections;
    using System.Data;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    public partial class VariantHelper : TClassHelperBase {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        public static object CopyAsSystemType([System.Runtime.InteropServices.In, Variant] object AValue, [System.Runtime.InteropServices.In]Type ASystemType, [DefaultParameterValue(true)]bool Reattempt) {
            Object result;

            // UPDATE: Try again if conversion attempt fails for some reason. Explained at the bottom of the method.
            try {
                // if the vartype and systemtype match, just copy
                if (ASystemType != null && ASystemType.IsInstanceOfType(AValue)) return AValue;

                // A null target type maps to TypeCode.Empty, so the switch below yields Unassigned
                // for it.
                TypeCode typecode = (ASystemType != null) ? Type.GetTypeCode(ASystemType) : TypeCode.Empty;

                // In strict null mode a null value converts only to DBNull. Every other target
                // raises the null cast error, and Unassigned is returned only if that call comes
                // back.
                if (NullStrictConvert && IsNull(AValue)) {
                    // strict comparison: only DBNull comparable to DBNull
                    if (typecode == TypeCode.DBNull) return Null();
                        // and any other type
                    else {
                        VarTypeNullCastError(VarType(ASystemType));
                        return Unassigned();
                    }
                }

                // evaluate this type
                try {
                    switch (typecode) {
                        case TypeCode.Empty:
                            result = Unassigned(); break;
                        case TypeCode.DBNull:
                            result = Null(); break;

                        // tries a cast first, if it fails or we got a different system type, tries a standard .NET conversion
                        case TypeCode.Boolean:
                            result = ToBoolean(AValue); break;
                        case TypeCode.Char:
                            result = ToChar(AValue); break;
                        case TypeCode.SByte:
                            result = ToSByte(AValue); break;
                        case TypeCode.Byte:
                            result = ToByte(AValue); break;
                        case TypeCode.Int16:
                            result = ToInt16(AValue); break;
                        case TypeCode.UInt16:
                            result = ToUInt16(AValue); break;
                        case TypeCode.Int32:
                            result = ToInt32(AValue); break;
                        case TypeCode.UInt32:
                            result = ToUInt32(AValue); break;
                        case TypeCode.Int64:
                            result = ToInt64(AValue); break;
                        case TypeCode.UInt64:
                            result = ToUInt64(AValue); break;
                        case TypeCode.Single:
                            result = ToSingle(AValue); break;
                        case TypeCode.Double:
                            result = ToDouble(AValue); break;

                        // do a .NET -> .NET conversion
                        case TypeCode.Decimal:
                            result = ToDecimal(AValue); break;
                        case TypeCode.DateTime:
                            result = ToDateTime(AValue); break;
                        case TypeCode.String:
                            result = ToString(AValue); break;

                        default:
                            // these special types don't align with TypeCode..
                            if (ASystemType.Equals(typeof(Currency))) result = ToCurrency(AValue);
                            else if (ASystemType.Equals(typeof(TDateTime))) result = ToTDateTime(AValue);

                            else result = ConvertToType(AValue, ASystemType);
                            break;
                    }
                }

                    // try an ConvertToType() on some exceptions..
                    // no reattempt for variant type cast overflow errors
                catch (Exception e) {
                    // Overflow errors are rethrown as they are; any other failure gets one more
                    // try through ConvertToType. If that also throws, the outer handler reports it
                    // and the result is Unassigned.
                    if (Reattempt && !(e is EVariantTypeCastOverflowError)) {
                        result = ConvertToType(AValue, ASystemType);
                    }
                    else throw e;
                }
            }

                // catch unexpected .NET-side exceptions..
            catch (Exception e) {
                UnhandledConversionException(e, VarType(AValue), VarType(ASystemType));
                result = Unassigned();
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToStr([System.Runtime.InteropServices.In, Variant] object AValue, [System.Runtime.InteropServices.In, DefaultParameterValue("")]string ANullString) {
            string result = "";
            int flags;

            switch (FindSimpleType(AValue, out flags)) {
                // Empty always gives an empty string, whatever ANullString holds; only null uses
                // ANullString.
                case TSimpleType.stEmp:
                    // nothing to do..
                    break;
                case TSimpleType.stNul:
                    result = ANullString;
                    break;
                default:
                    result = ToString(AValue);
                    break;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool InRange([System.Runtime.InteropServices.In, Variant] object AValue, [System.Runtime.InteropServices.In, Variant] object AMin, [System.Runtime.InteropServices.In, Variant] object AMax) {
            // Both ends are inclusive.
            return ((op_GreaterThanOrEqual(AValue, AMin)) && (op_LessThanOrEqual(AValue, AMax)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        public static object EnsureRange([System.Runtime.InteropServices.In, Variant] object AValue, [System.Runtime.InteropServices.In, Variant] object AMin, [System.Runtime.InteropServices.In, Variant] object AMax) {
            // The minimum is tested first, so if AMin is above AMax a value below AMin still
            // returns AMin.
            if (op_LessThan(AValue, AMin)) return AMin;
            else if (op_GreaterThan(AValue, AMax)) return AMax;
            else return AValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SameValue([System.Runtime.InteropServices.In, Variant] object ALeft, [System.Runtime.InteropServices.In, Variant] object ARight) {
            int varleft = VarType(ALeft);
            int varright = VarType(ARight);

            // special empty/null compare (0 = empty, 1 = null)
            if (varleft == 0) return (varright == 0);
            else if (varleft == 1) return (varright == 1);

            // other simple compare
            if (((varright >= 0) && (varright <= 1))) return false;

            // complex compare
            return op_Equality(ALeft, ARight);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TVariantRelationship CompareValue([System.Runtime.InteropServices.In, Variant] object ALeft, [System.Runtime.InteropServices.In, Variant] object ARight) {
            int varleft = VarType(ALeft);
            int varright = VarType(ARight);

            // empty/null comparison (0 = empty, 1 = null)
            if (varleft == 0) return VariantData.VariantRelationships.RelationshipValues[(varright == 0) ? 1 : 0];
            else if (varleft == 1) return VariantData.VariantRelationships.RelationshipValues[(varright == 1) ? 1 : 0];
            else if (((varright >= 0) && (varright <= 1))) return TVariantRelationship.vrNotEqual;

            // decent comparison
            if (op_Equality(ALeft, ARight)) return TVariantRelationship.vrEqual;
            else if (op_LessThan(ALeft, ARight)) return TVariantRelationship.vrLessThan;
            else if (op_GreaterThan(ALeft, ARight)) return TVariantRelationship.vrGreaterThan;
            else return TVariantRelationship.vrNotEqual;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsArray([System.Runtime.InteropServices.In, Variant] object AValue) {
            return ((VarType(AValue) & 8192) != 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ArrayElementsType([System.Runtime.InteropServices.In, Variant] object AValue, out int AVarType) {
            int evartype = VarType(AValue);

            // simple magic..
            bool result = ((evartype & 8192) != 0);
            // Bit 8192 marks an array type. XOR clears it and leaves the element type, e.g. 8195
            // gives 3.
            if (result) AVarType = evartype ^ 8192;
            else AVarType = 0;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ArrayElementsType([System.Runtime.InteropServices.In, Variant] object AValue) {
            int result;

            // The out overload returns false for non-arrays, so this overload turns that into an
            // error instead of returning 0.
            if (!ArrayElementsType(AValue, out result)) VarNotAnArrayError();

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        public static object ArrayCreate([System.Runtime.InteropServices.In]int[] ABounds, int AVarType) {
            return ArrayCreate(ABounds, VarTypeToSystemType(AVarType));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        public static object ArrayCreate([System.Runtime.InteropServices.In]int[] ABounds, Type ASystemType) {
            // The bounds must come in low/high pairs, so an odd count is rejected.
            if (((ABounds.Length - 1) & 1) == 0) VarArrayCreateIllegalBoundsError();

            // calculate Delphi bounds into LowBounds and Lengths arrays
            int count = (ABounds.Length - 1 + 1) / 2;
            int[] lowbounds = new int[0];
            Array.Resize(ref lowbounds, count);
            int[] lengths = new int[0];
            Array.Resize(ref lengths, count);

            for (int i = 0; i < count; i++) {
                // low bounds are even..
                lowbounds[i] = ABounds[i * 2];
                // high bounds are odd..
                lengths[i] = ABounds[i * 2 + 1] - lowbounds[i] + 1;
            }

            Array result = Array.CreateInstance(ASystemType, lengths, lowbounds);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        public static object ArrayOf([System.Runtime.InteropServices.In]params object[] AValues) {
            int N, ind;
            // copying the array to ensure immutability
            object[] result = new object[(AValues != null) ? AValues.Length : 0];
            for (N = 0, ind = (AValues != null ? AValues.Length : 0) - 1; N <= ind; ++N) result[N] = AValues[N];
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ArrayDimCount([System.Runtime.InteropServices.In, Variant] object AValue) {
            int result = 0;

            // A non-array gives 0 dimensions without raising an error, unlike the bound and
            // element accessors.
            if (IsArray(AValue)) {
                if (AValue is Array) result = (AValue as Array).Rank;
                else if (AValue is IList) result = 1;
                else VarInvalidArgError();
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ArrayLowBound([System.Runtime.InteropServices.In, Variant] object AValue, int ADim) {
            int result = 0;

            if (IsArray(AValue)) {
                // ADim is one-based here, while Array.GetLowerBound is zero-based.
                if (AValue is Array) result = (AValue as Array).GetLowerBound(ADim - 1);
                else VarInvalidArgError();
            }

            else VarNotAnArrayError();

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ArrayHighBound([System.Runtime.InteropServices.In, Variant] object AValue, int ADim) {
            // Starts at -1, so if an error call returns, the reported bounds are 0..-1, an empty
            // range.
            int result = -1;

            if (IsArray(AValue)) {
                if (AValue is Array) result = (AValue as Array).GetUpperBound(ADim - 1);
                else VarInvalidArgError();
            }

            else VarNotAnArrayError();

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        public static object ArrayGetElement([System.Runtime.InteropServices.In, Variant] object AValue, [System.Runtime.InteropServices.In]params int[] AIndices) {
            object result = Unassigned();

            if (IsArray(AValue)) {
                if (AValue is Array) result = (AValue as Array).GetValue(AIndices);
                else if ((AIndices != null ? AIndices.Length : 0) == 1 && AValue is IList) result = (AValue as IList)[AIndices[0]];
                else VarInvalidArgError();
            }

            else VarNotAnArrayError();

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ArrayPutElement([System.Runtime.InteropServices.In, Variant] object AValue, [System.Runtime.InteropServices.In, Variant] object AData, [System.Runtime.InteropServices.In]params int[] AIndices) {
            if (IsArray(AValue)) {
                // A native array is strongly typed, so the value is first converted to its element
                // type, with the retry enabled. An IList element is stored as given.
                if (AValue is Array) (AValue as Array).SetValue(CopyAsSystemType(AData, SafeGetType(AValue).GetElementType(), true), AIndices);
                else if ((AIndices != null ? AIndices.Length : 0) == 1 && AValue is IList) (AValue as IList)[AIndices[0]] = AData;
                else VarInvalidArgError();
            }

            else VarNotAnArrayError();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        [System.Runtime.CompilerServices.SpecialName]
        public static object get_Items([Variant] object Self, [System.Runtime.InteropServices.In]params int[] AIndices) {
            return Borland.Vcl.VariantHelper.ArrayGetElement(Self, AIndices);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void set_Items([Variant] object Self, [System.Runtime.InteropServices.In]int[] AIndices, [System.Runtime.InteropServices.In, Variant] object AValue) {
            Borland.Vcl.VariantHelper.ArrayPutElement(Self, AValue, AIndices);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsError([System.Runtime.InteropServices.In, Variant] object AValue) {
            // Error values are carried as Exception instances, so the type check alone decides.
            return (AValue is Exception);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsError([System.Runtime.InteropServices.In, Variant] object AValue, out int AResult) {
            bool result = IsError(AValue);
            // Turns the exception carried as an error value back into its HRESULT.
            if (result) AResult = Marshal.GetHRForException(AValue as Exception);
            else AResult = 0;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsError([System.Runtime.InteropServices.In, Variant] object AValue, out Exception AException) {
            bool result = IsError(AValue);
            if (result) AException = AValue as Exception;
            else AException = null;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        public static object FromErrorCode([System.Runtime.InteropServices.In]int AResult) {
            object result = Unassigned();

            try {
                // ThrowExceptionForHR does not throw for a success code, so non-negative codes
                // leave the result Unassigned.
                Marshal.ThrowExceptionForHR(AResult);
            }
            catch (Exception E) {
                result = E;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        public static object FromException([System.Runtime.InteropServices.In]Exception AException) {
            return AException;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Exception ToException([System.Runtime.InteropServices.In, Variant] object AValue) {
            Exception result;

            if (!IsError(AValue, out result)) {
                // 10 = varError
                VarTypeCastError(VarType(AValue), 10);
                // Reached only if the type cast error call returns.
                result = default(Exception);
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        [System.Runtime.CompilerServices.SpecialName]
        public static object op_Increment([System.Runtime.InteropServices.In, Variant]object AValue) {
            // The step is an sbyte one, so the result type comes from op_Addition's rules for the
            // operand combined with an sbyte.
            return op_Addition(AValue, (sbyte)1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        [System.Runtime.CompilerServices.SpecialName]
        public static object op_Decrement([System.Runtime.InteropServices.In, Variant]object AValue) {
            return op_Subtraction(AValue, (sbyte)1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        [System.Runtime.CompilerServices.SpecialName]
        public static object op_Trunc([System.Runtime.InteropServices.In, Variant]object AValue) {
            object result;
            int flags;

            switch (FindSimpleType(AValue, out flags)) {
                case TSimpleType.stErr:
                    VarInvalidOpError(SR.GetResString(ref SR.rsTruncEVariantError), flags);
                    result = Unassigned();
                    break;
                case TSimpleType.stEmp:
                case TSimpleType.stBoo:
                case TSimpleType.stI32:
                case TSimpleType.stU32:
                case TSimpleType.stI64:
                case TSimpleType.stU64:
                    // Empty, boolean and integer values have no fraction, so they come back
                    // unchanged.
                    result = AValue;
                    break;
                case TSimpleType.stNul:
                    if (NullStrictOperations) {
                        VarInvalidNullOpError(SR.GetResString(ref SR.rsTruncEVariantError));
                        result = Unassigned();
                    }
                    else result = AValue;
                    break;
                case TSimpleType.stDec:
                    // Decimals stay decimal rather than being narrowed to long.
                    result = Math.Truncate(ToDecimal(AValue));
                    break;
                case TSimpleType.stDtm:
                case TSimpleType.stDbl:
                case TSimpleType.stStr:
                    // Truncates toward zero into a long; 2.7 gives 2 and -2.7 gives -2. A value
                    // outside the long range throws OverflowException.
                    result = checked((long)ToDouble(AValue));
                    break;
                case TSimpleType.stObj:
                    // Objects are asked for a class method under the resource-named operation.
                    // Without one, the invoke error is raised and Trunc fails rather than falling
                    // back.
                    if (!FindClassInvoke(AValue, new string[] { SR.GetResString(ref SR.rsInvokeTruncName) }, new object[] { AValue }, out result)) {
                        VarInvalidInvokeError(SR.GetResString(ref SR.rsTruncEVariantError), VarType(AValue));
                        result = Unassigned();
                    }
                    break;
                default:
                    result = default(object);
                    break;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        [System.Runtime.CompilerServices.SpecialName]
        public static object op_Round([System.Runtime.InteropServices.In, Variant]object AValue) {
            object result;
            int flags;

            switch (FindSimpleType(AValue, out flags)) {
                case TSimpleType.stErr:
                    VarInvalidOpError(SR.GetResString(ref SR.rsRoundEVariantError), flags);
                    result = Unassigned();
                    break;
                case TSimpleType.stEmp:
                case TSimpleType.stBoo:
                case TSimpleType.stI32:
                case TSimpleType.stU32:
                case TSimpleType.stI64:
                case TSimpleType.stU64:
                    result = AValue;
                    break;
                case TSimpleType.stNul:
                    if (NullStrictOperations) {
                        VarInvalidNullOpError(SR.GetResString(ref SR.rsRoundEVariantError));
                        result = Unassigned();
                    }
                    else result = AValue;
                    break;
                case TSimpleType.stDec:
                    // Decimal.Round also rounds halves to even, e.g. 2.5 gives 2.
                    result = Decimal.Round(ToDecimal(AValue), 0);
                    break;
                case TSimpleType.stDtm:
                case TSimpleType.stDbl:
                case TSimpleType.stStr:
                    // Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4. The
                    // checked cast throws outside the long range.
                    result = checked((long)(Math.Round(ToDouble(AValue))));
                    break;
                case TSimpleType.stObj:
                    if (!FindClassInvoke(AValue, new string[] { SR.GetResString(ref SR.rsInvokeRoundName) }, new object[] { AValue }, out result)) {
                        VarInvalidInvokeError(SR.GetResString(ref SR.rsRoundEVariantError), VarType(AValue));
                        result = Unassigned();
                    }
                    break;
                default:
                    result = default(object);
                    break;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        [System.Runtime.CompilerServices.SpecialName]
        public static object op_UnaryNegation([System.Runtime.InteropServices.In, Variant]object AValue) {
            object result;
            int flags;

            switch (FindSimpleType(AValue, out flags)) {
                case TSimpleType.stErr:
                    VarInvalidOpError(SR.GetResString(ref SR.rsNegateEVariantError), flags);
                    result = Unassigned();
                    break;
                case TSimpleType.stEmp:
                    // Negating empty yields a byte zero, not empty.
                    result = (byte)0;
                    break;
                case TSimpleType.stNul:
                    if (NullStrictOperations) {
                        VarInvalidNullOpError(SR.GetResString(ref SR.rsNegateEVariantError));
                        result = Unassigned();
                    }
                    else result = Null();
                    break;
                case TSimpleType.stBoo:
                    // The unchecked byte cast wraps a negative value instead of throwing, so -1
                    // becomes 255; the outer checked has no effect on that inner cast.
                    result = checked((unchecked((byte)(-BooleanAsInteger(ToBoolean(AValue))))));
                    break;
                case TSimpleType.stI32:
                    result = checked(-ToInt32(AValue));
                    break;
                case TSimpleType.stU32:
                    // Negating a uint promotes it to long, so this cannot overflow and yields a
                    // long, e.g. 4294967295 becomes -4294967295.
                    result = checked(-ToUInt32(AValue));
                    break;
                case TSimpleType.stI64:
                    result = checked(-ToInt64(AValue));
                    break;
                case TSimpleType.stU64:
                    // A ulong cannot be negated directly and its negation may not fit in a long,
                    // so it goes through decimal, e.g. 18446744073709551615 becomes a decimal
                    // -18446744073709551615.
                    result = checked(-(decimal)(ToUInt64(AValue)));
                    break;
                case TSimpleType.stDec:
                    result = -ToDecimal(AValue);
                    break;
                case TSimpleType.stDtm:
                case TSimpleType.stDbl:
                    double d = -ToDouble(AValue);
                    // NaN and infinity are reported as overflow rather than returned, so a date or
                    // double result is always a finite number.
                    if (Double.IsNaN(d) || Double.IsInfinity(d)) throw new OverflowException();
                    result = d;
                    break;
                case TSimpleType.stStr:
                    // Strings are negated through their numeric form, so a non-numeric string
                    // fails inside AsNumber.
                    result = -AsNumber(AValue);
                    break;
                case TSimpleType.stObj:
                    // Unlike Trunc and Round, an object without a negate method falls back to
                    // negating its numeric form.
                    if (!FindClassInvoke(AValue, new string[] { SR.GetResString(ref SR.rsInvokeNegateName) }, new object[] { AValue }, out result))
                        result = -AsNumber(AValue);
                    break;
                default:
                    result = default(object);
                    break;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        [System.Runtime.CompilerServices.SpecialName]
        public static object op_UnaryPlus([System.Runtime.InteropServices.In, Variant]object AValue) {
            object result;
            int flags;

            switch (FindSimpleType(AValue, out flags)) {
                case TSimpleType.stErr:
                    VarInvalidOpError(SR.GetResString(ref SR.rsPositiveEVariantError), flags);
                    result = Unassigned();
                    break;
                case TSimpleType.stEmp:
                    // As with negation, empty becomes a byte zero.
                    result = (byte)0;
                    break;
                case TSimpleType.stNul:
                    if (NullStrictOperations) {
                        VarInvalidNullOpError(SR.GetResString(ref SR.rsPositiveEVariantError));
                        result = Unassigned();
                    }
                    else result = Null();
                    break;
                case TSimpleType.stBoo:
                case TSimpleType.stI32:
                case TSimpleType.stU32:
                case TSimpleType.stI64:
                case TSimpleType.stU64:
                case TSimpleType.stDec:
                case TSimpleType.stDtm:
                case TSimpleType.stDbl:
                case TSimpleType.stStr:
                    // Unary plus neither converts nor normalizes, so a string stays a string.
                    result = AValue;
                    break;
                case TSimpleType.stObj:
                    if (!FindClassInvoke(AValue, new string[] { SR.GetResString(ref SR.rsInvokePositiveName) }, new object[] { AValue }, out result))
                        result = AValue;
                    break;
                default:
                    result = default(object);
                    break;
            }

            return result;
        }
    }
}
