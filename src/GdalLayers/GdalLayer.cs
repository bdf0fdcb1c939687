/*
 * Wraps a native raster dataset opened through GisLayerGDAL. The constructor opens the path, and
 * when the handle is nonzero it caches the size, band count, two strings and a GdalLayerDefinition
 * built from the same handle. Geotransform values are not read at construction: ReadGeoTransform
 * must run before Origin, Extent, pixel size or rotation hold anything but zeros. NameList asks
 * the native side again on every get, and Dispose releases the definition and closes the handle
 * once, guarded by the disposed flag. The nested GdalLayerClass and the static Class* helpers give
 * class-reference access through TObjectHelper.
 */
namespace GdalLayers {
  using System;
  using Borland.Delphi;
  using Strings;
  using Bootstrap;
  using GdalBands;
  using LorlaRel.NDK;
  using LorlaRel.NDK.Units;
  using GdalMetadata;

  internal class GdalLayer : System.IDisposable {
    /// <summary>
    /// Native dataset handle returned by Open. It is zero when opening failed, and then every
    /// cached field below keeps its default: 0 for numbers, null for strings and metadata.
    /// </summary>
    internal System.IntPtr handle;
    internal int width;
    internal int height;
    internal int bandCount;
    internal string projection;
    internal string name;
    /// <summary>
    /// Null when Open failed, which is why Dispose checks it before calling Free.
    /// </summary>
    internal GdalLayerDefinition metadata;
    internal DRAROVEL_Point origin;
    internal DRAROVEL_Point extent;
    internal double pixelWidth;
    internal double pixelHeight;
    internal double rotationX;
    internal double rotationY;
    /// <summary>
    /// Has six entries, allocated in the constructor before Open so it exists even for a failed
    /// open. Only ReadGeoTransform fills it; until then every entry is 0.0.
    /// </summary>
    internal double[] geoTransform;
    internal bool valid;
    /// <summary>
    /// Set by the first Dispose so that later calls skip freeing and closing again.
    /// </summary>
    protected internal bool disposed;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal bool CheckHandle() {
      bool Result = false;
      Result = (this.handle) != (System.IntPtr.Zero);
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal string ReadNameList() {
      string Result = "";
      System.Text.StringBuilder builder = default (System.Text.StringBuilder);
      System.IntPtr list = System.IntPtr.Zero;
      int count = 0;
      int last = 0;
      System.IntPtr item = System.IntPtr.Zero;
      string line = "";
      object freed = null;
      try {
        builder = new System.Text.StringBuilder();
        // GetMetadata gets a null second argument. The result is treated as a zero-terminated
        // array of pointers to strings.
        list = GisLayerGDAL.GetMetadata(this.handle, null);
        count = 0;
        if((list) != (System.IntPtr.Zero)) {
          // For example, with two entries and a terminator on a 64-bit process, the reads happen
          // at offsets 0, 8 and 16. The read at 16 finds zero, which leaves count at 2.
          while (System.Runtime.InteropServices.Marshal.ReadIntPtr(list, count*System.IntPtr.Size) != System.IntPtr.Zero) {
            count++;
          }
        }
        if((list) != (System.IntPtr.Zero)) {
          last = (count) - (1);
          for (int index = 0; index <= last; index++) {
            // Marshal.SizeOf(typeof(IntPtr)) equals IntPtr.Size, so this reads the same slots the
            // counting loop visited: 0..count-1.
            item = System.Runtime.InteropServices.Marshal.ReadIntPtr(list, index*System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.IntPtr)));
            if((item) != (System.IntPtr.Zero)) {
              line = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(item);
              // The separator follows every entry, including the last, so two entries give "a" +
              // sep + "b" + sep.
              builder.Append((line) + (Strings.ResourceStrings.ResolveString(579026)));
            }
          }
        }
        Result = builder.ToString();
      }
      finally {
        // Result already holds the text by now, so handing the builder to GisDefs.FreeObject
        // through an object ref cannot affect the returned value.
        freed = builder;
        GisDefs.FreeObject(ref freed);
        builder = freed as System.Text.StringBuilder;
      }
      return Result;
    }

    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GdalLayerClass : ComponentClassType {
      /// <summary>
      /// Shared class-reference object for GdalLayer. CreateInstance on it builds layers without
      /// naming the type directly.
      /// </summary>
      public static new GdalLayerClass Instance = new GdalLayerClass();
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public GdalLayerClass() : base() {
        Bootstrap.RuntimeInitializer.Initialize();
        this.FInstanceTypeHandle = typeof(GdalLayer).TypeHandle;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(System.String path, int access) {
        object Result = default (GdalLayer);
        Result = new GdalLayer(path, access);
        return Result;
      }
    } // class GdalLayer.GdalLayerClass

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public GdalLayer(System.String path, int access) {
      Bootstrap.RuntimeInitializer.Initialize();
      this.geoTransform = new double[6];
      this.handle = GisLayerGDAL.Open(ConvertName(path), (access));
      if((this.handle) != (System.IntPtr.Zero)) {
        this.width = GisLayerGDAL.GetRasterXSize(this.handle);
        this.height = GisLayerGDAL.GetRasterYSize(this.handle);
        this.projection = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(GisLayerGDAL.GetProjectionRef(this.handle));
        this.name = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(GisLayerGDAL.GetGcpProjection(this.handle));
        this.bandCount = GisLayerGDAL.GetRasterCount(this.handle);
        // The definition receives the dataset handle and looks up its driver from it, so it must
        // be built while the handle is open.
        this.metadata = new GdalLayerDefinition(this.handle);
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void Dispose() {
      if(!this.disposed) {
        if(this.metadata != null) {
          this.metadata.Free();
        }
        if((this.handle) != (System.IntPtr.Zero)) {
          LorlaRel.NDK.Units.GisLayerGDAL.Close(handle);
        }
        this.disposed = true;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public GdalField GetField(int index) {
      GdalField Result = default (GdalField);
      Result = new GdalField(this.handle, (index));
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadGeoTransform() {
      // Pinning keeps the managed array from moving while native code writes into it through the
      // raw address.
      System.Runtime.InteropServices.GCHandle pin = System.Runtime.InteropServices.GCHandle.Alloc(this.geoTransform, System.Runtime.InteropServices.GCHandleType.Pinned);
      try {
        LorlaRel.NDK.Units.GisLayerGDAL.GetGeoTransform(this.handle, pin.AddrOfPinnedObject());
      }
      finally {
        // Freed in finally, so the array is unpinned even if the native call throws.
        pin.Free();
      }
      // Entries 0 and 3 become the origin and entries 2 and 4 the rotations. Extent and the pixel
      // size fields both receive entries 1 and 5.
      this.origin.X = this.geoTransform[0];
      this.origin.Y = this.geoTransform[3];
      this.extent.X = this.geoTransform[1];
      this.extent.Y = this.geoTransform[5];
      this.pixelWidth = this.geoTransform[1];
      this.pixelHeight = this.geoTransform[5];
      this.rotationX = this.geoTransform[2];
      this.rotationY = this.geoTransform[4];
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public double GetGeoTransformValue(int index) {
      double Result = 0.0;
      Result = this.geoTransform[index];
      return Result;
    }

    [System.ComponentModel.Browsable(false)]
    public int Width {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        int Result = 0;
        Result = this.width;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public int Height {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        int Result = 0;
        Result = this.height;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public int BandCount {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        int Result = 0;
        Result = this.bandCount;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public string Projection {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        string Result = "";
        Result = this.projection;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public string Name {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        string Result = "";
        Result = this.name;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public GdalLayerDefinition Metadata {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        GdalLayerDefinition Result = default (GdalLayerDefinition);
        Result = this.metadata;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public DRAROVEL_Point Origin {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        DRAROVEL_Point Result = default (DRAROVEL_Point);
        Result = this.origin;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public DRAROVEL_Point Extent {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        DRAROVEL_Point Result = default (DRAROVEL_Point);
        Result = this.extent;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public double PixelWidth {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        double Result = 0.0;
        Result = this.pixelWidth;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public double PixelHeight {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        double Result = 0.0;
        Result = this.pixelHeight;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public double RotationX {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        double Result = 0.0;
        Result = this.rotationX;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public double RotationY {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        double Result = 0.0;
        Result = this.rotationY;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public bool IsValid {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        bool Result = false;
        Result = this.valid;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public bool IsHandleValid {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        bool Result = false;
        Result = this.CheckHandle();
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public System.IntPtr Handle {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        System.IntPtr Result = System.IntPtr.Zero;
        Result = this.handle;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public System.String NameList {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        System.String Result = "";
        Result = this.ReadNameList();
        return Result;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free() {
      TObjectHelper.Free(this);
      return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ComponentClassType GetClassType() {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// These static helpers take a class reference rather than an instance and only forward it to
    /// the matching TObjectHelper call.
    /// </summary>
    [TMethod(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string ClassNameOf(GdalLayerClass a) {
      return TObjectHelper.ClassName(a);
    }

    [TMethod(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool ClassNameIs(GdalLayerClass a, System.String className) {
      return TObjectHelper.ClassNameIs(a, className);
    }

    [TMethod(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ComponentClassType ClassParentOf(GdalLayerClass a) {
      return TObjectHelper.ClassParent(a);
    }

    [TMethod(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.Type ClassInfoOf(GdalLayerClass a) {
      return TObjectHelper.ClassInfo(a);
    }

    [TMethod(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool InheritsFromClass(GdalLayerClass a, ComponentClassType aClass) {
      return TObjectHelper.InheritsFrom(a, aClass);
    }

    [TMethod(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.Reflection.MemberInfo MethodAddressOf(GdalLayerClass a, System.String MethodName) {
      return TObjectHelper.MethodAddress(a, MethodName);
    }

    [TMethod(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.String MethodNameOf(GdalLayerClass a, System.Reflection.MemberInfo CodeAddress) {
      return TObjectHelper.MethodName(a, CodeAddress);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object GetFieldAddress(System.String FieldName) {
      return TObjectHelper.FieldAddress(this, FieldName);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
      return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static GdalLayer() {
      Bootstrap.RuntimeInitializer.Initialize();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static System.String ConvertName(System.String NAME) {
      System.String Result = "";
      Result = NAME;
      return Result;
    }
  } // class GdalLayer

} // namespace GdalLayers
