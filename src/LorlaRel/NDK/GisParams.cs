using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
  using Borland.Vcl;
  using Borland.Delphi;
  using LorlaRel.NDK.Units;

  /// <summary>
  /// <para>
  /// DRAROVEL_ParamsSection object
  /// </para>
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisParams")]
  public class DRAROVEL_ParamsSection : DRAROVEL_ParamsAbstract
  {
    #region Update Logic

    /// <summary>
    /// Style.
    /// </summary>
    internal string style;
    /// <summary>
    /// Visibility flag.
    /// </summary>
    internal bool isVisible;
    /// <summary>
    /// Min zoom.
    /// </summary>
    internal double minZoomValue;
    /// <summary>
    /// Max zoom.
    /// </summary>
    internal double maxZoomValue;
    /// <summary>
    /// Min scale.
    /// </summary>
    internal double minScaleValue;
    /// <summary>
    /// Max scale.
    /// </summary>
    internal double maxScaleValue;
    /// <summary>
    /// Legend.
    /// </summary>
    internal string legendText;
    

    /// <summary>
    /// Set Style.
    /// </summary>
    /// <param name="_value">
    /// Style to be set
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void setStyle([In] string _value) 
    {
      // Assigning only on a real difference keeps Serial stable when the same value is set again.
      if ( Borland.Delphi.Units.System.CompareStrings(style, _value) != 0 )
      {
        style = _value ;
        Touch();
      }
    }

    /// <summary>
    /// Set flag Visible.
    /// </summary>
    /// <param name="_value">
    /// flag state to be set
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void setVisible([In] bool _value)
    {
      if ( isVisible != _value )
      {
        isVisible = _value ;
        Touch() ;
      }
    }

    /// <summary>
    /// Set Min Zoom.
    /// </summary>
    /// <param name="_value">
    /// Min Zoom to be set
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void setMinZoom([In] double _value)
    {
      // For doubles, NaN never compares equal. Setting NaN therefore bumps Serial on every call.
      if ( minZoomValue != _value )
      {
        minZoomValue = _value ;
        Touch() ;
      }
    }
    

    /// <summary>
    /// Set Max Zoom.
    /// </summary>
    /// <param name="_value">
    /// Max Zoom to be set
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void setMaxZoom([In] double _value)
    {
      if( maxZoomValue != _value )
      {
        maxZoomValue = _value ;
        Touch() ;
      }
    }

    /// <summary>
    /// Set Min Scale.
    /// </summary>
    /// <param name="_value">
    /// Min Scale to be set
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void setMinScale([In] double _value)
    {
      if ( minScaleValue != _value )
      {
        minScaleValue = _value ;
        Touch() ;
      }
    }

    /// <summary>
    /// Set Max Scale.
    /// </summary>
    /// <param name="_value">
    /// Max Scale to be set
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void setMaxScale([In] double _value)
    {
      if ( maxScaleValue != _value )
      {
        maxScaleValue = _value ;
        Touch() ;
      }
    }
    

    /// <summary>
    /// Set Legend.
    /// </summary>
    /// <param name="_value">
    /// Legend to be set
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void setLegend([In] string _value)
    {
      if ( Borland.Delphi.Units.System.CompareStrings(legendText, _value) != 0 )
      {
        legendText = _value ;
        Touch();
      }
    }
    #endregion

    #region Private

    internal object shape;

    #endregion

    #region Constructor

    /// <summary>
    /// Class constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_ParamsSection()
    {
      // Style is not set here and keeps the field default.
      shape = null ;
      isVisible          = true;
      minZoomValue      =  0;
      // 1.7e+308, just under double.MaxValue, stands for "no upper limit". Together with a minimum
      // of 0, it means the section is shown at every zoom and scale.
      maxZoomValue      =  1.7e+308;
      minScaleValue      =  0;
      maxScaleValue      =  1.7e+308;
      legendText     = "" ;
    }

    /// <summary>
    /// Static constructor; makes sure the unit is initialized.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static DRAROVEL_ParamsSection()
    {
      // Forces the GisParams unit's class constructor to run before any section is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(LorlaRel.NDK.Units.GisParams).TypeHandle );
    }
    #endregion

    #region Protected
    /// <summary>
    /// <para>
    /// Override and inherit method to allow custom method for copying this object.
    /// </para>
    /// </summary>
    /// <param name="_source">
    /// object to be copied
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Assign(System.MarshalByRefObject _source)
    {
      System.MarshalByRefObject dest = null ;
      // A null source resets this section to the constructor defaults by copying from a fresh
      // instance.
      if (_source == null)
        dest = new DRAROVEL_ParamsSection() ;
      else
        dest = _source ;

      try
      {
        // A source of another type leaves all fields unchanged, but base.Assign still bumps
        // Serial. Shape is never copied.
        if ( dest is DRAROVEL_ParamsSection )
        {
          // Fields are written directly instead of through the properties, so copying does not
          // bump Serial once per changed field. The single bump comes from base.Assign below.
          style = (dest as DRAROVEL_ParamsSection).Style ;
          isVisible          = (dest as DRAROVEL_ParamsSection).Visible ;
          minZoomValue      = (dest as DRAROVEL_ParamsSection).MinZoom ;
          maxZoomValue      = (dest as DRAROVEL_ParamsSection).MaxZoom ;
          minScaleValue      = (dest as DRAROVEL_ParamsSection).MinScale ;
          maxScaleValue      = (dest as DRAROVEL_ParamsSection).MaxScale ;
          legendText     = (dest as DRAROVEL_ParamsSection).Legend ;
        }
        base.Assign( dest );
      }
      finally
      {
        // Only the temporary instance made for a null source is freed. A caller-supplied source is
        // never disposed here.
        if ( !dest.Equals( _source ) )
        {
          object obj = dest ;
          GisDefs.FreeObject( ref obj );
          dest = obj as System.MarshalByRefObject ;
        }
      }
    }
    #endregion Protected


    #region Public

    /// <summary>
    /// <para>
    /// Initializes members of DRAROVEL_ParamsSection from the specified DRAROVEL_Ini object.
    /// </para>
    /// </summary>
    /// <param name="_ini">
    /// DRAROVEL_Ini object reference
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void LoadFromIni( [In] DRAROVEL_Ini _ini )
    {
      // Each current value is passed as the default, so a key missing from the file keeps what the
      // section already holds. The setters bump Serial only for values that actually change.
      Style         = _ini.ReadString ( "Style",          Style         ) ;
      Visible       = _ini.ReadBoolean( "Visible",        Visible       ) ;
      MinZoom       = _ini.ReadFloat  ( "MinZoom",        MinZoom       ) ;
      MaxZoom       = _ini.ReadFloat  ( "MaxZoom",        MaxZoom       ) ;
      MinScale      = _ini.ReadFloat  ( "MinScale",       MinScale      ) ;
      MaxScale      = _ini.ReadFloat  ( "MaxScale",       MaxScale      ) ;
      Legend        = _ini.ReadString ( "LegendString",   Legend        ) ;

      // Any maximum above 1e30 is treated as unlimited and normalised to the 1.7e308 sentinel.
      // SaveToIni relies on this sentinel to recognise "no limit".
      if ( MaxScale > 1e30 )
        MaxScale = 1.7e+308;

      double t;
      // The bounds are ordered by absolute value. For example, MinZoom 500 and MaxZoom 10 become
      // 10 and 500. Each swap goes through the setters and bumps Serial.
      if ( System.Math.Abs( MinZoom ) > System.Math.Abs( MaxZoom ) )
      {
        t       = MinZoom;
        MinZoom = MaxZoom;
        MaxZoom = t;
      }
      if ( System.Math.Abs( MinScale ) > System.Math.Abs( MaxScale ) )
      {
        t        = MinScale;
        MinScale = MaxScale;
        MaxScale = t;
      }
    }

    /// <summary>
    /// <para>
    /// Saves members of DRAROVEL_ParamsSection to the specified DRAROVEL_Ini object.
    /// </para>
    /// </summary>
    /// <param name="_ini">
    /// DRAROVEL_Ini object reference
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void SaveToIni( [In] DRAROVEL_Ini _ini )
    {
      // A limit counts as set when the minimum is nonzero or the maximum is below 8.5e307, half of
      // the 1.7e308 sentinel, so a stored sentinel reads as "no limit". For example, MinScale 0
      // and MaxScale 1.7e308 give false, while MaxScale 50000 gives true.
      var scaleFlag = ( MinScale != 0.0 || MaxScale < 8.5E+307 ) ;
      var zoomFlag  = ( MinZoom  != 0.0 || MaxZoom  < 8.5E+307 ) ;

      DRAROVEL_ParamsSection defValues;
      // The first section in the list supplies the Style and Legend defaults for every other
      // section. The first section itself is compared against a fresh default instance instead.
      // This requires paramsList to be set and to hold at least one entry.
      if ( this == paramsList[0] )
        defValues = new DRAROVEL_ParamsSection() ;
      else
        defValues = paramsList[0] ;

      try
      {
        _ini.WriteString ( "Style",                 Style,        defValues.Style        );
        if ( Visible )
          _ini.WriteBoolean( "Visible",    Visible,    true  );
        else
          _ini.WriteBoolean( "Visible",    Visible,    true  );

        _ini.WriteFloat  ( "MinZoom",               0,            0                      );
        _ini.WriteFloat  ( "MaxZoom",               1.7e+308,     1.7e+308               );
        _ini.WriteFloat  ( "MinScale",              0,            0                      );
        _ini.WriteFloat  ( "MaxScale",              1.7e+308,     1.7e+308               );
        // Scale limits take precedence. Zoom limits are written only when no scale limit is set,
        // and in that case the scale keys get their unbounded values alongside them.
        if ( scaleFlag )
        {
          _ini.WriteFloat( "MinScale",              MinScale,     -1             );
          _ini.WriteFloat( "MaxScale",              MaxScale,     -1             );
        }
        else if ( zoomFlag )
        {
          _ini.WriteFloat( "MinScale",              0,            -1             );
          _ini.WriteFloat( "MaxScale",              1.7e+308,     -1             );
          _ini.WriteFloat( "MinZoom",               MinZoom,      -1             );
          _ini.WriteFloat( "MaxZoom",               MaxZoom,      -1             );
        }
        _ini.WriteString ( "LegendString",          Legend,       defValues.Legend       );
      }
      finally
      {
        // Only the temporary default instance created above is freed. When the defaults came from
        // paramsList[0], that object belongs to the list and must stay alive.
        if ( this == paramsList[0] )
        {
          object obj = defValues ;
          GisDefs.FreeObject( ref obj );
          defValues = obj as DRAROVEL_ParamsSection ;
        }
      }
    }
    

    /// <summary>
    /// Shape.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public object Shape
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { 
        return shape ;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        // Setting Shape does not call Touch, so Serial does not reflect changes to it.
        shape = value ;
      }
    }

    #endregion

    #region Public properties

    /// <summary>
    /// Style.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public string Style
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return style;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: In]
      set {
        setStyle( value );
      }
    }

    /// <summary>
    /// Flag Visible setting.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public bool Visible
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return isVisible;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: In]
      set {
        setVisible( value );
      }
    }
    
    /// <summary>
    /// Min Zoom.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public double MinZoom
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return minZoomValue;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: In]
      set {
        setMinZoom( value );
      }
    }
    
    /// <summary>
    /// Max Zoom.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public double MaxZoom
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return maxZoomValue;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: In]
      set {
        setMaxZoom( value );
      }
    }

    /// <summary>
    /// Min Scale.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public double MinScale
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return minScaleValue;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: In]
      set {
        setMinScale( value );
      }
    }
    
    /// <summary>
    /// Max Scale.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public double MaxScale
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return maxScaleValue;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: In]
      set {
        setMaxScale( value );
      }
    }
    
    /// <summary>
    /// Legend.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public string Legend
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return legendText;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: In]
      set {
        setLegend( value );
      }
    }

    /// <summary>
    /// Layer codepage.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int CodePage
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { 
        return getCodePage() ;
      }
    }

    /// <summary>
    /// Layer codepage for output.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int OutCodePage
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { 
        return getOutCodePage() ;
      }
    }
    
    #endregion Public properties


    #region protected

    /// <summary>
    /// Getter for the layer codepage.
    /// </summary>
    /// <returns>
    /// Layer codepage.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal int getCodePage()
    {
      // A section not attached to a list, or attached to a list without a layer, falls back to the
      // system code page.
      if ( paramsList != null && paramsList.Layer != null )
        return ( paramsList.Layer as DRAROVEL_LayerAbstract ).CodePage ;
      else
        return GisDefs.GisSystemCodePage();
    }

    /// <summary>
    /// Getter for the outer layer codepage.
    /// </summary>
    /// <returns>
    /// Outer layer codepage.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal int getOutCodePage()
    {
      // Uses the same fallback as getCodePage, but reads the layer's output code page.
      if ( paramsList != null && paramsList.Layer != null )
        return ( paramsList.Layer as DRAROVEL_LayerAbstract ).OutCodePage ;
      else
        return GisDefs.GisSystemCodePage();
    }

    #endregion        

    #region Class reference

    /// <summary>
    /// Class reference type of DRAROVEL_ParamsSection.
    /// </summary>
    [ComVisible(false)]
    [System.CLSCompliant(false)]
    public class ParamsSectionMeta : DRAROVEL_ParamsAbstract.ParamsAbstractMeta
    {
      /// <summary>
      /// Shared class reference instance.
      /// </summary>
      public static DRAROVEL_ParamsSection.ParamsSectionMeta instance2;

      /// <summary>
      /// Class reference constructor.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ParamsSectionMeta()
      {
        FInstanceTypeHandle = typeof(DRAROVEL_ParamsSection).TypeHandle;
        // Reading the base meta's static field triggers that class's static constructor, so the
        // parent reference is already set here.
        FClassParent = DRAROVEL_ParamsAbstract.ParamsAbstractMeta.instance;
      }

      /// <summary>
      /// Static constructor; creates the shared instance.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ParamsSectionMeta()
      {
        // The shared instance is created first. The section class constructor is then forced to
        // run, which initialises the unit.
        instance2 = new DRAROVEL_ParamsSection.ParamsSectionMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(DRAROVEL_ParamsSection).TypeHandle );
      }

      /// <summary>
      /// Creates a new DRAROVEL_ParamsSection object.
      /// </summary>
      /// <returns>
      /// New object.
      /// </returns>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override object CreateInstance()
      {
        // The new section has constructor defaults and no list, so its code pages fall back to the
        // system code page until it is attached.
        return new DRAROVEL_ParamsSection();
      }
    }

    #endregion Class reference
  }

  /// <summary>
  /// DRAROVEL_ParamsAbstract object
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisParams")]
  public abstract class DRAROVEL_ParamsAbstract : System.MarshalByRefObject, Borland.Vcl.IPersistentComponent
  {
    #region Update Logic

    internal int serialNumber;

    #endregion Update Logic

    #region Private

    internal DRAROVEL_ParamsList paramsList;
    #endregion Private

    #region Constructor
    /// <summary>
    /// DRAROVEL_ParamsAbstract constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_ParamsAbstract() : base()
    {
      // Registers this object with the VCL persistence helper before any other member is used.
      TPersistentHelper.Create( this );
      // A new object starts at serial 1. Each Touch raises it by one.
      serialNumber = 1 ;
    }

    /// <summary>
    /// Static constructor; makes sure the unit is initialized.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static DRAROVEL_ParamsAbstract()
    {
      // Makes the GisParams unit initialise before the first parameter object of any kind exists.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(LorlaRel.NDK.Units.GisParams).TypeHandle );
    }
    #endregion Constructor

    #region Protected

    /// <summary>
    /// Load Parameter section from Ini Object.
    /// </summary>
    /// <param name="_ini">
    /// Ini object
    /// </param>
    public abstract void LoadFromIni( [In] DRAROVEL_Ini _ini ) ;

    /// <summary>
    /// Save Parameter section to Ini Object.
    /// </summary>
    /// <param name="_ini">
    /// Ini object
    /// </param>
    public abstract void SaveToIni( [In] DRAROVEL_Ini _ini ) ;
    #endregion Protected

    #region Public
      
    /// <summary>
    /// <para>
    /// Create a full copy of a parameter object
    /// </para>
    /// </summary>
    /// <returns>
    /// Copy of a parameter object.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DRAROVEL_ParamsAbstract CreateCopy()
    {
      // Activator needs a public parameterless constructor on every concrete subclass, or
      // CreateCopy fails.
      DRAROVEL_ParamsAbstract dest = System.Activator.CreateInstance( this.GetType() ) as DRAROVEL_ParamsAbstract;
      // Serial is seeded from the source and Assign then calls Touch once. The copy therefore ends
      // one above the source, e.g. a source at 5 yields a copy at 6.
      dest.serialNumber = Serial;
      dest.Assign( this );
      return dest;
    }
    

    /// <summary>
    /// Make sure that parameters are updated.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Touch()
    {
      // In the default unchecked context the counter wraps from int.MaxValue to int.MinValue
      // rather than throwing.
      serialNumber++ ;
    }

    /// <summary>
    /// Override and inherit method to allow custom method for copying this object.
    /// </summary>
    /// <param name="_source">
    /// Object to be copied
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void Assign(System.MarshalByRefObject _source) 
    {
      // The base copy only marks this object as changed. Subclasses copy their own fields first
      // and then call this once.
      Touch();
    }
    #endregion Public


    #region Public Properties
    /// <summary>
    /// <para>
    /// Returns a serial number of a parameters; any change will result in incrementation of the serial number
    /// </para>
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int Serial
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { 
        return serialNumber ;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        // Writing Serial bypasses Touch. CreateCopy uses this to seed a copy's counter.
        serialNumber = value ;
      }
    }
    #endregion Public Properties

    
    #region Implements IPersistentComponent

    /// <summary>
    /// Assigns one object to another.
    /// </summary>
    /// <param name="Dest">
    /// The destination object.
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo( this, Dest );
    }
    void IPersistentComponent.AssignTo(System.MarshalByRefObject Dest)
    {
           // Explicit interface members forward to the protected virtual methods so subclasses can
           // override the behaviour.
           this.AssignTo (Dest);
    }

    /// <summary>
    /// Retrieves a list of persistent subcomponents needing fixup after being loaded.
    /// </summary>
    /// <param name="Filer">
    /// The filer object responsible for managing the component's persistence
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
    {
      TPersistentHelper.DefineProperties( this, Filer );
    }
    void IPersistentComponent.DefineProperties(Borland.Vcl.TFiler Filer)
    {
           this.DefineProperties (Filer);
    }

    /// <summary>
    /// Determines what object owns this component.
    /// </summary>
    /// <returns>
    /// Owner of the component.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual System.MarshalByRefObject GetOwner()
    {
      return TPersistentHelper.GetOwner( this );
    }
    System.MarshalByRefObject IPersistentComponent.GetOwner()
    {
           return this.GetOwner ();
    }

    /// <summary>
    /// Constructs a list of object names describing the ownership hierarchy of this component up to the form that owns it.
    /// </summary>
    /// <returns>
    /// List of object names, with a period (.) separating the names.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual string GetNamePath()
    {
      return TPersistentHelper.GetNamePath( this );
    }

    /// <see cref="Borland.Vcl.TPersistentHelper.GetRootDesigner" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual IDesignerNotify GetRootDesigner()
    {
      return TPersistentHelper.GetRootDesigner( this );
    }

    #endregion IPersistentComponent

    #region TObject Emulation
    
    /// <see cref="Borland.Delphi.TObjectHelper.Free" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      TObjectHelper.Free( this );
    }

    /// <see cref="Borland.Delphi.TObjectHelper.ClassType" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public Borland.Delphi.ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType( this );
    }

    /// <see cref="Borland.Delphi.TObjectHelper.ClassName" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4)]
    public static string ClassName(DRAROVEL_ParamsAbstract.ParamsAbstractMeta Self)
    {
      return TObjectHelper.ClassName( Self );
    }

    /// <see cref="Borland.Delphi.TObjectHelper.ClassNameIs" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(DRAROVEL_ParamsAbstract.ParamsAbstractMeta Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs( Self, Name );
    }

    /// <see cref="Borland.Delphi.TObjectHelper.ClassParent" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4)]
    [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_ParamsAbstract.ParamsAbstractMeta Self)
    {
      return TObjectHelper.ClassParent( Self );
    }

    /// <see cref="Borland.Delphi.TObjectHelper.ClassInfo" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4)]
    public static System.Type ClassInfo(DRAROVEL_ParamsAbstract.ParamsAbstractMeta Self)
    {
      return TObjectHelper.ClassInfo( Self );
    }

    /// <see cref="Borland.Delphi.TObjectHelper.InheritsFrom" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(DRAROVEL_ParamsAbstract.ParamsAbstractMeta Self, Borland.Delphi.ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom( Self, AClass );
    }

    /// <see cref="Borland.Delphi.TObjectHelper.MethodAddress" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_ParamsAbstract.ParamsAbstractMeta Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress( Self, AName );
    }

    /// <see cref="Borland.Delphi.TObjectHelper.MethodName" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4)]
    public static string MethodName(DRAROVEL_ParamsAbstract.ParamsAbstractMeta Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName( Self, ACode );
    }

    /// <see cref="Borland.Delphi.TObjectHelper.FieldAddress" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress( this, AName );
    }

    /// <see cref="Borland.Delphi.TObjectHelper.Dispatch" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch( this, ref Message );
    }
    #endregion TObject Emulation

    #region Class reference

    /// <summary>
    /// Class reference type of DRAROVEL_ParamsAbstract.
    /// </summary>
    [ComVisible(false)]
    [System.CLSCompliant(false)]
    public class ParamsAbstractMeta : Borland.Delphi.ComponentClassType
    {
      /// <summary>
      /// Shared class reference instance.
      /// </summary>
      public static DRAROVEL_ParamsAbstract.ParamsAbstractMeta instance;

      /// <summary>
      /// Class reference constructor.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ParamsAbstractMeta()
      {
        FInstanceTypeHandle = typeof(DRAROVEL_ParamsAbstract).TypeHandle;
      }

      /// <summary>
      /// Static constructor; creates the shared instance.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ParamsAbstractMeta()
      {
        // The shared instance must exist before derived metas read it as their parent.
        instance = new DRAROVEL_ParamsAbstract.ParamsAbstractMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(DRAROVEL_ParamsAbstract).TypeHandle );
      }

      /// <summary>
      /// Creates a new object of the referenced class; none for an abstract class.
      /// </summary>
      /// <returns>
      /// New object or null.
      /// </returns>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        // The abstract class cannot be created, so callers must handle a null result.
        return null;
      }
    }

    #endregion Class reference
  }
}
