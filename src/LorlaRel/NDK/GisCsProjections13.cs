namespace LorlaRel.NDK
{

    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    /// <summary>
    ///  Kavraisky_V projection.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjKavraisky_V : DRAROVEL_CSProjAbstract
    {

        /// <summary>
        /// Field paremeter C_x.
        /// </summary>
        protected internal double CoefficientX;
        /// <summary>
        /// Field paremeter C_y.
        /// </summary>
        protected internal double CoefficientY;
        /// <summary>
        /// Field paremeter C_p.
        /// </summary>
        protected internal double CoefficientP;
        /// <summary>
        /// Field tan_mode.
        /// </summary>
        protected internal int Q_tan_mode;

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            base.datumChanged();
            setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
        }

        /// <inheritdoc/>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public DRAROVEL_CSProjKavraisky_V(
           [In]int _epsg,
           [In]String _wkt
       )
          : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = ""; 
            CoefficientX = 0.899998670990378;
            CoefficientY = 1.50488;
            CoefficientP = 0.7383397691949881;
            Q_tan_mode = 0;
            datumChanged();
        }

        /// <inheritdoc/>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            ProjectedX = CoefficientX * InLongitude * Borland.Delphi.Units.System.Cos(InLatitude);
            ProjectedY = CoefficientY;

            InLatitude *= CoefficientP;

            var c = Borland.Delphi.Units.System.Cos(InLatitude);
            if (Q_tan_mode > 0)
            {
                ProjectedX *= c * c;
                var t = InLatitude;
                var tn = Math.Tan(t);
                ProjectedY *= tn;
            }
            else
            {
                ProjectedX /= c;
                ProjectedY *= Borland.Delphi.Units.System.Sin(InLatitude);
            }

            projectPost(ref _coords);
        }

        /// <inheritdoc/>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            unprojectPre(_coords);

            ProjectedY /= CoefficientY;

            if (Q_tan_mode > 0)
                InLatitude = Borland.Delphi.Units.System.ArcTan(ProjectedY);
            else
                InLatitude = utAasin(ProjectedY);

            var c = Borland.Delphi.Units.System.Cos(InLatitude);
            InLatitude /= CoefficientP;

            InLongitude = ProjectedX / (CoefficientX * Borland.Delphi.Units.System.Cos(InLatitude));
            if (Q_tan_mode > 0)
                InLongitude /= c * c;
            else
                InLongitude *= c;

            unprojectPost(ref _coords);
        }

        /// <inheritdoc/>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class KavraiskyVProjectionFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// Hiden constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KavraiskyVProjectionFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjKavraisky_V).TypeHandle;
                FClassParent = Instance270;
            }
            public static DRAROVEL_CSProjKavraisky_V.KavraiskyVProjectionFactory Instance285 = new DRAROVEL_CSProjKavraisky_V.KavraiskyVProjectionFactory();

            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Object CreateAbstract(
               [In] int _epsg,
               [In] String _wkt
            )
            {
                return new DRAROVEL_CSProjKavraisky_V(_epsg, _wkt);
            }
        }
    }

    /// <summary>
    ///  Quartic_Authalic projection.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjQuarticAuthalic : DRAROVEL_CSProjKavraisky_V
    {

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            base.datumChanged();
            setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
        }

        /// <inheritdoc/>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public DRAROVEL_CSProjQuarticAuthalic(
           [In]int _epsg,
           [In]String _wkt
       )
          : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = ""; 
            CoefficientX = 1;
            CoefficientY = 2;
            CoefficientP = 0.5;
            Q_tan_mode = 0;
            datumChanged();
        }

        /// <inheritdoc/>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class QuarticAuthalicProjectionFactory : DRAROVEL_CSProjKavraisky_V.KavraiskyVProjectionFactory
        {
            /// <summary>
            /// Hiden constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuarticAuthalicProjectionFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjQuarticAuthalic).TypeHandle;
                FClassParent = Instance285;
            }
            public static DRAROVEL_CSProjQuarticAuthalic.QuarticAuthalicProjectionFactory Instance336 = new DRAROVEL_CSProjQuarticAuthalic.QuarticAuthalicProjectionFactory();

            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Object CreateAbstract(
               [In] int _epsg,
               [In] String _wkt
            )
            {
                return new DRAROVEL_CSProjQuarticAuthalic(_epsg, _wkt);
            }
        }
    }

    /// <summary>
    ///  Flat_Polar_Sine_1 projection.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjFlatPolarSine1 : DRAROVEL_CSProjKavraisky_V
    {

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            base.datumChanged();
            setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
        }

        /// <inheritdoc/>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public DRAROVEL_CSProjFlatPolarSine1(
           [In]int _epsg,
           [In]String _wkt
       )
          : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = Strings.ResourceStrings.ResolveString( 54836 ); 
            CoefficientX = 0.9169370277078086;
            CoefficientY = 1.48875;
            CoefficientP = 0.732552432440352;
            Q_tan_mode = 0;
            datumChanged();
        }

        /// <inheritdoc/>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class FlatPolarSine1ProjectionFactory : DRAROVEL_CSProjKavraisky_V.KavraiskyVProjectionFactory
        {
            /// <summary>
            /// Hiden constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FlatPolarSine1ProjectionFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjFlatPolarSine1).TypeHandle;
                FClassParent = Instance285;
            }
            public static DRAROVEL_CSProjFlatPolarSine1.FlatPolarSine1ProjectionFactory Instance286 = new DRAROVEL_CSProjFlatPolarSine1.FlatPolarSine1ProjectionFactory();

            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Object CreateAbstract(
               [In] int _epsg,
               [In] String _wkt
            )
            {
                return new DRAROVEL_CSProjFlatPolarSine1(_epsg, _wkt);
            }
        }
    }

    /// <summary>
    ///  Foucaut_Pseudocylindrical projection.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjFoucautPseudocylindrical : DRAROVEL_CSProjKavraisky_V
    {

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            base.datumChanged();
            setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
        }

        /// <inheritdoc/>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public DRAROVEL_CSProjFoucautPseudocylindrical(
           [In]int _epsg,
           [In]String _wkt
       )
          : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = Strings.ResourceStrings.ResolveString( 54872 ); 
            CoefficientX = 1;
            CoefficientY = 2;
            CoefficientP = 0.5;
            Q_tan_mode = 1;
            datumChanged();
        }

        /// <inheritdoc/>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class FoucautPseudocylindricalProjectionFactory : DRAROVEL_CSProjKavraisky_V.KavraiskyVProjectionFactory
        {
            /// <summary>
            /// Hiden constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FoucautPseudocylindricalProjectionFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjFoucautPseudocylindrical).TypeHandle;
                FClassParent = Instance285;
            }
            public static DRAROVEL_CSProjFoucautPseudocylindrical.FoucautPseudocylindricalProjectionFactory Instance288 = new DRAROVEL_CSProjFoucautPseudocylindrical.FoucautPseudocylindricalProjectionFactory();

            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Object CreateAbstract(
               [In] int _epsg,
               [In] String _wkt
            )
            {
                return new DRAROVEL_CSProjFoucautPseudocylindrical(_epsg, _wkt);
            }
        }
    }

    /// <summary>
    ///  Transverse_Central_Cylindrical projection.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjTransverseCentralCylindrical : DRAROVEL_CSProjAbstract
    {

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            base.datumChanged();
        }

        /// <inheritdoc/>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public DRAROVEL_CSProjTransverseCentralCylindrical(
           [In]int _epsg,
           [In]String _wkt
       )
          : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = false;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = ""; 
            EccentricitySquared = 0;
            datumChanged();
        }

        /// <inheritdoc/>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            var b = Borland.Delphi.Units.System.Cos(InLatitude) * Borland.Delphi.Units.System.Sin(InLongitude);
            var b_ = 1.0 - b * b;
            if (b_ < 1e-10)
            {
                FError = 100;
                projectPost(ref _coords);
                return;
            }

            ProjectedX = b / Borland.Delphi.Units.System.Sqrt(b_);

            var t = InLatitude;
            var tn = Math.Tan(t);
            var c = Borland.Delphi.Units.System.Cos(InLongitude);
            var xy_y_ = Math.Atan2(tn, c);
            ProjectedY = xy_y_;

            projectPost(ref _coords);
        }

        /// <inheritdoc/>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TransverseCentralCylindricalProjectionFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// Hiden constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TransverseCentralCylindricalProjectionFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjTransverseCentralCylindrical).TypeHandle;
                FClassParent = Instance270;
            }
            public static DRAROVEL_CSProjTransverseCentralCylindrical.TransverseCentralCylindricalProjectionFactory Instance340 = new DRAROVEL_CSProjTransverseCentralCylindrical.TransverseCentralCylindricalProjectionFactory();

            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Object CreateAbstract(
               [In] int _epsg,
               [In] String _wkt
            )
            {
                return new DRAROVEL_CSProjTransverseCentralCylindrical(_epsg, _wkt);
            }
        }
    }

    /// <summary>
    ///  Transverse_Cylindrical_Equal_Area projection.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjTransverseCylindricalEqualArea : DRAROVEL_CSProjAbstract
    {

        /// <summary>
        /// Field rk0.
        /// </summary>
        protected internal double InverseScale;

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            base.datumChanged();
            ScaleAtOrigin = FParameters.ScaleFactor;
            InverseScale = 1.0 / ScaleAtOrigin;
            setValidity(FParameters.CentralMeridian, 1.5706217938696971, -3.1414181206645937, 3.1414181206645937, 0, 1.5706217938696971, -1.5706217938696971, 1.5706217938696971);
        }

        /// <inheritdoc/>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public DRAROVEL_CSProjTransverseCylindricalEqualArea(
           [In]int _epsg,
           [In]String _wkt
       )
          : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                             DRAROVEL_CSProjParameterSet.gppScaleFactor;
            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = ""; 
            datumChanged();
        }

        /// <inheritdoc/>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            ProjectedX = InverseScale * Borland.Delphi.Units.System.Cos(InLatitude) * Borland.Delphi.Units.System.Sin(InLongitude);

            var t = InLatitude;
            var tn = Math.Tan(t);
            var c = Borland.Delphi.Units.System.Cos(InLongitude);
            var xy_y_ = Math.Atan2(tn, c);
            ProjectedY = ScaleAtOrigin * (xy_y_ - OriginLatitude);

            projectPost(ref _coords);
        }

        /// <inheritdoc/>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            unprojectPre(_coords);

            ProjectedY = ProjectedY * InverseScale + OriginLatitude;
            ProjectedX *= ScaleAtOrigin;

            var b = Borland.Delphi.Units.System.Sqrt(1.0 - ProjectedX * ProjectedX);
            InLatitude = Borland.Vcl.Units.Math.ArcSin(b * Borland.Delphi.Units.System.Sin(ProjectedY));
            var c = ProjectedX;
            var d = b * Borland.Delphi.Units.System.Cos(ProjectedY);
            var lp_lam_ = Math.Atan2(c, d);
            InLongitude = lp_lam_;

            unprojectPost(ref _coords);
        }

        /// <inheritdoc/>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TransverseCylindricalEqualAreaProjectionFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// Hiden constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TransverseCylindricalEqualAreaProjectionFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjTransverseCylindricalEqualArea).TypeHandle;
                FClassParent = Instance270;
            }
            public static DRAROVEL_CSProjTransverseCylindricalEqualArea.TransverseCylindricalEqualAreaProjectionFactory Instance341 = new DRAROVEL_CSProjTransverseCylindricalEqualArea.TransverseCylindricalEqualAreaProjectionFactory();

            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Object CreateAbstract(
               [In] int _epsg,
               [In] String _wkt
            )
            {
                return new DRAROVEL_CSProjTransverseCylindricalEqualArea(_epsg, _wkt);
            }
        }
    }

    /// <summary>
    ///  Urmaev_V projection.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjUrmaev_V : DRAROVEL_CSProjAbstract
    {

        /// <summary>
        /// Field paremeter m.
        /// </summary>
        protected internal double ScaleM;
        /// <summary>
        /// Field paremeter rmn.
        /// </summary>
        protected internal double InverseMN;
        /// <summary>
        /// Field q3.
        /// </summary>
        protected internal double OneThird;
        /// <summary>
        /// Field paremeter n.
        /// </summary>
        protected internal double ShapeN;

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            base.datumChanged();
        }

        /// <inheritdoc/>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public DRAROVEL_CSProjUrmaev_V(
           [In]int _epsg,
           [In]String _wkt
       )
          : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = false;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = ""; 
            EccentricitySquared = 0;
            ShapeN = 0.8;
            OneThird = 0.3333333333333333;
            var c = 0.5;
            var b = ShapeN * Borland.Delphi.Units.System.Sin(c);
            ScaleM = Borland.Delphi.Units.System.Cos(c) / Borland.Delphi.Units.System.Sqrt(1.0 - b * b);
            InverseMN = 1.0 / (ScaleM * ShapeN);
            datumChanged();
        }

        /// <inheritdoc/>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            InLatitude = utAasin(ShapeN * Borland.Delphi.Units.System.Sin(InLatitude));
            var b = InLatitude;

            ProjectedX = ScaleM * InLongitude * Borland.Delphi.Units.System.Cos(InLatitude);
            b *= b;
            ProjectedY = InLatitude * (1.0 + b * OneThird) * InverseMN;

            projectPost(ref _coords);
        }

        /// <inheritdoc/>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class UrmaevVProjectionFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// Hiden constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public UrmaevVProjectionFactory()
                : base()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjUrmaev_V).TypeHandle;
                FClassParent = Instance270;
            }
            public static DRAROVEL_CSProjUrmaev_V.UrmaevVProjectionFactory Instance346 = new DRAROVEL_CSProjUrmaev_V.UrmaevVProjectionFactory();

            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Object CreateAbstract(
               [In] int _epsg,
               [In] String _wkt
            )
            {
                return new DRAROVEL_CSProjUrmaev_V(_epsg, _wkt);
            }
        }
    }
} // namespace

//==================================== END =====================================
