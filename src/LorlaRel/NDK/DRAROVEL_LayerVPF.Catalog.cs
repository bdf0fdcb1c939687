using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// The catalog of feature tables of a VPF layer: the items known by number
	/// (LorlaRel.NDK.Units.VpfCatalogItem in the items hash list) and the one chosen by
	/// activeItemId, which GisLayerVPF.ActivateItem loads through LoadItem.
	/// </summary>
	public partial class DRAROVEL_LayerVPF
	{
		/// <summary>Number of the item to activate; -1 for none.</summary>
		internal int activeItemId = -1;
		/// <summary>Name of the item last activated.</summary>
		internal string activeItemName = "";
		/// <summary>Known items, keyed by their number.</summary>
		internal DRAROVEL_HashList items = new DRAROVEL_HashList();

		/// <summary>
		/// Adds (or replaces) a catalog item under its number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AddItem([In] int _id, [In] string _name, [In] string _path)
		{
			LorlaRel.NDK.Units.VpfCatalogItem item = new LorlaRel.NDK.Units.VpfCatalogItem();
			item.Id = _id;
			item.Name = _name;
			item.Path = _path;
			object old;
			if (items.Find(Borland.Vcl.VariantHelper.op_Implicit(_id), out old))
				items.Remove(Borland.Vcl.VariantHelper.op_Implicit(_id));
			items.Add(Borland.Vcl.VariantHelper.op_Implicit(_id), item);
		}

		/// <summary>
		/// Makes the feature table at _path the one the layer reads: the layer is pointed at it,
		/// and the table is read at the next open. _items is the catalog the item came from; it
		/// stays as it is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void LoadItem([In] string _path, [In] DRAROVEL_HashList _items)
		{
			if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(_path))
				return;
			Path = _path;
		}
	}
}
