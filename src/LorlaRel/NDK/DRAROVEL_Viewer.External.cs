/*
 * Renders map content into gridded raster files tile by tile, saves project and layer
 * configuration in place or under a new path, and reports unsaved state. It also rebuilds the
 * combined layer extent, schedules repaints, computes the zoom that fits the whole extent, finds
 * the nearest shape and converts between map and screen coordinates. Every save method raises the
 * iUponSave counter for its duration, so MustSave returns false while saving is in progress,
 * including nested saves such as SaveAll calling SaveProject. The coordinate conversions share
 * currentExtent, CurrentViewport, ZoomScale, screenOrigin and printShift, which RecalcExtent,
 * Reposition and FullExtent adjust.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl;

using App.TextValues;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	public partial class DRAROVEL_Viewer : DRAROVEL_BaseControl, IDisposable
	{
		/// <summary>
		/// Picks a writer for _path, either by its extension or by asking two pixel-store classes
		/// whether they recognize the path, and throws EGIS_Exception if none fits. It then fills
		/// the grid in 512 by 512 tiles: each tile is requested from GetGrid and written with
		/// WriteGrid at its pixel offset. It returns without writing anything while GhostPaintCount
		/// is positive or when the extent is empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExportToGrid( [In] String _path, [In] DRAROVEL_Extent _extent, [In] int _width, [In] int _height, [In] int _compression, [In] int _subformat )
		{
			int i, j, l, w, h, n, row, col;
			DRAROVEL_Extent grd_ext;	
			DRAROVEL_FilePixel grd = null;
			float[][] grd_ptr;
		
			if (GhostPaintCount > 0)
				return;

			if (GisDefs.GisIsNoWorld(_extent))
				return;		
		  
			grd_ext = _extent;

			App.TextValues.TextHolder ext = new App.TextValues.TextHolder();
			ext.Text = GisDefs.GetFileExt(_path);

			LabelsReg.Reset();

			w = _width;
			h = _height;
			// When both sizes are zero the height becomes 1024 and the width follows the extent's
			// aspect ratio. For an extent 2000 wide and 1000 tall, w = round(2000/1000*1024) =
			// 2048. When only the height is zero, it is derived from the width the same way.
			if (w == 0 && h == 0)
				h = 1024;
			if (w == 0)
				w = (int)Math.Round((grd_ext.XMax-grd_ext.XMin)/
				   (grd_ext.YMax-grd_ext.YMin)*h);
			if (h == 0)
				h = (int)Math.Round((grd_ext.YMax-grd_ext.YMin)/
				   (grd_ext.XMax-grd_ext.XMin)*w);

			// All tile coordinates below are derived from the extent GetViewExtentForSize returns
			// for w by h, not from _extent directly.
			grd_ext = GetViewExtentForSize(grd_ext, w, h);   

			if(TextNameMatches(ref ext, Strings.ResourceStrings.ResolveString(32866)))
				grd = new DRAROVEL_FileFLT(_path, grd_ext, w, h, _compression, _subformat,
					300, this.CS);
			else if (TextNameMatches(ref ext, Strings.ResourceStrings.ResolveString(32878)))
				grd = new DRAROVEL_FileGRD(_path, grd_ext, w, h, _compression, _subformat,
					300, this.CS);
			else
				{
					{
						// This instance is only a probe for Prerecognize and is freed in the
						// finally block whether or not it matched. The writer that is used is a
						// separate instance built with the export parameters.
						DRAROVEL_FilePixelStoreAbstract2 prt = new DRAROVEL_FilePixelStoreAdo2();
						try
						{
							if( prt.Prerecognize( _path ) )
							{
								grd = new DRAROVEL_FilePixelStoreAdo2(_path, grd_ext, w, h, _compression,
									_subformat, 300, this.CS);
							}
						}
						finally
						{
							Object TmpObj = prt; GisDefs.FreeObject(ref TmpObj); prt = TmpObj as DRAROVEL_FilePixelStoreAbstract2;
						}
					}

					{
						// The second store type is probed only when the first did not recognize
						// the path.
						if (grd == null)
						{
							DRAROVEL_FilePixelStoreAbstract2 prt = new DRAROVEL_FilePixelStoreDbx2();
							try
							{
								if( prt.Prerecognize( _path ) )
								{
									grd = new DRAROVEL_FilePixelStoreDbx2(_path, grd_ext, w,
										h, _compression, _subformat, 300, this.CS);
								}
							}
							finally
							{
								Object TmpObj = prt; GisDefs.FreeObject(ref TmpObj); prt = TmpObj as DRAROVEL_FilePixelStoreAbstract2;
							}
						}
					}
				}

			if (grd == null)
			{
				throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEEXTENSION,
					GisDefs.GetSafeSQLPath(_path), 0);
			}

			try
			{				
				BusyPrepare(this, Borland.Vcl.Units.SysUtils.Format(
					GisResource.GIS_RS_BUSY_EXPORT,
					new Object[]{GisDefs.GetFileName(_path)}));
				
				// n is the progress total passed to BusyShake, counted with integer division and
				// at least 1 per axis. For w=2048 and h=1024 it is 4*2 = 8.
				n = Math.Max(w/512, 1) *
					Math.Max(h/512, 1);
				l = 0;

				if (grd != null)
				{
					// The outer loop steps across x and the inner loop steps down y, so tiles are
					// written column by column.
					for ( i = 0; i <= w-1; i+=512 ) {
						for ( j = 0; j <= h-1; j+=512 ) {
							DRAROVEL_Extent pext;
							// Each tile spans 512 cells of width (XMax-XMin)/w. Y is measured down
							// from YMax, so j=0 is the top row. With XMin 0, XMax 2048 and w 2048,
							// the tile at i=512 covers X 512 to 1024.
							pext.XMin = grd_ext.XMin + (i+0) *
								((grd_ext.XMax-grd_ext.XMin)/w);
							pext.XMax = grd_ext.XMin + (i+512) *
								((grd_ext.XMax-grd_ext.XMin)/w);
							pext.YMax = grd_ext.YMax - (j+0) *
								((grd_ext.YMax-grd_ext.YMin)/h);
							pext.YMin = grd_ext.YMax - (j+512) *
								((grd_ext.YMax-grd_ext.YMin)/h);

							// grd_ptr is null here, so the copy branches below are skipped and
							// each tile gets a freshly allocated 512 by 512 jagged array.
							grd_ptr = null;
							{
								float[][] tmp_grd_ptr = grd_ptr;
								grd_ptr = new float[512][];
								if ( tmp_grd_ptr != null )
								{
									int tmp_grd_ptrLen;
									tmp_grd_ptrLen = tmp_grd_ptr.Length;
									if (tmp_grd_ptrLen > 512)
										tmp_grd_ptrLen = 512;
									if( tmp_grd_ptrLen > 0 )
										System.Array.Copy( tmp_grd_ptr, grd_ptr, tmp_grd_ptrLen );
								}

								int tcnt = 0;
								do {
									float[] tmp_grd_ptrLevel1 = grd_ptr[tcnt];
									grd_ptr[tcnt] = new float[512];
									if ( tmp_grd_ptrLevel1 != null )
									{
										int tmp_grd_ptrLevel1Len;
										tmp_grd_ptrLevel1Len = tmp_grd_ptrLevel1.Length;
										if (tmp_grd_ptrLevel1Len > 512)
											tmp_grd_ptrLevel1Len = 512;
										if( tmp_grd_ptrLevel1Len > 0 )
											System.Array.Copy( tmp_grd_ptrLevel1, grd_ptr[tcnt], tmp_grd_ptrLevel1Len );
									}
								} while( ++tcnt < 512 );
							}
							// Every cell is preset to 32768, so any cell GetGrid does not set is
							// written with that value.
							for ( row = 0; row < 512; row++ ) {
								for ( col = 0; col < 512; col++ ) {
									grd_ptr[row][col] = 32768;
								} // end of for col
							} // end of for row
							GetGrid( pext, grd_ptr );
							// The tile is written at pixel offset (i, j) of the output grid.
							grd.WriteGrid(i, j, grd_ptr);
							l++;
							bool abrt = false;
							// BusyShake reports l of n tiles and can set abrt. On abort the method
							// returns before FinalizeWrite, but the outer finally still releases
							// the busy state and frees the writer.
							BusyShake( this, l, n, ref abrt );
							if (abrt)
								return;
						} // end of for j
					} // end of for i

					// The writer's Busy events are forwarded while FinalizeWrite runs.
					// GhostPaintCount is raised meanwhile, so a nested ExportToGrid call returns
					// at once. The count and the handler are restored in finally, even when
					// FinalizeWrite throws.
					grd.Busy += this.FireEventBusy;
					try
					{
						GhostPaintCount = GhostPaintCount + 1;
						grd.FinalizeWrite();
					}
					finally
					{
						GhostPaintCount = GhostPaintCount - 1;
						grd.Busy -= this.FireEventBusy;
					}
				}
			}
			finally
			{
				BusyRelease(this);
				{
					// The writer is freed only after BusyRelease, on every exit path that gets
					// past the writer selection.
					Object TmpObj = grd; GisDefs.FreeObject(ref TmpObj); grd = TmpObj as DRAROVEL_FilePixel;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RevertAll()
		{
			int i;

			// Asks each item in list order to revert; every item is treated as a
			// DRAROVEL_LayerAbstract.
			for ( i = 0; i <= Items.Count-1; i++ ) {
				(Items[i] as DRAROVEL_LayerAbstract).RevertAll();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveProject()
		{
			// Saves with relative paths enabled.
			SaveProject(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveProject([In] bool _relativepath)
		{
			int i;
			DRAROVEL_LayerAbstract lay;
			// The counter, not a flag, lets save methods nest. MustSave returns false until every
			// level has decremented it.
			iUponSave++;
			try
			{
				// UseRelativePath is set whenever a project file exists, but the project is
				// rebuilt and written only when ProjectName is non-empty.
				if (ProjectFile != null)
					ProjectFile.UseRelativePath = _relativepath;

				if ((ProjectFile != null) &&
					(!GisDefs.IsStringEmpty(ProjectName)))
					ProjectFile.BuildProject(this);

				WriteConfig();

				for ( i = 0; i <= Items.Count-1; i++ ) {
					lay = Items[i] as DRAROVEL_LayerAbstract;
					lay.WriteConfig();
					// A layer's config file is saved only when it reports MustSave and the layer
					// uses config. A failure is swallowed and ClearSave is called, so one failing
					// layer does not stop the remaining layers from saving.
					if (lay.ConfigFile != null && lay.ConfigFile.MustSave &&
						lay.UseConfig)
					{
						try
						{
							lay.ConfigFile.Save();
						}
						catch(Exception)
						{
							lay.ConfigFile.ClearSave();
						}
					}
				}
				
				// Hierarchy layers only write their config into memory; their config files are not
				// saved here.
				for ( i = 0; i <= Hierarchy.Layers.Count - 1; i++ )
				{
					lay = Hierarchy.Layers[i] as DRAROVEL_LayerAbstract;
					lay.WriteConfig();
				}

				if ((ProjectFile != null) &&
					(!GisDefs.IsStringEmpty(ProjectName)))
				{
					// The modified flags are cleared only after the project file itself is
					// written.
					ProjectFile.Save();
					CoordinateSystemChanged = false;
					Hierarchy.IsModified = false;
				}
			}
			finally
			{
				iUponSave--;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveProjectAs([In] String _path)
		{
			// Saves with relative paths enabled.
			SaveProjectAs(_path, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveProjectAs([In] String _path,
			[In] bool _relativepath)
		{
			int i;
			DRAROVEL_IniProject ini,  // local project.ini
				ptemp;   // current project.ini
			Borland.Vcl.TStringList lst;
			bool ok;
			DRAROVEL_LayerAbstract lay;

			iUponSave++;
			try
			{
				ok = false;
				try
				{
					// Builds a new project object for _path and seeds it with the strings of the
					// current project. If there is no current project, it is seeded with an empty
					// list.
					ini = new DRAROVEL_IniProject(null, _path);
					try
					{
						// obtain strings from old project
						lst = new Borland.Vcl.TStringList();
						try
						{
							if (ProjectFile != null)
								ProjectFile.IniObj.GetStrings(lst);
							ini.IniObj.SetStrings(lst);
						}
						finally
						{
							{
								Object TmpObj = lst; GisDefs.FreeObject(ref TmpObj); lst = TmpObj as Borland.Vcl.TStringList;
							}
						}

						// overwrite active ProjectFile temporary with new one
						ptemp = activeIniProject;
						// The calls below go through ProjectFile while activeIniProject points at
						// the new object. On success the new object stays active, projectNameText
						// becomes _path and the previous project object is freed. On any exception
						// the previous object is restored, and the finally block frees the new one
						// because ok is still false.
						activeIniProject = ini;
						try
						{
							ProjectFile.UseRelativePath = _relativepath;
							ProjectFile.BuildProject(this);
							WriteConfig();

							for ( i = 0; i <= Items.Count-1; i++ ) {
								lay = Items[i] as DRAROVEL_LayerAbstract;
								lay.WriteConfig();
								if (lay.ConfigFile != null && lay.ConfigFile.MustSave && lay.UseConfig)
								{
									try
									{
										lay.ConfigFile.Save();
									}
									catch(Exception)
									{
										lay.ConfigFile.ClearSave();
									}
								}
							}
								
							for ( i = 0; i <= Hierarchy.Layers.Count - 1; i++ )
							{
								lay = Hierarchy.Layers[i] as DRAROVEL_LayerAbstract;
								lay.WriteConfig();
							}

							ProjectFile.Save();

							// back to normality
							projectNameText = _path;
							// ok must be set here so the finally block below keeps the new project
							// object instead of freeing it.
							ok = true;
							{
								Object TmpObj = ptemp; GisDefs.FreeObject(ref TmpObj); ptemp = TmpObj as DRAROVEL_IniProject;
							}
						}
						catch(Exception)
						{
							activeIniProject = ptemp;
							throw;
						}
					}
					finally
					{
						if (!ok)
						{
							{
								Object TmpObj = ini; GisDefs.FreeObject(ref TmpObj); ini = TmpObj as DRAROVEL_IniProject;
							}
						}
					}
				}
				catch(Exception)
				{
					throw;
				}

				// Reached only when saving succeeded, because the catches pass every exception
				// on to the caller.
				CoordinateSystemChanged = false;
				Hierarchy.IsModified = false;
			}
			finally
			{
				iUponSave--;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveProjectAsEx([In] DRAROVEL_IniProject _ini_file,
			[In] String _path)
		{
			// Saves with relative paths enabled.
			SaveProjectAsEx(_ini_file, _path, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveProjectAsEx([In] DRAROVEL_IniProject _ini_file,
			[In] String _path,
			[In] bool _relativepath)
		{
			int i;
			DRAROVEL_IniProject ini,  // Local Project.INI
				ptemp;   // Active Project.ini
			Borland.Vcl.TStringList lst;
			DRAROVEL_LayerAbstract lay;
		   
			iUponSave++;
			try
			{
				// The caller supplies the project object and keeps it. This method neither frees
				// it nor calls Save on it, so writing it to disk is left to the caller. A null
				// _ini_file throws when IniObj is read.
				ini = _ini_file;

				// Obtain strings from Old Project
				lst = new Borland.Vcl.TStringList();
				try
				{
					if (ProjectFile != null)
						ProjectFile.IniObj.GetStrings(lst);
					ini.IniObj.SetStrings(lst);
				}
				finally
				{
					{
						Object TmpObj = lst; GisDefs.FreeObject(ref TmpObj); lst = TmpObj as Borland.Vcl.TStringList;
					}
				}

				// overwrite Active ProjectFile temporary with new one
				ptemp = activeIniProject;
				// Unlike SaveProjectAs, the previous activeIniProject is always restored in
				// finally. projectNameText and the modified flags are left unchanged.
				activeIniProject = ini;
				try
				{
					ProjectFile.UseRelativePath = _relativepath;
					ProjectFile.BuildProject(this);
					WriteConfig();

					for ( i = 0; i <= Items.Count-1; i++ ) {
						lay = Items[i] as DRAROVEL_LayerAbstract;
						lay.WriteConfig();
						if (lay.ConfigFile != null && lay.ConfigFile.MustSave && lay.UseConfig)
						{
							try
							{
								lay.ConfigFile.Save();
							}
							catch(Exception)
							{
								lay.ConfigFile.ClearSave();
							}
						}
					}
						
					for ( i = 0; i <= Hierarchy.Layers.Count - 1; i++ )
					{
						lay = Hierarchy.Layers[i] as DRAROVEL_LayerAbstract;
						lay.WriteConfig();
					}
				}
				finally
				{
					// back to normality
					activeIniProject = ptemp;
				}
			}
			finally
			{
				iUponSave--;
			}
		}

		/// <summary>
		/// Save original data of all layers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveData()
		{
			int i;

			iUponSave++;
			try
			{
				// Editing is ended first, so pending edits are part of the layer data that gets
				// saved.
				if (Editor != null)
					Editor.EndEdit();
					
				for ( i = 0; i <= Items.Count-1; i++ ) {
					(Items[i] as DRAROVEL_LayerAbstract).SaveData();
				}
				// Only CoordinateSystemChanged is cleared; Hierarchy.IsModified is left as it was.
				CoordinateSystemChanged = false;
			}
			finally
			{
				iUponSave--;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveAll()
		{
			int i;

			iUponSave++;
			try
			{
				if (Editor != null)
					Editor.EndEdit();

				// The project is saved before the layers, with relative paths, through the nested
				// SaveProject call.
				SaveProject();
				
				for ( i = 0; i <= Items.Count-1; i++ ) {
					(Items[i] as DRAROVEL_LayerAbstract).SaveAll();
				}
				CoordinateSystemChanged = false;
			}
			finally
			{
				iUponSave--;
			}
		}

		/// <summary>
		/// Check if the viewer or any of its layers must be saved.
		/// </summary>
		/// <returns>
		/// True if there are unsaved changes.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool MustSave()
		{
			
			int i;
			DRAROVEL_LayerAbstract lay;
			bool result;

			// Returns false while any save is running, so changes made during saving are not
			// reported.
			if (iUponSave > 0)
				return false;

			result = CoordinateSystemChanged;

			// The project's own state counts only when a project name is set.
			if ((activeIniProject != null) && (!GisDefs.IsStringEmpty(projectNameText)))
				result = result || activeIniProject.MustSave;


			// check if internal layer must be saved
			for ( i = 0; i <= Items.Count-1; i++ ) {
				lay = Items[i] as DRAROVEL_LayerAbstract;
				// Non-persistent layers never make the viewer report unsaved changes. The loop
				// stops at the first persistent layer that reports MustSave.
				if ( !lay.IsPersistent )
					continue;
				if ((Items[i] as DRAROVEL_LayerAbstract).MustSave() )
				{
					result = true; break;
				}
			}

			return result;
		}

		/// <summary>
		/// Mark viewer to be saved.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MarkModified()
		{
			// Uses the same flag that MustSave reads and that the save methods clear.
			CoordinateSystemChanged = true;
		}

		/// <summary>
		/// Recalculate viewer extent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RecalcExtent()
		{
			int i;
			DRAROVEL_Extent ext;
			DRAROVEL_Point mapPt;

			// Records the map point under screen pixel (0,0) before the extent changes, so that
			// point can be kept in place at the end.
			if (GisDefs.GisIsNoWorld(Extent))
				mapPt = GisDefs.GisPoint(0, 0);
			else
				mapPt = ScreenToMap(GisDefs.ConvertPoint(0, 0));

			ext = currentExtent;
			currentExtent = GisDefs.GisNoWorld();
			// The extent is rebuilt from empty as the union of each layer's recalculated projected
			// extent. Layers with an empty projected extent are skipped.
			for ( i = 0; i <= Items.Count - 1; i++ ) {
				(Items[i] as DRAROVEL_LayerAbstract).RecalcProjectedExtent();
				if (!GisDefs.GisIsNoWorld((Items[i] as DRAROVEL_LayerAbstract).ProjectedExtent))
					currentExtent = GisDefs.GisMaxExtent(Extent, (Items[i] as DRAROVEL_LayerAbstract).ProjectedExtent);
			}

			// The union is clipped to the restricted extent. A result reaching beyond ±1E+30 on
			// any side is treated as no extent at all.
			currentExtent = GisDefs.GisCommonExtent(RestrictedExtentValue, Extent);

			if(currentExtent.XMin < -1E+30 ||
			   currentExtent.YMin < -1E+30 ||
			   currentExtent.XMax > 1E+30  ||
			   currentExtent.YMax > 1E+30   )
			   currentExtent = GisDefs.GisNoWorld();

			if (!GisDefs.GisIsSameExtent(currentExtent, ext))
			{
				if (!GisDefs.GisIsNoWorld(ext))
				{
					// The viewport is shifted by the change in the extent's left and top edges.
					// For example, an XMin moving from 100 to 50 with Viewport.X 0 gives
					// CurrentViewport.X = -50, so existing map positions stay where they were.
					CurrentViewport.X = Viewport.X + (Extent.XMin - ext.XMin);
					CurrentViewport.Y = Viewport.Y + (ext.YMax - Extent.YMax);
				}
				else
				{
					CurrentViewport.X = Extent.XMin;
					CurrentViewport.Y = -Extent.YMax;
				}

				// FOnExtentChange fires only when the recalculated extent differs from the
				// previous one.
				if (FOnExtentChange != null)
					this.FOnExtentChange(this, new EventArgs());
			}

			if (!GisDefs.GisIsNoWorld(Extent))
			{
				DRAROVEL_Point pt = ScreenToMap(GisDefs.ConvertPoint(0, 0));
				// Re-anchors the viewport so mapPt again falls on screen pixel (0,0). If the pixel
				// now maps 5 units right of mapPt, X moves 5 units left.
				CurrentViewport.X = mapPt.X - pt.X + Viewport.X;
				CurrentViewport.Y = pt.Y - mapPt.Y + Viewport.Y;
			}
		}

		/// <summary>
		/// Reposition the map on the screen so that CenterPtg is placed
		/// in the middle of the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Reposition()
		{

			// Does nothing at non-positive zoom or with an empty extent.
			if ((Zoom <= 0) || GisDefs.GisIsNoWorld(Extent))
			{
				return;
			}

			DRAROVEL_Point mpt = ScreenToMapEx(GisDefs.GisPoint(((1d*ClientWidth)/2),
				((1d*ClientHeight)/2)));
			DRAROVEL_Point vp;
			DRAROVEL_Point ctr = CenterPtg;

			vp.X = ctr.X - mpt.X;
			// The Y difference is negated because screen Y grows downward while map Y grows
			// upward, as in ScreenToMap.
			vp.Y = -(CenterPtg.Y - mpt.Y);

			// The viewport is moved and the control updated only when the client center does not
			// already show CenterPtg.
			if ((vp.X != 0) || (vp.Y != 0))
			{
				mpt = Viewport;
				MoveViewportEx(ref vp.X, ref vp.Y);
				Update();
			}
		}

		/// <summary>
		/// Force paint control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Invalidate()
		{
			// Ignored during a paint and for bitmap or metafile devices. Background erasing is
			// requested only when neither full nor incremental painting is active.
			if(!InPaint)
			{
				DRAROVEL_Device device = Device;
	
				if( !( device == DRAROVEL_Device.gisDeviceBitmap ||
					   device == DRAROVEL_Device.gisDeviceMetafile   ) )
				{
	
					if (IsHandleCreated)
						Canvas.InvalidateRect(Handle,
							(!FullPaint && !InIncrementalPaint));
					if(!IsEmpty)
						DeferPaint(GisDefs.GisNoWorld(), false);
				}
			}
		}

		/// <summary>
		/// Force paint control in a selected extent.
		/// </summary>
		/// <param name="_rct">
		/// Extent to be painted
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InvalidateExtent([In] DRAROVEL_Extent _rct)
		{
			InvalidateExtent(_rct, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InvalidateExtent([In] DRAROVEL_Extent _rct, [In] bool _full)
		{
			System.Drawing.Rectangle rct = new System.Drawing.Rectangle();

			DRAROVEL_Device device = Device;
			// Offscreen devices (bitmap, big image, metafile) skip invalidation entirely.
			if( device == DRAROVEL_Device.gisDeviceBitmap ||
				device == DRAROVEL_Device.gisDeviceBigImage ||
				device == DRAROVEL_Device.gisDeviceMetafile
				) return;


			// A full invalidation resets the extents first. In full-paint mode it repaints the
			// whole control and defers painting of _rct.
			if(_full)
			{
				ResetExtents();

				if(FullPaint)
				{
					Invalidate();
					DeferPaint(_rct, _full);
					return;
				}
			}

			if(!IsEmpty)
			{
				rct = MapToScreenRect(_rct);

				// The screen rectangle is padded 2 pixels per side and then 50 more for the
				// window. For example, (100,100,200,200) becomes (98,98,202,202), and the
				// invalidated area is (48,48,252,252).
				rct = GisDefs.ConvertRect(rct.Left-2, rct.Top-2, rct.Right+2,
				   rct.Bottom+2);
			}

			if (Device == DRAROVEL_Device.gisDeviceWindow && IsHandleCreated)
			{
				if(IsEmpty || FullPaint)
					Canvas.InvalidateRect(Handle, true);
				else
					Canvas.InvalidateRect(Handle, Borland.Vcl.Units.Types.Rect(rct.Left - 50, rct.Top - 50,
						rct.Right + 50, rct.Bottom + 50), true);
			}

			DeferPaint(_rct, _full);

		}

		/// <summary>
		/// Calculate the zoom value matching a whole Extent but not the layer visibility.
		/// </summary>
		/// <returns>
		/// Zoom value matching to the whole visible Extent.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public double FullExtentZoom()
		{
			double splitterz, splittere;
			int clientwidth, clientheight;
			double ZoomLocal;

			if (GisDefs.GisIsNoWorld(Extent))
				ZoomLocal = 1;
			else
			{
				double scalez, scalee;

				// The extent sides are floored at 1E-15 so the divisions below cannot be by zero.
				splitterz = Math.Max(Math.Abs(Extent.XMax - Extent.XMin), (double)1E-15);
				splittere = Math.Max(Math.Abs(Extent.YMax - Extent.YMin), (double)1E-15);

				clientwidth = ClientWidth;
				clientheight = ClientHeight;

				// A positive margin enlarges the extent by that percentage, while a negative
				// margin shrinks the usable client size. With a client of 800 by 600, an extent of
				// 1600 by 600 and a margin of 10, the extent becomes 1760 by 660.
				if (BigExtentMargin > 0)
				{
					splitterz = splitterz +
						(Math.Abs(BigExtentMargin) / 100d) * splitterz;
					splittere = splittere +
						(Math.Abs(BigExtentMargin) / 100d) * splittere;
				}
				else if (BigExtentMargin < 0)
				{
					clientwidth = (int)Math.Round(clientwidth - 1d *
						Math.Abs(BigExtentMargin) / 100d * clientwidth);
					clientheight = (int)Math.Round(clientheight - 1d *
						Math.Abs(BigExtentMargin) / 100d * clientheight);
				}

				if (Items.Count > 0 && clientwidth > 0 &&
					clientheight > 0 && splitterz > 0 && splittere > 0)
				{
					scalez = clientwidth / splitterz;
					scalee = clientheight / splittere;

					// The smaller scale is taken so the whole extent fits on both axes. In the
					// example above, min(800/1760, 600/660) is about 0.4545.
					if (scalez < scalee)
						ZoomLocal = scalez;
					else
						ZoomLocal = scalee;
				}
				else
					ZoomLocal = 1;
			}
			return ZoomLocal;
		}

		/// <summary>
		/// Resets the Viewport parameters to the default state, setting it to
		/// the entire extent of the Viewer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FullExtent()
		{
			if (Items.Count == 0)
				return;

			// Viewport offset and center point are reset before Zoom is assigned.
			CurrentViewport.X = 0;
			CurrentViewport.Y = 0;
			centerPoint = GisDefs.GisCenterPoint(Extent);
			Zoom = FullExtentZoom();
		}

		/// <summary>
		/// Locate the closest shape existing at position defined by a point.
		/// </summary>
		/// <param name="_ptg">
		/// point tested
		/// </param>
		/// <param name="_prec">
		/// maximum allowed distance between a shape and a point tested
		/// </param>
		/// <returns>
		/// Closest shape if found or null otherwise.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ShapeAbstract Locate([In] DRAROVEL_Point _ptg, [In] double _prec)
		{
			// Searches visible shapes only.
			return Locate(_ptg, _prec, true);
		}

		/// <summary>
		/// Locate the closest shape existing at position defined by a point.
		/// </summary>
		/// <param name="_ptg">
		/// point tested
		/// </param>
		/// <param name="_prec">
		/// maximum allowed distance between a shape and a point tested
		/// </param>
		/// <param name="_visible">
		/// check for visible or invisible shapes
		/// </param>
		/// <returns>
		/// Closest shape if found or null otherwise.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ShapeAbstract Locate([In] DRAROVEL_Point _ptg, [In] double _prec, [In] bool _visible)
		{
			DRAROVEL_ShapeAbstract result = null;
			int k;
			DRAROVEL_ShapeAbstract shp = null;
			double distance = 1.7E+308;
			double d = 0;
			int count = 0;
			DRAROVEL_ShapeAbstract res = null;
			DRAROVEL_Point proj = new DRAROVEL_Point();

			// Items are walked from the last index to the first, and only active vector or project
			// layers are searched. A smaller distance replaces the current best, so on a tie the
			// shape from the higher-index layer wins. Exceptions are swallowed, and the result is
			// null when nothing is found.
			for ( k = Items.Count - 1; k>=0; k-- ) {
				{
					if ((Items[k] as DRAROVEL_LayerAbstract).Active)
					{
						try{
							if (Items[k] is DRAROVEL_LayerVector)
							{
								DRAROVEL_LayerVector ll = (DRAROVEL_LayerVector)Items[k];
								try
								{
									shp = ll.LocateEx(_ptg, _prec, -1, ref d, ref count,
										ref proj, _visible);
								}
								catch (Exception)
								{
									d = 1.7E+308;
								}
							}
							else if (Items[k] is DRAROVEL_LayerProject)
							{
								DRAROVEL_LayerProject ll = (DRAROVEL_LayerProject)Items[k];

								shp = ll.LocateEx(_ptg, _prec, -1, ref d, ref count,
									ref proj, _visible);
							}
							else
								shp = null;

							if (shp != null && d < distance)
							{
								res = shp;
								distance = d;
							}
						}catch (Exception){}
					}
				}
			}

			result = res;
			return result;
		}

		/// <summary>
		/// Convert map coordinates to screen coordinates.
		/// </summary>
		/// <param name="_ptg">
		/// point in map coordinates
		/// </param>
		/// <returns>
		/// point in screen coordinates
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Point MapToScreen([In] DRAROVEL_Point _ptg)
		{
			Point result = new Point();

			if (IsEmpty || ZoomScale <= 0)
				result = GisDefs.ConvertPoint(0, 0);
			else
			{
				// Map X is measured from the extent's left edge minus the viewport offset, then
				// scaled and truncated toward zero before the screen origin and print shift are
				// added. With XMin 0, viewport 0 and ZoomScale 2, X 10.7 gives 21 plus the
				// offsets.
				result.X = (int)(Borland.Delphi.Units.System.TruncToInt64(
					(_ptg.X - currentExtent.XMin - CurrentViewport.X) *
					ZoomScale) + screenOrigin.X + printShift.X);
				// Y is measured down from YMax because screen rows grow downward.
				result.Y = (int)(Borland.Delphi.Units.System.TruncToInt64(
					(currentExtent.YMax - _ptg.Y - CurrentViewport.Y) *
					ZoomScale) + screenOrigin.Y + printShift.Y);
			}

			return result;
		}

		/// <summary>
		/// Convert map coordinates to screen coordinates.
		/// </summary>
		/// <param name="_ptg">
		/// point in map coordinates
		/// </param>
		/// <returns>
		/// point in screen coordinates
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Point MapToScreen3D([In] DRAROVEL_Point3D _ptg)
		{
			// Converts through GisPoint2DFrom3D, so the same empty and zoom rules as MapToScreen
			// apply.
			return MapToScreen(GisDefs.GisPoint2DFrom3D(_ptg));
		}

		/// <summary>
		/// Convert screen coordinates to map coordinates.
		/// </summary>
		/// <param name="_pt">
		/// point in screen coordinates
		/// </param>
		/// <returns>
		/// point in map coordinates
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_Point ScreenToMap([In] Point _pt)
		{
			DRAROVEL_Point result;

			if (IsEmpty || ZoomScale <= 0)
				result = GisDefs.GisPoint(0, 0);
			else
			{
				// Inverse of MapToScreenEx with no rounding. An empty viewer or a non-positive
				// ZoomScale gives (0,0).
				result.X = currentExtent.XMin +
					((_pt.X - screenOrigin.X - printShift.X) / ZoomScale + CurrentViewport.X);
				result.Y = currentExtent.YMax -
					((_pt.Y - screenOrigin.Y - printShift.Y) / ZoomScale + CurrentViewport.Y);
			}

			return result;
		}

		/// <summary>
		/// Convert screen coordinates to map coordinates.
		/// </summary>
		/// <param name="_pt">
		/// point in screen coordinates
		/// </param>
		/// <returns>
		/// point in map coordinates
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_Point3D ScreenToMap3D([In] Point _pt)
		{
			DRAROVEL_Point3D result;
			if (IsEmpty || ZoomScale <= 0)
				result = GisDefs.GisPoint3D(0, 0, 0, 0);
			else
			{
				// Same mapping as ScreenToMap, with Z and M set to 0.
				result.X = currentExtent.XMin +
					((_pt.X - screenOrigin.X - printShift.X) / ZoomScale + CurrentViewport.X);
				result.Y = currentExtent.YMax -
					((_pt.Y - screenOrigin.Y - printShift.Y) / ZoomScale + CurrentViewport.Y);
				result.Z = 0;
				result.M = 0;
			}

			return result;
		}

		/// <summary>
		/// Convert map coordinates to screen coordinates.
		/// </summary>
		/// <param name="_pt">
		/// point in map coordinates
		/// </param>
		/// <returns>
		/// point in screen coordinates
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_Point MapToScreenEx([In] DRAROVEL_Point _pt)
		{
			DRAROVEL_Point result;

			if (IsEmpty || ZoomScale <= 0)
				result = GisDefs.GisPoint(0, 0);
			else
			{
				// Same formula as MapToScreen but without truncation, so the result keeps
				// fractional pixel positions.
				result.X = (_pt.X - currentExtent.XMin - CurrentViewport.X) * ZoomScale + screenOrigin.X + printShift.X;
				result.Y = (currentExtent.YMax - _pt.Y - CurrentViewport.Y) * ZoomScale + screenOrigin.Y + printShift.Y;
			}
			return result;
		}
	}
}
