namespace Borland.Vcl
{
	/// <summary>
	/// What the owner-drawn menus of a form ask of a menu item: how much room it needs.
	/// </summary>
	public interface IMenuItem
	{
		/// <summary>
		/// Sets Width and Height to the size the item needs on ACanvas; they come in with the sizes
		/// Windows proposes.
		/// </summary>
		void MeasureItem(TCanvas ACanvas, ref int Width, ref int Height);
	}
}
