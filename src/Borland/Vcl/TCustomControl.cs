using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	/// <summary>
	/// A windowed control that paints itself: it owns a canvas bound to its window, and each
	/// WM_PAINT hands that canvas, set to the paint device context, to Paint.
	/// </summary>
	[TUnitName("Borland.Vcl.Controls")]
	public class TCustomControl : TWinControl
	{
		internal TCanvas ControlCanvas;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCustomControl(Component AOwner) : base(AOwner)
		{
			ControlCanvas = new TControlCanvas();
			(ControlCanvas as TControlCanvas).Control = this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCustomControl()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}

		/// <summary>The control's canvas; its handle is valid only while Paint runs.</summary>
		public TCanvas Canvas
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.ControlCanvas; }
		}

		/// <summary>
		/// WM_PAINT: marks the control as custom painted for the inherited handler, so the paint
		/// goes through PaintWindow and so to Paint.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(15)]
		public override void WMPaint(ref TWMPaint Message)
		{
			this.ControlState |= TControlState.csCustomPaint;
			try
			{
				base.WMPaint(ref Message);
			}
			finally
			{
				this.ControlState &= ~TControlState.csCustomPaint;
			}
		}

		/// <summary>Binds the canvas to DC for the duration of Paint.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void PaintWindow([THandle] nint DC)
		{
			ControlCanvas.Lock();
			try
			{
				ControlCanvas.Handle = DC;
				try
				{
					(ControlCanvas as TControlCanvas).UpdateTextFlags();
					Paint();
				}
				finally
				{
					ControlCanvas.Handle = IntPtr.Zero;
				}
			}
			finally
			{
				ControlCanvas.Unlock();
			}
		}

		/// <summary>Does nothing here; descendants draw on Canvas.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Paint()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				ControlCanvas.Free();
				base.Dispose();
			}
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ControlClassInfo : TWinControl.ControlFactory
		{
			public static new TCustomControl.ControlClassInfo Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ControlClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(TCustomControl).TypeHandle;
				FClassParent = TWinControl.ControlFactory.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ControlClassInfo()
			{
				Instance = new TCustomControl.ControlClassInfo();
				RuntimeHelpers.RunClassConstructor(typeof(TCustomControl).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				return new TCustomControl(AOwner);
			}
		}
	}
}
