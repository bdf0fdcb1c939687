/*
 * Wraps database column bytes as strings in two encodings: AnsiStringValue hands its bytes to
 * BytesToString, and WideStringValue pairs bytes, low byte first, into UTF-16 code units. Reads go
 * through a normalize method that runs once per Row.Generation. It asks Row for the byte length
 * and null state, copies the bytes into Bytes and strips a trailing terminator. IsNull and the
 * string getters call it first, so both see the same row. Writes hand a byte array to
 * SetDynamicBytes, and each class has a nested factory whose static Instance builds values for a
 * TDBXValueType.
 */
using Borland.Data;
using Borland.Delphi;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AnsiStringValues
{ 

    /// <summary>
    /// ANSI text stored as bytes in Bytes. One trailing zero byte from the driver is removed so that
    /// it does not appear in the string.
    /// </summary>
    internal class AnsiStringValue : Borland.Data.TDBXByteArrayValue
    {
        /// <summary>
        /// Loads the current row's value into Bytes. GetByteLength supplies the size and NullState,
        /// and Bytes is resized to that size before GetBytes fills it, so GetBytes has room for
        /// length bytes.
        /// </summary>
        internal void NormalizeAnsiBytes()
        {
            // Runs at most once per Generation. After that, Bytes is reused until the row changes.
            if (Row != null && Ordinal != Row.Generation)
            {
                long length = 0;
                Row.GetByteLength(this, ref length, ref NullState);
                Ordinal = Row.Generation;
                if ((int)NullState != 0)
                {
                    // A null column leaves Bytes as an empty array rather than null, so
                    // BytesToString still receives an array.
                    this.Bytes = new byte[0];
                } else {
                    byte[] bytes = Bytes;
                    // Math.Max keeps a negative length away from Array.Resize, which throws on
                    // negative sizes. A null Bytes is replaced by a new array of the requested
                    // size.
                    Array.Resize(ref bytes, Math.Max((int)length, 0));
                    this.Bytes = bytes;
                    GetBytes(0, Bytes, 0, length);
                    // Example: length 4 with bytes 'a','b','c',0 shrinks Bytes to 3. A length of 0
                    // skips the check, so index -1 is never read.
                    if (length > 0 && Bytes[(int)(length - 1)] == 0)
                    {
                        bytes = Bytes;
                        Array.Resize(ref bytes, (int)(length - 1));
                        this.Bytes = bytes;
                    }
                    Ordinal = Row.Generation;
                }
            }
        }
        /// <summary>
        /// Forces the DBXCommon unit's static initialization to run before this class is used.
        /// </summary>
        static AnsiStringValue()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }
        protected internal AnsiStringValue(TDBXValueType a)
            : base(a)
        {
        }
        public override void Dispose()
        {
            if (!Disposed_)
            {
                // Bytes is released before the base dispose. Disposed_ makes repeated calls do
                // nothing.
                this.Bytes = null;
                base.Dispose();
                Disposed_ = true;
            }
        }
        public override bool IsNull()
        {
            // Normalizing first makes NullState describe the current row rather than an earlier
            // Generation.
            NormalizeAnsiBytes();
            return (uint)(int)NullState != 0;
        }
        public override string GetAnsiString()
        {
            NormalizeAnsiBytes();
            return Borland.Delphi.Units.System.BytesToString(Bytes);
        }
        public override void SetAnsiString([In] string a)
        {
            // The character count of the string is passed as the byte count, and a null string
            // passes 0.
            SetDynamicBytes(0, TDBXPlatform.StrToBytes(a), 0, a?.Length ?? 0);
        }
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class AnsiStringValueFactory : Borland.Data.TDBXByteArrayValue.ByteArrayValueFactoryBase
        {
            public static AnsiStringValue.AnsiStringValueFactory Instance;
            public AnsiStringValueFactory()
            {
                FInstanceTypeHandle = typeof(AnsiStringValue).TypeHandle;
                FClassParent = Borland.Data.TDBXByteArrayValue.ByteArrayValueFactoryBase.ByteArrayValueClassRef;
            }
            /// <summary>
            /// Creates the shared Instance, then forces AnsiStringValue's static constructor, and
            /// through it DBXCommon's, to run.
            /// </summary>
            static AnsiStringValueFactory()
            {
                Instance = new AnsiStringValue.AnsiStringValueFactory();
                RuntimeHelpers.RunClassConstructor(typeof(AnsiStringValue).TypeHandle);
            }
            protected internal virtual object CreateInstance(TDBXValueType a)
            {
                // Each call returns a new AnsiStringValue bound to the given value type.
                object b = new AnsiStringValue(a);
                return b;
            }
        }
    }
}

namespace WideStringValues
{ 

    /// <summary>
    /// UTF-16LE text stored as bytes in Bytes. A trailing pair of zero bytes is removed.
    /// </summary>
    internal class WideStringValue : Borland.Data.TDBXByteArrayValue
    {
        /// <summary>
        /// Same flow as NormalizeAnsiBytes, but the terminator is two zero bytes and Ordinal is
        /// updated once, after either branch.
        /// </summary>
        internal void NormalizeWideBytes()
        {
            if (Row != null && Ordinal != Row.Generation)
            {
                long length = 0;
                Row.GetByteLength(this, ref length, ref NullState);
                // On null, Bytes becomes an empty array, so GetWideString returns an empty string.
                if ((int)NullState != 0)
                {
                    this.Bytes = new byte[0];
                } else {
                    byte[] bytes = Bytes;
                    Array.Resize(ref bytes, Math.Max((int)length, 0));
                    this.Bytes = bytes;
                    GetBytes(0, Bytes, 0, length);
                    // Example: 6 bytes ending in 0,0 shrink to 4, which GetWideString reads as two
                    // chars. The length must exceed 1 so that both indexes exist.
                    if (length > 1 && Bytes[(int)(length - 1)] == 0 && Bytes[(int)(length - 2)] == 0)
                    {
                        bytes = Bytes;
                        Array.Resize(ref bytes, (int)(length - 2));
                        this.Bytes = bytes;
                    }
                }
                Ordinal = Row.Generation;
            }
        }
        static WideStringValue()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXCommon).TypeHandle);
        }
        protected internal WideStringValue(TDBXValueType a)
            : base(a)
        {
        }
        public override void Dispose()
        {
            if (!Disposed_)
            {
                this.Bytes = null;
                base.Dispose();
                Disposed_ = true;
            }
        }
        public override bool IsNull()
        {
            NormalizeWideBytes();
            return (uint)(int)NullState != 0;
        }
        public override string GetWideString()
        {
            NormalizeWideBytes();
            int a, b;
            char c;
            int e;
            byte[] f = Bytes;
            // Masking with ~1 drops an odd trailing byte: 5 bytes give e = 4 and two chars. A null
            // array gives an empty string.
            e = f != null ? f.Length & ~1 : 0;
            string Result;
            char[] g = new char[e / 2];
            a = 0;
            b = 0;
            if (a < e)
            {
                do 
                {
                    // Low byte first: bytes 0x41, 0x00 give (0x00 << 8) + 0x41 = 'A'.
                    c = (char)((f[a + 1] << 8) + f[a]);
                    g[b] = c;
                    b++;
                    a += 2;
                }
                while (a < e);
            }
            Result = Borland.Delphi.Units.System.CharsToString(g);
            return Result;
        }
        public override void SetWideString([In] string a)
        {
            int b, c;
            char e;
            // Each char needs two bytes, so the buffer is twice the string length. A null string
            // gives an empty buffer and skips the loop.
            int f = a?.Length ?? 0, i = f << 1;
            byte[] h = new byte[i];
            b = 0;
            c = 0;
            if (c < f)
            {
                do 
                {
                    c++;
                    e = a[c - 1];
                    // Writes the low byte and then the high byte, the order GetWideString reads,
                    // so 'A' becomes 0x41, 0x00.
                    h[b] = (byte)e;
                    b++;
                    h[b] = (byte)(e >> 8 & 255);
                    b++;
                }
                while (c < f);
            }
            SetDynamicBytes(0, h, 0, (a?.Length ?? 0) << 1);
        }
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class WideStringValueFactory : Borland.Data.TDBXByteArrayValue.ByteArrayValueFactoryBase
        {
            public static WideStringValue.WideStringValueFactory Instance;
            public WideStringValueFactory()
            {
                FInstanceTypeHandle = typeof(WideStringValue).TypeHandle;
                // As in AnsiStringValueFactory, the parent link points at ByteArrayValueClassRef.
                FClassParent = Borland.Data.TDBXByteArrayValue.ByteArrayValueFactoryBase.ByteArrayValueClassRef;
            }
            static WideStringValueFactory()
            {
                Instance = new WideStringValue.WideStringValueFactory();
                RuntimeHelpers.RunClassConstructor(typeof(WideStringValue).TypeHandle);
            }
            protected internal virtual object CreateInstance(TDBXValueType a)
            {
                // Each call returns a new WideStringValue for the given value type.
                object b = new WideStringValue(a);
                return b;
            }
        }
    }
}
