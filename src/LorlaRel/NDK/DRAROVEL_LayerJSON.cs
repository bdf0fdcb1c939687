using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Xml;
using System.Xml.Linq;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Layer for GeoJSON text files ("simple features"). setUp reads the whole file into
	/// memory: a FeatureCollection, a single Feature or a bare geometry. Point, MultiPoint,
	/// LineString, MultiLineString, Polygon, MultiPolygon and GeometryCollection members become
	/// shapes (with Z when positions have a third value); the properties of the features become
	/// fields (numbers as float, booleans, everything else as text).
	/// </summary>
	[Elrevia.Delphi.TUnitName("LorlaRel.NDK.GisLayerJSON")]
	public class DRAROVEL_LayerJSON : DRAROVEL_LayerVector
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerJSON()
		{
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeExportable | DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setUp()
		{
			base.setUp();
			if (Elrevia.Delphi.Units.System.CompareStrings(Path, "") == 0)
				return;
			XElement root;
			try
			{
				byte[] text = System.IO.File.ReadAllBytes(Path);
				using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(text, XmlDictionaryReaderQuotas.Max))
					root = XElement.Load(reader);
			}
			catch (System.IO.IOException)
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
			}
			catch (Exception)
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT, Path, 0);
			}

			List<XElement> features = new List<XElement>();
			string type = Member(root, "type") == null ? "" : Member(root, "type").Value;
			if (type == "FeatureCollection")
			{
				XElement list = Member(root, "features");
				if (list != null)
					features.AddRange(list.Elements());
			}
			else
				features.Add(root);

			// Fields first: the union of all property names, typed by their first non-null value.
			List<string> names = new List<string>();
			foreach (XElement feature in features)
			{
				XElement props = Member(feature, "properties");
				if (props == null || JsonType(props) != "object")
					continue;
				foreach (XElement p in props.Elements())
				{
					string name = MemberName(p);
					if (names.Contains(name) || JsonType(p) == "null")
						continue;
					names.Add(name);
					switch (JsonType(p))
					{
						case "number":
							AddFieldInternal(name, DRAROVEL_FieldType.gisFieldTypeFloat, 20, 6);
							break;
						case "boolean":
							AddFieldInternal(name, DRAROVEL_FieldType.gisFieldTypeBoolean, 1, 0);
							break;
						default:
							AddFieldInternal(name, DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
							break;
					}
				}
			}

			try
			{
				foreach (XElement feature in features)
				{
					string ftype = Member(feature, "type") == null ? "" : Member(feature, "type").Value;
					XElement geometry = ftype == "Feature" ? Member(feature, "geometry") : feature;
					List<DRAROVEL_Shape> shapes = new List<DRAROVEL_Shape>();
					if (geometry != null && JsonType(geometry) == "object")
						BuildShapes(geometry, shapes);
					XElement props = ftype == "Feature" ? Member(feature, "properties") : null;
					foreach (DRAROVEL_Shape shape in shapes)
						if (props != null && JsonType(props) == "object")
							foreach (XElement p in props.Elements())
							{
								object value = Value(p);
								if (value != null)
									shape.SetField(MemberName(p), value);
							}
				}
			}
			catch (EGIS_Exception)
			{
				throw;
			}
			catch (Exception)
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT, Path, 0);
			}
			finally
			{
				FIsModified = false;
			}
		}

		/// <summary>Creates the shape(s) of one GeoJSON geometry object.</summary>
		private void BuildShapes(XElement _geometry, List<DRAROVEL_Shape> _shapes)
		{
			string type = Member(_geometry, "type") == null ? "" : Member(_geometry, "type").Value;
			XElement coords = Member(_geometry, "coordinates");
			switch (type)
			{
				case "Point":
					_shapes.Add(MakeShape(DRAROVEL_ShapeType.gisShapeTypePoint, new[] { new[] { coords } }));
					break;
				case "MultiPoint":
					_shapes.Add(MakeShape(DRAROVEL_ShapeType.gisShapeTypeMultiPoint, new[] { Items(coords) }));
					break;
				case "LineString":
					_shapes.Add(MakeShape(DRAROVEL_ShapeType.gisShapeTypeArc, new[] { Items(coords) }));
					break;
				case "MultiLineString":
					_shapes.Add(MakeShape(DRAROVEL_ShapeType.gisShapeTypeArc, Parts(Items(coords))));
					break;
				case "Polygon":
					_shapes.Add(MakeShape(DRAROVEL_ShapeType.gisShapeTypePolygon, Parts(Items(coords))));
					break;
				case "MultiPolygon":
				{
					List<XElement[]> rings = new List<XElement[]>();
					foreach (XElement polygon in Items(coords))
						rings.AddRange(Parts(Items(polygon)));
					_shapes.Add(MakeShape(DRAROVEL_ShapeType.gisShapeTypePolygon, rings.ToArray()));
					break;
				}
				case "GeometryCollection":
				{
					XElement members = Member(_geometry, "geometries");
					if (members != null)
						foreach (XElement g in members.Elements())
							BuildShapes(g, _shapes);
					break;
				}
			}
		}

		private static XElement[] Items(XElement _array)
		{
			return _array == null ? new XElement[0] : new List<XElement>(_array.Elements()).ToArray();
		}

		private static XElement[][] Parts(XElement[] _arrays)
		{
			XElement[][] parts = new XElement[_arrays.Length][];
			for (int i = 0; i < _arrays.Length; i++)
				parts[i] = Items(_arrays[i]);
			return parts;
		}

		/// <summary>A shape of the given type with one part per position list.</summary>
		private DRAROVEL_Shape MakeShape(DRAROVEL_ShapeType _type, XElement[][] _parts)
		{
			bool hasZ = false;
			foreach (XElement[] part in _parts)
				foreach (XElement pos in part)
					if (pos != null && new List<XElement>(pos.Elements()).Count >= 3)
						hasZ = true;
			DRAROVEL_Shape shape = CreateShape(_type, hasZ ? DRAROVEL_DimensionType.gisDimensionTypeZ : DRAROVEL_DimensionType.gisDimensionType2D);
			shape.Lock(DRAROVEL_Lock.gisLockExtent);
			try
			{
				foreach (XElement[] part in _parts)
				{
					shape.AddPart();
					foreach (XElement pos in part)
					{
						if (pos == null)
							continue;
						List<XElement> v = new List<XElement>(pos.Elements());
						if (v.Count < 2)
							continue;
						double x = Number(v[0]);
						double y = Number(v[1]);
						if (hasZ)
							shape.AddPoint3D(LorlaRel.NDK.Units.GisDefs.GisPoint3D(x, y, v.Count >= 3 ? Number(v[2]) : 0));
						else
							shape.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(x, y));
					}
				}
			}
			finally
			{
				shape.Unlock();
			}
			return shape;
		}

		private static double Number(XElement _e)
		{
			return double.Parse(_e.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>The value of a property: double, bool, text; null for a JSON null.</summary>
		private static object Value(XElement _e)
		{
			switch (JsonType(_e))
			{
				case "null":
					return null;
				case "number":
					return Number(_e);
				case "boolean":
					return _e.Value == "true";
				case "string":
					return _e.Value;
				default:
					// Nested objects and arrays are kept as their text content.
					return _e.ToString(SaveOptions.DisableFormatting);
			}
		}

		private static string JsonType(XElement _e)
		{
			XAttribute t = _e.Attribute("type");
			return t == null ? "string" : t.Value;
		}

		/// <summary>Member name: the element name, or the "item" attribute for names that are not XML names.</summary>
		private static string MemberName(XElement _e)
		{
			XAttribute item = _e.Attribute("item");
			return item != null ? item.Value : XmlConvert.DecodeName(_e.Name.LocalName);
		}

		private static XElement Member(XElement _object, string _name)
		{
			if (_object == null)
				return null;
			foreach (XElement e in _object.Elements())
				if (MemberName(e) == _name)
					return e;
			return null;
		}

		static DRAROVEL_LayerJSON()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerJSON).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class LayerJsonClass : DRAROVEL_LayerVector.LayerVectorClass
		{
			public static DRAROVEL_LayerJSON.LayerJsonClass SharedInstance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public LayerJsonClass()
				: base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerJSON).TypeHandle;
				FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				object layer = new DRAROVEL_LayerJSON();
				return layer;
			}

			static LayerJsonClass()
			{
				SharedInstance = new DRAROVEL_LayerJSON.LayerJsonClass();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerJSON).TypeHandle);
			}
		}
	}
}
