#region Related units
using System;
using System.ComponentModel;
using LorlaRel.NDK.Units;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Vcl;
using Bootstrap;
using Strings;
using Borland.Delphi;
#endregion

#region LorlaRel.NDK
namespace LorlaRel.NDK
{
	#region DRAROVEL_Editor
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[TUnitName("LorlaRel.NDK.GisEditor")]
	public partial class DRAROVEL_Editor : MarshalByRefObject, IDisposable, IPersistentComponent
	{
		/// <summary>
		/// Currently edited shape.
		/// </summary>
		internal object editedShape;
		/// <summary>
		/// Flag set when editing process was started.
		/// </summary>
		internal bool editing;
		/// <summary>
		/// Viewer which owns the editor.
		/// </summary>
		internal object viewerControl;
		/// <summary>
		/// Index of the edited part.
		/// </summary>
		internal int partIndex;
		/// <summary>
		/// Tolerance of point selection.
		/// </summary>
		internal int selectToleranceValue;
		/// <summary>
		/// Maximal search area while using snap.
		/// </summary>
		internal int snapMarginValue;
		/// <summary>
		/// Snap layer.
		/// </summary>
		internal object snapLayerRef;
		/// <summary>
		/// Snap layer set by the caller; editing then keeps it instead of snapping to the edited layer.
		/// </summary>
		internal bool snapLayerSet;
		/// <summary>
		/// Minimal distance of point movement for whole point editing action.
		/// </summary>
		internal int minMoveValue;
		/// <summary>
		/// Show tracking.
		/// </summary>
		internal bool showTrackingFlag;
		/// <summary>
		/// Try to be as fast as possible.
		/// </summary>
		internal bool showFastFlag;
		/// <summary>
		/// Show points numbers.
		/// </summary>
		internal bool showPointsNumbersFlag;
		/// <summary>
		/// Show vertices.
		/// </summary>
		internal bool showPoints3DFlag;
		/// <summary>
		/// Points snap method.
		/// </summary>
		internal DRAROVEL_EditorSnapType snapTypeValue;
		/// <summary>
		/// Editor mode.
		/// </summary>
		internal DRAROVEL_EditorMode modeValue;
		/// <summary>
		/// Show dragging.
		/// </summary>
		internal bool showDraggingTrackFlag;
		/// <summary>
		/// Style of editing lines.
		/// </summary>
		internal DRAROVEL_EditorStyle linesStyle;
		/// <summary>
		/// Style of editing points.
		/// </summary>
		internal DRAROVEL_EditorEditingPointsStyle pointsStyle;
		/// <summary>
		/// Causes when shape has changed.
		/// </summary>
		protected internal System.EventHandler FOnChange;
		/// <summary>
		/// State of operating with shape part;
		/// </summary>
		internal DRAROVEL_EditorPartState partState;
		/// <summary>
		/// State of operating with shape points;
		/// </summary>
		internal DRAROVEL_EditorPointState pointState;
		/// <summary>
		/// Undo records.
		/// </summary>
		internal Borland.Vcl.TList undoStack;
		/// <summary>
		/// Redo records.
		/// </summary>
		internal Borland.Vcl.TList redoStack;
		/// <summary>
		/// Transparency value.
		/// </summary>
		internal int savedTransparency;
		/// <summary>
		/// Cached central dragging point.
		/// </summary>
		internal DRAROVEL_Point3D dragCenter;
		/// <summary>
		/// Editor mode expanded.
		/// </summary>
		internal DRAROVEL_EditorModeEx editorModeValue;
		/// <summary>
		/// True if class was destroyed.
		/// </summary>
		protected internal bool Disposed_;

		#region Properties handling

		/// <summary>
		/// <para>
		/// Read Uid parameter.
		/// </para>
		/// </summary>
		/// <returns>
		/// Uid of the currently edited shape or -1;
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal int getUid()
		{
			// Returns -1 whenever no edit is in progress.
			return InEdit ? ((DRAROVEL_Shape)(editedShape)).Uid : -1;
		}

		/// <summary>
		/// <para>
		/// Read Layer parameter.
		/// </para>
		/// </summary>
		/// <returns>
		/// Layer of the currently edited shape.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal object getLayer()
		{
			// Null outside an edit. BeginEditing and FinishEditing rely on InEdit being true when
			// they read it.
			return InEdit ? ((DRAROVEL_Shape)(editedShape)).Layer : null;
		}

		/// <summary>
		/// <para>
		/// Read Point parameter.
		/// </para>
		/// </summary>
		/// <param name="_pos">
		/// index of a point
		/// </param>
		/// <returns>
		/// point
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal DRAROVEL_Point3D getPoint(int _pos)
		{
			// A negative index reads the first vertex, so a Pos of -1 can still be read.
			return _pos < 0 ? pointState.Buf[0] : pointState.Buf[_pos];
		}

		/// <summary>
		/// <para>
		/// Write Point parameter.
		/// </para>
		/// </summary>
		/// <param name="_pos">
		/// index of a point
		/// </param>
		/// <param name="_value">
		/// point
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void setPoint(int _pos, DRAROVEL_Point3D _value)
		{
			// No bounds check and no redraw here; call RefreshShape to push the buffer into the
			// shape.
			pointState.Buf[_pos] = _value;
		}

		/// <summary>
		/// <para>
		/// Read PointCount parameter.
		/// </para>
		/// </summary>
		/// <returns>
		/// number of edited point
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal int getPointCount()
		{
			return pointState.Count;
		}

		/// <summary>
		/// <para>
		/// Read PointPos parameter.
		/// </para>
		/// </summary>
		/// <returns>
		/// active point
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal int getPointPos()
		{
			return pointState.Pos;
		}

		/// <summary>
		/// <para>
		/// Write SnapLayer parameter.
		/// </para>
		/// </summary>
		/// <param name="_val">
		/// snap layer; if null no snap
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void setSnapLayer(object _val)
		{
			// While tracking during an edit, the whole visible map area is redrawn instead of the
			// shape extent.
			snapLayerRef = _val;
			snapLayerSet = _val != null;
			if (ShowTracking && editedShape != null)
				((DRAROVEL_Viewer)(viewerControl)).InvalidateExtent(
					((DRAROVEL_Viewer)(viewerControl)).ScreenToMapRect(Units.GisDefs.ConvertRect(0, 0,
					((DRAROVEL_Viewer)(viewerControl)).Width, ((DRAROVEL_Viewer)(viewerControl)).Height))
					);
		}

		/// <summary>
		/// <para>
		/// Write PointPos parameter.
		/// </para>
		/// </summary>
		/// <param name="_pos">
		/// index of a point
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void setPointPos(int _pos)
		{
			// No range check. A value of -1 makes the next Add insert before the first vertex once
			// the part has more than two.
			pointState.Pos = _pos;
		}

		/// <summary>
		/// <para>
		/// Get Undo button state.
		/// </para>
		/// </summary>
		/// <returns>
		/// <para>
		///  actual value of Undo button state
		/// </para>
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// True if can Undo
		/// </description>
		/// </item>
		/// <item>
		/// <description>
		/// False if cannot Undo
		/// </description>
		/// </item>
		/// </list>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool getUndoState()
		{
			// Group markers count here, so this can be true while only a marker remains.
			return undoStack.Count > 0;
		}

		/// <summary>
		/// <para>
		/// Get Redo button state.
		/// </para>
		/// </summary>
		/// <returns>
		/// <para>
		///  actual value of Redo button state
		/// </para>
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// True if can Redo
		/// </description>
		/// </item>
		/// <item>
		/// <description>
		/// False if cannot Redo
		/// </description>
		/// </item>
		/// </list>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool getRedoState()
		{
			return redoStack.Count > 0;
		}
		#endregion Properties handling

		#region Constructors and destructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="_viewer">
		/// display engine
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_Editor(object _viewer)
			: base()
		{
			RuntimeInitializer.Initialize();

			TPersistentHelper.Create(this);

			viewerControl = _viewer;
			undoStack = new Borland.Vcl.TList();
			redoStack = new Borland.Vcl.TList();

			// These defaults match the DefaultValue attributes on SelectTolerance, SnapMargin and
			// MinMove; keep them in step.
			selectToleranceValue = -5;
			snapMarginValue = -15;
			minMoveValue = -5;

			showTrackingFlag = true;
			showDraggingTrackFlag = true;
			// With ShowFast on, the edited layer keeps its transparency and redraws stay partial.
			showFastFlag = true;
			showPointsNumbersFlag = true;
			showPoints3DFlag = true;
			snapTypeValue = DRAROVEL_EditorSnapType.gisEditorSnapTypePoint;
			modeValue = DRAROVEL_EditorMode.gisEditorModeDefault;

			// The editor frees both style objects in Dispose, including any assigned later through
			// the properties.
			linesStyle = new DRAROVEL_EditorStyle();
			var _E2Style = linesStyle;
			_E2Style.BrushStyle = DRAROVEL_BrushStyle.gisBsSolid;
			_E2Style.BrushColor = Units.GisDefs.ConvertColor(Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clYellow));
			_E2Style.PenStyle = DRAROVEL_PenStyle.gisPsDot;
			_E2Style.PenColor = Units.GisDefs.ConvertColor(Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clBlack));
			_E2Style.PenWidth = 1;

			pointsStyle = new DRAROVEL_EditorEditingPointsStyle();
			var _E3Style = pointsStyle;
			_E3Style.PointsFont.Name = ResourceStrings.ResolveString(46272);
			_E3Style.PointsFont.Size = 7;
			_E3Style.PointsFont.Color = Units.GisDefs.ConvertColor(Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clWhite));
			_E3Style.ActivePoints.BrushStyle = DRAROVEL_BrushStyle.gisBsSolid;
			_E3Style.ActivePoints.BrushColor = Units.GisDefs.ConvertColor(Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clGreen));
			_E3Style.ActivePoints.PenStyle = DRAROVEL_PenStyle.gisPsSolid;
			_E3Style.ActivePoints.PenColor = Units.GisDefs.ConvertColor(Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clBlack));
			_E3Style.InactivePoints.BrushStyle = DRAROVEL_BrushStyle.gisBsSolid;
			_E3Style.InactivePoints.BrushColor = Units.GisDefs.ConvertColor(Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clBlue));
			_E3Style.InactivePoints.PenStyle = DRAROVEL_PenStyle.gisPsSolid;
			_E3Style.InactivePoints.PenColor = Units.GisDefs.ConvertColor(Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clBlack));
			_E3Style.SelectedPoints.BrushStyle = DRAROVEL_BrushStyle.gisBsSolid;
			_E3Style.SelectedPoints.BrushColor = Units.GisDefs.ConvertColor(Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clRed));
			_E3Style.SelectedPoints.PenStyle = DRAROVEL_PenStyle.gisPsSolid;
			_E3Style.SelectedPoints.PenColor = Units.GisDefs.ConvertColor(Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clBlack));
			_E3Style.Points3D.BrushStyle = DRAROVEL_BrushStyle.gisBsSolid;
			_E3Style.Points3D.BrushColor = Units.GisDefs.ConvertColor(Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clRed));
			_E3Style.Points3D.PenStyle = DRAROVEL_PenStyle.gisPsSolid;
			_E3Style.Points3D.PenColor = Units.GisDefs.ConvertColor(Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clOlive));
			_E3Style.TrackingPoints.BrushStyle = DRAROVEL_BrushStyle.gisBsSolid;
			_E3Style.TrackingPoints.BrushColor = Units.GisDefs.ConvertColor(Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clYellow));
			_E3Style.TrackingPoints.PenStyle = DRAROVEL_PenStyle.gisPsSolid;
			_E3Style.TrackingPoints.PenColor = Units.GisDefs.ConvertColor(Units.GisDefs.GisSafeColor(Borland.Vcl.TColor.clBlack));

			// Starts with empty stacks, no active point and the gisEditNormal mode.
			ResetEditState();
		}

		/// <summary>
		/// Destructor
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			// The stacks are cleared first so each record is freed before its list. Disposed_
			// makes repeated calls do nothing.
			if (!Disposed_)
			{
				ClearUndoStack();
				ClearRedoStack();
				undoStack.Free();
				redoStack.Free();
				linesStyle.Free();
				pointsStyle.Free();
				Disposed_ = true;
			}
		}
		#endregion

		//=====================

		/// <summary>
		/// <para>
		/// Edit a shape.
		/// </para>
		/// </summary>
		/// <param name="_shp">
		/// shape to be edited
		/// </param>
		/// <param name="_part">
		/// number (from 0 to ....) of the single shape part;
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EditShape(object _shp, int _part)
		{
			// BusyRelease runs in finally, so a failure while starting the edit still releases the
			// busy state. Every public operation below uses the same pattern.
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46286));
			try
			{
				BeginEditing(_shp, _part);
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Create a new shape in the layer at point and start editing it.
		/// </para>
		/// </summary>
		/// <param name="_layer">
		/// the target layer for new shape
		/// </param>
		/// <param name="_ptg">
		/// create the shape at this point
		/// </param>
		/// <param name="_type">
		/// type of the new shapes
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreateShape(object _layer, DRAROVEL_Point _ptg, DRAROVEL_ShapeType _type)
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46314));
			try
			{
				// The 2D point is converted to 3D, and the dimension is passed as unknown.
				CreateShapeInternal(_layer, GisDefs.GisPoint3DFrom2D(_ptg), _type, DRAROVEL_DimensionType.gisDimensionTypeUnknown);
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Create a new shape in the layer at point and start editing it.
		/// </para>
		/// </summary>
		/// <param name="_layer">
		/// the target layer for new shape
		/// </param>
		/// <param name="_ptg">
		/// create the shape at this point
		/// </param>
		/// <param name="_type">
		/// type of the new shapes
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreateShape(object _layer, DRAROVEL_Point3D _ptg, DRAROVEL_ShapeType _type)
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46342));
			try
			{
				CreateShapeInternal(_layer, _ptg, _type, DRAROVEL_DimensionType.gisDimensionTypeUnknown);
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Create a new shape in the layer at point and start editing it.
		/// </para>
		/// </summary>
		/// <param name="_layer">
		/// the target layer for new shape
		/// </param>
		/// <param name="_ptg">
		/// create the shape at this point
		/// </param>
		/// <param name="_type">
		/// type of the new shapes
		/// </param>
		/// <param name="_dim">
		/// dimension of the new shapes
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreateShape(object _layer, DRAROVEL_Point3D _ptg, DRAROVEL_ShapeType _type, DRAROVEL_DimensionType _dim)
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46370));
			try
			{
				CreateShapeInternal(_layer, _ptg, _type, _dim);
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// End of current edition and saving shape.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EndEdit()
		{
			// Does nothing outside an edit.
			if (InEdit)
			{
				var _viewer = ((DRAROVEL_Viewer)(viewerControl));

				_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46398));
				try
				{
					FinishEditing();
				}
				finally
				{
					_viewer.BusyRelease(this);
				}
			}
		}

		/// <summary>
		/// <para>
		/// Ends edit and delete a shape.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteShape()
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46426));
			try
			{
				// Deletes the shape only while an edit is in progress.
				DeleteEditedShape();
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Revert last changes.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RevertShape()
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46454));
			try
			{
				RevertEditedShape();
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Undo last editing operation.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Undo()
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46482));
			try
			{
				UndoEdit();
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Redo last undone operation.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Redo()
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46510));
			try
			{
				RedoEdit();
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Refresh the shape after manual changes in the PointPos array.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshShape()
		{
			// Rebuilds the edited shape from a copy. Parts are re-added in order: the edited part
			// comes from the buffer, a part marked for deletion is skipped, and a pending new part
			// is appended last. The buffer is then reloaded from the rebuilt shape, so repeated
			// vertices are dropped again. Change fires on every call.
			if (editedShape != null)
			{
				int n, _partNo, _j;
				DRAROVEL_Viewer _viewer;
				DRAROVEL_Shape _oShape, _copy;
				DRAROVEL_Extent _ext;
				int _textWidth1, _textWidth2;
				DRAROVEL_Font _oldFont;

				_viewer = viewerControl as DRAROVEL_Viewer;
				_oShape = (editedShape as DRAROVEL_Shape);
				_copy = _oShape.CreateCopy();
				// The old extent, widened below, is repainted together with the new one so that
				// areas a vertex has left are redrawn.
				_ext = _oShape.ProjectedExtent;

				//increase ext to cover points numbers
				//this is used to invalidate area out of ProjectedExtent
				_oldFont = new DRAROVEL_Font();
				try
				{
					// The viewer font is swapped only to measure label widths, and the finally
					// block restores it even if measuring fails.
					_oldFont.Assign(_viewer.Canvas.Font);
					_viewer.Canvas.Font.Name = ResourceStrings.ResolveString(46538);
					_viewer.Canvas.Font.Size = 6;
					//rysowanie tylko do sprawdzenia Extent i rozmiarów cyfr
					bool draw = _viewer.Canvas.AssignCanvasEx(_viewer.CreateGraphics(), _viewer.ClientRectangle);
					try
					{
						_textWidth1 = _viewer.Canvas.TextWidth(ResourceStrings.ResolveString(46554));
						_textWidth2 = _viewer.Canvas.TextWidth(ResourceStrings.ResolveString(46570));
					}
					finally
					{
						_viewer.Canvas.ReleaseCanvas(draw);
					}
					// Widths in pixels divided by Zoom give map units; the extent grows right and
					// down to cover point-number labels. Example: 12 pixels at Zoom 4 adds 3 map
					// units.
					_ext.XMax += _textWidth1 / (Viewer as DRAROVEL_Viewer).Zoom;
					_ext.YMin -= _textWidth2 / (Viewer as DRAROVEL_Viewer).Zoom;
				}
				finally
				{
					_viewer.Canvas.Font.Assign(_oldFont);
					object obj = _oldFont;
					GisDefs.FreeObject(ref obj);
					_oldFont = obj as DRAROVEL_Font;
				}

				_copy.Lock(DRAROVEL_Lock.gisLockProjection);
				_oShape.Lock(DRAROVEL_Lock.gisLockProjection);
				// Reset empties the shape, so all geometry from here on comes from _copy and the
				// buffer.
				_oShape.Reset();
				n = 0;
				for (_partNo = 0; _partNo <= _copy.GetNumParts() - 1; _partNo++)
				{
					if (_partNo == Part)
					{
						if (partState.MustDelete)
						{
							partState.MustDelete = false;
							// Editing moves to part 0, and the skipped part is not counted in n.
							partIndex = 0;
						}
						else
						{
							_oShape.AddPart();
							n += 1;
							for (_j = 0; _j <= pointState.Count - 1; _j++)
								_oShape.AddPoint3D(pointState.Buf[_j]);
						}
					}
					else
					{
						_oShape.AddPart();
						n += 1;
						for (_j = 0; _j <= _copy.GetPartSize(_partNo) - 1; _j++)
							_oShape.AddPoint3D(_copy.GetPoint3D(_partNo, _j));
					}
				}
				_copy.Unlock();
				object obj2 = _copy;
				GisDefs.FreeObject(ref obj2);
				_copy = obj2 as DRAROVEL_Shape;
				if (partState.MustCreate)
				{
					_oShape.AddPart();
					_oShape.AddPoint3D(partState.PointToAdd);
					// n counts the parts kept, so the appended part gets index n. Example: three
					// parts kept gives the new part index 3.
					partIndex = n;
					partState.MustCreate = false;
				}
				_oShape.Unlock();
				// The reload reads the part at partIndex, which may now be part 0 or the new part.
				LoadPointsFromShape();
				// When no part survives, the shape is deleted and the edit ended; it first gets
				// one point at the centre of the old extent.
				if (n <= 0)
				{
					_oShape.Lock(DRAROVEL_Lock.gisLockExtent);
					_oShape.AddPart();
					_oShape.AddPoint(GisDefs.GisCenterPoint(_ext));
					_oShape.Delete();
					_viewer.InvalidateExtent(_ext);
					_oShape.Unlock();

					EndEdit();
				}
				else
				{
					// The union of the old and new extents is invalidated so both outlines are
					// repainted.
					_viewer.InvalidateExtent(
						GisDefs.GisMaxExtent(_ext, _oShape.ProjectedExtent), ShouldRedrawFully());
				}

				if (FOnChange != null)
					FOnChange(this, new EventArgs());
			}
		}

		/// <summary>
		/// <para>
		/// Reverse points order in the active part.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangeWinding()
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46586));
			try
			{
				// Reverses only the edited part.
				ReverseEditPoints();
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Create a new part.
		/// </para>
		/// </summary>
		/// <param name="_ptg">
		/// point
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreatePart(DRAROVEL_Point3D _ptg)
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46614));
			try
			{
				// The point is snapped before the part is added.
				AddPartAt(_ptg);
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Delete a current part.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeletePart()
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46642));
			try
			{
				// The part is removed by the RefreshShape inside MarkPartForDeletion.
				MarkPartForDeletion();
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Start edit shape using mouse.
		/// </para>
		/// </summary>
		/// <param name="_pt">
		/// current mouse position
		/// </param>
		/// <param name="_nearest">
		/// insert points on nearest shape part
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MouseBegin(System.Drawing.Point _pt, bool _nearest)
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46670));
			try
			{

				StartMouseEdit(_pt, _nearest);
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Continue edit shape using mouse.
		/// </para>
		/// </summary>
		/// <param name="_pt">
		/// current mouse position
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MouseMove(System.Drawing.Point _pt)
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			// This has no busy wrapper; UpdateMouseEdit only changes pointState.
			UpdateMouseEdit(_pt);
		}

		/// <summary>
		/// <para>
		/// End edit shape using mouse.
		/// </para>
		/// </summary>
		/// <param name="_pt">
		/// current mouse position
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MouseEnd(System.Drawing.Point _pt)
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46698));
			try
			{

				EndMouseEdit(_pt);
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Adds new point to current part.
		/// </para>
		/// </summary>
		/// <param name="_ptg">
		/// new point
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddPoint(DRAROVEL_Point3D _ptg)
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46726));
			try
			{
				AddPointInternal(_ptg, false);
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Adds new point to current part.
		/// </para>
		/// </summary>
		/// <param name="_ptg">
		/// new point
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddPointEx(DRAROVEL_Point3D _ptg)
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46754));
			try
			{
				AddPointInternal(_ptg, true);
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Insert new point to current part.
		/// </para>
		/// </summary>
		/// <param name="_pos">
		/// index of a point
		/// </param>
		/// <param name="_ptg">
		///  new point
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InsertPoint(int _pos, DRAROVEL_Point3D _ptg)
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46782));
			try
			{
				InsertPointInternal(_pos, _ptg);
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Move the point to new coordinates.
		/// </para>
		/// </summary>
		/// <param name="_pos">
		/// index of a point
		/// </param>
		/// <param name="_ptg">
		/// new point
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MovePoint(int _pos, DRAROVEL_Point3D _ptg)
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46810));
			try
			{
				MovePointInternal(_pos, _ptg);
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// <para>
		/// Delete indexed point.
		/// </para>
		/// </summary>
		/// <param name="_pos">
		/// index of a point
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeletePoint(int _pos)
		{
			var _viewer = ((DRAROVEL_Viewer)(viewerControl));

			_viewer.BusyPrepare(this, ResourceStrings.ResolveString(46838));
			try
			{
				DeletePointInternal(_pos);
			}
			finally
			{
				_viewer.BusyRelease(this);
			}
		}

		#region Properties
		/// <summary>
		/// <para>
		/// Currently edited shape.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public object CurrentShape
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Holds what MakeEditable returned for the shape given to EditShape; null after
				// EndEdit.
				return editedShape;
			}
		}

		/// <summary>
		/// <para>
		/// If editing process was been started or not.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public bool InEdit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// True from BeginEditing until the end of FinishEditing. Uid, Layer and most
				// operations depend on it.
				return editing;
			}
		}

		/// <summary>
		/// <para>
		/// Viewer passed to create a current object.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public object Viewer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return viewerControl;
			}
		}

		/// <summary>
		/// <para>
		/// Uid of the currently edited shape.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public int Uid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return getUid();
			}
		}

		/// <summary>
		/// <para>
		/// Read/write indexed point.
		/// </para>
		/// </summary>
		/// <param name="_pos">
		/// index of a point
		/// </param>
		/// <returns>
		/// point
		/// </returns>
		[IndexerName("Point")]
		[Browsable(false)]
		public DRAROVEL_Point3D this[int _pos]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reads and writes the buffer, not the shape.
				return getPoint(_pos);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				setPoint(_pos, value);
			}
		}

		/// <summary>
		/// <para>
		/// Part of edited shape.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public int Part
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reset to 0 when the edited part is deleted, and set to the new part's index when
				// a part is created.
				return partIndex;
			}
		}

		/// <summary>
		/// <para>
		/// Layer with of the currently edited shape.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public object Layer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return getLayer();
			}
		}

		/// <summary>
		/// <para>
		/// Number of points in the current shape part.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public int PointCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Counts buffer entries; after a reload a polygon's last vertex and repeated
				// vertices are not included.
				return getPointCount();
			}
		}

		/// <summary>
		/// <para>
		/// Position of the active point.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public int PointPos
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Ranges over 0..PointCount-1, or -1 to prepend.
				return getPointPos();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				setPointPos(value);
			}
		}

		/// <summary>
		/// <para>
		/// Snap layer.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public object SnapLayer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Null disables snapping.
				return snapLayerRef;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				setSnapLayer(value);
			}
		}

		/// <summary>
		/// <para>
		/// Points snap method.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_EditorSnapType SnapType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return snapTypeValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Snap types other than point and line leave points unsnapped.
				snapTypeValue = value;
			}
		}

		/// <summary>
		/// <para>
		/// Editor mode.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_EditorMode Mode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return modeValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Decides in StartMouseEdit whether new vertices go on the nearest segment or
				// after the active vertex.
				modeValue = value;
			}
		}

		/// <summary>
		/// <para>
		/// Undo button value.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public bool CanUndo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return getUndoState();
			}
		}

		/// <summary>
		/// <para>
		/// Redo button value.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public bool CanRedo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return getRedoState();
			}
		}

		/// <summary>
		/// <para>
		/// Causes when shape has changed.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public event EventHandler Change
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Synchronized accessors lock the instance while the handler list changes.
				FOnChange += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				FOnChange -= value;
			}
		}

		/// <summary>
		/// <para>
		/// Minimal distance of point movement for whole point editing action.
		/// </para>
		/// </summary>
		[Browsable(true)]
		[DefaultValue(-5)]
		public int MinMove
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Given in twips and converted to pixels, then compared against the drag distance
				// on mouse release.
				return minMoveValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				minMoveValue = value;
			}
		}

		/// <summary>
		/// <para>
		/// Tolerance of point selection.
		/// </para>
		/// </summary>
		[DefaultValue(-5)]
		[Browsable(true)]
		public int SelectTolerance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Given in twips; after conversion it is never below 5 pixels.
				return selectToleranceValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				selectToleranceValue = value;
			}
		}

		/// <summary>
		/// <para>
		/// Maximal search area while using snap.
		/// </para>
		/// </summary>
		[Browsable(true)]
		[DefaultValue(-15)]
		public int SnapMargin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Given in twips. It sets the snap search radius and, when the snap layer is the
				// edited layer, the radius for locating vertices.
				return snapMarginValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				snapMarginValue = value;
			}
		}

		/// <summary>
		/// <para>
		/// Show tracking.
		/// </para>
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ShowTracking
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// With a snap layer set, edits redraw the whole visible map instead of the shape
				// extent.
				return showTrackingFlag;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				showTrackingFlag = value;
			}
		}

		/// <summary>
		/// <para>
		/// Show current dragging point tracking.
		/// </para>
		/// </summary>
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool ShowDraggingTrack
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return showDraggingTrackFlag;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				showDraggingTrackFlag = value;
			}
		}

		/// <summary>
		/// <para>
		/// Try to be as fast as possible.
		/// </para>
		/// </summary>
		[Browsable(true)]
		public bool ShowFast
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// When off, the edited layer gets transparency 60 during the edit and every redraw
				// is full. Transparency is saved and restored according to the value at each end
				// of the edit, so change this only outside an edit.
				return showFastFlag;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				showFastFlag = value;
			}
		}

		/// <summary>
		/// <para>
		/// Show points numbers.
		/// </para>
		/// </summary>
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool ShowPointsNumbers
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return showPointsNumbersFlag;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				showPointsNumbersFlag = value;
			}
		}

		/// <summary>
		/// <para>
		/// Show vertices.
		/// </para>
		/// </summary>
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool ShowPoints3D
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return showPoints3DFlag;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				showPoints3DFlag = value;
			}
		}

		/// <summary>
		/// <para>
		/// Style of editing lines.
		/// </para>
		/// </summary>
		[Browsable(true)]
		public DRAROVEL_EditorStyle EditingLinesStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return linesStyle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Replaces the reference; the new object is the one Dispose frees.
				linesStyle = value;
			}
		}

		/// <summary>
		/// <para>
		/// Style of editing points.
		/// </para>
		/// </summary>
		[Browsable(true)]
		public DRAROVEL_EditorEditingPointsStyle EditingPointsStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return pointsStyle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				pointsStyle = value;
			}
		}

		/// <summary>
		/// <para>
		/// Editor mode expanded.
		/// </para>
		/// </summary>
		[Browsable(true)]
		public DRAROVEL_EditorModeEx EditorMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return editorModeValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Mouse releases commit only in gisEditNormal, and ResetEditState returns to it at
				// the end of each edit.
				editorModeValue = value;
			}
		}
		#endregion Properties

		/// <summary>
		/// <para>
		/// Assigns this object to the destination object.
		/// </para>
		/// </summary>
		/// <param name="Dest">destination object</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		void IPersistentComponent.AssignTo(MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}

		/// <summary>
		/// <para>
		/// Defines properties for the filer.
		/// </para>
		/// </summary>
		/// <param name="Filer">filer</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void IPersistentComponent.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}

		/// <summary>
		/// <para>
		/// Returns the owner of this object.
		/// </para>
		/// </summary>
		/// <returns>owner</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		MarshalByRefObject IPersistentComponent.GetOwner()
		{
			return GetOwner();
		}

		/// <summary>
		/// <para>
		/// Copies the source object.
		/// </para>
		/// </summary>
		/// <param name="Source">source object</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}


		/// <summary>
		/// <para>
		/// This function is intended to return the string path to root component.
		/// The format of returned string is as Form1.Panel1.Button1.
		/// </para>
		/// </summary>
		/// <returns> string representing a name path to root component
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}

		/// <summary>
		/// <para>
		/// This function returns the root designer.
		/// </para>
		/// </summary>
		/// <returns>
		/// root designer control implements IDesignerNotify interface
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		/// <summary>
		/// <para>
		/// origin Free method.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		/// <summary>
		/// <para>
		/// origin ClassType method.
		/// </para>
		/// </summary>
		/// <returns>
		/// type of
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// <para>
		/// origin ClassName method.
		/// </para>
		/// </summary>
		/// <param name="Self">type of</param>
		/// <returns>
		/// name of
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string ClassName(EditorClassType Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		/// <summary>
		/// <para>
		/// origin ClassNameIs method.
		/// </para>
		/// </summary>
		/// <param name="Self">type of</param>
		/// <param name="Name">name</param>
		/// <returns>
		/// true if is <paramref name="Name"/>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(EditorClassType Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		/// <summary>
		/// <para>
		/// origin ClassParent method.
		/// </para>
		/// </summary>
		/// <param name="Self">type of</param>
		/// <returns>
		/// parent type
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(EditorClassType Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		/// <summary>
		/// <para>
		/// origin ClassInfo method.
		/// </para>
		/// </summary>
		/// <param name="Self">type of</param>
		/// <returns>
		/// info about class
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type ClassInfo(EditorClassType Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		/// <summary>
		/// <para>
		/// origin InheritsFrom method.
		/// </para>
		/// </summary>
		/// <param name="Self">type of</param>
		/// <param name="AClass">type to be inherited from</param>
		/// <returns>
		/// true if inherits from
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(EditorClassType Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		/// <summary>
		/// <para>
		/// origin MethodAddress method.
		/// </para>
		/// </summary>
		/// <param name="Self">type of</param>
		/// <param name="AName">name of method</param>
		/// <returns>
		/// memberinfo of method
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo MethodAddress(EditorClassType Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		/// <summary>
		/// <para>
		/// origin MethodName method.
		/// </para>
		/// </summary>
		/// <param name="Self">type of</param>
		/// <param name="ACode">memberinfo of method</param>
		/// <returns>
		/// name of method
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string MethodName(EditorClassType Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		/// <summary>
		/// <para>
		/// origin FieldAddress method.
		/// </para>
		/// </summary>
		/// <param name="AName">name of field</param>
		/// <returns>
		/// field
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// <para>
		/// origin Dispatch method.
		/// </para>
		/// </summary>
		/// <param name="Message">message to dispatch</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		// Initialization and finalization
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_Editor()
		{
			RuntimeInitializer.Initialize();
			// Runs the GisEditor unit initialization before the class is used.
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisEditor).TypeHandle);
		}

		#region DRAROVEL_Editor.EditorClassType
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EditorClassType : ComponentClassType
		{
			public static DRAROVEL_Editor.EditorClassType Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EditorClassType()
			{
				RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(DRAROVEL_Editor).TypeHandle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EditorClassType()
			{
				RuntimeInitializer.Initialize();
				// Instance is created first, and the DRAROVEL_Editor class constructor is forced to
				// run afterwards.
				Instance = new DRAROVEL_Editor.EditorClassType();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_Editor).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(object _viewer)
			{
				// A factory for creating editors through the class type.
				object result = new DRAROVEL_Editor(_viewer);
				return result;
			}
		};
		#endregion DRAROVEL_Editor.EditorClassType
	} // End of class DRAROVEL_Editor
	#endregion DRAROVEL_Editor
} // End of namespace LorlaRel.NDK
#endregion
