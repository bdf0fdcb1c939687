using System.Runtime.InteropServices;
using System.Windows.Forms;
using Elrevia.Data;
using Elrevia.Delphi;
using Elrevia.Vcl;
using LorlaRel.NDK;

namespace App.TextRecords {
	/// <summary>
	/// Holds the title, caption and header, body and footer string lists, along with a separate
	/// line count.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct TextRecord {
		public string Title;
		public Elrevia.Vcl.TStringList Lines;
		public Elrevia.Vcl.TStringList Headers;
		public int LineCount;
		public Elrevia.Vcl.TStringList Footers;
		public string Caption;
	}
}
