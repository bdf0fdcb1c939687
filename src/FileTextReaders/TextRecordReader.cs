/*
 * Parses fixed-width text records one line at a time: LoadLine stores a line from a
 * DRAROVEL_Stream and resets the cursor, then the Read methods each take a fixed-width field at
 * the cursor and advance it by that width. Fields must therefore be read in the order they appear
 * in the line. Setting Code calls ApplyCode, which reads a four-character code to choose the
 * TigerFormat kept in format. The remaining members pass class metadata, freeing and message
 * dispatch through to TObjectHelper.
 */
namespace FileTextReaders
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;

    internal class TextRecordReader
    {
        /// <summary>
        /// Set only by ApplyCode; it keeps its default until Code is assigned.
        /// </summary>
        internal TigerTypes.TigerFormat format;

        /// <summary>
        /// Current record text, replaced by each LoadLine call.
        /// </summary>
        protected internal string line;

        /// <summary>
        /// Index of the next unread character in line, passed straight to CopyStringPart; LoadLine
        /// sets it to StringFirst().
        /// </summary>
        protected internal int position;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ApplyCode([In] string a)
        {
            // Taking s as StringFirst() - 1, the characters at s+2, s+3, s and s+1 are joined, so
            // the last pair leads. For example "0302" becomes "0203", which is 203. The argument
            // needs at least four characters from s, and StrToInt must accept the joined text.
            int b = SysUtils.StrToInt(Borland.Delphi.Units.System.CharToString(a[GisDefs.StringFirst() + 2 - 1]) + Borland.Delphi.Units.System.CharToString(a[GisDefs.StringFirst() + 3 - 1]) + Borland.Delphi.Units.System.CharToString(a[GisDefs.StringFirst() - 1]) + Borland.Delphi.Units.System.CharToString(a[GisDefs.StringFirst() + 1 - 1]));
            // The checks run in order, so any value above 306 is Tiger2004 before the narrower
            // ranges are tested.
            if (b > 306)
            {
                this.format = TigerTypes.TigerFormat.Tiger2004;
            }
            else if (b >= 210 && b <= 301 || b >= 305 && b <= 306)
            {
                this.format = TigerTypes.TigerFormat.Tiger2003;
            }
            else if (b >= 302 && b <= 303)
            {
                // Covers 302 and 303 only; 304 matches no branch and reaches the exception.
                this.format = TigerTypes.TigerFormat.Tiger2003Alternate;
            }
            else if (b >= 203 && b <= 205)
            {
                // The earlier example of 203 lands here and gives Tiger2002.
                this.format = TigerTypes.TigerFormat.Tiger2002;
            }
            else if (b >= 103 && b <= 108)
            {
                this.format = TigerTypes.TigerFormat.Tiger2001;
            }
            else if (b >= 10 && b <= 11)
            {
                this.format = TigerTypes.TigerFormat.Tiger2000;
            }
            else
            {
                // Values in gaps such as 206 to 209 or 109 to 202 end here; the message appends
                // the code that was given.
                throw new EGIS_Exception(GisResource.GIS_RS_ERR_TXTFILESTRUCT, Strings.ResourceStrings.ResolveString(356988) + a, 0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal char ReadChar()
        {
            // Copies one character at position and takes the first character of that copy.
            char result = Borland.Delphi.Units.System.CopyStringPart(this.line, this.position, 1)[GisDefs.StringFirst() - 1];
            this.position = this.position + 1;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal int ReadInt([In] int a)
        {
            // The cursor moves by the full width a even when the field is padded, so the next
            // field still starts in the right column.
            string text = Borland.Delphi.Units.System.CopyStringPart(this.line, this.position, a);
            this.position += a;
            text = SysUtils.Trim(text);
            // A blank field is replaced by a resource string before conversion, so blanks are not
            // passed to StrToInt as empty text.
            if (Borland.Delphi.Units.System.CompareStrings(text, "") == 0)
            {
                text = Strings.ResourceStrings.ResolveString(357054);
            }
            return SysUtils.StrToInt(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string ReadString([In] int a)
        {
            // Surrounding spaces are trimmed from the result, but the cursor still advances by the
            // whole width.
            string result = SysUtils.Trim(Borland.Delphi.Units.System.CopyStringPart(this.line, this.position, a));
            this.position += a;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool ReadBool()
        {
            string text = Borland.Delphi.Units.System.CopyStringPart(this.line, this.position, 1);
            this.position = this.position + 1;
            // A one-character field equal to one resource string is swapped for another before
            // conversion; any other text must convert as an integer. Any nonzero integer gives
            // true.
            if (Borland.Delphi.Units.System.CompareStrings(text, Strings.ResourceStrings.ResolveString(357060)) == 0)
            {
                text = Strings.ResourceStrings.ResolveString(357066);
            }
            return SysUtils.StrToInt(text) != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal double ReadMicroValue10()
        {
            string s = Borland.Delphi.Units.System.CopyStringPart(this.line, this.position, 10);
            this.position += 10;
            // The ten characters hold a value in millionths, parsed with a dot decimal separator.
            // For example "-122123456" gives -122.123456.
            return GisDefs.DotStrToFloat(s) * 1.0E-06;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal double ReadMicroValue9()
        {
            // Same as ReadMicroValue10 but for a nine-character field, such as a value with fewer
            // integer digits.
            string s = Borland.Delphi.Units.System.CopyStringPart(this.line, this.position, 9);
            this.position += 9;
            return GisDefs.DotStrToFloat(s) * 1.0E-06;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void LoadLine([In] DRAROVEL_Stream a)
        {
            // Must run before any Read method, since those read from line starting at position.
            this.line = a.ReadLine();
            this.position = GisDefs.StringFirst();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ProcessShape([In] DRAROVEL_Shape a)
        {
        }

        [Browsable(false)]
        public string Code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                this.ApplyCode(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Frees the instance through TObjectHelper rather than through any IDisposable
            // pattern.
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType GetClassType()
        {
            // This and the static methods below pass the instance or type-info object straight to
            // the matching TObjectHelper call.
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string GetClassName(TextRecordReader.TextRecordReaderTypeInfo a)
        {
            return TObjectHelper.ClassName(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool IsClassNamed(TextRecordReader.TextRecordReaderTypeInfo a, [In] string b)
        {
            return TObjectHelper.ClassNameIs(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType GetClassParent(TextRecordReader.TextRecordReaderTypeInfo a)
        {
            return TObjectHelper.ClassParent(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static Type GetClassInfo(TextRecordReader.TextRecordReaderTypeInfo a)
        {
            return TObjectHelper.ClassInfo(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool InheritsFromClass(TextRecordReader.TextRecordReaderTypeInfo a, ComponentClassType b)
        {
            return TObjectHelper.InheritsFrom(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static System.Reflection.MemberInfo FindMethodAddress(TextRecordReader.TextRecordReaderTypeInfo a, [In] string b)
        {
            return TObjectHelper.MethodAddress(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string GetMethodName(TextRecordReader.TextRecordReaderTypeInfo a, System.Reflection.MemberInfo b)
        {
            return TObjectHelper.MethodName(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetFieldAddress([In] string a)
        {
            return TObjectHelper.FieldAddress(this, a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DispatchMessage(ref object a)
        {
            TObjectHelper.Dispatch(this, ref a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TextRecordReader()
        {
            // After runtime setup, GisLayerTiger's static constructor is forced to run first, so
            // its static state exists before this class is used.
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(GisLayerTiger).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextRecordReader()
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TextRecordReaderTypeInfo : ComponentClassType
        {
            /// <summary>
            /// Single shared type-info object, created in the static constructor below.
            /// </summary>
            public static TextRecordReader.TextRecordReaderTypeInfo Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static TextRecordReaderTypeInfo()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                TextRecordReader.TextRecordReaderTypeInfo.Instance = new TextRecordReader.TextRecordReaderTypeInfo();
                // The static constructor of TextRecordReader is run after Instance is set, so
                // Instance exists when that constructor runs.
                RuntimeHelpers.RunClassConstructor(typeof(TextRecordReader).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TextRecordReaderTypeInfo()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Ties this type-info object to TextRecordReader, which makes the TObjectHelper
                // lookups describe the reader class.
                this.FInstanceTypeHandle = typeof(TextRecordReader).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                // Always returns a new base TextRecordReader, whose format is unset until Code is
                // assigned.
                return new TextRecordReader();
            }
        }
    }
}
