/*
 * A modal dialog for choosing an attribute field, a numeric factor with its unit, and a marker
 * scalability flag. FillFields and FillUnits fill the two combo boxes, and each puts a blank entry
 * first. FillUnits filters the global coordinate system unit list by UnitsType and reads IsNative,
 * so a caller sets both before calling it. The factor spin edit and the units combo keep each
 * other in step: picking a unit copies its factor into the spin edit, and editing the factor
 * selects the matching unit with the lowest EPSG code, or the blank entry. IsUpdating keeps these
 * two handlers from feeding back into each other. Execute shows the form modally, with an optional
 * help callback.
 */
namespace LorlaRel.NDK
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;

using Borland.Delphi;
using LorlaRel.NDK;

public class DRAROVEL_ControlFieldFactor : System.Windows.Forms.Form
{
  public System.ComponentModel.Container Components ;
  public System.Windows.Forms.Button btnOK ;
  public System.Windows.Forms.Button btnCancel ;
  public System.Windows.Forms.Button btnHelp ;
  public System.Windows.Forms.ComboBox cmbFields ;
  public System.Windows.Forms.Label lblFields ;
  public System.Windows.Forms.Label lblFactor ;
  public System.Windows.Forms.Label lblUnits ;
  public DRAROVEL_SpinEdit spnFactor ;
  public System.Windows.Forms.ComboBox cmbUnits ;
  public System.Windows.Forms.CheckBox chkScalable ;
  internal DRAROVEL_HelpEvent HelpHandler ;
  /// <summary>
  /// Set only while spnFactor_Change changes the unit selection, so cmbUnits_SelectedIndexChanged
  /// does not write a factor back into the spin edit in the middle of that update.
  /// </summary>
  internal bool IsUpdating ;
  /// <summary>
  /// Chooses which units FillUnits lists, and chkScalable is enabled only for the linear type.
  /// </summary>
  public DRAROVEL_CSUnitsType UnitsType ;
  /// <summary>
  /// When true, FillUnits disables the factor, units and scalability controls once the lists are
  /// filled.
  /// </summary>
  public bool IsNative ;

  /*.$REGION 'Region methods DRAROVEL_ControlFieldFactor'*/
  public void InitializeComponent()
  {

    // 
    //   DRAROVEL_ControlFieldFactor.lblFactor
    // 
    lblFactor = new System.Windows.Forms.Label() ;

    // 
    //   DRAROVEL_ControlFieldFactor.lblUnits
    // 
    lblUnits = new System.Windows.Forms.Label() ;

    // 
    //   DRAROVEL_ControlFieldFactor.cmbUnits
    // 
    cmbUnits = new System.Windows.Forms.ComboBox() ;

    // 
    //   DRAROVEL_ControlFieldFactor.chkScalable
    // 
    chkScalable = new System.Windows.Forms.CheckBox() ;

    // 
    //   DRAROVEL_ControlFieldFactor.lblFields
    // 
    lblFields = new System.Windows.Forms.Label() ;

    // 
    //   DRAROVEL_ControlFieldFactor.cmbFields
    // 
    cmbFields = new System.Windows.Forms.ComboBox() ;

    // 
    //   DRAROVEL_ControlFieldFactor.btnCancel
    // 
    btnCancel = new System.Windows.Forms.Button() ;

    // 
    //   DRAROVEL_ControlFieldFactor.btnOK
    // 
    btnOK = new System.Windows.Forms.Button() ;

    // 
    //   DRAROVEL_ControlFieldFactor.btnHelp
    // 
    btnHelp = new System.Windows.Forms.Button() ;

    // 
    //   DRAROVEL_ControlFieldFactor.lblFactor
    // 
    lblFactor.SuspendLayout() ;

    // 
    //   DRAROVEL_ControlFieldFactor.lblUnits
    // 
    lblUnits.SuspendLayout() ;

    // 
    //   DRAROVEL_ControlFieldFactor.cmbUnits
    // 
    cmbUnits.SuspendLayout() ;

    // 
    //   DRAROVEL_ControlFieldFactor.chkScalable
    // 
    chkScalable.SuspendLayout() ;

    // 
    //   DRAROVEL_ControlFieldFactor.lblFields
    // 
    lblFields.SuspendLayout() ;

    // 
    //   DRAROVEL_ControlFieldFactor.cmbFields
    // 
    cmbFields.SuspendLayout() ;

    // 
    //   DRAROVEL_ControlFieldFactor.btnCancel
    // 
    btnCancel.SuspendLayout() ;

    // 
    //   DRAROVEL_ControlFieldFactor.btnOK
    // 
    btnOK.SuspendLayout() ;

    // 
    //   DRAROVEL_ControlFieldFactor.btnHelp
    // 
    btnHelp.SuspendLayout() ;

    // 
    //   DRAROVEL_ControlFieldFactor
    // 
    this.SuspendLayout() ;

    // 
    //   DRAROVEL_ControlFieldFactor.lblFields
    // 
    lblFields.Location = new System.Drawing.Point(8, 8) ;
    lblFields.Name = "lblFields" ;
    lblFields.Size = new System.Drawing.Size(236, 13) ;
    lblFields.TabIndex = 0 ;
    lblFields.Text = "Attribute field" ;

    // 
    //   DRAROVEL_ControlFieldFactor.cmbFields
    // 
    cmbFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList ;
    cmbFields.Location = new System.Drawing.Point(8, 23) ;
    cmbFields.Name = "cmbFields" ;
    cmbFields.Size = new System.Drawing.Size(236, 21) ;
    cmbFields.Sorted = true ;
    cmbFields.TabIndex = 1 ;

    // 
    //   DRAROVEL_ControlFieldFactor.lblFactor
    // 
    lblFactor.Location = new System.Drawing.Point(8, 54) ;
    lblFactor.Name = "lblFactor" ;
    lblFactor.Size = new System.Drawing.Size(115, 13) ;
    lblFactor.TabIndex = 2 ;
    lblFactor.Text = "Factor" ;

    // 
    //   DRAROVEL_ControlFieldFactor.lblUnits
    // 
    lblUnits.Location = new System.Drawing.Point(129, 54) ;
    lblUnits.Name = "lblUnits" ;
    lblUnits.Size = new System.Drawing.Size(115, 13) ;
    lblUnits.TabIndex = 4 ;
    lblUnits.Text = "Size units" ;

    // 
    //   DRAROVEL_ControlFieldFactor.cmbUnits
    // 
    cmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList ;
    cmbUnits.Location = new System.Drawing.Point(129, 69) ;
    cmbUnits.Name = "cmbUnits" ;
    cmbUnits.Size = new System.Drawing.Size(115, 21) ;
    cmbUnits.Sorted = true ;
    cmbUnits.TabIndex = 5 ;
    cmbUnits.SelectedIndexChanged+= new System.EventHandler( cmbUnits_SelectedIndexChanged ) ;

    // 
    //   DRAROVEL_ControlFieldFactor.chkScalable
    // 
    chkScalable.Location = new System.Drawing.Point(8, 100) ;
    chkScalable.Name = "chkScalable" ;
    chkScalable.Size = new System.Drawing.Size(236, 17) ;
    chkScalable.TabIndex = 6 ;
    chkScalable.Text = "Unlimited scalability of the marker" ;

    // 
    //   DRAROVEL_ControlFieldFactor.btnOK
    // 
    btnOK.DialogResult = System.Windows.Forms.DialogResult.OK ;
    btnOK.Location = new System.Drawing.Point(273, 8) ;
    btnOK.Name = "btnOK" ;
    btnOK.Size = new System.Drawing.Size(75, 25) ;
    btnOK.TabIndex = 7 ;
    btnOK.Text = "OK" ;

    // 
    //   DRAROVEL_ControlFieldFactor.btnCancel
    // 
    btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel ;
    btnCancel.Location = new System.Drawing.Point(273, 39) ;
    btnCancel.Name = "btnCancel" ;
    btnCancel.Size = new System.Drawing.Size(75, 25) ;
    btnCancel.TabIndex = 8 ;
    btnCancel.Text = "Cancel" ;

    // 
    //   DRAROVEL_ControlFieldFactor.btnHelp
    // 
    btnHelp.Location = new System.Drawing.Point(273, 70) ;
    btnHelp.Name = "btnHelp" ;
    btnHelp.Size = new System.Drawing.Size(75, 25) ;
    btnHelp.TabIndex = 9 ;
    btnHelp.Text = "&Help" ;
    btnHelp.Click+= new System.EventHandler( btnHelp_Click ) ;

    // 
    //   DRAROVEL_ControlFieldFactor
    // 
    AutoScaleBaseSize = new System.Drawing.Size(5, 13) ;
    ClientSize = new System.Drawing.Size(360, 130) ;
    Controls.Add(lblFields) ;
    Controls.Add(cmbFields) ;
    Controls.Add(lblFactor) ;
    Controls.Add(lblUnits) ;
    Controls.Add(cmbUnits) ;
    Controls.Add(chkScalable) ;
    Controls.Add(btnOK) ;
    Controls.Add(btnCancel) ;
    Controls.Add(btnHelp) ;
    FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog ;
    KeyPreview = true ;
    Location = new System.Drawing.Point( 0, 0 ) ;
    MaximizeBox = false ;
    MinimizeBox = false ;
    Name = "DRAROVEL_ControlFieldFactor" ;
    ShowInTaskbar = false ;
    StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen ;
    Text = "Dialog" ;
    KeyDown+= new System.Windows.Forms.KeyEventHandler( DRAROVEL_ControlFieldFactor_KeyDown ) ;
    this.ResumeLayout(false) ;
  }

  /// <summary>
  /// KeyPreview is set in InitializeComponent, so the form sees these keys before the focused
  /// control does. Setting DialogResult closes the modal dialog, and F1 goes through the same help
  /// path as the button.
  /// </summary>
  public void DRAROVEL_ControlFieldFactor_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
  {
	  if ( e.KeyCode == System.Windows.Forms.Keys.Escape ) 
    {
      DialogResult = System.Windows.Forms.DialogResult.Cancel ;
    }
	  else if ( e.KeyCode == System.Windows.Forms.Keys.Return ) 
    {
      DialogResult = System.Windows.Forms.DialogResult.OK ;
    }
	  else if ( e.KeyCode == System.Windows.Forms.Keys.F1 ) 
    {
      btnHelp_Click( sender, e ) ;
    }
  }

  public void cmbUnits_SelectedIndexChanged( object sender, System.EventArgs e )
  {
	  CoordinateSystemUnits.CsUnitEntry unt ;
    // The blank first entry has null Units, so choosing it leaves the factor unchanged. Setting
    // spnFactor.Value raises TextChanged, and spnFactor_Change then selects the lowest-EPSG unit
    // that has this factor.
    if ( !IsUpdating  && ( cmbUnits.SelectedIndex > -1 ) ) 
    {
      unt=(cmbUnits.Items[ cmbUnits.SelectedIndex ] as CoordinateSystemUnits.CsUnitEntry) ;
      if ( (unt != null) && (unt.Units != null) )
        spnFactor.Value = unt.Units.Factor ;
    }
  }

  public void btnHelp_Click( object sender, System.EventArgs e )

  {
    if( HelpHandler != null )
    {
      // The form's Name, set in InitializeComponent, is passed as the help topic.
      HelpHandler( sender, new DRAROVEL_HelpEventArgs( this.Name ) );
    };
  }

  public void spnFactor_Change( object sender, System.EventArgs e )
  {
	  CoordinateSystemUnits.CsUnitEntry unt ;
	  int id ;
	  int idx ;
	  int i;
	  int i_;
    if ( !IsUpdating ) 
    {
      IsUpdating = true ;
      try
      {
        // With id starting at Int32.MaxValue, the first match always wins and later matches win
        // only with a smaller EPSG code. For example, matching entries with EPSG 20 and 10 select
        // the one with 10. If nothing matches, idx stays 0, which is the blank entry.
        id = Int32.MaxValue ;
        idx = 0 ;
        {i_=cmbUnits.Items.Count;
        for( i = 0; i < i_ ; ++i ) 
        {
          unt = cmbUnits.Items[ i ] as CoordinateSystemUnits.CsUnitEntry ;
          if ( (unt != null)
               && (unt.Units != null)
               && Borland.Vcl.Units.Math.SameValue( unt.Units.Factor, spnFactor.Value, 1e-10 )
               && ( unt.Units.EPSG < id) ) 
          {
            id = unt.Units.EPSG ;
            idx = i ;
          }
        }}
        // Setting SelectedIndex raises SelectedIndexChanged, and the handler returns early because
        // IsUpdating is still true.
        cmbUnits.SelectedIndex = idx ;
      }
      finally
      {
        IsUpdating = false ;
      }
    }
  }
  /*.$ENDREGION*/

  /*.$REGION 'Region destructors DRAROVEL_ControlFieldFactor'*/
  protected override void Dispose( bool Disposing )
  {
    if( Disposing && (Components != null) )
      Components.Dispose();
    base.Dispose( Disposing );
  }
  /*.$ENDREGION*/
  /*.$REGION 'Region implements DRAROVEL_ControlFieldFactor'*/
  internal void ApplyLocalization()
  {
    byte lang;
    // The font is rebuilt only when its charset differs from the localized one, keeping the font's
    // name, size, style and unit.
    lang = (byte)( LorlaRel.NDK.Units.GisResource.GisLocalizedCharset() );
    if ( Font.GdiCharSet != lang )
      Font = new Font( Font.Name, Font.Size, Font.Style, Font.Unit, 
                      lang, Font.GdiVerticalFont
                     );

    Text = LorlaRel.NDK.Units.GisResource.GIS_RS_FIELDFACTOR;
    lblFields.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_FIELDFACTOR_FIELD;
    lblFactor.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_FIELDFACTOR_FACTOR;
    lblUnits.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_FIELDFACTOR_UNITS;
    chkScalable.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_FIELDFACTOR_SCALABLE;
    btnOK.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_OK;
    btnCancel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_CANCEL;
    btnHelp.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_HELP;
  }

  /// <summary>
  /// spnFactor is built here rather than in InitializeComponent. Its TextChanged handler is
  /// attached only after Value is set to 1.0, so that first assignment does not start a unit
  /// lookup. ApplyLocalization then replaces the designer texts.
  /// </summary>
  public DRAROVEL_ControlFieldFactor() : base()
  {
    InitializeComponent() ;
    IsUpdating = false;
    spnFactor = new DRAROVEL_SpinEdit();
    spnFactor.Location = new System.Drawing.Point(8, 69);
    // The factor may range from -1e11 to 1e11 and is shown with 10 decimal places.
    spnFactor.MinVal = -100000000000;
    spnFactor.MaxVal = 1.0E11;
    spnFactor.Mode = LorlaRel.NDK.DRAROVEL_SpinEditMode.spinVALUE;
    spnFactor.Precision = 10;
    spnFactor.Size = new System.Drawing.Size(115, 21);
    spnFactor.TabIndex = 3;
    spnFactor.Value = 1.0;
    spnFactor.TextChanged+= new EventHandler( spnFactor_Change ) ;
    this.Controls.Add(spnFactor);
    ApplyLocalization() ;
  }

  public void FillUnits()
  {
	  CoordinateSystemUnits.CsUnitEntry item ;
	  LorlaRel.NDK.DRAROVEL_CSUnits unit=default(LorlaRel.NDK.DRAROVEL_CSUnits);
	  int i;
	  int i_;
    cmbUnits.BeginUpdate();
    try
    {
      cmbUnits.Items.Clear() ;
      // The blank entry has null units. Because the combo is sorted and its ToString is empty, it
      // sorts first, and spnFactor_Change falls back to index 0 when no unit matches.
      item = new CoordinateSystemUnits.CsUnitEntry( null, "" ) ;
      cmbUnits.Items.Add( item ) ;
      {i_=LorlaRel.NDK.Units.GisCsBase.CSUnitsList().Count();
      for( i = 0; i < i_ ; ++i ) 
      {
        unit = LorlaRel.NDK.Units.GisCsBase.CSUnitsList()[ i ] ;
        // Only units with no master EPSG code and of the dialog's UnitsType are listed, shown by
        // their WKT name with underscores turned into spaces.
        if ( ( unit.MasterEPSG <= 0 )
             && ( UnitsType == unit.UnitsType )
           ) 
        {
          item = new CoordinateSystemUnits.CsUnitEntry( unit,
                   Borland.Vcl.Units.SysUtils.StringReplace(
                     unit.WKT,
                     "_",
                     " ",
                     Borland.Vcl.TReplaceFlags.rfReplaceAll
                   )
                 ) ;
          cmbUnits.Items.Add( item ) ;
        }
      }}
      chkScalable.Enabled = ( UnitsType == DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear ) ;
    }
    finally
    {
      cmbUnits.EndUpdate();
      // Runs even if filling fails. It selects the unit that matches the current factor, which is
      // 1.0 on a new form.
      spnFactor_Change(this, new System.EventArgs());
    }
    // When IsNative is false these controls keep the states set above.
    if (IsNative)
    {
      lblFactor.Enabled = !IsNative;
      spnFactor.Enabled = !IsNative;
      lblUnits.Enabled = !IsNative;
      cmbUnits.Enabled = !IsNative;
      chkScalable.Enabled = !IsNative;
    }
  }

  /// <summary>
  /// Field names follow a blank first item, and the combo sorts them alphabetically.
  /// </summary>
  public void FillFields( [System.Runtime.InteropServices.In] Borland.Vcl.TStrings _list )
  {
	  int i;
	  int i_;
    cmbFields.BeginUpdate();
    try
    {
      cmbFields.Items.Clear() ;
      cmbFields.Items.Add( "" ) ;
      {i_=_list.Count;
      for( i = 0; i < i_ ; ++i ) 
      {
        cmbFields.Items.Add( _list.get_Strings( i ) ) ;
      }}
    }
    finally
    {
      cmbFields.EndUpdate() ;
    }
  }

  public System.Windows.Forms.DialogResult Execute( DRAROVEL_HelpEvent _onhelp )
  {
    HelpHandler = _onhelp ;
    // With no handler the Help button is hidden. F1 still calls btnHelp_Click, which then does
    // nothing because it checks for null.
    btnHelp.Visible = ( HelpHandler != null ) ;
    return ShowDialog() ;
  }

  public System.Windows.Forms.DialogResult Execute()

  {
    // Shows the dialog without help.
    return Execute( null );
  }
  
  /*.$ENDREGION*/

  [CLSCompliant(false)]
  [ComVisible(false)]
  public class FormFactory : ComponentClassType
  {
    public static FormFactory Instance = new FormFactory();

    public FormFactory() : base()
    {
      FInstanceTypeHandle = typeof(DRAROVEL_ControlFieldFactor).TypeHandle;
    }

    public virtual object CreateInstance()
    {
      return new DRAROVEL_ControlFieldFactor() ;
    }
  }
}

}

namespace CoordinateSystemUnits { // section of internal definitions

  using System;
  using System.ComponentModel;
  using System.Reflection;
  using System.Runtime.InteropServices;

  using Borland.Delphi;

  /*.$REGION 'Region types CoordinateSystemUnits.CsUnitEntry'*/
  internal class CsUnitEntry 
  {
    /// <summary>
    /// Null for the blank entry that FillUnits adds first.
    /// </summary>
    internal LorlaRel.NDK.DRAROVEL_CSUnits CsUnits;
    internal string DisplayText;
  /*.$ENDREGION*/
  /*.$REGION 'Region constructors CoordinateSystemUnits.CsUnitEntry'*/

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class CsUnitEntryClass : ComponentClassType { public static CsUnitEntryClass Instance = new CsUnitEntryClass();
    public CsUnitEntryClass() : base() { FInstanceTypeHandle = typeof(CsUnitEntry).TypeHandle; }

    public virtual object CreateInstance( LorlaRel.NDK.DRAROVEL_CSUnits _units, string _name )
    {
      return new CsUnitEntry( _units, _name ) ;
    } }

    public CsUnitEntry( LorlaRel.NDK.DRAROVEL_CSUnits _units, string _name ) :
      base()
    {
      CsUnits = _units ;
      DisplayText = _name ;
    }


  /*.$ENDREGION*/
  /*.$REGION 'Region overrides CoordinateSystemUnits.CsUnitEntry'*/
    public override string ToString()
    {
      // The combo box displays and sorts its items by this text.
      return DisplayText ;
    }
    /*.$ENDREGION*/

  /*.$REGION 'Region intrinsics CoordinateSystemUnits.CsUnitEntry'*/

    [Browsable(false)]
    public LorlaRel.NDK.DRAROVEL_CSUnits Units
    {
      get { return CsUnits; }
    }

    public void Release(  )
    {
      // Frees this entry through the Delphi object helper.
      TObjectHelper.Free( this );
    }

    [return: TAliasType(typeof(ComponentClassType))]
    public ComponentClassType GetClassType(  )
    {
      return TObjectHelper.ClassType( this );
    }

    [TMethodAttribute( 4)]
    public static string GetClassName( CsUnitEntryClass _Self )
    {
      return TObjectHelper.ClassName( _Self );
    }

    [TMethodAttribute( 4)]
    public static bool IsClassNamed( CsUnitEntryClass _Self,  string _Name )
    {
      return TObjectHelper.ClassNameIs( _Self, _Name );
    }

    [TMethodAttribute( 4)]
    [return: TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType GetClassParent( CsUnitEntryClass _Self )
    {
      return TObjectHelper.ClassParent( _Self );
    }

    [TMethodAttribute( 4)]
    public static System.Type GetClassInfo( CsUnitEntryClass _Self )
    {
      return TObjectHelper.ClassInfo( _Self );
    }

    [TMethodAttribute( 4)]
    public static bool InheritsFrom( CsUnitEntryClass _Self,  ComponentClassType _AClass )
    {
      return TObjectHelper.InheritsFrom( _Self, _AClass );
    }

    [TMethodAttribute( 4)]
    public static MemberInfo GetMethodAddress( CsUnitEntryClass _Self,  string _Name )
    {
      return TObjectHelper.MethodAddress( _Self, _Name );
    }

    [TMethodAttribute( 4)]
    public static string GetMethodName( CsUnitEntryClass _Self,  MemberInfo _Address )
    {
      return TObjectHelper.MethodName( _Self, _Address );
    }

    public object FieldAddress(  string _Name )
    {
      return TObjectHelper.FieldAddress( this, _Name );
    }

    public void Dispatch( ref object _Message )
    {
      TObjectHelper.Dispatch( this, ref _Message );
    }
    /*.$ENDREGION*/
  }
}
