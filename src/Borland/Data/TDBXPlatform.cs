/*
 * Gathers static helpers that move values between .NET strings, StringBuilder buffers and raw byte
 * arrays, mostly by explicit byte shifting so the byte order is little-endian whatever the host.
 * The CopyInt16, CopyInt32 and CopyInt64 writers are building blocks: CopySqlTimeStamp lays out a
 * timestamp by calling CopyInt16 and CopyInt32 at fixed offsets, and CopyBcd reuses CopyByteArray.
 * The StringBuilder helpers come in plain and Wide pairs that behave the same here. The instance
 * members and the members taking a Self metaclass forward to TObjectHelper. The nested
 * PlatformClass is a shared metaclass that can create TDBXPlatform objects.
 */
namespace Borland.Data {
    [Borland.Delphi.TUnitName("Borland.Data.DBXPlatform")]
    public class TDBXPlatform {
        /// <summary>
        /// Keeps only the low 8 bits of each UTF-16 char, one byte per char, so 'A' (0x0041)
        /// becomes 0x41 while a char such as 0x20AC becomes 0xAC. The result is as long as the
        /// string, and a null string gives an empty array rather than an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] StrToBytes([System.Runtime.InteropServices.In] string Value) {
            int Len = (Value?.Length ?? 0);
            byte[] Result = new byte[Len];
            for (int I = 0; I < Len; I++) {
                Result[I] = unchecked((byte)Value[I]);
            }
            return Result;
        }

        /// <summary>
        /// Writes each char as two bytes, low byte first, so the array is twice the string length:
        /// "Ab" gives 41 00 62 00. Null gives an empty array. BytesToWideStr reads this layout
        /// back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] WideStrToBytes([System.Runtime.InteropServices.In] string Value) {
            int Len = (Value?.Length ?? 0);
            byte[] Result = new byte[Len << 1];
            int ByteIndex = 0;
            for (int I = 0; I < Len; I++) {
                char W = Value[I];
                Result[ByteIndex] = unchecked((byte)W);
                ByteIndex++;
                Result[ByteIndex] = unchecked((byte)(W >> 8));
                ByteIndex++;
            }
            return Result;
        }

        /// <summary>
        /// Rebuilds chars from byte pairs, taking the first byte of each pair as the low half: 41
        /// 00 62 00 gives 0x0041 and 0x0062, that is "Ab". Null input gives a zero-length char
        /// array. Every pass reads Value[I + 1], so the input is expected to have an even length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BytesToWideStr([System.Runtime.InteropServices.In] byte[] Value) {
            int ByteCount = Value != null ? Value.Length : 0;
            char[] Chars = new char[ByteCount / 2];
            int CharIndex = 0;
            for (int I = 0; I < ByteCount; I += 2) {
                // Shift-and-add reads the pair as little-endian no matter what byte order the host
                // uses.
                Chars[CharIndex] = unchecked((char)((Value[I + 1] << 8) + Value[I]));
                CharIndex++;
            }
            return Borland.Delphi.Units.System.CharsToString(Chars);
        }

        /// <summary>
        /// Returns the builder's character count, not its capacity. The builder is dereferenced
        /// directly, so callers must pass a live instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetStringBuilderLength([System.Runtime.InteropServices.In] System.Text.StringBuilder Value) {
            return Value.Length;
        }

        /// <summary>
        /// Length sets only the initial capacity; the new builder is empty (Length 0) until text is
        /// appended.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Text.StringBuilder CreateStringBuilder(int Length) {
            return new System.Text.StringBuilder(Length);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToString([System.Runtime.InteropServices.In] System.Text.StringBuilder Value) {
            return Value.ToString();
        }

        /// <summary>
        /// Does the same as ToString but hands the text back through the ref parameter, replacing
        /// whatever string Dest held.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopyStringBuilder([System.Runtime.InteropServices.In] System.Text.StringBuilder Value, ref string Dest) {
            Dest = Value.ToString();
        }

        /// <summary>
        /// Only clears the caller's reference. StringBuilder holds no unmanaged resources, so the
        /// garbage collector reclaims it once nothing else refers to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void FreeAndNilStringBuilder(ref System.Text.StringBuilder Value) {
            Value = null;
        }

        /// <summary>
        /// EnsureCapacity grows the buffer to at least Size characters but never shrinks it, and it
        /// leaves Length and the content unchanged. Value is passed by ref, yet the same instance
        /// stays in place. A negative Size makes EnsureCapacity throw ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ResizeStringBuilder(ref System.Text.StringBuilder Value, int Size) {
            Value.EnsureCapacity(Size);
        }

        /// <summary>
        /// The Wide helpers below have the same bodies as the plain StringBuilder helpers above,
        /// because a .NET StringBuilder already holds UTF-16 text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetWideStringBuilderLength([System.Runtime.InteropServices.In] System.Text.StringBuilder Value) {
            return Value.Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Text.StringBuilder CreateWideStringBuilder(int Length) {
            return new System.Text.StringBuilder(Length);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToWideString([System.Runtime.InteropServices.In] System.Text.StringBuilder Value) {
            return Value.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopyWideStringBuilder([System.Runtime.InteropServices.In] System.Text.StringBuilder Value, ref string Dest) {
            Dest = Value.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ResizeWideStringBuilder(ref System.Text.StringBuilder Value, int Size) {
            Value.EnsureCapacity(Size);
        }

        /// <summary>
        /// TDBXWideStringValue.Dispose calls this to drop its WideBuilder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void FreeAndNilWideStringBuilder(ref System.Text.StringBuilder Value) {
            Value = null;
        }

        /// <summary>
        /// Replaces the caller's builder with a new one holding a copy of Source instead of filling
        /// the existing instance, so any other reference to the old builder keeps the old text. A
        /// null Source gives an empty builder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopyWideStringToBuilder([System.Runtime.InteropServices.In] string Source, ref System.Text.StringBuilder Value) {
            Value = new System.Text.StringBuilder(Source);
        }

        /// <summary>
        /// The three typed copy helpers wrap Array.Copy. It handles overlapping ranges when Source
        /// and Dest are the same array, and it throws before copying anything if either range runs
        /// past the end of its array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopyInt32Array([System.Runtime.InteropServices.In] int[] Source, int SourceOffset, [System.Runtime.InteropServices.In] int[] Dest, int DestOffset, int Count) {
            System.Array.Copy(Source, SourceOffset, Dest, DestOffset, Count);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopyCharArray([System.Runtime.InteropServices.In] char[] Source, int SourceOffset, [System.Runtime.InteropServices.In] char[] Dest, int DestOffset, int Count) {
            System.Array.Copy(Source, SourceOffset, Dest, DestOffset, Count);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopyByteArray([System.Runtime.InteropServices.In] byte[] Source, int SourceOffset, [System.Runtime.InteropServices.In] byte[] Dest, int DestOffset, int Count) {
            System.Array.Copy(Source, SourceOffset, Dest, DestOffset, Count);
        }

        /// <summary>
        /// Builds a string from the first Count chars of Source. Count must not exceed
        /// Source.Length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string CreateWideString([System.Runtime.InteropServices.In] char[] Source, int Count) {
            return new string(Source, 0, Count);
        }

        /// <summary>
        /// Dumps part of a byte buffer as text: a header with Message, Offset and Count, then one
        /// character per byte, then a line break. Printable ASCII bytes 0x20 to 0x7E appear as
        /// themselves; any other byte is written as '#' and its decimal value, so bytes 41 0A 42
        /// print as A#10B. Every write is flushed at once and followed by CheckInOutResult.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static void WriteAsciiBytes(Borland.Data.TDBXPlatform.PlatformClass Self, [System.Runtime.InteropServices.In] string Message, byte[] ByteBuffer, int Offset, int Count) {
            int I;
            int Cnt;
            char C;
            Borland.Delphi.TextOutput.Output.WriteWideString(Message + Strings.ResourceStrings.ResolveString(71694) + Borland.Vcl.Units.SysUtils.IntToStr(Offset) + Strings.ResourceStrings.ResolveString(71716) + Borland.Vcl.Units.SysUtils.IntToStr(Count), 0).Flush();
            Borland.Delphi.Units.System.CheckInOutResult();
            int StartIndex = Offset;
            // Count works as an exclusive end index, not a length. With Offset 2 and Count 5, Cnt
            // becomes 4 and then 5, so indices 2, 3 and 4 are printed. When Count is not above
            // Offset the body never runs, and only the header and the line break appear.
            Cnt = Count - 1;
            I = StartIndex;
            if (Cnt >= I) {
                Cnt++;
                do {
                    C = unchecked((char)ByteBuffer[I]);
                    if (C < '\x0020' || C > '\x007E') {
                        Borland.Delphi.TextOutput.Output.WriteWideChar('#', 0).Flush();
                        Borland.Delphi.Units.System.CheckInOutResult();
                        Borland.Delphi.TextOutput.Output.WriteWideString(Borland.Vcl.Units.SysUtils.IntToStr((C)), 0).Flush();
                        Borland.Delphi.Units.System.CheckInOutResult();
                    } else {
                        Borland.Delphi.TextOutput.Output.WriteWideChar(C, 0).Flush();
                        Borland.Delphi.Units.System.CheckInOutResult();
                    }
                    I++;
                } while (I != Cnt);
            }
            Borland.Delphi.TextOutput.Output.WriteLn();
            Borland.Delphi.Units.System.CheckInOutResult();
        }

        /// <summary>
        /// Reinterprets the 64 raw bits as an IEEE 754 double without numeric conversion, so
        /// 0x3FF0000000000000 gives 1.0. DoubleToInt64Bits below goes the other way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static double Int64BitsToDouble(Borland.Data.TDBXPlatform.PlatformClass Self, [System.Runtime.InteropServices.In] long value) {
            return System.BitConverter.Int64BitsToDouble(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static long DoubleToInt64Bits(Borland.Data.TDBXPlatform.PlatformClass Self, [System.Runtime.InteropServices.In] double value) {
            return System.BitConverter.DoubleToInt64Bits(value);
        }

        /// <summary>
        /// Round-trips through a 4-byte array. GetBytes and ToSingle use the same host byte order,
        /// so the bits pass through unchanged: 0x3F800000 gives 1.0f. SingleToInt32Bits takes the
        /// reverse path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static float Int32BitsToSingle([System.Runtime.InteropServices.In] int value) {
            float Result;
            byte[] Bytes = System.BitConverter.GetBytes(value);
            Result = System.BitConverter.ToSingle(Bytes, 0);
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int SingleToInt32Bits([System.Runtime.InteropServices.In] float Value) {
            int Result;
            byte[] Bytes = System.BitConverter.GetBytes(Value);
            Result = System.BitConverter.ToInt32(Bytes, 0);
            return Result;
        }

        /// <summary>
        /// Stores Value little-endian by shifting, whatever the host order, so 0x11223344 becomes
        /// 44 33 22 11 starting at DestOffset. Dest needs four bytes from DestOffset. CopyInt16 and
        /// CopyInt64 follow the same scheme with two and eight bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopyInt32([System.Runtime.InteropServices.In] int Value, [System.Runtime.InteropServices.In] byte[] Dest, [System.Runtime.InteropServices.In] int DestOffset) {
            Dest[DestOffset] = unchecked((byte)Value);
            Dest[DestOffset + 1] = unchecked((byte)((uint)Value >> 8));
            Dest[DestOffset + 2] = unchecked((byte)((uint)Value >> 16));
            Dest[DestOffset + 3] = unchecked((byte)((uint)Value >> 24));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopyInt16([System.Runtime.InteropServices.In] short Value, [System.Runtime.InteropServices.In] byte[] Dest, [System.Runtime.InteropServices.In] int DestOffset) {
            Dest[DestOffset] = unchecked((byte)Value);
            // Casting the short to uint sign-extends it, but only the low 8 bits survive the byte
            // cast, so -2 (0xFFFE) still writes FE FF.
            Dest[DestOffset + 1] = unchecked((byte)((uint)Value >> 8));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopyInt64([System.Runtime.InteropServices.In] long Value, [System.Runtime.InteropServices.In] byte[] Dest, [System.Runtime.InteropServices.In] int DestOffset) {
            Dest[DestOffset] = unchecked((byte)Value);
            Dest[DestOffset + 1] = unchecked((byte)((ulong)Value >> 8));
            Dest[DestOffset + 2] = unchecked((byte)((ulong)Value >> 16));
            Dest[DestOffset + 3] = unchecked((byte)((ulong)Value >> 24));
            Dest[DestOffset + 4] = unchecked((byte)((ulong)Value >> 32));
            Dest[DestOffset + 5] = unchecked((byte)((ulong)Value >> 40));
            Dest[DestOffset + 6] = unchecked((byte)((ulong)Value >> 48));
            Dest[DestOffset + 7] = unchecked((byte)((ulong)Value >> 56));
        }

        /// <summary>
        /// Writes a fixed 16-byte little-endian record. Year, Month, Day, Hour, Minute and Second
        /// are 2-byte fields at offsets 0, 2, 4, 6, 8 and 10, and Fractions is a 4-byte field at
        /// offset 12. Dest needs 16 bytes from DestOffset. Each field is cast to short or int
        /// first, so only its low 16 or 32 bits are stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopySqlTimeStamp([System.Runtime.InteropServices.In] Borland.Vcl.TSQLTimeStamp Value, [System.Runtime.InteropServices.In] byte[] Dest, [System.Runtime.InteropServices.In] int DestOffset) {
            Borland.Data.TDBXPlatform.CopyInt16(Value.Year, Dest, DestOffset);
            Borland.Data.TDBXPlatform.CopyInt16((short)(Value.Month), Dest, DestOffset + 2);
            Borland.Data.TDBXPlatform.CopyInt16((short)(Value.Day), Dest, DestOffset + 4);
            Borland.Data.TDBXPlatform.CopyInt16((short)(Value.Hour), Dest, DestOffset + 6);
            Borland.Data.TDBXPlatform.CopyInt16((short)(Value.Minute), Dest, DestOffset + 8);
            Borland.Data.TDBXPlatform.CopyInt16((short)(Value.Second), Dest, DestOffset + 10);
            Borland.Data.TDBXPlatform.CopyInt32((int)(Value.Fractions), Dest, DestOffset + 12);
        }

        /// <summary>
        /// Copies exactly 34 bytes of the byte form that TBcd.ToBytes returns into Dest at
        /// DestOffset. Array.Copy throws if that form is shorter than 34 bytes or if Dest lacks 34
        /// bytes from DestOffset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopyBcd([System.Runtime.InteropServices.In] Borland.Vcl.TBcd Value, [System.Runtime.InteropServices.In] byte[] Dest, [System.Runtime.InteropServices.In] int DestOffset) {
            Borland.Data.TDBXPlatform.CopyByteArray(Borland.Vcl.TBcd.ToBytes(Value), 0, Dest, DestOffset, 34);
        }

        /// <summary>
        /// Free, ClassType, FieldAddress and Dispatch act on this instance. ClassName through
        /// MethodName take the PlatformClass metaclass as an explicit Self. All of them forward
        /// straight to TObjectHelper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(Borland.Data.TDBXPlatform.PlatformClass Self) {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(Borland.Data.TDBXPlatform.PlatformClass Self, [System.Runtime.InteropServices.In] string Name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(Borland.Data.TDBXPlatform.PlatformClass Self) {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(Borland.Data.TDBXPlatform.PlatformClass Self) {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(Borland.Data.TDBXPlatform.PlatformClass Self, Borland.Delphi.ComponentClassType AClass) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Borland.Data.TDBXPlatform.PlatformClass Self, [System.Runtime.InteropServices.In] string AName) {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(Borland.Data.TDBXPlatform.PlatformClass Self, System.Reflection.MemberInfo ACode) {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the type initializer of Borland.Data.Units.DBXPlatform before TDBXPlatform is first
        /// used. RunClassConstructor does nothing if that initializer has already run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TDBXPlatform() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Data.Units.DBXPlatform)).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDBXPlatform() {
        }

        /// <summary>
        /// Metaclass for TDBXPlatform. One shared Instance describes the class and creates objects
        /// of it through CreateInstance.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class PlatformClass : Borland.Delphi.ComponentClassType {
            public static Borland.Data.TDBXPlatform.PlatformClass Instance;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PlatformClass() {
                // FInstanceTypeHandle is inherited from ComponentClassType and ties this metaclass
                // to the TDBXPlatform type it describes.
                FInstanceTypeHandle = (typeof(Borland.Data.TDBXPlatform)).TypeHandle;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static PlatformClass() {
                // Instance is assigned before TDBXPlatform's static constructor is forced to run,
                // so code reached from that constructor already sees a non-null Instance.
                Instance = new Borland.Data.TDBXPlatform.PlatformClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Data.TDBXPlatform)).TypeHandle);
            }

            /// <summary>
            /// Builds a new TDBXPlatform with its parameterless constructor and returns it as
            /// object, so a caller that holds only the metaclass can still create instances.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() {
                object tr6 = new Borland.Data.TDBXPlatform();
                return tr6;
            }

        }
    }
}
