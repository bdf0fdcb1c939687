/*
 * Registers the DRAROVEL_LayerKML factory with the layer registry and gives this unit class its
 * object and class plumbing. SelfRegisterLayer passes the registry a factory, resource-string
 * names and a set of capabilities. The other methods forward instance and class queries to
 * TObjectHelper. Static methods taking a KmlLayerClass as Self act on the class rather than an
 * instance; KmlLayerClass is that metaclass, with one shared Instance and a CreateInstance that
 * builds a new Unit_GisLayerKML.
 */
namespace LorlaRel.NDK
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using LorlaRel.NDK.Units;
    using System;
    using System.Runtime.InteropServices;
    
    
    [TUnitName("LorlaRel.NDK.GisLayerKML")]
    public class Unit_GisLayerKML
    {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod((4))]
        public static void SelfRegisterLayer(Unit_GisLayerKML.KmlLayerClass Self)
        {
            // Registers the factory's shared instance under three resource strings as a vector
            // layer of local format, with read, write and create operations combined by bitwise OR
            // into one flag value.
            GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(325366), Strings.ResourceStrings.ResolveString(325382), ((DRAROVEL_LayerKML.KmlLayerFactory.Instance)), Strings.ResourceStrings.ResolveString(325458), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, (DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate), true);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            // Release goes through TObjectHelper instead of any logic of this class's own.
            TObjectHelper.Free(this);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            // Reports the metaclass for this object's runtime type.
            return TObjectHelper.ClassType(this);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod((4))]
        public static string ClassName(Unit_GisLayerKML.KmlLayerClass Self)
        {
            // From here on, class-level queries pass the metaclass Self, not an instance, to the
            // matching TObjectHelper call, so they work without creating a Unit_GisLayerKML.
            return TObjectHelper.ClassName(Self);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod((4))]
        public static bool ClassNameIs(Unit_GisLayerKML.KmlLayerClass Self, [In()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod((4))]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(Unit_GisLayerKML.KmlLayerClass Self)
        {
            // Gives the parent metaclass of the class Self describes.
            return TObjectHelper.ClassParent(Self);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod((4))]
        public static Type ClassInfo(Unit_GisLayerKML.KmlLayerClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod((4))]
        public static bool InheritsFrom(Unit_GisLayerKML.KmlLayerClass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod((4))]
        public static System.Reflection.MemberInfo MethodAddress(Unit_GisLayerKML.KmlLayerClass Self, [In()] string AName)
        {
            // Looks up a method by name on the class Self describes; MethodName below goes the
            // other way, from a member back to its name.
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod((4))]
        public static string MethodName(Unit_GisLayerKML.KmlLayerClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([In()] string AName)
        {
            // FieldAddress and Dispatch are instance-level and pass this. Dispatch takes the
            // message by reference, so the helper may assign a new value to it.
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class KmlLayerClass : ComponentClassType
        {
            
            public static Unit_GisLayerKML.KmlLayerClass Instance;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static KmlLayerClass()
            {
                Instance = new Unit_GisLayerKML.KmlLayerClass();
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public KmlLayerClass()
            {
                // Records the unit's type handle, which ties class queries made through this
                // metaclass to Unit_GisLayerKML.
                FInstanceTypeHandle = typeof(Unit_GisLayerKML).TypeHandle;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                // Each call returns a new unit object, not the shared metaclass Instance.
                return new Unit_GisLayerKML();
            }
        }
    }
}
