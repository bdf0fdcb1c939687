namespace LorlaRel.NDK.Units
{
    using System.Runtime.CompilerServices ;
    using System.Runtime.InteropServices ;

    /// <summary>
    /// Datum transformations to WGS 84 that the datums of the list name by code. Shifts are in
    /// metres, rotations in radians (given here in arc-seconds) and scale differences as ratios
    /// (given here in parts per million).
    /// </summary>
    public sealed partial class GisCsBase
    {
        /// <summary>
        /// One arc-second in radians.
        /// </summary>
        private const double ARC_SECOND = System.Math.PI / 648000.0 ;

        /// <summary>
        /// The geocentric translations (method 9603): code, ellipsoid, variant number and the
        /// shifts dX, dY, dZ.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void LoadTransforms( [In] DRAROVEL_CSTransformList _list )
        {
            TransformListModels.TransformListHolder holder ;
            holder.TransformList = _list ;
            // ED50 to WGS 84 (1), on the International 1924 ellipsoid.
            holder.TransformList.Add( 1133, "ED50_to_WGS_84_1",     9603, 7022, 1, 0, -87, -98, -121, 0, 0, 0, 0, 0, 0, 0 ) ;
            // ETRS89 to WGS 84 (1), on GRS 1980: the two coincide at the metre level.
            holder.TransformList.Add( 1149, "ETRS89_to_WGS_84_1",   9603, 7019, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 ) ;
            // GDA94 to WGS 84 (1), on GRS 1980.
            holder.TransformList.Add( 1150, "GDA94_to_WGS_84_1",    9603, 7019, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 ) ;
            // NAD83 to WGS 84 (1), on GRS 1980.
            holder.TransformList.Add( 1188, "NAD83_to_WGS_84_1",    9603, 7019, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 ) ;
            // OSGB 1936 to WGS 84 (1), on Airy 1830.
            holder.TransformList.Add( 1195, "OSGB_1936_to_WGS_84_1", 9603, 7001, 1, 0, 375, -111, 431, 0, 0, 0, 0, 0, 0, 0 ) ;
            // CH1903 to WGS 84 (2), on Bessel 1841.
            holder.TransformList.Add( 1766, "CH1903_to_WGS_84_2",   9603, 7004, 2, 0, 674.374, 15.056, 405.346, 0, 0, 0, 0, 0, 0, 0 ) ;
        }

        /// <summary>
        /// The seven-parameter transformations: position vector (method 9606) and coordinate
        /// frame rotation (method 9607).
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void RegisterTransforms( [In] DRAROVEL_CSTransformList _list )
        {
            App.Projection.ProjectionHolder holder ;
            holder.TransformList = _list ;
            // WGS 72 to WGS 84 (1), position vector, on the WGS 72 ellipsoid.
            holder.TransformList.Add( 1237, "WGS_72_to_WGS_84_1", 9606, 7043, 1, 0,
                                      0, 0, 4.5, 0, 0, 0.554 * ARC_SECOND, 0.2263e-6, 0, 0, 0 ) ;
            // DHDN to WGS 84 (2), coordinate frame rotation, on Bessel 1841.
            holder.TransformList.Add( 1777, "DHDN_to_WGS_84_2", 9607, 7004, 2, 0,
                                      598.1, 73.7, 418.2, 0.202 * ARC_SECOND, 0.045 * ARC_SECOND,
                                      -2.455 * ARC_SECOND, 6.7e-6, 0, 0, 0 ) ;
        }
    }
}
