/*
 * Parses a record from a DWG bit stream holding a reactor count, an owner handle, a handle stored
 * in xDicObjHandle and a counted run of further handles, each narrowed to int. A nested factory
 * keeps a single shared instance that creates ReactorListEntity objects.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using System.Windows.Forms;

namespace DwgReactorLists
{
    internal class ReactorListEntity : T_DWG_Object
    {
        internal int HandleCount;
        internal int[] Handles;
        internal int OwnerHandle;

        public ReactorListEntity(bool graphics) : base(graphics)
        {
        }

        public override void ReadObject(ref T_DWG_Bits a)
        {
            readObjectHeader(ref a);
            numReactors = (int)bit_read_BL(ref a);
            HandleCount = (int)bit_read_BS(ref a);
            // The array length never drops below zero. A count of 0 leaves it empty, and the loop
            // reads nothing before the tail.
            Array.Resize(ref Handles, Math.Max(HandleCount, 0));
            T_DWG_Handler handle = default(T_DWG_Handler);
            bit_read_H(ref a, ref handle);
            OwnerHandle = (int)handle.value;
            bit_read_H(ref a, ref handle);
            xDicObjHandle = (int)handle.value;
            // The loop runs exactly HandleCount times, so the stream position after it depends on
            // that count being read correctly above.
            for (int i = 0; i < HandleCount; i++)
            {
                bit_read_H(ref a, ref handle);
                Handles[i] = (int)handle.value;
            }
            readObjectTail(ref a);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ReactorListFactory : T_DWG_Object.DwgObjectClass
        {
            public static ReactorListEntity.ReactorListFactory Instance;

            static ReactorListFactory()
            {
                Instance = new ReactorListEntity.ReactorListFactory();
            }

            public ReactorListFactory()
            {
                FInstanceTypeHandle = typeof(ReactorListEntity).TypeHandle;
                FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
            }

            public override object CreateInstance(bool graphics)
            {
                return new ReactorListEntity(graphics);
            }
        }
    }
}
