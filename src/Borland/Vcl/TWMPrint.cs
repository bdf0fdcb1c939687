/*
 * Presents a message's word parameter as a device context handle and its long parameter as raw
 * flags, on top of the TWMPosition storage. ClassInfo2 is a class descriptor: its static
 * constructor creates the one Instance, parents it to the position-message descriptor, and runs
 * this type's initializer, which first runs the Messages unit's initializer.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

namespace Borland.Vcl {
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMPrint : TWMPosition {

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ClassInfo2 : TWMPosition.PositionMessageClass {
			public static TWMPrint.ClassInfo2 Instance;

			public ClassInfo2() {
				Bootstrap.RuntimeInitializer.Initialize();
				// Records which type this descriptor creates; FClassParent then chains it to the
				// TWMPosition descriptor, so lookups can walk from this class to its parent.
				FInstanceTypeHandle = typeof(TWMPrint).TypeHandle;
				FClassParent = TWMPosition.PositionMessageClass.Instance;
			}

			static ClassInfo2() {
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new TWMPrint.ClassInfo2();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMPrint).TypeHandle);
			}

			public virtual object Create() {
				object result = new TWMPrint();
				return result;
			}

			public virtual object Create(TMessage Message) {
				object result = new TWMPrint(Message);
				return result;
			}
		}

		[THandle]
		[Browsable(false)]
		public IntPtr DeviceContext {
			[return: THandle]
			get {
				// The handle lives in the word parameter and is read through the base accessor;
				// this class stores nothing of its own.
				IntPtr result = GetWParamHDC();
				return result;
			}

			[param: THandle]
			set {
				SetWParamHDC(value);
			}
		}

		[THandle]
		[Browsable(false)]
		public IntPtr Flags {
			[return: THandle]
			get {
				IntPtr result = GetLParam();
				return result;
			}

			[param: THandle]
			set {
				SetLParam(value);
			}
		}

		static TWMPrint() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMPrint() : base() {
			Bootstrap.RuntimeInitializer.Initialize();
		}

		public TWMPrint(TMessage Message) : base(Message) {
			Bootstrap.RuntimeInitializer.Initialize();
		}
	}
}
