/*
 * Converts geodetic latitude and longitude in radians to plane coordinates and back with
 * stereographic formulas. It uses the ellipsoidal formulas when EccentricitySquared is nonzero and
 * the spherical ones when it is exactly zero. datumChanged sorts the origin latitude into Q_mode
 * (0 and 1 polar, split by sign, 2 equatorial, 3 oblique) and caches ScaleCoefficient plus the
 * sine and cosine of the origin's conformal latitude in Q_sinX1 and Q_cosX1. Project3D_Ref and
 * Unproject3D_Ref read only these cached values, so datumChanged must run after any parameter
 * change and before the next conversion. Both conversions work on inherited InLatitude,
 * InLongitude, ProjectedX and ProjectedY between a pre and a post hook, and they signal failure by
 * setting FError to 100. A nested factory creates instances from an EPSG code or WKT text.
 */
using System;

namespace LorlaRel.NDK
{
    /// <summary>
    ///  Stereographic map projection.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjStereographic : LorlaRel.NDK.DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Stereographic map projection.
        /// </summary>
        protected internal double Q_phits ;
        
        /// <summary>
        /// Stereographic map projection.
        /// </summary>
        protected internal double Q_sinX1 ;
        
        /// <summary>
        /// Stereographic map projection.
        /// </summary>
        protected internal double Q_cosX1 ;
        
        /// <summary>
        /// Stereographic map projection.
        /// </summary>
        protected internal double ScaleCoefficient ;
        
        /// <summary>
        /// Stereographic map projection.
        /// </summary>
        protected internal int Q_mode ;

        #region Overrides
      /// <summary>
      /// Stereographic map projection.
      /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double ComputeIsometricFactor(
           double a,
           double b,
           double c
        )
        {
            // Returns tan((pi/2 + a)/2) * ((1 - b*c)/(1 + b*c))^(c/2). Callers pass a latitude,
            // its sine and Eccentricity, then turn the result into a conformal latitude with
            // 2*atan(result) - pi/2. Example: a = 0 and b = 0 give tan(pi/4) * 1 = 1, and
            // 2*atan(1) - pi/2 = 0, so the equator stays at zero. With c = 0 the power term is 1
            // and the result reduces to the spherical tan(pi/4 + a/2).
            double result ;
            
            // b is a by-value copy, so scaling it by the eccentricity here leaves the caller's
            // sine unchanged.
            b *= c;
            result = Math.Tan(0.5 * (1.5707963267948966 + a)) * Math.Pow((1.0 - b) / (1.0 + b), 0.5 * c);
            return result;
        }
        
        /// <summary>
        /// Recomputes Q_mode, ScaleCoefficient, Q_sinX1, Q_cosX1 and the validity bounds from
        /// FParameters and inherited origin and eccentricity values. Both conversion methods depend
        /// on these cached results, which is why the constructor calls this last.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged(
        )
        {
            // _plus and _minus values build the denominator for a standard parallel at the pole,
            // while _halfAngle and _tanHalf serve the spherical polar case.
            double _temp ;
            double _chi ;
            double _plusBase ;
            double _plusExp ;
            double _plusPow ;
            double _minusBase ;
            double _minusExp ;
            double _minusPow ;
            double _halfAngle ;
            double _tanHalf ;
                    
            // The base recalculation runs first; everything below reads inherited values such as
            // OriginLatitude and Eccentricity alongside FParameters.
            base.datumChanged();

            // ScaleAtOrigin comes from the scale factor parameter, and most ScaleCoefficient
            // branches below multiply by it. The non-polar standard parallel cases of the polar
            // modes don't use it.
            ScaleAtOrigin = FParameters.ScaleFactor;
            
            // Q_phits holds the first standard parallel, and only the polar modes read it.
            Q_phits = FParameters.StandardParallel_1;

            // Mode choice from |OriginLatitude|: within 1e-10 of pi/2 is polar (1 when the
            // latitude is negative, else 0); otherwise above 1e-10 is oblique mode 3; at or below
            // 1e-10 is equatorial mode 2. Example: 0.5 gives 3, -pi/2 gives 1, 1e-12 gives 2.
            _temp = Math.Abs(OriginLatitude);

            if(Math.Abs(_temp - 1.5707963267948966) < 1.0E-10 )
            {
                if(OriginLatitude < 0)
                {
                    Q_mode = 1;
                }
                else
                {
                    Q_mode = 0;
                }
            }
            else if(_temp > 1.0E-10 )
            {
                Q_mode = 3;
            }
            else
            {
                Q_mode = 2;
            }

            // The absolute value makes a southern standard parallel behave like its northern
            // mirror in the scale formulas below.
            Q_phits = Math.Abs(Q_phits);

            // Project3D_Ref and Unproject3D_Ref branch on the same EccentricitySquared test. The
            // cached values therefore match the branch they take as long as the eccentricity is
            // unchanged.
            if(EccentricitySquared != 0 )
            {
                switch(Q_mode)
                {
                    case 0:
                    case 1:
                        // With the standard parallel at the pole, ScaleCoefficient = 2 * k0 /
                        // sqrt((1+e)^(1+e) * (1-e)^(1-e)). Example: for e = 0.08 the product is
                        // about 1.0064 and its root about 1.0032, so the coefficient comes out
                        // near 1.9936 * k0.
                        if(Math.Abs(Q_phits - 1.5707963267948966) < 1.0E-10 )
                        {
                            _plusBase = 1.0 + Eccentricity;
                            _plusExp = 1.0 + Eccentricity;
                            _plusPow = Math.Pow(_plusBase,_plusExp);
                            _minusBase = 1.0 - Eccentricity;
                            _minusExp = 1.0 - Eccentricity;
                            _minusPow = Math.Pow(_minusBase,_minusExp);
                            ScaleCoefficient = 2.0 * ScaleAtOrigin / Borland.Delphi.Units.System.Sqrt(_plusPow * _minusPow);
                        }
                        else
                        {
                            // Otherwise the coefficient is cos(phits) divided by the
                            // ComputeTsFactor value for that parallel, then divided by sqrt(1 -
                            // e^2 sin^2 phits). _temp holds sin(phits) until it is scaled by e for
                            // that second step.
                            _temp = Borland.Delphi.Units.System.Sin(Q_phits);
                            ScaleCoefficient = Borland.Delphi.Units.System.Cos(Q_phits) / ComputeTsFactor(Q_phits,_temp,Eccentricity);
                            _temp *= Eccentricity;
                            ScaleCoefficient /= Borland.Delphi.Units.System.Sqrt(1.0 -  _temp * _temp);
                        }
                        break;
                    case 2:
                    case 3:
                        // _chi is the conformal latitude of the origin, produced from
                        // ComputeIsometricFactor by the 2*atan(...) - pi/2 step.
                        _temp = Borland.Delphi.Units.System.Sin(OriginLatitude);
                        _chi = 2.0 * Borland.Delphi.Units.System.ArcTan(ComputeIsometricFactor(OriginLatitude,_temp,Eccentricity)) - 1.5707963267948966;
                        // _temp becomes e * sin(phi0), the term squared in the scale denominator
                        // that follows.
                        _temp *= Eccentricity;
                        // Scale term is 2 * k0 * cos(phi0) / sqrt(1 - e^2 sin^2 phi0). For an
                        // equatorial origin, phi0 = 0, this gives exactly 2 * k0.
                        ScaleCoefficient = 2.0 * ScaleAtOrigin * Borland.Delphi.Units.System.Cos(OriginLatitude) / Borland.Delphi.Units.System.Sqrt(1.0 - _temp * _temp);
                        // The forward and inverse oblique and equatorial formulas read these
                        // cached values. For an equatorial origin _chi is 0, giving Q_sinX1 = 0
                        // and Q_cosX1 = 1.
                        Q_sinX1 = Borland.Delphi.Units.System.Sin(_chi);
                        Q_cosX1 = Borland.Delphi.Units.System.Cos(_chi);
                        break;
                    default:
                        // do nothing
                        break;
                }
            }
            else
            {
                switch(Q_mode)
                {
                    case 0:
                    case 1:
                        // For a polar sphere whose standard parallel is off the pole, the
                        // coefficient is cos(phits) / tan(pi/4 - phits/2). For phits = 0 that is 1
                        // / 1 = 1. A parallel at the pole gives 2 * k0 instead.
                        if(Math.Abs(Q_phits - 1.5707963267948966) >= 1.0E-10 )
                        {
                            _halfAngle = 0.7853981633974483 - 0.5 * Q_phits;
                            _tanHalf = Math.Tan(_halfAngle);
                            ScaleCoefficient = Borland.Delphi.Units.System.Cos(Q_phits) / _tanHalf;
                        }
                        else
                        {
                            ScaleCoefficient = 2.0 * ScaleAtOrigin;
                        }
                        break;
                    case 2:
                    case 3:
                        // On a sphere the conformal and geodetic latitudes coincide, so the
                        // oblique case caches the plain sine and cosine of the origin latitude.
                        // Mode 2 leaves Q_sinX1 and Q_cosX1 untouched, and the spherical
                        // equatorial formulas don't read them.
                        if(Q_mode == 3 )
                        {
                            Q_sinX1 = Borland.Delphi.Units.System.Sin(OriginLatitude);
                            Q_cosX1 = Borland.Delphi.Units.System.Cos(OriginLatitude);
                        }
                        ScaleCoefficient = 2.0 * ScaleAtOrigin;
                        break;
                    default:
                        // do nothing
                        break;
                }
            }
            

            // Each mode passes its own fixed bounds to setValidity. The two polar modes share
            // longitude bounds and pass their latitude pair negated and swapped. Modes 2 and 3
            // pass identical arguments that include FParameters.LatitudeOfOrigin. Any other mode
            // sets no bounds.
            switch(Q_mode)
            {
                case 0:
                    setValidity(FParameters.CentralMeridian,3.1414181206645937,-3.1414181206645937,3.1414181206645937,0,3.1414181206645937,-1.0470230182713982,1.5706217938696971);
                    break;
                case 1:
                    setValidity(FParameters.CentralMeridian,3.1414181206645937,-3.1414181206645937,3.1414181206645937,0,3.1414181206645937,-1.5706217938696971,1.0470230182713982);
                    break;
                case 2:
                    setValidity(FParameters.CentralMeridian,2.7923522702657277,-3.1414181206645937,3.1414181206645937,FParameters.LatitudeOfOrigin,1.5706217938696971,-1.5706217938696971,1.5706217938696971);
                    break;
                case 3:
                    setValidity(FParameters.CentralMeridian,2.7923522702657277,-3.1414181206645937,3.1414181206645937,FParameters.LatitudeOfOrigin,1.5706217938696971,-1.5706217938696971,1.5706217938696971);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Project geodetic coordinates (in radians) into
        /// projection coordinates (in meters).
        /// </summary>
        /// <param name="_coords">geodetic coordinates</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(
            ref DRAROVEL_Point3D _coords
        )
        {
            // projectPre starts the conversion from _coords and projectPost finishes it. Every
            // exit, including both error returns, passes through projectPost. In between the code
            // reads InLatitude and InLongitude and writes ProjectedX and ProjectedY.
            projectPre(_coords);
            {
                double _cos ;
                double _sin ;
                double _sinphi ;
                double _cosphi ;
                double _sinx1 ;
                double _cosx1 ;
                double _temp;

                // The ellipsoidal polar modes use ComputeTsFactor on the geodetic latitude. The
                // equatorial and oblique modes first convert the latitude to a conformal one,
                // whose sine and cosine then replace the geodetic values.
                if(EccentricitySquared != 0 )
                {
                    _cos = Borland.Delphi.Units.System.Cos(InLongitude);
                    _sin = Borland.Delphi.Units.System.Sin(InLongitude);
                    _sinphi = Borland.Delphi.Units.System.Sin(InLatitude);
                    if(Q_mode == 3 ||  Q_mode == 2 )
                    {
                        _temp = 2.0*  Borland.Delphi.Units.System.ArcTan(ComputeIsometricFactor(InLatitude,_sinphi,Eccentricity)) - 1.5707963267948966;
                        _sinx1 = Borland.Delphi.Units.System.Sin(_temp);
                        _cosx1 = Borland.Delphi.Units.System.Cos(_temp);
                    }
                    else
                    {
                        // The polar modes never read _sinx1 and _cosx1, so zeroing them here only
                        // gives the variables a value.
                        _sinx1 = 0;
                        _cosx1 = 0;
                    }

                    switch(Q_mode)
                    {
                    case 0:
                    case 1 :
                        // Mode 1 negates the latitude, sin phi and cos lambda, so the same
                        // ComputeTsFactor formula serves the southern pole.
                        if(Q_mode == 1 )
                        {
                            InLatitude = -InLatitude;
                            _cos = -_cos;
                            _sinphi = -_sinphi;
                        }
                        // rho = ScaleCoefficient * ComputeTsFactor(...). X temporarily holds rho
                        // and Y = -rho * cos lambda; X becomes rho * sin lambda at the shared
                        // multiply after the switch.
                        ProjectedX = ScaleCoefficient * ComputeTsFactor(InLatitude,_sinphi,Eccentricity);
                        ProjectedY = -ProjectedX * _cos;
                        break;
                    case 2 :
                        // Equatorial: A = k / (1 + cos chi cos lambda), Y = A sin chi, and X = A
                        // cos chi before the sin lambda multiply. Example: chi = 0 and lambda = 0
                        // give A = k/2 and both coordinates 0, so the origin maps to (0, 0).
                        _temp = ScaleCoefficient / (1.0 + _cosx1 * _cos);
                        ProjectedY = _temp * _sinx1;
                        ProjectedX = _temp * _cosx1;
                        break;
                    case 3 :
                        // Oblique: A = k / (cos chi1 * (1 + sin chi1 sin chi + cos chi1 cos chi
                        // cos lambda)), with chi1 taken from Q_sinX1 and Q_cosX1. Then Y = A (cos
                        // chi1 sin chi - sin chi1 cos chi cos lambda) and X = A cos chi before the
                        // sin lambda multiply.
                        _temp = ScaleCoefficient / (Q_cosX1 * (1.0 + Q_sinX1 * _sinx1 + Q_cosX1 * _cosx1 * _cos));
                        ProjectedY = _temp * (Q_cosX1 * _sinx1 - Q_sinX1 * _cosx1 * _cos);
                        ProjectedX = _temp * _cosx1;
                        break;
                    default:
                        break;
                    }
                    // This sin lambda factor applies to every ellipsoidal case, which is why the
                    // cases above leave it out of X.
                    ProjectedX *= _sin;
                }
                else
                {
                    _sinphi = Borland.Delphi.Units.System.Sin(InLatitude);
                    _cosphi = Borland.Delphi.Units.System.Cos(InLatitude);
                    _cos = Borland.Delphi.Units.System.Cos(InLongitude);
                    _sin = Borland.Delphi.Units.System.Sin(InLongitude);
                    switch(Q_mode)
                    {
                    case 0:
                    case 1:
                        // Spherical mode 0 negates the latitude and cos lambda so that tan(pi/4 +
                        // phi/2) vanishes at the north pole. Example: phi = pi/2 becomes -pi/2,
                        // tan(0) = 0, and the pole lands at the plane origin.
                        if(Q_mode == 0 )
                        {
                            _cos = -_cos;
                            InLatitude = -InLatitude;
                        }
                        _temp = 0.7853981633974483 + 0.5 * InLatitude;
                        // _cosphi is reused to hold the tangent because the polar formula never
                        // needs cos phi.
                        _cosphi = Math.Tan(_temp);
                        ProjectedY = ScaleCoefficient *  _cosphi;
                        // With rho = ScaleCoefficient * tan(pi/4 + phi/2), X = rho * sin lambda
                        // and Y = rho * cos lambda, using the sign-adjusted cosine.
                        ProjectedX = _sin * ProjectedY;
                        ProjectedY *= _cos;
                        break;
                    case 2:
                        // The equatorial denominator 1 + cos phi cos lambda reaches zero at the
                        // point opposite the origin, for example phi = 0 and lambda = pi. At or
                        // below 1e-10, FError becomes 100 and the method leaves through
                        // projectPost.
                        ProjectedY = 1.0 + _cosphi * _cos;
                        if(ProjectedY <= 1.0E-10 )
                        {
                            FError = 100;
                            projectPost(ref _coords) ;
                            return;
                        }
                        // ProjectedY holds the denominator, then the factor k / denominator, and
                        // is finally multiplied by sin phi. X is that factor times cos phi times
                        // sin lambda.
                        ProjectedY = ScaleCoefficient / ProjectedY;
                        ProjectedX = ProjectedY * _cosphi * _sin;
                        ProjectedY *= _sinphi;
                        break;
                    case 3:
                        // The oblique denominator 1 + sin phi0 sin phi + cos phi0 cos phi cos
                        // lambda is zero at the antipode of the origin, and that case fails the
                        // same way as the equatorial one.
                        ProjectedY = 1.0 + Q_sinX1 * _sinphi + Q_cosX1 * _cosphi * _cos;
                        if(ProjectedY <= 1.0E-10 )
                        {
                            FError = 100;
                            projectPost(ref _coords); 
                            return;
                        }
                        ProjectedY = ScaleCoefficient / ProjectedY;
                        ProjectedX = ProjectedY * _cosphi * _sin;
                        // Y = factor * (cos phi0 sin phi - sin phi0 cos phi cos lambda), with phi0
                        // taken from Q_sinX1 and Q_cosX1.
                        ProjectedY *= Q_cosX1 * _sinphi - Q_sinX1 * _cosphi * _cos;
                        break;
                    default:
                        break;
                    }
                }
            }
            projectPost(ref _coords); 
        }

        /// <summary>
        ///  Convert projection plane coordinates (in meters) into
        ///  geodetic coordinates (in radians).
        /// </summary>
        /// <param name="_coords">geodetic coordinates</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(
            ref DRAROVEL_Point3D _coords
        )
        {
            // unprojectPre and unprojectPost bracket the inverse, and every early return still
            // calls unprojectPost. In between the code reads ProjectedX and ProjectedY and writes
            // InLatitude and InLongitude.
            unprojectPre(_coords);
            {
                int _iphi ;
                double _tp;
                double _phi_l;
                double _phi_l2;
                double _c ;
                double _cos;
                double _sin;
                double _rh;
                double _ce;
                double _px;
                double _py;
                double _lam;
                double _num2;
                double _lam2;
                double _num3;
                double _lam3;
                double _px0;
                double _py0;
                double _lam0; 

                if(EccentricitySquared != 0 )
                {
                    // In the ellipsoidal inverse, each case sets a starting latitude _phi_l, a
                    // multiplier _tp, an exponent _c and an offset _phi_l2. The shared loop below
                    // then refines the starting latitude.
                    _rh = Borland.Vcl.Units.Math.Hypot(ProjectedX,ProjectedY);
                    switch(Q_mode)
                    {
                        case 0:
                            // Mode 0 negates Y before the final longitude atan2. Mode 1 leaves Y
                            // alone and negates the latitude after the loop instead.
                            ProjectedY = -ProjectedY;
                            // For the polar modes, _tp = -rho / k, the loop offset is -pi/2, the
                            // exponent is -e/2 and the starting latitude is pi/2 - 2 atan(_tp).
                            _tp = -_rh / ScaleCoefficient;
                            _phi_l = 1.5707963267948966 - 2.0 * Math.Atan(_tp);
                            _phi_l2 = - 1.5707963267948966;
                            _c = -0.5 * Eccentricity;
                            break;
                        case 1:
                            _tp = -_rh / ScaleCoefficient;
                            _phi_l = 1.5707963267948966 - 2.0 * Math.Atan(_tp);
                            _phi_l2 = - 1.5707963267948966;
                            _c = -0.5 * Eccentricity;
                            break;
                        case 2:
                        case 3:
                            // _c is first the angle atan2(rho cos chi1, k). Twice that angle is
                            // the one whose sine and cosine drive the equatorial and oblique steps
                            // below.
                            _tp = _rh * Q_cosX1;
                            _ce = ScaleCoefficient;
                            _c = Math.Atan2(_tp,_ce);
                            _tp = 2.0 *  _c;
                            _cos = Borland.Delphi.Units.System.Cos(_tp);
                            _sin = Borland.Delphi.Units.System.Sin(_tp);
                            if(_rh == 0 )
                            {
                                // At rho = 0 the Y / rho term is dropped to avoid a division by
                                // zero, leaving asin(cos * sin chi1) as the conformal starting
                                // latitude.
                                _phi_l = Borland.Vcl.Units.Math.ArcSin(_cos * Q_sinX1);
                            }
                            else
                            {
                                _phi_l = Borland.Vcl.Units.Math.ArcSin(_cos * Q_sinX1 + ProjectedY * _sin * Q_cosX1 / _rh);
                            }
                            // _tp = tan(pi/4 + chi/2). With offset pi/2 and exponent e/2, the loop
                            // turns this conformal latitude back into a geodetic one.
                            _tp = Math.Tan(0.5 * (1.5707963267948966 + _phi_l));
                            // X and Y are rewritten into the two arguments of the longitude atan2
                            // taken after the loop.
                            ProjectedX *= _sin;
                            ProjectedY = _rh * Q_cosX1 * _cos - ProjectedY * Q_sinX1 * _sin;
                            _phi_l2 = 1.5707963267948966;
                            _c = 0.5 * Eccentricity;
                            break;
                        default:
                            // there is nothing to do in this case
                            _tp = 0;    
                            _phi_l = 0;
                            _phi_l2 = 0;
                            _c = 0;     
                            break;
                    }
                    // The loop runs at most eight passes. Each pass recomputes latitude = 2
                    // atan(_tp * ((1 + e sin phi)/(1 - e sin phi))^_c) - _phi_l2 from the previous
                    // estimate and stops once two estimates differ by less than 1e-10.
                    _iphi = 8;
                    do
                    {
                        _iphi--;
                        _sin = Eccentricity * Borland.Delphi.Units.System.Sin(_phi_l);
                        InLatitude = 2.0 * Borland.Delphi.Units.System.ArcTan(_tp * Math.Pow((1.0 + _sin)/(1.0 - _sin),_c)) - _phi_l2;
                        if(Math.Abs(_phi_l - InLatitude) < 1.0E-10 )
                            break;
                        _phi_l = InLatitude;
                    }
                    while(_iphi > 0);
                    // The counter is above zero only if the break came within the first seven
                    // passes. Otherwise FError is set to 100 and InLatitude keeps the last
                    // estimate.
                    if(_iphi <= 0 )
                    {
                        FError = 100;
                        unprojectPost(ref _coords) ; 
                        return;
                    }
                    if(Q_mode == 1 )
                    {
                        InLatitude = -InLatitude;
                    }
                    // At the exact plane origin the longitude is set to 0 instead of calling atan2
                    // with two zeros.
                    if(ProjectedX == 0 && ProjectedY == 0 )
                    {
                        InLongitude = 0;
                    }
                    else
                    {
                        _px = ProjectedX; _py = ProjectedY;
                        // atan2(X, Y) measures the longitude from the +Y axis, because the forward
                        // formulas put sin lambda on X and the sign-adjusted cos lambda on Y.
                        _lam = Math.Atan2(_px,_py);
                        InLongitude = _lam;
                    }
                }
                else /* spherical */
                {
                    _rh = Borland.Vcl.Units.Math.Hypot(ProjectedX,ProjectedY);
                    // Any finite radius is accepted. Example: rh = ScaleCoefficient gives
                    // c = 2*atan(1) = pi/2; larger radii give larger angular distances.
                    if(double.IsNaN(_rh / ScaleCoefficient) )
                    {
                        FError = 100;
                        unprojectPost(ref _coords) ;
                        return;
                    }
                    // _c is the angular distance from the centre. Example: rho = 0 gives c = 0,
                    // sin 0 and cos 1.
                    _c = 2.0 *  Borland.Delphi.Units.System.ArcTan( _rh / ScaleCoefficient);
                    _sin = Borland.Delphi.Units.System.Sin(_c);
                    _cos = Borland.Delphi.Units.System.Cos(_c);
                    // Starting at zero means any case that skips its atan2 leaves the longitude at
                    // 0.
                    InLongitude = 0;
                    switch(Q_mode)
                    {
                        case 2:
                            // A radius this small would divide by almost zero, so the equatorial
                            // centre returns latitude 0.
                            if(Math.Abs(_rh) <= 1.0E-10 )
                            {
                                InLatitude = 0;
                            }
                            else
                            {
                                InLatitude = Borland.Vcl.Units.Math.ArcSin(ProjectedY * _sin / _rh );
                            }
                            // Skipped when cos c and X are both zero, where both atan2 arguments
                            // would be 0.
                            if(_cos != 0 || ProjectedX != 0 )
                            {
                                _num2 = ProjectedX * _sin;
                                _lam2 = Math.Atan2(_num2,_cos * _rh);
                                InLongitude = _lam2;
                            }
                            break;
                        case 3:
                            if(Math.Abs(_rh) <= 1.0E-10 )
                            {
                                // At the centre the oblique inverse returns the origin latitude
                                // directly.
                                InLatitude = OriginLatitude;
                            }
                            else
                            {
                                InLatitude = Borland.Vcl.Units.Math.ArcSin(_cos * Q_sinX1 + ProjectedY * _sin * Q_cosX1 / _rh);
                            }
                            // _c is reused for cos c - sin phi0 sin phi, the second atan2 argument
                            // after scaling by rho.
                            _c = _cos - Q_sinX1 * Borland.Delphi.Units.System.Sin(InLatitude);
                            if(_c != 0 || ProjectedX != 0 )
                            {
                                _num3 = ProjectedX * _sin * Q_cosX1;
                                _lam3 = Math.Atan2(_num3,_c * _rh);
                                InLongitude = _lam3;
                            }
                            break;
                        case 0:
                        case 1:
                            if(Q_mode == 0 )
                            {
                                // Negating Y undoes the negated cos lambda that the spherical
                                // forward mode 0 puts on Y.
                                ProjectedY = -ProjectedY;
                            }
                            if(Math.Abs(_rh) <= 1.0E-10 )
                            {
                                InLatitude = OriginLatitude;
                            }
                            else if(Q_mode == 1 )
                            {
                                // Mode 1 uses asin(-cos c) and mode 0 uses asin(cos c). Where c =
                                // pi/2, both give latitude 0.
                                InLatitude = Borland.Vcl.Units.Math.ArcSin(-_cos);
                            }
                            else
                            {
                                InLatitude = Borland.Vcl.Units.Math.ArcSin(_cos);
                            }
                            if(ProjectedX == 0 && ProjectedY == 0 )
                            {
                                InLongitude = 0;
                            }
                            else
                            {
                                // The longitude comes from atan2 on the sign-adjusted X and Y,
                                // matching the forward polar X = rho sin lambda.
                                _px0 = ProjectedX;
                                _py0 = ProjectedY;
                                _lam0 = Math.Atan2(_px0,_py0);
                                InLongitude = _lam0;
                            }
                            break;
                        default:
                            break ;
                    }
                }

                // This is the common exit for both the ellipsoidal and spherical branches.
                unprojectPost(ref _coords) ;
            }
        }
        #endregion Overrides

        /// <summary>
        /// Create a projection class instance.
        /// </summary>
        /// <param name="_epsg">
        /// EPSG code; if set to zero, a Local Coordinate System will be
        /// created
        /// </param>
        /// <param name="_wkt">
        /// OpenGIS WKT; will be used only if _epsg set to zero
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjStereographic(
           [System.Runtime.InteropServices.In]int _epsg, 
           [System.Runtime.InteropServices.In]string _wkt
        )
            : base(_epsg,_wkt)
        {

            
                // The constructor declares an azimuthal projection with central meridian, origin
                // latitude, false easting, false northing and scale factor parameters. It also
                // marks the projection invertible and usable on both ellipsoid and sphere.
                FSubtype = LorlaRel.NDK.DRAROVEL_CSProjType.gisProjectionTypeAzimuthal;
                FParametersSet = LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppCentralMeridian|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseEasting|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseNorthing|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppScaleFactor;

                FIsRevertible = true;
                FIsEllipsoid = true;
                FIsSpheroid = true;

                FDescription = "";
                // datumChanged runs last so Q_mode, ScaleCoefficient and the validity bounds exist
                // before the first conversion.
                datumChanged();
        
        }

    #region DRAROVEL_CSProjStereographicFactory

        /// <summary>
        /// Stereographic map projection.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class StereographicFactory : LorlaRel.NDK.DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// Stereographic map projection.
            /// </summary>
            public static LorlaRel.NDK.DRAROVEL_CSProjStereographic.StereographicFactory Instance325;

            /// <summary>
            /// Creates the shared Instance325 descriptor, then forces the projection class's static
            /// constructor to run, which in turn runs the one for GisCsProjections.
            /// </summary>
            static StereographicFactory()
            {
                Instance325 = new LorlaRel.NDK.DRAROVEL_CSProjStereographic.StereographicFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjStereographic).TypeHandle);
            }
            /// <summary>
            /// Create a Object class instance.
            /// </summary> 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public StereographicFactory()
            {
                // The descriptor records the projection type it produces and links to Instance270
                // as its parent.
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjStereographic).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            
            /// <summary>
            /// Each call builds a new projection, passing the EPSG code and WKT text unchanged to
            /// the constructor.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract(
                   [System.Runtime.InteropServices.In]int _epsg,
                   [System.Runtime.InteropServices.In]string _wkt
                )
            {
                object result ;
                    
                    result = new DRAROVEL_CSProjStereographic(_epsg,_wkt);

                return result;
            }
        }
        #endregion DRAROVEL_CSProjStereographicFactory

        /// <summary>
        /// Forces the GisCsProjections type's static constructor to run before this class is first
        /// used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjStereographic()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
    }
}
