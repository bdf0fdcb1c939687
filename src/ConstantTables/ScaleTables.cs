/*
 * Holds a static 2x2 matrix that the type initializer fills once, after the runtime setup and the
 * StdCtrls unit initializer have run.
 */
namespace ConstantTables
{
    using Bootstrap;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size=1, Pack=1)]
    internal struct ScaleTables
    {
        internal static readonly uint[,] ScaleMatrix;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ScaleTables()
        {
            RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // Diagonal matrix with 0x20 on both diagonal entries and zero elsewhere, stored in the
            // field only once it is fully built.
            uint[,] numArray1 = new uint[2, 2];
            numArray1[0, 0] = 0x20;
            numArray1[0, 1] = 0;
            numArray1[1, 0] = 0;
            numArray1[1, 1] = 0x20;
            ScaleMatrix = numArray1;
        }
    }
}
