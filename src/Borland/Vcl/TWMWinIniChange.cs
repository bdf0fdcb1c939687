/*
 * Exposes a parameterless message's long parameter as a section-name string, and its word
 * parameter both as Unused and as WParam, with all of them routed to inherited storage. ClassInfo2
 * is the class descriptor: its static constructor creates the single Instance, chains it to the
 * no-params descriptor's BaseClassInfo, and forces this type's initializer so the Messages unit is
 * set up first.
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
	public class TWMWinIniChange : TWMNoParams {

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ClassInfo2 : TWMNoParams.NoParamsMessageClass {
			public static TWMWinIniChange.ClassInfo2 Instance;

			public ClassInfo2() {
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TWMWinIniChange).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			static ClassInfo2() {
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new TWMWinIniChange.ClassInfo2();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMWinIniChange).TypeHandle);
			}

			public virtual object Create() {
				object result = new TWMWinIniChange();
				return result;
			}

			public virtual object Create(TMessage Message) {
				object result = new TWMWinIniChange(Message);
				return result;
			}
		}

		[Browsable(false)]
		public string Section {
			get {
				// The long parameter is read as a string through the base accessor, and the setter
				// writes a string back into the same slot.
				return GetLParamLPSTR();
			}

			set {
				SetLParamLPSTR(value);
			}
		}

		[Browsable(false)]
		[THandle]
		public IntPtr Unused {
			[return: THandle]
			get {
				IntPtr result = GetWParam();
				return result;
			}

			[param: THandle]
			set {
				SetWParam(value);
			}
		}

		[THandle]
		[Browsable(false)]
		public IntPtr WParam {
			[return: THandle]
			get {
				// Forwards to the inherited WParam, so reads and writes go straight to the base
				// class's storage.
				IntPtr result = base.WParam;
				return result;
			}

			[param: THandle]
			set {
				base.WParam = value;
			}
		}

		static TWMWinIniChange() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMWinIniChange() : base() {
			Bootstrap.RuntimeInitializer.Initialize();
		}

		public TWMWinIniChange(TMessage Message) : base(Message) {
			Bootstrap.RuntimeInitializer.Initialize();
		}
	}
}
