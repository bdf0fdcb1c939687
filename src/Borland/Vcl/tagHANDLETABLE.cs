/*
 * Native handle table mirrored as a struct with a one-element inline handle array.
 */
namespace Borland.Vcl
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential,Pack=8)]
    public struct tagHANDLETABLE
    {
        [MarshalAs(UnmanagedType.ByValArray,SizeConst=1)]
        public IntPtr[] objectHandle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void __Initialize__()
        {
            // Default structs leave this null, so this allocates the one slot that SizeConst
            // declares.
            objectHandle = new IntPtr[1];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloneObjectHandles()
        {
            // Struct copies share this array, so cloning it gives this instance its own.
            objectHandle = ((IntPtr[])(objectHandle.Clone()));
        }
    }
}
