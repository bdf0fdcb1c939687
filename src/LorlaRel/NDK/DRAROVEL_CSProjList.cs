/*
 * Keeps a thread-guarded registry of map projection objects, each filed under a numeric code, on
 * top of the list behaviour inherited from DRAROVEL_CSAbstractList. Each public lookup (the
 * indexer, ByEPSG, ByWKT) takes the inherited thread lock, delegates to the base list and narrows
 * the result to DRAROVEL_CSProjAbstract with an as-cast, so an entry of another type comes back as
 * null instead of throwing. Add pairs registration with an optional alias from the new entry's
 * code to a master code. Init clears the list and refills it with a fixed catalogue of
 * projections. Because Init calls Add while already holding the lock, the lock must let the same
 * thread enter it again.
 */
#pragma warning disable 1591

using System;

namespace LorlaRel.NDK
{

    /// <summary>
    ///   Pool of coordinate system.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjList
        : DRAROVEL_CSAbstractList
    {

        /// <summary>
        ///   Get projection by index.
        /// </summary>
        /// <param name="_idx">
        ///   index of projection
        /// </param>
        /// <returns>
        ///   projection
        /// </returns>
        protected internal DRAROVEL_CSProjAbstract getProjection(
            int _idx
        )
        {
            // Taken before reading the base list so that an index lookup cannot interleave with
            // Init clearing and refilling the list on another thread, since Init takes this same
            // lock.
            LockThread() ;
            try
            {
                // The base. qualifier is essential: an unqualified this[_idx] would bind to this
                // class's own indexer, which calls back into getProjection and would recurse
                // without end. The as-cast yields null when the stored entry is not a projection
                // object, and no range check is done here, so an out-of-range _idx is handled by
                // the base indexer.
                return base[_idx] as DRAROVEL_CSProjAbstract;
            }
            finally
            {
                // Runs on both normal return and exception, so a bad index or a failing base
                // lookup never leaves the list locked for other threads.
                UnlockThread() ;
            }
        }

        /// <summary>
        ///   Indexed access to the projection.
        /// </summary>
        /// <param name="_idx">
        ///   projection index
        /// </param>
        /// <returns>
        ///   projection
        /// </returns>
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.CompilerServices.IndexerName("Projection")]
        public DRAROVEL_CSProjAbstract this[int _idx] {
            // Browsable(false) keeps this indexer out of design-time property grids, and
            // IndexerName makes it appear as Projection instead of the default Item to other .NET
            // languages. Reads go through getProjection, so they share its locking and its null
            // result for entries that are not projections.
            get {
                return getProjection( _idx ) ;
            }
        }


        /// <summary>
        ///   Add a new projection.
        /// </summary>
        /// <param name="_prj">
        ///   new projection
        /// </param>
        /// <param name="_master">
        ///   if greater than zero then create alias to master EPSG
        /// </param>
        public virtual void Add(
           DRAROVEL_CSProjAbstract _prj,
           int _master
        )
        {
            // The lock spans both the insertion and the alias, so no other thread that also takes
            // this lock can observe the new entry before its alias has been set up.
            LockThread() ;
            try
            {
              // Binds to the inherited single-argument Add, since this class declares none; its
              // returned entry supplies the EPSG value used as the alias source. Calling that
              // overload directly registers an entry without any alias.
              DRAROVEL_CSAbstract a = Add( _prj ) ;
              // Any _master of zero or less skips aliasing. For example, Init's call for "Albers
              // Equal Area" passes 9822, so after insertion the new entry's EPSG is linked to 9822
              // through Alias, while the many calls passing 0 only insert.
              if ( _master > 0 )
                  Alias( a.EPSG, _master ) ;
            }
            finally
            {
              // Released in finally so that an exception from Add or Alias cannot leave the lock
              // held; if Alias is the call that fails, the entry is already in the list without
              // its alias.
              UnlockThread() ;
            }
        }

        /// <summary>
        ///   Look for projection by EPSG.
        /// </summary>
        /// <param name="_epsg">
        ///   EPSG to look for
        /// </param>
        public virtual DRAROVEL_CSProjAbstract ByEPSG(
            int _epsg
        )
        {
            // Same lock-then-delegate pattern as getProjection; the matching rule for the code,
            // including any part aliases play in it, lives in the inherited ByEPSG, not here.
            LockThread() ;
            try
            {
                // The base. qualifier keeps this from calling itself: an unqualified ByEPSG(_epsg)
                // would resolve to this virtual method and recurse forever. A match that is not a
                // projection object comes back as null through the as-cast.
                return base.ByEPSG( _epsg ) as DRAROVEL_CSProjAbstract;
            }
            finally
            {
                UnlockThread() ;
            }
        }

        /// <summary>
        ///   Look for projection by WKT.
        /// </summary>
        /// <param name="_wkt">
        ///   WKT to look for
        /// </param>
        public virtual DRAROVEL_CSProjAbstract ByWKT(
            string _wkt
        )
        {
            // Same pattern as ByEPSG, keyed by WKT text instead of a numeric code.
            LockThread() ;
            try
            {
                // As with ByEPSG, base. is what prevents self-recursion. The string is passed on
                // unchanged, so how the WKT text is compared, and what an unmatched or null string
                // returns, is decided by the base lookup.
                return base.ByWKT( _wkt ) as DRAROVEL_CSProjAbstract;
            }
            finally
            {
                UnlockThread() ;
            }
        }

        /// <inheritdoc/>
        public override void Init(
        )
        {
            // Holding the lock for the whole rebuild means no reader that takes the same lock ever
            // sees a half-filled catalogue. Each nested Add takes the lock again on the same
            // thread, which works only because the lock can be re-entered by its owner.
            LockThread() ;
            try
            {
                // Clear comes first so that calling Init a second time starts from an empty list,
                // instead of appending another copy of every entry and alias.
                Clear() ;

                // Each call builds a projection from a numeric code and a display name, then
                // passes a master code: 0 registers it standalone, and a positive value aliases
                // its code to an entry added earlier in this method.
                Add( new DRAROVEL_CSProjGeocentric       ( 810129, "Geocentric"                                  ), 0 );

                // 9822 is the master for the next entry. In this method every master is registered
                // before the entries that alias to it; keeping that order when inserting new lines
                // avoids depending on how Alias treats a master that is not yet in the list.
                Add( new DRAROVEL_CSProjAlbers           ( 9822,   "Adams Equal Area"                            ), 0 );
                // This entry and its master are both DRAROVEL_CSProjAlbers; each aliased entry in
                // this method is built from the same class as its master, but as its own new
                // object, not a shared instance.
                Add( new DRAROVEL_CSProjAlbers           ( 810001, "Albers Equal Area"                           ), 9822 );
                Add( new DRAROVEL_CSProjLambert          ( 810002, "Adams World in a Square I"                   ), 0 );
                Add( new DRAROVEL_CSProjAzimuthalEquidistant(
                                                       810003, "Airy"                                        ), 0 );
                Add( new DRAROVEL_CSProjAiry             ( 810004, "Albers Conical Equal Area"                   ), 0 );
                Add( new DRAROVEL_CSProjAitof            ( 810005, "Aitoff"                                      ), 0 );
                Add( new DRAROVEL_CSProjWinkelTripel     ( 810006, "Winkel Tripel"                               ), 0 );
                Add( new DRAROVEL_CSProjAugust           ( 810007, "August Epicycloidal"                         ), 0 );
                Add( new DRAROVEL_CSProjBonne            ( 810008, "Ginsburg IX (Wagner IX) Modified Sinusoidal" ), 0 );
                Add( new DRAROVEL_CSProjWerner           ( 810009, "Ptolemaeus"                                  ), 0 );
                Add( new DRAROVEL_CSProjCassini          ( 9806,   "Cassini"                                     ), 0 );
                Add( new DRAROVEL_CSProjCentralCylindrical(
                                                       810011, "Central Cylindrical"                         ), 0 );
                Add( new DRAROVEL_CSProjEqualAreaCylindrical(
                                                       810012, "Equal Area Cylindrical"                      ), 0 );
                // 810126 gets its own DRAROVEL_CSProjEqualAreaCylindrical object and its code is
                // linked to 810012, registered just above with the same class.
                Add( new DRAROVEL_CSProjEqualAreaCylindrical(
                                                       810126, "Cylindrical Equal Area"                      ), 810012 );
                Add( new DRAROVEL_CSProjBehrmann         ( 810013, "Behrmann-Cylindrical"                        ), 0 );
                Add( new DRAROVEL_CSProjGallOrthographic ( 810014, "Balthasart-Gall"                             ), 0 );
                Add( new DRAROVEL_CSProjEckert_I         ( 810015, "Eckert I"                                    ), 0 );
                Add( new DRAROVEL_CSProjEckert_II        ( 810016, "Eckert II"                                   ), 0 );
                Add( new DRAROVEL_CSProjEckert_III       ( 810017, "Eckert III"                                  ), 0 );
                Add( new DRAROVEL_CSProjPutnins_P1       ( 810018, "Putnins P1'"                                 ), 0 );
                Add( new DRAROVEL_CSProjWagner_VI        ( 810019, "Wagner VI"                                   ), 0 );
                Add( new DRAROVEL_CSProjKavraisky_VII    ( 810020, "Kavraisky VII"                               ), 0 );
                Add( new DRAROVEL_CSProjEckert_IV        ( 810021, "Eckert IV"                                   ), 0 );
                Add( new DRAROVEL_CSProjEckert_V         ( 810022, "Eckert V"                                    ), 0 );
                // 9823 heads a group of three: 1028 and 1029 below each get a separate
                // DRAROVEL_CSProjPlateCarree object and are aliased to 9823.
                Add( new DRAROVEL_CSProjPlateCarree      ( 9823,   "Equirectangular"                             ), 0 );
                Add( new DRAROVEL_CSProjPlateCarree      ( 1028,   "Equidistant Cylindrical"                     ), 9823 );
                Add( new DRAROVEL_CSProjPlateCarree      ( 1029,   "Plate Carree"                                ), 9823 );
                Add( new DRAROVEL_CSProjEquidistantConic ( 810024, "Equidistant Conic"                           ), 0 );
                Add( new DRAROVEL_CSProjSinusoidal       ( 810025, "Sinusoidal"                                  ), 0 );
                Add( new DRAROVEL_CSProjEckert_VI        ( 810026, "Eckert VI"                                   ), 0 );
                Add( new DRAROVEL_CSProjFlatPolarSinusoidal(
                                                       810027, "McBryde-Thomas Flat-Pole Sine (No. 2)"       ), 0 );
                Add( new DRAROVEL_CSProjGnomic           ( 810028, "Gnomic"                                      ), 0 );
                // 9821 is the master for 1027 and 9820 below, all three built from
                // DRAROVEL_CSProjLambertAzimuthalEqualArea.
                Add( new DRAROVEL_CSProjLambertAzimuthalEqualArea(
                                                       9821,   "Lambert Azimuthal Equal Area"                ), 0 );
                Add( new DRAROVEL_CSProjLambertAzimuthalEqualArea(
                                                       1027,   "EPSG Azimuthal_Equal_Area"                   ), 9821 );
                Add( new DRAROVEL_CSProjLambertAzimuthalEqualArea(
                                                       9820,   "Lambert Azimuthal Equal Area (Spherical)"    ), 9821 );
                Add( new DRAROVEL_CSProjLarrivee         ( 810030, "Larrivee"                                    ), 0 );
                Add( new DRAROVEL_CSProjLambertConformalConic(
                                                       9802,   "Lambert Conic Conformal (2SP)"               ), 0 );
                // The 1SP and 2SP Lambert forms use different classes and separate masters: 9817
                // aliases to 9801, while 810031 and 9803 alias to 9802.
                Add( new DRAROVEL_CSProjLambertConformalConic_1SP(
                                                       9801,   "Lambert Conic Conformal (1SP)"               ), 0 );
                Add( new DRAROVEL_CSProjLambertConformalConic_1SP(
                                                       9817,   "Lambert Conic Conformal (1SP West Orientated)"
                                                                                                             ), 9801 );
                Add( new DRAROVEL_CSProjLambertConformalConic(
                                                       810031, "Lambert Conformal Conic"                     ), 9802 );
                Add( new DRAROVEL_CSProjLambertConformalConic(
                                                       9803,   "Lambert Conic Conformal (2SP Belgium)"       ), 9802 );
                Add( new DRAROVEL_CSProjLoximuthal       ( 810032, "Loximuthal"                                  ), 0 );
                // Mercator is split across three standalone masters with different classes, 9805,
                // 9804 and 9841; only 9805 gains an alias (810033) and only 9841 gains two (1024
                // and 810127).
                Add( new DRAROVEL_CSProjMercator         ( 9805,   "Mercator (2SP)"                              ), 0 );
                Add( new DRAROVEL_CSProjMercator         ( 810033, "Mercator"                                    ), 9805 );
                Add( new DRAROVEL_CSProjMercator_1SP     ( 9804,   "Mercator (1SP)"                              ), 0 );
                Add( new DRAROVEL_CSProjMercator_1SP_Spherical(
                                                       9841,   "Mercator (1SP Spherical)"                    ), 0 );
                Add( new DRAROVEL_CSProjMercator_1SP_Spherical(
                                                       1024,   "Popular Visualisation Pseudo Mercator"       ), 9841 );
                Add( new DRAROVEL_CSProjMercator_1SP_Spherical(
                                                       810127, "Google Mercator"                             ), 9841 );
                Add( new DRAROVEL_CSProjMillerCylindrical(
                                                       810034, "Ginsburg I (Gall-Ginsburg)"                  ), 0 );
                Add( new DRAROVEL_CSProjMillerOblatedStereographic(
                                                       810035, "Miller Oblated Stereographic"                ), 0 );
                Add( new DRAROVEL_CSProjLeeOblatedStereographic(
                                                       810036, "Oblated Stereographic"                       ), 0 );
                // 810037 and 810038 carry the same display name but different classes and codes,
                // so the name alone does not single out one entry here; lookups by code do.
                Add( new DRAROVEL_CSProjGS48             ( 810037, "NGS Stereographic"                           ), 0 );
                Add( new DRAROVEL_CSProjGS50             ( 810038, "NGS Stereographic"                           ), 0 );
                Add( new DRAROVEL_CSProjModifiedStererographicsForAlaska(
                                                       810039, "Modified Stererographics of Alaska"          ), 0 );
                Add( new DRAROVEL_CSProjMollweide        ( 810040, "Mollweide"                                   ), 0 );
                Add( new DRAROVEL_CSProjWagner_IV        ( 810041, "Wagner IV"                                   ), 0 );
                Add( new DRAROVEL_CSProjWagner_V         ( 810042, "Wagner V"                                    ), 0 );
                Add( new DRAROVEL_CSProjNewZealandMapGrid(
                                                       9811,   "New Zealand Map Grid"                        ), 0 );
                Add( new DRAROVEL_CSProjHotineObliqueMercatorTwoPoint(
                                                       810044, "Hotine Oblique Mercator (TwoPoint)"          ), 0 );
                Add( new DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter(
                                                       9815,   "Hotine Oblique Mercator (AzimuthCenter)"     ), 0 );
                // 9812 is the master for 810045 below, while 810044 and 9815 above use other
                // Hotine classes and are registered standalone.
                Add( new DRAROVEL_CSProjHotineObliqueMercatorAzimuthNaturalOrigin(
                                                       9812,   "Oblique Mercator"                            ), 0 );
                Add( new DRAROVEL_CSProjHotineObliqueMercatorAzimuthNaturalOrigin(
                                                       810045, "Hotine Oblique Mercator (Azimuth Natural Origin)"
                                                                                                             ), 9812 );
                Add( new DRAROVEL_CSProjEuler            ( 810047, "Euler"                                       ), 0 );
                Add( new DRAROVEL_CSProjTissot           ( 810048, "Tissot"                                      ), 0 );
                Add( new DRAROVEL_CSProjMurdoch_I        ( 810049, "Murdoch I"                                   ), 0 );
                Add( new DRAROVEL_CSProjMurdoch_II       ( 810050, "Murdoch II"                                  ), 0 );
                Add( new DRAROVEL_CSProjMurdoch_III      ( 810051, "Murdoch III"                                 ), 0 );
                Add( new DRAROVEL_CSProjVitkovsky_I      ( 810052, "Vitkovsky I"                                 ), 0 );
                Add( new DRAROVEL_CSProjPerspectiveConic ( 810053, "Perspective Conic"                           ), 0 );
                Add( new DRAROVEL_CSProjStereographic    ( 810054, "Stereographic"                               ), 0 ) ;
                // Variant A has its own class; the two entries after it share a class with each
                // other instead.
                Add( new DRAROVEL_CSProjPolarStereographic
                                                     ( 9810,   "Polar Stereographic (Variant A)"             ), 0 );
                // 9829 and the following 9830 both pass 0 as master, so they remain separate codes
                // with no alias between them despite sharing a class.
                Add( new DRAROVEL_CSProjPolarStereographic_B
                                                     ( 9829,   "Polar Stereographic (Variant B)"             ), 0 );
                // Variant C uses the Variant B class, which counts its false northing at the false
                // origin for code 9830.
                Add( new DRAROVEL_CSProjPolarStereographic_B
                                                     ( 9830,   "Polar Stereographic (Variant C)"             ), 0 );
                Add( new DRAROVEL_CSProjUniversalPolarStereographic
                                                     ( 810056, "Universal Polar Stereographic"               ), 0 );
                Add( new DRAROVEL_CSProjObliqueStereographic
                                                     ( 9809,   "Oblique Stereographic"                       ), 0 );
                // 810057 aliases to 9809 above, again with a separate object of the same class.
                Add( new DRAROVEL_CSProjObliqueStereographic
                                                     ( 810057, "Double Stereographic"                        ), 9809 );
                Add( new DRAROVEL_CSProjOrthographic     ( 810058, "Orthographic"                                ), 0 );
                Add( new DRAROVEL_CSProjPolyconicAmerican( 9818,   "American Polyconic"                          ), 0 );
                // 810059 aliases to 9818; both are DRAROVEL_CSProjPolyconicAmerican objects.
                Add( new DRAROVEL_CSProjPolyconicAmerican( 810059, "Polyconic"                                   ), 9818 );
                Add( new DRAROVEL_CSProjRobinson         ( 810060, "Robinson"                                    ), 0 );
                Add( new DRAROVEL_CSProjSwissObliqueMercator(
                                                       9814,   "Swiss Oblique Mercator (variant A)"          ), 0 );
                Add( new DRAROVEL_CSProjSwissObliqueMercator(
                                                       810061, "Oblique Mercator (variant B)"                ), 9814 );
                // Transverse Mercator 9807 is the master for 810062 below, while the universal
                // variant 810063 is registered standalone with its own class.
                Add( new DRAROVEL_CSProjTransverseMercator(
                                                       9807,  "Transverse Mercator"                          ), 0 );
                Add( new DRAROVEL_CSProjTransverseMercator(
                                                       810062, "Gauss-Kruger"                                ), 9807 );
                Add( new DRAROVEL_CSProjUniversalTransverseMercator(
                                                       810063, "Universal Transverse Mercator"               ), 0 );
                Add( new DRAROVEL_CSProjEquidistantTwoPoint( 
                                                       810064, "Two Point Equidistant"                       ), 0 );
                Add( new DRAROVEL_CSProjVanDerGrinten_I  ( 810065, "Van der Grinten I"                           ), 0 );
                Add( new DRAROVEL_CSProjVanDerGrinten_II ( 810066, "Van der Grinten II"                          ), 0 );
                Add( new DRAROVEL_CSProjVanDerGrinten_III( 810067, "Van der Grinten III"                         ), 0 );
                Add( new DRAROVEL_CSProjVanDerGrinten_IV ( 810068, "Van der Grinten IV"                          ), 0 );
                Add( new DRAROVEL_CSProjWagner_II        ( 810069, "Wagner II"                                   ), 0 );
                Add( new DRAROVEL_CSProjWagner_III       ( 810070, "Wagner III"                                  ), 0 );
                Add( new DRAROVEL_CSProjWagner_VII       ( 810071, "Wagner VII"                                  ), 0 );
                Add( new DRAROVEL_CSProjWinkel_I         ( 810072, "Winkel I"                                    ), 0 );
                Add( new DRAROVEL_CSProjWinkel_II        ( 810073, "Winkel II"                                   ), 0 );
                Add( new DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth
                                                     ( 810074, "Oblique Cylindrical Equal Area Azimuth"      ), 0 );
                Add( new DRAROVEL_CSProjObliqueCylindricalEqualAreaTwoPoint
                                                     ( 810075, "Oblique Mercator Cylindrical Equal Area"     ), 0 );
                Add( new DRAROVEL_CSProjOblatedEqualArea ( 810076, "Oblated Equal Area"                          ), 0 );
                Add( new DRAROVEL_CSProjKrovak           ( 9819,   "Krovak"                                      ), 0 );
                Add( new DRAROVEL_CSProjBaconGlobular    ( 810078, "Bacon Globular"                              ), 0 );
                Add( new DRAROVEL_CSProjApianGlobular_I  ( 810079, "Apian Globular I"                            ), 0 );
                Add( new DRAROVEL_CSProjOrteliusOval     ( 810080, "Ortelius Oval"                               ), 0 );
                Add( new DRAROVEL_CSProjBipolarConic     ( 810081, "Bipolar Conic of Western Hemisphere"         ), 0 );
                Add( new DRAROVEL_CSProjBoggsEumorphic   ( 810082, "Boggs Eumorphic"                             ), 0 );
                Add( new DRAROVEL_CSProjCollignon        ( 810083, "Collignon"                                   ), 0 );
                Add( new DRAROVEL_CSProjCrasterParabolic ( 810084, "Craster Parabolic"                           ), 0 );
                Add( new DRAROVEL_CSProjFahey            ( 810085, "Fahey"                                       ), 0 );
                Add( new DRAROVEL_CSProjFoucautSinusoidal( 810086, "Foucaut Sinusoidal"                          ), 0 );
                Add( new DRAROVEL_CSProjGinsburg_VIII    ( 810087, "Ginsburg VIII"                               ), 0 );
                Add( new DRAROVEL_CSProjGallStereographic( 810088, "Gall Stereographic"                          ), 0 );
                Add( new DRAROVEL_CSProjLagrange         ( 810089, "Lagrange"                                    ), 0 );
                Add( new DRAROVEL_CSProjHammer           ( 810090, "Hammer"                                      ), 0 );
                Add( new DRAROVEL_CSProjHatano           ( 810091, "Hatano Asymmetrical Equal Area"              ), 0 );
                Add( new DRAROVEL_CSProjLaskowski        ( 810092, "Laskowski"                                   ), 0 );
                Add( new DRAROVEL_CSProjFlatPolarQuartic ( 810093, "McBryde-Thomas Flat-Polar Quartic"           ), 0 );
                Add( new DRAROVEL_CSProjFlatPolarParabolic
                                                     ( 810094, "McBryde-Thomas Flat-Polar Parabolic"         ), 0 );
                Add( new DRAROVEL_CSProjFlatPolarSine2   ( 810095, "McBryde-Thomas Flat-Pole Sine (No.2)"        ), 0 );
                Add( new DRAROVEL_CSProjPutnins_P2       ( 810096, "Putnins P2"                                  ), 0 );
                Add( new DRAROVEL_CSProjPutnins_P3       ( 810097, "Putnins P3"                                  ), 0 );
                Add( new DRAROVEL_CSProjPutnins_P3p      ( 810098, "Putnins P3p"                                 ), 0 );
                Add( new DRAROVEL_CSProjPutnins_P4p      ( 810099, "Putnins P4p"                                 ), 0 );
                Add( new DRAROVEL_CSProjWerenskiold_I    ( 810100, "Werenskiold I"                               ), 0 );
                Add( new DRAROVEL_CSProjPutnins_P5       ( 810101, "Putnins P5"                                  ), 0 );
                Add( new DRAROVEL_CSProjPutnins_P5p      ( 810102, "Putnins P5p"                                 ), 0 );
                Add( new DRAROVEL_CSProjPutnins_P6       ( 810103, "Putnins P6"                                  ), 0 );
                Add( new DRAROVEL_CSProjPutnins_P6p      ( 810104, "Putnins P6p"                                 ), 0 );
                Add( new DRAROVEL_CSProjRectangularPolyconic
                                                     ( 810105, "Rectangular Polyconic"                       ), 0 );
                Add( new DRAROVEL_CSProjKavraisky_V      ( 810106, "Kavraisky V"                                 ), 0 );
                Add( new DRAROVEL_CSProjQuarticAuthalic  ( 810107, "Quartic Authalic"                            ), 0 );
                Add( new DRAROVEL_CSProjFlatPolarSine1   ( 810108, "McBryde-Thomas Flat-Pole Sine (No.1)"        ), 0 );
                Add( new DRAROVEL_CSProjFoucautPseudocylindrical
                                                     ( 810109, "Foucaut"                                     ), 0 );
                Add( new DRAROVEL_CSProjTransverseCentralCylindrical
                                                     ( 810110, "Gauss-Schreiber Transverse Mercator"         ), 0 );
                Add( new DRAROVEL_CSProjTransverseCylindricalEqualArea
                                                     ( 810111, "Transverse Cylindrical Equal Area"           ), 0 );
                Add( new DRAROVEL_CSProjUrmaev_V         ( 810112, "Urmaev V"                                    ), 0 );
                Add( new DRAROVEL_CSProjUrmaevFlatPolarSinusoidal
                                                     ( 810113, "Urmaev Flat-Polar Sinusoidal"                ), 0 );
                Add( new DRAROVEL_CSProjWagner_I         ( 810114, "Ginsburg VI (Wagner I)"                      ), 0 );
                // 810128 aliases to 810114 just above and, like every aliased entry in this
                // method, is built from the same class as its master, here
                // DRAROVEL_CSProjWagner_I.
                Add( new DRAROVEL_CSProjWagner_I         ( 810128, "ACORN-UTM"                                   ), 810114 );
                Add( new DRAROVEL_CSProjNell             ( 810115, "Nell"                                        ), 0 );
                Add( new DRAROVEL_CSProjNellHammer       ( 810116, "Nell-Hammer"                                 ), 0 );
                Add( new DRAROVEL_CSProjNicolosiGlobular ( 810117, "Nicolosi Globular"                           ), 0 );
                Add( new DRAROVEL_CSProjGoodeHomolosine  ( 810118, "Goode Homolosine"                            ), 0 );
                Add( new DRAROVEL_CSProjInternationalMapWorldPolyconic
                                                     ( 810119, "International Map of the World Polyconic"   ), 0 );
                Add( new DRAROVEL_CSProjChamberlinTrimetric
                                                     ( 810120, "Chamberlin Trimetric"                        ), 0 );
                Add( new DRAROVEL_CSProjLabordeMadagaskar( 810121, "Laborde Madagascar Laborde Grid"             ), 0 );
                // The last three entries, 810123 to 810125, are registered standalone; since Init
                // holds the lock until the finally below, readers waiting on it see the full
                // catalogue at once.
                Add( new DRAROVEL_CSProjMGRS             ( 810123, "Military Grid Reference System"              ), 0 );
                Add( new DRAROVEL_CSProjF16GRS           ( 810124, "NATO F16 grids of tactical significance"     ), 0 );
                Add( new DRAROVEL_CSProjGEOREF           ( 810125, "World Geographic REFerence system"           ), 0 );
            }
            finally
            {
                // Releases the lock taken at the start of Init even if a constructor, Add or Alias
                // throws partway; in that case the list keeps only the entries added before the
                // failure, because Clear has already run.
                UnlockThread() ;
            }
        }

    }

}
