/*
 * Wraps the GIS pen, brush and font in Win32 GDI objects that are built lazily on first selection
 * into a device context. Each Select method creates the handle when it is still Zero, or rebuilds
 * it when a flag from the base class reports changed properties. It then selects the handle into
 * the DC and deletes the replaced handle only after the new one is in place. Dispose deletes the
 * live handle once, guarded by Disposed_. Nested singleton factories tie each Win32 class to its
 * base factory and build instances. A sequential-layout transform matrix struct is also declared.
 */
#pragma warning disable 1591, 0162, 0219

using System;
using System.Runtime.InteropServices;
using Interop;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   GIS Pen class for Win32 platform.
    /// </summary>
    public class DRAROVEL_Pen32 : DRAROVEL_Pen
    {
        #region internal
        /// <summary>
        /// Current GDI pen owned by this object; Zero means not yet created. It is replaced in
        /// SelectPen/SelectPenEx and deleted in Dispose.
        /// </summary>
        internal IntPtr PenHandle;

        #region internal functions
        /// <summary>
        /// Builds a LOGPEN from Style, Width and Color (passed through GisSafeColor, then
        /// ColorToRGB) and overwrites PenHandle without deleting the old handle, so callers must
        /// save the old handle first if they want to free it.
        /// </summary>
        private static void updatePen(DRAROVEL_Pen32 _pen)
        {
            Borland.Vcl.tagLOGPEN lp = default(Borland.Vcl.tagLOGPEN);
            lp.lopnStyle = (uint)_pen.Style;
            lp.lopnWidth.X = _pen.Width;
            lp.lopnColor = (uint)Borland.Vcl.Units.Graphics.ColorToRGB(
                LorlaRel.NDK.Units.GisDefs.GisSafeColor(_pen.Color));
            _pen.PenHandle = NativeMethods.CreatePenIndirect(ref lp);
        }

        /// <summary>
        /// Picks one of three GDI creation paths from the brush style, pen width and pen style, and
        /// writes the result to PenHandle without freeing the previous handle.
        /// </summary>
        private static void updatePenEx(DRAROVEL_Pen32 _pen, ref ShapeIdModels.ShapeIdHolder _style)
        {
            Borland.Vcl.tagLOGBRUSH lb = default(Borland.Vcl.tagLOGBRUSH);
            uint[] spe = null;

            // When the low three bits of ShapeId are all set, a two-entry dash array {3, 5} is
            // passed to ExtCreatePen. Example: ShapeId 65543 gives 65543 & 7 = 7, so spe is
            // filled.
            if ((_style.ShapeId & 7) == 7)
            {
                spe = new uint[2];
                spe[0] = 3;
                spe[1] = 5;
            }

            lb.lbColor = (uint)Borland.Vcl.Units.Graphics.ColorToRGB(
                LorlaRel.NDK.Units.GisDefs.GisSafeColor(
                    LorlaRel.NDK.Units.GisDefs.ConvertColor(_pen.LogBrush.color)));
            lb.lbStyle = _pen.LogBrush.style;
            // The hatch value is narrowed to int before becoming an IntPtr.
            lb.lbHatch = (IntPtr)(int)_pen.LogBrush.hatch;

            // Brush style 1 or zero width yields a fixed CreatePen(5, 1, 0). Brush style 0 with
            // pen style 0 and width 1 yields a simple one-pixel pen in the brush colour.
            // Everything else goes to ExtCreatePen, with a dash count of 0 when spe is null.
            if ((lb.lbStyle == 1) || (_pen.Width == 0))
                _pen.PenHandle = NativeMethods.CreatePen(5, 1, 0);
            else if ((lb.lbStyle == 0) && (_pen.Style == 0) && (_pen.Width == 1))
                _pen.PenHandle = NativeMethods.CreatePen(0, 1, lb.lbColor);
            else
                _pen.PenHandle = NativeMethods.ExtCreatePen((uint)_style.ShapeId, (uint)_pen.Width, ref lb,
                    (uint)(spe == null ? 0 : spe.Length), spe);
        }
        #endregion

        #region structors
        /// <summary>
        ///   Constructor;
        /// </summary>
        public DRAROVEL_Pen32()
            : base()
        {
            PenHandle = IntPtr.Zero;
        }

        /// <summary>
        ///   Standard destructor.
        /// </summary>
        public override void Dispose()
        {
            // Guard so a second Dispose does not delete the pen handle again; the flag is set only
            // after base.Dispose returns.
            if (!Disposed_)
            {
                if (PenHandle != IntPtr.Zero)
                    NativeMethods.DeleteObject(PenHandle);
                base.Dispose();
                Disposed_ = true;
            }
        }
        #endregion

        #region public
        /// <summary>
        ///   Select pen.
        /// </summary>
        /// <returns>
        ///   Windows pen handle
        /// </returns>
        public IntPtr SelectPen(IntPtr _dc)
        {
            IntPtr rtbrush = IntPtr.Zero;

            // Creates the pen when none exists. Otherwise it rebuilds when paletteUpdated or
            // onExportActive is set, and keeps the old handle in rtbrush so it can be deleted
            // after the new pen is selected.
            if (PenHandle == IntPtr.Zero)
                updatePen(this);
            else
                if ((paletteUpdated) || (onExportActive))
                {
                    // style could change any time so for a safety update a handle
                    rtbrush = PenHandle;
                    updatePen(this);
                }
            // The new pen is selected before the old one is deleted, so the DC never holds a
            // deleted object.
            NativeMethods.SelectObject((IntPtr)(int)_dc, PenHandle);
            if (rtbrush != IntPtr.Zero) NativeMethods.DeleteObject(rtbrush);

            // Sets the DC raster mode to the PermutationTable entry indexed by Mode cast to byte.
            NativeMethods.SetROP2((IntPtr)(int)_dc, LorlaRel.NDK.Units.GisGDI.PermutationTable[(byte)Mode]);
            IntPtr Result = PenHandle;
            // return Win32 Pen handle
            paletteUpdated = false;
            onExportActive = false;

            return Result;
        }

        /// <summary>
        ///   Select pen in the extended version.
        /// </summary>
        /// <returns>
        ///   Windows pen handle
        /// </returns>
        public IntPtr SelectPenEx(IntPtr _dc)
        {
            ShapeIdModels.ShapeIdHolder penStyle = default(ShapeIdModels.ShapeIdHolder);

            // Style 2 wider than 1 pixel gets ShapeId 65543 | EndCap, whose low bits are 7, so
            // updatePenEx adds the dash array. Otherwise it is 65536 | Style | EndCap. Example:
            // Style 2, Width 3, EndCap 0 gives 65543; Style 0, EndCap 0 gives 65536.
            if (((int)this.Style == 2) && (this.Width > 1))
                penStyle.ShapeId = 65543 | this.EndCap;
            else
                penStyle.ShapeId = 65536 | (int)this.Style | this.EndCap;

            IntPtr rtbrush = IntPtr.Zero;

            if (PenHandle == IntPtr.Zero)
                updatePenEx(this, ref penStyle);
            else
                if ((paletteUpdated) || (!onExportActive))
            {
                // style could change any time so for a safety update a handle
                rtbrush = PenHandle;
                updatePenEx(this, ref penStyle);
            }
            NativeMethods.SelectObject((IntPtr)(int)_dc, PenHandle);
            if (rtbrush != IntPtr.Zero) NativeMethods.DeleteObject(rtbrush);

            NativeMethods.SetROP2((IntPtr)(int)_dc, LorlaRel.NDK.Units.GisGDI.PermutationTable[(byte)Mode]);

            IntPtr Result = PenHandle;
            // return Win32 Pen handle
            paletteUpdated = false;
            // Setting onExportActive to true lets a following SelectPenEx reuse the handle. A
            // following SelectPen sees the flag and rebuilds the pen through updatePen.
            onExportActive = true;

            return Result;
        }
        #endregion
        #endregion

        #region Nested classes
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class PenFactory : DRAROVEL_Pen.PenFactory
        {
            /// <summary>
            /// Shared factory instance; its constructor reads DRAROVEL_Pen.PenFactory.Instance,
            /// which must already exist.
            /// </summary>
            public static LorlaRel.NDK.DRAROVEL_Pen32.PenFactory Instance = new LorlaRel.NDK.DRAROVEL_Pen32.PenFactory();
            public PenFactory() : base()
            {
                // Names DRAROVEL_Pen32 as the type this factory builds and links it to the base pen
                // factory.
                FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_Pen32).TypeHandle;
                FClassParent = LorlaRel.NDK.DRAROVEL_Pen.PenFactory.Instance;
            }
            /// <summary>
            /// Returns a new DRAROVEL_Pen32 with PenHandle Zero, so its GDI pen is created on the
            /// first SelectPen or SelectPenEx.
            /// </summary>
            public virtual object CreateInstance()
            {
                object instance;
                instance = new DRAROVEL_Pen32();
                return instance;
            }
        }
        #endregion
    }

    /// <summary>
    ///   GIS Brush class for Win32 platform.
    /// </summary>
    public class DRAROVEL_Brush32 : DRAROVEL_Brush
    {
        #region internal
        /// <summary>
        /// BrushHandle is the current GDI brush. BitmapHandle is non-zero only for style 3 pattern
        /// brushes, and both are owned and deleted by this object.
        /// </summary>
        internal IntPtr BrushHandle, BitmapHandle;

        // Windows handle for internal bitmap

        #region internal functions
        private static void updateBrush(DRAROVEL_Brush32 _brush)
        {
            // Builds a LOGBRUSH from Style, Hatch and Color (ConvertColor, then ColorToRGB) and
            // overwrites both handles without freeing the old ones.
            Borland.Vcl.tagLOGBRUSH lb = default(Borland.Vcl.tagLOGBRUSH);
            lb.lbStyle = (uint)_brush.Style;
            lb.lbColor = (uint)Borland.Vcl.Units.Graphics.ColorToRGB(
                LorlaRel.NDK.Units.GisDefs.ConvertColor(_brush.Color));
            lb.lbHatch = (IntPtr)_brush.Hatch;
            // BitmapHandle is reset here, so SelectBrush must save the previous bitmap in rpbrush
            // before calling this.
            _brush.BitmapHandle = IntPtr.Zero;
            // For style 3, an HBITMAP is made from Bitmap and passed in lbHatch in place of a
            // hatch index.
            if ((int)_brush.Style == 3)
            {
                _brush.BitmapHandle = _brush.Bitmap.GetHbitmap();
                lb.lbHatch = (IntPtr)(int)_brush.BitmapHandle;
            }
            _brush.BrushHandle = NativeMethods.CreateBrushIndirect(ref lb);
        }
        #endregion

        #region structors
        /// <summary>
        ///   Constructor;
        /// </summary>
        public DRAROVEL_Brush32()
            : base()
        {
            BrushHandle = IntPtr.Zero;
            BitmapHandle = IntPtr.Zero;
        }

        /// <summary>
        ///   Standard destructor.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                // The pattern bitmap and the brush are separate GDI objects and each is deleted on
                // its own.
                if (BitmapHandle != IntPtr.Zero)
                    NativeMethods.DeleteObject((IntPtr)BitmapHandle.ToInt32());

                if (BrushHandle != IntPtr.Zero)
                    NativeMethods.DeleteObject(BrushHandle);
                base.Dispose();
                Disposed_ = true;
            }
        }
        #endregion

        #region public
        /// <summary>
        ///   Select brush.
        /// </summary>
        /// <param name="_dc">
        ///   Windows device context
        /// </param>
        /// <returns>
        ///   Windows Brush handle
        /// </returns>
        public IntPtr SelectBrush(IntPtr _dc)
        {
            IntPtr rtbrush = IntPtr.Zero;
            IntPtr rpbrush = IntPtr.Zero;

            // An existing brush is reused until a property change raises paletteUpdated; only then
            // is it rebuilt.
            if (BrushHandle == IntPtr.Zero)
                updateBrush(this);
            else
                if (paletteUpdated)
            {
                // style could change any time so for a safety update a handle
                rtbrush = BrushHandle;
                // Saved because updateBrush zeroes BitmapHandle, and the old bitmap would
                // otherwise lose its only reference.
                rpbrush = BitmapHandle;
                updateBrush(this);
            }
            // The new brush is selected first; only then are the old brush and old bitmap deleted.
            NativeMethods.SelectObject((IntPtr)(int)_dc, BrushHandle);
            if (rtbrush != IntPtr.Zero)
                NativeMethods.DeleteObject(rtbrush);

            if (rpbrush != IntPtr.Zero)
                NativeMethods.DeleteObject((IntPtr)rpbrush.ToInt32());

            IntPtr Result = BrushHandle;
            // return Win32 Brush handle
            paletteUpdated = false;
            return Result;
        }
        #endregion
        #endregion

        #region Nested classes
        [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
        public class BrushFactory : DRAROVEL_Brush.BrushFactory
        {
            public static LorlaRel.NDK.DRAROVEL_Brush32.BrushFactory Instance = new LorlaRel.NDK.DRAROVEL_Brush32.BrushFactory();
            public BrushFactory() : base()
            {
                // Names DRAROVEL_Brush32 as the type this factory builds and links it to the base
                // brush factory.
                FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_Brush32).TypeHandle;
                FClassParent = LorlaRel.NDK.DRAROVEL_Brush.BrushFactory.Instance;
            }
            public virtual object CreateInstance()
            {
                object instance;
                instance = new DRAROVEL_Brush32();
                return instance;
            }
        }
        #endregion
    }

    /// <summary>
    ///   GIS Font class for Win32 platform.
    /// </summary>
    public class DRAROVEL_Font32 : DRAROVEL_Font
    {
        #region internal
        /// <summary>
        /// Current GDI font; Zero until the first SelectFont. It is replaced when IsDirty is set
        /// and deleted in Dispose.
        /// </summary>
        internal IntPtr FontHandle;

        /// <summary>
        /// Scratch list that holds only during prepareFont; it is freed in that method's finally
        /// block.
        /// </summary>
        internal Borland.Vcl.TStringList CharsetNames;

        #region internal functions
        /// <summary>
        ///   Windows API function execuded during font enumeration.
        /// </summary>
        /// <param name="_lf">
        ///   Logical font structure
        /// </param>
        /// <param name="_tm">
        ///   Font metrics structure
        /// </param>
        /// <param name="_font_type">
        ///   Font type
        /// </param>
        /// <param name="_data">
        ///   No used
        /// </param>
        /// <returns>
        ///   0 if fail;
        /// </returns>
        protected internal int enum_fonts(ref Borland.Vcl.tagLOGFONT _lf, ref Borland.Vcl.tagTEXTMETRIC _tm, uint _font_type, IntPtr _data)
        {
            // Records each enumerated face's charset as a decimal string. Returning 1 lets GDI
            // continue enumerating.
            CharsetNames.Add(_lf.lfCharSet.ToString());
            return 1;
        }

        /// <summary>
        /// Fills pair.Font from the font's properties. It then checks the requested charset against
        /// those the DC offers for this face, using pair.Handle as the DC.
        /// </summary>
        private static void prepareFont(DRAROVEL_Font32 _font, ref global::FontHandlePair _pair)
        {
            // Width 0 leaves the character width to GDI. Escapement and orientation share the same
            // angle value.
            _pair.Font.lfHeight = _font.PixelHeight;
            _pair.Font.lfWidth = 0;
            _pair.Font.lfEscapement = _font.OrientationAngle;
            _pair.Font.lfOrientation = _font.OrientationAngle;
            if ((_font.Style & Borland.Vcl.TFontStyles.fsBold) != 0)
                _pair.Font.lfWeight = 700;
            else
                _pair.Font.lfWeight = 400;
            _pair.Font.lfItalic = (byte)((_font.Style & Borland.Vcl.TFontStyles.fsItalic) != 0 ? 1 : 0);
            _pair.Font.lfUnderline = (byte)((_font.Style & Borland.Vcl.TFontStyles.fsUnderline) != 0 ? 1 : 0);
            _pair.Font.lfStrikeOut = (byte)((_font.Style & Borland.Vcl.TFontStyles.fsStrikeOut) != 0 ? 1 : 0);
            _pair.Font.lfCharSet = _font.GdiCharset;

            // A case-insensitive match of the name against resource string 312194 makes the font
            // use DefFontData.Name as the face name.
            if (Borland.Vcl.Units.SysUtils.CompareText(_font.Name, global::Strings.ResourceStrings.ResolveString(312194)) == 0)
                _pair.Font.lfFaceName = Borland.Vcl.Units.Graphics.DefFontData.Name;
            else
                _pair.Font.lfFaceName = _font.Name;

            _pair.Font.lfQuality = 3;
            // A rotated font gets output precision 7; an unrotated one gets 0.
            if (_pair.Font.lfOrientation != 0)
                _pair.Font.lfOutPrecision = 7;
            else
                _pair.Font.lfOutPrecision = 0;
            _pair.Font.lfClipPrecision = 0;

            // Variable pitch maps to 2, fixed pitch to 1, and any other pitch to 0.
            switch (_font.Pitch)
            {
                case Borland.Vcl.TFontPitch.fpVariable:
                    _pair.Font.lfPitchAndFamily = 2;
                    break;
                case Borland.Vcl.TFontPitch.fpFixed:
                    _pair.Font.lfPitchAndFamily = 1;
                    break;
                default:
                    _pair.Font.lfPitchAndFamily = 0;
                    break;
            }

            _font.CharsetNames = new Borland.Vcl.TStringList();
            try
            {
                _font.CharsetNames.BeginUpdate();
                // Each face matching lfFaceName on the DC triggers enum_fonts, which appends that
                // face's charset to CharsetNames.
                NativeMethods.EnumFonts(_pair.Handle, _pair.Font.lfFaceName,
                    new Borland.Vcl.TFNOldFontEnumProc(_font.enum_fonts), 0);
                _font.CharsetNames.EndUpdate();

                bool found = false;
                // Linear search for the requested charset among the enumerated ones. Example:
                // GdiCharset 204 with only "0" listed finds no match, so lfCharSet becomes 1. An
                // empty list also falls back to 1.
                for (int i = 0; i < _font.CharsetNames.Count; i++)
                {
                    if (Borland.Delphi.Units.System.CompareStrings(_font.CharsetNames.get_Strings(i),
                            Convert.ToString(_pair.Font.lfCharSet)) == 0)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                    _pair.Font.lfCharSet = 1;
            }
            finally
            {
                // FreeObject takes the list by ref, so it goes through an object local and the
                // result is cast back.
                object list = _font.CharsetNames;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref list);
                _font.CharsetNames = list as Borland.Vcl.TStringList;
            }
        }

        /// <summary>
        /// prepareFont must run first so the LOGFONT is complete. The new handle overwrites
        /// FontHandle and the caller keeps the old one for deletion.
        /// </summary>
        private static void createFont(ref global::FontHandlePair _pair, DRAROVEL_Font32 _font)
        {
            prepareFont(_font, ref _pair);
            _font.FontHandle = NativeMethods.CreateFontIndirect(ref _pair.Font);
        }
        #endregion

        #region structors
        /// <summary>
        ///   Constructor;
        /// </summary>
        public DRAROVEL_Font32()
            : base()
        {
            FontHandle = IntPtr.Zero;
        }

        /// <summary>
        ///   Constructor;
        /// </summary>
        /// <param name="_pixelsPerInch">ppi</param>
        public DRAROVEL_Font32(int _pixelsPerInch)
            : base(_pixelsPerInch)
        {
            FontHandle = IntPtr.Zero;
        }

        /// <summary>
        ///   Standard destructor.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                if (FontHandle != IntPtr.Zero)
                    NativeMethods.DeleteObject(FontHandle);
                base.Dispose();
                Disposed_ = true;
            }
        }
        #endregion

        #region public
        /// <summary>
        ///   Select font.
        /// </summary>
        /// <param name="_dc">
        ///   Window device context
        /// </param>
        /// <returns>
        ///   Windows Font handle
        /// </returns>
        public IntPtr SelectFont(IntPtr _dc)
        {
            // The DC travels inside the pair, so font enumeration and selection use the same
            // context.
            global::FontHandlePair pair = default(global::FontHandlePair);
            pair.Handle = _dc;

            IntPtr tfont = IntPtr.Zero;

            if (FontHandle == IntPtr.Zero)
                createFont(ref pair, this);
            else
                if (IsDirty)
            {
                // style could change any time so for a safety update a handle
                tfont = FontHandle;
                createFont(ref pair, this);
            }

            // The font is selected and the text colour set only for a non-zero DC; the replaced
            // font is deleted inside this block.
            if (pair.Handle != IntPtr.Zero)
            {
                NativeMethods.SelectObject((IntPtr)(int)pair.Handle, FontHandle);
                NativeMethods.SetTextColor((IntPtr)(int)pair.Handle,
                    (uint)Borland.Vcl.Units.Graphics.ColorToRGB(LorlaRel.NDK.Units.GisDefs.GisSafeColor(Color)));
                if (tfont != IntPtr.Zero) NativeMethods.DeleteObject(tfont);
            }

            IntPtr Result = FontHandle;
            // return Win32 Font handle
            IsDirty = false;
            return Result;
        }
        #endregion
        #endregion

        #region Nested classes
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class FontFactory : DRAROVEL_Font.FontFactory
        {
            /// <summary>
            /// Shared factory instance, linked to DRAROVEL_Font.FontFactory.Instance when it is
            /// built.
            /// </summary>
            public static LorlaRel.NDK.DRAROVEL_Font32.FontFactory Instance379 = new LorlaRel.NDK.DRAROVEL_Font32.FontFactory();
            public FontFactory() : base()
            {
                // Names DRAROVEL_Font32 as the type this factory builds and links it to the base font
                // factory.
                FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_Font32).TypeHandle;
                FClassParent = LorlaRel.NDK.DRAROVEL_Font.FontFactory.Instance;
            }
            /// <summary>
            /// Builds a font through the parameterless constructor.
            /// </summary>
            public virtual object CreateInstance()
            {
                object instance;
                instance = new DRAROVEL_Font32();
                return instance;
            }
            /// <summary>
            /// Passes the pixels-per-inch value on to the matching DRAROVEL_Font32 constructor.
            /// </summary>
            public virtual object CreateInstance(int _pixelsPerInch)
            {
                object instance;
                instance = new DRAROVEL_Font32(_pixelsPerInch);
                return instance;
            }
        }
        #endregion
    }

}

namespace Borland.Vcl
{
    #region Structures
    /// <summary>
    ///   Return transformation matrix.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct tagXFORM
    {
        /// <summary>
        /// Sequential layout keeps the field order for native calls. eM11 to eM22 form the 2x2
        /// linear part and eDx, eDy the translation, as in GDI XFORM: x' = x*eM11 + y*eM21 + eDx,
        /// y' = x*eM12 + y*eM22 + eDy. Identity is eM11 = eM22 = 1 with all other fields 0.
        /// </summary>
        public float eM11;
        public float eM12;
        public float eM21;
        public float eM22;
        public float eDx;
        public float eDy;
    }
    #endregion
}
