namespace Borland.Vcl.GraphicRegistration
{
	/// <summary>
	/// One registered graphic format of the GraphicRegistry: the lowercased file extension, the
	/// graphic class that reads it, its description, and the name of the resource that holds the
	/// description when it is loaded late.
	/// </summary>
	internal class GraphicEntry
	{
		public string Extension;
		public Borland.Vcl.TGraphic.GraphicClassRef GraphicClass;
		public string Description;
		public string ResourceName;

		/// <summary>
		/// Drops the entry's references when the registry lets go of it.
		/// </summary>
		public void Free()
		{
			this.GraphicClass = null;
			this.Description = null;
			this.ResourceName = null;
			this.Extension = null;
		}
	}
}
