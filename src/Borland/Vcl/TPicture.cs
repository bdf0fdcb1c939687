/*
 * Holds one replaceable graphic object (a bitmap, icon, metafile or any registered graphic class)
 * that this picture owns and frees when it is replaced or disposed. The installing paths
 * (SetGraphicType, SetGraphic, ReadData, LoadFromFile, LoadFromClipboardFormat) put the new
 * graphic in the field, hook its callbacks back into Changed and Progress, and then fire Changed.
 * Changed forwards to the OnChange handler and then to an optional change notifier, while Progress
 * relays to OnProgress. Streaming writes a class-name prefix before the graphic's own data, so
 * ReadData can look the class up by name in the shared graphic-format registry. Static methods add
 * or remove graphic classes in that registry and in a second one keyed by clipboard format.
 */
namespace Borland.Vcl {

[Borland.Delphi.TUnitName("Borland.Vcl.Graphics")]
public class TPicture: System.MarshalByRefObject, IStreamPersist, System.IDisposable, IPersistentComponent {
    /// <summary>
    /// The graphic owned by this picture; null means the picture is empty, which is why the size
    /// getters, SaveToFile and SaveToClipboardFormat check for null before using it.
    /// </summary>
    internal TGraphic graphic;
    /// <summary>
    /// Only one change handler is kept; the OnChange event's add accessor overwrites it rather than
    /// chaining delegates.
    /// </summary>
    internal TNotifyEvent changeHandler;
    /// <summary>
    /// Optional notifier that Changed calls after the change handler, so both hear about every
    /// change.
    /// </summary>
    internal IChangeNotifier pictureAdapter;
    internal TProgressEvent progressHandler;
    /// <summary>
    /// Set by Dispose so that a second Dispose call does not free the graphic again.
    /// </summary>
    protected internal bool Disposed_;
    /// <summary>
    /// Keeps the current graphic when it is already an instance of the requested class or of a
    /// subclass of it. Otherwise it frees it and installs a new empty instance wired to Changed and
    /// Progress. IsInstanceOfType(null) is false, so an empty picture always gets a fresh instance.
    /// Changed fires only when a replacement happens. Example: a picture holding a TIcon asked for
    /// a bitmap loses the icon and ends up with an empty TBitmap.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetGraphicType([Borland.Delphi.TAliasType(typeof(TGraphic.GraphicClassRef))] TGraphic.GraphicClassRef GraphicType) {
        if (!GraphicType.InstanceType().IsInstanceOfType(this.Graphic)) {
            this.graphic.Free();
            this.graphic = null;
            this.graphic = GraphicType.NewInstance() as TGraphic;
            this.graphic.set_OnChange(new TNotifyEvent(this.Changed));
            this.graphic.set_OnProgress(new TProgressEvent(this.Progress));
            this.Changed(this);
        }
    }
    /// <summary>
    /// Reading this is not free of side effects: any graphic that is not a bitmap is discarded and
    /// replaced by an empty bitmap before it is returned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal TBitmap GetBitmap() {
        this.SetGraphicType(TBitmap.BitmapClassInfo.Instance110);
        return this.Graphic as TBitmap;
    }
    /// <summary>
    /// Returns 0 for an empty picture instead of failing; GetGraphicWidth below follows the same
    /// rule.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int GetGraphicHeight() {
        int a = 0;
        if (this.graphic != null) {
            a = this.graphic.Height;
        }
        return a;
    }
    /// <summary>
    /// Same switching rule as GetBitmap: a graphic that is not an icon is thrown away and an empty
    /// icon is returned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal TIcon GetIcon() {
        this.SetGraphicType(TIcon.IconMetaclass.Instance);
        return this.Graphic as TIcon;
    }
    /// <summary>
    /// Same switching rule as GetBitmap, for metafiles.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal TMetafile GetMetafile() {
        this.SetGraphicType(TMetafile.MetafileMetaclass.Instance);
        return this.Graphic as TMetafile;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int GetGraphicWidth() {
        int a = 0;
        if (this.graphic != null) {
            a = this.graphic.Width;
        }
        return a;
    }
    /// <summary>
    /// Stream layout expected here: one length byte, that many bytes of graphic class name, then
    /// whatever that class's own ReadData consumes. WriteData produces exactly this layout.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void ReadData(TStream a) {
        TGraphic b;
        TGraphic.GraphicClassRef c;
        string e;
        byte[] f = default;
        byte h = default;
        // The length is read into a byte, so the class name read back can be at most 255 bytes
        // long.
        a.Read(ref h, 1);
        byte[] p = f;
        int i = h;
        byte[] l = p;
        int r = i;
        if (i < 0) {
            r = 0;
        }
        // Allocates a buffer of exactly h bytes, which the next read fills with the class-name
        // bytes.
        byte[] s = new byte[r];
        byte[] n = s;
        if (i > 0 && l != null) {
            int o;
            if ((o = l.Length) > i) {
                o = i;
            }
            if (o > 0) {
                System.Array.Copy(l, n, o);
            }
        }
        f = s;
        a.Read(ref f, h);
        e = Borland.Delphi.Units.System.StringOf(f);
        // Resolves the class by its registered name, not by file extension; it only succeeds for
        // classes present in the graphic-format registry.
        c = Borland.Vcl.Units.Graphics.GetGraphicFormats().FindGraphicClassByName(e);
        b = null;
        // When no class matches, b stays null, and the code below frees the old graphic and leaves
        // the picture empty.
        if (c != null) {
            b = c.NewInstance() as TGraphic;
            // The new graphic reads its payload before the old one is touched. If reading throws,
            // only the new object is freed and the exception is rethrown, so the picture keeps its
            // previous graphic.
            try {
                b.ReadData(a);
            } catch (System.Exception x) {
                object w = x;
                Borland.Delphi.Units.System.ExceptionObject = w;
                b.Free();
                throw;
            }
        }
        // The old graphic is released only after the new one has loaded successfully.
        this.graphic.Free();
        this.graphic = b;
        if (b != null) {
            b.set_OnChange(new TNotifyEvent(this.Changed));
            b.set_OnProgress(new TProgressEvent(this.Progress));
        }
        this.Changed(this);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetBitmap(TBitmap a) {
        this.SetGraphic(a);
    }
    /// <summary>
    /// Stores a copy, never the object passed in: it creates a new instance of the argument's exact
    /// class and Assigns the content into it, so the caller keeps ownership of the argument. For
    /// example, passing a TIcon yields a separate TIcon owned by this picture. Passing null frees
    /// the current graphic and leaves the picture empty.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetGraphic(TGraphic a) {
        TGraphic b = null;
        if (a != null) {
            b = ((a.ClassType()) as TGraphic.GraphicClassRef).NewInstance() as TGraphic;
            b.Assign(a);
            b.set_OnChange(new TNotifyEvent(this.Changed));
            b.set_OnProgress(new TProgressEvent(this.Progress));
        }
        // The copy is built before the old graphic is freed. If freeing, storing or the Changed
        // notification throws, the copy is freed and the exception is rethrown.
        try {
            this.graphic.Free();
            this.graphic = b;
            this.Changed(this);
        } catch (System.Exception e) {
            object c = e;
            Borland.Delphi.Units.System.ExceptionObject = c;
            b.Free();
            throw;
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetIcon(TIcon a) {
        this.SetGraphic(a);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetMetafile(TMetafile a) {
        this.SetGraphic(a);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void WriteData(TStream a) {
        int b;
        string c;
        if (this.Graphic != null) {
            c = TGraphic.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(this.Graphic) as TGraphic.GraphicClassRef);
        } else {
            c = "";
        }
        byte[] e = Borland.Delphi.Units.System.BytesOf(c);
        // Treats a null byte array from the string conversion as length 0, so the empty-name case
        // still writes a valid prefix.
        b = e != null ? e.Length : 0;
        // Writes the length with a count of 1, matching the single byte that ReadData reads back.
        a.Write(b, 1);
        a.Write(e, b);
        if (this.Graphic != null) {
            this.Graphic.WriteData(a);
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
        if (Borland.Delphi.TObjectHelper.ClassType(Dest).InstanceType().IsInstanceOfType(this.Graphic)) {
            (Borland.Delphi.Units.System.ObjectAsHelper(Dest, typeof(TPersistentHelper)) as IPersistentComponent).Assign(this.Graphic);
        } else {
            TPersistentHelper.AssignTo(this, Dest);
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void IPersistentComponent.AssignTo(System.MarshalByRefObject Dest) {
        this.AssignTo(Dest);
    }
    /// <summary>
    /// Always passes the picture itself as the sender, whatever object raised the change, so
    /// graphic change events reach listeners as changes of the picture.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void Changed(object Sender) {
        if (this.changeHandler != null) {
            this.changeHandler(this);
        }
        if (this.pictureAdapter != null) {
            this.pictureAdapter.Changed();
        }
    }
    /// <summary>
    /// Registers one binary streaming property, named by a resource string, that reads through
    /// ReadData and writes through WriteData. DoWrite decides whether anything is written at all.
    /// The holder struct carries the filer so DoWrite can inspect its Ancestor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, UnmanagedCode = true)]
    protected internal virtual void DefineProperties(TFiler Filer) {
        FilerWrapperModels.FilerWrapperHolder a;
        a.Filer = Filer;
        a.Filer.DefineBinaryProperty(Strings.ResourceStrings.ResolveString(37718), new TStreamProc(this.ReadData), new TStreamProc(this.WriteData), DoWrite(this, ref a));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void IPersistentComponent.DefineProperties(TFiler Filer) {
        this.DefineProperties(Filer);
    }
    /// <summary>
    /// Unlike Changed, this passes the original Sender through unchanged, so listeners see the
    /// graphic that reported progress.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void Progress(object Sender, TProgressStage Stage, byte PercentDone, bool RedrawNow, [System.Runtime.InteropServices.In()] TRect R, [System.Runtime.InteropServices.In()] string Msg) {
        if (this.progressHandler != null) {
            this.progressHandler(Sender, Stage, PercentDone, RedrawNow, R, Msg);
        }
    }
    /// <summary>
    /// Goes through the Bitmap property, so the stream is always loaded as a bitmap, and any
    /// graphic that is not a bitmap is discarded first.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void LoadFromStream(TStream Stream) {
        this.Bitmap.LoadFromStream(Stream);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void IStreamPersist.LoadFromStream(TStream Stream) {
        this.LoadFromStream(Stream);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SaveToStream(TStream Stream) {
        this.Bitmap.SaveToStream(Stream);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void IStreamPersist.SaveToStream(TStream Stream) {
        this.SaveToStream(Stream);
    }
    /// <summary>
    /// Calls the two registry getters only for their effect; their results are discarded, so both
    /// shared registries are obtained before any picture method uses them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TPicture() {
        TPersistentHelper.Create(this);
        Borland.Vcl.Units.Graphics.GetGraphicFormats();
        Borland.Vcl.Units.Graphics.GetStockObjectCache();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void Dispose() {
        if (!this.Disposed_) {
            this.graphic.Free();
            this.Disposed_ = true;
        }
    }
    /// <summary>
    /// Chooses the graphic class from the file extension and lets a new instance of it load the
    /// file. Failing to find a class raises EInvalidGraphic, with the extension as the format
    /// argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void LoadFromFile([System.Runtime.InteropServices.In()] string Filename) {
        TGraphic a;
        TGraphic.GraphicClassRef b;
        string c = System.IO.Path.GetExtension(Filename);
        // GetExtension keeps the leading dot, and this removes the first character (position 1,
        // length 1). For example, "photo.bmp" gives ".bmp", which becomes "bmp", the key passed to
        // FindGraphicClass.
        Borland.Delphi.Units.System.DeleteFromString(ref c, 1, 1);
        b = Borland.Vcl.Units.Graphics.GetGraphicFormats().FindGraphicClass(c);
        if (b == null) {
            EInvalidGraphic.EInvalidGraphicMetaclass f = EInvalidGraphic.EInvalidGraphicMetaclass.Instance;
            string h = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(37730));
            object[] e = new object[1];
            e[0] = c;
            throw EInvalidGraphic.CreateFmt(f, h, e);
        }
        a = b.NewInstance() as TGraphic;
        // Only the progress callback is hooked during loading, so progress reports reach
        // OnProgress while the file loads. If the load throws, the new instance is freed and the
        // old graphic is kept.
        try {
            a.set_OnProgress(new TProgressEvent(this.Progress));
            a.LoadFromFile(Filename);
        } catch (System.Exception l) {
            object i = l;
            Borland.Delphi.Units.System.ExceptionObject = i;
            a.Free();
            throw;
        }
        // The old graphic is freed only after the load has succeeded.
        this.graphic.Free();
        this.graphic = a;
        // The change callback is attached after the graphic is installed, so changes the graphic
        // reports while loading do not trigger Changed; the single Changed call below reports the
        // whole load.
        this.graphic.set_OnChange(new TNotifyEvent(this.Changed));
        this.Changed(this);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SaveToFile([System.Runtime.InteropServices.In()] string Filename) {
        if (this.graphic != null) {
            this.graphic.SaveToFile(Filename);
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Clipboard = System.Security.Permissions.UIPermissionClipboard.AllClipboard)]
    public void LoadFromClipboardFormat(ushort AFormat, [THandle()] nint AData, [THandle()] nint APalette) {
        TGraphic a;
        // Uses the registry field directly, not its getter; the constructor's call to
        // GetStockObjectCache is what puts it in place first.
        TGraphic.GraphicClassRef b = Borland.Vcl.Units.Graphics.StockObjectCacheInstance.FindClass(AFormat);
        if (b == null) {
            Borland.Vcl.Units.Graphics.RaiseInvalidGraphic(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(37806)));
        }
        a = b.NewInstance() as TGraphic;
        try {
            a.set_OnProgress(new TProgressEvent(this.Progress));
            a.LoadFromClipboardFormat(AFormat, AData, APalette);
        } catch (System.Exception e) {
            object c = e;
            Borland.Delphi.Units.System.ExceptionObject = c;
            a.Free();
            throw;
        }
        // As in LoadFromFile, the old graphic is swapped out only after the new one has loaded,
        // and OnChange is hooked afterwards.
        this.graphic.Free();
        this.graphic = a;
        this.graphic.set_OnChange(new TNotifyEvent(this.Changed));
        this.Changed(this);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SaveToClipboardFormat(ref ushort AFormat, [THandle()] ref nint AData, [THandle()] ref nint APalette) {
        if (this.graphic != null) {
            this.graphic.SaveToClipboardFormat(ref AFormat, ref AData, ref APalette);
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool SupportsClipboardFormat(PictureClass Self, ushort AFormat) {
        return Borland.Vcl.Units.Graphics.GetStockObjectCache().FindClass(AFormat) != null;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void Assign(System.MarshalByRefObject Source) {
        if (Source == null) {
            this.SetGraphic(null);
        } else if (Source  != null && Source is TPicture) {
            this.SetGraphic((Source as TPicture).Graphic);
        } else if (Source  != null && Source is TGraphic) {
            this.SetGraphic(Source as TGraphic);
        } else {
            TPersistentHelper.Assign(this, Source);
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static void RegisterFileFormat(PictureClass Self, [System.Runtime.InteropServices.In()] string AExtension, [System.Runtime.InteropServices.In()] string ADescription, [Borland.Delphi.TAliasType(typeof(TGraphic.GraphicClassRef))] TGraphic.GraphicClassRef AGraphicClass) {
        Borland.Vcl.Units.Graphics.GetGraphicFormats().RegisterGraphic(AExtension, ADescription, "", AGraphicClass);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static void RegisterClipboardFormat(PictureClass Self, ushort AFormat, [Borland.Delphi.TAliasType(typeof(TGraphic.GraphicClassRef))] TGraphic.GraphicClassRef AGraphicClass) {
        Borland.Vcl.Units.Graphics.GetStockObjectCache().Register(AFormat, AGraphicClass);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static void UnregisterGraphicClass(PictureClass Self, [Borland.Delphi.TAliasType(typeof(TGraphic.GraphicClassRef))] TGraphic.GraphicClassRef AClass) {
        if (Borland.Vcl.Units.Graphics.GraphicFormats != null) {
            Borland.Vcl.Units.Graphics.GraphicFormats.UnregisterGraphicClass(AClass);
        }
        if (Borland.Vcl.Units.Graphics.StockObjectCacheInstance != null) {
            Borland.Vcl.Units.Graphics.StockObjectCacheInstance.Unregister(AClass);
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static void RegisterFileFormatRes(PictureClass Self, [System.Runtime.InteropServices.In()] string AExtension, string ADescriptionResID, [Borland.Delphi.TAliasType(typeof(TGraphic.GraphicClassRef))] TGraphic.GraphicClassRef AGraphicClass) {
        Borland.Vcl.Units.Graphics.GetGraphicFormats().RegisterGraphic(AExtension, "", ADescriptionResID, AGraphicClass);
    }
    [System.ComponentModel.Browsable(false)]
    public TBitmap Bitmap {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return this.GetBitmap();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set {
            this.SetBitmap(value);
        }
    }
    [System.ComponentModel.Browsable(false)]
    public TGraphic Graphic {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return this.graphic;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set {
            this.SetGraphic(value);
        }
    }
    [System.ComponentModel.Browsable(false)]
    public IChangeNotifier PictureAdapter {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return this.pictureAdapter;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set {
            this.pictureAdapter = value;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public int Height {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return this.GetGraphicHeight();
        }
    }
    [System.ComponentModel.Browsable(false)]
    public TIcon Icon {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return this.GetIcon();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set {
            this.SetIcon(value);
        }
    }
    [System.ComponentModel.Browsable(false)]
    public TMetafile Metafile {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return this.GetMetafile();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set {
            this.SetMetafile(value);
        }
    }
    [System.ComponentModel.Browsable(false)]
    public int Width {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return this.GetGraphicWidth();
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnChange() {
        return this.changeHandler;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnChange(TNotifyEvent Value) {
        this.changeHandler = Value;
    }
    [System.ComponentModel.Browsable(false)]
    public event TNotifyEvent OnChange {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.set_OnChange(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            if (this.changeHandler == value) {
                this.set_OnChange(null);
            }
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TProgressEvent get_OnProgress() {
        return this.progressHandler;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnProgress(TProgressEvent Value) {
        this.progressHandler = Value;
    }
    [System.ComponentModel.Browsable(false)]
    public event TProgressEvent OnProgress {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.set_OnProgress(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            if (this.progressHandler == value) {
                this.set_OnProgress(null);
            }
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual System.MarshalByRefObject GetOwner() {
        return TPersistentHelper.GetOwner(this);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    System.MarshalByRefObject IPersistentComponent.GetOwner() {
        return this.GetOwner();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual string GetNamePath() {
        return TPersistentHelper.GetNamePath(this);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual IDesignerNotify GetRootDesigner() {
        return TPersistentHelper.GetRootDesigner(this);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free() {
        Borland.Delphi.TObjectHelper.Free(this);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public Borland.Delphi.ComponentClassType ClassType() {
        return Borland.Delphi.TObjectHelper.ClassType(this);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string ClassName(PictureClass Self) {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool ClassNameIs(PictureClass Self, [System.Runtime.InteropServices.In()] string Name) {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static Borland.Delphi.ComponentClassType ClassParent(PictureClass Self) {
        return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Type ClassInfo(PictureClass Self) {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool InheritsFrom(PictureClass Self, Borland.Delphi.ComponentClassType AClass) {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(PictureClass Self, [System.Runtime.InteropServices.In()] string AName) {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string MethodName(PictureClass Self, System.Reflection.MemberInfo ACode) {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object FieldAddress([System.Runtime.InteropServices.In()] string AName) {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message) {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TPicture() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Graphics).TypeHandle);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool DoWrite([System.Runtime.InteropServices.In()] TPicture a, [System.Runtime.InteropServices.In()] ref FilerWrapperModels.FilerWrapperHolder b) {
        bool c;
        if (b.Filer.Ancestor != null) {
            c = true;
            if (b.Filer.Ancestor  != null && b.Filer.Ancestor is TPicture) {
                TPicture e = b.Filer.Ancestor as TPicture;
                int f;
                // Two graphics count as the same when they are the same reference or both null, or
                // when both are non-null and Equals reports them equal.
                if (System.Object.Equals(a.Graphic, e.Graphic) || a.Graphic != null && e.Graphic != null && a.Graphic.Equals(e.Graphic)) {
                    f = 0;
                } else {
                    f = 1;
                }
                c = f != 0;
            }
        } else {
            c = a.Graphic != null;
        }
        return c;
    }
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PictureClass: Borland.Delphi.ComponentClassType {
        public static PictureClass Instance;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PictureClass() {
            this.FInstanceTypeHandle = typeof(TPicture).TypeHandle;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static PictureClass() {
            Instance = new PictureClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TPicture).TypeHandle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object CreateInstance() {
            object a = new TPicture();
            return a;
        }
    }
}
}
