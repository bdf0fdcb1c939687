using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration.Assemblies;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;

using System.Runtime.InteropServices;
using System.Windows.Forms.ComponentModel.Com2Interop;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using System.Web.UI;

using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Font dialog over the native font chooser. Its settings live in DialogFont and the option
	/// fields, and they reach the native structures only while Execute runs.
	/// </summary>
	[TUnitName("Borland.Vcl.Dialogs")]
	public class TFontDialog : TCommonDialog
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class FontDialogFactory: TCommonDialog.CommonDialogClass
		{
			public static TFontDialog.FontDialogFactory SharedInstance13 = new TFontDialog.FontDialogFactory();
			
			
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result = new TFontDialog(AOwner);
				return Result;
			}
			
			public FontDialogFactory()
				: 		base()
			{
				FInstanceTypeHandle = typeof(TFontDialog).TypeHandle;
				FClassParent = TCommonDialog.CommonDialogClass.SharedInstance;
			}
			
			static FontDialogFactory()
			{
				// Runs TFontDialog's static constructor, which in turn runs the Dialogs unit's, so
				// unit state exists before instances are made.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFontDialog).TypeHandle);
			}
		}
		
		/// <summary>
		/// Raises OnApply with the open dialog's window; with no handler assigned nothing happens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
protected internal virtual void Apply(nint Wnd)
		{
			if (this.ApplyHandler != null)
			{
				this.ApplyHandler(this, Wnd);
			}
		}
		
		/// <summary>
		/// Called from FontDialogHook while the dialog is still open. It pulls the font currently
		/// shown into Font, so the OnApply handler sees that choice.
		/// </summary>
		internal void InitializeDialog(nint Wnd)
		{
			nint MSG_1;
			int MSG_2;
			int MSG_3;
			object MSG_4;
			int I;
			tagLOGFONT LogFont;
			MSG_1 = Wnd;
			MSG_2 = 1025;
			MSG_3 = 0;
			tagLOGFONT ArgumentLogFont = default(tagLOGFONT);
			MSG_4 = ArgumentLogFont;
			// The struct travels boxed through the ref parameter and must be unboxed back
			// afterwards to see what message 1025 filled in.
			Borland.Vcl.Units.Messages.SendGetStructMessage(MSG_1, ((uint)(MSG_2)), ((nint)MSG_3), ref MSG_4, false);
			ArgumentLogFont = (tagLOGFONT)MSG_4;
			LogFont = ArgumentLogFont;
			this.CopyLogFontToFont(LogFont);
			// -1 means no entry is selected in control 1139, and Font.Color keeps its old value.
			// Otherwise the selected item's data becomes the colour.
			I = Interop.NativeMethods.SendDlgItemMessage(Wnd, 1139, 327U, IntPtr.Zero, IntPtr.Zero);
			if (I != -1)
			{
				this.Font.Color = ((TColor)(Interop.NativeMethods.SendDlgItemMessage(Wnd, 1139, 336U, I, IntPtr.Zero)));
			}
			// Handler exceptions go to Application.HandleException instead of unwinding into the
			// native hook caller. ExceptionObject is set only for that call.
			try
			{
				this.Apply(Wnd);
			}
			catch (System.Exception CatchConst)
			{
				Object CatchException = CatchConst;
				Borland.Delphi.Units.System.ExceptionObject = CatchException;
				Borland.Vcl.Units.Forms.Application.HandleException(this);
				{ Borland.Delphi.Units.System.ExceptionObject = null; }
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
protected internal override void WndProc(ref TMessage Message)
		{
			// Notification 9 from control 1139 or 1140 records that the user touched it. Colour
			// and charset are copied back only when the matching flag is set.
			if (Message.Msg == 273)
			{
				if (Message.WParamHi == 9)
				{
					if (Message.WParamLo == 1139)
					{
						this.ColorSelected = true;
					}
					else if (Message.WParamLo == 1140)
					{
						this.UseCharset = true;
					}
				}
			}
			// Always passed on, so the base still sees every message.
			base.WndProc(ref Message);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
protected internal override Borland.Delphi.LongBool LaunchDialog(nint DialogData)
		{
			// Zero covers both cancel and failure.
			return CommonDialogs.CommonDialogNative.ChooseFont(DialogData);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
public TFontDialog(System.ComponentModel.Component AOwner)
			: 		base(AOwner)
		{
			// The dialog owns this font and frees it in Dispose. The Font setter copies into it
			// instead of replacing it.
			this.DialogFont = new TFont();
			this.DialogOptions = TFontDialogOptions.fdEffects;
			// Held in a field because native code keeps the function pointer while the dialog is
			// open. An unreferenced delegate could be collected meanwhile.
			this.HookProcedure = new TFNCommDlgHook(FontDialogHook);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
public override void Dispose()
		{
			// Repeated Dispose calls free the font only once.
			if ( !Disposed_)
			{
		{
				this.DialogFont.Free();
				base.Dispose();
				Disposed_ = true;
			}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
[System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.SafeSubWindows)]
public override bool Execute(nint ParentWnd)
		{
			bool Result;
			Result = false;
			{
				// Fonts are copied back into Font only on confirmation; cancel leaves Font
				// untouched.
				tagCHOOSEFONT chooseFont = new tagCHOOSEFONT();
				chooseFont.lStructSize = ((uint)(System.Runtime.InteropServices.Marshal.SizeOf(chooseFont.GetType())));
				chooseFont.hDC = IntPtr.Zero;
				// Any nonzero Device uses the printer's device context. DeviceFlags has 3 entries,
				// so Device must be 0 to 2.
				if (((int)(this.SelectedDevice)) != 0)
				{
					chooseFont.hDC = Borland.Vcl.Units.Printers.Printer().Handle;
				}
				chooseFont.Flags = FontDialogTables.FontDialogTable.DeviceFlags[((int)(this.SelectedDevice))] | 72;
				{
					TFontDialogOption RefConst_1 = TFontDialogOption.fdAnsiOnly;
					do
					{
						// Each option ordinal below 16 that is set in Options ORs in OptionFlags
						// at the same index. The table has 16 entries, so the loop ends at 16.
						if (((((int)(RefConst_1)) < 16) ? (((ushort)(this.DialogOptions)) & (1 << ((int)(RefConst_1)))) : 0) != 0)
						{
							chooseFont.Flags = ((((chooseFont.Flags) | FontDialogTables.FontDialogTable.OptionFlags[((int)(RefConst_1))])));
						}
						RefConst_1 = (TFontDialogOption)((byte)(((int)(RefConst_1)) + 1));
					}
					while ( !(RefConst_1 == (TFontDialogOption)(16)));
				}
				// The 512 bit is added only when an OnApply handler is assigned.
				if (this.ApplyHandler != null)
				{
					chooseFont.Flags = ((((chooseFont.Flags) | 512)));
				}
				chooseFont.lpTemplateName = this.Template;
				// A null or empty Template leaves the 16 bit clear. A zero templateModuleHandle
				// leaves hInstance unset.
				if (((this.Template) ?? "").Length > 0)
				{
					chooseFont.Flags = ((((chooseFont.Flags) | 16)));
					if (this.templateModuleHandle != (((nint)0)))
					{
						chooseFont.hInstance = (((nint)this.templateModuleHandle));
					}
				}
				chooseFont.rgbColors = ((((uint)(int)(this.Font.Color))));
				chooseFont.lCustData = IntPtr.Zero;
				chooseFont.lpfnHook = this.HookProcedure;
				chooseFont.nSizeMin = this.MinFontSizeStore;
				chooseFont.nSizeMax = this.MaxFontSizeStore;
				// An inverted range clears the 8192 bit that option index 13 contributes. For
				// example, min 72 and max 8 clears it, while equal values keep it.
				if (chooseFont.nSizeMin > chooseFont.nSizeMax)
				{
					chooseFont.Flags = ((((chooseFont.Flags) & (4294967295U ^ 8192U))));
				}
				// In modal popup mode a host window carrying ParentWnd owns the dialog. Otherwise
				// GetDialogOwnerHandle supplies the owner.
				if (((int)(Borland.Vcl.Units.Forms.Application.ModalPopupMode)) != 0)
				{
					dialogWindow = new DialogHostWindows.DialogHostWindow(null);
					DialogHostWindows.DialogHostWindow RefConst_2 = dialogWindow as DialogHostWindows.DialogHostWindow;
					RefConst_2.CommonDialog = this;
					RefConst_2.ParentHandle = (ParentWnd);
					chooseFont.hWndOwner = (dialogWindow.Handle);
				}
				else
				{
					chooseFont.hWndOwner = (Borland.Vcl.Units.Dialogs.GetDialogOwnerHandle());
				}
				// Reset on every run so flags from an earlier run cannot carry over.
				ColorSelected = false;
				UseCharset = false;
				// Unmanaged LOGFONT seeded from the current Font. The chosen font is read back
				// from it, and it is freed in the outer finally.
				nint PLogFont = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(tagLOGFONT)));
				try
				{
					tagLOGFONT logFont;
					Interop.NativeMethods.GetObject(this.Font.Handle, Marshal.SizeOf(typeof(tagLOGFONT)), out logFont);
					Marshal.StructureToPtr(logFont, PLogFont, false);
					chooseFont.lpLogFont = (PLogFont);
					String FaceName;
					// Kept to detect a face change once the dialog closes.
					FaceName = logFont.lfFaceName;
					nint Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(tagCHOOSEFONT)));
					try
					{
						Marshal.StructureToPtr(chooseFont, Ptr, false);
						Result = ((int)(this.TaskModalDialog(Ptr))) != 0;
						if (Result == true)
						{
							chooseFont = (tagCHOOSEFONT)Marshal.PtrToStructure(Ptr, typeof(tagCHOOSEFONT));
							logFont = (tagLOGFONT)Marshal.PtrToStructure(PLogFont, typeof(tagLOGFONT));
							// A different face name forces the charset to be copied even if the
							// charset box was never touched.
							if (Borland.Vcl.Units.SysUtils.CompareText(FaceName, logFont.lfFaceName) != 0)
							{
								this.UseCharset = true;
							}
							this.CopyLogFontToFont(logFont);
							// Without a touch of the colour box, Font.Color keeps its value.
							if (this.ColorSelected == true)
							{
								this.Font.Color = ((TColor)((TColor)(((uint)(int)(chooseFont.rgbColors)))));
							}
						}
					}
					finally
					{
						{ Marshal.WriteInt32(Ptr, (int)Marshal.OffsetOf(typeof(tagCHOOSEFONT), Strings.ResourceStrings.ResolveString(630436)), 0); Marshal.DestroyStructure(Ptr, typeof(tagCHOOSEFONT)); Marshal.FreeHGlobal(Ptr);}
					}
				}
				finally
				{
					{ Marshal.FreeHGlobal(PLogFont);}
				}
			}
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal void AssignFont(TFont a)
		{
			this.DialogFont.Assign((a));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal void CopyLogFontToFont(tagLOGFONT a)
		{
			TFontStyles Style;
			this.Font.Name = a.lfFaceName;
			this.Font.Height = a.lfHeight;
			if (this.UseCharset == true)
			{
				this.Font.Charset = ((((TFontCharset)(int)(a.lfCharSet))));
			}
			Style = 0;
			if (a.lfWeight > 400)
			{
				Style |= TFontStyles.fsBold;
			}
			if (a.lfItalic != 0)
			{
				Style |= TFontStyles.fsItalic;
			}
			if (a.lfUnderline != 0)
			{
				Style |= TFontStyles.fsUnderline;
			}
			if (a.lfStrikeOut != 0)
			{
				Style |= TFontStyles.fsStrikeOut;
			}
			this.Font.Style = Style;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public nint FontDialogHook(nint Wnd, uint Msg, nint WParam, nint LParam)
		{
			nint Result;
			// Only message 273 with 1026 in the low word of WParam and zero in the high word is
			// handled here; it returns 1. Everything else goes to DialogHook.
			if (Msg == 273 && ((int)(WParam) & 0xFFFF) == 1026 && ((((int)(WParam) >> 16) & 0xFFFF) == 0))
			{
				this.InitializeDialog(Wnd);
				Result = (((byte)(1)));
			}
			else
			{
				Result = DialogHook(Wnd, Msg, WParam, LParam);
			}
			return Result;
		}
		
internal TFont DialogFont;
		
internal TFontDialogDevice SelectedDevice;
		
internal TFontDialogOptions DialogOptions;
		
internal TFDApplyEvent ApplyHandler;
		
/// <summary>
/// Stored without a range check. Execute deals with an inverted pair.
/// </summary>
internal int MinFontSizeStore;
		
internal int MaxFontSizeStore;
		
internal bool UseCharset;
		
internal bool ColorSelected;
		
internal TFNCommDlgHook HookProcedure;
		
		[DefaultValue(0)]
		[Browsable(true)]
		public int MinFontSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.MinFontSizeStore;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				this.MinFontSizeStore = value;
			}
		}
		
		[DefaultValue(0)]
		[Browsable(true)]
		public int MaxFontSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.MaxFontSizeStore;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				this.MaxFontSizeStore = value;
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short)4)]
		public TFontDialogOptions Options
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.DialogOptions;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				this.DialogOptions = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TFDApplyEvent get_OnApply()
		{
			return this.ApplyHandler;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnApply(TFDApplyEvent Value)
		{
			this.ApplyHandler = Value;
		}
		
		/// <summary>
		/// Holds a single handler. Add replaces any existing one, and remove clears it only when
		/// given the same delegate.
		/// </summary>
		public event TFDApplyEvent OnApply
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnApply(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (this.get_OnApply() == value)
				{
					this.set_OnApply(null);
				}
			}
		}
		
		[Browsable(true)]
		public TFont Font
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.DialogFont;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				this.AssignFont(value);
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public TFontDialogDevice Device
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.SelectedDevice;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				this.SelectedDevice = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
static TFontDialog()
		{
			// Runs the Dialogs unit's static constructor before any dialog exists.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
		}
	}
}

namespace FontDialogTables
{
	/// <summary>
	/// Flag tables for Execute. OptionFlags is indexed by option ordinal and DeviceFlags by Device
	/// ordinal; the struct itself holds no data.
	/// </summary>
	[StructLayoutAttribute(LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct FontDialogTable
	{
internal static readonly uint[] OptionFlags;
		
internal static readonly uint[] DeviceFlags;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
static FontDialogTable()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			OptionFlags = 
			new uint[]
			{
				1024U,
				262144U,
				256U,
				16384U,
				65536U,
				524288U,
				2048U,
				4096U,
				2097152U,
				1048576U,
				2048U,
				4U,
				163843U,
				8192U,
				131072U,
				512U
			}
			;
			DeviceFlags = 
			new uint[]
			{
				1U,
				2U,
				3U
			}
			;
		}
	}
}
