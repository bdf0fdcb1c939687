/*
 * Reads a DWG entity that carries only the common header and tail, keeping no data of its own, so
 * the stream advances past the shared fields. A nested factory creates instances, and the static
 * constructors ensure GisFileDWG, and this class through the factory, are initialized first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace DwgPlaceholders
{
    internal class PlaceholderEntity : T_DWG_Object
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReadObject(ref T_DWG_Bits a)
        {
            readObjectHeader(ref a);
            // The tail follows the header directly; no entity-specific fields are decoded between
            // them.
            readObjectTail(ref a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PlaceholderEntity()
        {
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlaceholderEntity([In] bool a)
            : base(a)
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class PlaceholderEntityFactory : DwgObjectClass
        {
            public static PlaceholderEntityFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PlaceholderEntityFactory()
            {
                FInstanceTypeHandle = typeof(PlaceholderEntity).TypeHandle;
                FClassParent = Descriptor2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static PlaceholderEntityFactory()
            {
                // Instance is assigned before the entity class's static constructor runs.
                Instance = new PlaceholderEntityFactory();
                RuntimeHelpers.RunClassConstructor(typeof(PlaceholderEntity).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance([In] bool a)
            {
                object result = new PlaceholderEntity(a);
                return result;
            }
        }
    }
}
