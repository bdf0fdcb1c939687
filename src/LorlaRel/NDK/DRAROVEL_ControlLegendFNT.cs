/*
 * Implements a fixed-size modal dialog in which the user picks one glyph from a font, sets bold,
 * italic, underline and strikeout, and gets back a symbol built from that choice. The constructor
 * creates the controls, fills the font list through native font enumeration and the character list
 * with codes 32 to 255, and hooks the two list selection handlers only after both lists are
 * filled. Execute preselects entries from an optional starting symbol, calls the same handlers
 * directly to bring the preview in line, and shows the dialog. On OK it builds a "name|code"
 * parameter, with a style suffix when there is one, and hands it to the symbol list. Character
 * code and list index are tied throughout by index = code - 32.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Vcl.Units;
using LorlaRel.NDK.Units;
using Fonts;
using ItemModels;
using Interop;

namespace LorlaRel.NDK
{
    /// <summary>
    /// GIS Font dialog class.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlLegendFNTWinForm")]
    public class DRAROVEL_ControlLegendFNT 
        : System.Windows.Forms.Form
    {

            private System.Windows.Forms.Label lblFonts;
            /// <summary>
            /// Holds FontInfo entries sorted by their text; Execute finds the starting font by
            /// comparing each entry's ToString with the symbol's font name.
            /// </summary>
            private System.Windows.Forms.ListBox lstFonts;
            private System.Windows.Forms.Label lblChars;
            /// <summary>
            /// The entry at index i is the character for code i + 32, so there are 224 entries for
            /// codes 32 to 255.
            /// </summary>
            private System.Windows.Forms.ListBox lstChars;
            /// <summary>
            /// Holds the decimal character code; typing here moves the lstChars selection, and
            /// selecting in lstChars rewrites this text.
            /// </summary>
            private System.Windows.Forms.TextBox edtChar;
            private System.Windows.Forms.GroupBox grpStyles;
            private System.Windows.Forms.CheckBox chkStrikeOut;
            private System.Windows.Forms.CheckBox chkBold;
            private System.Windows.Forms.CheckBox chkItalic;
            private System.Windows.Forms.CheckBox chkUnderline;
            private System.Windows.Forms.Button btnOK;
            private System.Windows.Forms.Button btnCancel;
            /// <summary>
            /// Its Font carries the chosen face, the 48-point size and the style, and Execute reads
            /// the name and style back from it on OK, so it holds the dialog's result and is more
            /// than a display.
            /// </summary>
            private System.Windows.Forms.Panel pnlPreview;
            private System.ComponentModel.Container components = null ;
            private System.Windows.Forms.Button btnHelp;
            private System.Windows.Forms.Label lblPreview;
            /// <summary>
            /// Help callback set by Execute; when it is null the Help button is hidden and both F1
            /// and the button do nothing.
            /// </summary>
            internal DRAROVEL_HelpEvent OnHelp ;
            /// <summary>
            /// Holds the symbol passed to Execute and, after OK, the symbol prepared from the
            /// chosen font, code and styles; the Symbol property returns it.
            /// </summary>
            internal DRAROVEL_SymbolFont SelectedSymbol ;
            /// <summary>
            /// Creates and lays out the controls and wires the key, text and checkbox handlers;
            /// KeyPreview lets FormKeyDown see keys pressed in any child control, and the list
            /// selection handlers are wired later by ApplyLocalizedTexts.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void InitializeComponent()
            {
                this.lblFonts = new System.Windows.Forms.Label() ;
                this.lstFonts = new System.Windows.Forms.ListBox() ;
                this.lblChars = new System.Windows.Forms.Label() ;
                this.lstChars = new System.Windows.Forms.ListBox() ;
                this.edtChar = new System.Windows.Forms.TextBox() ;
                this.grpStyles = new System.Windows.Forms.GroupBox() ;
                this.chkUnderline = new System.Windows.Forms.CheckBox() ;
                this.chkItalic = new System.Windows.Forms.CheckBox() ;
                this.chkBold = new System.Windows.Forms.CheckBox() ;
                this.chkStrikeOut = new System.Windows.Forms.CheckBox() ;
                this.btnOK = new System.Windows.Forms.Button() ;
                this.btnCancel = new System.Windows.Forms.Button() ;
                this.pnlPreview = new System.Windows.Forms.Panel() ;
                this.lblPreview = new System.Windows.Forms.Label() ;
                this.btnHelp = new System.Windows.Forms.Button() ;
                this.grpStyles.SuspendLayout();
                this.pnlPreview.SuspendLayout();
                this.SuspendLayout();
                this.lblFonts.Location = new System.Drawing.Point( 8, 8 );
                this.lblFonts.Name = "lLAPsEqaT";
                this.lblFonts.Size = new System.Drawing.Size( 36, 13 );
                this.lblFonts.TabIndex = 0;
                this.lblFonts.Text = "&Fonts:";
                this.lstFonts.IntegralHeight = false;
                this.lstFonts.Location = new System.Drawing.Point( 8, 24 );
                this.lstFonts.Name = "gos";
                this.lstFonts.Size = new System.Drawing.Size( 121, 105 );
                this.lstFonts.Sorted = true;
                this.lstFonts.TabIndex = 1;
                this.lblChars.Location = new System.Drawing.Point( 136, 8 );
                this.lblChars.Name = "got";
                this.lblChars.Size = new System.Drawing.Size( 80, 13 );
                this.lblChars.TabIndex = 2;
                this.lblChars.Text = "Chars:";
                this.lstChars.IntegralHeight = false;
                this.lstChars.Location = new System.Drawing.Point( 136, 24 );
                this.lstChars.Name = "BifkHRYtM";
                this.lstChars.Size = new System.Drawing.Size( 57, 81 );
                this.lstChars.TabIndex = 3;
                this.edtChar.Location = new System.Drawing.Point( 136, 108 );
                this.edtChar.Name = "B64wCas6P";
                this.edtChar.Size = new System.Drawing.Size( 57, 20 );
                this.edtChar.TabIndex = 4;
                this.edtChar.Text = "";
                this.edtChar.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.edtChar_KeyPress );
                this.edtChar.TextChanged += new System.EventHandler( this.edtChar_TextChanged );
                this.grpStyles.Controls.Add( this.chkUnderline );
                this.grpStyles.Controls.Add( this.chkItalic );
                this.grpStyles.Controls.Add( this.chkBold );
                this.grpStyles.Controls.Add( this.chkStrikeOut );
                this.grpStyles.Location = new System.Drawing.Point( 8, 136 );
                this.grpStyles.Name = "sBID2bP6k";
                this.grpStyles.Size = new System.Drawing.Size( 185, 113 );
                this.grpStyles.TabIndex = 5;
                this.grpStyles.TabStop = false;
                this.grpStyles.Text = "Styles";
                this.chkUnderline.Location = new System.Drawing.Point( 8, 64 );
                this.chkUnderline.Name = "WTC5TVDNJ";
                this.chkUnderline.Size = new System.Drawing.Size( 97, 17 );
                this.chkUnderline.TabIndex = 3;
                this.chkUnderline.Text = "Underline";
                this.chkUnderline.CheckedChanged += new System.EventHandler( this.actStyleExecute );
                this.chkItalic.Location = new System.Drawing.Point( 8, 40 );
                this.chkItalic.Name = "uyXW5Kqbl";
                this.chkItalic.Size = new System.Drawing.Size( 97, 17 );
                this.chkItalic.TabIndex = 2;
                this.chkItalic.Text = "Italic";
                this.chkItalic.CheckedChanged += new System.EventHandler( this.actStyleExecute );
                this.chkBold.Location = new System.Drawing.Point( 8, 16 );
                this.chkBold.Name = "uSq4JdEXr";
                this.chkBold.Size = new System.Drawing.Size( 97, 17 );
                this.chkBold.TabIndex = 1;
                this.chkBold.Text = "Bold";
                this.chkBold.CheckedChanged += new System.EventHandler( this.actStyleExecute );
                this.chkStrikeOut.Location = new System.Drawing.Point( 8, 88 );
                this.chkStrikeOut.Name = "gou";
                this.chkStrikeOut.Size = new System.Drawing.Size( 97, 17 );
                this.chkStrikeOut.TabIndex = 0;
                this.chkStrikeOut.Text = "StrikeOut";
                this.chkStrikeOut.CheckedChanged += new System.EventHandler( this.actStyleExecute );
                this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.btnOK.Location = new System.Drawing.Point( 216, 24 );
                this.btnOK.Name = "i4mBRr6Lm";
                this.btnOK.Size = new System.Drawing.Size( 75, 25 );
                this.btnOK.TabIndex = 6;
                this.btnOK.Text = "OK";
                this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.btnCancel.Location = new System.Drawing.Point( 216, 56 );
                this.btnCancel.Name = "Smb2fpU7h";
                this.btnCancel.Size = new System.Drawing.Size( 75, 25 );
                this.btnCancel.TabIndex = 7;
                this.btnCancel.Text = "Cancel";
                this.pnlPreview.Controls.Add( this.lblPreview );
                this.pnlPreview.Location = new System.Drawing.Point( 200, 144 );
                this.pnlPreview.Name = "trZtUq7U4";
                this.pnlPreview.Size = new System.Drawing.Size( 89, 105 );
                this.pnlPreview.TabIndex = 9;
                this.lblPreview.Dock = System.Windows.Forms.DockStyle.Fill;
                this.lblPreview.Location = new System.Drawing.Point( 0, 0 );
                this.lblPreview.Name = "y2Yqjivya";
                this.lblPreview.Size = new System.Drawing.Size( 89, 105 );
                this.lblPreview.TabIndex = 0;
                this.lblPreview.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.btnHelp.Location = new System.Drawing.Point( 216, 88 );
                this.btnHelp.Name = "bLeyJ0WEY";
                this.btnHelp.Size = new System.Drawing.Size( 75, 25 );
                this.btnHelp.TabIndex = 8;
                this.btnHelp.Text = "&Help";
                this.btnHelp.Click += new System.EventHandler( this.btnHelp_Click );
                this.AcceptButton = this.btnOK;
                this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
                this.ClientSize = new System.Drawing.Size( 298, 261 );
                this.Controls.Add( this.btnHelp );
                this.Controls.Add( this.pnlPreview );
                this.Controls.Add( this.btnCancel );
                this.Controls.Add( this.btnOK );
                this.Controls.Add( this.grpStyles );
                this.Controls.Add( this.edtChar );
                this.Controls.Add( this.lstChars );
                this.Controls.Add( this.lblChars );
                this.Controls.Add( this.lstFonts );
                this.Controls.Add( this.lblFonts );
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.KeyPreview = true;
                this.Location = new System.Drawing.Point( 583, 187 );
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "abgJS4vzLG";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "Legend Font";
                this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.FormKeyDown );
                this.grpStyles.ResumeLayout( false );
                this.pnlPreview.ResumeLayout( false );
                this.ResumeLayout( false );

            }

            /// <summary>
            /// Escape and Return close the dialog by setting DialogResult, and F1 forwards to the
            /// help handler.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void FormKeyDown( object sender , System.Windows.Forms.KeyEventArgs e )
            {
                if (
                    e.KeyCode == System.Windows.Forms.Keys.Escape
                   )
                {
                    // Setting DialogResult on a modal form ends ShowDialog with that value, so
                    // Execute returns Cancel and builds no symbol.
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
                else
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.Return)
                    {
                        // Return takes the same path as btnOK and AcceptButton: ShowDialog returns
                        // OK and Execute builds the symbol from the current selections.
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    else
                    {
                        if (e.KeyCode == System.Windows.Forms.Keys.F1)
                        {
                            // The KeyEventArgs are passed on as plain EventArgs; btnHelp_Click
                            // uses only the sender.
                            btnHelp_Click( sender , e ) ;
                        }
                    }
                }
            }

            /// <summary>
            /// Lets only digits and backspace into the code box, so edtChar_TextChanged normally
            /// receives digit text.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void edtChar_KeyPress( object sender , System.Windows.Forms.KeyPressEventArgs e )
            {
                byte key ;

                key = (byte) e.KeyChar ;
                // Compared as a byte: 8 is backspace and 48 to 57 are the character codes of '0'
                // to '9'; anything else falls through to the check below.
                if (
                    key != 8
                   )
                {
                    if ((
                         key < 48u || key >= 58u
                        ))
                    {
                        // Handled stops the TextBox from inserting the character.
                        e.Handled = true ;
                    }
                }
             }

            /// <summary>
            /// Parses the typed code. Text that does not parse, empty text included, or a value
            /// outside 0 to 255 is shown in red and changes nothing else; a valid code selects
            /// lstChars entry code - 32 and refreshes the preview.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void edtChar_TextChanged( object sender , System.EventArgs e )
            {
                int code ;

                try
                {
                    code = SysUtils.StrToInt( edtChar.Text ) ;
                }
                catch (System.Exception ex)
                {
                    // Publishes the exception in the Delphi runtime state while it is handled and
                    // clears it afterwards; -1 marks the failure so the range check below shows
                    // the text in red.
                    Borland.Delphi.Units.System.ExceptionObject = ex;
                    code = -1 ;
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
                if (
                    code < 0 || code > 255
                   )
                {
                    edtChar.ForeColor = System.Drawing.Color.Red ;
                }
                else
                {
                    // Codes 0 to 31 have no list entry, so the selection stays as it was. For
                    // example 65 selects index 33, but 20 leaves lstChars unchanged and only
                    // refreshes the preview with the current item.
                    if (
                        SysUtils.StrToInt( edtChar.Text ) - 32 >= 0
                       )
                    {
                        // A code of at most 255 keeps the index within the 224 entries; when the
                        // index changes, SelectedIndexChanged runs lstChars_Click, which writes
                        // the code back into edtChar in plain decimal form.
                        lstChars.SelectedIndex = SysUtils.StrToInt( edtChar.Text ) - 32 ;
                    }
                    // Uses the current selection, which is the earlier one when the code was below
                    // 32.
                    SetPreviewText( lstChars.SelectedItem as string ) ;
                    edtChar.ForeColor = System.Drawing.SystemColors.WindowText ;
                }
             }

            /// <summary>
            /// Raises the help callback with the form's Name as the context, and does nothing when
            /// Execute was given no callback.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void btnHelp_Click( object sender , System.EventArgs e )
            {
                if (
                    OnHelp != null
                   )
                {
                    OnHelp( sender , new LorlaRel.NDK.DRAROVEL_HelpEventArgs( this.Name ) ) ;
                }
             }

            /// <summary>
            /// Runs on every style checkbox change and is also called directly by lstFonts_Click
            /// and Execute. With a font selected, it first switches on any style the font entry
            /// itself carries, so such a style cannot stay cleared while that font is chosen. It
            /// then rebuilds the preview font only when the preview's style differs from the
            /// checkboxes.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal void actStyleExecute( object sender , System.EventArgs e )
            {
                FontInfo info ;
                System.Drawing.FontStyle
                                          style ;

                if (
                    lstFonts.SelectedIndex >= 0
                   )
                {
                    // Entries come only from EnumFontCallback, which adds FontInfo objects.
                    info = lstFonts.Items[lstFonts.SelectedIndex] as FontInfo ;
                    if (
                        info.Bold && !chkBold.Checked
                       )
                    {
                        // Checking a box here re-enters this handler through CheckedChanged while
                        // the handlers are hooked; the inner call updates the preview, and the
                        // outer call then finds the style already equal.
                        chkBold.Checked = true ;
                    }
                    if (
                        info.Italic && !chkItalic.Checked
                       )
                    {
                        chkItalic.Checked = true ;
                    }
                    if (
                        info.Underline && !chkUnderline.Checked
                       )
                    {
                        chkUnderline.Checked = true ;
                    }
                    if (
                        info.StrikeOut && !chkStrikeOut.Checked
                       )
                    {
                        chkStrikeOut.Checked = true ;
                    }
                    // GetSelectedStyle combines the four checkboxes into one FontStyle; for
                    // example, Bold and Underline checked gives Bold | Underline.
                    style = GetSelectedStyle( this ) ;
                    // Comparing first avoids creating a Font when nothing changed; the new font
                    // copies every other attribute from the current preview font.
                    if (
                        pnlPreview.Font.Style != style
                       )
                    {
                        pnlPreview.Font = new System.Drawing.Font( pnlPreview.Font.Name , pnlPreview.Font.Size , style , pnlPreview.Font.Unit , pnlPreview.Font.GdiCharSet , pnlPreview.Font.GdiVerticalFont ) ;
                    }
                }
             }

            /// <summary>
            /// OK is enabled only while a character is selected; this is called from lstChars_Click
            /// and once by Execute before the dialog shows.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal void actListUpdate( object sender , System.EventArgs e )
            {
                btnOK.Enabled = lstChars.SelectedIndex >= 0 ;
             }

            /// <summary>
            /// Runs on each font list selection change and once from Execute. It shows the
            /// character list in the chosen face at 14 points with the entry's own style, merges
            /// the entry's styles into the checkboxes, and sets the preview to the same face at 48
            /// points.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal void lstFonts_Click( object sender , System.EventArgs e )
            {
                // GetItemStyle takes the holder by ref; default leaves Item unset until the
                // selected entry is stored in it.
                ItemHolder holder  = default( ItemHolder );

                if (
                    lstFonts.SelectedIndex >= 0
                   )
                {
                    holder.Item = lstFonts.Items[lstFonts.SelectedIndex] as FontInfo ;
                    // The face name comes from the entry's ToString and the character set from the
                    // entry, so the glyphs for codes 32 to 255 are drawn in that font's own set.
                    lstChars.Font = new System.Drawing.Font( holder.Item.ToString() , 14f , GetItemStyle( ref holder ) , lstChars.Font.Unit , holder.Item.CharSet , lstChars.Font.GdiVerticalFont ) ;
                    // Unhooking the four handlers keeps each Checked assignment below from running
                    // actStyleExecute on its own; it is called once explicitly after all four are
                    // set.
                    chkBold.CheckedChanged -= new System.EventHandler( this.actStyleExecute ) ;
                    chkItalic.CheckedChanged -= new System.EventHandler( this.actStyleExecute ) ;
                    chkUnderline.CheckedChanged -= new System.EventHandler( this.actStyleExecute ) ;
                    chkStrikeOut.CheckedChanged -= new System.EventHandler( this.actStyleExecute ) ;

                    try
                    {
                        // OR-ing keeps the styles the user has already checked and adds the font's
                        // own; for example, the user's Italic plus a bold font entry gives Bold
                        // and Italic.
                        chkBold.Checked = chkBold.Checked || holder.Item.Bold ;
                        chkItalic.Checked = chkItalic.Checked || holder.Item.Italic ;
                        chkUnderline.Checked = chkUnderline.Checked || holder.Item.Underline ;
                        chkStrikeOut.Checked = chkStrikeOut.Checked || holder.Item.StrikeOut ;
                        // The preview takes the name and GDI character set from lstChars.Font, so
                        // it matches the list just built.
                        pnlPreview.Font = new System.Drawing.Font( lstChars.Font.Name , 48f , GetCheckedStyle( this ) , pnlPreview.Font.Unit , lstChars.Font.GdiCharSet , pnlPreview.Font.GdiVerticalFont ) ;
                        // The font's styles are already checked by the lines above, so this call
                        // only rebuilds the preview when its style still differs.
                        actStyleExecute( this , new System.EventArgs() ) ;
                    }
                    finally
                    {
                        // The finally block rehooks the handlers even when building a Font throws,
                        // so the checkboxes keep updating the preview.
                        chkBold.CheckedChanged += new System.EventHandler( this.actStyleExecute ) ;
                        chkItalic.CheckedChanged += new System.EventHandler( this.actStyleExecute ) ;
                        chkUnderline.CheckedChanged += new System.EventHandler( this.actStyleExecute ) ;
                        chkStrikeOut.CheckedChanged += new System.EventHandler( this.actStyleExecute ) ;
                    }
                }
             }

            /// <summary>
            /// Reverse of edtChar_TextChanged: it maps the selected index back to a code, writes
            /// that code into edtChar and refreshes the preview; for example, index 33 gives 65.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal void lstChars_Click( object sender , System.EventArgs e )
            {
                int code ;
                string text ;

                actListUpdate( this , new System.EventArgs() ) ;
                // With no selection SelectedIndex is -1, so the code becomes 31, which
                // edtChar_TextChanged accepts but cannot map to an entry.
                code = lstChars.SelectedIndex + 32 ;
                text = System.Convert.ToString( code ) ;
                // Assigning the text raises edtChar_TextChanged, which selects the same index
                // again and repaints the preview.
                edtChar.Text = text ;
                SetPreviewText( lstChars.SelectedItem as string ) ;
             }

            /// <summary>
            /// The components container is disposed only on explicit disposal; the base form then
            /// releases its controls.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override  void Dispose(
                                             bool Disposing
                                            )
            {
                if (
                    Disposing && (
                                  components != null
                                 )
                   )
                {
                    components.Dispose() ;
                }
                base.Dispose( Disposing ) ;
             }

            /// <summary>
            /// Called once by the constructor after InitializeComponent. It replaces the
            /// design-time texts with resource strings, fills lstFonts through native font
            /// enumeration and lstChars with one entry per code from 32 to 255, and hooks the two
            /// list selection handlers last.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void ApplyLocalizedTexts()
            {
                // Rebuilds the form font with the character set returned by GisLocalizedCharset,
                // keeping the name, size and style, so controls that inherit the form font draw
                // the localized texts below in that set.
                this.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, this.Font.Style, this.Font.Unit, (byte)GisResource.GisLocalizedCharset(), this.Font.GdiVerticalFont);

                Text = GisResource.GIS_RS_LEGEND_DLGFONT;
                this.btnOK.Text = GisResource.GIS_RS_BTN_OK;
                this.btnCancel.Text = GisResource.GIS_RS_BTN_CANCEL;
                this.btnHelp.Text = GisResource.GIS_RS_BTN_HELP;
                this.lblFonts.Text = GisResource.GIS_RS_LEGEND_DLGFONT_LBLFONTS;
                this.lblChars.Text = GisResource.GIS_RS_LEGEND_DLGFONT_LBLCHARS;
                this.grpStyles.Text = GisResource.GIS_RS_LEGEND_DLGFONT_GRPSTYLES;
                this.chkBold.Text = GisResource.GIS_RS_LEGEND_DLGFONT_CHKBOLD;
                this.chkItalic.Text = GisResource.GIS_RS_LEGEND_DLGFONT_CHKITALIC;
                this.chkUnderline.Text = GisResource.GIS_RS_LEGEND_DLGFONT_CHKUNDELINE;
                this.chkStrikeOut.Text = GisResource.GIS_RS_LEGEND_DLGFONT_STRIKEOUT;
                // Cleared before enumeration so that the callback appends to an empty list.
                lstFonts.Items.Clear();

                int code;
                // Reading Handle creates the window handle if it does not exist yet; the device
                // context taken from it is what EnumFonts works against, and it is released with
                // the same handle.
                nint dc = NativeMethods.GetDC(Handle);
                try
                {
                    // EnumFonts calls EnumFontCallback for each font before it returns, so the
                    // list is complete once this call ends.
                    NativeMethods.EnumFonts(dc, System.IntPtr.Zero, new TFNOldFontEnumProc(EnumFontCallback), 0);
                }
                finally
                {
                    // The finally block releases the device context even if the callback throws.
                    NativeMethods.ReleaseDC(Handle, dc);
                }
                // Loops over codes 32 to 255 inclusive and stops when the code reaches 256, adding
                // 224 entries so that index = code - 32.
                code = 32;
                do
                {
                    // Each code is turned into a character through Encoding.Default by ByteToChar,
                    // so the text shown depends on that encoding.
                    lstChars.Items.Add(Borland.Delphi.Units.System.CharToString(ByteToChar((byte)code)));
                    code++;
                } while (!(code == 256));
                // Hooked last so filling the lists runs no handler; from here on, every selection
                // change runs them, including changes made in code.
                this.lstFonts.SelectedIndexChanged += new System.EventHandler(this.lstFonts_Click);
                this.lstChars.SelectedIndexChanged += new System.EventHandler(this.lstChars_Click);
            }

            /// <summary>
            /// Called by EnumFonts once per font. It adds a FontInfo built from the LOGFONT only
            /// when the font type has bit 0x4 set, and returns 1 so the enumeration goes on through
            /// all fonts.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal int EnumFontCallback(
                             ref tagLOGFONT logFont,
                             ref tagTEXTMETRIC textMetric,
                             uint fontType,
                             [THandle] nint _data )
            {
                int 
                    result ;

                if (
                    (
                     ( (int)fontType ) & 0x0000004 ) > 0
                   )
                {
                    // lstFonts is Sorted, so entries are placed in order of their text, not in
                    // enumeration order.
                    lstFonts.Items.Add( new FontInfo( logFont ) );
                }
                result = 1 ;
                return result ;
             }

            /// <summary>
            /// Shows the chosen character in the preview label; text that CompareStrings finds
            /// equal to "a" is shown doubled, as "aa".
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void SetPreviewText(
                                   [System.Runtime.InteropServices.In]string text
                                  )
            {
                lblPreview.Text = text ;
                if (
                    Borland.Delphi.Units.System.CompareStrings( text , "a" ) == 0
                   )
                {
                    lblPreview.Text = lblPreview.Text + text ;
                }
            }

            /// <summary>
            /// Turns a byte into the character it stands for in Encoding.Default by re-encoding it
            /// as UTF-8 and decoding the result; the first decoded char is returned. For example,
            /// where byte 65 is 'A' in that encoding, the UTF-8 bytes are [65] and the result is
            /// 'A'.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal char ByteToChar( byte value )
            {
                byte[] source = new byte[1];

                source[0] = value;
                byte[] utf8 =
                         System.Text.Encoding.Convert( System.Text.Encoding.Default , System.Text.Encoding.UTF8 , source ) ;
                char[] chars = new char[ System.Text.Encoding.UTF8.GetCharCount( utf8 , 0 , utf8.Length ) ] ;
                System.Text.Encoding.UTF8.GetChars( utf8 , 0 , utf8.Length , chars , 0 ) ;
                return chars[0] ;
             }

            /// <summary>
            /// Inverse of ByteToChar: it encodes the char as UTF-8, converts the bytes to
            /// Encoding.Default and returns the first one; Execute uses it to turn the symbol's
            /// character back into a list index.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal byte CharToByte( char value )
            {
                char[] chars = new char[1];

                chars[0] = value;
                byte[] utf8 = new byte[ System.Text.Encoding.UTF8.GetByteCount( chars , 0 , 1 ) ] ;
                System.Text.Encoding.UTF8.GetBytes( chars , 0 , 1 , utf8 , 0 ) ;
                byte[] ansi = System.Text.Encoding.Convert( System.Text.Encoding.UTF8 , System.Text.Encoding.Default , utf8 ) ;
                // Only the first byte is kept, so a char that maps to several bytes is reduced to
                // its lead byte.
                return ansi[0] ;
             }

            /// <summary>
            /// The order matters: ApplyLocalizedTexts needs the controls made by
            /// InitializeComponent, and it fills the lists that the handlers index into.
            /// </summary>
            public DRAROVEL_ControlLegendFNT() : base()
            {
                InitializeComponent();
                ApplyLocalizedTexts() ;
            }

            /// <summary>
            /// Shows the dialog modally with an optional starting symbol and an optional help
            /// callback, and returns the ShowDialog result. On OK, the chosen font, code and styles
            /// are turned into a symbol through the symbol list and stored for the Symbol property;
            /// on any other result, Symbol returns the symbol that was passed in.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public System.Windows.Forms.DialogResult Execute([System.Runtime.InteropServices.In]DRAROVEL_SymbolFont _symbol , [System.Runtime.InteropServices.In]DRAROVEL_HelpEvent _onhelp )
            {
                int 
                    index , last ;
                System.Windows.Forms.DialogResult
                                                  result ;
                int 
                    code ;

                OnHelp = _onhelp;
                // Hides Help when there is no callback, which matches btnHelp_Click doing nothing
                // in that case.
                btnHelp.Visible = OnHelp != null ;
                // Symbol reads this field, so the check below tests the symbol that was passed in.
                SelectedSymbol = _symbol ;
                if (
                    Symbol != null
                   )
                {
                    // Cleared first so that a failed name match leaves -1, and the fallback below
                    // then picks the first font.
                    lstFonts.SelectedIndex = -1 ;
                    index = 0 ;
                    last = lstFonts.Items.Count - 1 ;
                    if (last >= index)
                        do {
                            // CompareText matches the entry text to the symbol's font name without
                            // regard to case, and the first match wins; the selection change runs
                            // lstFonts_Click.
                            if (SysUtils.CompareText( lstFonts.Items[index].ToString() , Symbol.Font.Name ) == 0)
                            {
                                lstFonts.SelectedIndex = index ;
                                break;
                            }
                            index++;
                        } while (!(index == last + 1)) ;
                    // Maps the symbol's character to its code and then to the list index; for
                    // example, 'A' as byte 65 gives index 33, and the assignment runs
                    // lstChars_Click, which fills edtChar.
                    lstChars.SelectedIndex = CharToByte( Symbol.Char ) - 32 ;
                    // These assignments fire actStyleExecute, which also forces on the styles of
                    // the selected font entry.
                    chkBold.Checked = Symbol.Font.Bold ;
                    chkItalic.Checked = Symbol.Font.Italic ;
                    chkUnderline.Checked = Symbol.Font.Underline ;
                    chkStrikeOut.Checked = Symbol.Font.Strikeout ;
                }
                // Falls back to the first font in sorted order when no symbol was given or no name
                // matched.
                if (
                    lstFonts.SelectedIndex < 0
                   )
                {
                    lstFonts.SelectedIndex = 0 ;
                }
                // These explicit calls bring the character list font, the preview and the OK
                // button in line even when the selections above did not change and so raised no
                // events.
                lstFonts_Click( this , new System.EventArgs() ) ;
                actStyleExecute( this , new System.EventArgs() ) ;
                actListUpdate( this , new System.EventArgs() ) ;
                // Blocks until the dialog closes through OK, Cancel, Escape, Return or the
                // window's close box.
                result = ShowDialog() ;
                if (
                    result == System.Windows.Forms.DialogResult.OK
                   )
                {
                    string
                           param ;

                    // The style part comes from the preview font's style, which actStyleExecute
                    // keeps in step with the checkboxes.
                    param = LorlaRel.NDK.Units.GisParams.ConstructParamFontStyle( pnlPreview.Font.Style ) ;
                    // An empty style string leaves the parameter as "name|code"; otherwise the
                    // style text follows a semicolon, so face X, code 65 and style text S give
                    // "X|65;S".
                    if (
                        Borland.Delphi.Units.System.CompareStrings( param , "" ) != 0
                       )
                    {
                        // The code is recomputed from the list index rather than from edtChar, so
                        // edtChar text that mapped to no entry is not used.
                        code = lstChars.SelectedIndex + 32 ;
                        string
                               codeText = System.Convert.ToString( code ) ;
                        param = pnlPreview.Font.Name + "|" + codeText + ";" + param ;
                    }
                    else
                    {
                        int 
                            charCode ;
                        string
                               name ;

                        charCode = lstChars.SelectedIndex + 32 ;
                        {
                            string
                                charText = System.Convert.ToString( charCode ) ;
                            name = pnlPreview.Font.Name + "|" + charText;
                        }

                        param = name ;
                    }
                    // Prepare on the shared list returned by SymbolList turns the parameter string
                    // into the symbol that Symbol returns from now on.
                    SelectedSymbol = LorlaRel.NDK.Units.GisSymbol.SymbolList().Prepare( param ) as LorlaRel.NDK.DRAROVEL_SymbolFont ;
                    // The character set is taken from lstChars.Font, which lstFonts_Click built
                    // from the chosen entry, because the parameter string carries only the name,
                    // code and style.
                    SelectedSymbol.AssignCharset(lstChars.Font.GdiCharSet);
                }

                return result ;
             }

            /// <summary>
            ///   Selected Symbol
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public DRAROVEL_SymbolFont Symbol
            {
                // Returns the Execute argument until OK is pressed, and the prepared symbol after
                // that.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return SelectedSymbol;
                 }
            }

            /// <summary>
            /// Runs the static constructor of GisControlLegendFNTWinForm before this class is used,
            /// so its static setup is done first.
            /// </summary>
            static DRAROVEL_ControlLegendFNT()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlLegendFNTWinForm).TypeHandle);
            }

            /// <summary>
            /// ORs in one flag for each checked box of the given form, so none checked gives
            /// Regular; actStyleExecute uses the result to decide whether the preview font must be
            /// rebuilt.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static System.Drawing.FontStyle GetSelectedStyle( [System.Runtime.InteropServices.In]DRAROVEL_ControlLegendFNT form )
            {
                System.Drawing.FontStyle
                                          style ;

                style = System.Drawing.FontStyle.Regular ;
                if (
                    form.chkBold.Checked
                   )
                {
                    style = style | System.Drawing.FontStyle.Bold ;
                }
                if (
                    form.chkItalic.Checked
                   )
                {
                    style = style | System.Drawing.FontStyle.Italic ;
                }
                if (
                    form.chkUnderline.Checked
                   )
                {
                    style = style | System.Drawing.FontStyle.Underline ;
                }
                if (
                    form.chkStrikeOut.Checked
                   )
                {
                    style = style | System.Drawing.FontStyle.Strikeout ;
                }
                return style ;
              }

            /// <summary>
            /// Same mapping as GetSelectedStyle, but from a font entry's own flags; lstFonts_Click
            /// uses it for the character list font, so an italic entry gives Italic.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static System.Drawing.FontStyle GetItemStyle( [System.Runtime.InteropServices.In]ref ItemHolder holder )
            {
                System.Drawing.FontStyle
                                          style ;

                style = System.Drawing.FontStyle.Regular ;
                if (
                    holder.Item.Bold
                   )
                {
                    style = style | System.Drawing.FontStyle.Bold ;
                }
                if (
                    holder.Item.Italic
                   )
                {
                    style = style | System.Drawing.FontStyle.Italic ;
                }
                if (
                    holder.Item.Underline
                   )
                {
                    style = style | System.Drawing.FontStyle.Underline ;
                }
                if (
                    holder.Item.StrikeOut
                   )
                {
                    style = style | System.Drawing.FontStyle.Strikeout ;
                }
                return style ;
             }

            /// <summary>
            /// Gives the same result for a form as GetSelectedStyle; lstFonts_Click uses it for the
            /// 48-point preview font.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static System.Drawing.FontStyle GetCheckedStyle( [System.Runtime.InteropServices.In]DRAROVEL_ControlLegendFNT form )
            {
                System.Drawing.FontStyle
                                          style ;

                style = System.Drawing.FontStyle.Regular ;
                if (
                    form.chkBold.Checked
                   )
                {
                    style = style | System.Drawing.FontStyle.Bold ;
                }
                if (
                    form.chkItalic.Checked
                   )
                {
                    style = style | System.Drawing.FontStyle.Italic ;
                }
                if (
                    form.chkUnderline.Checked
                   )
                {
                    style = style | System.Drawing.FontStyle.Underline ;
                }
                if (
                    form.chkStrikeOut.Checked
                   )
                {
                    style = style | System.Drawing.FontStyle.Strikeout ;
                }
                return style ;
             }


            #region Nested helper classes

            /// <summary>
            /// For internal purposes. Not intended to be called directly from your code.
            /// </summary>
            [System.CLSCompliant(false)]
            [System.Runtime.InteropServices.ComVisible(false)]
            public class ControlLegendFactory : Borland.Delphi.ComponentClassType
            {
                /// <summary>
                /// The single instance, created by the static constructor.
                /// </summary>
                public static ControlLegendFactory
                                Instance;

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public ControlLegendFactory()
             : base()
                {
                    // Records the dialog type in the base class's FInstanceTypeHandle field.
                    FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_ControlLegendFNT).TypeHandle;
                }
                /// <summary>
                /// Creates Instance, then makes sure the dialog's static constructor has run, which
                /// in turn runs the one of GisControlLegendFNTWinForm.
                /// </summary>
                static ControlLegendFactory()
                {
                    Instance = new ControlLegendFactory();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_ControlLegendFNT).TypeHandle);
                }

                /// <summary>
                /// Returns a new dialog that the constructor has already built and filled; the
                /// caller owns it and should dispose of it, since a form shown with ShowDialog is
                /// not disposed when it closes.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public virtual object CreateInstance()
                {
                    object
                           instance = new LorlaRel.NDK.DRAROVEL_ControlLegendFNT();
                    return instance;
                }
            }
            #endregion
        }
}
