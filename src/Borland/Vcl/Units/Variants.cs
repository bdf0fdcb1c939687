using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl.Units {

	/// <summary>
	/// Var type code constants, lookup tables indexed by those codes, and static entry points. Most
	/// methods forward to VariantHelper, while the type-class checks are computed locally from
	/// VarType.
	/// </summary>
	public sealed class Variants {

		public const  byte varEmpty = 0;
		public const  byte varNull = 1;
		public const  byte varSmallInt = 2;
		public const  byte varInteger = 3;
		public const  byte varSingle = 4;
		public const  byte varDouble = 5;
		public const  byte varCurrency = 6;
		public const  byte varDate = 7;
		public const  byte varString = 8;
		public const  byte varError = 10;
		public const  byte varBoolean = 11;
		public const  byte varObject = 12;
		public const  byte varDecimal = 14;
		public const  byte varShortInt = 16;
		public const  byte varByte = 17;
		public const  byte varWord = 18;
		public const  byte varLongWord = 19;
		public const  byte varInt64 = 20;
		public const  byte varUInt64 = 21;
		public const  byte varChar = 22;
		public const  byte varDateTime = 23;
		public const  byte varFirst = 0;
		public const  byte varLast = 23;
		public const  ushort varArray = 8192;
		/// <summary>
		/// The low 12 bits hold the base type code, and varArray (8192) is a flag above them. A
		/// code of 8195 has the varArray bit set, and 8195 &amp; varTypeMask = 3 (varInteger).
		/// </summary>
		public const  ushort varTypeMask = 4095;
		public const  sbyte varUndefined = -1;
		/// <summary>
		/// Same value as varString, so code 8 stands for both names.
		/// </summary>
		public const  byte varOleStr = 8;
		/// <summary>
		/// Same value as varObject, so the two names cannot be told apart by code.
		/// </summary>
		public const  byte varVariant = 12;

		/// <summary>
		/// 21 entries; an entry of -1 has no var type code. Entry 1 holds varVariant, which equals
		/// varObject (12).
		/// </summary>
		internal static readonly int[] VarTypeMap = new int[] {varEmpty, varVariant,  varNull, varBoolean, varChar, varShortInt, 
			varByte, varSmallInt, varWord, varInteger, varLongWord, varInt64, varUInt64, varSingle, varDouble, 
			varDecimal, varDateTime, -1, varString, -1, -1} ;
		/// <summary>
		/// Simple type for each var type code from 0 to varLast, so its length must stay varLast +
		/// 1 (24). The unnamed codes 9, 13 and 15 map to stErr, and so does varError. Narrow
		/// integers are widened before CoercionTable sees them: ShortInt and SmallInt become stI32,
		/// while Byte, Word and LongWord become stU32. So Byte with ShortInt gives U32. Currency is
		/// treated as stDec, Single as stDbl and Char as stStr. Both varDate and varDateTime become
		/// stDtm.
		/// </summary>
		internal static readonly TSimpleType[] SimpleTypeByVarType = new TSimpleType[] {TSimpleType.stEmp, TSimpleType.stNul, TSimpleType.stI32, TSimpleType.stI32, 
			TSimpleType.stDbl, TSimpleType.stDbl, TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stStr, 
			TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stBoo, TSimpleType.stObj, TSimpleType.stErr, 
			TSimpleType.stDec, TSimpleType.stErr, TSimpleType.stI32, TSimpleType.stU32, TSimpleType.stU32, 
			TSimpleType.stU32, TSimpleType.stI64, TSimpleType.stU64, TSimpleType.stStr, TSimpleType.stDtm} ;
		
		/// <summary>
		/// Result type for a pair of operands, indexed by their simple types in the order of row 1:
		/// Err, Emp, Nul, Boo, I32, U32, I64, U64, Dec, Dtm, Dbl, Str, Obj. Each pair gives the
		/// same result in either order. Err in either position always yields Err. Nul beats every
		/// other type, so any Null operand makes the result Null. Obj beats all remaining types,
		/// Dtm beats every number, and Dec beats Dbl. Mixing signed and unsigned widens to the
		/// unsigned side: I32 with U32 gives U32, and I64 with U32 gives U64. Emp and Str both
		/// yield the other operand's type, so an int with a string gives I32; only Str with Str or
		/// Emp stays Str.
		/// </summary>
		internal static readonly TSimpleType[,] CoercionTable = new TSimpleType[13, 13] {{TSimpleType.stErr, TSimpleType.stErr, 
			TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, 
			TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, TSimpleType.stErr, 
			TSimpleType.stErr}, {TSimpleType.stErr, TSimpleType.stEmp, TSimpleType.stNul, TSimpleType.stBoo, 
			TSimpleType.stI32, TSimpleType.stU32, TSimpleType.stI64, TSimpleType.stU64, TSimpleType.stDec, 
			TSimpleType.stDtm, TSimpleType.stDbl, TSimpleType.stStr, TSimpleType.stObj}, {TSimpleType.stErr, 
			TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, 
			TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, TSimpleType.stNul, 
			TSimpleType.stNul, TSimpleType.stNul}, {TSimpleType.stErr, TSimpleType.stBoo, TSimpleType.stNul, 
			TSimpleType.stBoo, TSimpleType.stI32, TSimpleType.stU32, TSimpleType.stI64, TSimpleType.stU64, 
			TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stDbl, TSimpleType.stBoo, TSimpleType.stObj}, 
			{TSimpleType.stErr, TSimpleType.stI32, TSimpleType.stNul, TSimpleType.stI32, TSimpleType.stI32, 
			TSimpleType.stU32, TSimpleType.stI64, TSimpleType.stU64, TSimpleType.stDec, TSimpleType.stDtm, 
			TSimpleType.stDbl, TSimpleType.stI32, TSimpleType.stObj}, {TSimpleType.stErr, TSimpleType.stU32, 
			TSimpleType.stNul, TSimpleType.stU32, TSimpleType.stU32, TSimpleType.stU32, TSimpleType.stU64, 
			TSimpleType.stU64, TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stDbl, TSimpleType.stU32, 
			TSimpleType.stObj}, {TSimpleType.stErr, TSimpleType.stI64, TSimpleType.stNul, TSimpleType.stI64, 
			TSimpleType.stI64, TSimpleType.stU64, TSimpleType.stI64, TSimpleType.stU64, TSimpleType.stDec, 
			TSimpleType.stDtm, TSimpleType.stDbl, TSimpleType.stI64, TSimpleType.stObj}, {TSimpleType.stErr, 
			TSimpleType.stU64, TSimpleType.stNul, TSimpleType.stU64, TSimpleType.stU64, TSimpleType.stU64, 
			TSimpleType.stU64, TSimpleType.stU64, TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stDbl, 
			TSimpleType.stU64, TSimpleType.stObj}, {TSimpleType.stErr, TSimpleType.stDec, TSimpleType.stNul, 
			TSimpleType.stDec, TSimpleType.stDec, TSimpleType.stDec, TSimpleType.stDec, TSimpleType.stDec, 
			TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stDec, TSimpleType.stDec, TSimpleType.stObj}, 
			{TSimpleType.stErr, TSimpleType.stDtm, TSimpleType.stNul, TSimpleType.stDtm, TSimpleType.stDtm, 
			TSimpleType.stDtm, TSimpleType.stDtm, TSimpleType.stDtm, TSimpleType.stDtm, TSimpleType.stDtm, 
			TSimpleType.stDtm, TSimpleType.stDtm, TSimpleType.stObj}, {TSimpleType.stErr, TSimpleType.stDbl, 
			TSimpleType.stNul, TSimpleType.stDbl, TSimpleType.stDbl, TSimpleType.stDbl, TSimpleType.stDbl, 
			TSimpleType.stDbl, TSimpleType.stDec, TSimpleType.stDtm, TSimpleType.stDbl, TSimpleType.stDbl, 
			TSimpleType.stObj}, {TSimpleType.stErr, TSimpleType.stStr, TSimpleType.stNul, TSimpleType.stBoo, 
			TSimpleType.stI32, TSimpleType.stU32, TSimpleType.stI64, TSimpleType.stU64, TSimpleType.stDec, 
			TSimpleType.stDtm, TSimpleType.stDbl, TSimpleType.stStr, TSimpleType.stObj}, {TSimpleType.stErr, 
			TSimpleType.stObj, TSimpleType.stNul, TSimpleType.stObj, TSimpleType.stObj, TSimpleType.stObj, 
			TSimpleType.stObj, TSimpleType.stObj, TSimpleType.stObj, TSimpleType.stObj, TSimpleType.stObj, 
			TSimpleType.stObj, TSimpleType.stObj}} ; 
		
		/// <summary>
		/// Runtime type for each code from 0 to varLast, indexed the same way as
		/// SimpleTypeByVarType. Null marks the codes with no runtime type: varEmpty and the unnamed
		/// 9, 13 and 15. varNull maps to DBNull and varError to Exception. varDate maps to
		/// TDateTime and varDateTime to DateTime, so the two date codes keep distinct runtime types
		/// even though both count as stDtm.
		/// </summary>
		internal static readonly System.Type[] SystemTypeByVarType = new System.Type[] {
			null, typeof(DBNull), typeof(short), typeof(int), typeof(float), typeof(double), 
			typeof(Currency), typeof(TDateTime), typeof(string), null, typeof(Exception), 
			typeof(bool), typeof(object), null, typeof(decimal), null, typeof(sbyte), 
			typeof(byte), typeof(ushort), typeof(uint), typeof(long), typeof(ulong), 
			typeof(char), typeof(DateTime)}; // Types

		/// <summary>
		/// Readable name for each code from 0 to varLast. The unnamed codes 9, 13 and 15 use fixed
		/// literals instead of resource lookups. Every slot must stay filled so that each index
		/// keeps matching its code.
		/// </summary>
		internal static readonly string[] VarTypeNames = new string[] {
			Strings.ResourceStrings.ResolveString(657008), Strings.ResourceStrings.ResolveString(657022), 
			Strings.ResourceStrings.ResolveString(657034), Strings.ResourceStrings.ResolveString(657054), 
			Strings.ResourceStrings.ResolveString(657072), Strings.ResourceStrings.ResolveString(657088), 
			Strings.ResourceStrings.ResolveString(657104), Strings.ResourceStrings.ResolveString(657124), 
			Strings.ResourceStrings.ResolveString(657146), "Dispatch", 
			Strings.ResourceStrings.ResolveString(657162), Strings.ResourceStrings.ResolveString(657176), 
			Strings.ResourceStrings.ResolveString(657194), "Unknown", 
			Strings.ResourceStrings.ResolveString(657210), "Undefined", 
			Strings.ResourceStrings.ResolveString(657228), Strings.ResourceStrings.ResolveString(657248), 
			Strings.ResourceStrings.ResolveString(657260), Strings.ResourceStrings.ResolveString(657272), 
			Strings.ResourceStrings.ResolveString(657292), Strings.ResourceStrings.ResolveString(657306), 
			Strings.ResourceStrings.ResolveString(657322), Strings.ResourceStrings.ResolveString(657334)} ; // VarTypeAsText

		/// <summary>
		/// Because the class has an explicit static constructor, every table above is built on
		/// first use of the class, including the resource lookups in VarTypeNames. This happens
		/// before Initialize runs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Variants()
		{
			Initialize();
		} // Variants
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int VarType([In][Variant] object AValue)
		{
			// The helper's result is cast to int so it compares directly with the byte and ushort
			// constants.
			return VariantHelper.VarType(AValue);
		} // VarType
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarIsType([In][Variant] object AValue, [In] int AVarType)
		{
			// Compares the full code exactly, so a code carrying the varArray flag matches only an
			// AVarType with the same flag.
			return VarType(AValue) == AVarType;
		} // VarIsType

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarIsType([In][Variant] object AValue, [In] params int[] AVarTypes)
		{
		    bool Result = false;
			int LType = VarType(AValue);
			// LLen is the last index, or -1 for a null or empty list; in that case the loop is
			// skipped and the result is false. The loop stops at the first match.
			int LLen = (AVarTypes != null ? AVarTypes.Length : 0) - 1;
			int I = 0;
            if (LLen >= I)
			{
                do
				{
					if (LType == AVarTypes[I])
					{
						Result = true;
						break;
					}
                    I++;
                } while (I != LLen + 1);

			}
		    return Result;
		} // VarIsType
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string VarTypeAsText([In][Variant] object AValue)
		{
			return VariantHelper.VarTypeAsText(AValue);
		} // VarTypeAsText
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string VarTypeAsText([In] int AVarType)
		{
			return VariantHelper.VarTypeAsText(AVarType);
		} // VarTypeAsText
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarIsEmpty([In][Variant] object AValue)
		{
			return VariantHelper.IsEmpty(AValue);
		} // VarIsEmpty
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void VarCheckEmpty([In][Variant] object AValue)
		{
			if (VariantHelper.IsEmpty(AValue))
				VariantHelper.VarIsEmptyError();
		} // VarCheckEmpty
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarIsNull([In][Variant] object AValue)
		{
			return VariantHelper.IsNull(AValue);
		} // VarIsNull
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarIsClear([In][Variant] object AValue)
		{
			return VariantHelper.IsClear(AValue);
		} // VarIsClear
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarIsOrdinal([In][Variant] object AValue)
		{
			var result = VarType(AValue);
		    // True for SmallInt and Integer (2, 3), Boolean (11) and ShortInt through UInt64 (16
		    // to 21). varChar (22) and all float, date and string codes are excluded. Any code
		    // with bits above varTypeMask also falls outside these ranges.
		    return result >= varSmallInt && result < varSingle || result == varBoolean ||
		           result >= varShortInt && result < varChar;
		} // VarIsOrdinal
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarIsFloat([In][Variant] object AValue)
		{
			var result = VarType(AValue);
		    // Covers Single, Double and Currency (4 to 6) plus Decimal (14); the range stops
		    // before varDate (7).
		    return result >= varSingle && result < varDate || result == varDecimal;
		} // VarIsFloat
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarIsNumeric([In][Variant] object AValue)
		{
			var result = VarType(AValue);
		    // The ordinal set plus Single, Double, Currency and Decimal. Boolean counts as
		    // numeric, while varDate and varChar do not.
		    return result >= varSmallInt && result < varDate || result == varBoolean || 
		           result == varDecimal || result >= varShortInt && result < varChar;
		} // VarIsNumeric
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarIsStr([In][Variant] object AValue)
		{
            // varOleStr shares code 8 with varString, so it matches as well. varChar also counts
            // as a string here.
            switch (VarType(AValue))
            {
                case varString:
                case varChar:
                    return true;
            }
            return false;
		} // VarIsStr
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object VarAsType([In][Variant] object AValue, [In] int AVarType)
		{
			return VariantHelper.CopyAsVarType(AValue, AVarType);
		} // VarAsType
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object VarAsType([In][Variant] object AValue, [In] System.Type ASystemType)
		{
			return VariantHelper.CopyAsSystemType(AValue, ASystemType, true);
		} // VarAsType
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string VarToStr([In][Variant] object AValue)
		{
			return VariantHelper.ToStr(AValue, VariantHelper.NullAsStringValue);
		} // VarToStr
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string VarToStrDef([In][Variant] object AValue, [In] string ANullString)
		{
			// Differs from VarToStr only in the fallback string passed to ToStr.
			return VariantHelper.ToStr(AValue, ANullString);
		} // VarToStrDef
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string VarToWideStr([In][Variant] object AValue)
		{
			// Makes the same call as VarToStr; both produce a .NET string.
			return VariantHelper.ToStr(AValue, VariantHelper.NullAsStringValue);
		} // VarToWideStr
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string VarToWideStrDef([In][Variant] object AValue, [In] string ANullString)
		{
			return VariantHelper.ToStr(AValue, ANullString);
		} // VarToWideStrDef
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarInRange([In][Variant] object AValue, [In][Variant] object AMin, [In][Variant] object AMax)
		{
			return VariantHelper.InRange(AValue, AMin, AMax);
		} // VarInRange
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object VarEnsureRange([In][Variant] object AValue, [In][Variant] object AMin, [In][Variant] object AMax)
		{
			return VariantHelper.EnsureRange(AValue, AMin, AMax);
		} // VarEnsureRange
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarSameValue([In][Variant] object ALeft, [In][Variant] object ARight)
		{
		    return VariantHelper.SameValue(ALeft, ARight);
		} // VarSameValue
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static TVariantRelationship VarCompareValue([In][Variant] object ALeft, [In][Variant] object ARight)
		{
		    return VariantHelper.CompareValue(ALeft, ARight);
		} // VarCompareValue
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarIsArray([In][Variant] object AValue)
		{
			return VariantHelper.IsArray(AValue);
		} // VarIsArray
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int VarArrayElementsType([In][Variant] object AValue)
		{
			return VariantHelper.ArrayElementsType(AValue);
		} // VarArrayElementsType
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarArrayElementsIsType([In][Variant] object AValue, int AVarType)
		{
			int LType;
		    // The element type is compared only when the helper reports success; otherwise the
		    // result is false.
		    return VariantHelper.ArrayElementsType(AValue, out LType) && (LType == AVarType);

		} // VarArrayElementsIsType
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarArrayElementsIsType([In][Variant] object AValue, [In] params int[] AVarTypes)
		{
		    bool Result = false;
			// Unlike the single-code overload, this compares the code from VarArrayElementsType
			// directly, with no success flag from the helper.
			var LElementType = VarArrayElementsType(AValue);
			// Same bounds rule as VarIsType: a null or empty list gives false.
			int LLen = (AVarTypes != null ? AVarTypes.Length : 0) - 1;
			int I = 0;
            if (LLen >= I)
			{
                do
				{
					if (LElementType == AVarTypes[I])
					{
						Result = true;
						break;
					}
                    I++;
                } while (I != LLen + 1);

			}
		    return Result;
		} // VarArrayElementsIsType
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object VarArrayCreate([In] int[] ABounds, int AVarType)
		{
			return VariantHelper.ArrayCreate(ABounds, AVarType);
		} // VarArrayCreate
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object VarArrayCreate([In] int[] ABounds, System.Type ASystemType)
		{
			return VariantHelper.ArrayCreate(ABounds, ASystemType);
		} // VarArrayCreate
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object VarArrayOf([In] params object[] AValues)
		{
			return VariantHelper.ArrayOf(AValues);
		} // VarArrayOf
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int VarArrayDimCount([In][Variant] object AValue)
		{
			return VariantHelper.ArrayDimCount(AValue);
		} // VarArrayDimCount
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int VarArrayLowBound([In][Variant] object AValue, int ADim)
		{
			return VariantHelper.ArrayLowBound(AValue, ADim);
		} // VarArrayLowBound
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int VarArrayHighBound([In][Variant] object AValue, int ADim)
		{
			return VariantHelper.ArrayHighBound(AValue, ADim);
		} // VarArrayHighBound
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object VarArrayGet([In][Variant] object AValue, [In] params int[] AIndices)
		{
			return VariantHelper.ArrayGetElement(AValue, AIndices);
		} // VarArrayGet
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void VarArrayPut([Variant] ref object AValue, [In][Variant] object AData, [In] params int[] AIndices)
		{
			// AValue is passed on by value, so the caller's variable holds the same reference
			// after the call.
			VariantHelper.ArrayPutElement(AValue, AData, AIndices);
		} // VarArrayPut
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarIsError([In][Variant] object AValue)
		{
			return VariantHelper.IsError(AValue);
		} // VarIsError
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarIsError([In][Variant] object AValue, [Out] out int AResult)
		{
			return VariantHelper.IsError(AValue, out AResult);
		} // VarIsError
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool VarIsError([In][Variant] object AValue, [Out] out Exception AException)
		{
			return VariantHelper.IsError(AValue, out AException);
		} // VarIsError
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object VarFromErrorCode([In] int AResult)
		{
			return VariantHelper.FromErrorCode(AResult);
		} // VarFromErrorCode
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object VarFromException([In] Exception AException)
		{
			return VariantHelper.FromException(AException);
		} // VarFromException
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Exception VarToException([In][Variant] object AValue)
		{
			return VariantHelper.ToException(AValue);
		} // VarToException
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object VarAsError([In] int AResult)
		{
			// Alias of VarFromErrorCode.
			return VarFromErrorCode(AResult);
		} // VarAsError
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object Unassigned()
		{
			return VariantHelper.Unassigned();
		} // Unassigned
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object Null()
		{
			return VariantHelper.Null();
		} // Null
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void VarClear([Variant] ref object AValue)
		{
			VariantHelper.Clear(ref AValue);
		} // VarClear
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object VarCopy([In][Variant] object AValue)
		{
			return VariantHelper.Copy(AValue);
		} // VarCopy
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void VarCast([Variant] ref object Destination, [In][Variant] object Source, [In] int AVarType)
		{
			// The previous content of Destination is never read; it is only replaced by a
			// converted copy of Source.
			Destination = VariantHelper.CopyAsVarType(Source, AVarType);
		} // VarCast
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int RegisterCustomVariantType([In] [TAliasType(typeof(ComponentClassType))] ComponentClassType AClass)
		{
			// Registers the class through its TObjectHelper.ClassInfo result rather than through
			// the class reference itself.
			return VariantHelper.RegisterCustomVariantType(TObjectHelper.ClassInfo(AClass));
		} // RegisterCustomVariantType

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int RegisterCustomVariantType([In] System.Type ASystemType)
		{
			return VariantHelper.RegisterCustomVariantType(ASystemType);
		} // RegisterCustomVariantType
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool FindCustomVariantType([In] string AClassName, [Variant][Out] out object ACustomVariant)
		{
			return VariantHelper.FindCustomVariantType(AClassName, out ACustomVariant);
		} // FindCustomVariantType
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Initialize()
		{
		} // Initialize
	} // Variants

} // Borland.Vcl.Units
