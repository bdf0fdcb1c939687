namespace Borland.Vcl.Units {
using System;

public sealed partial class Classes
{
	/// <summary>
	/// Parent handle that makes CreateWindow build a message-only window (HWND(-3)): it has no
	/// display, takes no broadcasts and is found by FindWindowEx under this parent.
	/// </summary>
	public static readonly IntPtr HWND_MESSAGE = new IntPtr(-3);
}
}
