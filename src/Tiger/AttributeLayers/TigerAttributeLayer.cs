/*
 * Parses one fixed-width text record into public fields, choosing the layout by the record format.
 * Version1, Version3 and Version5 records share a 52-character leading block read by
 * ReadCommonFields, then differ in their trailing fields. A nested factory chains this type to the
 * base reader's type info and creates readers through CreateInstance. Its static constructor sets
 * Instance and then forces the layer's class constructor, which forces GisLayerTiger's.
 */
namespace Tiger.AttributeLayers
{
	internal class TigerAttributeLayer : FileTextReaders.TextRecordReader
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TigerAttributeLayer()
		{
		}
		public char Marker;
		public int PartCount;
		public string Name;
		public string Area;
		public string Zone;
		public string Comment;
		public string Prefix;
		public char Separator;
		public string Alias;
		public char Flag;
		public string Unit;
		public string Category;
		public string Owner;
		public string Source;
		public string Target;
		public string Notes;
		public string Region;
		public string Extra;
		public string Label;
		public string Symbol;
		public char Status;
		public string Reference;
		public string Remarks;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void LoadLine([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Stream stream)
		{
			base.LoadLine(stream);
			// Formats with no case here read nothing, so every field keeps the value it held
			// before this call.
			switch (format)
			{
				case TigerTypes.TigerFormat.Version1:
					// Version1 layout: the 52 common characters, then 60 for Remarks, 112 in all.
					ReadCommonFields();
					Remarks = ReadString(60);
					break;
				case TigerTypes.TigerFormat.Version3:
				case TigerTypes.TigerFormat.Version5:
					// Version3 and Version5 share one layout: the 52 common characters, then
					// 3+5+1+1+60, for 122 in all.
					ReadCommonFields();
					Label = ReadString(3);
					Symbol = ReadString(5);
					Status = ReadChar();
					Reference = Borland.Delphi.Units.System.CharToString(ReadChar());
					Remarks = ReadString(60);
					break;
			}
		}
		/// <summary>
		/// Reads are positional, each continuing where the last stopped, so this order matters:
		/// widths 1,4,2,3,4,5,2,1,2,1,4,5,4,6,5,3 consume 52 characters, and changing one shifts
		/// every later field, including the callers' trailing reads.
		/// </summary>
		private void ReadCommonFields()
		{
			Marker = ReadChar();
			PartCount = ReadInt(4);
			Name = ReadString(2);
			Area = ReadString(3);
			Zone = ReadString(4);
			Comment = ReadString(5);
			Prefix = ReadString(2);
			Separator = ReadChar();
			Alias = ReadString(2);
			Flag = ReadChar();
			Unit = ReadString(4);
			Category = ReadString(5);
			Source = ReadString(4);
			Target = ReadString(6);
			Notes = ReadString(5);
			Region = ReadString(3);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void ProcessShape([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Shape shape)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TigerAttributeLayer()
		{
			// Forces GisLayerTiger's static initialisation to run before this class is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerTiger).TypeHandle);
		}
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class AttributeLayerFactory : FileTextReaders.TextRecordReader.TextRecordReaderTypeInfo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public AttributeLayerFactory()
			{
				FInstanceTypeHandle = typeof(TigerAttributeLayer).TypeHandle;
				FClassParent = FileTextReaders.TextRecordReader.TextRecordReaderTypeInfo.Instance;
			}
			public static new TigerAttributeLayer.AttributeLayerFactory Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static AttributeLayerFactory()
			{
				Instance = new TigerAttributeLayer.AttributeLayerFactory();
				// Instance is assigned first, then the layer's class constructor is forced, so
				// touching the factory type initialises both.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TigerAttributeLayer).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				return new TigerAttributeLayer();
			}
		}
	}
}
