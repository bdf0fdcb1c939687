/*
 * Implements a fixed polynomial projection with no adjustable shape parameters. Going forward, the
 * latitude offset from the origin is scaled, passed through a real power series, paired with the
 * longitude as a complex number and fed to a degree-six complex polynomial. Going back, that
 * polynomial is inverted by complex Newton iteration, and a second real series turns the result
 * into latitude. The constructor allocates the three coefficient arrays before it calls
 * datumChanged, which fills them with constants, so the order of those steps matters. Failure to
 * converge is reported through FError.
 */
namespace LorlaRel.NDK;

using System;

using LorlaRel.NDK;

#pragma warning disable 1591

    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjNewZealandMapGrid
       : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// ComplexCoefficients holds the six complex polynomial terms, Q_tphi the nine terms of the
        /// inverse latitude series, and PsiCoefficients the ten terms of the forward latitude
        /// series.
        /// </summary>
        protected internal DRAROVEL_Complex[] ComplexCoefficients;
        protected internal double[] Q_tphi;
        protected internal double[] PsiCoefficients;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged(
        )
        {
            base.datumChanged();
            // The coefficients are rewritten on every datumChanged regardless of the datum, so
            // changing the datum does not alter the mapping itself.
            ComplexCoefficients[0] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex(
                  0.7557853228
                , 0
            );
            ComplexCoefficients[1] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex(
                  0.249204646
                , 0.003371507
            );
            ComplexCoefficients[2] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex(
                  -0.001541739
                , 0.04105856
            );
            ComplexCoefficients[3] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex(
                  -0.10162907
                , 0.01727609
            );
            ComplexCoefficients[4] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex(
                  -0.26623489
                , -0.36249218
            );
            ComplexCoefficients[5] = LorlaRel.NDK.Units.GisCsProjections.MakeComplex(
                  -0.6870983
                , -1.1651967
            );
            Q_tphi[0] = 1.5627014243;
            Q_tphi[1] = 0.5185406398;
            Q_tphi[2] = -0.03333098;
            Q_tphi[3] = -0.1052906;
            Q_tphi[4] = -0.0368594;
            Q_tphi[5] = 0.007317;
            Q_tphi[6] = 0.0122;
            Q_tphi[7] = 0.00394;
            Q_tphi[8] = -0.0013;
            PsiCoefficients[0] = 0.6399175073;
            PsiCoefficients[1] = -0.1358797613;
            PsiCoefficients[2] = 0.063294409;
            PsiCoefficients[3] = -0.02526853;
            PsiCoefficients[4] = 0.0117879;
            PsiCoefficients[5] = -0.0055161;
            PsiCoefficients[6] = 0.0026906;
            PsiCoefficients[7] = -0.001333;
            PsiCoefficients[8] = 0.00067;
            PsiCoefficients[9] = -0.00034;
            // The validity window is centred on the central meridian and the origin latitude.
            setValidity(
               FParameters.CentralMeridian,
               0.17435839227423353,
               FParameters.LatitudeOfOrigin,
               0.17435839227423353
            );
        }
        /*
        ** New Zealand Map Grid
        */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjNewZealandMapGrid(
           [System.Runtime.InteropServices.In] int _epsg,
           [System.Runtime.InteropServices.In] string _wkt
        )
         : base(_epsg, _wkt)
        {
            // The array sizes, 6, 9 and 10, match the highest indices written in datumChanged.
            ComplexCoefficients = new DRAROVEL_Complex[6];
            Q_tphi = new double[9];
            PsiCoefficients = new double[10];

            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = true;
            FIsEllipsoid = true;
            FIsSpheroid = false;
            FDescription = "";

            // Defaults for the false origin, central meridian and origin latitude are set before
            // the first datumChanged call.
            FParameters.FalseEasting = 2510000.0;
            FParameters.FalseNorthing = 6023150.0;
            FParameters.CentralMeridian = 3.01941960595019;
            FParameters.LatitudeOfOrigin = -0.7155849933176751;
            datumChanged();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(
          ref DRAROVEL_Point3D _coords
        )
        {
            DRAROVEL_Complex p = default(DRAROVEL_Complex);

            projectPre(_coords);
            // The latitude offset from the origin is scaled by a fixed factor before the series is
            // evaluated.
            InLatitude = (InLatitude - OriginLatitude) * 2.0626480624709638;

            p.Real = PsiCoefficients[9];

            // Horner evaluation that runs from PsiCoefficients[9] down to [0].
            for (var i = 8; i > -1; --i)
            {
                p.Real = PsiCoefficients[i] + (InLatitude * p.Real);
            }

            // The series total is multiplied by the offset, so the series has no constant term and
            // an offset of 0 maps to 0.
            p.Real *= ( InLatitude );
            p.Imaginary = ( InLongitude );
            p = utZpoly1( p, ComplexCoefficients);
            // The imaginary part becomes X and the real part becomes Y, so north runs along the
            // real axis.
            ProjectedX = p.Imaginary;
            ProjectedY = p.Real;
            projectPost(ref _coords);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(
          ref DRAROVEL_Point3D _coords
        )
        {
            DRAROVEL_Complex fz;
            DRAROVEL_Complex fpoly;
            DRAROVEL_Complex dfz = default(DRAROVEL_Complex);
            DRAROVEL_Complex delta = default(DRAROVEL_Complex);
            double dw;
            int i;

            unprojectPre(_coords);
            // The first guess for the Newton iteration is the target itself, with Y as the real
            // part and X as the imaginary part, matching the forward output.
            fz.Real = ProjectedY;
            fz.Imaginary = ProjectedX;

            // Allows at most 20 Newton steps.
            i = 20;
            do
            {
                i--;
                fpoly = EvaluateComplexPolynomialWithDerivative(fz, ComplexCoefficients, ref dfz);
                fpoly.Real -= ProjectedY;
                fpoly.Imaginary -= ProjectedX;
                // The step is delta = -(f(z) - w)/f'(z), computed as multiplication by the
                // conjugate of f' divided by |f'|^2.
                dw = dfz.Real * dfz.Real + dfz.Imaginary * dfz.Imaginary;
                delta.Real = -(fpoly.Real * dfz.Real + fpoly.Imaginary * dfz.Imaginary) / dw;
                fz.Real += delta.Real;
                delta.Imaginary = -(fpoly.Imaginary * dfz.Real - fpoly.Real * dfz.Imaginary) / dw;
                fz.Imaginary += delta.Imaginary;
            }
            // Iteration stops once |delta.Real| + |delta.Imaginary| is at most 1e-10, or when the
            // counter reaches 0.
            while (!(System.Math.Abs(delta.Real) + System.Math.Abs(delta.Imaginary) <= 1e-10) &&
                   (i > 0));
            // A counter that has reached 0 is treated as non-convergence, even if the last step
            // happened to be small.
            if (i != 0)
            {
                // Longitude is read directly from the imaginary part. Latitude comes from a Horner
                // evaluation of Q_tphi, multiplied by the real part and a fixed factor, then added
                // to the origin latitude.
                InLongitude = fz.Imaginary;
                InLatitude = Q_tphi[8];
                for (i = 7; i > -1; --i)
                    InLatitude = Q_tphi[i] + fz.Real * InLatitude;
                InLatitude = OriginLatitude + fz.Real * InLatitude * 0.484813681109536;
            }
            else
            {
                // FError becomes 100 and unprojectPost still runs before the return.
                FError = 100;
                unprojectPost(ref _coords);
                return;
            }
            unprojectPost(ref _coords);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjNewZealandMapGrid(
        )
        {
            // Forces the static initializer of GisCsProjections to run before this class is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
               typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle
            );
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class NewZealandMapGridFactory
           : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            public static DRAROVEL_CSProjNewZealandMapGrid.NewZealandMapGridFactory Instance316;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public NewZealandMapGridFactory(
            )
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjNewZealandMapGrid).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static NewZealandMapGridFactory(
            )
            {
                // Creates the single descriptor and then forces the outer class's static
                // constructor to run.
                Instance316 = new DRAROVEL_CSProjNewZealandMapGrid.NewZealandMapGridFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                   typeof(DRAROVEL_CSProjNewZealandMapGrid).TypeHandle
                );
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract(
               [System.Runtime.InteropServices.In] int _epsg,
               [System.Runtime.InteropServices.In] string _wkt
            )
            {
                // Each call returns a new projection whose coefficients are already filled in by
                // the constructor's datumChanged call.
                object obj = new DRAROVEL_CSProjNewZealandMapGrid(_epsg, _wkt);
                return obj;
            }
        }
    }


    #pragma warning restore 1591
// end of file
