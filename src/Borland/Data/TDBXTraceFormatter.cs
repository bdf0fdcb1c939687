/*
 * Defines the abstract contract for turning traced data-access calls into lines of source-like
 * text: each abstract member returns one string fragment (an assignment, a call, a property access
 * or a literal value) and writes nothing itself. Subclasses supply the syntax, using the comment
 * delimiters and line width stored by the constructor. The Free, ClassType, ClassName and similar
 * wrappers forward to TObjectHelper to give Delphi-style object and class methods. The nested
 * TraceFormatterClass is a metaclass singleton whose CreateInstance lets a caller build a
 * formatter from the class alone. The static constructors run the runtime bootstrap and the
 * DBXTrace unit's class constructor before any member is used.
 */
namespace Borland.Data
{
    using Bootstrap;
    using Borland.Vcl.Units;
    using System.Runtime.InteropServices;
    using Borland.Data.Units;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Reflection;
    using System;
    using Strings;


    [TUnitName("Borland.Data.DBXTrace")]

    public abstract class TDBXTraceFormatter
    {
        /// <summary>
        /// Opening and closing delimiters for human-readable notes; the Pascal subclass
        /// concatenates them around comment text, assignments and decoded date and time values.
        /// </summary>
        internal string CommentStart;
        internal string CommentEnd;
        /// <summary>
        /// Stored by the constructor for subclasses to read.
        /// </summary>
        internal int MaxLineWidth;

        /// <summary>
        /// Runs the runtime bootstrap first, then stores the three arguments exactly as given, with
        /// no checks on them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TDBXTraceFormatter(string CommentStart, string CommentEnd, int MaxLineWidth)
        {
            Bootstrap.RuntimeInitializer.Initialize();
            this.CommentStart = CommentStart;
            this.CommentEnd = CommentEnd;
            this.MaxLineWidth = MaxLineWidth;
        }

        /// <summary>
        /// Returns the text wrapped as a comment; like every abstract member here, it only builds
        /// and returns a string.
        /// </summary>
        internal abstract string Comment(string CommentText);

        internal abstract string FormatAssignment(string ResultName, string Value);

        internal abstract string CommentFooter(string CommentText);

        internal abstract string CloseComment();

        internal abstract string GetProperty(string ResultName, string InstanceName, string PropertyName);

        internal abstract string SetProperty(string InstanceName, string PropertyName, string Value);

        internal abstract string FunctionCall(string InstanceName, string MethodName);

        internal abstract string AssignMethodCall(string ResultName, string InstanceName, string MethodName);

        internal abstract string MethodCall(string InstanceName, string MethodName);

        internal abstract string AssignFunctionCall(string ResultName, string InstanceName, string MethodName);

        internal abstract string IndexedAccess(string InstanceName, int Ordinal);

        /// <summary>
        /// Each ...Param and ...Argument member appends the caller's Separator after the formatted
        /// value, so arguments can be chained into one call by plain concatenation.
        /// </summary>
        internal abstract string StringParam(string Param, string Separator);

        internal abstract string StringArgument(string Param, string Separator);

        internal abstract string BooleanParam(bool Param, string Separator);

        internal abstract string SmallIntParam(short Param, string Separator);

        internal abstract string IntegerParam(int Param, string Separator);

        internal abstract string Int64Param(long Param, string Separator);

        internal abstract string FloatParam(double Param, string Separator);

        internal abstract string BcdParam(TBcd Param, string Separator);

        internal abstract string DateParam(int Param, string Separator);

        internal abstract string TimeParam(int Param, string Separator);

        internal abstract string SqlTimeStampParam(TSQLTimeStamp Param, string Separator);

        /// <summary>
        /// Besides the array, this takes an Offset and two counts; the Pascal version formats Count
        /// bytes starting at Offset.
        /// </summary>
        internal abstract string BytesParam(byte[] Param, long Offset, long RequestedCount, long Count, string Separator);

        /// <summary>
        /// NullValue and EmptyValue return fixed text for the two valueless cases, with no
        /// Separator.
        /// </summary>
        internal abstract string NullValue();

        internal abstract string EmptyValue();

        internal abstract string FormatStringLiteral(string Value);

        /// <summary>
        /// The only formatting member with a body: it hands the numeric column type to
        /// TDBXValueTypeEx.DataTypeName and returns that name unchanged; subclasses may override
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual string ColumnTypeName(int ColumnType)
        {
            string result;
            result = TDBXValueTypeEx.DataTypeName(ColumnType);
            return result;
        }

        /// <summary>
        /// This wrapper and those after it forward to TObjectHelper; the instance ones pass this,
        /// the static ones pass the metaclass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() { TObjectHelper.Free(this); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType() { return TObjectHelper.ClassType(this); }

        /// <summary>
        /// The static wrappers take a TraceFormatterClass as Self instead of an instance, so
        /// class-level questions such as name and ancestry can be asked without constructing a
        /// formatter.
        /// </summary>
        [TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ClassName(TraceFormatterClass Self) { return TObjectHelper.ClassName(Self); }

        [TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ClassNameIs(TraceFormatterClass Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }

        [TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(TraceFormatterClass Self) { return TObjectHelper.ClassParent(Self); }

        [TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type ClassInfo(TraceFormatterClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool InheritsFrom(TraceFormatterClass Self, ComponentClassType AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }

        [TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MemberInfo MethodAddress(TraceFormatterClass Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }

        [TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MethodName(TraceFormatterClass Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

        /// <summary>
        /// Forces the DBXTrace unit's class constructor to run, so its static state is ready before
        /// any formatter type is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXTraceFormatter()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Units.DBXTrace).TypeHandle);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TraceFormatterClass : ComponentClassType
        {
            public static TraceFormatterClass Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TraceFormatterClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Ties this metaclass to the type it describes; the TObjectHelper class methods
                // rely on that link.
                FInstanceTypeHandle = typeof(TDBXTraceFormatter).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static TraceFormatterClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Instance is assigned before the outer class constructor runs, so it is already
                // set once that constructor's work begins.
                Instance = new TraceFormatterClass();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXTraceFormatter).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal virtual object CreateInstance(string CommentStart, string CommentEnd, int MaxLineWidth)
            {
                // The base metaclass builds nothing and returns null; only a subclass metaclass
                // returns a real formatter.
                return null;
            }
        }
    }
}
