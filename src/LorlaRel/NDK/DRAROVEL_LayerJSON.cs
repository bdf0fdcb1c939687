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
	/// shapes (with Z when positions have a third value), a feature without geometry an empty
	/// shape; the properties of the features become fields (numbers as float, booleans, nested
	/// objects and arrays as their JSON text, everything else as text). Build, ImportLayer and
	/// SaveData write the file anew as a FeatureCollection and read it back.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerJSON")]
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
			if (Borland.Delphi.Units.System.CompareStrings(Path, "") == 0)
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
					// A feature without geometry keeps its place and properties as an empty shape.
					if (shapes.Count == 0 && ftype == "Feature")
						shapes.Add(CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint));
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Build(string _path, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, DRAROVEL_DimensionType _dim)
		{
			base.Build(_path, _extent, _type, _dim);
			// An existing file stops the build; otherwise the empty layer is saved into itself.
			if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(_path))
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEEXIST, _path, 0);
			ImportLayer(this, LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false);
		}

		/// <summary>
		/// Writes the shapes of _layer (in _extent, meeting _scope, of _type unless it is Unknown)
		/// to Path as a FeatureCollection: each shape a Feature, its geometry as the shape exports
		/// it (ExportToJSON), its fields as properties. The file is written under a temporary
		/// name and replaces the old one (kept as a backup); then the layer reads it back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ImportLayer(DRAROVEL_LayerVector _layer, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, string _scope, bool _truncated)
		{
			if (_layer == null)
				return;
			if (!LorlaRel.NDK.Units.GisDefs.CheckFileWriteAccessEx(Path, true, true, true))
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSAVERROR, Path, 0);
			uint cnt = 0;
			int lastUid = _layer.GetLastUid();
			bool abort = false;
			bool first = true;
			string oldScope = null;
			object obj;
			System.Text.StringBuilder text = new System.Text.StringBuilder("{\"type\": \"FeatureCollection\", \"features\": [");

			if (_layer.Viewer != null)
				_layer.Viewer.BusyPrepare(_layer, Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] { Name }));
			try
			{
				ImportStructure(_layer);
				try
				{
					oldScope = _layer.Scope;
					_layer.Scope = "";
					DRAROVEL_LayerVectorEnumerator shapes = _layer.Loop(_extent, _scope).GetEnumerator();
					try
					{
						while (shapes.MoveNext())
						{
							DRAROVEL_Shape shape = shapes.GetCurrent();
							DRAROVEL_Shape exported = shape.PrepareExportShape(CS, _extent, _truncated, true);
							try
							{
								if (exported != null && !exported.IsDeleted && (_type == exported.ShapeType || _type == DRAROVEL_ShapeType.gisShapeTypeUnknown))
								{
									text.Append(first ? "\n" : ",\n");
									first = false;
									// An empty shape (a feature read without geometry) is written with a null geometry.
									text.Append("{\"type\": \"Feature\", \"geometry\": ").Append(exported.IsEmpty ? "null" : "{" + exported.ExportToJSON() + "}").Append(", \"properties\": {");
									bool firstField = true;
									for (int i = 0; i < Fields.Count; i++)
									{
										DRAROVEL_FieldInfo fi = FieldInfo(i);
										if (fi.Deleted || fi.Temporary)
											continue;
										text.Append(firstField ? "" : ", ").Append(System.Web.HttpUtility.JavaScriptStringEncode(fi.NewName, true)).Append(": ");
										text.Append(JsonValue(exported.GetFieldEx(fi.NewName)));
										firstField = false;
									}
									text.Append("}}");
								}
							}
							finally
							{
								if (!object.Equals(shape, exported))
								{
									obj = exported;
									LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
								}
							}
							if ((cnt % 100 == 1) && (_layer.Viewer != null))
							{
								_layer.Viewer.BusyShake(_layer, shape.Uid, lastUid, ref abort);
								if (abort)
									break;
							}
							cnt++;
						}
					}
					finally
					{
						obj = shapes;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
					}
				}
				finally
				{
					_layer.Scope = oldScope;
				}

				if (!abort)
				{
					text.Append("\n]}\n");
					try
					{
						System.IO.File.WriteAllText(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path), text.ToString(), new System.Text.UTF8Encoding(false));
					}
					catch (Exception E)
					{
						Borland.Delphi.Units.System.ExceptionObject = E;
						throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path), Borland.Delphi.Units.System.GetLastError());
					}
					// The old file becomes the backup and the new one takes its name; when that
					// fails, the backup is put back.
					Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(Path));
					Borland.Vcl.Units.SysUtils.RenameFile(Path, LorlaRel.NDK.Units.GisDefs.GetBackupName(Path));
					if (!Borland.Vcl.Units.SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path), Path))
					{
						Borland.Vcl.Units.SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(Path), Path);
						throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, Path, Borland.Delphi.Units.System.GetLastError());
					}
				}

				// The layer is read back from the file written (Items here names the reader's helper).
				base.Items.Clear();
				Fields.Clear();
				FIsModified = false;
				FIsOpened = false;
				Open();
			}
			finally
			{
				if (_layer.Viewer != null)
					_layer.Viewer.BusyRelease(_layer);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SaveData()
		{
			base.SaveData();
			// The whole layer is rewritten through ImportLayer.
			if (MustSave())
				ImportLayer(this, LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false);
		}

		/// <summary>A field value as JSON: null, true/false, a number with a dot, or a string.</summary>
		private static string JsonValue(object _value)
		{
			if (_value == null || Borland.Vcl.Units.Variants.VarIsNull(_value) || Borland.Vcl.Units.Variants.VarIsEmpty(_value))
				return "null";
			if (_value is bool)
				return (bool)_value ? "true" : "false";
			if (Borland.Vcl.Units.Variants.VarIsNumeric(_value))
				return LorlaRel.NDK.Units.GisDefs.DotFloatToStr(Convert.ToDouble(_value));
			return System.Web.HttpUtility.JavaScriptStringEncode(LorlaRel.NDK.Units.GisDefs.VarToString(_value), true);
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
					// Nested objects and arrays are kept as their JSON text (the writer takes no
					// text, not even an empty one, in a null).
					XElement copy = new XElement("root", _e.Attribute("type"), _e.Nodes());
					foreach (XElement n in copy.Descendants())
						if (JsonType(n) == "null")
							n.RemoveNodes();
					using (System.IO.MemoryStream m = new System.IO.MemoryStream())
					{
						using (XmlDictionaryWriter writer = JsonReaderWriterFactory.CreateJsonWriter(m, System.Text.Encoding.UTF8, false))
							copy.WriteTo(writer);
						return System.Text.Encoding.UTF8.GetString(m.ToArray());
					}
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
