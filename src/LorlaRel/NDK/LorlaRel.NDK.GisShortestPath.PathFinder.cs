namespace LorlaRel.NDK
{

	using System;
	using LorlaRel.NDK.Units;

	/// <summary>
	/// <para>
	/// The object represent shortest path finder. This may be used to determine the
	/// shortest way between any two points in VectorLayer. The user must provide a
	/// ShapeLayer consisting of arc shapes.
	/// </para>
	/// <para>
	/// The main idea of lying algorithm is planary graph built over lines. The
	/// the graph is constructed from links. Links are described by fields:
	/// </para>
	/// <list type="bullet">
	///		<item> <term>From</term> <list type="bullet">
	///				   <item> <description>int beginning of link</description> </item>
	///				   <item> <description>int end of link</description> </item>
	///				   <item> <description>double cost of link (all links must have defined cost
	///					(user can specify his own cost equal to Length).</description> </item>
	///				   <item> <description>double cost of reverse way of link (can be computed
	///					with specific Cost function).</description> </item>
	///				   <item> <description>type of row may be used to determine
	///					additional cost of turn in crossections.</description> </item>
	///				   </list></item>
	/// </list>
	/// <para>
	/// Link cost may be the length of lines present in the layer or specified by other criterium
	/// (Distance, Time, height etc.).
	/// </para>
	/// <para>
	/// To calculate the shortest path both StartPos and StopPos must be set manualy,
	/// additional weigth cost of row type may be defined.
	/// </para>
	/// <para>
	/// Ways may be oriented or not.
	/// </para>
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisShortestPath")]
	public class DRAROVEL_ShortestPath : DRAROVEL_BaseObjectDisposable
	{

		/// <summary>
		/// Event fired for each link of the found path.
		/// </summary>
		protected internal DRAROVEL_LinkEvent FOnPath;
		
		/// <summary>
		/// Event fired when the cost of a link is being calculated.
		/// </summary>
		protected internal DRAROVEL_LinkCostEvent FOnLinkCost;
		
		/// <summary>
		/// Event fired when the type of a link is being defined.
		/// </summary>
		protected internal DRAROVEL_LinkTypeEvent FOnLinkType;
		
		/// <summary>
		/// Object constructor.
		/// </summary>
		/// <param name="_viewer">
		/// Current viewer.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_ShortestPath([System.Runtime.InteropServices.In]DRAROVEL_Viewer _viewer)
			: base()
		{
			// There are ten modifiers, for link types 0..9, all starting at 1.0 so costs are
			// unchanged until a caller sets them.
			CostModifierValues = new double[10];
			int _idx = 0;
			do 
			{
				CostModifierValues[_idx] = 1.0;
				_idx++;
			} while (!(_idx == 10));
			this.Viewer = _viewer;
			// The default of 4 gives CompassBlock 8 sectors of 45 degrees.
			CompassBlockCount = 4;
			Links = new Borland.Vcl.TObjectList();
			StartNode = null;
			StopNode = null;
			this.RoadNameField = "Name";
			// An empty field name makes costs and lengths come from the arc geometry.
			this.RoadLengthField = "";
		}
		
		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void doDestroy()
		{
			object o1;
			o1 = this.Links;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref o1);
			this.Links = o1 as Borland.Vcl.TObjectList;
			ReleaseData();
		}
		#region Private declarations

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal double get_CostModifier(int _idx)
		{
			double result;
			result = 0;
			// An index outside 0..9 reads as 0, and the setter ignores it, so nothing is thrown.
			if (((_idx < 0) || (_idx > 9)))
			{
				return result;
			}
			result = CostModifierValues[_idx];
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void set_CostModifier(int _idx, [System.Runtime.InteropServices.In]double _value)
		{
			if (((_idx < 0) || (_idx > 9)))
			{
				return;
			}
			CostModifierValues[_idx] = _value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal int getItemsCount()
		{
			int result;
			result = Links.Count;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal DRAROVEL_ShortestPathLink getItems(int _idx)
		{
			DRAROVEL_ShortestPathLink result;
			result = Links[_idx] as DRAROVEL_ShortestPathLink;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ClearLinks()
		{
			Links.Clear();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReleaseData()
		{
			// Resetting the counter makes node ids start again at 1 after a reload.
			this.NodeCounter = 0;
			object o1;
			if (this.SpatialIndex != null)
			{
				o1 = this.SpatialIndex;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref o1);
				this.SpatialIndex = o1 as DRAROVEL_RTree;
			}
			object o2;
			o2 = this.Nodes;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref o2);
			this.Nodes = o2 as Borland.Vcl.TObjectList;
			object o3;
			o3 = this.Edges;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref o3);
			this.Edges = o3 as Borland.Vcl.TObjectList;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int NextNodeId()
		{
			int result;
			// The counter is incremented before it is read, so ids start at 1. That keeps every
			// real id above the 0 and below values that GetNodeAt treats as having no id.
			this.NodeCounter++;
			result = this.NodeCounter;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal object GetOrCreateNode([System.Runtime.InteropServices.In]DRAROVEL_Point _ptg)
		{
			object result;
			int _idx;
			ShortestPathNodes.ShapeBuffer node;
			// The search uses a zero-size extent, so endpoints join into one node only when their
			// coordinates match exactly. The index stores positions in Nodes, so Nodes must only
			// ever be appended to.
			_idx = SpatialIndex.FindFirst(0, LorlaRel.NDK.Units.GisDefs.GisExtent(_ptg.X, _ptg.Y, _ptg.X, _ptg.Y));
			if (_idx >= 0)
			{
				// Id counts how many link ends use this node; BuildPath tests it against 2.
				result = Nodes[_idx];
				(result as ShortestPathNodes.ShapeBuffer).Id = (result as ShortestPathNodes.ShapeBuffer).Id + 1;
				return result;
			}
			node = new ShortestPathNodes.ShapeBuffer();
			node.Count = this.NextNodeId();
			node.Origin = _ptg;
			this.Nodes.Add(node);
			SpatialIndex.Insert(LorlaRel.NDK.Units.GisDefs.GisExtent(node.Origin.X, node.Origin.Y, node.Origin.X, node.Origin.Y), (this.Nodes.Count - 1));
			node.Id = node.Id + 1;
			result = node;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal object GetNodeAt([System.Runtime.InteropServices.In]DRAROVEL_Point _ptg, [System.Runtime.InteropServices.In]int _id)
		{
			object result;
			ShortestPathNodes.ShapeBuffer node;
			// An id of 0 or less, which is also what AddLink uses when the id field is missing or
			// unreadable, falls back to matching by coordinates.
			if (_id <= 0)
			{
				result = this.GetOrCreateNode(_ptg);
			}
			else
			{
				for (int _idx = 0, _stop = (Nodes.Count - 1); _idx <= _stop; _idx++)
				{
					if ((Nodes[_idx] as ShortestPathNodes.ShapeBuffer).Count == _id)
					{
						result = Nodes[_idx];
						(result as ShortestPathNodes.ShapeBuffer).Id = (result as ShortestPathNodes.ShapeBuffer).Id + 1;
						return result;
					}
				}
				// A node created on this branch takes _id as its Count, so the next link end with
				// the same id finds it, and it is put into SpatialIndex so StartPos and StopPos
				// find it by position.
				node = new ShortestPathNodes.ShapeBuffer();
				node.Count = _id;
				node.Origin = _ptg;
				this.Nodes.Add(node);
				SpatialIndex.Insert(LorlaRel.NDK.Units.GisDefs.GisExtent(node.Origin.X, node.Origin.Y, node.Origin.X, node.Origin.Y), (this.Nodes.Count - 1));
				node.Id = node.Id + 1;
				result = node;
			}
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void RunDijkstra()
		{
			ShapeLookup.ObjectTypeHelper edge;
			ShortestPathNodes.ShapeBuffer node, neighbor;
			double minWeight;
			int minIdx;
			double cost, weight;
			Borland.Vcl.TObjectList queue;
			ClearLinks();
			if ((this.StartNode == null) || (this.StopNode == null))
			{
				return;
			}
			ResultExtent = LorlaRel.NDK.Units.GisDefs.GisNoWorld();
			for (int _idx1 = 0, _stop1 = (this.Nodes.Count - 1); _idx1 <= _stop1; _idx1++)
			{
				LorlaRel.NDK.Units.GisShortestPath.ResetPathNode(Nodes[_idx1] as ShortestPathNodes.ShapeBuffer);
			}
			for (int _idx = 0, _stop = (this.Edges.Count - 1); _idx <= _stop; _idx++)
			{
				LorlaRel.NDK.Units.GisShortestPath.ResetPathFlags(Edges[_idx] as ShapeLookup.ObjectTypeHelper);
			}
			// The queue does not own its items, so freeing it at the end leaves the nodes alive.
			queue = new Borland.Vcl.TObjectList(false);
			queue.Add(StartNode);
			(StartNode as ShortestPathNodes.ShapeBuffer).Weight = 0.0;
			(StartNode as ShortestPathNodes.ShapeBuffer).Path = ShortestPathNodes.NodeState.Open;
			while (queue.Count > 0)
			{
				// If the viewer reports a cancel, the search ends early and the route built from
				// it may be partial or missing.
				if ((this.Viewer != null))
				{
					if (this.Viewer.HourglassShake())
					{
						break;
					}
				}
				// This is a linear scan for the lowest weight, so a search costs about the square
				// of the number of open nodes. When weights tie, the earliest queued node wins.
				node = queue[0] as ShortestPathNodes.ShapeBuffer;
				minWeight = node.Weight;
				minIdx = 0;
				for (int _idx2 = 1, _stop2 = (queue.Count - 1); _idx2 <= _stop2; _idx2++)
				{
					node = queue[_idx2] as ShortestPathNodes.ShapeBuffer;
					if (node.Weight < minWeight)
					{
						minWeight = node.Weight;
						minIdx = _idx2;
					}
				}
				node = queue[minIdx] as ShortestPathNodes.ShapeBuffer;
				queue.Remove(node);
				node.Path = ShortestPathNodes.NodeState.Closed;
				// The search stops as soon as the stop node is closed, so nodes farther away keep
				// the state of this run. Nodes are compared by their Count id.
				if (node.Count == (StopNode as ShortestPathNodes.ShapeBuffer).Count)
				{
					break;
				}
				for (int _idx3 = 0, _stop3 = (node.Items.Count - 1); _idx3 <= _stop3; _idx3++)
				{
					edge = node.Items[_idx3] as ShapeLookup.ObjectTypeHelper;
					edge.IsDirty = true;
					if (object.Equals(edge.StartShape, node))
					{
						neighbor = edge.EndShape;
					}
					else
					{
						neighbor = edge.StartShape;
					}
					if (!object.Equals(neighbor.Path, ShortestPathNodes.NodeState.Closed))
					{
						// LeftBound is the cost of travelling from StartShape to EndShape, and
						// RightBound is the cost of the opposite direction.
						if (object.Equals(edge.EndShape, neighbor))
						{
							cost = edge.LeftBound;
						}
						else
						{
							cost = edge.RightBound;
						}
						// The link type stored in Flags picks one of the ten modifiers, so one
						// modifier scales every link of that type. For example, a cost of 120 with
						// modifier 1.5 becomes 180, and with modifier -1 it becomes -120, which
						// the next check skips.
						cost = cost * CostModifierValues[((int)(edge.Flags))];
						// A negative cost closes the link in this direction only, while a zero
						// cost is still allowed. A LinkCost handler can set RevCost below zero to
						// make a link one-way, and a negative modifier closes every link of that
						// type.
						if (!(cost < 0.0))
						{
							weight = node.Weight + cost;
							if (weight < neighbor.Weight)
							{
								neighbor.Weight = weight;
								neighbor.Parent = edge;
								// Each node is queued once, when it is first reached. A later
								// cheaper weight only updates the node in place, which is enough
								// because the minimum scan below reads the current weights.
								if (neighbor.Path == ShortestPathNodes.NodeState.Unvisited)
								{
									neighbor.Path = ShortestPathNodes.NodeState.Open;
									queue.Add(neighbor);
								}
							}
						}
					}
				}
			}
			object o1;
			o1 = queue;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref o1);
			queue = o1 as Borland.Vcl.TObjectList;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void BuildPath()
		{
			ShapeLookup.ObjectTypeHelper edge;
			DRAROVEL_ShortestPathLink shape, link;
			DRAROVEL_ShapeArc arc;
			ShortestPathNodes.ShapeBuffer node;
			double value, dir;
			bool reverse;
			// shape is a scratch record of the arc visited one step earlier, which lies nearer the
			// stop. It becomes a link only when the next arc gives its turn angle, and it is freed
			// in the finally block.
			shape = new DRAROVEL_ShortestPathLink();
			try
			{
				if ((this.StartNode == null) || (this.StopNode == null))
				{
					Borland.Delphi.Units.System.ExceptionObject = null;
					return;
				}
				// All edges are cleared first, so that only the edges of the current route end up
				// with IsVisible set.
				for (int _idx = 0, _stop = (this.Edges.Count - 1); _idx <= _stop; _idx++)
				{
					edge = Edges[_idx] as ShapeLookup.ObjectTypeHelper;
					edge.IsVisible = false;
				}
				TotalCostValue = 0;
				node = StopNode as ShortestPathNodes.ShapeBuffer;
				// This huge value marks that no arc has been visited yet. The dir < 100 test below
				// detects it, and the first arc then gets a turn of 0.
				dir = 1.7e+308;
				shape.layerValue = null;
				// The walk follows Parent edges backwards from the stop node. Inserting at index 0
				// leaves Links ordered from start to stop.
				while (!object.Equals(node, this.StartNode))
				{
					if ((this.Viewer != null))
					{
						if (this.Viewer.HourglassShake())
						{
							break;
						}
					}
					edge = node.Parent;
					// A stop node without a parent was never reached, so no route is built.
					if (edge == null)
					{
						Borland.Delphi.Units.System.ExceptionObject = null;
						return;
					}
					edge.IsVisible = true;
					reverse = !object.Equals(edge.StartShape, node);
					if (object.Equals(edge.StartShape, node))
					{
						node = edge.EndShape;
					}
					else
					{
						node = edge.StartShape;
					}
					arc = edge.Layer.GetShape(edge.Index) as DRAROVEL_ShapeArc;
					ResultExtent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(arc.Extent, Extent);
					if ((CompassBlocks > 0))
					{
						if ((dir < 100f))
						{
							value = dir - arc.GetAngle(reverse);
						}
						else
						{
							value = 0.0;
						}
						// This wraps the turn into the range -π..π. For example, 3.5 rad becomes
						// 3.5 - 2π = -2.78 rad.
						if ((value > 3.141592653589793))
						{
							value -= 6.283185307179586;
						}
						if ((value < -3.141592653589793))
						{
							value = 6.283185307179586 + value;
						}
					}
					else
					{
						value = arc.GetAngle(reverse);
					}
					// dir is kept as the reference direction for the turn at the next arc visited,
					// which is the one before this arc on the route.
					dir = arc.GetAngle(!reverse) - 3.141592653589793;
					if (shape.Layer == null)
					{
						shape.layerValue = arc.Layer;
						shape.uidValue = arc.Uid;
						shape.nameValue = LorlaRel.NDK.Units.GisDefs.VarToString(arc.GetField(RoadNameField));
						shape.courseValue = arc.GetAngle(!reverse);
						shape.compassValue = CompassBlock(this, value);
					}
					else
					{
						link = new DRAROVEL_ShortestPathLink();
						link.layerValue = shape.Layer;
						link.uidValue = shape.Uid;
						link.nameValue = shape.Name;
						link.courseValue = shape.Course;
						link.compassValue = CompassBlock(this, value);
						link.costValue = shape.Cost;
						link.costModifiedValue = shape.CostModified;
						link.lengthValue = shape.Length;
						shape.layerValue = arc.Layer;
						shape.uidValue = arc.Uid;
						shape.nameValue = LorlaRel.NDK.Units.GisDefs.VarToString(arc.GetField(RoadNameField));
						shape.courseValue = arc.GetAngle(!reverse);
						Links.Insert(0, link);
						if ((this.FOnPath != null))
						{
							// The event is raised from the second arc visited onwards. The last
							// argument is true when more than two link ends meet at the node.
							this.FOnPath(this, new DRAROVEL_LinkEventArgs(arc, !object.Equals(edge.StartShape, node), (node.Id > 2)));
						}
					}
					// The cost and length of this arc stay with shape until its link is made. The walk
					// runs against the route, so reverse is true where the route travels the arc from
					// StartShape to EndShape (LeftBound) and false where it travels it backwards
					// (RightBound).
					shape.costValue = edge.LeftBound;
					if (reverse)
					{
						shape.costValue = edge.LeftBound;
					}
					else
					{
						shape.costValue = edge.RightBound;
					}
					TotalCostValue = this.TotalCost + shape.Cost;
					shape.costModifiedValue = shape.Cost * CostModifierValues[((int)(edge.Flags))];
					if ((arc.TagInternal != 2))
					{
						if ((Borland.Delphi.Units.System.CompareStrings(RoadLengthField, "") != 0))
						{
							shape.lengthValue = LorlaRel.NDK.Units.GisDefs.VarToDouble(arc.GetField(RoadLengthField));
						}
						else
						{
							shape.lengthValue = arc.Length();
						}
					}
					else
					{
						shape.lengthValue = 0;
					}
				}
				// The arc nearest the start is added here. There is no earlier arc to turn from,
				// so its compass value is 0.
				if (shape.Layer != null)
				{
					link = new DRAROVEL_ShortestPathLink();
					link.layerValue = shape.Layer;
					link.uidValue = shape.Uid;
					link.nameValue = shape.Name;
					link.courseValue = shape.Course;
					link.compassValue = 0;
					link.costValue = shape.Cost;
					link.costModifiedValue = shape.CostModified;
					link.lengthValue = shape.Length;
					Links.Insert(0, link);
				}
				// Extent must be identical with LayerExtent if not calculated correctly
				if (LorlaRel.NDK.Units.GisDefs.GisIsNoWorld(Extent))
				{
					ResultExtent = Layer.Extent;
				}
			}
			finally
			{
				object o1;
				o1 = shape;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref o1);
				shape = o1 as DRAROVEL_ShortestPathLink;
			}
		}
		/// <summary>
		/// Class factory of the shortest path finder.
		/// </summary>
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ShortestPathFactory : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
		{
			/// <summary>
			/// Class factory instance.
			/// </summary>
			public static LorlaRel.NDK.DRAROVEL_ShortestPath.ShortestPathFactory Instance = new LorlaRel.NDK.DRAROVEL_ShortestPath.ShortestPathFactory();
			
			/// <summary>
			/// Class factory constructor.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ShortestPathFactory() : base()
			{
				FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_ShortestPath).TypeHandle;
				FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
			}
			
			/// <summary>
			/// Create a new class instance.
			/// </summary>
			/// <param name="_viewer">
			/// Current viewer.
			/// </param>
			/// <returns>
			/// New instance of shortest path finder.
			/// </returns>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object Create([System.Runtime.InteropServices.In]DRAROVEL_Viewer _viewer)
			{
				object result;
				result = new LorlaRel.NDK.DRAROVEL_ShortestPath(_viewer);
				return result;
			}

		}
		#endregion Private declarations
		
		internal string RoadNameField;
		
		internal string RoadLengthField;
		
		internal DRAROVEL_LayerVector VectorLayer;
		
		#region Private declarations
		/// <summary>
		/// Extent of last calculated result.
		/// </summary>
		internal DRAROVEL_Extent ResultExtent;
		
		/// <summary>
		/// Number of compass blocks (default 4).
		/// </summary>
		internal int CompassBlockCount;
		
		internal double TotalCostValue;
		
		internal double[] CostModifierValues;
		
		internal Borland.Vcl.TObjectList Links;
		
		internal DRAROVEL_Viewer Viewer;
		
		internal Borland.Vcl.TObjectList Nodes;
		
		internal DRAROVEL_RTree SpatialIndex;
		
		internal Borland.Vcl.TObjectList Edges;
		
		internal int NodeCounter;
		
		internal object StartNode;
		
		internal object StopNode;

		#endregion Private declarations

		/// <summary>
		/// Load the data from given ShapeLayer/
		/// </summary>
		/// <param name="_layer">
		/// Input layer consisting of DRAROVEL_ShapeArc.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void LoadTheData([System.Runtime.InteropServices.In]DRAROVEL_LayerVector _layer)
		{
			DRAROVEL_Shape shp;
			DRAROVEL_LayerVectorEnumerator _Enum;
			int maxIdx;
			bool _bExit;
			// Loading replaces the graph instead of merging with it. If the layer is null, the
			// graph stays released and StartPos and StopPos do nothing.
			ReleaseData();
			VectorLayer = _layer;
			if (Layer != null)
			{
				SpatialIndex = new DRAROVEL_RTree("");
				Nodes = new Borland.Vcl.TObjectList();
				Edges = new Borland.Vcl.TObjectList();
				if ((Viewer != null))
				{
					Viewer.BusyPrepare(this, LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_ROUTE_BUILD);
				}
				try
				{
					if ((Viewer != null))
					{
						maxIdx = _layer.GetLastUid();
					}
					else
					{
						maxIdx = 1;
					}
					_bExit = false;
					_Enum = Layer.Loop(LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), "").GetEnumerator();
					while (_Enum.MoveNext())
					{
						shp = _Enum.GetCurrent();
						if ((Viewer != null))
						{
							Viewer.BusyShake(this, shp.Uid, maxIdx, ref _bExit);
							if (_bExit)
							{
								break;
							}
						}
						// Shapes that are not arcs are ignored.
						if (shp is DRAROVEL_ShapeArc)
						{
							this.AddLink(shp as DRAROVEL_ShapeArc);
						}
					}
					// After the layer is loaded, arcs from the viewer's layer are merged into the
					// same graph.
					UpdateTheData();
				}
				finally
				{
					if ((Viewer != null))
					{
						Viewer.BusyRelease(this);
					}
				}
				// Start and stop are cleared because the node objects they pointed to were freed
				// by ReleaseData.
				this.StartNode = null;
				this.StopNode = null;
			}
		}
		
		/// <summary>
		/// Update the data from viewer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateTheData()
		{
			DRAROVEL_ShapeArc shp;
			DRAROVEL_LayerVectorEnumerator _Enum;
			DRAROVEL_Shape s;
			DRAROVEL_LayerVector updateLayer;
			if ((Viewer != null))
			{
				Viewer.BusyPrepare(this, LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_ROUTE_UPDATE);
			}
			try
			{
				if (Viewer != null)
				{
					updateLayer = Viewer.Get("") as DRAROVEL_LayerVector;
				}
				else
				{
					updateLayer = null;
				}
				if (updateLayer != null)
				{
					_Enum = updateLayer.Loop(LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), "").GetEnumerator();
					while (_Enum.MoveNext())
					{
						s = _Enum.GetCurrent();
						if ((Viewer != null))
						{
							if (Viewer.HourglassShake())
							{
								break;
							}
						}
						shp = s as DRAROVEL_ShapeArc;
						// Shapes with TagInternal above 2 are skipped. Setting it to 999 means a
						// later update will not add the same arc twice.
						if ((shp != null) && (shp.TagInternal <= 2))
						{
							AddLink(shp);
							shp.TagInternal = 999;
						}
					}
				}
				// After an update the start and stop must be set again.
				StartNode = null;
				StopNode = null;
			}
			finally
			{
				if ((Viewer != null))
				{
					Viewer.BusyRelease(this);
				}
			}
		}
		
		/// <summary>
		/// Add single link (be aware that this routine is NOT efficient).
		/// </summary>
		/// <param name="_shp">
		/// The shape to add.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddLink([System.Runtime.InteropServices.In]DRAROVEL_ShapeArc _shp)
		{
			ShapeLookup.ObjectTypeHelper edge;
			double cost, revCost;
			int row;
			int startId, stopId;
			DRAROVEL_Point ptStart;
			DRAROVEL_Point ptStop;
			ShortestPathNodes.ShapeBuffer node;
			DRAROVEL_LinkCostEventArgs costArgs;
			DRAROVEL_LinkTypeEventArgs typeArgs;
			// Zero-length arcs are skipped because both of their ends would fall on the same node.
			if (_shp.Length() == 0f)
			{
				return;
			}
			// The containers are created on demand, so AddLink also works before any LoadTheData.
			if (SpatialIndex == null)
			{
				SpatialIndex = new DRAROVEL_RTree("");
			}
			if (Nodes == null)
			{
				Nodes = new Borland.Vcl.TObjectList();
			}
			if (Edges == null)
			{
				Edges = new Borland.Vcl.TObjectList();
			}
			edge = new ShapeLookup.ObjectTypeHelper();
			Edges.Add(edge);
			_shp.Lock(DRAROVEL_Lock.gisLockProjection);
			ptStart = _shp.GetPoint(0, 0);
			try
			{
				// A missing or non-integer id field gives 0, which makes GetNodeAt match this end
				// by its coordinates.
				startId = LorlaRel.NDK.Units.GisDefs.VarToInt32(_shp.GetField(Strings.ResourceStrings.ResolveString(646396)));
			}
			catch (System.Exception _e1_)
			{
				Borland.Delphi.Units.System.ExceptionObject = _e1_;
				startId = 0;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			// The end point is the last vertex of the last part, so a multi-part arc becomes one
			// link.
			ptStop = _shp.GetPoint((_shp.GetNumParts() - 1), (_shp.GetPartSize((_shp.GetNumParts() - 1)) - 1));
			try
			{
				stopId = LorlaRel.NDK.Units.GisDefs.VarToInt32(_shp.GetField(Strings.ResourceStrings.ResolveString(646412)));
			}
			catch (System.Exception _e2_)
			{
				Borland.Delphi.Units.System.ExceptionObject = _e2_;
				stopId = 0;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			_shp.Unlock();
			node = GetNodeAt(ptStart, startId) as ShortestPathNodes.ShapeBuffer;
			edge.StartShape = node;
			node.Items.Add(edge);
			node = GetNodeAt(ptStop, stopId) as ShortestPathNodes.ShapeBuffer;
			edge.EndShape = node;
			node.Items.Add(edge);
			if ((Borland.Delphi.Units.System.CompareStrings(RoadLengthField, "") != 0))
			{
				cost = LorlaRel.NDK.Units.GisDefs.VarToDouble(_shp.GetField(RoadLengthField));
			}
			else
			{
				cost = _shp.Length();
			}
			// Both directions cost the same unless a LinkCost handler changes them.
			revCost = cost;
			if (FOnLinkCost != null)
			{
				costArgs = new DRAROVEL_LinkCostEventArgs(_shp, cost, revCost);
				try
				{
					this.FOnLinkCost(this, costArgs);
				}
				finally
				{
					// The handler's values are read back in finally, before the argument object is
					// freed.
					cost = costArgs.Cost;
					revCost = costArgs.RevCost;
					object o5;
					o5 = costArgs;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref o5);
					costArgs = o5 as DRAROVEL_LinkCostEventArgs;
				}
			}
			row = 0;
			if (FOnLinkType != null)
			{
				typeArgs = new DRAROVEL_LinkTypeEventArgs(_shp, row);
				try
				{
					this.FOnLinkType(this, typeArgs);
				}
				finally
				{
					row = typeArgs.LinkType;
					object o6;
					o6 = typeArgs;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref o6);
					typeArgs = o6 as DRAROVEL_LinkTypeEventArgs;
				}
			}
			edge.LeftBound = cost;
			edge.RightBound = revCost;
			// A type outside 0..9 is not stored, so the edge keeps its initial Flags value.
			if (((row >= 0) && (row <= 9)))
			{
				edge.Flags = ((uint)(row));
			}
			// The edge keeps only the uid and layer, and BuildPath fetches the arc again through
			// GetShape.
			edge.Index = _shp.Uid;
			edge.Layer = _shp.Layer;
			edge.IsDirty = false;
		}
		
		/// <summary>
		/// Set starting position and call calculation.
		/// </summary>
		/// <param name="_ptg">
		/// Position.
		/// </param>
		/// <param name="_prec">
		/// Maximum distance from the given position.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void StartPos([System.Runtime.InteropServices.In]DRAROVEL_Point _ptg, [System.Runtime.InteropServices.In]double _prec)
		{
			int _idx;
			double value, ComputedRange;
			if (Layer != null)
			{
				ComputedRange = 1.7e+308;
				// The search covers a square of half-side _prec, so a node at a corner may be up
				// to 1.41 times _prec away. For example, with _prec 10 the corner is about 14.1
				// away.
				_idx = SpatialIndex.FindFirst(0, LorlaRel.NDK.Units.GisDefs.GisExtent(((_ptg.X - _prec)), ((_ptg.Y - _prec)), ((_ptg.X + _prec)), ((_ptg.Y + _prec))));
				// If no node is found, StartNode keeps its previous value.
				if (_idx >= 0)
				{
					do
					{
						value = LorlaRel.NDK.Units.GisDefs.GisPoint2Point((Nodes[_idx] as ShortestPathNodes.ShapeBuffer).Origin, _ptg);
						if ((value < ComputedRange))
						{
							ComputedRange = value;
							this.StartNode = Nodes[_idx] as ShortestPathNodes.ShapeBuffer;
						}
						_idx = SpatialIndex.FindNext(0);
					} while (!(_idx < 0));
				}
				if ((Viewer != null))
				{
					Viewer.BusyPrepare(this, LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_ROUTE_FIND);
				}
				try
				{
					// Every call runs a full search. Setting the start before any stop gives an
					// empty result until StopPos is called.
					RunDijkstra();
					BuildPath();
				}
				finally
				{
					if ((Viewer != null))
					{
						Viewer.BusyRelease(this);
					}
				}
			}
		}
		
		/// <summary>
		/// Set ending position and call calculation.
		/// </summary>
		/// <param name="_ptg">
		/// Position.
		/// </param>
		/// <param name="_prec">
		/// Maximum distance from the given position.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void StopPos([System.Runtime.InteropServices.In]DRAROVEL_Point _ptg, [System.Runtime.InteropServices.In]double _prec)
		{
			int _idx;
			double value, ComputedRange;
			if (Layer != null)
			{
				ComputedRange = 1.7e+308;
				_idx = SpatialIndex.FindFirst(0, LorlaRel.NDK.Units.GisDefs.GisExtent(((_ptg.X - _prec)), ((_ptg.Y - _prec)), ((_ptg.X + _prec)), ((_ptg.Y + _prec))));
				if (_idx >= 0)
				{
					do
					{
						value = LorlaRel.NDK.Units.GisDefs.GisPoint2Point((Nodes[_idx] as ShortestPathNodes.ShapeBuffer).Origin, _ptg);
						if ((value < ComputedRange))
						{
							ComputedRange = value;
							this.StopNode = Nodes[_idx] as ShortestPathNodes.ShapeBuffer;
						}
						_idx = SpatialIndex.FindNext(0);
					} while (!(_idx < 0));
				}
				if ((Viewer != null))
				{
					Viewer.BusyPrepare(this, LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_ROUTE_FIND);
				}
				try
				{
					RunDijkstra();
					BuildPath();
				}
				finally
				{
					if ((Viewer != null))
					{
						Viewer.BusyRelease(this);
					}
				}
			}
		}

		#region Property accessor methods
		/// <summary>
		/// Field name to find a name ser for displaying calculation
		/// result.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string RoadName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				string result;
				result = RoadNameField;
				return result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				RoadNameField = value;
			}
		}
		
		/// <summary>
		/// Field name to find a custom length for displaying calculation
		/// result.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string RoadLength
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				string result;
				result = RoadLengthField;
				return result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				RoadLengthField = value;
			}
		}
		/// <summary>
		/// Optional cost (used only if link type contains value between
		/// 0..9).
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("CostModifiers")]
		[System.ComponentModel.Browsable(false)]
		public double this[int _idx]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				double result;
				result = get_CostModifier(_idx);
				return result;
			}
			
			[param:System.Runtime.InteropServices.In]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				set_CostModifier(_idx, value);
			}
		}
		
		/// <summary>
		/// Associated layer.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DRAROVEL_LayerVector Layer
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_LayerVector result;
				result = VectorLayer;
				return result;
			}
		}
		
		/// <summary>
		/// Number of shortest path links.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int ItemsCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				int result;
				result = getItemsCount();
				return result;
			}
		}
		
		/// <summary>
		/// Link Definition.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public LorlaRel.NDK.DRAROVEL_ShortestPathLink get_Items(int _idx)
		{
			LorlaRel.NDK.DRAROVEL_ShortestPathLink result;
			result = getItems(_idx);
			return result;
		}
		
		/// <summary>
		/// Extent of last calculated result.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DRAROVEL_Extent Extent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_Extent result;
				result = ResultExtent;
				return result;
			}
		}
		
		/// <summary>
		/// Set the crossedge blocks resolution.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int CompassBlocks
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				int result;
				result = CompassBlockCount;
				return result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				CompassBlockCount = value;
			}
		}
		
		/// <summary>
		/// Total cost of shortest path.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public double TotalCost
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				double result;
				result = TotalCostValue;
				return result;
			}
		}
		#endregion Property accessor methods

		/// <summary>
		/// Event fired for each link of the found path.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event DRAROVEL_LinkEvent Path
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				FOnPath = System.Delegate.Combine(FOnPath, value) as DRAROVEL_LinkEvent;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				FOnPath = System.Delegate.Remove(FOnPath, value) as DRAROVEL_LinkEvent;
			}
		}
		
		/// <summary>
		/// Event fired when the cost of a link is being calculated.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event DRAROVEL_LinkCostEvent LinkCost
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				FOnLinkCost = System.Delegate.Combine(FOnLinkCost, value) as DRAROVEL_LinkCostEvent;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				FOnLinkCost = System.Delegate.Remove(FOnLinkCost, value) as DRAROVEL_LinkCostEvent;
			}
		}
		
		/// <summary>
		/// Event fired when the type of a link is being defined.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event DRAROVEL_LinkTypeEvent LinkType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				FOnLinkType = System.Delegate.Combine(FOnLinkType, value) as DRAROVEL_LinkTypeEvent;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				FOnLinkType = System.Delegate.Remove(FOnLinkType, value) as DRAROVEL_LinkTypeEvent;
			}
		}
		
		/// <summary>
		/// Compute the compass block of a turn angle.
		/// </summary>
		/// <param name="_path">
		/// Shortest path finder providing the compass blocks resolution.
		/// </param>
		/// <param name="_angle">
		/// Turn angle in radians.
		/// </param>
		/// <returns>
		/// Compass block index.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static private int CompassBlock([System.Runtime.InteropServices.In]DRAROVEL_ShortestPath _path, [System.Runtime.InteropServices.In]double _angle)
		{
			int result;
			double blockSize;
			double dir;
			dir = ((_angle * 57.29577951308232));
			if ((dir < 0))
			{
				// This maps negative angles into 0..360, for example -30 to 330.
				dir = (360 + dir);
			}
			// The circle is split into twice CompassBlocks sectors, and Math.Abs makes a negative
			// count behave like a positive one. With 4, each sector is 45 degrees and sector k is
			// centred on k times 45.
			blockSize = (360.0 / (Math.Abs((_path.CompassBlocks << 1))));
			result = 0;
			// The loop runs up to twice the count, so angles just below 360 land in the last
			// sector and wrap to 0 below. For example, 350 gives 8, which becomes 0.
			for (int _idx = 0, _stop = Math.Abs((_path.CompassBlocks << 1)); _idx <= _stop; _idx++)
			{
				if ((dir < (blockSize * (_idx + 0.5))))
				{
					result = _idx;
					break;
				}
			}
			// Sectors past half the circle come back as negative values, so with 4 the results run
			// from -3 to 4. For example, 210 degrees gives 5, which becomes -3.
			if ((result > Math.Abs(_path.CompassBlocks)))
			{
				result = result - (Math.Abs((_path.CompassBlocks << 1)));
			}
			return result;
		}
	}

}
