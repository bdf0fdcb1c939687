/*
 * Builds a DRAROVEL_CSProjParameters value from nineteen projection arguments. Every angle is
 * converted from degrees to radians, while false easting and northing, scale factors and the zone
 * number are copied unchanged. It keeps no state and does no checking, so out-of-range or NaN
 * inputs pass straight through.
 */
using System.Runtime.CompilerServices;

namespace LorlaRel.NDK.Units
{
	public sealed partial class GisLayerECW
	{

		/// <summary>
		/// The JIT keeps this as a separate call instead of inlining it into callers.
		/// </summary>
		[MethodImpl( MethodImplOptions.    NoInlining )]
        internal static DRAROVEL_CSProjParameters CreateProjectionParameters
        (
            double CentralMeridian,
            double LatitudeOfOrigin,
            double FalseEasting,
            double FalseNorthing,
            double StandardParallel_1,
            double StandardParallel_2,
            double PseudoStandardParallel_1,
            int Zone,
            double ScaleFactor,
            double LongitudeOfCenter,
            double LatitudeOfCenter,
            double Azimuth,
            double LongitudeOfPoint_1,
            double LatitudeOfPoint_1,
            double LongitudeOfPoint_2,
            double LatitudeOfPoint_2,
            double XScale,
            double YScale,
            double XYPlaneRotation
        )
			{
                // Declared without new, so the compiler requires every field to be assigned before
                // the return; a field added to the type needs its own line here.
                DRAROVEL_CSProjParameters p;

                // 0.017453292519943295 is π/180, so an input of 90 degrees becomes about 1.5708
                // radians.
                p.CentralMeridian   = CentralMeridian*     0.017453292519943295;
                p.LatitudeOfOrigin  = LatitudeOfOrigin*    0.017453292519943295;
                // These are not multiplied, so they keep whatever units the caller passed.
                p.FalseEasting      = FalseEasting;
                p.FalseNorthing     = FalseNorthing;
                p.StandardParallel_1= StandardParallel_1*  0.017453292519943295;
                p.StandardParallel_2= StandardParallel_2*  0.017453292519943295;
                p.PseudoStandardParallel_1 = PseudoStandardParallel_1 * 0.017453292519943295;
                p.Zone              = Zone;
                p.ScaleFactor       = ScaleFactor;
                p.LongitudeOfCenter = LongitudeOfCenter*   0.017453292519943295;
                p.LatitudeOfCenter  = LatitudeOfCenter*    0.017453292519943295;
                p.Azimuth           = Azimuth*             0.017453292519943295;
                p.LongitudeOfPoint_1= LongitudeOfPoint_1*  0.017453292519943295;
                p.LatitudeOfPoint_1 = LatitudeOfPoint_1*   0.017453292519943295;
                p.LongitudeOfPoint_2= LongitudeOfPoint_2*  0.017453292519943295;
                p.LatitudeOfPoint_2 = LatitudeOfPoint_2*   0.017453292519943295;
                p.XScale            = XScale;
                p.YScale            = YScale;
                // XScale and YScale stay as given; only the plane rotation is treated as an angle.
                p.XYPlaneRotation   = XYPlaneRotation*     0.017453292519943295;

                return p;
            }
    }
}
