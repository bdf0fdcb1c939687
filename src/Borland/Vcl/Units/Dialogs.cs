using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using Borland.Vcl;
using System.Drawing;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl.Units {
	using Borland.Delphi;
	public sealed class Dialogs {
		public const byte MaxCustomColors = 16;

		public static bool ForceCurrentDirectory;

		internal static readonly uint[] DialogFlags;

		public const byte tdiNone = 0;

		public const byte tdiWarning = 1;

		public const byte tdiError = 2;

		public const byte tdiInformation = 3;

		public const byte tdiShield = 4;

		/// <summary>
		/// When false, MessageDlg and its variants always build the classic form. TaskMessageDlg
		/// does not read it.
		/// </summary>
		public static bool UseLatestCommonDialogs;

		internal static readonly int[] DefaultResults;

		internal static readonly int[] CustomIconIds;

		internal static string[] DialogCaptions;

		internal static int[] DialogIconIds;

		internal static string[] ButtonCaptions;

		public const TMsgDlgButtons mbYesNo = TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo;

		public const TMsgDlgButtons mbYesNoCancel = TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo | TMsgDlgButtons.mbCancel;

		public const TMsgDlgButtons mbYesAllNoAllCancel = TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo | TMsgDlgButtons.mbCancel | TMsgDlgButtons.mbYesToAll | TMsgDlgButtons.mbNoToAll;

		public const TMsgDlgButtons mbOKCancel = TMsgDlgButtons.mbOK | TMsgDlgButtons.mbCancel;

		public const TMsgDlgButtons mbAbortRetryIgnore = TMsgDlgButtons.mbAbort | TMsgDlgButtons.mbRetry | TMsgDlgButtons.mbIgnore;

		public const TMsgDlgButtons mbAbortIgnore = TMsgDlgButtons.mbAbort | TMsgDlgButtons.mbIgnore;

		internal static string[] ButtonNames;

		internal static int[] ButtonModalResults;

		internal static int[] ButtonWidthCache;

		internal static readonly TTaskDialogIcon[] TaskDialogIcons;

		internal static readonly int[] TaskDialogModalResults;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Dialogs( ) {
			// The runtime and the listed types are initialized before PrepareDialogs runs.
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			ForceCurrentDirectory = false;
			UseLatestCommonDialogs = true;
			DialogFlags = new uint[13] { 1, 8, 32768, 65536, 16384, 4, 2048, 1024, 4096, 16, 32, 2, 128 };
			DefaultResults = new int[3] { 1, 2, 3 };
			CustomIconIds = new int[5] { 0, 65535, 65534, 65533, 65532 };
			// Captions are loaded once, at type initialization; later changes to the resource
			// language do not reach them.
			DialogCaptions = new string[5] { Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(678202)), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(678272)), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(678338)), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(678416)), "" };
			// DialogCaptions, DialogIconIds and TaskDialogIcons are indexed by TMsgDlgType and
			// need one entry per value, in enum order.
			DialogIconIds = new int[5] { 32515, 32513, 32516, 32514, -1 };
			ButtonCaptions = new string[11] { Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(678486)), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(678548)), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(678608)), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(678668)), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(678736)), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(678802)), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(678868)), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(678936)), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(678998)), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(679068)), Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(679140)) };
			ButtonNames = new string[11] { Strings.ResourceStrings.ResolveString(679204), Strings.ResourceStrings.ResolveString(679214), Strings.ResourceStrings.ResolveString(679222), Strings.ResourceStrings.ResolveString(679230), Strings.ResourceStrings.ResolveString(679246), Strings.ResourceStrings.ResolveString(679260), Strings.ResourceStrings.ResolveString(679274), Strings.ResourceStrings.ResolveString(679290), Strings.ResourceStrings.ResolveString(679300), Strings.ResourceStrings.ResolveString(679318), Strings.ResourceStrings.ResolveString(679338) };
			// ButtonCaptions, ButtonNames, ButtonModalResults, ButtonWidthCache and
			// TaskDialogModalResults are indexed by TMsgDlgBtn from mbYes to mbHelp: eleven
			// entries each, in enum order.
			ButtonModalResults = new int[11] { 6, 7, 1, 2, 3, 4, 5, 8, 9, 10, 0 };
			ButtonWidthCache = new int[11];
			TaskDialogIcons = new TTaskDialogIcon[5] { (TTaskDialogIcon)tdiWarning, (TTaskDialogIcon)tdiError, (TTaskDialogIcon)tdiInformation, (TTaskDialogIcon)tdiInformation, tdiNone };
			TaskDialogModalResults = new int[11] { 6, 7, 1, 2, 3, 4, 5, 8, 9, 10, -1 };
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CommonDialogs.CommonDialogNative).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Printers).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ShellFolders.ShellFolderApi).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CommonControls.ClassInitializer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Consts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Dlgs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Themes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ComInterop.OleNativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Display.Monitoring.MonitorApi).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(HelpIntfs).TypeHandle);
			PrepareDialogs();
		}

		/// <summary>
		/// The main form is the owner only when it exists and shows on the taskbar; otherwise the
		/// application window owns the dialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: THandle]
		internal static IntPtr GetDialogOwnerHandle( ) {

			IntPtr Result=IntPtr.Zero;
			if (Forms.Application.MainFormOnTaskBar&&Forms.Application.MainForm!=null)
				Result=Forms.Application.MainFormHandle;
			else
				Result=Forms.Application.Handle;
			return Result;
		}

		/// <summary>
		/// Centers the window horizontally and places it one third of the way down, on the active
		/// form's monitor, else the main form's, else the first monitor. A 400x300 window on a
		/// 1920x1080 monitor at the origin lands at x = 760, y = 260.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CenterWindowOnMonitor([THandle] IntPtr Wnd) {

			TRect R1=default(TRect);
			TMonitor Monitor=null;
			Interop.NativeMethods.GetWindowRect(Wnd,out R1);
			if (Forms.Application.MainForm!=null) {
				if (Forms.Screen.ActiveForm!=null)
					Monitor=Forms.Screen.ActiveForm.Monitor;
				else
					Monitor=Forms.Application.MainForm.Monitor;
			}
			else
				Monitor=Forms.Screen.get_Monitors(0);
			Interop.NativeMethods.SetWindowPos(Wnd,IntPtr.Zero,Monitor.Left+(((Monitor.Width-R1.Right)+R1.Left)/2),Monitor.Top+((Monitor.Height-R1.Bottom+R1.Top)/3),0,0,21u);
		}

		/// <summary>
		/// Builds two new global blocks from the current printer's device mode and names. The
		/// caller owns both and must free them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static unsafe void GetPrinterDeviceHandles([THandle] ref IntPtr DeviceMode,[THandle] ref IntPtr DeviceNames) {

			var DriverName = default(string);
			var DeviceName = default(string);
			var OutputName = default(string);
			IntPtr PDevMode=default(IntPtr);
			Printers.Printer().GetPrinter(ref DriverName,ref DeviceName,ref OutputName,ref PDevMode);
			// Nothing is allocated when the printer reports no device mode; DeviceMode and
			// DeviceNames then keep whatever the caller passed in.
			if (PDevMode!=System.IntPtr.Zero) {
				// Room for the device mode structure plus 64 extra characters; only the structure
				// itself is copied in.
				DeviceMode=Interop.NativeMethods.GlobalAlloc(2|64,(uint)(sizeof(_devicemode)+(64*Marshal.SystemDefaultCharSize)));
				IntPtr Ptr=Interop.NativeMethods.GlobalLock(DeviceMode);
				try {
					var DMode=(_devicemode)Marshal.PtrToStructure(PDevMode,typeof(_devicemode));
					Marshal.StructureToPtr(DMode , Ptr, false);
				}
				finally {
					Interop.NativeMethods.GlobalUnlock(DeviceMode);
				}
				// Each name is padded to its length plus one and its last character is set to
				// zero, so the copied bytes carry their own terminator. "Lab" becomes four
				// characters ending in zero, and a null name becomes a lone terminator.
				var Size=(DeviceName!=null?DeviceName.Length:0)+1;
				if (DeviceName==null) 
					DeviceName=String.Empty;;
				if (Size>DeviceName.Length)
					DeviceName=DeviceName.PadRight(Size);
				else
					DeviceName=DeviceName.Substring(0,Size);
				Borland.Delphi.Units.System.SetCharAt(ref DeviceName,Size-1,(char)(0));
				Size=(DriverName!=null?DriverName.Length:0)+1;
				if (DriverName==null) 
					DriverName=String.Empty;
				if (Size>DriverName.Length)
					DriverName=DriverName.PadRight(Size);
				else
					DriverName=DriverName.Substring(0,Size);
				Borland.Delphi.Units.System.SetCharAt(ref DriverName,Size-1,(char)(0));
				Size=(OutputName!=null?OutputName.Length:0)+1;
				if (OutputName==null) 
					OutputName=String.Empty;
				if (Size>OutputName.Length)
					OutputName=OutputName.PadRight(Size);
				else
					OutputName=OutputName.Substring(0,Size);
				Borland.Delphi.Units.System.SetCharAt(ref OutputName,Size-1,(char)(0));
				// Byte count of the three strings, terminators included. With two-byte characters
				// and names of 3, 5 and 4 characters, the terminated lengths are 4+6+5 = 15, so
				// Offset1 is 30.
				var Offset1=(((DeviceName!=null?DeviceName.Length:0)+(DriverName!=null?DriverName.Length:0))+(OutputName!=null?OutputName.Length:0))*Marshal.SystemDefaultCharSize;
				byte[] ByteArray=null;
				var LenGarbage=(ByteArray!=null?ByteArray.Length:0);
				if (Offset1>(LenGarbage))
					LenGarbage=(Offset1);
				else
					if (LenGarbage<0)
						LenGarbage=0;
				{
					var SourceGarbage=new byte[LenGarbage];
					var TempByteArray=ByteArray;
					var TempCount=Offset1;
					if (Offset1>0&&TempByteArray!=null) {
						if (TempCount>TempByteArray.Length)
							TempCount=TempByteArray.Length;
						if (TempCount>0)
							Array.Copy(TempByteArray,SourceGarbage,TempCount);
					}
					ByteArray=(SourceGarbage);
				}
				var Location1=(ushort)(0);
				// DEVNAMES offsets count characters, not bytes, from the start of the block, so
				// the first string sits just past the header: the header size divided by the
				// platform character size.
				var Location2=(ushort)(Marshal.SizeOf(typeof(tagDEVNAMES))/Marshal.SystemDefaultCharSize);
				var Dev=new tagDEVNAMES();
				Dev.wDriverOffset=Location2;
				var LByteArray=Borland.Delphi.Units.System.PlatformBytesOf(DeviceName);
				var OSize=(LByteArray!=null?LByteArray.Length:0);
				Array.Copy(LByteArray,0,ByteArray,Location1,OSize);
				Location1=(ushort)((Location1)+OSize);
				// The byte cursor moves by the bytes just copied, and the character offset moves
				// by the same amount in characters, so both always point at the same spot in the
				// block.
				Location2=(ushort)((Location2)+(ushort)(OSize/Marshal.SystemDefaultCharSize));
				Dev.wDeviceOffset=Location2;
				LByteArray=Borland.Delphi.Units.System.PlatformBytesOf(DriverName);
				OSize=(LByteArray!=null?LByteArray.Length:0);
				Array.Copy(LByteArray,0,ByteArray,Location1,OSize);
				Location1=(ushort)((Location1)+OSize);
				Location2=(ushort)((Location2)+(ushort)(OSize/Marshal.SystemDefaultCharSize));
				Dev.wOutputOffset=Location2;
				LByteArray=Borland.Delphi.Units.System.PlatformBytesOf(OutputName);
				Array.Copy(LByteArray,0,ByteArray,Location1,LByteArray!=null?LByteArray.Length:0);
				// The names block holds the header followed directly by the Offset1 string bytes.
				DeviceNames=Interop.NativeMethods.GlobalAlloc(2|64,(uint)(Offset1+Marshal.SizeOf(typeof(tagDEVNAMES))));
				Ptr=Interop.NativeMethods.GlobalLock(DeviceNames);
				try {
					Marshal.StructureToPtr(Dev , Ptr, false);
					Ptr=new System.IntPtr(Ptr.ToInt64()+Marshal.SizeOf(typeof(tagDEVNAMES)));
					Marshal.Copy(ByteArray,0,Ptr,Offset1);
				}
				finally {
					Interop.NativeMethods.GlobalUnlock(DeviceNames);
				}
			}
		}

		/// <summary>
		/// Applies a device mode block and a names block to the current printer. Both handles are
		/// freed on every exit, exceptions included, so callers must not touch them afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPrinterFromHandles([THandle] IntPtr DeviceMode,[THandle] IntPtr DeviceNames) {
			try {
				var PDevMode=Marshal.AllocHGlobal((int)(Interop.NativeMethods.GlobalSize(DeviceMode)));
				IntPtr Ptr=System.IntPtr.Zero;
				try {
					Ptr=Interop.NativeMethods.GlobalLock(DeviceMode);
					try {
						var DMode=(_devicemode)Marshal.PtrToStructure(Ptr,typeof(_devicemode));
						Marshal.StructureToPtr(DMode , PDevMode, false);
					}
					finally {
						Interop.NativeMethods.GlobalUnlock(DeviceMode);
					}
				}
				catch (Exception E) {
					// If copying the device mode fails, the local copy is freed and a zero pointer
					// is passed on, so the printer is set from the names alone.
					Object _E1=E;
					Borland.Delphi.Units.System.ExceptionObject=_E1;
					Marshal.FreeHGlobal(PDevMode);
					PDevMode=IntPtr.Zero;
					Borland.Delphi.Units.System.ExceptionObject=null;
				}
				var Ptr2=Interop.NativeMethods.GlobalLock(DeviceNames);
				string DeviceName=default;
				string DriverName=default;
				string OutputName=default;
				try {
					var Dev=(tagDEVNAMES)Marshal.PtrToStructure(Ptr2,typeof(tagDEVNAMES));
					// Each offset is in characters from the block start, so it is scaled by the
					// character size before the base address is added.
					var Offset=(Dev.wDriverOffset*Marshal.SystemDefaultCharSize)+(long)Ptr2;
					Ptr=new System.IntPtr(Offset);
					DriverName=Marshal.PtrToStringAuto(Ptr);
					Offset=(Dev.wDeviceOffset*Marshal.SystemDefaultCharSize)+(long)Ptr2;
					Ptr=new System.IntPtr(Offset);
					DeviceName=Marshal.PtrToStringAuto(Ptr);
					Offset=(Dev.wOutputOffset*Marshal.SystemDefaultCharSize)+(long)Ptr2;
					Ptr=new System.IntPtr(Offset);
					OutputName=Marshal.PtrToStringAuto(Ptr);
				}
				finally {
					Interop.NativeMethods.GlobalUnlock(DeviceNames);
				}
				Printers.Printer().SetPrinter(DeviceName , DriverName , OutputName , PDevMode);
			}
			finally {
				Interop.NativeMethods.GlobalFree(DeviceNames);
				Interop.NativeMethods.GlobalFree(DeviceMode);
			}
		}

		/// <summary>
		/// Returns a new global block holding a copy of the device mode in Handle, or zero when
		/// Handle is zero. The caller owns the result. Only the structure's size is copied, though
		/// the new block is as large as the source.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: THandle]
		internal static IntPtr CopyDeviceMode([THandle] IntPtr Handle) {

			IntPtr Result=default(IntPtr);
			var PDevice=default(IntPtr);
			if (Handle!=IntPtr.Zero) {
				Result=Interop.NativeMethods.GlobalAlloc(2|64,Interop.NativeMethods.GlobalSize(Handle));
				if (Result!=IntPtr.Zero) 
					PDevice=Interop.NativeMethods.GlobalLock(Handle);
				try {
					var Source=Interop.NativeMethods.GlobalLock(Result);
					try {
						var ADevMode=(_devicemode)Marshal.PtrToStructure(PDevice,typeof(_devicemode));
						Marshal.StructureToPtr(ADevMode , Source, false);
					}
					finally {
						Interop.NativeMethods.GlobalUnlock(Result);
					}
				}
				finally {
					Interop.NativeMethods.GlobalUnlock(Handle);
				}
			}
			else
				Result=default(IntPtr);
			return Result;
		}

		/// <summary>
		/// Writes Wnd to Mem as a 32-bit value and returns 0 only when Wnd belongs to a TForm.
		/// Otherwise Mem is untouched and -1 is returned. Mem must hold at least four bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LongBool WriteFormHandle([THandle] IntPtr Wnd,[THandle] IntPtr Mem) {

			var C1=Controls.FindControl(Wnd);
			LongBool Result=(LongBool)(-1);
			if (C1!=null&&C1 is TForm) {
				Marshal.WriteInt32(Mem,(int)Wnd);
				Result=(LongBool)(0);
			}
			return Result;
		}

		/// <summary>
		/// a must point to a buffer large enough for the platform bytes of b plus anything
		/// appended; no length is checked. An empty or unterminated string first gets a resource
		/// string appended.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyStringToBuffer(IntPtr a,string b) {

			if ((b!=null?b.Length:0)==(0)||b[(b!=null?b.Length:0)-1]!=(char)(0))
				b=b+Strings.ResourceStrings.ResolveString(679350);
			var ByteArray=Borland.Delphi.Units.System.PlatformBytesOf(b);
			Marshal.Copy(ByteArray,0,a,ByteArray!=null?ByteArray.Length:0);
		}

		/// <summary>
		/// The string is allocated with the COM task allocator; the caller frees it with
		/// Marshal.FreeCoTaskMem.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IntPtr AllocUnicodeString([In()] String a) {

			return Marshal.StringToCoTaskMemUni(a);
		}

		/// <summary>
		/// Average character width taken over the 52 letters A to Z and a to z, with the text
		/// height as Y. A 364-pixel extent gives X = 7. The dialog-unit sizes below are based on
		/// this value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TPoint GetAverageCharSize(TCanvas a) {

			var b = default(int);
			var LChar = default(string);
			if (LChar==null) 
				LChar=String.Empty;;
			if (52>LChar.Length)
				LChar=LChar.PadRight(52);
			else
				LChar=LChar.Substring(0,52);
			for (b=0; b<=25; b++) 
				Borland.Delphi.Units.System.SetCharAt(ref LChar,b+1-1,(char)(b+65));
			for (b=0; b<=25; b++) 
				Borland.Delphi.Units.System.SetCharAt(ref LChar,b+27-1,(char)(b+97));
			var Size=default(TSize);
			Interop.NativeMethods.GetTextExtentPoint(a.Handle,LChar,52,out Size);
			var Result=new TPoint();
			Result.X=Size.ExtentX/52;
			Result.Y=Size.ExtentY;
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static TForm CreateMessageDialog([In()] String Msg,TMsgDlgType DlgType,TMsgDlgButtons Buttons,TMsgDlgBtn DefaultButton) {

			var Result=new ClipboardReporter.ClipboardReportForm(Forms.Application,0,default(TCustomForm.CreateMode));
			Result.BiDiMode=Forms.Application.BiDiMode;
			Result.BorderStyle=TFormBorderStyle.bsDialog;
			Result.Canvas.Font=Result.Font;
			Result.KeyPreview=true;
			Result.Position=TPosition.poDesigned;
			Result.set_OnKeyDown(new TKeyEvent((Result).HandleKeyDown));
			var Mar=Dialogs.GetAverageCharSize(Result.Canvas);
			// Layout values are dialog units: horizontal ones are quarters of Mar.X, vertical ones
			// eighths of Mar.Y. With Mar.X = 7, a 50-unit button is MulDiv(50,7,4) = 88 pixels,
			// rounded from 87.5.
			var Rad=Interop.NativeMethods.MulDiv(8,Mar.X,4);
			var Label_Bottom=Interop.NativeMethods.MulDiv(8,Mar.Y,8);
			var MulDiv_Left=Interop.NativeMethods.MulDiv(10,Mar.X,4);
			var up_Top=Interop.NativeMethods.MulDiv(10,Mar.Y,8);
			var ButtonWidth=Interop.NativeMethods.MulDiv(50,Mar.X,4);
			var B1=TMsgDlgBtn.mbYes;
			do {
				// Buttons is a bit set indexed by TMsgDlgBtn; values at or above 16 count as
				// absent. The loop runs from mbYes through mbHelp in enum order, which is also the
				// left-to-right button order.
				if (((byte)(B1)<16u?(ushort)(Buttons)&1<<(byte)(B1):0)!=0) {
					// Caption widths are measured once per button kind and kept for the life of
					// the process. Nothing here clears the cache, so a later font change does not
					// resize buttons.
					if (ButtonWidthCache[(int)(B1)]==0) {
						var IconTextSize=Types.Rect(0,0,0,0);
						Interop.NativeMethods.DrawText(Result.Canvas.Handle,Dialogs.ButtonCaptions[(int)(B1)],-1,ref IconTextSize,(uint)(1024|32|Result.DrawTextBiDiModeFlagsReadingOnly()));
						ButtonWidthCache[(int)(B1)]=IconTextSize.Right-IconTextSize.Left+(8);
					}
					// Every button gets the widest caption width, and never less than the 50-unit
					// base.
					if (ButtonWidthCache[(int)(B1)]>ButtonWidth)
						ButtonWidth=ButtonWidthCache[(int)(B1)];
				}
				B1++;
			}while( !(B1==(TMsgDlgBtn.mbHelp+1)));
			var text=Interop.NativeMethods.MulDiv(14,Mar.Y,8);
			var Text_Width=Interop.NativeMethods.MulDiv(4,Mar.X,4);
			TRect TextRect;
			// TextRect receives the size the message needs, starting from a width of half the
			// screen.
			Interop.NativeMethods.SetRect(out TextRect,0,0,Forms.Screen.Width/2,0);
			Interop.NativeMethods.DrawText(Result.Canvas.Handle,Msg,(Msg!=null?Msg.Length:0)+1,ref TextRect,(uint)(1024|64|16|Result.DrawTextBiDiModeFlagsReadingOnly()));
			var IconID=Dialogs.DialogIconIds[(int)(DlgType)];
			var TextWidth=TextRect.Right;
			var TextHeight=TextRect.Bottom;
			// Room for the 32-pixel icon plus the gap, and at least the icon's height. Custom
			// dialogs show no icon and skip both.
			if (DlgType!=TMsgDlgType.mtCustom) {
				TextWidth+=32+MulDiv_Left;
				if (TextHeight<32)
					TextHeight=32;
			}
			var ButtonCount=0;
			var B2=TMsgDlgBtn.mbYes;
			do {
				if (((byte)(B2)<16u?(ushort)(Buttons)&1<<(byte)(B2):0)!=0) {
					ButtonCount++;
				}
				B2++;
			}while( !(B2==(TMsgDlgBtn.mbHelp+1)));
			var ButtonGroupWidth=0;
			// Three 88-pixel buttons with a 7-pixel gap give 3*88 + 2*7 = 278 pixels; no buttons
			// give 0.
			if (ButtonCount!=0)
				ButtonGroupWidth=ButtonWidth*ButtonCount+Text_Width*(ButtonCount-1);
			// The width is the wider of text and button group plus a margin on each side. The
			// height adds the button height, the gap above the buttons, and the top and bottom
			// margins.
			Result.ClientWidth=System.Math.Max(TextWidth,ButtonGroupWidth)+(Rad<<1);
			Result.ClientHeight=TextHeight+text+up_Top+(Label_Bottom<<1);
			// The dialog is centered on the screen here; ShowFormModal may later override Left,
			// Top or Position.
			Result.Left=Forms.Screen.Width/2-Result.Width/2;
			Result.Top=Forms.Screen.Height/2-Result.Height/2;
			if (DlgType!=TMsgDlgType.mtCustom) {
				Result.Caption=Dialogs.DialogCaptions[(int)(DlgType)];
			}
			else
				Result.Caption=Forms.Application.Title;
			if (DlgType!=TMsgDlgType.mtCustom) {
				var Image=new TImage(Result);
				Image.Name=Strings.ResourceStrings.ResolveString(679356);
				Image.Parent=Result;
				Image.Picture.Icon.Handle=Interop.NativeMethods.LoadIcon(IntPtr.Zero,IconID);
				Image.SetBounds(Rad,Label_Bottom,32,32);
			}
			(Result).InfoLabel=new TLabel(Result);
			var TitleLabel=(Result).InfoLabel;
			TitleLabel.Name=Strings.ResourceStrings.ResolveString(679370);
			TitleLabel.Parent=Result;
			TitleLabel.WordWrap=true;
			TitleLabel.Caption=Msg;
			TitleLabel.BoundsRect=TextRect;
			TitleLabel.BiDiMode=Result.BiDiMode;
			var Text_Left=TextWidth-TextRect.Right+Rad;
			// For right-to-left reading the label position is mirrored against the client width.
			if (TitleLabel.UseRightToLeftAlignment())
				Text_Left=Result.ClientWidth-Text_Left-TitleLabel.Width;
			TitleLabel.SetBounds(Text_Left,Label_Bottom,TextRect.Right,TextRect.Bottom);
			TMsgDlgBtn TMsgDlgBtn_Right;
			// Esc maps to Cancel if present, else No, else OK. If OK is not among Buttons either,
			// no button answers Esc.
			if ((Buttons&TMsgDlgButtons.mbCancel)!=0) {
				TMsgDlgBtn_Right=TMsgDlgBtn.mbCancel;
			}
			else
				if ((Buttons&TMsgDlgButtons.mbNo)!=0) {
					TMsgDlgBtn_Right=TMsgDlgBtn.mbNo;
				}
				else
					TMsgDlgBtn_Right=TMsgDlgBtn.mbOK;
			// Start x that centers the button group; each button then moves right by its width
			// plus the gap.
			var SpanningAnObjectsEdges=(Result.ClientWidth-ButtonGroupWidth)/2;
			var MsgDlgBtn=TMsgDlgBtn.mbYes;
			do {
				if (((byte)(MsgDlgBtn)<16u?(ushort)(Buttons)&1<<(byte)(MsgDlgBtn):0)!=0) {
					var XPButton=new TButton(Result);
					XPButton.Name=Dialogs.ButtonNames[(int)(MsgDlgBtn)];
					XPButton.Parent=Result;
					XPButton.Caption=Dialogs.ButtonCaptions[(int)(MsgDlgBtn)];
					XPButton.ModalResult=(TModalResult)(Dialogs.ButtonModalResults[(int)(MsgDlgBtn)]);
					// When DefaultButton is not among Buttons, no button becomes default and the
					// form chooses focus itself.
					if (MsgDlgBtn==DefaultButton) {
						XPButton.Default=true;
						Result.ActiveControl=XPButton;
					}
					if (MsgDlgBtn==TMsgDlgBtn_Right) {
						XPButton.Cancel=true;
					}
					XPButton.SetBounds(SpanningAnObjectsEdges,TextHeight+up_Top+Label_Bottom,ButtonWidth,text);
					SpanningAnObjectsEdges=SpanningAnObjectsEdges+ButtonWidth+Text_Width;
					// Help has modal result 0, so clicking it shows help without closing the
					// dialog.
					if (MsgDlgBtn==TMsgDlgBtn.mbHelp) {
						XPButton.set_OnClick(new TNotifyEvent((Result).ShowHelp));
					}
				}
				MsgDlgBtn++;
			}while( !(MsgDlgBtn==(TMsgDlgBtn.mbHelp+1)));
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static TForm CreateMessageDialog([In()] String Msg,TMsgDlgType DlgType,TMsgDlgButtons Buttons) {

			// The default is OK if present, else Yes, else Retry, even when Retry is not among
			// Buttons.
			TMsgDlgBtn TMsgDlgBtn_OK=default(TMsgDlgBtn);
			if ((Buttons&TMsgDlgButtons.mbOK)!=0) {
				TMsgDlgBtn_OK=TMsgDlgBtn.mbOK;
			}
			else
				if ((Buttons&TMsgDlgButtons.mbYes)!=0) {
					TMsgDlgBtn_OK=TMsgDlgBtn.mbYes;
				}
				else
					TMsgDlgBtn_OK=TMsgDlgBtn.mbRetry;
			return Dialogs.CreateMessageDialog(Msg,DlgType,Buttons,TMsgDlgBtn_OK);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static int MessageDlg([In()] String Msg,TMsgDlgType DlgType,TMsgDlgButtons Buttons,int HelpCtx) {

			return Dialogs.MessageDlgPosHelp(Msg,DlgType,Buttons,HelpCtx,-1,-1,"");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static int MessageDlg([In()] String Msg,TMsgDlgType DlgType,TMsgDlgButtons Buttons,int HelpCtx,TMsgDlgBtn DefaultButton) {

			return Dialogs.MessageDlgPosHelp(Msg,DlgType,Buttons,HelpCtx,-1,-1,"",DefaultButton);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static int TaskMessageDlg([In()] String Title,[In()] String Msg,TMsgDlgType DlgType,TMsgDlgButtons Buttons,int HelpCtx) {

			return Dialogs.TaskMessageDlgPosHelp(Title,Msg,DlgType,Buttons,HelpCtx,-1,-1,"");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static int TaskMessageDlg([In()] String Title,[In()] String Msg,TMsgDlgType DlgType,TMsgDlgButtons Buttons,int HelpCtx,TMsgDlgBtn DefaultButton) {

			return Dialogs.TaskMessageDlgPosHelp(Title,Msg,DlgType,Buttons,HelpCtx,-1,-1,"",DefaultButton);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static int MessageDlgPos([In()] String Msg,TMsgDlgType DlgType,TMsgDlgButtons Buttons,int HelpCtx,int X,int Y) {

			return Dialogs.MessageDlgPosHelp(Msg,DlgType,Buttons,HelpCtx,X,Y,"");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static int MessageDlgPos([In()] String Msg,TMsgDlgType DlgType,TMsgDlgButtons Buttons,int HelpCtx,int X,int Y,TMsgDlgBtn DefaultButton) {

			return Dialogs.MessageDlgPosHelp(Msg,DlgType,Buttons,HelpCtx,X,Y,"",DefaultButton);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static int TaskMessageDlgPos([In()] String Title,[In()] String Msg,TMsgDlgType DlgType,TMsgDlgButtons Buttons,int HelpCtx,int X,int Y) {

			return Dialogs.TaskMessageDlgPosHelp(Title,Msg,DlgType,Buttons,HelpCtx,X,Y,"");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static int TaskMessageDlgPos([In()] String Title,[In()] String Msg,TMsgDlgType DlgType,TMsgDlgButtons Buttons,int HelpCtx,int X,int Y,TMsgDlgBtn DefaultButton) {

			return Dialogs.TaskMessageDlgPosHelp(Title,Msg,DlgType,Buttons,HelpCtx,X,Y,"",DefaultButton);
		}

		/// <summary>
		/// Takes ownership of a, which is freed on every exit, exceptions included. A negative c or
		/// e keeps the form's own coordinate, and the form is centered on screen only when both are
		/// negative. Returns the modal result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ShowFormModal(TForm a,int b,int c,int e,[In()] String f) {

			try {
				a.HelpContext=(THelpContext)(b);
				a.HelpFile=f;
				if (c>=0)
					a.Left=c;
				if (e>=0)
					a.Top=e;
				if (e<0&&c<0)
					a.Position=TPosition.poScreenCenter;
				return a.ShowModal();
			}
			finally {
				a.Free();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static int MessageDlgPosHelp([In()] String Msg,TMsgDlgType DlgType,TMsgDlgButtons Buttons,int HelpCtx,int X,int Y,[In()] String HelpFileName) {

			var Result=0;
			// A task dialog is used only with major version 6 or later, UseLatestCommonDialogs set
			// and themes active; otherwise the classic form is built. The title is empty on this
			// path.
			if (SysUtils.Win32MajorVersion>=6&&Dialogs.UseLatestCommonDialogs&&Themes.ThemeServices().ThemesEnabled)
				Result=Dialogs.ExecuteTaskDialogWithDefault("",Msg,DlgType,Buttons,HelpCtx,X,Y,HelpFileName);
			else
				Result=Dialogs.ShowFormModal(Dialogs.CreateMessageDialog(Msg,DlgType,Buttons),HelpCtx,X,Y,HelpFileName);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static int MessageDlgPosHelp([In()] String Msg,TMsgDlgType DlgType,TMsgDlgButtons Buttons,int HelpCtx,int X,int Y,[In()] String HelpFileName,TMsgDlgBtn DefaultButton) {

			var Result=0;
			if (SysUtils.Win32MajorVersion>=6&&Dialogs.UseLatestCommonDialogs&&Themes.ThemeServices().ThemesEnabled)
				Result=Dialogs.ExecuteTaskDialog("",Msg,DlgType,Buttons,HelpCtx,X,Y,HelpFileName,DefaultButton);
			else
				Result=Dialogs.ShowFormModal(Dialogs.CreateMessageDialog(Msg,DlgType,Buttons,DefaultButton),HelpCtx,X,Y,HelpFileName);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static int TaskMessageDlgPosHelp([In()] String Title,[In()] String Msg,TMsgDlgType DlgType,TMsgDlgButtons Buttons,int HelpCtx,int X,int Y,[In()] String HelpFileName) {

			var Result=0;
			// Unlike MessageDlgPosHelp, this check ignores UseLatestCommonDialogs. The classic
			// fallback has no title, so Title is dropped there.
			if (SysUtils.Win32MajorVersion>=6&&Themes.ThemeServices().ThemesEnabled)
				Result=Dialogs.ExecuteTaskDialogWithDefault(Title,Msg,DlgType,Buttons,HelpCtx,X,Y,HelpFileName);
			else
				Result=Dialogs.ShowFormModal(Dialogs.CreateMessageDialog(Msg,DlgType,Buttons),HelpCtx,X,Y,HelpFileName);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static int TaskMessageDlgPosHelp([In()] String Title,[In()] String Msg,TMsgDlgType DlgType,TMsgDlgButtons Buttons,int HelpCtx,int X,int Y,[In()] String HelpFileName,TMsgDlgBtn DefaultButton) {

			var Result=0;
			if (SysUtils.Win32MajorVersion>=6&&Themes.ThemeServices().ThemesEnabled)
				Result=Dialogs.ExecuteTaskDialog(Title,Msg,DlgType,Buttons,HelpCtx,X,Y,HelpFileName,DefaultButton);
			else
				Result=Dialogs.ShowFormModal(Dialogs.CreateMessageDialog(Msg,DlgType,Buttons,DefaultButton),HelpCtx,X,Y,HelpFileName);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static void ShowMessage([In()] String Msg) {

			Dialogs.ShowMessagePos(Msg,-1,-1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static void ShowMessageFmt([In()] String Msg,params object[] Params) {
			// Format receives a copy of the array, so the caller's array is left as passed.
			if (Params!=null)
				Params=((object[])Params.Clone());
			Dialogs.ShowMessage(SysUtils.Format(Msg,Params));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static void ShowMessagePos([In()] String Msg,int X,int Y) {

			// The custom type gives no icon, the application title as caption and a single OK
			// button.
			Dialogs.MessageDlgPos(Msg,TMsgDlgType.mtCustom,TMsgDlgButtons.mbOK,0,X,Y);
		}

		/// <summary>
		/// Returns the modal result of the pressed button, or 0 when Execute returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ExecuteTaskDialog([In()] String a,[In()] String b,TMsgDlgType c,TMsgDlgButtons e,int f,int h,int i,[In()] String l,TMsgDlgBtn n) {

			TMsgDlgBtn B1=default(TMsgDlgBtn);
			var WrapperOfTaskDialog=new CustomTaskDialogs.CenteredTaskDialog(null);
			try {
				B1=TMsgDlgBtn.mbYes;
				do {
					if (((byte)(B1)<16u?(ushort)(e)&1<<(byte)(B1):0)!=0) {
						var Button=WrapperOfTaskDialog.Buttons.Add();
						Button.Caption=Dialogs.ButtonCaptions[(int)(B1)];
						Button.Default=(B1)==n;
						// Help maps to -1 here but to 0 in the classic form, so the two paths
						// report Help with different values.
						Button.ModalResult=(TModalResult)(Dialogs.TaskDialogModalResults[(int)(B1)]);
					}
					B1++;
				}while( !(B1==(TMsgDlgBtn.mbHelp+1)));
				if (c!=TMsgDlgType.mtCustom) {
					WrapperOfTaskDialog.Caption=Dialogs.DialogCaptions[(int)(c)];
				}
				else
					WrapperOfTaskDialog.Caption=Forms.Application.Title;
				// Only the buttons added above are shown, because the common button set is
				// cleared.
				WrapperOfTaskDialog.CommonButtons=default(TTaskDialogCommonButtons);
				if (Forms.Application.UseRightToLeftReading())
					WrapperOfTaskDialog.Flags=WrapperOfTaskDialog.Flags|TTaskDialogFlags.tfRtlLayout;
				WrapperOfTaskDialog.HelpContext=f;
				WrapperOfTaskDialog.HelpFile=l;
				WrapperOfTaskDialog.MainIcon=Dialogs.TaskDialogIcons[(int)(c)];
				// The -1,-1 default position from the overloads is passed through unchanged.
				WrapperOfTaskDialog.DialogPosition=Types.Point(h,i);
				WrapperOfTaskDialog.Text=b;
				WrapperOfTaskDialog.Title=a;
				var Result=0;
				if (WrapperOfTaskDialog.Execute())
					Result=(int)(WrapperOfTaskDialog.ModalResult);
				return Result;
			}
			finally {
				WrapperOfTaskDialog.Free();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ExecuteTaskDialogWithDefault([In()] String a,[In()] String b,TMsgDlgType c,TMsgDlgButtons e,int f,int h,int i,[In()] String l) {

			// Same default rule as CreateMessageDialog: OK, then Yes, then Retry.
			TMsgDlgBtn TMsgDlgBtn_OK=default(TMsgDlgBtn);
			if ((e&TMsgDlgButtons.mbOK)!=0) {
				TMsgDlgBtn_OK=TMsgDlgBtn.mbOK;
			}
			else
				if ((e&TMsgDlgButtons.mbYes)!=0) {
					TMsgDlgBtn_OK=TMsgDlgBtn.mbYes;
				}
				else
					TMsgDlgBtn_OK=TMsgDlgBtn.mbRetry;
			return Dialogs.ExecuteTaskDialog(a,b,c,e,f,h,i,l,TMsgDlgBtn_OK);
		}

		/// <summary>
		/// Value changes only when the form closes with modal result 1 from OK; Cancel or closing
		/// the window leaves it as passed. Input is capped at 255 characters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static bool InputQuery([In()] String ACaption,[In()] String APrompt,ref string Value) {

			TForm Form=null;
			Form=new TForm(Forms.Application);
			bool R1=false;
			try {
				Form.Canvas.Font=Form.Font;
				var Mar=Dialogs.GetAverageCharSize(Form.Canvas);
				Form.BorderStyle=TFormBorderStyle.bsDialog;
				Form.Caption=ACaption;
				Form.ClientWidth=Interop.NativeMethods.MulDiv(180,Mar.X,4);
				Form.Position=TPosition.poScreenCenter;
				var Prompt=new TLabel(Form);
				Prompt.Parent=Form;
				Prompt.Caption=APrompt;
				Prompt.Left=Interop.NativeMethods.MulDiv(8,Mar.X,4);
				Prompt.Top=Interop.NativeMethods.MulDiv(8,Mar.Y,8);
				Prompt.Constraints.MaxWidth=(TConstraintSize)(uint)(Interop.NativeMethods.MulDiv(164,Mar.X,4));
				Prompt.WordWrap=true;
				var Edit=new TEdit(Form);
				Edit.Parent=Form;
				Edit.Left=Prompt.Left;
				Edit.Top=Prompt.Top+Prompt.Height+(5);
				Edit.Width=Interop.NativeMethods.MulDiv(164,Mar.X,4);
				Edit.MaxLength=(255);
				Edit.Text=Value;
				// The initial text is selected so that typing replaces it.
				Edit.SelectAll();
				var Edit_Top=Edit.Top+Edit.Height+(15);
				var Button_Width=Interop.NativeMethods.MulDiv(50,Mar.X,4);
				var Label_Height=Interop.NativeMethods.MulDiv(14,Mar.Y,8);
				var OKButton=new TButton(Form);
				OKButton.Parent=Form;
				OKButton.Caption=Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(679388));
				OKButton.ModalResult=TModalResult.mrOk;
				OKButton.Default=true;
				OKButton.SetBounds(Interop.NativeMethods.MulDiv(38,Mar.X,4),Edit_Top,Button_Width,Label_Height);
				var CancelButton=new TButton(Form);
				CancelButton.Parent=Form;
				CancelButton.Caption=Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(679448));
				CancelButton.ModalResult=TModalResult.mrCancel;
				CancelButton.Cancel=true;
				CancelButton.SetBounds(Interop.NativeMethods.MulDiv(92,Mar.X,4),Edit.Top+Edit.Height+(15),Button_Width,Label_Height);
				// The form ends 13 pixels below the buttons, which sit 15 pixels below the edit.
				Form.ClientHeight=CancelButton.Top+CancelButton.Height+(13);
				if (Form.ShowModal()==1) {
					Value=Edit.Text;
					R1=true;
				}
			}
			finally {
				Form.Free();
			}
			return R1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static string InputBox([In()] String ACaption,[In()] String APrompt,[In()] String ADefault) {

			// Returns ADefault when the user cancels.
			var Result=ADefault;
			Dialogs.InputQuery(ACaption,APrompt,ref Result);
			return Result;
		}

		/// <summary>
		/// AFileName changes only when Execute returns true. An empty filter is replaced by a
		/// filter from resources, and save dialogs ask before overwriting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand,Window=UIPermissionWindow.SafeSubWindows)]
		public static bool PromptForFileName(ref string AFileName,[In()] [DefaultParameterValue("")] String AFilter,[In()] [DefaultParameterValue("")] String ADefaultExt,[In()] [DefaultParameterValue("")] String ATitle,[In()] [DefaultParameterValue("")] String AInitialDir,[DefaultParameterValue(false)] bool SaveDialog) {

			TOpenDialog Dialog=null;
			if (SaveDialog) {
				Dialog=new TSaveDialog(null);
				Dialog.Options|=TOpenOptions.ofOverwritePrompt;
			}
			else
				Dialog=new TOpenDialog(null);
			bool Result=default(bool);
			try {
				Dialog.Title=ATitle;
				Dialog.DefaultExt=ADefaultExt;
				if (Borland.Delphi.Units.System.CompareStrings(AFilter,"")==(0))
					Dialog.Filter=Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), Strings.ResourceStrings.ResolveString(679516));
				else
					Dialog.Filter=AFilter;
				Dialog.InitialDir=AInitialDir;
				Dialog.FileName=AFileName;
				Result=Dialog.Execute();
				if (Result) 
					AFileName=Dialog.FileName;
			}
			finally {
				Dialog.Free();
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PrepareDialogs( ) {
		}
	}
}
