/*
 * Keeps font settings and an in-memory EMF+ metafile, both wrapped in classes that mimic Delphi
 * objects. The font class stores its size as a negative pixel height derived from a point size and
 * a dots-per-inch value. Each setter raises a dirty flag only when the stored value actually
 * changes. The metafile class owns a System.Drawing Metafile and an optional Graphics that records
 * into it; that Graphics is released before the metafile is re-created, copied, loaded or saved.
 * Each class carries a nested factory with a single static Instance, plus static class-information
 * helpers that take that factory as their Self argument.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using System.Reflection;
using Borland.Vcl;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Font class.
    /// </summary>
    [TUnitNameAttribute("LorlaRel.NDK.GisGDI")]
    public class DRAROVEL_Font : System.IDisposable
    {
        /// <summary>
        /// Face name. The setter ignores empty names and names that CompareStrings reports as equal
        /// to the current one.
        /// </summary>
        internal System.String FontName;
        internal System.Byte GdiCharsetValue;
        internal System.Drawing.Color FontColor;
        /// <summary>
        /// Negative pixel height, derived from a point size as -(size * DotsPerInch / 72). For
        /// example, 12 points at 96 DPI is stored as -16.
        /// </summary>
        internal System.Int32 PixelHeight;
        internal System.Int32 OrientationAngle;
        /// <summary>
        /// Flag set of styles; Assign(System.Drawing.Font) builds it up by OR-ing bold, italic,
        /// strikeout and underline.
        /// </summary>
        internal Borland.Vcl.TFontStyles StyleFlags;
        internal Borland.Vcl.TFontPitch PitchKind;
        /// <summary>
        /// Resolution used to convert between point size and PixelHeight. It must be nonzero,
        /// because getSize divides by it.
        /// </summary>
        internal System.Int32 DotsPerInch;
        /// <summary>
        /// Raised by every setter that changes a value and by Reset. Only Initialize clears it;
        /// nothing in this class reads it.
        /// </summary>
        internal System.Boolean IsDirty;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Initialize([In] System.Int32 a)
        {
            // The default face name comes from the resource string table rather than a literal.
            FontName = Strings.ResourceStrings.ResolveString(36766);
            GdiCharsetValue = 1;
            FontColor = System.Drawing.Color.Black;
            DotsPerInch = a;
            // Default size is 8 points converted to pixels at the given DPI. The value is negated
            // so that PixelHeight stays negative, as setSize also keeps it.
            PixelHeight = -Interop.NativeMethods.MulDiv(8, DotsPerInch, 72);
            OrientationAngle = 0;
            StyleFlags = Borland.Vcl.TFontStyles.fsBold;
            PitchKind = Borland.Vcl.TFontPitch.fpDefault;
            // A freshly built font starts clean, unlike Reset, which leaves the flag raised.
            IsDirty = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setName([In] [TFontName()] System.String _name)
        {
            // Two guards apply: an empty name is dropped, and so is a name that compares equal
            // (result 0). In both cases the flag stays unchanged.
            if ( ! GisDefs.IsStringEmpty(_name) && Borland.Delphi.Units.System.CompareStrings(FontName, _name) != 0)
            {
                FontName = _name;
                IsDirty = true;
            }
        }
        /// <summary>
        /// Change gdi charset inside object.
        /// </summary>
        /// <param name="_charset">
        /// new charset
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setGdiCharset([In] System.Byte _charset)
        {
            if (GdiCharsetValue != _charset)
            {
                GdiCharsetValue = _charset;
                IsDirty = true;
            }
        }
        /// <summary>
        /// Change color inside object.
        /// </summary>
        /// <param name="_color">
        /// new color
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setColor([In] System.Drawing.Color _color)
        {
            if (FontColor != _color)
            {
                FontColor = _color;
                IsDirty = true;
            }
        }
        /// <summary>
        /// Change orientation inside object (in degrees).
        /// </summary>
        /// <param name="_orientation">
        /// new orientation
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setOrientation([In] System.Int32 _orientation)
        {
            if (OrientationAngle != _orientation)
            {
                OrientationAngle = _orientation;
                IsDirty = true;
            }
        }
        /// <summary>
        /// Change style inside object.
        /// </summary>
        /// <param name="_style">
        /// new style
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setStyle([In] Borland.Vcl.TFontStyles _style)
        {
            if (StyleFlags != _style)
            {
                StyleFlags = _style;
                IsDirty = true;
            }
        }
        /// <summary>
        /// Change pitch inside object.
        /// </summary>
        /// <param name="_pitch">
        /// new pitch
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setPitch([In] Borland.Vcl.TFontPitch _pitch)
        {
            if (PitchKind != _pitch)
            {
                PitchKind = _pitch;
                IsDirty = true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal System.Int32 getSize()
        {
            // Reverses the conversion done by setSize. For PixelHeight -16 at 96 DPI, MulDiv(-16,
            // 72, 96) = -12, which is negated to 12 points.
            return -Interop.NativeMethods.MulDiv(PixelHeight, 72, DotsPerInch);
        }
        /// <summary>
        /// Change size inside object.
        /// </summary>
        /// <param name="_size">
        /// new size
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setSize([In] System.Int32 _size)
        {
            // Converts the point size to a negative pixel height at the current DPI before
            // comparing. For example, 12 points at 96 DPI gives -16. A new size that maps to the
            // same pixel height leaves the font clean.
            System.Int32 a = -Interop.NativeMethods.MulDiv(_size, DotsPerInch, 72);
            if (PixelHeight != a)
            {
                PixelHeight = a;
                IsDirty = true;
            }
        }
        /// <summary>
        /// Change pixels per inch inside object.
        /// </summary>
        /// <param name="_pixelsPerInch">
        /// new pixels per inch
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setPixelsPerInch([In] System.Int32 _pixelsPerInch)
        {
            if (DotsPerInch != _pixelsPerInch)
            {
                // The point size must be read before DotsPerInch changes, so the font keeps its
                // point size and gets a new pixel height. For example, 12 pt at 96 DPI (-16) moved
                // to 144 DPI becomes -24. If the DPI were changed first, Size would compute
                // -MulDiv(-16, 72, 144) = 8. The font would then be rebuilt at 8 points and keep
                // -16 pixels.
                System.Int32 currentSize = Size;
                DotsPerInch = _pixelsPerInch;
                PixelHeight = -Interop.NativeMethods.MulDiv(currentSize, DotsPerInch, 72);
                IsDirty = true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Font()
        {
            // Without an argument the font assumes 96 DPI.
            Initialize(96);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Font([In] System.Int32 _pixelsPerInch)
        {
            Initialize(_pixelsPerInch);
        }
        /// <summary>
        /// Only records that Dispose ran. The font holds no unmanaged resources here to release.
        /// </summary>
        protected internal bool Disposed_;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (!Disposed_) {
                Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            // Restores name, charset, color, orientation, style and pitch to their defaults.
            // PixelHeight and DotsPerInch are left as they are. The name comes from a resource
            // string, looked up through a different id than the one Initialize uses.
            FontName = Strings.ResourceStrings.ResolveString(36796);
            GdiCharsetValue = 1;
            FontColor = System.Drawing.Color.Black;
            OrientationAngle = 0;
            StyleFlags = Borland.Vcl.TFontStyles.fsBold;
            PitchKind = Borland.Vcl.TFontPitch.fpDefault;
            // Unlike Initialize, Reset always marks the font dirty, even when nothing differed.
            IsDirty = true;
        }

        /// <summary>
        /// Assign new parameters.
        /// </summary>
        /// <param name="_font">
        /// new parameters to assign
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Assign([In] DRAROVEL_Font _font)
        {
            {
                    // Every value goes through the public properties, so the dirty flag rises only
                    // for the fields that actually change.
                    Name = _font.Name;
                    // Size is copied as a point size, so setSize recomputes the pixel height for
                    // this font's own DPI. When the two DPI values differ, the point size matches
                    // but Height does not.
                    Size = _font.Size;
                    GdiCharset = _font.GdiCharset;
                    // The source color goes through GisSafeColor and then ConvertColor before it
                    // is stored, rather than being copied unchanged.
                    Color = GisDefs.ConvertColor( GisDefs.GisSafeColor(_font.Color));
                    Pitch = _font.Pitch;
                    Style = _font.Style;
                    Orientation = _font.Orientation;
                }
        }

        /// <summary>
        /// Assign new parameters.
        /// </summary>
        /// <param name="_font">
        /// new parameters to assign
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Assign([In] System.Drawing.Font _font)
        {
            {
                    Name = _font.Name;
                    // The floating-point size is truncated toward zero through Decimal, so 10.75
                    // becomes 10 points before it is converted to pixels.
                    Size = (System.Int32)System.Decimal.Truncate((System.Decimal)(_font.Size));
                    GdiCharset = _font.GdiCharSet;
                    Pitch = Borland.Vcl.TFontPitch.fpDefault;
                    // Style is cleared to the empty set first, and each true flag on the source
                    // font then ORs its style in. A plain font therefore ends with no styles set.
                    Style = 0;

                    if (_font.Bold)
                        Style |= Borland.Vcl.TFontStyles.fsBold;

                    if (_font.Italic)
                        Style |= Borland.Vcl.TFontStyles.fsItalic;

                    if (_font.Strikeout)
                        Style |= Borland.Vcl.TFontStyles.fsStrikeOut;
                    
                    if (_font.Underline)
                        Style |= Borland.Vcl.TFontStyles.fsUnderline;

                    // A System.Drawing.Font has no rotation here, so orientation is reset to 0.
                    // Pitch was likewise forced to default above.
                    Orientation = 0;
                }
        }

        /// <summary>
        /// Font name.
        /// </summary>
        [TFontName()]
        [System.ComponentModel.Browsable(false)]
        public System.String Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: TFontName()]
            get
            {
                return FontName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: TFontName()]
            set
            {
                setName(value);
            }
        }

        /// <summary>
        /// Gdi charset.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Byte GdiCharset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GdiCharsetValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                setGdiCharset(value);
            }
        }

        /// <summary>
        /// Font color.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Drawing.Color Color
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FontColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                setColor(value);
            }
        }

        /// <summary>
        /// Font height.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Int32 Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PixelHeight;
            }
        }

        /// <summary>
        /// Font oriantation.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Int32 Orientation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return OrientationAngle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                setOrientation(value);
            }
        }

        /// <summary>
        /// Font style.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TFontStyles Style
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StyleFlags;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                setStyle(value);
            }
        }

        /// <summary>
        /// Font pitch.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TFontPitch Pitch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PitchKind;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                setPitch(value);
            }
        }

        /// <summary>
        /// Font size.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Int32 Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return getSize();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                setSize(value);
            }
        }

        /// <summary>
        /// Pixels par inch.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Int32 PixelsPerInch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DotsPerInch;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                setPixelsPerInch(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            // Free, ClassType, FieldAddress and Dispatch forward to TObjectHelper with this
            // instance, giving the class Delphi TObject-style members.
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// The static class methods take the nested factory as Self, standing in for a Delphi class
        /// reference, and forward to TObjectHelper.
        /// </summary>
        [TMethodAttribute(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.String ClassName(DRAROVEL_Font.FontFactory Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Boolean ClassNameIs(DRAROVEL_Font.FontFactory Self, [In] System.String Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(DRAROVEL_Font.FontFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Type ClassInfo(DRAROVEL_Font.FontFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Boolean InheritsFrom(DRAROVEL_Font.FontFactory Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_Font.FontFactory Self, [In] System.String AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.String MethodName(DRAROVEL_Font.FontFactory Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Object FieldAddress([In] System.String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Class reference for DRAROVEL_Font. The static constructor creates Instance once.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class FontFactory : ComponentClassType
        {
            public FontFactory()
            {
                // Binds the class reference to DRAROVEL_Font, so TObjectHelper class queries made
                // through this factory describe the font type.
                FInstanceTypeHandle = typeof(DRAROVEL_Font).TypeHandle;
            }
            public virtual System.Object CreateInstance()
            {
                return new DRAROVEL_Font();
            }
            /// <summary>
            /// Matches the DPI constructor, so callers that hold only the class reference can
            /// create fonts for a given resolution.
            /// </summary>
            public virtual System.Object CreateInstance([In] System.Int32 _pixelsPerInch)
            {
                return new DRAROVEL_Font(_pixelsPerInch);
            }
            /// <summary>
            /// Runs once per application domain, before the first use of the factory type, so
            /// Instance is shared by every caller.
            /// </summary>
            static FontFactory()
            {
                Instance = new DRAROVEL_Font.FontFactory();
            }
            public static DRAROVEL_Font.FontFactory Instance;
        }
    }

    /// <summary>
    /// Implements GIS_Metafile class on .NET
    /// </summary>
    [TUnitNameAttribute("LorlaRel.NDK.GisDefs")]
    public class DRAROVEL_Metafile : System.IDisposable
    {
        /// <summary>
        /// Owned image. It is replaced by Init, Assign and the Load methods, and released in
        /// Dispose.
        /// </summary>
        internal System.Drawing.Imaging.Metafile MetafileObject;
        /// <summary>
        /// Absolute path of the last file loaded. Assign copies it, and LoadFromStream clears it to
        /// an empty string.
        /// </summary>
        internal System.String SourcePath;

        /// <summary>
        /// Recording surface created by CreateCanvas over MetafileObject; it stays null until
        /// CreateCanvas runs. Most operations release it first through PostCanvas.
        /// </summary>
        protected internal System.Drawing.Graphics FCanvas;
        /// <summary>
        /// Frame size, in pixels, used by Init. These values only change the image when Init is
        /// next called.
        /// </summary>
        protected internal System.Int32 FWidth;
        protected internal System.Int32 FHeight;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal System.Drawing.Imaging.Metafile getMetafile()
        {
            return MetafileObject;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal System.Drawing.Graphics getCanvas()
        {
            return FCanvas;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setWidth([In] System.Int32 _value)
        {
            FWidth = _value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setHeight([In] System.Int32 _value)
        {
            FHeight = _value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Metafile()
        {
        }

        protected internal bool Disposed_;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (!Disposed_) {
                // The canvas is released before the metafile it draws into. Each field is passed
                // by ref to FreeObject and then cast back, so the field takes whatever FreeObject
                // leaves behind.
                System.Object f = (FCanvas);
                LorlaRel.NDK.Units.GisDefs.FreeObject( ref f);
                FCanvas = f as System.Drawing.Graphics;

                System.Object metafile = (MetafileObject);
                LorlaRel.NDK.Units.GisDefs.FreeObject( ref metafile);
                MetafileObject = metafile as System.Drawing.Imaging.Metafile;
            Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init(System.Drawing.Graphics _graphics)
        {
            // Reuses the stored FWidth and FHeight, so Width and Height must be set before calling
            // this overload.
            Init(_graphics, FWidth, FHeight);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init(System.Drawing.Graphics _graphics, [In] System.Int32 _width, [In] System.Int32 _height)
        {
            // Any open recording surface is released before its metafile is freed and replaced.
            PostCanvas();
            if (MetafileObject != null)
            {
                System.Object f = (MetafileObject);
                LorlaRel.NDK.Units.GisDefs.FreeObject( ref f);
                MetafileObject = f as System.Drawing.Imaging.Metafile;
            }
            FWidth = _width;
            FHeight = _height;

            // Records against the device context of the given Graphics, with a frame rectangle
            // built from the stored size in pixel units. EmfPlusOnly writes only EMF+ records.
            MetafileObject = new System.Drawing.Imaging.Metafile(
                    _graphics.GetHdc(),
                    LorlaRel.NDK.Units.GisDefs.ConvertRect( 0, 0, FWidth, FHeight),
                    System.Drawing.Imaging.MetafileFrameUnit.Pixel,
                    System.Drawing.Imaging.EmfType.EmfPlusOnly);

            // GetHdc and ReleaseHdc must be paired. The given Graphics cannot draw while its HDC
            // is held, so it is released as soon as the metafile exists.
            _graphics.ReleaseHdc();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Assign([In] DRAROVEL_Metafile _source)
        {
            {
                    // Both recording surfaces are released first, so whatever has been drawn on
                    // the source is included in the clone. The source must hold a metafile,
                    // because Clone is called on it directly.
                    _source.PostCanvas();
                    PostCanvas();

                    SourcePath = _source.SourcePath;

                    if (MetafileObject != null)
                    {
                        System.Object f = (MetafileObject);
                        LorlaRel.NDK.Units.GisDefs.FreeObject( ref f);
                        MetafileObject = f as System.Drawing.Imaging.Metafile;
                    }

                    // A deep copy, so disposing either object afterward does not affect the
                    // other's image.
                    MetafileObject = _source.Metafile.Clone() as System.Drawing.Imaging.Metafile;

                    // Width and Height come from the source's stored fields, not from the cloned
                    // image's bounds.
                    FWidth = _source.Width;
                    FHeight = _source.Height;
                }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadFromFile([In] System.String _path)
        {
            // The path is resolved against an empty base before use, and that resolved form is
            // what the Path property later reports.
            System.String _path1 = LorlaRel.NDK.Units.GisDefs.GetPathAbsolute("", _path);
            PostCanvas();
            System.Object f = (MetafileObject);
            LorlaRel.NDK.Units.GisDefs.FreeObject( ref f);
            // The "as" cast yields null for any image that is not a metafile, such as a raster
            // file. MetafileObject is then null, while SourcePath is still set. Width and Height
            // are not updated from the loaded image.
            MetafileObject = System.Drawing.Image.FromFile(_path1) as System.Drawing.Imaging.Metafile;
            SourcePath = _path1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadFromStream([In] Borland.Vcl.TStream _stream)
        {
            PostCanvas();
            System.Object f = (MetafileObject);
            LorlaRel.NDK.Units.GisDefs.FreeObject( ref f);
            MetafileObject = System.Drawing.Image.FromStream( (System.IO.Stream)_stream) as System.Drawing.Imaging.Metafile;
            // A stream has no file origin, so the path is cleared.
            SourcePath = "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToFile([In] System.String _filename)
        {
            if (MetafileObject != null)
            {
                PostCanvas();

                // Does nothing when no metafile exists. The canvas is released first so that
                // recorded drawing is included. No image format is passed here, unlike
                // SaveToStream.
                MetafileObject.Save(_filename);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToStream([In] Borland.Vcl.TStream _stream)
        {
            if (MetafileObject != null)
            {
                PostCanvas();

                // Writes the image to the stream explicitly in EMF format.
                MetafileObject.Save((System.IO.Stream)_stream, System.Drawing.Imaging.ImageFormat.Emf);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateCanvas()
        {
            // Creates a canvas only when there is an image to draw on and no canvas is already
            // open, so repeated calls return without doing anything.
            if ((MetafileObject != null)
                && (FCanvas == null)
                )
            {
                FCanvas = Graphics.FromImage(MetafileObject);
                // Anti-aliasing is switched on for both shapes and text drawn into the recording.
                FCanvas.SmoothingMode = SmoothingMode.AntiAlias;
                FCanvas.TextRenderingHint = TextRenderingHint.AntiAlias;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PostCanvas()
        {
            // Releases the recording surface and leaves FCanvas as FreeObject returns it. The next
            // CreateCanvas then opens a new one, as long as FCanvas ends up null.
            System.Object f = (FCanvas);
            LorlaRel.NDK.Units.GisDefs.FreeObject( ref f);
            FCanvas = f as System.Drawing.Graphics;
        }

        /// <summary>
        /// Metafile itself.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Drawing.Imaging.Metafile Metafile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return getMetafile();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigns the image directly: the previous image is not freed, any open canvas is
                // not released, and Width and Height are not updated.
                MetafileObject = value;                
            }
        }

        /// <summary>
        /// Current rendering surface.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Drawing.Graphics Canvas
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return getCanvas();
            }
        }

        /// <summary>
        /// Metafile width.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Int32 Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FWidth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only stores the value; the frame size takes effect on the next Init call.
                setWidth(value);
            }
        }

        /// <summary>
        /// Metafile height.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Int32 Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FHeight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                setHeight(value);
            }
        }

        /// <summary>
        /// Metafile path.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.String Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SourcePath;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Static class helpers take the factory as Self and forward to TObjectHelper, in the same
        /// way as the font class.
        /// </summary>
        [TMethodAttribute(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.String ClassName(DRAROVEL_Metafile.MetafileFactory Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Boolean ClassNameIs(DRAROVEL_Metafile.MetafileFactory Self, [In] System.String Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(DRAROVEL_Metafile.MetafileFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Type ClassInfo(DRAROVEL_Metafile.MetafileFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Boolean InheritsFrom(DRAROVEL_Metafile.MetafileFactory Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_Metafile.MetafileFactory Self, [In] System.String AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.String MethodName(DRAROVEL_Metafile.MetafileFactory Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Object FieldAddress([In] System.String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Class reference for DRAROVEL_Metafile. The static constructor creates Instance once.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetafileFactory : ComponentClassType
        {
            public MetafileFactory()
            {
                // Binds this class reference to DRAROVEL_Metafile. Unlike the font factory, it
                // offers only the parameterless CreateInstance.
                FInstanceTypeHandle = typeof(DRAROVEL_Metafile).TypeHandle;
            }
            public virtual System.Object CreateInstance()
            {
                return new DRAROVEL_Metafile();
            }
            static MetafileFactory()
            {
                // Creates the single shared Instance the first time the factory type is used.
                Instance = new DRAROVEL_Metafile.MetafileFactory();
            }
            public static DRAROVEL_Metafile.MetafileFactory Instance;
        }
    }
}
