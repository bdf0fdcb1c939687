/*
 * Registers an S-57 reader as a local vector layer type for reading, and builds the layer by
 * letting a DRAROVEL_FileS57 parser drive callbacks on it while it parses. setUp wires the
 * callbacks, parses, and then frees the parser, so everything the parser produces must be stored
 * in shapes and sublayers. The callbacks share CurrentShape: CreateNewShape sets and locks it, the
 * vertex, attribute, style and layer handlers change it, and BuildPolygonGeometry unlocks it and
 * rebuilds polygon rings. Shapes are routed into named sublayers that are created on first use,
 * and their field structure is merged into the main layer after parsing.
 */
using System.Runtime.CompilerServices;

using dw = System;
using pp = System.Drawing;
using ct = LorlaRel.NDK.Units.GisRegistredLayers;
using nt = LorlaRel.NDK.Units.GisResource;
namespace LorlaRel.NDK
{
	public class Unit_GisLayerS57
	{
		[dw.Runtime.InteropServices.ComVisible(false)]
		[dw.CLSCompliant(false)]
		public class GisLayerS57ClassRef : Borland.Delphi.ComponentClassType
		{
			public static GisLayerS57ClassRef Instance;

			// Constructor
			public GisLayerS57ClassRef() : base()
			{
				FInstanceTypeHandle = typeof(Unit_GisLayerS57).TypeHandle;
			} // Create

			static GisLayerS57ClassRef()
			{
				Instance = new GisLayerS57ClassRef();
				// Runs the static constructor of Unit_GisLayerS57, which in turn runs that of
				// Units.GisLayerS57.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerS57).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				object result = new Unit_GisLayerS57
				();
				return result;
			}
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		// Returns the class name of Self
		public static string ClassName(GisLayerS57ClassRef Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		// Verifies whether Name is the class name of Self
		public static bool ClassNameIs(GisLayerS57ClassRef Self, string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		// Returns the class parent of Self
		public static Borland.Delphi.ComponentClassType ClassParent(GisLayerS57ClassRef Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		// Retrieves the type info of Self
		public static dw.Type ClassInfo(GisLayerS57ClassRef Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		// Tests whether Self is or inherits from AClass
		public static bool InheritsFrom(GisLayerS57ClassRef Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static dw.Reflection.MemberInfo MethodAddress(GisLayerS57ClassRef Self, string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName(GisLayerS57ClassRef Self, dw.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress(string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		static Unit_GisLayerS57()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerS57).TypeHandle);
		}

		public Unit_GisLayerS57() : base()
		{
		}

		[MethodImplAttribute(dw.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SelfRegisterLayer(GisLayerS57ClassRef Self)
		{
			// Passes the DRAROVEL_LayerS57 class reference so the registry can create layers
			// through its CreateInstance, and marks the format as vector, local and readable.
			ct.RegisterLayer(Strings.ResourceStrings.ResolveString(371850), Strings.ResourceStrings.ResolveString(371866), DRAROVEL_LayerS57.LayerS57ClassRef.Instance, Strings.ResourceStrings.ResolveString(371894), LorlaRel.NDK.DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, LorlaRel.NDK.DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, LorlaRel.NDK.DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, false);
		} // SelfRegisterLayer

	} // Unit_GisLayerS57
	public class DRAROVEL_LayerS57 : DRAROVEL_LayerVector
	{
		[dw.Runtime.InteropServices.ComVisible(false)]
		[dw.CLSCompliant(false)]
		public class LayerS57ClassRef : LayerVectorClass
		{
			public static LayerS57ClassRef Instance;

			// Constructor
			public LayerS57ClassRef() : base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerS57).TypeHandle;
				// Links to the vector layer's class reference so that ClassParent and InheritsFrom
				// can walk up to it.
				FClassParent = LayerVectorClass.Instance;
			} // Create

			static LayerS57ClassRef()
			{
				Instance = new LayerS57ClassRef();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerS57).TypeHandle);
			}

			public override object CreateInstance()
			{
				object result = new DRAROVEL_LayerS57
				();
				return result;
			}
		}

		/// <summary>
		/// Holds a DRAROVEL_FileS57 only while setUp runs; it is freed in setUp's finally block.
		/// </summary>
		internal object S57File;
		/// <summary>
		/// Shape under construction. The handlers use it without a null check, so the parser must
		/// raise the new-shape event before any other shape event.
		/// </summary>
		internal DRAROVEL_Shape CurrentShape;
		/// <summary>
		/// Starts as true in the constructor and is passed to the parser in setUp.
		/// </summary>
		internal bool UseS57DrawFlag;
		internal string LayerNameValue;

		// Add sublayer
		internal void AddSubLayer(string name, string caption)
		{
			DRAROVEL_SubLayerVector subLayer;
			string layerName;
			if(SubLayers == null)
			{
				SubLayers = new Borland.Vcl.TObjectList();
			}
			layerName = name;
			for(int index = 0; index < SubLayers.Count; index++)
			{
				if(Borland.Delphi.Units.System.CompareStrings(( SubLayers[index] as DRAROVEL_LayerVector ).Name, layerName) == 0)
				{
					return;
				}
			}
			subLayer = new DRAROVEL_SubLayerVector();
			subLayer.Name = layerName;
			subLayer.Caption = caption;
			subLayer.Viewer = Viewer;
			subLayer.SupportedShapes = DRAROVEL_ShapeSet.gisShapeTypePoint | DRAROVEL_ShapeSet.gisShapeTypeMultiPoint | DRAROVEL_ShapeSet.gisShapeTypeArc | DRAROVEL_ShapeSet.gisShapeTypePolygon;
			subLayer.SubLayersField = Strings.ResourceStrings.ResolveString(371906);
			// The sublayer takes the parent's Params through Assign when it is created.
			subLayer.Params.Assign(Params);
			subLayer.IgnoreShapeParams = IgnoreShapeParams;
			SubLayers.Add(subLayer);
			// Adds four fields with the same types and widths as the four that setUp adds to the
			// main layer: one number of width 10 and three strings of width 1.
			subLayer.AddFieldInternal(Strings.ResourceStrings.ResolveString(371920), DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
			subLayer.AddFieldInternal(Strings.ResourceStrings.ResolveString(371932), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
			subLayer.AddFieldInternal(Strings.ResourceStrings.ResolveString(371946), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
			subLayer.AddFieldInternal(Strings.ResourceStrings.ResolveString(371970), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
			subLayer.ParentLayer = this;
			// The S-57 drawing colours are applied after Assign, so they replace the gray outline
			// and black label colours taken from the parent.
			if(UseS57Draw)
			{
				subLayer.Params.Area.OutlineColor = LorlaRel.NDK.Units.GisDefs.ConvertColor(Borland.Vcl.TColor.clGray);
				subLayer.Params.Labels.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(Borland.Vcl.TColor.clBlack);
			}
			subLayer.Params.Labels.Field = Strings.ResourceStrings.ResolveString(371990);
		} // AddSubLayer

		/// <summary>
		/// Returns the layer itself when there is no list or no name matches, so shapes fall back
		/// to the main layer.
		/// </summary>
		internal DRAROVEL_LayerVector FindSubLayer(string name)
		{
			DRAROVEL_LayerVector result;
			result = this;
			if(SubLayers != null)
			{
				for(int index = 0; index < SubLayers.Count; index++)
				{
					if(Borland.Delphi.Units.System.CompareStrings(( SubLayers[index] as DRAROVEL_SubLayerVector ).Name, name) == 0)
					{
						result = ( SubLayers[index] as DRAROVEL_LayerVector );
						break;
					}
				}
			}
			return result;
		} // GetSubLayer

		// Rebuild polygon from its edges
		internal void BuildPolygonGeometry()
		{
			DRAROVEL_Shape polygon;
			Borland.Vcl.TObjectList edges;
			DRAROVEL_ShapeArc edge;
			CurrentShape.Unlock();
			if(CurrentShape.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
			{
				// The list owns its arcs, so freeing it in the finally block also frees every
				// edge.
				edges = new Borland.Vcl.TObjectList(true);
				try
				{
					for(int part = 0; part < CurrentShape.GetNumParts(); part++)
					{
						edge = new DRAROVEL_ShapeArc();
						edge.AddPart();
						for(int point = 0; point < CurrentShape.GetPartSize(part) - 1; point++)
						{
							edge.AddPoint3D(CurrentShape.GetPoint3D(part, point));
						}
						edges.Add(edge);
					}
					// When no polygon is built, the shape keeps the geometry it had when it was
					// parsed.
					polygon = LorlaRel.NDK.Units.GisGeometryFactory.GisBuildPolygonFromEdges(edges, 0d, null, null, false, -1, null, false);
					try
					{
						if(polygon != null)
						{
							CurrentShape.CopyGeometry(polygon);
						}
					}
					finally
					{
						object polygonObject = polygon;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref polygonObject);
					}
				}
				finally
				{
					object edgesObject = edges;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref edgesObject);
				}
			}
		} // PostprocessShape

		internal void AddShapePart()
		{
			CurrentShape.AddPart();
		} // OnAddPart

		internal void CreateNewShape(DRAROVEL_ShapeType shapeType, DRAROVEL_DimensionType dimension)
		{

			// Locks the projection while vertices arrive and opens the first part, so coordinates
			// can be added straight away.
			CurrentShape = CreateShape(shapeType);
			CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
			CurrentShape.AddPart();
		} // OnNewShape

		internal void AddCoordinate(DRAROVEL_Point3D point)
		{
			CurrentShape.AddPoint3D(point);
		} // OnAddVertex

		/// <summary>
		/// Ensures the field exists as a string of width 1 on both the main layer and the shape's
		/// current layer, then sets the value. A field that already exists keeps its type.
		/// </summary>
		internal void AddAttribute(string name, string value)
		{
			if(FindField(name) < 0)
				AddFieldInternal(name, DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
			if(CurrentShape.Layer.FindField(name) < 0)
				CurrentShape.Layer.AddFieldInternal(name, DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
			CurrentShape.SetField(name, value);
		} // OnAddAttribute

		internal void SetFillColor(pp.Color color)
		{
			// For polygons, the outline is also reset to RGB(165,166,148), so an outline colour
			// set earlier on the same shape is lost. An outline colour set after this call wins.
			if(CurrentShape.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
			{
				CurrentShape.Params.Area.Color = color;
				CurrentShape.Params.Area.OutlineColor = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisDefs.RGBToColor(165, 166, 148));
			}
			else
			if(CurrentShape.ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc)
			{
				CurrentShape.Params.Line.Color = color;
			}
			else
			{
				CurrentShape.Params.Marker.Color = color;
			}
		} // OnSetColor

		/// <summary>
		/// Chooses the polygon area, arc line, or marker outline by shape type, in the same way as
		/// SetFillColor.
		/// </summary>
		internal void SetOutlineColor(pp.Color color)
		{
			if(CurrentShape.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
			{
				CurrentShape.Params.Area.OutlineColor = color;
			}
			else
			if(CurrentShape.ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc)
			{
				CurrentShape.Params.Line.OutlineColor = color;
			}
			else
			{
				CurrentShape.Params.Marker.OutlineColor = color;
			}
		} // OnSetOutlineColor

		/// <summary>
		/// Every type except polygon, points included, writes to the line style.
		/// </summary>
		internal void SetPenStyle(DRAROVEL_PenStyle style)
		{
			if(CurrentShape.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
			{
				CurrentShape.Params.Area.OutlineStyle = style;
			}
			else
			{
				CurrentShape.Params.Line.Style = style;
			}
		} // OnSetStyle

		/// <summary>
		/// Chooses the target by shape type in the same way as SetFillColor.
		/// </summary>
		internal void SetBrushStyle(DRAROVEL_BrushStyle pattern)
		{
			if(CurrentShape.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
			{
				CurrentShape.Params.Area.Pattern = pattern;
			}
			else
			if(CurrentShape.ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc)
			{
				CurrentShape.Params.Line.Pattern = pattern;
			}
			else
			{
				CurrentShape.Params.Marker.Pattern = pattern;
			}
		} // OnSetBrush

		/// <summary>
		/// AddSubLayer must run first so that FindSubLayer finds the name, and AddSubLayer does
		/// nothing for a name that already exists.
		/// </summary>
		internal void SetLayer(string name, string caption)
		{
			AddSubLayer(name, caption);
			CurrentShape.Layer = FindSubLayer(name);
		} // OnSetLayer

		/// <summary>
		/// Left empty, so requests to use an R-tree change nothing for this layer.
		/// </summary>
		protected internal override void setUseRTree(bool _value)
		{
		}

		/// <summary>
		/// Order of steps: create the parser, add the base fields, wire the callbacks, set styles
		/// and the coordinate system, parse, then merge sublayer fields. The finally block releases
		/// the busy state and frees the parser even when parsing fails.
		/// </summary>
		protected internal override void setUp()
		{
			base.setUp();

			try
			{
				S57File = new DRAROVEL_FileS57(Path);
				// prepare Busy if necessary
				if(Viewer != null)
				{
					Viewer.BusyPrepare(this, Strings.ResourceStrings.ResolveString(372010));
				}
				// These four fields match the ones each sublayer gets in AddSubLayer.
				AddFieldInternal(Strings.ResourceStrings.ResolveString(372024), DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
				AddFieldInternal(Strings.ResourceStrings.ResolveString(372036), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
				AddFieldInternal(Strings.ResourceStrings.ResolveString(372050), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
				AddFieldInternal(Strings.ResourceStrings.ResolveString(372074), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
				( S57File as DRAROVEL_FileS57 ).set_OnNewShape(new T_ExecNewShape(CreateNewShape));
				( S57File as DRAROVEL_FileS57 ).set_OnEndShape(new T_ExecEndShape(BuildPolygonGeometry));
				( S57File as DRAROVEL_FileS57 ).set_OnAddPart(new T_ExecAddPart(AddShapePart));
				( S57File as DRAROVEL_FileS57 ).set_OnAddCoord(new T_ExecAddCoord(AddCoordinate));
				( S57File as DRAROVEL_FileS57 ).set_OnAddAttr(new T_ExecAddAttr(AddAttribute));
				( S57File as DRAROVEL_FileS57 ).set_OnSetColor(new T_ExecSetColor(SetFillColor));
				( S57File as DRAROVEL_FileS57 ).set_OnSetOutlineColor(new T_ExecSetColor(SetOutlineColor));
				( S57File as DRAROVEL_FileS57 ).set_OnSetStyle(new T_ExecSetStyle(SetPenStyle));
				( S57File as DRAROVEL_FileS57 ).set_OnSetBrush(new T_ExecSetBrush(SetBrushStyle));
				( S57File as DRAROVEL_FileS57 ).set_OnSetLayer(new T_ExecSetLayer(SetLayer));
				( S57File as DRAROVEL_FileS57 ).UseS57Draw = UseS57Draw;
				( S57File as DRAROVEL_FileS57 ).LayerName = LayerName;
				if(UseS57Draw)
				{
					Params.Area.OutlineColor = LorlaRel.NDK.Units.GisDefs.ConvertColor(Borland.Vcl.TColor.clGray);
					Params.Labels.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(Borland.Vcl.TColor.clBlack);
				}
				Params.Labels.Field = Strings.ResourceStrings.ResolveString(372094);
				// EPSG 4326 is the WGS 84 geographic coordinate system.
				SetCSByEPSG(4326);
				try
				{
					// Read S57 file
					( S57File as DRAROVEL_FileS57 ).ParseS57();
					// Brings fields that AddAttribute added to sublayers into the main layer's
					// structure, without forcing them.
					if(SubLayers != null)
					{
						for(int index = 0; index < SubLayers.Count; index++)
						{
							MergeStructure(( SubLayers[index] as DRAROVEL_LayerVector ), false);
						}
					}
				}
				catch(dw.Exception ex)
				{
					// Records the original exception, then reports any parse or merge failure as a
					// bad-format error for Path.
					Borland.Delphi.Units.System.ExceptionObject = ex;
					throw new EGIS_Exception(nt.GIS_RS_ERR_FILEBADFORMAT, Path, 0);
				}
				// The file age is set only when Path exists as a file.
				if(LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path))
					FAge = (dw.DateTime)LorlaRel.NDK.Units.GisDefs.GisFileAge(Path);
				FFileInfo = Strings.ResourceStrings.ResolveString(372114);
			}
			finally
			{
				// finalize Busy if necessary
				if(Viewer != null)
				{
					Viewer.BusyRelease(this);
				}
				// Frees the parser through a local variable because FreeObject takes a ref object,
				// then writes the local back to the field.
				object file = S57File;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref file);
				S57File = file;
				FIsModified = false;
			}
		} // doOpen

		/// <summary>
		/// Adds nothing beyond the base destruction.
		/// </summary>
		protected internal override void doDestroy()
		{

			base.doDestroy();
		}

		public DRAROVEL_LayerS57() : base()
		{
			// Marks the layer as persistent and as held in memory.
			FSubType |= (DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeInMemory);
			UseS57DrawFlag = true;
		}

		[System.ComponentModel.Browsable(false)]
		public bool UseS57Draw
		{
			get
			{
				return UseS57DrawFlag;
			} // UseS57Draw

			set => UseS57DrawFlag = value;
		} // UseS57Draw

		[System.ComponentModel.Browsable(false)]
		public string LayerName
		{
			get
			{
				return LayerNameValue;
			} // LayerName
			set => LayerNameValue = value;
		} // LayerName


		static DRAROVEL_LayerS57()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerS57).TypeHandle);
		}

	} // DRAROVEL_LayerS57
} // namespace LorlaRel.NDK
