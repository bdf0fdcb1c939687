/*
 * Links an action to a windowed control by keeping a typed reference to its client and answering
 * help-context queries with the general help-link check. ClassInfo2's Create builds a link for a
 * given client; its static constructor creates Instance and forces this type's initializer, which
 * runs the Controls unit's initializer first.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

namespace Borland.Vcl {
	[TUnitName("Borland.Vcl.Controls")]
	public class TWinControlActionLink : TControlActionLink {

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ClassInfo2 : TControlActionLink.ActionLinkClass {
			public static TWinControlActionLink.ClassInfo2 Instance;

			public ClassInfo2()
				: base() {
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TWinControlActionLink).TypeHandle;
				FClassParent = TControlActionLink.ActionLinkClass.Instance;
			}

			static ClassInfo2() {
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new TWinControlActionLink.ClassInfo2();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWinControlActionLink).TypeHandle);
			}

			public override object Create(object AClient) {
				object result = new TWinControlActionLink(AClient);
				return result;
			}
		}

		protected internal TWinControl FClient;

		protected internal override void AssignClient(object AClient) {
			base.AssignClient(AClient);
			// Runs after the base assignment, so a non-TWinControl client throws here after the
			// base already holds it; a null client leaves FClient null.
			FClient = (TWinControl)AClient;
		}

		protected internal override bool IsHelpContextLinked() {
			return IsHelpLinked();
		}

		protected internal override void SetHelpContext(THelpContext Value) {
			base.SetHelpContext(Value);
		}

		static TWinControlActionLink() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}

		public TWinControlActionLink(object AClient) : base(AClient) {
			Bootstrap.RuntimeInitializer.Initialize();
		}
	}
}
