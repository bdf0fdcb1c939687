/*
 * Wraps raw message records in typed classes so handlers can read and write message parameters
 * through named properties instead of raw fields. Each message class has a nested factory. The
 * factory's static constructor builds one SharedInstance and then forces the message class's own
 * static constructor. Each factory records the type handle of the message class it builds and a
 * parent factory, and its two CreateInstance overloads return either an empty wrapper or one built
 * around an existing TMessage. Every message class and the popup struct force the class
 * constructor of a unit type (Controls or Messages) before first use, so that unit's static state
 * is set up before any accessor runs. Apart from the type check on the control, the property
 * accessors only forward to inherited accessors for WParam, LParam or the stored object.
 */
namespace Borland.Vcl
{
    using System;
    using Borland.Delphi;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using Borland.Vcl;
    using Borland.Vcl.Units;

    /// <summary>
    /// Message that carries an object reference and exposes it as a TControl; the reference itself
    /// lives in the inherited object-message storage.
    /// </summary>
    [TUnitName("Borland.Vcl.Controls")]
	public class TCMControlMsg : TCMObjectMsg
	{
        /// <summary>
        /// Uses an as-cast, so the result is null both when nothing is stored and when the stored
        /// object is not a TControl; callers get null rather than an exception and must check for
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TControl GetControl()
		{
		    return this.GetLObject() as TControl;
		}

        /// <summary>
        /// Stores the control in the inherited object slot via SetLObject, so a later GetControl
        /// returns the same reference; a null Value is passed on unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetControl([In] TControl Value)
		{
			this.SetLObject(Value);
		}

		/// <summary>
		/// Browsable(false) hides this from the designer property grid; both accessors go through
		/// GetControl and SetControl, so the public property and the protected internal methods
		/// always give the same result.
		/// </summary>
		[Browsable(false)]
        public TControl Control
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    return this.GetControl();
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
			{
			    this.SetControl(value);
			}
		}

        /// <summary>
        /// Forces the Controls unit type's class constructor to run before this class is used;
        /// RunClassConstructor does nothing if that constructor has already run, so creating many
        /// messages adds no repeated setup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCMControlMsg()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        }

        /// <summary>
        /// Parameterless form that the factory's CreateInstance() uses; all state is left to the
        /// base constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCMControlMsg()
        {
        }

        /// <summary>
        /// Wraps an existing TMessage; the base constructor handles Message, and this class adds
        /// nothing to that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCMControlMsg(TMessage Message)
            :
                base(Message)
        {
        }

        /// <summary>
        /// Factory for TCMControlMsg. It is marked not CLS-compliant and not COM-visible, and it
        /// links to TCMObjectMsg's factory through FClassParent, matching the base class of the
        /// message it builds.
        /// </summary>
        [CLSCompliant(false)]
		[ComVisible(false)]
        public class ControlMessageTypeInfo : TCMObjectMsg.ObjectMsgFactory
        {
            /// <summary>
            /// Assigned once by the static constructor; the public constructor still allows further
            /// instances, and each of them gets the same two field values.
            /// </summary>
            public static TCMControlMsg.ControlMessageTypeInfo SharedInstance;

            /// <summary>
            /// Records which message type this factory builds and which factory stands above it;
            /// CreateInstance does not read these fields.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ControlMessageTypeInfo()
            {
                this.FInstanceTypeHandle = typeof(TCMControlMsg).TypeHandle;
                // Links to the ObjectMsgFactory instance, the factory of TCMObjectMsg, which is
                // the direct base class of TCMControlMsg.
                this.FClassParent = TCMObjectMsg.ObjectMsgFactory.Instance;
            }

            /// <summary>
            /// SharedInstance is created first, so the factory already exists when TCMControlMsg's
            /// class constructor is forced next; that constructor then forces the Controls unit
            /// initialization.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ControlMessageTypeInfo()
            {
                TCMControlMsg.ControlMessageTypeInfo.SharedInstance = new TCMControlMsg.ControlMessageTypeInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCMControlMsg).TypeHandle);
            }

            /// <summary>
            /// Returns a new, empty TCMControlMsg on each call, typed as object so callers can use
            /// any factory of this shape without knowing the concrete message class.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new TCMControlMsg();
                return result;
            }

            /// <summary>
            /// Returns a new wrapper around Message on each call; successive calls with the same
            /// Message give distinct wrapper objects.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message)
            {
                object result = new TCMControlMsg(Message);
                return result;
            }
        }
	}

	/// <summary>
	/// Plain value type with three public fields; its default value has PopupID 0, PopupWnd
	/// IntPtr.Zero and IsPopup false.
	/// </summary>
	public struct TPopupFormInfo
	{
		public int PopupID;

		public IntPtr PopupWnd;

		public bool IsPopup;

        /// <summary>
        /// Runs the Controls unit class constructor. A struct's static constructor runs when a
        /// static member is accessed, not when a default value is made, such as a new array
        /// element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TPopupFormInfo()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        }
    }

    /// <summary>
    /// Command message view: ItemID and NotifyCode go through the low and high WParam accessors,
    /// and Ctl reads LParam through the window-handle accessor.
    /// </summary>
    [TUnitName("Borland.Vcl.Messages")]
	public class TWMCommand : TWMNoParams
	{
		/// <summary>
		/// Typed ushort, so it holds values from 0 to 65535 and cannot be negative.
		/// </summary>
		[Browsable(false)]
		public ushort ItemID
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    return this.GetWParamLo();
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
			{
			    this.SetWParamLo(value);
			}
		}

		/// <summary>
		/// Counterpart of ItemID: it uses the high-part WParam accessor where ItemID uses the
		/// low-part one.
		/// </summary>
		[Browsable(false)]
		public ushort NotifyCode
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    return this.GetWParamHi();
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
			{
			    this.SetWParamHi(value);
			}
		}

		/// <summary>
		/// Marked THandle and read through the HWND-specific LParam accessor, unlike
		/// TWMShowWindow.Status, which uses plain GetLParam.
		/// </summary>
		[Browsable(false), THandle()]
        public IntPtr Ctl
		{
            [return : THandle()]
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    IntPtr result = this.GetLParamHWND();
			    return result;
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In, THandle()]
            set
			{
			    this.SetLParamHWND(value);
			}
		}

        /// <summary>
        /// Forces the Messages unit type's class constructor, the unit named in TUnitName on this
        /// class, before the class is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TWMCommand()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TWMCommand()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TWMCommand(TMessage Message)
            :
                base(Message)
        {
        }

        /// <summary>
        /// Factory for TWMCommand, linked to the shared no-params class info because TWMCommand
        /// derives from TWMNoParams.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class CommandMessageTypeInfo : TWMNoParams.NoParamsMessageClass
        {
            public static TWMCommand.CommandMessageTypeInfo SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CommandMessageTypeInfo()
            {
                this.FInstanceTypeHandle = typeof(TWMCommand).TypeHandle;
                this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static CommandMessageTypeInfo()
            {
                // The same order as the other factories: the shared factory is built first, then
                // TWMCommand's class constructor is forced, which in turn forces the Messages
                // unit.
                TWMCommand.CommandMessageTypeInfo.SharedInstance = new TWMCommand.CommandMessageTypeInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMCommand).TypeHandle);
            }

            /// <summary>
            /// Each overload returns a new TWMCommand per call; the Message overload hands the
            /// record to the base constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new TWMCommand();
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message)
            {
                object result = new TWMCommand(Message);
                return result;
            }
        }
    }

    /// <summary>
    /// Activation message view: Active and Minimized go through the low and high WParam accessors,
    /// and ActiveWindow reads LParam as a window handle.
    /// </summary>
    [TUnitName("Borland.Vcl.Messages")]
	public class TWMActivate : TWMNoParams
	{
		[Browsable(false)]
		public ushort Active
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    return this.GetWParamLo();
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
			{
			    this.SetWParamLo(value);
			}
		}

		/// <summary>
		/// Read through the WordBool-specific high-part accessor, whereas Active, from the low
		/// part, is returned as a plain ushort.
		/// </summary>
		[Browsable(false)]
		public WordBool Minimized
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    return this.GetWParamHiWordBool();
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
			{
			    this.SetWParamHiWordBool(value);
			}
		}

		/// <summary>
		/// Uses the same HWND accessor pair as TWMCommand.Ctl, so both messages handle handle
		/// values in the same way.
		/// </summary>
		[Browsable(false), THandle()]
        public IntPtr ActiveWindow
		{
            [return : THandle()]
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    IntPtr result = this.GetLParamHWND();
			    return result;
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In, THandle()]
            set
			{
			    this.SetLParamHWND(value);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TWMActivate()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TWMActivate()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TWMActivate(TMessage Message)
            :
                base(Message)
        {
        }

        /// <summary>
        /// Factory for TWMActivate, linked to the shared no-params class info like the other
        /// TWMNoParams factories here.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ActivateMessageTypeInfo : TWMNoParams.NoParamsMessageClass
        {
            public static TWMActivate.ActivateMessageTypeInfo SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ActivateMessageTypeInfo()
            {
                this.FInstanceTypeHandle = typeof(TWMActivate).TypeHandle;
                this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ActivateMessageTypeInfo()
            {
                // Builds the shared factory first, then forces TWMActivate's class constructor
                // and, through it, the Messages unit initialization.
                TWMActivate.ActivateMessageTypeInfo.SharedInstance = new TWMActivate.ActivateMessageTypeInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMActivate).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new TWMActivate();
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message)
            {
                object result = new TWMActivate(Message);
                return result;
            }
        }
    }

	/// <summary>
	/// Exposes only WParam, as the handle-sized Source value; no property reads LParam in this
	/// class.
	/// </summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMQueryEndSession : TWMNoParams
	{
		/// <summary>
		/// Typed IntPtr, so the value keeps pointer width in both 32-bit and 64-bit processes; it
		/// is read with plain GetWParam, not a word split.
		/// </summary>
		[Browsable(false), THandle()]
        public IntPtr Source
		{
            [return : THandle()]
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    IntPtr result = this.GetWParam();
			    return result;
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In, THandle()]
            set
			{
			    this.SetWParam(value);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TWMQueryEndSession()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TWMQueryEndSession()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TWMQueryEndSession(TMessage Message)
            :
                base(Message)
        {
        }

        /// <summary>
        /// Factory for TWMQueryEndSession; its CreateInstance overloads follow the same pattern as
        /// the other factories in this namespace.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class QueryEndSessionTypeInfo : TWMNoParams.NoParamsMessageClass
        {
            public static TWMQueryEndSession.QueryEndSessionTypeInfo SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QueryEndSessionTypeInfo()
            {
                this.FInstanceTypeHandle = typeof(TWMQueryEndSession).TypeHandle;
                this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static QueryEndSessionTypeInfo()
            {
                TWMQueryEndSession.QueryEndSessionTypeInfo.SharedInstance = new TWMQueryEndSession.QueryEndSessionTypeInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMQueryEndSession).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new TWMQueryEndSession();
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message)
            {
                object result = new TWMQueryEndSession(Message);
                return result;
            }
        }
    }

    /// <summary>
    /// System command view: CmdType comes from WParam, and LParam is offered as a handle (Viewer),
    /// as an unsigned low part (Key) and as signed low and high parts (XPos, YPos).
    /// </summary>
    [TUnitName("Borland.Vcl.Messages")]
	public class TWMSysCommand : TWMNoParams
	{
		[Browsable(false), THandle()]
        public IntPtr CmdType
		{
            [return : THandle()]
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    IntPtr result = this.GetWParam();
			    return result;
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In, THandle()]
            set
			{
			    this.SetWParam(value);
			}
		}

		/// <summary>
		/// Reads LParam through the HWND accessor, while CmdType above uses plain GetWParam.
		/// </summary>
		[Browsable(false), THandle()]
        public IntPtr Viewer
		{
            [return : THandle()]
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    IntPtr result = this.GetLParamHWND();
			    return result;
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In, THandle()]
            set
			{
			    this.SetLParamHWND(value);
			}
		}

		/// <summary>
		/// Unsigned view of the low LParam part, so it holds values from 0 to 65535.
		/// </summary>
		[Browsable(false)]
		public ushort Key
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    return this.GetLParamLo();
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
			{
			    this.SetLParamLo(value);
			}
		}

		/// <summary>
		/// Signed short, so a value such as -5 can be stored here, which the unsigned Key cannot
		/// hold.
		/// </summary>
		[Browsable(false)]
		public short XPos
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    return this.GetLParamLoSmall();
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
			{
			    this.SetLParamLoSmall(value);
			}
		}

		/// <summary>
		/// Signed counterpart of XPos, taken from the high LParam part through the Small accessors.
		/// </summary>
		[Browsable(false)]
		public short YPos
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    return this.GetLParamHiSmall();
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
			{
			    this.SetLParamHiSmall(value);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TWMSysCommand()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TWMSysCommand()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TWMSysCommand(TMessage Message)
            :
                base(Message)
        {
        }

        /// <summary>
        /// Factory for TWMSysCommand, linked to the shared no-params class info.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class SysCommandTypeInfo : TWMNoParams.NoParamsMessageClass
        {
            public static TWMSysCommand.SysCommandTypeInfo SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SysCommandTypeInfo()
            {
                this.FInstanceTypeHandle = typeof(TWMSysCommand).TypeHandle;
                this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static SysCommandTypeInfo()
            {
                TWMSysCommand.SysCommandTypeInfo.SharedInstance = new TWMSysCommand.SysCommandTypeInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMSysCommand).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new TWMSysCommand();
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message)
            {
                object result = new TWMSysCommand(Message);
                return result;
            }
        }
    }

    /// <summary>
    /// Show-window view: Show reads WParam as a LongBool, and Status reads the whole LParam as an
    /// IntPtr.
    /// </summary>
    [TUnitName("Borland.Vcl.Messages")]
	public class TWMShowWindow : TWMNoParams
	{
		/// <summary>
		/// LongBool is read through the Boolean WParam accessor rather than through a low or high
		/// part, as the word-sized fields in other classes are.
		/// </summary>
		[Browsable(false)]
		public LongBool Show
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    return this.GetWParamBool();
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
			{
			    this.SetWParamBool(value);
			}
		}

		/// <summary>
		/// Uses plain GetLParam rather than the HWND accessor, so the value is carried as a raw
		/// pointer-sized number.
		/// </summary>
		[Browsable(false), THandle()]
        public IntPtr Status
		{
            [return : THandle()]
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
			    IntPtr result = this.GetLParam();
			    return result;
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In, THandle()]
            set
			{
			    this.SetLParam(value);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TWMShowWindow()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TWMShowWindow()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TWMShowWindow(TMessage Message)
            :
                base(Message)
        {
        }

        /// <summary>
        /// Factory for TWMShowWindow, linked to the shared no-params class info.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ShowWindowTypeInfo : TWMNoParams.NoParamsMessageClass
        {
            public static TWMShowWindow.ShowWindowTypeInfo SharedInstance;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ShowWindowTypeInfo()
            {
                this.FInstanceTypeHandle = typeof(TWMShowWindow).TypeHandle;
                this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ShowWindowTypeInfo()
            {
                TWMShowWindow.ShowWindowTypeInfo.SharedInstance = new TWMShowWindow.ShowWindowTypeInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMShowWindow).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new TWMShowWindow();
                return result;
            }

            /// <summary>
            /// Returns a new TWMShowWindow wrapped around Message on each call; the base
            /// constructor decides how the record's fields are held.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message)
            {
                object result = new TWMShowWindow(Message);
                return result;
            }
        }
    }
}
