namespace LorlaRel.NDK
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Reflection;
    using System.Xml.Serialization;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using Borland.Delphi;

    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;

    /// <summary>
    ///   Arguments for DRAROVEL_ShortestPathLink cost evaluation.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisShortestPath")]
    public class DRAROVEL_LinkCostEventArgs : System.EventArgs
    {
        #region Zzzz

        /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_LinkCostEventArgs.Create_System_Object']/*" />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_LinkCostEventArgs([In] DRAROVEL_ShapeArc _shape, [In] double _cost, [In] double _rev_cost)
        {
            // No validation happens here: a null arc, or a negative, NaN or infinite cost, is
            // stored as given. Cost and reverse cost are independent values, and nothing here
            // keeps them equal.
            shapeArc = _shape;
            costValue = _cost;
            revCostValue = _rev_cost;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_LinkCostEventArgs()
        {
            // Forces the unit's type initializer to run before any member of this class is first
            // used, and it runs at most once. Without this, building these arguments would not by
            // itself ensure the unit had been set up.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisShortestPath).TypeHandle);
        }

        #endregion Zzzz

        #region Properties

            /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_LinkCostEventArgs.Shape']/*" />
            [Browsable(false)]
            public  DRAROVEL_ShapeArc Shape
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return shapeArc; }
            }

            /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_LinkCostEventArgs.Cost']/*" />
            [Browsable(false)]
            public  double Cost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return costValue; }
                // The handler writes here to replace the cost passed in. Whatever it wrote last is
                // the value left in the arguments when it returns.
                [MethodImpl(MethodImplOptions.NoInlining)]
                set {
                	costValue = value;
                }
            }

            /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_LinkCostEventArgs.RevCost']/*" />
            [Browsable(false)]
            public  double RevCost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return revCostValue; }
                // Set independently of Cost; changing one never alters the other.
                [MethodImpl(MethodImplOptions.NoInlining)]
                set {
                	revCostValue = value;
                }
            }

        #endregion Properties

        #region Internal

            /// <summary>
            /// Internal, so code in this assembly can read and write these values directly without
            /// the properties. Shape has no public setter, so a handler cannot replace the arc.
            /// </summary>
            internal DRAROVEL_ShapeArc shapeArc;
            internal double costValue;
            internal double revCostValue;
        #endregion Internal
        #region DRAROVEL_LinkCostEventArgs impl

            #region LinkCostEventArgsFactory

            /// <summary>
            /// Hidden from COM export and marked as outside the CLS, so languages that enforce CLS
            /// compliance are not promised access to it.
            /// </summary>
            [CLSCompliant(false)]
            [ComVisible(false)]
            public class LinkCostEventArgsFactory : Borland.Delphi.ComponentClassType
            {
                /// <summary>
                /// Shared metaclass, set once by the static constructor below.
                /// </summary>
                public static DRAROVEL_LinkCostEventArgs.LinkCostEventArgsFactory Instance;
                #region Constructors

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public LinkCostEventArgsFactory()
                    {
                        // Records which CLR type this metaclass stands for. It must stay in step
                        // with the type that CreateInstance returns.
                        FInstanceTypeHandle = typeof(DRAROVEL_LinkCostEventArgs).TypeHandle;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    static LinkCostEventArgsFactory()
                    {
                        // Instance is assigned before the outer type's initializer is forced. Any
                        // code reached from that initializer, including the unit's, therefore
                        // already finds a non-null factory. Swapping these two lines would let
                        // such code see a null Instance.
                        Instance = new DRAROVEL_LinkCostEventArgs.LinkCostEventArgsFactory();
                        RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LinkCostEventArgs).TypeHandle);
                    }

                #endregion Constructors

                #region Virtual Methods

                    /// <summary>
                    /// Virtual, so a derived factory can return a subclass of the arguments. The
                    /// result is typed object, so callers have to cast it. Arguments are passed
                    /// through unchanged, with no check on the arc or the costs.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public virtual object CreateInstance([In] DRAROVEL_ShapeArc _shape, [In] double _cost, [In] double _rev_cost)
                    {
                        return new DRAROVEL_LinkCostEventArgs(_shape, _cost, _rev_cost);
                    }

                #endregion Virtual Methods
            }

            #endregion LinkCostEventArgsFactory

        #endregion DRAROVEL_LinkCostEventArgs impl
    }

    /// <summary>
    ///   Arguments for DRAROVEL_ShortestPathLink link type evaluation.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisShortestPath")]
    public class DRAROVEL_LinkTypeEventArgs : System.EventArgs
    {
        #region Zzzz

        /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_LinkTypeEventArgs.Create_System_Object']/*" />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_LinkTypeEventArgs([In] DRAROVEL_ShapeArc _shape, [In] int _type)
        {
            linkShapeArc = _shape;
            linkTypeValue = _type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_LinkTypeEventArgs()
        {
            // As with the cost arguments, first use of this type is tied to the unit's
            // initialization.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisShortestPath).TypeHandle);
        }

        #endregion Zzzz

        #region Properties

            /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_LinkTypeEventArgs.Shape']/*" />
            [Browsable(false)]
            public  DRAROVEL_ShapeArc Shape
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return linkShapeArc; }
            }

            /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_LinkTypeEventArgs.LinkType']/*" />
            [Browsable(false)]
            public  int LinkType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return linkTypeValue; }
                // The handler's last write wins. Any int is accepted, so the meaning of each value
                // is defined by whoever reads LinkType back.
                [MethodImpl(MethodImplOptions.NoInlining)]
                set {
                    linkTypeValue = value;
                }
            }

        #endregion Properties

        #region Internal

            /// <summary>
            /// Laid out like the cost arguments: the arc is fixed at construction, and the type is
            /// read and written by the handler.
            /// </summary>
            internal DRAROVEL_ShapeArc linkShapeArc;
            internal int linkTypeValue;
        #endregion Internal
        #region DRAROVEL_LinkTypeEventArgs impl

            #region LinkTypeEventArgsFactory

            [CLSCompliant(false)]
            [ComVisible(false)]
            public class LinkTypeEventArgsFactory : Borland.Delphi.ComponentClassType
            {
                public static DRAROVEL_LinkTypeEventArgs.LinkTypeEventArgsFactory Instance;
                #region Constructors

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public LinkTypeEventArgsFactory()
                    {
                        // Must name the same type that CreateInstance below constructs.
                        FInstanceTypeHandle = typeof(DRAROVEL_LinkTypeEventArgs).TypeHandle;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    static LinkTypeEventArgsFactory()
                    {
                        // This follows the same order as the cost factory: publish Instance first,
                        // then run the DRAROVEL_LinkTypeEventArgs type initializer.
                        Instance = new DRAROVEL_LinkTypeEventArgs.LinkTypeEventArgsFactory();
                        RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LinkTypeEventArgs).TypeHandle);
                    }

                #endregion Constructors

                #region Virtual Methods

                    /// <summary>
                    /// Same contract as the cost factory: values pass through unchecked, and the
                    /// caller casts the result.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public virtual object CreateInstance([In] DRAROVEL_ShapeArc _shape, [In] int _type)
                    {
                        return new DRAROVEL_LinkTypeEventArgs(_shape, _type);
                    }

                #endregion Virtual Methods
            }

            #endregion LinkTypeEventArgsFactory

        #endregion DRAROVEL_LinkTypeEventArgs impl
    }

    /// <summary>
    ///   Structure for shortest path link.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisShortestPath")]
    public class DRAROVEL_ShortestPathLink
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_ShortestPathLink()
        {
            // Link records also need the unit's initializer to have run first. This holds even
            // when a link is built only through its factory, because the factory's static
            // constructor touches this type.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisShortestPath).TypeHandle);
        }

        #region Properties

            /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_ShortestPathLink.Layer']/*" />
            [Browsable(false)]
            public  DRAROVEL_LayerVector Layer
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return layerValue; }
            }

            /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_ShortestPathLink.Uid']/*" />
            [Browsable(false)]
            public  int Uid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return uidValue; }
            }

            /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_ShortestPathLink.Name']/*" />
            [Browsable(false)]
            public  string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return nameValue; }
            }

            /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_ShortestPathLink.Course']/*" />
            [Browsable(false)]
            public  double Course
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return courseValue; }
            }

            /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_ShortestPathLink.Compass']/*" />
            [Browsable(false)]
            public  int Compass
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return compassValue; }
            }

            /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_ShortestPathLink.Cost']/*" />
            [Browsable(false)]
            public  double Cost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return costValue; }
            }

            /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_ShortestPathLink.CostModified']/*" />
            [Browsable(false)]
            public  double CostModified
            {
                // Stored apart from Cost so both values of a step can be read; neither is derived
                // from the other here.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return costModifiedValue; }
            }

            /// <include file='CodeDoc/LorlaRel.NDK.GisShortestPath.xml' path="LorlaRel/NDK/Members[@name='DRAROVEL_ShortestPathLink.Length']/*" />
            [Browsable(false)]
            public  double Length
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return lengthValue; }
            }

        #endregion Properties

        #region Public
            /// <summary>
            ///   Standard Object.Free replacement.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Free()
            {
                TObjectHelper.Free(this);
            }

            /// <summary>
            /// Standard Object.ClassType replacement, allows calls on instances.
            /// If called on an instance, returns the class of the instance.
            /// If called on a class, returns the class itself.
            /// </summary>
            /// <returns>
            /// ttype of the class
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: TAliasType(typeof(ComponentClassType))]
            public ComponentClassType ClassType()
            {
                return TObjectHelper.ClassType(this);
            }

            /// <summary>
            /// Standard Object.ClassName replacement, allows calls on instances.
            /// </summary>
            /// <returns>
            /// class name
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
            public static string ClassName(DRAROVEL_ShortestPathLink.ShortestPathLinkFactory Self)
            {
                // These class-level helpers take the metaclass, not a link. Pass
                // DRAROVEL_ShortestPathLink.ShortestPathLinkFactory.Instance, or a derived factory, as
                // Self.
                return TObjectHelper.ClassName(Self);
            }

            /// <summary>
            /// Standard Object.ClassNameIs replacement, allows calls on instances.
            /// </summary>
            /// <param name="Name">
            /// special name
            /// </param>
            /// <returns>
            ///   <para>
            ///     true if this instance ClassName matching Name
            ///   </para>
            /// </returns>
            /// <remarks>
            /// Case insensitive.
            /// </remarks>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
            public static bool ClassNameIs(DRAROVEL_ShortestPathLink.ShortestPathLinkFactory Self, [In] string Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }

            /// <summary>
            /// Standard Object.ClassParent replacement, allows calls on instances.
            /// </summary>
            /// <returns>
            ///   <para>
            ///     object type
            ///   </para>
            /// </returns>
            /// <remarks>
            /// If called on an instance, returns the class parent of the instance.
            /// </remarks>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
            [return: TAliasType(typeof(ComponentClassType))]
            public static ComponentClassType ClassParent(DRAROVEL_ShortestPathLink.ShortestPathLinkFactory Self)
            {
                return TObjectHelper.ClassParent(Self);
            }

            /// <summary>
            /// Standard Object.ClassInfo replacement, allows calls on instances.
            /// </summary>
            /// <returns>
            ///   <para>
            ///     CLR type
            ///   </para>
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
            public static Type ClassInfo(DRAROVEL_ShortestPathLink.ShortestPathLinkFactory Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }

            /// <summary>
            /// Standard Object.InheritsFrom replacement, allows calls on instances.
            /// </summary>
            /// <param name="AClass">
            /// ancestor type
            /// </param>
            /// <returns>
            ///   <para>
            ///     true if this object is subclass of given type
            ///   </para>
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
            public static bool InheritsFrom(DRAROVEL_ShortestPathLink.ShortestPathLinkFactory Self, ComponentClassType AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }

            /// <summary>
            /// Dynamically retrieves the address of a method.
            /// </summary>
            /// <param name="AName">
            /// name of the method
            /// </param>
            /// <returns>
            ///   <para>
            ///     MethodInfo instance, or null if AName is not the name of a method
            ///     in this class
            ///   </para>
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
            public static MemberInfo MethodAddress(DRAROVEL_ShortestPathLink.ShortestPathLinkFactory Self, [In] string AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }

            /// <summary>
            /// Dynamically retrieves name of a method.
            /// </summary>
            /// <param name="ACode">
            /// code address of the method
            /// </param>
            /// <returns>
            ///   <para>
            ///     String instance, or null if ACode is not the address of a method
            ///     in this class
            ///   </para>
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
            public static string MethodName(DRAROVEL_ShortestPathLink.ShortestPathLinkFactory Self, MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode);
            }

            /// <summary>
            /// Returns a reference to a field's memory.
            /// </summary>
            /// <param name="AName">
            /// name of the field
            /// </param>
            /// <returns>
            ///   <para>
            ///     FieldInfo instance, or null if AName is not the name of a field
            ///     in this instance
            ///   </para>
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public object FieldAddress([In] string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }

            /// <summary>
            /// Standard Object.Dispatch replacement.
            /// </summary>
            /// <param name="Message">
            /// dispatch message
            /// </param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Dispatch(ref object Message)
            {
                // Message is passed by reference, so the call may replace the caller's object.
                TObjectHelper.Dispatch(this, ref Message);
            }

        #endregion Public

        #region Internal

            /// <summary>
            /// Backing fields for the read-only properties above. Only code in this assembly can
            /// set them, so outside callers see a link exactly as that code left it.
            /// </summary>
            internal DRAROVEL_LayerVector layerValue;
            internal int uidValue;
            internal string nameValue;
            internal double courseValue;
            internal int compassValue;
            internal double costValue;
            internal double costModifiedValue;
            internal double lengthValue;

            #region DRAROVEL_ShortestPathLink impl

            #region ShortestPathLinkFactory

            [CLSCompliant(false)]
            [ComVisible(false)]
            public class ShortestPathLinkFactory : Borland.Delphi.ComponentClassType
            {
                public static DRAROVEL_ShortestPathLink.ShortestPathLinkFactory Instance;
                #region Constructors

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public ShortestPathLinkFactory()
                    {
                        // Must name the same type that CreateInstance below constructs.
                        FInstanceTypeHandle = typeof(DRAROVEL_ShortestPathLink).TypeHandle;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    static ShortestPathLinkFactory()
                    {
                        // This uses the same order. Instance is set before the
                        // DRAROVEL_ShortestPathLink type initializer runs, and that initializer in
                        // turn forces the unit's initializer.
                        Instance = new DRAROVEL_ShortestPathLink.ShortestPathLinkFactory();
                        RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ShortestPathLink).TypeHandle);
                    }

                #endregion Constructors

                #region Virtual Methods

                    /// <summary>
                    /// Builds an empty link. Layer and Name are null, Uid and Compass are 0, and
                    /// all four doubles are 0.0 until code in this assembly fills the internal
                    /// fields.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public virtual object CreateInstance()
                    {
                        return new DRAROVEL_ShortestPathLink();
                    }

                #endregion Virtual Methods
            }

            #endregion ShortestPathLinkFactory

        #endregion DRAROVEL_ShortestPathLink impl

        #endregion Internal
    }

}

//##############################################################################
