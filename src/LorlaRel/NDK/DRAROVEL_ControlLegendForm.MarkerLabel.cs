/*
 * Moves marker and label settings between the form's controls and VectorParams, and sets the
 * captions and combo lists of the label tabs. UpdateMarkerParams copies the marker controls into
 * VectorParams.Marker unless IsIdle() returns true. It then always decides which controls are
 * enabled from the resulting symbol and bitmaps, redraws the button previews, and calls
 * UpdateLayerStyle and OnParamsSerialChanged. LoadLabelParams works the other way: it fills the
 * label controls from VectorParams.Labels between BeginBusy and EndBusy, then calls
 * ApplyLabelSettings. It sets combo SelectedIndex values from enums, so LocalizeControls2 must
 * already have filled those combos, or WinForms throws ArgumentOutOfRangeException.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Borland.Delphi.Units;
using Borland.Vcl;
using LorlaRel.NDK.Units;
namespace LorlaRel.NDK
{
	public partial class DRAROVEL_ControlLegendForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes the controls back to the marker only when IsIdle() is false. The field-button,
		/// enable/disable and preview steps below run in every case, so a call while IsIdle() is
		/// true only brings the UI in line with the marker's current state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void UpdateMarkerParams(System.Object sender, System.EventArgs e)
		{
			if (!IsIdle())
			{
				DRAROVEL_ParamsMarker marker = VectorParams.Marker;
				// The combo item order must match DRAROVEL_MarkerStyle, because the selected index is
				// cast straight to it. The same holds for the other SelectedIndex casts below.
				marker.Style = (DRAROVEL_MarkerStyle)(comboGridStyle.SelectedIndex);
				if (checkGridVisible.Checked)
				{
					// A checked box stores this fixed constant in place of the spin value.
					// LoadLabelParams compares against the same constant to restore its own
					// checkbox, so the value must be identical wherever it is written or tested.
					marker.Size = -268435455;
				}
				else
				{
					// Math.Round rounds halves to even, so a spin value of 2.5 stores 2 and 3.5
					// stores 4.
					marker.Size = (int)System.Math.Round(spinScaleMax.Value);
				}
				if (checkGridSnap.Checked)
				{
					// A checked box stores this converted constant colour in place of the button's
					// colour. LoadLabelParams tests equality with the same conversion to restore
					// its checkbox.
					marker.Color = GisDefs.ConvertColor((TColor)16382457);
				}
				else
				{
					// The button's Tag must hold a boxed Color when the box is unchecked. Unboxing
					// a null Tag throws NullReferenceException, and any other type throws
					// InvalidCastException.
					marker.Color = (System.Drawing.Color)gridColorButton.Tag;
				}
				{
					// The button's Tag carries a file path. A non-empty path loads that file as
					// the fill bitmap, and an empty one clears the marker's bitmap.
					bool loadBitmap = Borland.Delphi.Units.System.CompareStrings(gridResetButton.Tag as System.String,"") != 0;
					if (loadBitmap)
					{
						DRAROVEL_Bitmap bitmap = new DRAROVEL_Bitmap();
						try
						{
							bitmap.LoadFromFile(gridResetButton.Tag as System.String);
							marker.AssignBitmap(bitmap);
						}
						finally
						{
							// This runs whether LoadFromFile or AssignBitmap succeeds or throws.
							// FreeObject takes an Object by ref, so the bitmap passes through an
							// Object local and is cast back afterwards.
							Object bitmapObj = bitmap;
							GisDefs.FreeObject(ref bitmapObj);
							bitmap = bitmapObj as DRAROVEL_Bitmap;
						}
					}
					else
					{
						marker.Bitmap = null;
					}
				}
				marker.Pattern = (DRAROVEL_BrushStyle)(comboGridOffset.SelectedIndex);
				// The symbol is looked up from the name kept in the button's Tag. The type checks
				// further down guard against a null symbol.
				marker.Symbol = GisSymbol.SymbolList().Prepare((gridApplyButton.Tag) as System.String);
				Double degrees = spinScaleStep.Value;
				// Multiplies by pi/180, so a rotation of 90 degrees is stored as about 1.5708
				// radians.
				System.Double radians = degrees * 0.017453292519943295;
				marker.SymbolRotate = radians;
				marker.OutlineStyle = (DRAROVEL_PenStyle)(comboGridLabelFont.SelectedIndex);
				if (checkGridLabelBold.Checked)
				{
					// Uses the same constant as Size above, here for the outline width.
					marker.OutlineWidth = -268435455;
				}
				else
				{
					marker.OutlineWidth = (int)System.Math.Round(spinLegendWidth.Value);
				}
				if (checkGridLabelItalic.Checked)
				{
					marker.OutlineColor = GisDefs.ConvertColor((TColor)16382457);
				}
				else
				{
					marker.OutlineColor = (System.Drawing.Color)gridLabelPickButton.Tag;
				}
				{
					// Follows the same path rule as the fill bitmap: a non-empty Tag loads the
					// outline bitmap, and an empty one clears it.
					bool loadOutlineBitmap = Borland.Delphi.Units.System.CompareStrings(gridLabelApplyButton.Tag as System.String,"") != 0;
					if (loadOutlineBitmap)
					{
						DRAROVEL_Bitmap outlineBitmap = new DRAROVEL_Bitmap();
						try
						{
							outlineBitmap.LoadFromFile(gridLabelApplyButton.Tag as System.String);
							marker.AssignOutlineBitmap(outlineBitmap);
						}
						finally
						{
							Object outlineBitmapObj = outlineBitmap;
							GisDefs.FreeObject(ref outlineBitmapObj);
							outlineBitmap = outlineBitmapObj as DRAROVEL_Bitmap;
						}
					}
					else
					{
						marker.OutlineBitmap = null;
					}
				}
				marker.OutlinePattern = (DRAROVEL_BrushStyle)(comboGridLabelAlign.SelectedIndex);
				// Rounds halves to even, like Size.
				marker.SmartSize = (int)System.Math.Round(spinLegendHeight.Value);
				marker.SmartSizeField = comboMetaLanguage.Text;
				marker.ShowLegend = checkMetaPublic.Checked;
			}
			// Each field button is refreshed from the matching expression property. Where a
			// checkbox overrides the value, the button is disabled while that box is checked. The
			// null checks let the method run when a button has not been created.
			if (fieldButtonScale != null)
			{
				fieldButtonScale.CheckField(VectorParams.Marker.SizeEx);
				fieldButtonScale.Enabled = !(checkGridVisible.Checked);
			}
			if (fieldButtonMeta != null)
			{
				fieldButtonMeta.CheckField(VectorParams.Marker.ColorEx,false,true);
				fieldButtonMeta.Enabled = !(checkGridSnap.Checked);
			}
			if (fieldButtonSource != null)
			{
				fieldButtonSource.CheckField(VectorParams.Marker.SymbolRotateEx,false);
			}
			if (fieldButtonWidth != null)
			{
				fieldButtonWidth.CheckField(VectorParams.Marker.OutlineColorEx,false,true);
				fieldButtonWidth.Enabled = !(checkGridLabelItalic.Checked);
			}
			// A null symbol leaves all three flags false, so it falls through to the bitmap branch
			// or the plain branch.
			bool isFontSymbol = VectorParams.Marker.Symbol == null ? false : (VectorParams.Marker.Symbol is DRAROVEL_SymbolFont);
			bool isCgmSymbol = VectorParams.Marker.Symbol == null ? false : VectorParams.Marker.Symbol is DRAROVEL_SymbolCGM;
			bool isPictureSymbol = VectorParams.Marker.Symbol == null ? false : VectorParams.Marker.Symbol is DRAROVEL_SymbolPicture;
			bool hasBitmap = VectorParams.Marker.Bitmap != null;
			bool hasOutlineBitmap = VectorParams.Marker.OutlineBitmap != null;
			// The branches are taken in priority order: font or CGM symbol, picture symbol, fill
			// bitmap, then plain. A marker with both a picture symbol and a fill bitmap is treated
			// as a picture, so its bitmap button is disabled and its image cleared below.
			if (isFontSymbol || isCgmSymbol)
			{
				labelGridColor.Enabled = false;
				comboGridStyle.Enabled = false;
				labelGridWidth.Enabled = !(checkGridVisible.Checked);
				spinScaleMax.Enabled = !(checkGridVisible.Checked);
				// The size spin is shown only when SizeEx has no field name. Every branch repeats
				// this rule.
				spinScaleMax.Visible = Borland.Delphi.Units.System.CompareStrings(VectorParams.Marker.SizeEx.Field,"") == 0;
				checkGridVisible.Enabled = true;
				// Font and CGM symbols keep fill colour, outline colour, symbol and rotation
				// editable. Fill and outline pattern, bitmap, style and width are all disabled.
				labelGridStyle.Enabled = !(checkGridSnap.Checked);
				gridColorButton.Enabled = !(checkGridSnap.Checked);
				checkGridSnap.Enabled = true;
				labelGridSpacing.Enabled = false;
				gridResetButton.Enabled = false;
				labelGridOffset.Enabled = false;
				comboGridOffset.Enabled = false;
				labelGridOpacity.Enabled = true;
				gridApplyButton.Enabled = true;
				labelGridSnap.Enabled = true;
				spinScaleStep.Enabled = true;
				fieldButtonSource.Enabled = true;
				labelGridLabelFont.Enabled = false;
				comboGridLabelFont.Enabled = false;
				labelGridLabelColor.Enabled = false;
				spinLegendWidth.Enabled = false;
				checkGridLabelBold.Enabled = false;
				labelGridLabelSize.Enabled = !(checkGridLabelItalic.Checked);
				gridLabelPickButton.Enabled = !(checkGridLabelItalic.Checked);
				checkGridLabelItalic.Enabled = true;
				labelGridLabelAngle.Enabled = false;
				gridLabelApplyButton.Enabled = false;
				labelGridLabelOffset.Enabled = false;
				comboGridLabelAlign.Enabled = false;
			}
			else if (isPictureSymbol)
			{
				labelGridColor.Enabled = false;
				comboGridStyle.Enabled = false;
				labelGridWidth.Enabled = !(checkGridVisible.Checked);
				spinScaleMax.Enabled = !(checkGridVisible.Checked);
				spinScaleMax.Visible = Borland.Delphi.Units.System.CompareStrings(VectorParams.Marker.SizeEx.Field,"") == 0;
				checkGridVisible.Enabled = true;
				labelGridStyle.Enabled = false;
				gridColorButton.Enabled = false;
				checkGridSnap.Enabled = false;
				labelGridSpacing.Enabled = false;
				gridResetButton.Enabled = false;
				labelGridOffset.Enabled = false;
				comboGridOffset.Enabled = false;
				labelGridOpacity.Enabled = true;
				gridApplyButton.Enabled = true;
				labelGridSnap.Enabled = true;
				spinScaleStep.Enabled = true;
				fieldButtonSource.Enabled = true;
				labelGridLabelFont.Enabled = false;
				comboGridLabelFont.Enabled = false;
				labelGridLabelColor.Enabled = false;
				spinLegendWidth.Enabled = false;
				checkGridLabelBold.Enabled = false;
				labelGridLabelSize.Enabled = false;
				gridLabelPickButton.Enabled = false;
				checkGridLabelItalic.Enabled = false;
				labelGridLabelAngle.Enabled = false;
				gridLabelApplyButton.Enabled = false;
				labelGridLabelOffset.Enabled = false;
				comboGridLabelAlign.Enabled = false;
			}
			else if (hasBitmap)
			{
				labelGridColor.Enabled = false;
				comboGridStyle.Enabled = false;
				labelGridWidth.Enabled = !(checkGridVisible.Checked);
				spinScaleMax.Enabled = !(checkGridVisible.Checked);
				spinScaleMax.Visible = Borland.Delphi.Units.System.CompareStrings(VectorParams.Marker.SizeEx.Field,"") == 0;
				checkGridVisible.Enabled = true;
				labelGridStyle.Enabled = false;
				gridColorButton.Enabled = false;
				checkGridSnap.Enabled = false;
				labelGridSpacing.Enabled = true;
				gridResetButton.Enabled = true;
				labelGridOffset.Enabled = false;
				comboGridOffset.Enabled = false;
				labelGridOpacity.Enabled = true;
				gridApplyButton.Enabled = true;
				labelGridSnap.Enabled = false;
				spinScaleStep.Enabled = false;
				fieldButtonSource.Enabled = false;
				labelGridLabelFont.Enabled = true;
				comboGridLabelFont.Enabled = true;
				labelGridLabelColor.Enabled = !(checkGridLabelBold.Checked);
				spinLegendWidth.Enabled = !(checkGridLabelBold.Checked);
				checkGridLabelBold.Enabled = true;
				// For example, with no outline bitmap and the colour box unchecked, this is true.
				// If either holds, it is false.
				labelGridLabelSize.Enabled = (hasOutlineBitmap || checkGridLabelItalic.Checked) ? false : true;
				gridLabelPickButton.Enabled = (hasOutlineBitmap || checkGridLabelItalic.Checked) ? false : true;
				checkGridLabelItalic.Enabled = !(hasOutlineBitmap);
				labelGridLabelAngle.Enabled = true;
				gridLabelApplyButton.Enabled = true;
				labelGridLabelOffset.Enabled = !(hasOutlineBitmap);
				comboGridLabelAlign.Enabled = !(hasOutlineBitmap);
			}
			else
			{
				labelGridColor.Enabled = true;
				comboGridStyle.Enabled = true;
				labelGridWidth.Enabled = !(checkGridVisible.Checked);
				spinScaleMax.Enabled = !(checkGridVisible.Checked);
				spinScaleMax.Visible = Borland.Delphi.Units.System.CompareStrings(VectorParams.Marker.SizeEx.Field,"") == 0;
				checkGridVisible.Enabled = true;
				labelGridStyle.Enabled = !(checkGridSnap.Checked);
				gridColorButton.Enabled = !(checkGridSnap.Checked);
				checkGridSnap.Enabled = true;
				labelGridSpacing.Enabled = true;
				gridResetButton.Enabled = true;
				labelGridOffset.Enabled = true;
				comboGridOffset.Enabled = true;
				labelGridOpacity.Enabled = true;
				gridApplyButton.Enabled = true;
				labelGridSnap.Enabled = false;
				spinScaleStep.Enabled = false;
				fieldButtonSource.Enabled = false;
				labelGridLabelFont.Enabled = true;
				comboGridLabelFont.Enabled = true;
				labelGridLabelColor.Enabled = !(checkGridLabelBold.Checked);
				spinLegendWidth.Enabled = !(checkGridLabelBold.Checked);
				checkGridLabelBold.Enabled = true;
				labelGridLabelSize.Enabled = (hasOutlineBitmap || checkGridLabelItalic.Checked) ? false : true;
				gridLabelPickButton.Enabled = (hasOutlineBitmap || checkGridLabelItalic.Checked) ? false : true;
				checkGridLabelItalic.Enabled = true;
				labelGridLabelAngle.Enabled = true;
				gridLabelApplyButton.Enabled = true;
				labelGridLabelOffset.Enabled = !(hasOutlineBitmap);
				comboGridLabelAlign.Enabled = !(hasOutlineBitmap);
			}
			// The smart-size spin is editable only while no smart-size field name is entered.
			spinLegendHeight.Enabled = Borland.Delphi.Units.System.CompareStrings(comboMetaLanguage.Text,"") == 0;
			// These refreshes read the Enabled values set above, so they must come after the
			// branches. A disabled button has its preview image cleared.
			if (gridColorButton.Enabled)
			{
				FillButtonWithColor(gridColorButton,VectorParams.Marker.Color);
			}
			else
			{
				gridColorButton.Image = null;
			}
			if (gridResetButton.Enabled)
			{
				SetButtonBitmap(gridResetButton,VectorParams.Marker.RestoreBitmap());
			}
			else
			{
				gridResetButton.Image = null;
			}
			if (gridApplyButton.Enabled)
			{
				RenderSymbolPreview(gridApplyButton,VectorParams.Marker.Symbol);
			}
			else
			{
				gridApplyButton.Image = null;
			}
			if (gridLabelPickButton.Enabled)
			{
				FillButtonWithColor(gridLabelPickButton,VectorParams.Marker.OutlineColor);
			}
			else
			{
				gridLabelPickButton.Image = null;
			}
			if (gridLabelApplyButton.Enabled)
			{
				SetButtonBitmap(gridLabelApplyButton,VectorParams.Marker.RestoreOutlineBitmap());
			}
			else
			{
				gridLabelApplyButton.Image = null;
			}
			// Both notifications run on every call, including when IsIdle() kept the marker
			// unchanged.
			UpdateLayerStyle(sender);
			OnParamsSerialChanged(sender);
		}
		
		/// <summary>
		/// Assigns captions to the label, position, outline and smart-size tabs from GisResource,
		/// and rebuilds their combo lists from resource strings resolved by numeric id. Several
		/// captions are reused on more than one control.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void LocalizeControls2(System.Object sender)
		{
			previewSizePage.Text = GisControlLegendWinForm.PrepareLabel(GisResource.GIS_RS_LEGEND_TAB_LABEL);
			aboutPage.Text = GisControlLegendWinForm.PrepareLabel(GisResource.GIS_RS_LEGEND_TAB_POSITION);
			exportPage.Text = GisControlLegendWinForm.PrepareLabel(GisResource.GIS_RS_LEGEND_TAB_OUTLINE);
			printPage.Text = GisControlLegendWinForm.PrepareLabel(GisResource.GIS_RS_LEGEND_TAB_SMART);
			labelPreviewBackground.Text = GisResource.GIS_RS_LEGEND_PRM_WIDTH;
			labelPreviewWidth.Text = GisResource.GIS_RS_LEGEND_PRM_HEIGHT;
			labelPreviewHeight.Text = GisResource.GIS_RS_LEGEND_PRM_COLOR;
			checkPreviewAuto.Text = GisResource.GIS_RS_LEGEND_PRM_USERENDERER;
			labelPreviewDpi.Text = GisResource.GIS_RS_LEGEND_PRM_BITMAP;
			labelPreviewMargin.Text = GisResource.GIS_RS_LEGEND_PRM_PATTERN;
			// Clearing first means a repeated call does not duplicate items. The order of the Add
			// calls sets the index that LoadLabelParams maps to labelParams.Pattern.
			comboPreviewFormat.Items.Clear();
			comboPreviewFormat.Items.Add(Strings.ResourceStrings.ResolveString(612574));
			comboPreviewFormat.Items.Add(Strings.ResourceStrings.ResolveString(612588));
			comboPreviewFormat.Items.Add(Strings.ResourceStrings.ResolveString(612614));
			comboPreviewFormat.Items.Add(Strings.ResourceStrings.ResolveString(612638));
			comboPreviewFormat.Items.Add(Strings.ResourceStrings.ResolveString(612658));
			comboPreviewFormat.Items.Add(Strings.ResourceStrings.ResolveString(612680));
			comboPreviewFormat.Items.Add(Strings.ResourceStrings.ResolveString(612702));
			comboPreviewFormat.Items.Add(Strings.ResourceStrings.ResolveString(612716));
			labelPreviewBorder.Text = GisResource.GIS_RS_LEGEND_PRM_FONT;
			labelPreviewNote.Text = GisResource.GIS_RS_LEGEND_PRM_FIELD;
			labelPreviewCaption.Text = GisResource.GIS_RS_LEGEND_PRM_VALUE;
			labelExportFormat.Text = GisResource.GIS_RS_LEGEND_PRM_STYLE;
			// Item positions here correspond to labelParams.OutlineStyle values.
			comboExportFormat.Items.Clear();
			comboExportFormat.Items.Add(Strings.ResourceStrings.ResolveString(612738));
			comboExportFormat.Items.Add(Strings.ResourceStrings.ResolveString(612752));
			comboExportFormat.Items.Add(Strings.ResourceStrings.ResolveString(612764));
			comboExportFormat.Items.Add(Strings.ResourceStrings.ResolveString(612774));
			comboExportFormat.Items.Add(Strings.ResourceStrings.ResolveString(612792));
			comboExportFormat.Items.Add(Strings.ResourceStrings.ResolveString(612816));
			labelExportPath.Text = GisResource.GIS_RS_LEGEND_PRM_WIDTH;
			checkExportEmbed.Text = GisResource.GIS_RS_LEGEND_PRM_USERENDERER;
			labelExportSize.Text = GisResource.GIS_RS_LEGEND_PRM_COLOR;
			checkExportTransparent.Text = GisResource.GIS_RS_LEGEND_PRM_USERENDERER;
			labelExportDpi.Text = GisResource.GIS_RS_LEGEND_PRM_BITMAP;
			labelExportQuality.Text = GisResource.GIS_RS_LEGEND_PRM_PATTERN;
			// Item positions here correspond to labelParams.OutlinePattern values.
			comboExportSize.Items.Clear();
			comboExportSize.Items.Add(Strings.ResourceStrings.ResolveString(612830));
			comboExportSize.Items.Add(Strings.ResourceStrings.ResolveString(612844));
			comboExportSize.Items.Add(Strings.ResourceStrings.ResolveString(612870));
			comboExportSize.Items.Add(Strings.ResourceStrings.ResolveString(612894));
			comboExportSize.Items.Add(Strings.ResourceStrings.ResolveString(612914));
			comboExportSize.Items.Add(Strings.ResourceStrings.ResolveString(612936));
			comboExportSize.Items.Add(Strings.ResourceStrings.ResolveString(612958));
			comboExportSize.Items.Add(Strings.ResourceStrings.ResolveString(612972));
			optionsGroup.Text = GisResource.GIS_RS_LEGEND_PRM_POSITION;
			checkOptionTen.Text = GisResource.GIS_RS_LEGEND_PRM_FLOW;
			alignGroup.Text = GisResource.GIS_RS_LEGEND_PRM_ALIGNMENT;
			radioAlignLeft.Text = GisResource.GIS_RS_LEGEND_PRM_SINGLELINE;
			radioAlignCenter.Text = GisResource.GIS_RS_LEGEND_PRM_LEFTJUSTIFY;
			radioAlignRight.Text = GisResource.GIS_RS_LEGEND_PRM_CENTER;
			radioAlignTop.Text = GisResource.GIS_RS_LEGEND_PRM_RIGHTJUSTIFY;
			radioAlignBottom.Text = GisResource.GIS_RS_LEGEND_PRM_FOLLOW;
			checkAboutShow.Text = GisResource.GIS_RS_LEGEND_PRM_AVOIDOVERLAP;
			checkOptionEleven.Text = GisResource.GIS_RS_LEGEND_PRM_AVOIDDUPLICATES;
			labelPrintOrientation.Text = GisResource.GIS_RS_LEGEND_PRM_SIZE;
			labelPrintTitle.Text = GisResource.GIS_RS_LEGEND_PRM_FIELD;
			checkOptionTwelve.Text = GisResource.GIS_RS_LEGEND_PRM_INCLUDEINLEGEND;
			checkOptionThirteen.Text = GisResource.GIS_RS_LEGEND_PRM_VISIBLE;
			labelAboutText.Text = GisResource.GIS_RS_LEGEND_PRM_LABELROTATE;
			// Removing and re-adding the pages fixes the tab order as label, outline, smart size,
			// then position, whatever order the pages had before.
			previewSubTabs.Controls.Clear();
			previewSubTabs.Controls.Add(previewSizePage);
			previewSubTabs.Controls.Add(exportPage);
			previewSubTabs.Controls.Add(printPage);
			previewSubTabs.Controls.Add(aboutPage);
		}
		
		/// <summary>
		/// Does nothing when VectorParams is null, and then ApplyLabelSettings is not called
		/// either. Otherwise EndBusy and ApplyLabelSettings run in finally, even if loading a
		/// control throws partway through.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void LoadLabelParams(System.Object sender)
		{
			if(VectorParams != null)
			{
				BeginBusy();
				try
				{
					DRAROVEL_ParamsLabel labelParams = VectorParams.Labels;
					spinLegendPadding.Value = labelParams.Width;
					spinLegendSpacing.Value = labelParams.Height;
					// A colour equal to the converted constant checks the box and skips filling
					// the colour button, so the button keeps whatever image it had before.
					checkPreviewAuto.Checked = labelParams.Color == GisDefs.ConvertColor((TColor)16382457);
					if (!checkPreviewAuto.Checked)
					{
						FillButtonWithColor(previewRenderButton,labelParams.Color);
					}
					SetButtonBitmap(previewSaveButton,labelParams.RestoreBitmap());
					// Needs the combo to hold more items than the enum value. LocalizeControls2
					// fills this list.
					comboPreviewFormat.SelectedIndex = (int)(labelParams.Pattern);
					ApplyButtonStyle(previewCopyButton,labelParams.Font,labelParams.FontColor);
					// Font properties are read-only, so the font is rebuilt with ActiveLayer's GDI
					// charset before the text is assigned.
					comboPreviewQuality.Font = new System.Drawing.Font(comboPreviewQuality.Font.Name,comboPreviewQuality.Font.Size,comboPreviewQuality.Font.Style,comboPreviewQuality.Font.Unit,ActiveLayer.GdiCharset,comboPreviewQuality.Font.GdiVerticalFont);
					comboPreviewQuality.Text = labelParams.Field;
					textPreviewPath.Font = new System.Drawing.Font(textPreviewPath.Font.Name,textPreviewPath.Font.Size,textPreviewPath.Font.Style,textPreviewPath.Font.Unit,ActiveLayer.GdiCharset,textPreviewPath.Font.GdiVerticalFont);
					textPreviewPath.Text = labelParams.Value;
					Double radians = labelParams.Rotate;
					// Multiplies by 180/pi, so a stored rotation of about 1.5708 shows as 90
					// degrees.
					System.Double degrees = radians * 57.29577951308232;
					spinPreviewHeight.Value = degrees;
					// Each of the ten checkboxes reflects one bit of Position, from 1 up to 512.
					// For example, Position 5 checks only options one and three. Bits above 512
					// are ignored.
					checkOptionOne.Checked = (1 & (ushort)(labelParams.Position)) == 1;
					checkOptionTwo.Checked = (2 & (ushort)(labelParams.Position)) == 2;
					checkOptionThree.Checked = (4 & (ushort)(labelParams.Position)) == 4;
					checkOptionFour.Checked = (8 & (ushort)(labelParams.Position)) == 8;
					checkOptionFive.Checked = (16 & (ushort)(labelParams.Position)) == 16;
					checkOptionSix.Checked = (32 & (ushort)(labelParams.Position)) == 32;
					checkOptionSeven.Checked = (64 & (ushort)(labelParams.Position)) == 64;
					checkOptionEight.Checked = (128 & (ushort)(labelParams.Position)) == 128;
					checkOptionNine.Checked = (256 & (ushort)(labelParams.Position)) == 256;
					checkOptionTen.Checked = (512 & (ushort)(labelParams.Position)) == 512;
					// Each radio is set from its own comparison, so an alignment value matching
					// none of the five leaves all of them unchecked.
					radioAlignLeft.Checked = labelParams.Alignment == DRAROVEL_LabelAlignment.gisLabelAlignmentSingle;
					radioAlignCenter.Checked = DRAROVEL_LabelAlignment.gisLabelAlignmentLeftJustify == labelParams.Alignment;
					radioAlignRight.Checked = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter == labelParams.Alignment;
					radioAlignTop.Checked = DRAROVEL_LabelAlignment.gisLabelAlignmentRightJustify == labelParams.Alignment;
					radioAlignBottom.Checked = DRAROVEL_LabelAlignment.gisLabelAlignmentFollow == labelParams.Alignment;
					checkAboutShow.Checked = labelParams.Allocator;
					// The box shows the inverse, so it is checked when duplicates are off.
					checkOptionEleven.Checked = !labelParams.Duplicates;
					comboExportFormat.SelectedIndex = (int)(labelParams.OutlineStyle);
					// This checkbox is set from the same constant that UpdateMarkerParams writes
					// for a checked width box. When it is checked, the spin keeps its previous
					// value.
					checkExportEmbed.Checked = labelParams.OutlineWidth == -268435455;
					if (!checkExportEmbed.Checked)
					{
						spinLegendOffset.Value = labelParams.OutlineWidth;
					}
					checkExportTransparent.Checked = labelParams.OutlineColor == GisDefs.ConvertColor((TColor)16382457);
					if (!checkExportTransparent.Checked)
					{
						FillButtonWithColor(exportBrowseButton,labelParams.OutlineColor);
					}
					SetButtonBitmap(exportStartButton,labelParams.RestoreOutlineBitmap());
					comboExportSize.SelectedIndex = (int)(labelParams.OutlinePattern);
					// SmartSize is widened to double and rounded half to even before it goes into
					// the spin.
					spinPreviewWidth.Value = (long)(System.Math.Round((double)(labelParams.SmartSize)));
					comboPrintOrientation.Text = labelParams.SmartSizeField;
					checkOptionTwelve.Checked = labelParams.ShowLegend;
					checkOptionThirteen.Checked = labelParams.Visible;
				}
				finally
				{
					EndBusy();
					ApplyLabelSettings(this,new System.EventArgs());
				}
			}
		}
	}
}
