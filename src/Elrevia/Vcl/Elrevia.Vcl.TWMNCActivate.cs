namespace Elrevia.Vcl {
	/// <summary>
	/// Wraps non-client activation, with the active state carried in WParam.
	/// </summary>
	[global::Elrevia.Delphi.TUnitName(@"Elrevia.Vcl.Messages")]
	public class TWMNCActivate : Elrevia.Vcl.TWMNoParams {
		/// <summary>
		/// Forces the Messages unit initializer before first use, and repeat calls do nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		static TWMNCActivate() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
			  typeof(global::Elrevia.Vcl.Units.Messages).TypeHandle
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
		public  TWMNCActivate(Elrevia.Vcl.TMessage Message) : base(Message) {
		}

		[System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
		public new class NCActivateMessageFactory : Elrevia.Vcl.TWMNoParams.NoParamsMessageClass {
			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public  NCActivateMessageFactory() {
				FInstanceTypeHandle = typeof(TWMNCActivate).TypeHandle;
				FClassParent = Elrevia.Vcl.TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			static NCActivateMessageFactory() {
				Instance = new global::Elrevia.Vcl.TWMNCActivate.NCActivateMessageFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				  typeof(global::Elrevia.Vcl.TWMNCActivate).TypeHandle
				);
			}

			new public static Elrevia.Vcl.TWMNCActivate.NCActivateMessageFactory Instance;

			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public virtual object CreateInstance() {
				return new global::Elrevia.Vcl.TWMNCActivate();
				
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public virtual object CreateInstance(Elrevia.Vcl.TMessage Message) {
				return new global::Elrevia.Vcl.TWMNCActivate(Message);
				
			}
			
		}


		/// <summary>
		/// Active reads WParam as a LongBool, so any nonzero WParam counts as true, not only 1.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
        public Elrevia.Delphi.LongBool Active {
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            get {
				Elrevia.Delphi.LongBool Result = GetWParamBool();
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
