using System.ComponentModel;

namespace LorlaRel.NDK
{
	public partial class DRAROVEL_LayerPixel
	{
		/// <summary>
		/// Width in pixels of one cell (tile) of the image, as the layer reads it.
		/// </summary>
		[Browsable(false)]
		public int CellWidth
		{
			get { return FCellWidth; }
		}

		/// <summary>
		/// Height in pixels of one cell (tile) of the image, as the layer reads it.
		/// </summary>
		[Browsable(false)]
		public int CellHeight
		{
			get { return FCellHeight; }
		}
	}
}
