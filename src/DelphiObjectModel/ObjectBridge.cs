namespace DelphiObjectModel
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;

    /// <summary>
    /// Object model bridge. Each member forwards to TObjectHelper, and the static members take the
    /// class reference so they can be called without an instance.
    /// </summary>
    internal class ObjectBridge
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectBridge()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Destroy()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentClassType GetClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4u)]
        public static ComponentClassType GetClassParent(ObjectBridgeFactory classType)
        {
            return TObjectHelper.ClassParent(classType);
        }

        [TMethod(4u), MethodImpl(MethodImplOptions.NoInlining)]
        public static Type GetClassInfo(ObjectBridgeFactory classType)
        {
            return TObjectHelper.ClassInfo(classType);
        }

        [TMethod(4u), MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetClassName(ObjectBridgeFactory classType)
        {
            return TObjectHelper.ClassName(classType);
        }

        [TMethod(4u), MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ClassNameIs(ObjectBridgeFactory classType, [In] string name)
        {
            return TObjectHelper.ClassNameIs(classType, name);
        }

        [TMethod(4u), MethodImpl(MethodImplOptions.NoInlining)]
        public static bool InheritsFrom(ObjectBridgeFactory classType, ComponentClassType ancestor)
        {
            return TObjectHelper.InheritsFrom(classType, ancestor);
        }

        [TMethod(4u), MethodImpl(MethodImplOptions.NoInlining)]
        public static MemberInfo GetMethodAddress(ObjectBridgeFactory classType, [In] string name)
        {
            return TObjectHelper.MethodAddress(classType, name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetFieldAddress([In] string name)
        {
            return TObjectHelper.FieldAddress(this, name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object message)
        {
            TObjectHelper.Dispatch(this, ref message);
        }

        [TMethod(4u), MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMethodName(ObjectBridgeFactory classType, MemberInfo code)
        {
            return TObjectHelper.MethodName(classType, code);
        }

        /// <summary>
        /// SharedInstance is created when this type is first used. CreateInstance returns a new
        /// ObjectBridge on every call.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class ObjectBridgeFactory : ComponentClassType
        {
            public static ObjectBridgeFactory SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ObjectBridgeFactory()
            {
                SharedInstance = new ObjectBridgeFactory();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ObjectBridgeFactory()
            {
                // Records ObjectBridge as the type this class reference describes.
                base.FInstanceTypeHandle = typeof(ObjectBridge).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                return new ObjectBridge();
            }
        }
    }
}
