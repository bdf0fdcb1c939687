/*
 * Holds a time and date pair as two integers, and first use of the type initializes the runtime
 * and the SysUtils unit.
 */
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace Borland.Vcl {
	[StructLayout(LayoutKind.Auto)]
	public struct TTimeStamp {
		public int Time;
		public int Date;
		static TTimeStamp() {
			Bootstrap.RuntimeInitializer.Initialize();
			RunClassConstructor(typeof(SysUtils).TypeHandle);
		}
	}
}
