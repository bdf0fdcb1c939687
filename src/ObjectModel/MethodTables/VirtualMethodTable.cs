namespace ObjectModel.MethodTables
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// The values of the GDF volume header record, in the order the layer reads them: the record
	/// code, then the text and number fields the layer puts into its file information (the slot
	/// names are the ones the layer uses for them).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	internal struct VirtualMethodTable
	{
		public int RecordCode;
		public string ClassTypeSlot;
		public string ClassNameSlot;
		public string ClassNameIsSlot;
		public string ClassParentSlot;
		public string ClassInfoSlot;
		public int InheritsFromSlot;
		public int MethodAddressSlot;
		public int MethodNameSlot;
		public string FieldAddressSlot;
	}
}
