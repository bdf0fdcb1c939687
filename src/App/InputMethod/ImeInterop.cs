using System;
using System.Runtime.InteropServices;
using System.Security;

namespace App.InputMethod
{
	/// <summary>
	/// The input method manager of Windows (imm32.dll): the input context of a window, its open
	/// and conversion state, and where the composition window goes. Only Windows has the library.
	/// </summary>
	internal static class ImeInterop
	{
		[DllImport("imm32.dll", EntryPoint = "ImmGetContext", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern IntPtr ImmGetContext(IntPtr hWnd);

		[DllImport("imm32.dll", EntryPoint = "ImmReleaseContext", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

		[DllImport("imm32.dll", EntryPoint = "ImmIsIME", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern bool ImmIsIME(IntPtr hKL);

		[DllImport("imm32.dll", EntryPoint = "ImmGetOpenStatus", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern bool ImmGetOpenStatus(IntPtr hIMC);

		[DllImport("imm32.dll", EntryPoint = "ImmSetOpenStatus", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern bool ImmSetOpenStatus(IntPtr hIMC, bool fOpen);

		[DllImport("imm32.dll", EntryPoint = "ImmGetConversionStatus", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern bool ImmGetConversionStatus(IntPtr hIMC, out uint lpfdwConversion, out uint lpfdwSentence);

		[DllImport("imm32.dll", EntryPoint = "ImmSetConversionStatus", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern bool ImmSetConversionStatus(IntPtr hIMC, uint fdwConversion, uint fdwSentence);

		[DllImport("imm32.dll", EntryPoint = "ImmNotifyIME", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern bool ImmNotifyIME(IntPtr hIMC, uint dwAction, uint dwIndex, uint dwValue);
	}
}
