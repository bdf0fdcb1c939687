/*
 * Reads one fixed-width index record of 26 characters into six public fields, using the same
 * layout for every format. A nested factory chains this type to the base reader's type info and
 * creates readers through CreateInstance. Its static constructor assigns Instance and then forces
 * the layer's class constructor, which forces GisLayerTiger's.
 */
namespace Tiger.IndexLayers
{
	internal class TigerIndexLayer : FileTextReaders.TextRecordReader
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TigerIndexLayer()
		{
		}
		public char Marker;
		public int PartCount;
		public string Name;
		public int Sequence;
		public int MinIndex;
		public int MaxIndex;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void LoadLine([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Stream stream)
		{
			base.LoadLine(stream);
			// Positional reads with widths 1,4,10,3,4,4: reordering or resizing one shifts every
			// later field.
			Marker = ReadChar();
			PartCount = ReadInt(4);
			Name = ReadString(10);
			Sequence = ReadInt(3);
			MinIndex = ReadInt(4);
			MaxIndex = ReadInt(4);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void ProcessShape([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Shape shape)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TigerIndexLayer()
		{
			// Forces GisLayerTiger's static initialisation before this class is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerTiger).TypeHandle);
		}
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class IndexLayerFactory : FileTextReaders.TextRecordReader.TextRecordReaderTypeInfo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public IndexLayerFactory()
			{
				FInstanceTypeHandle = typeof(TigerIndexLayer).TypeHandle;
				FClassParent = FileTextReaders.TextRecordReader.TextRecordReaderTypeInfo.Instance;
			}
			/// <summary>
			/// The new modifier hides the base Instance, so this name yields the index-layer
			/// factory.
			/// </summary>
			public static new TigerIndexLayer.IndexLayerFactory Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static IndexLayerFactory()
			{
				Instance = new TigerIndexLayer.IndexLayerFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TigerIndexLayer).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				return new TigerIndexLayer();
			}
		}
	}
}
