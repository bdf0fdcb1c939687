/*
 * A picture-display control that owns one picture object and keeps its size, opacity and repaint
 * state in step with that picture's content and with the display settings. The constructor creates
 * the picture and wires its change and progress notifications to OnPictureChanged and Progress.
 * Each of the four display setters (Center, Stretch, Proportional, Transparent) also funnels into
 * OnPictureChanged. DestRect computes where the graphic lands in the client area, and
 * OnPictureChanged, Paint and PaintBuffered all rely on it. The painting flag is shared state:
 * Paint sets it for its duration, and OnPictureChanged, DoPaletteChange and Progress read it to
 * choose between immediate and deferred redraws or palette messages.
 */
namespace Borland.Vcl
{
    [Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
    public class TImage : TGraphicControl
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class ImageClassFactory : TGraphicControl.GraphicControlFactory
        {
            /// <summary>
            /// Shared factory instance, assigned once by the static constructor below; no other
            /// code in this class writes it.
            /// </summary>
            public static TImage.ImageClassFactory Instance174;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ImageClassFactory()
            {
                // The type handle identifies what this factory produces, and the next line links
                // it to the base graphic-control factory's shared instance as its parent.
                FInstanceTypeHandle = typeof(Borland.Vcl.TImage).TypeHandle;
                FClassParent = Borland.Vcl.TGraphicControl.GraphicControlFactory.Instance;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ImageClassFactory()
            {
                // The singleton is created first, and then TImage's own class constructor is
                // forced to run, which in turn forces the ExtCtrls unit's class constructor.
                // Touching the factory therefore initialises that whole chain before any instance
                // is built.
                Borland.Vcl.TImage.ImageClassFactory.Instance174 = new Borland.Vcl.TImage.ImageClassFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TImage).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                // The owner is passed straight to the TImage constructor, which creates the
                // picture and applies the 105 by 105 default size.
                return new Borland.Vcl.TImage(AOwner);
            }
        }

        /// <summary>
        /// Picture owned by this control for its whole life: created in the constructor, given new
        /// content only through Assign in SetPicture, and freed in Dispose. Because the field is
        /// never replaced, its OnChange and OnProgress wiring to this instance stays in place.
        /// </summary>
        internal Borland.Vcl.TPicture pictureValue;
        /// <summary>
        /// Single user handler for OnProgress. Progress calls it after any incremental redraw, and
        /// the event's add accessor overwrites it rather than combining delegates.
        /// </summary>
        internal Borland.Vcl.TProgressEvent progressHandler;
        /// <summary>
        /// Backing value for Stretch; DestRect reads it through the property.
        /// </summary>
        internal bool stretchEnabled;
        /// <summary>
        /// Backing value for Center; when true DestRect offsets the destination rectangle to the
        /// middle of the client area.
        /// </summary>
        internal bool centered;
        /// <summary>
        /// Backing value for IncrementalDisplay; only Progress reads it.
        /// </summary>
        internal bool incremental;
        /// <summary>
        /// Backing value for Transparent. OnPictureChanged copies it onto the graphic, except for
        /// metafiles and icons, and it decides whether csOpaque may be set.
        /// </summary>
        internal bool transparentEnabled;
        /// <summary>
        /// True only while Paint runs; Paint saves and restores it, so nested calls keep the outer
        /// value. When set, OnPictureChanged skips Invalidate and may call Update, and
        /// DoPaletteChange sends its message synchronously instead of posting it.
        /// </summary>
        internal bool painting;
        /// <summary>
        /// Backing value for Proportional; DestRect reads it through the property.
        /// </summary>
        internal bool proportionalEnabled;
        /// <summary>
        /// Returns a canvas for drawing onto the picture. When the picture is empty it first
        /// creates a blank bitmap of the control's current Width and Height. If the picture holds
        /// any other graphic type, such as an icon or metafile, it throws EInvalidOperation, so
        /// reading the Canvas property can throw. Example: a fresh 105 by 105 image gets a 105 by
        /// 105 bitmap on the first read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TCanvas EnsureBitmapCanvas()
        {
            // Only an empty picture gets a new bitmap; an existing graphic is never replaced here,
            // even if it is not a bitmap.
            if (this.Picture.Graphic == null)
            {
                Borland.Vcl.TBitmap bitmap = new Borland.Vcl.TBitmap();
                try
                {
                    // The bitmap is sized before it is assigned, so the picture starts out at the
                    // control's dimensions.
                    bitmap.Width = this.Width;
                    bitmap.Height = this.Height;
                    this.Picture.Graphic = bitmap;
                }
                finally
                {
                    // Freed in finally whether or not the assignment succeeded. The canvas
                    // returned below is read back from Picture.Graphic, not from this local.
                    bitmap.Free();
                }
            }
            // Reached with either the bitmap created above or whatever graphic was already
            // present; only a bitmap provides the drawing canvas.
            if (!(this.Picture.Graphic is Borland.Vcl.TBitmap))
            {
                // The message text comes from the Consts resource strings; nothing above converts
                // a non-bitmap graphic, so the caller gets an exception instead of a canvas.
                throw new Borland.Vcl.EInvalidOperation(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(625186)));
            }
            // The cast cannot fail here because the type check above has already thrown for
            // anything that is not a bitmap.
            return ((Borland.Vcl.TBitmap)this.Picture.Graphic).Canvas;
        }

        /// <summary>
        /// Central reaction to any picture or display-setting change. It resizes for AutoSize,
        /// pushes the Transparent setting onto the graphic, recomputes whether the control is fully
        /// opaque, handles pending palette changes, and finally asks for a repaint. It is the
        /// picture's OnChange handler and is also called directly by the four display setters with
        /// this as sender.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void OnPictureChanged(object sender)
        {
            // AutoSize only resizes when both picture dimensions are positive, so an empty picture
            // keeps the current bounds. Left and Top are passed unchanged, so only the size moves.
            if (this.AutoSize && this.Picture.Width > 0 && this.Picture.Height > 0)
            {
                this.SetBounds(this.Left, this.Top, this.Picture.Width, this.Picture.Height);
            }

            Borland.Vcl.TGraphic graphic = this.Picture.Graphic;
            if (graphic != null)
            {
                // Metafiles and icons keep their own transparency; every other graphic type takes
                // the control's Transparent value.
                if (!(graphic is Borland.Vcl.TMetafile) && !(graphic is Borland.Vcl.TIcon))
                {
                    graphic.Transparent = this.transparentEnabled;
                }

                // csOpaque is set only when the graphic is not transparent and the destination
                // rectangle covers the whole control. Example: a 100 by 100 control with an
                // unstretched 50 by 50 picture gives a destination of (0,0,50,50), which leaves an
                // uncovered area, so the flag is cleared and the parent shows through.
                Borland.Vcl.TRect target = this.DestRect();
                if (!graphic.Transparent && target.Left <= 0 && target.Top <= 0 && target.Right >= this.Width && target.Bottom >= this.Height)
                {
                    this.ControlStyle |= Borland.Vcl.TControlStyle.csOpaque;
                }
                else
                {
                    this.ControlStyle &= ~Borland.Vcl.TControlStyle.csOpaque;
                }

                // DoPaletteChange always runs first, because && evaluates left to right, and
                // clears the graphic's modified flag when it dispatches a message. Update forces
                // an immediate repaint only during Paint and only when a message was actually
                // dispatched.
                if (this.DoPaletteChange() && this.painting)
                {
                    this.Update();
                }
            }
            else
            {
                // With no graphic nothing is drawn, so the control must not claim to be opaque.
                this.ControlStyle &= ~Borland.Vcl.TControlStyle.csOpaque;
            }

            // Outside Paint the control is invalidated so the change appears on the next paint;
            // during Paint this is skipped because that paint is already drawing the current
            // state.
            if (!this.painting)
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// Ignores an unchanged value. A real change reruns OnPictureChanged because centring moves
        /// the destination rectangle and can change whether the control covers its area.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetCenter(bool value)
        {
            if (this.centered != value)
            {
                this.centered = value;
                this.OnPictureChanged(this);
            }
        }

        /// <summary>
        /// Copies the given picture's content into the owned picture through Assign rather than
        /// replacing the field. The OnChange and OnProgress wiring set up in the constructor
        /// therefore survives, and the object passed in stays separate from the one this control
        /// holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetPicture(Borland.Vcl.TPicture value)
        {
            this.pictureValue.Assign(value);
        }

        /// <summary>
        /// Same pattern as SetCenter: only a real change of Stretch reruns OnPictureChanged, since
        /// stretching changes DestRect and therefore opacity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetStretch(bool value)
        {
            if (value != this.stretchEnabled)
            {
                this.stretchEnabled = value;
                this.OnPictureChanged(this);
            }
        }

        /// <summary>
        /// Only a real change reruns OnPictureChanged, which pushes the new value onto the graphic
        /// and recomputes csOpaque.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetTransparent(bool value)
        {
            if (value != this.transparentEnabled)
            {
                this.transparentEnabled = value;
                this.OnPictureChanged(this);
            }
        }

        /// <summary>
        /// Only a real change reruns OnPictureChanged; the proportional fit alters DestRect just
        /// like Stretch does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetProportional(bool value)
        {
            if (this.proportionalEnabled != value)
            {
                this.proportionalEnabled = value;
                this.OnPictureChanged(this);
            }
        }

        /// <summary>
        /// Reports the size auto-sizing should use, and always returns true. The Align value picks
        /// which dimensions are taken from the picture: alNone takes both, alLeft and alRight only
        /// the width, alTop and alBottom only the height, and any other alignment neither. Example:
        /// a 64 by 32 picture with alTop sets NewHeight to 32 and leaves NewWidth as proposed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool CanAutoSize(ref int NewWidth, ref int NewHeight)
        {
            bool result = true;
            // && binds tighter than ||, so the block runs at run time regardless of the picture,
            // or at design time only when the picture has both sides positive. At design time with
            // an empty picture, the proposed size is left untouched.
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0 || this.Picture.Width > 0 && this.Picture.Height > 0)
            {
                switch (this.Align)
                {
                    case Borland.Vcl.TAlign.alNone:
                    case Borland.Vcl.TAlign.alLeft:
                    case Borland.Vcl.TAlign.alRight:
                        {
                            NewWidth = this.Picture.Width;
                        }

                        break;
                    default:
                        break;
                }

                switch (this.Align)
                {
                    case Borland.Vcl.TAlign.alNone:
                    case Borland.Vcl.TAlign.alTop:
                    case Borland.Vcl.TAlign.alBottom:
                        {
                            NewHeight = this.Picture.Height;
                        }

                        break;
                    default:
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Computes the rectangle, in client coordinates, that the graphic is drawn into. Scaling
        /// happens when Stretch is on, or when Proportional is on and the picture exceeds the
        /// client area in either direction. Proportional alone therefore shrinks large pictures but
        /// never enlarges small ones, while Stretch plus Proportional does both. Center is applied
        /// last and works on whichever size results.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.TRect DestRect()
        {
            // Working copies: the picture size is overwritten below when scaling applies, and the
            // client size is used both for fitting and for centring.
            int pictureWidth = this.Picture.Width;
            int pictureHeight = this.Picture.Height;
            int clientWidth = this.ClientWidth;
            int clientHeight = this.ClientHeight;
            if (this.Stretch || this.Proportional && (pictureWidth > clientWidth || pictureHeight > clientHeight))
            {
                // Aspect-preserving fit: the longer side is fitted to the client first, and if the
                // other side still overflows, that side is fitted instead and the first recomputed
                // from the ratio. A zero picture width or height skips this and falls through to a
                // plain fill of the client area.
                if (this.Proportional && pictureWidth > 0 && pictureHeight > 0)
                {
                    double ratio = pictureWidth / (double)pictureHeight;
                    // Example: a 400 by 200 picture in a 100 by 100 client gives ratio 2.0, width
                    // 100 and height trunc(100 / 2.0) = 50, which fits, so the result is 100 by
                    // 50.
                    if (pictureWidth > pictureHeight)
                    {
                        pictureWidth = clientWidth;
                        pictureHeight = (int)Borland.Delphi.Units.System.TruncToInt64(clientWidth / ratio);
                        // Example: a 400 by 200 picture in a 300 by 100 client first becomes 300
                        // by 150; the height overflows, so the height becomes 100 and the width
                        // trunc(100 * 2.0) = 200.
                        if (pictureHeight > clientHeight)
                        {
                            pictureHeight = clientHeight;
                            pictureWidth = (int)Borland.Delphi.Units.System.TruncToInt64(clientHeight * ratio);
                        }
                    }
                    else
                    {
                        // Taller or square pictures fit by height first. Example: a 100 by 200
                        // picture in a 300 by 150 client gives ratio 0.5, height 150 and width
                        // trunc(150 * 0.5) = 75, which fits.
                        pictureHeight = clientHeight;
                        pictureWidth = (int)Borland.Delphi.Units.System.TruncToInt64(clientHeight * ratio);
                        // The mirror case: when the height-fitted width is too wide, the width is
                        // clamped to the client and the height recomputed from the ratio.
                        if (pictureWidth > clientWidth)
                        {
                            pictureWidth = clientWidth;
                            pictureHeight = (int)Borland.Delphi.Units.System.TruncToInt64(clientWidth / ratio);
                        }
                    }
                }
                else
                {
                    // Stretch without a usable proportional fit fills the whole client area, so
                    // the aspect ratio is not kept.
                    pictureWidth = clientWidth;
                    pictureHeight = clientHeight;
                }
            }

            // Without scaling, the rectangle keeps the picture's own size anchored at the top-left
            // corner, and a picture larger than the client extends past it.
            Borland.Vcl.TRect result;
            result.Left = 0;
            result.Top = 0;
            result.Right = pictureWidth;
            result.Bottom = pictureHeight;
            // Centring shifts the rectangle by half the leftover space in each direction.
            if (this.Center)
            {
                // Integer division truncates toward zero, and the offset is negative when the
                // picture is larger than the client. Example: an unscaled 300-wide picture in a
                // 100-wide client is offset by (100 - 300) / 2 = -100, giving Left -100 and Right
                // 200, so the middle third shows.
                Borland.Vcl.Units.Types.OffsetRect(ref result, (clientWidth - pictureWidth) / 2, (clientHeight - pictureHeight) / 2);
            }

            return result;
        }

        /// <summary>
        /// Tells the parent form that this image's palette changed, and returns true only when a
        /// message was actually sent or posted. It acts only while the control is visible, not
        /// loading, and its graphic has PaletteModified set. If the parent form is missing,
        /// inactive or has no window handle, the flag stays set so a later call can try again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool DoPaletteChange()
        {
            bool result = false;
            Borland.Vcl.TGraphic graphic = this.Picture.Graphic;
            if (this.Visible && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) == 0 && graphic != null && graphic.PaletteModified)
            {
                // A graphic without a palette handle has nothing to announce, so the flag is
                // simply cleared and the result stays false.
                if (graphic.Palette == System.IntPtr.Zero)
                {
                    graphic.PaletteModified = false;
                }
                else
                {
                    // The form is looked up on every call rather than cached.
                    Borland.Vcl.TCustomForm parentForm = Borland.Vcl.Units.Forms.GetParentForm(this, true);
                    if (parentForm != null && parentForm.Active && parentForm.HandleAllocated())
                    {
                        // During Paint, Perform delivers message 783 to the form before returning;
                        // outside Paint the same message is posted to the form's handle and
                        // handled later from the message queue.
                        if (this.painting)
                        {
                            parentForm.Perform(783u, System.IntPtr.Zero, System.IntPtr.Zero);
                        }
                        else
                        {
                            Interop.NativeMethods.PostMessage(parentForm.Handle, 783u, System.IntPtr.Zero, System.IntPtr.Zero);
                        }

                        // The flag is cleared only after the message has been dispatched, which
                        // keeps a change that could not be announced pending.
                        result = true;
                        graphic.PaletteModified = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Override that reports the current graphic's palette handle, or a zero handle when the
        /// picture holds no graphic.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.THandle]
        protected internal override System.IntPtr GetPalette()
        {
            System.IntPtr result = System.IntPtr.Zero;
            if (this.pictureValue.Graphic != null)
            {
                // Reads the backing field directly; Picture returns the same object.
                result = this.pictureValue.Graphic.Palette;
            }

            return result;
        }

        /// <summary>
        /// Draws the picture into DestRect, choosing between a buffered path for areas under the
        /// form's glass frame and a plain StretchDraw. At design time a dashed outline of the whole
        /// control is drawn first, with a clear brush so only the border appears, and the picture
        /// is then drawn over it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void Paint()
        {
            // The outline uses the full Width and Height, not DestRect, so it marks the control's
            // bounds even when the picture is empty or smaller.
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0)
            {
                Borland.Vcl.TCanvas designCanvas = base.Canvas;
                designCanvas.Pen.Style = Borland.Vcl.TPenStyle.psDash;
                designCanvas.Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
                designCanvas.Rectangle(0, 0, this.Width, this.Height);
            }

            // painting is saved and restored in finally instead of being reset to false, so a
            // Paint reached from Progress during an outer Paint leaves the outer value intact, and
            // an exception cannot leave the flag stuck at true.
            bool wasPainting = this.painting;
            this.painting = true;
            try
            {
                // Buffered painting needs desktop composition to be enabled and the control not to
                // be in design mode; the form checks below narrow it further.
                bool useBufferedPaint = Compositing.Dwm.DwmApi.IsAeroEnabled() && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0;
                if (useBufferedPaint)
                {
                    Borland.Vcl.TCustomForm parentForm = Borland.Vcl.Units.Forms.GetParentForm(this, true);
                    // The parent form must exist, have its glass frame extended, and have that
                    // frame overlap this control; failing any check gives the plain path.
                    useBufferedPaint = parentForm != null && parentForm.GlassFrame.FrameExtended() && parentForm.GlassFrame.IntersectsControl(this);
                }

                if (useBufferedPaint)
                {
                    // PaintBuffered draws through a paint buffer and sets the alpha over the
                    // destination rectangle to 255.
                    PaintBuffered(this, base.Canvas);
                }
                else
                {
                    // StretchDraw scales the graphic into the rectangle; when DestRect applied no
                    // scaling, the rectangle already has the picture's own size.
                    base.Canvas.StretchDraw(this.DestRect(), this.Picture.Graphic);
                }
            }
            finally
            {
                this.painting = wasPainting;
            }
        }

        /// <summary>
        /// Handler for the picture's OnProgress. When IncrementalDisplay is on and the source asks
        /// for a redraw, it repaints at once: through Update if a palette message was dispatched,
        /// otherwise by calling Paint directly so partial content appears as progress is reported.
        /// Every notification is then forwarded unchanged to the user's OnProgress handler, whether
        /// or not a redraw happened.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void Progress(object Sender, Borland.Vcl.TProgressStage Stage, byte PercentDone, bool RedrawNow, [System.Runtime.InteropServices.In] Borland.Vcl.TRect R, [System.Runtime.InteropServices.In] string Msg)
        {
            // & on two bools evaluates both sides but gives the same result as && here, since both
            // operands are plain values.
            if (this.incremental & RedrawNow)
            {
                // DoPaletteChange runs first; a direct Paint call happens only when no palette
                // message was dispatched.
                if (this.DoPaletteChange())
                {
                    this.Update();
                }
                else
                {
                    this.Paint();
                }
            }

            // The handler is copied to a local, so the call uses exactly the delegate that passed
            // the null check.
            Borland.Vcl.TProgressEvent handler = this.progressHandler;
            if (handler != null)
            {
                handler(Sender, Stage, PercentDone, RedrawNow, R, Msg);
            }
        }

        /// <summary>
        /// Sets up the control: adds the replicatable and pannable style flags, creates the owned
        /// picture, wires its change and progress notifications to this instance, and applies the
        /// 105 by 105 default size. The picture exists before Height and Width are assigned, so any
        /// code those setters reach that reads Picture finds a valid object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TImage(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            // The flags are OR-ed in, so styles set by the base constructor are kept.
            this.ControlStyle |= Borland.Vcl.TControlStyle.csReplicatable | Borland.Vcl.TControlStyle.csPannable;
            this.pictureValue = new Borland.Vcl.TPicture();
            // From here on, every change to the picture's content runs OnPictureChanged on this
            // control.
            this.pictureValue.set_OnChange(new Borland.Vcl.TNotifyEvent(this.OnPictureChanged));
            this.pictureValue.set_OnProgress(new Borland.Vcl.TProgressEvent(this.Progress));
            this.Height = 105;
            this.Width = 105;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // Disposed_ makes repeated calls harmless. The owned picture is freed before the base
            // class is disposed, and the flag is set only after both steps.
            if (!this.Disposed_)
            {
                this.pictureValue.Free();
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Not a cached canvas: each read goes through EnsureBitmapCanvas, so the first read on an
        /// empty picture creates a bitmap, and any read while the picture holds a non-bitmap
        /// graphic throws.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TCanvas Canvas
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.EnsureBitmapCanvas();
            }
        }

        /// <summary>
        /// Republishes the base Align. Its value also decides which dimensions CanAutoSize copies
        /// from the picture.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public Borland.Vcl.TAlign Align
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Align;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Align = value;
            }
        }

        /// <summary>
        /// Republished from the base class without extra behaviour.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)3)]
        public Borland.Vcl.TAnchors Anchors
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Anchors;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Anchors = value;
            }
        }

        /// <summary>
        /// Forwards the base class's answer unchanged; the same holds for the other stored_ methods
        /// below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        /// <summary>
        /// When true, OnPictureChanged resizes the control to the picture whenever both picture
        /// dimensions are positive, and CanAutoSize supplies the picture's size.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public bool AutoSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.AutoSize;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.AutoSize = value;
            }
        }

        /// <summary>
        /// Backed by centered. The setter goes through SetCenter, so only a real change recomputes
        /// opacity and repaints.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public bool Center
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.centered;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Routed through SetCenter instead of writing the field, so OnPictureChanged runs
                // on change.
                this.SetCenter(value);
            }
        }

        /// <summary>
        /// Republished from the base class; the setter passes the value straight through.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TSizeConstraints Constraints
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Constraints;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                base.Constraints = value;
            }
        }

        /// <summary>
        /// DragCursor, DragKind, DragMode, Enabled, ParentShowHint, PopupMenu, ShowHint and Visible
        /// below only forward to the base members; the DefaultValue attributes carry their declared
        /// defaults.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)-12)]
        public Borland.Vcl.TCursor DragCursor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.DragCursor;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.DragCursor = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public Borland.Vcl.TDragKind DragKind
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.DragKind;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.DragKind = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public Borland.Vcl.TDragMode DragMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.DragMode;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.DragMode = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)-1)]
        public bool Enabled
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Enabled;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Enabled = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        /// <summary>
        /// Plain flag whose assignment has no side effects; it takes effect the next time Progress
        /// is called with RedrawNow set.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public bool IncrementalDisplay
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.incremental;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // No repaint is triggered here; the flag only changes how later progress
                // notifications behave.
                this.incremental = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)-1)]
        public bool ParentShowHint
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.ParentShowHint;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.ParentShowHint = value;
            }
        }

        /// <summary>
        /// The getter hands out the owned picture object itself, while the setter copies content
        /// into it through SetPicture instead of replacing it.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TPicture Picture
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.pictureValue;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Copies rather than replaces, keeping the event wiring on the owned picture.
                this.SetPicture(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TPopupMenu PopupMenu
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.PopupMenu;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.PopupMenu = value;
            }
        }

        /// <summary>
        /// Shrinks pictures larger than the client area to fit while keeping their aspect ratio;
        /// combined with Stretch it also enlarges small ones, as traced in DestRect.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public bool Proportional
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.proportionalEnabled;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.SetProportional(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        public bool ShowHint
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.ShowHint;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.ShowHint = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        /// <summary>
        /// Scales the picture into the client area; on its own it fills the area exactly and does
        /// not keep the aspect ratio.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public bool Stretch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.stretchEnabled;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.SetStretch(value);
            }
        }

        /// <summary>
        /// Stored on the control and copied onto the graphic by OnPictureChanged; metafiles and
        /// icons ignore it, and it also decides whether csOpaque can be set.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public bool Transparent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.transparentEnabled;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.SetTransparent(value);
            }
        }

        /// <summary>
        /// DoPaletteChange acts only while this is true, so a hidden image never sends palette
        /// messages.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)-1)]
        public bool Visible
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Visible;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Visible = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_Visible()
        {
            return base.stored_Visible();
        }

        /// <summary>
        /// The event accessor methods below forward to the base class. Each is marked Synchronized,
        /// so every call holds the lock on this instance for its duration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TNotifyEvent get_OnClick()
        {
            return base.get_OnClick();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnClick(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnClick(Value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_OnClick()
        {
            return base.stored_OnClick();
        }

        /// <summary>
        /// add and remove go to the base event of the same name.
        /// </summary>
        public event Borland.Vcl.TNotifyEvent OnClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnClick += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnClick -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TContextPopupEvent get_OnContextPopup()
        {
            return base.get_OnContextPopup();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnContextPopup(Borland.Vcl.TContextPopupEvent Value)
        {
            base.set_OnContextPopup(Value);
        }

        public event Borland.Vcl.TContextPopupEvent OnContextPopup
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnContextPopup += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnContextPopup -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TNotifyEvent get_OnDblClick()
        {
            return base.get_OnDblClick();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnDblClick(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnDblClick(Value);
        }

        public event Borland.Vcl.TNotifyEvent OnDblClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnDblClick += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnDblClick -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TDragDropEvent get_OnDragDrop()
        {
            return base.get_OnDragDrop();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnDragDrop(Borland.Vcl.TDragDropEvent Value)
        {
            base.set_OnDragDrop(Value);
        }

        public event Borland.Vcl.TDragDropEvent OnDragDrop
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnDragDrop += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnDragDrop -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TDragOverEvent get_OnDragOver()
        {
            return base.get_OnDragOver();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnDragOver(Borland.Vcl.TDragOverEvent Value)
        {
            base.set_OnDragOver(Value);
        }

        public event Borland.Vcl.TDragOverEvent OnDragOver
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnDragOver += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnDragOver -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TEndDragEvent get_OnEndDock()
        {
            return base.get_OnEndDock();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnEndDock(Borland.Vcl.TEndDragEvent Value)
        {
            base.set_OnEndDock(Value);
        }

        public event Borland.Vcl.TEndDragEvent OnEndDock
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnEndDock += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnEndDock -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TEndDragEvent get_OnEndDrag()
        {
            return base.get_OnEndDrag();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnEndDrag(Borland.Vcl.TEndDragEvent Value)
        {
            base.set_OnEndDrag(Value);
        }

        public event Borland.Vcl.TEndDragEvent OnEndDrag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnEndDrag += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnEndDrag -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TMouseActivateEvent get_OnMouseActivate()
        {
            return base.get_OnMouseActivate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnMouseActivate(Borland.Vcl.TMouseActivateEvent Value)
        {
            base.set_OnMouseActivate(Value);
        }

        public event Borland.Vcl.TMouseActivateEvent OnMouseActivate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnMouseActivate += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnMouseActivate -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TMouseEvent get_OnMouseDown()
        {
            return base.get_OnMouseDown();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnMouseDown(Borland.Vcl.TMouseEvent Value)
        {
            base.set_OnMouseDown(Value);
        }

        public event Borland.Vcl.TMouseEvent OnMouseDown
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnMouseDown += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnMouseDown -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TNotifyEvent get_OnMouseEnter()
        {
            return base.get_OnMouseEnter();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnMouseEnter(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnMouseEnter(Value);
        }

        public event Borland.Vcl.TNotifyEvent OnMouseEnter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnMouseEnter += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnMouseEnter -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TNotifyEvent get_OnMouseLeave()
        {
            return base.get_OnMouseLeave();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnMouseLeave(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnMouseLeave(Value);
        }

        public event Borland.Vcl.TNotifyEvent OnMouseLeave
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnMouseLeave += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnMouseLeave -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TMouseMoveEvent get_OnMouseMove()
        {
            return base.get_OnMouseMove();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnMouseMove(Borland.Vcl.TMouseMoveEvent Value)
        {
            base.set_OnMouseMove(Value);
        }

        public event Borland.Vcl.TMouseMoveEvent OnMouseMove
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnMouseMove += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnMouseMove -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TMouseEvent get_OnMouseUp()
        {
            return base.get_OnMouseUp();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnMouseUp(Borland.Vcl.TMouseEvent Value)
        {
            base.set_OnMouseUp(Value);
        }

        public event Borland.Vcl.TMouseEvent OnMouseUp
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnMouseUp += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnMouseUp -= value;
            }
        }

        /// <summary>
        /// Unlike the other accessors, this one reads the class's own progressHandler field,
        /// because Progress, not the base class, raises this event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TProgressEvent get_OnProgress()
        {
            return this.progressHandler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnProgress(Borland.Vcl.TProgressEvent Value)
        {
            // Replaces any previous handler; a null value clears it.
            this.progressHandler = Value;
        }

        /// <summary>
        /// Single-handler event: add replaces the current handler instead of combining, so Progress
        /// calls only the latest subscriber.
        /// </summary>
        public event Borland.Vcl.TProgressEvent OnProgress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                // Goes through set_OnProgress, so it overwrites whatever handler was stored
                // before.
                this.set_OnProgress(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                // Remove clears the handler only when value equals the stored delegate. Example:
                // after adding A and then B, removing A does nothing and B stays in place.
                if (this.progressHandler == value)
                {
                    this.set_OnProgress(null);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TStartDockEvent get_OnStartDock()
        {
            return base.get_OnStartDock();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnStartDock(Borland.Vcl.TStartDockEvent Value)
        {
            base.set_OnStartDock(Value);
        }

        public event Borland.Vcl.TStartDockEvent OnStartDock
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnStartDock += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnStartDock -= value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TStartDragEvent get_OnStartDrag()
        {
            return base.get_OnStartDrag();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set_OnStartDrag(Borland.Vcl.TStartDragEvent Value)
        {
            base.set_OnStartDrag(Value);
        }

        public event Borland.Vcl.TStartDragEvent OnStartDrag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                base.OnStartDrag += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                base.OnStartDrag -= value;
            }
        }

        /// <summary>
        /// Forces the ExtCtrls unit's class constructor to run before TImage's static state is
        /// used; the factory's static constructor triggers this one in turn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TImage()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        }

        /// <summary>
        /// Draws the image through a buffered-paint session so the drawn area can be given an
        /// explicit alpha. It opens the buffer over DestRect on the canvas's device context, points
        /// the canvas at the buffer's context, draws, sets alpha 255 over the target rectangle, and
        /// ends the session in finally, so the buffer is closed even when drawing throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void PaintBuffered([System.Runtime.InteropServices.In] Borland.Vcl.TImage image, Borland.Vcl.TCanvas canvas)
        {
            System.IntPtr bufferDC = System.IntPtr.Zero;
            Borland.Vcl.TRect target = image.DestRect();
            // bufferDC receives the buffer's device context through its ref parameter, and target
            // is passed by ref; the same target variable is later given to the alpha call.
            System.IntPtr paintBuffer = Gdi.MarginsLoader.BeginBufferedPaintChecked(canvas.Handle, ref target, 2u, System.IntPtr.Zero, ref bufferDC);
            try
            {
                // From here on, drawing on this canvas goes to the buffer instead of the control's
                // own context.
                canvas.Handle = bufferDC;
                // DestRect is computed again here; with no state change in between it gives the
                // same rectangle as target.
                canvas.StretchDraw(image.DestRect(), image.Picture.Graphic);
                // Alpha 255 is applied across the whole target rectangle, so the drawn area
                // becomes fully opaque in the buffer.
                Gdi.MarginsLoader.BufferedPaintSetAlphaChecked(paintBuffer, target, 255);
            }
            finally
            {
                // The LongBool built from -1 is a true value, passed as the second argument when
                // the session ends.
                Gdi.MarginsLoader.EndBufferedPaintChecked(paintBuffer, (Borland.Delphi.LongBool)(-1));
            }
        }
    }
}
