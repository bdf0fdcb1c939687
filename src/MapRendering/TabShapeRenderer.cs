/*
 * Keeps the drawing state of one map shape: its key, map extent, pixel-space box and center, and
 * pen, brush, symbol and font style records. UpdateScreenBounds copies the attached shape's extent
 * and projects its two corners to pixels through the stream. CheckVisibility calls it, tests the
 * pixel box against a 65536-pixel span, derives the center and nudges Phase within its group of
 * three. The style setters write straight into the record fields, turning VCL colors into RGB and
 * clamping pen widths. A nested metaclass and static helpers expose Delphi-style class information
 * through TObjectHelper.
 */
namespace MapRendering {
    internal class TabShapeRenderer {
        [System.ComponentModel.Browsable(false)]
        public int Key {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ObjectKey;
            }
        }

        /// <summary>
        /// Stepped within groups of three by CheckVisibility and set to zero by ResetPhase.
        /// </summary>
        protected internal int Phase;
        protected internal int ObjectKey;
        protected internal LorlaRel.NDK.DRAROVEL_Extent Extent;
        protected internal bool Visible;
        /// <summary>
        /// Pixel box filled by UpdateScreenBounds from the projected extent corners; its fields are
        /// not reordered after projection.
        /// </summary>
        protected internal TabFileBounds.BoundingBox ScreenBounds;
        /// <summary>
        /// Midpoint of ScreenBounds, refreshed on every CheckVisibility call.
        /// </summary>
        protected internal Borland.Vcl.TPoint Center;
        protected internal LorlaRel.NDK.DRAROVEL_Shape Shape;
        protected internal int LineFlags;
        /// <summary>
        /// The style records are fields, not properties, so the setters below modify them in place
        /// rather than a copy.
        /// </summary>
        protected internal LorlaRel.NDK.DRAROVEL_TABPenDef Pen;
        protected internal int BrushIndex;
        protected internal LorlaRel.NDK.DRAROVEL_TABBrushDef Brush;
        protected internal int SymbolIndex;
        protected internal LorlaRel.NDK.DRAROVEL_TABSymbolDef Symbol;
        protected internal int FontIndex;
        /// <summary>
        /// Created with default values; its name buffer stays null until __Initialize__ is called
        /// on it.
        /// </summary>
        protected internal LorlaRel.NDK.DRAROVEL_TABFontDef Font;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void NormalizeExtent([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Extent extent) {
            // Each bound is the min or max of both input values on its axis, so a swapped extent
            // is stored ordered: XMin 10 and XMax 2 become XMin 2 and XMax 10.
            double xMinA = extent.XMin;
            double xMaxA = extent.XMax;
            double xMin = System.Math.Min(xMinA, xMaxA);
            Extent.XMin = xMin;
            double yMinA = extent.YMin;
            double yMaxA = extent.YMax;
            double yMin = System.Math.Min(yMinA, yMaxA);
            Extent.YMin = yMin;
            double xMinB = extent.XMin;
            double xMaxB = extent.XMax;
            double xMax = System.Math.Max(xMinB, xMaxB);
            Extent.XMax = xMax;
            double yMinB = extent.YMin;
            double yMaxB = extent.YMax;
            double yMax = System.Math.Max(yMinB, yMaxB);
            Extent.YMax = yMax;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Write([System.Runtime.InteropServices.In] TabFileStorage.TabFileStream stream, [System.Runtime.InteropServices.In] Core.ShapeRecord record) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int ResetPhase([System.Runtime.InteropServices.In] TabFileStorage.TabFileStream stream) {
            // The stream argument is not used; the reset value is also returned.
            Phase = 0;
            return Phase;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void UpdateScreenBounds([System.Runtime.InteropServices.In] TabFileStorage.TabFileStream stream) {
            // With no shape attached, Extent and ScreenBounds keep their previous values.
            if (Shape != null) {
                LorlaRel.NDK.DRAROVEL_Extent shapeExtent = Shape.Extent;
                // The shape's extent is copied as is, without the ordering NormalizeExtent
                // applies.
                Extent = shapeExtent;
                // With a null stream only Extent is refreshed and ScreenBounds stays stale.
                if (stream != null) {
                    // The map's min corner feeds the pixel XMin and YMin and the max corner feeds
                    // XMax and YMax, in whatever order the projection produces.
                    Borland.Vcl.TPoint point = stream.ToPixelPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(shapeExtent.XMin, shapeExtent.YMin), false);
                    ScreenBounds.XMin = point.X;
                    ScreenBounds.YMin = point.Y;
                    point = stream.ToPixelPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(shapeExtent.XMax, shapeExtent.YMax), false);
                    ScreenBounds.XMax = point.X;
                    ScreenBounds.YMax = point.Y;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CheckVisibility([System.Runtime.InteropServices.In] TabFileStorage.TabFileStream stream) {
            bool fits = false;
            // Bounds are refreshed first so the size test and center below use the current
            // projection.
            UpdateScreenBounds(stream);
            // Fits only when width and height are each below 65536 pixels; a box from 100 to 70000
            // spans 69900 and fails, while an inverted box gives a negative span and passes.
            if (ScreenBounds.XMax - ScreenBounds.XMin < 65536 && ScreenBounds.YMax - ScreenBounds.YMin < 65536) {
                fits = true;
            }

            // The center is computed in double and truncated toward zero: 3 and 8 give 5.5, stored
            // as 5; -3 and -8 give -5.5, stored as -5.
            Center.X = (int) Borland.Delphi.Units.System.TruncToInt64(1d * (ScreenBounds.XMin + ScreenBounds.XMax) / 2d);
            Center.Y = (int) Borland.Delphi.Units.System.TruncToInt64(1d * (ScreenBounds.YMin + ScreenBounds.YMax) / 2d);
            // Remainder 2 steps down to 1 when the shape fits and remainder 1 steps up to 2 when
            // it does not, so Phase 5 becomes 4 and Phase 4 becomes 5; remainder 0 never changes,
            // and neither does a negative Phase, whose C# remainder is negative.
            if (fits && Phase % 3 == 2) {
                Phase = Phase - 1;
            }
            else if (!fits && Phase % 3 == 1) {
                Phase++;
            }

            // Only the result is returned; the Visible field is left unchanged.
            return fits;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetBrushForeColor([System.Runtime.InteropServices.In] int color) {
            // ColorToRGB resolves VCL system color values into plain RGB before storing, and the
            // same conversion is used for the pen and symbol colors.
            Brush.rgbFGColor = Borland.Vcl.Units.Graphics.ColorToRGB((Borland.Vcl.TColor) color);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetBrushBackColor([System.Runtime.InteropServices.In] int color) {
            Brush.rgbBGColor = Borland.Vcl.Units.Graphics.ColorToRGB((Borland.Vcl.TColor) color);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetBrushFillPattern([System.Runtime.InteropServices.In] byte pattern) {
            // Pattern and transparency bytes are stored without range checks.
            Brush.nFillPattern = pattern;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetBrushTransparency([System.Runtime.InteropServices.In] byte transparent) {
            Brush.bTransparentFill = transparent;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetPenColor([System.Runtime.InteropServices.In] int color) {
            Pen.rgbColor = Borland.Vcl.Units.Graphics.ColorToRGB((Borland.Vcl.TColor) color);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetPenPattern([System.Runtime.InteropServices.In] byte pattern) {
            Pen.nLinePattern = pattern;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetPenWidth([System.Runtime.InteropServices.In] int width) {
            // Widths above 10 are point widths offset by 10 and capped at 2037, with pixel width
            // cleared: 15 gives 5 points, 3000 gives 2037.
            if (width > 10) {
                Pen.nPointWidth = System.Math.Min(width - 10, 2037);
                Pen.nPixelWidth = 0;
            }
            else {
                // Otherwise the value is a pixel width clamped to 1..7 with point width cleared,
                // so 0 gives 1 and 9 gives 7; either way exactly one of the two widths ends up
                // nonzero.
                int atLeastOne = System.Math.Max(width, 1);
                int pixelWidth = System.Math.Min(atLeastOne, 7);
                Pen.nPixelWidth = (byte) pixelWidth;
                Pen.nPointWidth = 0;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSymbolNo([System.Runtime.InteropServices.In] ushort symbolNo) {
            // Symbol number and size are stored as given, with no range check.
            Symbol.nSymbolNo = symbolNo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSymbolSize([System.Runtime.InteropServices.In] ushort pointSize) {
            Symbol.nPointSize = pointSize;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSymbolColor([System.Runtime.InteropServices.In] int color) {
            Symbol.rgbColor = Borland.Vcl.Units.Graphics.ColorToRGB((Borland.Vcl.TColor) color);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Destroy() {
            // Releases this instance through TObjectHelper.Free.
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType GetClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TabShapeRendererClass : Borland.Delphi.ComponentClassType {
            public static MapRendering.TabShapeRenderer.TabShapeRendererClass Instance;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TabShapeRendererClass() {
                FInstanceTypeHandle = typeof(MapRendering.TabShapeRenderer).TypeHandle;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() {
                // Uses the parameterless constructor, so every field starts at its default and
                // Font.__Initialize__ has not run.
                object instance = new MapRendering.TabShapeRenderer();
                return instance;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static TabShapeRendererClass() {
                MapRendering.TabShapeRenderer.TabShapeRendererClass.Instance = new MapRendering.TabShapeRenderer.TabShapeRendererClass();
                // Forces the outer class's static constructor, which in turn forces GisFileTAB's,
                // before the metaclass is used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MapRendering.TabShapeRenderer).TypeHandle);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string GetClassName(MapRendering.TabShapeRenderer.TabShapeRendererClass classType) {
            return Borland.Delphi.TObjectHelper.ClassName(classType);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool IsClassNamed(MapRendering.TabShapeRenderer.TabShapeRendererClass classType, [System.Runtime.InteropServices.In] System.String name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(classType, name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType GetClassParent(MapRendering.TabShapeRenderer.TabShapeRendererClass classType) {
            return Borland.Delphi.TObjectHelper.ClassParent(classType);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type GetClassInfo(MapRendering.TabShapeRenderer.TabShapeRendererClass classType) {
            return Borland.Delphi.TObjectHelper.ClassInfo(classType);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool IsInheritedFrom(MapRendering.TabShapeRenderer.TabShapeRendererClass classType, Borland.Delphi.ComponentClassType parent) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(classType, parent);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo GetMethodAddress(MapRendering.TabShapeRenderer.TabShapeRendererClass classType, [System.Runtime.InteropServices.In] System.String name) {
            // The lookup by name yields a MemberInfo, not a raw address.
            return Borland.Delphi.TObjectHelper.MethodAddress(classType, name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.String GetMethodName(MapRendering.TabShapeRenderer.TabShapeRendererClass classType, System.Reflection.MemberInfo method) {
            return Borland.Delphi.TObjectHelper.MethodName(classType, method);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object GetFieldAddress([System.Runtime.InteropServices.In] System.String name) {
            // Looks up a field of this instance by name through TObjectHelper.
            return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DispatchMessage(ref object message) {
            // The message is passed by reference so a handler can change it.
            Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TabShapeRenderer() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
        }
    }
}
