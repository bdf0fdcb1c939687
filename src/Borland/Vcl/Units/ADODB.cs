using System;

namespace Borland.Vcl.Units {
    public sealed class ADODB {
        public static object /* OleVariant */ EmptyParam;
        internal static TDBBufferList BufferList;
        internal static IMalloc Allocator;
        internal static readonly uint[] ConnectFlagValues;
        internal static readonly uint[] CommandTypeValues;
        internal static readonly uint[] ErrorCodeValues;
        internal static readonly uint[] DisconnectValues;
        internal static readonly uint[] ExecuteFlagValues;
        internal static readonly uint[] CursorLocationValues;
        internal static readonly uint[] WillExecuteFlagValues;
        internal static readonly uint[] ParamIndexValues;
        internal static readonly uint[] SchemaValues;
        internal static readonly uint[] ExecuteOptionValues;
        internal static readonly uint[] ParamDirectionValues;
        internal static readonly uint[] ParamAttributeValues;
        internal static readonly uint[] ParamAttributesValues;
        internal static readonly uint[] LockTypeValues;
        internal static readonly uint[] ObjectStateValues;
        internal static readonly uint[] ExecuteOptionFlags;
        internal static readonly uint[] IsolationLevelValues;
        internal static readonly uint[] FieldTypeFlagValues;
        internal static readonly uint[] CursorOptionValues;
        internal static readonly uint[] AffectRecordsValues;
        internal static readonly uint[] EventReasonValues;
        internal static System.Guid DataInitializerId;
        internal static readonly ushort[] FieldTypeCodes;
        static ADODB() {
            uint[] uiArray1 = new uint[] {
                8, 1, 2, 4, 256, 512
            };
            uint[] uiArray2 = new uint[] {
                0, 1, 2, 3, 4, 8, 12, 16
            };
            // 4294967295 is uint.MaxValue, which reads as -1 when cast to int.
            uint[] uiArray3 = new uint[] {
                4294967295, 16
            };
            uint[] uiArray4 = new uint[] {
                2, 3
            };
            uint[] uiArray5 = new uint[] {
                256, 512, 16778240, 16779264, 16809984, 8192, 16384, 65536, 131072, 262144, 
                524288, 4194304, 8388608
            };
            uint[] uiArray6 = new uint[] {
                4294967295, 0, 1, 2, 3
            };
            uint[] uiArray7 = new uint[] {
                0, 200, 2, 3, 18, 11, 5, 5, 6, 7, 
                7, 7, 128, 204, 3, 205, 201, 205, 205, 205, 
                205, 205, 0, 129, 202, 20, 0, 0, 0, 0, 
                0, 0, 12, 13, 9, 72, 0, 0, 130, 203, 
                0, 0
            };
            uint[] uiArray8 = new uint[] {
                1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 
                11, 12, 13, 14, 15
            };
            uint[] uiArray9 = new uint[] {
                1, 2, 3, 4, 5
            };
            // These entries are distinct single bits, which ExecuteOptionsToValue relies on when
            // it adds them.
            uint[] uiArray10 = new uint[] {
                16, 32, 64, 128
            };
            uint[] uiArray11 = new uint[] {
                4294967295, 0, 1, 2, 3, 4, 5
            };
            uint[] uiArray12 = new uint[] {
                4294967295, 16, 256, 256, 4096, 4096, 65536, 1048576, 1048576
            };
            uint[] uiArray13 = new uint[] {
                4294967295, 1, 2, 3, 4
            };
            uint[] uiArray14 = new uint[] {
                0, 1
            };
            // Position in this table is the state ordinal used by ObjectStatesFromFlags. The 0
            // entry can never match a flag.
            uint[] uiArray15 = new uint[] {
                0, 1, 2, 4, 8
            };
            uint[] uiArray16 = new uint[] {
                16, 64, 128
            };
            uint[] uiArray17 = new uint[] {
                0, 1, 2, 3, 4
            };
            uint[] uiArray18 = new uint[] {
                0, 1, 2, 4, 8, 16, 64, 128, 256, 1024, 
                2048, 4096, 8192, 16384, 32768, 65536, 131072, 262144
            };
            uint[] uiArray19 = new uint[] {
                1, 2, 4, 8, 16, 32
            };
            uint[] uiArray20 = new uint[] {
                1, 2, 3, 4
            };
            uint[] uiArray21 = new uint[] {
                131072, 262144
            };
            DataInitializerId = new System.Guid(Strings.ResourceStrings.ResolveString(798996));
            ConnectFlagValues = uiArray1;
            CommandTypeValues = uiArray2;
            ErrorCodeValues = uiArray3;
            DisconnectValues = uiArray4;
            ExecuteFlagValues = uiArray5;
            CursorLocationValues = uiArray6;
            WillExecuteFlagValues = uiArray7;
            ParamIndexValues = uiArray8;
            SchemaValues = uiArray9;
            ExecuteOptionValues = uiArray10;
            ParamDirectionValues = uiArray11;
            ParamAttributeValues = uiArray12;
            ParamAttributesValues = uiArray13;
            LockTypeValues = uiArray14;
            ObjectStateValues = uiArray15;
            ExecuteOptionFlags = uiArray16;
            IsolationLevelValues = uiArray17;
            FieldTypeFlagValues = uiArray18;
            CursorOptionValues = uiArray19;
            AffectRecordsValues = uiArray20;
            EventReasonValues = uiArray21;
            FieldTypeCodes = new ushort[] {0, 8, 2, 3, 18, 11, 5, 5, 6, 7, 7, 7, 8209, 8209, 3, 8209, 8, 8209, 8209, 0, 0, 0, 0, 8, 8, 14, 0, 0, 0, 0, 0, 0, 0, 0, 0, 8, 0, 0, 8, 8, 0, 0};

            // The finalize handler is registered before Initialize runs, so Finalization frees
            // BufferList and drops Allocator at shutdown.
            Borland.Delphi.Units.System.AddFinalizeHandler(new Borland.Delphi._FinalizeHandler(Finalization));
            Borland.Vcl.Units.ADODB.Initialize();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string StringFromOleVariant(TOleVarData data)
        {
            string StringFromOleVariantRes;
            // The BSTR is read as a null-terminated Unicode string.
            StringFromOleVariantRes = System.Runtime.InteropServices.Marshal.PtrToStringUni(data.bStrVal);
            return StringFromOleVariantRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool BoolFromOleVariant(TOleVarData data)
        {
            bool BoolFromOleVariantRes;
            // Any non-zero vBool counts as true.
            BoolFromOleVariantRes = (uint)data.vBool != 0;
            return BoolFromOleVariantRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TOleVarData OleVariantFromObject(object AVariant)
        {
            TOleVarData OleVariantFromObjectRes;
            OleVariantFromObjectRes = new TOleVarData();
            object oVariant;
            // Currency is filled in by hand as variant type 6 with its OLE Automation currency
            // value, instead of going through the marshaler.
            if (AVariant is Borland.Delphi.Currency) {
                OleVariantFromObjectRes.VariantType = 6;
                OleVariantFromObjectRes.cyVal = ((Borland.Delphi.Currency) AVariant).ToOACurrency();
            }
            else {
                IntPtr hMemory = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(TOleVarData)));
                try {
                    // TDateTime is converted to System.DateTime first, because the framework
                    // marshaler only knows CLR types.
                    if (AVariant is Borland.Delphi.TDateTime) oVariant = (System.DateTime) (Borland.Delphi.TDateTime) AVariant;
                    else oVariant = AVariant;
                    System.Runtime.InteropServices.Marshal.GetNativeVariantForObject(oVariant, hMemory);
                    // The struct is copied out before the buffer is freed. Only the buffer itself
                    // is released; any string or interface the native variant refers to stays
                    // referenced by the returned struct.
                    OleVariantFromObjectRes = (TOleVarData) System.Runtime.InteropServices.Marshal.PtrToStructure(hMemory, typeof(TOleVarData));
                }
                finally {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(hMemory);
                }
            }
            return OleVariantFromObjectRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ObjectFromOleVariant(TOleVarData data)
        {
            object ObjectFromOleVariantRes;
            IntPtr hMemory = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(TOleVarData)));
            try {
                // fDeleteOld is false because the buffer is freshly allocated and holds no old
                // variant to release.
                System.Runtime.InteropServices.Marshal.StructureToPtr(data, hMemory, false);
                ObjectFromOleVariantRes = System.Runtime.InteropServices.Marshal.GetObjectForNativeVariant(hMemory);
            }
            finally {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(hMemory);
            }
            return ObjectFromOleVariantRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateRecordsetObject([System.Runtime.InteropServices.In] System.Guid classId)
        {
            object CreateRecordsetObjectRes;
            CreateRecordsetObjectRes = null;
            object obj;
            int v = ComInterop.OleNativeMethods.CoCreateInstance(classId, null, 5, DataInitializerId, out obj);
            CreateRecordsetObjectRes = obj;
            int Rslt = v;
            // This one HRESULT gets its own resource message. Any other failure is raised by
            // OleCheck.
            if (Rslt == -2147221164) throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(ADOConst), Strings.ResourceStrings.ResolveString(799072)));
            ComObj.OleCheck(Rslt);
            return CreateRecordsetObjectRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TFieldType FieldTypeFromAdoType([System.Runtime.InteropServices.In] uint ADOType, [System.Runtime.InteropServices.DefaultParameterValue(true)] [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] bool enableBcd)
        {
            TFieldType FieldTypeFromAdoTypeRes;
            switch (ADOType) {
                case 0:
                    FieldTypeFromAdoTypeRes = TFieldType.ftUnknown;
                    break;
                case 2:
                case 16:
                    FieldTypeFromAdoTypeRes = TFieldType.ftSmallint;
                    break;
                case 3:
                case 10:
                case 19:
                    FieldTypeFromAdoTypeRes = TFieldType.ftInteger;
                    break;
                case 20:
                case 21:
                    FieldTypeFromAdoTypeRes = TFieldType.ftLargeint;
                    break;
                case 17:
                case 18:
                    FieldTypeFromAdoTypeRes = TFieldType.ftWord;
                    break;
                case 4:
                case 5:
                    FieldTypeFromAdoTypeRes = TFieldType.ftFloat;
                    break;
                case 6:
                    FieldTypeFromAdoTypeRes = TFieldType.ftBCD;
                    break;
                case 11:
                    FieldTypeFromAdoTypeRes = TFieldType.ftBoolean;
                    break;
                case 133:
                    FieldTypeFromAdoTypeRes = TFieldType.ftDate;
                    break;
                case 134:
                    FieldTypeFromAdoTypeRes = TFieldType.ftTime;
                    break;
                // Several codes collapse to one field type, so a round trip is not the identity:
                // 7, 64, 135 and 137 all come back from AdoTypeFromFieldType as 135.
                case 7:
                case 64:
                case 135:
                case 137:
                    FieldTypeFromAdoTypeRes = TFieldType.ftDateTime;
                    break;
                case 129:
                    FieldTypeFromAdoTypeRes = TFieldType.ftFixedChar;
                    break;
                case 200:
                    FieldTypeFromAdoTypeRes = TFieldType.ftString;
                    break;
                case 130:
                    FieldTypeFromAdoTypeRes = TFieldType.ftFixedWideChar;
                    break;
                case 8:
                case 202:
                    FieldTypeFromAdoTypeRes = TFieldType.ftWideString;
                    break;
                case 201:
                    FieldTypeFromAdoTypeRes = TFieldType.ftMemo;
                    break;
                case 203:
                    FieldTypeFromAdoTypeRes = TFieldType.ftWideMemo;
                    break;
                case 205:
                    FieldTypeFromAdoTypeRes = TFieldType.ftBlob;
                    break;
                case 128:
                    FieldTypeFromAdoTypeRes = TFieldType.ftBytes;
                    break;
                case 204:
                    FieldTypeFromAdoTypeRes = TFieldType.ftVarBytes;
                    break;
                case 136:
                    FieldTypeFromAdoTypeRes = TFieldType.ftDataSet;
                    break;
                case 12:
                case 138:
                    FieldTypeFromAdoTypeRes = TFieldType.ftVariant;
                    break;
                case 13:
                    FieldTypeFromAdoTypeRes = TFieldType.ftInterface;
                    break;
                case 9:
                    FieldTypeFromAdoTypeRes = TFieldType.ftIDispatch;
                    break;
                case 72:
                    FieldTypeFromAdoTypeRes = TFieldType.ftGuid;
                    break;
                // Codes 14, 131 and 139 become BCD only when enableBcd is true and float
                // otherwise. Code 6 is BCD either way.
                case 14:
                case 131:
                case 139:
                    if (enableBcd) FieldTypeFromAdoTypeRes = TFieldType.ftBCD;
                    else FieldTypeFromAdoTypeRes = TFieldType.ftFloat;
                    break;
                // Unlisted codes become ftUnknown instead of raising.
                default:
                    FieldTypeFromAdoTypeRes = TFieldType.ftUnknown;
                    break;
            }
            return FieldTypeFromAdoTypeRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint AdoTypeFromFieldType([System.Runtime.InteropServices.In] TFieldType fieldType)
        {
            uint AdoTypeFromFieldTypeRes;
            switch(fieldType) {
                case TFieldType.ftUnknown:
                    AdoTypeFromFieldTypeRes = 0;
                    break;
                case TFieldType.ftString:
                    AdoTypeFromFieldTypeRes = 200;
                    break;
                case TFieldType.ftWideString:
                    AdoTypeFromFieldTypeRes = 202;
                    break;
                case TFieldType.ftSmallint:
                    AdoTypeFromFieldTypeRes = 2;
                    break;
                case TFieldType.ftInteger:
                // ftAutoInc shares code 3 with ftInteger, and ftCurrency shares 6 with ftBCD, so
                // the reverse mapping cannot tell them apart.
                case TFieldType.ftAutoInc:
                    AdoTypeFromFieldTypeRes = 3;
                    break;
                case TFieldType.ftWord:
                    AdoTypeFromFieldTypeRes = 18;
                    break;
                case TFieldType.ftBoolean:
                    AdoTypeFromFieldTypeRes = 11;
                    break;
                case TFieldType.ftFloat:
                    AdoTypeFromFieldTypeRes = 5;
                    break;
                case TFieldType.ftCurrency:
                case TFieldType.ftBCD:
                    AdoTypeFromFieldTypeRes = 6;
                    break;
                case TFieldType.ftDate:
                    AdoTypeFromFieldTypeRes = 133;
                    break;
                case TFieldType.ftTime:
                    AdoTypeFromFieldTypeRes = 134;
                    break;
                case TFieldType.ftDateTime:
                    AdoTypeFromFieldTypeRes = 135;
                    break;
                case TFieldType.ftBytes:
                    AdoTypeFromFieldTypeRes = 128;
                    break;
                case TFieldType.ftVarBytes:
                    AdoTypeFromFieldTypeRes = 204;
                    break;
                case TFieldType.ftMemo:
                    AdoTypeFromFieldTypeRes = 201;
                    break;
                case TFieldType.ftWideMemo:
                    AdoTypeFromFieldTypeRes = 203;
                    break;
                // All of these binary and OLE field types share code 205, which maps back only to
                // ftBlob.
                case TFieldType.ftBlob:
                case TFieldType.ftGraphic:
                case TFieldType.ftFmtMemo:
                case TFieldType.ftParadoxOle:
                case TFieldType.ftDBaseOle:
                case TFieldType.ftTypedBinary:
                    AdoTypeFromFieldTypeRes = 205;
                    break;
                case TFieldType.ftFixedChar:
                    AdoTypeFromFieldTypeRes = 129;
                    break;
                case TFieldType.ftFixedWideChar:
                    AdoTypeFromFieldTypeRes = 130;
                    break;
                case TFieldType.ftLargeint:
                    AdoTypeFromFieldTypeRes = 20;
                    break;
                case TFieldType.ftVariant:
                    AdoTypeFromFieldTypeRes = 12;
                    break;
                case TFieldType.ftInterface:
                    AdoTypeFromFieldTypeRes = 13;
                    break;
                case TFieldType.ftIDispatch:
                    AdoTypeFromFieldTypeRes = 9;
                    break;
                case TFieldType.ftGuid:
                    AdoTypeFromFieldTypeRes = 72;
                    break;
                // Field types outside this list raise a database error naming the type.
                default:
                    Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(ADOConst), Strings.ResourceStrings.ResolveString(799148)), new object[] { Db.FieldTypeNames[(int) fieldType] }, null);
                    AdoTypeFromFieldTypeRes = 0;
                    break;
            }
            return AdoTypeFromFieldTypeRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object /* OleVariant */ StringToOleVariant([System.Runtime.InteropServices.In] string value)
        {
            object /* OleVariant */ StringToOleVariantRes;
            // The result is the string's byte array, not a string variant.
            StringToOleVariantRes = Borland.Delphi.Units.System.BytesOf(value);
            return StringToOleVariantRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int VariantLength([System.Runtime.InteropServices.In] object /* OleVariant */ Value)
        {
            int VariantLengthRes;
            // Null gives -1 and an array gives its element count. A variant of type 8 gives its
            // string length, with an empty or non-string value treated as -1. Anything else gives
            // the byte size of TOleVarData.
            if (Variants.VarIsNull(Value)) VariantLengthRes = -1;
            else if (Variants.VarIsArray(Value)) VariantLengthRes = (Value as System.Array).Length;
            else if (VariantHelper.VarTypeOfObject(Value) == 8) {
                string s = Value as string;
                int i;
                if (s == null) i = 0;
                else i = (s.Length);
                VariantLengthRes = i;
                if (VariantLengthRes == 0) VariantLengthRes = -1;
            }
            else VariantLengthRes = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TOleVarData));
            return VariantLengthRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfUint(uint[] values, uint value)
        {
            if (values != null) values = (uint[]) values.Clone();
            int first = 0;
            int last = (values != null ? values.Length : 0) - 1;
            int index = first;
            if (last >= index) {
                last = last + 1;
                do {
                    // The scan stops at the first match, so with duplicate entries the lowest
                    // index wins. When the value is absent the result equals values.Length, and a
                    // null or empty array gives 0, so callers must check the result against the
                    // array length before indexing with it.
                    if (value == values[index]) break;
                    index = index + 1;
                } while(!(index == last));
            }
            return index;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TObjectStates ObjectStatesFromFlags(int flags)
        {
            TObjectStates ObjectStatesFromFlagsRes;
            int state;
            ObjectStatesFromFlagsRes = 0;
            state = (int) TObjectState.stOpen;
            do {
                // Each table entry that shares a bit with flags sets the state bit at that entry's
                // index. The index must stay below 8 to fit the set, so the order of
                // ObjectStateValues decides which state each flag becomes. The scan begins at
                // stOpen.
                if (((((int) ADODB.ObjectStateValues[state]) & flags) != 0) && state < 8) ObjectStatesFromFlagsRes = (TObjectStates)(((int) ObjectStatesFromFlagsRes) | (1 << state));
                state = state + 1;
            } while(state != ADODB.ObjectStateValues.Length);
            // No matching bit, including flags = 0, reports stClosed rather than an empty set.
            if (ObjectStatesFromFlagsRes == 0) ObjectStatesFromFlagsRes = TObjectStates.stClosed;
            return ObjectStatesFromFlagsRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ExecuteOptionsToValue(TExecuteOptions options)
        {
            int ExecuteOptionsToValueRes;
            int option;
            ExecuteOptionsToValueRes = 0;
            if (options != 0) {
                option = 0;
                do {
                    // Option bit i contributes ExecuteOptionValues[i]. The entries 16, 32, 64 and
                    // 128 are distinct single bits, so adding them equals OR-ing them. For
                    // example, bits 0 and 2 give 16 + 64 = 80.
                    if (((option < 8) ? (((int) options) & (1 << option)) : 0) != 0) ExecuteOptionsToValueRes = ExecuteOptionsToValueRes + ((int) ExecuteOptionValues[option]);
                    option = option + 1;
                } while(!(option == ExecuteOptionValues.Length));
            }
            return ExecuteOptionsToValueRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TExecuteOptions ExecuteOptionsFromValue(int value)
        {
            TExecuteOptions ExecuteOptionsFromValueRes;
            int option;
            ExecuteOptionsFromValueRes = 0;
            if (value != 0) {
                option = 0;
                do {
                    // This is the inverse of ExecuteOptionsToValue: a value of 80 sets option bits
                    // 0 and 2. Bits outside the table are ignored.
                    if (((((int) ExecuteOptionValues[option]) & value) != 0) && option < 8) ExecuteOptionsFromValueRes = (TExecuteOptions)(((int) ExecuteOptionsFromValueRes) | (1 << option));
                    option = option + 1;
                } while(option != ExecuteOptionValues.Length);
            }
            return ExecuteOptionsFromValueRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string NextToken([System.Runtime.InteropServices.In] string text, ref int position)
        {
            int index = position;
            while(!(index > (text != null ? text.Length : 0)) && (text[index - 1] != 59)) index++;
            string token = Borland.Delphi.Units.System.CopyStringPart(text, position, index - position);
            // The separator is not part of the token; position moves past it. For example, "a;bc"
            // from position 1 gives "a" with position 3, then "bc" with position 5. Once position
            // exceeds the length, each call returns an empty token and leaves position unchanged,
            // so callers must stop there.
            if ((index <= (text != null ? text.Length : 0)) && (text[index - 1] == 0x3b)) index = index + 1;
            position = index;
            return token;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildFieldCondition(TField field, object Value, [System.Runtime.InteropServices.DefaultParameterValue(false)] [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] bool partialMatch)
        {
            string BuildFieldConditionRes;
            string quote;
            string fieldName;
            string compareOperator;
            quote = "";
            compareOperator = Strings.ResourceStrings.ResolveString(799230);
            fieldName = field.FieldName;
            // Field names containing the given resource string are rewritten through a format
            // before use.
            if (Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(799236), fieldName) > 0) fieldName = SysUtils.Format(Strings.ResourceStrings.ResolveString(799242), new object[] { fieldName });
            // A null or cleared value is replaced by a resource literal and gets no quotes,
            // whatever the field type.
            if (Variants.VarIsNull(Value) || Variants.VarIsClear(Value)) Value = Strings.ResourceStrings.ResolveString(799254);
            else switch(field.DataType) {
                case TFieldType.ftString:
                case TFieldType.ftWideString:
                case TFieldType.ftFixedChar:
                case TFieldType.ftFixedWideChar:
                    // A partial match appends "*" and switches the operator only for a non-empty
                    // value. An empty value keeps the default operator.
                    if (partialMatch) if (Variants.VarToStr(Value) != "") {
                            Value = Variants.VarToStr(Value) + "*";
                            compareOperator = Strings.ResourceStrings.ResolveString(799272);
                        }
                        // The quote string depends on whether the value contains a given resource
                        // string.
                        if (Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(799288), Variants.VarToStr(Value)) > 0) quote = Strings.ResourceStrings.ResolveString(799294);
                        else quote = Strings.ResourceStrings.ResolveString(799300);
                    break;
                case TFieldType.ftDate:
                case TFieldType.ftTime:
                case TFieldType.ftDateTime:
                    // Date and time values are wrapped in their own quote string. All other
                    // non-string types get no quotes.
                    quote = Strings.ResourceStrings.ResolveString(799266);
                    break;
            }
            // The format receives four arguments in this order: field name, operator, quote,
            // value.
            BuildFieldConditionRes = SysUtils.Format(Strings.ResourceStrings.ResolveString(799306), new object[] { fieldName, compareOperator, quote, Variants.VarToStr(Value) });
            return BuildFieldConditionRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasProperty([System.Runtime.InteropServices.In] Properties properties, [System.Runtime.InteropServices.In] string name)
        {
            // Names are compared from the last property to the first. An empty collection gives
            // false.
            int index = properties.Count - 1;
            bool Result;
            Result = false;
            if (index >= 0) {
                do {
                    if (Borland.Delphi.Units.System.CompareStrings(properties[index].Name, name) == 0) {
                        Result = true;
                        break;
                    }
                    index--;
                } while(!(index == -1));
            }
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FieldsHash(TDataSet dataSet)
        {
            int hash = 0;
            int first = 0;
            int last = dataSet.Fields.Count - 1;
            int index = first;
            if (last >= index) {
                last = last + 1;
                do {
                    // Each field hash is shifted right by its index mod 16; index 17, for example,
                    // shifts by 1. Reordering the fields therefore changes the result. The sum
                    // wraps on overflow instead of throwing.
                    hash = hash + (int) (((uint) dataSet.Fields[index].GetHashCode()) >> (index % 16));
                    index = index + 1;
                } while(!(index == last));
            }
            return hash;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CreateUDLFile([System.Runtime.InteropServices.In] string FileName, [System.Runtime.InteropServices.In] string ProviderName, [System.Runtime.InteropServices.In] string DataSourceName)
        {
            string initString = SysUtils.Format(Strings.ResourceStrings.ResolveString(799418), new object[] { ProviderName, DataSourceName });
            ComObj.OleCheck(((IDataInitialize) ComObj.CreateComObject(new System.Guid(Strings.ResourceStrings.ResolveString(799338)))).WriteStringToStorage(FileName, initString, 1u));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetProviderNames(TStrings Names)
        {
            _Recordset rs;
            rs = (_Recordset) ADODB.CreateRecordsetObject(new System.Guid(Strings.ResourceStrings.ResolveString(799474)));
            ADORecordsetConstruction RecordsetConstruction;
            RecordsetConstruction = (ADORecordsetConstruction) rs;
            ISourcesRowset SourcesRowset;
            SourcesRowset = (ISourcesRowset) ComObj.CreateComObject(new System.Guid(Strings.ResourceStrings.ResolveString(799554)));
            int Status;
            object prowset;
            // The call's status is checked only after the cast. A failed status still raises
            // before the rowset is used.
            Status = SourcesRowset.GetSourcesRowset(null, new System.Guid(Strings.ResourceStrings.ResolveString(799634)), 0u, System.IntPtr.Zero, out prowset);
            object Rowset;
            Rowset = (prowset as IRowset);
            ComObj.OleCheck(Status);
            RecordsetConstruction.Rowset = (IRowset) Rowset;
            TADODataSet Recordset;
            Recordset = new TADODataSet(null);
            try {
                Recordset.Recordset = rs;
                Recordset.First();
                TField nameField;
                TField instanceField;
                nameField = Recordset.FieldByName(Strings.ResourceStrings.ResolveString(799714));
                instanceField = Recordset.FieldByName(Strings.ResourceStrings.ResolveString(799742));
                Names.BeginUpdate();
                try {
                    while (!Recordset.Eof) {
                        // Only rows whose instance field equals 1 are added. Names is not cleared,
                        // so results are appended to its existing contents.
                        if (instanceField.AsInteger == 1) Names.Add(nameField.AsString);
                        Recordset.Next();
                    }
                }
                finally {
                    Names.EndUpdate();
                }
            }
            finally {
                // The dataset is freed even if reading rows or updating Names fails.
                Recordset.Free();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PromptDataSource([THandle] [System.Runtime.InteropServices.In] System.IntPtr ParentHandle, string InitialString)
        {
            string PromptDataSourceRes;
            int r;
            int rc;
            bool t;
            PromptDataSourceRes = InitialString;
            IDataInitialize DataInitialize;
            DataInitialize = (IDataInitialize) ComObj.CreateComObject(new System.Guid(Strings.ResourceStrings.ResolveString(799770)));
            object dataSource = null;
            // A non-empty initial string preloads the data source, so the dialog opens on those
            // settings.
            if (Borland.Delphi.Units.System.CompareStrings(InitialString, "") != 0) r = DataInitialize.GetDataSource(null, 1u, InitialString, ADODB.DataInitializerId, ref dataSource);
            IDBPromptInitialize DBPromptInitialize;
            DBPromptInitialize = (IDBPromptInitialize) ComObj.CreateComObject(new System.Guid(Strings.ResourceStrings.ResolveString(799850)));
            int hr;
            hr = DBPromptInitialize.PromptDataSource(null, ParentHandle, 2u, 0u, System.IntPtr.Zero, null, ADODB.DataInitializerId, ref dataSource);
            rc = hr;
            // A clear sign bit means the HRESULT did not fail. Otherwise InitialString is returned
            // unchanged.
            t = (rc & int.MinValue) == 0;
            if (t) {
                System.IntPtr initString;
                // The string comes back as an unmanaged pointer and is only copied here.
                DataInitialize.GetInitializationString(dataSource, true, out initString);
                PromptDataSourceRes = System.Runtime.InteropServices.Marshal.PtrToStringUni(initString);
            }
            return PromptDataSourceRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PromptDataLinkFile([THandle] [System.Runtime.InteropServices.In] System.IntPtr ParentHandle, string InitialFile)
        {
            string PromptDataLinkFileRes;
            int rc;
            bool t;
            // The fallback result is captured before InitialFile is reused for the dialog's file
            // argument.
            PromptDataLinkFileRes = InitialFile;
            System.IntPtr selectedFile = System.IntPtr.Zero;
            IDBPromptInitialize DBPromptInitialize;
            DBPromptInitialize = (IDBPromptInitialize) ComObj.CreateComObject(new System.Guid(Strings.ResourceStrings.ResolveString(799930)));
            string InitialDirBuf = null;
            // The starting directory is the path part of InitialFile. An empty InitialFile leaves
            // it null.
            if (Borland.Delphi.Units.System.CompareStrings(InitialFile, "") != 0) InitialDirBuf = SysUtils.ExtractFilePath(InitialFile);
            InitialFile = Strings.ResourceStrings.ResolveString(800010);
            int hr;
            hr = DBPromptInitialize.PromptFileName(ParentHandle, 0u, InitialDirBuf, InitialFile, ref selectedFile);
            rc = hr;
            // On a failing HRESULT the caller's original file name is returned.
            t = (rc & int.MinValue) == 0;
            if (t) PromptDataLinkFileRes = System.Runtime.InteropServices.Marshal.PtrToStringUni(selectedFile);
            return PromptDataLinkFileRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DataLinkDir()
        {
            string DataLinkDirRes;
            System.Text.StringBuilder path;
            int r;
            int v;
            DataLinkDirRes = "";
            System.IntPtr key;
            // The key is opened read-only. If it is missing, the result stays empty.
            r = Interop.NativeMethods.RegOpenKeyEx(new System.IntPtr(unchecked((int) 2147483650u)), Strings.ResourceStrings.ResolveString(800024), 0u, 1u, out key);
            if (r == 0) {
                try {
                    v = 260;
                    // 260 is the buffer capacity and is passed by reference as the size for the
                    // query.
                    path = new System.Text.StringBuilder(v);
                    if (Interop.NativeMethods.RegQueryValueEx(key, Strings.ResourceStrings.ResolveString(800110), System.IntPtr.Zero, System.IntPtr.Zero, path, ref v) == 0) {
                        // The resource suffix is appended only when the value was read. Any
                        // failure leaves the result as "".
                        path.Append(Strings.ResourceStrings.ResolveString(800142));
                        DataLinkDirRes = path.ToString();
                    }
                }
                finally {
                    // The key is closed only on the path where it was opened.
                    Interop.NativeMethods.RegCloseKey(key);
                }
            }
            return DataLinkDirRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetDataLinkFiles(TStrings FileNames, [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] string Directory)
        {
            int GetDataLinkFilesRes;
            int r;
            FileNames.BeginUpdate();
            try {
                // The list is cleared first, so the result holds only this directory's matches.
                FileNames.Clear();
                // An empty Directory falls back to DataLinkDir. If that is also empty, the pattern
                // is relative.
                if (Borland.Delphi.Units.System.CompareStrings(Directory, "") == 0) Directory = Borland.Vcl.Units.ADODB.DataLinkDir();
                TSearchRec SearchRec = default(TSearchRec);
                r = SysUtils.FindFirst(string.Concat(Directory, Strings.ResourceStrings.ResolveString(800196)), 63, ref SearchRec);
                if (r == 0) {
                    do {
                        // Entries with attribute bit 16 are skipped.
                        if ((SearchRec.Attr & 16) == 0) FileNames.Add(SearchRec.Name);
                        r = SysUtils.FindNext(ref SearchRec);
                    } while(!(r != 0));
                }
                // FindClose runs even when FindFirst found nothing.
                SysUtils.FindClose(ref SearchRec);
            }
            finally {
                FileNames.EndUpdate();
            }
            // The returned count is the list size after the search, 0 when nothing matched.
            GetDataLinkFilesRes = FileNames.Count;
            return GetDataLinkFilesRes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void NotifyHandleException(object sender)
        {
            // Without an assigned handler this does nothing.
            if (Borland.Vcl.Units.Classes.ApplicationHandleException != null) Borland.Vcl.Units.Classes.ApplicationHandleException(sender);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SyncMasterParameters(TCustomADODataSet dataSet)
        {
            string masterFields = null;
            // This runs only when there are parameters and the master data source has a dataset.
            if ((dataSet.Parameters.Count > 0) && (dataSet.MasterDataLink.DataSource != null)) if (dataSet.MasterDataLink.DataSource.DataSet != null) {
                        int first = 0;
                        int last = dataSet.Parameters.Count - 1;
                        int index = first;
                        if (last >= index) {
                            last = last + 1;
                            do {
                                switch (dataSet.Parameters[index].Direction) {
                                    case TParameterDirection.pdInput:
                                    case TParameterDirection.pdInputOutput:
                                        // Only input and input-output parameters whose names exist
                                        // as master fields are collected, each followed by a
                                        // separator.
                                        if (dataSet.MasterDataLink.DataSource.DataSet.FindField(dataSet.Parameters[index].Name) != null) masterFields = masterFields + dataSet.Parameters[index].Name + Strings.ResourceStrings.ResolveString(800212);
                                        break;
                                }
                                index = index + 1;
                            } while(!(index == last));
                        }
                        // The trailing separator is cut off by copying all but the last character.
                        dataSet.MasterFields = Borland.Delphi.Units.System.CopyStringPart(masterFields, 1, (masterFields != null ? masterFields.Length : 0) - 1);
                        // Parameters are refreshed from the master cursor after MasterFields
                        // changes.
                        dataSet.SetParamsFromCursor();
                    }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MatchesBookmark(TOleVarData data, System.IntPtr buffer)
        {
            bool MatchesBookmarkRes;
            // The buffer must hold at least 16 bytes: two 8-byte words compared with Reserved1 and
            // Reserved2.
            MatchesBookmarkRes = (data.Reserved1 == System.Runtime.InteropServices.Marshal.ReadInt64(buffer)) && (data.Reserved2 == System.Runtime.InteropServices.Marshal.ReadInt64(buffer, 8));
            return MatchesBookmarkRes;
        }
        internal static void DeleteRecords(TCustomADODataSet dataSet, TAffectRecords affectRecords)
        {
            try {
                // TAffectRecords ordinals index AffectRecordsValues, so that table's order must
                // follow the enum.
                dataSet.Recordset.Delete(ADODB.AffectRecordsValues[(int) affectRecords]);
                // With a cache of more than one record, and the int at offset 21 of the active
                // buffer not equal to 1, the cursor steps back and forward before the final
                // MoveNext.
                if ((dataSet.CacheSize > 1) && (System.Runtime.InteropServices.Marshal.ReadInt32(dataSet.ActiveBuffer(), 21) != 1)) {
                    dataSet.Recordset.MovePrevious();
                    dataSet.Recordset.MoveNext();
                }
                dataSet.Recordset.MoveNext();
            }
            catch (System.Exception exception) {
                Borland.Delphi.Units.System.ExceptionObject = exception;
                System.Exception error = exception;
                dataSet.Recordset.CancelUpdate();
                Db.DatabaseError(error.Message, null);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static unsafe void InitEmptyParam()
        {
            // A temporary native buffer turns ADOInt.EmptyParamData into the managed EmptyParam
            // object. The buffer is freed whatever happens.
            IntPtr hMemory = System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(TOleVarData));
            try {
                System.Runtime.InteropServices.Marshal.StructureToPtr(ADOInt.EmptyParamData, hMemory, false);
                EmptyParam = System.Runtime.InteropServices.Marshal.GetObjectForNativeVariant(hMemory);
            }
            finally {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(hMemory);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Finalization()
        {
            BufferList.Free();
            Allocator = null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Initialize()
        {
            // OleCheck raises if the allocator cannot be obtained, and BufferList and EmptyParam
            // are then left unset.
            ComObj.OleCheck(ComInterop.OleNativeMethods.CoGetMalloc(1, out Allocator));
            BufferList = new TDBBufferList();
            ADODB.InitEmptyParam();
        }
    }
}
