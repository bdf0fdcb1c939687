namespace Borland.Vcl {
	/// <summary>
	/// Wraps a tiling message whose one parameter in WParam is exposed as a raw nint.
	/// </summary>
	[global::Borland.Delphi.TUnitName(@"Borland.Vcl.Messages")]
	public class TWMMDITile : Borland.Vcl.TWMNoParams {
		/// <summary>
		/// Makes sure the Messages unit is initialised before this type, and it runs at most once.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		static TWMMDITile() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
			  typeof(global::Borland.Vcl.Units.Messages).TypeHandle
			);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		public  TWMMDITile() {
		}
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		public  TWMMDITile(Borland.Vcl.TMessage Message) : base(Message) {
		}

		[System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
		public new class TileMessageFactory : Borland.Vcl.TWMNoParams.NoParamsMessageClass {
			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public  TileMessageFactory() {
				FInstanceTypeHandle = typeof(TWMMDITile).TypeHandle;
				FClassParent = Borland.Vcl.TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			static TileMessageFactory() {
				Instance = new global::Borland.Vcl.TWMMDITile.TileMessageFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				  typeof(global::Borland.Vcl.TWMMDITile).TypeHandle
				);
			}

			new public static Borland.Vcl.TWMMDITile.TileMessageFactory Instance;

			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public virtual object CreateInstance() {
				return new global::Borland.Vcl.TWMMDITile();
				
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public virtual object CreateInstance(Borland.Vcl.TMessage Message) {
				return new global::Borland.Vcl.TWMMDITile(Message);
				
			}
			
		}


		/// <summary>
		/// Tile is WParam taken with no handle conversion, so whatever value the sender stored
		/// comes back unchanged. Setting it replaces the whole WParam.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
        [THandle]
        public nint Tile {
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            [return: THandle]
            get {
				nint Result = GetWParam();
				return(Result);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            [param: global::System.Runtime.InteropServices.In]
            [param: THandle]
            set { SetWParam(value); }
        }
	}
}
