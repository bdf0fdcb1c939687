/*
 * Keeps a two-element ushort table as a static field of an empty one-byte struct, assigned by the
 * static constructor after the Controls unit's initializer runs.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

namespace WindowZOrderTables {
	[StructLayout(LayoutKind.Sequential, Size=1, Pack=1)]
	internal struct FlagLookup {

		static FlagLookup() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			Values = new ushort[] { 1, 0 };
		}

		internal static readonly ushort[] Values;
	}
}
