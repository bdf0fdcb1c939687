using Borland.Delphi;
using Borland.Delphi.Units;
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Borland.Vcl.Units
{
    public sealed class TypInfo
    {
        //-------------------------------------------------------------------------
        public const TTypeKinds tkAny = (TTypeKinds)262143u;
        public const TTypeKinds tkMethods = TTypeKinds.tkMethod;
        public const TTypeKinds tkProperties = (TTypeKinds)261886u;

        public static string DotSep;

        public static string[] BooleanIdents;

        //-------------------------------------------------------------------------
        internal static Hashtable propInfoCache;
        internal static Hashtable typeKindCache;
        internal static Hashtable builtinTypeNames;
        internal static readonly int[] boolOrdValues;

        //-------------------------------------------------------------------------
        public static IProxyTypInfoSupport ProxyTypInfoSupport;

        //-------------------------------------------------------------------------
        static TypInfo()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TypInfo).TypeHandle);
            DotSep = ".";
            BooleanIdents = new string[] { "", "" };
            ProxyTypInfoSupport = null;
            // Boolean ordinals map false to 0 and true to -1.
            boolOrdValues = new int[] { 0, -1 };
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysConst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RTLConsts).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
            // The other RTL units are initialized before the builtin names and caches are built.
            InitBuiltinNames();
        }

        //-------------------------------------------------------------------------
        internal static string GetTypeName(Type ATypeInfo)
        {
            if (ATypeInfo == null)
            {return "";}

            // By-ref and array types are named after their element type.
            if (ATypeInfo.IsByRef || ATypeInfo.IsArray)
            {
                ATypeInfo = ATypeInfo.GetElementType();
            }

            // The short names in builtinTypeNames take precedence over the class-info name.
            object cached = builtinTypeNames[ATypeInfo];

            string result;

            if (cached != null)
            {
                result = cached as string;
            }
            else
            {
                result = TObjectHelper.ClassName(Borland.Delphi.Units.System.GetClassInfo(ATypeInfo.TypeHandle));
            }
            if (ATypeInfo.IsByRef && StrUtils.EndsStr("&", result))
            {
                result = Borland.Delphi.Units.System.CopyStringPart(result, 1, result.Length - 1);
            }
            if (ATypeInfo.IsArray || (ATypeInfo.IsByRef && ATypeInfo.HasElementType && ATypeInfo.GetElementType().IsArray))
            {
                // A trailing "[]" is removed so that array element types keep their plain name.
                if (StrUtils.EndsStr("[]", result))
                {
                    result = Borland.Delphi.Units.System.CopyStringPart(result, 1, result.Length - 2);
                }
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static void ClearTypeInfoCache()
        {
            // Both caches are replaced rather than cleared, so a reader that still holds an old
            // table keeps a consistent view.
            propInfoCache = new Hashtable();
            typeKindCache = new Hashtable();
        }

        //-------------------------------------------------------------------------
        internal static void RaiseRangeError()
        {
            throw new ERangeError(Borland.Delphi.Units.System.LoadResStringForType(typeof(SysConst), "837"));
        }

        //-------------------------------------------------------------------------
        internal static void RaisePropertyNotFound(string APropName)
        {
            throw EPropertyError.CreateFmt(EPropertyError.EPropertyErrorMetaclass.SharedInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), "721"), new object[] { APropName });
        }

        //-------------------------------------------------------------------------
        internal static void RaisePropertyConvertError(string APropName)
        {
            throw EPropertyError.CreateFmt(EPropertyConvertError.EPropertyConvertErrorMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), "762"), new object[] { APropName });
        }

        //-------------------------------------------------------------------------
        internal static void RaiseEnumNameError(string AName)
        {
            // An empty name gets its own message, which uses a fixed phrase in place of the name.
            if (Borland.Delphi.Units.System.CompareStrings(AName, "") != 0)
            {
                throw EPropertyError.CreateFmt(EEnumerationError.EEnumerationErrorMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), "796"), new object[] { AName });
            }

            throw EPropertyError.CreateFmt(EEnumerationError.EEnumerationErrorMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), "802"), new object[] { "the empty string" });
        }

        //-------------------------------------------------------------------------
        internal static void RaiseEnumValueError(int Value)
        {
            throw EPropertyError.CreateFmt(EEnumerationError.EEnumerationErrorMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), "812"), new object[] { Value });
        }

        //-------------------------------------------------------------------------
        public static MemberInfo FindPropInfo(object AInstance, string APropName)
        {
            // A kind mask of zero accepts properties and events of any kind.
            MemberInfo result = GetPropInfo(AInstance, APropName, 0u);

            if (object.ReferenceEquals(result, null))
            {
                RaisePropertyNotFound(APropName);
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static MemberInfo FindPropInfo([TAliasType(typeof(ComponentClassType))] ComponentClassType AClass, string APropName)
        {
            MemberInfo result = GetPropInfo(AClass, APropName, 0u);

            if (object.ReferenceEquals(result, null))
            {
                RaisePropertyNotFound(APropName);
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static TTypeKind PropType(object AInstance, string APropName)
        {
            return KindOf(FindPropInfo(AInstance, APropName));
        }

        //-------------------------------------------------------------------------
        public static TTypeKind PropType([TAliasType(typeof(ComponentClassType))] ComponentClassType AClass, string APropName)
        {
            return KindOf(FindPropInfo(AClass, APropName));
        }

        //-------------------------------------------------------------------------
        public static bool PropIsType(object AInstance, string APropName, TTypeKind TypeKind)
        {
            return PropType(AInstance, APropName) == TypeKind;
        }

        //-------------------------------------------------------------------------
        public static bool PropIsType([TAliasType(typeof(ComponentClassType))] ComponentClassType AClass, string APropName, TTypeKind TypeKind)
        {
            return PropType(AClass, APropName) == TypeKind;
        }

        //-------------------------------------------------------------------------
        public static bool IsStoredProp(object AInstance, string APropName)
        {
            return IsStoredProp(AInstance, FindPropInfo(AInstance, APropName));
        }

        //-------------------------------------------------------------------------
        public static bool IsPublishedProp(object AInstance, string APropName)
        {
            return GetPropInfo(AInstance, APropName, 0u) != null;
        }

        //-------------------------------------------------------------------------
        public static bool IsPublishedProp([TAliasType(typeof(ComponentClassType))] ComponentClassType AClass, string APropName)
        {
            return GetPropInfo(AClass, APropName, 0u) != null;
        }

        //-------------------------------------------------------------------------
        public static int GetOrdProp(object AInstance, string APropName)
        {
            return GetOrdProp(AInstance, FindPropInfo(AInstance, APropName));
        }

        //-------------------------------------------------------------------------
        public static void SetOrdProp(object AInstance, string APropName, int Value)
        {
            SetOrdProp(AInstance, FindPropInfo(AInstance, APropName), Value);
        }

        //-------------------------------------------------------------------------
        public static object GetPropDefault(MemberInfo APropInfo)
        {
            Attribute AAttribute;

            if (FindAttribute(APropInfo, typeof(DefaultValueAttribute), out AAttribute))
            {
                return (AAttribute as DefaultValueAttribute).Value;
            }

            return null;
        }

        //-------------------------------------------------------------------------
        public static int GetOrdPropDefault(MemberInfo APropInfo)
        {
            object ADefault = GetPropDefault(APropInfo);

            if (ADefault != null)
            {
                // Convert.ToInt32 throws if the default value cannot be converted.
                return Convert.ToInt32(ADefault);
            }
            
            // int.MinValue means that the property has no DefaultValue attribute.
            return int.MinValue;
        }

        //-------------------------------------------------------------------------
        public static string GetEnumProp(object AInstance, string APropName)
        {
            return GetEnumProp(AInstance, FindPropInfo(AInstance, APropName));
        }

        //-------------------------------------------------------------------------
        public static void SetEnumProp(object AInstance, string APropName, string Value)
        {
            SetEnumProp(AInstance, FindPropInfo(AInstance, APropName), Value);
        }

        //-------------------------------------------------------------------------
        public static string GetSetProp(object AInstance, string APropName, [DefaultParameterValue(false)] bool Brackets)
        {
            return GetSetProp(AInstance, FindPropInfo(AInstance, APropName), Brackets);
        }

        //-------------------------------------------------------------------------
        public static void SetSetProp(object AInstance, string APropName, string Value)
        {
            SetSetProp(AInstance, FindPropInfo(AInstance, APropName), Value);
        }

        //-------------------------------------------------------------------------
        public static object GetObjectProp(object AInstance, string APropName, [DefaultParameterValue(null), TAliasType(typeof(ComponentClassType))] ComponentClassType MinClass)
        {
            return GetObjectProp(AInstance, FindPropInfo(AInstance, APropName), MinClass);
        }

        //-------------------------------------------------------------------------
        public static bool SetObjectProp(object AInstance, string APropName, object Value)
        {
            return SetObjectProp(AInstance, FindPropInfo(AInstance, APropName), Value, true);
        }

        //-------------------------------------------------------------------------
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType GetObjectPropClass(object AInstance, string APropName)
        {
            return GetObjectPropClass(FindPropInfo(AInstance, APropName));
        }

        //-------------------------------------------------------------------------
        public static string GetStrProp(object AInstance, string APropName)
        {
            return GetStrProp(AInstance, FindPropInfo(AInstance, APropName));
        }

        //-------------------------------------------------------------------------
        public static void SetStrProp(object AInstance, string APropName, string Value)
        {
            SetStrProp(AInstance, FindPropInfo(AInstance, APropName), Value);
        }

        //-------------------------------------------------------------------------
        public static string GetWideStrProp(object AInstance, string APropName)
        {
            return GetWideStrProp(AInstance, FindPropInfo(AInstance, APropName));
        }

        //-------------------------------------------------------------------------
        public static void SetWideStrProp(object AInstance, string APropName, string Value)
        {
            SetWideStrProp(AInstance, FindPropInfo(AInstance, APropName), Value);
        }

        //-------------------------------------------------------------------------
        public static Borland.Delphi.AnsiString GetAnsiStrProp(object AInstance, string APropName)
        {
            return GetAnsiStrProp(AInstance, FindPropInfo(AInstance, APropName));
        }

        //-------------------------------------------------------------------------
        public static void SetAnsiStrProp(object AInstance, string APropName, Borland.Delphi.AnsiString Value)
        {
            SetAnsiStrProp(AInstance, FindPropInfo(AInstance, APropName), Value);
        }

        //-------------------------------------------------------------------------
        [return: Extended]
        public static double GetFloatProp(object AInstance, string APropName)
        {
            return GetFloatProp(AInstance, FindPropInfo(AInstance, APropName));
        }

        //-------------------------------------------------------------------------
        public static void SetFloatProp(object AInstance, string APropName, [Extended] double Value)
        {
            SetFloatProp(AInstance, FindPropInfo(AInstance, APropName), Value);
        }

        //-------------------------------------------------------------------------
        [return: Variant]
        public static object GetVariantProp(object AInstance, string APropName)
        {
            return GetVariantProp(AInstance, FindPropInfo(AInstance, APropName));
        }

        //-------------------------------------------------------------------------
        public static void SetVariantProp(object AInstance, string APropName, [Variant] object Value)
        {
            SetVariantProp(AInstance, FindPropInfo(AInstance, APropName), Value);
        }

        //-------------------------------------------------------------------------
        public static TMethod GetMethodProp(object AInstance, string APropName)
        {
            return GetMethodProp(AInstance, FindPropInfo(AInstance, APropName));
        }

        //-------------------------------------------------------------------------
        public static void SetMethodProp(object AInstance, string APropName, TMethod Value)
        {
            SetMethodProp(AInstance, FindPropInfo(AInstance, APropName), Value);
        }

        //-------------------------------------------------------------------------
        public static TMethod GetMethodReference(object AInstance, string AMethodName)
        {
            // The method is looked up on the instance's class info. If no method has that name, a
            // method-not-found error is raised instead of returning an empty TMethod.
            MemberInfo AMethod = TObjectHelper.MethodAddress(Borland.Delphi.Units.System.GetObjectClassInfo(AInstance), AMethodName);

            if (object.ReferenceEquals(AMethod, null))
            {
                throw EPropertyError.CreateFmt(EMethodNotFoundError.EMethodNotFoundErrorMeta.EMethodNotFoundErrorInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), "920"), new object[] { AMethodName });
            }

            return new TMethod(AInstance, AMethod);
        }

        //-------------------------------------------------------------------------
        public static long GetInt64Prop(object AInstance, string APropName)
        {
            return GetInt64Prop(AInstance, FindPropInfo(AInstance, APropName));
        }

        //-------------------------------------------------------------------------
        public static void SetInt64Prop(object AInstance, string APropName, long Value)
        {
            SetInt64Prop(AInstance, FindPropInfo(AInstance, APropName), Value);
        }

        //-------------------------------------------------------------------------
        [return: IInterface]
        public static object GetInterfaceProp(object AInstance, string APropName)
        {
            return GetInterfaceProp(AInstance, FindPropInfo(AInstance, APropName));
        }

        //-------------------------------------------------------------------------
        public static void SetInterfaceProp(object AInstance, string APropName, [IInterface] object Value)
        {
            SetInterfaceProp(AInstance, FindPropInfo(AInstance, APropName), Value);
        }

        //-------------------------------------------------------------------------
        [return: Variant]
        public static object GetPropValue(object AInstance, string APropName)
        {
            return GetPropValue(AInstance, FindPropInfo(AInstance, APropName));
        }

        //-------------------------------------------------------------------------
        public static void SetPropValue(object AInstance, string APropName, [Variant] object Value)
        {
            SetPropValue(AInstance, FindPropInfo(AInstance, APropName), Value);
        }

        //-------------------------------------------------------------------------
        public static object GetEnumObject(Type ATypeInfo, int Value)
        {
            object result;

            try
            {
                if (ATypeInfo.Equals(typeof(bool)) || ATypeInfo.Equals(typeof(ByteBool)) || ATypeInfo.Equals(typeof(WordBool)) || ATypeInfo.Equals(typeof(LongBool)))
                {
                    // Every boolean flavour maps any nonzero value to true.
                    result = Value != 0;
                }
                else
                {
                    // Enum.ToObject accepts values that have no named member. Only a conversion
                    // failure is turned into an enumeration value error below.
                    result = Enum.ToObject(ATypeInfo, Value);
                }
            }
            catch (Exception)
            {
                result = null;
            }

            if (result == null)
            {
                RaiseEnumValueError(Value);
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static object GetEnumObject(Type ATypeInfo, string AName)
        {
            object result;

            if (ATypeInfo.Equals(typeof(bool)))
            {
                // Boolean names are parsed with StrToBool and a default of false.
                result = SysUtils.StrToBool(AName, false);
            }
            else if (ATypeInfo.Equals(typeof(ByteBool)))
            {
                // A true result for the sized boolean types is stored as -1, with all bits set.
                result = unchecked((ByteBool)(sbyte)(-(SysUtils.StrToBool(AName, false) ? 1 : 0)));
            }
            else if (ATypeInfo.Equals(typeof(WordBool)))
            {
                result = unchecked((WordBool)(short)(-(SysUtils.StrToBool(AName, false) ? 1 : 0)));
            }
            else if (ATypeInfo.Equals(typeof(LongBool)))
            {
                result = unchecked((LongBool)(-(SysUtils.StrToBool(AName, false) ? 1 : 0)));
            }
            else
            {
                result = Enum.Parse(ATypeInfo, AName);
            }

            if (result == null)
            {
                RaiseEnumNameError(AName);
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static TTypeData GetTypeData(Type ATypeInfo)
        {
            return TTypeInfoHelper.TypeData(ATypeInfo);
        }

        //-------------------------------------------------------------------------
        public static string GetEnumName(Type ATypeInfo, int Value)
        {
            return GetEnumObject(ATypeInfo, Value).ToString();
        }

        //-------------------------------------------------------------------------
        public static int GetEnumValue(Type ATypeInfo, string AName)
        {
            return Convert.ToInt32(GetEnumObject(ATypeInfo, AName));
        }

        //-------------------------------------------------------------------------
        public static string GetSetNames(Type ATypeInfo, int Value, bool Brackets)
        {
            int i;
            string Result = "";

            i = 0;

            // Bits are read from lowest to highest. Bit i is named through the enum value 1 << i.
            // For example, Value 5 gives the names for 1 and 4, joined by a comma with no space.
            if (Value != 0)
            {
                do
                {
                    if ((Value & 1) != 0)
                    {
                        if (Borland.Delphi.Units.System.CompareStrings(Result, "") != 0)
                        {
                            Result += ",";
                        }
                        Result += GetEnumName(ATypeInfo, 1 << i);
                    }
                    // The shift is unsigned, so a negative mask still reaches zero. A signed shift
                    // would keep refilling the sign bit and the loop would never end.
                    Value = (int)((uint)Value >> 1);
                    i++;
                }
                while (Value != 0);
            }

            // The brackets are added even when no bit is set, so an empty set comes out as "[]".
            if (Brackets)
            {
                Result = "[" + Result + "]";
            }

            return Result;
        }

        //-------------------------------------------------------------------------
        internal static object ParseSetNames(Type ATypeInfo, string Names)
        {
            // A null or empty Names string skips the loop and yields the enum value for 0, which
            // is the empty set.
            int length = Names != null ? Names.Length : 0;
            int pos = 1;
            int tokenLength;
            object value;
            object result;
            string name;
            int setValue = 0;

            // Positions are 1-based to match CopyStringPart. Tabs, spaces, commas and square
            // brackets all separate tokens, so "[x, y]" and "x,y" parse to the same mask.
            while (pos <= length)
            {
                char d = Names[pos - 1];

                if (d == '\t' || d == ' ' || d == ',' || d == '[' || d == ']')
                {
                    pos++;
                    continue;
                }

                tokenLength = 0;

                while (pos + tokenLength <= length)
                {
                    char p = Names[pos + tokenLength - 1];

                    if (p == '\t' || p == ' ' || p == ',' || p == '[' || p == ']')
                    {
                        break;
                    }
                    tokenLength++;
                }

                if (tokenLength != 0)
                {
                    name = Borland.Delphi.Units.System.CopyStringPart(Names, pos, tokenLength);
                    value = Enum.Parse(ATypeInfo, name);
                    if (value != null)
                    {
                        // Each element name contributes its whole enum value to the mask, not a
                        // bit index. Names that share bits merge, and a repeated name changes
                        // nothing.
                        setValue |= Convert.ToInt32(value);
                    }
                    else
                    {
                        RaiseEnumNameError(name);
                    }
                }
                pos += tokenLength;
            }

            result = Enum.ToObject(ATypeInfo, setValue);
            if (result == null)
            {
                RaiseEnumNameError(Names);
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static int GetSetValue(Type ATypeInfo, string Names)
        {
            return Convert.ToInt32(ParseSetNames(ATypeInfo, Names));
        }

        //-------------------------------------------------------------------------
        public static TTypeKind KindOf(MemberInfo APropInfo)
        {
            return TTypeInfoHelper.TypeKind(TPropInfoHelper.TypeInfo(APropInfo));
        }

        //-------------------------------------------------------------------------
        internal static bool HasFlagsAttribute(Type ATypeInfo)
        {
            Attribute AAttribute;
            return FindAttribute(ATypeInfo, typeof(FlagsAttribute), out AAttribute);
        }

        //-------------------------------------------------------------------------
        internal static bool IsSubrangeEnum(Type ATypeInfo)
        {
            bool result;
            Attribute AAttribute;
            // A subrange enum must carry TSubrangeAttribute and also either have a public static
            // MaxValue field of its own type, or have no public static fields at all.
            result = FindAttribute(ATypeInfo, typeof(TSubrangeAttribute), out AAttribute);

            if (result)
            {
                System.Reflection.FieldInfo AField;
                AField = ATypeInfo.GetField("MaxValue", BindingFlags.Static | BindingFlags.Public);

                if (AField == null)
                {
                    System.Reflection.FieldInfo[] AFields;
                    AFields = ATypeInfo.GetFields(BindingFlags.Static | BindingFlags.Public);
                    result = (AFields != null ? AFields.Length : 0) == 0;
                }
                else
                {
                    result = ATypeInfo.Equals(AField.FieldType);
                }
            }

            return result;
        }

        //-------------------------------------------------------------------------
        internal static Type UnwrapTypeAlias(Type ATypeInfo)
        {
            // Unique type modifiers are resolved before plain aliases. If the static
            // get_original_type call fails, the modifier type itself is returned and the alias
            // check is not tried.
            if (TObjectHelper.InheritsFrom(Borland.Delphi.Units.System.GetClassInfo(ATypeInfo.TypeHandle), TUniqueTypeModifier.UniqueTypeModifierFactory.Instance))
            {
                try
                {
                    return (Type)ATypeInfo.InvokeMember("get_original_type", BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod, null, null, null);
                }
                catch (Exception)
                {
                    return ATypeInfo;
                }
            }

            if (TObjectHelper.InheritsFrom(Borland.Delphi.Units.System.GetClassInfo(ATypeInfo.TypeHandle), TAliasTypeBase.AliasTypeBaseFactory.Instance))
            {
                try
                {
                    // If get_aliased_type cannot be invoked, the error is swallowed and the type
                    // is returned unchanged at the end.
                    return (Type)ATypeInfo.InvokeMember("get_aliased_type", BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod, null, null, null);
                }
                catch (Exception)
                {}
            }

            return ATypeInfo;
        }

        //-------------------------------------------------------------------------
        internal static Type ResolveAliasType(Type ATypeInfo, ICustomAttributeProvider AProvider)
        {
            // A unique type modifier attribute wins over an alias attribute. The type of the
            // attribute itself is returned, not a type it names.
            object[] oattrs = AProvider.GetCustomAttributes(typeof(TUniqueTypeModifier), false);
            if ((oattrs != null ? oattrs.Length : 0) > 0)
            {return oattrs[0].GetType();}

            oattrs = AProvider.GetCustomAttributes(typeof(TAliasTypeAttribute), false);
            if ((oattrs != null ? oattrs.Length : 0) > 0)
            {return ((TAliasTypeAttribute)oattrs[0]).AliasType;}

            return ATypeInfo;
        }

        //-------------------------------------------------------------------------
        public static TTypeKind KindOf(Type ATypeInfo)
        {
            // The cache is keyed by the type as passed, before alias unwrapping. An alias and the
            // type it stands for therefore get separate entries, and each is worked out once.
            object result_kind = typeKindCache[ATypeInfo];
            if (result_kind != null)
            {return (TTypeKind)result_kind;}

            TTypeKind Result;
            Type DefaultedType;
            DefaultedType = UnwrapTypeAlias(ATypeInfo);
            
            TypeCode tc = Type.GetTypeCode(DefaultedType);
            if (DefaultedType.IsEnum)
            {
                // AnsiChar is checked before the Flags test so that it always reports tkChar,
                // whatever attributes it carries.
                if (DefaultedType.Equals(typeof(AnsiChar)))
                    {Result = TTypeKind.tkChar;}
                else
                if (HasFlagsAttribute(DefaultedType))
                    {Result = TTypeKind.tkSet;}
                else
                if (DefaultedType.Equals(typeof(ByteBool)))
                    {Result = TTypeKind.tkEnumeration;}
                else
                if (DefaultedType.Equals(typeof(WordBool)))
                    {Result = TTypeKind.tkEnumeration;}
                else
                if (DefaultedType.Equals(typeof(LongBool)))
                    {Result = TTypeKind.tkEnumeration;}
                else
                if (IsSubrangeEnum(DefaultedType))
                {
                    switch (tc)
                    {
                        case TypeCode.UInt64:
                        case TypeCode.Int64:
                        {Result = TTypeKind.tkInt64; break;}
                        default:
                        {Result = TTypeKind.tkInteger; break;}
                    }
                }
                else
                    {Result = TTypeKind.tkEnumeration;}
            }
            else
            if (DefaultedType.IsPrimitive)
            {
                switch(tc)
                {
                    case TypeCode.Boolean:
                        {Result = TTypeKind.tkEnumeration; break;}
                    case TypeCode.Byte:
                        {Result = TTypeKind.tkInteger; break;}
                    case TypeCode.Char:
                        {Result = TTypeKind.tkWChar; break;}
                    case TypeCode.DateTime:
                        {Result = TTypeKind.tkRecord; break;}
                    case TypeCode.DBNull:
                        {Result = TTypeKind.tkUnknown; break;}
                    case TypeCode.Decimal:
                        {Result = TTypeKind.tkRecord; break;}
                    case TypeCode.Double:
                        {Result = TTypeKind.tkFloat; break;}
                    case TypeCode.Empty:
                        {Result = TTypeKind.tkUnknown; break;}
                    case TypeCode.Int16:
                        {Result = TTypeKind.tkInteger; break;}
                    case TypeCode.Int32:
                        {Result = TTypeKind.tkInteger; break;}
                    case TypeCode.Int64:
                        {Result = TTypeKind.tkInt64; break;}
                    case TypeCode.SByte:
                        {Result = TTypeKind.tkInteger; break;}
                    case TypeCode.Single:
                        {Result = TTypeKind.tkFloat; break;}
                    case TypeCode.String:
                        {Result = TTypeKind.tkWString; break;}
                    case TypeCode.UInt16:
                        {Result = TTypeKind.tkInteger; break;}
                    case TypeCode.UInt32:
                        {Result = TTypeKind.tkInteger; break;}
                    case TypeCode.UInt64:
                        {Result = TTypeKind.tkInt64; break;}
                    default:
                        {Result = TTypeKind.tkUnknown; break;}
                }
            }
            else
            if (DefaultedType.IsInterface)
                {Result = TTypeKind.tkInterface;}
            else
            if (DefaultedType.IsArray)
            {
                tc = Type.GetTypeCode(DefaultedType.GetElementType());
                // Byte arrays report tkString. Arrays of any other element type report tkArray.
                if (tc == TypeCode.Byte)
                    {Result = TTypeKind.tkString;}
                else
                    {Result = TTypeKind.tkArray;}
            }
            else
            if (DefaultedType.IsValueType)
            {
                if (DefaultedType.Equals(typeof(TDateTime)))
                    {Result = TTypeKind.tkFloat;}
                else
                if (DefaultedType.Equals(typeof(Currency)))
                    {Result = TTypeKind.tkFloat;}
                else
                if (DefaultedType.Equals(typeof(Borland.Delphi.AnsiString)))
                    {Result = TTypeKind.tkLString;}
                else
                if (DefaultedType.Equals(typeof(Borland.Delphi.ShortString)))
                    {Result = TTypeKind.tkString;}
                else
                {
                    // Value types reach tkString only through the ShortString type or the
                    // TShortStringAttribute marker. All other structs report tkRecord.
                    object[] attrs = DefaultedType.GetCustomAttributes(typeof(TShortStringAttribute), false);
                    if ((attrs != null ? attrs.Length : 0) > 0)
                    {Result = TTypeKind.tkString;}
                    else
                    {Result = TTypeKind.tkRecord;}
                }
            }
            else
            if (DefaultedType.IsClass)
            {
                if (tc == TypeCode.String)
                    {Result = TTypeKind.tkWString;}
                else
                if (DefaultedType.IsSubclassOf(typeof(Delegate)))
                    {Result = TTypeKind.tkMethod;}
                else
                if (ATypeInfo.Equals(typeof(Variant)) || ATypeInfo.Equals(typeof(OleVariant)))
                    {Result = TTypeKind.tkVariant;}
                else
                    {Result = TTypeKind.tkClass;}
            }
            else
                {Result = TTypeKind.tkUnknown;}

            // The result is stored even when it is tkUnknown, so later lookups of that type never
            // repeat the checks above.
            typeKindCache[ATypeInfo] = Result;

            return Result;
        }

        //-------------------------------------------------------------------------
        public static MemberInfo GetPropInfo(object AInstance, string APropName, [DefaultParameterValue((TTypeKinds)0u)] TTypeKinds AKinds)
        {
            return GetPropInfo(AInstance.GetType(), APropName, AKinds);
        }

        //-------------------------------------------------------------------------
        public static MemberInfo GetPropInfo([TAliasType(typeof(ComponentClassType))] ComponentClassType AClass, string APropName, [DefaultParameterValue((TTypeKinds)0u)] TTypeKinds AKinds)
        {
            return GetPropInfo(TObjectHelper.ClassInfo(AClass), APropName, AKinds);
        }

        //-------------------------------------------------------------------------
        public static bool FindAttribute(MemberInfo APropInfo, [TAliasType(typeof(ComponentClassType))] ComponentClassType AAttributeClass, out Attribute AAttribute)
        {
            AAttribute = null;

            if (!object.ReferenceEquals(APropInfo, null))
            {
                Attribute[] AAttributes = Attribute.GetCustomAttributes(APropInfo, true);
                int count = AAttributes != null ? AAttributes.Length : 0;

                for (int i = 0; i < count; i++)
                {
                    // This overload matches the attribute class and any subclass of it, and
                    // returns the first match in the order reflection returns the attributes.
                    if (AAttributeClass.InstanceType().IsInstanceOfType(AAttributes[i]))
                    {
                        AAttribute = AAttributes[i];
                        break;
                    }
                }
            }

            return AAttribute != null;
        }

        //-------------------------------------------------------------------------
        public static bool FindAttribute(Type ATypeInfo, [TAliasType(typeof(ComponentClassType))] ComponentClassType AAttributeClass, out Attribute AAttribute)
        {
            AAttribute = null;

            if (ATypeInfo != null)
            {
                Attribute[] AAttributes = Attribute.GetCustomAttributes(ATypeInfo, true);
                int count = AAttributes != null ? AAttributes.Length : 0;

                for (int i = 0; i < count; i++)
                {
                    if (AAttributeClass.InstanceType().IsInstanceOfType(AAttributes[i]))
                    {
                        AAttribute = AAttributes[i];
                        break;
                    }
                }
            }

            return AAttribute != null;
        }

        //-------------------------------------------------------------------------
        public static bool FindAttribute(MemberInfo APropInfo, Type AAttributeType, out Attribute AAttribute)
        {
            AAttribute = null;

            if (APropInfo != null)
            {
                Attribute[] AAttributes = Attribute.GetCustomAttributes(APropInfo, AAttributeType, true);
                int count = AAttributes != null ? AAttributes.Length : 0;

                for (int i = 0; i < count; i++)
                {
                    // This overload matches the exact attribute type only. Subclass attributes
                    // returned by the typed lookup are skipped.
                    if (AAttributes[i].GetType().Equals(AAttributeType))
                    {
                        AAttribute = AAttributes[i];
                        break;
                    }
                }
            }

            return AAttribute != null;
        }

        //-------------------------------------------------------------------------
        public static bool FindAttribute(Type ATypeInfo, Type AAttributeType, out Attribute AAttribute)
        {
            AAttribute = null;

            if (ATypeInfo != null)
            {
                Attribute[] AAttributes = Attribute.GetCustomAttributes(ATypeInfo, AAttributeType, true);
                int count = AAttributes != null ? AAttributes.Length : 0;

                for (int i = 0; i < count; i++)
                {
                    if (AAttributes[i].GetType().Equals(AAttributeType))
                    {
                        AAttribute = AAttributes[i];
                        break;
                    }
                }
            }
            
            return AAttribute != null;
        }

        //-------------------------------------------------------------------------
        internal static bool IsStreamableProp(MemberInfo APropInfo)
        {
            if (APropInfo == null) {return false;}

            // A null member is never streamable. Attributes are read with inherit set to true, so
            // markers on overridden base members also count.
            Attribute[] AAttributes = Attribute.GetCustomAttributes(APropInfo, true);
            int count = AAttributes != null ? AAttributes.Length : 0;
            Attribute AAttribute = null;

            for (int i = 0; i < count; i++)
            {
                if (AAttributes[i] is BrowsableAttribute)
                {
                    AAttribute = AAttributes[i];
                    break;
                }
            }

            // Browsable(false) hides the member even when its serialization visibility would allow
            // streaming.
            if (AAttribute != null && !(AAttribute as BrowsableAttribute).Browsable)
            {
                return false;
            }

            AAttribute = null;
            for (int i = 0; i < count; i++)
            {
                if (AAttributes[i] is DesignerSerializationVisibilityAttribute)
                {
                    AAttribute = AAttributes[i];
                    break;
                }
            }

            if (AAttribute != null && (AAttribute as DesignerSerializationVisibilityAttribute).Visibility == DesignerSerializationVisibility.Hidden)
            {
                return false;
            }

            // Set-kinded members are streamable only when their type data gives an element type.
            // All other kinds pass this final test.
            return TTypeInfoHelper.TypeKind(TPropInfoHelper.TypeInfo(APropInfo)) != TTypeKind.tkSet || TTypeInfoHelper.TypeData(TPropInfoHelper.TypeInfo(APropInfo)).CompType() != null;
        }

        //-------------------------------------------------------------------------
        public static MemberInfo GetPropInfo(Type ATypeInfo, string APropName)
        {
            MemberInfo AProp;
            // Properties are looked up before events, so a property shadows an event that has the
            // same name.
            AProp = ATypeInfo.GetProperty(APropName);

            if (AProp == null)
            {
                AProp = ATypeInfo.GetEvent(APropName);
            }

            if (!IsStreamableProp(AProp))
            {
                AProp = null;
            }

            return AProp;
        }

        //-------------------------------------------------------------------------
        public static MemberInfo GetPropInfo(Type ATypeInfo, string APropName, TTypeKinds AKinds)
        {
            MemberInfo AProp = null;
            try
            {
                AProp = ATypeInfo.GetProperty(APropName);
            }
            catch (AmbiguousMatchException)
            {
                // The type has overlapping properties with this name. The walk goes from the class
                // itself towards its bases and asks each level only for its own public instance
                // property. A level that is still ambiguous is skipped.
                while (AProp == null && ATypeInfo != null)
                {
                    try
                    {
                        AProp = ATypeInfo.GetProperty(APropName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public);
                        // The type moves to the base even after a match. When the walk ends
                        // without a match ATypeInfo is null, so no event lookup follows.
                        ATypeInfo = ATypeInfo.BaseType;
                    }
                    catch (AmbiguousMatchException)
                    {
                        ATypeInfo = ATypeInfo.BaseType;
                    }
                    catch (Exception ex)
                    {
                        // The exception object is recorded before the rethrow so that RTL-side
                        // handlers can see it. It is cleared once the fallback walk finishes
                        // normally.
                        Borland.Delphi.Units.System.ExceptionObject = ex;
                        throw;
                    }
                }
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            catch (Exception ex)
            {
                Borland.Delphi.Units.System.ExceptionObject = ex;
                throw;
            }

            bool wrongKind = false;

            // A zero AKinds accepts every kind. Otherwise bit number (ordinal of the kind) must be
            // set in the mask. For example, a kind with ordinal 5 needs bit value 32. A kind with
            // ordinal 32 or more never matches.
            if (AProp != null && AKinds != 0)
            {
                TTypeKind ATypeKind = KindOf(AProp);

                if (!(((byte)(ATypeKind) < 32) ? ((int)(AKinds) & (1 << (byte)(ATypeKind))) != 0 : false))
                {
                    AProp = null;
                    wrongKind = true;
                }
            }

            // A property that exists but has the wrong kind is not replaced by an event of the
            // same name. Events are tried only when no property matched at all.
            if (AProp == null && !wrongKind)
            {
                // An event is looked up only when the caller accepts any kind or includes
                // tkMethod.
                if (AKinds == 0 || (AKinds & TTypeKinds.tkMethod) != 0)
                {
                    if (ATypeInfo != null)
                    {
                        AProp = ATypeInfo.GetEvent(APropName);
                    }
                }
            }

            // Even a member that was found is dropped when it is not streamable. Browsable(false),
            // a Hidden serialization visibility, or a set with no element type all count as "not
            // found".
            if (!IsStreamableProp(AProp))
            {
                AProp = null;
            }

            return AProp;
        }

        //-------------------------------------------------------------------------
        internal static ArrayList CollectPublicProps(Type ATypeInfo)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public;
            System.Reflection.PropertyInfo[] properties = ATypeInfo.GetProperties(flags);
            System.Reflection.EventInfo[] events = ATypeInfo.GetEvents(flags);
            ArrayList result = new ArrayList();

            if (properties != null)
            {
                foreach (System.Reflection.PropertyInfo property in properties)
                {
                    if (IsStreamableProp(property)) {result.Add(property);}
                }
            }

            if (events != null)
            {
                foreach (System.Reflection.EventInfo anEvent in events)
                {
                    if (IsStreamableProp(anEvent)) {result.Add(anEvent);}
                }
            }

            return result;
        }

        //-------------------------------------------------------------------------
        internal static MemberInfo[] ToMemberInfoArray(ArrayList AList)
        {
            MemberInfo[] result = new MemberInfo[AList.Count];
            AList.CopyTo(result);
            return result;
        }

        //-------------------------------------------------------------------------
        public static MemberInfo[] GetPropInfos(Type ATypeInfo)
        {
            return ToMemberInfoArray(CollectPublicProps(ATypeInfo));
        }

        //-------------------------------------------------------------------------
        public static MemberInfo[] GetPropList(Type ATypeInfo, TTypeKinds TypeKinds, [DefaultParameterValue(true)] bool SortList)
        {
            int i;
            ArrayList PropInfos;
            PropInfos = CollectPublicProps(ATypeInfo);
            i = PropInfos.Count - 1;
            MemberInfo[] result;

            // The loop walks backwards so that RemoveAt does not shift elements that have not been
            // visited yet.
            if (i >= 0)
            {
                do
                {
                    bool keep = false;

                    if (PropInfos[i] is MemberInfo)
                    {
                        TTypeKind ATypeKind = KindOf(PropInfos[i] as MemberInfo);
                        // This uses the same bit test as the kind filter in GetPropInfo. Kinds
                        // with ordinal 32 or more are always removed.
                        keep = ((byte)(ATypeKind) < 32) ? ((int)(TypeKinds) & (1 << (byte)(ATypeKind))) != 0 : false;
                    }

                    if (!keep)
                    {
                        PropInfos.RemoveAt(i);
                    }

                    i--;
                }
                while (i != -1);
            }

            if (SortList)
            {
                // Sorting by member name takes place after filtering, so the order is the same
                // however the reflection enumeration was ordered.
                PropInfos.Sort(new ClassReflection.MemberNameComparer());
            }

            result = ToMemberInfoArray(PropInfos);

            return result;
        }

        //-------------------------------------------------------------------------
        public static MemberInfo[] GetPropList(Type ATypeInfo)
        {
            return GetPropInfos(ATypeInfo);
        }

        //-------------------------------------------------------------------------
        public static MemberInfo[] GetPropList(object AObject)
        {
            return GetPropInfos(AObject.GetType());
        }

        //-------------------------------------------------------------------------
        public static void SortPropList(MemberInfo[] PropList)
        {
            // A null list gives a count of zero.
            SortPropList(PropList, PropList != null ? PropList.Length : 0);
        }

        //-------------------------------------------------------------------------
        public static void SortPropList(MemberInfo[] PropList, int PropCount)
        {
            // Only the first PropCount entries are sorted. Entries beyond them keep their
            // positions.
            Array.Sort(PropList, 0, PropCount, new ClassReflection.MemberNameComparer());
        }

        //-------------------------------------------------------------------------
        public static bool IsStoredProp(object AInstance, MemberInfo APropInfo)
        {
            Attribute AAttribute = null;

            bool result = true;

            // The checks run in a fixed order. NonSerialized always means not stored. Otherwise an
            // explicit serialization visibility decides, and only Visible counts as stored.
            // Without either attribute the result starts as true.
            Attribute[] AAttributes = Attribute.GetCustomAttributes(APropInfo, true);
            int count = AAttributes != null ? AAttributes.Length : 0;

            for (int i = 0; i < count; i++)
            {
                if (AAttributes[i] is NonSerializedAttribute)
                {
                    AAttribute = AAttributes[i];
                    break;
                }
            }

            if (AAttribute != null)
            {
                result = false;
            }
            else
            {
                AAttribute = null;

                for (int i = 0; i < count; i++)
                {
                    if (AAttributes[i] is DesignerSerializationVisibilityAttribute)
                    {
                        AAttribute = AAttributes[i];
                        break;
                    }
                }

                if (AAttribute != null)
                {
                    // Content visibility counts as not stored here, just like Hidden.
                    result = (AAttribute as DesignerSerializationVisibilityAttribute).Visibility == DesignerSerializationVisibility.Visible;
                }
                else
                {
                    if (APropInfo is PropertyInfo)
                    {
                        MethodInfo AShouldSerialize = APropInfo.ReflectedType.GetMethod("ShouldSerialize" + APropInfo.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                        MethodInfo[] AMethodInfos = AShouldSerialize != null ? new MethodInfo[] { AShouldSerialize } : null;
                        int methodCount = AMethodInfos != null ? AMethodInfos.Length : 0;

                        for (int i = 0; i < methodCount; i++)
                        {
                            // Only a method named ShouldSerialize plus the property name that
                            // returns bool is asked. The first one found decides the result.
                            if (AMethodInfos[i].ReturnType.Equals(typeof(bool)) && StrUtils.StartsStr("ShouldSerialize", AMethodInfos[i].Name))
                            {
                                result = Convert.ToBoolean(AMethodInfos[i].Invoke(AInstance, null));
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        //-------------------------------------------------------------------------
        internal static bool GetBoolPropRaw(object AInstance, MemberInfo APropInfo)
        {
            return Convert.ToBoolean(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetBoolPropRaw(object AInstance, MemberInfo APropInfo, bool Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        internal static short GetInt16Prop(object AInstance, MemberInfo APropInfo)
        {
            return Convert.ToInt16(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetInt16Prop(object AInstance, MemberInfo APropInfo, short Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        internal static sbyte GetSByteProp(object AInstance, MemberInfo APropInfo)
        {
            return Convert.ToSByte(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetSByteProp(object AInstance, MemberInfo APropInfo, sbyte Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        internal static int GetInt32PropRaw(object AInstance, MemberInfo APropInfo)
        {
            return Convert.ToInt32(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetInt32PropRaw(object AInstance, MemberInfo APropInfo, int Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        internal static byte GetBytePropRaw(object AInstance, MemberInfo APropInfo)
        {
            return Convert.ToByte(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetBytePropRaw(object AInstance, MemberInfo APropInfo, byte Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        internal static ushort GetUInt16Prop(object AInstance, MemberInfo APropInfo)
        {
            return Convert.ToUInt16(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetUInt16Prop(object AInstance, MemberInfo APropInfo, ushort Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        internal static uint GetUInt32Prop(object AInstance, MemberInfo APropInfo)
        {
            return Convert.ToUInt32(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetUInt32Prop(object AInstance, MemberInfo APropInfo, uint Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        internal static AnsiChar GetAnsiCharProp(object AInstance, MemberInfo APropInfo)
        {
            return (AnsiChar)(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetAnsiCharProp(object AInstance, MemberInfo APropInfo, AnsiChar Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        internal static char GetCharProp(object AInstance, MemberInfo APropInfo)
        {
            return (char)(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetCharProp(object AInstance, MemberInfo APropInfo, char Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        public static int GetOrdProp(object AInstance, MemberInfo APropInfo)
        {
            int result = 0;

            if (APropInfo is PropertyInfo)
            {
                Type APropType = (APropInfo as PropertyInfo).PropertyType;

                // The type code of an enum is that of its underlying integer type. Enum properties
                // therefore read through the integer branches here.
                switch (Type.GetTypeCode(APropType))
                {
                    // Boolean true reads as -1 and false as 0, through boolOrdValues.
                    case TypeCode.Boolean:
                        {
                            result = boolOrdValues[GetBoolPropRaw(AInstance, APropInfo) ? 1 : 0];
                            break;
                        }
                    case TypeCode.SByte:
                        {
                            result = GetSByteProp(AInstance, APropInfo);
                            break;
                        }
                    case TypeCode.Int16:
                        {
                            result = GetInt16Prop(AInstance, APropInfo);
                            break;
                        }
                    case TypeCode.Int32:
                        {
                            result = GetInt32PropRaw(AInstance, APropInfo);
                            break;
                        }
                    case TypeCode.Byte:
                        {
                            // AnsiChar shares the Byte type code and is read as its character code
                            // rather than through the byte conversion.
                            if (TPropInfoHelper.TypeInfo(APropInfo).Equals(typeof(AnsiChar)))
                            {
                                result = (byte)GetAnsiCharProp(AInstance, APropInfo);
                            }
                            else
                            {
                                result = GetBytePropRaw(AInstance, APropInfo);
                            }

                            break;
                        }
                    case TypeCode.UInt16:
                        {
                            result = GetUInt16Prop(AInstance, APropInfo);
                            break;
                        }
                    case TypeCode.UInt32:
                        {
                            // UInt32 values are reinterpreted, not range-checked. For example,
                            // 4294967295 reads back as -1.
                            result = unchecked((int)(GetUInt32Prop(AInstance, APropInfo)));
                            break;
                        }
                    case TypeCode.Char:
                        {
                            result = GetCharProp(AInstance, APropInfo);
                            break;
                        }
                    // Types without an integral type code, such as Int64, floats and strings,
                    // raise a convert error instead of being narrowed.
                    default:
                        {
                            RaisePropertyConvertError(APropInfo.Name);
                            break;
                        }
                }
            }
            else
            {
                RaisePropertyConvertError(APropInfo.Name);
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static void SetOrdProp(object AInstance, MemberInfo APropInfo, int Value)
        {
            if (APropInfo is PropertyInfo)
            {
                // Enums have to be tested before the type-code switch, because their type code is
                // that of the underlying integer type.
                if (TPropInfoHelper.TypeInfo(APropInfo).IsEnum)
                {
                    if (TPropInfoHelper.TypeInfo(APropInfo).Equals(typeof(ByteBool)))
                    {
                        // For the sized boolean enums any nonzero Value is stored as -1, with all
                        // bits set. Zero is stored as 0.
                        SetObjectProp(AInstance, APropInfo, unchecked((ByteBool)(sbyte)(-(Value != 0 ? 1 : 0))), false);
                    }
                    else if (TPropInfoHelper.TypeInfo(APropInfo).Equals(typeof(WordBool)))
                    {
                        SetObjectProp(AInstance, APropInfo, unchecked((WordBool)(short)(-(Value != 0 ? 1 : 0))), false);
                    }
                    else if (TPropInfoHelper.TypeInfo(APropInfo).Equals(typeof(LongBool)))
                    {
                        SetObjectProp(AInstance, APropInfo, unchecked((LongBool)(-(Value != 0 ? 1 : 0))), false);
                    }
                    else
                    {
                        // Other enums accept any value Enum.ToObject accepts. A value that cannot
                        // be converted raises an enumeration value error.
                        SetObjectProp(AInstance, APropInfo, GetEnumObject((APropInfo as PropertyInfo).PropertyType, Value), false);
                    }
                }
                else
                {
                    Type APropType = (APropInfo as PropertyInfo).PropertyType;

                    switch (Type.GetTypeCode(APropType))
                    {
                        case TypeCode.Boolean:
                            {
                                SetBoolPropRaw(AInstance, APropInfo, Value != 0);
                                break;
                            }
                        case TypeCode.SByte:
                            {
                                // Narrowing keeps only the low bits. For example, 200 stores as
                                // -56 in an SByte property, and 300 stores as 44 in a Byte
                                // property.
                                SetSByteProp(AInstance, APropInfo, unchecked((sbyte)(Value)));
                                break;
                            }
                        case TypeCode.Int16:
                            {
                                SetInt16Prop(AInstance, APropInfo, unchecked((short)(Value)));
                                break;
                            }
                        case TypeCode.Int32:
                            {
                                SetInt32PropRaw(AInstance, APropInfo, Value);
                                break;
                            }
                        case TypeCode.Byte:
                            {
                                if (TPropInfoHelper.TypeInfo(APropInfo).Equals(typeof(AnsiChar)))
                                {
                                    SetAnsiCharProp(AInstance, APropInfo, (AnsiChar)(byte)Value);
                                }
                                else
                                {
                                    SetBytePropRaw(AInstance, APropInfo, unchecked((byte)(Value)));
                                }

                                break;
                            }
                        case TypeCode.UInt16:
                            {
                                SetUInt16Prop(AInstance, APropInfo, unchecked((ushort)Value));
                                break;
                            }
                        case TypeCode.UInt32:
                            {
                                SetUInt32Prop(AInstance, APropInfo, unchecked((uint)(Value)));
                                break;
                            }
                        case TypeCode.Char:
                            {
                                SetCharProp(AInstance, APropInfo, unchecked((char)(Value)));
                                break;
                            }
                        default:
                            {
                                RaisePropertyConvertError(APropInfo.Name);
                                break;
                            }
                    }
                }
            }
            else
            {
                RaisePropertyConvertError(APropInfo.Name);
            }
        }

        //-------------------------------------------------------------------------
        public static string GetEnumProp(object AInstance, MemberInfo APropInfo)
        {
            // The property's ordinal is read and turned into a name, so enum properties go through
            // the integer readers.
            return GetEnumName((APropInfo as PropertyInfo).PropertyType, GetOrdProp(AInstance, APropInfo));
        }

        //-------------------------------------------------------------------------
        public static void SetEnumProp(object AInstance, MemberInfo APropInfo, string Value)
        {
            SetObjectProp(AInstance, APropInfo, GetEnumObject((APropInfo as PropertyInfo).PropertyType, Value), false);
        }

        //-------------------------------------------------------------------------
        public static string GetSetProp(object AInstance, MemberInfo APropInfo, [DefaultParameterValue(false)] bool Brackets)
        {
            // The set is read as a 32-bit mask, so only elements whose bits fit in an int are
            // named.
            return GetSetNames((APropInfo as PropertyInfo).PropertyType, GetOrdProp(AInstance, APropInfo), Brackets);
        }

        //-------------------------------------------------------------------------
        public static void SetSetProp(object AInstance, MemberInfo APropInfo, string Value)
        {
            SetObjectProp(AInstance, APropInfo, ParseSetNames((APropInfo as PropertyInfo).PropertyType, Value), false);
        }

        //-------------------------------------------------------------------------
        public static Type GetSetEnumType(Type ATypeInfo)
        {
            Attribute AAttribute;
            if (FindAttribute(ATypeInfo, typeof(TSetElementTypeAttribute), out AAttribute))
            {return (AAttribute as TSetElementTypeAttribute).ElementType;}

            return null;
        }

        //-------------------------------------------------------------------------
        public static object GetObjectProp(object AInstance, MemberInfo APropInfo, [DefaultParameterValue(null), TAliasType(typeof(ComponentClassType))] ComponentClassType MinClass)
        {
            object result = (APropInfo as PropertyInfo).GetGetMethod().Invoke(AInstance, null);
            
            // An object that does not match MinClass comes back as null instead of raising an
            // error.
            if (result != null && MinClass != null && !MinClass.InstanceType().IsInstanceOfType(result))
            {
                result = null;
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static bool SetObjectProp(object AInstance, MemberInfo APropInfo, object Value, [DefaultParameterValue(true)] bool ValidateClass)
        {
            bool result;

            // A null Value always passes. A non-null Value that is not an instance of the declared
            // property class is refused without calling the setter, and false is returned.
            if (Value != null && ValidateClass && !GetObjectPropClass(APropInfo).InstanceType().IsInstanceOfType(Value))
            {result = false;}
            else
            {result = true;}

            if (result)
            {
                object[] AParams = new object[1];
                AParams[0] = Value;

                try
                {
                    (APropInfo as PropertyInfo).GetSetMethod().Invoke(AInstance, AParams);
                }
                catch (TargetInvocationException ex)
                {
                    // The reflection wrapper is recorded as the exception object, but the setter's
                    // own exception is what propagates.
                    Borland.Delphi.Units.System.ExceptionObject = ex;
                    throw ex.InnerException;
                }
            }

            return result;
        }

        //-------------------------------------------------------------------------
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType GetObjectPropClass(object AInstance, MemberInfo APropInfo)
        {
            return GetObjectPropClass(APropInfo);
        }

        //-------------------------------------------------------------------------
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType GetObjectPropClass(MemberInfo APropInfo)
        {
            ComponentClassType result = null;
            if (TPropInfoHelper.TypeInfo(APropInfo) != null)
                {result = Borland.Delphi.Units.System.GetClassInfo(TPropInfoHelper.TypeInfo(APropInfo).TypeHandle);}
            return result;
        }

        //-------------------------------------------------------------------------
        public static string GetStrProp(object AInstance, MemberInfo APropInfo)
        {
            string result;
            // Short and long string kinds are converted from their byte forms. Every other kind is
            // read as a wide string.
            switch (TTypeInfoHelper.TypeKind(TPropInfoHelper.TypeInfo(APropInfo)))
            {
                case TTypeKind.tkString:
                    result = Borland.Delphi.Units.System.ShortStringToString((GetShortStrProp(AInstance, APropInfo)).Data);
                    break;
                case TTypeKind.tkLString:
                    result = Borland.Delphi.Units.System.BytesToString((GetAnsiStrProp(AInstance, APropInfo)).Data);
                    break;
                default:
                    result = GetWideStrProp(AInstance, APropInfo);
                    break;
            }
            return result;
        }

        //-------------------------------------------------------------------------
        public static void SetStrProp(object AInstance, MemberInfo APropInfo, string Value)
        {
            TTypeKind ATypeKind = TTypeInfoHelper.TypeKind(TPropInfoHelper.TypeInfo(APropInfo));
            switch (ATypeKind)
            {
                case TTypeKind.tkString:
                    {
                        Borland.Delphi.ShortString ASString;
                        // Byte 0 holds the length, so the buffer takes 256 bytes and the text is
                        // limited to 255 characters.
                        byte[] AData = new byte[256];
                        Borland.Delphi.Units.System.AssignStringToShortString(ref AData, 255, Value);
                        ASString.Data = AData;
                        SetShortStrProp(AInstance, APropInfo, ASString);
                        break;
                    }
                case TTypeKind.tkLString:
                {
                    Borland.Delphi.AnsiString result;
                    result.Data = Borland.Delphi.Units.System.StringToBytes(Value);
                    SetAnsiStrProp(AInstance, APropInfo, result);
                    break;
                }
                default:
                    SetWideStrProp(AInstance, APropInfo, Value);
                    break;
            }
        }

        //-------------------------------------------------------------------------
        public static string GetWideStrProp(object AInstance, MemberInfo APropInfo)
        {
            object ResultObj = GetObjectProp(AInstance, APropInfo, null);
            
            string result;
            if (ResultObj != null)
            {
                // A non-null value that is not a string also comes back as null here. Only a null
                // property value maps to the empty string.
                result = ResultObj as string;
            }
            else
            {
                result = "";
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static void SetWideStrProp(object AInstance, MemberInfo APropInfo, string Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        public static Borland.Delphi.AnsiString GetAnsiStrProp(object AInstance, MemberInfo APropInfo)
        {
            object ResultObj = GetObjectProp(AInstance, APropInfo, null);
            
            Borland.Delphi.AnsiString result;
            if (ResultObj != null)
            {
                result.Data = ((Borland.Delphi.AnsiString)ResultObj).Data;
            }
            else
            {
                // A null property value gives an AnsiString with null Data, not an empty byte
                // array.
                result.Data = null;
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static void SetAnsiStrProp(object AInstance, MemberInfo APropInfo, Borland.Delphi.AnsiString Value)
        {
            SetObjectProp(AInstance, APropInfo, (Borland.Delphi.AnsiString)Borland.Delphi.Units.System.BytesToString(Value.Data), false);
        }

        //-------------------------------------------------------------------------
        public static Borland.Delphi.ShortString GetShortStrProp(object AInstance, MemberInfo APropInfo)
        {
            object ResultObj;

            Borland.Delphi.ShortString result;

            // A fresh 256-byte buffer is allocated on every read. When the property is null its
            // length byte is set to zero, giving an empty short string.
            result.Data = new byte[256];

            ResultObj = GetObjectProp(AInstance, APropInfo, null);

            if (ResultObj != null)
            {
                if (TPropInfoHelper.TypeInfo(APropInfo).Equals(typeof(Borland.Delphi.ShortString)))
                {
                    Borland.Delphi.Units.System.AssignShortStringMax(ref result.Data, ((Borland.Delphi.ShortString)ResultObj).Data);
                }
                else
                {
                    // Property types other than ShortString are read through their ToString text
                    // and copied into a short-string buffer.
                    byte[] ASString = new byte[256];
                    Borland.Delphi.Units.System.AssignStringToShortString(ref ASString, 255, ResultObj.ToString());
                    Borland.Delphi.Units.System.AssignShortStringMax(ref result.Data, ASString);
                }
            }
            else
            {
                result.Data[0] = 0;
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static void SetShortStrProp(object AInstance, MemberInfo APropInfo, Borland.Delphi.ShortString Value)
        {
            object ASSObject;
            if (APropInfo != null && !TPropInfoHelper.TypeInfo(APropInfo).Equals(typeof(Borland.Delphi.ShortString)))
            {
                byte[] ASdata = Value.Data;
                // Short-string property types other than ShortString are built from the raw bytes
                // through their static op_Implicit.
                ASSObject = TPropInfoHelper.TypeInfo(APropInfo).InvokeMember("op_Implicit",  BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod, null, AInstance, new object[] { ASdata });
            }
            else
            {
                ASSObject = Value;
            }

            SetObjectProp(AInstance, APropInfo, ASSObject, false);
        }

        //-------------------------------------------------------------------------
        internal static float GetSingleProp(object AInstance, MemberInfo APropInfo)
        {
            return Convert.ToSingle(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetSingleProp(object AInstance, MemberInfo APropInfo, float Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        internal static double GetDoubleProp(object AInstance, MemberInfo APropInfo)
        {
            return Convert.ToDouble(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetDoubleProp(object AInstance, MemberInfo APropInfo, double Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        internal static TDateTime GetDateTimeProp(object AInstance, MemberInfo APropInfo)
        {
            return (TDateTime)(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetDateTimeProp(object AInstance, MemberInfo APropInfo, TDateTime Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        internal static Currency GetCurrencyProp(object AInstance, MemberInfo APropInfo)
        {
            return (Currency)(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetCurrencyProp(object AInstance, MemberInfo APropInfo, Currency Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        public static double GetFloatProp(object AInstance, MemberInfo APropInfo)
        {
            double result = 0.0;

            if (APropInfo is PropertyInfo)
            {
                Type APropType = (APropInfo as PropertyInfo).PropertyType;

                switch (Type.GetTypeCode(APropType))
                {
                    case TypeCode.Single:
                    {
                        result = GetSingleProp(AInstance, APropInfo);
                        break;
                    }
                    case TypeCode.Double:
                    {
                        result = GetDoubleProp(AInstance, APropInfo);
                        break;
                    }
                    default:
                    {
                        // TDateTime and Currency are structs with no primitive type code, so they
                        // are matched by type after the Single and Double cases.
                        if (APropType.Equals(typeof(TDateTime)))
                        {
                            result = (double)GetDateTimeProp(AInstance, APropInfo);
                        }
                        else if (APropType.Equals(typeof(Currency)))
                        {
                            result = (double)GetCurrencyProp(AInstance, APropInfo);
                        }
                        else
                        {
                            RaisePropertyConvertError(APropInfo.Name);
                        }
                        break;
                    }
                }
            }
            else
            {
                RaisePropertyConvertError(APropInfo.Name);
            }
            
            return result;
        }

        //-------------------------------------------------------------------------
        public static void SetFloatProp(object AInstance, MemberInfo APropInfo, [Extended] double Value)
        {
            float t;

            if (APropInfo is PropertyInfo)
            {
                Type APropType = (APropInfo as PropertyInfo).PropertyType;
                TypeCode ATypeCode = Type.GetTypeCode(APropType);

                switch (ATypeCode)
                {
                    case TypeCode.Single:
                        // The double is narrowed first. A result that becomes infinite or NaN is
                        // refused. For example, 1e40 overflows a Single and throws
                        // OverflowException.
                        if (!float.IsInfinity(t = (float)Value) && !float.IsNaN(t))
                        {
                            SetSingleProp(AInstance, APropInfo, t);
                        }
                        else
                        {
                            throw new OverflowException();
                        }
                        break;
                    case TypeCode.Double:
                        SetDoubleProp(AInstance, APropInfo, Value);
                        break;
                    default:
                        if (APropType.Equals(typeof(TDateTime)))
                        {
                            SetDateTimeProp(AInstance, APropInfo, (TDateTime)Value);
                        }
                        else if (APropType.Equals(typeof(Currency)))
                        {
                            SetCurrencyProp(AInstance, APropInfo, (Currency)Value);
                        }
                        else
                        {
                            RaisePropertyConvertError(APropInfo.Name);
                        }
                        break;
                }
            }
            else
            {
                RaisePropertyConvertError(APropInfo.Name);
            }
        }

        //-------------------------------------------------------------------------
        [return: Variant]
        public static object GetVariantProp(object AInstance, MemberInfo APropInfo)
        {
            return GetObjectProp(AInstance, APropInfo, null);
        }

        //-------------------------------------------------------------------------
        public static void SetVariantProp(object AInstance, MemberInfo APropInfo, [Variant] object Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        internal static long GetInt64PropRaw(object AInstance, MemberInfo APropInfo)
        {
            return Convert.ToInt64(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetInt64PropRaw(object AInstance, MemberInfo APropInfo, long Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        internal static ulong GetUInt64Prop(object AInstance, MemberInfo APropInfo)
        {
            return Convert.ToUInt64(GetObjectProp(AInstance, APropInfo, null));
        }

        //-------------------------------------------------------------------------
        internal static void SetUInt64Prop(object AInstance, MemberInfo APropInfo, ulong Value)
        {
            SetObjectProp(AInstance, APropInfo, Value, false);
        }

        //-------------------------------------------------------------------------
        public static long GetInt64Prop(object AInstance, MemberInfo APropInfo)
        {
            long result = 0L;

            if (APropInfo is PropertyInfo)
            {
                Type APropType = (APropInfo as PropertyInfo).PropertyType;

                switch (Type.GetTypeCode(APropType))
                {
                    case TypeCode.Int64:
                    {
                        result = GetInt64PropRaw(AInstance, APropInfo);
                        break;
                    }
                    case TypeCode.UInt64:
                    {
                        // UInt64 is reinterpreted, not range-checked, so ulong.MaxValue reads back
                        // as -1.
                        result = unchecked((long)(GetUInt64Prop(AInstance, APropInfo)));
                        break;
                    }
                    default:
                    {
                        // All narrower property types go through the ordinal reader. Unsupported
                        // types raise the convert error there.
                        result = GetOrdProp(AInstance, APropInfo);
                        break;
                    }
                }
            }
            else
            {
                RaisePropertyConvertError(APropInfo.Name);
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static void SetInt64Prop(object AInstance, MemberInfo APropInfo, long Value)
        {
            if (APropInfo is PropertyInfo)
            {
                Type APropType = (APropInfo as PropertyInfo).PropertyType;
                TypeCode ATypeCode = Type.GetTypeCode(APropType);
                switch (ATypeCode)
                {
                    case TypeCode.Int64:
                        {
                            SetInt64PropRaw(AInstance, APropInfo, Value);
                            break;
                        }
                    case TypeCode.UInt64:
                        {
                            SetUInt64Prop(AInstance, APropInfo, unchecked((ulong)(Value)));
                            break;
                        }
                    default:
                        {
                            // Only the low 32 bits reach the ordinal setter. For example,
                            // 4294967296 stores as 0.
                            SetOrdProp(AInstance, APropInfo, unchecked((int)Value));
                            break;
                        }
                }
            }
            else
            {
                RaisePropertyConvertError(APropInfo.Name);
            }
        }

        //-------------------------------------------------------------------------
        public static bool CanRead(MemberInfo APropInfo)
        {
            bool result;
            
            if (APropInfo is PropertyInfo)
            {
                // Events are always reported as readable and writable. Only properties are
                // checked.
                result = (APropInfo as PropertyInfo).CanRead;
            }
            else
            {
                result = true;
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static bool CanWrite(MemberInfo APropInfo)
        {
            bool result;
            if (APropInfo is PropertyInfo)
            {
                result = (APropInfo as PropertyInfo).CanWrite;
            }
            else
            {
                result = true;
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static TMethod GetMethodProp(object AInstance, MemberInfo APropInfo)
        {
            TMethod result;
            MethodInfo AMethod;

            // A registered proxy gets the first chance. The built-in lookup runs only when there
            // is no proxy or the proxy reports that it did not handle the call.
            if (ProxyTypInfoSupport == null || !ProxyTypInfoSupport.GetMethodProp(AInstance, APropInfo, out result))
            {
                if (!(APropInfo is EventInfo))
                {
                    throw EPropertyError.CreateFmt(EMethodPropertyError.MethodPropertyErrorFactory.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), "696"), new object[] { APropInfo.Name });
                }

                // The current handler is read through a public instance method named "Get" plus
                // the event name.
                AMethod = TObjectHelper.ClassInfo(Borland.Delphi.Units.System.GetObjectClassInfo(AInstance)).GetMethod("Get" + APropInfo.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod);
                
                if (AMethod == null)
                {
                    EventInfo Event = TObjectHelper.ClassInfo(Borland.Delphi.Units.System.GetObjectClassInfo(AInstance)).GetEvent(APropInfo.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod);

                    // An event with no Get method reads as an empty method rather than raising an
                    // error.
                    if (Event != null)
                    {result = (TMethod)null;}
                    else
                    {
                        throw EPropertyError.CreateFmt(EMethodPropertyAccessError.AccessErrorClass.AccessErrorInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), "738"), new object[] { APropInfo.Name });
                    }
                }
                else
                {
                    result = (TMethod)(AMethod.Invoke(AInstance, new object[] { }) as Delegate);
                }
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static void SetMethodProp(object AInstance, MemberInfo APropInfo, TMethod Value)
        {
            if (ProxyTypInfoSupport == null || !ProxyTypInfoSupport.SetMethodProp(AInstance, APropInfo, Value))
            {
                if (!(APropInfo is EventInfo))
                {
                    throw EPropertyError.CreateFmt(EMethodPropertyError.MethodPropertyErrorFactory.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), "702"), new object[] { APropInfo.Name });
                }

                EventInfo Event;
                Delegate AMethod;
                // An empty TMethod becomes a null delegate. Otherwise a delegate of the event's
                // handler type is bound to Value.Data by the name of Value.Code.
                if (Value.IsEmpty())
                {
                    AMethod = null;
                }
                else
                {
                    AMethod = Delegate.CreateDelegate((APropInfo as EventInfo).EventHandlerType, Value.Data, Value.Code.Name);
                    if (object.ReferenceEquals(AMethod , null))
                    {
                        throw EPropertyError.CreateFmt(EMethodPropertyDelegateError.DelegateErrorClass.DelegateErrorInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), "718"), new object[] { APropInfo.Name });
                    }
                }

                Event = TObjectHelper.ClassInfo(Borland.Delphi.Units.System.GetObjectClassInfo(AInstance)).GetEvent(APropInfo.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod);

                if (Event != null)
                {
                    // The handlers read through the Get method are removed first, so the new
                    // handler replaces them instead of being added to them.
                    MethodInfo AGetMethod = TObjectHelper.ClassInfo(Borland.Delphi.Units.System.GetObjectClassInfo(AInstance)).GetMethod("Get" + APropInfo.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod);
                    if (AGetMethod != null)
                    {
                        Delegate AOldMethod = AGetMethod.Invoke(AInstance, new object[] { }) as Delegate;
                        if (AOldMethod != null)
                        {
                            Event.RemoveEventHandler(AInstance, AOldMethod);
                        }
                    }
                    Event.AddEventHandler(AInstance, AMethod);
                }
                else
                {
                    throw EPropertyError.CreateFmt(EMethodPropertyAccessError.AccessErrorClass.AccessErrorInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), "722"), new object[] { APropInfo.Name });
                }
            }
        }

        //-------------------------------------------------------------------------
        [return: IInterface]
        public static object GetInterfaceProp(object AInstance, MemberInfo APropInfo)
        {
            return GetObjectProp(AInstance, APropInfo, null);
        }

        //-------------------------------------------------------------------------
        public static void SetInterfaceProp(object AInstance, MemberInfo APropInfo, [IInterface] object Value)
        {
            // Interface values are checked against the declared property class, unlike the other
            // typed setters, which pass ValidateClass as false.
            SetObjectProp(AInstance, APropInfo, Value, true);
        }

        //-------------------------------------------------------------------------
        [return: Variant]
        public static object GetPropValue(object AInstance, MemberInfo APropInfo)
        {
            object result = Variants.Unassigned();
            // Only properties are read. An event member raises a convert error, so the Unassigned
            // default is returned only if that raise returns.
            if (APropInfo is PropertyInfo)
            {
                result = GetObjectProp(AInstance, APropInfo, null);
            }
            else
            {
                RaisePropertyConvertError(APropInfo.Name);
            }
            return result;
        }

        //-------------------------------------------------------------------------
        internal static long CheckIntRange([Variant] object Value, long AMin, long AMax)
        {
            // The variant is truncated before it is compared. Both bounds are inclusive, and the
            // value is checked at 64-bit width before any caller narrows it to 32 bits.
            long result = Convert.ToInt64(VariantHelper.op_Trunc(Value));
            if (result < AMin || result > AMax)
            {
                RaiseRangeError();
            }

            return result;
        }

        //-------------------------------------------------------------------------
        internal static long CheckCharRange([Variant] object Value, long AMin, long AMax)
        {
            long ALongWord;

            string c;
            int varType = Variants.VarType(Value);

            switch (varType)
            {
                case 8:
                    c = Convert.ToString(Value);
                    if ((c != null ? c.Length : 0) == 1)
                    {
                        // A one-character string converts to the code of that character, so "A"
                        // gives 65. The code is widened without sign extension, so it never comes
                        // out negative.
                        ALongWord = (long)(ulong)(uint)(c[0]);
                    }
                    else
                    {
                        // A string whose length is not exactly one is given AMin - 1, which always
                        // falls outside the range. The check below then raises the range error.
                        ALongWord = AMin - 1;
                    }

                    break;

                case 22:
                    ALongWord = (long)(ulong)Convert.ToUInt32(Value);
                    break;

                default:
                    ALongWord = Convert.ToInt64(VariantHelper.op_Trunc(Value));
                    break;
            }

            if (ALongWord < AMin || ALongWord > AMax)
            {
                RaiseRangeError();
            }

            return ALongWord;
        }

        //-------------------------------------------------------------------------
        public static void SetPropValue(object AInstance, MemberInfo APropInfo, [Variant] object Value)
        {
            TTypeData ATypeData = TPropInfoHelper.TypeData(APropInfo);

            TTypeKind ATypeKind = TPropInfoHelper.TypeKind(APropInfo);

            switch (ATypeKind)
            {
                case TTypeKind.tkUnknown:
                    break;
                case TTypeKind.tkInteger:
                {
                    // For a signed range such as -128..127 the bounds are used as they are. Only a
                    // range whose maximum wrapped below its minimum takes the unsigned branch.
                    if (ATypeData.MinValue() < ATypeData.MaxValue())
                    {
                        SetOrdProp(AInstance, APropInfo, unchecked((int)(CheckIntRange(Value, ATypeData.MinValue(), ATypeData.MaxValue()))));
                    }
                    else
                    {
                        // When MinValue is not below MaxValue the bounds are read as unsigned
                        // 32-bit numbers. For example, MinValue 0 and MaxValue -1 give the range 0
                        // to 4294967295, so the full range of a Longword property can be checked.
                        SetOrdProp(AInstance, APropInfo, unchecked((int)(CheckIntRange(Value, unchecked((uint)(ATypeData.MinValue())), unchecked((uint)(ATypeData.MaxValue()))))));
                    }

                    return;
                }
                case TTypeKind.tkChar:
                case TTypeKind.tkWChar:
                {
                    SetOrdProp(AInstance, APropInfo, unchecked((int)CheckCharRange(Value, ATypeData.MinValue(), ATypeData.MaxValue())));
                    return;
                }
                case TTypeKind.tkEnumeration:
                {
                    int varType = Variants.VarType(Value);
                    switch (varType)
                    {
                        case 8:
                            SetEnumProp(AInstance, APropInfo, Variants.VarToStr(Value));
                            break;
                        case 11:
                            // Values with variant type code 11 are truncated and then made
                            // non-negative before the ordinal store. So -1 is stored as 1, and any
                            // nonzero result becomes nonzero again in the boolean setters.
                            SetOrdProp(AInstance, APropInfo, System.Math.Abs(Convert.ToInt32(VariantHelper.op_Trunc(Value))));
                            break;
                        default:
                            SetOrdProp(AInstance, APropInfo, unchecked((int)(CheckIntRange(Value, ATypeData.MinValue(), ATypeData.MaxValue()))));
                            break;
                    }

                    return;
                }
                case TTypeKind.tkFloat:
                {
                    SetFloatProp(AInstance, APropInfo, Convert.ToDouble(Value));
                    return;
                }
                case TTypeKind.tkString:
                case TTypeKind.tkLString:
                {
                    SetStrProp(AInstance, APropInfo, Variants.VarToStr(Value));
                    return;
                }
                case TTypeKind.tkSet:
                {
                    // A variant with type code 3 is taken as the raw bit pattern of the set.
                    // Anything else is turned into text and parsed as element names.
                    if (Variants.VarType(Value) == 3)
                    {
                        SetOrdProp(AInstance, APropInfo, Convert.ToInt32(Value));
                    }
                    else
                    {
                        SetSetProp(AInstance, APropInfo, Variants.VarToStr(Value));
                    }

                    return;
                }
                case TTypeKind.tkClass:
                    break;
                case TTypeKind.tkMethod:
                    break;
                case TTypeKind.tkWString:
                {
                    SetWideStrProp(AInstance, APropInfo, Variants.VarToWideStr(Value));
                    return;
                }
                case TTypeKind.tkVariant:
                {
                    SetVariantProp(AInstance, APropInfo, Value);
                    return;
                }
                case TTypeKind.tkArray:
                    break;
                case TTypeKind.tkRecord:
                    break;
                case TTypeKind.tkInterface:
                    break;
                case TTypeKind.tkInt64:
                {
                    SetInt64Prop(AInstance, APropInfo, CheckIntRange(Value, ATypeData.MinInt64Value(), ATypeData.MaxInt64Value()));
                    return;
                }
            }

            // Every kind that breaks out of the switch ends here, including tkUnknown, tkClass,
            // tkMethod, tkArray, tkRecord and tkInterface. All of them raise a convert error; only
            // the kinds that return have been written.
            RaisePropertyConvertError(APropInfo.Name);
        }

        //-------------------------------------------------------------------------
        public static string GetSetElementName(Type ATypeInfo, int Value)
        {
            string result;

            TTypeKind ATypeKind = KindOf(ATypeInfo);

            switch (ATypeKind)
            {
                case TTypeKind.tkInteger:
                    result = Convert.ToString(Value);
                    break;
                case TTypeKind.tkChar:
                case TTypeKind.tkWChar:
                    // Character elements are written as "$" followed by the decimal code. For
                    // example, 65 becomes "$65".
                    result = "$" + Convert.ToString(Value);
                    break;
                default:
                    result = GetEnumName(ATypeInfo, Value);
                    break;
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static int GetSetElementValue(Type ATypeInfo, string Name)
        {
            int result;
            int i = unchecked((int)GetTypeData(ATypeInfo).MinValue());

            TTypeKind ATypeKind = KindOf(ATypeInfo);

            switch (ATypeKind)
            {
                case TTypeKind.tkInteger:
                    // Integer elements are also made relative to MinValue. For example, "12" with
                    // MinValue 10 gives 2.
                    result = SysUtils.StrToInt(Name);
                    result -= i;
                    break;
                case TTypeKind.tkChar:
                case TTypeKind.tkWChar:
                    // The first character, normally the "$" prefix, is dropped before parsing. The
                    // result is then made relative to MinValue. For example, "$70" with MinValue
                    // 65 gives 5.
                    result = SysUtils.StrToInt(Borland.Delphi.Units.System.CopyStringPart(Name, 2, (Name != null ? Name.Length : 0) - 1));
                    result -= i;
                    break;
                default:
                    result = GetEnumValue(ATypeInfo, Name);
                    break;
            }

            return result;
        }

        //-------------------------------------------------------------------------
        public static void InitBuiltinNames()
        {
            // The placeholders set in the static constructor are replaced here with the .NET texts
            // "False" and "True".
            BooleanIdents[0] = false.ToString();
            BooleanIdents[1] = true.ToString();

            // Rebuilding the names also empties the property and kind caches, so kinds computed
            // before this call are worked out again.
            ClearTypeInfoCache();

            builtinTypeNames = new Hashtable();
            builtinTypeNames[typeof(string)] = "String";
            builtinTypeNames[typeof(sbyte)] = "Shortint";
            builtinTypeNames[typeof(short)] = "Smallint";
            builtinTypeNames[typeof(int)] = "Integer";
            builtinTypeNames[typeof(ushort)] = "Word";
            builtinTypeNames[typeof(uint)] = "Longword";
        }
    }
}
