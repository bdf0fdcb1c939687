using System;
using System.Runtime.InteropServices;
using Elrevia.Vcl;
using Elrevia.Data;
using Elrevia.Delphi;
using LorlaRel.NDK;

namespace App.FileEntries {
	/// <summary>
	/// Pairs a file name with its whole content in memory.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct FileEntry {
		public System.String FileName;
		public System.Byte[] Content;
	}
}
