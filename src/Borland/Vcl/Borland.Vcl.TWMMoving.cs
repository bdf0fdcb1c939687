namespace Borland.Vcl {
	/// <summary>
	/// Wraps a moving message. Edge is the raw WParam, and DragRect lives in unmanaged memory that
	/// the message's LParam points to.
	/// </summary>
	[global::Borland.Delphi.TUnitName(@"Borland.Vcl.Messages")]
	public class TWMMoving : Borland.Vcl.TWMNoParams {
		/// <summary>
		/// Copies a TRect out of the memory at LParam. LParam must address at least one complete
		/// TRect, and the value returned is a copy, not a view of that memory.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		protected internal TRect GetRect() {
			return (TRect)System.Runtime.InteropServices.Marshal.PtrToStructure(LParam, typeof(TRect));
		}

		/// <summary>
		/// Writes Value into the block at OriginalMessage.LParam, so the sender sees the new
		/// rectangle there. Passing false means the old contents are overwritten without first
		/// releasing anything they referenced.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		protected internal void SetRect([global::System.Runtime.InteropServices.In] TRect Value) {
			System.Runtime.InteropServices.Marshal.StructureToPtr(
			  Value,
			  OriginalMessage.LParam,
			  false
			);
		}


		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		static TWMMoving() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
			  typeof(global::Borland.Vcl.Units.Messages).TypeHandle
			);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		public  TWMMoving() {
		}
		[global::System.Runtime.CompilerServices.MethodImpl(
		  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		public  TWMMoving(Borland.Vcl.TMessage Message) : base(Message) {
		}

		[System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
		public new class MovingMessageFactory : Borland.Vcl.TWMNoParams.NoParamsMessageClass {
			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public  MovingMessageFactory() {
				FInstanceTypeHandle = typeof(TWMMoving).TypeHandle;
				FClassParent = Borland.Vcl.TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			static MovingMessageFactory() {
				Instance = new global::Borland.Vcl.TWMMoving.MovingMessageFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				  typeof(global::Borland.Vcl.TWMMoving).TypeHandle
				);
			}

			new public static Borland.Vcl.TWMMoving.MovingMessageFactory Instance;

			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public virtual object CreateInstance() {
				return new global::Borland.Vcl.TWMMoving();
				
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(
			  global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			)]
			public virtual object CreateInstance(Borland.Vcl.TMessage Message) {
				return new global::Borland.Vcl.TWMMoving(Message);
				
			}
			
		}


		/// <summary>
		/// Edge is the raw WParam value, with no handle conversion.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
        [THandle]
        public nint Edge {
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


		/// <summary>
		/// Each read of DragRect marshals a new copy. Changing fields on that copy leaves the
		/// message untouched until the whole rectangle is assigned back through the setter.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public  TRect DragRect {
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            get {
				TRect Result = GetRect();
				return(Result);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(
              global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            )]
            [param: global::System.Runtime.InteropServices.In]
            set { SetRect(value); }
        }
	}
}
