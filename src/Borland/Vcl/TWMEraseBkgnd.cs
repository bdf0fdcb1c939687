/*
 * Wraps a TMessage as an erase-background message object whose one property, DeviceContext, reads
 * and writes a handle through inherited WParam accessors. Instances come from the explicit cast,
 * from either constructor, or from the nested metaclass, whose Create overloads call the same two
 * constructors. The static constructors set the start-up order: the metaclass builds its singleton
 * and then forces this class's initializer, which in turn forces the Messages unit's initializer,
 * so each dependency is ready before first use.
 */
namespace Borland.Vcl {
	using Borland.Delphi;
	using Borland.Vcl.Units;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	
	[TUnitNameAttribute("Borland.Vcl.Messages")]
	public class TWMEraseBkgnd : TWMNoParams {
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static explicit operator TWMEraseBkgnd(TMessage Message) {
			TWMEraseBkgnd a;
			a = new TWMEraseBkgnd(Message);
			return a;
		}
		
		/// <summary>
		/// Hidden from designer property grids; the value passes straight through GetWParamHDC and
		/// SetWParamHDC with no checks here, so a zero handle is stored and returned as is.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[THandle()]
		public System.IntPtr DeviceContext {
			[return: THandle()]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				IntPtr a;
				a = this.GetWParamHDC();
				return a;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			[param: THandle()]
			set {
				this.SetWParamHDC(value);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMEraseBkgnd() {
			Bootstrap.RuntimeInitializer.Initialize();
			// Runs the Messages unit's type initializer if it has not run yet, so that unit's
			// static state exists before any instance is built.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		#region Constructors
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMEraseBkgnd() : 
				base() {
			Bootstrap.RuntimeInitializer.Initialize();
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMEraseBkgnd(TMessage Message) : 
				base(Message) {
			Bootstrap.RuntimeInitializer.Initialize();
		}
		#endregion
		
		#region ClassInfo
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class EraseBkgndMetaclass : TWMNoParams.NoParamsMessageClass {
			
			public static Borland.Vcl.TWMEraseBkgnd.EraseBkgndMetaclass Instance;
			
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public EraseBkgndMetaclass() : 
					base() {
				Bootstrap.RuntimeInitializer.Initialize();
				this.FInstanceTypeHandle = typeof(TWMEraseBkgnd).TypeHandle;
				this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static EraseBkgndMetaclass() {
				Bootstrap.RuntimeInitializer.Initialize();
				// Instance is set before TWMEraseBkgnd's type initializer is forced, so code
				// running during that initializer already sees a non-null singleton.
				Instance = new Borland.Vcl.TWMEraseBkgnd.EraseBkgndMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMEraseBkgnd).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object Create() {
				object a;
				a = new TWMEraseBkgnd();
				return a;
			}
			
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object Create(TMessage Message) {
				object a;
				a = new TWMEraseBkgnd(Message);
				return a;
			}
		}
		#endregion
	}
}
