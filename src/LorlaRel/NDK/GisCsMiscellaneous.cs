/*
 * Provides forward-only globular and oval world projections on a sphere. Q_bacn selects how
 * latitude maps to y, and Q_ortl selects a different formula for longitudes beyond ±π/2. All three
 * classes share Project3D_Ref and differ only in the two flags their constructors set. No inverse
 * is defined here, and FIsRevertible is false.
 */
using System;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
    public class DRAROVEL_CSProjBaconGlobular : DRAROVEL_CSProjAbstract
    {
      /// <summary>
      /// When true, y = π/2·sin φ. Otherwise y = φ in radians.
      /// </summary>
      protected internal bool Q_bacn;
      /// <summary>
      /// When true, longitudes beyond ±π/2 are placed by a straight offset outside the central
      /// circle instead of the general formula.
      /// </summary>
      protected internal bool Q_ortl;

      protected internal override void datumChanged() 
      { 
         base.datumChanged();
      }

      public DRAROVEL_CSProjBaconGlobular( [In] int _epsg, [In] String _wkt  ) : base( _epsg, _wkt )
      {
          FSubtype          = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
          FParametersSet    = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                              DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                              DRAROVEL_CSProjParameterSet.gppFalseEasting |
                              DRAROVEL_CSProjParameterSet.gppFalseNorthing;
          FIsRevertible     = false;
          FIsEllipsoid      = false;
          FIsSpheroid       = true;
          FDescription      = "";

          Q_bacn         = true;
          Q_ortl         = false;
          // A zero eccentricity squared makes datumChanged and the transform work on a sphere.
          EccentricitySquared = 0.0;

          datumChanged();
      }

      public override void Project3D_Ref ( ref DRAROVEL_Point3D _coords )
      { 
        projectPre( _coords ) ;

        if( this.Q_bacn == true )
        {
          ProjectedY = System.Math.PI / 2.0 * Math.Sin(InLatitude);
        }
        else
        {
          ProjectedY = InLatitude;
        }

        var   lamabs = Math.Abs(InLongitude);

        // Longitudes within 1e-7 of the central meridian map to x = 0. This avoids dividing by
        // lamabs below.
        if( lamabs > 1e-07)

        {
          if( (this.Q_ortl == true) && (lamabs > (System.Math.PI / 2.0)) )
          {
            // x = sqrt(π²/4 − φ² + 1e-7) + |λ| − π/2. For φ = 0 and |λ| = π this gives about π.
            ProjectedX = Math.Sqrt(System.Math.PI*System.Math.PI/4.0  - InLatitude*InLatitude + 1e-07) + lamabs -
                System.Math.PI / 2.0;
          }
          else
          {
            var   number17 =
                0.5 * (System.Math.PI*System.Math.PI/4.0 / lamabs + lamabs);
            ProjectedX = lamabs - number17 + Math.Sqrt(number17*number17 -
                                                    ProjectedY*ProjectedY);
          }

          // x was computed from |λ|, so the sign is restored here to mirror the western half.
          if ( InLongitude < 0 )
          {
            ProjectedX=-ProjectedX;
          }
        }
        else
        {
          ProjectedX = 0.0;
        }

        projectPost( ref _coords ) ;
      }
    }

    public class DRAROVEL_CSProjApianGlobular_I : DRAROVEL_CSProjBaconGlobular
    {
      protected internal override void datumChanged() 
      { 
          base.datumChanged(); 
      }

      public DRAROVEL_CSProjApianGlobular_I( [In] int _epsg, [In] String _wkt  ) : base( _epsg, _wkt )
      {
          FSubtype          = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
          FParametersSet    = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                              DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                              DRAROVEL_CSProjParameterSet.gppFalseEasting |
                              DRAROVEL_CSProjParameterSet.gppFalseNorthing;
          FIsRevertible     = false;
          FIsEllipsoid      = false;
          FIsSpheroid       = true;
          FDescription      ="";

          // The base constructor has already run datumChanged with its own flags. These flags
          // replace them before the second call: y = φ and the general formula at every longitude.
          Q_bacn         = false;
          Q_ortl         = false;
          EccentricitySquared = 0.0;

          datumChanged();
      }
    }

    public class DRAROVEL_CSProjOrteliusOval : DRAROVEL_CSProjBaconGlobular
    {
      protected internal override void datumChanged() 
      { 
          base.datumChanged(); 
      }

      public DRAROVEL_CSProjOrteliusOval( [In] int _epsg, [In] String _wkt  ) : base( _epsg, _wkt )
      {
          FSubtype          = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
          FParametersSet    = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                              DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                              DRAROVEL_CSProjParameterSet.gppFalseEasting |
                              DRAROVEL_CSProjParameterSet.gppFalseNorthing;
          FIsRevertible     = false;
          FIsEllipsoid      = false;
          FIsSpheroid       = true;
          FDescription      ="";

          // Sets y = φ and uses the straight outer offset for |λ| > π/2.
          Q_bacn         = false;
          Q_ortl         = true;
          EccentricitySquared = 0.0;

          datumChanged();
      }
    }
}
