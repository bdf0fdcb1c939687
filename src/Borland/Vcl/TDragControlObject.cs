using System;

namespace Borland.Vcl
{
	/// <summary>
	/// The drag object a control gets when its OnStartDrag handler supplies none: the cursor and the
	/// drag images come from the control that is dragged.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
	public class TDragControlObject : TBaseDragControlObject
	{
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public class DragControlFactory : TBaseDragControlObject.BaseDragControlFactory
		{
			public static TDragControlObject.DragControlFactory Instance;

			public DragControlFactory() : base()
			{
				FInstanceTypeHandle = typeof(TDragControlObject).TypeHandle;
				FClassParent = TBaseDragControlObject.BaseDragControlFactory.DefaultBaseFactory;
			}

			static DragControlFactory()
			{
				Instance = new TDragControlObject.DragControlFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDragControlObject).TypeHandle);
			}

			public override object CreateObject(TControl AControl)
			{
				object a = new TDragControlObject(AControl);
				return a;
			}
		}

		public TDragControlObject(TControl AControl) : base(AControl)
		{
		}

		/// <summary>
		/// Over a target that accepts the drop the control's own DragCursor is shown; otherwise the
		/// no-drop cursor.
		/// </summary>
		protected internal override TCursor GetDragCursor(bool Accepted, int X, int Y)
		{
			TCursor a;
			if (Accepted)
			{
				a = Control.DragCursor;
			}
			else
			{
				a = base.GetDragCursor(Accepted, X, Y);
			}
			return a;
		}

		protected internal override TDragImageList GetDragImages()
		{
			return Control.GetDragImages();
		}

		public override void HideDragImage()
		{
			TDragImageList a = GetDragImages();
			if (a != null)
			{
				a.HideDragImage();
			}
		}

		public override void ShowDragImage()
		{
			TDragImageList a = GetDragImages();
			if (a != null)
			{
				a.ShowDragImage();
			}
		}

		static TDragControlObject()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}
	}
}
