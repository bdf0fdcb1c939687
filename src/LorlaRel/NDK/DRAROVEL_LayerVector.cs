using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Base of the vector layers, and itself a layer that keeps its shapes in memory.
	/// </summary>
	/// <remarks>
	/// Items holds the shapes in memory: every shape of a plain vector layer, and for a layer that
	/// reads its shapes from a file or a database the shapes edited (same Uid as the stored shape)
	/// or added (IsNewShape) since the data was read. Fields describes the attribute columns.
	/// Shapes are walked through cursors (cursorOpen, cursorFirst, cursorNext...); cursor 0 is
	/// opened by the constructor and serves FindFirst/FindNext.
	/// </remarks>
	[TUnitName("LorlaRel.NDK.GisLayerVector")]
	public partial class DRAROVEL_LayerVector : DRAROVEL_LayerAbstract
	{
		[CLSCompliant(false), ComVisible(false)]
		public class LayerVectorClass : DRAROVEL_LayerAbstract.LayerAbstractClassInfo
		{
			public static LayerVectorClass Instance;

			public LayerVectorClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerVector).TypeHandle;
				FClassParent = DRAROVEL_LayerAbstract.LayerAbstractClassInfo.Instance;
			}

			static LayerVectorClass()
			{
				Instance = new LayerVectorClass();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerVector).TypeHandle);
			}

			public override object CreateInstance()
			{
				return new DRAROVEL_LayerVector();
			}
		}

		/// <summary>
		/// Shapes kept in memory; the list owns them.
		/// </summary>
		protected internal TObjectList FItems;

		/// <summary>
		/// DRAROVEL_FieldInfo of each attribute column; the list owns them.
		/// </summary>
		protected internal TObjectList FFields;

		protected internal DRAROVEL_ShapeSet FSupportedShapes;
		protected internal DRAROVEL_DimensionSet FSupportedDimensions;
		protected internal DRAROVEL_ShapeType FDefaultShapeType;
		protected internal DRAROVEL_DimensionType FDefaultDimension;
		protected internal bool FIgnoreShapeParams;
		protected internal bool FUseRTree;
		protected internal DRAROVEL_RTree FRTreeFile;

		/// <summary>
		/// Query every shape must meet to be seen by the cursors; empty for none.
		/// </summary>
		protected internal string FScope;
		protected internal DRAROVEL_SqlQuery scopeQuery;

		/// <summary>
		/// Names bound by bindField that are not columns of the layer (the shapes' built-in
		/// fields); bindField hands them out as -2, -3...
		/// </summary>
		internal TStringList boundNames;

		/// <summary>
		/// Scale factor of the smart-size test of the labels.
		/// </summary>
		protected internal double findSmartSizeFactor;

		protected internal DRAROVEL_ShapePosEvent FOnLabelPosition;

		static DRAROVEL_LayerVector()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
		}

		public DRAROVEL_LayerVector()
			: base()
		{
			FItems = new TObjectList(true);
			FFields = new TObjectList(true);
			boundNames = new TStringList();
			FSupportedShapes = DRAROVEL_ShapeSet.gisShapeTypePoint | DRAROVEL_ShapeSet.gisShapeTypeMultiPoint |
			                   DRAROVEL_ShapeSet.gisShapeTypeArc | DRAROVEL_ShapeSet.gisShapeTypePolygon |
			                   DRAROVEL_ShapeSet.gisShapeTypeComplex;
			FSupportedDimensions = DRAROVEL_DimensionSet.gisDimensionType2D | DRAROVEL_DimensionSet.gisDimensionTypeZ |
			                       DRAROVEL_DimensionSet.gisDimensionTypeM | DRAROVEL_DimensionSet.gisDimensionTypeZM;
			FDefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeUnknown;
			FDefaultDimension = DRAROVEL_DimensionType.gisDimensionType2D;
			FIgnoreShapeParams = false;
			FUseRTree = false;
			FScope = "";
			findSmartSizeFactor = 1.0;
			// The plain vector layer keeps its shapes in memory and can be exported; each kind of
			// layer built on it sets its own kind.
			if (GetType() == typeof(DRAROVEL_LayerVector))
				FSubType = FSubType | DRAROVEL_LayerSubType.gisLayerSubTypeInMemory |
				           DRAROVEL_LayerSubType.gisLayerSubTypeExportable;
			joinState = new JoinState();
			ParamsList.SetUp(new DRAROVEL_ParamsSectionVector());
			// Cursor 0 serves FindFirst and FindNext.
			cursorOpen();
		}

		protected internal override void doDestroy()
		{
			for (int i = (cursorState != null ? cursorState.Length : 0) - 1; i >= 0; i--)
				if (cursorState[i].IsOpen)
					cursorClose(i);
			object o = scopeQuery;
			GisDefs.FreeObject(ref o);
			scopeQuery = null;
			o = FRTreeFile;
			GisDefs.FreeObject(ref o);
			FRTreeFile = null;
			o = FItems;
			GisDefs.FreeObject(ref o);
			FItems = null;
			o = FFields;
			GisDefs.FreeObject(ref o);
			FFields = null;
			o = boundNames;
			GisDefs.FreeObject(ref o);
			boundNames = null;
			base.doDestroy();
		}

		#region properties

		/// <summary>
		/// The selected parameters section; a vector layer's sections are vector sections.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public new DRAROVEL_ParamsSectionVector Params
		{
			get { return getParams() as DRAROVEL_ParamsSectionVector; }
			set { setParams(value); }
		}

		/// <summary>
		/// Shapes kept in memory.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TObjectList Items
		{
			get { return FItems; }
		}

		/// <summary>
		/// Attribute columns (DRAROVEL_FieldInfo).
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TObjectList Fields
		{
			get { return FFields; }
		}

		public DRAROVEL_ShapeSet SupportedShapes
		{
			get { return FSupportedShapes; }
			set { FSupportedShapes = value; }
		}

		public DRAROVEL_DimensionSet SupportedDimensions
		{
			get { return FSupportedDimensions; }
			set { FSupportedDimensions = value; }
		}

		/// <summary>
		/// Type of the shapes the layer was built for (Unknown: any).
		/// </summary>
		public DRAROVEL_ShapeType DefaultShapeType
		{
			get { return FDefaultShapeType; }
			set { FDefaultShapeType = value; }
		}

		/// <summary>
		/// Dimension CreateShape gives a shape when none is named.
		/// </summary>
		public DRAROVEL_DimensionType DefaultDimension
		{
			get { return FDefaultDimension; }
			set { FDefaultDimension = value; }
		}

		/// <summary>
		/// When true, every shape is drawn with the layer's parameters, not with its own.
		/// </summary>
		public bool IgnoreShapeParams
		{
			get { return FIgnoreShapeParams; }
			set { FIgnoreShapeParams = value; }
		}

		public bool UseRTree
		{
			get { return FUseRTree; }
			set { setUseRTree(value); }
		}

		/// <summary>
		/// Switches the spatial index on or off; switching it off frees the index object.
		/// </summary>
		protected internal virtual void setUseRTree(bool _value)
		{
			if (FUseRTree == _value)
				return;
			FUseRTree = _value;
			if (!_value)
			{
				object o = FRTreeFile;
				GisDefs.FreeObject(ref o);
				FRTreeFile = null;
			}
		}

		/// <summary>
		/// The spatial index; opened on first use while UseRTree is on, null otherwise.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DRAROVEL_RTree RTreeFile
		{
			get
			{
				if ((FRTreeFile == null) && FUseRTree)
					FRTreeFile = new DRAROVEL_RTree(PathRTree);
				return FRTreeFile;
			}
		}

		/// <summary>
		/// File of the spatial index: the layer path with the extension .rtree, moved to the
		/// forced R-tree folder when one is set; empty (the tree in memory) for a layer without a path.
		/// </summary>
		protected internal virtual string getPathRTree()
		{
			if (GisDefs.IsStringEmpty(Path))
				return "";
			return GisDefs.ExpandForcedRTreePath(GisDefs.GetPathNoExt(Path) + ".rtree");
		}

		[System.ComponentModel.Browsable(false)]
		public string PathRTree
		{
			get { return getPathRTree(); }
		}

		/// <summary>
		/// Query that limits the shapes every cursor sees; empty for none.
		/// </summary>
		public string Scope
		{
			get { return FScope; }
			set
			{
				string v = value ?? "";
				if (string.CompareOrdinal(v, FScope) == 0)
					return;
				FScope = v;
				object o = scopeQuery;
				GisDefs.FreeObject(ref o);
				scopeQuery = null;
				if (!GisDefs.IsStringEmpty(v))
				{
					scopeQuery = new DRAROVEL_SqlQuery();
					scopeQuery.Prepare(v);
				}
			}
		}

		public event DRAROVEL_ShapePosEvent LabelPosition
		{
			add { FOnLabelPosition = (DRAROVEL_ShapePosEvent)Delegate.Combine(FOnLabelPosition, value); }
			remove { FOnLabelPosition = (DRAROVEL_ShapePosEvent)Delegate.Remove(FOnLabelPosition, value); }
		}

		#endregion properties

		#region events

		/// <summary>
		/// Lets the LabelPosition handlers move a label before it is drawn.
		/// </summary>
		public void FireEventLabelPos(object _sender, DRAROVEL_ShapePosEventArgs _e)
		{
			if (FOnLabelPosition != null)
				FOnLabelPosition(_sender, _e);
		}

		public bool AssignedEventBusy()
		{
			return FOnBusy != null;
		}

		public void FireEventBusy(object _sender, DRAROVEL_BusyEventArgs _e)
		{
			if (FOnBusy != null)
				FOnBusy(_sender, _e);
		}

		#endregion events

		#region shapes

		/// <summary>
		/// Makes an empty shape of _type, adds it to the layer and returns it. The shape gets a new
		/// Uid and is editable.
		/// </summary>
		public DRAROVEL_Shape CreateShape(DRAROVEL_ShapeType _type)
		{
			return CreateShape(_type, FDefaultDimension);
		}

		public DRAROVEL_Shape CreateShape(DRAROVEL_ShapeType _type, DRAROVEL_DimensionType _dim)
		{
			DRAROVEL_Shape shape = newShape(_type, GetNewUid(), _dim);
			if (shape == null)
				throw new EGIS_Exception(GisResource.GIS_RS_ERR_WRONGSHAPE, Name, 0);
			shape.FIsNewShape = true;
			shape.FIsEditable = true;
			FItems.Add(shape);
			shape.AddToIndex();
			FIsModified = true;
			return shape;
		}

		/// <summary>
		/// An empty shape of _type that belongs to this layer, not yet in Items.
		/// </summary>
		private DRAROVEL_Shape newShape(DRAROVEL_ShapeType _type, int _uid, DRAROVEL_DimensionType _dim)
		{
			switch (_type)
			{
				case DRAROVEL_ShapeType.gisShapeTypePoint:
					return new DRAROVEL_ShapePoint(null, null, false, _uid, this, _dim);
				case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
					return new DRAROVEL_ShapeMultiPoint(null, null, false, _uid, this, _dim);
				case DRAROVEL_ShapeType.gisShapeTypeArc:
					return new DRAROVEL_ShapeArc(null, null, false, _uid, this, _dim);
				case DRAROVEL_ShapeType.gisShapeTypePolygon:
					return new DRAROVEL_ShapePolygon(null, null, false, _uid, this, _dim);
				case DRAROVEL_ShapeType.gisShapeTypeComplex:
					return new DRAROVEL_ShapeComplex(null, null, false, _uid, this, _dim);
				default:
					return null;
			}
		}

		/// <summary>
		/// Adds a copy of _shape, with every attribute this layer has a column for, and returns
		/// the copy.
		/// </summary>
		public DRAROVEL_Shape AddShape(DRAROVEL_Shape _shape)
		{
			return AddShape(_shape, true);
		}

		/// <summary>
		/// Adds _shape: a copy of it when _copy is true (the caller keeps _shape), else the shape
		/// itself, which the layer then owns. Either way the added shape gets a new Uid.
		/// </summary>
		public DRAROVEL_Shape AddShape(DRAROVEL_Shape _shape, bool _copy)
		{
			if (_shape == null)
				return null;
			DRAROVEL_Shape result;
			if (_copy)
			{
				result = newShape(_shape.ShapeType, GetNewUid(), _shape.Dimension);
				if (result == null)
					throw new EGIS_Exception(GisResource.GIS_RS_ERR_WRONGSHAPE, Name, 0);
				result.Recreate(_shape, null, false, result.Uid, this, _shape.Dimension);
			}
			else
			{
				int uid = GetNewUid();
				result = _shape;
				result.setLayer(this);
				result.FUid = uid;
			}
			result.FIsNewShape = true;
			result.FIsEditable = true;
			if (_copy && (_shape.Layer != null))
				copyFields(_shape, result);
			FItems.Add(result);
			result.AddToIndex();
			FIsModified = true;
			return result;
		}

		/// <summary>
		/// Copies to _target the attributes of _source that _target's layer has a writable column
		/// for, matched by name.
		/// </summary>
		private void copyFields(DRAROVEL_Shape _source, DRAROVEL_Shape _target)
		{
			DRAROVEL_LayerVector src = _source.Layer;
			for (int i = 0; i < src.Fields.Count; i++)
			{
				DRAROVEL_FieldInfo fi = src.FieldInfo(i);
				if (fi.Deleted)
					continue;
				int pos = FindField(fi.NewName);
				if (pos < 0)
					continue;
				DRAROVEL_FieldInfo ti = FieldInfo(pos);
				if (ti.ReadOnly || ti.FileFormat)
					continue;
				_target.SetField(ti.NewName, _source.GetField(fi.NewName));
			}
		}

		/// <summary>
		/// The shape with _uid: the edited or added one in Items, else the stored one (none in a
		/// plain vector layer); null when there is none.
		/// </summary>
		public DRAROVEL_Shape GetShape(int _uid)
		{
			return GetShape(_uid, 0);
		}

		public virtual DRAROVEL_Shape GetShape(int _uid, int _cursor)
		{
			return findItem(_uid);
		}

		/// <summary>
		/// The shape with _uid in Items, or null.
		/// </summary>
		internal DRAROVEL_Shape findItem(int _uid)
		{
			if (FItems == null)
				return null;
			for (int i = FItems.Count - 1; i >= 0; i--)
			{
				DRAROVEL_Shape shape = FItems[i] as DRAROVEL_Shape;
				if ((shape != null) && (shape.Uid == _uid))
					return shape;
			}
			return null;
		}

		/// <summary>
		/// The edited version of _shape when Items holds one (same Uid), else _shape itself.
		/// </summary>
		protected internal DRAROVEL_Shape getEdited(DRAROVEL_Shape _shape)
		{
			if ((_shape == null) || (FItems == null) || (FItems.Count == 0))
				return _shape;
			DRAROVEL_Shape edited = findItem(_shape.Uid);
			return edited ?? _shape;
		}

		/// <summary>
		/// The highest Uid in use; 0 when the layer has no shape.
		/// </summary>
		public virtual int GetLastUid()
		{
			int result = 0;
			for (int i = 0; i < FItems.Count; i++)
			{
				DRAROVEL_Shape shape = FItems[i] as DRAROVEL_Shape;
				if ((shape != null) && (shape.Uid > result))
					result = shape.Uid;
			}
			return result;
		}

		/// <summary>
		/// The Uid for a new shape: one above the highest in use.
		/// </summary>
		public virtual int GetNewUid()
		{
			return GetLastUid() + 1;
		}

		/// <summary>
		/// Drops the edits of the shape _uid: an edited copy is removed from Items, so the stored
		/// shape shows again. Added shapes, which have nothing stored to go back to, stay.
		/// </summary>
		public virtual void Revert(int _uid)
		{
			for (int i = FItems.Count - 1; i >= 0; i--)
			{
				DRAROVEL_Shape shape = FItems[i] as DRAROVEL_Shape;
				if ((shape != null) && (shape.Uid == _uid) && !shape.FIsNewShape)
				{
					FItems.Delete(i);
					if (Viewer != null)
						Viewer.InvalidateExtent(Extent);
					return;
				}
			}
		}

		/// <summary>
		/// Drops the edits of every stored shape (see Revert).
		/// </summary>
		public override void RevertAll()
		{
			bool changed = false;
			for (int i = FItems.Count - 1; i >= 0; i--)
			{
				DRAROVEL_Shape shape = FItems[i] as DRAROVEL_Shape;
				if ((shape != null) && !shape.FIsNewShape)
				{
					FItems.Delete(i);
					changed = true;
				}
			}
			if (changed && (Viewer != null))
				Viewer.InvalidateExtent(Extent);
		}

		/// <summary>
		/// Extent of the shapes that are not deleted; no-world when there is none.
		/// </summary>
		public override void RecalcExtent()
		{
			DRAROVEL_Extent ext = GisDefs.GisNoWorld();
			for (int i = 0; i < FItems.Count; i++)
			{
				DRAROVEL_Shape shape = FItems[i] as DRAROVEL_Shape;
				if ((shape == null) || shape.IsDeleted || shape.IsEmpty)
					continue;
				ext = GisDefs.GisMaxExtent(ext, shape.Extent);
			}
			Extent = ext;
		}

		/// <summary>
		/// Readies the layer to hold new shapes of _type and _dim, in _extent, to be saved to
		/// _path. The plain vector layer keeps them in memory.
		/// </summary>
		public virtual void Build(string _path, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, DRAROVEL_DimensionType _dim)
		{
			Path = _path;
			Extent = _extent;
			FDefaultShapeType = _type;
			FDefaultDimension = _dim;
			FIsModified = true;
		}

		/// <summary>
		/// Replaces the layer's shapes with those of _layer in _extent that meet _scope (and are of
		/// _type unless it is Unknown), cut to _extent when _truncated.
		/// </summary>
		public virtual void ImportLayer(DRAROVEL_LayerVector _layer, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type,
		                                string _scope, bool _truncated)
		{
			if ((_layer == null) || ReferenceEquals(_layer, this))
				return;
			FItems.Clear();
			importShapes(_layer, _extent, _type, _scope, _truncated, false);
		}

		/// <summary>
		/// Adds to the layer's shapes those of _layer, as ImportLayer; with _restrict no new
		/// column is made for the attributes of _layer.
		/// </summary>
		public virtual void MergeLayer(DRAROVEL_LayerVector _layer, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type,
		                               string _scope, bool _truncated, bool _restrict)
		{
			if ((_layer == null) || ReferenceEquals(_layer, this))
				return;
			importShapes(_layer, _extent, _type, _scope, _truncated, _restrict);
		}

		private void importShapes(DRAROVEL_LayerVector _layer, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type,
		                          string _scope, bool _truncated, bool _restrict)
		{
			MergeStructure(_layer, _restrict, false);
			int last = _layer.GetLastUid();
			bool abort = false;
			if (AssignedEventBusy())
				FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(0, last, abort));
			DRAROVEL_LayerVectorEnumerator en = _layer.Loop(_extent, _scope).GetEnumerator();
			try
			{
				while (!abort && en.MoveNext())
				{
					DRAROVEL_Shape shape = en.GetCurrent();
					if ((_type != DRAROVEL_ShapeType.gisShapeTypeUnknown) && (shape.ShapeType != _type))
						continue;
					DRAROVEL_Shape export = shape.PrepareExportShape(CS, _extent, _truncated, true);
					if (export == null)
						continue;
					try
					{
						AddShape(export, true);
					}
					finally
					{
						if (!ReferenceEquals(export, shape))
						{
							object o = export;
							GisDefs.FreeObject(ref o);
						}
					}
					if (AssignedEventBusy())
					{
						DRAROVEL_BusyEventArgs args = new DRAROVEL_BusyEventArgs(shape.Uid, last, abort);
						FireEventBusy(_layer, args);
						abort = args.Abort;
					}
				}
			}
			finally
			{
				en.Dispose();
				if (AssignedEventBusy())
					FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, abort));
			}
			RecalcExtent();
		}

		#endregion shapes

		#region drawing

		/// <summary>
		/// Paints the shapes; while the viewer caches the charts and labels of the layers that keep
		/// them on top (ChartLabelCache), it leaves those to the layer, which paints them into that
		/// cache.
		/// </summary>
		public override void Paint()
		{
			paintOrDraw(FOnPaintLayer, Draw);
			if (!LabelsOnTop || (Viewer == null) || (Viewer.ChartLabelCache == 0))
				return;
			DRAROVEL_Device device = Viewer.LockCacheChart();
			try
			{
				PaintChart();
			}
			finally
			{
				Viewer.UnlockCache(device);
			}
			device = Viewer.LockCacheLabel();
			try
			{
				PaintLabel();
			}
			finally
			{
				Viewer.UnlockCache(device);
			}
		}

		/// <summary>
		/// Draws every shape that is not deleted or hidden in the part of the map being painted.
		/// Returns true when a shape was drawn.
		/// </summary>
		public override bool Draw()
		{
			return forEachVisible(delegate (DRAROVEL_Shape _shape) { _shape.Draw(); });
		}

		public override void DrawEditingPoints()
		{
			forEachVisible(delegate (DRAROVEL_Shape _shape)
			{
				if (_shape.IsEditable)
					_shape.DrawEditingPoints();
			});
		}

		public override void PaintLabel()
		{
			paintOrDraw(FOnPaintLabel, DrawLabel);
		}

		public override bool DrawLabel()
		{
			return forEachVisible(delegate (DRAROVEL_Shape _shape) { _shape.DrawLabel(); });
		}

		public override void PaintChart()
		{
			paintOrDraw(FOnPaintChart, DrawChart);
		}

		public override bool DrawChart()
		{
			return forEachVisible(delegate (DRAROVEL_Shape _shape) { _shape.DrawChart(); });
		}

		/// <summary>
		/// Paints through _event when a handler is assigned, else through _draw; nothing at
		/// zoom 0 or without a viewer.
		/// </summary>
		private void paintOrDraw(DRAROVEL_PaintLayerEvent _event, Func<bool> _draw)
		{
			if ((Viewer == null) || (Viewer.Zoom == 0))
				return;
			if (_event != null)
			{
				DRAROVEL_LayerEventArgs args = new DRAROVEL_LayerEventArgs(this);
				try
				{
					_event(Viewer, args);
				}
				finally
				{
					object o = args;
					GisDefs.FreeObject(ref o);
				}
			}
			else
				_draw();
		}

		/// <summary>
		/// Calls _proc for each shape that is not deleted or hidden in the part of the map being
		/// painted and that a visible section of the current scale serves (see selectSection);
		/// stops when the viewer is asked to break off. True when _proc was called.
		/// </summary>
		private bool forEachVisible(Action<DRAROVEL_Shape> _proc)
		{
			if (Viewer == null)
				return false;
			bool drawn = false;
			prepareParamsCache("");
			int cursor = cursorOpen();
			try
			{
				cursorFirst(cursor, true, drawExtent(), "", null, "", true);
				while (!cursorEof(cursor))
				{
					if (hourglassShake())
						break;
					DRAROVEL_Shape shape = cursorShape(cursor);
					if ((shape != null) && !shape.IsHidden && selectSection(shape))
					{
						_proc(shape);
						drawn = true;
					}
					cursorNext(cursor);
				}
			}
			finally
			{
				cursorClose(cursor);
			}
			return drawn;
		}

		/// <summary>
		/// Selects the section that serves _shape, as DRAROVEL_ShapeComplex.Locate picks one for its
		/// parts: the cached sections from last to first, the first without a query or whose query
		/// the shape meets; its chart gets the values of Render.Chart on the shape. False when that
		/// section is not visible and none before it serves.
		/// </summary>
		private bool selectSection(DRAROVEL_Shape _shape)
		{
			for (int i = paramsCache.Count - 1; i >= 0; i--)
			{
				DRAROVEL_SqlQuery query = ((DRAROVEL_ParamsSectionVector)paramsCache[i]).QueryObj;
				bool queried = (query != null) && !GisDefs.IsStringEmpty(query.Query);
				if (queried && !query.ParseAsBoolean(null, bindField, getBindedField, _shape, false, 0))
					continue;
				optimizeParamsCache(i, queried);
				if (!Params.Visible)
					continue;
				if (Params.Render.ChartObj != null)
					Params.Chart.ValuesInternal = Params.Render.ChartValues(_shape);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Fills _params, the section that the legend draws, for its zone _index (numbered as
		/// DRAROVEL_ParamsRender.ZoneOf numbers them): the colours and sizes marked as rendered
		/// become those of a shape in that zone of _params.Render.
		/// </summary>
		public void LegendInfo(int _index, DRAROVEL_ParamsSectionVector _params)
		{
			double t = _params.Render.ZoneOf(_index);
			System.Drawing.Color color = _params.Render.ZoneColor(t, _index < 0);
			int size = _params.Render.ZoneSize(t, _index < 0);
			foreach (DRAROVEL_ParamsFeature feature in new DRAROVEL_ParamsFeature[] { _params.Marker, _params.Line, _params.Area, _params.Labels, _params.Chart })
			{
				if (feature.Color == DRAROVEL_Utils.GIS_RENDER_COLOR())
					feature.Color = color;
				if (feature.OutlineColor == DRAROVEL_Utils.GIS_RENDER_COLOR())
					feature.OutlineColor = color;
				if (feature.OutlineWidth == DRAROVEL_Utils.GIS_RENDER_SIZE())
					feature.OutlineWidth = size;
			}
			if (_params.Marker.Size == DRAROVEL_Utils.GIS_RENDER_SIZE())
				_params.Marker.Size = size;
			if (_params.Line.Width == DRAROVEL_Utils.GIS_RENDER_SIZE())
				_params.Line.Width = size;
			if (_params.Chart.Size == DRAROVEL_Utils.GIS_RENDER_SIZE())
				_params.Chart.Size = size;
		}

		#endregion drawing
	}
}
