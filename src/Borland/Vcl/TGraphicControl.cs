/*
 * Draws a control through a canvas it owns: the constructor creates a control canvas bound to this
 * control, the paint message handler attaches the message's device context to that canvas around a
 * call to the overridable Paint, and Dispose releases capture and frees the canvas. A nested
 * factory creates instances for a given owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using System.Security.Permissions;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	using Math = System.Math;
	
	#region TGraphicControl
	[TUnitName("Borland.Vcl.Controls")]
	public class TGraphicControl : TControl
	{
		internal TCanvas ControlCanvas;
		
		#region Constructor
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TGraphicControl(System.ComponentModel.Component AOwner) : 
		base(AOwner)
		{
			// Each control gets its own canvas, bound back to this control.
			ControlCanvas = new TControlCanvas();
			(ControlCanvas as TControlCanvas).Control = this;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TGraphicControl()
		{
			// Runs the Controls unit's static constructor before this class is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}
		#endregion Constructor
		
		#region WMPaint
		[MessageMethod(15/*Borland.Delphi.Windows.WM_PAINT*/)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual  void WMPaint(ref TWMPaint Message)
		{
			// Painting is skipped when the message carries no device context or the component is
			// being destroyed.
			if ((Message.DC != IntPtr.Zero) && !((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) != 0))
			{
				// The nested finally blocks clear the handle before unlocking, so even if Paint
				// throws, the canvas drops the message's device context and the lock is released.
				Canvas.Lock();
				try
				{
					Canvas.Handle = Message.DC;
					try
					{
						Paint();
					}
					finally
					{
						Canvas.Handle = IntPtr.Zero;
					}
				}
				finally
				{
					Canvas.Unlock();
				}
			}
		}
		
		#endregion WMPaint
		
		#region Paint
		/// <summary>
		/// Does nothing by default; Canvas has a device context only while WMPaint is running.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual  void Paint()
		{
		}
		
		#endregion Paint
		
		#region Properties
		#region Canvas
		protected internal TCanvas Canvas
		{
			[System.Security.Permissions.UIPermission(SecurityAction.LinkDemand, Window=UIPermissionWindow.SafeSubWindows)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.ControlCanvas;
			}
		}
		#endregion Canvas
		
		#endregion Properties
		
		#region Destructor
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// The Disposed_ flag makes later Dispose calls do nothing.
			if (!Disposed_)
			{
				// Clears a pending capture so it does not keep pointing at this disposed control.
				if (object.Equals(Controls.PendingCaptureControl,this))
				{
					Controls.SetCaptureControl(null);
				}
				ControlCanvas.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		#endregion Destructor
		
		#region 
		[CLSCompliant(false), ComVisible(false)]
		public  class GraphicControlFactory :  TControl.ControlMetaclass
		{
			// Methods
			#region Constructor
			[MethodImpl(MethodImplOptions.NoInlining)]
			public GraphicControlFactory()
			{
				// Records the type this factory creates and its parent factory.
				FInstanceTypeHandle = typeof(TGraphicControl).TypeHandle;
				FClassParent = global::Borland.Vcl.TControl.ControlMetaclass.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static GraphicControlFactory()
			{
				RuntimeHelpers.RunClassConstructor(typeof(TGraphicControl).TypeHandle);
			}
			#endregion Constructor
			
			#region NewInstance
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override  object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result = new TGraphicControl(AOwner);
				return Result;
			}
			#endregion NewInstance
			#region Singleton Instance
			public static readonly new TGraphicControl.GraphicControlFactory Instance = new TGraphicControl.GraphicControlFactory();
			#endregion
		} // end of class TGraphicControl.GraphicControlFactory
		#endregion
	} // end of class TGraphicControl
	#endregion
}
