/*
 * Holds a feature's chart settings (style, size, numeric values and legend text) and parses the
 * colon-separated text forms of the values and legend. Each setter first resolves its target
 * through prepareParams, which returns this object or a per-section copy created on first write,
 * then changes that target and calls Touch on it only when the value differs. The values text is
 * rebuilt from the stored array on each read, so the setter compares against that rebuilt form.
 * The ini methods read and write the same properties, so loading runs every setter's parsing and
 * validation.
 */
using System;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK {
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisParams")]
  public partial class DRAROVEL_ParamsChart : DRAROVEL_ParamsFeature
    {
    internal DRAROVEL_ChartStyle styleValue;
    internal int sizeValue;
    internal string legendValue;
    /// <summary>
    /// Rebuilt as a whole by setValues, never written in place, so an array shared through
    /// assignInternal keeps its contents.
    /// </summary>
    public Double[] ValuesInternal;
    /// <summary>
    /// Compares and writes the field on the object prepareParams returns, which may differ from the
    /// one the Style getter reads.
    /// </summary>
    protected internal void setStyle( [In] DRAROVEL_ChartStyle _value)
    {
      DRAROVEL_ParamsChart chart = prepareParams() as DRAROVEL_ParamsChart;
      if (chart.styleValue != _value)
      {
        chart.styleValue = _value;
        chart.Touch();
      }
    }

    protected internal void setSize( [In] int _value)
    {
      DRAROVEL_ParamsChart chart = prepareParams() as DRAROVEL_ParamsChart;
      if (chart.sizeValue != _value)
      {
        chart.sizeValue = _value;
        chart.Touch();
      }
    }

    /// <summary>
    /// Joins the stored numbers with a resource-string separator between them; a null or empty
    /// array gives an empty string.
    /// </summary>
    protected internal string getValues()
    {
      string result = "";
      int count = ValuesInternal != null ? ValuesInternal.Length : 0;
      for (int i = 0; i < count; i++)
      {
        if (i > 0)
        {
          result += Strings.ResourceStrings.ResolveString(45916);
        }
        result += LorlaRel.NDK.Units.GisDefs.DotFloatToStr(ValuesInternal[i]);
      }
      return result;
    }

    /// <summary>
    /// Parses colon-separated parts into ValuesInternal, one number per part. For example
    /// "10:20:30" gives [10, 20, 30], while "10:20" parses but is then cleared to an empty array
    /// because no part reached index 2.
    /// </summary>
    protected internal void setValues([In] string _value)
    {
      global::ChartEntry entry; entry = default(global::ChartEntry);
      entry.ChartParams = prepareParams() as DRAROVEL_ParamsChart;
      bool valid = false;
      // Compares with the text rebuilt from the current array, so an input that formats back to
      // the same string is not parsed again.
      if ((Borland.Delphi.Units.System.CompareStrings(entry.ChartParams.Values, _value) != 0)) 
      {
        entry.Index = 0;
        entry.Title = "";
        int first = LorlaRel.NDK.Units.GisDefs.StringFirst();
        int last = LorlaRel.NDK.Units.GisDefs.StringLast(_value);
        int i = first;
        // The guard skips the loop when the input has no characters.
        if ((i <= last)) do
        {
          char c = _value[i - 1] /* 1-based access*/;
          if ((c == ':'))
          {
            valid |= AddValue(ref entry);
          }
          else
          {
            entry.Title += Borland.Delphi.Units.System.CharToString(c);
          }
          ++i;
        } while (i <= last);
        // A trailing colon leaves Title empty, so no extra part is added; "1:2:" stores two
        // values.
        if ((entry.Title.Length > 0))
        {
          valid |= AddValue(ref entry);
        }
        // Fewer than three parts, or no number parsed at index 2 or later, leaves an empty array
        // rather than a partial list.
        if (!valid)
        {
          entry.ChartParams.ValuesInternal = new double[0];
        }
        entry.ChartParams.Touch();
      }
    }

    /// <summary>
    /// Grows the array to Index + 1 entries, copying earlier entries, then fills the current slot.
    /// It returns true only when a part at index 2 or later parses. It then resets Title and
    /// advances Index for the next part.
    /// </summary>
    private static bool AddValue([In] ref global::ChartEntry entry)
    {
      bool result = false;
      double[] oldValues = entry.ChartParams.ValuesInternal;
      // A new array is built for every part, so the final length equals the number of parts added
      // and any longer old array is cut.
      double[] newValues = new double[entry.Index + 1];
      if (oldValues != null)
      {
        System.Array.Copy(oldValues, newValues, System.Math.Min(oldValues.Length, newValues.Length));
      }
      entry.ChartParams.ValuesInternal = newValues;
      if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(entry.Title))
      {
        // An empty part between colons stores this value and does not count toward the result.
        entry.ChartParams.ValuesInternal[entry.Index] = 1.7e+308;
      }
      else
      {
        try
        {
          entry.ChartParams.ValuesInternal[entry.Index] = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(entry.Title);
          if (entry.Index >= 2)
          {
            result = true;
          }
        }
        catch (System.Exception)
        {
          // Text that does not parse stores 0 and leaves the result false.
          entry.ChartParams.ValuesInternal[entry.Index] = 0d;
        }
      }
      entry.Title = "";
      entry.Index = entry.Index + 1;
      return result;
    }

    /// <summary>
    /// Same walk as setValues over colon-ended parts, which AddLegendPart appends to the legend
    /// with their colons, so the stored text keeps the part boundaries that readers split on.
    /// The legend is kept only if a part at index 2 or later is not empty.
    /// </summary>
    protected internal void setLegend([In] string _value)
    {
      // Unlike setValues, each colon is appended to the part before the part is closed, so the
      // legend keeps its separators.
      global::IndexedText part = default(global::IndexedText);
      DRAROVEL_ParamsChart chart = prepareParams() as DRAROVEL_ParamsChart;
      bool valid = false;
      if (Borland.Delphi.Units.System.CompareStrings(chart.legendValue, _value) != 0)
      {
        part.Index = 0;
        part.Text = "";
        // The legend is rebuilt from empty, so nothing from the previous legend survives a change.
        chart.legendValue = "";
        string text = _value ?? "";
        for (int i = 0; i < text.Length; i++)
        {
          part.Text += Borland.Delphi.Units.System.CharToString(text[i]);
          if (text[i] == ':')
          {
            valid |= AddLegendPart(ref part, chart);
          }
        }
        if (part.Text.Length > 0)
        {
          valid |= AddLegendPart(ref part, chart);
        }
        if (!valid)
        {
          chart.legendValue = "";
        }
        chart.Touch();
      }
    }

    private static bool AddLegendPart([In] ref global::IndexedText part, DRAROVEL_ParamsChart chart)
    {
      bool result = false;
      if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(part.Text))
      {
        // Parts are appended in order; "a:b:c" becomes "a:" + "b:" + "c".
        chart.legendValue = chart.legendValue + part.Text;
        if (part.Index >= 2)
        {
          result = true;
        }
      }
      part.Text = "";
      part.Index = part.Index + 1;
      return result;
    }

    /// <summary>
    /// When the parent is a section vector with a shape, writes go to that section's chart, which
    /// is cloned from this one on the first write and kept in section.chartParams. In every other
    /// case the object itself is returned.
    /// </summary>
    internal override DRAROVEL_ParamsVector prepareParams()
    {
      DRAROVEL_ParamsSectionVector section;
      DRAROVEL_ParamsVector result;
      if (Parent != null && ((Parent as DRAROVEL_ParamsSectionVector)).shape != null)
      {
        section = ResolveCodePage();
        if (section.chartParams == null)
        {
          result = CreateCopy() as DRAROVEL_ParamsChart;
          result.Parent = section;
          section.chartParams = result as DRAROVEL_ParamsChart;
        }
        else
        {
          result = section.chartParams;
        }
      }
      else
      {
        result = this;
      }
      return result;
    }

    /// <summary>
    /// Copies the chart fields from the source and then lets the base class copy the shared feature
    /// fields. A null source resets everything to constructor defaults by copying from a temporary
    /// instance.
    /// </summary>
    internal override void assignInternal( MarshalByRefObject _source)
    {
      MarshalByRefObject source;
      if (_source == null)
      {
        source = new DRAROVEL_ParamsChart();
      }
      else
      {
        source = _source;
      }
      try
      {
        if (source is DRAROVEL_ParamsChart)
        {
          styleValue = (source as DRAROVEL_ParamsChart).Style;
          sizeValue = (source as DRAROVEL_ParamsChart).Size;
          // Copies the array reference, so both objects hold the same array until one of them
          // parses new values.
          ValuesInternal = (source as DRAROVEL_ParamsChart).ValuesInternal;
          legendValue = (source as DRAROVEL_ParamsChart).Legend;
        }
        base.assignInternal(source);
      }
      finally
      {
        // Frees only the temporary default created above, never the caller's object.
        if (!object.Equals(source, _source))
        {
          object obj = source;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
        }
      }
    }

    /// <summary>
    /// Defaults are a pie chart of size 250, with no values and no legend.
    /// </summary>
    public  DRAROVEL_ParamsChart()
    {
      styleValue = DRAROVEL_ChartStyle.gisChartStylePie;
      sizeValue = 250;
      base.ColorExParams = new DRAROVEL_ParamsField(this);
      OutlineColorParams = new DRAROVEL_ParamsField(this);
    }

    /// <summary>
    /// Copies into the prepareParams target, so assigning to a sectioned chart fills its
    /// per-section copy.
    /// </summary>
    public override void Assign( MarshalByRefObject _source)
    {
      DRAROVEL_ParamsChart chart = prepareParams() as DRAROVEL_ParamsChart;
      chart.assignInternal(_source);
    }

    /// <summary>
    /// Each key uses the current value as its fallback, and the properties run their setters, so
    /// values and legend text go through parsing and may be cleared.
    /// </summary>
    public override void LoadFromIni( [In] DRAROVEL_Ini _ini)
    {
      Style = _ini.ReadChart(Strings.ResourceStrings.ResolveString(45928), Style);
      Size = _ini.ReadInteger(Strings.ResourceStrings.ResolveString(45954), Size);
      Values = _ini.ReadString(Strings.ResourceStrings.ResolveString(45978), Values);
      Legend = _ini.ReadString(Strings.ResourceStrings.ResolveString(46006), Legend);
      ShowLegend = _ini.ReadBoolean(Strings.ResourceStrings.ResolveString(46034), ShowLegend);
    }

    /// <summary>
    /// Writes each setting next to a default. The root section's own chart is compared with a new
    /// default instance, while any other chart is compared with the root section's chart.
    /// </summary>
    public override void SaveToIni( [In] DRAROVEL_Ini _ini)
    {
      DRAROVEL_ParamsChart defaults;
      if (object.Equals((GetRoot() as DRAROVEL_ParamsSectionVector).Chart, this))
      {
        defaults = new DRAROVEL_ParamsChart();
      }
      else
      {
        defaults = (GetRoot() as DRAROVEL_ParamsSectionVector).Chart;
      }
      try
      {
        _ini.WriteChart(Strings.ResourceStrings.ResolveString(46070), Style, defaults.Style);
        _ini.WriteInteger(Strings.ResourceStrings.ResolveString(46096), Size, defaults.Size);
        _ini.WriteString(Strings.ResourceStrings.ResolveString(46120), Values, defaults.Values);
        _ini.WriteString(Strings.ResourceStrings.ResolveString(46148), Legend, defaults.Legend);
        _ini.WriteBoolean(Strings.ResourceStrings.ResolveString(46176), ShowLegend, defaults.ShowLegend);
      }
      finally
      {
        // Frees the defaults only when they were created here; the root's chart is still in use.
        if (object.Equals((GetRoot() as DRAROVEL_ParamsSectionVector).Chart, this))
        {
          object obj = defaults;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
        }
      }
    }

    [System.CLSCompliant(false)]
    [ComVisible(false)]
    public class ChartTypeInfo : DRAROVEL_ParamsFeature.FeatureClassInfo
    {
      /// <summary>
      /// Shared class-info object; CreateInstance gives a chart with constructor defaults.
      /// </summary>
      public static DRAROVEL_ParamsChart.ChartTypeInfo Instance424  =  new DRAROVEL_ParamsChart.ChartTypeInfo();
      public  ChartTypeInfo()
      {
        FInstanceTypeHandle = typeof(DRAROVEL_ParamsChart).TypeHandle;
        FClassParent = DRAROVEL_ParamsFeature.FeatureClassInfo.SharedInstance;
      }
      public override Object CreateInstance()
      {
        return new DRAROVEL_ParamsChart();
      }  
    }

    /// <summary>
    /// Style of chart.
    /// </summary>
    [System.ComponentModel.Browsable(false)]    
    public DRAROVEL_ChartStyle Style
    {
      get
      {
        // Reads this object's field, not the prepareParams target, so after a sectioned write the
        // getter may not show the new value.
        return styleValue;
      }
      [param: In]
      set
      {
        setStyle(value );
      }
    }
    
    /// <summary>
    /// Size of chart.
    /// </summary>
    [System.ComponentModel.Browsable(false)]    
    public int Size
    {
      get
      {
        return sizeValue;
      }
      [param: In]
      set
      {
        setSize(value );
      }
    }
    
    /// <summary>
    /// Values to be shown in chart.
    /// </summary>
    [System.ComponentModel.Browsable(false)]    
    public string Values
    {
      get
      {
        // Built anew from ValuesInternal on every read.
        return getValues();
      }
      [param: In]
      set
      {
        setValues(value );
      }
    }
    
    /// <summary>
    /// Legend to be shown in GIS Barchar Legend.
    /// </summary>
    [System.ComponentModel.Browsable(false)]    
    public string Legend
    {
      get
      {
        return legendValue;
      }
      [param: In]
      set
      {
        setLegend(value );
      }
    }
  }
} // namespace
