using System;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace Borland.Vcl.Units {
	public sealed class ExtCtrls {
		[TResourceKeyString]
		public const string clNameBlack = "Borland.Vcl.ExtCtrls:clNameBlack";
		[TResourceKeyString]
		public const string clNameMaroon = "Borland.Vcl.ExtCtrls:clNameMaroon";
		[TResourceKeyString]
		public const string clNameGreen = "Borland.Vcl.ExtCtrls:clNameGreen";
		[TResourceKeyString]
		public const string clNameOlive = "Borland.Vcl.ExtCtrls:clNameOlive";
		[TResourceKeyString]
		public const string clNameNavy = "Borland.Vcl.ExtCtrls:clNameNavy";
		[TResourceKeyString]
		public const string clNamePurple = "Borland.Vcl.ExtCtrls:clNamePurple";
		[TResourceKeyString]
		public const string clNameTeal = "Borland.Vcl.ExtCtrls:clNameTeal";
		[TResourceKeyString]
		public const string clNameGray = "Borland.Vcl.ExtCtrls:clNameGray";
		[TResourceKeyString]
		public const string clNameSilver = "Borland.Vcl.ExtCtrls:clNameSilver";
		[TResourceKeyString]
		public const string clNameRed = "Borland.Vcl.ExtCtrls:clNameRed";
		[TResourceKeyString]
		public const string clNameLime = "Borland.Vcl.ExtCtrls:clNameLime";
		[TResourceKeyString]
		public const string clNameYellow = "Borland.Vcl.ExtCtrls:clNameYellow";
		[TResourceKeyString]
		public const string clNameBlue = "Borland.Vcl.ExtCtrls:clNameBlue";
		[TResourceKeyString]
		public const string clNameFuchsia = "Borland.Vcl.ExtCtrls:clNameFuchsia";
		[TResourceKeyString]
		public const string clNameAqua = "Borland.Vcl.ExtCtrls:clNameAqua";
		[TResourceKeyString]
		public const string clNameWhite = "Borland.Vcl.ExtCtrls:clNameWhite";
		[TResourceKeyString]
		public const string clNameMoneyGreen = "Borland.Vcl.ExtCtrls:clNameMoneyGreen";
		[TResourceKeyString]
		public const string clNameSkyBlue = "Borland.Vcl.ExtCtrls:clNameSkyBlue";
		[TResourceKeyString]
		public const string clNameCream = "Borland.Vcl.ExtCtrls:clNameCream";
		[TResourceKeyString]
		public const string clNameMedGray = "Borland.Vcl.ExtCtrls:clNameMedGray";
		[TResourceKeyString]
		public const string clNameActiveBorder = "Borland.Vcl.ExtCtrls:clNameActiveBorder";
		[TResourceKeyString]
		public const string clNameActiveCaption = "Borland.Vcl.ExtCtrls:clNameActiveCaption";
		[TResourceKeyString]
		public const string clNameAppWorkSpace = "Borland.Vcl.ExtCtrls:clNameAppWorkSpace";
		[TResourceKeyString]
		public const string clNameBackground = "Borland.Vcl.ExtCtrls:clNameBackground";
		[TResourceKeyString]
		public const string clNameBtnFace = "Borland.Vcl.ExtCtrls:clNameBtnFace";
		[TResourceKeyString]
		public const string clNameBtnHighlight = "Borland.Vcl.ExtCtrls:clNameBtnHighlight";
		[TResourceKeyString]
		public const string clNameBtnShadow = "Borland.Vcl.ExtCtrls:clNameBtnShadow";
		[TResourceKeyString]
		public const string clNameBtnText = "Borland.Vcl.ExtCtrls:clNameBtnText";
		[TResourceKeyString]
		public const string clNameCaptionText = "Borland.Vcl.ExtCtrls:clNameCaptionText";
		[TResourceKeyString]
		public const string clNameDefault = "Borland.Vcl.ExtCtrls:clNameDefault";
		[TResourceKeyString]
		public const string clNameGradientActiveCaption = "Borland.Vcl.ExtCtrls:clNameGradientActiveCaption";
		[TResourceKeyString]
		public const string clNameGradientInactiveCaption = "Borland.Vcl.ExtCtrls:clNameGradientInactiveCaption";
		[TResourceKeyString]
		public const string clNameGrayText = "Borland.Vcl.ExtCtrls:clNameGrayText";
		[TResourceKeyString]
		public const string clNameHighlight = "Borland.Vcl.ExtCtrls:clNameHighlight";
		[TResourceKeyString]
		public const string clNameHighlightText = "Borland.Vcl.ExtCtrls:clNameHighlightText";
		[TResourceKeyString]
		public const string clNameHotLight = "Borland.Vcl.ExtCtrls:clNameHotLight";
		[TResourceKeyString]
		public const string clNameInactiveBorder = "Borland.Vcl.ExtCtrls:clNameInactiveBorder";
		[TResourceKeyString]
		public const string clNameInactiveCaption = "Borland.Vcl.ExtCtrls:clNameInactiveCaption";
		[TResourceKeyString]
		public const string clNameInactiveCaptionText = "Borland.Vcl.ExtCtrls:clNameInactiveCaptionText";
		[TResourceKeyString]
		public const string clNameInfoBk = "Borland.Vcl.ExtCtrls:clNameInfoBk";
		[TResourceKeyString]
		public const string clNameInfoText = "Borland.Vcl.ExtCtrls:clNameInfoText";
		[TResourceKeyString]
		public const string clNameMenu = "Borland.Vcl.ExtCtrls:clNameMenu";
		[TResourceKeyString]
		public const string clNameMenuBar = "Borland.Vcl.ExtCtrls:clNameMenuBar";
		[TResourceKeyString]
		public const string clNameMenuHighlight = "Borland.Vcl.ExtCtrls:clNameMenuHighlight";
		[TResourceKeyString]
		public const string clNameMenuText = "Borland.Vcl.ExtCtrls:clNameMenuText";
		[TResourceKeyString]
		public const string clNameNone = "Borland.Vcl.ExtCtrls:clNameNone";
		[TResourceKeyString]
		public const string clNameScrollBar = "Borland.Vcl.ExtCtrls:clNameScrollBar";
		[TResourceKeyString]
		public const string clName3DDkShadow = "Borland.Vcl.ExtCtrls:clName3DDkShadow";
		[TResourceKeyString]
		public const string clName3DLight = "Borland.Vcl.ExtCtrls:clName3DLight";
		[TResourceKeyString]
		public const string clNameWindow = "Borland.Vcl.ExtCtrls:clNameWindow";
		[TResourceKeyString]
		public const string clNameWindowFrame = "Borland.Vcl.ExtCtrls:clNameWindowFrame";
		[TResourceKeyString]
		public const string clNameWindowText = "Borland.Vcl.ExtCtrls:clNameWindowText";
		/// <summary>
		/// Same value as the first case in TryGetColorName, so this value still gets a display
		/// name.
		/// </summary>
		public const TColor NoColorSelected = (TColor)(-16777216);
		/// <summary>
		/// A fixed id, WM_USER + 1, unlike the registered taskbar-restart message.
		/// </summary>
		public const ushort WM_SYSTEM_TRAY_MESSAGE = 0x401;
		internal static bool isInitialized;
		internal static TRect defaultInsets;
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ExtCtrls() {
			// The class constructors of the units used here are run before InitTrayIcon. That way
			// the types it touches are already set up when the tray message is registered.
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			ExtCtrls.isInitialized = false;
			TRect insets;
			// Default insets are Left 11 and Top, Right and Bottom 2 each.
			insets.Left = 11;
			insets.Top = 2;
			insets.Right = 2;
			insets.Bottom = 2;
			ExtCtrls.defaultInsets = insets;
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.GraphUtil).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ShellInterop.ShellExecuteInterop).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Consts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Themes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Gdi.MarginsLoader).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Compositing.Dwm.DwmApi).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ImgList).TypeHandle);
			ExtCtrls.InitTrayIcon();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DrawFrameLines(ref global::DrawingContext context, [In] ref TRect rect) {
			TPoint topRight;
			topRight.X = rect.Right;
			topRight.Y = rect.Top;
			TPoint bottomLeft;
			bottomLeft.X = rect.Left;
			bottomLeft.Y = rect.Bottom;
			context.Canvas.Pen.Color = context.PenColor;
			TCanvas canvas = context.Canvas;
			TPoint[] points1 = new TPoint[3];
			points1[0] = bottomLeft;
			points1[1] = rect.TopLeft;
			points1[2] = topRight;
			canvas.Polyline(points1);
			context.Canvas.Pen.Color = context.BrushColor;
			// Moves the end point one pixel left of rect.Left so the bottom edge reaches past the
			// left edge's column. The left edge was drawn in the top colour, so the corner pixel
			// ends up in the bottom colour.
			bottomLeft.X = bottomLeft.X - 1;
			TCanvas canvas2 = context.Canvas;
			TPoint[] points2 = new TPoint[3];
			points2[0] = topRight;
			points2[1] = rect.BottomRight;
			points2[2] = bottomLeft;
			canvas2.Polyline(points2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Frame3D(TCanvas Canvas, ref TRect Rect, TColor TopColor, TColor BottomColor, int Width) {
			global::DrawingContext context;
			context.BrushColor = BottomColor;
			context.PenColor = TopColor;
			context.Canvas = Canvas;
			context.Canvas.Pen.Width = 1;
			// Frame3D treats Right and Bottom as the last drawn pixel, so both shrink by one first
			// and grow back at the end. Net effect: Rect comes back inset by Width on every side.
			// Example: (0,0,10,10) with Width 2 becomes (2,2,8,8).
			Rect.Bottom = Rect.Bottom - 1;
			Rect.Right = Rect.Right - 1;
			// A Width of zero or less draws nothing and returns Rect unchanged. The pen width of 1
			// stays set on the canvas after the call.
			if (Width > 0) {
				do {
					Width--;
					ExtCtrls.DrawFrameLines(ref context, ref Rect);
					Interop.NativeMethods.InflateRect(ref Rect, -1, -1);
				}
				while (Width > 0);
			}
			Rect.Bottom = Rect.Bottom + 1;
			Rect.Right = Rect.Right + 1;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void NotebookHandlesNeeded(TNotebook Notebook) {
			if (Notebook != null) {
				int i;
				int j;
				TPage page;
				j = Notebook.pageList.Count - 1;
				i = 0;
				if (j >= i) {
					j++;
					do {
						// Every entry in pageList must be a TPage. Any other entry makes page null
						// and the next line throws.
						page = Notebook.pageList[i] as TPage;
						page.DisableAlign();
						// The try/finally pairs each DisableAlign with an EnableAlign, even when
						// HandleNeeded throws.
						try {
							page.HandleNeeded();
							// Clears the pending-alignment flag that may have been set while
							// alignment was disabled. Only that bit is masked off.
							page.ControlState = (TControlState)((ushort)page.ControlState & ~(ushort)TControlState.csAlignmentNeeded);
						}
						finally {
							page.EnableAlign();
						}
						i++;
					}
					while (i != j);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseItem(StringItems.StringItem item) {
			// A null item is ignored.
			if (item != null)
				item.FreeItem();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static StringItems.StringItem CreateItemData([In] string text, int width, object data) {
			StringItems.StringItem item = new StringItems.StringItem();
			item.Text = text;
			item.Width = width;
			item.Data = data;
			return item;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TDockPos CreateDockPos(TControl Control, bool Break, bool Visible, [In] TPoint Pos, int Width, int Height, TDockPos Parent, [In] TRect Insets, int RowCount) {
			TDockPos dockPos = new TDockPos();
			dockPos.Control = Control;
			dockPos.Insets = Insets;
			dockPos.Visible = Visible;
			dockPos.Break = Break;
			dockPos.Pos = Pos;
			dockPos.Width = Width;
			dockPos.Height = Height;
			dockPos.RowCount = RowCount;
			// A new record starts with its Temp fields copied from Break, Pos and Width, and with
			// TempRow 1.
			dockPos.TempRow = 1;
			dockPos.TempBreak = Break;
			dockPos.TempPos = Pos;
			dockPos.TempWidth = Width;
			dockPos.Parent = Parent;
			// A null SubItem makes this record the end of a chain for FreeDockPosList.
			dockPos.SubItem = null;
			return dockPos;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FreeDockPosList(TList list, TDockPos dockPos) {
			if (dockPos != null) {
				do {
					TDockPos current = dockPos;
					list.Remove(dockPos);
					// SubItem is read before current.Free(), so the link is taken from a record
					// that has not been freed yet.
					dockPos = dockPos.SubItem;
					current.Free();
				}
				while (dockPos != null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExpandRect(ref TRect rect, [In] TRect insets) {
			rect.Left = rect.Left - insets.Left;
			rect.Top = rect.Top - insets.Top;
			rect.Right = rect.Right + insets.Right;
			rect.Bottom = rect.Bottom + insets.Bottom;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryGetColorName(TColor color, ref string name) {
			bool Result = true;
			switch (color) {
			// Cases from here through the next block cover a consecutive run of negative values.
			// The positive cases after them are matched by exact value only.
			case (TColor)(-16777216): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(674496));
				break;
			}
			case (TColor)(-16777215): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(672676));
				break;
			}
			case (TColor)(-16777214): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(672510));
				break;
			}
			case (TColor)(-16777213): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(673806));
				break;
			}
			case (TColor)(-16777212): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(674134));
				break;
			}
			case (TColor)(-16777211): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(674722));
				break;
			}
			case (TColor)(-16777210): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(674792));
				break;
			}
			case (TColor)(-16777209): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(674356));
				break;
			}
			case (TColor)(-16777208): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(674872));
				break;
			}
			case (TColor)(-16777207): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(673056));
				break;
			}
			case (TColor)(-16777206): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(672428));
				break;
			}
			case (TColor)(-16777205): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(673720));
				break;
			}
			case (TColor)(-16777204): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(672594));
				break;
			}
			case (TColor)(-16777203): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(673486));
				break;
			}
			case (TColor)(-16777202): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(673562));
				break;
			}
			case (TColor)(-16777201): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(672754));
				break;
			}
			case (TColor)(-16777200): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(672908));
				break;
			}
			case (TColor)(-16777199): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(673208));
				break;
			}
			case (TColor)(-16777198): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(672984));
				break;
			}
			case (TColor)(-16777197): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(673894));
				break;
			}
			case (TColor)(-16777196): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(672826));
				break;
			}
			case (TColor)(-16777195): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(674572));
				break;
			}
			case (TColor)(-16777194): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(674650));
				break;
			}
			case (TColor)(-16777193): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(674060));
				break;
			}
			case (TColor)(-16777192): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(673990));
				break;
			}
			case (TColor)(-16777190): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(673646));
				break;
			}
			case (TColor)(-16777189): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(673282));
				break;
			}
			case (TColor)(-16777188): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(673382));
				break;
			}
			case (TColor)(-16777187): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(674272));
				break;
			}
			case (TColor)(-16777186): {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(674200));
				break;
			}
			case 0: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(671054));
				break;
			}
			case (TColor)128: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(671122));
				break;
			}
			case (TColor)255: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(671666));
				break;
			}
			case (TColor)32768: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(671192));
				break;
			}
			case (TColor)32896: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(671260));
				break;
			}
			case (TColor)65280: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(671730));
				break;
			}
			case (TColor)65535: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(671796));
				break;
			}
			case (TColor)8388608: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(671328));
				break;
			}
			case (TColor)8388736: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(671394));
				break;
			}
			case (TColor)8421376: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(671464));
				break;
			}
			case (TColor)8421504: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(671530));
				break;
			}
			case (TColor)10789024: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(672356));
				break;
			}
			case (TColor)12632256: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(671596));
				break;
			}
			case (TColor)12639424: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(672138));
				break;
			}
			case (TColor)15780518: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(672216));
				break;
			}
			case (TColor)15793151: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(672288));
				break;
			}
			case (TColor)16711680: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(671866));
				break;
			}
			case (TColor)16711935: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(671932));
				break;
			}
			case (TColor)16776960: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(672004));
				break;
			}
			case (TColor)16777215: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(672070));
				break;
			}
			case (TColor)536870912: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(673136));
				break;
			}
			case (TColor)536870911: {
				name = Borland.Delphi.Units.System.LoadResStringForType(typeof(ExtCtrls), Strings.ResourceStrings.ResolveString(674430));
				break;
			}
			// No partial or nearest match is attempted.
			default: {
				Result = false;
				break;
			}
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TColor AdjustColorForDraw(TColor color, TOwnerDrawState state) {
			TColor Result;
			// Only the three low bytes of the colour are tested; the high byte is dropped by the
			// byte casts. If any one byte is above 192, the result is 0 whether or not the item is
			// selected. Example: 0x0000C1 has a low byte of 193 and gives 0.
			if ((byte)(int)color > 192 || (byte)((int)color >> 8) > 192 || (byte)((int)color >> 16) > 192)
				Result = TColor.clBlack;
			else if ((state & TOwnerDrawState.odSelected) != 0)
				Result = TColor.clWhite;
			else
				Result = color;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitTrayIcon() {
			// RegisterWindowMessage returns the same id for the same string in every process, or 0
			// if registration fails. Calling this again stores the same value.
			TCustomTrayIcon.taskbarRestartMessage = Interop.NativeMethods.RegisterWindowMessage(Strings.ResourceStrings.ResolveString(674950));
		}
	}
}
