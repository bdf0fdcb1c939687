#pragma warning disable 1591, 1574, 0108, 0109, 1570, 1571, 1572, 1573, 1580, 1581, 1584, 1591, 1592, 1587, 1658
namespace Borland.Vcl {
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  using Borland.Delphi;
  using Borland.Vcl.Units;
  using Printing.RangeTables;

  /// <summary>
  /// Print dialog. Execute copies the fields below into a Win32 PRINTDLG block and shows it. On OK
  /// it copies the user's choices back and applies the chosen printer. The fields are not
  /// range-checked before the native call.
  /// </summary>
  [TUnitName("Borland.Vcl.Dialogs")]
  public class TPrintDialog : Borland.Vcl.TCommonDialog
  {
      internal System.Int32 FromPageValue;
      internal System.Int32 ToPageValue;
      internal System.Boolean CollateValue;
      internal TPrintDialogOptions OptionsValue;
      internal System.Boolean PrintToFileValue;
      internal TPrintRange PrintRangeValue;
      internal System.Int32 MinPageValue;
      internal System.Int32 MaxPageValue;
      internal System.Int32 CopiesValue;
      /// <summary>
      /// Copies is the only setting written straight through to the global printer; every other
      /// property takes effect only on the next Execute.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal void ApplyCopies(System.Int32 a)
      {
          this.CopiesValue = a;
          Borland.Vcl.Units.Printers.Printer().Copies = a;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal override Borland.Delphi.LongBool LaunchDialog(global::System.IntPtr DialogData)
      {
          // Nonzero means the user confirmed; zero covers both cancel and failure.
          return CommonDialogs.CommonDialogNative.PrintDlg(DialogData);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.SafeSubWindows)]
      [System.Drawing.Printing.PrintingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Level = System.Drawing.Printing.PrintingPermissionLevel.SafePrinting)]
      public override System.Boolean Execute([THandle()] System.IntPtr ParentWnd)
      {
          tagPD tagPD = new tagPD();
          // PrintDlg rejects a block whose declared size differs from what it expects, so this
          // must be the marshaled size of tagPD.
          tagPD.lStructSize = (System.UInt32) (System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagPD)));
          tagPD.hInstance = (Borland.Vcl.Units.WinUtils.HInstance());
          System.Boolean result;
          global::System.IntPtr PrinterDC = global::System.IntPtr.Zero;
          Borland.Vcl.Units.Dialogs.GetPrinterDeviceHandles(ref PrinterDC, ref tagPD.hDevNames);
          // hDevMode is a copy made from PrinterDC, so the dialog can change it without touching
          // the current printer until SetPrinterFromHandles applies it.
          tagPD.hDevMode = (Borland.Vcl.Units.Dialogs.CopyDeviceMode(PrinterDC));
          // RangeCodes has three entries, so a PrintRange ordinal above 2 throws
          // IndexOutOfRangeException here. The flags below are combined with +, which is only
          // correct while every added bit is distinct. The range codes 0, 1 and 2 and the values
          // 4, 8, 16, 32, 128, 2048, 4096, 8192, 524288 and 1048576 share no bit.
          tagPD.Flags = (System.UInt32) (Printing.RangeTables.PrintRangeMap.RangeCodes[(System.Int32) ((System.Byte) (this.PrintRangeValue))] | (8192 | 4096));
          if (this.CollateValue)
          {
              tagPD.Flags = tagPD.Flags + 16;
          }
          // Option tests run in both directions. The absence of poPrintToFile, poPageNums,
          // poSelection or poWarning adds a flag, while poDisablePrintToFile and poHelp add one
          // only when present.
          if ((this.OptionsValue & TPrintDialogOptions.poPrintToFile) == 0)
          {
              tagPD.Flags = tagPD.Flags + 1048576;
          }
          if ((this.OptionsValue & TPrintDialogOptions.poPageNums) == 0)
          {
              tagPD.Flags = tagPD.Flags + 8;
          }
          if ((this.OptionsValue & TPrintDialogOptions.poSelection) == 0)
          {
              tagPD.Flags = tagPD.Flags + 4;
          }
          if ((this.OptionsValue & TPrintDialogOptions.poDisablePrintToFile) != 0)
          {
              tagPD.Flags = tagPD.Flags + 524288;
          }
          if (this.PrintToFileValue)
          {
              tagPD.Flags = tagPD.Flags + 32;
          }
          if ((this.OptionsValue & TPrintDialogOptions.poHelp) != 0)
          {
              tagPD.Flags = tagPD.Flags + 2048;
          }
          if ((this.OptionsValue & TPrintDialogOptions.poWarning) == 0)
          {
              tagPD.Flags = tagPD.Flags + 128;
          }
          global::System.IntPtr pInvokePD;
          // A null or empty Template keeps the built-in layout; only a non-empty name sets 16384
          // and the template fields.
          if ((this.Template?.Length ?? 0) > 0)
          {
              tagPD.Flags = tagPD.Flags | 16384;
              tagPD.lpPrintTemplateName = this.Template;
              // Without a module handle, the template is looked up in the instance taken from
              // HInstance above.
              if (this.templateModuleHandle != global::System.IntPtr.Zero)
              {
                  tagPD.hInstance = (this.templateModuleHandle);
              }
          }
          // These UInt16 casts wrap silently: a page number of 70000 becomes 4464, and -1 becomes
          // 65535.
          tagPD.nFromPage = (System.UInt16) (this.FromPageValue);
          tagPD.nToPage = (System.UInt16) (this.ToPageValue);
          tagPD.nMinPage = (System.UInt16) (this.MinPageValue);
          tagPD.nMaxPage = (System.UInt16) (this.MaxPageValue);
          // Only a native pointer to dialogHookDelegate is marshaled, so the delegate must stay
          // referenced by this object while the dialog is open.
          tagPD.lpfnPrintHook = this.dialogHookDelegate;
          tagPD.lpfnSetupHook = this.dialogHookDelegate;
          // With a modal popup mode, a host window parented to ParentWnd becomes the owner.
          // Otherwise ParentWnd is ignored and the owner comes from GetDialogOwnerHandle.
          if (Borland.Vcl.Units.Forms.Application.ModalPopupMode != 0)
          {
              this.dialogWindow = new DialogHostWindows.DialogHostWindow(null);
              DialogHostWindows.DialogHostWindow hostWindow = (object) this.dialogWindow as DialogHostWindows.DialogHostWindow;
              hostWindow.CommonDialog = this;
              hostWindow.ParentHandle = ParentWnd;
              tagPD.hWndOwner = this.dialogWindow.Handle;
          }
          else
          {
              tagPD.hWndOwner = (Borland.Vcl.Units.Dialogs.GetDialogOwnerHandle());
          }
          pInvokePD = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagPD)));
          try
          {
              // fDeleteOld is false because the block is freshly allocated and holds nothing to
              // release.
              System.Runtime.InteropServices.Marshal.StructureToPtr(tagPD, pInvokePD, false);
              result = (Int32) (this.TaskModalDialog(pInvokePD)) != 0;
              // The block is read back before it is freed so that the flags, pages, copies and
              // device handles written by the dialog are kept.
              tagPD = (tagPD) System.Runtime.InteropServices.Marshal.PtrToStructure(pInvokePD, typeof(tagPD));
          }
          finally
          {
              // DestroyStructure releases what StructureToPtr allocated for reference fields such
              // as the template name. The finally block frees the memory even when the dialog call
              // throws.
              System.Runtime.InteropServices.Marshal.DestroyStructure(pInvokePD, typeof(tagPD));
              System.Runtime.InteropServices.Marshal.FreeHGlobal(pInvokePD);
          }
          if (result)
          {
              // On OK the device handles pass to SetPrinterFromHandles; only the cancel branch
              // frees them here.
              Borland.Vcl.Units.Dialogs.SetPrinterFromHandles(tagPD.hDevMode, tagPD.hDevNames);
              this.CollateValue = (tagPD.Flags & 16) != 0;
              this.PrintToFileValue = (tagPD.Flags & 32) != 0;
              // Bit 1 is tested before bit 2, so selection wins if both are set; when neither is
              // set the range is all pages.
              if ((tagPD.Flags & 1) != 0)
              {
                  this.PrintRangeValue = TPrintRange.prSelection;
              }
              else if ((tagPD.Flags & 2) != 0)
              {
                  this.PrintRangeValue = TPrintRange.prPageNums;
              }
              else
              {
                  this.PrintRangeValue = TPrintRange.prAllPages;
              }
              this.FromPageValue = (tagPD.nFromPage);
              this.ToPageValue = (tagPD.nToPage);
              // A count of 1 defers to the printer's own Copies, which is read after
              // SetPrinterFromHandles has applied the chosen device. Any other count is taken as
              // returned. Either way the Copies setter writes the value back to the printer.
              if (tagPD.nCopies == 1)
              {
                  this.Copies = Borland.Vcl.Units.Printers.Printer().Copies;
              }
              else
              {
                  this.Copies = tagPD.nCopies;
              }
          }
          else
          {
              // On cancel or failure nothing else takes these handles, so they are freed and
              // zeroed here.
              if (tagPD.hDevMode != global::System.IntPtr.Zero)
              {
                  Interop.NativeMethods.GlobalFree(tagPD.hDevMode);
                  tagPD.hDevMode = global::System.IntPtr.Zero;
              }
              if (tagPD.hDevNames != global::System.IntPtr.Zero)
              {
                  Interop.NativeMethods.GlobalFree(tagPD.hDevNames);
                  tagPD.hDevNames = global::System.IntPtr.Zero;
              }
          }
          return result;
      }
      [DefaultValue((short)0)]
      [Browsable(true)]
      public System.Boolean Collate
      {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get
          {
              return this.CollateValue;
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          set
          {
              this.CollateValue = value;
          }
      }
      [Browsable(true)]
      [DefaultValue(0)]
      public System.Int32 Copies
      {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get
          {
              return this.CopiesValue;
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          set
          {
              this.ApplyCopies(value);
          }
      }
      [DefaultValue(0)]
      [Browsable(true)]
      public System.Int32 FromPage
      {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get
          {
              return this.FromPageValue;
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          set
          {
              this.FromPageValue = value;
          }
      }
      [DefaultValue(0)]
      [Browsable(true)]
      public System.Int32 MinPage
      {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get
          {
              return this.MinPageValue;
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          set
          {
              this.MinPageValue = value;
          }
      }
      [DefaultValue(0)]
      [Browsable(true)]
      public System.Int32 MaxPage
      {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get
          {
              return this.MaxPageValue;
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          set
          {
              this.MaxPageValue = value;
          }
      }
      [DefaultValue((short)0)]
      [Browsable(true)]
      public TPrintDialogOptions Options
      {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get
          {
              return this.OptionsValue;
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          set
          {
              this.OptionsValue = value;
          }
      }
      [Browsable(true)]
      [DefaultValue((short)0)]
      public System.Boolean PrintToFile
      {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get
          {
              return this.PrintToFileValue;
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          set
          {
              this.PrintToFileValue = value;
          }
      }
      [Browsable(true)]
      [DefaultValue((short)0)]
      public TPrintRange PrintRange
      {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get
          {
              return this.PrintRangeValue;
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          set
          {
              this.PrintRangeValue = value;
          }
      }
      [Browsable(true)]
      [DefaultValue(0)]
      public System.Int32 ToPage
      {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get
          {
              return this.ToPageValue;
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          set
          {
              this.ToPageValue = value;
          }
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      static TPrintDialog()
      {
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public TPrintDialog(System.ComponentModel.Component AOwner) : 
              base(AOwner)
      {
      }

      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public new class PrintDialogFactory : Borland.Vcl.TCommonDialog.CommonDialogClass {
          public static Borland.Vcl.TPrintDialog.PrintDialogFactory Shared;
          [MethodImpl(MethodImplOptions.NoInlining)]
          public PrintDialogFactory ()
          {
              FInstanceTypeHandle = typeof(TPrintDialog).TypeHandle;
              FClassParent = TCommonDialog.CommonDialogClass.SharedInstance;
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          static PrintDialogFactory ()
          {
              // Shared is assigned before TPrintDialog's class constructor runs, so code it
              // triggers already sees a non-null Shared.
              Shared = new TPrintDialog.PrintDialogFactory();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrintDialog).TypeHandle);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override System.Object CreateInstance (System.ComponentModel.Component AOwner)
          {
              System.Object result = new Borland.Vcl.TPrintDialog(AOwner);
              return result;
          }
      }
  }
}
namespace Printing.RangeTables {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  /// <summary>
  /// Holds only the static RangeCodes table; Size=1 gives the otherwise empty struct a defined
  /// one-byte layout.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack=1, Size=1)]
  internal struct PrintRangeMap
  {
      internal static readonly System.Int32[] RangeCodes;
      [MethodImpl(MethodImplOptions.NoInlining)]
      static PrintRangeMap()
      {
          // The Dialogs unit is initialized before the table is built.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
          // Indexed by the PrintRange ordinal; each entry is the starting Flags value for that
          // range.
          RangeCodes = new System.Int32[] {
                                            0, 1, 2};
      }
  }
}
