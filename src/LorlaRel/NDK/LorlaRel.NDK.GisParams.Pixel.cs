/*
 * Holds the pixel rendering settings of one parameter set: a page index, band indexes, a grid
 * no-value and shadow flag, color, brightness and contrast offsets, display flags, a histogram
 * path and seven zone string lists. Each scalar goes through a setter that returns early when the
 * value is unchanged, normalizes or clamps it, and then calls Touch on the parent section and on
 * itself. The zone lists reach the same Touch calls through OnChange handlers wired in the
 * constructor. Assign copies another instance, LoadFromIni and SaveToIni move every setting to and
 * from a DRAROVEL_Ini, and PixelParamsClassInfo creates instances through a type descriptor.
 */
#pragma warning disable 108, 114, 219, 162, 642


using LorlaRel.NDK;
using LorlaRel.NDK.Units;

using System;
namespace LorlaRel.NDK {
  [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisParams")]
  public class DRAROVEL_ParamsPixel : DRAROVEL_ParamsSpecific, global::System.IDisposable {
    /// <summary>
    /// Page index; setPage stores any negative input as 0.
    /// </summary>
    internal int page;
    /// <summary>
    /// Band indexes for the red, green, blue and grid channels. Their setters store any negative
    /// input as -1, while the constructor starts all four at 0.
    /// </summary>
    internal int redBand;
    internal int greenBand;
    internal int blueBand;
    internal int gridBand;
    /// <summary>
    /// Grid value treated as no-value; it defaults to 32768 and is stored without any range check.
    /// </summary>
    internal double gridNoValue;
    internal bool gridShadow;
    /// <summary>
    /// Color, brightness and contrast offsets, each clamped by its setter to the range -100..100.
    /// </summary>
    internal int green;
    internal int blue;
    internal int red;
    internal int brightness;
    internal int contrast;
    internal bool inversion;
    internal bool grayScale;
    internal bool histogram;
    internal string histogramPath;
    /// <summary>
    /// Zone lists owned by this object: created in the constructor, hooked to change handlers
    /// there, exposed read-only by reference and freed in Dispose.
    /// </summary>
    internal Borland.Vcl.TStringList transparentZones;
    internal Borland.Vcl.TStringList grayMapZones;
    internal Borland.Vcl.TStringList redMapZones;
    internal Borland.Vcl.TStringList greenMapZones;
    internal Borland.Vcl.TStringList blueMapZones;
    internal Borland.Vcl.TStringList fullRGBMapZones;
    internal Borland.Vcl.TStringList altitudeMapZones;
    
    protected internal void setPage(int _value) {
      // The early return compares the raw input before normalization, so setting -3 while page is
      // already 0 still stores 0 and touches both objects.
      if (page == @_value) return;
      if (@_value < 0) {
        page = 0;
      }
      else {
        page = @_value;
      }
      // The parent section is touched too, so its Serial shows the change.
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setRedBand(int _value) {
      if (redBand == @_value) return;
      if (@_value < 0) {
        // Any negative band, for example -7, collapses to the single value -1, so callers cannot
        // tell which negative was passed.
        redBand = -(1);
      }
      else {
        redBand = @_value;
      }
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setGreenBand(int _value) {
      if (greenBand == @_value) return;
      if (@_value < 0) {
        greenBand = -(1);
      }
      else {
        greenBand = @_value;
      }
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setBlueBand(int _value) {
      if (blueBand == @_value) return;
      if (@_value < 0) {
        blueBand = -(1);
      }
      else {
        blueBand = @_value;
      }
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setGridBand(int _value) {
      if (gridBand == @_value) return;
      if (@_value < 0) {
        gridBand = -(1);
      }
      else {
        gridBand = @_value;
      }
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setGridNoValue(double _value) {
      // Exact double comparison: two values that differ only by rounding still count as a change
      // and touch both objects.
      if (gridNoValue == @_value) return;
      gridNoValue = @_value;
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setGridShadow(bool _value) {
      if (gridShadow == @_value) return;
      gridShadow = @_value;
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setRed(int _value) {
      if (red == @_value) return;
      // Example: 150 stores 100, -250 stores -100 and 40 stores 40. As with the bands, passing 150
      // while red is already 100 passes the early return and touches again.
      if (@_value > 100) {
        red = 100;
      }
      else if (@_value < -(100)) {
        red = -(100);
      }
      else {
        red = @_value;
      }
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setGreen(int _value) {
      if (green == @_value) return;
      if (@_value > 100) {
        green = 100;
      }
      else if (@_value < -(100)) {
        green = -(100);
      }
      else {
        green = @_value;
      }
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setBlue(int _value) {
      if (blue == @_value) return;
      if (@_value > 100) {
        blue = 100;
      }
      else if (@_value < -(100)) {
        blue = -(100);
      }
      else {
        blue = @_value;
      }
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setBrightness(int _value) {
      if (brightness == @_value) return;
      if (@_value > 100) {
        brightness = 100;
      }
      else if (@_value < -(100)) {
        brightness = -(100);
      }
      else {
        brightness = @_value;
      }
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setContrast(int _value) {
      if (contrast == @_value) return;
      if (@_value > 100) {
        contrast = 100;
      }
      else if (@_value < -(100)) {
        contrast = -(100);
      }
      else {
        contrast = @_value;
      }
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setInversion(bool _value) {
      if (inversion == @_value) return;
      inversion = @_value;
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setGrayScale(bool _value) {
      if (grayScale == @_value) return;
      grayScale = @_value;
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setHistogram(bool _value) {
      if (histogram == @_value) return;
      histogram = @_value;
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void setHistogramPath(string _value) {
      // CompareStrings decides equality here instead of ==. Unlike the other setters, this one
      // touches only this object and not the parent section.
      if (global::Borland.Delphi.Units.System.CompareStrings(histogramPath, _value) == 0) return;
      histogramPath = @_value;
      Touch();
    }
    
    /// <summary>
    /// Changes to the transparent zones touch only this object, while the six map-zone handlers
    /// below also touch the parent.
    /// </summary>
    protected internal void doTransparentZonesChange(object _sender) {
      Touch();
    }
    
    protected internal void doGrayMapZonesChange(object _sender) {
      // Runs whenever the gray map list raises OnChange, including edits made through the list
      // returned by the GrayMapZones property.
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void doRedMapZonesChange(object _sender) {
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void doGreeenMapZonesChange(object _sender) {
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void doBlueMapZonesChange(object _sender) {
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void doFullRGBMapZonesChange(object _sender) {
      if (Parent != null) Parent.Touch();
      Touch();
    }
    
    protected internal void doAltitudMapZonesChange(object _sender) {
      if (Parent != null) Parent.Touch();
      Touch();
    }

    /// <summary>
    /// These defaults are also what SaveToIni reads from a fresh instance and what Assign(null)
    /// restores, so changing one here changes both.
    /// </summary>
    public DRAROVEL_ParamsPixel() {
      inversion = false;
      grayScale = false;
      histogram = false;
      histogramPath = "";
      page = 0;
      redBand = 0;
      greenBand = 0;
      blueBand = 0;
      gridBand = 0;
      gridNoValue = 32768;
      gridShadow = true;
      red = 0;
      green = 0;
      blue = 0;
      brightness = 0;
      contrast = 0;
      transparentZones = new Borland.Vcl.TStringList();
      grayMapZones = new Borland.Vcl.TStringList();
      redMapZones = new Borland.Vcl.TStringList();
      greenMapZones = new Borland.Vcl.TStringList();
      blueMapZones = new Borland.Vcl.TStringList();
      fullRGBMapZones = new Borland.Vcl.TStringList();
      altitudeMapZones = new Borland.Vcl.TStringList();
      // Hooking OnChange routes every later edit of a list to its Touch handler; the green list
      // uses doGreeenMapZonesChange and the altitude list doAltitudMapZonesChange, under those
      // names.
      transparentZones.set_OnChange(new Borland.Vcl.TNotifyEvent(doTransparentZonesChange));
      grayMapZones.set_OnChange(new Borland.Vcl.TNotifyEvent(doGrayMapZonesChange));
      redMapZones.set_OnChange(new Borland.Vcl.TNotifyEvent(doRedMapZonesChange));
      greenMapZones.set_OnChange(new Borland.Vcl.TNotifyEvent(doGreeenMapZonesChange));
      blueMapZones.set_OnChange(new Borland.Vcl.TNotifyEvent(doBlueMapZonesChange));
      fullRGBMapZones.set_OnChange(new Borland.Vcl.TNotifyEvent(doFullRGBMapZonesChange));
      altitudeMapZones.set_OnChange(new Borland.Vcl.TNotifyEvent(doAltitudMapZonesChange));
    }
    
    /// <summary>
    /// Set once Dispose has freed the lists, so a second Dispose call does nothing.
    /// </summary>
    protected internal bool Disposed_;
    
    public virtual void Dispose() {
      // Each list is passed to FreeObject by reference, and the resulting reference is cast back
      // into the field. Lists are freed in reverse creation order, except altitudeMapZones, which
      // goes last.
      if (!Disposed_) {
        {
          object obj = fullRGBMapZones;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
          fullRGBMapZones = (obj) as Borland.Vcl.TStringList;
        }
        {
          object obj = blueMapZones;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
          blueMapZones = (obj) as Borland.Vcl.TStringList;
        }
        {
          object obj = greenMapZones;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
          greenMapZones = (obj) as Borland.Vcl.TStringList;
        }
        {
          object obj = redMapZones;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
          redMapZones = (obj) as Borland.Vcl.TStringList;
        }
        {
          object obj = grayMapZones;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
          grayMapZones = (obj) as Borland.Vcl.TStringList;
        }
        {
          object obj = transparentZones;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
          transparentZones = (obj) as Borland.Vcl.TStringList;
        }
        {
          object obj = altitudeMapZones;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
          altitudeMapZones = (obj) as Borland.Vcl.TStringList;
        }
        Disposed_ = true;
      }
    }
    
    /// <summary>
    /// Copies every pixel setting from another DRAROVEL_ParamsPixel and then lets the base class copy
    /// its own part. A null source resets this object to constructor defaults by copying from a
    /// temporary fresh instance.
    /// </summary>
    public override void Assign(global::System.MarshalByRefObject _source) {
      // Holds either the caller's object or a temporary default instance; the finally block tells
      // the two apart by comparing with _source.
      global::System.MarshalByRefObject source;
      if (@_source == null) {
        source = new DRAROVEL_ParamsPixel();
      }
      else {
        source = (@_source);
      }
      try {
        // A source of another type skips all pixel fields but still reaches base.Assign.
        if ((source) is DRAROVEL_ParamsPixel) {
          // Values are read through the source's properties and written straight to the fields, so
          // no clamping, normalizing or Touch happens for the scalar settings.
          page = ((object)(source) as DRAROVEL_ParamsPixel).Page;
          redBand = ((object)(source) as DRAROVEL_ParamsPixel).RedBand;
          greenBand = ((object)(source) as DRAROVEL_ParamsPixel).GreenBand;
          blueBand = ((object)(source) as DRAROVEL_ParamsPixel).BlueBand;
          gridBand = ((object)(source) as DRAROVEL_ParamsPixel).GridBand;
          gridNoValue = ((object)(source) as DRAROVEL_ParamsPixel).GridNoValue;
          gridShadow = ((object)(source) as DRAROVEL_ParamsPixel).GridShadow;
          red = ((object)(source) as DRAROVEL_ParamsPixel).Red;
          green = ((object)(source) as DRAROVEL_ParamsPixel).Green;
          blue = ((object)(source) as DRAROVEL_ParamsPixel).Blue;
          brightness = ((object)(source) as DRAROVEL_ParamsPixel).Brightness;
          contrast = ((object)(source) as DRAROVEL_ParamsPixel).Contrast;
          inversion = ((object)(source) as DRAROVEL_ParamsPixel).Inversion;
          grayScale = ((object)(source) as DRAROVEL_ParamsPixel).GrayScale;
          histogram = ((object)(source) as DRAROVEL_ParamsPixel).Histogram;
          histogramPath = ((object)(source) as DRAROVEL_ParamsPixel).HistogramPath;
          // Zone contents are copied into the existing lists, so this object keeps its own list
          // instances and the OnChange handlers attached to them.
          transparentZones.Assign(((object)(source) as DRAROVEL_ParamsPixel).TransparentZones);
          grayMapZones.Assign(((object)(source) as DRAROVEL_ParamsPixel).GrayMapZones);
          redMapZones.Assign(((object)(source) as DRAROVEL_ParamsPixel).RedMapZones);
          greenMapZones.Assign(((object)(source) as DRAROVEL_ParamsPixel).GreenMapZones);
          blueMapZones.Assign(((object)(source) as DRAROVEL_ParamsPixel).BlueMapZones);
          fullRGBMapZones.Assign(((object)(source) as DRAROVEL_ParamsPixel).FullRGBMapZones);
          altitudeMapZones.Assign(((object)(source) as DRAROVEL_ParamsPixel).AltitudeMapZones);
        }
        // Runs for every source, whether or not it is a DRAROVEL_ParamsPixel, after the pixel
        // fields are copied.
        base.Assign(source);
      }
      finally {
        // Only the temporary instance made for a null source is freed; the caller's object is
        // never freed here.
        if (!object.Equals((source),(@_source))) {
          object obj = source;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
          source = (obj) as System.MarshalByRefObject;
        }
      }
    }
    
    /// <summary>
    /// Each key is read with the current property value as the fallback and written back through
    /// the property setter, so ini values are clamped and normalized. For example, a stored
    /// Contrast of 250 loads as 100 and a RedBand of -4 loads as -1.
    /// </summary>
    public override void LoadFromIni(DRAROVEL_Ini _ini) {
      Page = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(58692), Page);
      RedBand = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(58716), RedBand);
      GreenBand = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(58746), GreenBand);
      BlueBand = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(58780), BlueBand);
      GridBand = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(58812), GridBand);
      GridNoValue = _ini.ReadFloat(Strings.ResourceStrings.ResolveString(58844), GridNoValue);
      GridShadow = _ini.ReadBoolean(Strings.ResourceStrings.ResolveString(58882), GridShadow);
      Red = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(58918), Red);
      Green = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(58940), Green);
      Blue = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(58966), Blue);
      Brightness = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(58990), Brightness);
      Contrast = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(59026), Contrast);
      Inversion = _ini.ReadBoolean(Strings.ResourceStrings.ResolveString(59058), Inversion);
      GrayScale = _ini.ReadBoolean(Strings.ResourceStrings.ResolveString(59092), GrayScale);
      Histogram = _ini.ReadBoolean(Strings.ResourceStrings.ResolveString(59126), Histogram);
      HistogramPath = _ini.ReadString(Strings.ResourceStrings.ResolveString(59160), HistogramPath);
      // The zone lists are passed by reference and filled by ReadZone in place; the list instances
      // themselves are not replaced.
      _ini.ReadZone(Strings.ResourceStrings.ResolveString(59202), TransparentZones);
      _ini.ReadZone(Strings.ResourceStrings.ResolveString(59248), GrayMapZones);
      _ini.ReadZone(Strings.ResourceStrings.ResolveString(59286), RedMapZones);
      _ini.ReadZone(Strings.ResourceStrings.ResolveString(59322), GreenMapZones);
      _ini.ReadZone(Strings.ResourceStrings.ResolveString(59362), BlueMapZones);
      _ini.ReadZone(Strings.ResourceStrings.ResolveString(59400), FullRGBMapZones);
      _ini.ReadZone(Strings.ResourceStrings.ResolveString(59444), AltitudeMapZones);
    }
    
    public override void SaveToIni(DRAROVEL_Ini _ini) {
      // A fresh instance supplies the constructor default for each key. It is passed next to the
      // current value in every write call and freed in the finally block, even if a write throws.
      DRAROVEL_ParamsPixel defaults = new DRAROVEL_ParamsPixel();
      try {
        _ini.WriteInteger(Strings.ResourceStrings.ResolveString(59490), Page, defaults.Page);
        _ini.WriteInteger(Strings.ResourceStrings.ResolveString(59514), RedBand, defaults.RedBand);
        _ini.WriteInteger(Strings.ResourceStrings.ResolveString(59544), GreenBand, defaults.GreenBand);
        _ini.WriteInteger(Strings.ResourceStrings.ResolveString(59578), BlueBand, defaults.BlueBand);
        _ini.WriteInteger(Strings.ResourceStrings.ResolveString(59610), GridBand, defaults.GridBand);
        _ini.WriteFloat(Strings.ResourceStrings.ResolveString(59642), GridNoValue, defaults.GridNoValue);
        _ini.WriteBoolean(Strings.ResourceStrings.ResolveString(59680), GridShadow, defaults.GridShadow);
        _ini.WriteInteger(Strings.ResourceStrings.ResolveString(59716), Red, defaults.Red);
        _ini.WriteInteger(Strings.ResourceStrings.ResolveString(59738), Green, defaults.Green);
        _ini.WriteInteger(Strings.ResourceStrings.ResolveString(59764), Blue, defaults.Blue);
        _ini.WriteInteger(Strings.ResourceStrings.ResolveString(59788), Brightness, defaults.Brightness);
        _ini.WriteInteger(Strings.ResourceStrings.ResolveString(59824), Contrast, defaults.Contrast);
        _ini.WriteBoolean(Strings.ResourceStrings.ResolveString(59856), Inversion, defaults.Inversion);
        _ini.WriteBoolean(Strings.ResourceStrings.ResolveString(59890), GrayScale, defaults.GrayScale);
        _ini.WriteBoolean(Strings.ResourceStrings.ResolveString(59924), Histogram, defaults.Histogram);
        _ini.WriteString(Strings.ResourceStrings.ResolveString(59958), HistogramPath, defaults.HistogramPath);
        _ini.WriteZone(Strings.ResourceStrings.ResolveString(60000), TransparentZones, defaults.TransparentZones);
        _ini.WriteZone(Strings.ResourceStrings.ResolveString(60046), GrayMapZones, defaults.GrayMapZones);
        _ini.WriteZone(Strings.ResourceStrings.ResolveString(60084), RedMapZones, defaults.RedMapZones);
        _ini.WriteZone(Strings.ResourceStrings.ResolveString(60120), GreenMapZones, defaults.GreenMapZones);
        _ini.WriteZone(Strings.ResourceStrings.ResolveString(60160), BlueMapZones, defaults.BlueMapZones);
        _ini.WriteZone(Strings.ResourceStrings.ResolveString(60198), FullRGBMapZones, defaults.FullRGBMapZones);
        _ini.WriteZone(Strings.ResourceStrings.ResolveString(60242), AltitudeMapZones, defaults.AltitudeMapZones);
      }
      finally {
        {
          object obj = defaults;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
          defaults = (obj) as LorlaRel.NDK.DRAROVEL_ParamsPixel;
        }
      }
    }
    
    /// <summary>
    /// Browsable(false) hides the property from designer property grids. Writes go through setPage,
    /// so they are normalized and touch the parent.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public int Page { get {
      return page;
    } 
      set {
        setPage(value);
      } 
    }

    /// <summary>
    /// Writes go through setRedBand, which turns any negative into -1.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public int RedBand { get {
      return redBand;
    } 
      set {
        setRedBand(value);
      } 
    }

    [global::System.ComponentModel.Browsable(false)]
    public int GreenBand { get {
      return greenBand;
    } 
      set {
        setGreenBand(value);
      } 
    }

    [global::System.ComponentModel.Browsable(false)]
    public int BlueBand { get {
      return blueBand;
    } 
      set {
        setBlueBand(value);
      } 
    }

    [global::System.ComponentModel.Browsable(false)]
    public int GridBand { get {
      return gridBand;
    } 
      set {
        setGridBand(value);
      } 
    }

    /// <summary>
    /// Writes go through setGridNoValue, which stores the value as given.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public double GridNoValue { get {
      return gridNoValue;
    } 
      set {
        setGridNoValue(value);
      } 
    }

    [global::System.ComponentModel.Browsable(false)]
    public bool GridShadow { get {
      return gridShadow;
    } 
      set {
        setGridShadow(value);
      } 
    }

    /// <summary>
    /// Writes are clamped to -100..100 by setRed before being stored.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public int Red { get {
      return red;
    } 
      set {
        setRed(value);
      } 
    }

    [global::System.ComponentModel.Browsable(false)]
    public int Green { get {
      return green;
    } 
      set {
        setGreen(value);
      } 
    }

    [global::System.ComponentModel.Browsable(false)]
    public int Blue { get {
      return blue;
    } 
      set {
        setBlue(value);
      } 
    }

    /// <summary>
    /// Writes are clamped to -100..100 by setBrightness, the same as the color offsets.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public int Brightness { get {
      return brightness;
    } 
      set {
        setBrightness(value);
      } 
    }

    [global::System.ComponentModel.Browsable(false)]
    public int Contrast { get {
      return contrast;
    } 
      set {
        setContrast(value);
      } 
    }

    [global::System.ComponentModel.Browsable(false)]
    public bool Inversion { get {
      return inversion;
    } 
      set {
        setInversion(value);
      } 
    }

    [global::System.ComponentModel.Browsable(false)]
    public bool GrayScale { get {
      return grayScale;
    } 
      set {
        setGrayScale(value);
      } 
    }

    [global::System.ComponentModel.Browsable(false)]
    public bool Histogram { get {
      return histogram;
    } 
      set {
        setHistogram(value);
      } 
    }

    /// <summary>
    /// Writes are compared with CompareStrings and touch only this object.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public string HistogramPath { get {
      return histogramPath;
    } 
      set {
        setHistogramPath(value);
      } 
    }

    /// <summary>
    /// Read-only, so the list instance cannot be swapped, but its contents can be edited, which
    /// fires doTransparentZonesChange.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public global::Borland.Vcl.TStringList TransparentZones { get {
      return transparentZones;
    }
    }

    /// <summary>
    /// Editing the returned list fires doGrayMapZonesChange, which touches the parent and this
    /// object.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public global::Borland.Vcl.TStringList GrayMapZones { get {
      return grayMapZones;
    }
    }

    [global::System.ComponentModel.Browsable(false)]
    public global::Borland.Vcl.TStringList RedMapZones { get {
      return redMapZones;
    }
    }

    [global::System.ComponentModel.Browsable(false)]
    public global::Borland.Vcl.TStringList GreenMapZones { get {
      return greenMapZones;
    }
    }

    [global::System.ComponentModel.Browsable(false)]
    public global::Borland.Vcl.TStringList BlueMapZones { get {
      return blueMapZones;
    }
    }

    [global::System.ComponentModel.Browsable(false)]
    public global::Borland.Vcl.TStringList FullRGBMapZones { get {
      return fullRGBMapZones;
    }
    }

    /// <summary>
    /// Editing the returned list fires doAltitudMapZonesChange; SaveToIni and LoadFromIni handle
    /// this list last.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public global::Borland.Vcl.TStringList AltitudeMapZones { get {
      return altitudeMapZones;
    }
    }

    /// <summary>
    /// Type descriptor used to create DRAROVEL_ParamsPixel objects without naming the class directly.
    /// It records the pixel type handle and links to the parent descriptor.
    /// </summary>
    [global::System.CLSCompliant(false)]
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public class PixelParamsClassInfo : DRAROVEL_ParamsSpecific.SpecificTypeInfo {
      /// <summary>
      /// Shared descriptor, created once by the static constructor.
      /// </summary>
      public static DRAROVEL_ParamsPixel.PixelParamsClassInfo Instance427;
      /// <summary>
      /// Records the runtime type handle of DRAROVEL_ParamsPixel and links to the base descriptor's
      /// Instance as its parent.
      /// </summary>
      public PixelParamsClassInfo() {
        FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_ParamsPixel).TypeHandle;
        FClassParent = DRAROVEL_ParamsSpecific.SpecificTypeInfo.Instance;
      }
      
      static PixelParamsClassInfo() {
        Instance427 = new DRAROVEL_ParamsPixel.PixelParamsClassInfo();
      }
      
      /// <summary>
      /// Returns a new instance with constructor defaults; the caller owns it and is responsible
      /// for disposing its lists.
      /// </summary>
      public override object CreateInstance() {
        return new DRAROVEL_ParamsPixel();
      }
    
    }

  }
}
