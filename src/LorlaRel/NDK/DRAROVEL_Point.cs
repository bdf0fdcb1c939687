namespace LorlaRel.NDK
{
    /// <summary>
    /// Structure holding two coordinates.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_Point
    {
        /// <summary>
        /// X coordinate.
        /// </summary>
        public double X;

        /// <summary>
        /// Y coordinate.
        /// </summary>
        public double Y;

        static DRAROVEL_Point()
        {
            // Forces the GisDefs type initializer to run first, so the shared definitions exist
            // before any point is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_x">
        /// X coordinate
        /// </param>
        /// <param name="_y">
        /// Y coordinate
        /// </param>
        public DRAROVEL_Point(int _x, int _y)
        {
            // Every int converts to double exactly.
            X = _x;
            Y = _y;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_x">
        /// X coordinate
        /// </param>
        /// <param name="_y">
        /// Y coordinate
        /// </param>
        public DRAROVEL_Point(double _x, double _y)
        {
            X = _x;
            Y = _y;
        }

        public int Read(Borland.Vcl.TStream _stream)
        {
            int Result;
            // X is read before Y, 8 bytes each; the result is the total bytes read, 16 when both
            // reads complete and less on a short stream.
            Result = _stream.Read(ref X, 8);
            Result = Result + _stream.Read(ref Y, 8);
            return Result;
        }
    }
}
