/*
 * Wraps one DRAROVEL_Tokenizer field in a value type whose field layout the runtime chooses.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;
using LorlaRel.NDK;

namespace App.Tokens {
	[StructLayout(LayoutKind.Auto)]
	internal struct TokenCarrier {
		public LorlaRel.NDK.DRAROVEL_Tokenizer Tokenizer;
	}
}
