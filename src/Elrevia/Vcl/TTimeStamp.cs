using System.Runtime.InteropServices;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace Elrevia.Vcl {
	[StructLayout(LayoutKind.Auto)]
	public struct TTimeStamp {
		public int Time;
		public int Date;
		/// <summary>
		/// Runs the runtime start-up and the SysUtils class constructor before the stamp is used.
		/// </summary>
		static TTimeStamp() {
			Bootstrap.RuntimeInitializer.Initialize();
			RunClassConstructor(typeof(SysUtils).TypeHandle);
		}
	}
}
