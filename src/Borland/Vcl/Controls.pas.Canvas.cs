using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    /// <summary>
    /// Holds a window handle and the callbacks that CallNotifies runs, each with that handle,
    /// before dropping the list.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
    public class THwndWrapper
    {
		// FinalizeNotifyList : TList;
		internal TList finalizeNotifies; // FinalizeNotifyList
		// ObjInstance: TFNWndProc;
		public TFNWndProc FObjInstance;
		// Handle : HWND;
		public nint Handle;

		// procedure CallNotifies;
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CallNotifies()
		{
			if (finalizeNotifies != null)
			{
				// The upper bound is taken once, so callbacks registered during the walk are not
				// called in this pass.
				for (int i = 0, ub = finalizeNotifies.Count - 1; i <= ub; i++)
				{
					((TFinalizeHWNDNotify)(finalizeNotifies[i]))(Handle);
				}
				// FreeAndNil takes a ref to object, so the typed field goes through a local and is
				// copied back afterwards.
				object obj = finalizeNotifies;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj);
				finalizeNotifies = (TList)(obj);
			}
		}

		// procedure RegisterFinalizeNotify(Proc : TFinalizeHWNDNotify);
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RegisterFinalizeNotify(TFinalizeHWNDNotify Proc)
		{
			// The list is created on first registration; a wrapper that never registered anything
			// has a null list, and CallNotifies then does nothing.
			if (finalizeNotifies == null)
			{
				finalizeNotifies = new TList();
			}
			// Duplicates are not filtered, so a callback registered twice is called twice.
			finalizeNotifies.Add((Proc));
		}

		// procedure UnregisterFinalizeNotify(Proc : TFinalizeHWNDNotify);
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UnregisterFinalizeNotify(TFinalizeHWNDNotify Proc)
		{
			// Unregistering before anything was registered is a no-op.
			if (finalizeNotifies != null)
			{
				finalizeNotifies.Remove((Proc));
			}
		}

		// procedure Free;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		// function ClassType : TClass;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		// class function ClassName : ShortString;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(HwndWrapperMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		// class function ClassNameIs(const Name : ShortString) : Boolean;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(HwndWrapperMetaclass Self, [In]string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		// class function ClassParent : TClass;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(HwndWrapperMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		// class function ClassInfo : Pointer;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(HwndWrapperMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		// class function InheritsFrom(AClass : TClass) : Boolean;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(HwndWrapperMetaclass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		// class function MethodAddress(const AName : ShortString) : Pointer;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(HwndWrapperMetaclass Self, [In]string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		// class function MethodName(Address : Pointer) : ShortString;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(HwndWrapperMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		// function FieldAddress(const AName : ShortString) : Pointer;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In]string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		// procedure Dispatch(var Message);
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static THwndWrapper()
		{
			// Forces the Controls unit's class constructor to run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class HwndWrapperMetaclass : Borland.Delphi.ComponentClassType
        {
            public static THwndWrapper.HwndWrapperMetaclass Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public HwndWrapperMetaclass()
            {
                FInstanceTypeHandle = typeof(THwndWrapper).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static HwndWrapperMetaclass()
            {
                // Instance is set before THwndWrapper's class constructor is forced to run.
                Instance = new THwndWrapper.HwndWrapperMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THwndWrapper).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object a = new THwndWrapper();

				return a;
			}
		}
	}

	/// <summary>
	/// A canvas that borrows its control's device context, caches it in a TCanvasDC and gives it
	/// back in FreeHandle.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
	public class TControlCanvas : TCanvas
    {
        // Control: TControl;
        internal TControl targetControl;
        // DeviceContext: TCanvasDC;
        internal TCanvasDC deviceContext;

        // procedure SetControl(Value : TControl);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AssignControl(TControl a)
		{
			// Assigning the same control again keeps the cached context.
			if (!object.Equals(targetControl, a))
			{
				// The context must be released while targetControl still names the old control,
				// because it belongs to that control's window.
				FreeHandle();
				targetControl = a;
			}
		}

		// procedure CreateHandle;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
        protected internal override void CreateHandle()
		{
			// A canvas without a control falls back to the base handle creation.
			if (targetControl == null)
			{
				base.CreateHandle();
			}
			else
			{
				if (deviceContext == null)
				{
					deviceContext = new TCanvasDC();
					deviceContext.canvas = this;
				}
				// A context that is still held is reused; a new one is fetched only when the
				// handle is zero.
				if (deviceContext.handle == 0)
				{
					// The shared list stays locked across the count check, the fetch and the Add,
					// so two canvases cannot both pass the limit check and then both add
					// themselves.
					TList a = Borland.Vcl.Units.Controls.ControlCanvasList.LockList();
					try
					{
						// With four or more canvases already holding a device context,
						// ReleaseCanvasHandle runs before another one is fetched.
						if (a.Count >= 4)
						{
							Borland.Vcl.Units.Controls.ReleaseCanvasHandle();
						}
						// GetDeviceContext fills hwndWrapper through the ref argument; it stays
						// null when no window wrapper owns the context.
						deviceContext.handle = targetControl.GetDeviceContext(ref deviceContext.hwndWrapper);
						if (deviceContext.hwndWrapper != null)
						{
							// When the window is released, FinalizeNotify gives the context back
							// and zeroes the handle, so the next CreateHandle fetches a new one.
							deviceContext.hwndWrapper.RegisterFinalizeNotify(deviceContext.finalizeNotify);
						}
						a.Add(this);
					}
					finally
					{
						// Unlocking in finally keeps the list usable even when GetDeviceContext
						// throws.
						Borland.Vcl.Units.Controls.ControlCanvasList.UnlockList();
					}
				}
				// Handle is set on both paths, including when the cached context is reused.
				Handle = deviceContext.handle;
				// Flags are refreshed on every handle creation because the control's reading order
				// may have changed since the last one.
				UpdateTextFlags();
			}
		}

		// destructor Destroy; override;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// The guard makes a second Dispose a no-op; the context is given back before the base
			// canvas is disposed.
			if (!Disposed_)
			{
				FreeHandle();
				base.Dispose();
				Disposed_ = true;
			}
		}

		// procedure FreeHandle;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
		public void FreeHandle()
		{
			// Calling this with no context held does nothing, so repeated calls are harmless.
			if (deviceContext != null && deviceContext.handle != 0)
			{
				// The canvas Handle is cleared first so the canvas never points at a context that
				// has been given back.
				Handle = System.IntPtr.Zero;
				Borland.Vcl.Units.Controls.ControlCanvasList.Remove(this);
				if (deviceContext.hwndWrapper != null)
				{
					Interop.NativeMethods.ReleaseDC(deviceContext.hwndWrapper.Handle, deviceContext.handle);
					deviceContext.hwndWrapper.UnregisterFinalizeNotify(deviceContext.finalizeNotify);
				}
				else
				{
					// With no owning wrapper the context is released against a zero window handle.
					Interop.NativeMethods.ReleaseDC(System.IntPtr.Zero, deviceContext.handle);
				}
				// Zeroing the handle makes the next CreateHandle fetch a new context instead of
				// reusing a released one.
				deviceContext.handle = System.IntPtr.Zero;
			}
		}

        // procedure UpdateTextFlags;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateTextFlags()
		{
            // With no control attached, the flags are left as they are.
            if (Control != null)
            {
                if (Control.UseRightToLeftReading())
                {
                    // Bit 128 is set when the control reads right-to-left; -129 equals ~128 and
                    // clears only that bit, e.g. flags 0x85 become 0x05.
                    TextFlags = TextFlags | 128;
                }
                else
                {
                    TextFlags = TextFlags & -129;
                }
            }
		}

        // Control: TControl read targetControl write SetControl;
        [Browsable(false)]
        public TControl Control
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return targetControl;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                AssignControl(value);
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TControlCanvas()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ControlCanvasMetaclass : TCanvas.CanvasMetaclass
        {
            public static TControlCanvas.ControlCanvasMetaclass Instance145;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ControlCanvasMetaclass()
            {
                FInstanceTypeHandle = typeof(TControlCanvas).TypeHandle;
                // Linking to the TCanvas metaclass lets ClassParent walk up to the base canvas.
                FClassParent = TCanvas.CanvasMetaclass.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ControlCanvasMetaclass()
            {
                Instance145 = new TControlCanvas.ControlCanvasMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TControlCanvas).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object a = new TControlCanvas();

				return a;
			}
		}
	}

	/// <summary>
	/// Holds one borrowed device context and the wrapper of the window it came from.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
	public class TCanvasDC
    {
        // Handle : HDC;
        internal nint handle;
        // HwndOwner : THwndWrapper;
        internal THwndWrapper hwndWrapper;
        // FinalizeNotify : TFinalizeHWNDNotify;
        internal TFinalizeHWNDNotify finalizeNotify;
        // The canvas that holds this context, so FinalizeNotify can detach it.
        internal TControlCanvas canvas;

        // procedure FinalizeNotify(Handle : HWND);
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected void FinalizeNotify([THandle]nint Handle)
		{
			// The context is released against the wrapper's own Handle, not the window handle
			// passed to the callback.
			if (hwndWrapper != null && handle != 0)
			{
				// As in FreeHandle, the canvas lets go of the context and leaves the shared list
				// before the context is given back.
				canvas.Handle = System.IntPtr.Zero;
				Borland.Vcl.Units.Controls.ControlCanvasList.Remove(canvas);
				Interop.NativeMethods.ReleaseDC(hwndWrapper.Handle, handle);
				handle = System.IntPtr.Zero;
			}
			// The wrapper is dropped even when no context is held, so a later release never
			// targets that window.
			hwndWrapper = null;
		}

		// constructor Create;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCanvasDC()
		{
			// The delegate is built once and kept, so the same object is registered and can later
			// be unregistered.
			finalizeNotify = new TFinalizeHWNDNotify(FinalizeNotify);
		}

		// procedure Free;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		// function ClassType : TClass;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		// class function ClassName : ShortString;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(CanvasDCMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		// class function ClassNameIs(const Name : ShortString) : Boolean;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(CanvasDCMetaclass Self, [In]string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		// class function ClassParent : TClass;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(CanvasDCMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		// class function ClassInfo : Pointer;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(CanvasDCMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		// class function InheritsFrom(AClass : TClass) : Boolean;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(CanvasDCMetaclass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		// class function MethodAddress(const AName : ShortString) : Pointer;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(CanvasDCMetaclass Self, [In]string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		// class function MethodName(Address : Pointer) : ShortString;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(CanvasDCMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		// function FieldAddress(const AName : ShortString) : Pointer;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In]string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		// procedure Dispatch(var Message);
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCanvasDC()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class CanvasDCMetaclass : Borland.Delphi.ComponentClassType
        {
            public static TCanvasDC.CanvasDCMetaclass Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CanvasDCMetaclass()
            {
                FInstanceTypeHandle = typeof(TCanvasDC).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static CanvasDCMetaclass()
            {
                Instance = new TCanvasDC.CanvasDCMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCanvasDC).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object a = new TCanvasDC();

				return a;
			}
		}
	}
}
