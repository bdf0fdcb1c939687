/*
 * Font definition record: a reference count and a 33-character name buffer, laid out sequentially
 * with 8-byte packing.
 */
namespace LorlaRel.NDK {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_TABFontDef {
        public int nRefCount;
        public char[] szFontName;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void __Initialize__() {
            // A default struct holds a null array until this runs.
            szFontName = new char[33];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeepCopy() {
            // Copying the struct shares the array, so cloning gives this copy its own buffer; it
            // throws if the buffer is null.
            szFontName = (char[]) szFontName.Clone();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_TABFontDef() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
        }
    }
}
