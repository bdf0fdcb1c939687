/*
 * Defines a file dialog component whose native dialog is a COM object obtained through
 * CoCreateInstance. It also defines a nested class-reference type that records the component's
 * type handle and parent class and builds components for a given owner. The nested type's static
 * constructor creates its shared instance first and then forces the component's static
 * constructor. That constructor in turn forces the Dialogs unit's class constructor, so unit setup
 * runs before either type is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	[TUnitName("Borland.Vcl.Dialogs")]
	public class TCustomFileSaveDialog : TCustomFileDialog
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class SaveDialogClass : TCustomFileDialog.FileDialogClass
		{
			static public SaveDialogClass SharedInstance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public SaveDialogClass()
				: base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Ties this class reference to TCustomFileSaveDialog, and makes the base
				// file-dialog class reference its parent.
				this.FInstanceTypeHandle = typeof(TCustomFileSaveDialog).TypeHandle;
				this.FClassParent = TCustomFileDialog.FileDialogClass.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static SaveDialogClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// SharedInstance is assigned before the component's class constructor is forced,
				// so it is already set when that constructor runs.
				SharedInstance = new SaveDialogClass();
				RuntimeHelpers.RunClassConstructor(typeof(TCustomFileSaveDialog).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				object result = null;
				result = new TCustomFileSaveDialog(AOwner);
				return result;
			}
		}
		
		#region protected 'Borland.Vcl.TCustomFileSaveDialog_Impl'
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override IFileDialog CreateFileDialog()
		{
			IFileDialog result = default(IFileDialog);
			int hr = 0;
			object Dialog = null;
			hr = ComInterop.OleNativeMethods.CoCreateInstance(new System.Guid(Strings.ResourceStrings.ResolveString(629098)), null, 1, new System.Guid(Strings.ResourceStrings.ResolveString(629178)), out Dialog);
			// The `as` cast yields null when Dialog stays null or does not implement IFileDialog,
			// so callers can receive null.
			result = Dialog as IFileDialog;
			return result;
		}
		
		
		#endregion
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCustomFileSaveDialog()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCustomFileSaveDialog(Component AOwner)
			: base(AOwner)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
	}
}
