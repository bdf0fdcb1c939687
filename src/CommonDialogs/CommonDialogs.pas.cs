/*
 * Declares P/Invoke bindings to the Windows common dialog functions in comdlg32.dll, each taking a
 * pointer to its native dialog structure, which the caller must fill in and keep in unmanaged
 * memory. The static constructor runs a runtime initializer and forces the class constructors of
 * the units these bindings depend on before any native call is made.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

namespace CommonDialogs;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
#nullable disable

#pragma warning disable
internal sealed class CommonDialogNative
{
  /// <summary>
  /// The result is nonzero when the user confirms the dialog. Because SetLastError is true,
  /// Marshal.GetLastWin32Error can be read right after the call. CharSet.Auto binds the
  /// wide-character entry point on Unicode Windows.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("comdlg32.dll", EntryPoint = "GetOpenFileName", SetLastError = true, CharSet = CharSet.Auto)]
  internal static extern LongBool GetOpenFileName(nint p0);

  [SuppressUnmanagedCodeSecurity]
  [DllImport("comdlg32.dll", EntryPoint = "GetSaveFileName", SetLastError = true, CharSet = CharSet.Auto)]
  internal static extern LongBool GetSaveFileName(nint p0);

  [SuppressUnmanagedCodeSecurity]
  [DllImport("comdlg32.dll", EntryPoint = "ChooseColor", SetLastError = true, CharSet = CharSet.Auto)]
  internal static extern LongBool ChooseColor(nint p0);

  /// <summary>
  /// FindText and ReplaceText open modeless dialogs, so they return the new dialog's window handle
  /// instead of a success flag.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("comdlg32.dll", EntryPoint = "FindText", SetLastError = true, CharSet = CharSet.Auto)]
  [return: THandle]
  internal static extern nint FindText(nint p0);

  [SuppressUnmanagedCodeSecurity]
  [DllImport("comdlg32.dll", EntryPoint = "ReplaceText", SetLastError = true, CharSet = CharSet.Auto)]
  [return: THandle]
  internal static extern nint ReplaceText(nint p0);

  [SuppressUnmanagedCodeSecurity]
  [DllImport("comdlg32.dll", EntryPoint = "ChooseFont", SetLastError = true, CharSet = CharSet.Auto)]
  internal static extern LongBool ChooseFont(nint p0);

  [SuppressUnmanagedCodeSecurity]
  [DllImport("comdlg32.dll", EntryPoint = "PrintDlg", SetLastError = true, CharSet = CharSet.Auto)]
  internal static extern LongBool PrintDlg(nint p0);

  /// <summary>
  /// Both overloads bind the same PageSetupDlg entry point. This one marshals a tagPSD by
  /// reference, and the next takes an already-marshalled pointer.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("comdlg32.dll", EntryPoint = "PageSetupDlg", SetLastError = true, CharSet = CharSet.Auto)]
  internal static extern LongBool PageSetupDlg(ref tagPSD p0);

  [SuppressUnmanagedCodeSecurity]
  [DllImport("comdlg32.dll", EntryPoint = "PageSetupDlg", SetLastError = true, CharSet = CharSet.Auto)]
  internal static extern LongBool PageSetupDlg(nint p0);

  [MethodImpl(MethodImplOptions.NoInlining)]
  static CommonDialogNative()
  {
    // The runtime initializer runs first, then the dependent units' class constructors, and
    // InitializeModule runs last.
    Bootstrap.RuntimeInitializer.Initialize();
    RuntimeHelpers.RunClassConstructor(typeof (CommonDialogNative).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof (Interop.NativeMethods).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof (Messages).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof (Types).TypeHandle);
    InitializeModule();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static void InitializeModule()
  {
  }
}

#pragma warning restore
