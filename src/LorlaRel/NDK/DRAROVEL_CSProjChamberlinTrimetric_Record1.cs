/*
 * Holds nine double values as one record whose memory layout follows the declared field order,
 * with no logic of its own.
 */
using System.IO.Compression;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using System.Windows.Forms;

namespace LorlaRel.NDK
{
    #region DRAROVEL_CSProjChamberlinTrimetric_Record1

    /// <summary>
    /// Sequential layout puts the fields at offsets 0, 8, up to 64, giving 72 bytes; reordering or
    /// inserting a field shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_CSProjChamberlinTrimetric_Record1
	{
        public double Latitude;
        public double Longitude;
        public double cosphi;
        public double sinphi;
        public double VectorRadius;
        public double VectorAzimuth;
        public double PointX;
        public double PointY;
        public double Azimuth;
    }
    #endregion //DRAROVEL_CSProjChamberlinTrimetric_Record1
}
