namespace Borland.Vcl {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Text;
    using Borland.Delphi;

    /// <summary>
    /// Collection item wrapping one ADO _Parameter. Every property reads and writes that object
    /// directly, so this class keeps no copy of name, type, size or value.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.ADODB")]
    public class TParameter : TCollectionItem
    {
        /// <summary>
        /// Created on first access by GetParameterObject and reused after that.
        /// </summary>
        internal _Parameter parameterObjectCache;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TParameterAttributes GetAttributes()
        {
            TParameterAttributes Result = 0;
            TParameterAttribute attribute = TParameterAttribute.paSigned;
            int adoAttributes = 0;
            // Each attribute maps through the ExecuteOptionFlags table to an ADO bit. An attribute
            // is reported when the ADO mask shares any bit with its entry, and a zero mask skips
            // the loop to give the empty set.
            adoAttributes = ParameterObject.Attributes;
            if (adoAttributes != 0)
                for (attribute = TParameterAttribute.paSigned; attribute <= TParameterAttribute.paLong; attribute = (TParameterAttribute)(byte)((byte)attribute + 1))
                {
                    // The < 8 check keeps the shift inside the byte-sized set.
                    if (((int)Borland.Vcl.Units.ADODB.ExecuteOptionFlags[(byte)attribute] & adoAttributes) != 0 && (byte)attribute < 8)
                        Result |= (TParameterAttributes)(1 << (byte)attribute);
                }
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TFieldType GetDataType()
        {
            // The second argument is passed as true. Its effect lies inside FieldTypeFromAdoType.
            return Borland.Vcl.Units.ADODB.FieldTypeFromAdoType(ParameterObject.Type_, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetName()
        {
            return ParameterObject.Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal byte GetNumericScale()
        {
            return ParameterObject.NumericScale;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal _Parameter GetParameterObject()
        {
            // Creation goes through the owning Parameters collection, so this item must belong to
            // a TParameters. Otherwise Parameters is null and the call throws. The new object has
            // an empty name, type ftUnknown, direction pdInput and size 0.
            if (parameterObjectCache == null)
                parameterObjectCache =
                    Parameters.Create_Parameter("", TFieldType.ftUnknown, (TParameterDirection.pdInput), 0);
            return parameterObjectCache;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TParameterDirection GetDirection()
        {
            // Direction is the position of the ADO value in IsolationLevelValues. SetDirection
            // writes through the same table, so the two stay inverse.
            return (TParameterDirection)
            (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.IsolationLevelValues, ParameterObject.Direction);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal byte GetPrecision()
        {
            return ParameterObject.Precision;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Properties GetProperties()
        {
            return ParameterObject.Properties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetSize()
        {
            return ParameterObject.Size;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant]
        internal object GetValue()
        {
            return
            Borland.Vcl.Units.ADODB.ObjectFromOleVariant(ParameterObject.Value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetAttributes([In] TParameterAttributes Value)
        {
            TParameterAttribute attribute = TParameterAttribute.paSigned;
            uint adoAttributes = 0;
            // Each set attribute adds its ExecuteOptionFlags entry to the mask. An empty set
            // writes 0 to ADO.
            if (Value != 0)
                for (attribute = TParameterAttribute.paSigned; attribute <= TParameterAttribute.paLong; attribute = (TParameterAttribute)(byte)((byte)attribute + 1))
                {
                    if (((byte)attribute < 8 ?
                        (byte)Value & (1 << (byte)attribute) : 0) != 0)
                        adoAttributes += Borland.Vcl.Units.ADODB.ExecuteOptionFlags[(byte)attribute];
                }
            ParameterObject.Attributes = (int)adoAttributes;
            Changed(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetDataType([In] TFieldType Value)
        {
            // The field type's ordinal indexes the WillExecuteFlagValues table to pick the ADO
            // type.
            ParameterObject.Type_ = Borland.Vcl.Units.ADODB.WillExecuteFlagValues[(byte)Value];
            Changed(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetName([In] string Value)
        {
            ParameterObject.Name = Value;
            Changed(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetNumericScale([In] byte Value)
        {
            ParameterObject.NumericScale = Value;
            Changed(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetDirection([In] TParameterDirection Value)
        {
            ParameterObject.Direction = Borland.Vcl.Units.ADODB.IsolationLevelValues[(byte)Value];
            Changed(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetPrecision([In] byte Value)
        {
            ParameterObject.Precision = Value;
            Changed(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetSize([In] int Value)
        {
            ParameterObject.Size = Value;
            Changed(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetValue([In][Variant] object Value)
        {
            object _ValueOr = null;
            // Clear and Null values are both stored as Null. The type inference and blob
            // conversion below are then skipped.
            if (Borland.Vcl.Units.Variants.VarIsClear(Value) || Borland.Vcl.Units.Variants.VarIsNull(Value))
                _ValueOr = Borland.Vcl.Units.Variants.Null();
            else
            {
                // The type is inferred before the blob check and the sizing step, because both
                // read DataType. Assigning a value to an untyped parameter therefore also sets its
                // type.
                if (DataType == TFieldType.ftUnknown)
                {
                    SetDataType(Borland.Vcl.Units.Db.VarTypeToDataType(Borland.Vcl.Units.Variants.VarType(Value)));
                }
                // A variant of type code 8 going into a blob parameter is converted with
                // StringToOleVariant instead of being stored as is.
                if ((DataType == TFieldType.ftBlob) && Borland.Vcl.Units.Variants.VarType(Value) == 8)
                    _ValueOr = Borland.Vcl.Units.ADODB.StringToOleVariant((string)Value);
                else
                    _ValueOr = Value;
            }
            TFieldType dataType = DataType;
            // Only untyped, character and binary parameters are sized from their value. Numeric
            // and date types keep the Size they already have.
            if (dataType == TFieldType.ftUnknown || dataType == TFieldType.ftString
                || dataType == TFieldType.ftBytes || dataType == TFieldType.ftVarBytes
                || dataType == TFieldType.ftBlob || dataType == TFieldType.ftMemo
                || dataType == TFieldType.ftFixedChar || dataType == TFieldType.ftWideString
                || dataType == TFieldType.ftFixedWideChar || dataType == TFieldType.ftWideMemo)
            {
                int length = 0;
                length = Borland.Vcl.Units.ADODB.VariantLength(_ValueOr);

                // Size only grows. It is set when it is 0 or smaller than the value. For example,
                // Size 10 with a value of length 25 becomes 25, and a later value of length 5
                // leaves it at 25.
                if (Size == 0 || length > Size)
                    Size = length;
            }
            ParameterObject.Value = Borland.Vcl.Units.ADODB.OleVariantFromObject(_ValueOr);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TParameters GetParameters()
        {
            return Collection as TParameters;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void AssignTo(MarshalByRefObject Dest)
        {
            // A field receives only the value. A TParam receives name, direction, type, size,
            // precision, scale and value through AssignToParam.
            if (Dest is TField)
                (Dest as TField).Value = Value;
            else
                if (Dest is TParam)
                AssignToParam(this, Dest as TParam);
            else
                base.AssignTo(Dest);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetDisplayName()
        {
            return GetName();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsEqual(TParameter Value)
        {
            // Variant types must match first. Two clear values then count as equal without
            // comparing them. Attributes and Properties are not compared.
            return ((Borland.Vcl.Units.Variants.VarType(this.Value) == Borland.Vcl.Units.Variants.VarType(Value.Value))
                && (Borland.Vcl.Units.Variants.VarIsClear(this.Value) || object.Equals(this.Value, Value.Value))
                && (Borland.Delphi.Units.System.CompareStrings(Name, Value.Name) == 0) &&
                        (DataType == Value.DataType) &&
                        (Direction == Value.Direction) &&
                        (NumericScale == Value.NumericScale) &&
                        (Precision == Value.Precision) && (Size == Value.Size));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Assign(MarshalByRefObject Source)
        {
            object streamPersist = null;

            // Checks run in this order, and IStreamPersist is tested only after the concrete VCL
            // types.
            if (Source is TParameter)
                AssignParameter(this, Source as TParameter);
            else
                if (Source is TField)
                AssignField(this, Source as TField);
            else
                    if (Source is TParam)
                AssignParam(this, Source as TParam);
            else
                        if (Source is TStrings)
                AssignStrings(this, Source as TStrings);
            else
                            if (Borland.Vcl.Units.SysUtils.Supports(Source, typeof(IStreamPersist).TypeHandle, out streamPersist))
                AssignStreamPersist(this, streamPersist as IStreamPersist);
            else
                base.Assign(Source);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AppendChunk([OleVariant] object Val)
        {
            ParameterObject.AppendChunk(Val);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadFromFile([In] string FileName, TFieldType DataType)
        {
            // The stream is freed in the finally block, even if loading throws.
            TStream _Stream = new TFileStream(FileName, 0);
            try
            {
                LoadFromStream(_Stream, DataType);
            }
            finally
            {
                _Stream.Free();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadFromStream(TStream Stream, TFieldType DataType)
        {
            byte[] bytes = default(byte[]);
            // The type is set before any value is assigned. This way SetValue sizes the value by
            // the requested type and does not infer a type from the variant.
            this.DataType = DataType;
            // The whole stream is read from the start, whatever its current position.
            Stream.Position = 0;
            // The stream size is cast to int, so it must stay within Int32 range.
            int _streamSize = (int)Stream.Size;
            switch (DataType)
            {
                case TFieldType.ftString:
                case TFieldType.ftMemo:
                case TFieldType.ftFixedChar:
                    byte[] x = bytes;
                    // The buffer holds exactly the stream length. A negative length is clamped to
                    // 0.
                    int _length0 = _streamSize;
                    if (_length0 < 0) _length0 = 0;
                    byte[] y = new byte[_length0];
                    byte[] _src0 = y;
                    if (_streamSize > 0 && x != null)
                    {
                        int _len0 = x.Length;
                        int _len1 = _len0;
                        if (_len0 > _streamSize)
                            _len1 = _streamSize;
                        if (_len1 > 0)
                            Array.Copy(x, _src0, _len1);
                    }
                    bytes = y;
                    // ReadBuffer reads the whole length. The bytes are then wrapped as an
                    // AnsiString, and the value is stored as that AnsiString decoded into a string.
                    Stream.ReadBuffer(bytes, _streamSize);
                    Borland.Delphi.AnsiString ansiText = default(Borland.Delphi.AnsiString);
                    ansiText.Data = Borland.Delphi.Units.System.CopyBytes(bytes);
                    Value = Borland.Delphi.Units.System.BytesToString(ansiText.Data);
                    break;
                case TFieldType.ftWideString:
                case TFieldType.ftFixedWideChar:
                case TFieldType.ftWideMemo:
                    byte[] x2 = bytes;
                    int _length1 = _streamSize;
                    if (_length1 < 0) _length1 = 0;
                    byte[] y2 = new byte[_length1];
                    byte[] _src1 = y2;
                    if (_streamSize > 0 && x2 != null)
                    {
                        int _len0 = x2.Length;
                        int _len1 = _len0;
                        if (_len0 > _streamSize)
                            _len1 = _streamSize;
                        if (_len1 > 0)
                            Array.Copy(x2, _src1, _len1);
                    }
                    bytes = y2;
                    Stream.ReadBuffer(bytes, _streamSize);
                    // Wide types hold UTF-16 little-endian bytes, which are decoded into a string.
                    Value = System.Text.Encoding.Unicode.GetString(bytes);
                    break;
                default:
                    int[] bounds = new int[2];
                    bounds[0] = 0;
                    // The variant array bounds run from 0 to size - 1. An empty stream gives
                    // bounds 0..-1, which is an empty array.
                    bounds[1] = _streamSize - 1;
                    object _Data = Borland.Vcl.Units.Variants.VarArrayCreate(bounds, 17);
                    // The variant array is a managed byte array, so the bytes are copied into it
                    // directly; there is no safe array to lock.
                    {

                        byte[] x3 = bytes;
                        int _length2 = _streamSize;
                        if (_length2 < 0) _length2 = 0;
                        byte[] y3 = new byte[_length2];
                        byte[] _src2 = y3;
                        if (_streamSize > 0 && x3 != null)
                        {
                            int _len0 = x3.Length;
                            int _len1 = _len0;
                            if (_len0 > _streamSize)
                                _len1 = _streamSize;
                            if (_len1 > 0)
                                Array.Copy(x3, _src2, _len1);
                        }
                        bytes = y3;
                        Stream.ReadBuffer(bytes, _streamSize);
                        {
                            byte[] _b0 = bytes;
                            int _i0 = 0;
                            Array _b1 = (Array)_Data;

                            int _count = 0;
                            if (bytes != null)
                                _count = bytes.Length;
                            // Copies exactly bytes.Length bytes, which equals the stream size read
                            // above.
                            Array.Copy(_b0, _i0, _b1, 0, _count);
                        }
                        // Value is assigned only after the whole stream was copied.
                        Value = _Data;
                    }
                    break;
            }
        }

        [Browsable(false)]
        public _Parameter ParameterObject
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return GetParameterObject(); }
        }

        [Browsable(false)]
        public TParameters Parameters
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return GetParameters(); }
        }

        [Browsable(false)]
        public Properties Properties
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return GetProperties(); }
        }

        [Browsable(true)]
        public string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return GetName(); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In]
            set { SetName(value); }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public TParameterAttributes Attributes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return GetAttributes(); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In]
            set { SetAttributes(value); }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public TFieldType DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return GetDataType(); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In]
            set { SetDataType(value); }
        }

        [DefaultValue((short)1)]
        [Browsable(true)]
        public TParameterDirection Direction
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return GetDirection(); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In]
            set { SetDirection(value); }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public byte NumericScale
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return GetNumericScale(); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In]
            set { SetNumericScale(value); }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public byte Precision
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return GetPrecision(); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In]
            set { SetPrecision(value); }
        }

        [DefaultValue(0)]
        [Browsable(true)]
        public int Size
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return GetSize(); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In]
            set { SetSize(value); }
        }

        [Variant]
        [Browsable(true)]
        public object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [return: Variant]
            get { return GetValue(); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In]
            [param: Variant]
            set { SetValue(value); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TParameter()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // Runs the ADODB unit's class constructor so its lookup tables are set up before any
            // accessor indexes them.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TParameter(TCollection Collection)
        : base(Collection)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void AssignParameter([In] TParameter pThis, TParameter Param)
        {
            // Value is assigned last, after type and size. SetValue then sizes against the copied
            // Size and may enlarge it.
            pThis.Attributes = Param.Attributes;
            // An untyped source leaves this item's type unchanged, so a known type is never reset
            // to ftUnknown.
            if (Param.DataType != TFieldType.ftUnknown)
                pThis.DataType = Param.DataType;
            pThis.Direction = Param.Direction;
            pThis.Name = Param.Name;
            pThis.NumericScale = Param.NumericScale;
            pThis.Precision = Param.Precision;
            pThis.Size = Param.Size;
            pThis.Value = Param.Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void AssignField([In] TParameter pThis, TField Param)
        {
            // Type and size come first, then the value. The value may still enlarge Size for
            // character and binary types.
            pThis.DataType = Param.DataType;
            pThis.Size = Param.Size;
            pThis.Value = Param.Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void AssignParam([In] TParameter pThis, TParam Param)
        {
            // ptUnknown becomes pdInput. Other param types are cast by ordinal, which relies on
            // both enumerations listing directions in the same order.
            if (Param.ParamType == TParamType.ptUnknown)
                pThis.Direction = TParameterDirection.pdInput;
            else
                pThis.Direction = (TParameterDirection)
                Param.ParamType;
            pThis.Name = Param.Name;
            // A TParam has no attributes, so any earlier ones are cleared.
            pThis.Attributes = 0;
            pThis.NumericScale = (byte)Param.NumericScale;
            pThis.Precision = (byte)Param.Precision;
            pThis.Size = Param.Size;
            pThis.Value = Param.Value;
            // Assigning a non-null value above already inferred a type when this item had none.
            // The TParam's type is used only if this item is still untyped, for example after a
            // null value.
            if (pThis.DataType == TFieldType.ftUnknown)
                pThis.DataType = Param.DataType;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void AssignStreamPersist([In] TParameter pThis, [In] IStreamPersist Value)
        {
            // The object saves itself to a memory stream, which is then loaded as ftGraphic. That
            // type takes the default branch of LoadFromStream and becomes a variant byte array.
            TMemoryStream _s = new TMemoryStream();
            try
            {
                Value.SaveToStream(_s);
                pThis.LoadFromStream(_s, TFieldType.ftGraphic);
            }
            finally
            {
                _s.Free();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void AssignStrings([In] TParameter pThis, TStrings Value)
        {
            // The value is set while the type may still be unknown, so SetValue infers and sizes
            // from the string first. The type is then forced to ftString.
            pThis.Value = Value.Text;
            pThis.DataType = TFieldType.ftString;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void AssignToParam([In] TParameter Self, TParam Dest)
        {
            Dest.Name = Self.Name;
            // Direction is cast to TParamType by ordinal, the inverse of the mapping in
            // AssignParam.
            Dest.ParamType = (TParamType)
            Self.Direction;
            Dest.DataType = Self.DataType;
            Dest.Size = Self.Size;
            Dest.Precision = Self.Precision;
            Dest.NumericScale = Self.NumericScale;
            Dest.Value = Self.Value;
        }

        [ComVisible(false)]
        [System.CLSCompliant(false)]
        public class ParameterFactory : TCollectionItem.CollectionItemFactory
        {
            public static Borland.Vcl.TParameter.ParameterFactory Instance190;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ParameterFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TParameter).TypeHandle;
                FClassParent = TCollectionItem.CollectionItemFactory.Instance;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ParameterFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // The shared instance is built here, and TParameter's class constructor runs so
                // the ADODB tables are ready before any item is created.
                Instance190 = new Borland.Vcl.TParameter.ParameterFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TParameter).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance(TCollection Collection)
            {
                return new TParameter(Collection);
            }
        }
    }
}
