/*
 * Value type wrapping one StorageContainers.HandlerKind field, with a field layout the runtime
 * chooses.
 */
using System.Runtime.InteropServices;

namespace App.Actions {
	[StructLayout(LayoutKind.Auto)]
	internal struct ActionHolder {
		public StorageContainers.HandlerKind Handler;
	}
}
