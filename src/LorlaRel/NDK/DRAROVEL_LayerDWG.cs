/*
 * Provides a vector layer read from a DWG file. setUp creates a DRAROVEL_DWGFile for Path and
 * reads it, declares the attribute fields, and lets the file build shapes into the layer while the
 * viewer shows a busy state. The layout choice lives in CurrentLayoutIndex and is passed to the
 * file only when one exists. Rebuild clears Items and builds the shapes again from the file
 * already read. doDestroy frees the file, and the nested LayerDwgClass is the metaclass that
 * creates new layers.
 */
using System;
using System.Web;
using System.Windows.Forms;
using BorDe = Borland.Delphi;
using Math = System.Math;
using TGGui = LorlaRel.NDK;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
#pragma warning disable 1591
  [BorDe.TUnitName("LorlaRel.NDK.GisLayerDWG")]
  public class DRAROVEL_LayerDWG : DRAROVEL_LayerVector
  {

    /// <summary>
    /// Null until the layer is opened; it is cast to DRAROVEL_DWGFile wherever it is used.
    /// </summary>
    internal System.Object DwgFile;

    /// <summary>
    /// Kept even while DwgFile is null; only setLayoutIndex copies it to the file.
    /// </summary>
    internal int CurrentLayoutIndex;

    /// <summary>
    /// Changing the layout does not rebuild the shapes by itself; call Rebuild afterwards to
    /// refresh Items.
    /// </summary>
    protected internal void setLayoutIndex( int _index )
    {
      this.CurrentLayoutIndex = _index;
      if ( this.DwgFile != null )
      {
        (this.DwgFile as DRAROVEL_DWGFile).LayoutIndex = _index;
      }

    }

    /// <summary>
    /// Before the layer is opened this reports 0 layouts.
    /// </summary>
    protected internal int getLayoutCount(  )
    {
      int result;
      if ( this.DwgFile != null )
      {
        result = (this.DwgFile as DRAROVEL_DWGFile).LayoutCount;
      }
      else
      {
        result = 0;
      }

      return result;
    }

    /// <summary>
    /// Before opening, any index gives an empty string; after opening, the index goes straight to
    /// the file's indexer, which decides what happens out of range.
    /// </summary>
    protected internal string getLayoutName( int _idx )
    {
      string result;
      if ( this.DwgFile != null )
      {
        result = (this.DwgFile as DRAROVEL_DWGFile)[_idx];
      }
      else
      {
        result = "";
      }

      return result;
    }

    protected internal override void setUp(  )
    {
      // Base setup runs first. The fields are declared after Read and before BuildShapes, so the
      // shape builders find them in place.
      base.setUp(  );
      if ( (this.Viewer != null) )
      {
        // The busy caption is GIS_RS_BUSY_READ formatted with the layer Name.
        this.Viewer.BusyPrepare(this, Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_READ, new object[] {Name}));
      }

      this.DwgFile = new DRAROVEL_DWGFile(this.Path);
      try
      {
        {
          (this.DwgFile as DRAROVEL_DWGFile).Read(  );
          // The fields the shape builders set: the entity handle (T_DWG_Object), the kind of
          // each entity (point, line, solid, arc, circle, text, mtext, ray, attribute
          // definition, attribute, ellipse, 3D face, dimension, lwpolyline, polylines) and the
          // text of the text entities.
          addField( Strings.ResourceStrings.ResolveString(380080), DRAROVEL_FieldType.gisFieldTypeNumber, 10 );
          // 14 string fields of width 16 come from this loop and 5 of width 255 from the next one;
          // with the numeric field and the two literals that makes 22 fields when none exists yet.
          foreach ( int id in new int[] { 385442, 385476, 385508, 385542, 385572, 385630, 385706, 385762, 385814, 385894, 385952, 385990, 386048, 380192 } )
            addField( Strings.ResourceStrings.ResolveString(id), DRAROVEL_FieldType.gisFieldTypeString, 16 );
          foreach ( int id in new int[] { 385608, 385684, 385792, 385872, 386026 } )
            addField( Strings.ResourceStrings.ResolveString(id), DRAROVEL_FieldType.gisFieldTypeString, 255 );
          addField( "LWPOLYNAME", DRAROVEL_FieldType.gisFieldTypeString, 16 );
          addField( "TRACENAME", DRAROVEL_FieldType.gisFieldTypeString, 16 );
          (this.DwgFile as DRAROVEL_DWGFile).BuildShapes(this);
        }

      }
      finally
      {
        // BusyRelease runs even if Read or BuildShapes throws. DwgFile stays assigned in that case
        // and is freed by doDestroy, while FAge and FFileInfo are left unset.
        if ( (this.Viewer != null) )
        {
          this.Viewer.BusyRelease(this);
        }

      }

      if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists(this.Path) )
      {
        // The file age is recorded only when the path exists as a file.
        this.FAge = ((System.DateTime)(LorlaRel.NDK.Units.GisDefs.GisFileAge(this.Path)));
      }

      this.FFileInfo = "DWG AutoCAD™ Format";
    }

    /// <summary>
    /// Adds a field unless one of that name is there already.
    /// </summary>
    private void addField( string _name, DRAROVEL_FieldType _type, int _width )
    {
      // FindField gives a negative value when the name is absent. An existing field of the same
      // name keeps its own type and width, so a repeated setUp adds nothing twice.
      if ( this.FindField(_name) < 0 )
      {
        this.AddFieldInternal(_name, _type, _width, 0);
      }

    }

    protected internal override void doDestroy(  )
    {
      // DwgFile is null when the layer was never opened; that case goes to FreeObjectNotNil as
      // well.
      LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil(this.DwgFile as DRAROVEL_DWGFile);
      base.doDestroy(  );
    }

    public DRAROVEL_LayerDWG(  ) : base(  )
    {
      // The persistent and in-memory flags are ORed in, which keeps any subtype flags set by the
      // base constructor.
      this.FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
    }

    /// <summary>
    /// Needs an opened layer, since it uses DwgFile without a null check. Items are cleared before
    /// building, so a failure leaves the layer empty or only partly filled.
    /// </summary>
    public void Rebuild(  )
    {
      this.Items.Clear(  );
      if ( (this.Viewer != null) )
      {
        this.Viewer.BusyPrepare(this, Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_READ, new object[] {Name}));
      }

      try
      {
        {
          (this.DwgFile as DRAROVEL_DWGFile).BuildShapes(this);
        }

      }
      finally
      {
        if ( (this.Viewer != null) )
        {
          this.Viewer.BusyRelease(this);
        }

      }

    }

    [System.ComponentModel.Browsable(false)]
    public int LayoutIndex
    {
      get
      {
        return this.CurrentLayoutIndex;
      }
      set
      {
        setLayoutIndex(value);
      }
    }

    [System.ComponentModel.Browsable(false)]
    public int LayoutCount
    {
      get
      {
        return getLayoutCount(  );
      }
    }

    [System.Runtime.CompilerServices.IndexerName("LayoutName")]
    [System.ComponentModel.Browsable(false)]
    public string this[int _idx]
    {
      get
      {
        return getLayoutName(_idx);
      }
    }

    static DRAROVEL_LayerDWG(  )
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerDWG).TypeHandle);
    }

    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class LayerDwgClass : LorlaRel.NDK.DRAROVEL_LayerVector.LayerVectorClass
    {
      public static LorlaRel.NDK.DRAROVEL_LayerDWG.LayerDwgClass Instance = new LorlaRel.NDK.DRAROVEL_LayerDWG.LayerDwgClass();

      public LayerDwgClass(  )
        : base()

      {
        this.FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_LayerDWG).TypeHandle;
        // Links this metaclass to the vector layer metaclass, so class-parent queries walk up to
        // it.
        this.FClassParent = LorlaRel.NDK.DRAROVEL_LayerVector.LayerVectorClass.Instance;
      }

      /// <summary>
      /// The new layer has no file yet; setUp opens and reads it.
      /// </summary>
      public override System.Object CreateInstance(  )
      {
        System.Object result;
        result = new LorlaRel.NDK.DRAROVEL_LayerDWG(  );
        return result;
      }

      static LayerDwgClass(  )
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_LayerDWG).TypeHandle);
      }
    }
  }
#pragma warning restore 1591
}
