namespace LorlaRel.NDK.Units
{
	/// <summary>
	/// One feature table a VPF layer can show: its number, its name and the path of its table.
	/// The layer keeps them in its items hash list; GisLayerVPF.ActivateItem walks that list and
	/// loads the one whose number is the layer's activeItemId.
	/// </summary>
	internal class VpfCatalogItem
	{
		public int Id;
		public string Name;
		public string Path;
	}
}
