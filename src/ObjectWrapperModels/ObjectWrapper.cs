/*
 * Wraps one object Value; assigning a value type to it boxes that value.
 */
namespace ObjectWrapperModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ObjectWrapper
    {
        public System.Object Value;
    }
}
