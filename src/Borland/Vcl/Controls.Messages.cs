using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
namespace Borland.Vcl
{
	/// <summary>
	/// Mouse wheel message of the Controls unit. The shift state is kept in the low word of WParam
	/// and the signed wheel delta in the high word.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
	public class TCMMouseWheel: Borland.Vcl.TWMPosition
	{
		#region Methods (4) 

		// Public Methods (2) 

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCMMouseWheel() : base()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCMMouseWheel(TMessage Message) : base(Message)
		{
		}

		// Protected Internal Methods (2) 

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TShiftState GetShiftState()
		{
			// The low word of WParam goes through ShiftSetBits. The result is then cast to a byte,
			// so only its low eight bits reach TShiftState. Under the default unchecked context,
			// for example, 0x105 would become 0x05.
			return (TShiftState)(byte) Borland.Delphi.Units.System.ShiftSetBits(this.GetWParamLo(), 1, 0, 2, 0);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetShiftState([System.Runtime.InteropServices.In()] TShiftState Value)
		{
			this.SetWParamLo((byte) Value);
		}

		#endregion Methods 

		#region Properties (2) 

		// Public Properties (2) 

		[Browsable(false)]
		public  TShiftState ShiftState
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.GetShiftState();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.SetShiftState(value);
			}
		}

		[Browsable(false)]
		public  short WheelDelta
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The high word of WParam is read as a signed 16-bit value, in the same way as
				// TWMMouseWheel.WheelDelta. A high word of 0xFF88 gives -120.
				return this.GetWParamHiSmall();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.SetWParamHiSmall(value);
			}
		}

		#endregion Properties 

		#region Class Array And Functions (1) 

		/// <summary>
		/// Type info for TCMMouseWheel, shared through Instance. It creates a message either empty
		/// or wrapping a raw TMessage. The result is returned as Object, so callers can create the
		/// type without naming it.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class CMMouseWheelTypeInfo : TWMPosition.PositionMessageClass
		{

			// Public Static Fields (1) 

			public static TCMMouseWheel.CMMouseWheelTypeInfo Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CMMouseWheelTypeInfo()
				: base()
			{
				FInstanceTypeHandle = typeof(TCMMouseWheel).TypeHandle;
				// The parent link mirrors the class hierarchy: the type info of TCMMouseWheel
				// points to the type info of its base, TWMPosition.
				FClassParent = TWMPosition.PositionMessageClass.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static CMMouseWheelTypeInfo()
			{
				// Instance is assigned before TCMMouseWheel's static constructor is forced to run,
				// so code reached from that chain already finds it set.
				Instance = new TCMMouseWheel.CMMouseWheelTypeInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCMMouseWheel).TypeHandle);
			}

			// Public Methods (2) 

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance()
			{
				// Every call returns a new object; no message instance is shared.
				Object Result = new TCMMouseWheel();
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance(TMessage Message)
			{
				Object Result = new TCMMouseWheel(Message);
				return Result;
			}
		
		}
		#endregion Class Array And Functions (1) 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TCMMouseWheel()
		{
			// This runs the class constructor of the unit named in TUnitName, so that unit is
			// initialized before any TCMMouseWheel is created. RunClassConstructor does nothing
			// once that constructor has already run.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}
	}


}
namespace Borland.Vcl
{
	/// <summary>
	/// Mouse activation message. WParam is exposed as Reserved, and the object in the LParam slot
	/// as a TMouseActivateRec.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
	public class TCMMouseActivate: Borland.Vcl.TCMObjectMsg
	{
		#region Methods (4) 

		// Public Methods (2) 

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCMMouseActivate() : base()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCMMouseActivate(TMessage Message) : base(Message)
		{
		}

		// Protected Internal Methods (2) 

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TMouseActivateRec GetMouseActivateRec()
		{
			// LParam's object slot must hold a TMouseActivateRec. Any other object type there
			// makes this cast throw InvalidCastException.
			return (TMouseActivateRec) this.GetLObject();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetMouseActivateRec(TMouseActivateRec Value)
		{
			this.SetLObject(Value);
		}

		#endregion Methods 

		#region Properties (2) 

		// Public Properties (2) 

		[THandle]
		[Browsable(false)]
		public  nint Reserved
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				return this.GetWParam();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: THandle]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.SetWParam(value);
			}
		}

		[Browsable(false)]
		public  TMouseActivateRec MouseActivateRec
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.GetMouseActivateRec();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.SetMouseActivateRec(value);
			}
		}

		#endregion Properties 

		#region Class Array And Functions (1) 

		/// <summary>
		/// Type info for TCMMouseActivate. Its single shared object is held in Instance125.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class CMMouseActivateTypeInfo : TCMObjectMsg.ObjectMsgFactory
		{

			// Public Static Fields (1) 

			public static TCMMouseActivate.CMMouseActivateTypeInfo Instance125;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CMMouseActivateTypeInfo()
				: base()
			{
				FInstanceTypeHandle = typeof(TCMMouseActivate).TypeHandle;
				FClassParent = TCMObjectMsg.ObjectMsgFactory.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static CMMouseActivateTypeInfo()
			{
				// Instance125 is set before TCMMouseActivate's static constructor runs, so that
				// chain finds it assigned.
				Instance125 = new TCMMouseActivate.CMMouseActivateTypeInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCMMouseActivate).TypeHandle);
			}

			// Public Methods (2) 

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance()
			{
				Object Result = new TCMMouseActivate();
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance(TMessage Message)
			{
				Object Result = new TCMMouseActivate(Message);
				return Result;
			}
		
		}
		#endregion Class Array And Functions (1) 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TCMMouseActivate()
		{
			// The Controls unit's class constructor runs before any TCMMouseActivate is created.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}
	}


}
namespace Borland.Vcl
{
	/// <summary>
	/// Get-text message. WParam is the buffer limit and LParam is the text buffer.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMGetText: Borland.Vcl.TWMNoParams
	{
		#region Methods (2) 

		// Public Methods (2) 

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMGetText() : base()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMGetText(TMessage Message) : base(Message)
		{
		}

		#endregion Methods 

		#region Properties (2) 

		// Public Properties (2) 

		[THandle]
		[Browsable(false)]
		public  nint TextMax
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// Under the Windows get-text layout, WParam is the buffer size in characters,
				// including the terminating null. A value of 10 lets at most 9 characters be
				// copied.
				return this.GetWParam();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: THandle]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.SetWParam(value);
			}
		}

		[Browsable(false)]
		public  String Text
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The window that handles the message fills the buffer, so Text holds the result
				// only after the message has been handled.
				return this.GetLParamLPSTR();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.SetLParamLPSTR(value);
			}
		}

		#endregion Properties 

		#region Class Array And Functions (1) 

		/// <summary>
		/// Type info for TWMGetText, shared through Instance.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class WMGetTextTypeInfo : TWMNoParams.NoParamsMessageClass
		{

			// Public Static Fields (1) 

			public static TWMGetText.WMGetTextTypeInfo Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMGetTextTypeInfo()
				: base()
			{
				FInstanceTypeHandle = typeof(TWMGetText).TypeHandle;
				// Here the parent is NoParamsMessageClass.BaseClassInfo, not an Instance field.
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static WMGetTextTypeInfo()
			{
				// Instance is set before TWMGetText's static constructor is forced to run.
				Instance = new TWMGetText.WMGetTextTypeInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMGetText).TypeHandle);
			}

			// Public Methods (2) 

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance()
			{
				Object Result = new TWMGetText();
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance(TMessage Message)
			{
				Object Result = new TWMGetText(Message);
				return Result;
			}
		
		}
		#endregion Class Array And Functions (1) 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMGetText()
		{
			// The Messages unit's class constructor runs before any TWMGetText is created.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
	}


}
namespace Borland.Vcl
{
	/// <summary>
	/// Set-text message. Only LParam is used, carrying the text to set.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMSetText: Borland.Vcl.TWMNoParams
	{
		#region Methods (2) 

		// Public Methods (2) 

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMSetText() : base()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMSetText(TMessage Message) : base(Message)
		{
		}

		#endregion Methods 

		#region Properties (1) 

		// Public Properties (1) 

		[Browsable(false)]
		public  String Text
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.GetLParamLPSTR();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.SetLParamLPSTR(value);
			}
		}

		#endregion Properties 

		#region Class Array And Functions (1) 

		/// <summary>
		/// Type info for TWMSetText, shared through Instance.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class WMSetTextTypeInfo : TWMNoParams.NoParamsMessageClass
		{

			// Public Static Fields (1) 

			public static TWMSetText.WMSetTextTypeInfo Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMSetTextTypeInfo()
				: base()
			{
				FInstanceTypeHandle = typeof(TWMSetText).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static WMSetTextTypeInfo()
			{
				// Instance is set before TWMSetText's static constructor is forced to run.
				Instance = new TWMSetText.WMSetTextTypeInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMSetText).TypeHandle);
			}

			// Public Methods (2) 

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance()
			{
				Object Result = new TWMSetText();
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance(TMessage Message)
			{
				Object Result = new TWMSetText(Message);
				return Result;
			}
		
		}
		#endregion Class Array And Functions (1) 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMSetText()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
	}


}
namespace Borland.Vcl
{
	/// <summary>
	/// Windows mouse wheel message. Key flags sit in the low word of WParam and the signed delta in
	/// the high word; TWMPosition is the base.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMMouseWheel: Borland.Vcl.TWMPosition
	{
		#region Methods (2) 

		// Public Methods (2) 

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMMouseWheel() : base()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMMouseWheel(TMessage Message) : base(Message)
		{
		}

		#endregion Methods 

		#region Properties (2) 

		// Public Properties (2) 

		[Browsable(false)]
		public  short Keys
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The low word of WParam holds key and button state flags as a bit mask, next to
				// the delta in the high word. Test single bits instead of comparing the whole
				// value.
				return this.GetWParamLoSmall();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.SetWParamLoSmall(value);
			}
		}

		[Browsable(false)]
		public  short WheelDelta
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The high word of WParam is read as a signed 16-bit value, so turning the wheel
				// toward the user gives a negative delta. A high word of 0xFF88 reads as -120,
				// which is one notch under the Windows convention of 120 per notch.
				return this.GetWParamHiSmall();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.SetWParamHiSmall(value);
			}
		}

		#endregion Properties 

		#region Class Array And Functions (1) 

		/// <summary>
		/// Type info for TWMMouseWheel, shared through Instance.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class WMMouseWheelTypeInfo : TWMPosition.PositionMessageClass
		{

			// Public Static Fields (1) 

			public static TWMMouseWheel.WMMouseWheelTypeInfo Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMMouseWheelTypeInfo()
				: base()
			{
				FInstanceTypeHandle = typeof(TWMMouseWheel).TypeHandle;
				FClassParent = TWMPosition.PositionMessageClass.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static WMMouseWheelTypeInfo()
			{
				// Instance is set before TWMMouseWheel's static constructor is forced to run.
				Instance = new TWMMouseWheel.WMMouseWheelTypeInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMMouseWheel).TypeHandle);
			}

			// Public Methods (2) 

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance()
			{
				Object Result = new TWMMouseWheel();
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance(TMessage Message)
			{
				Object Result = new TWMMouseWheel(Message);
				return Result;
			}
		
		}
		#endregion Class Array And Functions (1) 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMMouseWheel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
	}


}
namespace Borland.Vcl
{
	/// <summary>
	/// Context menu message. The window handle is in WParam and TWMPosition is the base.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMContextMenu: Borland.Vcl.TWMPosition
	{
		#region Methods (2) 

		// Public Methods (2) 

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMContextMenu() : base()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMContextMenu(TMessage Message) : base(Message)
		{
		}

		#endregion Methods 

		#region Properties (1) 

		// Public Properties (1) 

		[THandle]
		[Browsable(false)]
		public  nint hWnd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// WParam carries the handle of the window where the menu was requested. Under the
				// Windows layout, LParam holds screen coordinates, which are both -1 when the
				// request came from the keyboard.
				return this.GetWParamHWND();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: THandle]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.SetWParamHWND(value);
			}
		}

		#endregion Properties 

		#region Class Array And Functions (1) 

		/// <summary>
		/// Type info for TWMContextMenu, shared through Instance.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class WMContextMenuTypeInfo : TWMPosition.PositionMessageClass
		{

			// Public Static Fields (1) 

			public static TWMContextMenu.WMContextMenuTypeInfo Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMContextMenuTypeInfo()
				: base()
			{
				FInstanceTypeHandle = typeof(TWMContextMenu).TypeHandle;
				FClassParent = TWMPosition.PositionMessageClass.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static WMContextMenuTypeInfo()
			{
				// Instance is set before TWMContextMenu's static constructor is forced to run.
				Instance = new TWMContextMenu.WMContextMenuTypeInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMContextMenu).TypeHandle);
			}

			// Public Methods (2) 

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance()
			{
				Object Result = new TWMContextMenu();
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance(TMessage Message)
			{
				Object Result = new TWMContextMenu(Message);
				return Result;
			}
		
		}
		#endregion Class Array And Functions (1) 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMContextMenu()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
	}


}
namespace Borland.Vcl
{
	/// <summary>
	/// Notification message. WParam is the control id and LParam points at an NMHDR header that can
	/// be read and written back in place.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMNotify: Borland.Vcl.TWMNoParams
	{
		#region Methods (4) 

		// Public Methods (2) 

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMNotify() : base()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMNotify(TMessage Message) : base(Message)
		{
		}

		// Protected Internal Methods (2) 

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal tagNMHDR GetNMHdr()
		{
			// Precondition: LParam points at a header laid out as tagNMHDR. PtrToStructure returns
			// a fresh managed copy, so changing the result leaves the message untouched until it
			// is passed to SetNMHdr.
			return (tagNMHDR) System.Runtime.InteropServices.Marshal.PtrToStructure(this.LParam, typeof(tagNMHDR));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetNMHdr(tagNMHDR Value)
		{
			// This writes into the block that OriginalMessage.LParam points at. That block must be
			// writable and at least as large as tagNMHDR. Passing false means the old contents of
			// the block are overwritten without being freed first.
			System.Runtime.InteropServices.Marshal.StructureToPtr(Value, this.OriginalMessage.LParam, false);
		}

		#endregion Methods 

		#region Properties (2) 

		// Public Properties (2) 

		[THandle]
		[Browsable(false)]
		public  nint IDCtrl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				return this.GetWParam();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: THandle]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				this.SetWParam(value);
			}
		}

		[Browsable(false)]
		public  tagNMHDR NMHdr
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.GetNMHdr();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.SetNMHdr(value);
			}
		}

		#endregion Properties 

		#region Class Array And Functions (1) 

		/// <summary>
		/// Type info for TWMNotify, shared through Instance.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class WMNotifyTypeInfo : TWMNoParams.NoParamsMessageClass
		{

			// Public Static Fields (1) 

			public static TWMNotify.WMNotifyTypeInfo Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMNotifyTypeInfo()
				: base()
			{
				FInstanceTypeHandle = typeof(TWMNotify).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static WMNotifyTypeInfo()
			{
				// Instance is set before TWMNotify's static constructor is forced to run.
				Instance = new TWMNotify.WMNotifyTypeInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMNotify).TypeHandle);
			}

			// Public Methods (2) 

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance()
			{
				Object Result = new TWMNotify();
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance(TMessage Message)
			{
				Object Result = new TWMNotify(Message);
				return Result;
			}
		
		}
		#endregion Class Array And Functions (1) 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMNotify()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
	}


}
