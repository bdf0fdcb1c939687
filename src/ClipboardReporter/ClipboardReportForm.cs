using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using Borland.Vcl;

namespace ClipboardReporter
{
	/// <summary>
	/// The form of a message dialog (Dialogs.CreateMessageDialog): it keeps the label with the
	/// message, copies the dialog's text to the clipboard on Ctrl+C and shows the help of its help
	/// context for the Help button.
	/// </summary>
	internal class ClipboardReportForm : TForm
	{
		internal TLabel InfoLabel;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ClipboardReportForm(Component AOwner, int Dummy, TCustomForm.CreateMode Mode) : base(AOwner, Dummy, Mode)
		{
		}

		/// <summary>OnKeyDown: Ctrl+C beeps and puts the dialog's text on the clipboard.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			if (Shift == TShiftState.ssCtrl && Key == 'C')
			{
				Interop.NativeMethods.MessageBeep(0);
				System.Windows.Forms.Clipboard.SetText(GetFormText());
			}
		}

		/// <summary>The Help button: shows the help topic of the dialog's help context.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ShowHelp(object Sender)
		{
			Borland.Vcl.Units.Forms.Application.HelpContext(HelpContext);
		}

		/// <summary>
		/// The dialog as text: its caption, the message, and the captions of its buttons on one
		/// line, each part on a line of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetFormText()
		{
			StringBuilder buttons = new StringBuilder();
			int count = TComponentHelper.get_ComponentCount(this);
			for (int i = 0; i < count; i++)
			{
				TButton button = TComponentHelper.get_Components(this, i) as TButton;
				if (button != null)
				{
					if (buttons.Length > 0)
						buttons.Append(' ');
					buttons.Append(button.Caption);
				}
			}
			StringBuilder text = new StringBuilder();
			text.AppendLine(Caption);
			text.AppendLine(InfoLabel != null ? InfoLabel.Caption : "");
			text.AppendLine(buttons.ToString());
			return text.ToString();
		}
	}
}
