#pragma warning disable 1591

namespace Borland.Vcl
{
	using Borland.Delphi;
	using System;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Windows.Forms;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Diagnostics.CodeAnalysis;

	#region TCommonDialog

	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="CommonDialog can not be split into smaller classes - see help")]
	[RootDesignerSerializer("", "", false)]
	[Borland.Delphi.TUnitName("Borland.Vcl.Dialogs")]
	public abstract class TCommonDialog : System.ComponentModel.Component, System.IDisposable, IVclComponent, IPersistentComponent
	{
		#region Internal fields

		internal bool          	             	ctl3DEnabled; 
		internal THelpContext	             	helpContextValue; 
		internal IntPtr        	             	windowHandle; 
		internal TWinControl   	             	dialogWindow; 
		internal IntPtr        	             	templateModuleHandle; 
		internal TNotifyEvent    	 	 		onCloseHandler; 
		internal TNotifyEvent    	 	 		onShowHandler; 
		internal IntPtr        	             	originalWndProc; 
		internal TFNWndProc                     wndProcThunk; // procedure
		internal string                          	templateName; 
		internal TFNCommDlgHook              	dialogHookDelegate; // function
		
		private static uint HelpMsg_0; // System.UInt32

		protected internal bool Disposed_;
		#endregion

		/// <summary>
		/// Receives the parent window picked by the parameterless Execute, or one passed in
		/// directly by the caller.
		/// </summary>
		public abstract bool Execute([THandle] System.IntPtr ParentWnd);

        [System.Runtime.CompilerServices.MethodImpl(
             System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]static TCommonDialog()
		{
		     Bootstrap.RuntimeInitializer.Initialize();
			 // The Dialogs unit's class constructor is forced to run before the help message is
			 // registered, so its static state exists before any dialog is created.
			 System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);

            // Registered once, when the type is first used, so every instance compares against the
            // same id. RegisterWindowMessage returns the same id for the same string within a
            // session, which lets the dialog and this class agree on it.
            HelpMsg_0 = Interop.NativeMethods.RegisterWindowMessage("commdlg_help");
			  
		}

		#region WMDestroy method for TCommonDialog
		
		[Borland.Delphi.MessageMethod(Borland.Vcl.Units.Messages.WM_DESTROY)]
		public virtual void WMDestroy(ref Borland.Vcl.TWMNoParams Message)
		{
			System.Object __obj_Message = Message;
			DefaultHandler(ref __obj_Message);
			// The boxed message is read back with as; if the box held a different type afterwards,
			// Message would come back null.
			Message = __obj_Message as Borland.Vcl.TWMNoParams;
			DoClose();
    	}
    	
		#endregion
		
		#region WMInitDialog method for TCommonDialog
		
		[Borland.Delphi.MessageMethod(Borland.Vcl.Units.Messages.WM_INITDIALOG)]
		public virtual void WMInitDialog(ref Borland.Vcl.TWMInitDialog Message)
		{
			DoShow();
			Message.Result = IntPtr.Zero;
    	}
    	
		#endregion
		
		#region WMNCDestroy method for TCommonDialog
		
		[Borland.Delphi.MessageMethod(Borland.Vcl.Units.Messages.WM_NCDESTROY)]
		public virtual void WMNCDestroy(ref Borland.Vcl.TWMNoParams Message)
		{
			System.Object __obj_Message = Message;
			DefaultHandler(ref __obj_Message);
			Message = __obj_Message as Borland.Vcl.TWMNoParams;
			windowHandle = System.IntPtr.Zero;
    	}
    	
		#endregion
		
		#region RunWndProcSafely method for TCommonDialog
		
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		internal void RunWndProcSafely(ref Borland.Vcl.TMessage Message)
		{
   			try
			{
				WndProc(ref Message);
			}
			catch (System.Exception __ex)
			{
				Borland.Delphi.Units.System.ExceptionObject = __ex;
				Borland.Vcl.Units.Forms.Application.HandleException(this);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
    	}
    	
		#endregion
		
		#region DoClose method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void DoClose()
		{
            // Runs from WMDestroy, after the original procedure has processed the message and
            // while windowHandle is still set.
            if (onCloseHandler != null)
                onCloseHandler(this);
    	}
    	
		#endregion
		
		#region DoShow method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void DoShow()
		{
            // Runs from WMInitDialog, after the dialog has been centred and subclassed.
            if (onShowHandler != null)
                onShowHandler(this);
    	}
    	
		#endregion
		
		#region WndProc method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, UnmanagedCode=true)]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void WndProc(ref Borland.Vcl.TMessage Message)
		{
	    	// The message is boxed so Dispatch can take it by reference as an object, then read
	    	// back with as; if the box held another type afterwards, Message would be null.
	    	System.Object __dispatchMessage = Message;
			    Dispatch(ref __dispatchMessage);
			Message = __dispatchMessage as Borland.Vcl.TMessage;
		}
		#endregion
		
		#region MessageHook method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual bool MessageHook(ref Borland.Vcl.TMessage Msg)
		{
			bool MessageHook_Result = false;
			if (Msg.Msg == HelpMsg && HelpContext != 0)
			{
				Borland.Vcl.Units.Forms.Application.HelpContext(HelpContext);
				MessageHook_Result = true;
			}
            return MessageHook_Result;
		}
		#endregion
		
		#region LaunchDialog method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual Borland.Delphi.LongBool LaunchDialog(System.IntPtr DialogData)
		{
			return (Borland.Delphi.LongBool) 0;
		}
		#endregion
		
		#region TaskModalDialog method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual Borland.Delphi.LongBool TaskModalDialog(System.IntPtr DialogData)
		{
			Borland.Delphi.LongBool TaskModalDialog_Result = default(Borland.Delphi.LongBool);
			System.IntPtr ActiveWindow=System.IntPtr.Zero;
			System.Object WindowList=null;
			System.Int32 FocusState=0;
			// Read before DisableTaskWindows runs, so the form that was active before the dialog
			// can be activated again afterwards.
			ActiveWindow = Borland.Vcl.Units.Forms.Application.ActiveFormHandle;
			WindowList = Borland.Vcl.Units.Forms.DisableTaskWindows(System.IntPtr.Zero);
			FocusState = Borland.Vcl.Units.Forms.SaveFocusState();
			try
			{
				// The thunk must exist before LaunchDialog starts, because DialogHook installs it
				// as the dialog's window procedure when WM_INITDIALOG arrives. It wraps
				// RunWndProcSafely, so every subclassed message goes through the exception guard.
				wndProcThunk = Borland.Vcl.Units.WinUtils.MakeObjectInstance(new TWndMethod(RunWndProcSafely));
				try
				{
					// The dialog sends its help message to its owner, the application window, so
					// MessageHook is hooked into that window while the dialog runs.
					Borland.Vcl.Units.Forms.Application.HookMainWindow(new TWindowHook(MessageHook));
					try
					{
					    TaskModalDialog_Result = LaunchDialog(DialogData);
					}
					finally
					{
					    // Cleared first, so DefaultHandler stops calling originalWndProc once the
					    // dialog has returned, even on a path where WM_NCDESTROY was not seen.
					    windowHandle = System.IntPtr.Zero;
					    Borland.Vcl.Units.Forms.Application.UnhookMainWindow(new TWindowHook(MessageHook));
					}
				}
				finally
				{
					// Released only after LaunchDialog has returned and the handle is cleared; the
					// field is then nulled so no later code picks up the freed thunk.
					Borland.Vcl.Units.WinUtils.FreeObjectInstance(wndProcThunk);
					wndProcThunk = null;
				}
			}
			finally
			{
				// Task windows are enabled again before SetActiveWindow, because Windows does not
				// activate a disabled window. ActiveWindow is zero when no form was active when
				// the dialog opened.
				Borland.Vcl.Units.Forms.EnableTaskWindows(WindowList);
				Interop.NativeMethods.SetActiveWindow(ActiveWindow);
				Borland.Vcl.Units.Forms.RestoreFocusState(FocusState);
				// The host window is freed last and the field set to null. Dispose frees the same
				// field only when it is not null, so the two paths do not free it twice.
				System.Object __obj_dialogWindow = dialogWindow;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref __obj_dialogWindow);
				dialogWindow = __obj_dialogWindow as Borland.Vcl.TWinControl;
			}
			return TaskModalDialog_Result;
		}
		#endregion
		
		#region Properties

		protected internal static System.UInt32 HelpMsg {
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
			get
				{
					return HelpMsg_0;
				}
			 
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
			set
				{
					// Writes the shared static, so a new id applies to every instance, not just
					// this one.
					HelpMsg_0 = value;
				}
			
		}

		protected internal string Template {
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
			get
				{
					return templateName;
				}
			 
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
			set
				{
					templateName = value;
				}
			
		}

		[THandle]
		protected internal IntPtr TemplateModule {
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
			get
				{
					return templateModuleHandle;
				}
			 
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
			set
				{
					templateModuleHandle = value;
				}
			
		}

		[Browsable(false)]
		[THandle]
		public IntPtr Handle {
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
			get
				{
					return windowHandle;
				}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool Ctl3D {
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
			get
				{
					return ctl3DEnabled;
				}
			 
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
			set
				{
					ctl3DEnabled = value;
				}
			
		}

		/// <summary>
		/// A value of 0 turns off the help response in MessageHook.
		/// </summary>
		[DefaultValue(0)]
		[Browsable(true)]
		public THelpContext HelpContext {
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
			get
				{
					return helpContextValue;
				}
			 
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
			set
				{
					helpContextValue = value;
				}
			
		}
		#endregion

		#region Constructor, destructor, and support methods

		#region Constructor method for TCommonDialog
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public TCommonDialog(System.ComponentModel.Component AOwner) :base()
		{
			 Bootstrap.RuntimeInitializer.Initialize();
			
	     	// Owner bookkeeping is done by TComponentHelper before any of the dialog's own fields
	     	// are set.
	     	TComponentHelper.Create(this, AOwner);

			ctl3DEnabled = true;
			
			// Created once and held in a field for the lifetime of the component, so a native
			// caller of the hook always has a reachable delegate; a delegate that has been
			// collected cannot be called back.
			dialogHookDelegate = new TFNCommDlgHook(DialogHook);
			
		}
		#endregion

	 	[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
                if (dialogWindow != null)
                {
                    ((object)dialogWindow as DialogHostWindows.DialogHostWindow).CommonDialog = null;
                    System.Object __obj_dialogWindow = dialogWindow;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref __obj_dialogWindow);
                    dialogWindow = __obj_dialogWindow as Borland.Vcl.TWinControl;
                }
				base.Dispose();
				Disposed_ = true;
			}
		}

        #endregion

		#region Public methods

	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.SafeSubWindows)]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public virtual bool Execute()
		{
			bool Execute_Result = false;
			System.IntPtr ParentWnd=System.IntPtr.Zero;
	      if(Borland.Vcl.Units.Forms.Application.ModalPopupMode != Borland.Vcl.TPopupMode.pmNone)
			{
				ParentWnd = Borland.Vcl.Units.Forms.Application.ActiveFormHandle;
				if (ParentWnd == System.IntPtr.Zero)
					ParentWnd = Borland.Vcl.Units.Dialogs.GetDialogOwnerHandle();
			}
			else
				ParentWnd = Borland.Vcl.Units.Dialogs.GetDialogOwnerHandle();
			Execute_Result = Execute(ParentWnd);
			return Execute_Result;
		}

		#region DialogHook method for TCommonDialog

	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		[return: THandle]
		public System.IntPtr DialogHook([THandle] System.IntPtr Wnd, uint Msg, [THandle] System.IntPtr WParam, [THandle] System.IntPtr LParam)
		{
			System.IntPtr DialogHook_Result = System.IntPtr.Zero;
			if (Msg == Borland.Vcl.Units.Messages.WM_INITDIALOG)
			{
				// At this point the window is not yet subclassed, so any messages the move
				// produces reach the dialog's own procedure and not the thunk.
				Borland.Vcl.Units.Dialogs.CenterWindowOnMonitor(Wnd);
				windowHandle = Wnd;
				// SetWindowLong returns the previous window procedure. DefaultHandler chains every
				// message to it, so it has to be stored here, before any message reaches the
				// thunk.
				originalWndProc = Interop.NativeMethods.SetWindowLong(Wnd, GWL_WNDPROC, wndProcThunk);
				// The dialog received WM_INITDIALOG before it was subclassed, so the same message
				// is sent once more through the thunk; this is what makes WMInitDialog run and
				// OnShow fire.
				Interop.NativeMethods.CallWindowProc(wndProcThunk, Wnd, Msg, WParam, LParam);
			}
			return DialogHook_Result;
		}

		private const int GWL_WNDPROC = -4;

		#endregion

		#region DefaultHandler method for TCommonDialog

	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, UnmanagedCode=true)]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public virtual void DefaultHandler(ref System.Object Message)
		{
			if (windowHandle != System.IntPtr.Zero)
			{
				Borland.Vcl.TMessage __msg = Borland.Vcl.Units.Messages.UnwrapMessage(Message);
				__msg.Result = Interop.NativeMethods.CallWindowProc(originalWndProc, windowHandle, (uint)__msg.Msg, __msg.WParam, __msg.LParam);
			}
		}

		#endregion
		#endregion

		#region Events

	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClose()
		{
			return onCloseHandler;
		}

	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClose(TNotifyEvent Value)
		{
			onCloseHandler = Value;
		}

        /// <summary>
        /// Only one handler is held: adding a handler replaces the previous one. To clear it, call
        /// set_OnClose with null.
        /// </summary>
        public event TNotifyEvent OnClose
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
				{
					set_OnClose(value);
				}
			remove
				{
				}
		}

	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnShow()
		{
			return onShowHandler;
		}

	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnShow(TNotifyEvent Value)
		{
			onShowHandler = Value;
		}

        /// <summary>
        /// Only one handler is held: adding a handler replaces the previous one. To clear it, call
        /// set_OnShow with null.
        /// </summary>
        public event TNotifyEvent OnShow
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
				{
					set_OnShow(value);
				}
			remove
				{
				}
		}
		#endregion

		#region Component methods

		#region GetName method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		[return: TComponentName]
		protected internal string GetName()
		{
			string GetName_Result = null;
			GetName_Result = TComponentHelper.GetName(this);
			return GetName_Result;
		}
		
		#endregion
		
		#region get_Name method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		[return: TComponentName]
		public string get_Name()
		{
			string get_Name_Result = null;
			get_Name_Result = GetName();
			return get_Name_Result;
		}
		
		#endregion
		
		#region SetName method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void SetName([System.Runtime.InteropServices.InAttribute()] [TComponentName()] string NewName)
		{
			TComponentHelper.SetName(this, NewName);
			return;
		}

		/// <summary>
		/// Explicit interface members forward to the protected virtual versions, so overrides in
		/// derived dialogs are reached when the component is used through IVclComponent or
		/// IPersistentComponent.
		/// </summary>
		void IVclComponent.SetName(string NewName)
		{
			this.SetName(NewName);
		}
		
		#endregion
		
		#region set_Name method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public void set_Name([System.Runtime.InteropServices.InAttribute()] [TComponentName()] string NewName)
		{
			SetName(NewName);
			return;
		}
		
		#endregion
		
		#region stored_Name method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public bool stored_Name()
		{
			bool stored_Name_Result = false;
			stored_Name_Result = TComponentHelper.stored_Name(this);
			return stored_Name_Result;
		}
		
		#endregion
		
		#region Variant methods

		#region GetTag method for TCommonDialog

	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		[return: Variant]
		protected internal object GetTag()
		{
			object GetTag_Result = null;
			GetTag_Result = TComponentHelper.GetTag(this);
			return GetTag_Result;
		}
		
		#endregion

		#region Tag property for TCommonDialog

		[Browsable(true)]
		[Variant]
		public object Tag {
			[return: Variant]
			get
				{
					return GetTag();
				}
			[param: Variant]
			set
				{
					SetTag(value);
				}
		}

		#endregion
		
		#region SetTag method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal void SetTag([Variant()] object Value)
		{
			TComponentHelper.SetTag(this, Value);
			return;
		}
		
		#endregion
		#endregion
		
		#region ChangeName method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal void ChangeName([System.Runtime.InteropServices.InAttribute()] [TComponentName()] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
			return;
		}
		
		#endregion
		
		#region DefineProperties method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
			return;
		}

		void IPersistentComponent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		#endregion
		
		#region GetChildren method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
			return;
		}

		void IVclComponent.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			this.GetChildren(Proc, Root);
		}
		
		#endregion
		
		#region GetChildOwner method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual System.ComponentModel.Component GetChildOwner()
		{
			System.ComponentModel.Component GetChildOwner_Result = null;
			GetChildOwner_Result = TComponentHelper.GetChildOwner(this);
			return GetChildOwner_Result;
		}

		System.ComponentModel.Component IVclComponent.GetChildOwner()
		{
			return this.GetChildOwner();
		}
		
		#endregion
		
		#region GetChildParent method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual System.ComponentModel.Component GetChildParent()
		{
			System.ComponentModel.Component GetChildParent_Result = null;
			GetChildParent_Result = TComponentHelper.GetChildParent(this);
			return GetChildParent_Result;
		}

		System.ComponentModel.Component IVclComponent.GetChildParent()
		{
			return this.GetChildParent();
		}
		
		#endregion
		
		#region GetOwner method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			System.MarshalByRefObject GetOwner_Result = null;
			GetOwner_Result = TComponentHelper.GetOwner(this);
			return GetOwner_Result;
		}

		System.MarshalByRefObject IPersistentComponent.GetOwner()
		{
			return this.GetOwner();
		}
		
		#endregion
		
		#region GetSiteObject method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal TComponentSite GetSiteObject()
		{
			TComponentSite GetSiteObject_Result = null;
			GetSiteObject_Result = TComponentHelper.GetSiteObject(this);
			return GetSiteObject_Result;
		}
		
		#endregion
		
		#region HandleDisposed method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal void HandleDisposed(object Sender, System.EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
			return;
		}
		
		#endregion
		
		#region Loaded method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
			return;
		}

		void IVclComponent.Loaded()
		{
			this.Loaded();
		}
		
		#endregion
		
		#region Notification method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
			return;
		}

		void IVclComponent.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}
		
		#endregion
		
		#region PaletteCreated method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
			return;
		}

		void IVclComponent.PaletteCreated()
		{
			this.PaletteCreated();
		}
		
		#endregion
		
		#region ReadState method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
			return;
		}

		void IVclComponent.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}
		
		#endregion
		
		#region SetAncestor method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
			return;
		}
		
		#endregion
		
		#region SetDesigning method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
			return;
		}
		
		#endregion
		
		#region SetInline method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline(this, Value);
			return;
		}
		
		#endregion
		
		#region SetDesignInstance method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
			return;
		}
		
		#endregion
		
		#region SetChildOrder method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
			return;
		}

		void IVclComponent.SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
		}
		
		#endregion
		
		#region Updating method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
			return;
		}

		void IVclComponent.Updating()
		{
			this.Updating();
		}
		
		#endregion
		
		#region Updated method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
			return;
		}

		void IVclComponent.Updated()
		{
			this.Updated();
		}
		
		#endregion
		
		#region ValidateRename method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.InAttribute()] string CurName, [System.Runtime.InteropServices.InAttribute()] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
			return;
		}

		void IVclComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}
		
		#endregion
		
		#region ValidateContainer method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
			return;
		}

		void IVclComponent.ValidateContainer(System.ComponentModel.Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}
		
		#endregion
		
		#region ValidateInsert method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
			return;
		}

		void IVclComponent.ValidateInsert(System.ComponentModel.Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}
		
		#endregion
		
		#region WriteState method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
			return;
		}

		void IVclComponent.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		}
		#endregion

		#region Public methods
		#region DestroyComponents method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
			return;
		}
		
		#endregion
		
		#region Destroying method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public void Destroying()
		{
			TComponentHelper.Destroying(this);
			return;
		}
		
		#endregion
		
		#region ExecuteAction method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public virtual bool ExecuteAction(TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this, Action);
		}
		
		#endregion
		
		#region FindComponent method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.InAttribute()] string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}
		
		#endregion
		
		#region FreeNotification method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public void FreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
			return;
		}
		
		#endregion
		
		#region RemoveFreeNotification method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
			return;
		}
		
		#endregion
		
		#region GetEnumerator method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}
		
		#endregion
		
		#region GetParentComponent method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public virtual System.ComponentModel.Component GetParentComponent()
		{
			return TComponentHelper.GetParentComponent(this);
		}
		
		#endregion
		
		#region GetNamePath method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}
		
		#endregion
		
		#region HasParent method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public virtual bool HasParent()
		{
			return TComponentHelper.HasParent(this);
		}
		
		#endregion
		
		#region InsertComponent method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public void InsertComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
			return;
		}
		
		#endregion
		
		#region RemoveComponent method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public void RemoveComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
			return;
		}
		
		#endregion
		
		#region SetParentComponent method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public virtual void SetParentComponent(System.ComponentModel.Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
			return;
		}
		
		#endregion
		
		#region SetSubComponent method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
			return;
		}
		
		#endregion
		
		#region UpdateAction method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public virtual bool UpdateAction(TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}
		
		#endregion
		
		#region IsImplementorOf method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public bool IsImplementorOf([System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface()] object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}
		
		#endregion
		
		#region ReferenceInterface method for TCommonDialog
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public bool ReferenceInterface([System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface()] object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		#endregion
		#endregion

		#region Static methods
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.InAttribute()] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
			return;
		}
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
			return;
		}
		#endregion
		#endregion
		#region Persistent methods

	 	/// <summary>
	 	/// Persistence methods pass this to TPersistentHelper and hold no logic of their own.
	 	/// </summary>
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
			return;
		}

		void IPersistentComponent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		#endregion
		#region Object methods

	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
        public void Free()
        {
			Borland.Delphi.TObjectHelper.Free(this);
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TCommonDialog.CommonDialogClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TCommonDialog.CommonDialogClass Self, [System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(TCommonDialog.CommonDialogClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(TCommonDialog.CommonDialogClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TCommonDialog.CommonDialogClass Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TCommonDialog.CommonDialogClass Self, [System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TCommonDialog.CommonDialogClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
		#endregion

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class CommonDialogClass : Borland.Delphi.ComponentClassType
        {
            public static CommonDialogClass SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]

            static CommonDialogClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                SharedInstance = new CommonDialogClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCommonDialog).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CommonDialogClass()
            {
				Bootstrap.RuntimeInitializer.Initialize();
				// Ties this class reference to TCommonDialog; the Class methods that receive it as
				// Self resolve against this type handle.
				FInstanceTypeHandle = typeof(TCommonDialog).TypeHandle;
            }
            [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            [SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
            public virtual object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return null;
            }
			
			#region UpdateRegistry method for TCommonDialog.CommonDialogClass 
	 	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
 		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
		protected internal virtual void UpdateRegistry(bool Register, [InAttribute()] string ClassID, [InAttribute()] string ProgID)
		{
			TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
		}
		
			#endregion
        }
    }

	#endregion
}
