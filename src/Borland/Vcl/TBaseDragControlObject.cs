/*
 * Represents a drag that is tied to a specific control, and sends the end of the drag back to that
 * control. The nested factory creates the metadata object for the class and builds instances from
 * a control. When a drop finishes, Finished first tells the control if the drop was rejected. It
 * then calls EndDrag, which forwards to the control's DoEndDrag.
 */
using System;

namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
	public class TBaseDragControlObject : TDragObject
	{
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public class BaseDragControlFactory : TDragObject.DragObjectFactory
		{
			/// <summary>
			/// Shared factory instance, created once by the static constructor below.
			/// </summary>
			public static TBaseDragControlObject.BaseDragControlFactory DefaultBaseFactory;
			
			public BaseDragControlFactory() : base()
			{
				FInstanceTypeHandle = typeof(TBaseDragControlObject).TypeHandle;
				// Points the parent link at the default TDragObject factory, which matches this
				// class's base type.
				FClassParent = TDragObject.DragObjectFactory.DefaultDragFactory;
			}

			static BaseDragControlFactory()
			{
				DefaultBaseFactory = new TBaseDragControlObject.BaseDragControlFactory();
				// Forces TBaseDragControlObject's own static constructor to run, which in turn
				// runs the Controls unit's class constructor.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBaseDragControlObject).TypeHandle);
			}
			
			public virtual object CreateObject(TControl AControl)
			{
				object a = new TBaseDragControlObject(AControl);
				return a;
			}
		}
		
		internal TControl DragControl;
		
		/// <summary>
		/// Skips the notification when no control is attached. Finished has no such null check.
		/// </summary>
		protected internal virtual void EndDrag(object Target, int X, int Y)
		{
			if (DragControl != null)
			{
				DragControl.DoEndDrag(Target, X, Y);
			}
		}
		
		protected internal override void Finished(object Target, int X, int Y, bool Accepted)
		{
			// On a rejected drop the control hears DragCanceled first. The target is then cleared,
			// so EndDrag reports no target.
			if (!Accepted)
			{
				DragControl.DragCanceled();
				Target = null;
			}
			EndDrag(Target, X, Y);
		}
		
		public TBaseDragControlObject(TControl AControl) : base()
		{
			DragControl = AControl;
		}
		
		public override void Assign(TDragObject Source)
		{
			base.Assign(Source);
			// DragControl is copied only when the source is also a control drag object. Other
			// sources leave it unchanged.
			if (Source is TBaseDragControlObject)
			{
				DragControl = ((TBaseDragControlObject) Source).DragControl;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TControl Control
		{
			get
			{
				return DragControl;
			}
			set
			{
				DragControl = value;
			}
		}
		
		static TBaseDragControlObject()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}
	}
}
