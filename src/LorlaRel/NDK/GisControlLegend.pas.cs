/*
 * Event handlers for the legend dialog of a map layer. They keep a working list of parameter
 * sections that the tab pages edit, and copy it back to ActiveLayer when the user applies.
 * Choosing a section in uniqueValuesList loads it into every page. Add, delete and reset change
 * ParamsList and then redisplay the list. Edits on the pages go through a picker (colour, bitmap,
 * symbol or font), and when the picker returns true, on to the save routine for that group of
 * settings. A preview viewer is rebuilt with a sample shape or an imported pixel layer that
 * matches the selected tab, and RefreshPreview makes it visible again.
 */
using System ;
using System.Linq;
using System.Web;
using System.Drawing;
using System.Xml.Serialization;

namespace LorlaRel.NDK
{
	//##gendoc_ignore_file
	/// <summary>
	///   Legend control.
	/// </summary>
	public partial class DRAROVEL_ControlLegendForm : System.Windows.Forms.Form
	{
	    #region Private
		/// <summary>
		/// Frees the working ParamsList through GisDefs.FreeObject. The list goes through an object
		/// local because a ref argument must match the parameter type exactly. The result is cast
		/// back with as, so ParamsList becomes null if FreeObject leaves anything other than a
		/// DRAROVEL_ParamsList in the local.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReleaseParamsList( object sender, System.EventArgs e )
		{
			object obj = ParamsList ;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			ParamsList = obj as DRAROVEL_ParamsList ;
		}


		/// <summary>
		/// Waits for idle work to finish, then clears Cancel, so the close goes ahead whatever an
		/// earlier handler set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HandleFormClosing( object sender, System.ComponentModel.CancelEventArgs e )
		{
			WaitUntilIdle() ;

			e.Cancel = false ;
		}

		/// <summary>
		/// Keyboard shortcuts for the whole form: Escape cancels, Return applies and closes, and F1
		/// raises help. Other keys are left untouched.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HandleFormKeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape) { 
						CancelDialog( sender, e );
					} else if (e.KeyCode == System.Windows.Forms.Keys.Return) { 
						// Return does nothing while textSymbolSize or textSymbolOffset has focus,
						// so Enter in those boxes does not close the dialog.
						if (!object.Equals( ActiveControl, textSymbolSize ) && !object.Equals( ActiveControl, textSymbolOffset ))
							ApplyAndClose( sender, e );
					} else if (e.KeyCode == System.Windows.Forms.Keys.F1) { 
						RaiseHelp( sender, e );
					}
		}

		/// <summary>
		/// Loads the section picked in uniqueValuesList into every page. Nothing happens when
		/// SelectedIndex is -1, the value a list box reports when nothing is selected.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HandleParamsSelectionChanged( object sender, System.EventArgs e )
		{
			if (uniqueValuesList.SelectedIndex >= 0) {
					// The first section cannot move up, so the button is enabled only from index 1
					// on. ImageIndex -1 shows no image on it.
					uniqueMoveUpButton.Enabled = uniqueValuesList.SelectedIndex > 0 ;
					if (uniqueMoveUpButton.Enabled)
						uniqueMoveUpButton.ImageIndex = 1 ;
					else
						uniqueMoveUpButton.ImageIndex = -1 ;

					// BeginBusy is paired with EndBusy in finally, so the busy state ends even if
					// one of the loaders throws.
					BeginBusy() ;
					try {
						ParamsList.Selected = uniqueValuesList.SelectedIndex ;
						CurrentSection = ParamsList[ ParamsList.Selected ] ;
						// Both typed views are cleared first, so only the one matching the layer
						// kind gets set. With any other layer kind both stay null, and the as cast
						// also leaves null when the section is of the other type.
						PixelParams = null ;
						VectorParams = null ;
						if (
							ActiveLayer is DRAROVEL_LayerVector
						)
							VectorParams = CurrentSection as DRAROVEL_ParamsSectionVector ;
						else
						if (
							ActiveLayer is DRAROVEL_LayerPixel
						)
							PixelParams = CurrentSection as DRAROVEL_ParamsSectionPixel ;

						// The loaders run only after CurrentSection and the typed views are set,
						// and each gets the form itself as sender.
						LoadScaleSection( this );
						LoadRenderParams( this );
						LoadLineParams( this );
						LoadParams( this );
						ReadMarkerParams( this );
						LoadLabelParams( this );
						LoadChartParams( this );
						LoadPixelParams( this );
						LoadGridParams( this );
					} finally {
						EndBusy() ;
					}
				}
		}

		/// <summary>
		/// Switches mainTabs to the page index given by chartsPage.TabIndex.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SyncTabSelection( object sender, System.EventArgs e )
		{
			mainTabs.SelectedIndex = chartsPage.TabIndex ;
		}

		/// <summary>
		/// Deletes the selected section but always keeps at least one; with a single item the call
		/// does nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DeleteSelectedParams( object sender, System.EventArgs e )
		{
			if (uniqueValuesList.Items.Count > 1) {
					// The old index is saved before Delete so the selection stays in place.
					// Example: four sections with idx 3; after Delete, Count is 3 and lastIndex is
					// 2, so Min(3, 2) moves the selection to 2, the new last item.
					int idx = uniqueValuesList.SelectedIndex ;
					ParamsList.Delete() ;
					int lastIndex = ParamsList.Count - 1 ;
					int newIndex = System.Math.Min(idx, lastIndex) ;
					ParamsList.Selected = newIndex ;
					PopulateParamsList( sender );
				}
		}

		/// <summary>
		/// Cuts ParamsList down to its first section and resets that section to defaults. Selected
		/// is set before each Delete, which takes no index.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResetParamsList( object sender, System.EventArgs e )
		{
			// lastIndex is fixed before the loop while Count shrinks, so Min clamps i to the last
			// live index. Example with four sections: i=1 selects 1 and Count becomes 3; i=2
			// selects 2 and Count becomes 2; i=3 clamps to 1 and Count becomes 1, leaving only
			// section 0.
			int firstIndex = 1 ;
			int lastIndex = ParamsList.Count - 1 ;

				for( int i = firstIndex ; i <= lastIndex ; i++ ) {
					int maxIndex = ParamsList.Count - 1 ;
					int newIndex = System.Math.Min(i, maxIndex) ;
					ParamsList.Selected = newIndex ;
					ParamsList.Delete() ;
				}
				// With one section left, Min(0, 0) selects index 0.
				int remainingLast = ParamsList.Count - 1 ;
				int firstSelected = System.Math.Min(0, remainingLast) ;
				ParamsList.Selected = firstSelected ;
				// Section 0 is overwritten by Assign from a freshly made section of the same kind,
				// which is then freed. A section of neither kind is kept as it is.
				if (ParamsList[ 0 ] is DRAROVEL_ParamsSectionVector) {
					DRAROVEL_ParamsSectionVector emptyVector = new DRAROVEL_ParamsSectionVector() ;
					(ParamsList[ 0 ] as DRAROVEL_ParamsSectionVector).Assign( emptyVector );
					emptyVector.Free();
				} else
				if (ParamsList[ 0 ] is DRAROVEL_ParamsSectionPixel) {
					// For a pixel section, GridNoValue is copied into the blank section first, so
					// the reset keeps the current no-value setting.
					DRAROVEL_ParamsSectionPixel emptyPixel = new DRAROVEL_ParamsSectionPixel() ;
					emptyPixel.Pixel.GridNoValue = (ParamsList[ 0 ] as DRAROVEL_ParamsSectionPixel).Pixel.GridNoValue;
					(ParamsList[ 0 ]as DRAROVEL_ParamsSectionPixel).Assign( emptyPixel );
					emptyPixel.Free();
				}
			PopulateParamsList( sender );
		}

		/// <summary>
		/// Appends a section through Add, which takes no arguments here, and redisplays the list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AddParams( object sender, System.EventArgs e )
		{
			ParamsList.Add() ;
			PopulateParamsList( sender );
		}

		/// <summary>
		/// Writes the working state to ActiveLayer and repaints, leaving the dialog open. The list
		/// goes to the layer's own list through Assign, and each layer property comes from its own
		/// form field. IgnoreShapeParams is set only on vector layers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyLayerSettings( object sender, System.EventArgs e )
		{
			// WaitUntilIdle finishes before any layer property is written.
			WaitUntilIdle() ;
			ActiveLayer.ParamsList.Assign( ParamsList );
			ActiveLayer.Caption = SavedTitle;
			ActiveLayer.Category = SavedPath;
			ActiveLayer.CachedPaint = IsDirty;
			ActiveLayer.IncrementalPaint = IsLoading;
			ActiveLayer.LabelsOnTop = IsUpdating;
			ActiveLayer.Transparency = LastIndex;
			ActiveLayer.Addition = LastCount;
			ActiveLayer.Comments = SavedKey;
			ActiveLayer.CodePage = RowHeight;
			ActiveLayer.OutCodePage = ColumnWidth;
			if (ActiveLayer is DRAROVEL_LayerVector)
				(ActiveLayer as DRAROVEL_LayerVector).IgnoreShapeParams = IsVisibleAll;

			// LegendControl is optional. When it is set, it is told about the change before the
			// viewer and the legend are updated.
			if (LegendControl != null)
				LegendControl.FireEventLayerParamsChange(
					this, new DRAROVEL_LayerEventArgs( ActiveLayer )
				) ;

				// Viewer.Update runs whether or not a legend control is present.
				ActiveLayer.Viewer.Update() ;
				if (LegendControl != null)
					LegendControl.Update();
		}

		/// <summary>
		/// Ends the dialog without writing anything to the layer. Setting DialogResult closes a
		/// form shown with ShowDialog.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CancelDialog( object sender, System.EventArgs e )
		{
			WaitUntilIdle() ;
			DialogResult = System.Windows.Forms.DialogResult.Cancel ;
		}

		/// <summary>
		/// Does the same copy to ActiveLayer as ApplyLayerSettings, then sets DialogResult to OK
		/// instead of repainting, which closes a modal form. The two copies are separate code, so a
		/// change to one does not reach the other.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyAndClose( object sender, System.EventArgs e )
		{
			WaitUntilIdle() ;
			ActiveLayer.ParamsList.Assign( ParamsList );
			ActiveLayer.Caption = SavedTitle;
			ActiveLayer.Category = SavedPath;
			ActiveLayer.CachedPaint = IsDirty;
			ActiveLayer.IncrementalPaint = IsLoading;
			ActiveLayer.LabelsOnTop = IsUpdating;
			ActiveLayer.Transparency = LastIndex;
			ActiveLayer.Addition = LastCount;
			ActiveLayer.Comments = SavedKey;
			ActiveLayer.CodePage = RowHeight;

			ActiveLayer.OutCodePage = ColumnWidth;
			if (ActiveLayer is DRAROVEL_LayerVector)
				(ActiveLayer as DRAROVEL_LayerVector).IgnoreShapeParams = IsVisibleAll;

			if (LegendControl != null)
				LegendControl.FireEventLayerParamsChange(
					this, new DRAROVEL_LayerEventArgs( ActiveLayer )
				) ;

				DialogResult = System.Windows.Forms.DialogResult.OK ;
		}

		/// <summary>
		/// Calls pOnHelp with the form's Name when a handler is attached; with no handler, F1 does
		/// nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RaiseHelp( object sender, System.EventArgs e )
		{
			if (
					pOnHelp != null
				)
					pOnHelp(
					sender,
					new DRAROVEL_HelpEventArgs( Name )
				) ;
		}

		/// <summary>
		/// Runs a wizard that fills in sections for the active layer. Vector layers get the vector
		/// wizard, and pixel layers get the grid wizard only when IsGridImage is true. Any other
		/// layer does nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RunLegendWizard( object sender, System.EventArgs e )
		{
			if (ActiveLayer is DRAROVEL_LayerVector) {
					DRAROVEL_ControlLegendVectorWiz vectorWizard = new DRAROVEL_ControlLegendVectorWiz() ;
					System.Windows.Forms.DialogResult vectorResult;
					try {
						DRAROVEL_ShapeType shapeType ;
						// The shape type follows the selected tab and matches the sample
						// BuildPreviewLayer draws: gridPage gives point, advancedPage arc,
						// scalePage polygon, and other tabs unknown.
						if (object.Equals( mainTabs.SelectedTab, gridPage ))
							shapeType = DRAROVEL_ShapeType.gisShapeTypePoint ;
						else if (object.Equals( mainTabs.SelectedTab, advancedPage ))
							shapeType = DRAROVEL_ShapeType.gisShapeTypeArc ;
						else if (object.Equals( mainTabs.SelectedTab, scalePage ))
							shapeType = DRAROVEL_ShapeType.gisShapeTypePolygon ;
						else
							shapeType = DRAROVEL_ShapeType.gisShapeTypeUnknown ;
						vectorResult = vectorWizard.Execute( ActiveLayer as DRAROVEL_LayerVector, shapeType, ParamsList, pOnHelp ) ;


					} finally {
						// The wizard is freed in finally even if Execute throws. The result is
						// tested only afterwards, from the local that Execute set.
						vectorWizard.Free() ;
					}
					// On OK the preview is rebuilt and the list redisplayed, since the wizard was
					// handed ParamsList itself.
					if (vectorResult == System.Windows.Forms.DialogResult.OK) {
						BuildPreviewLayer( null, e ) ;
						PopulateParamsList( null );
					}
				} else
				if (
					(
						ActiveLayer is DRAROVEL_LayerPixel
					) &&
					(
						ActiveLayer as DRAROVEL_LayerPixel
					).IsGridImage
				) {
					DRAROVEL_ControlLegendGridWiz gridWizard = new DRAROVEL_ControlLegendGridWiz() ;
					System.Windows.Forms.DialogResult gridResult;
					try {
						// The grid wizard works on PixelParams, the section picked in the list. On
						// OK only the grid page is reloaded.
						gridResult = gridWizard.Execute( ActiveLayer as DRAROVEL_LayerPixel, PixelParams, pOnHelp ) ;


					} finally {
						gridWizard.Free() ;
					}
					if (gridResult == System.Windows.Forms.DialogResult.OK) {
						BuildPreviewLayer( null, e ) ;
						LoadGridParams( null );
					}
				}
		}

		/// <summary>
		/// Rebuilds the preview viewer for the selected tab. The viewer is cleared and hidden
		/// first. Vector tabs get a new vector layer with one sample shape, header and footer tabs
		/// get a pixel copy of the active layer, and any other tab leaves the viewer empty.
		/// UpdateLayerStyle runs last in every case.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BuildPreviewLayer( object sender, System.EventArgs e )
		{
			// The viewer stays hidden until RefreshPreview sets Visible again.
			viewerControl.FullPaint = true ;
			viewerControl.Close() ;
			viewerControl.Visible = false ;
			DRAROVEL_LayerVector previewLayer = null ;
			DRAROVEL_Shape s;
			if (object.Equals( mainTabs.SelectedTab, advancedPage )) { 
					previewLayer = new DRAROVEL_LayerVector() ;
					viewerControl.Add( previewLayer );
					// Each sample shape is filled between Lock and Unlock: one part, then its
					// points in map units around the origin.
					s = previewLayer.CreateShape( DRAROVEL_ShapeType.gisShapeTypeArc ) ;


					s.Lock( DRAROVEL_Lock.gisLockExtent ) ;
					s.AddPart();
					// The arc sample is one diagonal segment from (-2,-2) to (2,2).
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( - 2, - 2 ) );
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( 2, 2 ) );
					s.Unlock() ;
				} else
				if (object.Equals( mainTabs.SelectedTab, gridPage )) {
					previewLayer = new DRAROVEL_LayerVector() ;
					viewerControl.Add( previewLayer );
					s = previewLayer.CreateShape( DRAROVEL_ShapeType.gisShapeTypePoint ) ;


					s.Lock( DRAROVEL_Lock.gisLockExtent ) ;
					s.AddPart();
					// Point sample: a single point at the origin. The grid, preview and filter
					// tabs all use it.
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( 0, 0 ) );
					s.Unlock() ;
				} else
				if (object.Equals( mainTabs.SelectedTab, scalePage )) {
					previewLayer = new DRAROVEL_LayerVector() ;
					viewerControl.Add( previewLayer );
					s = previewLayer.CreateShape( DRAROVEL_ShapeType.gisShapeTypePolygon ) ;


					s.Lock( DRAROVEL_Lock.gisLockExtent ) ;
					s.AddPart();
					// Polygon sample: a diamond with its corners on the axes at distance 2. The
					// fifth point repeats the first to close the ring.
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( - 2, 0 ) );
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( 0, 2 ) );
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( 2, 0 ) );
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( 0, - 2 ) );
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( - 2, 0 ) );
					s.Unlock() ;
				} else
				if (object.Equals( mainTabs.SelectedTab, previewPage )) {
					previewLayer = new DRAROVEL_LayerVector() ;
					viewerControl.Add( previewLayer );
					s = previewLayer.CreateShape( DRAROVEL_ShapeType.gisShapeTypePoint ) ;


					s.Lock( DRAROVEL_Lock.gisLockExtent ) ;
					s.AddPart();
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( 0, 0 ) );
					s.Unlock() ;
				} else
				if (object.Equals( mainTabs.SelectedTab, filterPage )) {
					previewLayer = new DRAROVEL_LayerVector() ;
					viewerControl.Add( previewLayer );
					s = previewLayer.CreateShape( DRAROVEL_ShapeType.gisShapeTypePoint ) ;


					s.Lock( DRAROVEL_Lock.gisLockExtent ) ;
					s.AddPart();
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( 0, 0 ) );
					s.Unlock() ;
				} else
				if (
					object.Equals( mainTabs.SelectedTab, headerPage ) ||
					object.Equals( mainTabs.SelectedTab, footerPage )
				) {
					// Header and footer tabs preview the pixel layer itself. ImportLayer copies
					// the active layer, cast as a pixel layer, over the overlap of the visible
					// extent and the layer's projected extent, with a width of viewerControl.Width
					// pixels.
					DRAROVEL_LayerPixel pixelLayer = new DRAROVEL_LayerPixel() ;
					pixelLayer.ImportLayer(
						ActiveLayer as DRAROVEL_LayerPixel,
						LorlaRel.NDK.Units.GisDefs.GisCommonExtent( ActiveLayer.Viewer.VisibleExtent, ActiveLayer.ProjectedExtent ),
						(uint)( viewerControl.Width ),
						0
					) ;


					// Close runs again just before the imported layer is added, so that layer is
					// the viewer's only item and Items[0] below refers to it.
					viewerControl.Close() ;
					viewerControl.Add( pixelLayer );
					// The preview shows the same page as the active layer, and the page is written
					// only when it differs.
					if ((viewerControl.Items[0] as DRAROVEL_LayerPixel).CurrentPage != (ActiveLayer as DRAROVEL_LayerPixel).CurrentPage)
						(viewerControl.Items[0] as DRAROVEL_LayerPixel).CurrentPage = (ActiveLayer as DRAROVEL_LayerPixel).CurrentPage;

					// The viewer zooms to the same common extent used for the import.
					viewerControl.VisibleExtent = LorlaRel.NDK.Units.GisDefs.GisCommonExtent( ActiveLayer.Viewer.VisibleExtent, ActiveLayer.ProjectedExtent );
				}
			// Vector previews also get a hidden square from -3 to 3, one unit wider on each side
			// than the sample shapes (which stay within -2 to 2), before FullExtent sets the view.
			if (previewLayer != null) {
					s = previewLayer.CreateShape( DRAROVEL_ShapeType.gisShapeTypePolygon ) ;


					s.Lock( DRAROVEL_Lock.gisLockExtent ) ;
					s.AddPart();
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( - 3, - 3 ) );
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( - 3, 3 ) );
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( 3, 3 ) );
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( 3, - 3 ) );
					s.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( - 3, - 3 ) );
					s.Unlock() ;
					s.IsHidden = true ;
					viewerControl.FullExtent() ;
				}
			UpdateLayerStyle( sender );
		}

		/// <summary>
		/// Shows the preview built by BuildPreviewLayer. refreshTimer is disabled so the refresh
		/// does not repeat, and label registrations are reset before Update redraws. PendingIndex
		/// is raised for the duration of the call and lowered in finally, even if Update throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshPreview( object sender, System.EventArgs e )
		{
			PendingIndex++ ;
				try {
					refreshTimer.Enabled = false ;
					viewerControl.Visible = true ;
					viewerControl.LabelsReg.Reset() ;
					viewerControl.Update() ;
				} finally {
					PendingIndex-- ;
				}
		}

		/// <summary>
		/// Opens the coordinate system dialog on the active layer's CS. On OK the new system is set
		/// on the layer and the form reloads from the layer. The dialog is freed in finally either
		/// way.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void EditCoordinateSystem( object sender, System.EventArgs e )
		{
			DRAROVEL_ControlCSSystem csDialog = new DRAROVEL_ControlCSSystem() ;
				try {
					System.Windows.Forms.DialogResult result;
					result = csDialog.Execute( ActiveLayer.CS, pOnHelp ) ;


					if (result == System.Windows.Forms.DialogResult.OK) {
						ActiveLayer.CS = csDialog.CoordinateSystem ;
						LoadParamsFromLayer( this ) ;
					}
				} finally {
					csDialog.Free() ;
				}
		}

		/// <summary>
		/// Sets spinHeight to 99 % of the current viewer scale; for example, 0.0002 becomes
		/// 0.000198.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetScaleDownValue( object sender, System.EventArgs e )
		{
			spinHeight.Value = ActiveLayer.Viewer.ScaleAsFloat * 0.99 ;
		}

		/// <summary>
		/// Sets spinAngle to 101 % of the current viewer scale; for example, 0.0002 becomes
		/// 0.000202.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetScaleUpValue( object sender, System.EventArgs e )
		{
			spinAngle.Value = ActiveLayer.Viewer.ScaleAsFloat * 1.01 ;
		}

		/// <summary>
		/// Checks the text of comboChartType as a query. A result of 0 or more from Prepare turns
		/// the text red, and a negative result restores the form's ForeColor. The query object is
		/// freed before the text box is synced and the scale controls are updated.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ValidateSqlText( object sender, System.EventArgs e )
		{
			DRAROVEL_SqlQuery query = new DRAROVEL_SqlQuery() ;
			try {
				int errorPos;
				errorPos = query.Prepare( comboChartType.Text ) ;
				if (errorPos >= 0)
					comboChartType.ForeColor = System.Drawing.Color.Red;
				else
					comboChartType.ForeColor = ForeColor;
			} finally {
				query.Free() ;
			}
			SyncTextBoxFromCombo( comboChartType, textChartField );
			UpdateScaleControls( sender, e ) ;
		}

		/// <summary>
		/// For vector layers, the chart combo's text box tag is updated and the scale controls
		/// refreshed. For any other layer kind, the params are saved to the layer instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyQueryFilter( object sender, System.EventArgs e )
		{
			if (ActiveLayer is DRAROVEL_LayerVector) {
				UpdateTextBoxTag( comboChartType, textChartField );
				UpdateScaleControls( sender, e );
			} else {
				SaveParamsToLayer( sender, e ) ;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResetMinScale( object sender, System.EventArgs e )
		{
			spinHeight.Value = 0 ;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResetMaxScale( object sender, System.EventArgs e )
		{
			// 1.7e+308 lies just under the largest double, about 1.797e+308.
			spinAngle.Value = 1.7e+308 ;
		}

		/// <summary>
		/// Render settings are applied only when PickButtonColor returns true for the sender.
		/// RefreshLegendOnValueChange, RefreshLegendOnCheckChange and RefreshLegendOnStateChange
		/// below have the same body.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshLegendOnChange( object sender, System.EventArgs e )
		{
			if (PickButtonColor( sender )) {
				ApplyRenderChanges( sender, e );
			}
		}

		/// <summary>
		/// Runs the same picker step as RefreshLegendOnChange before the colour sync, so one change
		/// can apply render settings twice.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshLegendOnColorChange( object sender, System.EventArgs e )
		{
			if (PickButtonColor( sender )) {
				ApplyRenderChanges( sender, e );
			}
			// Keeps the unique-values default colour in step with the range default colour. Tag must hold a
			// Color, because the cast unboxes it. Equals compares the boxed colours by value.
			if (!object.Equals( rangeRemoveButton.Tag, uniqueResetButton.Tag )) {
				FillButtonWithColor( uniqueResetButton, (System.Drawing.Color)( rangeRemoveButton.Tag ) ) ;

				ApplyRenderChanges( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshLegendOnValueChange( object sender, System.EventArgs e )
		{
			if (PickButtonColor( sender )) {
				ApplyRenderChanges( sender, e );
			}
		}

		/// <summary>
		/// When the two spinners hold different values, the text of spinIndent is copied into
		/// spinBorder and render settings are applied. Equal values do nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SyncTextFromValue( object sender, System.EventArgs e )
		{
			if (spinBorder.Value != spinIndent.Value) {
				spinBorder.Text = spinIndent.Text ;
				ApplyRenderChanges( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshLegendOnCheckChange( object sender, System.EventArgs e )
		{
			if (PickButtonColor( sender )) {
				ApplyRenderChanges( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshLegendOnStateChange( object sender, System.EventArgs e )
		{
			if (PickButtonColor( sender )) {
				ApplyRenderChanges( sender, e );
			}
		}

		/// <summary>
		/// Mirror of RefreshLegendOnColorChange: here the Tag colour of uniqueResetButton is copied
		/// onto rangeRemoveButton when the two differ.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshLegendOnColorSwap( object sender, System.EventArgs e )
		{
			if (PickButtonColor( sender )) {
				ApplyRenderChanges( sender, e );
			}
			if (!object.Equals( uniqueResetButton.Tag, rangeRemoveButton.Tag )) {
				FillButtonWithColor( rangeRemoveButton, (System.Drawing.Color)( uniqueResetButton.Tag ) ) ;

				ApplyRenderChanges( sender, e );
			}
		}

		/// <summary>
		/// Each RefreshDrawing handler picks through PickButtonColor, EditButtonBitmap or
		/// EditButtonSymbol, as its body names, and calls OnLegendChanged only when that picker
		/// returns true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshDrawingOnChange( object sender, System.EventArgs e )
		{
			if (PickButtonColor( sender )) {
				OnLegendChanged( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshDrawingOnTextChange( object sender, System.EventArgs e )
		{
			if (EditButtonBitmap( sender )) {
				OnLegendChanged( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshDrawingOnIndexChange( object sender, System.EventArgs e )
		{
			if (EditButtonSymbol( sender )) {
				OnLegendChanged( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshDrawingOnSizeChange( object sender, System.EventArgs e )
		{
			if (PickButtonColor( sender )) {
				OnLegendChanged( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshDrawingOnStyleChange( object sender, System.EventArgs e )
		{
			if (EditButtonBitmap( sender )) {
				OnLegendChanged( sender, e );
			}
		}

		/// <summary>
		/// The Reload handlers follow the same pattern but end in UpdateAreaParams.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReloadOnChange( object sender, System.EventArgs e )
		{
			if (PickButtonColor( sender )) {
				UpdateAreaParams( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReloadOnTextChange( object sender, System.EventArgs e )
		{
			if (EditButtonBitmap( sender )) {
				UpdateAreaParams( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReloadOnIndexChange( object sender, System.EventArgs e )
		{
			if (EditButtonSymbol( sender )) {
				UpdateAreaParams( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReloadOnSizeChange( object sender, System.EventArgs e )
		{
			if (PickButtonColor( sender )) {
				UpdateAreaParams( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReloadOnStyleChange( object sender, System.EventArgs e )
		{
			if (EditButtonBitmap( sender )) {
				UpdateAreaParams( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReloadOnCountChange( object sender, System.EventArgs e )
		{
			if (EditButtonSymbol( sender )) {
				UpdateAreaParams( sender, e );
			}
		}

		/// <summary>
		/// The UpdateLabels handlers follow the same pattern and end in UpdateMarkerParams.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateLabelsOnChange( object sender, System.EventArgs e )
		{
			if (PickButtonColor( sender )) {
				UpdateMarkerParams( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateLabelsOnIndexChange( object sender, System.EventArgs e )
		{
			if (EditButtonSymbol( sender )) {
				UpdateMarkerParams( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateLabelsOnTextChange( object sender, System.EventArgs e )
		{
			if (EditButtonBitmap( sender )) {
				UpdateMarkerParams( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateLabelsOnStateChange( object sender, System.EventArgs e )
		{
			if (PickButtonColor( sender )) {
				UpdateMarkerParams( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateLabelsOnSizeChange( object sender, System.EventArgs e )
		{
			if (EditButtonBitmap( sender )) {
				UpdateMarkerParams( sender, e );
			}
		}

		/// <summary>
		/// The ApplyFilter handlers end in ApplyLabelSettings. ApplyFilterOnIndexChange is the one
		/// that picks through PickButtonFont.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyFilterOnChange( object sender, System.EventArgs e )
		{
			if (PickButtonColor( sender )) {
				ApplyLabelSettings( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyFilterOnTextChange( object sender, System.EventArgs e )
		{
			if (EditButtonBitmap( sender )) {
				ApplyLabelSettings( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyFilterOnIndexChange( object sender, System.EventArgs e )
		{
			if (PickButtonFont( sender )) {
				ApplyLabelSettings( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyFilterOnStateChange( object sender, System.EventArgs e )
		{
			if (PickButtonColor( sender )) {
				ApplyLabelSettings( sender, e );
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyFilterOnSizeChange( object sender, System.EventArgs e )
		{
			if (EditButtonBitmap( sender )) {
				ApplyLabelSettings( sender, e );
			}
		}

		/// <summary>
		/// Each palette slot handler pairs a combo with a text box. Apply handlers call
		/// SyncTextBoxFromCombo and Reset handlers call UpdateTextBoxTag, and in both cases
		/// SaveChartParams runs after the pair is updated.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyPaletteSlotOne( object sender, System.EventArgs e )
		{
			SyncTextBoxFromCombo( comboSortField, textSortValue );
			SaveChartParams( sender, e );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResetPaletteSlotOne( object sender, System.EventArgs e )
		{
			UpdateTextBoxTag( comboSortField, textSortValue );
			SaveChartParams( sender, e );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyPaletteSlotTwo( object sender, System.EventArgs e )
		{
			SyncTextBoxFromCombo( comboExtraType, textExtraValue );
			SaveChartParams( sender, e );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyPaletteSlotThree( object sender, System.EventArgs e )
		{
			SyncTextBoxFromCombo( comboSortOrder, textSortFilter );
			SaveChartParams( sender, e );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResetPaletteSlotThree( object sender, System.EventArgs e )
		{
			UpdateTextBoxTag( comboSortOrder, textSortFilter );
			SaveChartParams( sender, e );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyPaletteSlotFour( object sender, System.EventArgs e )
		{
			SyncTextBoxFromCombo( comboLabelsField, textLabelsFormat );
			SaveChartParams( sender, e );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResetPaletteSlotFour( object sender, System.EventArgs e )
		{
			UpdateTextBoxTag( comboLabelsField, textLabelsFormat );
			SaveChartParams( sender, e );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyPaletteSlotFive( object sender, System.EventArgs e )
		{
			SyncTextBoxFromCombo( comboTooltipField, textTooltipFormat );
			SaveChartParams( sender, e );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResetPaletteSlotFive( object sender, System.EventArgs e )
		{
			UpdateTextBoxTag( comboTooltipField, textTooltipFormat );
			SaveChartParams( sender, e );
		}

		/// <summary>
		/// Slot six pairs comboMiscType with textMiscValue, in the same two-step order as the other
		/// slots.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyPaletteSlotSix( object sender, System.EventArgs e )
		{
			SyncTextBoxFromCombo( comboMiscType, textMiscValue );
			SaveChartParams( sender, e );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResetPaletteSlotSix( object sender, System.EventArgs e )
		{
			UpdateTextBoxTag( comboMiscType, textMiscValue );
			SaveChartParams( sender, e );
		}

	    #endregion //Private

	}//===================== DRAROVEL_ControlLegendForm ==========================
}
//end of namespace LorlaRel.NDK
