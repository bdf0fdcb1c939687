namespace LorlaRel.NDK {
    using System;
    using System.Runtime.InteropServices;
    using LorlaRel.NDK.Units;
    using Borland.Delphi;
    
    
    /// <summary>
    ///   Type of event arguments for DRAROVEL_ControlScale.
    /// </summary>
    /// <param name="_ptA">
    ///   first point
    /// </param>
    /// <param name="_ptB">
    ///   second point
    /// </param>
    /// <param name="_distance">
    ///   distance between points in map units
    /// </param>
    /// <param name="_units">
    ///   units
    /// </param>
    [TUnitName("LorlaRel.NDK.GisControlScale")]
    public class DRAROVEL_ControlScaleEventArgs : EventArgs {
        
        internal DRAROVEL_Point startPoint;
        
        internal DRAROVEL_Point endPoint;
        
        internal double measuredDistance;
        
        internal string unitLabel;
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public DRAROVEL_ControlScaleEventArgs([InAttribute()] DRAROVEL_Point _ptA, [InAttribute()] DRAROVEL_Point _ptB, [InAttribute()] double _distance, [InAttribute()] string _units) {
            // Values are stored exactly as passed, with no validation: a null unit label stays
            // null, and a zero, negative or NaN distance is kept unchanged.
            startPoint = _ptA;
            endPoint = _ptB;
            measuredDistance = _distance;
            unitLabel = _units;
        }
        
        /// <summary>
        ///   First point.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public DRAROVEL_Point PointA {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return startPoint;
            }
        }
        
        /// <summary>
        ///   Second point.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public DRAROVEL_Point PointB {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return endPoint;
            }
        }
        
        /// <summary>
        ///   Length of scale in map units.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public double Distance {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return measuredDistance;
            }
        }
        
        /// <summary>
        ///   Scale units.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Units {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return unitLabel;
            }
        }
        
        /// <summary>
        ///   Static constructor for class <see cref="DRAROVEL_ControlScaleEventArgs"/>.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static DRAROVEL_ControlScaleEventArgs() {
            // Forces the GisControlScale unit's static initialization before any member of this
            // type is used; the runtime runs a class constructor at most once, so repeated calls
            // cost nothing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlScale).TypeHandle);
        }
        
        /// <summary>
        ///   Rtti information for <see cref="DRAROVEL_ControlScaleEventArgs"/>.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class EventArgsFactory : ComponentClassType {
            
            public static DRAROVEL_ControlScaleEventArgs.EventArgsFactory SharedInstance;
            
            /// <summary>
///   Constructor for class <see cref="DRAROVEL_ControlScaleEventArgs.EventArgsFactory"/>.
///   </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public EventArgsFactory() {
                // Records the type this factory produces, taken from the outer event-args class.
                FInstanceTypeHandle = typeof(DRAROVEL_ControlScaleEventArgs).TypeHandle;
            }
            
            /// <summary>
///   Static constructor for class <see cref="DRAROVEL_ControlScaleEventArgs.EventArgsFactory"/>.
///   </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static EventArgsFactory() {
                // Assigned before the outer type's initialization is forced below, so
                // SharedInstance is already set while that initialization runs.
                SharedInstance = new DRAROVEL_ControlScaleEventArgs.EventArgsFactory();
                // Touching this factory therefore also initializes the outer class and, through
                // it, the GisControlScale unit.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ControlScaleEventArgs).TypeHandle);
            }
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public virtual object CreateEventArgs([InAttribute()] DRAROVEL_Point _ptA, [InAttribute()] DRAROVEL_Point _ptB, [InAttribute()] double _distance, [InAttribute()] string _units) {
                // Returns a new instance on every call; the result is typed as object, so callers
                // must cast it to DRAROVEL_ControlScaleEventArgs.
                return new DRAROVEL_ControlScaleEventArgs(_ptA, _ptB, _distance, _units);
            }
        }
    }
}
