using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Symbol dialog of the legend form: the user names a symbol (a picture, CGM or font symbol
	/// of the symbol list) or browses for its file; OK prepares it as Symbol.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlLegendSYMWinForm")]
	public class DRAROVEL_ControlLegendSYM : Form
	{
		internal TextBox nameBox;
		internal Button browseButton;
		internal Button okButton;
		internal Button cancelButton;
		internal Button helpButton;
		internal DRAROVEL_HelpEvent helpEvent;
		internal DRAROVEL_SymbolAbstract symbol;

		static DRAROVEL_ControlLegendSYM()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlLegendSYMWinForm).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ControlLegendSYM() : base()
		{
			Text = GisResource.GIS_RS_LEGEND_DLGSYMBOL;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 80);

			nameBox = new TextBox();
			nameBox.SetBounds(8, 12, 312, 20);
			browseButton = new Button();
			browseButton.SetBounds(326, 11, 26, 22);
			browseButton.Text = "...";
			browseButton.Click += new EventHandler(BrowseClick);

			okButton = new Button();
			okButton.SetBounds(116, 48, 75, 24);
			okButton.Text = GisResource.GIS_RS_BTN_OK;
			okButton.DialogResult = DialogResult.OK;
			cancelButton = new Button();
			cancelButton.SetBounds(197, 48, 75, 24);
			cancelButton.Text = GisResource.GIS_RS_BTN_CANCEL;
			cancelButton.DialogResult = DialogResult.Cancel;
			helpButton = new Button();
			helpButton.SetBounds(278, 48, 75, 24);
			helpButton.Text = GisResource.GIS_RS_BTN_HELP;
			helpButton.Click += new EventHandler(HelpClick);

			Controls.Add(nameBox);
			Controls.Add(browseButton);
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			Controls.Add(helpButton);
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}

		private void BrowseClick(object _sender, EventArgs _e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog()) {
				dlg.FileName = nameBox.Text;
				if (dlg.ShowDialog(this) == DialogResult.OK)
					nameBox.Text = dlg.FileName;
			}
		}

		private void HelpClick(object _sender, EventArgs _e)
		{
			if (helpEvent != null)
				helpEvent(this, new DRAROVEL_HelpEventArgs(Name));
		}

		/// <summary>
		/// Shows the dialog for the symbol named _symbol. After OK, Symbol is that symbol from the
		/// symbol list, or null when the name was cleared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DialogResult Execute(string _symbol, DRAROVEL_HelpEvent _onhelp)
		{
			helpEvent = _onhelp;
			helpButton.Visible = helpEvent != null;
			nameBox.Text = _symbol ?? "";
			DialogResult result = ShowDialog();
			if (result == DialogResult.OK) {
				if (GisDefs.IsStringEmpty(nameBox.Text))
					symbol = null;
				else
					symbol = GisSymbol.SymbolList().Prepare(nameBox.Text);
			}
			return result;
		}

		/// <summary>Symbol chosen by the last Execute that ended with OK.</summary>
		[Browsable(false)]
		public DRAROVEL_SymbolAbstract Symbol
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return symbol; }
		}
	}
}
