/*
 * Groups Title and Caption strings with three Borland.Vcl.TStringList fields and a LineCount
 * integer. Copying the struct copies only the list references.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Data;
using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK;

namespace App.TextRecords {
	[StructLayout(LayoutKind.Auto)]
	internal struct TextRecord {
		public string Title;
		public Borland.Vcl.TStringList Lines;
		public Borland.Vcl.TStringList Headers;
		public int LineCount;
		public Borland.Vcl.TStringList Footers;
		public string Caption;
	}
}
