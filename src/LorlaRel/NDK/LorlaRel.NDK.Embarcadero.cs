/*
 * Implements spherical world map projections: six pseudocylindrical ones in three formula
 * families, and one conic one. Each is a subclass of DRAROVEL_CSProjAbstract with a nested
 * descriptor that records its type handle and parent descriptor and builds instances through
 * CreateAbstract. Every constructor sets the subtype, parameter set and shape constants, then
 * calls datumChanged to refresh derived values and the validity range. Project3D_Ref and
 * Unproject3D_Ref place their formulas between the base class's pre and post steps and share the
 * InLatitude, InLongitude, ProjectedX and ProjectedY fields. Werenskiold I, P5′ and P6′ inherit a
 * parent's formulas and change only its constants.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Borland.Delphi;

#pragma warning disable 1591
namespace LorlaRel.NDK{
[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
public class DRAROVEL_CSProjPutnins_P4p : DRAROVEL_CSProjAbstract
{
    [ComVisible(false)]
    [CLSCompliant(false)]
    new public class P4pFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
    {
        /// <summary>
        /// The single descriptor built by the static constructor; derived descriptors point to it
        /// through FClassParent.
        /// </summary>
        public static DRAROVEL_CSProjPutnins_P4p.P4pFactory Instance331;
        public P4pFactory()
        {
            FInstanceTypeHandle = typeof(DRAROVEL_CSProjPutnins_P4p).TypeHandle;
            // Reading the base descriptor's static field links this descriptor into a parent chain
            // that ends at the abstract projection's descriptor.
            FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
        }
        
    	[MethodImpl(MethodImplOptions.NoInlining)]
        static P4pFactory()
        {
        	// The descriptor is stored before the projection class's static initializer is forced
        	// to run, so Instance331 is already set while that initializer runs.
        	Instance331 = new DRAROVEL_CSProjPutnins_P4p.P4pFactory();
            RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjPutnins_P4p).TypeHandle);
        }
        
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public override object CreateAbstract(int _epsg, string _wkt)
        {
            object a;
            // Returns a new projection for the given EPSG code and WKT, typed as object, so
            // callers must cast it.
            a = new DRAROVEL_CSProjPutnins_P4p(_epsg, _wkt);
            return a;
        }
    }
    
    #region Private Properties
    protected internal double CoeffX;
    protected internal double CoeffY;
    #endregion //-Private Properties
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void datumChanged()
    {
        base.datumChanged();
        // The two constants are just below π and π/2; the range is set after base.datumChanged, so
        // every datum change reapplies it around the current central meridian.
        setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
    }
    
	[MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_CSProjPutnins_P4p(int _epsg, string _wkt)
        : base(_epsg, _wkt)
    {
        FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
        FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian|DRAROVEL_CSProjParameterSet.gppFalseEasting|DRAROVEL_CSProjParameterSet.gppFalseNorthing;
        FIsRevertible = true;
        FIsEllipsoid = false;
        FIsSpheroid = true;
        FDescription = @"";
        // With these values the equator point at λ = 1 rad maps to x = 0.874, because θ = 0 and
        // both cosines are 1.
        CoeffX = 0.874038744;
        CoeffY = 3.883251825;
        datumChanged();
    }
    
	[MethodImpl(MethodImplOptions.NoInlining)]
    public override void  Project3D_Ref(ref DRAROVEL_Point3D _coords)
    {
        // The formulas read InLatitude and InLongitude after projectPre and leave their results in
        // ProjectedX and ProjectedY for projectPost.
        projectPre(_coords);
        // Latitude is first replaced by an auxiliary angle θ = asin(0.8839·sin φ). At the pole θ ≈
        // 1.0841, θ/3 ≈ 0.3614, so y = 3.8833·sin(0.3614) ≈ 1.373.
        InLatitude = utAasin(0.883883476 * Borland.Delphi.Units.System.Sin(InLatitude));
        ProjectedX = CoeffX * InLongitude * Borland.Delphi.Units.System.Cos(InLatitude);
        InLatitude /= 3;
        // InLatitude now holds θ/3, so x, already scaled by cos θ, is divided here by cos(θ/3).
        ProjectedX /= Borland.Delphi.Units.System.Cos(InLatitude);
        ProjectedY = CoeffY * Borland.Delphi.Units.System.Sin(InLatitude);
        projectPost(ref _coords);
    }
    
	[MethodImpl(MethodImplOptions.NoInlining)]
    public override void  Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
    {
        unprojectPre(_coords);
        // The steps run in reverse: y gives θ/3, and λ is taken from x using cos(θ/3) before θ is
        // tripled and λ is divided by cos θ.
        InLatitude = utAasin(ProjectedY / CoeffY);
        InLongitude = ProjectedX * Borland.Delphi.Units.System.Cos(InLatitude) / CoeffX;
        InLatitude *= 3;
        InLongitude /= Borland.Delphi.Units.System.Cos(InLatitude);
        // 1.13137085 is the reciprocal of 0.883883476, so this turns θ back into φ; since |sin θ|
        // ≤ 0.8839, the argument stays within [−1, 1].
        InLatitude = utAasin(1.13137085 * Borland.Delphi.Units.System.Sin(InLatitude));
        unprojectPost(ref _coords);
    }
}

[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
public class DRAROVEL_CSProjWerenskiold_I : DRAROVEL_CSProjPutnins_P4p
{
    [ComVisible(false)]
    [CLSCompliant(false)]
    new public class WerenskioldFactory : DRAROVEL_CSProjPutnins_P4p.P4pFactory
    {
        public static DRAROVEL_CSProjWerenskiold_I.WerenskioldFactory Instance358;
        public WerenskioldFactory()
        {
            FInstanceTypeHandle = typeof(DRAROVEL_CSProjWerenskiold_I).TypeHandle;
            // The parent is the P4′ descriptor, not the abstract one, matching the class
            // inheritance.
            FClassParent = DRAROVEL_CSProjPutnins_P4p.P4pFactory.Instance331;
        }
        
    	[MethodImpl(MethodImplOptions.NoInlining)]
        static WerenskioldFactory()
        {
        	Instance358 = new DRAROVEL_CSProjWerenskiold_I.WerenskioldFactory();
            RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjWerenskiold_I).TypeHandle);
        }
        
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public override object CreateAbstract(int _epsg, string _wkt)
        {
            object a;
            a = new DRAROVEL_CSProjWerenskiold_I(_epsg, _wkt);
            return a;
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void datumChanged()
    {
        base.datumChanged();
        setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
    }
    
	[MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_CSProjWerenskiold_I(int _epsg, string _wkt)
        : base(_epsg, _wkt)
    {
        FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
        FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian|DRAROVEL_CSProjParameterSet.gppFalseEasting|DRAROVEL_CSProjParameterSet.gppFalseNorthing;
        FIsRevertible = true;
        FIsEllipsoid = false;
        FIsSpheroid = true;
        FDescription = @"";
        // The P4′ base constructor has already set its own coefficients and called datumChanged,
        // which dispatches to this override. These assignments replace those coefficients, and
        // datumChanged runs again. At the equator, λ = 1 rad now maps to x = 1.
        CoeffX = 1;
        CoeffY = 4.442882938;
        datumChanged();
    }
}

[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
public class DRAROVEL_CSProjPutnins_P5 : DRAROVEL_CSProjAbstract
{
    [ComVisible(false)]
    [CLSCompliant(false)]
    new public class P5Factory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
    {
        public static DRAROVEL_CSProjPutnins_P5.P5Factory Instance332;
        public P5Factory()
        {
            FInstanceTypeHandle = typeof(DRAROVEL_CSProjPutnins_P5).TypeHandle;
            FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
        }
        
    	[MethodImpl(MethodImplOptions.NoInlining)]
        static P5Factory()
        {
        	Instance332 = new DRAROVEL_CSProjPutnins_P5.P5Factory();
            RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjPutnins_P5).TypeHandle);
        }
        
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public override object CreateAbstract(int _epsg, string _wkt)
        {
            object a;
            a = new DRAROVEL_CSProjPutnins_P5(_epsg, _wkt);
            return a;
        }
    }
    
    #region Private Properties
    /// <summary>
    /// ShapeA and ShapeB define the width factor ShapeA − ShapeB·√(1 + 1.2158542·φ²), which scales
    /// longitude and shrinks toward the poles.
    /// </summary>
    protected internal double ShapeA;
    protected internal double ShapeB;
    #endregion //-Private Properties
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void datumChanged()
    {
        base.datumChanged();
        setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
    }
    
	[MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_CSProjPutnins_P5(int _epsg, string _wkt)
        : base(_epsg, _wkt)
    {
        FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
        FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian|DRAROVEL_CSProjParameterSet.gppFalseEasting|DRAROVEL_CSProjParameterSet.gppFalseNorthing;
        FIsRevertible = true;
        FIsEllipsoid = false;
        FIsSpheroid = true;
        FDescription = @"";
        // With 2 and 1 the factor is 1 at the equator. At φ = π/2 it is about 2 − √(1 +
        // 1.2158542·2.4674) ≈ 2 − 2 = 0, so the meridians meet in a point.
        ShapeA = 2;
        ShapeB = 1;
        datumChanged();
    }
    
	[MethodImpl(MethodImplOptions.NoInlining)]
    public override void  Project3D_Ref(ref DRAROVEL_Point3D _coords)
    {
        projectPre(_coords);
        // x is λ times the width factor. y is linear in φ, so the inverse needs no iteration.
        ProjectedX = 1.01346 * InLongitude * (ShapeA - ShapeB * Borland.Delphi.Units.System.Sqrt(1 + 1.2158542 * InLatitude * InLatitude));
        ProjectedY = 1.01346 * InLatitude;
        projectPost(ref _coords);
    }
    
	[MethodImpl(MethodImplOptions.NoInlining)]
    public override void  Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
    {
        unprojectPre(_coords);
        // Latitude comes straight from y. Longitude divides x by the same width factor, computed
        // from that recovered latitude.
        InLatitude = ProjectedY / 1.01346;
        InLongitude = ProjectedX / (1.01346 * (ShapeA - ShapeB * Borland.Delphi.Units.System.Sqrt(1 + 1.2158542 * InLatitude * InLatitude)));
        unprojectPost(ref _coords);
    }
}

[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
public class DRAROVEL_CSProjPutnins_P5p : DRAROVEL_CSProjPutnins_P5
{
    [ComVisible(false)]
    [CLSCompliant(false)]
    new public class P5pFactory : DRAROVEL_CSProjPutnins_P5.P5Factory
    {
        public static DRAROVEL_CSProjPutnins_P5p.P5pFactory Instance333;
        public P5pFactory()
        {
            FInstanceTypeHandle = typeof(DRAROVEL_CSProjPutnins_P5p).TypeHandle;
            FClassParent = DRAROVEL_CSProjPutnins_P5.P5Factory.Instance332;
        }
        
    	[MethodImpl(MethodImplOptions.NoInlining)]
        static P5pFactory()
        {
        	Instance333 = new DRAROVEL_CSProjPutnins_P5p.P5pFactory();
            RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjPutnins_P5p).TypeHandle);
        }
        
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public override object CreateAbstract(int _epsg, string _wkt)
        {
            object a;
            a = new DRAROVEL_CSProjPutnins_P5p(_epsg, _wkt);
            return a;
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void datumChanged()
    {
        base.datumChanged();
        setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
    }
    
	[MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_CSProjPutnins_P5p(int _epsg, string _wkt)
        : base(_epsg, _wkt)
    {
        FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
        FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian|DRAROVEL_CSProjParameterSet.gppFalseEasting|DRAROVEL_CSProjParameterSet.gppFalseNorthing;
        FIsRevertible = true;
        FIsEllipsoid = false;
        FIsSpheroid = true;
        FDescription = @"";
        // With 1.5 and 0.5 the factor is 1 at the equator and 1.5 − 0.5·2 = 0.5 at the pole, so
        // the pole is a line half as long as the equator.
        ShapeA = 1.5;
        ShapeB = 0.5;
        datumChanged();
    }
}

[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
public class DRAROVEL_CSProjPutnins_P6 : DRAROVEL_CSProjAbstract
{
    [ComVisible(false)]
    [CLSCompliant(false)]
    new public class P6Factory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
    {
        public static DRAROVEL_CSProjPutnins_P6.P6Factory Instance334;
        public P6Factory()
        {
            FInstanceTypeHandle = typeof(DRAROVEL_CSProjPutnins_P6).TypeHandle;
            FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
        }
        
    	[MethodImpl(MethodImplOptions.NoInlining)]
        static P6Factory()
        {
        	Instance334 = new DRAROVEL_CSProjPutnins_P6.P6Factory();
            RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjPutnins_P6).TypeHandle);
        }
        
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public override object CreateAbstract(int _epsg, string _wkt)
        {
            object a;
            a = new DRAROVEL_CSProjPutnins_P6(_epsg, _wkt);
            return a;
        }
    }
    
    #region Private Properties
    /// <summary>
    /// CoeffX and CoeffY scale x and y. ShapeA and ShapeB define the latitude equation solved in
    /// Project3D_Ref, and ShapeD sets the width factor ShapeD − √(1 + p²).
    /// </summary>
    protected internal double CoeffX;
    protected internal double CoeffY;
    protected internal double ShapeA;
    protected internal double ShapeB;
    protected internal double ShapeD;
    #endregion //-Private Properties
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void datumChanged()
    {
        base.datumChanged();
        setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
    }
    
	[MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_CSProjPutnins_P6(int _epsg, string _wkt)
        : base(_epsg, _wkt)
    {
        FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
        FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian|DRAROVEL_CSProjParameterSet.gppFalseEasting|DRAROVEL_CSProjParameterSet.gppFalseNorthing;
        FIsRevertible = true;
        FIsEllipsoid = false;
        FIsSpheroid = true;
        FDescription = @"";
        // At the equator p = 0 and the square root is 1, so λ = 1 rad maps to x = 1.01346·(2 − 1)
        // = 1.01346.
        CoeffX = 1.01346;
        CoeffY = 0.9191;
        ShapeA = 4;
        ShapeB = 2.147143718212938;
        ShapeD = 2;
        datumChanged();
    }
    
	[MethodImpl(MethodImplOptions.NoInlining)]
    public override void  Project3D_Ref(ref DRAROVEL_Point3D _coords)
    {
        projectPre(_coords);
        double m,
               f, fder, c;
        int i;
        
        // Newton's method solves (A − m)·p − ln(p + m) = B·sin φ for an auxiliary value p, where m
        // = √(1 + p²). The starting guess is φ times 1.10265779.
        f = ShapeB * Borland.Delphi.Units.System.Sin(InLatitude);
        InLatitude *= 1.10265779;
        i = 10;
        do
        {
            m = System.Math.Sqrt(1 + InLatitude * InLatitude);
            // This is the equation's residual. Its derivative simplifies to A − 2m:
            // differentiating (A − m)·p gives A − m − p²/m, and ln(p + m) gives 1/m. So c is the
            // Newton step.
            fder = (ShapeA - m) * InLatitude - System.Math.Log(InLatitude + m) - f;
            c = fder / (ShapeA - 2 * m);
            InLatitude -= c;
            // The loop stops once a step is below 1e-10. Otherwise it runs at most 11 times, as i
            // counts from 10 down to 0.
            if (System.Math.Abs(c) < 1e-10)
                break;
        } while (--i >= 0);
        // i is −1 only if no step became small enough; p is then set to ±√3, with the sign of f.
        // √3 solves the equation at the pole for both constant sets: (4 − 2)·1.7321 − ln(3.7321) ≈
        // 2.1471 and (6 − 2)·1.7321 − 1.3170 ≈ 5.6113, matching each ShapeB.
        if (i < 0)
        {
            if (f < 0)
                InLatitude = -1.732050807568877;
            else
                InLatitude = 1.732050807568877;
        }
        // The width factor ShapeD − m is 1 at the equator for P6 (D = 2) and 0 at p = √3, giving a
        // pointed pole. y is linear in p.
        ProjectedX = CoeffX * InLongitude * (ShapeD - Borland.Delphi.Units.System.Sqrt(1 + InLatitude * InLatitude));
        ProjectedY = CoeffY * InLatitude;
        projectPost(ref _coords);
    }
    
	[MethodImpl(MethodImplOptions.NoInlining)]
    public override void  Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
    {
        unprojectPre(_coords);
        // The inverse is in closed form: p comes from y, λ from x using the same width factor, and
        // φ from asin of the equation's left side divided by ShapeB.
        InLatitude = ProjectedY / CoeffY;
        double temp = System.Math.Sqrt(1 + InLatitude * InLatitude);
        InLongitude = ProjectedX / (CoeffX * (ShapeD - temp));
        InLatitude = utAasin(((ShapeA - temp) * InLatitude - System.Math.Log(InLatitude + temp)) / ShapeB);
        unprojectPost(ref _coords);
    }
}

[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
public class DRAROVEL_CSProjPutnins_P6p : DRAROVEL_CSProjPutnins_P6
{
    [ComVisible(false)]
    [CLSCompliant(false)]
    new public class P6pFactory : DRAROVEL_CSProjPutnins_P6.P6Factory
    {
        public static DRAROVEL_CSProjPutnins_P6p.P6pFactory Instance335;
        public P6pFactory()
        {
            FInstanceTypeHandle = typeof(DRAROVEL_CSProjPutnins_P6p).TypeHandle;
            FClassParent = DRAROVEL_CSProjPutnins_P6.P6Factory.Instance334;
        }
        
    	[MethodImpl(MethodImplOptions.NoInlining)]
        static P6pFactory()
        {
        	Instance335 = new DRAROVEL_CSProjPutnins_P6p.P6pFactory();
            RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjPutnins_P6p).TypeHandle);
        }
        
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public override object CreateAbstract(int _epsg, string _wkt)
        {
            object a;
            a = new DRAROVEL_CSProjPutnins_P6p(_epsg, _wkt);
            return a;
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void datumChanged()
    {
        base.datumChanged();
        setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
    }
    
	[MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_CSProjPutnins_P6p(int _epsg, string _wkt)
        : base(_epsg, _wkt)
    {
        FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
        FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian|DRAROVEL_CSProjParameterSet.gppFalseEasting|DRAROVEL_CSProjParameterSet.gppFalseNorthing;
        FIsRevertible = true;
        FIsEllipsoid = false;
        FIsSpheroid = true;
        FDescription = @"";
        // Here the width factor 3 − m is 2 at the equator and 1 at p = √3, so the pole is a line
        // half as long as the equator. λ = 1 rad at the equator gives x = 0.44329·2 ≈ 0.887.
        CoeffX = 0.44329;
        CoeffY = 0.80404;
        ShapeA = 6;
        ShapeB = 5.61125;
        ShapeD = 3;
        datumChanged();
    }
}

[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
public class DRAROVEL_CSProjRectangularPolyconic : DRAROVEL_CSProjAbstract
{
    [ComVisible(false)]
    [CLSCompliant(false)]
    new public class RectangularPolyconicFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
    {
        public static DRAROVEL_CSProjRectangularPolyconic.RectangularPolyconicFactory Instance337;
        public RectangularPolyconicFactory()
        {
            FInstanceTypeHandle = typeof(DRAROVEL_CSProjRectangularPolyconic).TypeHandle;
            FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
        }
        
    	[MethodImpl(MethodImplOptions.NoInlining)]
        static RectangularPolyconicFactory()
        {
        	Instance337 = new DRAROVEL_CSProjRectangularPolyconic.RectangularPolyconicFactory();
            RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSProjRectangularPolyconic).TypeHandle);
        }
        
    	[MethodImpl(MethodImplOptions.NoInlining)]
        public override object CreateAbstract(int _epsg, string _wkt)
        {
            object a;
            a = new DRAROVEL_CSProjRectangularPolyconic(_epsg, _wkt);
            return a;
        }
    }
    
    #region Private Properties
    /// <summary>
    /// StandardLatitude caches StandardParallel_1. FactorB is half its sine and FactorA is 1/sin
    /// φ1; only Project3D_Ref reads them.
    /// </summary>
    protected internal double StandardLatitude;
    protected internal double FactorB;
    protected internal double FactorA;
    #endregion //-Private Properties
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void datumChanged()
    {
        base.datumChanged();
        // These values are derived here, so a new StandardParallel_1 affects projection only after
        // datumChanged runs.
        StandardLatitude = FParameters.StandardParallel_1;
        FactorB = (0.5) * Borland.Delphi.Units.System.Sin(StandardLatitude);
        // When φ1 = 0 this divides by zero. Project3D_Ref does not read FactorA unless
        // StandardLatitude != 0.
        FactorA = (0.5) / FactorB;
    }
    
	[MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_CSProjRectangularPolyconic(int _epsg, string _wkt)
        : base(_epsg, _wkt)
    {
        FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic;
        FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian|DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin|DRAROVEL_CSProjParameterSet.gppFalseEasting|DRAROVEL_CSProjParameterSet.gppFalseNorthing|DRAROVEL_CSProjParameterSet.gppStandardParallel_1;
        // Marked as not revertible; this class overrides only the forward Project3D_Ref.
        FIsRevertible = false;
        FIsEllipsoid = false;
        FIsSpheroid = true;
        FDescription = @"";
        // The default standard parallel π/4 is set before datumChanged so both factors start
        // consistent: sin φ1 ≈ 0.7071, FactorB ≈ 0.3536 and FactorA ≈ 1.4142.
        FParameters.StandardParallel_1 = 0.78539816339744828;
        datumChanged();
    }
    
	[MethodImpl(MethodImplOptions.NoInlining)]
    public override void  Project3D_Ref(ref DRAROVEL_Point3D _coords)
    {
        projectPre(_coords);
        double a;
        // a = tan(λ·sin φ1 / 2) / sin φ1. As φ1 → 0 this tends to λ/2, which is the value the
        // other branch uses. Here only φ1 = 0 takes that branch.
        if (StandardLatitude != 0)
        {
            // With the default φ1 and λ = 1 rad: temp ≈ 0.3536, tan ≈ 0.3691, and a ≈ 0.522.
            double temp = InLongitude * FactorB;
            double m = System.Math.Tan(temp);
            a = m * FactorA;
        }
        else
        {
            a = (0.5) * InLongitude;
        }
        // The general branch divides by tan φ, so points within 1e-10 of the equator use x = 2a (≈
        // 1.044 in the example) and y = −OriginLatitude.
        if (System.Math.Abs(InLatitude) < 1e-10)
        {
            ProjectedX = a + a;
            ProjectedY = -OriginLatitude;
        }
        else
        {
            double temp = InLatitude;
            double m = System.Math.Tan(temp);
            double tanphi = m;
            // ProjectedY holds cot φ as a scratch value, and both final coordinates use it.
            ProjectedY = 1 / tanphi;
            // temp becomes the angle E = 2·atan(a·sin φ), giving x = sin E·cot φ and y = φ − φ0 +
            // (1 − cos E)·cot φ.
            temp = 2.0 * Borland.Delphi.Units.System.ArcTan(a * Borland.Delphi.Units.System.Sin(InLatitude));
            ProjectedX = Borland.Delphi.Units.System.Sin(temp) * ProjectedY;
            ProjectedY = InLatitude - OriginLatitude + (1.0 - Borland.Delphi.Units.System.Cos(temp)) * ProjectedY;
        }
        projectPost(ref _coords);
    }
}

#pragma warning restore 1591
} // LorlaRel.NDK
