namespace Borland.Vcl {
	/// <summary>
	/// Wraps a notify-format message: the sending window handle is in WParam and a command value is
	/// in LParam.
	/// </summary>
	[global::Borland.Delphi.TUnitName(@"Borland.Vcl.Messages")]
	public class TWMNotifyFormat : Borland.Vcl.TWMNoParams {
		/// <summary>
		/// Forces the Messages unit initializer before this type is used; it runs only once.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		static TWMNotifyFormat() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
			  typeof(global::Borland.Vcl.Units.Messages).TypeHandle
			);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		public  TWMNotifyFormat() {
		}
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		public  TWMNotifyFormat(Borland.Vcl.TMessage Message) : base(Message) {
		}

		[System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
		public new class NotifyFormatMessageFactory : Borland.Vcl.TWMNoParams.NoParamsMessageClass {
			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public  NotifyFormatMessageFactory() {
				FInstanceTypeHandle = typeof(TWMNotifyFormat).TypeHandle;
				FClassParent = Borland.Vcl.TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			static NotifyFormatMessageFactory() {
				Instance = new global::Borland.Vcl.TWMNotifyFormat.NotifyFormatMessageFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				  typeof(global::Borland.Vcl.TWMNotifyFormat).TypeHandle
				);
			}

			new public static Borland.Vcl.TWMNotifyFormat.NotifyFormatMessageFactory Instance;

			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public virtual object CreateInstance() {
				return new global::Borland.Vcl.TWMNotifyFormat();
				
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public virtual object CreateInstance(Borland.Vcl.TMessage Message) {
				return new global::Borland.Vcl.TWMNotifyFormat(Message);
				
			}
			
		}


		/// <summary>
		/// From is WParam read as a window handle.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
        [THandle]
        public nint From {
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


		/// <summary>
		/// Command is LParam passed through as a raw nint. It carries the THandle attribute, but no
		/// handle conversion is applied.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
        [THandle]
        public nint Command {
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            [return: THandle]
            get {
				nint Result = GetLParam();
				return(Result);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            [param: global::System.Runtime.InteropServices.In]
            [param: THandle]
            set { SetLParam(value); }
        }
	}
}
