/*
 * Builds values for native coordinate-system calls: SetCoordinateSystemList wraps a geographic
 * coordinate-system list in a holder and hands it by reference to RegisterMessages, RunNoOperation
 * accepts the same list but only invokes the empty NoOperation, and CreateProjParameters packs
 * projection settings into one parameter struct, converting every angle from degrees to radians
 * while copying linear values, the zone and scale factors unchanged.
 */
using System.Runtime.InteropServices ;

namespace LorlaRel.NDK.Units
{
    public sealed partial class GisCsSystems
    {
        /// <summary>
        /// NoInlining keeps this method and each of its siblings as its own call rather than
        /// letting it be folded into its caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        internal static void SetCoordinateSystemList(
            [In] DRAROVEL_CSGeographicCoordinateSystemList list
        )
        {
            GeographicSystemsHolder holder ;
            // Systems is the only member set before holder is passed by ref, so RegisterMessages
            // reaches the list through this local holder.
            holder.Systems = list ;
            RegisterMessages(
                ref holder
            ) ;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        internal static void NoOperation(
        )
        {
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        internal static void RunNoOperation(
            [In] DRAROVEL_CSGeographicCoordinateSystemList list
        )
        {
            // The list argument is never read; the call goes straight to the empty NoOperation.
            NoOperation() ;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        internal static DRAROVEL_CSProjParameters CreateProjParameters(
            double centralMeridian,
            double latitudeOfOrigin,
            double falseEasting,
            double falseNorthing,
            double standardParallel1,
            double standardParallel2,
            double pseudoStandardParallel1,
            int zone,
            double scaleFactor,
            double longitudeOfCenter,
            double latitudeOfCenter,
            double azimuth,
            double longitudeOfPoint1,
            double latitudeOfPoint1,
            double longitudeOfPoint2,
            double latitudeOfPoint2,
            double xScale,
            double yScale,
            double xyPlaneRotation
        )
        {
            // Each field is assigned below before the struct is returned by value.
            DRAROVEL_CSProjParameters parameters ;
            // Angles are multiplied by pi/180, so 90 degrees becomes about 1.5707963 radians;
            // false easting and northing, zone, scale factor and the X and Y scales stay in their
            // given units.
            parameters.CentralMeridian            = centralMeridian * 0.017453292519943295;
            parameters.LatitudeOfOrigin           = latitudeOfOrigin * 0.017453292519943295;
            parameters.FalseEasting               = falseEasting;
            parameters.FalseNorthing              = falseNorthing;
            parameters.StandardParallel_1         = standardParallel1 * 0.017453292519943295;
            parameters.StandardParallel_2         = standardParallel2 * 0.017453292519943295;
            parameters.PseudoStandardParallel_1   = pseudoStandardParallel1 * 0.017453292519943295;
            parameters.Zone                       = zone;
            parameters.ScaleFactor                = scaleFactor;
            parameters.LongitudeOfCenter          = longitudeOfCenter * 0.017453292519943295;
            parameters.LatitudeOfCenter           = latitudeOfCenter * 0.017453292519943295;
            parameters.Azimuth                    = azimuth * 0.017453292519943295;
            parameters.LongitudeOfPoint_1         = longitudeOfPoint1 * 0.017453292519943295;
            parameters.LatitudeOfPoint_1          = latitudeOfPoint1 * 0.017453292519943295;
            parameters.LongitudeOfPoint_2         = longitudeOfPoint2 * 0.017453292519943295;
            parameters.LatitudeOfPoint_2          = latitudeOfPoint2 * 0.017453292519943295;
            parameters.XScale                     = xScale;
            parameters.YScale                     = yScale;
            // Plane rotation is an angle too and gets the same degree-to-radian factor.
            parameters.XYPlaneRotation            = xyPlaneRotation * 0.017453292519943295;
            return parameters ;
        }
    }
}
