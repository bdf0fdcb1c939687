/*
 * Provides the shared base for map projections. It holds a flag-gated set of projection
 * parameters, caches values derived from the datum's ellipsoid, and supplies numeric helpers:
 * authalic and conformal latitude terms, meridian arc series, clamped inverse trigonometry and
 * complex polynomial evaluation. Parameter setters only mark the object dirty; projectPre and
 * unprojectPre call datumChanged lazily, so cached values are refreshed just before a point is
 * handled. projectPre turns a longitude/latitude in radians into InLongitude/InLatitude relative
 * to the central meridian, and projectPost scales unit-ellipsoid ProjectedX/ProjectedY into output
 * coordinates; the unproject pair reverses this. The public Project and Unproject wrappers route
 * through the virtual Project3D_Ref and Unproject3D_Ref, which do nothing in this base class.
 */
namespace LorlaRel.NDK
{
    using Borland.Delphi ;
    using System.ComponentModel ;
    using System ;
    using System.Runtime.CompilerServices ;
    using System.Runtime.InteropServices ;
    using System.Windows.Forms ;
    using Borland.Vcl ;
    using Borland.Vcl.Units;
    using LorlaRel.NDK.Units;
    using Math = System.Math ;
    /// <summary>
    /// Base projection class; its own Project3D_Ref and Unproject3D_Ref leave coordinates
    /// unchanged, so real transforms come from subclasses that override them and use the helpers
    /// and pre/post steps below.
    /// </summary>
    [ Borland.Delphi.TUnitName( "LorlaRel.NDK.GisCsProjections" ) ]
    public class DRAROVEL_CSProjAbstract : DRAROVEL_CSAbstract, System.IDisposable
    {
        /// <summary>
        /// Constants the projection formulas share: fractions of pi, degrees to radians, and
        /// the tolerances below which a value counts as zero.
        /// </summary>
        protected internal const double M_PI = System.Math.PI ;
        protected internal const double M_TWOPI = 2 * System.Math.PI ;
        protected internal const double M_HALFPI = System.Math.PI / 2 ;
        protected internal const double HALFPI = System.Math.PI / 2 ;
        protected internal const double _GPJ_HALFPI = System.Math.PI / 2 ;
        protected internal const double _GPJ_QUARTERPI = System.Math.PI / 4 ;
        protected internal const double DEG_TO_RAD = System.Math.PI / 180 ;
        protected internal const double EPS7 = 1e-7 ;
        protected internal const double EPS10 = 1e-10 ;

        /// <summary>
        /// Status of the last operation: 0 after a successful pre step, 100 when a helper or
        /// pre/post step fails; read through the Error property.
        /// </summary>
        protected internal int FError ;
        protected internal DRAROVEL_CSProjType FSubtype ;
        /// <summary>
        /// Bit mask of the parameters this projection accepts; every single-value setter and
        /// setParameters ignore a value whose flag is absent, and getParameters reports it as NaN
        /// (Zone as 0). The constructor here does not assign it, so it keeps its default value
        /// unless a subclass sets it.
        /// </summary>
        protected internal DRAROVEL_CSProjParameterSet FParametersSet ;
        /// <summary>
        /// Parameter values as a struct; CreateCopy copies it by value, so the copy and the source
        /// do not share it.
        /// </summary>
        protected internal DRAROVEL_CSProjParameters FParameters ;
        /// <summary>
        /// Capability flags exposed through the Is* properties; the constructor sets revertible,
        /// ellipsoid and spheroid to true and XYZ and grid to false.
        /// </summary>
        protected internal bool FIsRevertible ;
        protected internal bool FIsEllipsoid ;
        protected internal bool FIsSpheroid ;
        protected internal bool FIsGrid ;
        protected internal bool FIsXYZ ;
        protected internal string FDescription ;
        protected internal DRAROVEL_CSDatum FDatum ;
        /// <summary>
        /// Kept equal to FDatum.Ellipsoid by the constructor and by datumChanged; it has no setter
        /// of its own.
        /// </summary>
        protected internal DRAROVEL_CSEllipsoid FEllipsoid ;
        /// <summary>
        /// Bounds and centre written only by the setValidity overloads.
        /// </summary>
        protected internal DRAROVEL_Extent FValidityExtent ;
        protected internal DRAROVEL_Point FValidityOrigin ;
        /// <summary>
        /// Dirty flag: set by the parameter setters, cleared by datumChanged, and tested by
        /// projectPre and unprojectPre to decide whether cached values must be recomputed.
        /// </summary>
        internal bool FParametersChanged ;
        /// <summary>
        /// When true, longitudes are not wrapped into the range -pi to pi by utAdjlon in the pre
        /// and post steps.
        /// </summary>
        protected internal bool P_over ;
        /// <summary>
        /// When true, the forward path converts the input latitude with the factor P_rone_es and
        /// the inverse path converts it back with P_one_es.
        /// </summary>
        protected internal bool P_geoc ;
        protected internal bool P_is_latlong ;
        /// <summary>
        /// Cached from the ellipsoid in datumChanged: semi-major axis a, eccentricity e, e squared
        /// and 1/a.
        /// </summary>
        protected internal double SemiMajorAxis ;
        protected internal double Eccentricity ;
        protected internal double EccentricitySquared ;
        protected internal double ReciprocalSemiMajorAxis ;
        /// <summary>
        /// 1 - e squared and its reciprocal; datumChanged updates them only when e squared exceeds
        /// 1e-7, otherwise they keep their previous values.
        /// </summary>
        protected internal double P_one_es ;
        protected internal double P_rone_es ;
        /// <summary>
        /// Working copies of central meridian, origin latitude and false easting/northing,
        /// refreshed from FParameters only inside datumChanged.
        /// </summary>
        protected internal double CentralLongitude ;
        protected internal double OriginLatitude ;
        protected internal double OriginEasting ;
        protected internal double OriginNorthing ;
        protected internal double ScaleAtOrigin ;
        /// <summary>
        /// Output and input unit factors applied in projectPost and unprojectPre; datumChanged
        /// resets both to 1.0.
        /// </summary>
        protected internal double P_to_meter ;
        protected internal double P_fr_meter ;
        /// <summary>
        /// Scratch coordinates shared by the pre step, the subclass transform and the post step:
        /// InLongitude/InLatitude in radians, ProjectedX/ProjectedY in units of the semi-major
        /// axis.
        /// </summary>
        protected internal double InLongitude ;
        protected internal double InLatitude ;
        protected internal double ProjectedX ;
        protected internal double ProjectedY ;
        /// <summary>
        /// Object released once by Dispose through GisDefs.FreeObject.
        /// </summary>
        protected internal object OwnedObject ;
        protected internal bool Disposed_ ;

        //----------------------------------------------
        /// <summary>
        ///   Internal method for description.
        /// </summary>
        /// <returns>
        ///   Description.
        /// </returns>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal override string getDescription(
           
        )
        {
            // Trims surrounding whitespace from the stored text, so padding in FDescription never
            // reaches callers of Description.
            return SysUtils.Trim( FDescription );
        }

        //--------------------------------------------
        /// <summary>
        ///   Internal method setting Datum.
        /// </summary>
        /// <param name="_value">
        ///   value to set
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setDatum( [In] DRAROVEL_CSDatum _value )
        {
            // Assigning the datum recomputes all ellipsoid-derived values at once and clears the
            // dirty flag, instead of waiting for the next projectPre.
            this.FDatum = _value ;
            this.datumChanged(  ) ;
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting CentralMeridian
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>        
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setCentralMeridian( [In] double _value )
        {
            // Stores the value only when the projection's flag set includes this parameter;
            // otherwise the call is silently ignored and the dirty flag stays as it was.
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppCentralMeridian ) == DRAROVEL_CSProjParameterSet.gppCentralMeridian )
            {
                this.FParameters.CentralMeridian = _value ;
                // Marks cached working values as stale; the new meridian reaches CentralLongitude
                // only when datumChanged runs at the next pre step.
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting LatitudeOfOrigin
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>             
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setLatitudeOfOrigin( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin ) == DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin )
            {
                // Gated on its own flag; the new value reaches OriginLatitude only at the next
                // datumChanged.
                this.FParameters.LatitudeOfOrigin = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting FalceEasting
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>         
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setFalseEasting( [In] double _value )
        {
            // A false easting set here is added in projectPost and subtracted in unprojectPre once
            // datumChanged copies it into OriginEasting.
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppFalseEasting ) == DRAROVEL_CSProjParameterSet.gppFalseEasting )
            {
                this.FParameters.FalseEasting = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting FalceNorthing
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>          
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setFalseNorthing( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppFalseNorthing ) == DRAROVEL_CSProjParameterSet.gppFalseNorthing )
            {
                this.FParameters.FalseNorthing = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting StandardParallel_1
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>          
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setStandardParallel_1( [In] double _value )
        {
            // The standard parallels are stored but not copied into any working field here;
            // subclasses read them from FParameters or the properties.
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_1 ) == DRAROVEL_CSProjParameterSet.gppStandardParallel_1 )
            {
                this.FParameters.StandardParallel_1 = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting StandardParallel_2
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>         
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setStandardParallel_2( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_2 ) == DRAROVEL_CSProjParameterSet.gppStandardParallel_2 )
            {
                this.FParameters.StandardParallel_2 = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting PseudoStandardParallel_1
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>         
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setPseudoStandardParallel_1( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppPseudoStandardParallel_1 ) == DRAROVEL_CSProjParameterSet.gppPseudoStandardParallel_1 )
            {
                this.FParameters.PseudoStandardParallel_1 = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting Zone
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>                   
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setZone( [In] int _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppZone ) == DRAROVEL_CSProjParameterSet.gppZone )
            {
                // Zone is the one integer parameter; absent from the flag set it is reported as 0
                // rather than NaN by getParameters.
                this.FParameters.Zone = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting ScaleFactor
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>                 
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setScaleFactor( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppScaleFactor ) == DRAROVEL_CSProjParameterSet.gppScaleFactor )
            {
                // Stored in FParameters only; datumChanged does not copy it into ScaleAtOrigin.
                this.FParameters.ScaleFactor = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting LongitudeOfCenter.
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>                 
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setLongitudeOfCenter( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter ) == DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter )
            {
                this.FParameters.LongitudeOfCenter = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting LatitudeOfCenter.
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>                 
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setLatitudeOfCenter( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter ) == DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter )
            {
                this.FParameters.LatitudeOfCenter = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting Azimuth.
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>                          
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setAzimuth( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppAzimuth ) == DRAROVEL_CSProjParameterSet.gppAzimuth )
            {
                this.FParameters.Azimuth = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting LongitudeOfPoint_1.
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>                          
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setLongitudeOfPoint_1( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1 ) == DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1 )
            {
                this.FParameters.LongitudeOfPoint_1 = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting LatitudeOfPoint_1.
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>                          
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setLatitudeOfPoint_1( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1 ) == DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1 )
            {
                this.FParameters.LatitudeOfPoint_1 = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting LongitudeOfPoint_2.
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>                          
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setLongitudeOfPoint_2( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2 ) == DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2 )
            {
                this.FParameters.LongitudeOfPoint_2 = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting LatitudeOfPoint_2.
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>                          
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setLatitudeOfPoint_2( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2 ) == DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2 )
            {
                this.FParameters.LatitudeOfPoint_2 = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting XScale.
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>                          
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setXScale( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppXScale ) == DRAROVEL_CSProjParameterSet.gppXScale )
            {
                this.FParameters.XScale = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting YScale.
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>                          
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setYScale( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppYScale ) == DRAROVEL_CSProjParameterSet.gppYScale )
            {
                this.FParameters.YScale = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //------------------------------------------
        /// <summary>
        ///   Internal method setting XYPlaneRotation.
        /// </summary>
        /// <param name="_value">
        ///   value to be set.
        /// </param>                          
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setXYPlaneRotation( [In] double _value )
        {
            if ( ( FParametersSet & DRAROVEL_CSProjParameterSet.gppXYPlaneRotation ) == DRAROVEL_CSProjParameterSet.gppXYPlaneRotation )
            {
                this.FParameters.XYPlaneRotation = _value ;
                this.FParametersChanged = ( true ) ;
            }
        }

        //--------------------------------------------
        /// <summary>
        ///   Internal method getting Parameter.
        /// </summary>
        /// <returns>
        ///   Result.
        /// </returns>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal DRAROVEL_CSProjParameters getParameters(
           
        )
        {
            DRAROVEL_CSProjParameters Result ;
            // Every double starts as NaN so that parameters outside the flag set are visible to
            // callers as not defined, while flagged ones are overwritten below.
            Result.CentralMeridian = double.NaN ;
            Result.LatitudeOfOrigin = double.NaN ;
            Result.FalseEasting = double.NaN ;
            Result.FalseNorthing = double.NaN ;
            Result.StandardParallel_1 = double.NaN ;
            Result.StandardParallel_2 = double.NaN ;
            Result.PseudoStandardParallel_1 = double.NaN ;
            Result.Zone = 0 ;
            Result.ScaleFactor = double.NaN ;
            Result.LongitudeOfCenter = double.NaN ;
            Result.LatitudeOfCenter = double.NaN ;
            Result.Azimuth = double.NaN ;
            Result.LongitudeOfPoint_1 = double.NaN ;
            Result.LatitudeOfPoint_1 = double.NaN ;
            Result.LongitudeOfPoint_2 = double.NaN ;
            Result.LatitudeOfPoint_2 = double.NaN ;
            Result.XScale = double.NaN ;
            Result.YScale = double.NaN ;
            Result.XYPlaneRotation = double.NaN ;
            // Each value is read back through its public property, which returns the stored
            // FParameters field.
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppCentralMeridian ) == DRAROVEL_CSProjParameterSet.gppCentralMeridian )
            {
                Result.CentralMeridian = CentralMeridian ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin ) == DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin )
            {
                Result.LatitudeOfOrigin = LatitudeOfOrigin ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseEasting ) == DRAROVEL_CSProjParameterSet.gppFalseEasting )
            {
                Result.FalseEasting = FalseEasting ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseEasting ) == DRAROVEL_CSProjParameterSet.gppFalseEasting )
            {
                Result.FalseNorthing = FalseNorthing ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_1 ) == DRAROVEL_CSProjParameterSet.gppStandardParallel_1 )
            {
                Result.StandardParallel_1 = StandardParallel_1 ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_2 ) == DRAROVEL_CSProjParameterSet.gppStandardParallel_2 )
            {
                Result.StandardParallel_2 = StandardParallel_2 ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppPseudoStandardParallel_1 ) == DRAROVEL_CSProjParameterSet.gppPseudoStandardParallel_1 )
            {
                Result.PseudoStandardParallel_1 = PseudoStandardParallel_1 ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppZone ) == DRAROVEL_CSProjParameterSet.gppZone )
            {
                Result.Zone = Zone ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppScaleFactor ) == DRAROVEL_CSProjParameterSet.gppScaleFactor )
            {
                Result.ScaleFactor = ScaleFactor ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter ) == DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter )
            {
                Result.LongitudeOfCenter = LongitudeOfCenter ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter ) == DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter )
            {
                Result.LatitudeOfCenter = LatitudeOfCenter ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppAzimuth ) == DRAROVEL_CSProjParameterSet.gppAzimuth )
            {
                Result.Azimuth = Azimuth ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1 ) == DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1 )
            {
                Result.LongitudeOfPoint_1 = LongitudeOfPoint_1 ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1 ) == DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1 )
            {
                Result.LatitudeOfPoint_1 = LatitudeOfPoint_1 ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2 ) == DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2 )
            {
                Result.LongitudeOfPoint_2 = LongitudeOfPoint_2 ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2 ) == DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2 )
            {
                Result.LatitudeOfPoint_2 = LatitudeOfPoint_2 ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppXScale ) == DRAROVEL_CSProjParameterSet.gppXScale )
            {
                Result.XScale = XScale ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppYScale ) == DRAROVEL_CSProjParameterSet.gppYScale )
            {
                Result.YScale = YScale ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppXYPlaneRotation ) == DRAROVEL_CSProjParameterSet.gppXYPlaneRotation )
            {
                Result.XYPlaneRotation = XYPlaneRotation ;
            }
            return Result ;
        }

        //--------------------------------------------
        /// <summary>
        ///   Internal method setting Parameters.
        /// </summary>
        /// <param name="_value">
        ///   value to set
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setParameters( [In] DRAROVEL_CSProjParameters _value )
        {
            // Copies only the fields whose flags are present; fields of _value outside the flag
            // set are dropped and the stored values stay.
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppCentralMeridian ) == DRAROVEL_CSProjParameterSet.gppCentralMeridian )
            {
                this.FParameters.CentralMeridian = _value.CentralMeridian ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin ) == DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin )
            {
                this.FParameters.LatitudeOfOrigin = _value.LatitudeOfOrigin ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseEasting ) == DRAROVEL_CSProjParameterSet.gppFalseEasting )
            {
                this.FParameters.FalseEasting = _value.FalseEasting ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseEasting ) == DRAROVEL_CSProjParameterSet.gppFalseEasting )
            {
                this.FParameters.FalseNorthing = _value.FalseNorthing ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_1 ) == DRAROVEL_CSProjParameterSet.gppStandardParallel_1 )
            {
                this.FParameters.StandardParallel_1 = _value.StandardParallel_1 ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_2 ) == DRAROVEL_CSProjParameterSet.gppStandardParallel_2 )
            {
                this.FParameters.StandardParallel_2 = _value.StandardParallel_2 ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppPseudoStandardParallel_1 ) == DRAROVEL_CSProjParameterSet.gppPseudoStandardParallel_1 )
            {
                this.FParameters.PseudoStandardParallel_1 = _value.PseudoStandardParallel_1 ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppZone ) == DRAROVEL_CSProjParameterSet.gppZone )
            {
                this.FParameters.Zone = _value.Zone ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppScaleFactor ) == DRAROVEL_CSProjParameterSet.gppScaleFactor )
            {
                this.FParameters.ScaleFactor = _value.ScaleFactor ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter ) == DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter )
            {
                this.FParameters.LongitudeOfCenter = _value.LongitudeOfCenter ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter ) == DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter )
            {
                this.FParameters.LatitudeOfCenter = _value.LatitudeOfCenter ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppAzimuth ) == DRAROVEL_CSProjParameterSet.gppAzimuth )
            {
                this.FParameters.Azimuth = _value.Azimuth ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1 ) == DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1 )
            {
                this.FParameters.LongitudeOfPoint_1 = _value.LongitudeOfPoint_1 ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1 ) == DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1 )
            {
                this.FParameters.LatitudeOfPoint_1 = _value.LatitudeOfPoint_1 ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2 ) == DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2 )
            {
                this.FParameters.LongitudeOfPoint_2 = _value.LongitudeOfPoint_2 ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2 ) == DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2 )
            {
                this.FParameters.LatitudeOfPoint_2 = _value.LatitudeOfPoint_2 ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppXScale ) == DRAROVEL_CSProjParameterSet.gppXScale )
            {
                this.FParameters.XScale = _value.XScale ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppYScale ) == DRAROVEL_CSProjParameterSet.gppYScale )
            {
                this.FParameters.YScale = _value.YScale ;
            }
            if ( ( this.ParametersSet & DRAROVEL_CSProjParameterSet.gppXYPlaneRotation ) == DRAROVEL_CSProjParameterSet.gppXYPlaneRotation )
            {
                this.FParameters.XYPlaneRotation = _value.XYPlaneRotation ;
            }
            // Marks the object dirty unconditionally, even when the flag set let no field through,
            // so the next pre step always reruns datumChanged.
            this.FParametersChanged = ( true ) ;
        }

        //--------------------------------------------
        /// <summary>
        ///   Internal method setting Validity extent
        /// </summary>
        /// <param name="_origin_x">
        ///   center point
        /// </param>
        /// <param name="_zone_x">
        ///   width zone
        /// </param>
        /// <param name="_origin_y">
        ///   center point
        /// </param>
        /// <param name="_zone_y">
        ///   height zone
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setValidity( [In] double _origin_x, [In] double _zone_x, [In] double _origin_y, [In] double _zone_y )
        {
            // Builds a box centred on the origin with half-widths _zone_x and _zone_y; for example
            // origin 500000 with zone 300000 gives XMin 200000 and XMax 800000.
            this.FValidityOrigin.X = _origin_x ;
            this.FValidityOrigin.Y = _origin_y ;
            this.FValidityExtent.XMin = _origin_x - _zone_x ;
            this.FValidityExtent.XMax = _origin_x + _zone_x ;
            this.FValidityExtent.YMin = _origin_y - _zone_y ;
            this.FValidityExtent.YMax = _origin_y + _zone_y ;
        }

        //--------------------------------------------
        /// <summary>
        ///   Internal method setting Validity extent
        /// </summary>
        /// <param name="_origin_x">
        ///   center point
        /// </param>
        /// <param name="_zone_x">
        ///   width zone
        /// </param>
        /// <param name="_origin_y">
        ///   center point
        /// </param>
        /// <param name="_zone_y">
        ///   height zone
        /// </param>
        /// <param name="_zone_y_min">
        ///   minimal Y
        /// </param>
        /// <param name="_zone_y_max">
        ///   maximal Y
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setValidity( [In] double _origin_x, [In] double _zone_x, [In] double _origin_y, [In] double _zone_y, [In] double _zone_y_min, [In] double _zone_y_max )
        {
            // Clamps the Y bounds of the box built above so they can only shrink; for example
            // origin_y 0, zone_y 100, min -50, max 200 gives YMin max(-100,-50) = -50 and YMax
            // min(100,200) = 100.
            setValidity( _origin_x, _zone_x, _origin_y, _zone_y ) ;
            this.FValidityExtent.YMin = Math.Max( this.FValidityExtent.YMin, _zone_y_min ) ;
            this.FValidityExtent.YMax = Math.Min( this.FValidityExtent.YMax, _zone_y_max ) ;
        }

        //--------------------------------------------
        /// <summary>
        ///   Internal method setting Validity extent
        /// </summary>
        /// <param name="_origin_x">
        ///   center point
        /// </param>
        /// <param name="_zone_x">
        ///   width zone
        /// </param>
        /// <param name="_zone_x_min">
        ///   minimal X
        /// </param>
        /// <param name="_zone_x_max">
        ///   maximal X
        /// </param>        
        /// <param name="_origin_y">
        ///   center point
        /// </param>
        /// <param name="_zone_y">
        ///   height zone
        /// </param>
        /// <param name="_zone_y_min">
        ///   minimal Y
        /// </param>
        /// <param name="_zone_y_max">
        ///   maximal Y
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setValidity( [In] double _origin_x, [In] double _zone_x , [In] double _zone_x_min, [In] double _zone_x_max,
                                             [In] double _origin_y, [In] double _zone_y , [In] double _zone_y_min, [In] double _zone_y_max )
        {
            // Same clamping as the six-argument overload, applied to both axes after the centred
            // box is built.
            setValidity( _origin_x, _zone_x, _origin_y, _zone_y ) ;
            this.FValidityExtent.XMin = Math.Max( this.FValidityExtent.XMin, _zone_x_min ) ;
            this.FValidityExtent.XMax = Math.Min( this.FValidityExtent.XMax, _zone_x_max ) ;
            this.FValidityExtent.YMin = Math.Max( this.FValidityExtent.YMin, _zone_y_min ) ;
            this.FValidityExtent.YMax = Math.Min( this.FValidityExtent.YMax, _zone_y_max ) ;
        }

        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_sinphi">
        ///   sine phi
        /// </param>
        /// <param name="_e">
        ///   value for e
        /// </param>
        /// <param name="_one_es">
        ///   value for 1 - es
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double ComputeAuthalicQ(
            double _sinphi,
            double _e,
            double _one_es
        )
        {
            // Computes q = (1 - e^2) * (sin phi / (1 - e^2 sin^2 phi) - (1/(2e)) ln((1 - e sin
            // phi) / (1 + e sin phi))), taking e and 1 - e^2 as separate arguments.
            double Result ;
            double _con ;
            double com ;
            // Below e = 1e-7 the 0.5/_e term would blow up, so the sphere limit 2 sin phi is
            // returned instead; for sin phi = 1 that gives 2.
            if ( _e >= 1e-7 )
            {
                _con = _e * _sinphi ;
                com = 1.0 - ( _con * _con ) ;
                Result = _one_es * ( _sinphi / ( com ) - ( 0.5 / _e ) * System.Math.Log( ( 1.0 - _con ) / ( 1.0 + _con ) ) ) ;
            }
            else
            {
                Result = _sinphi + _sinphi ;
            }
            return Result ;
        }

        //----------------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_qs">
        ///   q value
        /// </param>
        /// <param name="_te">
        ///   epsilon
        /// </param>
        /// <param name="_tone_es">
        ///   Power of ...
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double LatitudeFromAuthalicQ(
            double _qs,
            double _te,
            double _tone_es
        )
        {
            double Result ;
            double nphi ;
            double k ;
            double c , _s ;
            double first1 ;
            int i ;
            // If |q/2| exceeds 1 there is no latitude whose sine is q/2, so the 1.7e+308 sentinel
            // is returned; FError is not changed on this path.
            if ( System.Math.Abs( 0.5 * ( _qs ) ) > 1 )
            {
                Result = 1.7e+308 ;
            }
            else
            {
                // The spherical solution asin(q/2) is the starting guess and, when e < 1e-7, also
                // the answer.
                first1 = Borland.Vcl.Units.Math.ArcSin( 0.5 * ( _qs ) ) ;
                if ( _te < 1e-7 )
                {
                    Result = first1 ;
                }
                else
                {
                    // Iterates at most 10 corrections of the form (1 - e^2 sin^2)^2 / (2 cos)
                    // times the mismatch between q/(1 - e^2) and the q term at the current
                    // latitude, stopping once a correction is within 1e-10.
                    i = 10 ;
                    do
                    {
                        _s = System.Math.Sin( first1 ) ;
                        c = System.Math.Cos( first1 ) ;
                        k = _te * ( _s ) ;
                        nphi = ( 1.0 - k * k ) ;
                        nphi = ( 0.5 * ( nphi ) * ( nphi ) / ( c ) ) * ( ( _qs / _tone_es ) - ( _s ) / ( nphi ) + ( 0.5 / _te ) * System.Math.Log( ( 1.0 - k ) / ( 1.0 + k ) ) ) ;
                        first1 = first1 + ( nphi ) ;
                        i -= 1 ;
                    } while ( ! ( System.Math.Abs( nphi ) <= 1.0E-10 ) && i > 0 ) ;

                    // The result counts as converged only if the loop stopped with steps
                    // remaining; when all 10 steps are used, the sentinel 1.7e+308 is returned.
                    if ( i > 0 )
                    {
                        Result = first1 ;
                    }
                    else
                    {
                        Result = 1.7e+308 ;
                    }
                }
            }
            return Result ;
        }

        //------------------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_lon">
        ///   longitude
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double utAdjlon(
            double _lon
        )
        {
            double Result ;
            try
            {
                // Wraps only when |lon| exceeds pi by more than 1e-6, into the range from -pi up
                // to pi: for lon = 4, 4 + pi = 7.1416, floor(7.1416 / 6.2832) = 1, 7.1416 - 6.2832
                // = 0.8584, minus pi gives -2.2832.
                if ( Math.Abs( _lon ) - System.Math.PI > 1E-6 )
                {
                    _lon += System.Math.PI ;
                    _lon -= ( 2 * System.Math.PI ) * ( System.Convert.ToInt32( System.Math.Floor( _lon / ( 2 * System.Math.PI ) ) ) ) ;
                    _lon -= System.Math.PI ;
                }
                Result = _lon ;
            }
            catch ( System.Exception )
            {
                Result = _lon ;
            }
            return Result ;
        }

        //-------------------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_es">
        ///   specified value
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double[] utEnfn(
            double _es
        )
        {
            // Returns five coefficients, polynomials in e^2, for the meridian arc series evaluated
            // by MeridianArcLength and inverted by utInv_mlfn; with e^2 = 0 they are 1, 0, 0, 0,
            // 0.
            double[] Result = new double[5] ;
            double t ;
            Result[ 0 ] = 1.0 - ( _es * ( 0.25 + _es * ( 0.046875 + _es * ( 0.01953125 + _es * 0.01068115234375 ) ) ) ) ;
            Result[ 1 ] = _es * ( 0.75 - _es * ( 0.046875 + _es * ( 0.01953125 + _es * 0.01068115234375 ) ) ) ;
            t = _es * _es ;
            Result[ 2 ] = t * ( 0.46875 - _es * ( 0.013020833333333334 + _es * 0.007120768229166667 ) ) ;
            t *= _es ;
            Result[ 3 ] = t * ( 0.3645833333333333 - _es * 0.005696614583333333 ) ;
            Result[ 4 ] = t * _es * 0.3076171875 ;
            return Result ;
        }

        //---------------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_phi">
        ///   latitude phi
        /// </param>
        /// <param name="_sphi">
        ///   Sine phi
        /// </param>
        /// <param name="_cphi">
        ///   Cosine phi
        /// </param>
        /// <param name="_en">
        ///   before enfn
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double MeridianArcLength(
            double _phi,
            double _sphi,
            double _cphi,
            [ In ] double[] _en
        )
        {
            double Result ;
            // Reuses the arguments as sin*cos and sin^2, then evaluates en0*phi - sin*cos*(en1 +
            // sin^2*(en2 + sin^2*(en3 + sin^2*en4))) in nested form; callers must pass the sine
            // and cosine of the same phi and at least five coefficients, and with e^2 = 0 the
            // result is simply phi.
            _cphi = _cphi * ( _sphi ) ;
            _sphi = _sphi * _sphi ;
            Result = ( _en[ 0 ] * _phi - _cphi * ( _en[ 1 ] + _sphi * ( _en[ 2 ] + _sphi * ( _en[ 3 ] + _sphi * _en[ 4 ] ) ) ) ) ;
            return Result ;
        }

        //-----------------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_arg">
        ///   Parameter
        /// </param>
        /// <param name="_es">
        ///   specified value
        /// </param>
        /// <param name="_en">
        ///   before enfn
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double utInv_mlfn(
            double _arg,
            double _es,
            [ In ] double[] _en
        )
        {
            double Result ;
            double phi ;
            double k ;
            double s , t ;
            int i ;
            // k = 1/(1 - e^2) is part of the step size: the arc's slope is (1 - e^2)/(1 - e^2
            // sin^2)^1.5, so each step divides the arc mismatch by that slope.
            k = 1.0 / ( 1.0 - _es ) ;
            // Starts from the arc value itself as the latitude guess, which is exact for a sphere
            // where the arc equals phi.
            phi = _arg ;
            i = 15 ;
            do
            {
                s = System.Math.Sin( phi ) ;
                t = 1.0 - _es * s * s ;
                t = ( this.MeridianArcLength( phi, s, System.Math.Cos( phi ), _en ) - _arg ) * ( t * System.Math.Sqrt( t ) ) * k ;
                phi = phi - ( t ) ;
                // Returns as soon as the step is below 1e-7 radians; after 15 steps without that,
                // FError is set to 100 and the last estimate is still returned.
                if ( System.Math.Abs( t ) < 1E-7 )
                {
                    return phi ;
                }
                i -= 1 ;
            } while ( i > 0 ) ;
            this.FError = 100 ;
            Result = phi ;
            return Result ;
        }

        //-------------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_sinphi">
        ///   sine of latitude
        /// </param>
        /// <param name="_cosphi">
        ///   cos of latitude
        /// </param>
        /// <param name="_es">
        ///   specified value
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double ComputeMsFactor(
            double _sinphi,
            double _cosphi,
            double _es
        )
        {
            // Returns cos phi / sqrt(1 - e^2 sin^2 phi), taking e^2 (not e); with e^2 = 0 this is
            // just cos phi.
            return ( _cosphi / System.Math.Sqrt( 1.0 - _es * _sinphi * _sinphi ) );
        }

        //-------------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_phi">
        ///   latitude phi
        /// </param>
        /// <param name="_sinphi">
        ///   Sine of _phi
        /// </param>
        /// <param name="_e">
        ///   specified value
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double ComputeTsFactor(
            double _phi,
            double _sinphi,
            double _e
        )
        {
            // Takes e (not e^2) and returns tan(pi/4 - phi/2) divided by ((1 - e sin phi)/(1 + e
            // sin phi))^(e/2); at phi = 0 this is 1 and at phi = pi/2 it is 0, and LatitudeFromTs
            // inverts it.
            _sinphi = _sinphi * ( _e ) ;
            return ( System.Math.Tan( 0.5 * ( System.Math.PI / 2 - ( _phi ) ) ) / ( System.Math.Pow( ( ( 1.0 - _sinphi ) / ( 1.0 + _sinphi ) ), ( 0.5 * _e ) ) ) );
        }

        //---------------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_v">
        ///   For asin
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double utAasin(
            double _v
        )
        {
            double Result ;
            double t = Math.Abs( _v ) ;
            // Arguments at or beyond 1 in magnitude are clamped to plus or minus pi/2; overshoot
            // up to 1e-14 is treated as rounding, larger overshoot also sets FError to 100, for
            // example 1.0000000000001 still returns pi/2 but flags the error.
            if ( t >= 1.0 )
            {
                if ( t > 1.00000000000001 )
                {
                    FError = 100 ;
                }
                if ( _v < 0.0 )
                {
                    Result = -System.Math.PI / 2 ;
                }
                else
                {
                    Result = System.Math.PI / 2 ;
                }
            }
            else
            {
                Result = Borland.Vcl.Units.Math.ArcSin( _v ) ;
            }
            return Result ;
        }

        //------------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_v">
        ///   ACos of ...
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double utAacos(
            double _v
        )
        {
            double Result ;
            double t = Math.Abs( _v ) ;
            // Clamps like utAasin: -1 or below returns pi, 1 or above returns 0, and FError is set
            // only when the overshoot exceeds 1e-14.
            if ( t >= 1.0 )
            {
                if ( t > 1.00000000000001 )
                {
                    FError = 100 ;
                }
                if ( _v < 0.0 )
                {
                    Result = System.Math.PI ;
                }
                else
                {
                    Result = 0.0 ;
                }
            }
            else
            {
                Result = Borland.Vcl.Units.Math.ArcCos( _v ) ;
            }
            return Result ;
        }

        //----------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_v">
        ///   Sqrt of ...
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double utAsqrt(
            double _v
        )
        {
            double Result ;
            // Zero and negative inputs yield 0 with no error flag, so rounding that pushes a
            // radicand slightly below zero does not produce NaN.
            if ( _v <= 0.0 )
            {
                Result = 0 ;
            }
            else
            {
                Result = System.Math.Sqrt( _v ) ;
            }
            return Result ;
        }

        //----------------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_n">
        ///   N value
        /// </param>
        /// <param name="_d">
        ///   D value
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double utAatan2(
            double _n,
            double _d
        )
        {
            double Result ;
            // At the origin the angle is undefined; pairs with both magnitudes under 1e-50 return
            // 0 instead of a value that depends on the signs of the zeros.
            if ( System.Math.Abs( _n ) < 1e-50 && System.Math.Abs( _d ) < 1e-50 )
            {
                Result = 0 ;
            }
            else
            {
                Result = System.Math.Atan2( _n, _d ) ;
            }
            return Result ;
        }

        //------------------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_es">
        ///   value, ES.
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double[] utAuthset(
            double _es
        )
        {
            // Builds three series coefficients in e^2 for utAuthlat: the first has terms in e^2,
            // e^4 and e^6, the second in e^4 and e^6, the third only in e^6; with e^2 = 0 all are
            // 0.
            double[] Result = new double[3] ;
            double t ;
            Result[ 0 ] = _es * 0.3333333333333333 ;
            t = _es * _es ;
            Result[ 0 ] = Result[ 0 ] + t * 0.17222222222222222 ;
            Result[ 1 ] = t * 0.06388888888888888 ;
            t *= _es ;
            Result[ 0 ] = Result[ 0 ] + t * 0.10257936507936508 ;
            Result[ 1 ] = Result[ 1 ] + t * 0.0664021164021164 ;
            Result[ 2 ] = t * 0.016415012942191543 ;
            return Result ;
        }

        //-------------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_beta">
        ///   value of ...
        /// </param>
        /// <param name="_apa">
        ///   before autset
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double utAuthlat(
            double _beta,
            [ In ] double[] _apa
        )
        {
            double Result ;
            double t ;
            // Returns beta + a0 sin 2beta + a1 sin 4beta + a2 sin 6beta, with the array from
            // utAuthset; when all coefficients are 0 it returns beta unchanged.
            t = _beta + _beta ;
            Result = _beta + _apa[ 0 ] * System.Math.Sin( t ) + _apa[ 1 ] * System.Math.Sin( t + t ) + _apa[ 2 ] * System.Math.Sin( t + t + t ) ;
            return Result ;
        }

        //--------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_ts">
        ///   Ts value
        /// </param>
        /// <param name="_e">
        ///   e value
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal double LatitudeFromTs(
            double _ts,
            double _e
        )
        {
            double Result ;
            const double tol = 1.0e-10;
            double eccnth = .5 * _e;
            // Starts from the sphere solution pi/2 - 2 atan(ts); for ts = 1 and any e that guess
            // is 0, which is already the answer, so the loop ends after one step.
            double Phi = System.Math.PI / 2 - 2 * System.Math.Atan (_ts);
            int i = 15;
            double dphi;
            do {
                double con = _e * Math.Sin (Phi);
                // Each pass recomputes the latitude from ts corrected by the current ((1 - e
                // sin)/(1 + e sin))^(e/2) factor and keeps the difference as the step.
                dphi = System.Math.PI / 2 - 2 * System.Math.Atan( _ts * ( System.Math.Pow(( ( 1 - con ) / ( 1 + con )), eccnth)))- Phi;
                Phi += dphi;
                i -= 1 ;
            } while ( ! ( Math.Abs (dphi) <= tol ) && i > 0);
            // Fifteen passes without a step below 1e-10 set FError to 100 and return the 1.7e+308
            // sentinel; a loop that converges on its fifteenth pass also ends with i at 0 and
            // takes this branch.
            if ( i <= 0 )
            {
                this.FError = 100 ;
                Result = 1.7e+308 ;
            }
            else
            {
                Result = Phi ;
            }
            return Result ;
        }

        //------------------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_z">
        ///   Z value
        /// </param>
        /// <param name="_c">
        ///   Var values
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal DRAROVEL_Complex utZpoly1(
            [ In ] DRAROVEL_Complex _z,
            [ In ] params DRAROVEL_Complex [] _c
        )
        {
            // Evaluates z * (c0 + c1 z + ... + cn z^n) by Horner's rule, so there is no constant
            // term in the result; for a single coefficient a it returns a*z. The array must hold
            // at least one coefficient.
            int i = _c.Length - 1 ;
            double t ;
            DRAROVEL_Complex p = _c[ i ] ;
            if ( i > 0 )
            {
                do
                {
                    i -= 1 ;
                    // The old real part is saved first because both parts of the complex product
                    // p*z need the values from before this step.
                    t = p.Real ;
                    p.Real = _c[ i ].Real + ( _z.Real * t ) - ( _z.Imaginary * p.Imaginary ) ;
                    p.Imaginary = _c[ i ].Imaginary + ( _z.Real * p.Imaginary ) + ( _z.Imaginary * t ) ;
                } while ( i > 0 ) ;
            }
            // The final multiplication by z without adding a coefficient supplies the overall
            // factor z.
            t = p.Real ;
            p.Real = _z.Real * t - ( _z.Imaginary * p.Imaginary ) ;
            p.Imaginary = _z.Real * p.Imaginary + ( _z.Imaginary * t ) ;
            return p;
        }

        //---------------------------------------
        /// <summary>
        ///   Compute function.
        /// </summary>
        /// <param name="_z">
        ///   value for Z
        /// </param>
        /// <param name="_c">
        ///   Var values
        /// </param>
        /// <param name="_der">
        ///   Out value
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal DRAROVEL_Complex EvaluateComplexPolynomialWithDerivative(
            [ In ] DRAROVEL_Complex _z,
            [ In ] DRAROVEL_Complex[] _c,
            ref DRAROVEL_Complex _der
        )
        {
            double t ;
            int i ;
            // Evaluates the same z-times-polynomial as utZpoly1 and its derivative together: p
            // runs Horner's rule for the sum, q for its derivative, seeded with the leading
            // coefficient on the first pass.
            bool first = true ;
            i = _c.Length - 1 ;
            DRAROVEL_Complex p = _c[ i ] , q = default( DRAROVEL_Complex ) ;
            if ( i > 0 )
            {
                do
                {
                    i -= 1 ;
                    if ( first )
                    {
                        first = false ;
                        q = p ;
                    }
                    else
                    {
                        t = q.Real ;
                        q.Real = p.Real + _z.Real * t - _z.Imaginary * q.Imaginary ;
                        q.Imaginary = p.Imaginary + _z.Real * q.Imaginary + _z.Imaginary * t ;
                    }
                    t = p.Real ;
                    p.Real = _c[ i ].Real + _z.Real * t - _z.Imaginary * p.Imaginary ;
                    p.Imaginary = _c[ i ].Imaginary + _z.Real * p.Imaginary + _z.Imaginary * t ;
                } while ( i > 0 ) ;
            }
            // The closing steps give the derivative of z*P(z) as P + z P' and the value as z*P;
            // for c = [c0, c1] this yields derivative c0 + 2 c1 z and value c0 z + c1 z^2.
            t = q.Real ;
            q.Real = p.Real + _z.Real * t - _z.Imaginary * q.Imaginary ;
            q.Imaginary = p.Imaginary + _z.Real * q.Imaginary + _z.Imaginary * t ;
            t = p.Real ;
            p.Real = _z.Real * t - _z.Imaginary * p.Imaginary ;
            p.Imaginary = _z.Real * p.Imaginary + _z.Imaginary * t ;
            // The derivative is passed out through _der; the return value is the polynomial value.
            _der = q ;
            return p;
        }

        /// <summary>
        ///   Description text of a projection stored under _name in the library's string table.
        /// </summary>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal static string GetResource( [ In ] string _name )
        {
            return DRAROVEL_CSProjections.GetGisResourceTranslationSafe( NDKStringsTable.NDK_Name, _name ) ;
        }

        //----------------------------------------
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal virtual void datumChanged(
        )
        {
            // Virtual, so subclasses can extend the refresh; this base step pulls the ellipsoid
            // from the datum and derives a, e^2, e = sqrt(e^2) and 1/a, for example e^2 = 0.0064
            // gives e = 0.08.
            this.FEllipsoid = this.FDatum.Ellipsoid ;
            SemiMajorAxis           = Ellipsoid.SemiMajor ;
            EccentricitySquared     = Ellipsoid.EcntrMajor ;
            Eccentricity            = Math.Sqrt( EccentricitySquared ) ;
            ReciprocalSemiMajorAxis = 1 / SemiMajorAxis ;

            // For a sphere (e^2 at or below 1e-7) the two 1 - e^2 factors are not recomputed and
            // keep whatever they held before; for e^2 = 0.0064 they become 0.9936 and about
            // 1.00644.
            if ( Math.Abs( EccentricitySquared ) >1e-7  )
            {
                P_one_es  = 1.0 - EccentricitySquared ;
                P_rone_es = 1 / P_one_es ;
            }

            // Unit factors are reset to 1 here, so any other value set earlier is lost at each
            // refresh.
            P_fr_meter       = 1.0 ;
            P_to_meter       = 1.0 ;
            // Parameter changes take effect only at this point, when the working copies are
            // refreshed; clearing the flag afterwards stops the pre steps from repeating the work.
            CentralLongitude = this.FParameters.CentralMeridian ;
            OriginLatitude   = this.FParameters.LatitudeOfOrigin ;
            OriginEasting    = this.FParameters.FalseEasting ;
            OriginNorthing   = this.FParameters.FalseNorthing ;
            FParametersChanged = ( false ) ;
        }

        //---------------------------------------
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void projectPre(
            [ In ] DRAROVEL_Point3D _coords
        )
        {
            // Refreshes cached values first, so parameters set since the last refresh apply to
            // this point.
            if ( FParametersChanged )
            {
                datumChanged(  ) ;
            }

            InLongitude  = _coords.X ;
            InLatitude   = _coords.Y ;

            // t is how far the latitude lies beyond a pole; more than 1e-7 past it, or a longitude
            // above 10 radians, rejects the point, for example a latitude of 1.6 radians gives t
            // of about 0.029.
            double t = Math.Abs( InLatitude ) - System.Math.PI / 2 ;
            if ( t > 1e-7 || Math.Abs( InLongitude ) > 10 )
            {
                // Rejected points get the 1.7e+308 sentinel in both projected values and FError
                // 100, which projectPost turns into sentinel output.
                ProjectedY = 1.7e+308 ;
                ProjectedX = 1.7e+308 ;
                FError = 100 ;
            }
            else
            {
                FError = 0 ;
                // Latitudes within 1e-7 of a pole are snapped exactly to plus or minus pi/2, which
                // also keeps the tangent-based conversion below from running there.
                if ( Math.Abs( t ) <= 1e-7 )
                {
                    if ( InLatitude < 0 )
                    {
                        InLatitude = -System.Math.PI / 2 ;
                    }
                    else
                    {
                        InLatitude = System.Math.PI / 2 ;
                    }
                }
                else if ( this.P_geoc )
                {
                    // With P_geoc set, the latitude is replaced by atan(tan(lat)/(1 - e^2));
                    // unprojectPost applies the reverse factor.
                    double lat = InLatitude ;
                    double tan = Math.Tan( lat ) ;
                    InLatitude = Math.Atan( P_rone_es * ( tan ) ) ;
                }

                // Longitude becomes relative to the central meridian before wrapping, for example
                // 3.0 with central meridian -1.0 gives 4.0, which utAdjlon turns into -2.2832.
                InLongitude -= CentralLongitude ;
                if ( !P_over )
                {
                    InLongitude = utAdjlon( InLongitude ) ;
                }
            }
        }

        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void projectPost(
            ref DRAROVEL_Point3D _coords
        )
        {
            // On error both output coordinates receive the 1.7e+308 sentinel, which unprojectPre
            // recognises.
            if ( FError != 0 )
            {
                _coords.Y = 1.7e+308 ;
                _coords.X = _coords.Y ;
            }
            else
            {
                // Scales unit-ellipsoid values by a, adds the false origin and applies the output
                // unit factor: with a = 1000, ProjectedX = 0.5 and false easting 200, X becomes
                // 700.
                _coords.X = P_fr_meter * ( SemiMajorAxis * ProjectedX + OriginEasting ) ;
                _coords.Y = P_fr_meter * ( SemiMajorAxis * ProjectedY + OriginNorthing ) ;
            }
        }

        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void unprojectPre(
            [ In ] DRAROVEL_Point3D _coords
        )
        {
            // Same lazy refresh as projectPre, so the inverse uses current parameters.
            if ( FParametersChanged )
            {
                datumChanged(  ) ;
            }

            ProjectedX = _coords.X ;
            ProjectedY = _coords.Y ;

            // Sentinel input from a failed forward projection is passed through as sentinel
            // latitude and longitude with FError 100 rather than being unscaled.
            if ( ProjectedX == 1.7e+308 || ProjectedY == 1.7e+308 )
            {
                InLatitude = 1.7e+308 ;
                InLongitude = InLatitude ;
                FError = 100 ;
            }
            else {
				FError = 0 ;
                // Inverts projectPost: applies the input unit factor, removes the false origin and
                // divides by a, so X = 700 with false easting 200 and a = 1000 gives 0.5.
                ProjectedX =  ( ProjectedX * P_to_meter - OriginEasting ) * ReciprocalSemiMajorAxis ;
                ProjectedY =  ( ProjectedY * P_to_meter - OriginNorthing ) * ReciprocalSemiMajorAxis ;
            }
        }

        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void unprojectPost(
            ref DRAROVEL_Point3D _coords
        )
        {
            // A result above 100 radians in either angle counts as a failure: FError becomes 100
            // and projectPost, seeing the error, writes the sentinel into both coordinates.
            if ( Math.Abs( InLongitude ) > 100 || Math.Abs( InLatitude ) > 100 )
            {
                FError = 100 ;
                this.projectPost( ref _coords ) ;
            }
            else {
                // An error left by the subclass's inverse step makes both output angles the
                // sentinel.
                if ( FError != 0 )
                {
                    InLatitude = 1.7e+308 ;
                    InLongitude = InLatitude ;
                }
                else {
                    // Restores absolute longitude by adding the central meridian back, then wraps
                    // it unless P_over is set.
                    InLongitude += CentralLongitude ;
                    if ( !P_over )
                    {
                        InLongitude = utAdjlon( InLongitude ) ;
                    }

                    // With P_geoc set, latitude is converted back with atan((1 - e^2) tan(lat)),
                    // skipped within 1e-7 of a pole where the tangent is unbounded.
                    if ( P_geoc && Math.Abs( Math.Abs( InLatitude ) - System.Math.PI / 2 ) > 1e-7 )
                    {
                        double lat = InLatitude ;
                        double tan = Math.Tan( lat ) ;
                        InLatitude = Math.Atan( P_one_es * ( tan ) ) ;
                    }
                }
                // The output carries angles in radians; Z and M of the caller's point are left as
                // they were.
                _coords.X = InLongitude ;
                _coords.Y = InLatitude ;
            }
        }

        //---------------------------------------
        /// <summary>
        ///   Create an instance.
        /// </summary>
        /// <param name="_epsg">
        ///   EPSG code
        /// </param>
        /// <param name="_wkt">
        ///   WKT definition
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        public DRAROVEL_CSProjAbstract(int _epsg, string _wkt ) :
           base(_epsg, _wkt)
        {
            // Starts from the datum list entry with EPSG code 6030. Derived ellipsoid values such
            // as SemiMajorAxis are computed only in datumChanged, which this constructor does not
            // call; assigning Datum or changing a flagged parameter triggers it.
            FDatum = NDK.Units.GisCsBase.CSDatumList().ByEPSG( 6030 ) ;
            FEllipsoid = FDatum.Ellipsoid ;

            FParameters.CentralMeridian = 0 ;
            FParameters.LatitudeOfOrigin = 0 ;
            FParameters.FalseEasting = 0;
            FParameters.FalseNorthing = 0;
            FParameters.StandardParallel_1 = 0 ;
            FParameters.StandardParallel_2 = 0 ;
            FParameters.PseudoStandardParallel_1 = 0 ;
            FParameters.Zone = 0 ;
            // ScaleFactor defaults to 1 while every other parameter, including XScale and YScale,
            // starts at 0.
            FParameters.ScaleFactor = 1.0 ;
            FParameters.LongitudeOfCenter = 0 ;
            FParameters.LatitudeOfCenter = 0 ;
            FParameters.Azimuth = 0 ;
            FParameters.LongitudeOfPoint_1 = 0 ;
            FParameters.LatitudeOfPoint_1 = 0 ;
            FParameters.LongitudeOfPoint_2 = 0 ;
            FParameters.LatitudeOfPoint_2 = 0 ;
            FParameters.XScale = 0 ;
            FParameters.YScale = 0 ;
            FParameters.XYPlaneRotation = 0 ;

            FIsRevertible = true ;
            FIsEllipsoid = true ;
            FIsSpheroid = true ;
            FIsXYZ = false ;
            FIsGrid = false ;

            ScaleAtOrigin = 1.0 ;
            OriginEasting = OriginNorthing = CentralLongitude = OriginLatitude = 0.0 ;
        }

        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        public virtual void Dispose()
        {
            // The flag makes repeat calls do nothing; the owned object is passed by reference and
            // the updated reference is written back to the field.
            if( !Disposed_ )
            {
                object _tmp1_ = this.OwnedObject ;
                GisDefs.FreeObject( ref _tmp1_ ) ;
                this.OwnedObject = _tmp1_;
                Disposed_ =  true;
            }
        }

        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        public DRAROVEL_CSProjAbstract CreateCopy()
        {
            DRAROVEL_CSProjAbstract Result;
            // Builds the new object through reflection with an (int, string) constructor, so every
            // concrete subclass needs a public constructor of that form or CreateInstance throws.
            Type cls = this.GetType() ;
            Result = System.Activator.CreateInstance( cls, this.EPSG, this.WKT ) as DRAROVEL_CSProjAbstract;
            // Parameters are copied directly into the field, bypassing the flag gate, and before
            // the datum, because the Datum setter runs datumChanged, which then copies them into
            // the working fields. Flags such as P_over, the flag set and the validity box come
            // from the new instance's own constructor.
            Result.FParameters = this.FParameters;
            Result.Datum = this.Datum ;
            return Result ;
        }

        /// <summary>
        /// Forward transform hook, in place; this base version leaves the point unchanged.
        /// </summary>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
	    public virtual void Project3D_Ref( ref DRAROVEL_Point3D _coords )
	    {
	    }

        /// <summary>
        /// Inverse transform hook, in place; this base version leaves the point unchanged.
        /// </summary>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
	    public virtual void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
	    {
	    }

        [ MethodImpl( MethodImplOptions.NoInlining ) ]
	    public DRAROVEL_Point Project( [In] DRAROVEL_Point _coords )
	    {
		    DRAROVEL_Point Result;
		    DRAROVEL_Point3D pt;
		    // Lifts the 2D point into a 3D one with Z and M set to 0, and returns only X and Y
		    // from the transformed result.
		    pt.X = _coords.X;
		    pt.Y = _coords.Y;
		    pt.Z = 0;
		    pt.M = 0;
		    this.Project3D_Ref( ref pt );
		    Result.X = pt.X;
		    Result.Y = pt.Y;
		    return Result;
	    }

        [ MethodImpl( MethodImplOptions.NoInlining ) ]
	    public DRAROVEL_Point Unproject( [In] DRAROVEL_Point _coords )
	    {
		    DRAROVEL_Point Result;
            DRAROVEL_Point3D pt;
            // Same lifting as Project, routed through the inverse hook.
            pt.X = _coords.X;
            pt.Y = _coords.Y;
            pt.Z = 0;
            pt.M = 0;
            this.Unproject3D_Ref( ref pt );
            Result.X = pt.X;
            Result.Y = pt.Y;
		    return Result;
	    }

        [ MethodImpl( MethodImplOptions.NoInlining ) ]
	    public DRAROVEL_Point3D Project3D( [In] DRAROVEL_Point3D _coords )
	    {
		    DRAROVEL_Point3D Result;
            // Works on a copy of the struct, so the caller's point is not modified; Z and M pass
            // through to the hook.
            Result = _coords;
		    this.Project3D_Ref( ref Result );
		    return Result;
	    }

        [ MethodImpl( MethodImplOptions.NoInlining ) ]
	    public DRAROVEL_Point3D Unproject3D( [In] DRAROVEL_Point3D _coords )
	    {
		    DRAROVEL_Point3D Result;
            // Same copy-then-transform pattern as Project3D, using the inverse hook.
            Result = _coords;
		    this.Unproject3D_Ref( ref Result );
		    return Result;
	    }

        #region Properties

	    /// <summary>
	    /// Capability flag set by the constructor; this base class offers no setter.
	    /// </summary>
	    [ Browsable(false) ]
	    public bool IsRevertible
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FIsRevertible;
		    }
	    }

	    [ Browsable(false) ]
	    public bool IsEllipsoid
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FIsEllipsoid;
		    }
	    }

	    [ Browsable(false) ]
	    public bool IsSpheroid
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FIsSpheroid;
		    }
	    }

	    [ Browsable(false) ]
	    public bool IsGrid
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FIsGrid;
		    }
	    }

	    [ Browsable(false) ]
	    public bool IsXYZ
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FIsXYZ;
		    }
	    }

	    /// <summary>
	    /// Box set by setValidity, returned as a value.
	    /// </summary>
	    [ Browsable(false) ]
	    public DRAROVEL_Extent ValidityExtent
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FValidityExtent;
		    }
	    }
        [ Browsable(false) ]
	    public DRAROVEL_Point ValidityOrigin
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FValidityOrigin;
		    }
	    }

	    /// <summary>
	    /// Goes through the virtual getDescription, so an override changes what callers see.
	    /// </summary>
	    [ Browsable(false) ]
	    public string Description
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return getDescription();
		    }
	    }
	    /// <summary>
	    /// Reflects only the most recent pre step, post step or helper call, since each pre step
	    /// resets it.
	    /// </summary>
	    [ Browsable(false) ]
	    public int Error
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FError;
		    }
	    }

	    [ Browsable(false) ]
	    public DRAROVEL_CSProjParameterSet ParametersSet
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParametersSet;
		    }
	    }

        /// <summary>
        /// Setting the datum recomputes the ellipsoid-derived values immediately through setDatum.
        /// </summary>
        [ Browsable(false) ]
	    public DRAROVEL_CSDatum Datum
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FDatum;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setDatum(value);
		    }
	    }

        [ Browsable(false) ]
	    public DRAROVEL_CSEllipsoid Ellipsoid
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FEllipsoid;
		    }
	    }

        /// <summary>
        /// Reads the stored parameter, not CentralLongitude, so a new value shows here before the
        /// next refresh applies it to projections; the setter is ignored if the flag is absent.
        /// </summary>
        [ Browsable(false) ]
	    public double CentralMeridian
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.CentralMeridian;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setCentralMeridian(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double LatitudeOfOrigin
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.LatitudeOfOrigin;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setLatitudeOfOrigin(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double FalseEasting
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.FalseEasting;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setFalseEasting(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double FalseNorthing
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.FalseNorthing;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setFalseNorthing(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double StandardParallel_1
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.StandardParallel_1;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setStandardParallel_1(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double StandardParallel_2
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.StandardParallel_2;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setStandardParallel_2(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double PseudoStandardParallel_1
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.PseudoStandardParallel_1;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setPseudoStandardParallel_1(value);
		    }
	    }

	    /// <summary>
	    /// Integer parameter with the same gated setter as the others.
	    /// </summary>
	    [ Browsable(false) ]
	    public int Zone
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.Zone;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setZone(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double ScaleFactor
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.ScaleFactor;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setScaleFactor(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double LongitudeOfCenter
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.LongitudeOfCenter;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setLongitudeOfCenter(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double LatitudeOfCenter
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.LatitudeOfCenter;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setLatitudeOfCenter(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double Azimuth
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.Azimuth;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setAzimuth(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double LongitudeOfPoint_1
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.LongitudeOfPoint_1;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setLongitudeOfPoint_1(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double LatitudeOfPoint_1
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.LatitudeOfPoint_1;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setLatitudeOfPoint_1(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double LongitudeOfPoint_2
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.LongitudeOfPoint_2;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setLongitudeOfPoint_2(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double LatitudeOfPoint_2
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.LatitudeOfPoint_2;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setLatitudeOfPoint_2(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double XScale
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.XScale;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setXScale(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double YScale
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.YScale;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setYScale(value);
		    }
	    }

	    [ Browsable(false) ]
	    public double XYPlaneRotation
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return FParameters.XYPlaneRotation;
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setXYPlaneRotation(value);
		    }
	    }

	    /// <summary>
	    /// The getter returns a fresh struct with NaN for unflagged fields; the setter copies only
	    /// flagged fields and always marks the object dirty.
	    /// </summary>
	    [ Browsable(false) ]
	    public DRAROVEL_CSProjParameters Parameters
		    {
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    get
		    {
			    return getParameters();
		    }
		    [ MethodImpl( MethodImplOptions.NoInlining ) ]
		    set
		    {
			    setParameters(value);
		    }
	    }

        #endregion Properties

        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        static DRAROVEL_CSProjAbstract()
        {
            // Forces the GisCsProjections unit's static constructor to run before this class is
            // used.
            RuntimeHelpers.RunClassConstructor( typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle );
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ProjectionDescriptor : LorlaRel.NDK.DRAROVEL_CSAbstract.AbstractFactory
        {
            /// <summary>
            /// Single descriptor instance, created by the static constructor below.
            /// </summary>
            public static DRAROVEL_CSProjAbstract.ProjectionDescriptor Instance270;

            [ MethodImpl( MethodImplOptions.NoInlining ) ]
            public ProjectionDescriptor() {
                // Records DRAROVEL_CSProjAbstract as the type this factory builds, with the
                // DRAROVEL_CSAbstract factory as its parent.
                FInstanceTypeHandle =  typeof(DRAROVEL_CSProjAbstract).TypeHandle;
                FClassParent = DRAROVEL_CSAbstract.AbstractFactory.Instance;
            }

            [ MethodImpl( MethodImplOptions.NoInlining ) ]
            static ProjectionDescriptor()
            {
                Instance270 = new DRAROVEL_CSProjAbstract.ProjectionDescriptor();
                // Also ensures the outer class's static constructor, and through it the
                // GisCsProjections unit's, has run once the descriptor exists.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjAbstract).TypeHandle);
            }

            [ MethodImpl( MethodImplOptions.NoInlining ) ]
            public override object CreateAbstract(int _epsg, string _wkt)
            {
                // Creates the base class itself, whose projection hooks leave coordinates
                // unchanged.
                return new DRAROVEL_CSProjAbstract(_epsg, _wkt);
            }

        }
    }
}
