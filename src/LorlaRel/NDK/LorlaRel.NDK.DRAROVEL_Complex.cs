using System.Runtime.InteropServices;


namespace LorlaRel.NDK
{
    /// <summary>
    ///   Complex number.
    /// </summary>
    [StructLayout( LayoutKind.Sequential, Pack = 8 )]
    public struct DRAROVEL_Complex
    {
        /// <summary>
        ///   The real part.
        /// </summary>
        public double Real ;

        /// <summary>
        ///   An imaginary part.
        /// </summary>
        public double Imaginary ; 
    }
} // LorlaRel.NDK
