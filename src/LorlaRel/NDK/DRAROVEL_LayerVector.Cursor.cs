using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Borland.Delphi;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	public partial class DRAROVEL_LayerVector
	{
		/// <summary>
		/// What a cursor looks for (set by cursorFirstInternal) and where it stands.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		public struct CursorState
		{
			public bool IsOpen;
			/// <summary>True when RawExtent and Shape are in the viewer's coordinate system.</summary>
			public bool ViewerCS;
			/// <summary>The extent as the caller gave it.</summary>
			public DRAROVEL_Extent RawExtent;
			/// <summary>The extent in the layer's coordinate system.</summary>
			public DRAROVEL_Extent Extent;
			/// <summary>Query the shapes must meet; empty for none.</summary>
			public string Query;
			internal DRAROVEL_SqlQuery SqlQuery;
			/// <summary>Shape the shapes must relate to by De9i; null for none.</summary>
			public DRAROVEL_Shape Shape;
			/// <summary>DE-9IM matrix of the relation to Shape.</summary>
			public string De9i;
			/// <summary>True when deleted shapes are passed over.</summary>
			public bool SkipDeleted;
			/// <summary>Index in Items of the current shape of cursorNext; -1 before the first.</summary>
			internal int ItemIndex;
			internal DRAROVEL_Shape CurrentShape;
			/// <summary>Index in Items of the next added shape of cursorNextInternal.</summary>
			internal int InternalIndex;
		}

		protected internal CursorState[] cursorState;

		/// <summary>
		/// Opens a cursor and returns its number: the lowest closed one, else a new one.
		/// </summary>
		protected internal virtual int cursorOpen()
		{
			if (cursorState == null)
				cursorState = new CursorState[0];
			int result = 0;
			while ((result < cursorState.Length) && cursorState[result].IsOpen)
				result++;
			if (result >= cursorState.Length)
				Array.Resize(ref cursorState, result + 1);
			cursorState[result] = default(CursorState);
			cursorState[result].IsOpen = true;
			cursorState[result].ItemIndex = -1;
			cursorState[result].Query = "";
			cursorState[result].De9i = "";
			cursorState[result].Extent = GisDefs.GisWholeWorld();
			cursorState[result].RawExtent = GisDefs.GisWholeWorld();
			return result;
		}

		/// <summary>
		/// Closes the cursor _cursor; closed cursors at the end of the list are dropped.
		/// </summary>
		protected internal virtual void cursorClose(int _cursor)
		{
			if ((cursorState == null) || (_cursor < 0) || (_cursor >= cursorState.Length))
				return;
			object o = cursorState[_cursor].SqlQuery;
			GisDefs.FreeObject(ref o);
			cursorState[_cursor] = default(CursorState);
			int n = cursorState.Length;
			while ((n > 0) && !cursorState[n - 1].IsOpen)
				n--;
			if (n != cursorState.Length)
				Array.Resize(ref cursorState, n);
		}

		/// <summary>
		/// Records what the cursor looks for and puts the walk over the added shapes
		/// (cursorEofInternal...) on the first of them. _extent and _shape are in the viewer's
		/// coordinate system when _viewerCS; the extent is kept in the layer's too.
		/// </summary>
		protected internal void cursorFirstInternal(int _cursor, bool _viewerCS, DRAROVEL_Extent _extent, string _query,
		                                            DRAROVEL_Shape _shape, string _de9i, bool _skipDeleted)
		{
			object o = cursorState[_cursor].SqlQuery;
			GisDefs.FreeObject(ref o);
			cursorState[_cursor].SqlQuery = null;
			cursorState[_cursor].ViewerCS = _viewerCS;
			cursorState[_cursor].RawExtent = _extent;
			cursorState[_cursor].Extent = _viewerCS ? unprojectExtent(_extent) : _extent;
			cursorState[_cursor].Query = _query ?? "";
			if (!GisDefs.IsStringEmpty(_query))
			{
				cursorState[_cursor].SqlQuery = new DRAROVEL_SqlQuery();
				cursorState[_cursor].SqlQuery.Prepare(_query);
			}
			cursorState[_cursor].Shape = _shape;
			cursorState[_cursor].De9i = _de9i ?? "";
			cursorState[_cursor].SkipDeleted = _skipDeleted;
			cursorState[_cursor].ItemIndex = -1;
			cursorState[_cursor].CurrentShape = null;
			cursorState[_cursor].InternalIndex = nextAdded(-1);
		}

		/// <summary>
		/// Index in Items of the first added shape after _index; Items.Count when there is none.
		/// </summary>
		private int nextAdded(int _index)
		{
			int i = _index + 1;
			while (i < FItems.Count)
			{
				DRAROVEL_Shape shape = FItems[i] as DRAROVEL_Shape;
				if ((shape != null) && shape.FIsNewShape)
					break;
				i++;
			}
			return i;
		}

		/// <summary>
		/// True when the walk over the added shapes is past the last one.
		/// </summary>
		protected internal bool cursorEofInternal(int _cursor)
		{
			return cursorState[_cursor].InternalIndex >= FItems.Count;
		}

		/// <summary>
		/// The added shape the walk stands on; null past the last.
		/// </summary>
		protected internal DRAROVEL_Shape cursorShapeInternal(int _cursor)
		{
			if (cursorEofInternal(_cursor))
				return null;
			return FItems[cursorState[_cursor].InternalIndex] as DRAROVEL_Shape;
		}

		protected internal void cursorNextInternal(int _cursor)
		{
			cursorState[_cursor].InternalIndex = nextAdded(cursorState[_cursor].InternalIndex);
		}

		/// <summary>
		/// Starts a walk over the shapes in _extent that meet _query, the layer's Scope and the
		/// relation _de9i to _shape, and stands on the first one.
		/// </summary>
		protected internal virtual void cursorFirst(int _cursor, bool _viewerCS, DRAROVEL_Extent _extent, string _query,
		                                            DRAROVEL_Shape _shape, string _de9i, bool _skipDeleted)
		{
			cursorFirstInternal(_cursor, _viewerCS, _extent, _query, _shape, _de9i, _skipDeleted);
			cursorNext(_cursor);
		}

		/// <summary>
		/// Moves to the next shape of Items that is in scope; past the last one the cursor is at
		/// its end. A break-off asked through the viewer ends the walk too.
		/// </summary>
		protected internal virtual void cursorNext(int _cursor)
		{
			cursorState[_cursor].CurrentShape = null;
			int i = cursorState[_cursor].ItemIndex;
			while (true)
			{
				i++;
				if (i >= FItems.Count)
					break;
				if (hourglassShake())
				{
					i = FItems.Count;
					break;
				}
				DRAROVEL_Shape shape = FItems[i] as DRAROVEL_Shape;
				if (shape == null)
					continue;
				if (cursorState[_cursor].SkipDeleted && shape.IsDeleted)
					continue;
				if (isInScope(shape, _cursor))
				{
					cursorState[_cursor].CurrentShape = shape;
					break;
				}
			}
			cursorState[_cursor].ItemIndex = i;
		}

		protected internal virtual bool cursorEof(int _cursor)
		{
			return cursorState[_cursor].CurrentShape == null;
		}

		protected internal virtual DRAROVEL_Shape cursorShape(int _cursor)
		{
			return cursorState[_cursor].CurrentShape;
		}

		/// <summary>
		/// cursorFirst, then the shape the cursor stands on; null when there is none.
		/// </summary>
		protected internal DRAROVEL_Shape cursorFindFirst(int _cursor, bool _viewerCS, DRAROVEL_Extent _extent, string _query,
		                                                  DRAROVEL_Shape _shape, string _de9i, bool _skipDeleted)
		{
			cursorFirst(_cursor, _viewerCS, _extent, _query, _shape, _de9i, _skipDeleted);
			return cursorEof(_cursor) ? null : cursorShape(_cursor);
		}

		/// <summary>
		/// cursorNext, then the shape the cursor stands on; null at the end.
		/// </summary>
		protected internal DRAROVEL_Shape cursorFindNext(int _cursor)
		{
			cursorNext(_cursor);
			return cursorEof(_cursor) ? null : cursorShape(_cursor);
		}

		/// <summary>
		/// True when _shape meets what the cursor looks for: it overlaps the extent, meets the
		/// query and the layer's Scope, and relates to the cursor's shape by its DE-9IM matrix.
		/// </summary>
		protected internal bool isInScope(DRAROVEL_Shape _shape, int _cursor)
		{
			if (_shape == null)
				return false;
			if (!GisDefs.GisIsWholeWorld(cursorState[_cursor].Extent) &&
			    !GisDefs.GisIsCommonExtent(_shape.Extent, cursorState[_cursor].Extent))
				return false;
			if ((scopeQuery != null) &&
			    !scopeQuery.ParseAsBoolean(null, new DRAROVEL_SqlQueryBindFun(bindField),
			                               new DRAROVEL_SqlQueryFieldBindFun(getBindedField), _shape, false, _cursor))
				return false;
			if ((cursorState[_cursor].SqlQuery != null) &&
			    !cursorState[_cursor].SqlQuery.ParseAsBoolean(null, new DRAROVEL_SqlQueryBindFun(bindField),
			                                                  new DRAROVEL_SqlQueryFieldBindFun(getBindedField), _shape, false, _cursor))
				return false;
			if ((cursorState[_cursor].Shape != null) && !GisDefs.IsStringEmpty(cursorState[_cursor].De9i))
			{
				if (!_shape.Relate(cursorState[_cursor].Shape, cursorState[_cursor].De9i))
					return false;
			}
			return true;
		}

		/// <summary>
		/// The first shape in _extent (layer units) that meets the query, on cursor 0.
		/// </summary>
		public DRAROVEL_Shape FindFirst(DRAROVEL_Extent _extent)
		{
			return FindFirst(_extent, "", null, "", true);
		}

		public DRAROVEL_Shape FindFirst(DRAROVEL_Extent _extent, string _query)
		{
			return FindFirst(_extent, _query, null, "", true);
		}

		public DRAROVEL_Shape FindFirst(DRAROVEL_Extent _extent, string _query, DRAROVEL_Shape _shape, string _de9i)
		{
			return FindFirst(_extent, _query, _shape, _de9i, true);
		}

		public DRAROVEL_Shape FindFirst(DRAROVEL_Extent _extent, string _query, DRAROVEL_Shape _shape, string _de9i, bool _skipDeleted)
		{
			return cursorFindFirst(0, false, _extent, _query, _shape, _de9i, _skipDeleted);
		}

		/// <summary>
		/// The next shape of the search FindFirst started; null at the end.
		/// </summary>
		public DRAROVEL_Shape FindNext()
		{
			return cursorFindNext(0);
		}

		/// <summary>
		/// The shapes of the layer one after the other, for a foreach or through GetEnumerator;
		/// each walk uses a cursor of its own.
		/// </summary>
		public class ShapeLoop : IEnumerable<object>
		{
			internal DRAROVEL_LayerVector Layer;
			internal DRAROVEL_Extent Extent;
			internal string Query;
			internal DRAROVEL_Shape Shape;
			internal string De9i;
			internal bool SkipDeleted;

			internal ShapeLoop(DRAROVEL_LayerVector _layer, DRAROVEL_Extent _extent, string _query, DRAROVEL_Shape _shape,
			                   string _de9i, bool _skipDeleted)
			{
				Layer = _layer;
				Extent = _extent;
				Query = _query;
				Shape = _shape;
				De9i = _de9i;
				SkipDeleted = _skipDeleted;
			}

			public DRAROVEL_LayerVectorEnumerator GetEnumerator()
			{
				return new DRAROVEL_LayerVectorEnumerator(Layer, Extent, Query, Shape, De9i, SkipDeleted);
			}

			IEnumerator<object> IEnumerable<object>.GetEnumerator()
			{
				return GetEnumerator();
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public ShapeLoop Loop()
		{
			return Loop(GisDefs.GisWholeWorld(), "", null, "", true);
		}

		public ShapeLoop Loop(DRAROVEL_Extent _extent)
		{
			return Loop(_extent, "", null, "", true);
		}

		public ShapeLoop Loop(DRAROVEL_Extent _extent, string _query)
		{
			return Loop(_extent, _query, null, "", true);
		}

		public ShapeLoop Loop(DRAROVEL_Extent _extent, string _query, DRAROVEL_Shape _shape, string _de9i)
		{
			return Loop(_extent, _query, _shape, _de9i, true);
		}

		/// <summary>
		/// The shapes in _extent (layer units) that meet _query and the relation _de9i to
		/// _shape, deleted ones left out when _skipDeleted.
		/// </summary>
		public ShapeLoop Loop(DRAROVEL_Extent _extent, string _query, DRAROVEL_Shape _shape, string _de9i, bool _skipDeleted)
		{
			return new ShapeLoop(this, _extent, _query, _shape, _de9i, _skipDeleted);
		}

		/// <summary>
		/// Calls _proc for each shape Loop gives, until _proc sets its abort flag. Returns false
		/// when the walk was broken off. The base layer gives every shape whatever _scale; the
		/// scale is there for layers that pick their shapes by it.
		/// </summary>
		public bool ForEach(DRAROVEL_Extent _extent, string _query, DRAROVEL_Shape _shape, string _de9i, bool _skipDeleted,
		                    double _scale, DRAROVEL_ForEachShape _proc)
		{
			bool abort = false;
			DRAROVEL_LayerVectorEnumerator en = Loop(_extent, _query, _shape, _de9i, _skipDeleted).GetEnumerator();
			try
			{
				while (!abort && en.MoveNext())
					_proc(en.GetCurrent(), ref abort);
			}
			finally
			{
				en.Dispose();
			}
			return !abort;
		}

		/// <summary>
		/// The shape nearest to _ptg (map units) within _prec of it; null when there is none.
		/// With _uid other than -1 only the shape _uid is looked at; with _visible hidden shapes,
		/// and in a viewer those that no visible section serves (see selectSection), are left
		/// out. _dist is the distance, _part the nearest part and _proj the nearest point of the
		/// shape (map units).
		/// </summary>
		public DRAROVEL_Shape LocateEx(DRAROVEL_Point _ptg, double _prec, int _uid, ref double _dist, ref int _part,
		                               ref DRAROVEL_Point _proj)
		{
			return LocateEx(_ptg, _prec, _uid, ref _dist, ref _part, ref _proj, true);
		}

		public DRAROVEL_Shape LocateEx(DRAROVEL_Point _ptg, double _prec, int _uid, ref double _dist, ref int _part,
		                               ref DRAROVEL_Point _proj, bool _visible)
		{
			// Shapes are measured in map units, as GetPoint gives them; the search box is the
			// layer-unit extent of the corners of the box _prec around _ptg.
			DRAROVEL_Extent ext = GisDefs.GisNoWorld();
			for (int corner = 0; corner < 4; corner++)
			{
				DRAROVEL_Point c = GisDefs.GisPoint(_ptg.X + ((corner < 2) ? -_prec : _prec), _ptg.Y + ((corner % 2 == 0) ? -_prec : _prec));
				Unproject_Ref(ref c);
				ext = GisDefs.GisMaxExtent(ext, GisDefs.GisExtent(c.X, c.Y, c.X, c.Y));
			}
			int bestUid = -1;
			double best = _prec;
			int bestPart = -1;
			DRAROVEL_Point bestPoint = default(DRAROVEL_Point);
			if (_visible)
				prepareParamsCache("");
			int cursor = cursorOpen();
			try
			{
				cursorFirst(cursor, false, ext, "", null, "", true);
				while (!cursorEof(cursor))
				{
					DRAROVEL_Shape shape = cursorShape(cursor);
					if ((shape != null) && ((_uid == -1) || (shape.Uid == _uid)) && !(_visible && (shape.IsHidden || ((Viewer != null) && !selectSection(shape)))))
					{
						for (int part = 0; part < shape.GetNumParts(); part++)
						{
							DRAROVEL_Point p = default(DRAROVEL_Point);
							double d = shape.Distance2Part(_ptg, _prec, part, ref p);
							if (d <= best)
							{
								best = d;
								bestUid = shape.Uid;
								bestPart = part;
								bestPoint = p;
							}
						}
					}
					cursorNext(cursor);
				}
			}
			finally
			{
				cursorClose(cursor);
			}
			if (bestUid < 0)
				return null;
			_dist = best;
			_part = bestPart;
			_proj = bestPoint;
			// The cursors reuse their shape objects, so the result is fetched by its Uid.
			return GetShape(bestUid, 0);
		}
	}
}
