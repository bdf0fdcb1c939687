/*
 * Reads a fixed-width polygon record holding a header and up to ten coordinate pairs, then turns
 * those pairs into points on a shape. LoadLine fills the fields and ProcessShape reads them back,
 * so ProcessShape works from whatever the last LoadLine stored. Records of Version6 or later read
 * no fields at all. A nested factory chains the type to the base reader's type info and creates
 * readers; its static constructor sets Instance and forces the layer's class constructor.
 */
namespace Tiger.PolygonLayers
{
	internal class TigerPolygonLayer : FileTextReaders.TextRecordReader
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TigerPolygonLayer()
		{
		}
		public char Marker;
		public int PartCount;
		public string Name;
		public int Sequence;
		public double Point1X;
		public double Point1Y;
		public double Point2X;
		public double Point2Y;
		public double Point3X;
		public double Point3Y;
		public double Point4X;
		public double Point4Y;
		public double Point5X;
		public double Point5Y;
		public double Point6X;
		public double Point6Y;
		public double Point7X;
		public double Point7Y;
		public double Point8X;
		public double Point8Y;
		public double Point9X;
		public double Point9Y;
		public double Point10X;
		public double Point10Y;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void LoadLine([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Stream stream)
		{
			base.LoadLine(stream);
			// For Version6 and later the method returns right after the base call, so all fields
			// keep their earlier values and ProcessShape uses those.
			if (format >= TigerTypes.TigerFormat.Version6)
			{
				return;
			}
			Marker = ReadChar();
			PartCount = ReadInt(4);
			// The header widths 1,4,10,3 take 18 characters before the first coordinate.
			Name = ReadString(10);
			Sequence = ReadInt(3);
			// Each pair is read X then Y, with X through ReadMicroValue10 and Y through
			// ReadMicroValue9; this order must match ProcessShape's pairing.
			Point1X = ReadMicroValue10();
			Point1Y = ReadMicroValue9();
			Point2X = ReadMicroValue10();
			Point2Y = ReadMicroValue9();
			Point3X = ReadMicroValue10();
			Point3Y = ReadMicroValue9();
			Point4X = ReadMicroValue10();
			Point4Y = ReadMicroValue9();
			Point5X = ReadMicroValue10();
			Point5Y = ReadMicroValue9();
			Point6X = ReadMicroValue10();
			Point6Y = ReadMicroValue9();
			Point7X = ReadMicroValue10();
			Point7Y = ReadMicroValue9();
			Point8X = ReadMicroValue10();
			Point8Y = ReadMicroValue9();
			Point9X = ReadMicroValue10();
			Point9Y = ReadMicroValue9();
			Point10X = ReadMicroValue10();
			Point10Y = ReadMicroValue9();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void ProcessShape([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Shape shape)
		{
			// The coordinates are flattened as alternating X and Y so the loop can step by two.
			double[] coordinates = new double[]
			{
				Point1X, Point1Y,
				Point2X, Point2Y,
				Point3X, Point3Y,
				Point4X, Point4Y,
				Point5X, Point5Y,
				Point6X, Point6Y,
				Point7X, Point7Y,
				Point8X, Point8Y,
				Point9X, Point9Y,
				Point10X, Point10Y
			};
			for (int i = 0; i < coordinates.Length; i += 2)
			{
				LorlaRel.NDK.DRAROVEL_Point point = LorlaRel.NDK.Units.GisDefs.GisPoint(coordinates[i], coordinates[i + 1]);
				// A point whose X is exactly 0 ends the list, so it and all later pairs are
				// skipped. For example, if Point4X is 0, points 1 to 3 are added; if Point1X is 0,
				// none are.
				if (point.X == 0)
				{
					break;
				}
				shape.AddPoint(point);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TigerPolygonLayer()
		{
			// Forces GisLayerTiger's static initialisation before this class is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerTiger).TypeHandle);
		}
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class PolygonLayerFactory : FileTextReaders.TextRecordReader.TextRecordReaderTypeInfo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PolygonLayerFactory()
			{
				FInstanceTypeHandle = typeof(TigerPolygonLayer).TypeHandle;
				FClassParent = FileTextReaders.TextRecordReader.TextRecordReaderTypeInfo.Instance;
			}
			public static new TigerPolygonLayer.PolygonLayerFactory Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static PolygonLayerFactory()
			{
				Instance = new TigerPolygonLayer.PolygonLayerFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TigerPolygonLayer).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				return new TigerPolygonLayer();
			}
		}
	}
}
