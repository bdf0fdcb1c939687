/*
 * Packages one link of a route as an event argument: a shape arc plus two flags, stored once at
 * construction and exposed through read-only properties. A nested factory can build the same
 * object through a virtual method. The static constructors chain so that touching either type
 * first runs the GisShortestPath unit's class constructor.
 */
using System;
namespace LorlaRel.NDK
{
    [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisShortestPath")]
    public class DRAROVEL_LinkEventArgs : EventArgs
    {
        internal DRAROVEL_ShapeArc linkShape;
        internal bool isReversed;
        internal bool crossesEnd;

        /// <summary>
        /// Stores the three inputs as given, with no checks, so a null shape is kept and later
        /// returned by Shape.
        /// </summary>
        public DRAROVEL_LinkEventArgs(
            [global::System.Runtime.InteropServices.In]DRAROVEL_ShapeArc _shape,
            [global::System.Runtime.InteropServices.In]bool _reverse,
            [global::System.Runtime.InteropServices.In]bool _crossend
        ) {
            linkShape  = _shape  ;
            isReversed = _reverse ;
            crossesEnd      = _crossend;
        }

        [System.ComponentModel.Browsable(false)]
        public DRAROVEL_ShapeArc Shape
        {

            get
            {
                return linkShape ;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Reverse
        {

            get
            {
                return isReversed ;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool CrossEnd
        {

            get
            {
                return crossesEnd ;
            }
        }

        /// <summary>
        /// Forces the GisShortestPath unit type's class constructor to run before this class is
        /// first used, so unit-level initialization comes first.
        /// </summary>
        static DRAROVEL_LinkEventArgs() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisShortestPath).TypeHandle);
        }

        [global::System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public class LinkEventArgsFactory : global::Borland.Delphi.ComponentClassType
        {
            public static DRAROVEL_LinkEventArgs.LinkEventArgsFactory Instance;

            public LinkEventArgsFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_LinkEventArgs).TypeHandle;
            }

            /// <summary>
            /// Builds the shared Instance, then runs DRAROVEL_LinkEventArgs' static constructor,
            /// which in turn triggers the unit's initialization.
            /// </summary>
            static LinkEventArgsFactory() {
                Instance = new DRAROVEL_LinkEventArgs.LinkEventArgsFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LinkEventArgs).TypeHandle);
            }

            /// <summary>
            /// Passes the arguments straight to the public constructor and returns the result typed
            /// as object; being virtual, a derived factory can override it.
            /// </summary>
            public virtual object CreateLinkEventArgs(
                [global::System.Runtime.InteropServices.In]DRAROVEL_ShapeArc _shape,
                [global::System.Runtime.InteropServices.In]bool _reverse,
                [global::System.Runtime.InteropServices.In]bool _crossend
            ) {
                return new DRAROVEL_LinkEventArgs(_shape, _reverse, _crossend);
            }
        }
    }

}
