using Borland.Vcl;
using Strings;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Borland.Data
{
    /// <summary>
    /// Decorator over a writable value. Every getter and setter first checks tracing flag 512,
    /// writes a trace line through the formatter, and then calls the base implementation. The base
    /// call happens whether tracing is on or off.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXTrace")]
    public class TDBXTraceWritableValue : TDBXDelegateWritableValue
    {
        internal TDBXTraceFormatter formatter;

        internal string valueName;

        /// <summary>
        /// Holds the last name built by BuildValueName. It is valid only while cachedOrdinal equals
        /// ValueType.Ordinal.
        /// </summary>
        internal string cachedName;

        /// <summary>
        /// The ordinal that cachedName was built for.
        /// </summary>
        internal int cachedOrdinal;

        /// <summary>
        /// Returns the traced name of this value, including its current ordinal. One traced read
        /// can call this up to three times, so the cache makes the repeat calls just return
        /// cachedName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string BuildValueName()
        {
            // The name is rebuilt only when ValueType.Ordinal differs from the cached ordinal.
            // Otherwise the earlier string is returned as is. The full constructor sets
            // cachedOrdinal to -1, so the first call builds the name unless the ordinal is itself
            // -1.
            if (cachedOrdinal != ValueType.Ordinal)
            {
                // The name is valueName, a resource piece, the ordinal as decimal text, then a
                // second resource piece. For ordinal 3, the middle part is "3".
                cachedName = string.Concat(valueName, Strings.ResourceStrings.ResolveString(75740), Borland.Vcl.Units.SysUtils.IntToStr(ValueType.Ordinal), Strings.ResourceStrings.ResolveString(75746));
                cachedOrdinal = ValueType.Ordinal;
            }
            return cachedName;
        }

        /// <summary>
        /// Only this constructor sets formatter and valueName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TDBXTraceWritableValue(TDBXContext DBXContext, TDBXValueType ValueType, TDBXWritableValue Value, TDBXTraceFormatter Formatter, string ValueName) : base(ValueType, Value)
        {
            formatter = Formatter;
            valueName = ValueName;
            // -1 forces BuildValueName to build the name on its first call.
            cachedOrdinal = -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsNull()
        {
            // Flag 512 is tested separately before and after the base call. If tracing changes
            // during the read, only one of the two lines is written.
            if (DbxContext.IsTracing(512))
            {
                // BuildValueName is called once for the property text and once for the owner. The
                // second call returns the cached string.
                DbxContext.Trace(512, formatter.GetProperty(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(75764)), BuildValueName(), Strings.ResourceStrings.ResolveString(75794)));
            }
            // The real read happens here. If it throws, the result line below is never written, so
            // the trace shows the call with no result.
            bool a = base.IsNull();
            // The result line is written only after the base call returns, and it logs the value
            // the caller receives.
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.FormatAssignment(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(75810)), formatter.BooleanParam(a, "")));
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long GetValueSize()
        {
            if (DbxContext.IsTracing(512))
            {
                // Unlike IsNull, the property text here comes from a resource string, not from the
                // value name.
                DbxContext.Trace(512, formatter.GetProperty(Strings.ResourceStrings.ResolveString(75840), BuildValueName(), Strings.ResourceStrings.ResolveString(75880)));
            }
            long a = base.GetValueSize();
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.FormatAssignment(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(75908)), formatter.Int64Param(a, "")));
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetAnsiString()
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.GetProperty(Strings.ResourceStrings.ResolveString(75952), BuildValueName(), Strings.ResourceStrings.ResolveString(75980)));
            }
            string a = base.GetAnsiString();
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.FormatAssignment(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(76010)), formatter.StringParam(a, "")));
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetDate()
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.GetProperty(Strings.ResourceStrings.ResolveString(76040), BuildValueName(), Strings.ResourceStrings.ResolveString(76064)));
            }
            int a = base.GetDate();
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.FormatAssignment(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(76088)), formatter.DateParam(a, "")));
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetBoolean()
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.GetProperty(Strings.ResourceStrings.ResolveString(76114), BuildValueName(), Strings.ResourceStrings.ResolveString(76144)));
            }
            bool a = base.GetBoolean();
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.FormatAssignment(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(76168)), formatter.BooleanParam(a, "")));
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetTime()
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.GetProperty(Strings.ResourceStrings.ResolveString(76200), BuildValueName(), Strings.ResourceStrings.ResolveString(76224)));
            }
            int a = base.GetTime();
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.FormatAssignment(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(76242)), formatter.TimeParam(a, "")));
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetWideString()
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.GetProperty(Strings.ResourceStrings.ResolveString(76268), BuildValueName(), Strings.ResourceStrings.ResolveString(76304)));
            }
            string a = base.GetWideString();
            if (DbxContext.IsTracing(512))
            {
                // Wide strings are formatted with StringArgument, while GetAnsiString uses
                // StringParam.
                DbxContext.Trace(512, formatter.FormatAssignment(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(76334)), formatter.StringArgument(a, "")));
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override short GetInt16()
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.GetProperty(Strings.ResourceStrings.ResolveString(76372), BuildValueName(), Strings.ResourceStrings.ResolveString(76398)));
            }
            short a = base.GetInt16();
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.FormatAssignment(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(76418)), formatter.SmallIntParam(a, "")));
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetInt32()
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.GetProperty(Strings.ResourceStrings.ResolveString(76446), BuildValueName(), Strings.ResourceStrings.ResolveString(76472)));
            }
            int a = base.GetInt32();
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.FormatAssignment(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(76492)), formatter.IntegerParam(a, "")));
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long GetInt64()
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.GetProperty(Strings.ResourceStrings.ResolveString(76520), BuildValueName(), Strings.ResourceStrings.ResolveString(76546)));
            }
            long a = base.GetInt64();
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.FormatAssignment(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(76566)), formatter.Int64Param(a, "")));
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double GetDouble()
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.GetProperty(Strings.ResourceStrings.ResolveString(76594), BuildValueName(), Strings.ResourceStrings.ResolveString(76622)));
            }
            double a = base.GetDouble();
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.FormatAssignment(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(76644)), formatter.FloatParam(a, "")));
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long GetBytes(long Offset, [In] byte[] Buffer, long BufferOffset, long Length)
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.GetProperty(Strings.ResourceStrings.ResolveString(76674), BuildValueName(), Strings.ResourceStrings.ResolveString(76700)));
            }
            // Buffer is filled by this call. The trace line below must come after it to show the
            // bytes actually read.
            long a = base.GetBytes(Offset, Buffer, BufferOffset, Length);
            if (DbxContext.IsTracing(512))
            {
                // BytesParam gets both the requested Length and the returned count a. The logged
                // bytes therefore follow what was read, not what was asked for.
                DbxContext.Trace(512, formatter.FormatAssignment(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(76720)), formatter.BytesParam(Buffer, BufferOffset, Length, a, "")));
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Borland.Vcl.TSQLTimeStamp GetTimeStamp()
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.GetProperty(Strings.ResourceStrings.ResolveString(76748), BuildValueName(), Strings.ResourceStrings.ResolveString(76782)));
            }
            Borland.Vcl.TSQLTimeStamp a = base.GetTimeStamp();
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.FormatAssignment(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(76810)), formatter.SqlTimeStampParam(a, "")));
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Borland.Vcl.TBcd GetBcd()
        {
            Borland.Vcl.TBcd a = default(Borland.Vcl.TBcd);
            a.__Initialize__();
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.GetProperty(Strings.ResourceStrings.ResolveString(76846), BuildValueName(), Strings.ResourceStrings.ResolveString(76868)));
            }
            // a was initialized above but is replaced here by the wrapped value's result. cmu is
            // called on that result before it is traced or returned.
            a = base.GetBcd();
            a.cmu();
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, formatter.FormatAssignment(string.Concat(BuildValueName(), Strings.ResourceStrings.ResolveString(76884)), formatter.BcdParam(a, "")));
            }
            return a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetNull()
        {
            if (DbxContext.IsTracing(512))
            {
                // Nothing is being assigned, so only the value name and the call text are traced.
                DbxContext.Trace(512, formatter.FunctionCall(BuildValueName(), Strings.ResourceStrings.ResolveString(76908)));
            }
            base.SetNull();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetTimeStamp([In] Borland.Vcl.TSQLTimeStamp Value)
        {
            if (DbxContext.IsTracing(512))
            {
                // Setters log only before passing the value on, because there is no result to
                // report. The logged value is the one the caller supplied, even if the write then
                // fails.
                DbxContext.Trace(512, string.Concat(formatter.MethodCall(BuildValueName(), Strings.ResourceStrings.ResolveString(76926)), formatter.SqlTimeStampParam(Value, ""), formatter.NullValue()));
            }
            base.SetTimeStamp(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetBcd([In] Borland.Vcl.TBcd Value)
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, string.Concat(formatter.MethodCall(BuildValueName(), Strings.ResourceStrings.ResolveString(76954)), formatter.BcdParam(Value, ""), formatter.NullValue()));
            }
            base.SetBcd(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetAnsiString([In] string Value)
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, string.Concat(formatter.MethodCall(BuildValueName(), Strings.ResourceStrings.ResolveString(76970)), formatter.StringParam(Value, ""), formatter.NullValue()));
            }
            base.SetAnsiString(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetBoolean(bool Value)
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, string.Concat(formatter.MethodCall(BuildValueName(), Strings.ResourceStrings.ResolveString(77000)), formatter.BooleanParam(Value, ""), formatter.NullValue()));
            }
            base.SetBoolean(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDate(int Value)
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, string.Concat(formatter.MethodCall(BuildValueName(), Strings.ResourceStrings.ResolveString(77024)), formatter.DateParam(Value, ""), formatter.NullValue()));
            }
            base.SetDate(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetTime(int Value)
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, string.Concat(formatter.MethodCall(BuildValueName(), Strings.ResourceStrings.ResolveString(77042)), formatter.TimeParam(Value, ""), formatter.NullValue()));
            }
            base.SetTime(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetWideString([In] string Value)
        {
            if (DbxContext.IsTracing(512))
            {
                // Uses StringArgument, matching GetWideString, while SetAnsiString uses
                // StringParam.
                DbxContext.Trace(512, string.Concat(formatter.MethodCall(BuildValueName(), Strings.ResourceStrings.ResolveString(77060)), formatter.StringArgument(Value, ""), formatter.NullValue()));
            }
            base.SetWideString(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetInt16(short Value)
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, string.Concat(formatter.MethodCall(BuildValueName(), Strings.ResourceStrings.ResolveString(77090)), formatter.SmallIntParam(Value, ""), formatter.NullValue()));
            }
            base.SetInt16(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetInt32(int Value)
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, string.Concat(formatter.MethodCall(BuildValueName(), Strings.ResourceStrings.ResolveString(77110)), formatter.IntegerParam(Value, ""), formatter.NullValue()));
            }
            base.SetInt32(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetInt64(long Value)
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, string.Concat(formatter.MethodCall(BuildValueName(), Strings.ResourceStrings.ResolveString(77130)), formatter.Int64Param(Value, ""), formatter.NullValue()));
            }
            base.SetInt64(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDouble(double Value)
        {
            if (DbxContext.IsTracing(512))
            {
                DbxContext.Trace(512, string.Concat(formatter.MethodCall(BuildValueName(), Strings.ResourceStrings.ResolveString(77150)), formatter.FloatParam(Value, ""), formatter.NullValue()));
            }
            base.SetDouble(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetStaticBytes(long Offset, [In] byte[] Buffer, long BufferOffset, long Length)
        {
            if (DbxContext.IsTracing(512))
            {
                // No bytes are read here, so Length is passed to BytesParam both as the requested
                // length and as the count to log. The whole requested span of Buffer from
                // BufferOffset is logged. The line is written before the base call, so it appears
                // even if the write fails.
                DbxContext.Trace(512, string.Concat(new string[] { formatter.MethodCall(BuildValueName(), Strings.ResourceStrings.ResolveString(77172)), formatter.Int64Param(Offset, Strings.ResourceStrings.ResolveString(77204)), formatter.BytesParam(Buffer, BufferOffset, Length, Length, Strings.ResourceStrings.ResolveString(77210)), formatter.Int64Param(BufferOffset, Strings.ResourceStrings.ResolveString(77216)), formatter.Int64Param(Length, ""), formatter.NullValue() }));
            }
            base.SetStaticBytes(Offset, Buffer, BufferOffset, Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDynamicBytes(long Offset, [In] byte[] Buffer, long BufferOffset, long Length)
        {
            if (DbxContext.IsTracing(512))
            {
                // Same layout as SetStaticBytes: offset, bytes, buffer offset and length, with
                // Length passed twice as the logged count.
                DbxContext.Trace(512, string.Concat(new string[] { formatter.MethodCall(BuildValueName(), Strings.ResourceStrings.ResolveString(77222)), formatter.Int64Param(Offset, Strings.ResourceStrings.ResolveString(77256)), formatter.BytesParam(Buffer, BufferOffset, Length, Length, Strings.ResourceStrings.ResolveString(77262)), formatter.Int64Param(BufferOffset, Strings.ResourceStrings.ResolveString(77268)), formatter.Int64Param(Length, ""), formatter.NullValue() }));
            }
            base.SetDynamicBytes(Offset, Buffer, BufferOffset, Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // base.Dispose runs at most once. Disposed_ is set only after it returns, so if
            // base.Dispose throws the flag stays false and a later Dispose runs it again.
            if (!Disposed_)
            {
                base.Dispose();
                Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXTraceWritableValue()
        {
            // Runs the DBXTrace unit's class constructor before any member of this type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTrace).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TDBXTraceWritableValue(TDBXValueType ValueType, TDBXWritableValue Value) : base(ValueType, Value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TDBXTraceWritableValue(TDBXValueType ValueType) : base(ValueType)
        {
        }

        [ComVisible(false), System.CLSCompliant(false)]
        public class TraceWritableValueFactory : TDBXDelegateWritableValue.WritableValueFactory
        {
            /// <summary>
            /// Shared factory, assigned once in the static constructor.
            /// </summary>
            public static TraceWritableValueFactory Instance84;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TraceWritableValueFactory()
            {
                // Records the type this factory creates and links it to the parent delegate
                // factory.
                FInstanceTypeHandle = typeof(TDBXTraceWritableValue).TypeHandle;
                FClassParent = TDBXDelegateWritableValue.WritableValueFactory.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static TraceWritableValueFactory()
            {
                Instance84 = new TraceWritableValueFactory();
                // Runs after Instance84 is assigned. It forces this type's class constructor, and
                // through it the DBXTrace unit's.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTraceWritableValue).TypeHandle);
            }

            /// <summary>
            /// Creates a wrapper that traces through Formatter under the name ValueName. The result
            /// is typed as object, so callers must cast it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual object CreateTraced(TDBXContext DBXContext, TDBXValueType ValueType, TDBXWritableValue Value, TDBXTraceFormatter Formatter, string ValueName)
            {
                object a = new TDBXTraceWritableValue(DBXContext, ValueType, Value, Formatter, ValueName);
                return a;
            }

            /// <summary>
            /// Wraps Value without a formatter or name. The full constructor is the one that sets
            /// formatter, valueName and the -1 ordinal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual object CreateInstance(TDBXValueType ValueType, TDBXWritableValue Value)
            {
                object a = new TDBXTraceWritableValue(ValueType, Value);
                return a;
            }

            /// <summary>
            /// Creates an instance from ValueType alone, with no wrapped value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual object CreateInstance(TDBXValueType ValueType)
            {
                object a = new TDBXTraceWritableValue(ValueType);
                return a;
            }
        }
    }
}
