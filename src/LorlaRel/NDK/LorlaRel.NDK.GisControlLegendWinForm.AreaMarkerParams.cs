/*
 * Moves area and marker style settings between the legend form's controls and the parameter
 * objects under VectorParams, and keeps the controls' enabled state in step with those settings.
 * UpdateAreaParams copies control values into VectorParams.Area, but only while IsIdle() returns
 * false. It then works out which controls to enable from the stored fill and outline symbols,
 * redraws the preview buttons and notifies the rest of the form. InitMarkerLabels fills captions
 * and combo box items, and ReadMarkerParams loads VectorParams.Marker into the controls inside a
 * BeginBusy/EndBusy pair before calling UpdateMarkerParams; because ReadMarkerParams sets
 * SelectedIndex straight from enum values, the item order in each combo must follow its enum.
 */
using System;
using System.Runtime.CompilerServices;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	public partial class DRAROVEL_ControlLegendForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Event handler that commits the area controls and then recomputes the enabled state and
		/// previews, first for the fill controls and then for the outline controls. The second part
		/// reads back from VectorParams.Area and runs whether or not anything was written, so the
		/// controls follow the stored parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal void UpdateAreaParams(object sender, EventArgs args)
		{
			// Each int flag is set to 1 or 0 and then turned into the matching bool; the four
			// bools are reused for the outline checks further down.
			int fontFlag;
			int cgmFlag;
			int pictureFlag;
			int bitmapFlag;
			int outlineFontFlag;
			int outlineCgmFlag;
			int outlinePictureFlag;
			int outlineBitmapFlag;
			DRAROVEL_ParamsArea area;
			DRAROVEL_Bitmap bitmap;
			object bitmapObject;
			object outlineBitmapObject;
			double rotateDegrees;
			double rotateRadians;
			double outlineRotateDegrees;
			double outlineRotateRadians;
			bool isFont;
			bool isCgm;
			bool isPicture;
			bool isBitmap;
			// Control values are written into the area only when IsIdle() returns false; the
			// enable and preview logic after this block runs in both cases.
			if (!IsIdle())
			{
				area = VectorParams.Area;
				
				// A ticked box stores the fixed colour built by ConvertColor from 0xF9F9F9 instead
				// of the picked colour; ReadMarkerParams compares a marker colour against the same
				// ConvertColor result to tick its matching box.
				if (checkScaleAuto.Checked)
				{
					area.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)0xF9F9F9);
				}
				else
				{
					// The picked colour is kept boxed in the button's Tag, so the Tag must hold a
					// Color here or the unboxing cast throws.
					area.Color = (System.Drawing.Color)scaleResetButton.Tag;
				}
				// A non-empty path in the Tag selects a fill bitmap file to load; an empty one
				// clears Area.Bitmap.
				if (Borland.Delphi.Units.System.CompareStrings(scaleAddButton.Tag as string, "") != 0)
				{
					bitmap = new DRAROVEL_Bitmap();
					// The temporary bitmap is released in finally, so it is freed even when
					// LoadFromFile or AssignBitmap throws.
					try
					{
						bitmap.LoadFromFile(scaleAddButton.Tag as string);
						area.AssignBitmap(bitmap);
					}
					finally
					{
						// FreeObject takes its argument by ref as object, and a ref argument must
						// match the parameter type exactly, so the bitmap goes through an object
						// local and whatever FreeObject leaves there is read back.
						bitmapObject = bitmap;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref bitmapObject);
						bitmap = bitmapObject as DRAROVEL_Bitmap;
					}
				}
				else
				{
					area.Bitmap = null;
				}
				// The index goes through byte into DRAROVEL_BrushStyle, so the combo items must
				// sit in enum order; index 2 gives brush style value 2.
				area.Pattern = (DRAROVEL_BrushStyle) ((byte)(comboScaleMode.SelectedIndex));
				// The symbol name kept in the Tag is resolved through the shared symbol list; the
				// same is done for the outline symbol below.
				area.Symbol = LorlaRel.NDK.Units.GisSymbol.SymbolList().Prepare(scaleRemoveButton.Tag as string);
				area.SymbolGap = (int) Math.Round(spinLabelAngle.Value);
				rotateDegrees = spinTickLength.Value;
				// The spin shows degrees but the area stores radians: 90 becomes 90 × π/180 ≈
				// 1.5708.
				rotateRadians = rotateDegrees * (Math.PI / 180);
				area.SymbolRotate = rotateRadians;
				area.SymbolSize = (int) Math.Round(spinTickCount.Value);
				area.OutlineStyle = (DRAROVEL_PenStyle) ((byte)(comboScaleLabelFont.SelectedIndex));
				
				// When ticked, the width is stored as the fixed value -268435455 rather than the
				// spin value; ReadMarkerParams tests for this exact value to tick its own width
				// checkbox.
				if (checkScaleLabelBold.Checked)
				{
					area.OutlineWidth = -268435455;
				}
				else
				{
					area.OutlineWidth = (int) Math.Round(spinGridWidth.Value);
				}
				
				// The outline colour follows the same rule as the fill colour, with its own
				// checkbox and colour button.
				if (checkScaleLabelItalic.Checked)
				{
					area.OutlineColor = LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)0xF9F9F9);
				}
				else
				{
					area.OutlineColor = (System.Drawing.Color)scaleLabelPickButton.Tag;
				}
				// The outline bitmap mirrors the fill bitmap: load from the Tag path into a
				// temporary, assign, then free in finally.
				if (Borland.Delphi.Units.System.CompareStrings(scaleLabelApplyButton.Tag as string, "") != 0)
				{
					bitmap = new DRAROVEL_Bitmap();
					try
					{
						bitmap.LoadFromFile(scaleLabelApplyButton.Tag as string);
						area.AssignOutlineBitmap(bitmap);
					}
					finally
					{
						outlineBitmapObject = bitmap;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref outlineBitmapObject);
						bitmap = outlineBitmapObject as DRAROVEL_Bitmap;
					}
				}
				else
				{
					area.OutlineBitmap = null;
				}
				area.OutlinePattern = (DRAROVEL_BrushStyle) ((byte)(comboScaleLabelAlign.SelectedIndex));
				area.OutlineSymbol = LorlaRel.NDK.Units.GisSymbol.SymbolList().Prepare(scaleLabelResetButton.Tag as string);
				area.OutlineSymbolGap = (int) Math.Round(spinGridSpacing.Value);
				outlineRotateDegrees = spinGridOpacity.Value;
				// Same degrees-to-radians step as for the fill symbol, e.g. 45 becomes about
				// 0.7854.
				outlineRotateRadians = outlineRotateDegrees * (Math.PI / 180);
				area.OutlineSymbolRotate = outlineRotateRadians;
				// SmartSize takes the spin value and SmartSizeField the typed field name; near the
				// end spinScaleMin is enabled only while that name is empty.
				area.SmartSize = (int) Math.Round(spinScaleMin.Value);
				area.SmartSizeField = comboTickStyle.Text;
				area.ShowLegend = checkTickVisible.Checked;
			}
			// Each field button is skipped when null; the two colour field buttons are disabled
			// while their colour checkbox is ticked.
			if (fieldButtonUnits != null)
			{
				fieldButtonUnits.CheckField(VectorParams.Area.ColorEx, false, true);
				fieldButtonUnits.Enabled = !checkScaleAuto.Checked;
			}
			if (fieldButtonFormat != null)
			{
				fieldButtonFormat.CheckField(VectorParams.Area.SymbolRotateEx, false);
			}
			if (fieldButtonGrid != null)
			{
				fieldButtonGrid.CheckField(VectorParams.Area.OutlineColorEx, false, true);
				fieldButtonGrid.Enabled = !checkScaleLabelItalic.Checked;
			}
			// The fill is classified by the stored symbol's type; the bitmap case applies only
			// when a bitmap is set and no symbol is, so any symbol outranks a bitmap.
			if (VectorParams.Area.Symbol != null && VectorParams.Area.Symbol is DRAROVEL_SymbolFont)
			{
				fontFlag = 1;
			}
			else
			{
				fontFlag = 0;
			}
			isFont = fontFlag != 0;
			if (VectorParams.Area.Symbol != null && VectorParams.Area.Symbol is DRAROVEL_SymbolCGM)
			{
				cgmFlag = 1;
			}
			else
			{
				cgmFlag = 0;
			}
			isCgm = cgmFlag != 0;
			if (VectorParams.Area.Symbol != null && VectorParams.Area.Symbol is DRAROVEL_SymbolPicture)
			{
				pictureFlag = 1;
			}
			else
			{
				pictureFlag = 0;
			}
			isPicture = pictureFlag != 0;
			if (VectorParams.Area.Bitmap != null && VectorParams.Area.Symbol == null)
			{
				bitmapFlag = 1;
			}
			else
			{
				bitmapFlag = 0;
			}
			isBitmap = bitmapFlag != 0;
			// Four layouts, tested in order: font or CGM, picture, bitmap, then plain. For
			// example, a picture symbol with a bitmap also set gives isPicture true and isBitmap
			// false, so the picture layout switches off the colour and bitmap buttons.
			if (isFont | isCgm)
			{
				labelScaleStep.Enabled = false;
				comboScaleMode.Enabled = false;
				labelScaleMax.Enabled = false;
				scaleAddButton.Enabled = false;
				
				// In the font or CGM layout the colour label and button follow the checkbox, while
				// the pattern and bitmap controls stay off.
				labelScaleMin.Enabled = !checkScaleAuto.Checked;
				
				scaleResetButton.Enabled = !checkScaleAuto.Checked;
				checkScaleAuto.Enabled = true;
				labelScaleUnit.Enabled = true;
				scaleRemoveButton.Enabled = true;
				labelScaleFactor.Enabled = true;
				spinLabelAngle.Enabled = true;
				labelScaleNote.Enabled = true;
				spinTickCount.Enabled = true;
				labelScaleOffset.Enabled = true;
				spinTickLength.Enabled = true;
				fieldButtonFormat.Enabled = true;
			}
			else
			{
				if (isPicture)
				{
					labelScaleStep.Enabled = false;
					comboScaleMode.Enabled = false;
					labelScaleMax.Enabled = false;
					scaleAddButton.Enabled = false;
					labelScaleMin.Enabled = false;
					scaleResetButton.Enabled = false;
					checkScaleAuto.Enabled = false;
					labelScaleUnit.Enabled = true;
					scaleRemoveButton.Enabled = true;
					labelScaleFactor.Enabled = true;
					spinLabelAngle.Enabled = true;
					labelScaleNote.Enabled = true;
					spinTickCount.Enabled = true;
					labelScaleOffset.Enabled = true;
					spinTickLength.Enabled = true;
					fieldButtonFormat.Enabled = true;
				}
				else
				{
					// Bitmap-only layout: the bitmap button stays on, the colour controls and the
					// symbol gap and size spins go off, and rotation stays on.
					if (isBitmap)
					{
						labelScaleStep.Enabled = false;
						comboScaleMode.Enabled = false;
						labelScaleMax.Enabled = true;
						scaleAddButton.Enabled = true;
						labelScaleMin.Enabled = false;
						scaleResetButton.Enabled = false;
						checkScaleAuto.Enabled = false;
						labelScaleUnit.Enabled = true;
						scaleRemoveButton.Enabled = true;
						labelScaleFactor.Enabled = false;
						spinLabelAngle.Enabled = false;
						labelScaleNote.Enabled = false;
						spinTickCount.Enabled = false;
						labelScaleOffset.Enabled = true;
						spinTickLength.Enabled = true;
						fieldButtonFormat.Enabled = false;
					}
					else
					{
						// No symbol and no bitmap: pattern, bitmap and colour controls are on, and
						// the symbol gap, size, rotation and field controls are off.
						labelScaleStep.Enabled = true;
						comboScaleMode.Enabled = true;
						labelScaleMax.Enabled = true;
						scaleAddButton.Enabled = true;
						
						labelScaleMin.Enabled = !checkScaleAuto.Checked;
						
						scaleResetButton.Enabled = !checkScaleAuto.Checked;
						checkScaleAuto.Enabled = true;
						labelScaleUnit.Enabled = true;
						scaleRemoveButton.Enabled = true;
						labelScaleFactor.Enabled = false;
						spinLabelAngle.Enabled = false;
						labelScaleNote.Enabled = false;
						spinTickCount.Enabled = false;
						labelScaleOffset.Enabled = false;
						spinTickLength.Enabled = false;
						fieldButtonFormat.Enabled = false;
					}
				}
			}
			// Previews are drawn only after the enabled states are set, because each button's
			// Enabled decides between drawing its preview and clearing its image.
			if (scaleAddButton.Enabled)
			{
				SetButtonBitmap(scaleAddButton, VectorParams.Area.RestoreBitmap());
			}
			else
			{
				scaleAddButton.Image = null;
			}
			if (scaleResetButton.Enabled)
			{
				FillButtonWithColor(scaleResetButton, VectorParams.Area.Color);
			}
			else
			{
				scaleResetButton.Image = null;
			}
			if (scaleRemoveButton.Enabled)
			{
				RenderSymbolPreview(scaleRemoveButton, VectorParams.Area.Symbol);
			}
			else
			{
				scaleRemoveButton.Image = null;
			}
			// The outline part repeats the classification with OutlineSymbol and OutlineBitmap,
			// overwriting the four bools set for the fill.
			if (VectorParams.Area.OutlineSymbol != null && VectorParams.Area.OutlineSymbol is DRAROVEL_SymbolFont)
			{
				outlineFontFlag = 1;
			}
			else
			{
				outlineFontFlag = 0;
			}
			isFont = outlineFontFlag != 0;
			if (VectorParams.Area.OutlineSymbol != null && VectorParams.Area.OutlineSymbol is DRAROVEL_SymbolCGM)
			{
				outlineCgmFlag = 1;
			}
			else
			{
				outlineCgmFlag = 0;
			}
			isCgm = outlineCgmFlag != 0;
			if (VectorParams.Area.OutlineSymbol != null && VectorParams.Area.OutlineSymbol is DRAROVEL_SymbolPicture)
			{
				outlinePictureFlag = 1;
			}
			else
			{
				outlinePictureFlag = 0;
			}
			isPicture = outlinePictureFlag != 0;
			if (VectorParams.Area.OutlineBitmap != null && VectorParams.Area.OutlineSymbol == null)
			{
				outlineBitmapFlag = 1;
			}
			else
			{
				outlineBitmapFlag = 0;
			}
			isBitmap = outlineBitmapFlag != 0;
			// In every outline layout the width label and spin follow checkScaleLabelBold; the
			// layouts differ in the style, colour, bitmap, pattern and symbol parameter controls.
			if (isFont | isCgm)
			{
				labelScaleLabelFont.Enabled = false;
				comboScaleLabelFont.Enabled = false;
				
				labelScaleLabelColor.Enabled = !checkScaleLabelBold.Checked;
				
				spinGridWidth.Enabled = !checkScaleLabelBold.Checked;
				checkScaleLabelBold.Enabled = true;
				
				labelScaleLabelSize.Enabled = !checkScaleLabelItalic.Checked;
				
				scaleLabelPickButton.Enabled = !checkScaleLabelItalic.Checked;
				checkScaleLabelItalic.Enabled = true;
				labelScaleLabelFormat.Enabled = false;
				scaleLabelApplyButton.Enabled = false;
				labelScaleLabelAngle.Enabled = false;
				comboScaleLabelAlign.Enabled = false;
				labelScaleLabelOffset.Enabled = true;
				scaleLabelResetButton.Enabled = true;
				labelScaleLabelStyle.Enabled = true;
				spinGridSpacing.Enabled = true;
				labelScaleLabelAlign.Enabled = true;
				spinGridOpacity.Enabled = true;
			}
			else
			{
				if (isPicture)
				{
					labelScaleLabelFont.Enabled = false;
					comboScaleLabelFont.Enabled = false;
					
					labelScaleLabelColor.Enabled = !checkScaleLabelBold.Checked;
					
					spinGridWidth.Enabled = !checkScaleLabelBold.Checked;
					checkScaleLabelBold.Enabled = true;
					labelScaleLabelSize.Enabled = false;
					scaleLabelPickButton.Enabled = false;
					checkScaleLabelItalic.Enabled = false;
					labelScaleLabelFormat.Enabled = false;
					scaleLabelApplyButton.Enabled = false;
					labelScaleLabelAngle.Enabled = false;
					comboScaleLabelAlign.Enabled = false;
					labelScaleLabelOffset.Enabled = true;
					scaleLabelResetButton.Enabled = true;
					labelScaleLabelStyle.Enabled = true;
					spinGridSpacing.Enabled = true;
					labelScaleLabelAlign.Enabled = true;
					spinGridOpacity.Enabled = true;
				}
				else
				{
					// Outline bitmap only: the style combo and bitmap button are on, the colour
					// controls and the symbol gap spin are off, and rotation stays on.
					if (isBitmap)
					{
						labelScaleLabelFont.Enabled = true;
						comboScaleLabelFont.Enabled = true;
						
						labelScaleLabelColor.Enabled = !checkScaleLabelBold.Checked;
						
						spinGridWidth.Enabled = !checkScaleLabelBold.Checked;
						checkScaleLabelBold.Enabled = true;
						labelScaleLabelSize.Enabled = false;
						scaleLabelPickButton.Enabled = false;
						checkScaleLabelItalic.Enabled = false;
						labelScaleLabelFormat.Enabled = true;
						scaleLabelApplyButton.Enabled = true;
						labelScaleLabelAngle.Enabled = false;
						comboScaleLabelAlign.Enabled = false;
						labelScaleLabelOffset.Enabled = true;
						scaleLabelResetButton.Enabled = true;
						labelScaleLabelStyle.Enabled = false;
						spinGridSpacing.Enabled = false;
						labelScaleLabelAlign.Enabled = true;
						spinGridOpacity.Enabled = true;
					}
					else
					{
						labelScaleLabelFont.Enabled = true;
						comboScaleLabelFont.Enabled = true;
						
						labelScaleLabelColor.Enabled = !checkScaleLabelBold.Checked;
						
						spinGridWidth.Enabled = !checkScaleLabelBold.Checked;
						checkScaleLabelBold.Enabled = true;
						
						labelScaleLabelSize.Enabled = !checkScaleLabelItalic.Checked;
						
						scaleLabelPickButton.Enabled = !checkScaleLabelItalic.Checked;
						checkScaleLabelItalic.Enabled = true;
						labelScaleLabelFormat.Enabled = true;
						scaleLabelApplyButton.Enabled = true;
						labelScaleLabelAngle.Enabled = true;
						comboScaleLabelAlign.Enabled = true;
						labelScaleLabelOffset.Enabled = true;
						scaleLabelResetButton.Enabled = true;
						labelScaleLabelStyle.Enabled = false;
						spinGridSpacing.Enabled = false;
						labelScaleLabelAlign.Enabled = false;
						spinGridOpacity.Enabled = false;
					}
				}
			}
			if (scaleLabelApplyButton.Enabled)
			{
				SetButtonBitmap(scaleLabelApplyButton, VectorParams.Area.RestoreOutlineBitmap());
			}
			else
			{
				scaleLabelApplyButton.Image = null;
			}
			if (scaleLabelPickButton.Enabled)
			{
				FillButtonWithColor(scaleLabelPickButton, VectorParams.Area.OutlineColor);
			}
			else
			{
				scaleLabelPickButton.Image = null;
			}
			if (scaleLabelResetButton.Enabled)
			{
				RenderSymbolPreview(scaleLabelResetButton, VectorParams.Area.OutlineSymbol);
			}
			else
			{
				scaleLabelResetButton.Image = null;
			}
			
			// The fixed smart size spin is editable only while no smart size field name is typed.
			spinScaleMin.Enabled = Borland.Delphi.Units.System.CompareStrings(comboTickStyle.Text, "") == 0;
			// Both notifications run even when the block at the top wrote no values.
			UpdateLayerStyle(sender);
			
			OnParamsSerialChanged(sender);
		}
		
		/// <summary>
		/// Sets the three tab captions and every label, checkbox and combo list on the marker,
		/// outline and smart size pages from resource strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal void InitMarkerLabels(object sender)
		{
			gridLinesPage.Text = LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel(GisResource.GIS_RS_LEGEND_TAB_MARKER);
			gridLabelsPage.Text = LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel(GisResource.GIS_RS_LEGEND_TAB_OUTLINE);
			metadataPage.Text = LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel(GisResource.GIS_RS_LEGEND_TAB_SMART);
			// Marker page
			labelGridColor.Text = GisResource.GIS_RS_LEGEND_PRM_STYLE;
			System.Windows.Forms.ComboBox.ObjectCollection styleItems = comboGridStyle.Items;
			// Each list is cleared before filling, so calling this again does not duplicate items.
			// The position of each added string must match the enum value it names, since
			// ReadMarkerParams selects items by enum value; these eight are indexed by
			// marker.Style.
			styleItems.Clear();
			styleItems.Add((Strings.ResourceStrings.ResolveString(611982)));
			styleItems.Add((Strings.ResourceStrings.ResolveString(611992)));
			styleItems.Add((Strings.ResourceStrings.ResolveString(612008)));
			styleItems.Add((Strings.ResourceStrings.ResolveString(612022)));
			styleItems.Add((Strings.ResourceStrings.ResolveString(612044)));
			styleItems.Add((Strings.ResourceStrings.ResolveString(612068)));
			styleItems.Add((Strings.ResourceStrings.ResolveString(612096)));
			styleItems.Add((Strings.ResourceStrings.ResolveString(612124)));
			labelGridWidth.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SIZE;
			checkGridVisible.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_USERENDERER;
			labelGridStyle.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_COLOR;
			checkGridSnap.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_USERENDERER;
			labelGridSpacing.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_BITMAP;
			labelGridOffset.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_PATTERN;
			// Eight pattern entries, indexed by marker.Pattern.
			System.Windows.Forms.ComboBox.ObjectCollection patternItems = comboGridOffset.Items;
			patternItems.Clear();
			patternItems.Add((Strings.ResourceStrings.ResolveString(612154)));
			patternItems.Add((Strings.ResourceStrings.ResolveString(612168)));
			patternItems.Add((Strings.ResourceStrings.ResolveString(612194)));
			patternItems.Add((Strings.ResourceStrings.ResolveString(612218)));
			patternItems.Add((Strings.ResourceStrings.ResolveString(612238)));
			patternItems.Add((Strings.ResourceStrings.ResolveString(612260)));
			patternItems.Add((Strings.ResourceStrings.ResolveString(612282)));
			patternItems.Add((Strings.ResourceStrings.ResolveString(612296)));
			labelGridOpacity.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SYMBOL;
			labelGridSnap.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SYMBOLROTATE;
			// Outline page
			labelGridLabelFont.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_STYLE;
			System.Windows.Forms.ComboBox.ObjectCollection outlinePatternItems;
			// Six outline style entries, indexed by marker.OutlineStyle.
			System.Windows.Forms.ComboBox.ObjectCollection outlineStyleItems = comboGridLabelFont.Items;
			outlineStyleItems.Clear();
			outlineStyleItems.Add((Strings.ResourceStrings.ResolveString(612318)));
			outlineStyleItems.Add((Strings.ResourceStrings.ResolveString(612332)));
			outlineStyleItems.Add((Strings.ResourceStrings.ResolveString(612344)));
			outlineStyleItems.Add((Strings.ResourceStrings.ResolveString(612354)));
			outlineStyleItems.Add((Strings.ResourceStrings.ResolveString(612372)));
			outlineStyleItems.Add((Strings.ResourceStrings.ResolveString(612396)));
			labelGridLabelColor.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_WIDTH;
			checkGridLabelBold.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_USERENDERER;
			labelGridLabelSize.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_COLOR;
			checkGridLabelItalic.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_USERENDERER;
			labelGridLabelAngle.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_BITMAP;
			labelGridLabelOffset.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_PATTERN;
			// Eight outline pattern entries, indexed by marker.OutlinePattern.
			outlinePatternItems = comboGridLabelAlign.Items;
			outlinePatternItems.Clear();
			outlinePatternItems.Add((Strings.ResourceStrings.ResolveString(612410)));
			outlinePatternItems.Add((Strings.ResourceStrings.ResolveString(612424)));
			outlinePatternItems.Add((Strings.ResourceStrings.ResolveString(612450)));
			outlinePatternItems.Add((Strings.ResourceStrings.ResolveString(612474)));
			outlinePatternItems.Add((Strings.ResourceStrings.ResolveString(612494)));
			outlinePatternItems.Add((Strings.ResourceStrings.ResolveString(612516)));
			outlinePatternItems.Add((Strings.ResourceStrings.ResolveString(612538)));
			outlinePatternItems.Add((Strings.ResourceStrings.ResolveString(612552)));
			labelMetaTitle.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SIZE;
			labelMetaAuthor.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_FIELD;
			checkMetaPublic.Text = GisResource.GIS_RS_LEGEND_PRM_INCLUDEINLEGEND;
			// Removing and re-adding the pages sets the tab order: marker, outline, smart size.
			gridSubTabs.Controls.Clear();
			gridSubTabs.Controls.Add(gridLinesPage);
			gridSubTabs.Controls.Add(gridLabelsPage);
			gridSubTabs.Controls.Add(metadataPage);
		}
		
		/// <summary>
		/// Does nothing when VectorParams is null; otherwise fills the marker, outline and smart
		/// size pages from VectorParams.Marker.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal void ReadMarkerParams(object sender)
		{
			DRAROVEL_ParamsMarker marker;
			if (VectorParams != null)
			{
				// BeginBusy and the finally block bracket the control writes, so EndBusy runs even
				// if a setter throws, and UpdateMarkerParams then runs once with this as sender.
				BeginBusy();
				try
				{
					// Marker page
					marker = VectorParams.Marker;
					// The enum value passes through byte and sbyte before becoming the index, so
					// values 0 to 127 land on the same index; style 3 selects the fourth item.
					comboGridStyle.SelectedIndex = (sbyte) ((byte)(marker.Style));
					
					// The fixed width value ticks the checkbox and leaves the spin unchanged; any
					// other size is shown in spinScaleMax.
					checkGridVisible.Checked = marker.Size == -268435455;
					if (!checkGridVisible.Checked)
					{
						spinScaleMax.Value = marker.Size;
					}
					
					// Likewise the colour button is repainted only when the colour differs from
					// the fixed ConvertColor value.
					checkGridSnap.Checked = marker.Color == LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)0xF9F9F9);
					if (!checkGridSnap.Checked)
					{
						FillButtonWithColor(gridColorButton, marker.Color);
					}
					// The bitmap and symbol previews are drawn in every case, with no checkbox
					// involved.
					SetButtonBitmap(gridResetButton, marker.RestoreBitmap());
					comboGridOffset.SelectedIndex = (sbyte) ((byte)(marker.Pattern));
					RenderSymbolPreview(gridApplyButton, marker.Symbol);
					double rotateRadians = marker.SymbolRotate;
					// Stored radians go back to degrees: 1.5708 × 180/π ≈ 90.
					double rotateDegrees = rotateRadians * (180 / Math.PI);
					spinScaleStep.Value = rotateDegrees;
					// Outline page
					comboGridLabelFont.SelectedIndex = (sbyte) ((byte)(marker.OutlineStyle));
					
					// The outline width and colour follow the same checkbox rules as the marker
					// size and colour.
					checkGridLabelBold.Checked = marker.OutlineWidth == -268435455;
					if (!checkGridLabelBold.Checked)
					{
						spinLegendWidth.Value = marker.OutlineWidth;
					}
					
					checkGridLabelItalic.Checked = marker.OutlineColor == LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)0xF9F9F9);
					if (!checkGridLabelItalic.Checked)
					{
						FillButtonWithColor(gridLabelPickButton, marker.OutlineColor);
					}
					SetButtonBitmap(gridLabelApplyButton, marker.RestoreOutlineBitmap());
					comboGridLabelAlign.SelectedIndex = (sbyte) ((byte)(marker.OutlinePattern));
					// Smart column page
					spinLegendHeight.Value = marker.SmartSize;
					// A null field name shows as empty combo text.
					if (marker.SmartSizeField == null)
					{
						comboMetaLanguage.Text = "";
					}
					else
					{
						comboMetaLanguage.Text = marker.SmartSizeField;
					}
					checkMetaPublic.Checked = marker.ShowLegend;
				}
				finally
				{
					EndBusy();
					UpdateMarkerParams(this, new EventArgs());
				}
			}
		}
	}
}
