namespace Borland.Vcl
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Text;
	using Borland.Delphi;

	public partial class TWinControl
	{
		/// <summary>
		/// WM_CHAR on a system with one-byte characters: the character code is a byte of the ANSI
		/// code page. KeyPress sees it as the character it stands for; a key that KeyPress leaves
		/// in place goes on to the default handling as the byte it maps back to.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void HandleAnsiChar(TWinControl Control, ref TWMKey Message)
		{
			Encoding ansi = Encoding.Default;
			Message.CharCode = ansi.GetChars(new byte[] { (byte) Message.CharCode })[0];
			if (!Control.DoKeyPress(ref Message))
			{
				Message.CharCode = ansi.GetBytes(new char[] { (char) Message.CharCode })[0];
				object boxed = Message;
				Control.DefaultHandler(ref boxed);
				Message = boxed as TWMKey;
			}
		}

		/// <summary>
		/// WM_IME_CHAR on a system with one-byte characters: a double-byte character comes with its
		/// lead byte in the high byte of the code. KeyPress sees the character those bytes stand for;
		/// a key that KeyPress leaves in place goes on to the default handling unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void HandleImeCharMessage(TWinControl Control, ref TWMKey Message)
		{
			ushort code = Message.CharCode;
			byte[] bytes = code > 0xFF ? new byte[] { (byte) (code >> 8), (byte) code } : new byte[] { (byte) code };
			char[] chars = Encoding.Default.GetChars(bytes);
			Message.CharCode = chars.Length > 0 ? chars[0] : (char) 0;
			if (!Control.DoKeyPress(ref Message))
			{
				Message.CharCode = code;
				object boxed = Message;
				Control.DefaultHandler(ref boxed);
				Message = boxed as TWMKey;
			}
		}
	}
}
