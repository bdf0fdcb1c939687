/*
 * Holds a class reference that can be dropped and later rebuilt from the name of its type. The
 * constructor that takes a reference stores both the object and the assembly-qualified name of its
 * runtime type. ResolveClassRef returns the stored object, or, when it is null, looks the type up
 * by that name and passes its handle to htmlEng.Units.System.GetClassInfo. SetClassRef allows
 * clearing at any time but refuses to replace an existing reference, raising EFilerError instead.
 * LazyClassReferenceMeta supplies a shared Instance with factory methods for both constructors.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
#region ARGUMENTS
using htmlEng = Borland.Delphi;
#endregion

namespace ClassReferences
{
    using htmlServicesIntf = Borland.Delphi;
    using atozCodegenerator = Borland.Vcl.Units;
    using scalerobots = Borland.Vcl;
    #region TMetaClass
    /// <summary>
    /// TMetaClass implementation
    /// </summary>
    internal partial class LazyClassReference
    {
        #region Global
        static LazyClassReference()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(atozCodegenerator.Classes).TypeHandle);

        }
        #endregion
        #region Constructors
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public LazyClassReference([htmlEng.TAliasType(typeof(htmlEng.ComponentClassType))] htmlEng.ComponentClassType AClassRef)
            : base()
        {
            FClassRef = AClassRef;
            // Stores the assembly-qualified name of the runtime type of the class-reference object, which lets
            // ResolveClassRef find it again after a clear. AClassRef must be non-null, because
            // GetType is called on it.
            FInternalValueName = FClassRef.GetType().AssemblyQualifiedName;
        }
        /// <summary>
        /// Leaves both fields null, so no type name is stored. An object made this way depends on
        /// SetClassRef being called before ResolveClassRef.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public LazyClassReference()
            : base()
        {
        }
        #endregion
        #region Fields
        private string FInternalValueName;
        /// <summary>
        /// Null means unresolved or cleared. IsAssigned tests only this field, so it reports false
        /// after a clear even though the stored name can still rebuild the reference.
        /// </summary>
        private htmlEng.ComponentClassType FClassRef = null;
        #endregion
        #region Methods
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool IsAssigned()
        {

            return FClassRef != null;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [return: htmlEng.TAliasType(typeof(htmlEng.ComponentClassType))]
        public htmlEng.ComponentClassType ResolveClassRef()
        {

            // Rebuilds the reference only when it is null, using Type.GetType with throwOnError
            // false and the name recorded by the constructor. Once the field is set, later calls
            // return the cached object without another lookup. For example, after
            // SetClassRef(null) the first call performs the lookup and stores the result, and the
            // second call returns it directly.
            if (FClassRef == null)
                FClassRef = htmlEng.Units.System.GetClassInfo(Type.GetType(FInternalValueName, false).TypeHandle);
            return FClassRef;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void SetClassRef([htmlEng.TAliasType(typeof(htmlEng.ComponentClassType))] htmlEng.ComponentClassType Value)
        {

            // Three cases apply. A null Value always succeeds and clears the field. A non-null
            // Value is stored when the field is null. A non-null Value while a reference is
            // already held throws an EFilerError built from FilerErrorMeta.Instance89, with a
            // format string taken from RTLConsts and the class name of Value as its argument.
            if ((Value != null) && (FClassRef != null))

                throw scalerobots.EStreamError.CreateFmt(scalerobots.EFilerError.FilerErrorMeta.Instance89, htmlEng.Units.System.LoadResStringForType(typeof(scalerobots.Units.RTLConsts), Strings.ResourceStrings.ResolveString(1480)), (new object[]{ 
Borland.Delphi.TObjectHelper.ClassName(Value)}));
            // FInternalValueName is not updated here, so a later clear followed by ResolveClassRef
            // rebuilds from the name recorded at construction, not from Value.
            FClassRef = Value;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public  void Free()
        {
            htmlEng.TObjectHelper.Free(this);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [return: htmlEng.TAliasType(typeof(htmlEng.ComponentClassType))]
        public new  htmlEng.ComponentClassType ClassType()
        {
            return htmlEng.TObjectHelper.ClassType(this);
        }
        #endregion
        #region static Methods
        /// <summary>
        /// Like the other static methods below, this takes the metaclass as Self and forwards to
        /// TObjectHelper, so it works without a LazyClassReference instance.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  string ClassName(LazyClassReferenceMeta Self)
        {
            return htmlEng.TObjectHelper.ClassName(Self);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  bool ClassNameIs(LazyClassReferenceMeta Self, [System.Runtime.InteropServices.In] string Name)
        {
            return htmlEng.TObjectHelper.ClassNameIs(Self, Name);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        [return: htmlEng.TAliasType(typeof(htmlEng.ComponentClassType))]
        public static  htmlEng.ComponentClassType ClassParent(LazyClassReferenceMeta Self)
        {
            return htmlEng.TObjectHelper.ClassParent(Self);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  System.Type ClassInfo(LazyClassReferenceMeta Self)
        {
            return htmlEng.TObjectHelper.ClassInfo(Self);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  bool InheritsFrom(LazyClassReferenceMeta Self, htmlEng.ComponentClassType AClass)
        {
            return htmlEng.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  System.Reflection.MemberInfo MethodAddress(LazyClassReferenceMeta Self, [System.Runtime.InteropServices.In] string AName)
        {
            return htmlEng.TObjectHelper.MethodAddress(Self, AName);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  string MethodName(LazyClassReferenceMeta Self, System.Reflection.MemberInfo ACode)
        {
            return htmlEng.TObjectHelper.MethodName(Self, ACode);
        }
        #endregion
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return htmlEng.TObjectHelper.FieldAddress(this, AName);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            htmlEng.TObjectHelper.Dispatch(this, ref Message);
        }
    }

    /// <summary>
    /// TMetaClass ClassReference
    /// </summary>
    internal partial class LazyClassReference
    {
        #region Classes
        #region LazyClassReferenceMeta Class
        /// <summary>
        /// LazyClassReferenceMeta Class
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class LazyClassReferenceMeta : htmlEng.ComponentClassType
        {
            #region Global
            static LazyClassReferenceMeta()
            {
                // Instance is created before LazyClassReference's static constructor is forced, so
                // it already exists while that initializer runs.
                Instance = new LazyClassReferenceMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LazyClassReference).TypeHandle);
            }
            #endregion
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public LazyClassReferenceMeta()
                : base()
            {
                FInstanceTypeHandle = typeof(LazyClassReference).TypeHandle;
            }
            public static LazyClassReferenceMeta Instance;
            #region Methods
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([htmlEng.TAliasType(typeof(htmlEng.ComponentClassType))] htmlEng.ComponentClassType AClassRef)
            {
                // Mirrors the two constructors: this overload records the type name, and the
                // parameterless overload below does not.
                return new LazyClassReference(AClassRef);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                return new LazyClassReference();
            }
            #endregion
        }
        #endregion
        #endregion
    }
    #endregion
}
