namespace Borland.Vcl
{
	using Borland.Delphi;

	/// <summary>The OLE container side of a form, told when the form is resized or destroyed.</summary>
	[TUnitName("Borland.Vcl.Forms")]
	public interface IOleForm
	{
		void OnDestroy();
		void OnResize();
	}
}
