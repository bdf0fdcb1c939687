/*
 * Decodes a DWG entity holding a one-byte status value and a 3D origin, read between the common
 * object header and tail. It reads no handles and overrides neither transforms nor shape building.
 * A nested factory creates instances, and its static constructor stores the singleton before
 * initializing this class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace DwgRays
{
    internal class RayEntity : T_DWG_Object
    {
        internal int StatusCode;

        internal DRAROVEL_Point3D Origin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReadObject(ref T_DWG_Bits a)
        {
            readObjectHeader(ref a);
            // StatusCode is a raw byte and must be read before the three coordinates to keep the
            // bit position aligned.
            StatusCode = bit_read_RC(ref a);
            this.Origin.X = bit_read_BD(ref a);
            this.Origin.Y = bit_read_BD(ref a);
            this.Origin.Z = bit_read_BD(ref a);
            readObjectTail(ref a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static RayEntity()
        {
            // Forces the GisFileDWG class initializer to run before any RayEntity is used.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RayEntity([In] bool a)
            : base(a)
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class RayEntityFactory : DwgObjectClass
        {
            public static RayEntityFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public RayEntityFactory()
            {
                FInstanceTypeHandle = typeof(RayEntity).TypeHandle;
                FClassParent = Descriptor2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static RayEntityFactory()
            {
                Instance = new RayEntityFactory();
                RuntimeHelpers.RunClassConstructor(typeof(RayEntity).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance([In] bool a)
            {
                object result = new RayEntity(a);
                return result;
            }
        }
    }
}
