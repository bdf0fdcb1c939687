using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Data
{
    /// <summary>
    /// Parameter that can take over another parameter's type details and value, which Clone relies
    /// on.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
    public class TDBXParameterEx : TDBXParameter
    {
        /// <summary>
        /// Copies a value as raw bytes by reading the whole value into a new buffer and writing
        /// that buffer to the target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CopyValueBytes(Borland.Data.TDBXValue value, Borland.Data.TDBXWritableValue target)
        {
            int size = (int)value.GetValueSize();
            int length;
            // A negative size is clamped to 0 for the buffer, because allocating a negative-length
            // array throws OverflowException. For example, a size of 12 gives a 12-byte buffer
            // read from offset 0 of the source and written from offset 0 of the target.
            if (size < 0)
            {
                length = 0;
            }
            else
            {
                length = size;
            }

            byte[] bytes = new byte[length];
            value.GetBytes(0L, bytes, 0L, size);
            target.SetDynamicBytes(0L, bytes, 0L, size);
        }

        /// <summary>
        /// Copies the source's current content into writableValue. A null source changes nothing. A
        /// source holding null sets the target to null and skips the type switch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CopyValue(TDBXValue source)
        {
            if (source != null)
            {
                if (source.IsNull())
                {
                    writableValue.SetNull();
                    return;
                }

                // The branch is chosen by this parameter's DataType and SubType, not the source's,
                // so Assign must set those fields before it calls CopyValue. Codes without a case
                // leave the writable value as it is.
                switch (DataType)
                {
                    case 1:
                        writableValue.SetAnsiString(source.GetAnsiString());
                        break;
                    case 2:
                        writableValue.SetDate(source.GetDate());
                        break;
                    case 4:
                        writableValue.SetBoolean(source.GetBoolean());
                        break;
                    case 10:
                        writableValue.SetTime(source.GetTime());
                        break;
                    case 26:
                        writableValue.SetWideString(source.GetWideString());
                        break;
                    case 5:
                        writableValue.SetInt16(source.GetInt16());
                        break;
                    case 6:
                        writableValue.SetInt32(source.GetInt32());
                        break;
                    case 18:
                        writableValue.SetInt64(source.GetInt64());
                        break;
                    case 7:
                        writableValue.SetDouble(source.GetDouble());
                        break;
                    case 8:
                        writableValue.SetBcd(source.GetBcd());
                        break;
                    case 3:
                    case 9:
                    case 15:
                    case 20:
                    case 21:
                        // For codes 3, 9, 15, 20 and 21 the SubType picks how the value is moved:
                        // 22 copies an ansi string, 32 a wide string, and any other subtype falls
                        // back to a raw byte copy.
                        if (SubType == 22)
                        {
                            writableValue.SetAnsiString(source.GetAnsiString());
                        }
                        else if (SubType == 32)
                        {
                            writableValue.SetWideString(source.GetWideString());
                        }
                        else
                        {
                            CopyValueBytes(source, writableValue);
                        }
                        break;
                    case 24:
                        writableValue.SetTimeStamp(source.GetTimeStamp());
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Makes this parameter a detached copy of Source. Type details, flags, direction and value
        /// are copied. The ordinal is reset to -1, the child position to 0 and the row to null, so
        /// the copy belongs to no list or row until one is attached. The copy is marked modified.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Assign(TDBXParameter Source)
        {
            name = Source.name;
            ordinal = -1;
            dataType = Source.DataType;
            subType = Source.SubType;
            size = Source.size;
            precision = Source.precision;
            scale = Source.scale;
            childPosition = 0;
            flags = Source.flags;
            parameterDirection = Source.parameterDirection;
            dbxRow = null;
            modified = true;
            FDBXContext = Source.GetContext();
            if (Source != null)
            {
                // A fresh writable value is created for this parameter and then filled from the
                // source's value. This must come after the type fields above are set, because
                // CopyValue switches on them.
                writableValue = (object)TDBXValue.CreateValue(TDBXValue.ValueClass.ValueInstance, Source.GetContext(), this, null, false) as TDBXWritableValue;
                CopyValue(Source.GetValue());
            }
        }

        /// <summary>
        /// Builds a new parameter in this parameter's context and lets Assign copy everything, so
        /// the clone starts with ordinal -1 and no row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object Clone()
        {
            TDBXParameterEx clone = new TDBXParameterEx(FDBXContext);
            clone.Assign(this);
            object result = clone;
            return result;
        }

        /// <summary>
        /// Forces the DBXCommon unit's class constructor to run before this type is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TDBXParameterEx()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal TDBXParameterEx(TDBXContext DbxContext)
          : base(DbxContext)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        /// <summary>
        /// Metaclass whose CreateInstance builds a TDBXParameterEx. FClassParent links it to the
        /// base parameter metaclass.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ParameterExMetaclass : TDBXParameter.ParameterClass
        {
            public static TDBXParameterEx.ParameterExMetaclass Prototype;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ParameterExMetaclass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(Borland.Data.TDBXParameterEx).TypeHandle;
                FClassParent = TDBXParameter.ParameterClass.ParameterInstance;
            }

            /// <summary>
            /// The shared Prototype is built once here, and the instance type's class constructor
            /// is then run so both are ready together.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ParameterExMetaclass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Prototype = new TDBXParameterEx.ParameterExMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXParameterEx).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual object CreateInstance(TDBXContext DbxContext)
            {
                object result = new TDBXParameterEx(DbxContext);
                return result;
            }
        }
    }

    /// <summary>
    /// Value type with helpers that name data type codes and report type mismatches.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
    public class TDBXValueTypeEx : TDBXValueType
    {
        /// <summary>
        /// Returns the display name of a data type code for error messages. Every result starts
        /// with a common prefix resource. Each known code maps to its own resource string. Any
        /// other code is shown as its decimal number between two resource pieces, so code 99 gives
        /// prefix + piece + "99" + piece.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DataTypeName(int DataType)
        {
            string result;
            switch (DataType)
            {
                case 0:
                    result = Strings.ResourceStrings.ResolveString(71906);
                    break;
                case 1:
                    result = Strings.ResourceStrings.ResolveString(71924);
                    break;
                case 2:
                    result = Strings.ResourceStrings.ResolveString(71942);
                    break;
                case 3:
                    result = Strings.ResourceStrings.ResolveString(71954);
                    break;
                case 4:
                    result = Strings.ResourceStrings.ResolveString(71966);
                    break;
                case 5:
                    result = Strings.ResourceStrings.ResolveString(71978);
                    break;
                case 6:
                    result = Strings.ResourceStrings.ResolveString(71992);
                    break;
                case 7:
                    result = Strings.ResourceStrings.ResolveString(72006);
                    break;
                case 8:
                    result = Strings.ResourceStrings.ResolveString(72020);
                    break;
                case 9:
                    result = Strings.ResourceStrings.ResolveString(72030);
                    break;
                case 10:
                    result = Strings.ResourceStrings.ResolveString(72044);
                    break;
                case 13:
                    result = Strings.ResourceStrings.ResolveString(72056);
                    break;
                case 15:
                    result = Strings.ResourceStrings.ResolveString(72072);
                    break;
                case 17:
                    result = Strings.ResourceStrings.ResolveString(72092);
                    break;
                case 18:
                    result = Strings.ResourceStrings.ResolveString(72108);
                    break;
                case 19:
                    result = Strings.ResourceStrings.ResolveString(72122);
                    break;
                case 20:
                    result = Strings.ResourceStrings.ResolveString(72138);
                    break;
                case 21:
                    result = Strings.ResourceStrings.ResolveString(72148);
                    break;
                case 22:
                    result = Strings.ResourceStrings.ResolveString(72172);
                    break;
                case 23:
                    result = Strings.ResourceStrings.ResolveString(72182);
                    break;
                case 24:
                    result = Strings.ResourceStrings.ResolveString(72196);
                    break;
                case 26:
                    result = Strings.ResourceStrings.ResolveString(72218);
                    break;
                default:
                    result = Strings.ResourceStrings.ResolveString(72242) + SysUtils.IntToStr(DataType) + Strings.ResourceStrings.ResolveString(72262);
                    break;
            }

            result = Strings.ResourceStrings.ResolveString(72268) + result;
            return result;
        }

        /// <summary>
        /// Always throws TDBXError with error code 7. The message format gets the expected type's
        /// name first and the actual type's name second, both from DataTypeName, so unknown codes
        /// still produce readable text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InvalidTypeAccess(int ExpectedDataType, int DataType)
        {
            int errorCode = 7;
            string format = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(72292));
            object[] args = new object[2];
            args[0] = DataTypeName(ExpectedDataType);
            args[1] = DataTypeName(DataType);
            throw new Borland.Data.TDBXError(errorCode, SysUtils.WideFormat(format, args));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TDBXValueTypeEx()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal TDBXValueTypeEx(TDBXContext DBXContext)
          : base(DBXContext)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        /// <summary>
        /// Metaclass whose CreateInstance builds a TDBXValueTypeEx. FClassParent links it to the
        /// base value type metaclass.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ValueTypeExMetaclass : TDBXValueType.ValueTypeClass
        {
            public static TDBXValueTypeEx.ValueTypeExMetaclass Prototype;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ValueTypeExMetaclass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(Borland.Data.TDBXValueTypeEx).TypeHandle;
                FClassParent = TDBXValueType.ValueTypeClass.Instance;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ValueTypeExMetaclass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Prototype = new TDBXValueTypeEx.ValueTypeExMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXValueTypeEx).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual object CreateInstance(TDBXContext DBXContext)
            {
                object result = new TDBXValueTypeEx(DBXContext);
                return result;
            }
        }
    }

    /// <summary>
    /// Ordered parameter list of one command, where a parameter's position in ValueList is its
    /// ordinal. The list frees ValueList and ParameterRow on Dispose but only refers to Command.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
    public class TDBXParameterList : IDisposable
    {
        internal TDBXValueList ValueList;
        internal TDBXCommand Command;
        internal TDBXRow ParameterRow;
        protected internal Borland.Data.TDBXContext FDBXContext;
        protected internal bool Disposed_;

        /// <summary>
        /// Name lookup goes through GetOrdinal and then the range check. A name whose ordinal falls
        /// outside 0 to Count - 1 raises the out-of-range error rather than returning null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Data.TDBXParameter GetParameterByName([System.Runtime.InteropServices.In()] string name)
        {
            return GetParameterByOrdinal(GetOrdinal(name));
        }

        /// <summary>
        /// Always throws TDBXError with error code 8, passing the rejected ordinal as the only
        /// format argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ThrowOrdinalOutOfRange(int ordinal)
        {
            int errorCode = 8;
            string format = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(72378));
            object[] args = new object[1];
            args[0] = ordinal;
            throw new Borland.Data.TDBXError(errorCode, SysUtils.WideFormat(format, args));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal TDBXParameterList(Borland.Data.TDBXContext DBXContext, Borland.Data.TDBXCommand Command)
          : base()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            FDBXContext = DBXContext;
            this.Command = Command;
            ValueList = new TDBXValueList();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual TDBXParameter GetParameterByOrdinal([System.Runtime.InteropServices.In()] int Ordinal)
        {
            // Valid ordinals are 0 to Count - 1. ThrowOrdinalOutOfRange never returns, so the
            // lookup below only runs for a valid position.
            if (Ordinal < 0 || Ordinal >= Count)
            {
                ThrowOrdinalOutOfRange(Ordinal);
            }

            TDBXValueType valueType = ValueList.GetValue(Ordinal);
            // The cast yields null if the entry at this position is not a TDBXParameter.
            return valueType as TDBXParameter;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual int GetCount()
        {
            int result;
            // ValueList is null after Dispose, so Count reads 0 instead of throwing.
            if (ValueList != null)
            {
                result = ValueList.GetCount();
            }
            else
            {
                result = 0;
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // The body runs at most once. The row is freed before the value list, and Command is
            // not freed here.
            if (!Disposed_)
            {
                // FreeAndNil takes its argument by ref as object, so each field goes through an
                // object local and is written back, which leaves the field null.
                object row = ParameterRow;
                SysUtils.FreeAndNil(ref row);
                ParameterRow = row as TDBXRow;
                object values = ValueList;
                SysUtils.FreeAndNil(ref values);
                ValueList = values as TDBXValueList;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Requires a list that has not been disposed, since ValueList is used without a null
        /// check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetCount(int Count)
        {
            ValueList.SetCount(Count);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void AddParameter(TDBXParameter Parameter)
        {
            // The shared parameter row is created from Command on the first add or set. Every
            // parameter added through AddParameter or SetParameter is bound to that same row
            // before it enters the list.
            if (ParameterRow == null)
            {
                ParameterRow = Command.CreateParameterRow();
            }

            Parameter.SetDbxRow(ParameterRow);
            ValueList.Add(Parameter);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetParameter(int Ordinal, TDBXParameter Parameter)
        {
            if (ParameterRow == null)
            {
                ParameterRow = Command.CreateParameterRow();
            }

            Parameter.SetDbxRow(ParameterRow);
            ValueList.SetValue(Ordinal, Parameter);
        }

        /// <summary>
        /// Unlike AddParameter and SetParameter, this neither creates the shared row nor attaches
        /// it to the parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void InsertParameter(int Ordinal, TDBXParameter Parameter)
        {
            ValueList.Insert(Ordinal, Parameter);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void RemoveParameter(int Ordinal)
        {
            // Looks up the entry at this ordinal and removes that object from the list.
            ValueList.Remove(ValueList.GetValue(Ordinal));
        }

        /// <summary>
        /// Removes by the parameter's own Ordinal, so that value must match the parameter's current
        /// position in this list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void RemoveParameter(TDBXParameter Parameter)
        {
            ValueList.RemoveAt(Parameter.Ordinal);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void ClearParameters()
        {
            // Tolerates a disposed list, unlike the other methods that change the list.
            if (ValueList != null)
            {
                ValueList.Clear();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int GetOrdinal([System.Runtime.InteropServices.In()] string Name)
        {
            return ValueList.GetOrdinal(Name);
        }

        [Browsable(false)]
        public int Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return GetCount();
            }
        }

        /// <summary>
        /// Both indexers share the IndexerName "Parameter", which C# requires of all indexers in
        /// one type. Either one raises the out-of-range error for a bad position.
        /// </summary>
        [Browsable(false)]
        [IndexerName("Parameter")]
        public Borland.Data.TDBXParameter this[[System.Runtime.InteropServices.In()] int Ordinal]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return GetParameterByOrdinal(Ordinal);
            }
        }

        [Browsable(false)]
        [IndexerName("Parameter")]
        public Borland.Data.TDBXParameter this[[System.Runtime.InteropServices.In()] string Name]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return GetParameterByName(Name);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Class-level helpers take the metaclass as Self and defer to TObjectHelper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static string ClassName(Borland.Data.TDBXParameterList.ParameterListMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(Borland.Data.TDBXParameterList.ParameterListMetaclass Self, [System.Runtime.InteropServices.In()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(Borland.Data.TDBXParameterList.ParameterListMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(Borland.Data.TDBXParameterList.ParameterListMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(Borland.Data.TDBXParameterList.ParameterListMetaclass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Borland.Data.TDBXParameterList.ParameterListMetaclass Self, [System.Runtime.InteropServices.In()] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static string MethodName(Borland.Data.TDBXParameterList.ParameterListMetaclass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TDBXParameterList()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }

        /// <summary>
        /// Metaclass for TDBXParameterList. Its CreateInstance takes both the context and the
        /// owning command.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ParameterListMetaclass : ComponentClassType
        {
            public static TDBXParameterList.ParameterListMetaclass Prototype;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ParameterListMetaclass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(Borland.Data.TDBXParameterList).TypeHandle;
            }

            /// <summary>
            /// Prototype is built once, then the list type's class constructor is run.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ParameterListMetaclass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Prototype = new TDBXParameterList.ParameterListMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXParameterList).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual object CreateInstance(TDBXContext DBXContext, Borland.Data.TDBXCommand Command)
            {
                object result = new TDBXParameterList(DBXContext, Command);
                return result;
            }
        }
    }

}
