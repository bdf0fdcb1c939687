namespace Borland.Vcl {
	/// <summary>
	/// Wraps non-client activation, with the active state carried in WParam.
	/// </summary>
	[global::Borland.Delphi.TUnitName(@"Borland.Vcl.Messages")]
	public class TWMNCActivate : Borland.Vcl.TWMNoParams {
		/// <summary>
		/// Forces the Messages unit initializer before first use, and repeat calls do nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		static TWMNCActivate() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
			  typeof(global::Borland.Vcl.Units.Messages).TypeHandle
			);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		public  TWMNCActivate() {
		}
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		public  TWMNCActivate(Borland.Vcl.TMessage Message) : base(Message) {
		}

		[System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
		public new class NCActivateMessageFactory : Borland.Vcl.TWMNoParams.NoParamsMessageClass {
			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public  NCActivateMessageFactory() {
				FInstanceTypeHandle = typeof(TWMNCActivate).TypeHandle;
				FClassParent = Borland.Vcl.TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			static NCActivateMessageFactory() {
				Instance = new global::Borland.Vcl.TWMNCActivate.NCActivateMessageFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				  typeof(global::Borland.Vcl.TWMNCActivate).TypeHandle
				);
			}

			new public static Borland.Vcl.TWMNCActivate.NCActivateMessageFactory Instance;

			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public virtual object CreateInstance() {
				return new global::Borland.Vcl.TWMNCActivate();
				
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public virtual object CreateInstance(Borland.Vcl.TMessage Message) {
				return new global::Borland.Vcl.TWMNCActivate(Message);
				
			}
			
		}


		/// <summary>
		/// Active reads WParam as a LongBool, so any nonzero WParam counts as true, not only 1.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
        public Borland.Delphi.LongBool Active {
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            get {
				Borland.Delphi.LongBool Result = GetWParamBool();
				return(Result);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            [param: global::System.Runtime.InteropServices.In]
            set { SetWParamBool(value); }
        }
	}
}
