/*
 * Pairs a file name string with a byte array of content; copies of the struct share that array.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Data;
using Borland.Delphi;
using LorlaRel.NDK;

namespace App.FileEntries {
	[StructLayout(LayoutKind.Auto)]
	internal struct FileEntry {
		public System.String FileName;
		public System.Byte[] Content;
	}
}
