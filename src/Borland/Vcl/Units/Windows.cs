namespace Borland.Vcl.Units
{
	/// <summary>
	/// Windows unit: constants of the Win32 API (values as the Windows SDK defines them).
	/// </summary>
	public sealed partial class Windows
	{
		/// <summary>GetVersionEx platform id of the NT family.</summary>
		public const int VER_PLATFORM_WIN32_NT = 2;

		/// <summary>PeekMessage: remove the message from the queue.</summary>
		public const uint PM_REMOVE = 0x0001;

		/// <summary>Wait results: first signalled handle, first abandoned mutex, I/O completion
		/// or APC, and timeout.</summary>
		public const uint WAIT_OBJECT_0 = 0x00000000;
		public const uint WAIT_ABANDONED_0 = 0x00000080;
		public const uint WAIT_IO_COMPLETION = 0x000000C0;
		public const uint WAIT_TIMEOUT = 0x00000102;

		/// <summary>Registry value types.</summary>
		public const int REG_NONE = 0;
		public const int REG_SZ = 1;
		public const int REG_EXPAND_SZ = 2;
		public const int REG_BINARY = 3;
		public const int REG_DWORD = 4;
	}
}
