using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace LorlaRel.NDK
{
  /// <summary>
  /// <para>
  /// Instance of class DRAROVEL_GetLayerExtentEvent can be passed as a parameter
  /// to a GetLayerExtent event.
  /// </para>
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVectorUDF")]
  public class DRAROVEL_GetLayerExtentEventArgs : System.EventArgs
  {
    /// <summary>
    /// Seeded by the constructor and writable by the handler. The caller reads it back after the
    /// event fires, so a handler that does nothing hands back the seed unchanged.
    /// </summary>
    internal DRAROVEL_Extent extent;

    public DRAROVEL_GetLayerExtentEventArgs([System.Runtime.InteropServices.In]DRAROVEL_Extent _extent)
    {
      extent = _extent;
    }

    /// <summary>
    /// <para>
    /// Extent of the layer.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public DRAROVEL_Extent Extent
    {
      get
      {
        return this.extent;
      }

      // The setter is the handler's way to report the layer extent, and the value it writes
      // replaces the seed.
      set
      {
        this.extent = value;
      }
    }

    static DRAROVEL_GetLayerExtentEventArgs()
    {
      // Forces the unit's class constructor to run before this type is used, so unit-level setup
      // is in place before any instance exists. Every event argument class here does the same.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVectorUDF).TypeHandle);
    }

    /// <summary>
    /// RTTI class for <c>DRAROVEL_GetLayerExtentEventArgs</c>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class GetLayerExtentEventArgsFactory : Borland.Delphi.ComponentClassType
    {
      public static DRAROVEL_GetLayerExtentEventArgs.GetLayerExtentEventArgsFactory Instance;
      public GetLayerExtentEventArgsFactory()
      {
        // Records which type this factory produces, so generic factory code can identify the class
        // without creating an instance.
        FInstanceTypeHandle = typeof(DRAROVEL_GetLayerExtentEventArgs).TypeHandle;
      }

      static GetLayerExtentEventArgsFactory()
      {
        // Instance is assigned before this class's constructor is forced to run. Any code reached
        // from that constructor that reads Instance therefore sees the factory, not null.
        Instance = new DRAROVEL_GetLayerExtentEventArgs.GetLayerExtentEventArgsFactory();
        // Ensures the event argument class's own static setup has run once the factory exists,
        // whichever of the two types is touched first.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_GetLayerExtentEventArgs).TypeHandle);
      }

      /// <summary>
      /// Returns object rather than the concrete type, so callers must cast. Each call builds a new
      /// instance, and nothing is cached.
      /// </summary>
      public virtual object Create([System.Runtime.InteropServices.In]DRAROVEL_Extent _extent)
      {
        object result = new DRAROVEL_GetLayerExtentEventArgs(_extent);
        return result;
      }
    }
  }

  /// <summary>
  /// <para>
  /// Instance of class DRAROVEL_GetShapeFieldEvent can be passed as a parameter to
  /// a GetShapeField event.
  /// </para>
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVectorUDF")]
  public class DRAROVEL_GetShapeFieldEventArgs : System.EventArgs
  {
    internal string field;
    internal int uid;
    internal int cursor;
    internal object value;

    /// <summary>
    /// Field, uid and cursor are fixed at construction and cannot change during the event.
    /// </summary>
    public DRAROVEL_GetShapeFieldEventArgs([System.Runtime.InteropServices.In]string _field, [System.Runtime.InteropServices.In]int _uid, [System.Runtime.InteropServices.In]int _cursor) : base()
    {
      field = _field;
      uid = _uid;
      cursor = _cursor;
      // Starts as Unassigned rather than null, so the caller can tell a handler that never
      // answered apart from one that set a value explicitly.
      this.value = Borland.Vcl.Units.Variants.Unassigned();
    }

    /// <summary>
    /// <para>
    /// Name of field to get.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public string Field
    {
      get
      {
        return this.field;
      }
    }

    /// <summary>
    /// <para>
    /// Uid of the shape.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int Uid
    {
      get
      {
        return this.uid;
      }
    }

    /// <summary>
    /// <para>
    /// Current query cursor.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int Cursor
    {
      get
      {
        return this.cursor;
      }
    }

    /// <summary>
    /// <para>
    /// Requested value; NULL if not found.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [Borland.Vcl.Variant()]
    public object Value
    {
      [return: Borland.Vcl.Variant()]
      get
      {
        return this.value;
      }

      // The setter is the handler's only way to return the field value. Field, Uid and Cursor are
      // read-only inputs.
      [param: Borland.Vcl.Variant()]
      set
      {
        this.value = value;
      }
    }

    static DRAROVEL_GetShapeFieldEventArgs()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVectorUDF).TypeHandle);
    }

    /// <summary>
    /// RTTI class for <c>DRAROVEL_GetShapeFieldEventArgs</c>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class GetShapeFieldEventArgsFactory : Borland.Delphi.ComponentClassType
    {
      public static DRAROVEL_GetShapeFieldEventArgs.GetShapeFieldEventArgsFactory Instance;
      public GetShapeFieldEventArgsFactory()
      {
        FInstanceTypeHandle = typeof(DRAROVEL_GetShapeFieldEventArgs).TypeHandle;
      }

      static GetShapeFieldEventArgsFactory()
      {
        Instance = new DRAROVEL_GetShapeFieldEventArgs.GetShapeFieldEventArgsFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_GetShapeFieldEventArgs).TypeHandle);
      }

      /// <summary>
      /// The parameters are passed through in the same order to the matching constructor.
      /// </summary>
      public virtual object Create([System.Runtime.InteropServices.In]string _field, [System.Runtime.InteropServices.In]int _uid, [System.Runtime.InteropServices.In]int _cursor)
      {
        object result = new DRAROVEL_GetShapeFieldEventArgs(_field, _uid, _cursor);
        return result;
      }
    }
  }

  /// <summary>
  /// <para>
  /// Instance of class DRAROVEL_LayerMoveFirstEvent can be passed as a parameter
  /// to a MoveFirst and QueryFirst events.
  /// </para>
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVectorUDF")]
  public class DRAROVEL_LayerMoveFirstEventArgs : System.EventArgs
  {
    internal int cursor;
    internal DRAROVEL_Extent extent;
    internal string query;
    internal DRAROVEL_Shape shape;
    internal string condition;
    internal bool skipDeleted;

    /// <summary>
    /// All six inputs are read-only after construction. This class has no output member, so a
    /// handler only reads these values to position its own data source.
    /// </summary>
    public DRAROVEL_LayerMoveFirstEventArgs([System.Runtime.InteropServices.In]int _cursor, [System.Runtime.InteropServices.In]DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In]string _query, [System.Runtime.InteropServices.In]DRAROVEL_Shape _shape, [System.Runtime.InteropServices.In]string _de9i, [System.Runtime.InteropServices.In]bool _skipDeleted) : base()
    {
      cursor = _cursor;
      extent = _extent;
      query = _query;
      // Stores the reference only, so the handler sees the same shape object the caller passed in.
      this.shape = _shape;
      // The constructor parameter _de9i is stored here and exposed as Condition.
      this.condition = _de9i;
      this.skipDeleted = _skipDeleted;
    }

    /// <summary>
    /// <para>
    /// Query cursor.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int Cursor
    {
      get
      {
        return this.cursor;
      }
    }

    /// <summary>
    /// <para>
    /// Query extent.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public DRAROVEL_Extent Extent
    {
      get
      {
        return this.extent;
      }
    }

    /// <summary>
    /// <para>
    /// Query filter.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public string Query
    {
      get
      {
        return this.query;
      }
    }

    /// <summary>
    /// <para>
    /// Query template.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public DRAROVEL_Shape Shape
    {
      get
      {
        return this.shape;
      }
    }

    /// <summary>
    /// <para>
    /// DE-9IM relation condition between the query template and the shapes.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public string Condition
    {
      get
      {
        return this.condition;
      }
    }

    /// <summary>
    /// <para>
    /// True if deleted shapes should be skipped.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public bool SkipDeleted
    {
      get
      {
        return this.skipDeleted;
      }
    }

    static DRAROVEL_LayerMoveFirstEventArgs()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVectorUDF).TypeHandle);
    }

    /// <summary>
    /// RTTI class for <c>DRAROVEL_LayerMoveFirstEventArgs</c>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class LayerMoveFirstEventArgsFactory : Borland.Delphi.ComponentClassType
    {
      public static DRAROVEL_LayerMoveFirstEventArgs.LayerMoveFirstEventArgsFactory Instance;
      public LayerMoveFirstEventArgsFactory()
      {
        FInstanceTypeHandle = typeof(DRAROVEL_LayerMoveFirstEventArgs).TypeHandle;
      }

      static LayerMoveFirstEventArgsFactory()
      {
        Instance = new DRAROVEL_LayerMoveFirstEventArgs.LayerMoveFirstEventArgsFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerMoveFirstEventArgs).TypeHandle);
      }

      /// <summary>
      /// <param name="_cursor">Query cursor</param>
      /// <param name="_extent">Query extent</param>
      /// <param name="_query">Query filter</param>
      /// <param name="_shape">Query template</param>
      /// <param name="_de9i">DE-9IM relation condition between the query
      /// template and the shapes.</param>
      /// <param name="_skipDeleted">True if deleted shapes should be skipped</param>
      /// </summary>
      public virtual object Create([System.Runtime.InteropServices.In]int _cursor, [System.Runtime.InteropServices.In]DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In]string _query, [System.Runtime.InteropServices.In]DRAROVEL_Shape _shape, [System.Runtime.InteropServices.In]string _de9i, [System.Runtime.InteropServices.In]bool _skipDeleted)
      {
        // The argument order must match the constructor, with _de9i fifth and _skipDeleted last.
        object result = new DRAROVEL_LayerMoveFirstEventArgs(_cursor, _extent, _query, _shape, _de9i, _skipDeleted);
        return result;
      }
    }
  }

  /// <summary>
  /// <para>
  /// Instance of class DRAROVEL_LayerMoveNextEvent can be passed as a parameter to
  /// a MoveNext and QueryNext events.
  /// </para>
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVectorUDF")]
  public class DRAROVEL_LayerMoveNextEventArgs : System.EventArgs
  {
    internal int cursor;

    /// <summary>
    /// The cursor is the only input, and this class has no output member.
    /// </summary>
    public DRAROVEL_LayerMoveNextEventArgs([System.Runtime.InteropServices.In]int _cursor) : base()
    {
      cursor = _cursor;
    }

    /// <summary>
    /// <para>
    /// Query cursor.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int Cursor
    {
      get
      {
        return this.cursor;
      }
    }

    static DRAROVEL_LayerMoveNextEventArgs()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVectorUDF).TypeHandle);
    }

    /// <summary>
    /// RTTI class for <c>DRAROVEL_LayerMoveNextEventArgs</c>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class LayerMoveNextEventArgsFactory : Borland.Delphi.ComponentClassType
    {
      public static DRAROVEL_LayerMoveNextEventArgs.LayerMoveNextEventArgsFactory Instance;
      public LayerMoveNextEventArgsFactory()
      {
        FInstanceTypeHandle = typeof(DRAROVEL_LayerMoveNextEventArgs).TypeHandle;
      }

      static LayerMoveNextEventArgsFactory()
      {
        Instance = new DRAROVEL_LayerMoveNextEventArgs.LayerMoveNextEventArgsFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerMoveNextEventArgs).TypeHandle);
      }

      /// <summary>
      /// Builds a new instance for each call, carrying only the cursor.
      /// </summary>
      public virtual object Create([System.Runtime.InteropServices.In]int _cursor)
      {
        object result = new DRAROVEL_LayerMoveNextEventArgs(_cursor);
        return result;
      }
    }
  }

  /// <summary>
  /// <para>
  /// Instance of class DRAROVEL_LayerEofEvent can be passed as a parameter to a EOF
  /// event.
  /// </para>
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVectorUDF")]
  public class DRAROVEL_LayerEofEventArgs : System.EventArgs
  {
    internal int cursor;
    internal bool eof;

    /// <summary>
    /// Cursor is a read-only input, and Eof is the only value the handler returns.
    /// </summary>
    public DRAROVEL_LayerEofEventArgs([System.Runtime.InteropServices.In]int _cursor) : base()
    {
      cursor = _cursor;
      // Starts false, so a handler that never sets Eof leaves the query looking unfinished. A
      // caller that loops until Eof will keep asking for more records.
      eof = false;
    }

    /// <summary>
    /// <para>
    /// Query cursor.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int Cursor
    {
      get
      {
        return this.cursor;
      }
    }

    /// <summary>
    /// <para>
    /// True if query ended.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public bool Eof
    {
      get
      {
        return this.eof;
      }

      // Set this to true once the cursor has passed the last record. It is the only result this
      // event carries.
      set
      {
        this.eof = value;
      }
    }

    static DRAROVEL_LayerEofEventArgs()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVectorUDF).TypeHandle);
    }

    /// <summary>
    /// RTTI class for <c>DRAROVEL_LayerEofEventArgs</c>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class LayerEofEventArgsFactory : Borland.Delphi.ComponentClassType
    {
      public static DRAROVEL_LayerEofEventArgs.LayerEofEventArgsFactory Instance;
      public LayerEofEventArgsFactory()
      {
        FInstanceTypeHandle = typeof(DRAROVEL_LayerEofEventArgs).TypeHandle;
      }

      static LayerEofEventArgsFactory()
      {
        Instance = new DRAROVEL_LayerEofEventArgs.LayerEofEventArgsFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerEofEventArgs).TypeHandle);
      }

      /// <summary>
      /// Each new instance starts with Eof false.
      /// </summary>
      public virtual object Create([System.Runtime.InteropServices.In]int _cursor)
      {
        object result = new DRAROVEL_LayerEofEventArgs(_cursor);
        return result;
      }
    }
  }

  /// <summary>
  /// <para>
  /// Instance of class DRAROVEL_GetShapeObjectEvent can be passed as a parameter to
  /// a GetShape event.
  /// </para>
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVectorUDF")]
  public class DRAROVEL_GetShapeObjectEventArgs : System.EventArgs
  {
    internal int uid;
    internal int cursor;
    internal DRAROVEL_Shape shape;

    /// <summary>
    /// Uid and cursor identify the record to fetch, and Shape carries the answer back.
    /// </summary>
    public DRAROVEL_GetShapeObjectEventArgs([System.Runtime.InteropServices.In]int _uid, [System.Runtime.InteropServices.In]int _cursor) : base()
    {
      uid = _uid;
      cursor = _cursor;
      // Starts null, so a handler that does not find the uid can leave Shape untouched and still
      // report not found.
      shape = null;
    }

    /// <summary>
    /// <para>
    /// Uid of the shape.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int Uid
    {
      get
      {
        return this.uid;
      }
    }

    /// <summary>
    /// <para>
    /// Current query cursor.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int Cursor
    {
      get
      {
        return this.cursor;
      }
    }

    /// <summary>
    /// <para>
    /// Requested shape; NULL if not found.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public DRAROVEL_Shape Shape
    {
      get
      {
        return this.shape;
      }

      // The caller receives exactly the reference the handler stores here, and null means not
      // found.
      set
      {
        this.shape = value;
      }
    }

    static DRAROVEL_GetShapeObjectEventArgs()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVectorUDF).TypeHandle);
    }

    /// <summary>
    /// RTTI class for <c>DRAROVEL_GetShapeObjectEventArgs</c>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class GetShapeObjectEventArgsFactory : Borland.Delphi.ComponentClassType
    {
      public static DRAROVEL_GetShapeObjectEventArgs.GetShapeObjectEventArgsFactory Instance;
      public GetShapeObjectEventArgsFactory()
      {
        FInstanceTypeHandle = typeof(DRAROVEL_GetShapeObjectEventArgs).TypeHandle;
      }

      static GetShapeObjectEventArgsFactory()
      {
        Instance = new DRAROVEL_GetShapeObjectEventArgs.GetShapeObjectEventArgsFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_GetShapeObjectEventArgs).TypeHandle);
      }

      /// <summary>
      /// Uid comes before cursor, the same order the constructor takes.
      /// </summary>
      public virtual object Create([System.Runtime.InteropServices.In]int _uid, [System.Runtime.InteropServices.In]int _cursor)
      {
        object result = new DRAROVEL_GetShapeObjectEventArgs(_uid, _cursor);
        return result;
      }
    }
  }

  /// <summary>
  /// <para>
  /// Instance of class DRAROVEL_GetLayerLastShapeUidEvent can be passed as a
  /// parameter to a GetLastShapeUid event.
  /// </para>
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVectorUDF")]
  public class DRAROVEL_GetLayerLastShapeUidEventArgs : System.EventArgs
  {
    internal int uid;

    public DRAROVEL_GetLayerLastShapeUidEventArgs([System.Runtime.InteropServices.In]int _uid)
    {
      // Seeds the answer with the caller's value. If the handler never writes Uid, the caller gets
      // that value back.
      uid = _uid;
    }

    /// <summary>
    /// <para>
    /// Last Uid.
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int Uid
    {
      get
      {
        return this.uid;
      }

      // The handler reports the last shape uid here, overwriting the seed.
      set
      {
        this.uid = value;
      }
    }

    static DRAROVEL_GetLayerLastShapeUidEventArgs()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVectorUDF).TypeHandle);
    }

    /// <summary>
    /// RTTI class for <c>DRAROVEL_GetLayerLastShapeUidEventArgs</c>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class GetLayerLastShapeUidEventArgsFactory : Borland.Delphi.ComponentClassType
    {
      public static DRAROVEL_GetLayerLastShapeUidEventArgs.GetLayerLastShapeUidEventArgsFactory Instance;
      public GetLayerLastShapeUidEventArgsFactory()
      {
        FInstanceTypeHandle = typeof(DRAROVEL_GetLayerLastShapeUidEventArgs).TypeHandle;
      }

      static GetLayerLastShapeUidEventArgsFactory()
      {
        Instance = new DRAROVEL_GetLayerLastShapeUidEventArgs.GetLayerLastShapeUidEventArgsFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_GetLayerLastShapeUidEventArgs).TypeHandle);
      }

      /// <summary>
      /// The uid passed in becomes the default answer if the handler does nothing.
      /// </summary>
      public virtual object Create([System.Runtime.InteropServices.In]int _uid)
      {
        object result = new DRAROVEL_GetLayerLastShapeUidEventArgs(_uid);
        return result;
      }
    }
  }
}
