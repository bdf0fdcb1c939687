            /*
             * Adds coordinate conversion to the DRAROVEL_CSAbstract data by sending every point
             * and extent through WGS. The source system turns coordinates into WGS, and the target
             * system turns them from WGS into its own. The base class changes nothing: ToWGS3D_Ref
             * and FromWGS3D_Ref are empty, the two extent hooks return a default extent and
             * getBoundings returns null, so subclasses supply the maths by overriding these
             * virtual members. FromCS, FromCS3D, ToCS3D, ExtentFromCS and ExtentToCS pass the
             * input through unchanged when either EPSG is 0 or both are equal. FError is reset and
             * set only by the two extent methods. PrettyWKT reformats the text from getFullWKT
             * with indentation, and two methods save WKT to a file.
             */
            namespace LorlaRel.NDK
            {
                using System;
                
                
                /// <summary>
                /// A coordinate system that can convert to and from another one. Each conversion is
                /// the source's ToWGS followed by the target's FromWGS, so two subclasses never
                /// need to know about each other directly.
                /// </summary>
                [Borland.Delphi.TUnitName(@"LorlaRel.NDK.GisCsSystems")]
                public class DRAROVEL_CSCoordinateSystem : DRAROVEL_CSAbstract
                {
                    /// <summary>
                    /// Class-reference object for DRAROVEL_CSCoordinateSystem. It creates instances
                    /// through CreateAbstract, and its parent is the DRAROVEL_CSAbstract factory, which
                    /// mirrors the class's base type.
                    /// </summary>
                    [System.CLSCompliant(false)]
                    [System.Runtime.InteropServices.ComVisible(false)]
                    public class CoordinateSystemFactory : LorlaRel.NDK.DRAROVEL_CSAbstract.AbstractFactory
                    {
                        /// <summary>
                        /// A separate field from the inherited Instance. Instance keeps pointing at
                        /// the AbstractFactory object, while this field holds the factory for
                        /// DRAROVEL_CSCoordinateSystem.
                        /// </summary>
                        public static LorlaRel.NDK.DRAROVEL_CSCoordinateSystem.CoordinateSystemFactory Instance267;
                        
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        public CoordinateSystemFactory() : 
                                base()
                        {
                            this.FInstanceTypeHandle = typeof(DRAROVEL_CSCoordinateSystem).TypeHandle;
                            // Links this class reference to the base class's one, matching the way
                            // DRAROVEL_CSCoordinateSystem derives from DRAROVEL_CSAbstract.
                            // Reading Instance runs AbstractFactory's static constructor first if
                            // it has not run yet.
                            this.FClassParent = DRAROVEL_CSAbstract.AbstractFactory.Instance;
                        }
                        
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        static CoordinateSystemFactory()
                        {
                            // The single factory instance is assigned before the class constructor
                            // of DRAROVEL_CSCoordinateSystem is forced to run, so Instance267 is
                            // already set when that class initialises.
                            DRAROVEL_CSCoordinateSystem.CoordinateSystemFactory.Instance267 = new LorlaRel.NDK.DRAROVEL_CSCoordinateSystem.CoordinateSystemFactory();
                            // That class constructor forces the GisCsSystems unit's class
                            // constructor in turn, so creating the factory also initialises the
                            // unit.
                            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSCoordinateSystem).TypeHandle);
                        }
                        
                        
                        /// <summary>
                        /// Builds a system with EPSG 0. FromCS, FromCS3D, ToCS3D and both extent
                        /// methods treat that code as a reason to return their input unchanged.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        public virtual object CreateAbstract()
                        {
                            object result;
                            result = new DRAROVEL_CSCoordinateSystem();
                            return result;
                        }
                        
                        /// <summary>
                        /// Goes through the base two-argument constructor, so EPSG comes from
                        /// NextCustomId and the WKT is stored as given.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        public virtual object CreateAbstract([System.Runtime.InteropServices.In()] int _epsg, [System.Runtime.InteropServices.In()] string _wkt)
                        {
                            object result;
                            result = new DRAROVEL_CSCoordinateSystem(_epsg, _wkt);
                            return result;
                        }
                    }
                    
                    /// <summary>
                    /// Error code of the last extent conversion, where 0 means none. ExtentFromCS
                    /// and ExtentToCS reset it on entry and may copy another system's code into it;
                    /// nothing else in this class writes it.
                    /// </summary>
                    protected internal int FError;
                    
                    /// <summary>
                    /// The base version returns the fixed resource string 34164 and does not read
                    /// WktText. FullWKT, PrettyWKT, SaveAsWKTFile and SaveAsPrettyWKTFile all get
                    /// their text through this virtual method.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    protected internal virtual string getFullWKT()
                    {
                        string result = default(string);
                        result = global::Strings.ResourceStrings.ResolveString(34164);
                        return result;
                    }
                    
                    /// <summary>
                    /// Rebuilds getFullWKT one character at a time. It adds text after each '[' and
                    /// ',' and before each ']', and indents by the current bracket depth. All other
                    /// characters are copied unchanged.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    protected internal string getPrettyWKT()
                    {
                        string result = default(string);
                        // CounterHolder is a value type that holds the bracket depth. It is passed
                        // by ref to MakeIndent, which only reads it.
                        CounterHolder indent = default(CounterHolder);
                        string wkt = default(string);
                        char c = '\0';
                        int i = default(int);
                        int _lp1end = default(int);
                        result = "";
                        wkt = this.getFullWKT();
                        indent.Counter = 0;
                        // Positions are treated as one-based, so each character is read at i - 1.
                        // If the text is empty, StringLast falls below StringFirst, the loop is
                        // skipped and the result is "".
                        i = global::LorlaRel.NDK.Units.GisDefs.StringFirst();
                        _lp1end = global::LorlaRel.NDK.Units.GisDefs.StringLast(wkt);
                        if (_lp1end >= i)
                        {
                            // Adding 1 to the end bound lets the strict less-than test still
                            // include the last character.
                            for (_lp1end = _lp1end + 1 ; i < _lp1end ; ++i)
                            {
                                c = wkt[i - 1];
                                switch (c)
                                {
                                    // The depth rises before the indent is built, so a bracket's
                                    // contents sit one level deeper than the bracket itself.
                                    // Example: "A[B,C]" gives A and [, then 34182 and two indent
                                    // strings, then B and the comma, then 34190 and two indent
                                    // strings, then C, then 34198, one indent string and ].
                                    case '[':
                                        indent.Counter = indent.Counter + 1;
                                        result = result + Borland.Delphi.Units.System.CharToString(c) + global::Strings.ResourceStrings.ResolveString(34182) + @DRAROVEL_CSCoordinateSystem.MakeIndent(ref indent);
                                        break;
                                    case ',':
                                        result = result + Borland.Delphi.Units.System.CharToString(c) + global::Strings.ResourceStrings.ResolveString(34190) + @DRAROVEL_CSCoordinateSystem.MakeIndent(ref indent);
                                        break;
                                    // The depth falls before the indent is built, so the closing
                                    // bracket sits at its parent's level, after resource string
                                    // 34198 and the indent. If there are more ']' than '[', the
                                    // depth goes negative and MakeIndent adds nothing.
                                    case ']':
                                        indent.Counter = indent.Counter - 1;
                                        result = result + global::Strings.ResourceStrings.ResolveString(34198) + @DRAROVEL_CSCoordinateSystem.MakeIndent(ref indent) + Borland.Delphi.Units.System.CharToString(c);
                                        break;
                                    default:
                                        result += Borland.Delphi.Units.System.CharToString(c);
                                        break;
                                }
                            }
                        }
                        
                        return result;
                    }
                    
                    /// <summary>
                    /// Returns null in this class. BoundingPolygon treats null, or any result that
                    /// is not a DRAROVEL_ShapePolygon, as having no outline, so a subclass must
                    /// override this method to take part. The _wgs argument is not read here.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    protected internal virtual object getBoundings([System.Runtime.InteropServices.In()] bool _wgs)
                    {
                        object result = default(object);
                        result = null;
                        return result;
                    }
                    
                    /// <summary>
                    /// In this class ToGeocs and FromGeocs, both 2D and 3D, return their input
                    /// unchanged. Nothing in this class calls them, and they are separate hooks
                    /// from the WGS ones.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public virtual global::LorlaRel.NDK.DRAROVEL_Point ToGeocs([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Point _coords)
                    {
                        global::LorlaRel.NDK.DRAROVEL_Point result = default(global::LorlaRel.NDK.DRAROVEL_Point);
                        result = _coords;
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public virtual global::LorlaRel.NDK.DRAROVEL_Point3D ToGeocs3D([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Point3D _coords)
                    {
                        global::LorlaRel.NDK.DRAROVEL_Point3D result = default(global::LorlaRel.NDK.DRAROVEL_Point3D);
                        result = _coords;
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public virtual global::LorlaRel.NDK.DRAROVEL_Point FromGeocs([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Point _coords)
                    {
                        global::LorlaRel.NDK.DRAROVEL_Point result = default(global::LorlaRel.NDK.DRAROVEL_Point);
                        result = _coords;
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public virtual global::LorlaRel.NDK.DRAROVEL_Point3D FromGeocs3D([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Point3D _coords)
                    {
                        global::LorlaRel.NDK.DRAROVEL_Point3D result = default(global::LorlaRel.NDK.DRAROVEL_Point3D);
                        result = _coords;
                        return result;
                    }
                    
                    /// <summary>
                    /// The hook that both ToWGS and ToWGS3D use: an override must rewrite _coords
                    /// in place into WGS. It is empty here, so the base class hands points back
                    /// unchanged.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public virtual void ToWGS3D_Ref(ref global::LorlaRel.NDK.DRAROVEL_Point3D _coords)
                    {
                    }
                    
                    /// <summary>
                    /// The hook that both FromWGS and FromWGS3D use: an override must rewrite
                    /// _coords in place from WGS into this system. It is empty here, so points come
                    /// back unchanged.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public virtual void FromWGS3D_Ref(ref global::LorlaRel.NDK.DRAROVEL_Point3D _coords)
                    {
                    }
                    
                    /// <summary>
                    /// Returns default(DRAROVEL_Extent) whatever the input and never touches FError.
                    /// ExtentFromCS and ExtentToCS rely on these two, so real extent conversion
                    /// needs both overridden.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public virtual global::LorlaRel.NDK.DRAROVEL_Extent ExtentFromWGS([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Extent _extent)
                    {
                        return default(global::LorlaRel.NDK.DRAROVEL_Extent);
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public virtual global::LorlaRel.NDK.DRAROVEL_Extent ExtentToWGS([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Extent _extent)
                    {
                        return default(global::LorlaRel.NDK.DRAROVEL_Extent);
                    }
                    
                    /// <summary>
                    /// Intersects the outlines of _cs and of this system, both requested with the
                    /// flag true, and returns the overlap as a new polygon in this system's
                    /// coordinates. It returns null when either outline is missing or they do not
                    /// overlap, which with the base getBoundings is every time.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public virtual object BoundingPolygon([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_CSCoordinateSystem _cs)
                    {
                        object result = default(object);
                        ShapeHolderModels.ShapeHolder res = default(ShapeHolderModels.ShapeHolder);
                        global::LorlaRel.NDK.DRAROVEL_ShapePolygon bond1 = null;
                        global::LorlaRel.NDK.DRAROVEL_ShapePolygon bond2 = null;
                        // Cleared before the try block so the finally block can free it safely
                        // whichever return path is taken.
                        res.Shape = null;
                        try
                        {
                            // A null _cs throws here. The finally block still runs, with bond1 and
                            // bond2 still null.
                            bond1 = _cs.getBoundings(true) as global::LorlaRel.NDK.DRAROVEL_ShapePolygon;
                            if (bond1 == null)
                            {
                                result = null;
                                return result;
                            }
                            
                            bond2 = this.getBoundings(true) as global::LorlaRel.NDK.DRAROVEL_ShapePolygon;
                            if (bond2 == null)
                            {
                                result = null;
                                return result;
                            }
                            
                            // Both outlines and the intersection are freed in finally, so an
                            // override of getBoundings must return a fresh object on every call
                            // and must not keep it.
                            res.Shape = bond1.Intersection(bond2, true);
                            if (res.Shape == null)
                            {
                                result = null;
                                return result;
                            }
                            
                            // PolygonFromWgs copies the points into a separate new polygon, so the
                            // returned result stays valid after res.Shape is freed below.
                            result = DRAROVEL_CSCoordinateSystem.PolygonFromWgs(this, ref res);
                        }
                        finally
                        {
                            // FreeObject takes a ref object, which is why temporaries are used.
                            // The as casts write back whatever FreeObject leaves in them.
                            object __temp_obj_0 = bond1;
                            global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref __temp_obj_0);
                            bond1 = __temp_obj_0 as global::LorlaRel.NDK.DRAROVEL_ShapePolygon;
                            object __temp_obj_1 = bond2;
                            global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref __temp_obj_1);
                            bond2 = __temp_obj_1 as global::LorlaRel.NDK.DRAROVEL_ShapePolygon;
                            object __temp_obj_2 = res.Shape;
                            global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref __temp_obj_2);
                            res.Shape = __temp_obj_2 as global::LorlaRel.NDK.DRAROVEL_Shape;
                        }
                        
                        return result;
                    }
                    
                    /// <summary>
                    /// Compares EPSG codes only, never the WKT. Two systems that both have code 0
                    /// count as the same, and a null argument gives false.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public bool IsSame([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_CSCoordinateSystem _cs)
                    {
                        bool result = default(bool);
                        result = _cs != null && this.EPSG == _cs.EPSG;
                        return result;
                    }
                    
                    /// <summary>
                    /// True only when both codes are non-zero and differ, which is the condition
                    /// under which FromCS really converts. Example: codes 100 and 200 give true; 0
                    /// and 200 give false; 100 and 100 give false; null gives false.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public bool CanConvert([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_CSCoordinateSystem _cs)
                    {
                        bool result = default(bool);
                        result = _cs != null && this.EPSG != 0 && _cs.EPSG != 0 && this.EPSG != _cs.EPSG;
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public global::LorlaRel.NDK.DRAROVEL_Point FromCS([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_CSCoordinateSystem _cs, [System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Point _coords)
                    {
                        global::LorlaRel.NDK.DRAROVEL_Point result = default(global::LorlaRel.NDK.DRAROVEL_Point);
                        // A null _cs throws NullReferenceException here, unlike IsSame and
                        // CanConvert. Otherwise _cs turns the point into WGS first, and then this
                        // system turns it out of WGS.
                        if (_cs.EPSG == 0 || this.EPSG == 0 || _cs.EPSG == this.EPSG)
                        {
                            result = _coords;
                        }
                        else
                        {
                            result = this.FromWGS(_cs.ToWGS(_coords));
                        }
                        
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public global::LorlaRel.NDK.DRAROVEL_Point3D FromCS3D([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_CSCoordinateSystem _cs, [System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Point3D _coords)
                    {
                        global::LorlaRel.NDK.DRAROVEL_Point3D result = default(global::LorlaRel.NDK.DRAROVEL_Point3D);
                        // Same rule as FromCS, but Z and M also go through both hooks.
                        if (_cs.EPSG == 0 || this.EPSG == 0 || _cs.EPSG == this.EPSG)
                        {
                            result = _coords;
                        }
                        else
                        {
                            result = this.FromWGS3D(_cs.ToWGS3D(_coords));
                        }
                        
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public global::LorlaRel.NDK.DRAROVEL_Point ToCS([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_CSCoordinateSystem _cs, [System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Point _coords)
                    {
                        global::LorlaRel.NDK.DRAROVEL_Point result = default(global::LorlaRel.NDK.DRAROVEL_Point);
                        // Unlike ToCS3D there is no EPSG check here, so this.ToWGS and _cs.FromWGS
                        // run even when the codes match or are 0.
                        result = _cs.FromWGS(this.ToWGS(_coords));
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public global::LorlaRel.NDK.DRAROVEL_Point3D ToCS3D([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_CSCoordinateSystem _cs, [System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Point3D _coords)
                    {
                        global::LorlaRel.NDK.DRAROVEL_Point3D result = default(global::LorlaRel.NDK.DRAROVEL_Point3D);
                        // Mirror of FromCS3D: this system turns the point into WGS and _cs turns
                        // it from WGS into its own coordinates.
                        if (_cs.EPSG == 0 || this.EPSG == 0 || _cs.EPSG == this.EPSG)
                        {
                            result = _coords;
                        }
                        else
                        {
                            result = _cs.FromWGS3D(this.ToWGS3D(_coords));
                        }
                        
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public global::LorlaRel.NDK.DRAROVEL_Point ToWGS([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Point _coords)
                    {
                        global::LorlaRel.NDK.DRAROVEL_Point result = default(global::LorlaRel.NDK.DRAROVEL_Point);
                        // A 2D point is widened to 3D with Z and M set to 0 so that the single 3D
                        // hook can serve both cases. Whatever the hook writes to Z and M is
                        // dropped, and only X and Y are copied back.
                        DRAROVEL_Point3D aPoint3d = default(DRAROVEL_Point3D);
                        aPoint3d.X = _coords.X;
                        aPoint3d.Y = _coords.Y;
                        aPoint3d.Z = 0;
                        aPoint3d.M = 0;
                        this.ToWGS3D_Ref(ref aPoint3d);
                        result.X = aPoint3d.X;
                        result.Y = aPoint3d.Y;
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public global::LorlaRel.NDK.DRAROVEL_Point3D ToWGS3D([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Point3D _coords)
                    {
                        global::LorlaRel.NDK.DRAROVEL_Point3D result = default(global::LorlaRel.NDK.DRAROVEL_Point3D);
                        // X, Y, Z and M all go through the hook, so an override may change height
                        // and measure as well as position.
                        DRAROVEL_Point3D aPoint3d = default(DRAROVEL_Point3D);
                        aPoint3d.X = _coords.X;
                        aPoint3d.Y = _coords.Y;
                        aPoint3d.Z = _coords.Z;
                        aPoint3d.M = _coords.M;
                        this.ToWGS3D_Ref(ref aPoint3d);
                        result = aPoint3d;
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public global::LorlaRel.NDK.DRAROVEL_Point FromWGS([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Point _coords)
                    {
                        global::LorlaRel.NDK.DRAROVEL_Point result = default(global::LorlaRel.NDK.DRAROVEL_Point);
                        // Same widening as ToWGS, with FromWGS3D_Ref in place of ToWGS3D_Ref.
                        DRAROVEL_Point3D aPoint3d = default(DRAROVEL_Point3D);
                        aPoint3d.X = _coords.X;
                        aPoint3d.Y = _coords.Y;
                        aPoint3d.Z = 0;
                        aPoint3d.M = 0;
                        this.FromWGS3D_Ref(ref aPoint3d);
                        result.X = aPoint3d.X;
                        result.Y = aPoint3d.Y;
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public global::LorlaRel.NDK.DRAROVEL_Point3D FromWGS3D([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Point3D _coords)
                    {
                        global::LorlaRel.NDK.DRAROVEL_Point3D result = default(global::LorlaRel.NDK.DRAROVEL_Point3D);
                        // All four members pass through FromWGS3D_Ref, and the whole point is
                        // returned.
                        DRAROVEL_Point3D aPoint3d = default(DRAROVEL_Point3D);
                        aPoint3d.X = _coords.X;
                        aPoint3d.Y = _coords.Y;
                        aPoint3d.Z = _coords.Z;
                        aPoint3d.M = _coords.M;
                        this.FromWGS3D_Ref(ref aPoint3d);
                        result = aPoint3d;
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public global::LorlaRel.NDK.DRAROVEL_Extent ExtentFromCS([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_CSCoordinateSystem _cs, [System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Extent _extent)
                    {
                        global::LorlaRel.NDK.DRAROVEL_Extent result = default(global::LorlaRel.NDK.DRAROVEL_Extent);
                        DRAROVEL_Extent ext = default(DRAROVEL_Extent);
                        // Reset on entry, so FError afterwards shows only what this call found.
                        // The shortcut and whole-world branches leave it at 0.
                        this.FError = 0;
                        if (_cs.EPSG == 0 || this.EPSG == 0 || _cs.EPSG == this.EPSG)
                        {
                            result = _extent;
                        }
                        else
                        {
                            // A whole-world input never reaches _cs. The conversion starts from
                            // the full range of ±π on X and ±π/2 on Y.
                            if (global::LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(_extent))
                            {
                                ext = global::LorlaRel.NDK.Units.GisDefs.GisExtent(-Math.PI, -1.5707963267948966, Math.PI, 1.5707963267948966);
                                result = this.ExtentFromWGS(ext);
                            }
                            else
                            {
                                ext = _cs.ExtentToWGS(_extent);
                                // The error of _cs is copied here so the caller can read it from
                                // this object's Error. In that case the result stays
                                // default(DRAROVEL_Extent).
                                if (_cs.FError != 0)
                                {
                                    this.FError = _cs.FError;
                                }
                                else
                                {
                                    // Any edge outside the range replaces the whole extent with
                                    // the full range instead of clamping just that edge. Example:
                                    // XMin -3.5 with the other edges inside ±1 gives -π, -π/2, π,
                                    // π/2.
                                    if (ext.XMin < -Math.PI || ext.YMin < -1.5707963267948966 || ext.XMax > Math.PI || ext.YMax > 1.5707963267948966)
                                    {
                                        ext = global::LorlaRel.NDK.Units.GisDefs.GisExtent(-Math.PI, -1.5707963267948966, Math.PI, 1.5707963267948966);
                                    }
                                    
                                    // This system's FError is not updated from this call. In
                                    // contrast, ExtentToCS copies _cs.Error after its last step.
                                    result = this.ExtentFromWGS(ext);
                                }
                                
                            }
                            
                        }
                        
                        return result;
                    }
                    
                    /// <summary>
                    /// Mirror of ExtentFromCS, going from this system into _cs. If this.ExtentToWGS
                    /// sets FError, that code stays and the result is default(DRAROVEL_Extent).
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public global::LorlaRel.NDK.DRAROVEL_Extent ExtentToCS([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_CSCoordinateSystem _cs, [System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_Extent _extent)
                    {
                        global::LorlaRel.NDK.DRAROVEL_Extent result = default(global::LorlaRel.NDK.DRAROVEL_Extent);
                        DRAROVEL_Extent ext = default(DRAROVEL_Extent);
                        // Reset first, so a non-zero value after this.ExtentToWGS can come only
                        // from that call.
                        this.FError = 0;
                        if (_cs.EPSG == 0 || this.EPSG == 0 || _cs.EPSG == this.EPSG)
                        {
                            result = _extent;
                        }
                        else
                        {
                            if (global::LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(_extent))
                            {
                                ext = global::LorlaRel.NDK.Units.GisDefs.GisExtent(-Math.PI, -1.5707963267948966, Math.PI, 1.5707963267948966);
                                // In the whole-world branch FError stays 0 whatever
                                // _cs.ExtentFromWGS does, because _cs.Error is not read here.
                                result = _cs.ExtentFromWGS(ext);
                            }
                            else
                            {
                                ext = this.ExtentToWGS(_extent);
                                if (this.FError == 0)
                                {
                                    // Same rule as in ExtentFromCS: one edge out of range resets
                                    // all four edges to ±π by ±π/2.
                                    if (ext.XMin < -Math.PI || ext.YMin < -1.5707963267948966 || ext.XMax > Math.PI || ext.YMax > 1.5707963267948966)
                                    {
                                        ext = global::LorlaRel.NDK.Units.GisDefs.GisExtent(-Math.PI, -1.5707963267948966, Math.PI, 1.5707963267948966);
                                    }
                                    
                                    result = _cs.ExtentFromWGS(ext);
                                    // Copies _cs.Error as it stands after _cs.ExtentFromWGS, so a
                                    // failure there shows up in this object's Error even though
                                    // the extent was already assigned.
                                    this.FError = _cs.Error;
                                }
                                
                            }
                            
                        }
                        
                        return result;
                    }
                    
                    /// <summary>
                    /// Sets FullWKT as the Text of a TStringList, which splits it into lines, and
                    /// saves those lines to _path. The list is freed in finally even if saving
                    /// throws.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public void SaveAsWKTFile([System.Runtime.InteropServices.In()] string _path)
                    {
                        Borland.Vcl.TStringList strt = new Borland.Vcl.TStringList();
                        try
                        {
                            strt.Text = this.FullWKT;
                            strt.SaveToFile(_path);
                        }
                        finally
                        {
                            object __temp_obj_0 = strt;
                            global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref __temp_obj_0);
                            strt = __temp_obj_0 as Borland.Vcl.TStringList;
                        }
                        
                    }
                    
                    /// <summary>
                    /// Same steps as SaveAsWKTFile, but writes the indented PrettyWKT text.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public void SaveAsPrettyWKTFile([System.Runtime.InteropServices.In()] string _path)
                    {
                        Borland.Vcl.TStringList strt = new Borland.Vcl.TStringList();
                        try
                        {
                            strt.Text = this.PrettyWKT;
                            strt.SaveToFile(_path);
                        }
                        finally
                        {
                            object __temp_obj_1 = strt;
                            global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref __temp_obj_1);
                            strt = __temp_obj_1 as Borland.Vcl.TStringList;
                        }
                        
                    }
                    
                    [global::System.ComponentModel.Browsable(false)]
                    public string FullWKT
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
                        {
                            string result = default(string);
                            result = this.getFullWKT();
                            return result;
                        }
                    }
                    
                    [global::System.ComponentModel.Browsable(false)]
                    public string PrettyWKT
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
                        {
                            string result = default(string);
                            result = this.getPrettyWKT();
                            return result;
                        }
                    }
                    
                    /// <summary>
                    /// Meaningful after a call to ExtentFromCS or ExtentToCS, because those two
                    /// reset FError and may set it.
                    /// </summary>
                    [global::System.ComponentModel.Browsable(false)]
                    public int Error
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
                        {
                            int result = default(int);
                            result = this.FError;
                            return result;
                        }
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    static DRAROVEL_CSCoordinateSystem()
                    {
                        // Forces the GisCsSystems unit's class constructor before the first
                        // instance or static member of this class is used.
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsSystems).TypeHandle);
                    }
                    
                    /// <summary>
                    /// Chains to the parameterless base constructor, so EPSG and MasterEPSG are 0
                    /// and WKT is "".
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public DRAROVEL_CSCoordinateSystem()
                    {
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public DRAROVEL_CSCoordinateSystem([System.Runtime.InteropServices.In()] int _epsg, [System.Runtime.InteropServices.In()] string _wkt) : 
                            base(_epsg, _wkt)
                    {
                    }
                    
                    /// <summary>
                    /// Adds resource string 34206 once for each level plus one more. Depth d gives
                    /// d + 1 copies, depth 0 gives one copy, and any negative depth gives none. The
                    /// holder is passed by ref but is never changed.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    private static string MakeIndent([System.Runtime.InteropServices.In()] ref CounterHolder _indent)
                    {
                        string result = default(string);
                        int i = default(int);
                        int _lp1end = default(int);
                        result = "";
                        i = _indent.Counter;
                        _lp1end = 0;
                        while (i >= _lp1end)
                        {
                            result += global::Strings.ResourceStrings.ResolveString(34206);
                            --i;
                        }
                        
                        return result;
                    }
                    
                    /// <summary>
                    /// Builds a new polygon with the same parts and point order as _holder.Shape,
                    /// passing each point through _cs.FromWGS. The caller owns both the new polygon
                    /// and the original shape. A shape with no parts gives an empty polygon.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    private static global::LorlaRel.NDK.DRAROVEL_ShapePolygon PolygonFromWgs([System.Runtime.InteropServices.In()] global::LorlaRel.NDK.DRAROVEL_CSCoordinateSystem _cs, [System.Runtime.InteropServices.In()] ref ShapeHolderModels.ShapeHolder _holder)
                    {
                        global::LorlaRel.NDK.DRAROVEL_ShapePolygon result = default(global::LorlaRel.NDK.DRAROVEL_ShapePolygon);
                        int j = default(int);
                        int i = default(int);
                        int _lp1end = default(int);
                        int _lp2end = default(int);
                        result = new global::LorlaRel.NDK.DRAROVEL_ShapePolygon();
                        i = 0;
                        _lp1end = _holder.Shape.GetNumParts() - 1;
                        for (i = i ; i <= _lp1end ; ++i)
                        {
                            // Each source part gets its own part in the result, opened before its
                            // points are added.
                            result.AddPart();
                            j = 0;
                            _lp2end = _holder.Shape.GetPartSize(i) - 1;
                            for (j = j ; j <= _lp2end ; ++j)
                            {
                                DRAROVEL_Point aPoint = _holder.Shape.GetPoint(i, j);
                                // Only X and Y come through, because FromWGS works on a 3D copy
                                // with Z and M set to 0.
                                result.AddPoint(_cs.FromWGS(aPoint));
                            }
                            
                        }
                        
                        return result;
                    }
                }
            }
