namespace Elrevia.Vcl
{
	using Elrevia.Delphi;

	/// <summary>The OLE container side of a form, told when the form is resized or destroyed.</summary>
	[TUnitName("Elrevia.Vcl.Forms")]
	public interface IOleForm
	{
		void OnDestroy();
		void OnResize();
	}
}
