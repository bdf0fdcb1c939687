namespace Borland.Vcl
{
    using System;

    using Borland.Delphi;
    using Borland.Vcl.Units;

    using VariantData;

    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;

    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// TUnitName places this type in the Variants unit, which its class constructor initializes.
    /// </summary>
    [TUnitName("Borland.Vcl.Variants")]
    public class EVariantTooManyCustomTypes : EVariantError
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static EVariantTooManyCustomTypes()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // Forces the Variants unit's class constructor before any instance of this exception
            // exists, instead of waiting for first use of that unit.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EVariantTooManyCustomTypes() : base()
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EVariantTooManyCustomTypes(string message) : base(message)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EVariantTooManyCustomTypes(string message, Exception innerException) : base(message, innerException)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class EVariantTooManyCustomTypesFactory : EVariantError.EVariantErrorMetaclass
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public EVariantTooManyCustomTypesFactory() : base()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Records the type this factory describes. The CreateInstance overloads below
                // construct that same type.
                this.FInstanceTypeHandle = typeof(EVariantTooManyCustomTypes).TypeHandle;
                // Links this factory to its parent's shared instance. Reading that field first
                // runs the parent factory's static constructor if it has not run yet.
                this.FClassParent = EVariantError.EVariantErrorMetaclass.Instance;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static EVariantTooManyCustomTypesFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // The shared instance is assigned before the exception type's class constructor is
                // forced. Code reached from that constructor therefore finds Instance99 already
                // set instead of null.
                Instance99 = new EVariantTooManyCustomTypes.EVariantTooManyCustomTypesFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EVariantTooManyCustomTypes).TypeHandle);
            }

            public static EVariantTooManyCustomTypes.EVariantTooManyCustomTypesFactory Instance99;

            /// <summary>
            /// The three CreateInstance overloads match the three constructors one to one. They
            /// return object, so callers cast the result.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() { object result = new EVariantTooManyCustomTypes(); return result; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message) { object result = new EVariantTooManyCustomTypes(message); return result; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(string message, Exception innerException) { object result = new EVariantTooManyCustomTypes(message, innerException); return result; }
        }
    }
}

namespace VariantData
{
        /// <summary>
        /// Holds only static data, and its instance layout is fixed at one byte.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
        internal struct VariantRelationships
        {
            /// <summary>
            /// Filled only by the static constructor below, which the runtime runs before this
            /// field is first read.
            /// </summary>
            internal static readonly Borland.Vcl.TVariantRelationship[] RelationshipValues;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static VariantRelationships()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // The Variants unit is initialized before the table is built.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
                // Index 0 holds vrNotEqual and index 1 holds vrEqual, so a 0 or 1 index maps
                // straight to the outcome. For example, index 1 gives vrEqual. Any index outside
                // 0..1 throws IndexOutOfRangeException.
                RelationshipValues = new Borland.Vcl.TVariantRelationship[] { Borland.Vcl.TVariantRelationship.vrNotEqual, Borland.Vcl.TVariantRelationship.vrEqual };
            }
        }
    }

namespace PropertyBinding
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.InteropServices;

    internal class ObjectPropertyLink : PropertyBindings.PropertyBinding2
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetObjectValue(object value)
        {
            // Assigns value to the property named by Member on Target through
            // TypInfo.SetObjectProp.
            Borland.Vcl.Units.TypInfo.SetObjectProp(Target, Member, value, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ObjectPropertyLink()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // Forces the Classes unit's class constructor before this link type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ObjectPropertyLink(MarshalByRefObject anObject, Component component, MemberInfo info, [In] string varName, [In] string propName) : base(anObject, component, info, varName, propName)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ObjectPropertyLinkFactory : PropertyBindings.PropertyBinding2.PropertyBindingMetaclass
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ObjectPropertyLinkFactory() : base()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(ObjectPropertyLink).TypeHandle;
                // The parent link reads the base metaclass's shared Instance, so that metaclass is
                // initialized first.
                this.FClassParent = PropertyBindings.PropertyBinding2.PropertyBindingMetaclass.Instance;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ObjectPropertyLinkFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Same order as the other factories: FactoryInstance is set before
                // ObjectPropertyLink's class constructor is forced.
                FactoryInstance = new ObjectPropertyLink.ObjectPropertyLinkFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObjectPropertyLink).TypeHandle);
            }

            public static ObjectPropertyLink.ObjectPropertyLinkFactory FactoryInstance;

            /// <summary>
            /// Passes every argument unchanged to the constructor and returns the result as object.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(MarshalByRefObject anObject, Component component, MemberInfo info, [In] string varName, [In] string propName) { object result = new ObjectPropertyLink(anObject, component, info, varName, propName); return result; }
        }
    }
}

namespace Borland.Vcl
{
    using System;

    using Borland.Delphi;
    using Borland.Vcl.Units;

    using VariantData;

    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;

    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// TUnitName places this type in the Classes unit, which its class constructor initializes.
    /// </summary>
    [TUnitName("Borland.Vcl.Classes")]
    public class EClassNotFound : EFilerError
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static EClassNotFound()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // Forces the Classes unit's class constructor before any EClassNotFound is created.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EClassNotFound() : base()
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EClassNotFound(string message) : base(message)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EClassNotFound(string message, Exception innerException) : base(message, innerException)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class EClassNotFoundFactory : EFilerError.FilerErrorMeta
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public EClassNotFoundFactory() : base()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(EClassNotFound).TypeHandle;
                // Here the parent is the filer error factory's Instance89 field.
                this.FClassParent = EFilerError.FilerErrorMeta.Instance89;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static EClassNotFoundFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Instance90 is set before EClassNotFound's class constructor is forced, the same
                // order as the other factories.
                Instance90 = new EClassNotFound.EClassNotFoundFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EClassNotFound).TypeHandle);
            }

            public static EClassNotFound.EClassNotFoundFactory Instance90;

            /// <summary>
            /// The Create overloads match the three constructors one to one and return object.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create() { object result = new EClassNotFound(); return result; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create(string message) { object result = new EClassNotFound(message); return result; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create(string message, Exception innerException) { object result = new EClassNotFound(message, innerException); return result; }
        }
    }
}

namespace Borland.Delphi
{
    [TAlias(typeof(object))]
    public class IInterface : TUniqueTypeModifier
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Type GetImplType()
        {

            System.Type result;
            // Agrees with the TAlias attribute: the implementing type is always typeof(object).
            result = typeof(object); return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IInterface() : base()
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }
    }
}
