/*
 * Turns DXF entity records into vector shapes on this layer. Each reader method consumes
 * group-code and value pairs through ReadGroupValue, testing the code with IsGroupMatch and
 * reading the text from CurrentValue, until the next group 0 or the end of input. Every method
 * builds one shape through CreateShape and locks it for projection. It opens a part, stores
 * fields, and applies layer visibility, color and line style as the groups arrive. Coordinates are
 * gathered into locals, then ApplyExtrusion is called with a normal before any point reaches
 * TransformPoint or AddArcSegments. CurrentShape is shared state that each entity read replaces,
 * and PointBuffer is a field that polyline reads reuse and growPointBuffer enlarges.
 */
using System;
using System.Drawing;
using System.Web;

using LorlaRel.NDK;

using sd = System.Drawing;
using System.Drawing.Imaging;
using LorlaRel.NDK.Units;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace LorlaRel.NDK
{
    /// <summary>
    /// DXF format layer class.
    /// </summary>
    public partial class DRAROVEL_LayerDXF : DRAROVEL_LayerVector
    {
        /// <summary>
        /// Reads a four-corner face into a ring of up to five points. i counts how many corner X
        /// groups (10 to 13) were seen, and the group 70 value drops one corner when it is exactly
        /// 1, 2, 4 or 8.
        /// </summary>
        internal void Read3DFace()
        {
            int i = 0;
            ReadGroupValue();
            DRAROVEL_Point3D Pt1 = new DRAROVEL_Point3D();
            DRAROVEL_Point3D Pt2 = new DRAROVEL_Point3D();
            DRAROVEL_Point3D Pt3 = new DRAROVEL_Point3D();
            DRAROVEL_Point3D Pt4 = new DRAROVEL_Point3D();
            // A flag of 0, the value when no group 70 arrives, keeps every counted corner.
            int flag = 0;
            // No group in this method writes to Normal, so ApplyExtrusion here always receives (0,
            // 0, 1).
            DRAROVEL_Point3D Normal = GisDefs.GisPoint3D(0, 0, 1);
            string TextString1 = null;

            // After the first ReadGroupValue the reader sits on the entity's first group. The entity is
            // read only when that group is not 8, or when its value is empty. Otherwise no shape
            // is created and CurrentShape keeps the previous one.
            if ((!IsGroupMatch(8, "")) || GisDefs.IsStringEmpty(CurrentValue))
            {
                // Every reader in this class uses the arc shape type with a 2D dimension, even
                // though 3D points are added.
                CurrentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionType2D);
                // The projection lock is held until Unlock near the end of the block, so all
                // fields and points are added while it is locked.
                CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
                CurrentShape.AddPart();
                // Set before the loop from two resource strings, so every shape built here carries
                // this field whatever the record contains.
                CurrentShape.SetField(Strings.ResourceStrings.ResolveString(348796), Strings.ResourceStrings.ResolveString(348816));

                // The loop stops on the group 0 that opens the next entity and leaves it as the
                // current group for the caller.
                while ((!AtEnd) && (!IsGroupMatch(0, "")))
                {
                    if (IsGroupMatch(5, ""))
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(348832), CurrentValue);

                    else if (IsGroupMatch(8, ""))
                    {
                        TextString1 = CurrentValue;
                        // A layer name equal to this resource string is replaced by
                        // DefaultLayerName, and the replaced name then feeds the field, the
                        // visibility check, the color and FindSubLayer.
                        if (string.CompareOrdinal(TextString1, Strings.ResourceStrings.ResolveString(348856)) == 0)
                            TextString1 = DefaultLayerName;

                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(348862), TextString1);
                        // ApplyColor is called here with the layer name, and again with an empty
                        // name and a number when a group 62 arrives, so the group that comes later
                        // in the record is applied last.
                        CurrentShape.IsHidden = IsHiddenLayer(TextString1);
                        ApplyColor(TextString1, 0);
                    } //*Layer

                    else if (IsGroupMatch(62, ""))
                    {
                        // The value must parse as an integer; text that StrToInt cannot convert
                        // ends the read with its exception.
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(348884), SysUtils.StrToInt(CurrentValue));
                        ApplyColor("", SysUtils.StrToInt(CurrentValue));
                    } //Color

                    else if (IsGroupMatch(10, ""))
                    {
                        Pt1.X = GisDefs.DotStrToFloat(CurrentValue);
                        // Only the X groups raise i, so i counts X groups and does not track which
                        // corners are filled. Example: groups 10 and 12 alone give i = 2, so Pt1
                        // and a Pt2 that was never read are added.
                        i = i + 1;
                    } //*DXFPoint 1

                    else if (IsGroupMatch(20, ""))
                        Pt1.Y = GisDefs.DotStrToFloat(CurrentValue);//*DXFPoint 1

                    else if (IsGroupMatch(30, ""))
                    {
                        Pt1.Z = GisDefs.DotStrToFloat(CurrentValue);//*DXFPoint 1
                        // The elevation field comes from the first corner's Z only; the Z values
                        // of the other corners do not change it.
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(348906), Pt1.Z);
                    }

                    else if (IsGroupMatch(11, ""))
                    {
                        Pt2.X = GisDefs.DotStrToFloat(CurrentValue);
                        i = i + 1;
                    } //*DXFPoint 2

                    else if (IsGroupMatch(21, ""))
                        Pt2.Y = GisDefs.DotStrToFloat(CurrentValue);//*DXFPoint 2

                    else if (IsGroupMatch(31, ""))
                        Pt2.Z = GisDefs.DotStrToFloat(CurrentValue);//*DXFPoint 2

                    else if (IsGroupMatch(12, ""))
                    {
                        Pt3.X = GisDefs.DotStrToFloat(CurrentValue);
                        i = i + 1;
                    } //*DXFPoint 3

                    else if (IsGroupMatch(22, ""))
                        Pt3.Y = GisDefs.DotStrToFloat(CurrentValue);//*DXFPoint 3

                    else if (IsGroupMatch(32, ""))
                        Pt3.Z = GisDefs.DotStrToFloat(CurrentValue);//*DXFPoint 3

                    else if (IsGroupMatch(13, ""))
                    {
                        Pt4.X = GisDefs.DotStrToFloat(CurrentValue);
                        i = i + 1;
                    } //*DXFPoint 4

                    else if (IsGroupMatch(23, ""))
                        Pt4.Y = GisDefs.DotStrToFloat(CurrentValue);//*DXFPoint 4

                    else if (IsGroupMatch(33, ""))
                        Pt4.Z = GisDefs.DotStrToFloat(CurrentValue);//*DXFPoint 4

                    else if (IsGroupMatch(70, ""))
                        flag = SysUtils.StrToInt(CurrentValue);

                    ReadGroupValue();
                }

                // This runs after the loop because the normal is only complete once every group
                // has been read. Every TransformPoint call below depends on it.
                ApplyExtrusion(Normal);

                // A corner is added when at least that many X groups were counted and the flag is
                // not the single value tied to that corner. Example: i = 4 and flag = 2 give Pt1,
                // Pt3, Pt4, Pt1. A flag of 3 equals none of the tested values, so all four corners
                // plus the closing Pt1 are added.
                if (i >= 1 && (flag != 1))
                    CurrentShape.AddPoint3D(TransformPoint(Pt1));

                if (i >= 2 && (flag != 2))
                    CurrentShape.AddPoint3D(TransformPoint(Pt2));

                if (i >= 3 && (flag != 4))
                    CurrentShape.AddPoint3D(TransformPoint(Pt3));

                if (i >= 4 && (flag != 8))
                    CurrentShape.AddPoint3D(TransformPoint(Pt4));

                // Repeating the first corner closes the ring. With i = 0, no point at all is
                // added.
                if (i >= 1 && (flag != 1))
                    CurrentShape.AddPoint3D(TransformPoint(Pt1));

                CurrentShape.Unlock();
                // TextString1 is still null here when the record had no group 8.
                CurrentShape.Layer = FindSubLayer(TextString1);

            }
        }

        /// <summary>
        /// Reads a two-point segment. Groups 10/20/30 fill the start and 11/21/31 the end, and both
        /// points are added even when their groups are missing, which leaves those coordinates at
        /// their initial values.
        /// </summary>
        internal void ReadLine()
        {
            DRAROVEL_Point3D DXFPoint = new DRAROVEL_Point3D(), DXFArrow = new DRAROVEL_Point3D();
            // No group in this method writes to Normal, so ApplyExtrusion receives the default (0,
            // 0, 1).
            DRAROVEL_Point3D Normal = GisDefs.GisPoint3D(0, 0, 1);
            ReadGroupValue();
            string TextString1 = null;

            if ((!IsGroupMatch(8, "")) || GisDefs.IsStringEmpty(CurrentValue))
            {
                CurrentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionType2D);
                CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
                CurrentShape.AddPart();
                CurrentShape.SetField(Strings.ResourceStrings.ResolveString(348936), Strings.ResourceStrings.ResolveString(348956));

                while ((!AtEnd) && (!IsGroupMatch(0, "")))
                {
                    if (IsGroupMatch(5, ""))
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(348968), CurrentValue);

                    else if (IsGroupMatch(8, ""))
                    {
                        TextString1 = CurrentValue;
                        if (string.CompareOrdinal(TextString1, Strings.ResourceStrings.ResolveString(348992)) == 0)
                            TextString1 = DefaultLayerName;
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(348998), TextString1);
                        CurrentShape.IsHidden = IsHiddenLayer(TextString1);
                        ApplyColor(TextString1, 0);
                    } //*Layer

                    else if (IsGroupMatch(62, ""))
                    {
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349020), SysUtils.StrToInt(CurrentValue));
                        ApplyColor("", SysUtils.StrToInt(CurrentValue));
                    } //Color

                    else if (IsGroupMatch(6, ""))
                        ApplyLineStyle(CurrentValue);

                    else if (IsGroupMatch(370, ""))
                        ApplyLineWidth(CurrentValue);

                    else if (IsGroupMatch(10, ""))
                        DXFPoint.X = GisDefs.DotStrToFloat(CurrentValue);//*DXFPoint

                    else if (IsGroupMatch(20, ""))
                        DXFPoint.Y = GisDefs.DotStrToFloat(CurrentValue);//*DXFPoint

                    else if (IsGroupMatch(30, ""))
                    {
                        DXFPoint.Z = GisDefs.DotStrToFloat(CurrentValue);//*DXFPoint
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349042), DXFPoint.Z);
                    }

                    else if (IsGroupMatch(11, ""))
                        DXFArrow.X = GisDefs.DotStrToFloat(CurrentValue);//*End point

                    else if (IsGroupMatch(21, ""))
                        DXFArrow.Y = GisDefs.DotStrToFloat(CurrentValue);//*End point

                    else if (IsGroupMatch(31, ""))
                        DXFArrow.Z = GisDefs.DotStrToFloat(CurrentValue);//*End point


                    ReadGroupValue();
                }

                ApplyExtrusion(Normal);

                // The start point goes in first, then the end point, so the part runs from group
                // 10 to group 11.
                CurrentShape.AddPoint3D(TransformPoint(DXFPoint));
                CurrentShape.AddPoint3D(TransformPoint(DXFArrow));

                CurrentShape.Unlock();
                CurrentShape.Layer = FindSubLayer(TextString1);
            }
        }

        /// <summary>
        /// Reads a polyline. The first vertex comes from groups 10/20/30 into XY1, and each later
        /// vertex comes from a run of 11/21/31 groups into PointBuffer. The group 72 count limits
        /// how many of those later vertices are kept.
        /// </summary>
        internal void ReadPolyline()
        {
            int j, NumberOfPoints;
            DRAROVEL_Point3D XY1 = new DRAROVEL_Point3D();

            DRAROVEL_Point3D Normal = GisDefs.GisPoint3D(0, 0, 1);
            // j is the index of the vertex opened by the latest group 11. It starts at -1, so the
            // first group 11 makes it 0.
            j = -1;
            NumberOfPoints = 0;
            ReadGroupValue();
            string TextString1 = null;

            if ((!IsGroupMatch(8, "")) || GisDefs.IsStringEmpty(CurrentValue))
            {
                CurrentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionType2D);
                CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
                CurrentShape.AddPart();
                CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349072), Strings.ResourceStrings.ResolveString(349092));

                while ((!AtEnd) && (!IsGroupMatch(0, "")))
                {
                    if (IsGroupMatch(5, ""))
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349106), CurrentValue);

                    else if (IsGroupMatch(8, ""))
                    {
                        TextString1 = CurrentValue;
                        if (string.CompareOrdinal(TextString1, Strings.ResourceStrings.ResolveString(349130)) == 0)
                            TextString1 = DefaultLayerName;
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349136), TextString1);
                        CurrentShape.IsHidden = IsHiddenLayer(TextString1);

                        ApplyColor(TextString1, 0);

                    } //*Layer

                    else if (IsGroupMatch(62, ""))
                    {
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349158), SysUtils.StrToInt(CurrentValue));
                        ApplyColor("", SysUtils.StrToInt(CurrentValue));

                    } //Color

                    else if (IsGroupMatch(6, ""))
                        ApplyLineStyle(CurrentValue);

                    else if (IsGroupMatch(370, ""))
                        ApplyLineWidth(CurrentValue);

                    else if (IsGroupMatch(10, ""))
                        XY1.X = GisDefs.DotStrToFloat(CurrentValue);//*X

                    else if (IsGroupMatch(20, ""))
                        XY1.Y = GisDefs.DotStrToFloat(CurrentValue);//*Y

                    else if (IsGroupMatch(30, ""))
                    {
                        XY1.Z = GisDefs.DotStrToFloat(CurrentValue);//*Z
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349180), XY1.Z);

                    }

                    else if (IsGroupMatch(11, ""))
                    {
                        // Each group 11 opens a new vertex. It is stored only while j is below the
                        // group 72 count, so that count must arrive before the vertex groups:
                        // while NumberOfPoints is still 0, every vertex is skipped.
                        j = j + 1;
                        if (j < NumberOfPoints)
                        {
                            growPointBuffer(j);
                            PointBuffer[j].X = GisDefs.DotStrToFloat(CurrentValue);
                        }
                    } //DXFPoint X

                    else if (IsGroupMatch(21, ""))
                    {
                        // Y and Z groups use the current j without advancing it, so they belong to
                        // the vertex opened by the last group 11.
                        if (j < NumberOfPoints)
                        {
                            growPointBuffer(j);
                            PointBuffer[j].Y = GisDefs.DotStrToFloat(CurrentValue);
                        }
                    } //DXFPoint Y

                    else if (IsGroupMatch(31, ""))
                    {
                        if (j < NumberOfPoints)
                        {
                            growPointBuffer(j);
                            PointBuffer[j].Z = GisDefs.DotStrToFloat(CurrentValue);
                        }

                    }//DXFPoint Z

                    else if (IsGroupMatch(72, ""))
                    {
                        // Group 11 groups after this count is reached still raise j but are not
                        // stored.
                        NumberOfPoints = SysUtils.StrToInt(CurrentValue);
                    }

                    ReadGroupValue();
                }

                ApplyExtrusion(Normal);

                // XY1 is always added first, even when the record had no group 10.
                CurrentShape.AddPoint3D(TransformPoint(XY1));
                // Example: a count of 5 with three group 11s gives j = 2 and keeps 3 points. A
                // count of 2 with four group 11s gives j = 3, and Min keeps 2. No group 11 leaves
                // j = -1, so the loop below adds nothing.
                NumberOfPoints = Math.Min(NumberOfPoints, j + 1);
                // Only the first NumberOfPoints entries are read. The buffer is not cleared
                // between polylines, but every index read here was written during this read.
                for (j = 0; j <= (NumberOfPoints - 1); j++)
                    CurrentShape.AddPoint3D(TransformPoint(PointBuffer[j]));

                CurrentShape.Unlock();
                CurrentShape.Layer = FindSubLayer(TextString1);


            }
        }

        /// <summary>
        /// Makes PointBuffer long enough to hold index, growing it to the larger of index + 1 and
        /// twice the old length. Example: null and index 0 give length 1; length 1 and index 1 give
        /// 2; length 2 and index 2 give 4; length 4 and index 9 give 10.
        /// </summary>
        private void growPointBuffer(int index)
        {
            int size = PointBuffer == null ? 0 : PointBuffer.Length;
            if (PointBuffer != null && index < size)
                return;
            // index + 1 covers a jump larger than doubling, and Array.Copy carries the earlier
            // vertices over so the current read keeps them.
            DRAROVEL_Point3D[] resized = new DRAROVEL_Point3D[Math.Max(index + 1, size * 2)];
            if (PointBuffer != null)
                Array.Copy(PointBuffer, resized, size);
            PointBuffer = resized;
        }

        /// <summary>
        /// Reads a circular arc. Groups 50/51 give the start and stop angles in degrees, and groups
        /// 210/220/230 give the normal passed to ApplyExtrusion.
        /// </summary>
        internal void ReadArc()
        {
            double Start_Angle, Stop_Angle, Radius, Delta;
            DRAROVEL_Point3D Center;
            DRAROVEL_Point3D Normal = GisDefs.GisPoint3D(0, 0, 1);

            ReadGroupValue();
            string TextString1 = null;

            if ((!IsGroupMatch(8, "")) || GisDefs.IsStringEmpty(CurrentValue))
            {
                // With these zero defaults, a record that lacks a radius or angles yields a zero
                // radius and a zero sweep.
                Start_Angle = 0;
                Stop_Angle = 0;
                Radius = 0;
                Center = GisDefs.GisPoint3D(0, 0, 0, 0);

                CurrentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionType2D);
                CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
                CurrentShape.AddPart();
                CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349210), Strings.ResourceStrings.ResolveString(349230));

                while ((!AtEnd) && (!IsGroupMatch(0, "")))
                {
                    if (IsGroupMatch(5, ""))
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349240), CurrentValue);

                    else if (IsGroupMatch(8, ""))
                    {
                        TextString1 = CurrentValue;
                        if (string.CompareOrdinal(TextString1, Strings.ResourceStrings.ResolveString(349264)) == 0)
                            TextString1 = DefaultLayerName;
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349270), TextString1);
                        CurrentShape.IsHidden = IsHiddenLayer(TextString1);

                        ApplyColor(TextString1, 0);

                    } //*Layer

                    else if (IsGroupMatch(62, ""))
                    {
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349292), SysUtils.StrToInt(CurrentValue));
                        ApplyColor("", SysUtils.StrToInt(CurrentValue));

                    } //Color

                    else if (IsGroupMatch(6, ""))
                        ApplyLineStyle(CurrentValue);

                    else if (IsGroupMatch(370, ""))
                        ApplyLineWidth(CurrentValue);

                    else if (IsGroupMatch(10, ""))
                        Center.X = GisDefs.DotStrToFloat(CurrentValue);//*Center

                    else if (IsGroupMatch(20, ""))
                        Center.Y = GisDefs.DotStrToFloat(CurrentValue);

                    else if (IsGroupMatch(30, ""))
                    {
                        Center.Z = GisDefs.DotStrToFloat(CurrentValue);
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349314), Center.Z);

                    }

                    else if (IsGroupMatch(40, ""))
                        Radius = GisDefs.DotStrToFloat(CurrentValue);//*Radius

                    else if (IsGroupMatch(50, ""))
                        Start_Angle = GisDefs.DotStrToFloat(CurrentValue);//*Angles

                    else if (IsGroupMatch(51, ""))
                        Stop_Angle = GisDefs.DotStrToFloat(CurrentValue);//*Angles

                    else if (IsGroupMatch(210, ""))
                        Normal.X = GisDefs.DotStrToFloat(CurrentValue);//*Normal

                    else if (IsGroupMatch(220, ""))
                        Normal.Y = GisDefs.DotStrToFloat(CurrentValue);//*Normal

                    else if (IsGroupMatch(230, ""))
                        Normal.Z = GisDefs.DotStrToFloat(CurrentValue);//*Normal


                    ReadGroupValue();
                }

                ApplyExtrusion(Normal);

                // The sweep runs forward from the start angle to the stop angle, wrapping through
                // 360 when the stop angle is smaller. Example: start 350 and stop 10 give 10 - 350
                // + 360 = 20 degrees; start 30 and stop 120 give 90. Equal angles give 0, not a
                // full turn.
                if (Start_Angle > Stop_Angle)
                    Delta = Stop_Angle - Start_Angle + 360;
                else
                    Delta = Stop_Angle - Start_Angle;

                // AddArcSegments takes radians, so start and sweep are converted here. Both radii are
                // equal for a circular arc.
                AddArcSegments(Center, Radius, Radius, Start_Angle * (Math.PI / 180), Delta * (Math.PI / 180));

                CurrentShape.Unlock();
                CurrentShape.Layer = FindSubLayer(TextString1);

            }

        }

        /// <summary>
        /// Reads an ellipse. The center comes from groups 10/20/30, and the major axis end from
        /// groups 11/21/31 added onto the center. Group 40 is the axis ratio, and groups 41/42 are
        /// start and end angles used as radians without conversion.
        /// </summary>
        internal void ReadEllipse()
        {
            double Start_Angle, Stop_Angle, Radius, Ratio;
            DRAROVEL_Point3D Center, AxisEnd = new DRAROVEL_Point3D();
            DRAROVEL_Point3D Normal = GisDefs.GisPoint3D(0, 0, 1);

            ReadGroupValue();
            double MinorRadius, Delta;
            string TextString1 = null;

            if ((!IsGroupMatch(8, "")) || GisDefs.IsStringEmpty(CurrentValue))
            {
                Start_Angle = 0;
                Stop_Angle = 0;
                Ratio = 0;
                Center = GisDefs.GisPoint3D(0, 0, 0, 0);
                CurrentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionType2D);
                CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
                CurrentShape.AddPart();
                CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349344), Strings.ResourceStrings.ResolveString(349364));

                while ((!AtEnd) && (!IsGroupMatch(0, "")))
                {
                    if (IsGroupMatch(5, ""))
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349374), CurrentValue);

                    else if (IsGroupMatch(8, ""))
                    {
                        TextString1 = CurrentValue;
                        if (string.CompareOrdinal(TextString1, Strings.ResourceStrings.ResolveString(349398)) == 0)
                            TextString1 = DefaultLayerName;
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349404), TextString1);
                        CurrentShape.IsHidden = IsHiddenLayer(TextString1);

                        ApplyColor(TextString1, 0);

                    }//* Layer

                    else if (IsGroupMatch(62, ""))
                    {
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349426), SysUtils.StrToInt(CurrentValue));
                        ApplyColor("", SysUtils.StrToInt(CurrentValue));

                    } //Color

                    else if (IsGroupMatch(6, ""))
                        ApplyLineStyle(CurrentValue);

                    else if (IsGroupMatch(370, ""))
                        ApplyLineWidth(CurrentValue);

                    else if (IsGroupMatch(10, ""))
                        Center.X = GisDefs.DotStrToFloat(CurrentValue);//*Center
                    else if (IsGroupMatch(11, ""))
                        AxisEnd.X = GisDefs.DotStrToFloat(CurrentValue) + Center.X;//*Major axis

                    else if (IsGroupMatch(20, ""))
                        Center.Y = GisDefs.DotStrToFloat(CurrentValue) + Center.Y;
                    else if (IsGroupMatch(21, ""))
                        AxisEnd.Y = GisDefs.DotStrToFloat(CurrentValue) + Center.Y;

                    else if (IsGroupMatch(30, ""))
                    {
                        Center.Z = GisDefs.DotStrToFloat(CurrentValue);
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349448), Center.Z);

                    }
                    else if (IsGroupMatch(31, ""))
                        AxisEnd.Z = GisDefs.DotStrToFloat(CurrentValue) + Center.Z;

                    else if (IsGroupMatch(40, ""))
                        Ratio = GisDefs.DotStrToFloat(CurrentValue); // axis ratio

                    else if (IsGroupMatch(41, ""))
                        Start_Angle = GisDefs.DotStrToFloat(CurrentValue); // start_angle

                    else if (IsGroupMatch(42, ""))
                        Stop_Angle = GisDefs.DotStrToFloat(CurrentValue); // end_angle

                    else if (IsGroupMatch(210, ""))
                        Normal.X = GisDefs.DotStrToFloat(CurrentValue);//*Normal

                    else if (IsGroupMatch(220, ""))
                        Normal.Y = GisDefs.DotStrToFloat(CurrentValue);//*Normal

                    else if (IsGroupMatch(230, ""))
                        Normal.Z = GisDefs.DotStrToFloat(CurrentValue);//*Normal


                    ReadGroupValue();
                }

                ApplyExtrusion(Normal);

                // The radius is the planar distance from the center to the axis end, ignoring Z.
                // Each axis-end coordinate adds the center value held when its group arrives.
                // Example: center X 2 and Y 3 read first, then 11 = 4 and 21 = 0, give axis end
                // (6, 3) and radius 4.
                Radius = GisDefs.GisPoint2Point(GisDefs.GisPoint(Center.X, Center.Y),
                                                GisDefs.GisPoint(AxisEnd.X, AxisEnd.Y));
                // Example: radius 4 and ratio 0.5 give 2. Without a group 40 the ratio stays 0, so
                // the minor radius is 0.
                MinorRadius = Radius * Ratio;

                // This is the same wrap as ReadArc but in radians. Example: start 3π/2 and stop
                // π/2 give π/2 - 3π/2 + 2π = π.
                if (Start_Angle > Stop_Angle)
                    Delta = Stop_Angle - Start_Angle + 2 * Math.PI;
                else
                    Delta = Stop_Angle - Start_Angle;

                // The start angle and sweep are already radians here, unlike ReadArc, which
                // converts its degree values before the call.
                AddArcSegments(Center, Radius, MinorRadius, Start_Angle, Delta);

                CurrentShape.Unlock();
                CurrentShape.Layer = FindSubLayer(TextString1);

            }
        }

        /// <summary>
        /// Reads a full circle and builds its ring directly rather than through AddArcSegments.
        /// This reader has no group 370 branch, so a line width group is skipped.
        /// </summary>
        internal void ReadCircle()
        {
            double Radius;
            DRAROVEL_Point3D Center;
            int j;
            double Start_Angle, dx1, dy1, Angle;
            DRAROVEL_Point3D t1, t2;
            int Verticals;
            DRAROVEL_Point3D Normal = GisDefs.GisPoint3D(0, 0, 1);

            ReadGroupValue();
            string TextString1 = null;

            if ((!IsGroupMatch(8, "")) || GisDefs.IsStringEmpty(CurrentValue))
            {
                Start_Angle = 0;
                Radius = 0;
                Center = GisDefs.GisPoint3D(0, 0, 0, 0);
                CurrentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionType2D);
                CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
                CurrentShape.AddPart();
                CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349478), Strings.ResourceStrings.ResolveString(349498));

                while ((!AtEnd) && (!IsGroupMatch(0, "")))
                {
                    if (IsGroupMatch(5, ""))
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349514), CurrentValue);

                    else if (IsGroupMatch(8, ""))
                    {
                        TextString1 = CurrentValue;
                        if (string.CompareOrdinal(TextString1, Strings.ResourceStrings.ResolveString(349538)) == 0)
                            TextString1 = DefaultLayerName;
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349544), TextString1);
                        CurrentShape.IsHidden = IsHiddenLayer(TextString1);

                        ApplyColor(TextString1, 0);

                    }//* Layer

                    else if (IsGroupMatch(62, ""))
                    {
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349566), SysUtils.StrToInt(CurrentValue));
                        ApplyColor("", SysUtils.StrToInt(CurrentValue));

                    } //Color

                    else if (IsGroupMatch(6, ""))
                        ApplyLineStyle(CurrentValue);

                    else if (IsGroupMatch(10, ""))
                        Center.X = GisDefs.DotStrToFloat(CurrentValue);//*Center

                    else if (IsGroupMatch(20, ""))
                        Center.Y = GisDefs.DotStrToFloat(CurrentValue);

                    else if (IsGroupMatch(30, ""))
                    {
                        Center.Z = GisDefs.DotStrToFloat(CurrentValue);
                        CurrentShape.SetField(Strings.ResourceStrings.ResolveString(349588), Center.Z);

                    }

                    else if (IsGroupMatch(40, ""))
                        Radius = GisDefs.DotStrToFloat(CurrentValue);//*Radius

                    else if (IsGroupMatch(210, ""))
                        Normal.X = GisDefs.DotStrToFloat(CurrentValue);//*Normal

                    else if (IsGroupMatch(220, ""))
                        Normal.Y = GisDefs.DotStrToFloat(CurrentValue);//*Normal

                    else if (IsGroupMatch(230, ""))
                        Normal.Z = GisDefs.DotStrToFloat(CurrentValue);//*Normal

                    ReadGroupValue();
                }

                ApplyExtrusion(Normal);

                // Two opposite corners of the cube around the circle pass through TransformPoint.
                // The center becomes their midpoint, and the radius becomes half their X spread,
                // so any scaling applied by TransformPoint carries into the ring. Example: with an
                // identity transform, center (5, 5, 0) and radius 2 give corners (3, 3, -2) and
                // (7, 7, 2), which give center (5, 5, 0) and radius 2.
                t1 = TransformPoint(GisDefs.GisPoint3D(Center.X - Radius, Center.Y - Radius, Center.Z - Radius));
                t2 = TransformPoint(GisDefs.GisPoint3D(Center.X + Radius, Center.Y + Radius, Center.Z + Radius));
                Center = TransformPoint(Center);
                Center = GisDefs.GisPoint3D(t1.X + (t2.X - t1.X) / 2d, t1.Y + (t2.Y - t1.Y) / 2d, t1.Z + (t2.Z - t1.Z) / 2d);
                // Only the X spread sets the radius, so the ring stays circular even if
                // TransformPoint scales Y differently.
                Radius = Math.Abs(t2.X - t1.X) / 2.0;

                // 44 segments of 2π/44 radians each, about 8.18 degrees.
                Verticals = 44;
                Angle = (Math.Abs(2 * Math.PI)) / Verticals;
                // Starting at π/2 with the (dy1, -dx1) offset puts the first point at (Center.X +
                // Radius, Center.Y), and the following points move toward (Center.X, Center.Y +
                // Radius).
                Start_Angle = Start_Angle + Math.PI / 2;
                // j runs from 44 down to 0, which is 45 passes. The last angle is the start plus
                // 44 steps, a full 2π, so the last point repeats the first and closes the ring.
                for (j = Verticals; j >= 0; j--)
                    {
                        dx1 = Radius * Math.Cos(Start_Angle);
                        dy1 = Radius * Math.Sin(Start_Angle);
                        // Every point takes the derived center's Z, so the ring is flat at that
                        // height.
                        CurrentShape.AddPoint3D(GisDefs.GisPoint3D(Center.X + dy1, Center.Y - dx1, Center.Z));
                        Start_Angle = Start_Angle + Angle;
                    }

                CurrentShape.Unlock();
                CurrentShape.Layer = FindSubLayer(TextString1);
            }
        }
    }
}
