/*
 * Wraps the layer an event concerns so handlers can read it through Layer, and nests a factory
 * that builds these arguments. Loading the factory type creates its shared Instance and forces
 * this class's static constructor, which in turn forces the class constructor of the GisViewer
 * unit type, so that unit is set up before any arguments are built.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using LorlaRel.NDK;
namespace LorlaRel.NDK
{
    [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisViewer")]
    public class DRAROVEL_LayerEventArgs : System.EventArgs
    {
        [global::System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public class LayerEventArgsFactory : global::Borland.Delphi.ComponentClassType
        {
            public static global::LorlaRel.NDK.DRAROVEL_LayerEventArgs.LayerEventArgsFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public LayerEventArgsFactory()
            {
                Type typehandle_type = typeof(global::LorlaRel.NDK.DRAROVEL_LayerEventArgs);
                // Stores the handle of the built type in the base class field, which ties this
                // factory to DRAROVEL_LayerEventArgs.
                base.FInstanceTypeHandle = typehandle_type.TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static LayerEventArgsFactory()
            {
                Instance = new global::LorlaRel.NDK.DRAROVEL_LayerEventArgs.LayerEventArgsFactory();
                // Instance is assigned first, and then the static constructor of the arguments
                // class is run explicitly; RunClassConstructor does nothing if that constructor
                // has already run.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.DRAROVEL_LayerEventArgs).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateLayerEventArgs([global::System.Runtime.InteropServices.In]global::LorlaRel.NDK.DRAROVEL_LayerAbstract _layer)
            {
                // Returns the new arguments typed as object; a null layer is stored as given,
                // because the constructor does no check.
                return new DRAROVEL_LayerEventArgs(_layer);
            }
        }
        internal DRAROVEL_LayerAbstract CurrentLayer;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_LayerEventArgs([global::System.Runtime.InteropServices.In]DRAROVEL_LayerAbstract _layer)
            : base()
        {
            this.CurrentLayer = _layer;
        }

        /// <summary>
        ///   Layer related with this event.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public DRAROVEL_LayerAbstract Layer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.CurrentLayer;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_LayerEventArgs()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisViewer).TypeHandle);
        }
    }
}
