/*
 * Treats a project file as one layer that owns and draws a list of child layers, which may include
 * nested projects. Opening reads an ini-style project file: it builds each listed layer through
 * the layer registry, adds each one with Add, fills the hierarchy lines and reads the stored
 * extent. Add gives every child its viewer, parent, a unique name, and its projection and options
 * from the same ini object. Draw splits the children into a cached range and a non-cached top
 * range depending on the viewer's draw mode, and paints labels and charts in separate passes.
 * Lookups, extent recalculation and config rereads all walk the same Items list.
 */
using LorlaRel.NDK.Units;
using Borland.Delphi;
using Exception = System.Exception;

using Borland.Vcl;
namespace LorlaRel.NDK
{
	/// <summary>
	/// Layer representing full project.
	/// <para>
	/// Can be added to the LorlaRel DK .NET only.
	/// </para>
	/// <seealso cref="LorlaRel.NDK.DRAROVEL_LayerProject"/>.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisViewer")]
	public class DRAROVEL_LayerProject : DRAROVEL_LayerAbstract
	{
		/// <summary>
		/// Child layers in drawing order, first to last; created with ownership on, so freeing the
		/// list also frees every layer still in it.
		/// </summary>
		internal Borland.Vcl.TObjectList layerItems;
		/// <summary>
		/// Lines read from the project file's hierarchy section and exposed through Hierarchy.
		/// </summary>
		internal Borland.Vcl.TStrings hierarchyStrings;
		/// <summary>
		/// Project file reader; null unless Path had the expected extension when opened, and every
		/// ini-dependent step checks it first.
		/// </summary>
		internal DRAROVEL_IniProject iniProject;
		#region Private protected
		/// <summary>
		/// Internal open proc.
		/// </summary>
		/// <note>
		/// For internal use only.
		/// </note>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void openInternal(
		)
		{
			// An empty Path leaves the project empty without error, which is the state the
			// constructor creates.
			if (!( GisDefs.IsStringEmpty(Path) )) {
				int i;
				int _downTo__;
				int i_finish;
				DRAROVEL_IniProject iniLayer;
				DRAROVEL_LayerAbstract layerAbstract;
				string currDir;
				DRAROVEL_Extent iniExtent;
				string missedLayers = "";
				
				try {
					// CompareText is case-insensitive, so the extension check ignores case; other
					// extensions skip the ini and load no children.
					if ( Borland.Vcl.Units.SysUtils.CompareText( GisDefs.GetFileExt( Path ), Strings.ResourceStrings.ResolveString( 587066 ) ) == 0 ) {
						iniProject = new DRAROVEL_IniProject( null, Path );
						ReadConfig();
					}
					
					// Cleared here and again below because each Add of a persistent layer sets
					// FIsModified, and a freshly opened project must not report changes.
					FIsModified = false;
					currDir = GisDefs.GetFileDir( Path );
					
					// if ini file is avaliable try to load
					if ( iniProject != null ) {
						try {
							string prefix = getPrefix();
							// Project layers are numbered from 1 to PrjLayersCount inclusive; a
							// count of zero skips the loop.
							for ( i = 1 , i_finish = iniProject.PrjLayersCount; i <= i_finish; 
								i ++ )
							// create internal layers
							{
								layerAbstract = GisRegistredLayers.GisCreateLayer(
									iniProject[ i ],
									GisDefs.GetPathAbsolute( currDir, iniProject.get_PrjLayerPath( i ) )
								);
								
								// Children whose registry result is null, or whose resolved path
								// is neither a file nor a server path, are skipped without adding
								// them and without reporting them.
								if ( ( layerAbstract != null ) && GisDefs.IsFileOrServerPath( GisDefs.GetPathAbsolute( currDir, layerAbstract.Path ) ) ) {
									try {
										// If Add throws, such as on a duplicate name or a path
										// already used by an ancestor, the layer is freed, its
										// error text is collected and loading goes on with the
										// next entry.
										Add( layerAbstract );
									}
									catch ( Exception ex ) {
										// discard unhandled layer
										object obj = layerAbstract;
										GisDefs.FreeObject( ref obj );
										layerAbstract = obj as DRAROVEL_LayerAbstract;
										
										missedLayers += ( Strings.ResourceStrings.ResolveString( 587082 ) + ex.Message );
										
										continue ;
									}
									
									// Only reached for layers that were added, so ConfigName is
									// set just on layers that are now in Items.
									layerAbstract.ConfigName = GisDefs.GetPathAbsolute( currDir, iniProject.get_PrjLayerConfig( i ) );
								}
							}
							
							// Cleared before reading so reopening does not append a second copy of
							// the section.
							Hierarchy.Clear();
							iniProject.IniObj.ReadSectionValues( Strings.ResourceStrings.ResolveString( 587090 ), Hierarchy );
							
							addHierarchy();
							
							Lock();
							try {
								iniLayer = iniProject;
								// Each bound is read with the current extent value as its default,
								// so a missing key keeps that bound unchanged.
								iniLayer.SetLayer( null );
								iniExtent.XMin = iniLayer.ReadFloat( Strings.ResourceStrings.ResolveString( 587130 ), Extent.XMin );
								iniExtent.XMax = iniLayer.ReadFloat( Strings.ResourceStrings.ResolveString( 587170 ), Extent.XMax );
								iniExtent.YMin = iniLayer.ReadFloat( Strings.ResourceStrings.ResolveString( 587210 ), Extent.YMin );
								iniExtent.YMax = iniLayer.ReadFloat( Strings.ResourceStrings.ResolveString( 587250 ), Extent.YMax );
								Extent = iniExtent;
							}
							finally {
								Unlock();
							}
						}
						finally {
							FIsModified = false;
						}
					}
					
					// A single child with an unknown coordinate system clears the project's CS,
					// and the loop stops at the first such child.
					for ( i = 0 , _downTo__ = Items.Count - 1; i <= _downTo__; i++ ) {
						if ( ( ( Items[ i ] ) as DRAROVEL_LayerAbstract ).CS is DRAROVEL_CSUnknownCoordinateSystem )
						// reset CS
						  {
							CS = null;
							
							break;
						}
					}
				}
				finally {
					FIsModified = false;
					
					// after isModified must be reseted !
					if ( ! GisDefs.IsStringEmpty( missedLayers ) ) {
										// raise an exception wiith leaked layers
						throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYERMISSED, missedLayers, 0 );
					}
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void addHierarchy(
		)
		{
		}
		
		/// <summary>
		/// Build path prefix.
		/// </summary>
		/// <returns>path prefix</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string getPrefix(
		)
		{
			// Builds a separator-joined path of the ancestor names, outermost first; for example
			// parent B whose parent is A gives A, separator, B, separator. A root project returns
			// its own Name followed by a separator.
			DRAROVEL_LayerAbstract _parentLayer;
			int i;
			string result = default(string);
			
			if ( ParentLayer != null ) {
				_parentLayer = ParentLayer;
				Borland.Vcl.TStringList _list = new Borland.Vcl.TStringList();
				try {
					if ( _parentLayer != null ) {
						do 
						{
							_list.Add( _parentLayer.Name );
							_parentLayer = _parentLayer.ParentLayer;
						}
						while (!(_parentLayer == null));
					}
					
					// The list was filled from the nearest parent outward, so walking it backwards
					// puts the root name first.
					for ( i = _list.Count - 1; i >= 0; i-- ) {
						result += ( _list.get_Strings( i ) + Strings.ResourceStrings.ResolveString( 587290 ) );
					}
				}
				finally {
					object obj = _list;
					GisDefs.FreeObject( ref obj );
					_list = obj as Borland.Vcl.TStringList;
				}
			}
			else {
				result = Name + Strings.ResourceStrings.ResolveString( 587296 );
			}
			
			return result;
		}
		
		/// <summary>
		/// Verify if parent already includes this path from root.
		/// </summary>
		/// <param name="_path">layer path</param>
		/// <returns>
		/// true if the path is used neither by the viewer's project nor by any parent
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool verifyParent(
			[System.Runtime.InteropServices.In] string _path
		)
		{
			DRAROVEL_LayerAbstract layerAbstract;
			bool result = true;
			
			// A path equal to the viewer's project file is rejected first, which stops a project
			// from loading itself as a child.
			if ( Viewer != null ) {
				if ( Borland.Delphi.Units.System.CompareStrings( _path, Viewer.ProjectName ) == 0 ) {
					return false;
				}
			}
			
			// Walks this project's ancestors, not the candidate layer's, so a nested project
			// cannot include a file already open higher up the chain.
			layerAbstract = ParentLayer;
			if ( layerAbstract != null ) {
				do 
				{
					if ( Borland.Delphi.Units.System.CompareStrings( _path, layerAbstract.Path ) == 0 ) {
						result = false;
						
						break;
					}
					layerAbstract = layerAbstract.ParentLayer;
				}
				while (!(layerAbstract == null));
			}
			
			return result;
		}
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void setUp(
		)
		{
			base.setUp();
			
			// Set before openInternal so the file description is in place before children load.
			FFileInfo = Strings.ResourceStrings.ResolveString( 587302 );
			
			openInternal();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void disposeNonVisibleLayer(
			[System.Runtime.InteropServices.In] DRAROVEL_LayerAbstract _layer
		)
		{
			// Called after a child is painted to put matching layers into dormant mode and release
			// their resources.
			int i, 
				i_finish;
			DRAROVEL_LayerAbstract la;
			
			// The scan stops at the first layer whose dormant mode is off, so only layers before
			// it in Items are considered.
			for ( i = 0 , i_finish = Items.Count - 1; i <= i_finish; i++ ) {
				la = Items[ i ] as DRAROVEL_LayerAbstract;
				
				if ( la.DormantMode == DRAROVEL_LayerDormantMode.gisLayerDormantOff ) {
					break;
				}
				
				if ( object.Equals( la, _layer ) ) {
					// The painted layer itself goes dormant only in aggressive mode; other layers
					// of the same class go dormant in any mode other than off.
					if ( la.DormantMode == DRAROVEL_LayerDormantMode.gisLayerDormantAgressive ) {
						la.Dormant();
					}
				}
				else if ( Borland.Delphi.Units.System.CompareStrings(
							DRAROVEL_BaseObject.ClassName( Borland.Delphi.Units.System.GetObjectClassInfo( la ) as DRAROVEL_LayerAbstract.LayerAbstractClassInfo ),
							DRAROVEL_BaseObject.ClassName( Borland.Delphi.Units.System.GetObjectClassInfo( _layer ) as DRAROVEL_LayerAbstract.LayerAbstractClassInfo )
						  ) == 0 ) {
					la.Dormant();
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool isLayerVisible(
			[System.Runtime.InteropServices.In] DRAROVEL_LayerAbstract _layer
		)
		{
			// Visible means active, having a real projected extent, and overlapping the viewer's
			// visible extent.
			bool result;
			
			// Pixel layers are tested against the extended visible extent; all other layers use
			// the plain VisibleExtent.
			if ( _layer is DRAROVEL_LayerPixel ) {
				result = _layer.Active &&
						 ( ! GisDefs.GisIsNoWorld( _layer.ProjectedExtent ) ) &&
						 GisDefs.GisIsCommonExtent( _layer.ProjectedExtent, Viewer.getVisibleExtentEx() );
			}
			else {
				result = _layer.Active &&
						 ( ! GisDefs.GisIsNoWorld( _layer.ProjectedExtent ) ) &&
						 GisDefs.GisIsCommonExtent( _layer.ProjectedExtent, Viewer.VisibleExtent );
			}
			
			// This test has a side effect: a layer found invisible goes dormant unless its dormant
			// mode is off.
			if ( ( ! result ) && ( _layer.DormantMode != DRAROVEL_LayerDormantMode.gisLayerDormantOff ) ) {
				_layer.Dormant();
			}
			
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string uniqueName(
			[System.Runtime.InteropServices.In] string _name
		)
		{
			// Appends an increasing number until Get finds no layer with the name; Get ignores
			// case, so names that differ only by case count as taken.
			int i = 0;
			string result = _name;
			string baseName;
			string suffix;
			
			while ( Get( result ) != null ) {
				// From the second collision on, as many trailing characters as the formatted
				// suffix for i has are cut off before the next number is added; the first
				// collision keeps the whole name as the base.
				if ( i > 0 ) {
					suffix = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 587448 ), new object[] { i } );
					baseName = Borland.Delphi.Units.System.CopyStringPart(
								 result,
								 1,
								 ( result == null ? 0 : result.Length ) - ( suffix == null ? 0 : suffix.Length )
							   );
				}
				else {
					baseName = result;
				}
				
				// The base is formatted with i + 1, so the first candidate gets number 1, the next
				// number 2, and so on.
				result = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 587462 ), new object[] { baseName, i + 1 } );
				i++;
			}
			
			return result;
		}
		
		#endregion Private protected
		
		#region Externals
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerProject(
		)
		{
			// The list owns its layers, so Delete has to extract a layer before freeing it to
			// avoid freeing it twice.
			ParamsList.SetUp( new DRAROVEL_ParamsSectionVector() );
			layerItems = new Borland.Vcl.TObjectList( true );
			hierarchyStrings = new Borland.Vcl.TStringList();
			
			// Empty Path makes openInternal a no-op until a path is set and setUp runs.
			Path = "";
			Name = "";
			FIsModified = false;
		}
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose(
		)
		{
			
			// The Disposed_ guard makes repeated Dispose calls harmless; child layers go away
			// together with layerItems.
			if ( ! Disposed_ ) {
				object obj;
				
				obj = layerItems;
				GisDefs.FreeObject( ref obj );
				layerItems = obj as Borland.Vcl.TObjectList;
				
				obj = hierarchyStrings;
				GisDefs.FreeObject( ref obj );
				hierarchyStrings = obj as Borland.Vcl.TStrings;
				
				obj = iniProject;
				GisDefs.FreeObject( ref obj );
				iniProject = obj as DRAROVEL_IniProject;
				
				// Own resources are freed before the base class cleanup, and the flag is set last.
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Paint(
		)
		{
			// A zero zoom skips painting. A handler assigned to the paint event replaces Draw
			// entirely, and its event args are freed once it returns.
			if ( Viewer.Zoom != 0f ) {
				if ( FOnPaintLayer != null ) {
					DRAROVEL_LayerEventArgs e = new DRAROVEL_LayerEventArgs( this );
					try {
						 FOnPaintLayer(Viewer, e);
					}
					finally {
						object obj = e;
						GisDefs.FreeObject( ref obj );
						e = obj as DRAROVEL_LayerEventArgs;
					}
				}
				else {
					Draw();
				}
			}
		}
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Draw(
		)
		{
			DRAROVEL_LayerAbstract la;
			int i;
			int _firstPainted;
			int _lastPainted;
			int _firstTop;
			int _lastTop;
			bool _skipLabels;
			bool result = false;
			
			// Both early exits return false; past them the result is true even when drawing stops
			// early or layers fail.
			if ( Viewer.Zoom <= 0f ) {
				return result;
			}
			
			if ( Viewer.IsEmpty ) {
				return result;
			}
			
			try {
				bool _toFix = false;
				
				result = true;
				
				// search all non cachable layers
				_firstPainted = 0;
				// Scans from the top down to the highest cached layer. Example with five layers
				// where 3 and 4 are not cached and 2 is: the scan ends with _lastPainted 2 and
				// _toFix true. With no cached layer it ends at -1.
				for ( _lastPainted = Items.Count - 1; _lastPainted >= 0; _lastPainted-- ) {
					if ( ( ( Items[ _lastPainted ] ) as DRAROVEL_LayerAbstract ).CachedPaint ) {
						break;
					}
					else {
						_toFix = true;
					}
				}
				
				// The top range keeps the cached range found above (0 to _lastPainted) for the
				// labels-on-top pass further down.
				_firstTop = _firstPainted;
				_lastTop  = _lastPainted;
				
				_skipLabels = false;
				// With the five-layer example: draw all paints 0..4; all-except-top paints 0..2;
				// draw top paints 3..4. When every layer is cached, draw top paints nothing,
				// because _lastPainted becomes -1.
				switch (Viewer.DrawMode) {
					case DRAROVEL_DrawMode.gisDrawAll :
						_firstPainted = 0;
						_lastPainted  = Items.Count - 1;
						_skipLabels   = true;
						break;
					case DRAROVEL_DrawMode.gisDrawAllExceptTop :
						_skipLabels = false;
						if ( ! _toFix ) {
							_lastPainted  = Items.Count - 1;
						}
						break;
					case DRAROVEL_DrawMode.gisDrawTop :
						if ( _toFix ) {
							_firstPainted = _lastPainted + 1;
							_lastPainted  = Items.Count - 1;
							_skipLabels   = true ;
						}
						else {
							_skipLabels = true;
							_lastPainted  = -1 ;
						}
						break;
				}
				
				Viewer.InitSelection();
				Viewer.FCachedControl = 0;
				
				try {
					// In top-only mode on a DC device, charts and then labels of the cached layers
					// are drawn first, so they are not lost under the cache.
					if ( ( Viewer.DrawMode == DRAROVEL_DrawMode.gisDrawTop ) && ( Viewer.DeviceOld == DRAROVEL_Device.gisDeviceDC ) ) {
						for ( i = _firstTop; i <= _lastTop; i++ ) {
							la = Items[ i ] as DRAROVEL_LayerAbstract;
							
							if ( la.LabelsOnTop && isLayerVisible( la ) ) {
								try {
									la.PaintChart();
								}
								catch ( Exception ex ) {
									la.Active = false;
									Viewer.notifyPaintExceptionEvent( la.Name, ex );
								}
							}
							
							// When hourglassShake returns true, drawing stops at once; the finally
							// block below still draws the selection and posts the cache.
							if ( hourglassShake() ) {
								return result;
							}
						}
						
						for ( i = _firstTop; i <= _lastTop; i++ ) {
							la = Items[ i ] as DRAROVEL_LayerAbstract;
							
							if ( la.LabelsOnTop && isLayerVisible( la ) ) {
								try {
									la.PaintLabel();
								}
								catch ( Exception ex ) {
									la.Active = false;
									Viewer.notifyPaintExceptionEvent( la.Name, ex );
								}
							}
							
							if ( hourglassShake() ) {
								return result;
							}
						}
					}
					
					// Cache preparation is done after the top-label pass and before the main layer
					// loop.
					Viewer.FCachedControl = Viewer.PrepareCache();
					for ( i = _firstPainted; i <= _lastPainted; i++ ) {
						la = Items[ i ] as DRAROVEL_LayerAbstract;
						
						if ( isLayerVisible( la ) ) {
							// During an incremental paint, only layers that support it are
							// redrawn; visible layers still go through the dormancy pass.
							if ( !Viewer.InIncrementalPaint || la.IncrementalPaint ) {
								// Each lock is released in finally, so a failing layer cannot
								// leave the viewer's transparency state locked.
								int _lock = Viewer.LockTransparent( la.Transparency , la.Addition );
								try {
									try {
										la.Paint();
										
										if ( ! la.LabelsOnTop ) {
											la.PaintChart();
											la.PaintLabel();
										}
									}
									catch ( Exception ex ) {
										// A layer that throws while painting is deactivated and
										// reported, so later frames skip it and the remaining
										// layers still paint.
										la.Active = false;
										Viewer.notifyPaintExceptionEvent( la.Name, ex );
									}
								}
								finally {
									Viewer.UnlockTransparent( _lock );
								}
							}
							
							disposeNonVisibleLayer( la );
						}
						if ( hourglassShake() ) {
							return result;
						}
					}
				}
				finally {
					Viewer.DrawSelection();
					
					if ( Viewer.FCachedControl != 0 ) {
						Viewer.PostCache( Viewer.FCachedControl );
					}
				}
				
				// Labels-on-top passes run only when no cache is in use, apart from top-only mode,
				// and never during incremental paint.
				if ( ( Viewer.FCachedControl != 0 ) && ( Viewer.DrawMode != DRAROVEL_DrawMode.gisDrawTop ) ) {
					return result;
				}
				
				if ( Viewer.InIncrementalPaint ) {
					return result;
				}
				
				// Editing points are redrawn only in modes that set _skipLabels, that is draw all
				// and draw top.
				if ( Viewer.Editor.InEdit && _skipLabels && ( Viewer.Editor.CurrentShape != null ) ) {
					( Viewer.Editor.CurrentShape as DRAROVEL_Shape ).DrawEditingPoints();
				}
				
				if ( Viewer.FCachedControl == 0 ) {
					// All charts are drawn before all labels, so labels stay above every chart.
					for ( i = _firstPainted; i <= _lastPainted; i++ ) {
						la = Items[ i ] as DRAROVEL_LayerAbstract;
						
						if ( la.LabelsOnTop && isLayerVisible( la ) ) {
							try {
								la.PaintChart();
							}
							catch ( Exception ex ) {
								la.Active = false;
								Viewer.notifyPaintExceptionEvent( la.Name, ex );
							}
						}
						
						if ( hourglassShake() ) {
							return result;
						}
					}
					
					for ( i = _firstPainted; i <= _lastPainted; i++ ) {
						la = Items[ i ] as DRAROVEL_LayerAbstract;
						
						if ( la.LabelsOnTop && isLayerVisible( la ) ) {
							try {
								la.PaintLabel();
							}
							catch ( Exception ex ) {
								la.Active = false;
								Viewer.notifyPaintExceptionEvent( la.Name, ex );
							}
							
							disposeNonVisibleLayer( la );
						}
						
						if ( hourglassShake() ) {
							return result;
						}
					}
				}
			}
			finally {
			}
			
			return result;
		}
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void DrawEditingPoints(
		)
		{
			// Forwards to each child; any failure is rethrown as a bad-format error with code 1
			// and the project name, and the original exception text is dropped.
			int i, 
				i_finish;
			
			try {
				if ( Viewer.Zoom <= 0f ) {
					return;
				}
				for ( i = 0 , i_finish = layerItems.Count - 1; i <= i_finish; i++ ) {
					 ( layerItems[ i ] as DRAROVEL_LayerAbstract ).DrawEditingPoints();
				}
			}
			catch ( Exception ) {
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYERBADFORMAT, Name, 1 );
			}
		}
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void PaintLabel(
		)
		{
			int i, 
				i_finish;
			
			// Unlike DrawLabel, a failing child's exception is not wrapped here.
			if ( Viewer.Zoom <= 0f ) {
				return;
			}
			for ( i = 0 , i_finish = layerItems.Count - 1; i <= i_finish; i++ ) {
				 ( layerItems[ i ] as DRAROVEL_LayerAbstract ).PaintLabel();
			}
		}
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool DrawLabel(
		)
		{
			int i, 
				i_finish;
			// The result is whatever the last child returns; with no children it stays false.
			// Failures become a bad-format error with code 2.
			bool result = default(bool);
			
			try {
				result = false;
				if ( Viewer.Zoom <= 0f ) {
					return result;
				}
				for ( i = 0 , i_finish = layerItems.Count - 1; i <= i_finish; i++ ) {
					 result = ( layerItems[ i ] as DRAROVEL_LayerAbstract ).DrawLabel();
				}
			}
			catch ( Exception ) {
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYERBADFORMAT, Name, 2 );
			}
			
			return result;
		}
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void PaintChart(
		)
		{
			int i, 
				i_finish;
			
			if ( Viewer.Zoom <= 0f ) {
				return;
			}
			for ( i = 0 , i_finish = layerItems.Count - 1; i <= i_finish; i++ ) {
				 ( layerItems[ i ] as DRAROVEL_LayerAbstract ).PaintChart();
			}
		}
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool DrawChart(
		)
		{
			int i, 
				i_finish;
			// Same pattern as DrawLabel: the last child's return value wins, and failures map to
			// code 3.
			bool result = default(bool);
			
			try {
				result = false;
				if ( Viewer.Zoom <= 0f ) {
					return result;
				}
				for ( i = 0 , i_finish = layerItems.Count - 1; i <= i_finish; i++ ) {
					 result = ( layerItems[ i ] as DRAROVEL_LayerAbstract ).DrawChart();
				}
			}
			catch ( Exception ) {
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYERBADFORMAT, Name, 3 );
			}
			
			return result;
		}
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void RevertAll(
		)
		{
			int i, 
				i_finish;
			
			for ( i = 0 , i_finish = layerItems.Count - 1; i <= i_finish; i++ ) {
				 ( layerItems[ i ] as DRAROVEL_LayerAbstract ).RevertAll();
			}
		}
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void RecalcExtent(
		)
		{
			int i, 
				i_finish;
			DRAROVEL_Extent tmp;
			
			// Unions the projected extents of every child, skipping those with no world extent;
			// with no children, or none with an extent, the result is the no-world extent.
			tmp = GisDefs.GisNoWorld();
			for ( i = 0 , i_finish = Items.Count - 1; i <= i_finish; i++ ) {
				 ( Items[ i ] as DRAROVEL_LayerAbstract ).RecalcProjectedExtent();
				if ( !( GisDefs.GisIsNoWorld( ( Items[ i ] as DRAROVEL_LayerAbstract ).ProjectedExtent ) ) ) {
					tmp = GisDefs.GisMaxExtent( tmp, ( Items[ i ] as DRAROVEL_LayerAbstract ).ProjectedExtent );
				}
			}
			// The native extent is also built from children's projected extents, so after this
			// call it equals what RecalcProjectedExtent would store.
			FExtent = tmp;
		}
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void RecalcProjectedExtent(
		)
		{
			int i, 
				i_finish;
			DRAROVEL_Extent tmp;
			
			tmp = GisDefs.GisNoWorld();
			for ( i = 0 , i_finish = Items.Count - 1; i <= i_finish; i++ ) {
				 ( Items[ i ] as DRAROVEL_LayerAbstract ).RecalcProjectedExtent();
				if ( !( GisDefs.GisIsNoWorld( ( Items[ i ] as DRAROVEL_LayerAbstract ).ProjectedExtent ) ) ) {
					tmp = GisDefs.GisMaxExtent( tmp, ( Items[ i ] as DRAROVEL_LayerAbstract ).ProjectedExtent );
				}
			}
			// Stores the same union as RecalcExtent, but into the projected extent field.
			FProjectedExtent = tmp;
		}
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ReadConfig(
		)
		{
			// With no project file nothing is read, so CodePage, OutCodePage and CS keep their
			// current values.
			if ( iniProject != null ) {
				DRAROVEL_IniProject ini = iniProject;
				
				ini.SetLayer( null );
				CodePage = ini.ReadInteger( Strings.ResourceStrings.ResolveString( 587348 ), GisDefs.GisSystemCodePage() );
				OutCodePage = ini.ReadInteger( Strings.ResourceStrings.ResolveString( 587368 ), GisDefs.GisSystemCodePage() );
				// The output code page read above becomes the ini's own encoding, with the system
				// code page as the other side of the conversion.
				iniProject.GisCodePage = OutCodePage;
				iniProject.SysCodePage = GisDefs.GisSystemCodePage();
				
				int epsg = ini.ReadInteger( Strings.ResourceStrings.ResolveString( 587394 ), 0 );
				string wkt = ini.ReadString( Strings.ResourceStrings.ResolveString( 587412 ), "" );
				
				// With neither a positive EPSG code nor WKT text, FCS is not changed. An EPSG code
				// is tried first; if the result still has no positive EPSG code, the WKT text is
				// parsed instead.
				if ( (epsg > 0) || !GisDefs.IsStringEmpty(wkt) ) {
					
					if ( epsg <= 0 ) {
						FCS = GisCsSystems.CSUnknownCoordinateSystem();
					}
					else {
						FCS = DRAROVEL_CSFactory.ByEPSG( epsg );
					}
					if ( FCS.EPSG <= 0 ) {
						FCS = DRAROVEL_CSFactory.ByWKT( wkt );
					}
				}
			}
		}
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void RereadConfig(
		)
		{
			int i;
			
			// The project's own settings are reread before the children, and the children are done
			// last to first.
			if ( iniProject != null ) {
				ReadConfig();
			}
			
			for ( i = Items.Count - 1; i >= 0; i-- ) {
				( Items[ i ] as DRAROVEL_LayerAbstract ).RereadConfig();
			}
		}
		
		/// <summary>
		/// Add layer at the end of layer collection.
		/// <para>
		/// For project layer: raise exception when wrong Path
		/// in _layer object or Name is already used.
		/// </para>
		/// </summary>
		/// <param name="_layer">layer to be added</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Add(
			DRAROVEL_LayerAbstract _layer
		)
		{
			DRAROVEL_IniProject iniLayer;
			
			// Viewer and parent are assigned before verifyParent, and they stay set on the layer
			// even if a check below throws.
			_layer.Viewer = Viewer;
			_layer.ParentLayer = this;
			
			if ( !( verifyParent( _layer.Path ) ) ) {
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYEREXIST, _layer.Path, 0 );
			}
			
			// An unnamed layer gets a name from its file, or else from a value in its SQL-style
			// path parameters, and falls back to the default layer name when neither gives one.
			if ( GisDefs.IsStringEmpty( _layer.Name ) ) {
				string layerName;
				
				if ( GisDefs.SafeFileExists( _layer.Path ) ) {
					layerName = GisDefs.GetFileNameNoExt( _layer.Path );
				}
				else {
					Borland.Vcl.TStringList _list = new Borland.Vcl.TStringList();
					try {
						GisDefs.ReadSQLParamsFromPath( _layer.Path, _list );
						layerName = _list.get_Values( Strings.ResourceStrings.ResolveString( 587428 ) );
					}
					finally {
						object obj = _list;
						GisDefs.FreeObject( ref obj );
						_list = obj as Borland.Vcl.TStringList;
					}
					
					if ( GisDefs.IsStringEmpty(layerName) ) {
						layerName = GisDefs.GetFileNameNoExt( _layer.Path );
						// If GetFileNameNoExt returns the path unchanged, no file name could be
						// taken from it, so the name is treated as empty.
						if ( Borland.Delphi.Units.System.CompareStrings( layerName, _layer.Path ) == 0 ) {
							// unable to get the path name also
							layerName = "";
						}
					}
					
					if ( GisDefs.IsStringEmpty(layerName) ) {
						layerName = GisResource.GIS_RS_GENERAL_DEFAULT_LAYERNAME;
					}
				}
				
				// Generated names carry the project name and a resource-string separator as a
				// prefix and are made unique, so they never fail the duplicate check below.
				_layer.Name = uniqueName( Name + Strings.ResourceStrings.ResolveString( 587442 ) + layerName );
			}
			
			// The layer is opened before the caption and name checks; a failing Open throws before
			// the layer is added.
			if ( !( _layer.IsOpened ) ) {
				_layer.Open();
			}
			
			if ( GisDefs.IsStringEmpty( _layer.Caption ) ) {
				_layer.Caption = _layer.Name;
			}
			
			// Explicitly named layers that clash with an existing one, ignoring case, are rejected
			// here.
			if ( Get( _layer.Name ) != null ) {
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYEREXIST, _layer.Name, 0 );
			}
			
			Items.Add( _layer );
			
			// Projection settings from the project file are applied before RecalcExtent, so the
			// new project extent uses the layer's configured projection.
			if ( ( iniProject != null ) && _layer.IsPersistent ) {
				iniProject.SetLayer( _layer );
				iniProject.SetSection( 0 );
				_layer.applyConfigProjection( iniProject );
			}
			
			RecalcExtent();
			_layer.ReadConfig();
			_layer.attachViewer();
			
			// Options and parameters are loaded after the layer's own ReadConfig and attachViewer,
			// so values from the project file override them.
			if ( iniProject != null ) {
				iniLayer = iniProject;
				iniLayer.SetLayer( _layer );
				iniLayer.SetSection( 0 );
				_layer.applyConfigOptions( iniProject );
				_layer.ParamsList.LoadFromIni( iniProject );
			}
			
			// Non-persistent layers can be added without marking the project as changed.
			if ( _layer.IsPersistent ) {
				FIsModified = true;
			}
			
		}
		
		/// <summary>
		/// Delete layer from the project.
		/// </summary>
		/// <param name="_name">layer's name</param>
		/// <exception cref="LorlaRel.NDK.EGIS_Exception">
		/// EGIS_Exception.GIS_RS_ERR_LAYERNOEXIST if layer not exists
		/// </exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Delete(
			[System.Runtime.InteropServices.In] string _name
		)   // raise EGIS_Exception
		{
			int i, 
				i_finish;
			
			// The name match here uses CompareStrings, while Get uses CompareText; the first
			// matching layer is removed.
			for ( i = 0 , i_finish = Items.Count - 1; i <= i_finish; i++ ) {
				if ( Borland.Delphi.Units.System.CompareStrings( ( Items[ i ] as DRAROVEL_LayerAbstract ).Name, _name ) == 0 ) {
					DRAROVEL_LayerAbstract layer = Items[ i ] as DRAROVEL_LayerAbstract;
					
					if ( layer.IsPersistent ) {
						FIsModified = true;
					}
					
					// Extract takes the layer out without the owning list freeing it, and then it
					// is freed once here.
					Items.Extract( layer );
					object obj = layer;
					GisDefs.FreeObject( ref obj );
					layer = obj as DRAROVEL_LayerAbstract;
					
					return ;
				}
			}
			
			throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYERNOEXIST, _name, 0 );
		}
		
		/// <summary>
		/// Get layer object based on name.
		/// </summary>
		/// <param name="_name">layer's name</param>
		/// <returns>
		/// layer object based on layer's name.
		/// If layer not exists, then method returns null
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerAbstract Get(
			[System.Runtime.InteropServices.In] string _name
		)
		{
			int i, 
				i_finish;
			
			for ( i = 0 , i_finish = Items.Count - 1; i <= i_finish; i++ ) {
				// The search is case-insensitive and covers only direct children; nested projects
				// are not searched by name.
				if ( Borland.Vcl.Units.SysUtils.CompareText( ( Items[ i ] as DRAROVEL_LayerAbstract ).Name, _name ) == 0 ) {
					return Items[ i ] as DRAROVEL_LayerAbstract;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Get layer object based on layer instance.
		/// </summary>
		/// <param name="_layer">layer's instance</param>
		/// <returns>
		/// layer object based on layer's instance.
		/// If layer not exists, then method returns null
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerAbstract Get(
			[System.Runtime.InteropServices.In] DRAROVEL_LayerAbstract _layer
		)
		{
			int i, 
				i_finish;
			
			// Matches by reference and searches nested projects depth-first, returning the first
			// hit.
			for ( i = 0 , i_finish = Items.Count - 1; i <= i_finish; i++ ) {
				if ( object.Equals( Items[ i ] as DRAROVEL_LayerAbstract, _layer ) ) {
					return Items[ i ] as DRAROVEL_LayerAbstract;
				}
				
				if ( Items[ i ] as DRAROVEL_LayerAbstract is DRAROVEL_LayerProject ) {
					DRAROVEL_LayerAbstract layerVector = ( Items[ i ] as DRAROVEL_LayerProject ).Get( _layer );
					if ( layerVector != null ) {
						return layerVector;
					}
				}
			}
			
			return null;
		}
		
		/// <inheritdoc/>
		/// <param name="_ptg">point to be tested</param>
		/// <param name="_prec">required precision</param>
		/// <param name="_uid">Shape UID</param>
		/// <param name="_dist">
		/// calculated shape's precision to the locate point
		/// </param>
		/// <param name="_part">
		/// if negative: then the first part with T := 0;
		/// </param>
		/// <param name="_proj">projection if available</param>
		/// <returns>DRAROVEL_Shape found. If no shapes found return null </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_ShapeAbstract LocateEx(
			[System.Runtime.InteropServices.In] DRAROVEL_Point _ptg,
			[System.Runtime.InteropServices.In] double _prec,
			[System.Runtime.InteropServices.In] int _uid,
			ref double _dist,
			ref int _part,
			ref DRAROVEL_Point _proj
		)
		{
			// Same as the overload below with _visible set to true.
			return LocateEx(_ptg, _prec, _uid, ref _dist, ref _part, ref _proj, true);
		}
		
		/// <inheritdoc/>
		/// <param name="_ptg">point to be tested</param>
		/// <param name="_prec">required precision</param>
		/// <param name="_uid">Shape UID</param>
		/// <param name="_dist">
		/// calculated shape's precision to the locate point
		/// </param>
		/// <param name="_part">
		/// if negative: then the first part with T := 0;
		/// </param>
		/// <param name="_proj">projection if available</param>
		/// <param name="_visible">
		/// if true, only shapes "visible" in current extent
		/// </param>
		/// <returns>DRAROVEL_Shape found. If no shapes found return
		/// null
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_ShapeAbstract LocateEx(
			[System.Runtime.InteropServices.In] DRAROVEL_Point _ptg,
			[System.Runtime.InteropServices.In] double _prec,
			[System.Runtime.InteropServices.In] int _uid,
			ref double _dist,
			ref int _part,
			ref DRAROVEL_Point _proj,
			[System.Runtime.InteropServices.In] bool _visible
		)
		{
			int i;
			DRAROVEL_ShapeAbstract result;
			DRAROVEL_LayerVector vl;
			double best_dist;
			DRAROVEL_ShapeAbstract sh;
			DRAROVEL_LayerProject prj;
			DRAROVEL_ShapeAbstract found_sh;
			double dist = 0;
			int part = 0;
			DRAROVEL_Point proj = default(DRAROVEL_Point);
			
			found_sh = null;
			
			// Starts near the largest double, so the first shape a child finds always counts as
			// closer.
			best_dist = 1.7e+308;
			
			// Walks from the top layer down and skips inactive layers; raster and other layer
			// types never give a shape.
			for ( i = Items.Count - 1; i >= 0; i-- ) {
				if ( ( Items[ i ] as DRAROVEL_LayerAbstract ).Active ) {
					try {
						if ( Items[ i ] is DRAROVEL_LayerVector ) {
							vl = ( DRAROVEL_LayerVector )
								 Items[ i ];
							// Children are always searched with UID -1, and each search reuses the
							// shared dist, part and proj locals.
							sh = vl.LocateEx( _ptg, _prec, -1, ref dist, ref part, ref proj, _visible );
						}
						else if ( Items[ i ] is DRAROVEL_LayerProject ) {
							prj = ( DRAROVEL_LayerProject )
								  Items[ i ];
							sh = prj.LocateEx( _ptg, _prec, -1, ref dist, ref part, ref proj, _visible );
						}
						else
						// DRAROVEL_LayerRaster
						{
							sh = null;
						}
						// With <= an equal distance replaces the earlier match, so on ties the
						// lower layer in Items wins. The ref outputs change only when a shape is
						// found.
						if ( ( sh != null ) && ( dist <= best_dist ) ) {
							found_sh = sh;
							best_dist = dist;
							_dist = dist;
							_part = part;
							_proj = proj;
						}
					}
					catch ( Exception ) {
						// nothing
					}
				}
			}
			
			result = found_sh;
			return result;
		}
		
		/// <summary>
		/// List of layers added to this class.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TObjectList Items {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Returns the live list itself, not a copy, so changes made by callers affect
				// drawing and lookup directly.
				return layerItems;
			}
		}
		
		/// <summary>
		/// List of lines representing layer hierarchy
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TStrings Hierarchy {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Returns the live string list, which openInternal clears and refills on open.
				return hierarchyStrings;
			}
		}
		#endregion Externals
		
		#region Init.Section
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerProject(
		)
		{
			// Forces the GisViewer unit's static initialisation to run before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisViewer ).TypeHandle );
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ClassDescriptor : DRAROVEL_LayerAbstract.LayerAbstractClassInfo
		{
			public static DRAROVEL_LayerProject.ClassDescriptor Instance399;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ClassDescriptor() : base()
			{
				FInstanceTypeHandle = typeof( DRAROVEL_LayerProject ).TypeHandle;
				FClassParent = DRAROVEL_LayerAbstract.LayerAbstractClassInfo.Instance;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ClassDescriptor()
			{
				// The shared descriptor is built first, then this layer class's static constructor
				// is forced to run.
				Instance399 = new DRAROVEL_LayerProject.ClassDescriptor();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_LayerProject ).TypeHandle );
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				// Gives an empty project with no path; children load only after a path is set and
				// setUp runs.
				return new DRAROVEL_LayerProject();
			}
			
		}
		#endregion Init.Section
	}
}
