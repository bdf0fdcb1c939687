using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// The file dialog of Windows Vista and later for choosing files to open (the shell's
	/// FileOpenDialog object).
	/// </summary>
	[TUnitName("Borland.Vcl.Dialogs")]
	public class TCustomFileOpenDialog : TCustomFileDialog
	{
		/// <summary>CLSID_FileOpenDialog.</summary>
		private static readonly Guid FileOpenDialogClassID = new Guid("DC1C5A9C-E88A-4DDE-A5A1-60F82A20AEF7");
		/// <summary>IID_IFileDialog.</summary>
		private static readonly Guid FileDialogInterfaceID = new Guid("42F85136-DB7E-439C-85F1-E4075D135FC8");

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class OpenDialogClass : TCustomFileDialog.FileDialogClass
		{
			public static OpenDialogClass SharedInstance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OpenDialogClass() : base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				this.FInstanceTypeHandle = typeof(TCustomFileOpenDialog).TypeHandle;
				this.FClassParent = TCustomFileDialog.FileDialogClass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static OpenDialogClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				SharedInstance = new OpenDialogClass();
				RuntimeHelpers.RunClassConstructor(typeof(TCustomFileOpenDialog).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				return new TCustomFileOpenDialog(AOwner);
			}
		}

		/// <summary>
		/// Creates the shell's open dialog in process; null when COM gives no such object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override IFileDialog CreateFileDialog()
		{
			object Dialog = null;
			// Class context 1 asks COM for an in-process server.
			ComInterop.OleNativeMethods.CoCreateInstance(FileOpenDialogClassID, null, 1, FileDialogInterfaceID, out Dialog);
			return Dialog as IFileDialog;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCustomFileOpenDialog()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCustomFileOpenDialog(Component AOwner) : base(AOwner)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
	}

	/// <summary>The Vista file open dialog as it is placed on forms.</summary>
	[TUnitName("Borland.Vcl.Dialogs")]
	public class TFileOpenDialog : TCustomFileOpenDialog
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFileOpenDialog(Component AOwner) : base(AOwner)
		{
		}
	}

	/// <summary>The Vista file save dialog as it is placed on forms.</summary>
	[TUnitName("Borland.Vcl.Dialogs")]
	public class TFileSaveDialog : TCustomFileSaveDialog
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFileSaveDialog(Component AOwner) : base(AOwner)
		{
		}
	}
}
