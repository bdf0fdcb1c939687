namespace App.InputMethod
{
	/// <summary>
	/// Unit class of the input method manager declarations (imm32.dll). Units that sit on it force
	/// its class constructor before their own first use; Controls binds the imm32 functions it calls
	/// at run time (BindProcAddress), so it declares no entry points.
	/// </summary>
	internal static class ImeInterop
	{
		static ImeInterop()
		{
		}
	}
}
