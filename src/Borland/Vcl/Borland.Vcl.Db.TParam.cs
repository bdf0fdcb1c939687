using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	#region TParam
    [TUnitName("Borland.Vcl.Db")]
    public class TParam : TCollectionItem
	{
        internal TParam resolvedParam;
        internal string nativeString;
        internal object variantValue;
        internal int precision;
        internal int numericScale;
        internal bool isClear;
        internal string paramName;
        internal TFieldType fieldType;
        internal bool isBound;
        internal TParamType paramKind;
        internal int dataSize;

        #region Private methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TParam ResolveParam
        ()
		{
			// The first resolved target is cached and never recomputed, so renaming the param or
			// moving it to another collection afterwards keeps routing to the earlier target.
			// Inside a collection, a non-empty name resolves through ParamByName, so several
			// params sharing one name share one DataType, ParamType and Value store.
			if (resolvedParam == null)
			{
				if (Collection != null && Borland.Delphi.Units.System.CompareStrings(Name, "") != 0)
				{
					resolvedParam = ((TParams)Collection).ParamByName(Name);
				}
				else
				{
					resolvedParam = this;
				}
			}
			return resolvedParam;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TDataSet GetDataSet2()
		{
			return Collection != null ? ((TParams)Collection).GetDataSet() : null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool stored
        ()
		{
			// Value is persisted only while the param is bound.
			return Bound;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TFieldType GetDataType
        ()
		{
            return ResolveParam().fieldType;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TParamType GetParamType
        ()
		{
            return ResolveParam().paramKind;
		}


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetParamType(TParamType Value)
		{
			ResolveParam().paramKind = Value;
		}

        #endregion Private methods

        #region Protected methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void AssignParam
        (TParam Param)
        {
            if (Param != null)
            {
                // The field is written directly rather than through DataType, because the DataType
                // setter would clear the value before it is copied.
                fieldType = Param.DataType;
                if (Param.IsNull)
                {
                    Clear();
                }
                else
                {
                    Value = Param.variantValue;
                }

                // Copied after the value because assigning Value has already recomputed the bound
                // flag; the source's own flag must win.
                isBound = Param.Bound;
                Name = Param.Name;
                // An explicit ParamType on this param is kept; the source's type fills it only
                // when still unknown.
                if (ParamType == TParamType.ptUnknown)
                {
                    ParamType = Param.ParamType;
                }

                Size = Param.Size;
                Precision = Param.Precision;
                NumericScale = Param.NumericScale;
            }
        }

        /// <exclude/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void AssignTo
        (MarshalByRefObject Dest)
        {
            if (Dest is TField)
            {
                ((TField)Dest).Value = variantValue;
            }
            else
            {
                base.AssignTo(Dest);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TBcd GetAsFMTBCD()
        {
            TBcd Result = new TBcd();

            if (IsNull)
            {
                // A null param yields an empty BCD rather than throwing on the cast.
                Result = TBcd.Empty();
                Result.checkUninitFlag();
            }
            else
            {
                Result = FMTBcd.VarToBcd(variantValue);
                Result.checkUninitFlag();
            }

            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Currency GetAsBCD()
        {
            // Null reads return a neutral default: 0, false or an empty string, never an
            // exception.
            return IsNull ? (Currency)0 : (Currency)variantValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool GetAsBoolean()
        {
            return IsNull ? false : Convert.ToBoolean(variantValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TDateTime GetAsDateTime()
        {
            return IsNull ? (TDateTime)0 : (TDateTime)variantValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TSQLTimeStamp GetAsSQLTimeStamp()
        {
            return IsNull ? TSQLTimeStamp.Empty() : (TSQLTimeStamp)variantValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Currency GetAsCurrency()
        {
            return IsNull ? (Currency)0 : (Currency)variantValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal double GetAsFloat()
        {
            return IsNull ? 0.0 : Convert.ToDouble(variantValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal int GetAsInteger()
        {
            return IsNull ? 0 : Convert.ToInt32(variantValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string GetAsMemo()
        {
            return IsNull ? "" : Convert.ToString(variantValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string GetAsString()
        {
            string Result = "";

            if (IsNull)
            {
                Result = "";
            }
            else if (DataType == TFieldType.ftBoolean)
            {
                // Booleans become resource-supplied text, not Convert.ToString output.
                if (Convert.ToBoolean(variantValue))
                {
                    Result = Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(20482));
                }
                else
                {
                    Result = Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(20546));
                }
            }
            else
            {
                Result = Convert.ToString(variantValue);
            }

            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return:Variant()]
        protected internal object GetAsVariant()
        {
            // Reads go through the resolved param, unlike the typed getters, which read this
            // instance's own stored value.
            return ResolveParam().variantValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool GetIsNull()
        {
            // Null means the clear flag is set or the value is null or unassigned; either source
            // is enough.
            return isClear || (Variants.VarIsNull(variantValue) || Variants.VarIsClear(variantValue));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool IsEqual
        (TParam Value)
        {
            // Value must not be null. Values are compared only when assigned; two unassigned
            // params with matching metadata are equal.
            return !((Borland.Delphi.Units.System.CompareStrings(Name, Value.Name) != 0)
                   || (DataType != Value.DataType) || (IsNull != Value.IsNull)
                   || (Bound != Value.Bound) || (ParamType != Value.ParamType)
                   || (Variants.VarType(variantValue) != Variants.VarType(Value.variantValue))
                   || ((!Variants.VarIsClear(variantValue)) && !object.Equals(variantValue, Value.variantValue)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsBCD
        ([In()]Currency Value)
		{
            fieldType = TFieldType.ftBCD;
            this.Value = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsFMTBCD
        ([In()]TBcd Value)
		{
            fieldType = TFieldType.ftFMTBcd;
            this.Value = FMTBcd.VarFMTBcdCreate(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsBlob
        ([In()]string Value)
		{
            fieldType = TFieldType.ftBlob;
            this.Value = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsBoolean
        (bool Value)
		{
            fieldType = TFieldType.ftBoolean;
            this.Value = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsCurrency
        ([In()]Currency Value)
		{
            fieldType = TFieldType.ftCurrency;
            this.Value = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsDate
        ([In()]TDateTime Value)
		{
            fieldType = TFieldType.ftDate;
            this.Value = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsDateTime
        ([In()]TDateTime Value)
		{
            fieldType = TFieldType.ftDateTime;
            this.Value = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsSQLTimeStamp
        ([In()]TSQLTimeStamp Value)
		{
            fieldType = TFieldType.ftTimeStamp;
            this.Value = SqlTimSt.VarSQLTimeStampCreate(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsFloat
        ([In()]double Value)
		{
            fieldType = TFieldType.ftFloat;
            this.Value = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsInteger
        (int Value)
		{
            fieldType = TFieldType.ftInteger;
            this.Value = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsMemo
        ([In()]string Value)
		{
            fieldType = TFieldType.ftMemo;
            this.Value = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsString
        ([In()]string Value)
		{
			// A fixed-char type, set for example by AssignFieldValue, survives string assignment;
			// every other type becomes ftString.
			if (fieldType != TFieldType.ftFixedChar)
			{
                fieldType = TFieldType.ftString;
			}
            this.Value = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsSmallInt
        (int Value)
		{
            fieldType = TFieldType.ftSmallint;
            this.Value = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsTime
        ([In()]TDateTime Value)
		{
            fieldType = TFieldType.ftTime;
            this.Value = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsVariant
        ([In()][Variant()]object Value)
        {
			// Only the resolved target stores the value; a param that resolved to another one
			// forwards the whole assignment, so the flags and inferred type below are set on that
			// target, not on this instance.
			if (ResolveParam().Equals(this))
			{
                // An unassigned value unbinds the param; a null value stays bound but counts as
                // clear.
                isBound = !Variants.VarIsClear(Value);
                isClear = Variants.VarIsClear(Value) || Variants.VarIsNull(Value);
				// The type is inferred only while DataType is still ftUnknown, so an explicit type
				// is never overwritten by a later Value assignment. Example: Value = 5 on a fresh
				// param gives ftInteger, but after AsFloat = 1.5 a later Value = 5 keeps ftFloat.
				if ((fieldType == TFieldType.ftUnknown) && !Variants.VarIsClear(Value))
				{
					switch (Variants.VarType(Value))
					{
						case Variants.varSmallInt :
						case Variants.varShortInt :
						case Variants.varByte :
                            fieldType = TFieldType.ftSmallint;
							break;
						case Variants.varInteger :
						case Variants.varWord :
                            fieldType = TFieldType.ftInteger;
							break;
						case Variants.varCurrency :
						case Variants.varDecimal :
                            fieldType = TFieldType.ftBCD;
							break;
						case Variants.varSingle :
						case Variants.varDouble :
						// Unsigned 32-bit values map to ftFloat, not ftInteger; values above
						// Int32.MaxValue still fit a double.
						case Variants.varLongWord :
                            fieldType = TFieldType.ftFloat;
							break;
						case 7 :
						case 23 :
                            fieldType = TFieldType.ftDateTime;
							break;
						case Variants.varBoolean :
                            fieldType = TFieldType.ftBoolean;
							break;
						case 8 :
                            fieldType = TFieldType.ftString;
							break;
						case Variants.varInt64 :
                            fieldType = TFieldType.ftLargeint;
							break;
						default:
							// These two variant type codes come from runtime calls, not constants,
							// so they cannot be case labels and are tested here instead.
							if (Variants.VarType(Value) == SqlTimSt.VarSQLTimeStamp())
							{
                                fieldType = TFieldType.ftTimeStamp;
							}
							else if (Variants.VarType(Value) == FMTBcd.VarFMTBcd())
							{
                                fieldType = TFieldType.ftFMTBcd;
							}
							else
							{
                                // A param left at ftUnknown makes GetData, GetDataSize and SetData
                                // raise a database error until a type is given.
                                fieldType = TFieldType.ftUnknown;
							} 
							break;
					}
				}

                variantValue = Value;
			}
			else
			{
				ResolveParam().SetAsVariant(Value);
			} 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsWord
        (int Value)
		{
            fieldType = TFieldType.ftWord;
            this.Value = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDataType
        (TFieldType Value)
        {
            ushort varType;

            // Setting the type always affects the resolved param. Without an owning dataset, or
            // when the value is null, the value is discarded, so callers that want both must set
            // DataType first and the value after.
            ResolveParam().fieldType = Value;
            if ((DataSet != null) && !ResolveParam().IsNull)
            {
                // The type byte indexes Db.FieldSizes to pick the variant type the value is cast
                // to; an entry of 10 clears the value instead of casting.
                varType = Db.FieldSizes[(byte)Value];
                if (varType != 10)
                {
                    try
                    {
                        object tmp = null;
                        Variants.VarCast(ref tmp, ResolveParam().variantValue, varType);
                        ResolveParam().variantValue = tmp;
                    }
                    catch (Exception E)
                    {
                        // A failed cast is swallowed: the value is cleared and no exception leaves
                        // this setter. ExceptionObject is exposed only while Clear runs, then
                        // reset.
                        Borland.Delphi.Units.System.ExceptionObject = E;
                        ResolveParam().Clear();
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
                else
                {
                    ResolveParam().Clear();
                }
            }
            else
            {
                ResolveParam().Clear();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetText
        ([In()]string Value)
		{
            this.Value = Value;
        }

        #endregion Protected methods

        #region Public methods

        protected internal override string GetDisplayName()
        {
			// An unnamed param falls back to the base display name.
			if (Borland.Delphi.Units.System.CompareStrings(paramName, "") == 0)
			{
				return base.GetDisplayName();
			}
			else
			{
                return paramName;
			}
        }

        //****************************************************************
        // TParam_Create
        //****************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TParam(TCollection Collection):base(Collection)
        {
            // Set through the properties, so the assignments reach the resolved param; the
            // DataType setter also clears any value.
            ParamType = TParamType.ptUnknown;
            DataType = TFieldType.ftUnknown;
            Size = 0;
            Precision = 0;
            NumericScale = 0;
            // Stored directly after the property setters so a fresh param is unassigned, unbound
            // and clear.
            variantValue = Variants.Unassigned();
            isBound = false;
            isClear = true;
            NativeStr = "";
        }

        //****************************************************************
        // TParam_Create
        //****************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TParam(TParams AParams, TParamType AParamType):this(AParams)
		{
            ParamType = AParamType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Assign(MarshalByRefObject Source)
        {
            // The first matching source kind wins; an object that is both TStrings and
            // IStreamPersist is assigned as strings.
            if (Source is TParam)
            {
                AssignParam((TParam)Source);
            }
            else if (Source is TField)
            {
                AssignField((TField)Source);
            }
            else if (Source is TStrings)
            {
                AssignStrings(this, (TStrings)Source);
            }
            else if (Source is IStreamPersist)
            {
                AssignStreamPersist(this, (IStreamPersist)Source);
            }
            else
            {
                base.Assign(Source);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AssignField(TField Field)
        {
            if (Field != null)
            {
                AssignFieldValue(Field, Field.Value);
                Name = Field.FieldName;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AssignFieldValue
        (TField Field, [In()][Variant()]object Value)
        {
            if (Field != null)
            {
                // DataType is set before the value because the DataType setter may clear the
                // value; reversing the order could discard what was just copied.
                if ((Field.DataType == TFieldType.ftString) && ((TStringField)Field).FixedChar)
                {
                    DataType = TFieldType.ftFixedChar;
                }
                else if ((Field.DataType == TFieldType.ftMemo) && (Field.Size > 255))
                {
                    DataType = TFieldType.ftString;
                }
                else
                {
                    DataType = Field.DataType;
                }

                // Only a null value clears; any other value, including unassigned, goes through
                // the Value setter.
                if (Variants.VarIsNull(Value))
                {
                    Clear();
                }
                else
                {
                    this.Value = Value;
                }

                Size = Field.DataSize;
                switch (Field.DataType)
                {
                    case TFieldType.ftBCD :
                    case TFieldType.ftFMTBcd :
                        // For BCD fields the field's Size holds the scale, so it goes to
                        // NumericScale while Size takes the byte size.
                        NumericScale = Field.Size;
                        break;
                }

                // Forced true last, because the Value setter above leaves it false for unassigned
                // values.
                isBound = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            isClear = true;
            variantValue = Variants.Unassigned();
        }

        /// <summary>
        /// The buffer must hold at least GetDataSize() bytes for the current DataType; nothing here
        /// checks its length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetData
        (IntPtr Buffer)
        {
            switch (DataType)
            {
                case TFieldType.ftUnknown :
                    Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(20612)), new object[]{Name}, DataSet);
                    break;
                case TFieldType.ftString :
                case TFieldType.ftMemo :
                case TFieldType.ftFixedChar :
                case TFieldType.ftADT :
                    // GetDataSize reserves one byte beyond the encoded text for these types.
                    // Example: "abc" needs 3 + 1 = 4 bytes.
                    string s = AsString + global::Strings.ResourceStrings.ResolveString(20692);
                    Marshal.Copy(Borland.Delphi.Units.System.BytesOf(s), 0, Buffer, s != null ? Borland.Delphi.Units.System.BytesOf(s).Length : 0);
                    break;
                case TFieldType.ftSmallint :
                    Marshal.WriteInt16(Buffer, (short)AsInteger);
                    break;
                case TFieldType.ftInteger :
                case TFieldType.ftAutoInc :
                    Marshal.WriteInt32(Buffer, AsInteger);
                    break;
                case TFieldType.ftWord :
                    Marshal.WriteInt16(Buffer, (short)(ushort)AsInteger);
                    break;
                case TFieldType.ftBoolean :
                    // Booleans are written as a 16-bit 0 or 1, matching GetDataSize's 2 bytes and
                    // SetData's 16-bit read.
                    Marshal.WriteInt16(Buffer, (short)(ushort)(sbyte)(AsBoolean ? 1 : 0));
                    break;
                case TFieldType.ftFloat :
                case TFieldType.ftCurrency :
                    // Currency is written as an 8-byte double, not as Currency; SetData reads it
                    // back the same way.
                    Marshal.WriteInt64(Buffer, BitConverter.DoubleToInt64Bits(AsFloat));
                    break;
                case TFieldType.ftBCD :
                    // BCD is always 34 bytes, the same fixed width GetDataSize reports and SetData
                    // reads.
                    Marshal.Copy(TBcd.ToBytes(AsFMTBCD), 0, Buffer, 34);
                    break;
                case TFieldType.ftDate :
                    // Only the day count is written; the time of day is dropped.
                    TTimeStamp Stamp = SysUtils.DateTimeToTimeStamp(AsDateTime);
                    Marshal.WriteInt32(Buffer, Stamp.Date);
                    break;
                case TFieldType.ftTime :
                    Stamp = SysUtils.DateTimeToTimeStamp(AsDateTime);
                    // Only the milliseconds-of-day part is written; the date is dropped.
                    Marshal.WriteInt32(Buffer, Stamp.Time);
                    break;
                case TFieldType.ftDateTime :
                    double D;

                    // Date-times are stored as total milliseconds held in an 8-byte double.
                    D = SysUtils.TimeStampToMSecs(SysUtils.DateTimeToTimeStamp(AsDateTime));
                    if (double.IsNaN(D) || double.IsInfinity(D))
                    {
                        throw new OverflowException();
                    }
                    Marshal.WriteInt64(Buffer, BitConverter.DoubleToInt64Bits(D));
                    break;
                case TFieldType.ftBytes  :
                case TFieldType.ftVarBytes:
                    // A non-array value writes nothing and leaves the buffer untouched.
                    if (Variants.VarIsArray(variantValue))
                    {
                        Marshal.Copy((byte [])variantValue, 0, Buffer, ((byte [])variantValue) != null ? ((byte [])variantValue).Length : 0);
                    }
                    break;
                case TFieldType.ftBlob :
                case TFieldType.ftGraphic :
                case TFieldType.ftFmtMemo :
                case TFieldType.ftParadoxOle :
                case TFieldType.ftDBaseOle :
                case TFieldType.ftTypedBinary :
                case TFieldType.ftOraBlob :
                case TFieldType.ftOraClob :
                    Marshal.Copy(Borland.Delphi.Units.System.BytesOf(AsString), 0, Buffer, AsString != null ? AsString.Length : 0);
                    break;
                case TFieldType.ftCursor :
                case TFieldType.ftArray :
                case TFieldType.ftReference :
                case TFieldType.ftDataSet :
                    break;
                case TFieldType.ftWideString :
                case TFieldType.ftWideMemo :
                    // GetDataSize reserves two bytes beyond the UTF-16 text here. Example: "abc"
                    // needs 6 + 2 = 8 bytes.
                    s = AsString + global::Strings.ResourceStrings.ResolveString(20698);
                    Marshal.Copy(Borland.Delphi.Units.System.WideBytesOf(s), 0, Buffer, s != null ? Borland.Delphi.Units.System.WideBytesOf(s).Length : 0);
                    break;
                case TFieldType.ftTimeStamp :
                    // fDeleteOld is false, so the buffer's prior contents are overwritten without
                    // being freed.
                    Marshal.StructureToPtr(AsSQLTimeStamp, Buffer, false);
                    break;
                case TFieldType.ftFMTBcd :
                    Marshal.Copy(TBcd.ToBytes(AsFMTBCD), 0, Buffer, 34);
                    break;
                default:
                    Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(20704)), new object[]{Name}, DataSet);
                    break;
            }
        }

        /// <summary>
        /// This overload accepts only byte and blob types; strings, numbers and dates raise a
        /// database error here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetData(DBByteBuffer.TDBByteBuffer Buffer)
        {
            switch (DataType)
            {
                case TFieldType.ftUnknown :
                    Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(20776)), new object[]{Name}, DataSet);
                    break;
                case TFieldType.ftBytes  :
                case TFieldType.ftVarBytes:
                    if (Variants.VarIsArray(variantValue))
                    {
                        Buffer.Append(((byte [])variantValue));
                    }
                    break;
                case TFieldType.ftBlob     :
                case TFieldType.ftGraphic  :
                case TFieldType.ftFmtMemo  :
                case TFieldType.ftParadoxOle:
                case TFieldType.ftDBaseOle:
                case TFieldType.ftTypedBinary:
                case TFieldType.ftOraBlob :
                case TFieldType.ftOraClob :
                    Buffer.Append(AsString);
                    break;
                case TFieldType.ftCursor :
                case TFieldType.ftArray:
                case TFieldType.ftReference:
                case TFieldType.ftDataSet:
                    break;
                default:
                    Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(20856)), new object[]{Name}, DataSet);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetDataSize()
        {
            int Result = 0;
            switch (DataType)
            {
                case TFieldType.ftUnknown :
                    Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(20928)), new object[]{Name}, DataSet);
                    break;
                case TFieldType.ftString :
                case TFieldType.ftMemo :
                case TFieldType.ftFixedChar :
                case TFieldType.ftADT :
                    // Sizes are taken from the raw value, not from AsString, so a boolean stored
                    // under a string type is measured as its variant text.
                    Result = (Borland.Delphi.Units.System.BytesOf(Variants.VarToStr(variantValue)) != null ? Borland.Delphi.Units.System.BytesOf(Variants.VarToStr(variantValue)).Length : 0) + 1;
                    break;
                case TFieldType.ftWideString :
                case TFieldType.ftWideMemo :
                    Result = (Borland.Delphi.Units.System.WideBytesOf(Variants.VarToStr(variantValue)) != null ? Borland.Delphi.Units.System.WideBytesOf(Variants.VarToStr(variantValue)).Length : 0) + 2;
                    break;
                case TFieldType.ftBoolean :
                    Result = 2;
                    break;
                case TFieldType.ftBCD :
                case TFieldType.ftFMTBcd :
                    Result = 34;
                    break;
                case TFieldType.ftTimeStamp :
                    Result = Marshal.SizeOf(typeof(TSQLTimeStamp));
                    break;
                case TFieldType.ftFloat :
                case TFieldType.ftCurrency :
                case TFieldType.ftDateTime :
                    Result = 8;
                    break;
                case TFieldType.ftInteger :
                case TFieldType.ftDate :
                case TFieldType.ftTime :
                case TFieldType.ftAutoInc :
                    Result = 4;
                    break;
                case TFieldType.ftSmallint :
                    Result = 2;
                    break;
                case TFieldType.ftWord :
                    Result = 2;
                    break;
                case TFieldType.ftBytes  :
                case TFieldType.ftVarBytes:
                    if (Variants.VarIsArray(variantValue))
                    {
                        // Assumes a zero lower bound. Example: high bound 9 gives 10 bytes.
                        Result = Variants.VarArrayHighBound(variantValue, 1) + 1;
                    }
                    else
                    {
                        Result = 0;
                    }
                    break;
                case TFieldType.ftBlob :
                case TFieldType.ftGraphic :
                case TFieldType.ftFmtMemo :
                case TFieldType.ftParadoxOle :
                case TFieldType.ftDBaseOle :
                case TFieldType.ftTypedBinary :
                case TFieldType.ftOraBlob :
                case TFieldType.ftOraClob :
                    string s = Variants.VarToStr(variantValue);
                    // Blob size is the character count of the string form, one byte per character.
                    Result = s != null ? s.Length : 0;
                    break;
                case TFieldType.ftCursor :
                case TFieldType.ftArray:
                case TFieldType.ftReference:
                case TFieldType.ftDataSet:
                    // These types carry no inline data, so 0 is returned without error.
                    Result = 0;
                    break;
                default:
                    Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(21008)), new object[]{Name}, DataSet);
                    break;
            }
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadFromFile
        ([In()]string FileName, TBlobType BlobType)
        {
            TStream Stream;

            // Opened read-only; Free in finally closes the file even when loading throws.
            Stream = new TFileStream(FileName, SysUtils.fmOpenRead);
            try
            {
                LoadFromStream(Stream, BlobType);
            }
            finally
            {
                Stream.Free();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadFromStream
        (TStream Stream, TBlobType BlobType)
        {
            int Count;
            byte [] Buffer;

            // The blob type's numeric value is reused directly as the field type.
            fieldType = (TFieldType)BlobType;
            // Rewound so the whole stream is read regardless of its position; a caller that has
            // just written to the stream, as AssignStreamPersist does, depends on this.
            Stream.Position = 0L;
            // Stream size is narrowed to int; a negative count yields an empty buffer.
            Count = (int)Stream.Size;
            Buffer = new byte[Count < 0 ? 0 : Count];
            Stream.ReadBuffer(Buffer, Count);
            // Assigned through Value, so the blob type set above is kept rather than inferred.
            Value = Borland.Delphi.Units.System.StringOf(Borland.Delphi.Units.System.AnsiEncoding.GetBytes(Borland.Delphi.Units.System.BytesToStringAll(Buffer)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBlobData
        (byte[] Buffer, int Size)
        {
            // Decodes the first Size bytes with the system default ANSI code page; Size above the
            // array length throws.
            AsBlob = System.Text.Encoding.Default.GetString(Buffer, 0, Size);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBlobData(IntPtr Buffer)
        {
            // Reads up to the first zero byte, so data after an embedded zero is not loaded.
            AsBlob = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(Buffer);
        }

        /// <summary>
        /// BitConverter reads little-endian values from index 0 and throws if the array is shorter
        /// than the type needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData
        (byte[] Buffer)
        {
            switch (DataType)
            {
                case TFieldType.ftUnknown :
                    Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(21080)), new object[]{Name}, DataSet);
                    break;
                case TFieldType.ftString :
                case TFieldType.ftFixedChar:
                    // Value keeps the current string type because DataType is known here; AsString
                    // would have turned ftFixedChar into ftString.
                    Value = Borland.Delphi.Units.System.StringOf(Buffer);
                    break;
                case TFieldType.ftSmallint :
                    AsSmallInt = BitConverter.ToInt16(Buffer, 0);
                    break;
                case TFieldType.ftInteger :
                case TFieldType.ftAutoInc :
                    AsInteger = BitConverter.ToInt32(Buffer, 0);
                    break;
                case TFieldType.ftWord :
                    AsWord = BitConverter.ToUInt16(Buffer, 0);
                    break;
                case TFieldType.ftBoolean :
                    AsBoolean = (BitConverter.ToUInt16(Buffer, 0)) != 0;
                    break;
                case TFieldType.ftFloat :
                    AsFloat = BitConverter.ToDouble(Buffer, 0);
                    break;
                case TFieldType.ftCurrency :
                    AsCurrency = (Currency)BitConverter.ToDouble(Buffer, 0);
                    break;
                case TFieldType.ftBCD :
                    AsBCD = (Currency)TBcd.FromBytes(Buffer);
                    break;
                case TFieldType.ftDate    :
                    TTimeStamp Stamp = new TTimeStamp();

                    // Only the day count comes from the buffer; the time of day is zero.
                    Stamp.Time = 0;
                    Stamp.Date = BitConverter.ToInt32(Buffer, 0);
                    AsDate = SysUtils.TimeStampToDateTime(Stamp);
                    break;
                case TFieldType.ftTime    :
                    Stamp = new TTimeStamp();

                    Stamp.Time = BitConverter.ToInt32(Buffer, 0);
                    // The date part is fixed to DateDelta, so only the time of day comes from the
                    // buffer.
                    Stamp.Date = SysUtils.DateDelta;
                    AsTime = SysUtils.TimeStampToDateTime(Stamp);
                    break;
                case TFieldType.ftDateTime :
                    // The millisecond double is truncated toward zero before conversion.
                    AsDateTime = SysUtils.TimeStampToDateTime(SysUtils.MSecsToTimeStamp(Borland.Delphi.Units.System.TruncToInt64(BitConverter.ToDouble(Buffer, 0))));
                    break;
                case TFieldType.ftBlob :
                case TFieldType.ftGraphic :
                case TFieldType.ftFmtMemo :
                case TFieldType.ftParadoxOle :
                case TFieldType.ftDBaseOle :
                case TFieldType.ftTypedBinary :
                case TFieldType.ftOraBlob :
                case TFieldType.ftOraClob :
                    SetBlobData(Buffer, Buffer != null ? Buffer.Length : 0);
                    break;
                case TFieldType.ftMemo :
                    AsMemo = Borland.Delphi.Units.System.StringOf(Buffer);
                    break;
                case TFieldType.ftCursor :
                    // Written directly, bypassing the Value setter, so the bound and clear flags
                    // keep their earlier values.
                    variantValue = (sbyte)0;
                    break;
                case TFieldType.ftTimeStamp :
                    AsSQLTimeStamp = TSQLTimeStamp.FromBytes(Buffer);
                    break;
                case TFieldType.ftFMTBcd :
                    AsFMTBCD = TBcd.FromBytes(Buffer);
                    break;
                default:
                    Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(21160)), new object[]{Name}, DataSet);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData
        (IntPtr Buffer)
        {
            byte[] MyPChar;
            byte [] MyPChar1;

            switch (DataType)
            {
                case TFieldType.ftUnknown :
                    Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(21232)), new object[]{Name}, DataSet);
                    break;
                case TFieldType.ftString :
                case TFieldType.ftFixedChar:
                    // Reads a zero-terminated ANSI string from unmanaged memory.
                    Value = Marshal.PtrToStringAnsi(Buffer);
                    break;
                case TFieldType.ftSmallint :
                    AsSmallInt = Marshal.ReadInt16(Buffer);
                    break;
                case TFieldType.ftInteger :
                case TFieldType.ftAutoInc :
                    AsInteger = Marshal.ReadInt32(Buffer);
                    break;
                case TFieldType.ftWord :
                    AsWord = (ushort)Marshal.ReadInt16(Buffer);
                    break;
                case TFieldType.ftBoolean :
                    AsBoolean = ((ushort)Marshal.ReadInt16(Buffer)) != 0;
                    break;
                case TFieldType.ftFloat :
                    AsFloat = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(Buffer));
                    break;
                case TFieldType.ftCurrency :
                    AsCurrency = (Currency)BitConverter.Int64BitsToDouble(Marshal.ReadInt64(Buffer));
                    break;
                case TFieldType.ftBCD :
                    // BCD always occupies 34 bytes, matching what GetData writes.
                    MyPChar = new byte[34];
                    Marshal.Copy(Buffer, MyPChar, 0, MyPChar.Length);
                    AsBCD = (Currency)TBcd.FromBytes(MyPChar);
                    break;
                case TFieldType.ftDate    :
                    TTimeStamp Stamp = new TTimeStamp();

                    Stamp.Time = 0;
                    Stamp.Date = Marshal.ReadInt32(Buffer);
                    AsDate = SysUtils.TimeStampToDateTime(Stamp);
                    break;
                case TFieldType.ftTime    :
                    Stamp = new TTimeStamp();

                    Stamp.Time = Marshal.ReadInt32(Buffer);
                    Stamp.Date = SysUtils.DateDelta;
                    AsTime = SysUtils.TimeStampToDateTime(Stamp);
                    break;
                case TFieldType.ftDateTime :
                    // The stored millisecond double is truncated to a whole number before
                    // conversion.
                    AsDateTime = SysUtils.TimeStampToDateTime(SysUtils.MSecsToTimeStamp(Borland.Delphi.Units.System.TruncToInt64(BitConverter.Int64BitsToDouble(Marshal.ReadInt64(Buffer)))));
                    break;
                case TFieldType.ftBlob :
                case TFieldType.ftGraphic :
                case TFieldType.ftFmtMemo :
                case TFieldType.ftParadoxOle :
                case TFieldType.ftDBaseOle :
                case TFieldType.ftTypedBinary :
                case TFieldType.ftOraBlob :
                case TFieldType.ftOraClob :
                    SetBlobData(Buffer);
                    break;
                case TFieldType.ftMemo :
                    AsMemo = Marshal.PtrToStringAnsi(Buffer);
                    break;
                case TFieldType.ftCursor :
                    variantValue = (sbyte)0;
                    break;
                case TFieldType.ftTimeStamp :
                    AsSQLTimeStamp = (TSQLTimeStamp)Marshal.PtrToStructure(Buffer, typeof(TSQLTimeStamp));
                    break;
                case TFieldType.ftFMTBcd :
                    // FMTBcd reads the same fixed 34 bytes as ftBCD.
                    MyPChar1 = new byte[34];
                    Marshal.Copy(Buffer, MyPChar1, 0, MyPChar1.Length);
                    AsFMTBCD = TBcd.FromBytes(MyPChar1);
                    break;
                default:
                    Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), global::Strings.ResourceStrings.ResolveString(21312)), new object[]{Name}, DataSet);
                    break;
            }
        }
        #endregion Public methods

        #region Public fields
        [Browsable(false)]
        public Currency AsBCD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetAsBCD();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetAsBCD(value);
            }
        }
        [Browsable(false)]
        public TBcd AsFMTBCD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TBcd Result = new TBcd();

                Result = GetAsFMTBCD();
                Result.checkUninitFlag();

                return Result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
                SetAsFMTBCD(value);
            }
        }

        [Browsable(false)]
        public string AsBlob
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string Result = String.Empty;
                Result = GetAsString();
                return Result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetAsBlob(value);
            }
        }
        [Browsable(false)]
        public bool AsBoolean
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetAsBoolean();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetAsBoolean(value);
            }
        }

        [Browsable(false)]
        public Currency AsCurrency
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetAsCurrency();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetAsCurrency(value);
            }
        }

        [Browsable(false)]
        public TDateTime AsDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetAsDateTime();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetAsDate(value);
            }
        }
        [Browsable(false)]
        public TDateTime AsDateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetAsDateTime();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetAsDateTime(value);
            }
        }
        [Browsable(false)]
        public double AsFloat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetAsFloat();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetAsFloat(value);
            }
        }
        [Browsable(false)]
        public int AsInteger
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetAsInteger();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetAsInteger(value);
            }
        }
        [Browsable(false)]
        public int AsSmallInt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetAsInteger();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetAsSmallInt(value);
            }
        }
        [Browsable(false)]
        public TSQLTimeStamp AsSQLTimeStamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetAsSQLTimeStamp();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetAsSQLTimeStamp(value);
            }
        }

        [Browsable(false)]
        public string AsMemo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetAsMemo();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetAsMemo(value);
            }
        }
        [Browsable(false)]
        public string AsString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetAsString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetAsString(value);
            }
        }
        [Browsable(false)]
        public TDateTime AsTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetAsDateTime();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetAsTime(value);
            }
        }
        [Browsable(false)]
        public int AsWord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetAsInteger();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetAsWord(value);
            }
        }

        [Browsable(false)]
        public bool Bound
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isBound;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                isBound = value;
            }
        }
        [Browsable(false)]
        public bool IsNull
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetIsNull();
            }

        }
        protected internal TDataSet DataSet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetDataSet2();
            }

        }
        [Browsable(false)]
        public string NativeStr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nativeString;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
                nativeString = value;
            }
        }
        [Browsable(false)]
        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetAsString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetText(value);
            }
        }
        [Browsable(true)]
        public TFieldType DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetDataType();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetDataType(value);
            }
        }

        [Browsable(true), DefaultValue(0)]
        public int Precision
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return precision;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                precision = value;
            }
        }

        [Browsable(true), DefaultValue(0)]
        public int NumericScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return numericScale;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                numericScale = value;
            }
        }
        [Browsable(true)]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return paramName;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                paramName = value;
            }
        }
        [Browsable(true)]
        public TParamType ParamType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetParamType();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                SetParamType(value);
            }
        }

        [Browsable(true), DefaultValue(0)]
        public int Size
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dataSize;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			set
            {
                dataSize = value;
            }
        }

        [Browsable(true), Variant()]
        public object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Variant()]
            get
			{
				return GetAsVariant();
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
			[param: Variant()]
			set
			{
				SetAsVariant(value);
			}
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Value()
        {
            return stored();
        }
        #endregion Public fields


		#region Static Constructors

		static TParam()
		{
            // Forces Db's static data, including FieldSizes used by SetDataType, to be initialized
            // before any TParam is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}
		#endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AssignStreamPersist([In()]TParam Param, [In()]IStreamPersist Source)
        {
            TMemoryStream Stream = new TMemoryStream();
            try
            {
                Source.SaveToStream(Stream);
                // Streamable sources are always loaded as ftGraphic, whatever their content.
                Param.LoadFromStream(Stream, TBlobType.ftGraphic);
            }
            finally
            {
                Stream.Free();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AssignStrings([In()]TParam Param, TStrings Lines)
        {
            // Lines are joined through Text and stored as ftMemo.
            Param.AsMemo = Lines.Text;
        }

		#region <<< Class helpers implementation >>>

        [CLSCompliant(false), ComVisible(false)]
        public class ParamFactory : Borland.Vcl.TCollectionItem.CollectionItemFactory
        {
			public static TParam.ParamFactory Instance189;

			#region <<< Constructor >>>
			[MethodImpl(MethodImplOptions.NoInlining)]
            public ParamFactory() : base()
			{
				FInstanceTypeHandle = typeof(TParam).TypeHandle;
				FClassParent = TCollectionItem.CollectionItemFactory.Instance;
			}
			#endregion

			#region Class Constructor
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ParamFactory()
			{
				// The shared instance is created first, then TParam's static constructor is forced
				// so Db is ready before items are built.
				Instance189 = new TParam.ParamFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TParam).TypeHandle);
			}
			#endregion

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(TCollection Collection)
			{
				// Creates an item with default type and kind; CreateItem sets the parameter kind
				// as well.
				return new TParam(Collection);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateItem(TParams AParams, TParamType AParamType)
			{
                return new TParam(AParams, AParamType);
			}
		}
		#endregion
    }
	#endregion
}
