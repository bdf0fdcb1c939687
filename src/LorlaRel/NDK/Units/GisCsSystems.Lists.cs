namespace LorlaRel.NDK.Units
{
    using System.Runtime.CompilerServices ;
    using System.Runtime.InteropServices ;

    /// <summary>
    /// The shared coordinate system lists of the unit, each made on its first use.
    /// </summary>
    public sealed partial class GisCsSystems
    {
        /// <summary>
        /// List of all defined geographic coordinate systems.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public static DRAROVEL_CSGeographicCoordinateSystemList CSGeographicCoordinateSystemList()
        {
            if ( GeographicCoordinateSystems == null )
                GeographicCoordinateSystems = new DRAROVEL_CSGeographicCoordinateSystemList() ;
            return GeographicCoordinateSystems ;
        }

        /// <summary>
        /// List of all defined projected coordinate systems.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public static DRAROVEL_CSProjectedCoordinateSystemList CSProjectedCoordinateSystemList()
        {
            if ( ProjectedCoordinateSystems == null )
                ProjectedCoordinateSystems = new DRAROVEL_CSProjectedCoordinateSystemList() ;
            return ProjectedCoordinateSystems ;
        }

        /// <summary>
        /// The one system that stands for "no coordinate system": EPSG 0, so every conversion to
        /// or from it returns the coordinates unchanged.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public static DRAROVEL_CSUnknownCoordinateSystem CSUnknownCoordinateSystem()
        {
            if ( UnknownCoordinateSystem == null )
                UnknownCoordinateSystem = new DRAROVEL_CSUnknownCoordinateSystem() ;
            return UnknownCoordinateSystem ;
        }

        /// <summary>
        /// Set-up of the unit: the lists are made on first use, and they are freed when the
        /// runtime finalizes its units.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void EnsureInitialized()
        {
            Elrevia.Delphi.Units.System.AddFinalizeHandler( new Elrevia.Delphi._FinalizeHandler( Finalization ) ) ;
        }

        /// <summary>
        /// Frees the lists made so far, the projected systems (which use the geographic ones)
        /// first.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void Finalization()
        {
            object o ;
            o = ProjectedCoordinateSystems  ; GisDefs.FreeObject( ref o ) ; ProjectedCoordinateSystems  = null ;
            o = GeographicCoordinateSystems ; GisDefs.FreeObject( ref o ) ; GeographicCoordinateSystems = null ;
            UnknownCoordinateSystem = null ;
        }

        /// <summary>
        /// The WGS 84 / UTM systems: zones 1 to 60 of the northern hemisphere as EPSG 32601 to
        /// 32660 and of the southern as 32701 to 32760. Each is a transverse Mercator on the
        /// zone's central meridian (zone 33: 15 E) with scale 0.9996, false easting 500000 m and,
        /// in the south, false northing 10000000 m, on geographic system 4326 in metres.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void RegisterProjectedSystems(
            [In] DRAROVEL_CSProjectedCoordinateSystemList list
        )
        {
            int zone ;
            double meridian ;
            for ( zone = 1 ; zone <= 60 ; zone++ )
            {
                meridian = zone * 6 - 183 ;
                list.Add( 32600 + zone, "WGS_84_UTM_zone_" + zone.ToString() + "N", 4326, 9001,
                          GisCsProjections.CSPROJ_Transverse_Mercator,
                          CreateProjParameters( meridian, 0, 500000, 0, 0, 0, 0, 0, 0.9996,
                                                0, 0, 0, 0, 0, 0, 0, 1, 1, 0 ) ) ;
                list.Add( 32700 + zone, "WGS_84_UTM_zone_" + zone.ToString() + "S", 4326, 9001,
                          GisCsProjections.CSPROJ_Transverse_Mercator,
                          CreateProjParameters( meridian, 0, 500000, 10000000, 0, 0, 0, 0, 0.9996,
                                                0, 0, 0, 0, 0, 0, 0, 1, 1, 0 ) ) ;
            }
        }

        /// <summary>
        /// WGS 84 / Pseudo-Mercator (EPSG 3857), the spherical Mercator of web maps, on geographic
        /// system 4326 in metres.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void RegisterSpecialProjectedSystems(
            [In] DRAROVEL_CSProjectedCoordinateSystemList list
        )
        {
            list.Add( 3857, "WGS_84_Pseudo_Mercator", 4326, 9001,
                      GisCsProjections.CSPROJ_Popular_Visualisation_Pseudo_Mercator,
                      CreateProjParameters( 0, 0, 0, 0, 0, 0, 0, 0, 1,
                                            0, 0, 0, 0, 0, 0, 0, 1, 1, 0 ) ) ;
        }
    }
}
