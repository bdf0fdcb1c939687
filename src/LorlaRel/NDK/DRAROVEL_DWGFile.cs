using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// One header variable of a DWG file: its name and value.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public struct T_DWG_Variable
	{
		public string Name;
		public object Value;
	}

	/// <summary>
	/// One entry of the class section of a DWG file: the number objects of this class carry and
	/// the names of the class.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public struct T_DWG_Classes
	{
		public uint classNum;
		public uint version;
		public string appName;
		public string cppClassName;
		public string dxfClassName;
		public byte isdummy;
		public uint itemClassId;
	}

	/// <summary>
	/// One entry of the section locator table of a DWG file: section number, file offset and size.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public struct T_DWG_SectionLocator
	{
		public byte number;
		public uint address;
		public uint size;
	}

	/// <summary>
	/// A DWG drawing (AutoCAD R13 to R2000): the file bytes, the header variables, the classes and
	/// the objects read from it, sorted into layers, vertices, blocks and layouts. BuildShapes
	/// turns the entities of model space, or of the selected layout, into shapes of a layer.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileDWG")]
	public class DRAROVEL_DWGFile : DRAROVEL_BaseObjectDisposable
	{
		/// <summary>Most levels of nested block references expanded.</summary>
		private const int MAX_INSERT_DEPTH = 16;

		internal string path;
		internal string version;

		/// <summary>Bytes of the whole file and the bit reader position in them.</summary>
		internal T_DWG_Bits dataBuffer;

		internal uint headerChecksum;
		internal T_DWG_SectionLocator[] sectionLocators;
		internal T_DWG_Variable[] variables;
		internal int variableCount;
		internal T_DWG_Classes[] classes;

		/// <summary>Every object read (T_DWG_Object); the list owns them.</summary>
		internal TObjectList objects;
		internal T_DWG_Layer_Manager layers;
		internal T_DWG_Vertex_Manager vertices;
		internal T_DWG_Block_Manager blocks;
		internal T_DWG_Layout_Manager layouts;

		/// <summary>Layout drawn by BuildShapes; -1 is model space.</summary>
		internal int layoutIndex;

		static DRAROVEL_DWGFile()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisFileDWG).TypeHandle);
		}

		public DRAROVEL_DWGFile(string _path)
			: base()
		{
			path = _path;
			version = "";
			sectionLocators = new T_DWG_SectionLocator[6];
			variables = new T_DWG_Variable[0];
			classes = new T_DWG_Classes[0];
			objects = new TObjectList(true);
			layers = new T_DWG_Layer_Manager();
			vertices = new T_DWG_Vertex_Manager();
			blocks = new T_DWG_Block_Manager();
			layouts = new T_DWG_Layout_Manager();
			layoutIndex = -1;
		}

		protected internal override void doDestroy()
		{
			object o = layers;
			GisDefs.FreeObject(ref o);
			o = vertices;
			GisDefs.FreeObject(ref o);
			o = blocks;
			GisDefs.FreeObject(ref o);
			o = layouts;
			GisDefs.FreeObject(ref o);
			o = objects;
			GisDefs.FreeObject(ref o);
			base.doDestroy();
		}

		/// <summary>
		/// Reads the file: header variables, classes and every object. Only R13, R14 and R2000
		/// files (AC1012, AC1014, AC1015) are read; other files raise EGIS_Exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Read()
		{
			byte[] bytes;
			T_DWG_FileReader reader;

			bytes = File.ReadAllBytes(path);
			version = bytes.Length >= 6 ? Encoding.ASCII.GetString(bytes, 0, 6) : "";
			if (version != "AC1012" && version != "AC1014" && version != "AC1015")
				throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEBADFORMAT, path, 0);
			dataBuffer.chain = bytes;
			dataBuffer.count = (uint)bytes.Length;
			dataBuffer.offset = 0;
			dataBuffer.bits = 0;
			reader = new T_DWG_FileReaderV15(this);
			reader.Read();
		}

		/// <summary>
		/// Appends a header variable.
		/// </summary>
		public void addVariable(string _name, object _value)
		{
			if (variables == null || variableCount >= variables.Length)
				Array.Resize(ref variables, Math.Max(16, variableCount * 2));
			variables[variableCount].Name = _name;
			variables[variableCount].Value = _value;
			variableCount++;
		}

		/// <summary>
		/// Value of header variable _name, or null.
		/// </summary>
		public object GetVariable(string _name)
		{
			for (int i = 0; i < variableCount; i++)
				if (string.CompareOrdinal(variables[i].Name, _name) == 0)
					return variables[i].Value;
			return null;
		}

		/// <summary>
		/// RGB colour (as TColor) of an entity with colour number _color on layer _layerHandle:
		/// numbers 0 (by block) and 256 (by layer) take the layer's colour; a negative number
		/// (layer switched off) counts as its absolute value.
		/// </summary>
		public int getColor(DRAROVEL_Shape _shape, int _color, int _layerHandle)
		{
			int idx = _color;
			if (idx == 0 || idx == 256)
				idx = layers.GetColorByLayer((uint)_layerHandle);
			idx = Math.Abs(idx);
			if (idx < 1 || idx > 255)
				idx = 7;
			return GisLayerDXF.Palette[idx, 0] | (GisLayerDXF.Palette[idx, 1] << 8) | (GisLayerDXF.Palette[idx, 2] << 16);
		}

		/// <summary>
		/// Adds to _layer a shape for every entity of model space (or of the layout selected by
		/// LayoutIndex), expanding block references into the entities of their blocks.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BuildShapes(DRAROVEL_LayerVector _layer)
		{
			T_DWG_Object obj;
			DwgLayouts.LayoutObject layout = null;
			uint layoutBlock = 0;

			if (layoutIndex >= 0)
			{
				layout = layouts.GetLayoutByIndex(layoutIndex) as DwgLayouts.LayoutObject;
				if (layout != null)
					layoutBlock = layout.BlockRecordHandle;
			}

			for (int i = 0; i < objects.Count; i++)
			{
				obj = objects[i] as T_DWG_Object;
				if (obj == null || !obj.graphicsFlag)
					continue;
				if (layout == null)
				{
					// Model space entities carry mode 2.
					if (obj.mode != 2)
						continue;
				}
				else if (!(obj.mode == 1 || (obj.mode == 0 && obj.subEntityHandle == layoutBlock && layoutBlock != 0)))
					continue;
				buildEntity(_layer, obj, 0);
			}
		}

		private void buildEntity(DRAROVEL_LayerVector _layer, T_DWG_Object _obj, int _depth)
		{
			DwgInserts.BlockInsert insert = _obj as DwgInserts.BlockInsert;
			DRAROVEL_ShapeType type;
			DRAROVEL_Shape shp;

			if (insert != null)
			{
				if (_depth < MAX_INSERT_DEPTH)
					expandInsert(_layer, insert, _depth);
				return;
			}
			type = _obj.GetShapeType();
			if (type == DRAROVEL_ShapeType.gisShapeTypeUnknown)
				return;
			shp = _layer.CreateShape(type, DRAROVEL_DimensionType.gisDimensionTypeZ);
			_obj.BuildShape(this, shp);
		}

		private void expandInsert(DRAROVEL_LayerVector _layer, DwgInserts.BlockInsert _insert, int _depth)
		{
			DwgBlocks.BlockObject block = null;
			T_DWG_Object obj, copy;
			DRAROVEL_Point3D basePoint = default(DRAROVEL_Point3D);

			for (int i = 0; i < blocks.BlocksCount; i++)
			{
				DwgBlocks.BlockObject b = blocks.GetBlockByIndex(i) as DwgBlocks.BlockObject;
				if (b != null && b.handle == (uint)_insert.BlockHeaderHandle)
				{
					block = b;
					break;
				}
			}
			if (block != null)
				basePoint = block.BasePoint;

			for (int i = 0; i < objects.Count; i++)
			{
				obj = objects[i] as T_DWG_Object;
				if (obj == null || !obj.graphicsFlag || obj.mode != 0 || obj.subEntityHandle != (uint)_insert.BlockHeaderHandle)
					continue;
				copy = obj.Clone();
				if (copy == null)
					continue;
				try
				{
					copy.assignHeader(obj);
					copy.ApplyBlock(basePoint, _insert.InsertPoint, _insert.Scale, _insert.Rotation);
					buildEntity(_layer, copy, _depth + 1);
				}
				finally
				{
					object o = copy;
					GisDefs.FreeObject(ref o);
				}
			}
		}

		/// <summary>Layout BuildShapes draws; -1 (the default) is model space.</summary>
		public int LayoutIndex
		{
			get { return layoutIndex; }
			set { layoutIndex = value; }
		}

		public int LayoutCount
		{
			get { return layouts.LayoutsCount; }
		}

		/// <summary>Name of layout _idx.</summary>
		[IndexerName("LayoutName")]
		public string this[int _idx]
		{
			get
			{
				DwgLayouts.LayoutObject l = layouts.GetLayoutByIndex(_idx) as DwgLayouts.LayoutObject;
				return l != null ? l.Name : "";
			}
		}

		[ComVisible(false), CLSCompliant(false)]
		public class DWGFileClass : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
		{
			public static DWGFileClass Instance;

			public DWGFileClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_DWGFile).TypeHandle;
				FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
			}

			static DWGFileClass()
			{
				Instance = new DWGFileClass();
			}

			public virtual object CreateInstance(string _path)
			{
				return new DRAROVEL_DWGFile(_path);
			}
		}
	}
}
