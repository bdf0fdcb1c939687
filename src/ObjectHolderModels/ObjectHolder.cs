/*
 * Holds one object Value; a value type stored in it is boxed.
 */
namespace ObjectHolderModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ObjectHolder
    {
        public System.Object Value;
    }
}
