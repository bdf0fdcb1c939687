/*
 * Decodes a DWG entity with a one-byte kind, a 3D location, thickness values and two angles, all
 * read between the common header and tail. A negative first thickness reading changes how many
 * values follow, so the order of reads in ReadObject must match the stream exactly. A nested
 * factory creates instances.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace DwgVertices
{
    internal class PointEntity : T_DWG_Object
    {
        internal int PointKind;

        internal DRAROVEL_Point3D Location;

        internal double Thickness;

        internal double AbsoluteThickness;

        internal double XAxisAngle;

        internal double Rotation;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReadObject(ref T_DWG_Bits a)
        {
            readObjectHeader(ref a);
            PointKind = bit_read_RC(ref a);
            this.Location.X = bit_read_BD(ref a);
            this.Location.Y = bit_read_BD(ref a);
            this.Location.Z = bit_read_BD(ref a);
            Thickness = bit_read_BD(ref a);
            // A negative value means no second thickness field is read. Its magnitude becomes
            // AbsoluteThickness and Thickness is zeroed, so -2.5 gives AbsoluteThickness 2.5 and
            // Thickness 0. Otherwise a second double is read for AbsoluteThickness.
            if (Thickness < 0f)
            {
                AbsoluteThickness = Math.Abs(Thickness);
                Thickness = 0.0;
            }
            else
            {
                AbsoluteThickness = bit_read_BD(ref a);
            }
            // Both branches reach this point, so the two angles always come after the thickness
            // fields.
            XAxisAngle = bit_read_BD(ref a);
            Rotation = bit_read_BD(ref a);
            readObjectTail(ref a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PointEntity()
        {
            // Forces the GisFileDWG class initializer to run before any PointEntity is used.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PointEntity([In] bool a)
            : base(a)
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class PointEntityFactory : DwgObjectClass
        {
            public static PointEntityFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PointEntityFactory()
            {
                FInstanceTypeHandle = typeof(PointEntity).TypeHandle;
                FClassParent = Descriptor2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static PointEntityFactory()
            {
                Instance = new PointEntityFactory();
                RuntimeHelpers.RunClassConstructor(typeof(PointEntity).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance([In] bool a)
            {
                object result = new PointEntity(a);
                return result;
            }
        }
    }
}
