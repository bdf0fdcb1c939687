/*
 * Registers a vector layer type with the layer registry and gives the unit a class-reference
 * object, so callers can ask class-level questions and create instances. The nested metaclass
 * keeps a singleton in Instance. Its static constructor sets that field first and then forces the
 * outer type's static constructor, which in turn forces the static constructor of
 * Units.GisLayerGDF, so the whole chain runs before either type is used. Most other members
 * forward straight to TObjectHelper.
 */
namespace LorlaRel.NDK {
    using System;
    using System.Windows.Forms;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    using Borland.Delphi; 
    
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerGDF")]
    public class Unit_GisLayerGDF {
        /// <summary>
        /// Resolves three resource strings by id and passes them to RegisterLayer together with the
        /// layer class info singleton and a fourth resolved string, marking the entry as vector
        /// type, local format and the read operation; the final argument is passed as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static void SelfRegisterLayer(GisLayerGDFClass Self) {
            Units.GisRegistredLayers.RegisterLayer(
                Strings.ResourceStrings.ResolveString(358002),
                Strings.ResourceStrings.ResolveString(358018),
                DRAROVEL_LayerGDF.LayerGdfClassInfo.Instance,
                Strings.ResourceStrings.ResolveString(358064),
                DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector,
                DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal,
                DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead,
                false
            );
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() { TObjectHelper.Free(this); }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return:TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType() { return TObjectHelper.ClassType(this); }

        /// <summary>
        /// These class-level helpers take the metaclass as Self instead of an instance, so they can
        /// be called before any Unit_GisLayerGDF object exists; each returns whatever TObjectHelper
        /// gives for that metaclass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string ClassName(GisLayerGDFClass Self) { return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool ClassNameIs(GisLayerGDFClass Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        [return:TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(GisLayerGDFClass Self) { return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static Type ClassInfo(GisLayerGDFClass Self) { return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool InheritsFrom(GisLayerGDFClass Self, ComponentClassType AClass) { return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static MemberInfo MethodAddress(GisLayerGDFClass Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string MethodName(GisLayerGDFClass Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

        /// <summary>
        /// Forcing the Units.GisLayerGDF static constructor here makes its static state ready
        /// before any member of this type runs; RunClassConstructor has no further effect if that
        /// constructor has already run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Unit_GisLayerGDF() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.GisLayerGDF).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Unit_GisLayerGDF() {}

        [System.Runtime.InteropServices.ComVisible(false)] 
        [CLSCompliant(false)]
        public class GisLayerGDFClass : ComponentClassType {
            public static Unit_GisLayerGDF.GisLayerGDFClass Instance;
            
            /// <summary>
            /// Stores the type handle of Unit_GisLayerGDF in FInstanceTypeHandle, which ties each
            /// metaclass object to the type it describes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GisLayerGDFClass() { FInstanceTypeHandle = typeof(Unit_GisLayerGDF).TypeHandle; }

            /// <summary>
            /// Instance is assigned before the outer class constructor is forced, so code reached
            /// from that constructor chain already sees a non-null singleton.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static GisLayerGDFClass() { Unit_GisLayerGDF.GisLayerGDFClass.Instance = new GisLayerGDFClass();
                RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerGDF).TypeHandle);
            }
            
            /// <summary>
            /// Each call builds a separate Unit_GisLayerGDF and returns it typed as object, so
            /// callers must cast it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() { object a = new Unit_GisLayerGDF();
                return a; }
        }
    }
}
