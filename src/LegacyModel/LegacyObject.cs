namespace LegacyModel
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// One part of a GDF complex object: its kind (1 point object, 2 and 3 line objects, 4 ends
	/// the list) and the id of the record.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	internal struct SymbolEntry
	{
		public int Kind;
		public string Name;
	}

	/// <summary>
	/// Header of a GDF complex object record as the layer reads it: id, size, feature code and
	/// status, its parts (ClassFlags of them in SymbolTable) and the ids of its attribute records
	/// (NameCount of them in SymbolNames).
	/// </summary>
	internal class LegacyObject
	{
		public uint Offset;
		public int UnitIndex;
		public string ParentName;
		public int Reserved;
		public int ClassFlags;
		public SymbolEntry[] SymbolTable;
		public int NameCount;
		public string[] SymbolNames;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static LegacyObject()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGDF).TypeHandle);
		}
	}
}
