/*
 * Holds the datum, projection and unit ids and the projection parameters of a TAB header. Because
 * the two arrays are references, a copied struct shares them until CloneArrays runs.
 */
namespace TabFileStructs
{
    using System.Runtime.InteropServices ;
    using System.Runtime.CompilerServices ;
    using System.Windows.Forms ;
    using Borland.Vcl ;
    using LorlaRel.NDK ;
    using LorlaRel.NDK.Units ;

    [StructLayout(LayoutKind.Sequential, Pack=8)]
    internal struct ProjectionState
    {

        #region Fields
        public byte   DatumId ;
        public byte   ProjectionId ;
        public byte   UnitId ;
        public double[] AffineParams ;
        public ushort ParamCount ;
        public double Scale ;
        public double FalseEasting ;
        public double FalseNorthing ;
        public double[] SpheroidParams ;
        public byte   BoundsCount ;
        public byte   Zone ;
        public double Latitude ;
        public double Longitude ;
        public double StandardParallel1 ;
        public double StandardParallel2 ;
        public double OriginLatitude ;
        public double OriginLongitude ;
        #endregion

        #region Methods
        /// <summary>
        /// Must run before any element of either array is read or written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public   void AllocateArrays()
        {
           AffineParams = new double[6];
           SpheroidParams = new double[5];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public   void CloneArrays()
        {
           // Gives this copy its own arrays; it throws if AllocateArrays has not run first.
           this.AffineParams = (double[])this.AffineParams.Clone();
           this.SpheroidParams = (double[])this.SpheroidParams.Clone();
        }
        #endregion

    }
}
