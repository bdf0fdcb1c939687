namespace Borland.Vcl {
	/// <summary>
	/// Wraps a message that carries two menu handles, one in WParam and one in LParam.
	/// </summary>
	[global::Borland.Delphi.TUnitName(@"Borland.Vcl.Messages")]
	public class TWMMDISetMenu : Borland.Vcl.TWMNoParams {
		/// <summary>
		/// Forces the Messages unit initializer ahead of any use of this type. Later calls are
		/// no-ops once it has run.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		static TWMMDISetMenu() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
			  typeof(global::Borland.Vcl.Units.Messages).TypeHandle
			);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		public  TWMMDISetMenu() {
		}
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		public  TWMMDISetMenu(Borland.Vcl.TMessage Message) : base(Message) {
		}

		[System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
		public new class SetMenuMessageFactory : Borland.Vcl.TWMNoParams.NoParamsMessageClass {
			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public  SetMenuMessageFactory() {
				FInstanceTypeHandle = typeof(TWMMDISetMenu).TypeHandle;
				FClassParent = Borland.Vcl.TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			static SetMenuMessageFactory() {
				Instance = new global::Borland.Vcl.TWMMDISetMenu.SetMenuMessageFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				  typeof(global::Borland.Vcl.TWMMDISetMenu).TypeHandle
				);
			}

			new public static Borland.Vcl.TWMMDISetMenu.SetMenuMessageFactory Instance;

			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public virtual object CreateInstance() {
				return new global::Borland.Vcl.TWMMDISetMenu();
				
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public virtual object CreateInstance(Borland.Vcl.TMessage Message) {
				return new global::Borland.Vcl.TWMMDISetMenu(Message);
				
			}
			
		}


		/// <summary>
		/// MenuFrame is WParam read and written through the menu-handle accessors.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
        [THandle]
        public nint MenuFrame {
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            [return: THandle]
            get {
				nint Result = GetWParamHMENU();
				return(Result);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            [param: global::System.Runtime.InteropServices.In]
            [param: THandle]
            set { SetWParamHMENU(value); }
        }


		/// <summary>
		/// MenuWindow reads and writes LParam through the menu-handle accessors.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
        [THandle]
        public nint MenuWindow {
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            [return: THandle]
            get {
				nint Result = GetLParamHMENU();
				return(Result);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            [param: global::System.Runtime.InteropServices.In]
            [param: THandle]
            set { SetLParamHMENU(value); }
        }
	}
}
