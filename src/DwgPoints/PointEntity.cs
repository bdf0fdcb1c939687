/*
 * Decodes a flag-driven point record from a DWG bit stream, where each set bit in the leading flag
 * byte means that an optional field is absent from the stream. The point is then placed through
 * extrusion and block transforms and drawn as a labelled marker. Fields skipped by a flag keep
 * whatever value they already held, which is zero for a freshly constructed entity. BuildShape
 * attaches the label text as a field and uses the file's resolved colour for both label colours.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using System.Windows.Forms;

namespace DwgPoints
{
    internal class PointEntity : T_DWG_Object
    {
        internal byte Flags;
        internal double ElevationZ;
        internal DRAROVEL_Point3D InsertionPoint;
        internal DRAROVEL_Point DefaultInsertion;
        internal double Rotation;
        internal double ScaleX;
        internal double Height;
        internal double Width;
        internal string LabelText;
        internal uint ColorIndex;
        internal uint LineWeight;
        internal uint TextStyleFlags;
        internal double Thickness;
        internal DRAROVEL_Point3D Extrusion;

        public PointEntity(bool graphics) : base(graphics)
        {
        }

        public override void ReadObject(ref T_DWG_Bits a)
        {
            readObjectHeader(ref a);
            // The flag byte decides which optional values follow. For example, Flags = 5 (bits 1
            // and 4) skips ElevationZ and ScaleX, while Flags = 0 reads all of them.
            Flags = bit_read_RC(ref a);
            if ((Flags & 1) == 0)
            {
                ElevationZ = bit_read_RD(ref a);
            }
            InsertionPoint.X = bit_read_RD(ref a);
            InsertionPoint.Y = bit_read_RD(ref a);
            if ((Flags & 2) == 0)
            {
                // The matching insertion coordinate is passed as the second argument, so these
                // reads depend on InsertionPoint having been read first.
                DefaultInsertion.X = bit_read_DD(ref a, InsertionPoint.X);
                DefaultInsertion.Y = bit_read_DD(ref a, InsertionPoint.Y);
            }
            bit_read_BE(ref a, ref Extrusion.X, ref Extrusion.Y, ref Extrusion.Z);
            // In this layout, extrusion and thickness come before scale and rotation; reordering
            // these reads would shift every later field.
            Thickness = bit_read_BT(ref a);
            if ((Flags & 4) == 0)
            {
                ScaleX = bit_read_RD(ref a);
            }
            if ((Flags & 8) == 0)
            {
                Rotation = bit_read_RD(ref a);
            }
            Height = bit_read_RD(ref a);
            if ((Flags & 16) == 0)
            {
                Width = bit_read_RD(ref a);
            }
            LabelText = bit_read_T(ref a);
            if ((Flags & 32) == 0)
            {
                ColorIndex = bit_read_BS(ref a);
            }
            if ((Flags & 64) == 0)
            {
                LineWeight = bit_read_BS(ref a);
            }
            if ((Flags & 128) == 0)
            {
                TextStyleFlags = bit_read_BS(ref a);
            }
            readObjectTail(ref a);
        }

        public override void ApplyExtrusion()
        {
            // InsertionPoint was read with X and Y only, so its Z is filled from ElevationZ before
            // the transform. The transformed Z is then written back, keeping the two in step.
            InsertionPoint.Z = ElevationZ;
            InsertionPoint = CalculateExtrusion(InsertionPoint, Extrusion);
            ElevationZ = InsertionPoint.Z;
        }

        public override DRAROVEL_ShapeType GetShapeType()
        {
            return DRAROVEL_ShapeType.gisShapeTypePoint;
        }

        public override void BuildShape(object a, DRAROVEL_Shape b)
        {
            b.Lock(DRAROVEL_Lock.gisLockInternal);
            b.Reset();
            b.AddPart();
            b.AddPoint3D(InsertionPoint);
            b.SetField(Strings.ResourceStrings.ResolveString(385608), LabelText);
            b.SetField(Strings.ResourceStrings.ResolveString(385630), Strings.ResourceStrings.ResolveString(385650));
            b.Params.Marker.Size = 1;
            b.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter;
            b.Params.Labels.Field = Strings.ResourceStrings.ResolveString(385662);
            // The label is turned by the negated rotation, so a stored rotation of 30 becomes -30
            // on the label.
            b.Params.Labels.Rotate = -Rotation;
            // The same file colour, resolved from the entity colour and its layer, is used for
            // both the label colour and the font colour.
            b.Params.Labels.Color = GisDefs.ConvertColor((Borland.Vcl.TColor)(a as DRAROVEL_DWGFile).getColor(b, color, layerHandle));
            b.Params.Labels.FontColor = GisDefs.ConvertColor((Borland.Vcl.TColor)(a as DRAROVEL_DWGFile).getColor(b, color, layerHandle));
            base.BuildShape(this, b);
            b.Unlock();
        }

        public override void ApplyBlock(DRAROVEL_Point3D insertion, DRAROVEL_Point3D basePoint, DRAROVEL_Point3D scale, double rotation)
        {
            // Only the position moves under a block insertion; rotation, height and width stay as
            // read.
            InsertionPoint = CalculateBlock(InsertionPoint, insertion, basePoint, scale, rotation);
        }

        public override T_DWG_Object Clone()
        {
            PointEntity copy = new PointEntity(graphicsFlag);
            copy.assignHeader(this);
            copy.Flags = Flags;
            copy.ElevationZ = ElevationZ;
            copy.InsertionPoint = InsertionPoint;
            copy.DefaultInsertion = DefaultInsertion;
            copy.ScaleX = ScaleX;
            copy.Height = Height;
            copy.Width = Width;
            copy.ColorIndex = ColorIndex;
            copy.LineWeight = LineWeight;
            copy.TextStyleFlags = TextStyleFlags;
            copy.Thickness = Thickness;
            copy.Rotation = Rotation;
            copy.LabelText = LabelText;
            copy.Extrusion = Extrusion;
            return copy;
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class PointFactory : T_DWG_Object.DwgObjectClass
        {
            public static PointEntity.PointFactory Instance;

            static PointFactory()
            {
                Instance = new PointEntity.PointFactory();
            }

            public PointFactory()
            {
                FInstanceTypeHandle = typeof(PointEntity).TypeHandle;
                FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
            }

            /// <summary>
            /// The returned entity is empty until ReadObject fills it from a stream.
            /// </summary>
            public override object CreateInstance(bool graphics)
            {
                return new PointEntity(graphics);
            }
        }
    }
}
