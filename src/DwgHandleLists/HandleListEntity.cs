/*
 * Reads a record from a DWG bit stream: a reactor count, an owner handle, a second handle kept in
 * xDicObjHandle, and a counted list of object handles, each stored as its int value. The nested
 * factory exposes one shared instance that builds HandleListEntity objects.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using System.Windows.Forms;

namespace DwgHandleLists
{
    internal class HandleListEntity : T_DWG_Object
    {
        internal int HandleCount;
        internal int[] Handles;
        internal int OwnerHandle;

        public HandleListEntity(bool graphics) : base(graphics)
        {
        }

        public override void ReadObject(ref T_DWG_Bits a)
        {
            readObjectHeader(ref a);
            numReactors = (int)bit_read_BL(ref a);
            HandleCount = (int)bit_read_BS(ref a);
            // Clamping at zero keeps Array.Resize from getting a negative length. With a count of
            // 0 the array is empty and the loop below reads no handles.
            Array.Resize(ref Handles, Math.Max(HandleCount, 0));
            // One handle buffer is reused for every read, and only its value is kept after each
            // call.
            T_DWG_Handler handle = default(T_DWG_Handler);
            bit_read_H(ref a, ref handle);
            OwnerHandle = (int)handle.value;
            bit_read_H(ref a, ref handle);
            xDicObjHandle = (int)handle.value;
            for (int i = 0; i < HandleCount; i++)
            {
                bit_read_H(ref a, ref handle);
                Handles[i] = (int)handle.value;
            }
            readObjectTail(ref a);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class HandleListFactory : T_DWG_Object.DwgObjectClass
        {
            public static HandleListEntity.HandleListFactory Instance;

            static HandleListFactory()
            {
                Instance = new HandleListEntity.HandleListFactory();
            }

            public HandleListFactory()
            {
                FInstanceTypeHandle = typeof(HandleListEntity).TypeHandle;
                FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
            }

            public override object CreateInstance(bool graphics)
            {
                return new HandleListEntity(graphics);
            }
        }
    }
}
