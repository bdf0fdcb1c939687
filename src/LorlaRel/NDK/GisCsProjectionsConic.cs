/*
 * Four conic projection classes repeat one pattern on top of DRAROVEL_CSProjEuler. Each
 * constructor declares a conic subtype whose parameters are central meridian, origin latitude,
 * false easting, false northing and two standard parallels. It marks the projection invertible and
 * sphere-only, overwrites both standard parallels with fixed defaults, sets its own Q_mode value,
 * then calls datumChanged. None of the classes adds conversion formulas: each datumChanged
 * override calls the base version and then sets validity bounds around the mean of the two
 * standard parallels. A nested factory per class keeps a static singleton descriptor whose parent
 * is the Euler factory's Instance281.
 */
namespace LorlaRel.NDK
{
    #region DRAROVEL_CSProjMurdoch_II
    /// <summary>
    /// Murdoch II map projection
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjMurdoch_II : LorlaRel.NDK.DRAROVEL_CSProjEuler
    {
        /// <summary>
        /// The sign of the parallels' mean picks the bounds. At zero or above, the last two
        /// setValidity arguments are -0.6106907052728159 and 1.5706217938696971; a negative mean
        /// passes them negated and swapped. Example: the constructor defaults average to
        /// 0.6544984694978736, so the first branch is taken.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged(
        )
        {
            // The Euler base recalculation runs before the bounds are set.
            base.datumChanged();
            // The mean is passed as the third setValidity argument, and its sign chooses between
            // the two calls.
            double _StandardParallels = (FParameters.StandardParallel_1 + FParameters.StandardParallel_2) / 2.0;
            if(_StandardParallels >= 0)
            {
                setValidity(FParameters.CentralMeridian, 3.1414181206645937,_StandardParallels,1.5706217938696971,-0.6106907052728159,1.5706217938696971);
            }
            else
            {
                setValidity(FParameters.CentralMeridian, 3.1414181206645937,_StandardParallels,1.5706217938696971,-1.5706217938696971,0.6106907052728159);
            }
        }

        #region DRAROVEL_CSProjMurdoch_IIFactory
        /// <summary>
        /// Murdoch II map projection.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class MurdochIIFactory : LorlaRel.NDK.DRAROVEL_CSProjEuler.EulerFactory
        {
            /// <summary>
            /// Murdoch II map projection.
            /// </summary>
            public static LorlaRel.NDK.DRAROVEL_CSProjMurdoch_II.MurdochIIFactory Instance312;

            /// <summary>
            /// Creates the shared Instance312 descriptor, then forces the Murdoch II class's static
            /// constructor to run.
            /// </summary>
            static MurdochIIFactory()
            {
                Instance312 = new LorlaRel.NDK.DRAROVEL_CSProjMurdoch_II.MurdochIIFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjMurdoch_II).TypeHandle);
            }
            /// <summary>
            /// Create a Object class instance.
            /// </summary> 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MurdochIIFactory()
            {
                // The descriptor records the type it produces and links to the Euler factory's
                // Instance281 as its parent.
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjMurdoch_II).TypeHandle;
                FClassParent = DRAROVEL_CSProjEuler.EulerFactory.Instance281;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract(
                   [System.Runtime.InteropServices.In]int _epsg,
                   [System.Runtime.InteropServices.In]string _wkt
                )
            {
                object result ;
                    
                    // Each call returns a new Murdoch II instance built from the given EPSG code
                    // and WKT text.
                    result = new DRAROVEL_CSProjMurdoch_II(_epsg,_wkt);

                return result;
            }
        }
        #endregion DRAROVEL_CSProjMurdoch_IIFactory

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_epsg">
        /// EPSG code; if set to zero, a Local Coordinate System will be
        /// created
        /// </param>
        /// <param name="_wkt">
        /// OpenGIS WKT; will be used only if _epsg set to zero
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjMurdoch_II(
           [System.Runtime.InteropServices.In]int _epsg, 
           [System.Runtime.InteropServices.In]string _wkt
        )
            : base(_epsg,_wkt)
        {
                // Declares a conic subtype whose parameter set adds both standard parallels to the
                // central meridian, origin latitude and false offsets.
                FSubtype = LorlaRel.NDK.DRAROVEL_CSProjType.gisProjectionTypeConic;
                FParametersSet = LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppCentralMeridian|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseEasting|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseNorthing|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppStandardParallel_1|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppStandardParallel_2;

                FIsRevertible = true;
                // Flagged for the sphere only; the stereographic class, by contrast, sets both
                // flags.
                FIsEllipsoid = false;
                FIsSpheroid = true;

                FDescription = "";

                // These defaults replace whatever the base constructor left in FParameters,
                // whatever _epsg and _wkt were. Their sum is 1.3089969389957472 and their mean is
                // 0.6544984694978736.
                FParameters.StandardParallel_1 = 0.5148721293383273;
                FParameters.StandardParallel_2 = 0.7941248096574199;

                // Q_mode is an inherited field, set to 2 for Murdoch II, 3 for Murdoch III, 4 for
                // the perspective conic and 6 for Vitkovsky I.
                Q_mode = 2;

                // datumChanged runs last so it sees the defaults and Q_mode assigned just above.
                datumChanged();

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjMurdoch_II()
        {
            // Forces the GisCsProjections type's static constructor to run before this class is
            // first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
    }
    #endregion DRAROVEL_CSProjMurdoch_II

    #region DRAROVEL_CSProjMurdoch_III
    /// <summary>
    /// Murdoch III map projection
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjMurdoch_III : LorlaRel.NDK.DRAROVEL_CSProjEuler
    {
        /// <summary>
        /// Both branches pass identical arguments, so the sign test has no effect here. Only the
        /// mean itself, passed third, varies with the parallels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged(
        )
        {
            base.datumChanged();
            double _StandardParallels = (FParameters.StandardParallel_1 + FParameters.StandardParallel_2) / 2.0;
            if(_StandardParallels >= 0)
            {
                setValidity(FParameters.CentralMeridian, 3.1414181206645937,_StandardParallels,3.1414181206645937,-1.5706217938696971,1.5706217938696971);
            }
            else
            {
                setValidity(FParameters.CentralMeridian, 3.1414181206645937,_StandardParallels,3.1414181206645937,-1.5706217938696971,1.5706217938696971);
            }
        }

        #region DRAROVEL_CSProjMurdoch_IIIFactory
        /// <summary>
        /// Murdoch III map projection.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class MurdochIIIFactory : LorlaRel.NDK.DRAROVEL_CSProjEuler.EulerFactory
        {
            /// <summary>
            /// Murdoch III map projection.
            /// </summary>
            public static LorlaRel.NDK.DRAROVEL_CSProjMurdoch_III.MurdochIIIFactory Instance313;

            static MurdochIIIFactory()
            {
                // Creates the shared Instance313 descriptor, then forces the Murdoch III class's
                // static constructor to run.
                Instance313 = new LorlaRel.NDK.DRAROVEL_CSProjMurdoch_III.MurdochIIIFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjMurdoch_III).TypeHandle);
            }
            /// <summary>
            /// Create a Object class instance.
            /// </summary> 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MurdochIIIFactory()
            {
                // Same parent as the other Euler-based factories here: Instance281.
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjMurdoch_III).TypeHandle;
                FClassParent = DRAROVEL_CSProjEuler.EulerFactory.Instance281;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract(
                   [System.Runtime.InteropServices.In]int _epsg,
                   [System.Runtime.InteropServices.In]string _wkt
                )
            {
                object result ;
                    
                    // Each call returns a new Murdoch III instance for the given EPSG code and WKT
                    // text.
                    result = new DRAROVEL_CSProjMurdoch_III(_epsg,_wkt);

                return result;
            }
        }
        #endregion DRAROVEL_CSProjMurdoch_IIIFactory

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_epsg">
        /// EPSG code; if set to zero, a Local Coordinate System will be
        /// created
        /// </param>
        /// <param name="_wkt">
        /// OpenGIS WKT; will be used only if _epsg set to zero
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjMurdoch_III(
           [System.Runtime.InteropServices.In]int _epsg, 
           [System.Runtime.InteropServices.In]string _wkt
        )
            : base(_epsg,_wkt)
        {
                FSubtype = LorlaRel.NDK.DRAROVEL_CSProjType.gisProjectionTypeConic;
                FParametersSet = LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppCentralMeridian|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseEasting|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseNorthing|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppStandardParallel_1|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppStandardParallel_2;

                FIsRevertible = true;
                // Sphere-only like Murdoch II, with the same default parallels but a different
                // Q_mode.
                FIsEllipsoid = false;
                FIsSpheroid = true;

                FDescription = "";

                FParameters.StandardParallel_1 = 0.5148721293383273;
                FParameters.StandardParallel_2 = 0.7941248096574199;

                // The only setting that separates this class's construction from Murdoch II's.
                Q_mode = 3;

                // Recomputes the inherited state with the parallels and Q_mode assigned above.
                datumChanged();

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjMurdoch_III()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
    }
    #endregion DRAROVEL_CSProjMurdoch_III

    #region DRAROVEL_CSProjVitkovsky_I
    /// <summary>
    /// Vitkovsky I map projection
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjVitkovsky_I : LorlaRel.NDK.DRAROVEL_CSProjEuler
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged(
        )
        {
            // Both branches again pass the same arguments, so the mean only matters as the third
            // setValidity argument.
            base.datumChanged();
            // With the constructor defaults, the sum is 1.5707963267948968 and the mean
            // 0.7853981633974484.
            double _StandardParallels = (FParameters.StandardParallel_1 + FParameters.StandardParallel_2) / 2.0;
            if(_StandardParallels >= 0)
            {
                setValidity(FParameters.CentralMeridian, 3.1414181206645937,_StandardParallels,3.1414181206645937,-1.5706217938696971,1.5706217938696971);
            }
            else
            {
                setValidity(FParameters.CentralMeridian, 3.1414181206645937,_StandardParallels,3.1414181206645937,-1.5706217938696971,1.5706217938696971);
            }
        }

        #region DRAROVEL_CSProjVitkovsky_IFactory
        /// <summary>
        /// Vitkovsky I map projection.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class VitkovskyIFactory : LorlaRel.NDK.DRAROVEL_CSProjEuler.EulerFactory
        {
            /// <summary>
            /// Vitkovsky I map projection.
            /// </summary>
            public static LorlaRel.NDK.DRAROVEL_CSProjVitkovsky_I.VitkovskyIFactory Instance351;

            static VitkovskyIFactory()
            {
                Instance351 = new LorlaRel.NDK.DRAROVEL_CSProjVitkovsky_I.VitkovskyIFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjVitkovsky_I).TypeHandle);
            }
            /// <summary>
            /// Create a Object class instance.
            /// </summary> 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public VitkovskyIFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjVitkovsky_I).TypeHandle;
                FClassParent = DRAROVEL_CSProjEuler.EulerFactory.Instance281;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract(
                   [System.Runtime.InteropServices.In]int _epsg,
                   [System.Runtime.InteropServices.In]string _wkt
                )
            {
                object result ;
                    
                    result = new DRAROVEL_CSProjVitkovsky_I(_epsg,_wkt);

                return result;
            }
        }
        #endregion DRAROVEL_CSProjVitkovsky_IFactory

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_epsg">
        /// EPSG code; if set to zero, a Local Coordinate System will be
        /// created
        /// </param>
        /// <param name="_wkt">
        /// OpenGIS WKT; will be used only if _epsg set to zero
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjVitkovsky_I(
           [System.Runtime.InteropServices.In]int _epsg, 
           [System.Runtime.InteropServices.In]string _wkt
        )
            : base(_epsg,_wkt)
        {
                FSubtype = LorlaRel.NDK.DRAROVEL_CSProjType.gisProjectionTypeConic;
                FParametersSet = LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppCentralMeridian|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseEasting|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseNorthing|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppStandardParallel_1|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppStandardParallel_2;

                FIsRevertible = true;
                FIsEllipsoid = false;
                FIsSpheroid = true;

                FDescription = "";

                // Standard parallel 1 is set above standard parallel 2 here, the reverse of the
                // other three classes. datumChanged only uses their mean, so the order leaves the
                // bounds unchanged.
                FParameters.StandardParallel_1 = 1.0471975511965979;
                FParameters.StandardParallel_2 = 0.5235987755982989;

                // Q_mode 6 is the only value this file assigns that the other conic classes do not
                // share.
                Q_mode = 6;

                // datumChanged runs after the defaults so the bounds use the mean just set.
                datumChanged();

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjVitkovsky_I()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
    }
    #endregion DRAROVEL_CSProjVitkovsky_I

    #region DRAROVEL_CSProjPerspectiveConic
    /// <summary>
    /// Perspective conic map projection
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjPerspectiveConic : LorlaRel.NDK.DRAROVEL_CSProjEuler
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void datumChanged(
        )
        {
            base.datumChanged();
            // Mean of the two parallels, as in the other three classes; both branches below pass
            // identical arguments.
            double _StandardParallels = (FParameters.StandardParallel_1 + FParameters.StandardParallel_2) / 2.0;
            if(_StandardParallels >= 0)
            {
                setValidity(FParameters.CentralMeridian, 3.1414181206645937,_StandardParallels,3.1414181206645937,-1.5706217938696971,1.5706217938696971);
            }
            else
            {
                setValidity(FParameters.CentralMeridian, 3.1414181206645937,_StandardParallels,3.1414181206645937,-1.5706217938696971,1.5706217938696971);
            }
        }

        #region DRAROVEL_CSProjPerspectiveConicFactory
        /// <summary>
        /// Perspective conic map projection.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class PerspectiveConicFactory : LorlaRel.NDK.DRAROVEL_CSProjEuler.EulerFactory
        {
            /// <summary>
            /// Perspective conic map projection.
            /// </summary>
            public static LorlaRel.NDK.DRAROVEL_CSProjPerspectiveConic.PerspectiveConicFactory Instance324;

            static PerspectiveConicFactory()
            {
                // Creates the shared Instance324 descriptor, then forces the perspective conic
                // class's static constructor to run.
                Instance324 = new LorlaRel.NDK.DRAROVEL_CSProjPerspectiveConic.PerspectiveConicFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjPerspectiveConic).TypeHandle);
            }
            /// <summary>
            /// Create a Object class instance.
            /// </summary> 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PerspectiveConicFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjPerspectiveConic).TypeHandle;
                FClassParent = DRAROVEL_CSProjEuler.EulerFactory.Instance281;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateAbstract(
                   [System.Runtime.InteropServices.In]int _epsg,
                   [System.Runtime.InteropServices.In]string _wkt
                )
            {
                object result ;
                    
                    // Each call returns a new perspective conic instance for the given EPSG code
                    // and WKT text.
                    result = new DRAROVEL_CSProjPerspectiveConic(_epsg,_wkt);

                return result;
            }
        }
        #endregion DRAROVEL_CSProjPerspectiveConicFactory

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_epsg">
        /// EPSG code; if set to zero, a Local Coordinate System will be
        /// created
        /// </param>
        /// <param name="_wkt">
        /// OpenGIS WKT; will be used only if _epsg set to zero
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjPerspectiveConic(
           [System.Runtime.InteropServices.In]int _epsg, 
           [System.Runtime.InteropServices.In]string _wkt
        )
            : base(_epsg,_wkt)
        {
                FSubtype = LorlaRel.NDK.DRAROVEL_CSProjType.gisProjectionTypeConic;
                FParametersSet = LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppCentralMeridian|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseEasting|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppFalseNorthing|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppStandardParallel_1|
                                LorlaRel.NDK.DRAROVEL_CSProjParameterSet.gppStandardParallel_2;

                FIsRevertible = true;
                FIsEllipsoid = false;
                FIsSpheroid = true;

                FDescription = "";

                // Same defaults as both Murdoch classes, with mean 0.6544984694978736.
                FParameters.StandardParallel_1 = 0.5148721293383273;
                FParameters.StandardParallel_2 = 0.7941248096574199;

                // Q_mode 4 distinguishes this class from the Murdoch classes, which share its
                // default parallels.
                Q_mode = 4;

                // datumChanged runs last so the inherited recalculation sees these defaults and
                // Q_mode.
                datumChanged();

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_CSProjPerspectiveConic()
        {
            // Forces the GisCsProjections type's static constructor to run before this class is
            // first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsProjections).TypeHandle);
        }
    }
    #endregion DRAROVEL_CSProjPerspectiveConic
}
