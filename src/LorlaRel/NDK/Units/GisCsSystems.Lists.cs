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
            Borland.Delphi.Units.System.AddFinalizeHandler( new Borland.Delphi._FinalizeHandler( Finalization ) ) ;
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
        /// The projected systems of the EPSG data file that the library embeds (lines of kind P,
        /// see GisCsBase.EpsgRecords): each on a geographic system of the list, with a unit of the
        /// units list and a conversion method of the projection list, its parameters in degrees
        /// and metres. Among them are the WGS 84 / UTM zones, EPSG 32601 to 32760.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void RegisterProjectedSystems(
            [In] DRAROVEL_CSProjectedCoordinateSystemList list
        )
        {
            double[] v = new double[19] ;
            int i ;
            foreach ( string[] r in GisCsBase.EpsgRecords( "P" ) )
            {
                for ( i = 0 ; i < 19 ; i++ )
                    v[i] = GisCsBase.EpsgValue( r[i + 6] ) ;
                list.Add( int.Parse( r[1] ), GisCsBase.fnWKT( r[2] ), int.Parse( r[3] ), int.Parse( r[4] ),
                          int.Parse( r[5] ),
                          CreateProjParameters( v[0], v[1], v[2], v[3], v[4], v[5], v[6], (int)v[7], v[8],
                                                v[9], v[10], v[11], v[12], v[13], v[14], v[15],
                                                v[16], v[17], v[18] ) ) ;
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
