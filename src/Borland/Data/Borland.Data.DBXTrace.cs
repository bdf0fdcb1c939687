namespace Borland.Data
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// A driver that wraps connections with tracing. It keeps named outputs in Outputs, each stored
    /// as its name with the output object, and hands out connection numbers from ConnectionCounter.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXTrace")]
    public class TDBXTraceDriver : TDBXDriver
    {
        internal long ConnectionCounter;
        internal TStrings Outputs;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TDBXTraceOutput FindOutput(string a)
        {
            // Returns null when the name is not registered, or when the stored object is not a
            // TDBXTraceOutput.
            int b = this.Outputs.IndexOf(a);
            TDBXTraceOutput c;
            if (b < 0)
            {
                c = null;
            }
            else
            {
                c = this.Outputs.get_Objects(b) as TDBXTraceOutput;
            }
            return c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddOutput(TDBXTraceOutput a)
        {
            // This does not check for an existing entry with the same name; CreateConnection looks
            // up with FindOutput first.
            this.Outputs.AddObject(a.GetName(), a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveOutput(TDBXTraceOutput a)
        {
            // Release runs only when the registered entry under this name is this same instance,
            // because && short-circuits. The entry is deleted and freed only when the count drops
            // below 1, so with two connections on one output the first removal only lowers the
            // count from 2 to 1.
            if (object.Equals(a, this.FindOutput(a.GetName())) && (a.Release() < 1))
            {
                this.Outputs.Delete(this.Outputs.IndexOf(a.GetName()));
                a.Free();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Close()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // Disposed_ makes a second call a no-op.
            if (!this.Disposed_)
            {
                // Every output is freed here whatever its reference count, and only then the list
                // that holds them.
                int count = this.Outputs.Count;
                for (int i = 0; i < count; i++)
                {
                    TObjectHelper.Free(this.Outputs.get_Objects(i));
                }
                object instance = this.Outputs;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref instance);
                this.Outputs = instance as TStrings;
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXTraceDriver() : base()
        {
            this.Outputs = new TStringList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override TDBXConnection CreateConnection(TDBXConnectionBuilder ConnectionBuilder)
        {
            TDBXContext dbxContext = ConnectionBuilder.DbxContext;
            int num3 = 0;
            TDBXConnection local15 = null;
            TDBXProperties connectionProperties = ConnectionBuilder.ConnectionProperties;
            string requiredValue = connectionProperties.GetRequiredValue(Strings.ResourceStrings.ResolveString(73552));
            // When the property equals this resource value, no categories are parsed and the trace
            // flags stay unchanged.
            if (Borland.Delphi.Units.System.CompareStrings(requiredValue, Strings.ResourceStrings.ResolveString(73576)) != 0)
            {
                TStringList list7 = new TStringList();
                try
                {
                    // Categories are given as one ';'-separated list. Each one ORs its bit into
                    // num3, so repeated names are harmless, and two categories mapping to 1 and
                    // 0x40 give 0x41.
                    list7.Delimiter = ';';
                    list7.DelimitedText = requiredValue;
                    int count = list7.Count;
                    for (int a = 0; a < count; a++)
                    {
                        string text2 = list7.get_Strings(a);
                        if (Borland.Delphi.Units.System.CompareStrings(text2, Strings.ResourceStrings.ResolveString(73588)) == 0)
                        {
                            num3 |= 1;
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(text2, Strings.ResourceStrings.ResolveString(73606)) == 0)
                        {
                            num3 |= 2;
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(text2, Strings.ResourceStrings.ResolveString(73624)) == 0)
                        {
                            num3 |= 4;
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(text2, Strings.ResourceStrings.ResolveString(73638)) == 0)
                        {
                            num3 |= 8;
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(text2, Strings.ResourceStrings.ResolveString(73656)) == 0)
                        {
                            num3 |= 0x10;
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(text2, Strings.ResourceStrings.ResolveString(73674)) == 0)
                        {
                            num3 |= 0x20;
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(text2, Strings.ResourceStrings.ResolveString(73694)) == 0)
                        {
                            num3 |= 0x40;
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(text2, Strings.ResourceStrings.ResolveString(73706)) == 0)
                        {
                            num3 |= 0x80;
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(text2, Strings.ResourceStrings.ResolveString(73718)) == 0)
                        {
                            num3 |= 0x100;
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(text2, Strings.ResourceStrings.ResolveString(73734)) == 0)
                        {
                            num3 |= 0x200;
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(text2, Strings.ResourceStrings.ResolveString(73756)) == 0)
                        {
                            num3 |= 0x400;
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(text2, Strings.ResourceStrings.ResolveString(73772)) == 0)
                        {
                            num3 |= 0x800;
                        }
                        else if (Borland.Delphi.Units.System.CompareStrings(text2, Strings.ResourceStrings.ResolveString(73798)) == 0)
                        {
                            num3 |= 0x1000;
                        }
                        else
                        {
                            // An unknown category is reported through the context with code 9, and
                            // the message lists the accepted names.
                            string format = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXTrace), Strings.ResourceStrings.ResolveString(73818));
                            dbxContext.Error(9, Borland.Vcl.Units.SysUtils.WideFormat(format, new object[] {
                                text2,
                                Strings.ResourceStrings.ResolveString(73904),
                                Strings.ResourceStrings.ResolveString(73928),
                                Strings.ResourceStrings.ResolveString(73940),
                                Strings.ResourceStrings.ResolveString(73962),
                                Strings.ResourceStrings.ResolveString(73980),
                                Strings.ResourceStrings.ResolveString(73994),
                                Strings.ResourceStrings.ResolveString(74012),
                                Strings.ResourceStrings.ResolveString(74030),
                                Strings.ResourceStrings.ResolveString(74050),
                                Strings.ResourceStrings.ResolveString(74062),
                                Strings.ResourceStrings.ResolveString(74074),
                                Strings.ResourceStrings.ResolveString(74090),
                                Strings.ResourceStrings.ResolveString(74106),
                                Strings.ResourceStrings.ResolveString(74132) }));
                        }
                    }
                }
                finally
                {
                    object obj3Ref = list7;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj3Ref);
                    list7 = obj3Ref as TStringList;
                }
            }
            string consoleName = Strings.ResourceStrings.ResolveString(74152);
            string fileName = connectionProperties[Strings.ResourceStrings.ResolveString(74164)];
            // An empty file name selects the console output, so the console and a named file are
            // both looked up by name in one list.
            if (Borland.Delphi.Units.System.CompareStrings(fileName, "") == 0)
            {
                fileName = consoleName;
            }
            TDBXTraceOutput output2 = this.FindOutput(fileName);
            bool flag;
            if (output2 == null)
            {
                if (Borland.Delphi.Units.System.CompareStrings(fileName, consoleName) == 0)
                {
                    output2 = new TDBXConsoleTraceOutput();
                }
                else
                {
                    output2 = new TDBXFileTraceOutput();
                }
                flag = false;
                // SetName comes before AddOutput because the list is keyed by GetName. If SetName,
                // Open or AddRef throws, the new output is freed and never registered, and the
                // exception propagates.
                try
                {
                    output2.SetName(fileName);
                    output2.Open();
                    // A newly created output starts at one reference, held by the connection about
                    // to be made.
                    output2.AddRef();
                    flag = true;
                }
                finally
                {
                    if (!flag)
                    {
                        object obj6Ref = output2;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj6Ref);
                        output2 = obj6Ref as TDBXTraceOutput;
                    }
                }
                this.AddOutput(output2);
            }
            else
            {
                // An output already registered under this name is shared, and it only gains a
                // reference.
                output2.AddRef();
            }
            // Flags are only added to whatever the context already had; this method never clears
            // them.
            dbxContext.TraceFlags = dbxContext.TraceFlags | num3;
            bool flag2 = false;
            // An existing trace handler is never replaced; this output only becomes the handler
            // when none is set. flag2 records that this call installed it.
            if (dbxContext.get_OnTrace() == null)
            {
                dbxContext.set_OnTrace(new TDBXTraceEvent(output2.WriteInfo));
                flag2 = true;
            }
            // flag is reused here and must be reset, since it was left true if a new output was
            // opened above.
            flag = false;
            try
            {
                // The counter is raised before construction, so the first connection gets 1, and a
                // failed construction still uses up its number.
                this.ConnectionCounter++;
                local15 = new TDBXTraceConnection(ConnectionBuilder, output2, this, null, this.ConnectionCounter);
                flag = true;
            }
            finally
            {
                // If the connection cannot be built, the reference taken above is given back. That
                // frees the output when this connection was its only user.
                if (!flag)
                {
                    this.RemoveOutput(output2);
                }
                if (flag2)
                {
                    dbxContext.set_OnTrace(null);
                }
            }
            return local15;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetDriverVersion()
        {
            return Strings.ResourceStrings.ResolveString(74186);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXTraceDriver()
        {
            // Forces the unit's class constructor to run before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTrace).TypeHandle);
        }

        [ComVisible(false), CLSCompliant(false)]
        public class TraceDriverFactory : TDBXDriver.DriverMetaclass
        {
            public static TDBXTraceDriver.TraceDriverFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TraceDriverFactory() : base()
            {
                this.FInstanceTypeHandle = typeof(TDBXTraceDriver).TypeHandle;
                this.FClassParent = TDBXDriver.DriverMetaclass.SharedInstance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static TraceDriverFactory()
            {
                Instance = new TDBXTraceDriver.TraceDriverFactory();
                // Creating the factory also forces TDBXTraceDriver's static initialization.
                RuntimeHelpers.RunClassConstructor(typeof(TDBXTraceDriver).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object obj2 = new TDBXTraceDriver();
                return obj2;
            }
        }
    }


    /// <summary>
    /// Base for a named trace destination. It counts the connections that use it and owns its
    /// formatter and write lock.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXTrace")]
    public abstract class TDBXTraceOutput : IDisposable
    {
        internal string TraceName;
        internal int RefCount;
        internal TCriticalSection WriteLock;
        internal TDBXTraceFormatter Formatter;
        protected internal bool Disposed_;

        internal abstract void Open();

        internal abstract void WriteTraceln(string Line);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CBRType WriteInfo(TDBXTraceInfo a)
        {
            int num2;
            int length;
            // The label is forced to exactly 15 characters. A 6-character label gets 9 trailing
            // spaces, and a 20-character label keeps its first 15. The loop below then blanks
            // positions from the original length through 14; it is skipped when the label was 15
            // or longer.
            string str = this.DescribeFlags(a.TraceFlag);
            length = (str != null) ? str.Length : 0;
            if (str == null)
            {
                str = string.Empty;
            }
            if (15 > str.Length)
            {
                str = str.PadRight(15);
            }
            else
            {
                str = str.Substring(0, 15);
            }
            // num2 is 1-based here, so index num2 - 1 starts at the first character past the
            // original label.
            num2 = length + 1;
            if (num2 <= 15)
            {
                do
                {
                    Borland.Delphi.Units.System.SetCharAt(ref str, num2 - 1, ' ');
                    num2++;
                }
                while (num2 != 0x10);
            }
            // The line is the commented label, a separator and the message.
            string text2 = this.Formatter.Comment(str) + Strings.ResourceStrings.ResolveString(74226) + a.Message;
            // Connections that share one output write through the same instance, so the lock keeps
            // each line whole.
            this.WriteLock.Acquire();
            try
            {
                this.WriteTraceln(text2);
            }
            finally
            {
                this.WriteLock.Release();
            }
            // Every event returns cbrUSEDEF.
            return CBRType.cbrUSEDEF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CBRType WriteCommented(TDBXTraceInfo a)
        {
            TDBXTraceInfo info = default(TDBXTraceInfo);
            // The extra 0x2000 bit makes DescribeFlags add its prefix ahead of the category name.
            // The message is also passed through the formatter's Comment.
            info.TraceFlag = a.TraceFlag | 0x2000;
            info.Message = this.Formatter.Comment(a.Message);
            return this.WriteInfo(info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string DescribeFlags(int a)
        {
            string str;
            if ((a & 0x2000) != 0)
            {
                // Subtracting 0x2000 is exact here because the bit is known to be set. The rest is
                // described on its own, so 0x2000 alone recurses with 0 and takes the default
                // branch.
                str = Strings.ResourceStrings.ResolveString(74232) + this.DescribeFlags(a - 0x2000);
            }
            else
            {
                // Only the single flag values listed below get a name. Combined values such as 3
                // (1 | 2) fall to the default branch, which includes the number itself.
                switch (a)
                {
                    case 1:
                        str = Strings.ResourceStrings.ResolveString(74250);
                        break;

                    case 2:
                        str = Strings.ResourceStrings.ResolveString(74268);
                        break;

                    case 4:
                        str = Strings.ResourceStrings.ResolveString(74286);
                        break;

                    case 8:
                        str = Strings.ResourceStrings.ResolveString(74300);
                        break;

                    case 0x10:
                        str = Strings.ResourceStrings.ResolveString(74318);
                        break;

                    case 0x20:
                        str = Strings.ResourceStrings.ResolveString(74336);
                        break;

                    case 0x40:
                        str = Strings.ResourceStrings.ResolveString(74356);
                        break;

                    case 0x80:
                        str = Strings.ResourceStrings.ResolveString(74368);
                        break;

                    case 0x100:
                        str = Strings.ResourceStrings.ResolveString(74380);
                        break;

                    case 0x200:
                        str = Strings.ResourceStrings.ResolveString(74396);
                        break;

                    case 0x400:
                        str = Strings.ResourceStrings.ResolveString(74418);
                        break;

                    case 0x800:
                        str = Strings.ResourceStrings.ResolveString(74434);
                        break;

                    case 0x1000:
                        str = Strings.ResourceStrings.ResolveString(74460);
                        break;

                    default:
                        str = Strings.ResourceStrings.ResolveString(74480) + Borland.Vcl.Units.SysUtils.IntToStr(a) + Strings.ResourceStrings.ResolveString(74500);
                        break;
                }
            }
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddRef()
        {
            this.RefCount++;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int Release()
        {
            // Returns the count after decrementing; RemoveOutput frees the output once this is
            // below 1.
            this.RefCount--;
            return this.RefCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal string GetName()
        {
            return this.TraceName;
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal void SetName(string Value)
        {
            this.TraceName = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal TDBXTraceFormatter GetFormatter()
        {
            return this.Formatter;
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal void SetFormatter(TDBXTraceFormatter Value)
        {
            this.Formatter = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXTraceOutput()
        {
            // Every output starts with a Pascal formatter; SetFormatter can replace it.
            this.Formatter = new TDBXTracePascalFormatter(Strings.ResourceStrings.ResolveString(74506), Strings.ResourceStrings.ResolveString(74512), 200);
            this.WriteLock = new TCriticalSection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // Disposed_ guards against freeing the formatter and lock twice.
            if (!this.Disposed_)
            {
                object instance = this.Formatter;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref instance);
                this.Formatter = instance as TDBXTraceFormatter;
                object obj3Ref = this.WriteLock;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj3Ref);
                this.WriteLock = obj3Ref as TCriticalSection;
                this.Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static string ClassName(TraceOutputFactory Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static bool ClassNameIs(TraceOutputFactory Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        [TMethod(4), MethodImpl(MethodImplOptions.NoInlining)]
        public static ComponentClassType ClassParent(TraceOutputFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static Type ClassInfo(TraceOutputFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static bool InheritsFrom(TraceOutputFactory Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static MemberInfo MethodAddress(TraceOutputFactory Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static string MethodName(TraceOutputFactory Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXTraceOutput()
        {
            // Forces the unit's class constructor to run before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTrace).TypeHandle);
        }

        [CLSCompliant(false), ComVisible(false)]
        public class TraceOutputFactory : ComponentClassType
        {
            public static TDBXTraceOutput.TraceOutputFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TraceOutputFactory() : base()
            {
                this.FInstanceTypeHandle = typeof(TDBXTraceOutput).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static TraceOutputFactory()
            {
                Instance = new TDBXTraceOutput.TraceOutputFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXTraceOutput).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                // TDBXTraceOutput is abstract, so this factory returns null instead of an
                // instance.
                return null;
            }
        }
    }
}
