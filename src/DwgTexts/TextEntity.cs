/*
 * Decodes a text record from a DWG bit stream, holding its insertion and second points, height,
 * alignments, angles, string, style index and style handle, and draws it as a labelled point.
 * ApplyExtrusion moves only the insertion point. BuildShape uses that point together with the text
 * field and the file's resolved colour for the label font. The nested factory keeps one shared
 * instance that builds TextEntity objects for a given graphics flag.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using System.Windows.Forms;

namespace DwgTexts
{
    internal class TextEntity : T_DWG_Object
    {
        internal DRAROVEL_Point3D InsertionPoint;
        internal DRAROVEL_Point3D Extrusion;
        internal DRAROVEL_Point3D SecondPoint;
        internal double Thickness;
        internal double TextHeight;
        internal int HorizontalAlignment;
        internal int VerticalAlignment;
        internal double ObliqueAngle;
        internal double RotationAngle;
        internal string Text;
        internal int StyleIndex;
        internal double WidthFactor;
        internal uint StyleHandle;

        public TextEntity(bool graphics) : base(graphics)
        {
        }

        public override void ReadObject(ref T_DWG_Bits a)
        {
            readObjectHeader(ref a);
            InsertionPoint.X = bit_read_BD(ref a);
            InsertionPoint.Y = bit_read_BD(ref a);
            InsertionPoint.Z = bit_read_BD(ref a);
            // Here the extrusion sits between the insertion point and the second point, unlike the
            // arc layout where it follows radius and thickness; the reads must keep this order.
            bit_read_BE(ref a, ref Extrusion.X, ref Extrusion.Y, ref Extrusion.Z);
            SecondPoint.X = bit_read_BD(ref a);
            SecondPoint.Y = bit_read_BD(ref a);
            SecondPoint.Z = bit_read_BD(ref a);
            TextHeight = bit_read_BD(ref a);
            Thickness = bit_read_BD(ref a);
            HorizontalAlignment = (int)bit_read_BS(ref a);
            VerticalAlignment = (int)bit_read_BS(ref a);
            ObliqueAngle = bit_read_BD(ref a);
            RotationAngle = bit_read_BD(ref a);
            Text = bit_read_T(ref a);
            StyleIndex = (int)bit_read_BS(ref a);
            WidthFactor = bit_read_BD(ref a);
            // This value is read only to advance the stream; its result is not kept.
            bit_read_B(ref a);
            readObjectTail(ref a);
            // The style handle is read after readObjectTail, so it is the last value this method
            // takes from the stream.
            T_DWG_Handler handle = default(T_DWG_Handler);
            bit_read_H(ref a, ref handle);
            StyleHandle = handle.value;
        }

        public override void ApplyExtrusion()
        {
            // SecondPoint is not transformed, so after this call only InsertionPoint reflects the
            // extrusion.
            InsertionPoint = CalculateExtrusion(InsertionPoint, Extrusion);
        }

        public override DRAROVEL_ShapeType GetShapeType()
        {
            // Text is represented by a single point shape that carries the string as a field.
            return DRAROVEL_ShapeType.gisShapeTypePoint;
        }

        public override void BuildShape(object a, DRAROVEL_Shape b)
        {
            b.Lock(DRAROVEL_Lock.gisLockInternal);
            b.Reset();
            b.AddPart();
            b.AddPoint3D(InsertionPoint);
            b.SetField(Strings.ResourceStrings.ResolveString(385684), Text);
            b.SetField(Strings.ResourceStrings.ResolveString(385706), Strings.ResourceStrings.ResolveString(385726));
            b.Params.Marker.Size = 1;
            b.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter;
            b.Params.Labels.Field = Strings.ResourceStrings.ResolveString(385740);
            // Only the font colour comes from the file. Alignment above is fixed to center
            // whatever HorizontalAlignment and VerticalAlignment hold.
            b.Params.Labels.FontColor = GisDefs.ConvertColor((Borland.Vcl.TColor)(a as DRAROVEL_DWGFile).getColor(b, color, layerHandle));
            base.BuildShape(this, b);
            b.Unlock();
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TextFactory : T_DWG_Object.DwgObjectClass
        {
            public static TextEntity.TextFactory Instance;

            static TextFactory()
            {
                Instance = new TextEntity.TextFactory();
            }

            public TextFactory()
            {
                FInstanceTypeHandle = typeof(TextEntity).TypeHandle;
                FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
            }

            public override object CreateInstance(bool graphics)
            {
                return new TextEntity(graphics);
            }
        }
    }
}
