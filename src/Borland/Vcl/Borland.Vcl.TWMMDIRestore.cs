namespace Borland.Vcl {
	/// <summary>
	/// Wraps a message whose single parameter is a child window handle in WParam. The nested
	/// factory builds instances either empty or around a raw TMessage.
	/// </summary>
	[global::Borland.Delphi.TUnitName(@"Borland.Vcl.Messages")]
	public class TWMMDIRestore : Borland.Vcl.TWMNoParams {
		/// <summary>
		/// Runs the Messages unit's class constructor before this type is used, so unit-level state
		/// exists first. RunClassConstructor does nothing if that constructor has already run.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		static TWMMDIRestore() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
			  typeof(global::Borland.Vcl.Units.Messages).TypeHandle
			);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		public  TWMMDIRestore() {
		}
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		public  TWMMDIRestore(Borland.Vcl.TMessage Message) : base(Message) {
		}

		[System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
		public new class RestoreMessageFactory : Borland.Vcl.TWMNoParams.NoParamsMessageClass {
			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public  RestoreMessageFactory() {
				FInstanceTypeHandle = typeof(TWMMDIRestore).TypeHandle;
				FClassParent = Borland.Vcl.TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			static RestoreMessageFactory() {
				Instance = new global::Borland.Vcl.TWMMDIRestore.RestoreMessageFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				  typeof(global::Borland.Vcl.TWMMDIRestore).TypeHandle
				);
			}

			new public static Borland.Vcl.TWMMDIRestore.RestoreMessageFactory Instance;

			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public virtual object CreateInstance() {
				return new global::Borland.Vcl.TWMMDIRestore();
				
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public virtual object CreateInstance(Borland.Vcl.TMessage Message) {
				return new global::Borland.Vcl.TWMMDIRestore(Message);
				
			}
			
		}


		/// <summary>
		/// IDChild reads WParam as a window handle, and the setter writes it back into WParam.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
        [THandle]
        public nint IDChild {
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            [return: THandle]
            get {
				nint Result = GetWParamHWND();
				return(Result);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            [param: global::System.Runtime.InteropServices.In]
            [param: THandle]
            set { SetWParamHWND(value); }
        }
	}
}
