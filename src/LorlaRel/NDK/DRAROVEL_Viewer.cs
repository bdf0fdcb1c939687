/*
 * Sets up a map viewer control, owns its drawing, editing and printing resources, and loads
 * projects or single files into layers. The constructors call doCreate for defaults and then may
 * switch the output device. Both Dispose paths run doDestroy at most once, guarded by uponDestroy.
 * Lock/Unlock and the hourglass methods are nested counters that the caller must keep balanced.
 * BusyPrepare, BusyShake and BusyRelease push, query and pop entries on the BusyStates list. Open
 * chooses an import, a .ttkproj project or a single layer and hands off to OpenEx, which always
 * starts with Close.
 */
namespace LorlaRel.NDK {
	using LorlaRel.NDK.Units;

	public partial class DRAROVEL_Viewer: DRAROVEL_BaseControl, System.IDisposable {
		/// <summary>
		/// Gives every field its starting value; each constructor calls it first, and the bitmap
		/// and metafile constructors then overwrite Device.
		/// </summary>
		protected internal void doCreate() {
			string strRes;
			strRes = @"[GIS_RESOURCE_GISVIEWER]";
			DefaultTitle = Strings.ResourceStrings.ResolveString(31576);
			Device = global::LorlaRel.NDK.DRAROVEL_Device.gisDeviceWindow;
			SavedDevice = global::LorlaRel.NDK.DRAROVEL_Device.gisDeviceUnknown;
			lstSubscribers = new Borland.Vcl.TInterfaceList();
			GhostPaintCount = 0;
			BusyStates = new Borland.Vcl.TStringList();
			Hierarchy3 = new DRAROVEL_HierarchyManager();
			Hierarchy3.Viewer = this;
			MultiUserModeValue = global::LorlaRel.NDK.DRAROVEL_MultiUser.gisDefault;
			PaintEnabled = true;
			NeedsRecalc = false;
			IncrementalPaintFlag = true;
			UseBufferedPaint = true;
			RestrictDrag = true;
			// PaintCount is the Lock nesting depth; zero means invalidation is not deferred.
			DeferredState.PaintCount = 0;
			DeferredState.CachedPaintState = false;
			MinimumPaintActive = false;
			CurrentDrawMode = global::LorlaRel.NDK.DRAROVEL_DrawMode.gisDrawAll;
			itemList = new Borland.Vcl.TObjectList(false);
			LabelsReg = new DRAROVEL_LabelsArea(this);
			BigImage = null;
			Editor2 = new DRAROVEL_Editor(this);
			currentExtent = GisDefs.GisNoWorld();
			RestrictedExtentValue = GisDefs.GisWholeWorld();
			viewerCS = GisCsSystems.CSUnknownCoordinateSystem();
			ZoomScale = 1.0031415926535898d;
			IsLoading = false;
			PrinterTileSize2 = 2700;
			IsHourglassShown = false;
			IsFrozen = false;
			BackColorValue = System.Drawing.Color.White;
			// int.MaxValue is the sentinel for "no saved color"; Close restores BackColor only
			// when oldColor differs from it.
			oldColor = (Borland.Vcl.TColor)int.MaxValue;
			RotationAngle = 0d;
			CodePage = 0;
			OutCodePage = 0;
			PrintTitleFont2 = new System.Drawing.Font(@"Arial", 18, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, DefaultCharSet);
			PrintTitleFontColorValue = System.Drawing.SystemColors.WindowText;
			PrintSubtitleFont2 = new System.Drawing.Font(@"Times New Roman", 14, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, DefaultCharSet);
			PrintSubtitleFontColorValue = System.Drawing.SystemColors.WindowText;
			PrintFooterFont2 = new System.Drawing.Font(@"Courier New", 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, DefaultCharSet);
			PrintFooterFontColorValue = System.Drawing.SystemColors.WindowText;
			BigExtentMarginValue = -10;
			iUponSave = 0;
			CoordinateSystemChanged = false;
			uponDestroy = false;
			// Lock zero means no hourglass bracket is open, so the next HourglassPrepare captures
			// fresh cursor and tick state.
			hourglassState.Lock = 0;
			MaxProgress2 = 100;
			IsTransparent = false;
			SelectionTransparencyValue = 100;
			TransparentColor = System.Drawing.Color.White;
			// The selection pattern comes from the embedded resource named in strRes; a missing
			// stream makes construction fail here.
			SelectionPatternBitmap = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(strRes));
			SelectionPatternBitmap.MakeTransparent();
			lastPaint.Zoom = 0d;
			lastPaint.VisibleExtent = GisDefs.GisNoWorld();
			GDIType = global::LorlaRel.NDK.DRAROVEL_GdiType.gisGDI32;
		}

		/// <summary>
		/// Releases every owned object; each field is passed by ref to FreeObject and then takes
		/// back whatever FreeObject leaves in that reference.
		/// </summary>
		protected internal void doDestroy() {
			object oObj;
			int i, iTmp;

			// Must be set before Close below, which skips clearing hierarchy groups, Update and
			// the CS reset while it is true; both Dispose paths also check it.
			uponDestroy = true;
			if(lstSubscribers != null) {
				// Subscribers are told of the teardown while the list still exists, and the list
				// is freed only after all of them have been called.
				for(i = 0, iTmp = lstSubscribers.Count - 1; i <= iTmp; i++) {
					(lstSubscribers[i] as IGIS_Subscribe).SubscribedDestroy();
				}

				oObj = lstSubscribers;
				GisDefs.FreeObject(ref oObj);
				lstSubscribers = oObj as Borland.Vcl.TInterfaceList;
			}

			// Close runs while the editor, hierarchy and item list still exist, since it ends
			// editing and frees the layers.
			this.Close();

			oObj = BusyStates;
			GisDefs.FreeObject(ref oObj);
			BusyStates = oObj as Borland.Vcl.TStringList;

			oObj = Hierarchy3;
			GisDefs.FreeObject(ref oObj);
			Hierarchy3 = oObj as global::LorlaRel.NDK.DRAROVEL_HierarchyManager;

			oObj = MetafileGdi;
			GisDefs.FreeObject(ref oObj);
			MetafileGdi = oObj as DRAROVEL_GDI;

			oObj = BitmapCanvas;
			GisDefs.FreeObject(ref oObj);
			BitmapCanvas = oObj as DRAROVEL_GDI;

			oObj = ScreenGdi;
			GisDefs.FreeObject(ref oObj);
			ScreenGdi = oObj as DRAROVEL_GDI;

			oObj = SelectionPatternBitmap;
			GisDefs.FreeObject(ref oObj);
			SelectionPatternBitmap = oObj as System.Drawing.Bitmap;

			oObj = GhostCanvas;
			GisDefs.FreeObject(ref oObj);
			GhostCanvas = oObj as DRAROVEL_GDI;

			oObj = LabelsCache;
			GisDefs.FreeObject(ref oObj);
			LabelsCache = oObj as DRAROVEL_GDI;

			oObj = ChartCache;
			GisDefs.FreeObject(ref oObj);
			ChartCache = oObj as DRAROVEL_GDI;

			oObj = TransparencyCanvas;
			GisDefs.FreeObject(ref oObj);
			TransparencyCanvas = oObj as DRAROVEL_GDI;

			oObj = Editor2;
			GisDefs.FreeObject(ref oObj);
			Editor2 = oObj as global::LorlaRel.NDK.DRAROVEL_Editor;

			// itemList was created with TObjectList(false), which does not own its items, so each
			// one is freed here, last to first, before the list itself.
			if(itemList != null) {
				for (i = itemList.Count - 1; i >= 0; i--) {
					Borland.Delphi.TObjectHelper.Free(itemList[i]);
				}
			}

			oObj = itemList;
			GisDefs.FreeObject(ref oObj);
			itemList = oObj as Borland.Vcl.TObjectList;

			oObj = LabelsReg;
			GisDefs.FreeObject(ref oObj);
			LabelsReg = oObj as global::LorlaRel.NDK.DRAROVEL_LabelsArea;

			oObj = activeIniProject;
			GisDefs.FreeObject(ref oObj);
			activeIniProject = oObj as DRAROVEL_IniProject;

			oObj = PrintTitleFont2;
			GisDefs.FreeObject(ref oObj);
			PrintTitleFont2 = oObj as System.Drawing.Font;

			oObj = PrintSubtitleFont2;
			GisDefs.FreeObject(ref oObj);
			PrintSubtitleFont2 = oObj as System.Drawing.Font;

			oObj = PrintFooterFont2;
			GisDefs.FreeObject(ref oObj);
			PrintFooterFont2 = oObj as System.Drawing.Font;
		}

		/// <summary>
		/// Returning without calling the base class means WinForms neither erases the background
		/// nor raises the Paint event from these handlers.
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs _e) {
			return;
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs _e) {
			return;
		}

		public DRAROVEL_Viewer(): base() {
			doCreate();
		}

		/// <summary>
		/// doCreate sets the window device first, so the bitmap device must be assigned afterwards.
		/// </summary>
		public DRAROVEL_Viewer(System.Drawing.Bitmap _bitmap): base() {
			doCreate();
			Device = global::LorlaRel.NDK.DRAROVEL_Device.gisDeviceBitmap;
			setDeviceBitmap(_bitmap);
		}

		/// <summary>
		/// Builds the metafile GDI from a temporary Graphics of this control; the finally frees
		/// that Graphics even if creation throws.
		/// </summary>
		public DRAROVEL_Viewer(global::LorlaRel.NDK.DRAROVEL_Metafile _metafile): base() {
			doCreate();
			Device = global::LorlaRel.NDK.DRAROVEL_Device.gisDeviceMetafile;
			Metafile2 = _metafile;
			System.Drawing.Graphics g = this.CreateGraphics();
			try {
				MetafileGdi = GisGDI.DRAROVEL_GDICreateOnMetafileProc(GdiType, g, _metafile);
			}
			finally {
				object oTmp = g;
				GisDefs.FreeObject(ref oTmp);
				g = oTmp as System.Drawing.Graphics;
			}
		}

		/// <summary>
		/// Disposed_ makes repeat calls no-ops; base.Dispose() in turn calls Dispose(bool), which
		/// sees uponDestroy already set and does not run doDestroy again.
		/// </summary>
		public virtual void Dispose() {
			if(!Disposed_) {
				if(!uponDestroy) {
					doDestroy();
				}
				base.Dispose();
				Disposed_ = true;
			}
		}

		protected override void Dispose(bool _disposing) {
			if(!uponDestroy) {
				doDestroy();
			}
			base.Dispose(_disposing);
		}

		/// <summary>
		/// Null and already-listed controls are ignored, so each subscriber receives
		/// SubscribedDestroy only once.
		/// </summary>
		public void Subscribe(IGIS_Subscribe _control) {
			if(_control != null) {
				if(lstSubscribers.IndexOf(_control) < 0) {
					lstSubscribers.Add(_control);
				}
			}
		}

		public void UnSubscribe(IGIS_Subscribe _control) {
			lstSubscribers.Remove(_control);
		}

		public void Lock() {
			DeferredState.PaintCount++;
		}

		/// <summary>
		/// The count is clamped at zero, so an extra Unlock cannot go negative. Example: Lock,
		/// Lock, Unlock leaves 1 with no repaint; the next Unlock reaches 0 and, if a paint was
		/// cached while locked, invalidates the saved extent once.
		/// </summary>
		public void Unlock() {
			int value;
			int paintCount;

			value = DeferredState.PaintCount - 1;
			paintCount = System.Math.Max(value, 0);
			DeferredState.PaintCount = paintCount;
			if(DeferredState.PaintCount == 0) {
				if(DeferredState.CachedPaintState) {
					InvalidateExtent(DeferredState.SavedExtent, DeferredState.OldCachedPaintState);
				}
				DeferredState.CachedPaintState = false;
			}
		}

		/// <summary>
		/// Only recorded inside an open hourglass bracket; HourglassShake reports the flag and the
		/// outermost HourglassRelease clears it.
		/// </summary>
		public void Interrupt() {
			if(hourglassState.Lock > 0) {
				hourglassState.Interrupted = true;
			}
		}

		/// <summary>
		/// Only the outermost call captures state; nested calls just raise Lock. The cursor saved
		/// here is what the matching outermost HourglassRelease restores.
		/// </summary>
		public void HourglassPrepare() {
			if(hourglassState.Lock == 0) {
				System.Windows.Forms.Control wForm;

				uint tc = GisDefs.SystemTickCount();
				hourglassState.Handle = System.IntPtr.Zero;
				wForm = this.Parent;
				if(wForm != null) {
					// The loop leaves Handle at the last non-null ancestor, the top of the parent
					// chain.
					while(wForm != null) {
						hourglassState.Handle = wForm.Handle;
						wForm = wForm.Parent;
					}
				}
				else {
					hourglassState.Handle = this.Handle;
				}
				hourglassState.Cursor = this.Cursor;
				hourglassState.Tick = tc;
				hourglassState.Changed = false;
				hourglassState.EscTick = tc;
				hourglassState.Interrupted = false;
			}
			hourglassState.Lock++;
		}

		/// <summary>
		/// An unbalanced call throws rather than letting Lock drop below zero.
		/// </summary>
		public void HourglassRelease() {
			if(hourglassState.Lock == 0) {
				throw new EGIS_Exception(GisResource.GIS_RS_ERR_BAD_CALL, @"BusyRelease w/o busyPrepare", 0);
			}
			hourglassState.Lock--;
			if(hourglassState.Lock == 0) {
				this.Cursor = hourglassState.Cursor;
				hourglassState.Changed = false;
				hourglassState.Interrupted = false;
			}
		}

		/// <summary>
		/// Uses two timers. Once 500 ms have passed since Tick, the wait cursor is set and Tick is
		/// reset, e.g. Tick 1000, now 1600 gives 600 &gt; 500. Every 2500 ms since EscTick, the
		/// ghost image is copied to the canvas and Escape is polled, which can set Interrupted.
		/// </summary>
		public bool HourglassShake() {
			uint tc;
			bool result;

			tc = GisDefs.SystemTickCount();
			if((!hourglassState.Changed) && (hourglassState.Lock > 0)) {
				if((tc - hourglassState.Tick) > 500) {
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					hourglassState.Tick = tc;
				}
			}
			if(hourglassState.Lock > 0) {
				if((tc - hourglassState.EscTick) > 2500) {
					CopyGhostToCanvas(this);
					hourglassState.EscTick = tc;
					if(CheckEscapePressed(this)) {
						Interrupt();
					}
				}
			}
			result = hourglassState.Interrupted;
			return result;
		}

		/// <summary>
		/// Zeroing EscTick makes the elapsed time equal the tick count itself, so the ghost copy
		/// and Escape check run now whenever that count exceeds 2500.
		/// </summary>
		public bool HourglassShakeEx() {
			hourglassState.EscTick = 0;
			return HourglassShake();
		}

		/// <summary>
		/// Pushes one entry tagged 0 for normal text, 1 for "[LockBounds" or 2 for "[DontPaint". An
		/// empty text becomes the default busy text. The hourglass opens only when getBusyState is
		/// below 2, and FOnBusy fires with (0, -1) only when it is below 1.
		/// </summary>
		public void BusyPrepare(object _sender, string _text) {
			if(GisDefs.IsStringEmpty(_text)) {
				BusyStates.AddObject(GisResource.GIS_RS_BUSY_DEFAULT, 0);
			}
			else if(Borland.Delphi.Units.System.CompareStrings(_text, @"[LockBounds") == 0) {
				BusyStates.AddObject("", 1);
			}
			else if(Borland.Delphi.Units.System.CompareStrings(_text, @"[DontPaint") == 0) {
				BusyStates.AddObject("", 2);
			}
			else {
				BusyStates.AddObject(_text, 0);
			}
			int busyState = getBusyState();
			if(busyState < 2) {
				HourglassPrepare();
			}
			if(busyState < 1) {
				if(FOnBusy != null) {
					FOnBusy(_sender, new global::LorlaRel.NDK.DRAROVEL_BusyEventArgs(0, -1));
				}
			}
		}

		/// <summary>
		/// getBusyState is read before the last entry is removed, so the stack matches the one
		/// BusyPrepare evaluated after its push. The end event (-1, -1) is raised with this viewer
		/// as sender.
		/// </summary>
		public void BusyRelease(object _sender) {
			if(BusyStates.Count == 0) {
				throw new EGIS_Exception(GisResource.GIS_RS_ERR_BAD_CALL, @"BusyRelease w/o busyPrepare", 0);
			}
			else {
				int busyState = getBusyState();
				if(busyState < 2) {
					HourglassRelease();
				}
				if(busyState < 1) {
					if(FOnBusy != null) {
						FOnBusy(this, new global::LorlaRel.NDK.DRAROVEL_BusyEventArgs(-1, -1));
					}
				}
			}
			BusyStates.Delete(BusyStates.Count - 1);
		}

		/// <summary>
		/// When FOnBusy is called, _abort is seeded into the event args and the handler's Abort is
		/// copied back in the finally, even if the handler throws. Otherwise _abort reports the
		/// hourglass interruption, or false when the state is 2 or higher.
		/// </summary>
		public void BusyShake(object _sender, int _pos, int _end, ref bool _abort) {
			if(BusyStates.Count <= 0) {
				throw new EGIS_Exception(GisResource.GIS_RS_ERR_BAD_CALL, @"BusyShake w/o busyPrepare", 0);
			}
			int busyState = getBusyState();
			bool wasInterrupted;
			if(busyState < 2) {
				wasInterrupted = HourglassShake();
			}
			else {
				wasInterrupted = false;
			}
			if((busyState < 1) && (FOnBusy != null)) {
				global::LorlaRel.NDK.DRAROVEL_BusyEventArgs _onBusyEvent = new DRAROVEL_BusyEventArgs(_pos, _end, _abort);
				try {
					FOnBusy(_sender, _onBusyEvent);
				}
				finally {
					_abort = _onBusyEvent.Abort;
					object oTmp = _onBusyEvent;
					GisDefs.FreeObject(ref oTmp);
					_onBusyEvent = oTmp as global::LorlaRel.NDK.DRAROVEL_BusyEventArgs;
				}
			}
			else {
				_abort = wasInterrupted;
			}
		}

		public void Open(string _path) {
			Open(_path, true);
		}

		/// <summary>
		/// An empty path does nothing. An importable path first clears the viewer through OpenEx
		/// with an empty path, which closes and returns early, and is then imported. A .ttkproj
		/// extension, compared case-insensitively, opens as an ini project; anything else opens as
		/// a single layer.
		/// </summary>
		public void Open(string _path, bool _strict) {
			try {
				if(GisDefs.IsStringEmpty(_path)) {
					Borland.Delphi.Units.System.ExceptionObject = null;
					return;
				}	// if path empty then leave
				global::LorlaRel.NDK.DRAROVEL_ImportProject ip = new global::LorlaRel.NDK.DRAROVEL_ImportProject(this);
				try {
					if(ip.IsSupported(_path)) {
						OpenEx(null, @"", _strict);
						ip.Import(_path);
						Borland.Delphi.Units.System.ExceptionObject = null;
						return;
					}	// if GIS ImportProject support then import project and leave
				}
				finally {
					object oTmp = ip;
					GisDefs.FreeObject(ref oTmp);
					ip = oTmp as global::LorlaRel.NDK.DRAROVEL_ImportProject;
				}
				if(Borland.Vcl.Units.SysUtils.CompareText(GisDefs.GetFileExt(_path), @".ttkproj") == 0) {
					OpenEx(new DRAROVEL_IniProject(null, _path), _path, _strict);
				}
				else {
					OpenEx(null, _path, _strict);
				}
			}
			finally {
				CoordinateSystemChanged = false;
			}

			return;
		}

		public void OpenEx(global::LorlaRel.NDK.DRAROVEL_IniProject _iniFile, string _path) {
			OpenEx(_iniFile, _path, true);
		}

		/// <summary>
		/// Close runs first, so opening always replaces the current content. The BackColor is kept
		/// in oldColor so the next Close can put it back. An empty path leaves the viewer closed,
		/// and with busy still false no BusyRelease happens.
		/// </summary>
		public void OpenEx(global::LorlaRel.NDK.DRAROVEL_IniProject _iniFile, string _path, bool _strict) {
			int i, iTmp;
			bool busy;
			bool state;
			string pth;
			global::LorlaRel.NDK.DRAROVEL_LayerAbstract layer;

			busy = false;
			state = false;
			pth = "";

			try {
				Close();

				oldColor = GisDefs.ConvertColor(this.BackColor);

				if(GisDefs.IsStringEmpty(_path)) {
					Borland.Delphi.Units.System.ExceptionObject = null;
					return;
				}	// if path empty then leave

				CoordinateSystemChanged = false;

				string pth_layer_dir;
				string layer_dir;

				pth_layer_dir = GisDefs.GetFileDir(_path);

				if(_iniFile != null) {
					activeIniProject = _iniFile;

					BusyPrepare(this, Borland.Vcl.Units.SysUtils.Format(GisResource.GIS_RS_BUSY_OPEN,
													new object[] { GisDefs.GetFileNameNoExt(_path) }));
					busy = true;
					BusyShake(this, 1, 100, ref state);
					ReadConfig();
					BusyShake(this, 5, 100, ref state);

					this.projectNameText = _path;
					try {
						// Defers invalidation while layers load; the Unlock in the finally flushes
						// at most one deferred repaint.
						Lock();
						for(i = 1, iTmp = activeIniProject.PrjLayersCount; i <= iTmp; i++) {
							// Progress runs from 5 to 100 across the layers. With 4 layers, layer
							// 1 gives 5 + 95/4 = 28.75, rounded to 29, and layer 4 gives 100.
							BusyShake(this, (int)System.Math.Round(5 + i * (double)95 / activeIniProject.PrjLayersCount), 100, ref state);
							layer = GisRegistredLayers.GisCreateLayer(activeIniProject[i],
																	GisDefs.GetPathAbsolute(pth_layer_dir, activeIniProject.get_PrjLayerPath(i)));
							if(layer != null) {
								// In non-strict mode a layer is added only when its resolved path
								// passes IsFileOrServerPath.
								if(_strict || GisDefs.IsFileOrServerPath(GisDefs.GetPathAbsolute(pth_layer_dir, layer.Path))) {
									try {
										Add(layer);
									} catch(global::System.Exception _ex) {
										// A layer that fails to add is freed and its message is
										// appended to pth; loading continues, and all collected
										// messages are thrown together after cleanup.
										Borland.Delphi.Units.System.ExceptionObject = _ex;
										global::System.Exception e;
										e = _ex;
										{
											object oTmp = layer;
											GisDefs.FreeObject(ref oTmp);
											layer = oTmp as global::LorlaRel.NDK.DRAROVEL_LayerAbstract;
										}
										pth = pth + @"\n" + e.Message;
										Borland.Delphi.Units.System.ExceptionObject = null;
										continue;
									}
									layer_dir = layer.ConfigName;
									// The layer's config path is replaced by the project's entry,
									// and its config is reread only when that path differs from
									// the one it already had.
									layer.ConfigName = GisDefs.GetPathAbsolute(pth_layer_dir, activeIniProject.get_PrjLayerConfig(i));
									if(Borland.Delphi.Units.System.CompareStrings(layer.ConfigName, layer_dir) != 0) {
										layer.ReadConfig();
									}
								}
							}
							else {
								{
									object oTmp = layer;
									GisDefs.FreeObject(ref oTmp);
									layer = oTmp as global::LorlaRel.NDK.DRAROVEL_LayerAbstract;
								}
							}
						}
						AddHierarchy();
						FullExtent();

						DRAROVEL_IniProject tmpIni;
						global::LorlaRel.NDK.DRAROVEL_Extent tmpExt;

						tmpIni = activeIniProject;
						tmpIni.SetLayer(null);
						// The saved extent is read from the project-level section, with each bound
						// defaulting to the full extent FullExtent just set.
						tmpExt.XMin = tmpIni.ReadFloat(@"MinX", VisibleExtent.XMin);
						tmpExt.XMax = tmpIni.ReadFloat(@"MaxX", VisibleExtent.XMax);
						tmpExt.YMin = tmpIni.ReadFloat(@"MinY", VisibleExtent.YMin);
						tmpExt.YMax = tmpIni.ReadFloat(@"MaxY", VisibleExtent.YMax);
						VisibleExtent = tmpExt;
					}
					finally {
						Unlock();
						CoordinateSystemChanged = false;
					}
				}
				else {
					// If adding the single layer or fitting the extent fails, the layer is freed
					// and the exception is rethrown.
					layer = GisRegistredLayers.GisCreateLayer("", _path);
					if(layer != null) {
						try {
							Add(layer);
							AddHierarchy();
							FullExtent();
						}
						catch(global::System.Exception _ex) {
							Borland.Delphi.Units.System.ExceptionObject = _ex;
							object oTmp = layer;
							GisDefs.FreeObject(ref oTmp);
							layer = oTmp as global::LorlaRel.NDK.DRAROVEL_LayerAbstract;
							throw;
						}
					}
				}
			}
			finally {
				// If any loaded layer has an unknown coordinate system, the viewer CS is reset to
				// null.
				for(i = 0, iTmp = Items.Count - 1; i <= iTmp; i++) {
					layer = Items[i] as global::LorlaRel.NDK.DRAROVEL_LayerAbstract;

					if(layer.CS is global::LorlaRel.NDK.DRAROVEL_CSUnknownCoordinateSystem) {
						CS = null;
						break;
					}	// if Unknown Layer last CS then reset CS
				}// for i

				if(busy) {
					BusyRelease(this);
				}

				CoordinateSystemChanged = false;

				// Thrown only after the busy state is released, so the layers that did load remain
				// open.
				if(!GisDefs.IsStringEmpty(pth)) {
					throw new EGIS_Exception(GisResource.GIS_RS_ERR_LAYERMISSED, pth, 0);
				}
			}
			return;
		}

		/// <summary>
		/// Ends editing, restores any color saved by OpenEx, and clears the password list when
		/// layers exist. It then frees layers last to first, raising FOnLayerDelete before each and
		/// clearing the editor's snap layer when it matches.
		/// </summary>
		public virtual void Close() {
			if(Editor != null) {
				Editor.EndEdit();
			}

			// restore previous custom color if any set
			if(this.oldColor != (Borland.Vcl.TColor)int.MaxValue) {
				this.BackColor = GisDefs.ConvertColor(this.oldColor);
			}

			if(Items.Count > 0) {
				GisDefs.GisPasswordList().Clear();
			}

			if((Hierarchy3 != null) && (!uponDestroy)) {
				Hierarchy3.ClearGroups();
			}

			int i;
			global::LorlaRel.NDK.DRAROVEL_LayerAbstract layer;
			for(i = Items.Count - 1; i >= 0;i--) {
				layer = Items[i] as global::LorlaRel.NDK.DRAROVEL_LayerAbstract;

				if(FOnLayerDelete != null) {
					FOnLayerDelete(this, new global::LorlaRel.NDK.DRAROVEL_LayerEventArgs(layer));
				}	// if onDeleteLayer
				if((Editor != null) && object.Equals(Editor.SnapLayer, layer)) {
					Editor.SnapLayer = null;
				}
				object oTmp = layer;
				GisDefs.FreeObject(ref oTmp);
				layer = oTmp as global::LorlaRel.NDK.DRAROVEL_LayerAbstract;
			}

			this.projectNameText = @"";
			object oObj = activeIniProject; 
			GisDefs.FreeObject(ref oObj);
			activeIniProject = oObj as DRAROVEL_IniProject;
			ZoomScale = 1.0031415926535898d;

			// Modified is set only by ReadConfig; this undoes the project's back color,
			// incremental paint and code pages.
			if(oldProperties.Modified) {
				BackColor = oldProperties.Color;
				IncrementalPaint = oldProperties.IncrementalPaint;
				CodePage = oldProperties.CodePage;
				OutCodePage = oldProperties.OutCodePage;
				oldProperties.Modified = false;
			}
			if(!uponDestroy) {
				Update();
			}

			if(!uponDestroy) {
				CS = null;
			}
		}

		/// <summary>
		/// Reads the project-level section. Current values go into oldProperties before project
		/// values replace them, and code pages default to the system code page.
		/// </summary>
		public void ReadConfig() {
			if(ProjectFile != null) {
				DRAROVEL_IniProject prj = ProjectFile;
				prj.SetLayer(null);

				oldProperties.Modified = true;
				oldProperties.Color = this.BackColor;
				oldProperties.IncrementalPaint = this.IncrementalPaint;
				oldProperties.CodePage = CodePage;
				oldProperties.OutCodePage = OutCodePage;

				this.CodePage = prj.ReadInteger(@"Codepage", GisDefs.GisSystemCodePage());
				this.OutCodePage = prj.ReadInteger(@"OutCodepage", GisDefs.GisSystemCodePage());
				ProjectFile.GisCodePage = this.OutCodePage;
				ProjectFile.SysCodePage = GisDefs.GisSystemCodePage();
				this.BackColor = prj.ReadColor(@"BackColor", BackColor);
				this.IncrementalPaint = prj.ReadBoolean(@"IncrementalPaint", IncrementalPaint);

				int EPSGcode;
				string PRJString;

				EPSGcode = prj.ReadInteger(@"EPSG", 0);
				PRJString = prj.ReadString(@"MAP_COORDINATE", "");

				// A positive EPSG code is tried first. If the resulting system's EPSG is not
				// positive, the MAP_COORDINATE WKT is parsed instead. With no EPSG but a WKT
				// string, the unknown system is set and then the WKT is tried.
				if((EPSGcode > 0) || (!GisDefs.IsStringEmpty(PRJString))) {
					if(EPSGcode <= 0) {
						viewerCS = GisCsSystems.CSUnknownCoordinateSystem();
					}
					else {
						viewerCS = global::LorlaRel.NDK.DRAROVEL_CSFactory.ByEPSG(EPSGcode);
					}

					if(viewerCS.EPSG <= 0) {
						viewerCS = global::LorlaRel.NDK.DRAROVEL_CSFactory.ByWKT(PRJString);
					}

				}// if CS defined
			}// if ProjectFile !=null
		}

		/// <summary>
		/// Rereads the viewer settings only when a project is open, then asks each layer, last to
		/// first, to reread its own.
		/// </summary>
		public void RereadConfig() {
			int i;

			if(ProjectFile != null) {
				ReadConfig();
			}
			for(i = Items.Count - 1; i >= 0; i--) {
				(Items[i] as global::LorlaRel.NDK.DRAROVEL_LayerAbstract).RereadConfig();
			}// for layers
		}
	}// DRAROVEL_Viewer
}// namespace LorlaRel.NDK
