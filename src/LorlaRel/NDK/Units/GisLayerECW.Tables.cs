namespace LorlaRel.NDK.Units
{
    using System.Runtime.CompilerServices ;
    using System.Runtime.InteropServices ;

    /// <summary>
    /// Projection name tables behind the ECW coordinate system lookup: ECW files name their
    /// projection (for example "NUTM33"); ViewBuffer maps those names to projection parameters
    /// (ProcessReadBlock fills it). The unit initialization registers the ECW layers.
    /// </summary>
    public sealed partial class GisLayerECW
    {
        /// <summary>EPSG code of the Transverse Mercator method, as used by the tables.</summary>
        private const int TransverseMercatorCode = 9807 ;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UnitInitialization()
        {
            RegisterEcwLayers() ;
        }

        /// <summary>
        /// The UTM zones: NUTM01..NUTM60 (north, false northing 0) and SUTM01..SUTM60 (south,
        /// false northing 10 000 000 m), Transverse Mercator with scale 0.9996 and false easting
        /// 500 000 m; zone z has its central meridian at 6z - 183 degrees.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterProjections( [In] ref App.Contexts.CoordinateSystemCollection _collection )
        {
            for ( int zone = 1 ; zone <= 60 ; zone++ )
            {
                double meridian = 6.0 * zone - 183.0 ;
                _collection.Context.Add( "NUTM" + zone.ToString( "00" ), TransverseMercatorCode,
                    CreateProjectionParameters( meridian, 0D, 500000.0D, 0D, 0D, 0D, 0D, zone, 0.9996D, 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D ) ) ;
                _collection.Context.Add( "SUTM" + zone.ToString( "00" ), TransverseMercatorCode,
                    CreateProjectionParameters( meridian, 0D, 500000.0D, 10000000.0D, 0D, 0D, 0D, zone, 0.9996D, 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D ) ) ;
            }
        }

        /// <summary>
        /// The Map Grid of Australia zones MGA48..MGA58: the southern UTM zones under their
        /// Australian names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCoordinateSystems( [In] ref App.Contexts.CoordinateSystemCollection _collection )
        {
            for ( int zone = 48 ; zone <= 58 ; zone++ )
            {
                double meridian = 6.0 * zone - 183.0 ;
                _collection.Context.Add( "MGA" + zone.ToString( "00" ), TransverseMercatorCode,
                    CreateProjectionParameters( meridian, 0D, 500000.0D, 10000000.0D, 0D, 0D, 0D, zone, 0.9996D, 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D ) ) ;
            }
        }
    }
}
