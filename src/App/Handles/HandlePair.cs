/*
 * Groups two IntPtr fields and an IsOwned flag in one value type.
 */
using System.Runtime.InteropServices;

namespace App.Handles {
	[StructLayout(LayoutKind.Auto)]
	internal struct HandlePair {
		public System.IntPtr First;
		public System.IntPtr Second;
		public bool IsOwned;
	}
}
