namespace LorlaRel.NDK
{
	/// <summary>
	/// Keys of the label parameters in a layer's ini section, as DRAROVEL_ParamsLabel reads and
	/// writes them. Stand-in: the product's own key strings are not in this code base, so each key
	/// is the parameter's name under "LABEL."; labels saved here load back here, but not from
	/// project files written by the original product.
	/// </summary>
	public static class DRAROVEL_ParamsSectionLabel
	{
		public const string ALIGNMENT = "LABEL.ALIGNMENT";
		public const string ALLOCATOR = "LABEL.ALLOCATOR";
		public const string BITMAP = "LABEL.BITMAP";
		public const string COLOR = "LABEL.COLOR";
		public const string COLOREX = "LABEL.COLOREX";
		public const string DUPLICATES = "LABEL.DUPLICATES";
		public const string FIELD = "LABEL.FIELD";
		public const string FONTCOLOR = "LABEL.FONTCOLOR";
		public const string FONTCOLOREX = "LABEL.FONTCOLOREX";
		public const string FONTNAME = "LABEL.FONTNAME";
		public const string FONTSIZE = "LABEL.FONTSIZE";
		public const string FONTSTYLE = "LABEL.FONTSTYLE";
		public const string HEIGHT = "LABEL.HEIGHT";
		public const string OUTLINEBITMAP = "LABEL.OUTLINEBITMAP";
		public const string OUTLINECOLOR = "LABEL.OUTLINECOLOR";
		public const string OUTLINECOLOREX = "LABEL.OUTLINECOLOREX";
		public const string OUTLINEPATTERN = "LABEL.OUTLINEPATTERN";
		public const string OUTLINESTYLE = "LABEL.OUTLINESTYLE";
		public const string OUTLINEWIDTH = "LABEL.OUTLINEWIDTH";
		public const string PATTERN = "LABEL.PATTERN";
		public const string POSITION = "LABEL.POSITION";
		public const string POSITIONEX = "LABEL.POSITIONEX";
		public const string ROTATION = "LABEL.ROTATION";
		public const string ROTATIONEX = "LABEL.ROTATIONEX";
		public const string SHOWLEGEND = "LABEL.SHOWLEGEND";
		public const string SMARTSIZE = "LABEL.SMARTSIZE";
		public const string SMARTSIZEFIELD = "LABEL.SMARTSIZEFIELD";
		public const string VALUE = "LABEL.VALUE";
		public const string VISIBLE = "LABEL.VISIBLE";
		public const string WIDTH = "LABEL.WIDTH";
	}
}
