using System.Runtime.InteropServices;

namespace App.Actions {
	/// <summary>
	/// Holds one handler kind value.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct ActionHolder {
		public pv0g82gq9n4UojKAMV0.HandlerKind Handler;
	}
}
