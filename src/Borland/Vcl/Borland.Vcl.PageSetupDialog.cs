namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;
	using System.Drawing;
	using Borland.Vcl.Units;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using Borland.Delphi.Units;
	using App.Handles;
	using DialogHostWindows;
	using Interop;
	using CommonDialogs;
	using PageSetupDefaults;
	
	[global::Borland.Delphi.TUnitName("Borland.Vcl.Dialogs")]
	public class TPageSetupDialog : TCommonDialog
	{
		
		#region Nested Types
		
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class PageSetupDialogFactory : TCommonDialog.CommonDialogClass
		{
			
			public static TPageSetupDialog.PageSetupDialogFactory Instance;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)	]
			public PageSetupDialogFactory() : base()
			{
				this.FInstanceTypeHandle = typeof(TPageSetupDialog).TypeHandle;
				// The parent link ties this factory to the shared common-dialog factory.
				this.FClassParent = TCommonDialog.CommonDialogClass.SharedInstance;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static PageSetupDialogFactory()
			{
				// The single shared factory is created once, on first use of the type.
				Instance = new TPageSetupDialog.PageSetupDialogFactory();
				// Running the dialog class's static constructor here makes sure the Dialogs unit
				// is initialized before any instance is created.
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPageSetupDialog).TypeHandle);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance(global::System.ComponentModel.Component AOwner)
			{
				object CreateInstanceResult = default(object);
				
				CreateInstanceResult = new TPageSetupDialog(AOwner);
				
				return CreateInstanceResult;
			}
		}
		#endregion
		
		#region Fields
		/// <summary>
		/// All sizes and margins below are in the units chosen by measureUnits when they were last
		/// filled in. Nothing in this class converts them between units.
		/// </summary>
		internal TPageSetupDialogOptions dialogOptions;
		internal int minMarginLeft;
		internal int minMarginTop;
		internal int minMarginRight;
		internal int minMarginBottom;
		internal int marginLeft;
		internal int marginTop;
		internal int marginRight;
		internal int marginBottom;
		internal int pageWidth;
		internal int pageHeight;
		internal tagPSD setupData;
		internal TPageSetupBeforePaintEvent beforePaintHandler;
		internal TPageMeasureUnits measureUnits;
		internal TPaintPageEvent onDrawRetAddressHandler;
		internal TPaintPageEvent onDrawMinMarginHandler;
		internal TPaintPageEvent onDrawEnvStampHandler;
		internal TPaintPageEvent onDrawFullPageHandler;
		internal TPaintPageEvent onDrawGreekTextHandler;
		internal TPaintPageEvent onDrawMarginHandler;
		#endregion
		
		#region Methods
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override Borland.Delphi.LongBool LaunchDialog(global::System.IntPtr DialogData)
		{
			Borland.Delphi.LongBool LaunchDialogResult = default(Borland.Delphi.LongBool);
			
			LaunchDialogResult = CommonDialogNative.PageSetupDlg(DialogData);
			
			return LaunchDialogResult;
		}
		
		#region Message-Handling Methods
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: THandle()]
		protected internal global::System.IntPtr PagePaint([THandle()]global::System.IntPtr Wnd, uint Message, [THandle()]global::System.IntPtr wParam, [THandle()]global::System.IntPtr lParam)
		{
			HandlePair PageBuffer = default(HandlePair);
			PageBuffer.Second = lParam;
			PageBuffer.First = wParam;
			PageBuffer.IsOwned = false;
			
			// Message 1024 comes before the paint messages and only reports the page layout. It
			// never receives a canvas.
			if (((int)Message) == 1024) {
				// BeforePaint is skipped when no handler is set. The result then stays 0.
				if (this.beforePaintHandler != null) {
					global::Borland.Vcl.TPageSetupBeforePaintEvent argOnBefore = this.get_BeforePaint();
					global::Borland.Vcl.TPageSetupDialog argSender = this;
					// The low 16 bits of wParam are passed to the handler as the header value,
					// truncated to a signed short.
					short argHeader = (short)THandleHelper.op_BitwiseAnd(PageBuffer.First, 65535);
					global::Borland.Vcl.TPrinterOrientation[] orientations = global::PageSetupDefaults.DefaultPageChoices.Orientations;
					
					// The shift moves every bit above bit 15 into the index, not only the high
					// 16-bit word. On a 64-bit pointer any upper bits would stay in the value and
					// send it to the default branch.
					int index = (int)THandleHelper.op_RightShift(PageBuffer.First, 16);
					int orientationIndex;
					switch (index) {
						case 1:
						case 3:
						case 11:
						case 25:
							orientationIndex = 1;
							break;
						default:
							orientationIndex = 0;
							break;
					}
					// The high word of wParam picks both arguments. Values 1, 3, 11 and 25 give
					// Orientations[1] (landscape) and any other value gives portrait. Values below
					// 11 give PageTypes[1] (paper) and 11 or more give envelope. For example, 3
					// gives landscape and paper, 25 gives landscape and envelope, and 12 gives
					// portrait and envelope.
					argOnBefore.Invoke(argSender, argHeader, orientations[orientationIndex], global::PageSetupDefaults.DefaultPageChoices.PageTypes[THandleHelper.op_RightShift(PageBuffer.First, 16) < 11 ? 1 : 0], ref PageBuffer.IsOwned);
				}
			}
			else {
				// Messages 0x0401 to 0x0406 each map to one paint handler in the order shown. Any
				// other message draws nothing and returns 0.
				switch (((int)Message) - 0x0401) {
					case 0:
						global::Borland.Vcl.TPageSetupDialog.PaintPageRect(this, ref PageBuffer, this.onDrawFullPageHandler);
						break;
					case 1:
						global::Borland.Vcl.TPageSetupDialog.PaintPageRect(this, ref PageBuffer, this.onDrawMinMarginHandler);
						break;
					case 2:
						global::Borland.Vcl.TPageSetupDialog.PaintPageRect(this, ref PageBuffer, this.onDrawMarginHandler);
						break;
					case 3:
						global::Borland.Vcl.TPageSetupDialog.PaintPageRect(this, ref PageBuffer, this.onDrawGreekTextHandler);
						break;
					case 4:
						global::Borland.Vcl.TPageSetupDialog.PaintPageRect(this, ref PageBuffer, this.onDrawEnvStampHandler);
						break;
					case 5:
						global::Borland.Vcl.TPageSetupDialog.PaintPageRect(this, ref PageBuffer, this.onDrawRetAddressHandler);
						break;
				}
			}
			// The handler's ref flag becomes the hook's result: 1 when a handler set it, otherwise
			// 0. A nonzero result tells the dialog the application drew that part, so the dialog
			// does not draw it.
			return THandleHelper.op_Implicit((uint)(PageBuffer.IsOwned ? 1 : 0));
		}
		#endregion
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void PaintPageRect([global::System.Runtime.InteropServices.InAttribute()]global::Borland.Vcl.TPageSetupDialog sender, [global::System.Runtime.InteropServices.InAttribute()]ref HandlePair pageBuffer, global::Borland.Vcl.TPaintPageEvent paintEvent)
		{
			
			// The canvas is a short-lived wrapper around the device context passed in wParam. It
			// is freed in the finally block even if the handler throws.
			TCanvas LocalCanvas = new global::Borland.Vcl.TCanvas();
			try {
				LocalCanvas.Handle = pageBuffer.First;
				// With no handler attached, nothing is drawn and IsOwned stays false, so the
				// dialog keeps its own drawing.
				if (paintEvent != null) {
					// lParam points to an unmanaged rectangle. It is copied into a managed TRect,
					// so changes the handler makes to argRect do not reach the dialog.
					global::Borland.Vcl.TRect argRect = (TRect)global::System.Runtime.InteropServices.Marshal.PtrToStructure(pageBuffer.Second, typeof(TRect));
					paintEvent(sender, LocalCanvas, argRect, ref pageBuffer.IsOwned);
				}
			}
			finally {
				LocalCanvas.Free();
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TPageSetupDialog(global::System.ComponentModel.Component AOwner) : 
			base(AOwner)
		{
			this.Options = TPageSetupDialogOptions.psoDefaultMinMargins;
			// Defaults are read in the constructor, before a caller can set Units. The stored page
			// size and margins are therefore in the initial units, and changing Units later does
			// not convert them.
			GetDefaults();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Security.Permissions.UIPermissionAttribute(global::System.Security.Permissions.SecurityAction.LinkDemand, Window=global::System.Security.Permissions.UIPermissionWindow.SafeSubWindows)]
		public override unsafe bool Execute([THandle()]global::System.IntPtr ParentWnd)
		{
			bool ExecuteResult = default(bool);
			
			// setupData is pinned so it can be written through a pointer. The pointer is valid
			// only inside this block.
			fixed (global::Borland.Vcl.tagPSD* setup = &this.setupData) {
				(*setup).lStructSize = (uint)Marshal.SizeOf(typeof(tagPSD));
				// A nonzero ModalPopupMode makes a host window the dialog's owner and records
				// ParentWnd on it. Otherwise the shared dialog owner handle is used and ParentWnd
				// is not used.
				if ((int)(global::Borland.Vcl.Units.Forms.Application.ModalPopupMode) != 0) {
					this.dialogWindow = new DialogHostWindow(null);
					DialogHostWindow hostWindow = ((this.dialogWindow as DialogHostWindow));
					hostWindow.CommonDialog = this;
					hostWindow.ParentHandle = ParentWnd;
					(*setup).hwndOwner = this.dialogWindow.Handle;
				}
				else {
					(*setup).hwndOwner = Dialogs.GetDialogOwnerHandle();
				}
				(*setup).hInstance = WinUtils.HInstance();
				(*setup).hDevNames = IntPtr.Zero;
				(*setup).hDevMode = IntPtr.Zero;
				(*setup).Flags = 1024;
				
				// This first call runs with only the 1024 flag and null device handles. Its result
				// is not checked, and Flags is rebuilt from scratch right after it.
				CommonDialogNative.PageSetupDlg(ref this.setupData);
				
				(*setup).Flags = 270336;
				// Flags are combined by addition. This acts as a bitwise OR only while no added
				// value shares a bit with the base 270336 or with another added value, so any new
				// flag must use a distinct bit.
				if (this.measureUnits == TPageMeasureUnits.pmMillimeters) {
					(*setup).Flags = ((*setup).Flags + 8u);
				}
				else if (this.measureUnits == TPageMeasureUnits.pmInches) {
					(*setup).Flags = ((*setup).Flags + 4u);
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoDefaultMinMargins) != 0) {
					(*setup).Flags = ((*setup).Flags + 0u);
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoDisableMargins) != 0) {
					(*setup).Flags = ((*setup).Flags + 16u);
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoDisableOrientation) != 0) {
					(*setup).Flags = ((*setup).Flags + 256u);
				}
				// The paint hook is installed only when page painting is enabled. Disabling
				// painting sets bit 524288 instead and leaves lpfnPagePaintHook untouched.
				if ((this.dialogOptions & TPageSetupDialogOptions.psoDisablePagePainting) != 0) {
					(*setup).Flags = ((*setup).Flags + 524288u);
				}
				else {
					// The delegate is stored in setupData, which keeps it referenced for as long
					// as this dialog holds the structure.
					TFNCommDlgHook paintHook = new global::Borland.Vcl.TFNCommDlgHook(this.PagePaint);
					(*setup).lpfnPagePaintHook = paintHook;
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoDisablePaper) != 0) {
					(*setup).Flags = ((*setup).Flags + 512u);
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoDisablePrinter) != 0) {
					(*setup).Flags = ((*setup).Flags + 32u);
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoMargins) != 0) {
					(*setup).Flags = ((*setup).Flags + 2u);
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoMinMargins) != 0) {
					(*setup).Flags = ((*setup).Flags + 1u);
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoShowHelp) != 0) {
					(*setup).Flags = ((*setup).Flags + 2048u);
				}
				// This test is inverted: bit 128 is added when psoWarning is absent, so setting
				// psoWarning leaves the bit clear.
				if ((this.dialogOptions & TPageSetupDialogOptions.psoWarning) == 0) {
					(*setup).Flags = ((*setup).Flags + 128u);
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoNoNetworkButton) != 0) {
					(*setup).Flags = ((*setup).Flags + 2097152u);
				}
				(*setup).ptPaperSize = global::Borland.Vcl.Units.Types.Point(this.pageWidth, this.pageHeight);
				(*setup).rtMinMargin = global::Borland.Vcl.Units.Types.Rect(this.minMarginLeft, this.minMarginTop, this.minMarginRight, this.minMarginBottom);
				(*setup).rtMargin = global::Borland.Vcl.Units.Types.Rect(this.marginLeft, this.marginTop, this.marginRight, this.marginBottom);
				(*setup).lpfnPageSetupHook = this.dialogHookDelegate;
			}
			
			// The structure is marshaled into unmanaged memory for the modal call and read back
			// afterwards. The finally block releases what StructureToPtr allocated and then the
			// block itself, whether the call succeeds or throws.
			IntPtr LocalStructPointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(tagPSD)));
			try {
				Marshal.StructureToPtr(this.setupData, LocalStructPointer, false);
				
				//do task modal - Execute
				ExecuteResult = (int)TaskModalDialog(LocalStructPointer) != 0;
				
				// Reading back must happen before DestroyStructure. Otherwise the dialog's output,
				// including device handles and chosen sizes, would be lost.
				this.setupData = (tagPSD)Marshal.PtrToStructure(LocalStructPointer, typeof(tagPSD));
			}
			finally {
				Marshal.DestroyStructure(LocalStructPointer, typeof(tagPSD));
				Marshal.FreeHGlobal(LocalStructPointer);
			}
			
			fixed (global::Borland.Vcl.tagPSD* result = &this.setupData) {
				// On success the dialog's page size and margins replace the stored values, in the
				// units chosen by Units. The device handles go to SetPrinterFromHandles and are
				// not freed here.
				if (ExecuteResult) {
					PageWidth = (*result).ptPaperSize.X;
					PageHeight = (*result).ptPaperSize.Y;
					MarginLeft = (*result).rtMargin.Left;
					MarginTop = (*result).rtMargin.Top;
					MarginRight = (*result).rtMargin.Right;
					MarginBottom = (*result).rtMargin.Bottom;
					Dialogs.SetPrinterFromHandles((*result).hDevMode, (*result).hDevNames);
				}
				else {
					// On cancel or failure, any device handles the dialog allocated are freed and
					// zeroed. This keeps setupData from holding stale handles.
					if (THandleHelper.op_Inequality((*result).hDevMode, 0)) {
						NativeMethods.GlobalFree((*result).hDevMode);
						(*result).hDevMode = IntPtr.Zero;
					}
					if (THandleHelper.op_Inequality((*result).hDevNames, 0)) {
						NativeMethods.GlobalFree((*result).hDevNames);
						(*result).hDevNames = IntPtr.Zero;
					}
				}
				return ExecuteResult;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool GetDefaults()
		{
			bool GetDefaultsResult = default(bool);
			
			global::Borland.Vcl.tagPSD ALocalData = default(global::Borland.Vcl.tagPSD);
			// With no printer installed, nothing is called and false is returned. The stored size
			// and margins keep their previous values.
			if (global::Borland.Vcl.Units.Printers.Printer().Printers.Count != 0) {
				ALocalData.lStructSize = (uint)Marshal.SizeOf(typeof(tagPSD));
				ALocalData.hInstance = WinUtils.HInstance();
				ALocalData.hwndOwner = Dialogs.GetDialogOwnerHandle();
				// Flags starts at 0 here because ALocalData is default-initialized, so only the
				// bits added below and the 1024 bit are set.
				if (this.measureUnits == TPageMeasureUnits.pmMillimeters) {
					ALocalData.Flags = ((ALocalData.Flags + 8u));
				}
				else if (this.measureUnits == TPageMeasureUnits.pmInches) {
					ALocalData.Flags = ((ALocalData.Flags + 4u));
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoDefaultMinMargins) != 0) {
					ALocalData.Flags = ((ALocalData.Flags + 0u));
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoDisableMargins) != 0) {
					ALocalData.Flags = ((ALocalData.Flags + 16u));
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoDisableOrientation) != 0) {
					ALocalData.Flags = ((ALocalData.Flags + 256u));
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoDisablePagePainting) != 0) {
					ALocalData.Flags = ((ALocalData.Flags + 524288u));
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoDisablePaper) != 0) {
					ALocalData.Flags = ((ALocalData.Flags + 512u));
				}
				if ((this.dialogOptions & TPageSetupDialogOptions.psoDisablePrinter) != 0) {
					ALocalData.Flags = ((ALocalData.Flags + 32u));
				}
				ALocalData.ptPaperSize = global::Borland.Vcl.Units.Types.Point(this.pageWidth, this.pageHeight);
				ALocalData.rtMinMargin = global::Borland.Vcl.Units.Types.Rect(this.minMarginLeft, this.minMarginTop, this.minMarginRight, this.minMarginBottom);
				ALocalData.rtMargin = global::Borland.Vcl.Units.Types.Rect(this.marginLeft, this.marginTop, this.marginRight, this.marginBottom);
				ALocalData.lpfnPageSetupHook = this.dialogHookDelegate;
				// Both device handles are cleared before the call so that it starts with no
				// printer selection.
				ALocalData.Flags = ALocalData.Flags | 1024u;
				ALocalData.hDevNames = IntPtr.Zero;
				ALocalData.hDevMode = IntPtr.Zero;
				// Only the paper size and margins are taken from the result. The minimum margins
				// are sent but never read back.
				GetDefaultsResult = (int)CommonDialogNative.PageSetupDlg(ref ALocalData) != 0;
				if (GetDefaultsResult) {
					this.pageWidth = ALocalData.ptPaperSize.X;
					this.pageHeight = ALocalData.ptPaperSize.Y;
					
					this.marginLeft = ALocalData.rtMargin.Left;
					this.marginTop = ALocalData.rtMargin.Top;
					this.marginRight = ALocalData.rtMargin.Right;
					this.marginBottom = ALocalData.rtMargin.Bottom;
					// The device handles returned here are not needed, so they are freed right
					// away. This happens only on the success path.
					if (THandleHelper.op_Inequality(ALocalData.hDevMode, 0)) {
						NativeMethods.GlobalFree(ALocalData.hDevMode);
						ALocalData.hDevMode = IntPtr.Zero;
					}
					if (THandleHelper.op_Inequality(ALocalData.hDevNames, 0)) {
						NativeMethods.GlobalFree(ALocalData.hDevNames);
						ALocalData.hDevNames = IntPtr.Zero;
					}
				}
			}
			return GetDefaultsResult;
		}
		
		/// <summary>
		/// tagPSD is a struct, so this returns a copy. Changing the result does not affect the
		/// dialog.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::Borland.Vcl.tagPSD PageSetupDlgRec
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
			   global::Borland.Vcl.tagPSD PageSetupDlgRecResult = default(global::Borland.Vcl.tagPSD);
				
				PageSetupDlgRecResult = this.setupData;
				
				return PageSetupDlgRecResult;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public int MinMarginLeft
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
			   int MinMarginLeftResult = default(int);
				
				MinMarginLeftResult = this.minMarginLeft;
				
				return MinMarginLeftResult;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.minMarginLeft = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public int MinMarginTop
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
			   int MinMarginTopResult = default(int);
				
				MinMarginTopResult = this.minMarginTop;
				
				return MinMarginTopResult;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.minMarginTop = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public int MinMarginRight
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
			   int MinMarginRightResult = default(int);
				
				MinMarginRightResult = this.minMarginRight;
				
				return MinMarginRightResult;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.minMarginRight = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public int MinMarginBottom
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
			   int MinMarginBottomResult = default(int);
				
				MinMarginBottomResult = this.minMarginBottom;
				
				return MinMarginBottomResult;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.minMarginBottom = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public int MarginLeft
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
			   int MarginLeftResult = default(int);
				
				MarginLeftResult = this.marginLeft;
				
				return MarginLeftResult;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.marginLeft = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public int MarginTop
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
			   int MarginTopResult = default(int);
				
				MarginTopResult = this.marginTop;
				
				return MarginTopResult;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.marginTop = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public int MarginRight
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
			   int MarginRightResult = default(int);
				
				MarginRightResult = this.marginRight;
				
				return MarginRightResult;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.marginRight = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public int MarginBottom
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
			   int MarginBottomResult = default(int);
				
				MarginBottomResult = this.marginBottom;
				
				return MarginBottomResult;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.marginBottom = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValueAttribute((short)1)]
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public global::Borland.Vcl.TPageSetupDialogOptions Options
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
			   global::Borland.Vcl.TPageSetupDialogOptions OptionsResult = default(global::Borland.Vcl.TPageSetupDialogOptions);
				
				OptionsResult = this.dialogOptions;
				
				return OptionsResult;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.dialogOptions = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public int PageWidth
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
			   int PageWidthResult = default(int);
				
				PageWidthResult = this.pageWidth;
				
				return PageWidthResult;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.pageWidth = value;
			}
		}
		
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public int PageHeight
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
			   int PageHeightResult = default(int);
				
				PageHeightResult = this.pageHeight;
				
				return PageHeightResult;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.pageHeight = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValueAttribute((short)0)]
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public global::Borland.Vcl.TPageMeasureUnits Units
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
			   global::Borland.Vcl.TPageMeasureUnits UnitsResult = default(global::Borland.Vcl.TPageMeasureUnits);
				
				UnitsResult = this.measureUnits;
				
				return UnitsResult;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.measureUnits = value;
			}
		}

      // Standard Delphi/VCL Events

      #region Standard Delphi/VCL Events
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public global::Borland.Vcl.TPageSetupBeforePaintEvent get_BeforePaint()
      {
         global::Borland.Vcl.TPageSetupBeforePaintEvent get_BeforePaintResult = default(global::Borland.Vcl.TPageSetupBeforePaintEvent);
         
         get_BeforePaintResult = this.beforePaintHandler;
         
         return get_BeforePaintResult;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public void set_BeforePaint(global::Borland.Vcl.TPageSetupBeforePaintEvent Value)
      {
         this.beforePaintHandler = Value;
      }
      /// <summary>
      /// Adding a handler replaces the previous one through the setter, so only the last handler
      /// added is called. The same applies to every paint event below.
      /// </summary>
      public event global::Borland.Vcl.TPageSetupBeforePaintEvent BeforePaint {
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      	add {
      		set_BeforePaint(value);
      	}
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      	remove {
      		if (get_BeforePaint() == value)
      			set_BeforePaint(null);
      	}
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public global::Borland.Vcl.TPaintPageEvent get_OnDrawFullPage()
      {
         global::Borland.Vcl.TPaintPageEvent get_OnDrawFullPageResult = default(global::Borland.Vcl.TPaintPageEvent);
         
         get_OnDrawFullPageResult = this.onDrawFullPageHandler;
         
         return get_OnDrawFullPageResult;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public void set_OnDrawFullPage(global::Borland.Vcl.TPaintPageEvent Value)
      {
         this.onDrawFullPageHandler = Value;
      }
      public event global::Borland.Vcl.TPaintPageEvent OnDrawFullPage {
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      	add {
      		set_OnDrawFullPage(value);
      	}
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      	remove {
      		if (get_OnDrawFullPage() == value)
      			set_OnDrawFullPage(null);
      	}
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public global::Borland.Vcl.TPaintPageEvent get_OnDrawMinMargin()
      {
         global::Borland.Vcl.TPaintPageEvent get_OnDrawMinMarginResult = default(global::Borland.Vcl.TPaintPageEvent);
         
         get_OnDrawMinMarginResult = this.onDrawMinMarginHandler;
         
         return get_OnDrawMinMarginResult;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public void set_OnDrawMinMargin(global::Borland.Vcl.TPaintPageEvent Value)
      {
         this.onDrawMinMarginHandler = Value;
      }
      public event global::Borland.Vcl.TPaintPageEvent OnDrawMinMargin {
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      	add {
      		set_OnDrawMinMargin(value);
      	}
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      	remove {
      		if (get_OnDrawMinMargin() == value)
      			set_OnDrawMinMargin(null);
      	}
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public global::Borland.Vcl.TPaintPageEvent get_OnDrawMargin()
      {
         global::Borland.Vcl.TPaintPageEvent get_OnDrawMarginResult = default(global::Borland.Vcl.TPaintPageEvent);
         
         get_OnDrawMarginResult = this.onDrawMarginHandler;
         
         return get_OnDrawMarginResult;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public void set_OnDrawMargin(global::Borland.Vcl.TPaintPageEvent Value)
      {
         this.onDrawMarginHandler = Value;
      }
      public event global::Borland.Vcl.TPaintPageEvent OnDrawMargin {
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      	add {
      		set_OnDrawMargin(value);
      	}
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      	remove {
      		if (get_OnDrawMargin() == value)
      			set_OnDrawMargin(null);
      	}
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public global::Borland.Vcl.TPaintPageEvent get_OnDrawGreekText()
      {
         global::Borland.Vcl.TPaintPageEvent get_OnDrawGreekTextResult = default(global::Borland.Vcl.TPaintPageEvent);
         
         get_OnDrawGreekTextResult = this.onDrawGreekTextHandler;
         
         return get_OnDrawGreekTextResult;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public void set_OnDrawGreekText(global::Borland.Vcl.TPaintPageEvent Value)
      {
         this.onDrawGreekTextHandler = Value;
      }
      public event global::Borland.Vcl.TPaintPageEvent OnDrawGreekText {
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      	add {
      		set_OnDrawGreekText(value);
      	}
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      	remove {
      		if (get_OnDrawGreekText() == value)
      			set_OnDrawGreekText(null);
      	}
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public global::Borland.Vcl.TPaintPageEvent get_OnDrawEnvStamp()
      {
         global::Borland.Vcl.TPaintPageEvent get_OnDrawEnvStampResult = default(global::Borland.Vcl.TPaintPageEvent);
         
         get_OnDrawEnvStampResult = this.onDrawEnvStampHandler;
         
         return get_OnDrawEnvStampResult;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public void set_OnDrawEnvStamp(global::Borland.Vcl.TPaintPageEvent Value)
      {
         this.onDrawEnvStampHandler = Value;
      }
      public event global::Borland.Vcl.TPaintPageEvent OnDrawEnvStamp {
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      	add {
      		set_OnDrawEnvStamp(value);
      	}
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      	remove {
      		if (get_OnDrawEnvStamp() == value)
      			set_OnDrawEnvStamp(null);
      	}
      }
      
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public global::Borland.Vcl.TPaintPageEvent get_OnDrawRetAddress()
      {
         global::Borland.Vcl.TPaintPageEvent get_OnDrawRetAddressResult = default(global::Borland.Vcl.TPaintPageEvent);
         
         get_OnDrawRetAddressResult = this.onDrawRetAddressHandler;
         
         return get_OnDrawRetAddressResult;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public void set_OnDrawRetAddress(global::Borland.Vcl.TPaintPageEvent Value)
      {
         this.onDrawRetAddressHandler = Value;
      }
      public event global::Borland.Vcl.TPaintPageEvent OnDrawRetAddress {
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      	add {
      		set_OnDrawRetAddress(value);
      	}
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      	remove {
      		if (get_OnDrawRetAddress() == value)
      			set_OnDrawRetAddress(null);
      	}
      }
      #endregion

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TPageSetupDialog()
		{
			// The Dialogs unit's class constructor is forced to run before this class is used.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
		}
		#endregion
	}
}
namespace PageSetupDefaults
{
	using System;
	using Borland.Delphi;
	using System.Drawing;
	using System.Windows.Forms;
	using Borland.Vcl.Units;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	
	#region DefaultPageChoices
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1, Size=1)]
	internal struct DefaultPageChoices
	{
		
		internal static readonly global::Borland.Vcl.TPageType[] PageTypes;
		internal static readonly global::Borland.Vcl.TPrinterOrientation[] Orientations;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DefaultPageChoices()
		{
			// The Dialogs unit's class constructor is forced to run before the arrays are built.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			
			// The order of both arrays matters. PagePaint indexes them with 0 and 1, so index 0
			// must stay envelope and portrait, and index 1 must stay paper and landscape.
			PageTypes = new Borland.Vcl.TPageType[] {
					Borland.Vcl.TPageType.ptEnvelope, 
					Borland.Vcl.TPageType.ptPaper};
			
			Orientations = new Borland.Vcl.TPrinterOrientation[] {
					Borland.Vcl.TPrinterOrientation.poPortrait, 
					Borland.Vcl.TPrinterOrientation.poLandscape};
		}
	}
	#endregion
}
