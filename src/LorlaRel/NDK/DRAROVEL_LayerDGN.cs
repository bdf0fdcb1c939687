using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Layer for MicroStation design files of the ISFF format (DGN v7), read into memory by
	/// setUp. The first element (the type 9 control block) gives the dimension (2D/3D), the
	/// working units and the global origin; lines (3), line strings (4), shapes (6), curves (11),
	/// complex chains (12) and shapes (14), ellipses (15), arcs (16) and texts (17) become shapes
	/// with the fields LEVEL, TYPE, COLOR and (for texts) TEXT. The components of a complex chain
	/// or shape (the elements after its header that carry the complex bit) are joined into its one
	/// shape. Deleted elements and the other element types are skipped.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerDGN")]
	public class DRAROVEL_LayerDGN : DRAROVEL_LayerVector
	{
		internal bool Is3D;
		internal double UnitScale = 1;
		internal double OriginX, OriginY, OriginZ;
		/// <summary>Shape of the complex chain or shape being read and its components still to come.</summary>
		private DRAROVEL_Shape complex;
		private int complexLeft;
		private DRAROVEL_Point3D lastVertex;

		internal const string FieldLevel = "LEVEL";
		internal const string FieldType = "TYPE";
		internal const string FieldColor = "COLOR";
		internal const string FieldText = "TEXT";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerDGN()
		{
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeExportable | DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setUp()
		{
			base.setUp();
			if (Borland.Delphi.Units.System.CompareStrings(Path, "") == 0)
				return;
			byte[] b;
			try
			{
				b = System.IO.File.ReadAllBytes(Path);
			}
			catch (Exception)
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0);
			}
			// The file starts with the control block: type 9, level 8.
			if (b.Length < 1264 || (b[1] & 0x7F) != 9)
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT, Path, 0);

			AddFieldInternal(FieldLevel, DRAROVEL_FieldType.gisFieldTypeNumber, 3, 0);
			AddFieldInternal(FieldType, DRAROVEL_FieldType.gisFieldTypeNumber, 3, 0);
			AddFieldInternal(FieldColor, DRAROVEL_FieldType.gisFieldTypeNumber, 3, 0);
			AddFieldInternal(FieldText, DRAROVEL_FieldType.gisFieldTypeString, 1, 0);

			int pos = 0;
			try
			{
				while (pos + 4 <= b.Length)
				{
					// 0xFFFF marks the end of the design.
					if (b[pos] == 0xFF && b[pos + 1] == 0xFF)
						break;
					int size = (BitConverter.ToUInt16(b, pos + 2) + 2) * 2;
					if (size < 4 || pos + size > b.Length)
						break;
					int type = b[pos + 1] & 0x7F;
					bool deleted = (b[pos + 1] & 0x80) != 0;
					if ((b[pos] & 0x80) == 0 || complexLeft == 0)
						complex = null;
					else
						complexLeft--;
					if (type == 9)
						ReadControlBlock(b, pos);
					else if (!deleted && size >= 36)
						ReadElement(b, pos, size, type);
					pos += size;
				}
			}
			catch (EGIS_Exception)
			{
				throw;
			}
			catch (Exception)
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT, Path, pos);
			}
			finally
			{
				FIsModified = false;
			}
		}

		/// <summary>Dimension, working units and global origin from the control block.</summary>
		private void ReadControlBlock(byte[] _b, int _p)
		{
			if (_p + 1264 > _b.Length)
				return;
			Is3D = (_b[_p + 1214] & 0x40) != 0;
			double subPerMaster = Int32ME(_b, _p + 1112);
			double uorPerSub = Int32ME(_b, _p + 1116);
			UnitScale = subPerMaster * uorPerSub;
			if (UnitScale <= 0)
				UnitScale = 1;
			OriginX = VaxDouble(_b, _p + 1240);
			OriginY = VaxDouble(_b, _p + 1248);
			OriginZ = VaxDouble(_b, _p + 1256);
		}

		private void ReadElement(byte[] _b, int _p, int _size, int _type)
		{
			int level = _b[_p] & 0x3F;
			int color = _b[_p + 35];
			int vertexSize = Is3D ? 12 : 8;
			DRAROVEL_Shape shape = null;
			string text = null;
			switch (_type)
			{
				case 3:
					if (36 + 2 * vertexSize <= _size)
						shape = MakeShape(DRAROVEL_ShapeType.gisShapeTypeArc, _b, _p + 36, 2);
					break;
				case 4:
				case 6:
				case 11:
				{
					int count = BitConverter.ToUInt16(_b, _p + 36);
					if (38 + count * vertexSize <= _size && count > 0)
						shape = MakeShape(_type == 6 ? DRAROVEL_ShapeType.gisShapeTypePolygon : DRAROVEL_ShapeType.gisShapeTypeArc, _b, _p + 38, count);
					break;
				}
				case 12:
				case 14:
					// Complex chain or shape: a word of total length, then the number of components.
					shape = complex = CreateShape(_type == 14 ? DRAROVEL_ShapeType.gisShapeTypePolygon : DRAROVEL_ShapeType.gisShapeTypeArc, Is3D ? DRAROVEL_DimensionType.gisDimensionTypeZ : DRAROVEL_DimensionType.gisDimensionType2D);
					shape.AddPart();
					complexLeft = BitConverter.ToUInt16(_b, _p + 38);
					break;
				case 15:
				case 16:
					shape = MakeEllipse(_b, _p, _size, _type == 15);
					break;
				case 17:
				{
					// 2D: font, justification, length and height multipliers, rotation,
					// origin, character count, then the characters.
					int originAt = Is3D ? 62 : 50;
					int countAt = Is3D ? 74 : 58;
					if (countAt + 2 > _size)
						break;
					int chars = _b[_p + countAt];
					int textAt = countAt + 2;
					if (textAt + chars > _size)
						chars = Math.Max(0, _size - textAt);
					text = System.Text.Encoding.Default.GetString(_b, _p + textAt, chars);
					shape = MakeShape(DRAROVEL_ShapeType.gisShapeTypePoint, _b, _p + originAt, 1);
					break;
				}
			}
			// A component adds its points to the complex shape, which keeps the header's fields.
			if (shape == null || shape == complex && _type != 12 && _type != 14)
				return;
			shape.SetField(FieldLevel, (double)level);
			shape.SetField(FieldType, (double)_type);
			shape.SetField(FieldColor, (double)color);
			if (text != null)
				shape.SetField(FieldText, text);
		}

		private DRAROVEL_Shape MakeShape(DRAROVEL_ShapeType _type, byte[] _b, int _at, int _count)
		{
			DRAROVEL_Shape shape = NewShape(_type);
			shape.Lock(DRAROVEL_Lock.gisLockExtent);
			try
			{
				for (int i = 0; i < _count; i++)
				{
					int v = _at + i * (Is3D ? 12 : 8);
					AddVertex(shape, (Int32ME(_b, v) - OriginX) / UnitScale, (Int32ME(_b, v + 4) - OriginY) / UnitScale,
						Is3D ? (Int32ME(_b, v + 8) - OriginZ) / UnitScale : 0);
				}
			}
			finally
			{
				shape.Unlock();
			}
			return shape;
		}

		/// <summary>
		/// Ellipse (15) or arc (16) as a polygon or line of 1-degree steps: start and sweep
		/// angles (arcs only, in 1/360000 degree; the sweep as sign and magnitude, 0 for a full
		/// circle), axes (VAX doubles), then in 2D the rotation and origin x, y, in 3D the
		/// rotation quaternion (4 integers) and origin x, y, z.
		/// </summary>
		private DRAROVEL_Shape MakeEllipse(byte[] _b, int _p, int _size, bool _ellipse)
		{
			int at = _p + 36;
			double start = 0, sweep = 360;
			if (!_ellipse)
			{
				if (_size < 80)
					return null;
				start = Int32ME(_b, at) / 360000.0;
				int sweepWord = Int32ME(_b, at + 4);
				sweep = (sweepWord & 0x7FFFFFFF) / 360000.0 * (sweepWord < 0 ? -1 : 1);
				if (sweep == 0)
					sweep = 360;
				at += 8;
			}
			if (at + (Is3D ? 56 : 36) > _p + _size)
				return null;
			double primary = VaxDouble(_b, at) / UnitScale;
			double secondary = VaxDouble(_b, at + 8) / UnitScale;
			// Directions of the primary (u) and secondary (v) axes.
			double ux, uy, uz = 0, vx, vy, vz = 0;
			int originAt = at + (Is3D ? 32 : 20);
			if (Is3D)
			{
				// Quaternion w, x, y, z; (w, 0, 0, sin(-a/2)) turns the plane by a counterclockwise.
				double w = Int32ME(_b, at + 16), qx = -(double)Int32ME(_b, at + 20), qy = -(double)Int32ME(_b, at + 24), qz = -(double)Int32ME(_b, at + 28);
				double n = w * w + qx * qx + qy * qy + qz * qz;
				if (n == 0)
					w = n = 1;
				ux = 1 - 2 * (qy * qy + qz * qz) / n; uy = 2 * (qx * qy + qz * w) / n; uz = 2 * (qx * qz - qy * w) / n;
				vx = 2 * (qx * qy - qz * w) / n; vy = 1 - 2 * (qx * qx + qz * qz) / n; vz = 2 * (qy * qz + qx * w) / n;
			}
			else
			{
				double rotation = Int32ME(_b, at + 16) / 360000.0 * Math.PI / 180;
				ux = Math.Cos(rotation); uy = Math.Sin(rotation);
				vx = -Math.Sin(rotation); vy = Math.Cos(rotation);
			}
			double cx = (VaxDouble(_b, originAt) - OriginX) / UnitScale;
			double cy = (VaxDouble(_b, originAt + 8) - OriginY) / UnitScale;
			double cz = Is3D ? (VaxDouble(_b, originAt + 16) - OriginZ) / UnitScale : 0;
			int steps = Math.Max(2, (int)Math.Ceiling(Math.Abs(sweep)));
			DRAROVEL_Shape shape = NewShape(_ellipse ? DRAROVEL_ShapeType.gisShapeTypePolygon : DRAROVEL_ShapeType.gisShapeTypeArc);
			shape.Lock(DRAROVEL_Lock.gisLockExtent);
			try
			{
				for (int i = 0; i <= steps; i++)
				{
					double a = (start + sweep * i / steps) * Math.PI / 180;
					double ex = primary * Math.Cos(a);
					double ey = secondary * Math.Sin(a);
					AddVertex(shape, cx + ex * ux + ey * vx, cy + ex * uy + ey * vy, cz + ex * uz + ey * vz);
				}
			}
			finally
			{
				shape.Unlock();
			}
			return shape;
		}

		/// <summary>A new shape with one part, or the complex shape that a component adds to.</summary>
		private DRAROVEL_Shape NewShape(DRAROVEL_ShapeType _type)
		{
			if (complex != null)
				return complex;
			DRAROVEL_Shape shape = CreateShape(_type, Is3D ? DRAROVEL_DimensionType.gisDimensionTypeZ : DRAROVEL_DimensionType.gisDimensionType2D);
			shape.AddPart();
			return shape;
		}

		/// <summary>Adds a point; a component of a complex element does not repeat the point where the one before it ended.</summary>
		private void AddVertex(DRAROVEL_Shape _shape, double _x, double _y, double _z)
		{
			if (_shape == complex && _shape.GetNumPoints() > 0 && lastVertex.X == _x && lastVertex.Y == _y && lastVertex.Z == _z)
				return;
			lastVertex = LorlaRel.NDK.Units.GisDefs.GisPoint3D(_x, _y, _z);
			if (Is3D)
				_shape.AddPoint3D(LorlaRel.NDK.Units.GisDefs.GisPoint3D(_x, _y, _z));
			else
				_shape.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(_x, _y));
		}

		/// <summary>32-bit integer as DGN stores it: two little-endian words, high word first.</summary>
		internal static int Int32ME(byte[] _b, int _p)
		{
			return (_b[_p + 1] << 24) | (_b[_p] << 16) | (_b[_p + 3] << 8) | _b[_p + 2];
		}

		/// <summary>VAX D-float (8 bytes) converted to an IEEE double.</summary>
		internal static double VaxDouble(byte[] _b, int _p)
		{
			uint hi = (uint)((_b[_p + 1] << 24) | (_b[_p] << 16) | (_b[_p + 3] << 8) | _b[_p + 2]);
			uint lo = (uint)((_b[_p + 5] << 24) | (_b[_p + 4] << 16) | (_b[_p + 7] << 8) | _b[_p + 6]);
			uint sign = hi & 0x80000000u;
			int exp = (int)((hi >> 23) & 0xFF);
			if (exp == 0)
				return 0;
			exp = exp - 129 + 1023;
			// 55 bits of VAX fraction become the 52 bits of the IEEE fraction.
			ulong fraction = ((ulong)(hi & 0x7FFFFF) << 32 | lo) >> 3;
			ulong bits = ((ulong)sign << 32) | ((ulong)exp << 52) | (fraction & 0xFFFFFFFFFFFFFUL);
			return BitConverter.Int64BitsToDouble((long)bits);
		}

		static DRAROVEL_LayerDGN()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerDGN).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class LayerDGNClassInfo : DRAROVEL_LayerVector.LayerVectorClass
		{
			public static DRAROVEL_LayerDGN.LayerDGNClassInfo SharedInstance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public LayerDGNClassInfo()
				: base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerDGN).TypeHandle;
				FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				object layer = new DRAROVEL_LayerDGN();
				return layer;
			}

			static LayerDGNClassInfo()
			{
				SharedInstance = new DRAROVEL_LayerDGN.LayerDGNClassInfo();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerDGN).TypeHandle);
			}
		}
	}
}
