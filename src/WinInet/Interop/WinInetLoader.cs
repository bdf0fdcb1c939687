namespace WinInet.Interop
{
	/// <summary>
	/// Unit class of the WinInet declarations. Units that sit on it force its class constructor
	/// before their own first use; nothing in the sources calls into wininet.dll through it, so
	/// it declares no entry points.
	/// </summary>
	internal sealed class WinInetLoader
	{
		static WinInetLoader()
		{
		}
	}
}
