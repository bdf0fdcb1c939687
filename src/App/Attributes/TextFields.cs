/*
 * Groups eight string fields and one DRAROVEL_Tokenizer in a value type. LayoutKind.Auto lets the
 * runtime reorder the fields, so the struct cannot be marshaled to unmanaged code.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Data;
using Borland.Delphi;
using LorlaRel.NDK;

namespace App.Attributes {
	[StructLayout(LayoutKind.Auto)]
	internal struct TextFields {
		public System.String Name;
		public System.String Description;
		public System.String Author;
		public System.String Version;
		public System.String Url;
		public System.String License;
		public System.String Notes;
		public LorlaRel.NDK.DRAROVEL_Tokenizer Tokenizer;
		public System.String Keywords;
	}
}
