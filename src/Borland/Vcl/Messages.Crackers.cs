using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>Mouse position message: the cursor position is packed in LParam (x low, y high).</summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMPosition : TWMNoParams
	{
		[Browsable(false)]
		public short XPos
		{
			get { return GetLParamLoSmall(); }
			set { SetLParamLoSmall(value); }
		}

		[Browsable(false)]
		public short YPos
		{
			get { return GetLParamHiSmall(); }
			set { SetLParamHiSmall(value); }
		}

		[Browsable(false)]
		public TSmallPoint Pos
		{
			get { return TSmallPoint.Create(GetLParamLoSmall(), GetLParamHiSmall()); }
			set { SetLParamLoSmall(value.X); SetLParamHiSmall(value.Y); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMPosition()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMPosition() : base()
		{
		}

		public TWMPosition(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMPosition(TMessage Message)
		{
			return new TWMPosition(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class PositionMessageClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMPosition.PositionMessageClass Instance;

			static PositionMessageClass()
			{
				Instance = new TWMPosition.PositionMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMPosition).TypeHandle);
			}

			public PositionMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMPosition).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			public override object CreateInstance()
			{
				return new TWMPosition();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TWMPosition(Message);
			}
		}
	}

	/// <summary>Mouse button and move messages: key state in WParam, position in LParam.</summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMMouse : TWMPosition
	{
		[Browsable(false)]
		public int Keys
		{
			get { return unchecked((int)(long)GetWParam()); }
			set { SetWParam(value); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMMouse()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMMouse() : base()
		{
		}

		public TWMMouse(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMMouse(TMessage Message)
		{
			return new TWMMouse(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MouseMessageClass : TWMPosition.PositionMessageClass
		{
			public static TWMMouse.MouseMessageClass Instance;

			static MouseMessageClass()
			{
				Instance = new TWMMouse.MouseMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMMouse).TypeHandle);
			}

			public MouseMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMMouse).TypeHandle;
				FClassParent = TWMPosition.PositionMessageClass.Instance;
			}

			public override object CreateInstance()
			{
				return new TWMMouse();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TWMMouse(Message);
			}
		}
	}

	/// <summary>Non-client mouse message: hit-test code in WParam, screen position in LParam.</summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMNCHitMessage : TWMNoParams
	{
		[Browsable(false)]
		public nint HitTest
		{
			get { return GetWParam(); }
			set { SetWParam(value); }
		}

		[Browsable(false)]
		public short XCursor
		{
			get { return GetLParamLoSmall(); }
			set { SetLParamLoSmall(value); }
		}

		[Browsable(false)]
		public short YCursor
		{
			get { return GetLParamHiSmall(); }
			set { SetLParamHiSmall(value); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMNCHitMessage()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMNCHitMessage() : base()
		{
		}

		public TWMNCHitMessage(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMNCHitMessage(TMessage Message)
		{
			return new TWMNCHitMessage(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class NCHitMessageClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMNCHitMessage.NCHitMessageClass Instance;

			static NCHitMessageClass()
			{
				Instance = new TWMNCHitMessage.NCHitMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMNCHitMessage).TypeHandle);
			}

			public NCHitMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMNCHitMessage).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			public override object CreateInstance()
			{
				return new TWMNCHitMessage();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TWMNCHitMessage(Message);
			}
		}
	}

	/// <summary>WM_PAINT: the device context to paint on (0 to use BeginPaint) in WParam.</summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMPaint : TWMNoParams
	{
		[Browsable(false)]
		public nint DC
		{
			get { return GetWParamHDC(); }
			set { SetWParamHDC(value); }
		}

		[Browsable(false)]
		public nint Unused
		{
			get { return GetLParam(); }
			set { SetLParam(value); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMPaint()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMPaint() : base()
		{
		}

		public TWMPaint(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMPaint(TMessage Message)
		{
			return new TWMPaint(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class PaintMessageClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMPaint.PaintMessageClass Instance;

			static PaintMessageClass()
			{
				Instance = new TWMPaint.PaintMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMPaint).TypeHandle);
			}

			public PaintMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMPaint).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			public override object CreateInstance()
			{
				return new TWMPaint();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TWMPaint(Message);
			}
		}
	}

	/// <summary>WM_MEASUREITEM: control id in WParam, LParam points at a MEASUREITEMSTRUCT.</summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMMeasureItem : TWMNoParams
	{
		[Browsable(false)]
		public nint IDCtl
		{
			get { return GetWParam(); }
			set { SetWParam(value); }
		}

		[Browsable(false)]
		public tagMEASUREITEMSTRUCT MeasureItemStruct
		{
			get { return (tagMEASUREITEMSTRUCT)Marshal.PtrToStructure(LParam, typeof(tagMEASUREITEMSTRUCT)); }
			set { Marshal.StructureToPtr(value, OriginalMessage.LParam, false); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMMeasureItem()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMMeasureItem() : base()
		{
		}

		public TWMMeasureItem(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMMeasureItem(TMessage Message)
		{
			return new TWMMeasureItem(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MeasureItemMessageClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMMeasureItem.MeasureItemMessageClass Instance;

			static MeasureItemMessageClass()
			{
				Instance = new TWMMeasureItem.MeasureItemMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMMeasureItem).TypeHandle);
			}

			public MeasureItemMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMMeasureItem).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			public override object CreateInstance()
			{
				return new TWMMeasureItem();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TWMMeasureItem(Message);
			}
		}
	}

	/// <summary>WM_DELETEITEM: control id in WParam, LParam points at a DELETEITEMSTRUCT.</summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMDeleteItem : TWMNoParams
	{
		[Browsable(false)]
		public nint Ctl
		{
			get { return GetWParam(); }
			set { SetWParam(value); }
		}

		[Browsable(false)]
		public tagDELETEITEMSTRUCT DeleteItemStruct
		{
			get { return (tagDELETEITEMSTRUCT)Marshal.PtrToStructure(LParam, typeof(tagDELETEITEMSTRUCT)); }
			set { Marshal.StructureToPtr(value, OriginalMessage.LParam, false); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMDeleteItem()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMDeleteItem() : base()
		{
		}

		public TWMDeleteItem(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMDeleteItem(TMessage Message)
		{
			return new TWMDeleteItem(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DeleteItemMessageClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMDeleteItem.DeleteItemMessageClass Instance;

			static DeleteItemMessageClass()
			{
				Instance = new TWMDeleteItem.DeleteItemMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMDeleteItem).TypeHandle);
			}

			public DeleteItemMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMDeleteItem).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			public override object CreateInstance()
			{
				return new TWMDeleteItem();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TWMDeleteItem(Message);
			}
		}
	}

	/// <summary>WM_SETCURSOR: window under the cursor in WParam, hit-test code and mouse message in LParam.</summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMSetCursor : TWMNoParams
	{
		[Browsable(false)]
		public nint CursorWnd
		{
			get { return GetWParamHWND(); }
			set { SetWParamHWND(value); }
		}

		[Browsable(false)]
		public short HitTest
		{
			get { return GetLParamLoSmall(); }
			set { SetLParamLoSmall(value); }
		}

		[Browsable(false)]
		public ushort MouseMsg
		{
			get { return GetLParamHi(); }
			set { SetLParamHi(value); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMSetCursor()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMSetCursor() : base()
		{
		}

		public TWMSetCursor(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMSetCursor(TMessage Message)
		{
			return new TWMSetCursor(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class SetCursorMessageClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMSetCursor.SetCursorMessageClass Instance;

			static SetCursorMessageClass()
			{
				Instance = new TWMSetCursor.SetCursorMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMSetCursor).TypeHandle);
			}

			public SetCursorMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMSetCursor).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			public override object CreateInstance()
			{
				return new TWMSetCursor();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TWMSetCursor(Message);
			}
		}
	}

	/// <summary>WM_MENUCHAR: the character in the low word of WParam, the menu flags in the high word, the menu in LParam.</summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMMenuChar : TWMNoParams
	{
		[Browsable(false)]
		public char User
		{
			get { return (char)GetWParamLo(); }
			set { SetWParamLo(value); }
		}

		[Browsable(false)]
		public ushort MenuFlag
		{
			get { return GetWParamHi(); }
			set { SetWParamHi(value); }
		}

		[Browsable(false)]
		public nint Menu
		{
			get { return GetLParamHMENU(); }
			set { SetLParamHMENU(value); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMMenuChar()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMMenuChar() : base()
		{
		}

		public TWMMenuChar(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMMenuChar(TMessage Message)
		{
			return new TWMMenuChar(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MenuCharMessageClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMMenuChar.MenuCharMessageClass Instance;

			static MenuCharMessageClass()
			{
				Instance = new TWMMenuChar.MenuCharMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMMenuChar).TypeHandle);
			}

			public MenuCharMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMMenuChar).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			public override object CreateInstance()
			{
				return new TWMMenuChar();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TWMMenuChar(Message);
			}
		}
	}

	/// <summary>WM_CHARTOITEM and WM_VKEYTOITEM: key and caret position in WParam, list box in LParam.</summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMCharToItem : TWMNoParams
	{
		[Browsable(false)]
		public ushort Key
		{
			get { return GetWParamLo(); }
			set { SetWParamLo(value); }
		}

		[Browsable(false)]
		public ushort CaretPos
		{
			get { return GetWParamHi(); }
			set { SetWParamHi(value); }
		}

		[Browsable(false)]
		public nint ListBox
		{
			get { return GetLParamHWND(); }
			set { SetLParamHWND(value); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMCharToItem()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMCharToItem() : base()
		{
		}

		public TWMCharToItem(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMCharToItem(TMessage Message)
		{
			return new TWMCharToItem(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class CharToItemMessageClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMCharToItem.CharToItemMessageClass Instance;

			static CharToItemMessageClass()
			{
				Instance = new TWMCharToItem.CharToItemMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMCharToItem).TypeHandle);
			}

			public CharToItemMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMCharToItem).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			public override object CreateInstance()
			{
				return new TWMCharToItem();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TWMCharToItem(Message);
			}
		}
	}

	/// <summary>WM_SETFOCUS: the window that lost the focus in WParam.</summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMSetFocus : TWMNoParams
	{
		[Browsable(false)]
		public nint FocusedWnd
		{
			get { return GetWParamHWND(); }
			set { SetWParamHWND(value); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMSetFocus()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMSetFocus() : base()
		{
		}

		public TWMSetFocus(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMSetFocus(TMessage Message)
		{
			return new TWMSetFocus(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class SetFocusMessageClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMSetFocus.SetFocusMessageClass Instance;

			static SetFocusMessageClass()
			{
				Instance = new TWMSetFocus.SetFocusMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMSetFocus).TypeHandle);
			}

			public SetFocusMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMSetFocus).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			public override object CreateInstance()
			{
				return new TWMSetFocus();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TWMSetFocus(Message);
			}
		}
	}

	/// <summary>WM_KILLFOCUS: the window that gets the focus in WParam.</summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMKillFocus : TWMNoParams
	{
		[Browsable(false)]
		public nint FocusedWnd
		{
			get { return GetWParamHWND(); }
			set { SetWParamHWND(value); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMKillFocus()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMKillFocus() : base()
		{
		}

		public TWMKillFocus(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMKillFocus(TMessage Message)
		{
			return new TWMKillFocus(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class KillFocusMessageClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMKillFocus.KillFocusMessageClass Instance;

			static KillFocusMessageClass()
			{
				Instance = new TWMKillFocus.KillFocusMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMKillFocus).TypeHandle);
			}

			public KillFocusMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMKillFocus).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			public override object CreateInstance()
			{
				return new TWMKillFocus();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TWMKillFocus(Message);
			}
		}
	}

	/// <summary>WM_PARENTNOTIFY: event in the low word of WParam; child id or value in the high word; child window or position in LParam.</summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMParentNotify : TWMNoParams
	{
		[Browsable(false)]
		public ushort Event
		{
			get { return GetWParamLo(); }
			set { SetWParamLo(value); }
		}

		[Browsable(false)]
		public ushort ChildID
		{
			get { return GetWParamHi(); }
			set { SetWParamHi(value); }
		}

		[Browsable(false)]
		public ushort Value
		{
			get { return GetWParamHi(); }
			set { SetWParamHi(value); }
		}

		[Browsable(false)]
		public nint ChildWnd
		{
			get { return GetLParamHWND(); }
			set { SetLParamHWND(value); }
		}

		[Browsable(false)]
		public short XPos
		{
			get { return GetLParamLoSmall(); }
			set { SetLParamLoSmall(value); }
		}

		[Browsable(false)]
		public short YPos
		{
			get { return GetLParamHiSmall(); }
			set { SetLParamHiSmall(value); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMParentNotify()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMParentNotify() : base()
		{
		}

		public TWMParentNotify(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMParentNotify(TMessage Message)
		{
			return new TWMParentNotify(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ParentNotifyMessageClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMParentNotify.ParentNotifyMessageClass Instance;

			static ParentNotifyMessageClass()
			{
				Instance = new TWMParentNotify.ParentNotifyMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMParentNotify).TypeHandle);
			}

			public ParentNotifyMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMParentNotify).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			public override object CreateInstance()
			{
				return new TWMParentNotify();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TWMParentNotify(Message);
			}
		}
	}

	/// <summary>WM_NEXTDLGCTL: the control (or direction) in WParam, whether WParam is a handle in LParam.</summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMNextDlgCtl : TWMNoParams
	{
		[Browsable(false)]
		public nint CtlFocus
		{
			get { return GetWParam(); }
			set { SetWParam(value); }
		}

		[Browsable(false)]
		public bool Handle
		{
			get { return GetLParamLoWordBool() != 0; }
			set { SetLParamLoWordBool(value ? (WordBool)(-1) : 0); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMNextDlgCtl()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMNextDlgCtl() : base()
		{
		}

		public TWMNextDlgCtl(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMNextDlgCtl(TMessage Message)
		{
			return new TWMNextDlgCtl(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class NextDlgCtlMessageClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMNextDlgCtl.NextDlgCtlMessageClass Instance;

			static NextDlgCtlMessageClass()
			{
				Instance = new TWMNextDlgCtl.NextDlgCtlMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMNextDlgCtl).TypeHandle);
			}

			public NextDlgCtlMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMNextDlgCtl).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			public override object CreateInstance()
			{
				return new TWMNextDlgCtl();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TWMNextDlgCtl(Message);
			}
		}
	}

	/// <summary>WM_NCCREATE: LParam points at the CREATESTRUCT.</summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMNCCreate : TWMNoParams
	{
		[Browsable(false)]
		public tagCREATESTRUCT CreateStruct
		{
			get { return (tagCREATESTRUCT)Marshal.PtrToStructure(LParam, typeof(tagCREATESTRUCT)); }
			set { Marshal.StructureToPtr(value, OriginalMessage.LParam, false); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMNCCreate()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMNCCreate() : base()
		{
		}

		public TWMNCCreate(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMNCCreate(TMessage Message)
		{
			return new TWMNCCreate(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class NCCreateMessageClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMNCCreate.NCCreateMessageClass Instance;

			static NCCreateMessageClass()
			{
				Instance = new TWMNCCreate.NCCreateMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMNCCreate).TypeHandle);
			}

			public NCCreateMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMNCCreate).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			public override object CreateInstance()
			{
				return new TWMNCCreate();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TWMNCCreate(Message);
			}
		}
	}

	/// <summary>CM_CANCELMODE: the control that cancels the mode travels in LParam.</summary>
	[TUnitName("Borland.Vcl.Controls")]
	public class TCMCancelMode : TCMObjectMsg
	{
		[Browsable(false)]
		public TControl Sender
		{
			get { return GetLObject() as TControl; }
			set { SetLObject(value); }
		}

		public TCMCancelMode() : base()
		{
		}

		public TCMCancelMode(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TCMCancelMode(TMessage Message)
		{
			return new TCMCancelMode(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class CancelModeMessageClass : TCMObjectMsg.ObjectMsgFactory
		{
			public static TCMCancelMode.CancelModeMessageClass Instance;

			static CancelModeMessageClass()
			{
				Instance = new TCMCancelMode.CancelModeMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TCMCancelMode).TypeHandle);
			}

			public CancelModeMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TCMCancelMode).TypeHandle;
				FClassParent = TCMObjectMsg.ObjectMsgFactory.Instance;
			}

			public override object CreateInstance()
			{
				return new TCMCancelMode();
			}

			public override object CreateInstance(TMessage Message)
			{
				return new TCMCancelMode(Message);
			}
		}
	}
}
