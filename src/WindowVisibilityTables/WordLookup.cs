/*
 * Holds a two-element ushort table in a one-byte struct with no instance fields; the static
 * constructor fills it only after the Controls unit's initializer has run.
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

namespace WindowVisibilityTables {
	[StructLayout(LayoutKind.Sequential, Size=1, Pack=1)]
	internal struct WordLookup {

		static WordLookup() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			Values = new ushort[] { 151, 87 };
		}

		internal static readonly ushort[] Values;
	}
}
