using System.Runtime.CompilerServices;

namespace VistaDialogs
{
	/// <summary>
	/// Runs a TSaveDialog through the file save dialog of Windows Vista and later: the dialog's
	/// settings go to a TFileSaveDialog, and the result comes back.
	/// </summary>
	internal class FileDialogNative : FileDialogs.DialogWrapperBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FileDialogNative(Borland.Vcl.TSaveDialog a) : base(a)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>A save dialog with no owner, so it is not kept in a form's component list.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override Borland.Vcl.TCustomFileDialog CreateFileDialog()
		{
			return new Borland.Vcl.TFileSaveDialog(null);
		}
	}
}
