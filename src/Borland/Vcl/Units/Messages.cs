namespace Borland.Vcl.Units
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using Borland.Delphi;

	/// <summary>
	/// The Messages unit: Win32 message numbers and the helpers that send a message whose
	/// parameters are managed strings, integers or records.
	/// </summary>
	[TUnitName("Borland.Vcl.Messages")]
	public sealed partial class Messages
	{
		public const int WM_CREATE = 0x0001;
		public const int WM_DESTROY = 0x0002;
		public const int WM_SIZE = 0x0005;
		public const int WM_SETFOCUS = 0x0007;
		public const int WM_KILLFOCUS = 0x0008;
		public const int WM_SETTEXT = 0x000C;
		public const int WM_CANCELMODE = 0x001F;
		public const int WM_DRAWITEM = 0x002B;
		public const int WM_MEASUREITEM = 0x002C;
		public const int WM_DELETEITEM = 0x002D;
		public const int WM_SETFONT = 0x0030;
		public const int WM_NCDESTROY = 0x0082;
		public const int WM_NCCALCSIZE = 0x0083;
		public const int WM_NCHITTEST = 0x0084;
		public const int WM_GETDLGCODE = 0x0087;
		public const int WM_KEYFIRST = 0x0100;
		public const int WM_KEYDOWN = 0x0100;
		public const int WM_KEYUP = 0x0101;
		public const int WM_CHAR = 0x0102;
		public const int WM_SYSKEYDOWN = 0x0104;
		public const int WM_SYSKEYUP = 0x0105;
		public const int WM_INITDIALOG = 0x0110;
		public const int WM_SYSCOMMAND = 0x0112;
		public const int WM_CTLCOLORMSGBOX = 0x0132;
		public const int WM_CTLCOLORSTATIC = 0x0138;
		public const int WM_MOUSEMOVE = 0x0200;
		public const int WM_LBUTTONDOWN = 0x0201;
		public const int WM_LBUTTONUP = 0x0202;
		public const int WM_LBUTTONDBLCLK = 0x0203;
		public const int WM_RBUTTONUP = 0x0205;
		public const int WM_PRINTCLIENT = 0x0318;

		public const int EM_SETMARGINS = 0x00D3;

		public const int CB_GETEDITSEL = 0x0140;
		public const int CB_LIMITTEXT = 0x0141;
		public const int CB_SETEDITSEL = 0x0142;
		public const int CB_GETCURSEL = 0x0147;
		public const int CB_SETCURSEL = 0x014E;
		public const int CB_SHOWDROPDOWN = 0x014F;
		public const int CB_GETDROPPEDSTATE = 0x0157;
		public const int CB_SETMINVISIBLE = 0x1701;

		public const int CBN_SELCHANGE = 1;
		public const int CBN_DBLCLK = 2;
		public const int CBN_SETFOCUS = 3;
		public const int CBN_KILLFOCUS = 4;
		public const int CBN_EDITCHANGE = 5;
		public const int CBN_DROPDOWN = 7;
		public const int CBN_CLOSEUP = 8;

		public const int VK_TAB = 0x09;
		public const int VK_SHIFT = 0x10;
		public const int VK_CONTROL = 0x11;
		public const int VK_MENU = 0x12;
		public const int VK_LEFT = 0x25;
		public const int VK_UP = 0x26;
		public const int VK_RIGHT = 0x27;
		public const int VK_DOWN = 0x28;

		public const int GWL_EXSTYLE = -20;
		public const int HELPINFO_WINDOW = 1;
		public const int MF_POPUP = 0x0010;

		[DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "SendMessage")]
		[SuppressUnmanagedCodeSecurity]
		private static extern IntPtr SendMessageText([THandle] IntPtr hWnd, uint Msg, [THandle] IntPtr wParam, string lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "SendMessage")]
		[SuppressUnmanagedCodeSecurity]
		private static extern IntPtr SendMessageInts([THandle] IntPtr hWnd, uint Msg, ref int wParam, ref int lParam);

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Messages()
		{
		}

		/// <summary>
		/// The TMessage behind a message object: the object itself when it is a TMessage, the
		/// wrapped message when it is a cracker (TWMxxx); null otherwise.
		/// </summary>
		public static TMessage UnwrapMessage(object Message)
		{
			TMessage Result = Message as TMessage;
			if (Result == null && Message is TMessageCracker)
				Result = ((TMessageCracker)Message).OriginalMessage;
			return Result;
		}

		/// <summary>Sends a message whose LParam is a zero-terminated text.</summary>
		[return: THandle]
		public static IntPtr SendTextMessage([THandle] IntPtr Handle, uint Msg, [THandle] IntPtr WParam, string LParam)
		{
			return SendMessageText(Handle, Msg, WParam, LParam);
		}

		/// <summary>Sends a message whose WParam and LParam point at integers the window fills in.</summary>
		[return: THandle]
		public static IntPtr SendGetIntMessage([THandle] IntPtr Handle, uint Msg, ref int WParam, ref int LParam)
		{
			return SendMessageInts(Handle, Msg, ref WParam, ref LParam);
		}

		/// <summary>
		/// Sends a message whose LParam points at a text buffer of BufferSize characters that the
		/// window fills in; the result is the number of characters copied. When
		/// BufferSizeInBuffer is set, the buffer's first word carries its size in characters
		/// before the call (as EM_GETLINE wants).
		/// </summary>
		[return: THandle]
		public static IntPtr SendGetTextMessage([THandle] IntPtr Handle, uint Msg, [THandle] IntPtr WParam, ref string Text, int BufferSize, bool BufferSizeInBuffer)
		{
			IntPtr Result;
			int charSize = Marshal.SystemDefaultCharSize;
			IntPtr buffer = Marshal.AllocHGlobal((BufferSize + 1) * charSize);
			try
			{
				Marshal.WriteInt16(buffer, 0, 0);
				if (BufferSizeInBuffer)
					Marshal.WriteInt16(buffer, 0, unchecked((short)BufferSize));
				Result = Interop.NativeMethods.SendMessage(Handle, Msg, WParam, buffer);
				int count = (int)(long)Result;
				if (count < 0)
					count = 0;
				if (count > BufferSize)
					count = BufferSize;
				Text = Marshal.SystemDefaultCharSize == 1 ? Marshal.PtrToStringAnsi(buffer, count) : Marshal.PtrToStringUni(buffer, count);
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
			return Result;
		}

		/// <summary>
		/// Sends a message whose LParam points at a record of Data's type that the window fills in,
		/// and reads the record back into Data. With InitFromData the record is first set from
		/// Data; otherwise the window gets a zeroed record.
		/// </summary>
		[return: THandle]
		public static IntPtr SendGetStructMessage([THandle] IntPtr Handle, uint Msg, [THandle] IntPtr WParam, ref object Data, bool InitFromData)
		{
			IntPtr Result;
			Type dataType = Data.GetType();
			int size = Marshal.SizeOf(dataType);
			IntPtr buffer = Marshal.AllocHGlobal(size);
			try
			{
				for (int i = 0; i < size; i++)
					Marshal.WriteByte(buffer, i, 0);
				if (InitFromData)
					Marshal.StructureToPtr(Data, buffer, false);
				Result = Interop.NativeMethods.SendMessage(Handle, Msg, WParam, buffer);
				Data = Marshal.PtrToStructure(buffer, dataType);
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
			return Result;
		}
	}
}
