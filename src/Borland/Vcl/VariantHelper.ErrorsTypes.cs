using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	using DelphiSystem = Borland.Delphi.Units.System;

	public partial class VariantHelper : TClassHelperBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarInvalidOpError([In] int ASourceType)
		{
			throw EVariantError.CreateFmt(EVariantInvalidOpError.EVariantInvalidOpErrorMetaclass.Instance97,
				DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(7162)),
				new object[] { VarTypeAsText(ASourceType) });
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarInvalidOpError([In] int ASourceType, [In] int ADestType)
		{
			throw EVariantError.CreateFmt(EVariantInvalidOpError.EVariantInvalidOpErrorMetaclass.Instance97,
				DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(7248)),
				new object[] { VarTypeAsText(ASourceType), VarTypeAsText(ADestType) });
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarInvalidOpError([In] string AOperation, [In] int
			 ASourceType)
		{
			throw EVariantError.CreateFmt(EVariantInvalidOpError.EVariantInvalidOpErrorMetaclass.Instance97,
				DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(7334)),
				new object[] { AOperation, VarTypeAsText(ASourceType) });
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarInvalidOpError([In] string AOperation, [In] int
			 ASourceType, [In] int ADestType)
		{
			throw EVariantError.CreateFmt(EVariantInvalidOpError.EVariantInvalidOpErrorMetaclass.Instance97,
				DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(7422)),
				new object[] { AOperation, VarTypeAsText(ASourceType), VarTypeAsText(ADestType) });
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarInvalidNullOpError([In] string AOperation)
		{
			throw EVariantError.CreateFmt(EVariantInvalidNullOpError.EVariantInvalidNullOpErrorMetaclass.Instance98,
				DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(7510)),
				new object[] { AOperation });
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarInvalidInvokeError([In] string AMethod, [In] int
			 ASourceType)
		{
			throw EVariantError.CreateFmt(EVariantInvalidInvokeError.InvalidInvokeErrorFactory.SharedInstance,
				DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(7590)),
				new object[] { AMethod, VarTypeAsText(ASourceType) });
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarInvalidInvokeError([In] string AMethod, [In] int
			 ASourceType, [In] int ADestType)
		{
			throw EVariantError.CreateFmt(EVariantInvalidInvokeError.InvalidInvokeErrorFactory.SharedInstance,
				DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(7678)),
				new object[] { AMethod, VarTypeAsText(ASourceType), VarTypeAsText(ADestType) });
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarInvalidArgError()
		{
			throw new EVariantInvalidArgError(DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(7766)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarInvalidVarTypeError([In] int ASourceType)
		{
			// Passes the raw number rather than VarTypeAsText, because VarTypeAsText raises this
			// same error for a code it cannot name.
			throw EVariantError.CreateFmt(EVariantInvalidVarTypeError.InvalidVarTypeErrorFactory.SharedInstance,
				DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(7834)),
				new object[] { ASourceType });
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarTypeCastError()
		{
			throw new EVariantTypeCastError(DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(7924)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarTypeCastError([In] int ASourceType)
		{
			throw EVariantError.CreateFmt(EVariantTypeCastError.EVariantTypeCastErrorMetaclass.Instance100,
				DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(8000)),
				new object[] { VarTypeAsText(ASourceType) });
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarTypeCastError([In] int ASourceType, [In] int
			 ADestType)
		{
			throw EVariantError.CreateFmt(EVariantTypeCastError.EVariantTypeCastErrorMetaclass.Instance100,
				DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(8082)),
				new object[] { VarTypeAsText(ASourceType), VarTypeAsText(ADestType) });
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarTypeNullCastError([In] int ASourceType)
		{
			throw EVariantError.CreateFmt(EVariantTypeNullCastError.TypeNullCastErrorFactory.SharedInstance,
				DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(8164)),
				new object[] { VarTypeAsText(ASourceType), VarTypeAsText(1) });
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarTypeCastOverflowError([In] int ASourceType)
		{
			throw EVariantError.CreateFmt(EVariantTypeCastOverflowError.EVariantTypeCastOverflowErrorMetaclass.Instance101,
				DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(8246)),
				new object[] { VarTypeAsText(ASourceType) });
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarTypeCastOverflowError([In] int ASourceType, [In
			] int ADestType)
		{
			throw EVariantError.CreateFmt(EVariantTypeCastOverflowError.EVariantTypeCastOverflowErrorMetaclass.Instance101,
				DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(8340)),
				new object[] { VarTypeAsText(ASourceType), VarTypeAsText(ADestType) });
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarIsEmptyError()
		{
			throw new EVariantIsEmptyError(DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(8434)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarNotAnArrayError()
		{
			throw new EVariantNotAnArrayError(DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(8502)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarIsAnArrayError()
		{
			throw new EVariantIsAnArrayError(DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(8570)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarArrayCreateIllegalBoundsError()
		{
			throw new EVariantArrayCreateError(DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(8638)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarArrayInvalidDimError(int Dim)
		{
			throw EVariantError.CreateFmt(EVariantArrayInvalidDim.ArrayInvalidDimFactory.SharedInstance8,
				DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(8758)),
				new object[] { Dim });
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarTooManyCustomTypesError()
		{
			throw new EVariantTooManyCustomTypes(DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(8850)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void VarDivideByZeroError()
		{
			// Raised as the framework DivideByZeroException, so handlers that catch only
			// EVariantError do not see it.
			throw new DivideByZeroException(DelphiSystem.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(8948)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void UnhandledConversionException(Exception E, [In] int OldType
			, [In] int NewType)
		{
			// Only a true result replaces E with a type-cast error naming both codes. Otherwise
			// this method raises nothing itself.
			if (HandleExceptionTranslation(E, OldType, NewType))
			{
				VarTypeCastError(OldType, NewType);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void UnhandledOperationException(Exception E, [In] string AOperation
			, [In][Variant] object ALeft, [In][Variant] object ARight)
		{
			// VarType is evaluated again for the message. The error names the operation and both
			// operand codes.
			if (HandleExceptionTranslation(E, VarType(ALeft), VarType(ARight)))
			{
				VarInvalidOpError(AOperation, VarType(ALeft), VarType(ARight));
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void UnhandledOperationException(Exception E, [In] string AOperation
			, [In][Variant] object AValue)
		{
			if (HandleExceptionTranslation(E, VarType(AValue)))
			{
				VarInvalidOpError(AOperation, VarType(AValue));
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void UnhandledInvokeException(Exception E, [In] string AMethod
			, [In][Variant] object ALeft, [In][Variant] object ARight)
		{
			if (HandleExceptionTranslation(E, VarType(ALeft), VarType(ARight)))
			{
				VarInvalidInvokeError(AMethod, VarType(ALeft), VarType(ARight));
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void UnhandledInvokeException(Exception E, [In] string AMethod
			, [In][Variant] object AValue)
		{
			if (HandleExceptionTranslation(E, VarType(AValue)))
			{
				VarInvalidInvokeError(AMethod, VarType(AValue));
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static int RegisterCustomVariantType([In] Type ASystemType)
		{
			int Result;
			bool WriteLocked;
			// BeginWrite can fail. In that case nothing is registered and -1 is returned instead
			// of a type code. The code handed out is always the slot index plus 256.
			WriteLocked = CustomTypesLock.BeginWrite();
			if (WriteLocked)
			{
				try
				{
					// Registering a type that is already present is not an error. The first
					// matching slot's code comes back, and CachedOrdinal stays unchanged.
					for (int I = 0, _to = CachedOrdinal; I <= _to; I++)
					{
						if ((CustomTypes[I].Equals(ASystemType)))
						{
							Result = (I + 256);
							return Result;
						}
					}
					Result = CachedOrdinal + 1;
					// Slot 3839 is the last one allowed, so the highest custom code is 3839 + 256
					// = 4095. VarTooManyCustomTypesError throws, so the lines below never run past
					// that limit.
					if (Result > 3839)
					{
						VarTooManyCustomTypesError();
					}
					if (Result >= (CustomTypes != null ? CustomTypes.Length : 0))
					{
						// The table grows to the next multiple of 15 above the new slot. For
						// example, slot 15 gives (15 / 15 + 1) * 15 = 30 entries and slot 0 gives
						// 15. A null table counts as length 0.
						Array.Resize(ref CustomTypes,((Result) / 15 + 1) * 15);
					}
					CustomTypes[Result] = ASystemType;
					CachedOrdinal = Result;
					Result += 256;
				}

				finally
				{
					CustomTypesLock.EndWrite();
				}
			}
			else
			{
				Result = -1;
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static bool FindCustomVariantType([In] string AClassName, [Variant]out object ACustomVariant)
		{
			bool Result;
			ConstructorInfo LInfo;
			ACustomVariant = Unassigned();
			CustomTypesLock.BeginRead();
			try
			{
				for (int I = 0, _to = CachedOrdinal; I <= _to; I++)
				{
					if ((DelphiSystem.CompareStrings(TObjectHelper.ClassName(DelphiSystem.GetClassInfo(CustomTypes[I].TypeHandle)), AClassName) == 0))
					{
						// Only a parameterless constructor is used. If there is none,
						// ACustomVariant stays null and the method returns false even though the
						// class name matched.
						LInfo = CustomTypes[I].GetConstructor(new Type[0] {});
						if (LInfo != null)
						{
							ACustomVariant = LInfo.Invoke((new object[0] {}));
						}
						// Only the first registration whose class name compares equal is
						// considered.
						break;
					}
				}
			}
			finally
			{
				CustomTypesLock.EndRead();
			}
			Result = ACustomVariant != null;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static int VarType([In][Variant] object AValue)
		{
			int Result;
			Result=VarTypeOfObject(AValue);
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static int VarType([In] Type ASystemType)
		{
			int Result;
			if ((ASystemType == null))
			{
				Result = 0;
			}
			else
			{
				Result = Variants.VarTypeMap[(int)(Type.GetTypeCode(ASystemType))];
				// Code 12 is the fallback from VarTypeMap. It is refined below; if no branch
				// matches, it stays 12.
				if (Result == 12)
				{
					if (ASystemType.Equals(typeof(Currency)))
					{
						Result = 6;
					}
					else if (ASystemType.Equals(typeof(TDateTime)))
					{
						Result = 7;
					}
					else if (ASystemType.IsArray)
					{
						// 8 | 4 is 12, so this is the array flag over code 12. It stays the result
						// when the element type is itself an array or is not available.
						Result = 8192|8|4;
						if (ASystemType.HasElementType)
						{
							var LElementType=ASystemType.GetElementType();
							if (!LElementType.IsArray)
							{
								// Recurses on the element type. For example, a one-level array of
								// a type mapped to code 6 yields 8192 | 6.
								Result = 8192 | VarType(ASystemType.GetElementType());
							}
						}
					}
					else
					{
						CustomTypesLock.BeginRead();
						try
						{
							for (int I = 0, _to = CachedOrdinal; I <= _to; I++)
							{
								// An exact registration is checked in a full pass before the
								// second loop runs. Returning from inside try still runs finally,
								// so the read lock is released.
								if (CustomTypes[I].Equals(ASystemType))
								{
									Result = (I + 256);
									return Result;
								}
							}
							for (int I = 0, _to = CachedOrdinal; I <= _to; I++)
							{
								if (CustomTypes[I].IsAssignableFrom(ASystemType))
								{
									Result = (I + 256);
									return Result;
								}
							}
						}
						finally
						{
							CustomTypesLock.EndRead();
						}
					}
				}
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static int VarTypeOfObject([In] object AObject)
		{
			int Result;
			if ((AObject == null))
			{
				Result = 0;
			}
			else
			{
				Result = VarType(AObject.GetType());
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static string VarTypeAsText([In][Variant] object AValue)
		{
			string Result;
			int LValue;
			LValue = VarType(AValue);
			// The XOR strips the array flag, so the element type is named inside the array format
			// string.
			if ((LValue & 8192) != 0)
			{
				Result = SysUtils.Format(Strings.ResourceStrings.ResolveString(9014), new object[] { VarTypeAsText(LValue ^ 8192) });
			}
			else if (LValue == 12)
			{
				// Code 12 says only "object", so the value's actual class name is used instead.
				Result = TObjectHelper.ClassName(DelphiSystem.GetObjectClassInfo(AValue));
			}
			else
			{
				Result = VarTypeAsText(LValue);
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static string VarTypeAsText([In] int AVarType)
		{
			// Starts as null so Result is definitely assigned on the path that calls
			// VarInvalidVarTypeError, which always throws.
			string Result = null;
			Type LType;
			if ((AVarType & 8192) != 0)
			{
				Result = SysUtils.Format(Strings.ResourceStrings.ResolveString(9040), new object[] { VarTypeAsText(AVarType ^ 8192) });
			}
			else if ((AVarType >= 0) && (AVarType <= 23))
			{
				Result = Variants.VarTypeNames[AVarType];
			}
			else
			{
				// Codes above 23 without the array flag must be registered custom types.
				// VarTypeToSystemType throws for unknown ones before the null check is reached.
				LType = VarTypeToSystemType(AVarType);
				if (LType != null)
				{
					Result = TObjectHelper.ClassName(DelphiSystem.GetClassInfo(LType.TypeHandle));
				}
				else
				{
					VarInvalidVarTypeError(AVarType);
				}
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static System.Type VarTypeToSystemType([In] int AVarType)
		{
			System.Type Result = null;
			if ((AVarType >= 0) && (AVarType <= 23))
			{
				Result = Variants.SystemTypeByVarType[AVarType];
			}
			else if ((AVarType & 8192) != 0)
			{
				VarIsAnArrayError();
			}
			else
			{
				CustomTypesLock.BeginRead();
				try
				{
					// Custom codes start at 256. Codes 24 to 255 give a negative index and are
					// rejected the same way as codes past CachedOrdinal. The finally block
					// releases the read lock even when that error is thrown.
					int LIndex = AVarType - 256;
					if ((LIndex < 0) || (LIndex > CachedOrdinal))
					{
						VarInvalidVarTypeError(AVarType);
					}
					Result = CustomTypes[LIndex];
				}
				finally
				{
					CustomTypesLock.EndRead();
				}
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		[return: Variant]
		public static object Unassigned()
		{
			object Result;
			// Casting null to DBNull still yields null. Unassigned is therefore plain null, which
			// is distinct from Null() returning Convert.DBNull.
			Result = null;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		[return: Variant]
		public static object Null()
		{
			object Result;
			Result = Convert.DBNull;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static bool IsEmpty([In][Variant] object AValue)
		{
			bool Result;
			// Only null counts as empty. A DBNull value is not empty.
			Result = AValue == null;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static bool IsNull([In][Variant] object AValue)
		{
			bool Result;
			Result = (AValue is DBNull);
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static bool IsClear([In][Variant] object AValue)
		{
			bool Result;
			int LType;
			switch (FindSimpleType(AValue, out LType)) 
			{case TSimpleType.stEmp:
				Result = true;
				break;
			case TSimpleType.stObj:
				// An object value decides through its own IsClear or IsEmpty method. If no such
				// method is invoked, it counts as not clear.
				if (!FindObjectInvoke(AValue, new string [] {"IsClear", "IsEmpty"}, new object [] {}, out Result))
				{
					Result = false;
				}
				break;
			default:
				Result = false;
				break;
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		public static void Clear([Variant]ref object AValue)
		{
			AValue = Unassigned();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		[return: Variant]
		public static object Copy([In][Variant] object AValue)
		{
			object Result;
			if (AValue == null)
			{
				Result = Unassigned();
			}
			else if ((AValue is ValueType))
			{
				// A boxed value type is returned as the same reference instead of being re-boxed.
				Result = AValue;
			}
			else if ((AValue is ICloneable))
			{
				// Checked after ValueType, so structs implementing ICloneable never reach Clone.
				Result = ((ICloneable)(AValue)).Clone();
			}
			else
			{
				VarInvalidOpError(Strings.ResourceStrings.ResolveString(9110), VarType(AValue));
				// VarInvalidOpError always throws; this assignment only satisfies definite
				// assignment.
				Result = Unassigned();
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(38u)]
		[return: Variant]
		public static object CopyAsVarType([In][Variant] object AValue, [In] int
			 AVarType)
		{
			object Result;
			// VarTypeToSystemType rejects array codes and unregistered custom codes before any
			// copying starts.
			Result = CopyAsSystemType(AValue, VarTypeToSystemType(AVarType), true);
			return Result;
		}
	}

}
