namespace GdfLineObjects
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// One reference of a GDF line object: the id of the edge record it uses and its direction
	/// (0 forward, anything else reversed).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	internal struct ArcReference
	{
		public string Name;
		public int Value;
	}

	/// <summary>
	/// Header of a GDF line object record as the layer reads it: its id, size, feature code and
	/// status, the edge references that make its geometry (Reserved of them in FieldTable) and
	/// the ids of its attribute records (NameCount of them in FieldNames).
	/// </summary>
	internal class DelphiObject
	{
		public string InstanceName;
		public int InstanceSize;
		public string UnitName;
		public int Flags;
		/// <summary>Number of references in use in FieldTable (the array may be longer).</summary>
		public int Reserved;
		public ArcReference[] FieldTable;
		/// <summary>Number of attribute record ids in FieldNames.</summary>
		public int NameCount;
		public string[] FieldNames;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DelphiObject()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGDF).TypeHandle);
		}
	}
}
