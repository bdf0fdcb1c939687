/*
 * Decodes a block insert entity from a DWG bit stream, then moves it when the reader applies
 * extrusion or an enclosing block transform. ReadObject reads the insertion point, scale, rotation
 * and extrusion vector. After readObjectTail it reads the referenced handles. ApplyExtrusion and
 * ApplyBlock later rewrite the stored values in place. A nested factory creates instances, and the
 * static constructors run the GisFileDWG class initializer, and this class's, before use.
 */
using Borland.Vcl;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace DwgInserts
{
    internal class BlockInsert : T_DWG_Object
    {
        internal DRAROVEL_Point3D InsertPoint;

        internal DRAROVEL_Point3D Scale;

        internal int ScaleMode;

        internal double Rotation;

        internal DRAROVEL_Point3D Extrusion;

        internal int BlockHeaderHandle;

        internal int FirstAttribHandle;

        internal int LastAttribHandle;

        internal int SeqendHandle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReadObject(ref T_DWG_Bits a)
        {
            readObjectHeader(ref a);
            this.InsertPoint.X = bit_read_BD(ref a);
            this.InsertPoint.Y = bit_read_BD(ref a);
            this.InsertPoint.Z = bit_read_BD(ref a);
            // ScaleMode selects how the scale is stored: 0 reads X in full and Y, Z relative to X;
            // 1 fixes X at 1.0 and reads Y, Z against it; 2 reads one value for all three axes;
            // any other value means unit scale with nothing read.
            ScaleMode = bit_read_BB(ref a);
            if (ScaleMode == 0)
            {
                this.Scale.X = bit_read_RD(ref a);
                // Y and Z are read as defaulted doubles with X passed as the reference value, so
                // they depend on X being read first.
                this.Scale.Y = bit_read_DD(ref a, this.Scale.X);
                this.Scale.Z = bit_read_DD(ref a, this.Scale.X);
            }
            else if (ScaleMode == 2)
            {
                this.Scale.X = bit_read_RD(ref a);
                this.Scale.Y = this.Scale.X;
                this.Scale.Z = this.Scale.X;
            }
            else if (ScaleMode == 1)
            {
                this.Scale.X = 1.0;
                this.Scale.Y = bit_read_DD(ref a, this.Scale.X);
                this.Scale.Z = bit_read_DD(ref a, this.Scale.X);
            }
            else
            {
                this.Scale.X = 1.0;
                this.Scale.Y = 1.0;
                this.Scale.Z = 1.0;
            }
            Rotation = bit_read_BD(ref a);
            this.Extrusion.X = bit_read_BD(ref a);
            this.Extrusion.Y = bit_read_BD(ref a);
            this.Extrusion.Z = bit_read_BD(ref a);
            // This flag is read before the tail; when it is nonzero, three more handles follow the
            // block header handle.
            byte b = bit_read_B(ref a);
            readObjectTail(ref a);
            T_DWG_Handler c = default(T_DWG_Handler);
            // Handles are read only after readObjectTail, in the order block header, first
            // attribute, last attribute, seqend, which must match the stream.
            bit_read_H(ref a, ref c);
            BlockHeaderHandle = (int)c.value;
            // When the flag is zero, the attribute and seqend handle fields keep their previous
            // values, which are zero on a new object.
            if (b > 0u)
            {
                bit_read_H(ref a, ref c);
                FirstAttribHandle = (int)c.value;
                bit_read_H(ref a, ref c);
                LastAttribHandle = (int)c.value;
                bit_read_H(ref a, ref c);
                SeqendHandle = (int)c.value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ApplyExtrusion()
        {
            InsertPoint = CalculateExtrusion(InsertPoint, Extrusion);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ApplyBlock([In] DRAROVEL_Point3D a, [In] DRAROVEL_Point3D b, [In] DRAROVEL_Point3D c, [In] double e)
        {
            InsertPoint = CalculateBlock(InsertPoint, a, b, c, e);
            // Scale is multiplied per axis by the block scale c, and rotation is the sum wrapped
            // by NormalizeAngle; for example, a local scale of 2 inside a block scaled 3 becomes
            // 6.
            Scale.X = Scale.X * c.X;
            Scale.Y = Scale.Y * c.Y;
            Scale.Z = Scale.Z * c.Z;
            Rotation = NormalizeAngle(Rotation + e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static BlockInsert()
        {
            // Forces the GisFileDWG class initializer to run before any BlockInsert is used.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BlockInsert([In] bool a)
            : base(a)
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class BlockInsertFactory : DwgObjectClass
        {
            public static BlockInsertFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public BlockInsertFactory()
            {
                FInstanceTypeHandle = typeof(BlockInsert).TypeHandle;
                FClassParent = Descriptor2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static BlockInsertFactory()
            {
                // The singleton is stored before the entity class's static constructor is
                // triggered.
                Instance = new BlockInsertFactory();
                RuntimeHelpers.RunClassConstructor(typeof(BlockInsert).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance([In] bool a)
            {
                object result = new BlockInsert(a);
                return result;
            }
        }
    }
}
