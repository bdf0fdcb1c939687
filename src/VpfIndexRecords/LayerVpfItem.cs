/*
 * Declares a plain record of four integers that carries the same class-reference plumbing as the
 * layer units: a nested metaclass singleton, members that forward to TObjectHelper, and a static
 * constructor that pulls in another unit's static state. The metaclass static constructor creates
 * Instance and then forces LayerVpfItem's own static constructor, which forces
 * LorlaRel.NDK.Units.GisLayerVPF. As a result, that unit is initialized before any record is
 * built.
 */
namespace VpfIndexRecords {
    using System;
    using System.Windows.Forms;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using Borland.Delphi;

    internal class LayerVpfItem {
        /// <summary>
        /// The four values are public fields with no checks on assignment; a record made by the
        /// constructor or by CreateInstance starts with all four at zero.
        /// </summary>
        public int FirstValue, SecondValue, ThirdValue, FourthValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() { TObjectHelper.Free(this); }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return:TAliasType(typeof(ComponentClassType))]
        public ComponentClassType GetClassType() { return TObjectHelper.ClassType(this); }
        
        /// <summary>
        /// These static helpers take the metaclass rather than an instance and return
        /// TObjectHelper's answer for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string GetClassName(DelphiObjectClass a) { return TObjectHelper.ClassName(a); }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool ClassNameIs(DelphiObjectClass a, [In] string b) { return TObjectHelper.ClassNameIs(a, b);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        [return:TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType GetClassParent(DelphiObjectClass a) { return TObjectHelper.ClassParent(a);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static Type GetClassInfo(DelphiObjectClass a) { return TObjectHelper.ClassInfo(a);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)] 
        [TMethod(4u)]
        public static bool InheritsFrom(DelphiObjectClass a, ComponentClassType b) { return TObjectHelper.InheritsFrom(a, b); }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static MemberInfo GetMethodAddress(DelphiObjectClass a, [In] string b) { return TObjectHelper.MethodAddress(a, b);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string GetMethodName(DelphiObjectClass a, MemberInfo b) { return TObjectHelper.MethodName(a, b);
        }
        
        /// <summary>
        /// The instance-level helpers pass this, so they work on the actual runtime object rather
        /// than on a metaclass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetFieldAddress([In] string a) { return TObjectHelper.FieldAddress(this, a); }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object a) { TObjectHelper.Dispatch(this, ref a);
        }

        [System.Runtime.InteropServices.ComVisible(false)] 
        [CLSCompliant(false)]
        public class DelphiObjectClass : ComponentClassType {
            public static DelphiObjectClass Instance;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DelphiObjectClass() { FInstanceTypeHandle = typeof(LayerVpfItem).TypeHandle; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static DelphiObjectClass() { Instance = new DelphiObjectClass();
                RuntimeHelpers.RunClassConstructor(typeof(LayerVpfItem).TypeHandle);
            }
            
            /// <summary>
            /// Each call builds a new LayerVpfItem with all four values at zero and returns it
            /// typed as object, so callers must cast it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() { object a = new LayerVpfItem(); return a; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LayerVpfItem() {
            // Forces the GisLayerVPF unit's static constructor before any LayerVpfItem member
            // runs; later RunClassConstructor calls for it have no further effect.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVPF).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LayerVpfItem() {}
    }
}
