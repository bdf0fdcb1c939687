namespace LorlaRel.NDK
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;

	/// <summary>
	/// Vector symbol read from a binary CGM (Computer Graphics Metafile, ISO 8632-3). The symbol
	/// keeps the outlines (polylines, disjoint polylines, rectangles, circles) and the filled
	/// areas (polygons) of the picture in VDC units and draws them centred on the symbol position,
	/// scaled to the prepared size and rotated with the symbol: lines in the symbol's first
	/// colour, areas filled with its second colour and outlined with the first.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisSymbol")]
	public class DRAROVEL_SymbolCGM : DRAROVEL_SymbolAbstract, IDisposable
	{
		/// <summary>One figure of the picture, in VDC coordinates.</summary>
		internal class CgmFigure
		{
			public bool Filled;
			public DRAROVEL_Point[] Points;
		}

		internal List<CgmFigure> Figures = new List<CgmFigure>();
		/// <summary>VDC extent of the picture (from VDC EXTENT, or the figures' bounds).</summary>
		internal DRAROVEL_Extent PictureExtent;
		protected internal bool Disposed_;

		// state of the reader
		private bool vdcReal;
		private int vdcIntBits = 16;
		private bool vdcRealFloat;
		private int vdcRealBits = 32;
		private bool extentSet;

		static DRAROVEL_SymbolCGM()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisSymbol).TypeHandle);
		}

		/// <summary>Symbol read from the CGM file _name.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_SymbolCGM([In] string _name) : base(_name)
		{
			FileBased = true;
			using (FileStream fs = new FileStream(_name, FileMode.Open, FileAccess.Read, FileShare.Read))
				Load(fs);
		}

		/// <summary>Symbol read from _stream; _name stays its name.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_SymbolCGM([In] string _name, [In] Stream _stream) : base(_name)
		{
			FileBased = true;
			Load(_stream);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!Disposed_) {
				Figures.Clear();
				Disposed_ = true;
			}
		}

		#region reading

		/// <summary>Reads the commands of the metafile and keeps its figures.</summary>
		internal void Load(Stream _stream)
		{
			MemoryStream ms = new MemoryStream();
			_stream.CopyTo(ms);
			byte[] data = ms.ToArray();
			int pos = 0;
			while (pos + 2 <= data.Length) {
				int header = (data[pos] << 8) | data[pos + 1];
				pos += 2;
				int cls = header >> 12;
				int id = (header >> 5) & 0x7F;
				int len = header & 0x1F;
				List<byte> prm = new List<byte>();
				if (len == 31) {
					// long form: partitions of up to 32767 bytes, bit 15 set while more follow
					bool more;
					do {
						if (pos + 2 > data.Length)
							return;
						int w = (data[pos] << 8) | data[pos + 1];
						pos += 2;
						more = (w & 0x8000) != 0;
						int plen = w & 0x7FFF;
						for (int i = 0; (i < plen) && (pos + i < data.Length); i++)
							prm.Add(data[pos + i]);
						pos += plen + (plen & 1);
					} while (more);
				}
				else {
					for (int i = 0; (i < len) && (pos + i < data.Length); i++)
						prm.Add(data[pos + i]);
					pos += len + (len & 1);
				}
				if ((cls == 0) && (id == 2))
					break;              // END METAFILE
				command(cls, id, prm.ToArray());
			}
			if (!extentSet)
				PictureExtent = figuresExtent();
			ScaleBase = Math.Max(Math.Abs(PictureExtent.XMax - PictureExtent.XMin), Math.Abs(PictureExtent.YMax - PictureExtent.YMin));
			if (ScaleBase <= 0)
				ScaleBase = 1;
		}

		private void command(int _cls, int _id, byte[] _p)
		{
			int at = 0;
			switch (_cls) {
				case 1:                     // metafile descriptor
					if (_id == 3)           // VDC TYPE
						vdcReal = readInt(_p, ref at, 16) == 1;
					break;
				case 3:                     // control elements
					if (_id == 1)           // VDC INTEGER PRECISION
						vdcIntBits = readInt(_p, ref at, 16);
					else if (_id == 2) {    // VDC REAL PRECISION
						vdcRealFloat = readInt(_p, ref at, 16) == 0;
						int exp = readInt(_p, ref at, 16);
						int frac = readInt(_p, ref at, 16);
						vdcRealBits = vdcRealFloat ? ((exp + frac == 12 + 52) ? 64 : 32) : ((exp + frac == 32) ? 32 : 64);
					}
					break;
				case 2:                     // picture descriptor
					if (_id == 6) {         // VDC EXTENT
						DRAROVEL_Point a = readPoint(_p, ref at);
						DRAROVEL_Point b = readPoint(_p, ref at);
						PictureExtent.XMin = Math.Min(a.X, b.X);
						PictureExtent.XMax = Math.Max(a.X, b.X);
						PictureExtent.YMin = Math.Min(a.Y, b.Y);
						PictureExtent.YMax = Math.Max(a.Y, b.Y);
						extentSet = true;
					}
					break;
				case 4:                     // graphical primitives
					switch (_id) {
						case 1:             // POLYLINE
							addFigure(readPoints(_p), false);
							break;
						case 2: {           // DISJOINT POLYLINE: pairs of points
							DRAROVEL_Point[] pts = readPoints(_p);
							for (int i = 0; i + 1 < pts.Length; i += 2)
								addFigure(new DRAROVEL_Point[] { pts[i], pts[i + 1] }, false);
							break;
						}
						case 7:             // POLYGON
							addFigure(readPoints(_p), true);
							break;
						case 11: {          // RECTANGLE
							DRAROVEL_Point a = readPoint(_p, ref at);
							DRAROVEL_Point b = readPoint(_p, ref at);
							addFigure(new DRAROVEL_Point[] { a, LorlaRel.NDK.Units.GisDefs.GisPoint(a.X, b.Y), b, LorlaRel.NDK.Units.GisDefs.GisPoint(b.X, a.Y) }, true);
							break;
						}
						case 12: {          // CIRCLE: centre and radius, as a 36-gon
							DRAROVEL_Point c = readPoint(_p, ref at);
							double r = readVdc(_p, ref at);
							DRAROVEL_Point[] pts = new DRAROVEL_Point[36];
							for (int i = 0; i < 36; i++)
								pts[i] = LorlaRel.NDK.Units.GisDefs.GisPoint(c.X + r * Math.Cos(i * Math.PI / 18), c.Y + r * Math.Sin(i * Math.PI / 18));
							addFigure(pts, true);
							break;
						}
					}
					break;
			}
		}

		private void addFigure(DRAROVEL_Point[] _points, bool _filled)
		{
			if (_points.Length < 2)
				return;
			CgmFigure f = new CgmFigure();
			f.Points = _points;
			f.Filled = _filled;
			Figures.Add(f);
		}

		private DRAROVEL_Extent figuresExtent()
		{
			DRAROVEL_Extent e;
			e.XMin = double.MaxValue; e.YMin = double.MaxValue;
			e.XMax = double.MinValue; e.YMax = double.MinValue;
			foreach (CgmFigure f in Figures)
				foreach (DRAROVEL_Point p in f.Points) {
					e.XMin = Math.Min(e.XMin, p.X); e.XMax = Math.Max(e.XMax, p.X);
					e.YMin = Math.Min(e.YMin, p.Y); e.YMax = Math.Max(e.YMax, p.Y);
				}
			if (Figures.Count == 0) {
				e.XMin = 0; e.YMin = 0; e.XMax = 0; e.YMax = 0;
			}
			return e;
		}

		private DRAROVEL_Point[] readPoints(byte[] _p)
		{
			List<DRAROVEL_Point> pts = new List<DRAROVEL_Point>();
			int at = 0;
			int size = vdcReal ? vdcRealBits / 8 : vdcIntBits / 8;
			while (at + 2 * size <= _p.Length)
				pts.Add(readPoint(_p, ref at));
			return pts.ToArray();
		}

		private DRAROVEL_Point readPoint(byte[] _p, ref int _at)
		{
			double x = readVdc(_p, ref _at);
			double y = readVdc(_p, ref _at);
			return LorlaRel.NDK.Units.GisDefs.GisPoint(x, y);
		}

		private double readVdc(byte[] _p, ref int _at)
		{
			if (!vdcReal)
				return readInt(_p, ref _at, vdcIntBits);
			if (vdcRealFloat) {
				if (vdcRealBits == 64) {
					long bits = (long)readUInt(_p, ref _at, 64);
					return BitConverter.Int64BitsToDouble(bits);
				}
				uint b32 = (uint)readUInt(_p, ref _at, 32);
				return BitConverter.ToSingle(BitConverter.GetBytes(b32), 0);
			}
			// fixed point: signed whole part, then unsigned fraction of the same size
			int half = vdcRealBits / 2;
			long whole = readInt(_p, ref _at, half);
			ulong frac = readUInt(_p, ref _at, half);
			return whole + frac / Math.Pow(2, half);
		}

		private static ulong readUInt(byte[] _p, ref int _at, int _bits)
		{
			int n = _bits / 8;
			ulong v = 0;
			for (int i = 0; i < n; i++)
				v = (v << 8) | ((_at + i < _p.Length) ? _p[_at + i] : (byte)0);
			_at += n;
			return v;
		}

		private static int readInt(byte[] _p, ref int _at, int _bits)
		{
			ulong v = readUInt(_p, ref _at, _bits);
			// two's complement of the given size
			if (_bits < 64 && (v & (1UL << (_bits - 1))) != 0)
				return (int)((long)v - (1L << _bits));
			return (int)v;
		}

		#endregion

		#region drawing

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int getRealWidth()
		{
			return (int)Math.Round(Math.Abs(PictureExtent.XMax - PictureExtent.XMin) * PixelScale);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int getRealHeight()
		{
			return (int)Math.Round(Math.Abs(PictureExtent.YMax - PictureExtent.YMin) * PixelScale);
		}

		/// <summary>Draws the figures centred on (_x, _y); nothing below one pixel in size.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Draw(int _x, int _y)
		{
			if (SizeInPixels < 1)
				return;
			double cx = (PictureExtent.XMin + PictureExtent.XMax) / 2;
			double cy = (PictureExtent.YMin + PictureExtent.YMax) / 2;
			foreach (CgmFigure f in Figures) {
				TPoint[] pts = new TPoint[f.Points.Length];
				for (int i = 0; i < pts.Length; i++) {
					// relative to the picture centre; CGM Y grows upward, the screen's downward
					double rx = f.Points[i].X - cx;
					double ry = cy - f.Points[i].Y;
					// rotated and scaled as scaleAndRotate does, but without rounding the VDC
					// units first (a real VDC picture may span less than one unit)
					pts[i].X = _x + (int)Math.Round((rx * CosAngle - ry * SinAngle) * PixelScale);
					pts[i].Y = _y + (int)Math.Round((rx * SinAngle + ry * CosAngle) * PixelScale);
				}
				Canvas.Pen.Style = DRAROVEL_PenStyle.gisPsSolid;
				Canvas.Pen.Width = 1;
				Canvas.Pen.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(Color1);
				if (f.Filled) {
					Canvas.Brush.Style = DRAROVEL_BrushStyle.gisBsSolid;
					Canvas.Brush.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(Color2);
					Canvas.Polygon(pts, pts.Length);
				}
				else {
					Canvas.Polyline(pts, pts.Length);
				}
			}
		}

		#endregion

		[ComVisible(false), CLSCompliant(false)]
		public class SymbolCgmInfo : LorlaRel.NDK.DRAROVEL_SymbolAbstract.ClassReference
		{
			public static readonly DRAROVEL_SymbolCGM.SymbolCgmInfo Instance = new DRAROVEL_SymbolCGM.SymbolCgmInfo();

			public SymbolCgmInfo()
			{
				FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_SymbolCGM).TypeHandle;
				FClassParent = DRAROVEL_SymbolAbstract.ClassReference.Instance;
			}

			public virtual object CreateByName(string _name)
			{
				return new DRAROVEL_SymbolCGM(_name);
			}

			public virtual object NewInstance(string _name, Stream _stream)
			{
				return new DRAROVEL_SymbolCGM(_name, _stream);
			}
		}
	}
}
