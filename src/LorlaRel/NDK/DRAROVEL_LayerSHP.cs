using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Layer for ESRI shapefiles. setUp reads the geometry file (.shp) and the attribute table
	/// (.dbf next to it, when present) into memory: points, multipoints, polylines and polygons,
	/// 2D or with Z and/or M, one shape per record (a null record an empty one), each with the
	/// attributes of the table row of the same number (a row marked deleted deletes its shape).
	/// Build, ImportLayer and SaveData write the .shp, .shx and .dbf anew (one shape type per
	/// file) and read them back.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSHP")]
	public class DRAROVEL_LayerSHP : DRAROVEL_LayerVector
	{
		/// <summary>Shape type code of the main file header (1 point, 3 polyline, 5 polygon, 8 multipoint, +10 Z, +20 M).</summary>
		internal int FileShapeType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerSHP()
		{
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeExportable | DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setUp()
		{
			base.setUp();
			if (Borland.Delphi.Units.System.CompareStrings(Path, "") == 0)
				return;
			byte[] shp;
			try
			{
				shp = File.ReadAllBytes(Path);
			}
			catch (Exception)
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
			}
			if (shp.Length < 100 || ReadInt32BE(shp, 0) != 9994)
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT, Path, 0);
			FileShapeType = BitConverter.ToInt32(shp, 32);

			DbfTable table = DbfTable.Open(System.IO.Path.ChangeExtension(Path, ".dbf"));
			if (table != null)
				for (int i = 0; i < table.Fields.Length; i++)
					AddFieldInternal(table.Fields[i].Name, table.Fields[i].Type, table.Fields[i].Width, table.Fields[i].Decimals);

			if (Viewer != null)
				Viewer.BusyPrepare(this, Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_READ, new object[] { Name }));
			try
			{
				int pos = 100;
				int recordIndex = 0;
				while (pos + 8 <= shp.Length)
				{
					int contentBytes = ReadInt32BE(shp, pos + 4) * 2;
					int content = pos + 8;
					if (contentBytes < 4 || content + contentBytes > shp.Length)
						break;
					DRAROVEL_Shape shape = ReadRecord(shp, content, contentBytes);
					if (shape != null && table != null)
						table.ApplyRow(recordIndex, shape);
					recordIndex++;
					pos = content + contentBytes;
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
				// The shapes read are the stored ones, neither added nor edited.
				for (int i = 0; i < FItems.Count; i++)
					((DRAROVEL_Shape)FItems[i]).FIsNewShape = ((DRAROVEL_Shape)FItems[i]).FIsModified = false;
				FIsModified = false;
				if (Viewer != null)
					Viewer.BusyRelease(this);
			}
		}

		/// <summary>
		/// Builds the shape of one record (content starts with its shape type); a null shape
		/// gives an empty shape of the file's type, so that uids stay record numbers; an unknown
		/// type gives null.
		/// </summary>
		private DRAROVEL_Shape ReadRecord(byte[] _b, int _p, int _len)
		{
			int type = BitConverter.ToInt32(_b, _p);
			bool isNull = type == 0;
			if (isNull)
				type = FileShapeType;
			bool hasZ = type == 11 || type == 13 || type == 15 || type == 18 || type == 31;
			// M values follow the X and Y values of an M record (21, 23, 25, 28) and the Z values
			// of a Z record that carries them.
			bool mayM = hasZ || (type > 20 && type < 30);
			DRAROVEL_Shape shape;
			switch (type)
			{
				case 1:
				case 11:
				case 21:
				{
					int ms = _p + (hasZ ? 28 : 20);
					bool hasM = mayM && ms + 8 <= _p + _len;
					shape = CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint, Dimension(hasZ, hasM));
					shape.Lock(DRAROVEL_Lock.gisLockExtent);
					try
					{
						if (!isNull)
						{
							shape.AddPart();
							AddVertex(shape, _b, _p + 4, hasZ ? _p + 20 : -1, hasM ? ms : -1);
						}
					}
					finally
					{
						shape.Unlock();
					}
					return shape;
				}
				case 8:
				case 18:
				case 28:
				{
					int count = isNull ? 0 : BitConverter.ToInt32(_b, _p + 36);
					int pts = _p + 40;
					int zs = pts + count * 16 + 16;
					int ms = (hasZ ? zs + count * 8 : pts + count * 16) + 16;
					bool hasM = mayM && ms + count * 8 <= _p + _len;
					shape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeMultiPoint, Dimension(hasZ, hasM));
					shape.Lock(DRAROVEL_Lock.gisLockExtent);
					try
					{
						shape.AddPart();
						for (int i = 0; i < count; i++)
							AddVertex(shape, _b, pts + i * 16, hasZ ? zs + i * 8 : -1, hasM ? ms + i * 8 : -1);
					}
					finally
					{
						shape.Unlock();
					}
					return shape;
				}
				case 3:
				case 13:
				case 23:
				case 5:
				case 15:
				case 25:
				case 31:
				{
					int parts = isNull ? 0 : BitConverter.ToInt32(_b, _p + 36);
					int count = isNull ? 0 : BitConverter.ToInt32(_b, _p + 40);
					int partIndex = _p + 44;
					// A multipatch has a part type array after the part starts.
					int pts = partIndex + parts * 4 + (type == 31 ? parts * 4 : 0);
					int zs = pts + count * 16 + 16;
					int ms = (hasZ ? zs + count * 8 : pts + count * 16) + 16;
					bool hasM = mayM && ms + count * 8 <= _p + _len;
					bool polygon = type == 5 || type == 15 || type == 25 || type == 31;
					shape = CreateShape(polygon ? DRAROVEL_ShapeType.gisShapeTypePolygon : DRAROVEL_ShapeType.gisShapeTypeArc, Dimension(hasZ, hasM));
					shape.Lock(DRAROVEL_Lock.gisLockExtent);
					try
					{
						for (int part = 0; part < parts; part++)
						{
							int first = BitConverter.ToInt32(_b, partIndex + part * 4);
							int last = part + 1 < parts ? BitConverter.ToInt32(_b, partIndex + (part + 1) * 4) : count;
							shape.AddPart();
							for (int i = first; i < last && i < count; i++)
								AddVertex(shape, _b, pts + i * 16, hasZ ? zs + i * 8 : -1, hasM ? ms + i * 8 : -1);
						}
					}
					finally
					{
						shape.Unlock();
					}
					return shape;
				}
				default:
					return null;
			}
		}

		private static DRAROVEL_DimensionType Dimension(bool _z, bool _m)
		{
			if (_m)
				return _z ? DRAROVEL_DimensionType.gisDimensionTypeZM : DRAROVEL_DimensionType.gisDimensionTypeM;
			return _z ? DRAROVEL_DimensionType.gisDimensionTypeZ : DRAROVEL_DimensionType.gisDimensionType2D;
		}

		/// <summary>Adds the vertex at _xy, with the Z at _z and the M at _m where they are not -1.</summary>
		private static void AddVertex(DRAROVEL_Shape _shape, byte[] _b, int _xy, int _z, int _m)
		{
			double x = BitConverter.ToDouble(_b, _xy);
			double y = BitConverter.ToDouble(_b, _xy + 8);
			double m = _m >= 0 ? BitConverter.ToDouble(_b, _m) : 0;
			if (_z >= 0 && _z + 8 <= _b.Length)
				_shape.AddPoint3D(LorlaRel.NDK.Units.GisDefs.GisPoint3D(x, y, BitConverter.ToDouble(_b, _z), m));
			else if (_m >= 0)
				_shape.AddPoint3D(LorlaRel.NDK.Units.GisDefs.GisPoint3D(x, y, 0, m));
			else
				_shape.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(x, y));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Build(string _path, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, DRAROVEL_DimensionType _dim)
		{
			base.Build(_path, _extent, _type, _dim);
			// An existing file stops the build; otherwise the empty layer is saved into itself,
			// which writes the three files with their headers and fields.
			if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(_path))
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEEXIST, _path, 0);
			ImportLayer(this, LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false);
		}

		/// <summary>
		/// Writes the shapes of _layer (in _extent, meeting _scope) to the .shp, .shx and .dbf of
		/// Path. A shapefile holds one shape type: _type, or else the type of the first shape
		/// written; shapes of other types are left out. The files are written under temporary
		/// names and replace the old ones (kept as backups); then the layer reads them back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ImportLayer(DRAROVEL_LayerVector _layer, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, string _scope, bool _truncated)
		{
			if (_layer == null)
				return;
			string[] paths = { Path, System.IO.Path.ChangeExtension(Path, ".shx"), System.IO.Path.ChangeExtension(Path, ".dbf") };
			foreach (string path in paths)
				if (!LorlaRel.NDK.Units.GisDefs.CheckFileWriteAccessEx(path, true, true, true))
					throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSAVERROR, Path, 0);
			uint cnt = 0;
			int records = 0;
			int lastUid = _layer.GetLastUid();
			bool abort = false;
			DRAROVEL_ShapeType type = _type != DRAROVEL_ShapeType.gisShapeTypeUnknown ? _type : FDefaultShapeType;
			bool hasZ = FDefaultDimension == DRAROVEL_DimensionType.gisDimensionTypeZ || FDefaultDimension == DRAROVEL_DimensionType.gisDimensionTypeZM;
			bool typed = _type != DRAROVEL_ShapeType.gisShapeTypeUnknown;
			double[] box = { double.MaxValue, double.MaxValue, -double.MaxValue, -double.MaxValue, double.MaxValue, -double.MaxValue };
			MemoryStream shp = new MemoryStream();
			MemoryStream shx = new MemoryStream();
			BinaryWriter shpW = new BinaryWriter(shp);
			BinaryWriter shxW = new BinaryWriter(shx);
			shpW.Write(new byte[100]);
			shxW.Write(new byte[100]);
			DRAROVEL_FileDBF dbf = null;
			string oldScope = null;
			object obj;

			if (_layer.Viewer != null)
				_layer.Viewer.BusyPrepare(_layer, Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] { Name }));
			try
			{
				ImportStructure(_layer);
				PrepareExportFieldNames(10);
				try
				{
					dbf = new DRAROVEL_FileDBF(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(paths[2]), this, DRAROVEL_StreamMode.gisStreamCreate, null, null);
					dbf.CodePage = CodePage;
					dbf.OutCodePage = OutCodePage;
				}
				catch (Exception E)
				{
					Borland.Delphi.Units.System.ExceptionObject = E;
					throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, LorlaRel.NDK.Units.GisDefs.GetTemporaryName(paths[2]), Borland.Delphi.Units.System.GetLastError());
				}
				try
				{
					dbf.WriteHeader();
					dbf.WriteStructure();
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
								if (exported != null && !exported.IsDeleted && !exported.IsEmpty)
								{
									// The first shape fixes the file's type (unless _type does) and
									// the first one written its dimension.
									if (!typed)
									{
										type = exported.ShapeType;
										typed = true;
									}
									if (exported.ShapeType == type)
									{
										if (records == 0)
											hasZ = exported.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZ || exported.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZM;
										shxW.Write(BigEndian((int)(shp.Length / 2)));
										byte[] content = WriteRecord(exported, hasZ, box);
										shxW.Write(BigEndian(content.Length / 2));
										records++;
										shpW.Write(BigEndian(records));
										shpW.Write(BigEndian(content.Length / 2));
										shpW.Write(content);
										dbf.AddRecord(exported);
									}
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
					dbf.WriteHeader();
				}
				finally
				{
					_layer.Scope = oldScope;
					obj = dbf;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
				}

				if (abort)
				{
					Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(paths[2]));
				}
				else
				{
					if (records == 0)
						box = new double[6];
					int code = ShapeTypeCode(type, hasZ);
					File.WriteAllBytes(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(paths[0]), WithHeader(shp, code, box));
					File.WriteAllBytes(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(paths[1]), WithHeader(shx, code, box));
					// The old files become backups and the new ones take their names; when a
					// rename fails, the backups are put back.
					foreach (string path in paths)
					{
						Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(path));
						Borland.Vcl.Units.SysUtils.RenameFile(path, LorlaRel.NDK.Units.GisDefs.GetBackupName(path));
					}
					try
					{
						foreach (string path in paths)
							if (!Borland.Vcl.Units.SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(path), path))
								throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, path, Borland.Delphi.Units.System.GetLastError());
					}
					catch (Exception E)
					{
						Borland.Delphi.Units.System.ExceptionObject = E;
						foreach (string path in paths)
							Borland.Vcl.Units.SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(path), path);
						throw;
					}
				}

				// The layer is read back from the files written.
				Items.Clear();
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

		/// <summary>
		/// Puts the shape _uid back as the file holds it (its geometry, attributes and not deleted);
		/// an added shape, which the file doesn't hold, stays.
		/// </summary>
		public override void Revert(int _uid)
		{
			DRAROVEL_Shape edited = findItem(_uid);
			if ((edited == null) || edited.FIsNewShape)
				return;
			DRAROVEL_LayerSHP stored = new DRAROVEL_LayerSHP();
			stored.Path = Path;
			stored.Open();
			DRAROVEL_Shape shape = stored.findItem(_uid);
			if (shape == null)
				return;
			stored.Items.Extract(shape);
			shape.setLayer(this);
			Items[Items.IndexOf(edited)] = shape;
			FIsModified = false;
			for (int i = 0; i < FItems.Count; i++)
				FIsModified |= ((DRAROVEL_Shape)FItems[i]).FIsNewShape || ((DRAROVEL_Shape)FItems[i]).FIsModified;
			if (Viewer != null)
				Viewer.InvalidateExtent(Extent);
		}

		/// <summary>Reads the layer back from its files: edits, deletions and added shapes go.</summary>
		public override void RevertAll()
		{
			Items.Clear();
			Fields.Clear();
			FIsOpened = false;
			Open();
			if (Viewer != null)
				Viewer.InvalidateExtent(Extent);
		}

		/// <summary>Shape type code of the file: 1 point, 3 polyline, 5 polygon, 8 multipoint, +10 with Z.</summary>
		private static int ShapeTypeCode(DRAROVEL_ShapeType _type, bool _hasZ)
		{
			int code;
			switch (_type)
			{
				case DRAROVEL_ShapeType.gisShapeTypePoint: code = 1; break;
				case DRAROVEL_ShapeType.gisShapeTypeArc: code = 3; break;
				case DRAROVEL_ShapeType.gisShapeTypePolygon: code = 5; break;
				case DRAROVEL_ShapeType.gisShapeTypeMultiPoint: code = 8; break;
				default: return 0;
			}
			return _hasZ ? code + 10 : code;
		}

		/// <summary>
		/// Content of the record of one shape (shape type code first), as ReadRecord reads it;
		/// the shape's extent and Z range widen _box (xmin, ymin, xmax, ymax, zmin, zmax).
		/// </summary>
		private static byte[] WriteRecord(DRAROVEL_Shape _shape, bool _hasZ, double[] _box)
		{
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m);
			int code = ShapeTypeCode(_shape.ShapeType, _hasZ);
			List<DRAROVEL_Point3D> points = new List<DRAROVEL_Point3D>();
			List<int> starts = new List<int>();
			for (int part = 0; part < _shape.GetNumParts(); part++)
			{
				starts.Add(points.Count);
				for (int i = 0; i < _shape.GetPartSize(part); i++)
					points.Add(_shape.GetPoint3D(part, i));
			}
			double[] range = { double.MaxValue, double.MaxValue, -double.MaxValue, -double.MaxValue, double.MaxValue, -double.MaxValue };
			foreach (DRAROVEL_Point3D pt in points)
			{
				double[] v = { pt.X, pt.Y, pt.X, pt.Y, pt.Z, pt.Z };
				for (int i = 0; i < 6; i++)
				{
					// Minimums at 0, 1 and 4, maximums at 2, 3 and 5.
					bool least = i < 2 || i == 4;
					range[i] = least ? Math.Min(range[i], v[i]) : Math.Max(range[i], v[i]);
					_box[i] = least ? Math.Min(_box[i], v[i]) : Math.Max(_box[i], v[i]);
				}
			}
			w.Write(code);
			if (_shape.ShapeType == DRAROVEL_ShapeType.gisShapeTypePoint)
			{
				w.Write(points[0].X);
				w.Write(points[0].Y);
				if (_hasZ)
				{
					w.Write(points[0].Z);
					w.Write(0.0);
				}
				return m.ToArray();
			}
			for (int i = 0; i < 4; i++)
				w.Write(range[i]);
			if (_shape.ShapeType != DRAROVEL_ShapeType.gisShapeTypeMultiPoint)
				w.Write(starts.Count);
			w.Write(points.Count);
			if (_shape.ShapeType != DRAROVEL_ShapeType.gisShapeTypeMultiPoint)
				foreach (int start in starts)
					w.Write(start);
			foreach (DRAROVEL_Point3D pt in points)
			{
				w.Write(pt.X);
				w.Write(pt.Y);
			}
			if (_hasZ)
			{
				w.Write(range[4]);
				w.Write(range[5]);
				foreach (DRAROVEL_Point3D pt in points)
					w.Write(pt.Z);
			}
			return m.ToArray();
		}

		/// <summary>
		/// The records of _body behind the 100-byte main file header: file code 9994, length in
		/// 16-bit words, version 1000, shape type and bounding box (Z range when present, M zero).
		/// </summary>
		private static byte[] WithHeader(MemoryStream _body, int _code, double[] _box)
		{
			byte[] b = _body.ToArray();
			MemoryStream m = new MemoryStream(b.Length);
			BinaryWriter w = new BinaryWriter(m);
			w.Write(BigEndian(9994));
			w.Write(new byte[20]);
			w.Write(BigEndian(b.Length / 2));
			w.Write(1000);
			w.Write(_code);
			for (int i = 0; i < 6; i++)
				w.Write(_code > 10 || i < 4 ? _box[i] : 0.0);
			w.Write(0.0);
			w.Write(0.0);
			w.Write(b, 100, b.Length - 100);
			return m.ToArray();
		}

		private static byte[] BigEndian(int _v)
		{
			return new byte[] { (byte)(_v >> 24), (byte)(_v >> 16), (byte)(_v >> 8), (byte)_v };
		}

		internal static int ReadInt32BE(byte[] _b, int _p)
		{
			return (_b[_p] << 24) | (_b[_p + 1] << 16) | (_b[_p + 2] << 8) | _b[_p + 3];
		}

		/// <summary>
		/// A dBASE table read whole: the field descriptors and the raw rows. ApplyRow sets the
		/// fields of one row on a shape (numbers as double, logicals as bool, dates as DateTime,
		/// text trimmed); blank values are left unset, and a row marked deleted deletes the shape.
		/// </summary>
		internal sealed class DbfTable
		{
			internal struct Field
			{
				public string Name;
				public char Kind;
				public DRAROVEL_FieldType Type;
				public int Width;
				public int Decimals;
				public int Offset;
			}

			internal Field[] Fields;
			private byte[] data;
			private int headerLength;
			private int recordLength;
			private int recordCount;
			private System.Text.Encoding encoding;

			internal static DbfTable Open(string _path)
			{
				if (!File.Exists(_path))
				{
					string upper = System.IO.Path.ChangeExtension(_path, ".DBF");
					if (!File.Exists(upper))
						return null;
					_path = upper;
				}
				DbfTable t = new DbfTable();
				t.data = File.ReadAllBytes(_path);
				if (t.data.Length < 32)
					return null;
				t.recordCount = BitConverter.ToInt32(t.data, 4);
				t.headerLength = BitConverter.ToUInt16(t.data, 8);
				t.recordLength = BitConverter.ToUInt16(t.data, 10);
				t.encoding = System.Text.Encoding.Default;
				System.Collections.Generic.List<Field> fields = new System.Collections.Generic.List<Field>();
				int offset = 1; // deletion flag
				for (int p = 32; p + 32 <= t.data.Length && t.data[p] != 0x0D; p += 32)
				{
					Field f = new Field();
					int n = 0;
					while (n < 11 && t.data[p + n] != 0) n++;
					f.Name = System.Text.Encoding.ASCII.GetString(t.data, p, n).Trim();
					f.Kind = (char)t.data[p + 11];
					f.Width = t.data[p + 16];
					f.Decimals = t.data[p + 17];
					f.Offset = offset;
					offset += f.Width;
					switch (char.ToUpperInvariant(f.Kind))
					{
						case 'N':
							f.Type = f.Decimals > 0 ? DRAROVEL_FieldType.gisFieldTypeFloat : DRAROVEL_FieldType.gisFieldTypeNumber;
							break;
						case 'F':
							f.Type = DRAROVEL_FieldType.gisFieldTypeFloat;
							break;
						case 'L':
							f.Type = DRAROVEL_FieldType.gisFieldTypeBoolean;
							break;
						case 'D':
							f.Type = DRAROVEL_FieldType.gisFieldTypeDate;
							break;
						default:
							f.Type = DRAROVEL_FieldType.gisFieldTypeString;
							break;
					}
					fields.Add(f);
				}
				t.Fields = fields.ToArray();
				return t;
			}

			internal void ApplyRow(int _row, DRAROVEL_Shape _shape)
			{
				if (_row < 0 || _row >= recordCount)
					return;
				int start = headerLength + _row * recordLength;
				if (start + recordLength > data.Length)
					return;
				if (data[start] == (byte)'*')
					_shape.Delete();
				for (int i = 0; i < Fields.Length; i++)
				{
					Field f = Fields[i];
					if (f.Offset + f.Width > recordLength)
						continue;
					string text = encoding.GetString(data, start + f.Offset, f.Width).Trim();
					object value = ParseValue(f, text);
					if (value != null)
						_shape.SetField(f.Name, value);
				}
			}

			internal static object ParseValue(Field _field, string _text)
			{
				if (_text.Length == 0)
					return null;
				switch (_field.Type)
				{
					case DRAROVEL_FieldType.gisFieldTypeNumber:
					{
						// Whole numbers read as DRAROVEL_FileDBF reads them: Int64 when wider than
						// 9, else Int32.
						long l;
						if (long.TryParse(_text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out l))
							return _field.Width > 9 ? (object)l : (int)l;
						return null;
					}
					case DRAROVEL_FieldType.gisFieldTypeFloat:
					{
						double d;
						if (double.TryParse(_text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
							return d;
						return null;
					}
					case DRAROVEL_FieldType.gisFieldTypeBoolean:
					{
						char c = char.ToUpperInvariant(_text[0]);
						if (c == 'T' || c == 'Y') return true;
						if (c == 'F' || c == 'N') return false;
						return null;
					}
					case DRAROVEL_FieldType.gisFieldTypeDate:
					{
						DateTime d;
						if (DateTime.TryParseExact(_text, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d))
							return d;
						return null;
					}
					default:
						return _text;
				}
			}
		}

		static DRAROVEL_LayerSHP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSHP).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ShpLayerClassRef : DRAROVEL_LayerVector.LayerVectorClass
		{
			public static DRAROVEL_LayerSHP.ShpLayerClassRef Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ShpLayerClassRef()
				: base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerSHP).TypeHandle;
				FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				object layer = new DRAROVEL_LayerSHP();
				return layer;
			}

			static ShpLayerClassRef()
			{
				Instance = new DRAROVEL_LayerSHP.ShpLayerClassRef();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerSHP).TypeHandle);
			}
		}
	}
}
