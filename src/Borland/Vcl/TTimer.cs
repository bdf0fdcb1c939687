/*
 * Wraps a Win32 timer as a component: each instance allocates a hidden window, and that window's
 * WndProc receives the timer message and calls the single OnTimer handler. Enabled, Interval and
 * OnTimer all lead into ApplyTimerState. It kills the one native timer (id 1) on that window and
 * re-creates it when all three settings allow it. Dispose stops the timer and releases the window.
 * Most remaining members forward component, persistence and object behaviour to TComponentHelper,
 * TPersistentHelper and TObjectHelper, and the nested TimerClass acts as the metaclass that
 * creates instances.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Interop;

namespace Borland.Vcl
{
	[RootDesignerSerializer("", "", false)]
	[TUnitName("Borland.Vcl.ExtCtrls")]
	public class TTimer : Component, IDisposable, IVclComponent, IPersistentComponent
	{
		/// <summary>
		/// The timer runs only while this is true, IntervalMs is nonzero and OnTimerHandler is set.
		/// The constructor starts it as true.
		/// </summary>
		internal bool IsEnabled;
		/// <summary>
		/// Period in milliseconds passed to SetTimer. Zero stops the timer without raising an
		/// error.
		/// </summary>
		internal uint IntervalMs;
		/// <summary>
		/// Hidden window from AllocateHWnd that owns the native timer. Dispose resets it to zero
		/// after releasing the window.
		/// </summary>
		internal IntPtr WindowHandle;
		/// <summary>
		/// The only handler: the OnTimer event stores one delegate rather than a chain.
		/// </summary>
		internal TNotifyEvent OnTimerHandler;
		/// <summary>
		/// Set at the end of Dispose so that later Dispose calls do nothing.
		/// </summary>
		protected internal bool Disposed_;
		/// <summary>
		/// Always kills first, so every change restarts the countdown. With Interval 1000 and 700
		/// ms elapsed, setting Interval to 500 makes the next tick come 500 ms after the change,
		/// not 300 ms. The result of KillTimer is not checked, so this also runs when no timer
		/// exists yet.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyTimerState()
		{
			NativeMethods.KillTimer(WindowHandle, (IntPtr)1);
			// A new timer is made only when all three conditions hold. A zero return from SetTimer
			// means the system did not create the timer, and this raises EOutOfResources with a
			// message loaded from the resource strings.
			if (IntervalMs != 0 && IsEnabled && OnTimerHandler != null && NativeMethods.SetTimer(WindowHandle, (IntPtr)1, IntervalMs, null) == IntPtr.Zero)
			{
				throw new EOutOfResources(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(29124)));
			}
		}
		/// <summary>
		/// Reapplies only on a real change, so setting Enabled to its current value leaves the
		/// running countdown untouched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetEnabledState(bool value)
		{
			if (value != IsEnabled)
			{
				IsEnabled = value;
				ApplyTimerState();
			}
		}
		/// <summary>
		/// Same rule as Enabled: assigning the current interval again does not restart the
		/// countdown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetIntervalValue(uint value)
		{
			if (value != IntervalMs)
			{
				IntervalMs = value;
				ApplyTimerState();
			}
		}
		/// <summary>
		/// There is no equality check, so assigning a handler, even the same one, always restarts
		/// the countdown. Assigning null stops the timer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetOnTimerHandler(TNotifyEvent value)
		{
			OnTimerHandler = value;
			ApplyTimerState();
		}
		/// <summary>
		/// Receives every message sent to the hidden window. 275 is the Win32 WM_TIMER message
		/// produced by the SetTimer call in ApplyTimerState. The window owns only this one timer,
		/// so the timer id in WParam is not checked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WndProc(ref TMessage Message)
		{
			if (Message.Msg == 275)
			{
				// Exceptions from the handler do not leave the message dispatch; they go to the
				// application's exception handler. ExceptionObject holds the exception only for
				// the duration of that call.
				try
				{
					Timer();
				}
				catch (Exception e)
				{
					Borland.Delphi.Units.System.ExceptionObject = e;
					Borland.Vcl.Units.Forms.Application.HandleException(this);
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
			else
			{
				// Any other message gets default window processing, and its result is passed back
				// through Message.
				Message.Result = NativeMethods.DefWindowProc(WindowHandle, (uint)Message.Msg, Message.WParam, Message.LParam);
			}
		}
		/// <summary>
		/// Virtual hook called on each tick. Overrides can add work; the base version only invokes
		/// the handler when one is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Timer()
		{
			if (OnTimerHandler != null)
			{
				OnTimerHandler(this);
			}
		}
		/// <summary>
		/// Component setup runs first, then the defaults of enabled and 1000 ms are applied. No
		/// native timer starts here because ApplyTimerState is not called; ticking begins once
		/// OnTimer is assigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TTimer(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			IsEnabled = true;
			IntervalMs = 1000;
			// The WndProc delegate ties messages for the new window to this instance.
			WindowHandle = Borland.Vcl.Units.WinUtils.AllocateHWnd(new TWndMethod(WndProc));
		}
		/// <summary>
		/// IsEnabled is cleared before ApplyTimerState, so that call only kills the timer and never
		/// restarts it. The hidden window is released afterwards. Disposed_ is set last, so a
		/// second Dispose skips all of this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				IsEnabled = false;
				if (WindowHandle != IntPtr.Zero)
				{
					ApplyTimerState();
					Borland.Vcl.Units.WinUtils.DeallocateHWnd(WindowHandle);
					WindowHandle = IntPtr.Zero;
				}
				// Finalization is suppressed before the base component disposes.
				GC.SuppressFinalize(this);
				base.Dispose();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// The setter goes through SetEnabledState, so toggling false and then true restarts the
		/// countdown from the full interval.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				{
					result = IsEnabled;
				}
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetEnabledState(value);
			}
		}
		/// <summary>
		/// Unsigned milliseconds. Zero stops ticks rather than failing, while a nonzero value
		/// resumes them if Enabled and a handler are set.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(1000)]
		public uint Interval
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				uint result;
				{
					result = IntervalMs;
				}
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetIntervalValue(value);
			}
		}
		/// <summary>
		/// get_OnTimer and set_OnTimer are synchronized on this instance, as are the event
		/// accessors that call them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnTimer()
		{
			return OnTimerHandler;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnTimer(TNotifyEvent Value)
		{
			SetOnTimerHandler(Value);
		}
		/// <summary>
		/// Single-slot event: add replaces any previous handler instead of combining. After two +=
		/// operations, only the second handler runs.
		/// </summary>
		public event TNotifyEvent OnTimer
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnTimer(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Remove clears the handler only when the given delegate equals the current one.
				// Removing any other handler leaves the timer running.
				if (OnTimerHandler == value)
				{
					set_OnTimer(null);
				}
			}
		}
		/// <summary>
		/// From here on, the component, persistence and object members forward to helper classes,
		/// passing this instance as the first argument. The explicit interface implementations call
		/// the virtual members, so subclass overrides are also reached through the interfaces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TComponentName]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}
		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TComponentName]
			get
			{
				return GetName();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			[param: TComponentName()]
			set
			{
				SetName(value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetName([In][TComponentName()]string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}
		/// <summary>
		/// Both interface names for renaming, SetName and set_Name, route to the same virtual
		/// SetName.
		/// </summary>
		void IVclComponent.SetName(string NewName)
		{
			this.SetName(NewName);
		}
		void IVclComponent.set_Name(string NewName)
		{
			this.SetName(NewName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}
		[Browsable(true)]
		[Variant()]
		public object Tag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				return GetTag();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: Variant()]
			set
			{
				SetTag(value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetTag([Variant()]object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeName([In][TComponentName()]string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}
		void IPersistentComponent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}
		void IVclComponent.GetChildren(TGetChildProc Proc, Component Root)
		{
			this.GetChildren(Proc, Root);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}
		Component IVclComponent.GetChildOwner()
		{
			return this.GetChildOwner();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}
		Component IVclComponent.GetChildParent()
		{
			return this.GetChildParent();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}
		MarshalByRefObject IPersistentComponent.GetOwner()
		{
			return this.GetOwner();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void HandleDisposed(object Sender, EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}
		void IVclComponent.Loaded()
		{
			this.Loaded();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}
		void IVclComponent.Notification(Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}
		void IVclComponent.PaletteCreated()
		{
			this.PaletteCreated();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}
		void IVclComponent.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)]bool SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline(this, Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetChildOrder(Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}
		void IVclComponent.SetChildOrder(Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}
		void IVclComponent.Updating()
		{
			this.Updating();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}
		void IVclComponent.Updated()
		{
			this.Updated();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateRename(Component AComponent, [In]string CurName, [In]string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateContainer(Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}
		void IVclComponent.ValidateContainer(Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateInsert(Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}
		void IVclComponent.ValidateInsert(Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}
		void IVclComponent.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool ExecuteAction(TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this, Action);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Component FindComponent([In]string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FreeNotification(Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveFreeNotification(Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Component GetParentComponent()
		{
			return TComponentHelper.GetParentComponent(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool HasParent()
		{
			return TComponentHelper.HasParent(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InsertComponent(Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveComponent(Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetParentComponent(Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool UpdateAction(TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsImplementorOf([In][IInterface()]object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ReferenceInterface([In][IInterface()]object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ChangeComponentName(Component Instance, [In]string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetComponentParent(Component Instance, Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}
		/// <summary>
		/// AssignTo and Assign use the persistence helper, so copying between components follows
		/// its rules rather than anything timer-specific; Interval and Enabled are not touched
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		void IPersistentComponent.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		/// <summary>
		/// Free goes through TObjectHelper rather than calling Dispose directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// Class methods take the metaclass explicitly as Self, for example TimerClass.Instance,
		/// instead of working on an instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string ClassName(TTimer.TimerClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(TTimer.TimerClass Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(TTimer.TimerClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type ClassInfo(TTimer.TimerClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(TTimer.TimerClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo MethodAddress(TTimer.TimerClass Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string MethodName(TTimer.TimerClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Forces the ExtCtrls unit's class constructor to run before TTimer is first used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TTimer()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
		}
		/// <summary>
		/// Metaclass for TTimer: FInstanceTypeHandle identifies the instance type, and
		/// CreateInstance builds a TTimer for a given owner.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class TimerClass : ComponentClassType
		{
			public static TTimer.TimerClass Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TimerClass()
			{
				FInstanceTypeHandle = typeof(TTimer).TypeHandle;
			}
			/// <summary>
			/// Creates the shared Instance first, then runs TTimer's static constructor, and
			/// through it the ExtCtrls unit's.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static TimerClass()
			{
				Instance = new TTimer.TimerClass();
				RuntimeHelpers.RunClassConstructor(typeof(TTimer).TypeHandle);
			}
			/// <summary>
			/// The new timer has the constructor defaults and no handler, so no native timer runs
			/// until OnTimer is set. The result is typed as object, and callers cast it to TTimer.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Component AOwner)
			{
				object result = new TTimer(AOwner);
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void UpdateRegistry(bool Register, [In]string ClassID, [In]string ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}
	}
}
