namespace WindowLists
{
	/// <summary>
	/// One window of a list of windows (DisableTaskWindows keeps the windows it disabled in such
	/// a list, to enable them again).
	/// </summary>
	internal class WindowListNode
	{
		public WindowListNode Next;
		[Borland.Vcl.THandle]
		public System.IntPtr Window;
	}
}
