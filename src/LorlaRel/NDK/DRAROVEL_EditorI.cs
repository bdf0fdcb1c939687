/*
 * Keeps an editable copy of one shape part in a point buffer, applies mouse and API edits to it,
 * and records each edit as an undo record. A mouse click (StartMouseEdit) picks an action and an
 * active position, movement (UpdateMouseEdit) may turn it into a move, and release (EndMouseEdit)
 * snaps the point and commits it through ApplyPointEdit. Each commit pushes a group marker
 * followed by one record onto the undo stack and clears the redo stack. UndoEdit and RedoEdit move
 * records between the two stacks one group at a time. Every change ends in RefreshShape, which
 * writes the buffer back into the shape and reloads it.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.Drawing;

	using LorlaRel.NDK.Units;
	using ShapeHolders;

	#region DRAROVEL_Editor

	//  internal

	public partial class DRAROVEL_Editor
	{
		/// <summary>
		/// Leaves Buf itself allocated; only Count and Pos are reset, so old entries beyond Count
		/// are ignored rather than cleared.
		/// </summary>
		internal void ResetEditState()
		{
			pointState.Count = 0;
			pointState.Pos = 0;
			pointState.MustDeleteOrMove = false;
			pointState.WasMouseBegin = false;

			editorModeValue = DRAROVEL_EditorModeEx.gisEditNormal;
			ClearUndoStack();
			ClearRedoStack();
		}

		internal void ClearUndoStack()
		{
			// Walks from the top down so that deleting index i never shifts the indices still to
			// be visited; each record is freed before its slot is removed.
			for(int i=undoStack.Count-1;i>=0;i--)
			{
				GisDefs.FreeObjectNotNil(undoStack[i]);
				undoStack.Delete(i);
			}
		}

		internal void ClearRedoStack()
		{
			for(int i=redoStack.Count-1;i>=0;i--)
			{
				GisDefs.FreeObjectNotNil(redoStack[i]);
				redoStack.Delete(i);
			}
		}

		private static void SetBufferLength(ref DRAROVEL_Point3D[] _buffer, int _length)
		{
			// A negative length is clamped to zero instead of being passed to Array.Resize, which
			// would throw.
			Array.Resize(ref _buffer, Math.Max(0, _length));
		}

		internal void CommitPointChange()
		{
			// Always records a group marker, so one call is undone as one step.
			ApplyPointEdit(true);
		}

		internal void ApplyPointEdit(bool _recordGroup)
		{			
			switch (pointState.Action)
			{
				case DRAROVEL_EditorAction.gisEditorMove:
					// Pos of -1 means no active vertex, so a move is then ignored without a
					// record.
					if (pointState.Pos >= 0)
					{
						if (_recordGroup)
							RecordGroupMarker();
						// The record stores only the offset between the old and new position, not
						// the point itself, so undo and redo can move the vertex back and forth by
						// the same delta.
						RecordUndo(pointState.Action, pointState.Pos,
							GisDefs.GisPointsDelta3D(pointState.Buf[pointState.Pos], pointState.Point));
						// The moved vertex keeps its former Z and M; only X and Y come from the
						// new point.
						pointState.Point.Z = pointState.Buf[pointState.Pos].Z;
						pointState.Point.M = pointState.Buf[pointState.Pos].M;
						pointState.Buf[pointState.Pos] = pointState.Point;
					}				
					break;
				case DRAROVEL_EditorAction.gisEditorAdd:
					pointState.Count++;
					SetBufferLength(ref pointState.Buf, pointState.Count);
					// With one point already in the part, the new point becomes the second vertex
					// and is made active.
					if (pointState.Count <= 2)
					{
						for (var i = pointState.Count - 1; i >= 1; i += -1)
							pointState.Buf[i] = pointState.Buf[i - 1];
						pointState.Buf[1] = pointState.Point;
						pointState.Pos = 1;
					}
					else if (pointState.Pos == -1)
					{
						// Pos of -1, set by StartMouseEdit for a click before the first vertex,
						// makes the new point the first one.
						for (var i = pointState.Count - 1; i >= 1; i += -1)
							pointState.Buf[i] = pointState.Buf[i - 1];
						pointState.Buf[0] = pointState.Point;
						pointState.Pos = 0;
					}
					else
					{
						// Otherwise the point is inserted after the active vertex, which then
						// moves to it. Example: Buf [A,B,C] with Pos 1 becomes [A,B,P,C] with Pos
						// 2.
						for (var i = pointState.Count - 1; i >= pointState.Pos + 1; i += -1)
							pointState.Buf[i] = pointState.Buf[i - 1];
						pointState.Buf[pointState.Pos + 1] = pointState.Point;
						pointState.Pos += 1;
					}
					// The marker is pushed before the record, so UndoEdit, which pops from the
					// top, reaches the record first and stops at the marker.
					if (_recordGroup)
						RecordGroupMarker();
					RecordUndo(
						pointState.Action, pointState.Pos,
						pointState.Point
						);
					break;
				case DRAROVEL_EditorAction.gisEditorDelete:
					// A part is never reduced below one point by this path.
					if (pointState.Count > 1)
					{
						if (_recordGroup)
							RecordGroupMarker();
						RecordUndo(
							pointState.Action, pointState.Pos,
							pointState.Buf[pointState.Pos]
							);
						pointState.Count += -1;
						// Closes the gap by shifting later points down one slot; the array keeps
						// its length, and Count alone marks the end.
						for (var i = pointState.Pos; i <= pointState.Count - 1; i++)
							pointState.Buf[i] = pointState.Buf[i + 1];
						// The previous vertex becomes active, clamped into range. Example: Count
						// 3, Pos 0: after deletion Count is 2, Pos -1 is raised to 0.
						pointState.Pos += -1;
						if ((pointState.Pos < 0)){
							if (pointState.Count > 0) pointState.Pos = 0;
						}
						if ((pointState.Pos > pointState.Count - 1)) pointState.Pos = pointState.Count - 1;
					}
					break;
			}
			// Runs for every action, including Locate, which has no case here and so only redraws.
			RefreshShape();
		}

		/// <summary>
		/// Applies one record to the buffer. When IsUndo is set, Add is applied as Delete,
		/// Delete as Add, and a Move delta is added as stored. When it is clear, the action is
		/// replayed and the Move delta is negated. UndoEdit and RedoEdit flip the flag as they move
		/// a record between stacks.
		/// </summary>
		internal void ApplyUndoRecord(object _record)
		{									
			DRAROVEL_EditorAction _UndoAction = (((UndoRecord)(_record)).Action);
			int _Pos = (((UndoRecord)(_record)).Pos);
			DRAROVEL_Point3D _P = (((UndoRecord)(_record)).Point);

			if (((UndoRecord)(_record)).IsUndo)
			{
				switch (_UndoAction)
				{
					case DRAROVEL_EditorAction.gisEditorMove:
						_UndoAction = DRAROVEL_EditorAction.gisEditorMove;
						break;
					case DRAROVEL_EditorAction.gisEditorAdd:
						_UndoAction = DRAROVEL_EditorAction.gisEditorDelete;
						break;
					case DRAROVEL_EditorAction.gisEditorDelete:
						_UndoAction = DRAROVEL_EditorAction.gisEditorAdd;
						break;
				}
			}
			else
			{
				switch (_UndoAction)
				{
					case DRAROVEL_EditorAction.gisEditorMove:
						_UndoAction = DRAROVEL_EditorAction.gisEditorMove;
						_P.X = -_P.X;
						_P.Y = -_P.Y;
						break;
					case DRAROVEL_EditorAction.gisEditorAdd:
						_UndoAction = DRAROVEL_EditorAction.gisEditorAdd;
						break;
					case DRAROVEL_EditorAction.gisEditorDelete:
						_UndoAction = DRAROVEL_EditorAction.gisEditorDelete;
						break;
				}
			}
			// An Add or Delete record replays the stored point at the stored position, so the
			// record alone is enough to rebuild the buffer.
			switch (_UndoAction)
			{
				case DRAROVEL_EditorAction.gisEditorMove:
					if (_Pos >= 0)
						pointState.Buf[_Pos] = GisDefs.GisMovePoint3D(pointState.Buf[_Pos], _P);
					break;
				case DRAROVEL_EditorAction.gisEditorAdd:
					pointState.Count = pointState.Count + 1;
					SetBufferLength(ref pointState.Buf, pointState.Count);
					// Points from _Pos onward shift up one slot before the stored point is written
					// at _Pos.
					for (var i = pointState.Count - 1; i >= _Pos + 1; i += -1)
						pointState.Buf[i] = pointState.Buf[i - 1];
					pointState.Buf[_Pos] = _P;
					break;
				case DRAROVEL_EditorAction.gisEditorDelete:
					pointState.Count = pointState.Count - 1;
					for (var i = _Pos; i <= pointState.Count - 1; i++)
						pointState.Buf[i] = pointState.Buf[i + 1];
					break;
			}
			// The replayed position becomes active and is clamped into 0..Count-1.
			pointState.Pos = _Pos;
			if ((pointState.Pos > pointState.Count - 1)) pointState.Pos = pointState.Count - 1;
			if ((pointState.Pos < 0)) pointState.Pos = 0;
		}

		internal void RecordUndo(DRAROVEL_EditorAction _action, int _pos, DRAROVEL_Point3D _point)
		{
			// Any new edit discards the redo history.
			ClearRedoStack();
			var _record = new UndoRecord();
			// IsUndo true marks a record that sits on the undo stack; ApplyUndoRecord reads this
			// flag to decide whether to invert the action.
			_record.IsUndo = true;
			_record.Action = _action;
			_record.Pos = _pos;
			_record.Point = _point;
			undoStack.Add(_record);
		}

		internal void RecordGroupMarker()
		{
			// The marker carries no position or point; UndoEdit and RedoEdit only use its action
			// to find group bounds.
			RecordUndo(DRAROVEL_EditorAction.gisEditorGroup, 0, GisDefs.GisPoint3D(0, 0, 0));
		}

		internal DRAROVEL_Point3D SnapPoint(DRAROVEL_Point3D _point)
		{
			double _d = 0;
			var _pt = new DRAROVEL_Point();
			int _i = 0;
			DRAROVEL_Point3D _result = _point;
			ShapeHolder _FindResult = new ShapeHolder();
			_FindResult.Shape = null;
			var _viewer = viewerControl as DRAROVEL_Viewer;
			DRAROVEL_LayerVector _lsnap = snapLayerRef as DRAROVEL_LayerVector;
			DRAROVEL_LayerVector _l = Layer as DRAROVEL_LayerVector;

			// SnapMargin is converted from twips to pixels and divided by zoom, giving the search
			// radius in map units.
			double _pw1 = _viewer.TwipsToPixels(snapMarginValue) / _viewer.Zoom;
			if (_lsnap != null)
			{
				// When the snap layer is the edited layer, the search goes through Layer, which
				// reads null once editing has ended.
				if (Object.Equals(_lsnap, Layer))
					_FindResult.Shape =
						_l.LocateEx(
							GisDefs.GisPoint2DFrom3D(_point), _pw1, -1, ref _d, ref _i, ref _pt);
				else
					_FindResult.Shape =
						_lsnap.LocateEx(
							GisDefs.GisPoint2DFrom3D(_point), _pw1, -1, ref _d, ref _i, ref _pt);

				// With no snap layer, no shape found, or any other snap type, the input point is
				// returned unchanged.
				if (_FindResult.Shape != null)
				{
					switch (snapTypeValue)
					{
						case DRAROVEL_EditorSnapType.gisEditorSnapTypePoint:
							_result = _FindResult.Shape.GetSnapPoint3D(_point, _pw1, ref _d);
							break;
						case DRAROVEL_EditorSnapType.gisEditorSnapTypeLine:
							_result = SnapToNearestSegment(ref _FindResult, _point, _pw1, ref _d);
							break;
					}
				}
			}
			return _result;
		}

		private static DRAROVEL_Point3D SnapToNearestSegment(ref ShapeHolder _found, DRAROVEL_Point3D _point, double _tolerance, ref double _distanceFound)
		{
			double e;
			int j, i;
			// The distance output is reset to MaxValue before the search, so a caller never sees a
			// value left over from an earlier call.
			DRAROVEL_Point3D _result = _point; _distanceFound = Double.MaxValue;
			if (_found.Shape is DRAROVEL_ShapePoint)
				_result = _found.Shape.GetSnapPoint3D(_point, _tolerance, ref _distanceFound);
			else if (_found.Shape is DRAROVEL_ShapeMultiPoint)
				_result = _found.Shape.GetSnapPoint3D(_point, _tolerance, ref _distanceFound);
			else
			{
				// For lines and polygons, the point is projected onto every segment of every part,
				// and the closest projection is kept.
				var _distance = double.MaxValue;
				for (i = 0; i <= _found.Shape.GetNumParts() - 1; i++)
				{
					var P3 = new DRAROVEL_Point3D();
					for (j = 0; j <= _found.Shape.GetPartSize(i) - 2; j++)
					{
						P3 = 
						GisDefs.GisPointOnLine3D(
							_found.Shape.GetPoint3D(i, j), 
							_found.Shape.GetPoint3D(i, j+1), _point);
						e = GisDefs.GisPoint2Point(GisDefs.GisPoint2DFrom3D(_point), GisDefs.GisPoint2DFrom3D(P3));
						if (e < _distance)
						{
							_distance = e;							
							_distanceFound = e;
							// The closest distance is reported even when it exceeds the tolerance,
							// but the result only changes when the projection lies within the
							// tolerance.
							if (e < _tolerance)
								_result = P3;
						}
					}										
				}
			}
			return _result;
		}

		internal bool ShouldRedrawFully()
		{
			// A partial redraw is used only when ShowFast is on and a shape is being edited;
			// otherwise the whole view is redrawn.
			return !(showFastFlag && Layer != null);
		}

		internal void BeginEditing(object _shp, int _part)
		{
			if (_shp != null)
			{
				var _viewer = Viewer as DRAROVEL_Viewer;
				ClearUndoStack();
				ClearRedoStack();
				// Any earlier edit is closed first, which restores that layer's transparency and
				// clears state before the new shape is loaded.
				EndEdit();
				// A snap layer set by the caller wins; otherwise edits snap to the shape's own
				// layer.
				if (!snapLayerSet)
					snapLayerRef = (_shp as DRAROVEL_Shape).Layer;
				partIndex = _part;
				editedShape = (_shp as DRAROVEL_Shape).MakeEditable();

				// partIndex must be set before this call, because loading reads only that part.
				LoadPointsFromShape();

				// Set before Transparency is read, because Layer returns null while InEdit is
				// false.
				editing = true;

				savedTransparency = (Layer as DRAROVEL_LayerAbstract).Transparency;
				if (!ShowFast)
					(Layer as DRAROVEL_LayerAbstract).Transparency = 60;

				if (ShowTracking && SnapLayer != null)
					(Viewer as DRAROVEL_Viewer).InvalidateExtent(
						_viewer.ScreenToMapRect(GisDefs.ConvertRect(0, 0, _viewer.Width, _viewer.Height)));
				else
					_viewer.InvalidateExtent(
					(_shp as DRAROVEL_Shape).ProjectedExtent, ShouldRedrawFully());

				// NaN marks that no drag center has been recorded yet, so EndMouseEdit skips
				// auto-centering on the first commit.
				dragCenter.X = Double.NaN;

				editing = true;

				if (FOnChange != null)
					FOnChange(this, new EventArgs());

				// In this mode the last vertex becomes active, so new points are appended to the
				// end.
				if (modeValue == DRAROVEL_EditorMode.gisEditorModeAfterActivePoint)
					pointState.Pos = pointState.Count - 1;
			}
		}

		internal void CreateShapeInternal(object _layer, DRAROVEL_Point3D _ptg, DRAROVEL_ShapeType _type, DRAROVEL_DimensionType _dim)
		{
			// Layers that are not vector layers are ignored without error.
			if (_layer != null && (_layer as DRAROVEL_LayerAbstract) is DRAROVEL_LayerVector)
			{
				var _shp = (_layer as DRAROVEL_LayerVector).CreateShape(_type, _dim);

				if (_shp != null)
				{
					// The shape holds a single snapped point before editing starts on part 0.
					_shp.Lock(DRAROVEL_Lock.gisLockExtent);

					_shp.AddPart();
					_shp.AddPoint3D(SnapPoint(_ptg));

					_shp.Unlock();

					EditShape(_shp, 0);

					// should be unprojected
					pointState.Buf[pointState.Pos] = (editedShape as DRAROVEL_Shape).Layer.Unproject3D(SnapPoint(_ptg));

					// Pushes the overwritten active point back into the shape and redraws it.
					RefreshShape();
				}
			}
		}

		/// <summary>
		/// Transparency is restored while InEdit is still true, because Layer reads null
		/// afterwards. 2D polygons are repaired by DRAROVEL_Topology before the edit ends.
		/// </summary>
		internal void FinishEditing()
		{
			if (!ShowFast)
				(Layer as DRAROVEL_LayerAbstract).Transparency = savedTransparency;

			if (editedShape != null && (editedShape as DRAROVEL_Shape).ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon
				&& (editedShape as DRAROVEL_Shape).Dimension == DRAROVEL_DimensionType.gisDimensionType2D
				)
			{
				DRAROVEL_Topology _topo = new DRAROVEL_Topology();
				try
				{
					_topo.FixShape(editedShape as DRAROVEL_Shape);
				} finally
				{
					object _obj = _topo;
					GisDefs.FreeObject(ref _obj);
					_topo = _obj as DRAROVEL_Topology;
				}
			}

			var _viewer = viewerControl as DRAROVEL_Viewer;

			try
			{
				// Undo history is cleared here, so it never survives the end of an edit.
				ResetEditState();

				try
				{
					if (ShowTracking && SnapLayer != null)
						_viewer.InvalidateExtent(
							_viewer.ScreenToMapRect(GisDefs.ConvertRect(0, 0, _viewer.Width, _viewer.Height)));
					else
						_viewer.InvalidateExtent((editedShape as DRAROVEL_Shape).ProjectedExtent);
				}
				catch (Exception ePE) { Borland.Delphi.Units.System.ExceptionObject = ePE; Borland.Delphi.Units.System.ExceptionObject = null; }
			}
			finally
			{

				// Change listeners run after editing is cleared but before editedShape is nulled,
				// so they still see CurrentShape.
				editing = false;

				if (FOnChange != null)
					FOnChange(this, new EventArgs());
			}

			editedShape = null;
		}

		internal void DeleteEditedShape()
		{
			if (InEdit)
			{
				// The area is invalidated before the shape is deleted so the old outline gets
				// repainted.
				var _viewer = viewerControl as DRAROVEL_Viewer;
				(editedShape as DRAROVEL_Shape).Invalidate(ShouldRedrawFully());
				(editedShape as DRAROVEL_Shape).Delete();
				EndEdit();
			}
		}

		internal void RevertEditedShape()
		{
			if (InEdit)
			{
				var _viewer = viewerControl as DRAROVEL_Viewer;

				// Uid, Part and Layer are read before EndEdit, since after it they return -1,
				// 0-state and null.
				var _uid = Uid;
				var _part = Part;
				var _l = Layer as DRAROVEL_LayerVector;
				(editedShape as DRAROVEL_Shape).Invalidate(ShouldRedrawFully());
				EndEdit();
				_l.Revert(_uid);
				var _shpOld = _l.GetShape(_uid);
				// The shape is reopened on the same part only if it still exists after the revert.
				if (_shpOld != null)
					EditShape(_shpOld, _part);
			}
		}

		internal void UndoEdit()
		{
			if (InEdit && CanUndo)
			{
				DRAROVEL_EditorAction _a = DRAROVEL_EditorAction.gisEditorAdd;
				// Pops records until a group marker, so one user step is undone even if it spans
				// several records; markers are moved to the redo stack too.
				do
				{
					if (undoStack.Count == 0)
						break;

					var _undoAction = ((UndoRecord)undoStack.Last());
					undoStack.Delete(undoStack.Count - 1);
					_a = _undoAction.Action;
					if (_a != DRAROVEL_EditorAction.gisEditorGroup)
						ApplyUndoRecord(_undoAction);
					// The flag flips so ApplyUndoRecord replays the record forward when it comes
					// back from the redo stack.
					_undoAction.IsUndo = false;
					redoStack.Add(_undoAction);

				} while (_a != DRAROVEL_EditorAction.gisEditorGroup);

				RefreshShape();
			}
		}

		internal void RedoEdit()
		{
			if (InEdit && CanRedo)
			{
				int _cnt = 0;
				while (true)
				{
					if (redoStack.Count == 0)
						break;

					var _redoAction = ((UndoRecord)redoStack.Last());
					// The first record may itself be the group marker on top of the redo stack; a
					// later marker ends the group. Example: undo leaves redo as [rec, G]; redo
					// moves G, applies rec, and the undo stack becomes [G, rec] again.
					if (_redoAction.Action == DRAROVEL_EditorAction.gisEditorGroup && _cnt > 0)
						break;
					redoStack.Delete(redoStack.Count - 1);
					var _a = _redoAction.Action;
					if (_a != DRAROVEL_EditorAction.gisEditorGroup)
						ApplyUndoRecord(_redoAction);
					_redoAction.IsUndo = true;
					undoStack.Add(_redoAction);

					_cnt++;
				}

				RefreshShape();
			}
		}

		internal void LoadPointsFromShape()
		{
			pointState.Count = 0;
			(editedShape as DRAROVEL_Shape).Lock(DRAROVEL_Lock.gisLockProjection);
			try
			{
				// The buffer is sized for the whole part; skipped duplicates only make Count
				// smaller than that size.
				SetBufferLength(ref pointState.Buf, (editedShape as DRAROVEL_Shape).GetPartSize(partIndex));
				DRAROVEL_Point3D PT = new DRAROVEL_Point3D();
				// A sentinel far outside normal coordinates ensures the first point is always
				// taken; later points equal in X and Y to the previous one are dropped.
				PT.X = 1.7e+308;
				PT.Y = 1.7e+308;
				for (var i = 0; i <= (editedShape as DRAROVEL_Shape).GetPartSize(partIndex) - 1; i++)
				{
					var _PT = (editedShape as DRAROVEL_Shape).GetPoint3D(partIndex, i);
					if (PT.X != _PT.X || PT.Y != _PT.Y)
					{
						pointState.Buf[pointState.Count] = _PT;
						PT = _PT;
						pointState.Count += 1;
					}
				}

				//remove the last point
				if ((editedShape as DRAROVEL_Shape) is DRAROVEL_ShapePolygon && pointState.Count > 2)
					pointState.Count += -1;

				// Pos becomes -1 when no points were loaded.
				if (pointState.Pos > pointState.Count - 1) pointState.Pos = pointState.Count - 1;
			}
			finally
			{
				(editedShape as DRAROVEL_Shape).Unlock();
			}
		}

		internal void ReverseEditPoints()
		{
			if (InEdit)
			{
				// Flushes pending edits into the shape and reloads the buffer before reversing.
				RefreshShape();
				int i = 0,
					_j = pointState.Count - 1,
					n = (pointState.Count - 1) / 2;
				// Swaps the ends toward the middle. Example: Count 4 gives n 1 and swaps
				// (0,3),(1,2); with Count 5 the middle point is swapped with itself.
				for (var k = 0; k <= n; k++)
				{
					DRAROVEL_Point3D TMPl = pointState.Buf[i];
					pointState.Buf[i] = pointState.Buf[_j];
					pointState.Buf[_j] = TMPl;
					i += 1; _j += -1;
				}

				RefreshShape();
			}
		}

		internal void AddPartAt(DRAROVEL_Point3D _ptg)
		{
			if (InEdit)
			{
				// The first refresh stores the current part; the second one appends the new part,
				// makes it the edited part and reloads its single point.
				RefreshShape();
				partState.MustCreate = true;
				partState.PointToAdd = (editedShape as DRAROVEL_Shape).Layer.Unproject3D(SnapPoint(_ptg));
				RefreshShape();
				pointState.Pos = 0;
			}
		}

		internal void MarkPartForDeletion()
		{
			if (InEdit)
			{
				// RefreshShape drops the part and resets partIndex to 0; if no parts remain, the
				// shape is deleted and editing ends.
				partState.MustDelete = true;
				RefreshShape();
			}
		}

		internal void StartMouseEdit(Point _point, bool _nearest)
		{
			int i; double _d1, _d2;
			double _ptRadius2, _ptRadius3;
			int _ptPos, _ptPos2;
			if (InEdit)
			{
				DRAROVEL_Viewer _viewer = viewerControl as DRAROVEL_Viewer;
				DRAROVEL_Shape _shape = editedShape as DRAROVEL_Shape;
				var _layer = _shape.Layer as DRAROVEL_LayerAbstract;
				bool _useNearest = false;

				// Decides whether a click away from vertices inserts on the nearest segment or at
				// the ends of the part.
				switch (modeValue)
				{
					case DRAROVEL_EditorMode.gisEditorModeDefault:
						_useNearest = _nearest;
						break;
					case DRAROVEL_EditorMode.gisEditorModeReversed:
						_useNearest = !_nearest;
						break;
					case DRAROVEL_EditorMode.gisEditorModeNearestPoint:
						_useNearest = true;
						break;
					case DRAROVEL_EditorMode.gisEditorModeAfterActivePoint:
						_useNearest = false;
						break;
					default:
						_useNearest = _nearest;
						break;
				}

				pointState.MouseStart = GisDefs.GisPoint2TPoint(_point);
				pointState.WasMouseBegin = true;
				var _pt = _viewer.ScreenToMap3D(_point);

				_pt = _layer.Unproject3D(_pt);

				var _ptRadius2a = _viewer.TwipsToPixels(SelectTolerance);
				// Selection radius is at least 5 pixels, then converted to map units.
				_ptRadius2a = System.Math.Max(5, _ptRadius2a);
				_ptRadius2 = _ptRadius2a / _viewer.Zoom;

				// A wider snap radius applies only when snapping to the edited layer itself;
				// otherwise it is zero and cannot match.
				if (SnapLayer != null
					&& Object.Equals(SnapLayer, _layer)
					)
				{
					var _pw1 = _viewer.TwipsToPixels(snapMarginValue) / _viewer.Zoom;
					var _pw2 = System.Math.Max(_ptRadius2, _pw1);
					_ptRadius3 = _pw2;
				}
				else
					_ptRadius3 = 0.0;

				_ptPos = -1;
				_ptPos2 = -1;
				for (i = 0; i <= pointState.Count - 1; i++)
				{
					// Distances are measured after converting both points to the viewer's
					// coordinate system, matching the map-unit radii.
					var _v = _viewer.CS.FromCS(_layer.CS, GisDefs.GisPoint2DFrom3D(_pt));
					var _v_2 = _viewer.CS.FromCS(_layer.CS, GisDefs.GisPoint2DFrom3D(pointState.Buf[i]));
					_d2 = GisDefs.GisPoint2Point(_v, _v_2);

					// Each hit shrinks the radius, so the closest vertex within range wins.
					if (_d2 < _ptRadius2)
					{
						_ptRadius2 = _d2;
						_ptPos = i;
					}
					if (_d2 < _ptRadius3)
					{
						_ptRadius3 = _d2;
						_ptPos2 = i;
					}
				}
				if (_ptPos >= 0)
				{
					// Allows UpdateMouseEdit to turn this click into a move once the mouse is
					// dragged.
					pointState.MustDeleteOrMove = true;
					// Clicking the already active vertex deletes it; clicking another vertex only
					// makes it active.
					if (pointState.Pos == _ptPos)
						pointState.Action = DRAROVEL_EditorAction.gisEditorDelete;
					else
					{
						pointState.Action = DRAROVEL_EditorAction.gisEditorLocate;
						pointState.Pos = _ptPos;
					}
				}
				else if (_ptPos2 >= 0)
				{
					// A vertex hit only within the snap radius is located without changing the
					// active point.
					pointState.Action = DRAROVEL_EditorAction.gisEditorLocate;
				}
				else
				{
					pointState.MustDeleteOrMove = false;
					pointState.Action = DRAROVEL_EditorAction.gisEditorAdd;
					if (!_useNearest)
					{
						// For lines, a click while the first vertex is active prepends the point;
						// polygons keep inserting after vertex 0.
						if (pointState.Pos == 0)
						{
							if (!(_shape is DRAROVEL_ShapePolygon))
								pointState.Pos = -1;
						}
					}
					else
					{
						_ptRadius2 = 1e305;
						// Pos is set to the start of the closest segment, so ApplyPointEdit
						// inserts between its two ends.
						pointState.Pos = 0;
						for (i = 0; i <= pointState.Count - 2; i++)
						{
							_d1 = GisDefs.GisLine2Point3DFuzzy(pointState.Buf[i], pointState.Buf[i + 1], _pt);
							if (_d1 < _ptRadius2)
							{
								_ptRadius2 = _d1;
								pointState.Pos = i;
							}
						}

						if (_shape is DRAROVEL_ShapePolygon)
						{
							// The closing segment from the last vertex back to the first counts
							// too; a hit there appends after the last vertex.
							_d1 = GisDefs.GisLine2Point3DFuzzy(pointState.Buf[pointState.Count - 1], pointState.Buf[0], _pt);
							if (_d1 < _ptRadius2)
								pointState.Pos = pointState.Count - 1;
						}
						else
						{
							// For lines, the ends are compared with <=, so a tie goes to the end;
							// closeness to the first point makes the insert a prepend.
							_d1 = GisDefs.GisPoint2Point(GisDefs.GisPoint2DFrom3D(pointState.Buf[pointState.Count - 1]), GisDefs.GisPoint2DFrom3D(_pt));
							if (_d1 <= _ptRadius2)
							{
								_ptRadius2 = _d1;
								pointState.Pos = pointState.Count - 1;
							}
							_d1 = GisDefs.GisPoint2Point(GisDefs.GisPoint2DFrom3D(pointState.Buf[0]), GisDefs.GisPoint2DFrom3D(_pt));
							if (_d1 <= _ptRadius2)
								pointState.Pos = -1;
						}
					}
				}
			}
		}

		internal void UpdateMouseEdit(Point _point)
		{
			if (InEdit)
				if (pointState.WasMouseBegin)
					if (pointState.MouseStart.X != _point.X || pointState.MouseStart.Y != _point.Y)
					{
						var _viewer = viewerControl as DRAROVEL_Viewer;
						// Any pixel of movement turns a delete or locate into a move; clicks that
						// added points stay adds.
						if (pointState.MustDeleteOrMove)
							pointState.Action = DRAROVEL_EditorAction.gisEditorMove;
					}
		}

		internal void EndMouseEdit(Point _point)
		{
			if (InEdit)
				if (pointState.WasMouseBegin)
				{
					pointState.WasMouseBegin = false;
					// Moves shorter than MinMove, converted from twips to pixels, are discarded
					// without a commit; the buffer stays unchanged.
					if (pointState.Action == DRAROVEL_EditorAction.gisEditorMove)
						if (Borland.Delphi.Units.System.Sqrt((pointState.MouseStart.X - _point.X) * (pointState.MouseStart.X - _point.X) + (pointState.MouseStart.Y - _point.Y) * (pointState.MouseStart.Y - _point.Y)) < (viewerControl as DRAROVEL_Viewer).TwipsToPixels(minMoveValue))
							return;
					// A point shape never gains a second vertex; an add on it is ignored.
					if ((CurrentShape as DRAROVEL_Shape).ShapeType != DRAROVEL_ShapeType.gisShapeTypePoint || pointState.Action != DRAROVEL_EditorAction.gisEditorAdd)
					{
						DRAROVEL_Point3D _pt = SnapPoint((viewerControl as DRAROVEL_Viewer).ScreenToMap3D(_point));
						// The vertex being moved is no snap target: a snap onto its old place is dropped.
						if (pointState.Action == DRAROVEL_EditorAction.gisEditorMove && GisDefs.GisIsSamePoint(GisDefs.GisPoint2DFrom3D(_pt),
							(editedShape as DRAROVEL_Shape).GetPoint(partIndex, pointState.Pos)))
							_pt = (viewerControl as DRAROVEL_Viewer).ScreenToMap3D(_point);
						pointState.Point = (editedShape as DRAROVEL_Shape).Layer.Unproject3D(_pt);
						// In any other editor mode the point is computed but nothing is committed.
						if (EditorMode == DRAROVEL_EditorModeEx.gisEditNormal)
						{
							CommitPointChange();
							var _pt2 = (viewerControl as DRAROVEL_Viewer).ScreenToMap3D(GisDefs.ConvertPoint(_point.X, _point.Y));
							if (viewerControl is DRAROVEL_ViewerWnd)
							{
								var _vwnd = viewerControl as DRAROVEL_ViewerWnd;
								if (_vwnd.AutoCenter && !Borland.Vcl.Units.Math.IsNan(dragCenter.X))
								{
									// Shifts the view by the offset between the previous and the
									// current release position, so the view follows the editing.
									var viewX = -(dragCenter.X - _pt2.X);
									var viewY = dragCenter.Y - _pt2.Y;
									_vwnd.MoveViewportEx(ref viewX, ref viewY);
									_vwnd.Update();
								}
							}
							dragCenter = _pt2;
						}
					}
				}
		}
	}

	#endregion DRAROVEL_Editor
}
