namespace Borland.Data
{
    using Borland.Data.Units;
    using Borland.Vcl.Units;
    using Bootstrap;
    using Borland.Vcl;
    using Borland.Delphi;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Strings;

    [TUnitName("Borland.Data.DBXTrace")]

    public class TDBXTracePascalFormatter : TDBXTraceFormatter
    {
        /// <summary>
        /// Wraps the text in the delimiters with nothing added between them, so the caller must
        /// supply any spacing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string Comment(string CommentText)
        {
            string result;
            result = this.CommentStart + CommentText + this.CommentEnd;
            return result;
        }

        /// <summary>
        /// Places the assignment inside the comment delimiters, with a fixed resource string
        /// between name and value, so the assignment appears as a note.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string FormatAssignment(string ResultName, string Value)
        {
            string result;
            result = this.CommentStart + ResultName + Strings.ResourceStrings.ResolveString(74518) + Value + this.CommentEnd;
            return result;
        }

        /// <summary>
        /// CommentText is ignored; only CommentEnd is returned, so the output is the same as
        /// CloseComment's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string CommentFooter(string CommentText)
        {
            string result;
            result = this.CommentEnd;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string CloseComment()
        {
            string result;
            result = this.CommentEnd;
            return result;
        }

        /// <summary>
        /// Builds result, separator, instance, separator, property in that order; no call syntax is
        /// added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string GetProperty(string ResultName, string InstanceName, string PropertyName)
        {
            string result;
            result = ResultName + Strings.ResourceStrings.ResolveString(74528) + InstanceName + Strings.ResourceStrings.ResolveString(74540) + PropertyName;
            return result;
        }

        /// <summary>
        /// Three fixed resource pieces surround the property and value, so the output is a complete
        /// statement built from the instance name outward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string SetProperty(string InstanceName, string PropertyName, string Value)
        {
            string result;
            result = InstanceName + Strings.ResourceStrings.ResolveString(74546) + PropertyName + Strings.ResourceStrings.ResolveString(74552) + Value + Strings.ResourceStrings.ResolveString(74564);
            return result;
        }

        /// <summary>
        /// CompareStrings returning 0 means InstanceName is empty, which selects the unqualified
        /// form; otherwise the instance name and a separator come before the method. The next three
        /// builders use the same test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string FunctionCall(string InstanceName, string MethodName)
        {
            string result;
            if (Borland.Delphi.Units.System.CompareStrings(InstanceName, "") == 0)
            {
                result = MethodName + Strings.ResourceStrings.ResolveString(74570);
            }
            else
            {
                result = InstanceName + Strings.ResourceStrings.ResolveString(74576) + MethodName + Strings.ResourceStrings.ResolveString(74582);
            }
            return result;
        }

        /// <summary>
        /// Assignment form: ResultName comes first, then the same empty-instance choice as
        /// FunctionCall, with the resource pieces for the assignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string AssignMethodCall(string ResultName, string InstanceName, string MethodName)
        {
            string result;
            if (Borland.Delphi.Units.System.CompareStrings(InstanceName, "") == 0)
            {
                result = ResultName + Strings.ResourceStrings.ResolveString(74588) + MethodName + Strings.ResourceStrings.ResolveString(74600);
            }
            else
            {
                result = ResultName + Strings.ResourceStrings.ResolveString(74606) + InstanceName + Strings.ResourceStrings.ResolveString(74618) + MethodName + Strings.ResourceStrings.ResolveString(74624);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string MethodCall(string InstanceName, string MethodName)
        {
            string result;
            if (Borland.Delphi.Units.System.CompareStrings(InstanceName, "") == 0)
            {
                result = MethodName + Strings.ResourceStrings.ResolveString(74630);
            }
            else
            {
                result = InstanceName + Strings.ResourceStrings.ResolveString(74636) + MethodName + Strings.ResourceStrings.ResolveString(74642);
            }
            return result;
        }

        /// <summary>
        /// Same shape as AssignMethodCall, with its own resource pieces for function calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string AssignFunctionCall(string ResultName, string InstanceName, string MethodName)
        {
            string result;
            if (Borland.Delphi.Units.System.CompareStrings(InstanceName, "") == 0)
            {
                result = ResultName + Strings.ResourceStrings.ResolveString(74648) + MethodName + Strings.ResourceStrings.ResolveString(74660);
            }
            else
            {
                result = ResultName + Strings.ResourceStrings.ResolveString(74666) + InstanceName + Strings.ResourceStrings.ResolveString(74678) + MethodName + Strings.ResourceStrings.ResolveString(74684);
            }
            return result;
        }

        /// <summary>
        /// The ordinal is converted by IntToStr and placed between two fixed pieces after the
        /// instance name, e.g. ordinal 3 gives the instance, a piece, "3", then a piece.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string IndexedAccess(string InstanceName, int Ordinal)
        {
            string result;
            result = InstanceName + Strings.ResourceStrings.ResolveString(74690) + SysUtils.IntToStr(Ordinal) + Strings.ResourceStrings.ResolveString(74696);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string StringParam(string Param, string Separator)
        {
            string result;
            result = this.FormatStringLiteral(Param) + Separator;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string StringArgument(string Param, string Separator)
        {
            string result;
            result = this.FormatStringLiteral(Param) + Separator;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string BooleanParam(bool Param, string Separator)
        {
            string result;
            // Passing true to BoolToStr selects the word form of the value rather than a numeric
            // one.
            result = SysUtils.BoolToStr(Param, true) + Separator;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string SmallIntParam(short Param, string Separator)
        {
            string result;
            result = SysUtils.IntToStr(Param) + Separator;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string IntegerParam(int Param, string Separator)
        {
            string result;
            result = SysUtils.IntToStr(Param) + Separator;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string Int64Param(long Param, string Separator)
        {
            string result;
            result = SysUtils.IntToStr(Param) + Separator;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string FloatParam(double Param, string Separator)
        {
            string result;
            result = SysUtils.FloatToStr(Param) + Separator;
            return result;
        }

        /// <summary>
        /// After cmu is called on the parameter, a Precision of 0 yields a fixed resource string
        /// instead of a converted number; any other precision is converted with BcdToStr and
        /// wrapped in two resource pieces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string BcdParam(TBcd Param, string Separator)
        {
            string result;
            Param.cmu();
            if (Param.Precision == 0)
            {
                result = Strings.ResourceStrings.ResolveString(74702) + Separator;
            }
            else
            {
                result = Strings.ResourceStrings.ResolveString(74732) + FMTBcd.BcdToStr(Param) + Strings.ResourceStrings.ResolveString(74756) + Separator;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string DateParam(int Param, string Separator)
        {
            // Puts the integer into the Date field with Time 0, converts it to a DateTime for
            // DateToStr, and outputs the raw integer followed by the readable date inside the
            // comment delimiters, keeping both forms in the trace.
            string result;
            TTimeStamp stamp;
            stamp.Date = Param;
            stamp.Time = 0;
            result = SysUtils.IntToStr(Param) + this.CommentStart + SysUtils.DateToStr(SysUtils.TimeStampToDateTime(stamp)) + this.CommentEnd + Separator;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string TimeParam(int Param, string Separator)
        {
            // The mirror of DateParam: Date is held at a fixed constant so only the Time field,
            // taken from Param, varies; the output is the raw integer followed by the readable
            // time in a comment.
            string result;
            TTimeStamp stamp;
            stamp.Date = 693594;
            stamp.Time = Param;
            result = SysUtils.IntToStr(Param) + this.CommentStart + SysUtils.TimeToStr(SysUtils.TimeStampToDateTime(stamp)) + this.CommentEnd + Separator;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string SqlTimeStampParam(TSQLTimeStamp Param, string Separator)
        {
            string result;
            // The timestamp is turned into text, quoted by FormatStringLiteral, and then
            // surrounded by two resource pieces.
            result = Strings.ResourceStrings.ResolveString(74764) + this.FormatStringLiteral(SqlTimSt.SQLTimeStampToStr("", Param)) + Strings.ResourceStrings.ResolveString(74804) + Separator;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string BytesParam(byte[] Param, long Offset, long RequestedCount, long Count, string Separator)
        {
            string result;
            if (Param != null)
            {
                // The loop reads from this copy, so the caller's array is never touched.
                Param = (byte[])Param.Clone();
            }
            int position;
            byte value;
            int last;
            int index;
            int highNibble;
            string text;
            char[] chars;
            if (Count < 1L)
            {
                // The buffer holds two leading slots plus four characters per byte; a Count below
                // 1 gets a fixed size of 6.
                chars = new char[6];
            }
            else
            {
                chars = new char[(int)(Count * 4L + 2L)];
            }
            // Writing starts at position 2 after the opening bracket.
            chars[1] = '[';
            position = 2;
            int start = (int)Offset;
            // A null array counts as length 0, so with Offset 0 no bytes are written. The loop
            // runs from Offset for Count bytes, stopping at the array's last element.
            last = (int)global::System.Math.Min((Param != null ? Param.Length : 0), Offset + Count) - 1;
            index = start;
            if (last >= index)
            {
                // Raising last by one turns the inclusive bound into the stop value for the
                // do-while test.
                last += 1;
                // Each byte takes four slots: '$', the high-nibble character, the low-nibble
                // character and ','. For example, bytes 0x1F and 0xA0 with Offset 0 and Count 2
                // need 10 slots; they fill slots 2 to 9 and leave position at 10.
                do
                {
                    value = Param[index];
                    chars[position] = '$';
                    position++;
                    // Each nibble (0 to 15) selects one character from a resolved resource string
                    // by zero-based index; value >> 4 gives the high nibble and value & 15 the low
                    // one.
                    highNibble = (value >> 4);
                    if (highNibble == 0)
                    {
                        chars[position] = Strings.ResourceStrings.ResolveString(74810)[(value >> 4) + 1 - 1];
                    }
                    chars[position] = Strings.ResourceStrings.ResolveString(74846)[(value >> 4) + 1 - 1];
                    position++;
                    chars[position] = Strings.ResourceStrings.ResolveString(74882)[(value & 15) + 1 - 1];
                    position++;
                    chars[position] = ',';
                    position++;
                    index++;
                }
                while (!(index == last));
            }
            // Overwrites the last character written, which is the trailing comma when any byte was
            // output, with the closing bracket; in the two-byte example that is slot 9.
            chars[position - 1] = ']';
            text = Borland.Delphi.Units.System.CharsToString(chars) + Separator;
            result = text;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string NullValue()
        {
            string result;
            result = Strings.ResourceStrings.ResolveString(74918);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string EmptyValue()
        {
            string result;
            result = Strings.ResourceStrings.ResolveString(74926);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override string FormatStringLiteral(string Value)
        {
            int index, segmentStart, unused;
            char current;
            int length;
            string result;
            TStringList lines = new TStringList();
            try
            {
                // An empty LineBreak makes lines.Text join the pieces with nothing between them,
                // so list entries do not add new lines.
                lines.LineBreak = "";
                segmentStart = 1;
                lines.Add(Strings.ResourceStrings.ResolveString(74934));
                length = Value != null ? Value.Length : 0;
                index = 1;
                if (index <= length)
                {
                    do
                    {
                        current = Value[index - 1];
                        if (current < 32u)
                        {
                            // Copies the pending text up to but not including the control
                            // character; segmentStart then skips past it, so the character is
                            // written only as its code.
                            lines.Add(Borland.Delphi.Units.System.CopyStringPart(Value, segmentStart, index - segmentStart));
                            segmentStart = index + 1;
                            lines.Add(Strings.ResourceStrings.ResolveString(74940) + SysUtils.IntToStr(current) + Strings.ResourceStrings.ResolveString(74948));
                        }
                        // Adds an extra piece after a newline only when at least two characters
                        // follow it; a newline in the last or next-to-last position adds none.
                        if ((current == '\n') && (index + 1 < length))
                        {
                            lines.Add(Strings.ResourceStrings.ResolveString(74954));
                        }
                        // When more than 100 characters are pending, they are flushed with a fixed
                        // piece, and the segment restarts at the current character, so that
                        // character is kept for the next segment. Right after a control character
                        // the difference is -1, so both branches never fire together.
                        if (index - segmentStart > 100)
                        {
                            lines.Add(Borland.Delphi.Units.System.CopyStringPart(Value, segmentStart, index - segmentStart));
                            lines.Add(Strings.ResourceStrings.ResolveString(74968));
                            segmentStart = index;
                        }
                        index++;
                    }
                    while (!(index == length + 1));
                }
                // After the loop, index is length + 1, so this copies the rest of the text; for
                // empty or null input the loop is skipped and a zero-length segment is copied.
                lines.Add(Borland.Delphi.Units.System.CopyStringPart(Value, segmentStart, index - segmentStart));
                lines.Add(Strings.ResourceStrings.ResolveString(74978));
                result = lines.Text;
            }
            finally
            {
                // The finally block frees the list even if building the text throws; FreeAndNil
                // takes an object by reference, so the list is boxed and then cast back.
                object obj = lines;
                SysUtils.FreeAndNil(ref obj);
                lines = obj as TStringList;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXTracePascalFormatter()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Units.DBXTrace).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TDBXTracePascalFormatter(string CommentStart, string CommentEnd, int MaxLineWidth) : base(CommentStart, CommentEnd, MaxLineWidth)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TracePascalFormatterClass : TDBXTraceFormatter.TraceFormatterClass
        {
            public static TracePascalFormatterClass Instance82;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TracePascalFormatterClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TDBXTracePascalFormatter).TypeHandle;
                FClassParent = TDBXTraceFormatter.TraceFormatterClass.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static TracePascalFormatterClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Creates the shared metaclass instance, then makes sure the formatter's own class
                // constructor has run.
                Instance82 = new TracePascalFormatterClass();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXTracePascalFormatter).TypeHandle);
            }

            /// <summary>
            /// Builds a new TDBXTracePascalFormatter from the three arguments, where the base
            /// metaclass returns null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal virtual object CreateInstance(string CommentStart, string CommentEnd, int MaxLineWidth)
            {
                object result = new TDBXTracePascalFormatter(CommentStart, CommentEnd, MaxLineWidth);
                return result;
            }
        }
    }
}
