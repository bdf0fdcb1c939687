/*
 * Base drag object. It holds the live state of a drag, owns a hidden capture window, and turns
 * that window's messages into calls to the Controls unit's UpdateDrag and DragDone.
 * AllocateWindowHandle creates the window with MainWndProc as its handler and captures the mouse.
 * ReleaseWindowHandle undoes both, in reverse order. MainWndProc wraps WndProc, which handles only
 * a few message ids. Subclasses supply Finished and GetDragCursor, and can copy state with Assign.
 * The static class-level helpers forward to TObjectHelper and take the factory as Self.
 */
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
	public class TDragObject
	{
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public class DragObjectFactory : Borland.Delphi.ComponentClassType
		{
			public static TDragObject.DragObjectFactory DefaultDragFactory;
			
			static DragObjectFactory()
			{
				DefaultDragFactory = new TDragObject.DragObjectFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDragObject).TypeHandle);
			}
			
			public DragObjectFactory() : base()
			{
				FInstanceTypeHandle = typeof(TDragObject).TypeHandle;
			}
			
			/// <summary>
			/// Takes no control. The CreateObject(TControl) in derived factories is a separate
			/// overload, not an override of this one.
			/// </summary>
			public virtual object CreateObject()
			{
				object a = new TDragObject();
				return a;
			}
		}
		
		internal bool AlwaysShowImages;
		internal bool IsCancelling;
		internal nint DragWindowHandle;
		internal TPoint DragPosition;
		internal object DragTargetObject;
		internal TPoint DragTargetPosition;
		internal bool HasDropped;
		internal double MouseDeltaXAmount;
		internal double MouseDeltaYAmount;
		/// <summary>
		/// Read by WndProc to decide whether a right-button release cancels or accepts the drop.
		/// </summary>
		internal bool CancelOnRightClick;
		
		[return: THandle]
		internal nint AllocateWindowHandle()
		{
			// Mouse capture sends mouse messages to this window even when the cursor is outside
			// it, and they reach WndProc through MainWndProc.
			nint a =  Borland.Vcl.Units.WinUtils.AllocateHWnd(new Borland.Vcl.TWndMethod(MainWndProc));
			Interop.NativeMethods.SetCapture(a);
			return a;
		}
		
		internal void ReleaseWindowHandle([THandle] nint Handle)
		{
			// Capture is released before the window is destroyed.
			Interop.NativeMethods.ReleaseCapture();
			Borland.Vcl.Units.WinUtils.DeallocateHWnd(Handle);
		}
		
		/// <summary>
		/// Empty hook that subclasses override to react to the end of the drag.
		/// </summary>
		protected internal virtual void Finished(object Target, int X, int Y, bool Accepted)
		{
		}
		
		protected internal virtual TCursor GetDragCursor(bool Accepted, int X, int Y)
		{
			TCursor a;
			if (Accepted)
			{
				a = TCursor.crDrag;
			}
			else
			{
				a = Borland.Vcl.Units.Controls.crNoDrop;
			}
			return a;
		}
		
		/// <summary>
		/// Returning null means the drag has no image list.
		/// </summary>
		protected internal virtual TDragImageList GetDragImages()
		{
			return null;
		}
		
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, UnmanagedCode=true)]
		protected internal virtual void WndProc(ref TMessage Msg)
		{
			try
			{
				TPoint a;
				TSmallPoint b;
				TPoint c;
				// Message ids not listed below are ignored.
				int e = Msg.Msg;
				switch (e)
				{
					case 512 :
						// Widens the packed small-point position to a TPoint. It is then converted
						// to screen coordinates relative to DragStartHandle's client area, not
						// this window's.
						b = ((TWMMouse) Msg).Pos;
						c.X = b.X;
						c.Y = b.Y;
						a = c;
						Interop.NativeMethods.ClientToScreen(Borland.Vcl.Units.Controls.DragStartHandle, ref a);
						Borland.Vcl.Units.Controls.UpdateDrag(a);
						break;
					case 514 :
						// Ends the drag as accepted.
						Borland.Vcl.Units.Controls.DragDone(true);
						break;
					case 517 :
						// The same message either cancels or accepts, depending on
						// RightClickCancels.
						if (CancelOnRightClick)
						{
							Borland.Vcl.Units.Controls.DragDone(false);
						}
						else
						{
							Borland.Vcl.Units.Controls.DragDone(true);
						}
						break;
					case 533 :
						// Ends the drag as cancelled.
						Borland.Vcl.Units.Controls.DragDone(false);
						break;
					case 48384 :
						// Reads wParam. Value 17 re-runs UpdateDrag at the current drag position,
						// so feedback refreshes without the mouse moving. Value 27 sets Result to
						// 1 and cancels. Any other value does nothing.
						int f = (int) Msg.WParam.ToInt64();
						switch (f)
						{
							case 17 :
								Borland.Vcl.Units.Controls.UpdateDrag(Borland.Vcl.Units.Controls.CurrentDragObject.DragPos);
								break;
							case 27 :
								Msg.Result = (nint) 1;
								Borland.Vcl.Units.Controls.DragDone(false);
								break;
						}
						break;
					case 48385 :
						// Only wParam 17 is handled here, and it refreshes the same way as above.
						if ((int) Msg.WParam == 17)
						{
							Borland.Vcl.Units.Controls.UpdateDrag(Borland.Vcl.Units.Controls.CurrentDragObject.DragPos);
						}
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Publishes the exception while the application handler runs, and cancels the drag
				// first if a source control is still set. It is cleared afterwards.
				System.Exception a = ex;
				Borland.Delphi.Units.System.ExceptionObject = a;
				if (Borland.Vcl.Units.Controls.DragSourceControl != null)
				{
					Borland.Vcl.Units.Controls.DragDone(false);
				}
				Borland.Vcl.Units.Forms.Application.HandleException(this);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
        }
        
        protected internal void MainWndProc(ref TMessage Message)
        {
            try
            {
                // WndProc catches its own exceptions. This outer handler catches anything thrown
                // outside that try.
                WndProc(ref Message);
            }
            catch (Exception ex)
            {
                Borland.Delphi.Units.System.ExceptionObject = ex;
                Borland.Vcl.Units.Forms.Application.HandleException(this);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
        }
        
        public virtual void Assign(TDragObject Source)
        {
            // Copies the target, the window handle, the positions and the mouse deltas. The flag
            // fields are not copied.
            DragTargetObject = Source.DragTargetObject;
            DragWindowHandle = Source.DragWindowHandle;
            DragPosition = Source.DragPosition;
            DragTargetPosition = Source.DragTargetPosition;
            MouseDeltaXAmount = Source.MouseDeltaXAmount;
            MouseDeltaYAmount = Source.MouseDeltaYAmount;
        }
        
        public virtual string GetName()
        {
            // Looks up the class info and casts it with as, so a non-factory class info reaches
            // ClassName as null.
            return ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(this) as TDragObject.DragObjectFactory);
        }
        
        /// <summary>
        /// Empty hook for subclasses that show drag images.
        /// </summary>
        public virtual void HideDragImage()
        {
        }
        
        [return: THandle]
        public virtual nint Instance()
        {
            // Returns the module instance handle from WinUtils.
            return Borland.Vcl.Units.WinUtils.HInstance();
        }
        
        public virtual void ShowDragImage()
        {
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool AlwaysShowDragImages
        {
            get
            {
                return AlwaysShowImages;
            }
            set
            {
                AlwaysShowImages = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool Cancelling
        {
            get
            {
                return IsCancelling;
            }
            set
            {
                IsCancelling = value;
            }
        }
        
        [System.ComponentModel.Browsable(false), THandle]
        public nint DragHandle
        {
			[return: THandle]
			get
			{
				return DragWindowHandle;
			}
			[param: THandle]
			set
			{
				DragWindowHandle = value;
			}
        }
        
        [System.ComponentModel.Browsable(false)]
        public TPoint DragPos
        {
			get
			{
				return DragPosition;
			}
			set
			{
				DragPosition = value;
			}
        }
        
        [System.ComponentModel.Browsable(false)]
        public object DragTarget
        {
			get
			{
				return DragTargetObject;
			}
			set
			{
				DragTargetObject = value;
			}
        }
        
        [System.ComponentModel.Browsable(false)]
        public TPoint DragTargetPos
        {
			get
			{
				return DragTargetPosition;
			}
			set
			{
				DragTargetPosition = value;
			}
        }
        
        /// <summary>
        /// Read-only here. No setter is shown for HasDropped.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool Dropped
        {
			get
			{
				return HasDropped;
			}
        }
        
        [System.ComponentModel.Browsable(false)]
        public double MouseDeltaX
        {
			get
			{
				return MouseDeltaXAmount;
			}
        }
        
        [System.ComponentModel.Browsable(false)]
        public double MouseDeltaY
        {
			get
			{
				return MouseDeltaYAmount;
			}
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool RightClickCancels
        {
			get
			{
				return CancelOnRightClick;
			}
			set
			{
				CancelOnRightClick = value;
			}
        }

	    public void Free()
	    {
	        Borland.Delphi.TObjectHelper.Free(this);
	    }

	    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
	    public Borland.Delphi.ComponentClassType ClassType()
	    {
	        return Borland.Delphi.TObjectHelper.ClassType(this);
	    }

	    [Borland.Delphi.TMethod(4u)]
	    public static string ClassName(TDragObject.DragObjectFactory Self) => Borland.Delphi.TObjectHelper.ClassName(Self);
	     
	    [Borland.Delphi.TMethod(4u)]
	    public static bool ClassNameIs(TDragObject.DragObjectFactory Self, [In] string Name) => Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
	     
	    [Borland.Delphi.TMethod(4u)]
	    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
	    public static Borland.Delphi.ComponentClassType ClassParent(TDragObject.DragObjectFactory Self) => Borland.Delphi.TObjectHelper.ClassParent(Self);
	     
	    [Borland.Delphi.TMethod(4u)]
	    public static System.Type ClassInfo(TDragObject.DragObjectFactory Self) => Borland.Delphi.TObjectHelper.ClassInfo(Self);
	     
	    [Borland.Delphi.TMethod(4u)]
	    public static bool InheritsFrom(TDragObject.DragObjectFactory Self, Borland.Delphi.ComponentClassType AClass) => Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
	     
	    [Borland.Delphi.TMethod(4u)]
	    public static System.Reflection.MemberInfo MethodAddress(TDragObject.DragObjectFactory Self, [In] string AName) => Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
	     
	    [Borland.Delphi.TMethod(4u)]
	    public static string MethodName(TDragObject.DragObjectFactory Self, System.Reflection.MemberInfo ACode) => Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
	     
	    public object FieldAddress([In] string AName) => Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
	     
	    public void Dispatch(ref object Message) => Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
	 
        static TDragObject()
        {
            // Makes sure the Controls unit's class constructor has run before this class is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        }
        
        public TDragObject() : base()
        {
        }
    }
}
