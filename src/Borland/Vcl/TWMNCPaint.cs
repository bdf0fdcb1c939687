/*
 * Presents a TMessage as a non-client paint message object whose Region property reads and writes
 * a handle through inherited WParam accessors. Objects are made by either constructor or by the
 * nested metaclass, whose two Create overloads wrap the same constructors; unlike the
 * erase-background class, there is no cast operator here. Static initialization runs the metaclass
 * first, which builds its singleton and then forces this class's initializer, which forces the
 * Messages unit's initializer.
 */
namespace Borland.Vcl {
	using Borland.Delphi;
	using Borland.Vcl.Units;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	
	[TUnitNameAttribute("Borland.Vcl.Messages")]
	public class TWMNCPaint : TWMNoParams {
		
		/// <summary>
		/// Not shown in designer property grids; the getter and setter hand the handle unchanged to
		/// GetWParamHRGN and SetWParamHRGN.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[THandle()]
		public System.IntPtr Region {
			[return: THandle()]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				IntPtr a;
				a = this.GetWParamHRGN();
				return a;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			[param: THandle()]
			set {
				this.SetWParamHRGN(value);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMNCPaint() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		#region Constructors
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMNCPaint() : 
				base() {
			Bootstrap.RuntimeInitializer.Initialize();
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMNCPaint(TMessage Message) : 
				base(Message) {
			Bootstrap.RuntimeInitializer.Initialize();
		}
		#endregion
		
		#region ClassInfo
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class NCPaintMetaclass : TWMNoParams.NoParamsMessageClass {
			
			public static Borland.Vcl.TWMNCPaint.NCPaintMetaclass Instance;
			
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public NCPaintMetaclass() : 
					base() {
				Bootstrap.RuntimeInitializer.Initialize();
				// Records which type this class info describes, so the info object can be tied
				// back to TWMNCPaint instances.
				this.FInstanceTypeHandle = typeof(TWMNCPaint).TypeHandle;
				this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static NCPaintMetaclass() {
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new Borland.Vcl.TWMNCPaint.NCPaintMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMNCPaint).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object Create() {
				object a;
				a = new TWMNCPaint();
				return a;
			}
			
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object Create(TMessage Message) {
				object a;
				a = new TWMNCPaint(Message);
				return a;
			}
		}
		#endregion
	}
}
