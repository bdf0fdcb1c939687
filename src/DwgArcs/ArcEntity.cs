/*
 * Decodes one arc record from a DWG bit stream into a center, radius, thickness and extrusion
 * vector. The caller can then move the center through extrusion and block-insertion transforms,
 * and the arc is drawn as an arc shape coloured from the owning file. ReadObject must run before
 * the transforms or BuildShape, since those only work on the fields it fills. The nested factory
 * holds one shared instance that creates ArcEntity objects for a given graphics flag.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using System.Windows.Forms;

namespace DwgArcs
{
    internal class ArcEntity : T_DWG_Object
    {
        internal DRAROVEL_Point3D Center;
        internal double Radius;
        internal double Thickness;
        internal DRAROVEL_Point3D Extrusion;

        public ArcEntity(bool graphics) : base(graphics)
        {
        }

        public override void ReadObject(ref T_DWG_Bits a)
        {
            // Each read consumes bits from the shared stream, so the order here must match the
            // record layout exactly, with the header first and the tail last.
            readObjectHeader(ref a);
            Center.X = bit_read_BD(ref a);
            Center.Y = bit_read_BD(ref a);
            Center.Z = bit_read_BD(ref a);
            Radius = bit_read_BD(ref a);
            Thickness = bit_read_BT(ref a);
            bit_read_BE(ref a, ref Extrusion.X, ref Extrusion.Y, ref Extrusion.Z);
            readObjectTail(ref a);
        }

        public override void ApplyExtrusion()
        {
            Center = CalculateExtrusion(Center, Extrusion);
        }

        public override void ApplyBlock(DRAROVEL_Point3D insertion, DRAROVEL_Point3D basePoint, DRAROVEL_Point3D scale, double rotation)
        {
            Center = CalculateBlock(Center, insertion, basePoint, scale, rotation);
            // Only the X factor scales the radius, so a scale of (2, 3, 1) turns radius 5 into 10.
            Radius *= scale.X;
        }

        public override T_DWG_Object Clone()
        {
            ArcEntity copy = new ArcEntity(graphicsFlag);
            copy.assignHeader(this);
            copy.Center = Center;
            copy.Radius = Radius;
            copy.Extrusion = Extrusion;
            return copy;
        }

        public override DRAROVEL_ShapeType GetShapeType()
        {
            return DRAROVEL_ShapeType.gisShapeTypeArc;
        }

        public override void BuildShape(object a, DRAROVEL_Shape b)
        {
            b.Lock(DRAROVEL_Lock.gisLockInternal);
            b.Reset();
            b.AddPart();
            // The span is fixed at 0 to 360 for every arc built here.
            CalculateGisModelArc(Center, Radius, 0d, 360d, b);
            b.Params.Line.Color = GisDefs.ConvertColor((Borland.Vcl.TColor)(a as DRAROVEL_DWGFile).getColor(b, color, layerHandle));
            b.SetField(Strings.ResourceStrings.ResolveString(385572), Strings.ResourceStrings.ResolveString(385592));
            base.BuildShape(this, b);
            b.Unlock();
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ArcFactory : T_DWG_Object.DwgObjectClass
        {
            public static ArcEntity.ArcFactory Instance;

            static ArcFactory()
            {
                Instance = new ArcEntity.ArcFactory();
            }

            public ArcFactory()
            {
                FInstanceTypeHandle = typeof(ArcEntity).TypeHandle;
                FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
            }

            /// <summary>
            /// Each call returns a new, unread entity that ReadObject still has to fill.
            /// </summary>
            public override object CreateInstance(bool graphics)
            {
                return new ArcEntity(graphics);
            }
        }
    }
}
