namespace Borland.Data {
    using System;
    using System.Reflection;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    /// <summary>
    /// Base for readers that hand column data to the row in chunks.
    /// </summary>
    [TUnitName("Borland.Data.DBXCommon")]
    public abstract class TDBXStreamReader {
        
        /// <summary>
        /// Copies up to Size bytes into Buffer starting at Offset and returns how many were copied.
        /// </summary>
        public abstract int Read([In] byte[] Buffer, int Offset, int Size);
        
        /// <summary>
        /// True once no more bytes can be read.
        /// </summary>
        public abstract bool Eos();
        
        /// <summary>
        /// Total length in bytes, or -1 when it is not known in advance.
        /// </summary>
        public abstract long Size();
        
        /// <summary>
        /// Frees through TObjectHelper, like the other object members below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// These class-level members take the class reference as Self and forward it to
        /// TObjectHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static string ClassName(TDBXStreamReader.StreamReaderClass Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static bool ClassNameIs(TDBXStreamReader.StreamReaderClass Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(TDBXStreamReader.StreamReaderClass Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static Type ClassInfo(TDBXStreamReader.StreamReaderClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static bool InheritsFrom(TDBXStreamReader.StreamReaderClass Self, ComponentClassType AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static MemberInfo MethodAddress(TDBXStreamReader.StreamReaderClass Self, [In] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static string MethodName(TDBXStreamReader.StreamReaderClass Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXStreamReader() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXStreamReader() {
        }
        
        [ComVisible(false), CLSCompliant(false)]
        public class StreamReaderClass : ComponentClassType {
            
            /// <summary>
            /// Shared class reference set by the static constructor. Subclass class references name
            /// it as their parent.
            /// </summary>
            public static TDBXStreamReader.StreamReaderClass StreamReaderClassRef;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public StreamReaderClass() {
                this.FInstanceTypeHandle = typeof(TDBXStreamReader).TypeHandle;
            }
            
            /// <summary>
            /// The base class is abstract, so it creates no instance and returns null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateEmpty() {
                object Result;
                Result = null;
                return Result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static StreamReaderClass() {
                TDBXStreamReader.StreamReaderClass.StreamReaderClassRef = new TDBXStreamReader.StreamReaderClass();
            }
        }
    }
}
