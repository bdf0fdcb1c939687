            /*
             * Holds the data of a coordinate system: an EPSG code, a master code, WKT text and an
             * optional custom description, and builds display strings from them. The nested
             * AbstractFactory acts as a class reference. Its static constructor creates Instance
             * and starts the class constructors, and its CreateAbstract overloads build objects
             * through the two constructors of DRAROVEL_CSAbstract. Description and FriendlyName
             * each rebuild their text from WKT on every read, and ToString picks DescriptionEx
             * over Description. The static methods that take a factory as Self, together with
             * Free, ClassType, FieldAddress and Dispatch, pass their work straight to
             * TObjectHelper.
             */
            namespace LorlaRel.NDK
            {
                using System;
                
                
                /// <summary>
                /// The fields are internal, so any code in this assembly can set them directly.
                /// From outside, the public properties are read-only except DescriptionEx, so a
                /// caller can change only the description text.
                /// </summary>
                [Borland.Delphi.TUnitName(@"LorlaRel.NDK.GisCsBase")]
                public class DRAROVEL_CSAbstract
                {
                    /// <summary>
                    /// Class-reference object for DRAROVEL_CSAbstract. Unlike CoordinateSystemFactory
                    /// it sets no FClassParent.
                    /// </summary>
                    [System.CLSCompliant(false)]
                    [System.Runtime.InteropServices.ComVisible(false)]
                    public class AbstractFactory : Borland.Delphi.ComponentClassType
                    {
                        /// <summary>
                        /// Public and writable, so any code can replace it. CoordinateSystemFactory
                        /// copies whatever this field holds when one of its instances is built into
                        /// that instance's FClassParent, and later changes to this field do not
                        /// reach it.
                        /// </summary>
                        public static LorlaRel.NDK.DRAROVEL_CSAbstract.AbstractFactory Instance;
                        
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        public AbstractFactory() : 
                                base()
                        {
                            // Records which type this class-reference object stands for.
                            // FInstanceTypeHandle is a member of the ComponentClassType base,
                            // which the constructor fills before anything else runs.
                            this.FInstanceTypeHandle = typeof(DRAROVEL_CSAbstract).TypeHandle;
                        }
                        
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        static AbstractFactory()
                        {
                            // The instance is assigned before the class constructor of
                            // DRAROVEL_CSAbstract is forced, so CoordinateSystemFactory finds Instance
                            // set when it takes it as its parent.
                            DRAROVEL_CSAbstract.AbstractFactory.Instance = new LorlaRel.NDK.DRAROVEL_CSAbstract.AbstractFactory();
                            // The class constructor of DRAROVEL_CSAbstract in turn forces the
                            // GisCsBase unit's class constructor. So touching the factory alone is
                            // enough to bring both the class and its unit into a ready state.
                            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSAbstract).TypeHandle);
                        }
                        
                        
                        /// <summary>
                        /// Uses the parameterless constructor, so the new object has EPSG 0,
                        /// MasterEPSG 0, empty WKT and a null DescriptionEx. The result is typed as
                        /// object, and callers cast it to the type they need.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        public virtual object CreateAbstract()
                        {
                            object result;
                            result = new DRAROVEL_CSAbstract();
                            return result;
                        }
                        
                        /// <summary>
                        /// The new object's EPSG is whatever NextCustomId returns for _epsg, not
                        /// necessarily _epsg itself. The WKT is stored as given and MasterEPSG
                        /// stays 0.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        public virtual object CreateAbstract([System.Runtime.InteropServices.In()] int _epsg, [System.Runtime.InteropServices.In()] string _wkt)
                        {
                            object result;
                            result = new DRAROVEL_CSAbstract(_epsg, _wkt);
                            return result;
                        }
                    }
                    
                    /// <summary>
                    /// Backing value of EPSG. In DRAROVEL_CSCoordinateSystem a value of 0 turns off
                    /// most conversions. FriendlyName prints this code only when it is below
                    /// 7000000 and MasterEPSG is not positive.
                    /// </summary>
                    internal int EpsgCode;
                    /// <summary>
                    /// Backing value of MasterEPSG. Neither constructor sets it, so it stays 0
                    /// unless assembly code assigns it. Only a value above 0 changes which format
                    /// FriendlyName uses.
                    /// </summary>
                    internal int MasterEpsgCode;
                    /// <summary>
                    /// Source text for both Description and FriendlyName. The parameterless
                    /// constructor sets it to "", and the two-argument constructor stores _wkt
                    /// unchanged.
                    /// </summary>
                    internal string WktText;
                    /// <summary>
                    /// Backing field of DescriptionEx. Neither constructor sets it, so it starts
                    /// null until a caller assigns the property.
                    /// </summary>
                    internal string CustomDescription;
                    
                    /// <summary>
                    /// Returns WKT with every occurrence of resource string 34214 replaced by
                    /// resource string 34220. Because rfIgnoreCase is not passed, matching is
                    /// case-sensitive. The method is virtual, so a subclass can supply its own
                    /// text, which Description and ToString then use.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    protected internal virtual string getDescription()
                    {
                        string result = default(string);
                        result = Borland.Vcl.Units.SysUtils.StringReplace(this.WKT, global::Strings.ResourceStrings.ResolveString(34214), global::Strings.ResourceStrings.ResolveString(34220), Borland.Vcl.TReplaceFlags.rfReplaceAll);
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    protected internal virtual string getFriendlyName()
                    {
                        string result = default(string);
                        // c uses a different replacement pair, 34226 to 34232, from the one
                        // getDescription uses, so FriendlyName and Description can differ even
                        // when both come from the same WKT.
                        string c = Borland.Vcl.Units.SysUtils.StringReplace(this.WKT, global::Strings.ResourceStrings.ResolveString(34226), global::Strings.ResourceStrings.ResolveString(34232), Borland.Vcl.TReplaceFlags.rfReplaceAll);
                        // Picks one of three format strings, and a positive MasterEPSG takes
                        // priority over EPSG. Example: MasterEPSG 5 gives the 34238 format with c
                        // and 5, whatever EPSG is. MasterEPSG 0 with EPSG 2180 gives the 34270
                        // format with c and 2180. EPSG 7000001 gives the 34300 format with c
                        // alone.
                        if (this.MasterEPSG > 0)
                        {
                            result = Borland.Vcl.Units.SysUtils.Format(global::Strings.ResourceStrings.ResolveString(34238), new object[]
                                        {c, this.MasterEPSG});
                        }
                        else
                        {
                            // Zero and negative codes also land in this branch. An object built by
                            // the parameterless constructor therefore gets the 34270 format with
                            // code 0.
                            if (this.EPSG < 7000000)
                            {
                                result = Borland.Vcl.Units.SysUtils.Format(global::Strings.ResourceStrings.ResolveString(34270), new object[]
                                            {c, this.EPSG});
                            }
                            else
                            {
                                result = Borland.Vcl.Units.SysUtils.Format(global::Strings.ResourceStrings.ResolveString(34300), new object[]
                                            {c});
                            }
                            
                        }
                        
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public DRAROVEL_CSAbstract()
                    {
                        // Sets a known empty state. CustomDescription is not touched, so it stays
                        // null.
                        this.EpsgCode = 0;
                        this.MasterEpsgCode = 0;
                        this.WktText = "";
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public DRAROVEL_CSAbstract([System.Runtime.InteropServices.In()] int _epsg, [System.Runtime.InteropServices.In()] string _wkt)
                    {
                        // The stored code comes from NextCustomId in the GisCsBase unit rather
                        // than straight from _epsg. The static constructor of this class makes
                        // sure that unit is initialised before this line runs.
                        this.EpsgCode = global::LorlaRel.NDK.Units.GisCsBase.NextCustomId(_epsg);
                        // MasterEpsgCode is not set here, so it keeps its default of 0.
                        this.WktText = _wkt;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public override string ToString()
                    {
                        string result = default(string);
                        // A description that a caller set through DescriptionEx wins over the
                        // WKT-based text. When IsStringEmpty reports it empty, Description is
                        // computed afresh on each call.
                        if (global::LorlaRel.NDK.Units.GisDefs.IsStringEmpty(this.DescriptionEx))
                        {
                            result = this.Description;
                        }
                        else
                        {
                            result = this.DescriptionEx;
                        }
                        
                        return result;
                    }
                    
                    [global::System.ComponentModel.Browsable(false)]
                    public int EPSG
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
                        {
                            int result = default(int);
                            result = this.EpsgCode;
                            return result;
                        }
                    }
                    
                    [global::System.ComponentModel.Browsable(false)]
                    public int MasterEPSG
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
                        {
                            int result = default(int);
                            result = this.MasterEpsgCode;
                            return result;
                        }
                    }
                    
                    [global::System.ComponentModel.Browsable(false)]
                    public string WKT
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
                        {
                            string result = default(string);
                            result = this.WktText;
                            return result;
                        }
                    }
                    
                    [global::System.ComponentModel.Browsable(false)]
                    public string Description
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
                        {
                            string result = default(string);
                            // Not cached: each read calls the virtual getDescription, so a change
                            // to WktText or a subclass override shows up at once.
                            result = this.getDescription();
                            return result;
                        }
                    }
                    
                    [global::System.ComponentModel.Browsable(false)]
                    public string DescriptionEx
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
                        {
                            string result = default(string);
                            result = this.CustomDescription;
                            return result;
                        }
                        
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        set
                        {
                            // Stored without any check. Any value that IsStringEmpty reports as
                            // empty makes ToString fall back to Description.
                            this.CustomDescription = value;
                        }
                    }
                    
                    [global::System.ComponentModel.Browsable(false)]
                    public string FriendlyName
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
                        {
                            string result = default(string);
                            // Rebuilt on every read through the virtual getFriendlyName, so its
                            // result follows the current EPSG, MasterEPSG and WKT values.
                            result = this.getFriendlyName();
                            return result;
                        }
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public void Free()
                    {
                        Borland.Delphi.TObjectHelper.Free(this);
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
                    public Borland.Delphi.ComponentClassType ClassType()
                    {
                        Borland.Delphi.ComponentClassType result = default(Borland.Delphi.ComponentClassType);
                        result = Borland.Delphi.TObjectHelper.ClassType(this);
                        return result;
                    }
                    
                    /// <summary>
                    /// This and the following static methods take a factory as Self, which stands
                    /// for the class rather than an instance. Each passes Self and its other
                    /// arguments unchanged to the TObjectHelper method of the same name.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    [Borland.Delphi.TMethodAttribute(4)]
                    public static string ClassName(DRAROVEL_CSAbstract.AbstractFactory Self)
                    {
                        string result = default(string);
                        result = Borland.Delphi.TObjectHelper.ClassName(Self);
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    [Borland.Delphi.TMethodAttribute(4)]
                    public static bool ClassNameIs(DRAROVEL_CSAbstract.AbstractFactory Self, [System.Runtime.InteropServices.In()] string Name)
                    {
                        bool result = default(bool);
                        result = Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    [Borland.Delphi.TMethodAttribute(4)]
                    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
                    public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_CSAbstract.AbstractFactory Self)
                    {
                        Borland.Delphi.ComponentClassType result = default(Borland.Delphi.ComponentClassType);
                        result = Borland.Delphi.TObjectHelper.ClassParent(Self);
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    [Borland.Delphi.TMethodAttribute(4)]
                    public static System.Type ClassInfo(DRAROVEL_CSAbstract.AbstractFactory Self)
                    {
                        System.Type result = default(System.Type);
                        result = Borland.Delphi.TObjectHelper.ClassInfo(Self);
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    [Borland.Delphi.TMethodAttribute(4)]
                    public static bool InheritsFrom(DRAROVEL_CSAbstract.AbstractFactory Self, Borland.Delphi.ComponentClassType AClass)
                    {
                        bool result = default(bool);
                        result = Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    [Borland.Delphi.TMethodAttribute(4)]
                    public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_CSAbstract.AbstractFactory Self, [System.Runtime.InteropServices.In()] string AName)
                    {
                        System.Reflection.MemberInfo result = default(System.Reflection.MemberInfo);
                        result = Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    [Borland.Delphi.TMethodAttribute(4)]
                    public static string MethodName(DRAROVEL_CSAbstract.AbstractFactory Self, System.Reflection.MemberInfo ACode)
                    {
                        string result = default(string);
                        result = Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
                    {
                        object result = default(object);
                        result = Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public void Dispatch(ref object Message)
                    {
                        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    static DRAROVEL_CSAbstract()
                    {
                        // Forces the class constructor of the GisCsBase unit, which holds
                        // NextCustomId, before the first instance or static member of this class
                        // is used.
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsBase).TypeHandle);
                    }
                }
            }
