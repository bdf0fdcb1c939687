using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using S = Borland.Vcl.Units.SysUtils;
namespace Borland.Vcl
{

	/// <summary>
	/// 	<para>Stores menu items in special menus that pop up in response to a mouse click.</para>
	/// </summary>
	/// <seealso cref="TMenu" />
	/// <seealso cref="TMenuItem" />
	/// <seealso cref="TMainMenu">TMainMenu</seealso>
	[Borland.Delphi.TUnitName("Borland.Vcl.Menus")]
	public class TPopupMenu : TMenu
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class PopupMenuFactory : TMenu.MenuClassInfo
		{
			public static TPopupMenu.PopupMenuFactory Instance194;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PopupMenuFactory() : base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(Borland.Vcl.TPopupMenu).TypeHandle;
				FClassParent = TMenu.MenuClassInfo.Instance;
			} //Constructor
			[MethodImpl(MethodImplOptions.NoInlining)]
			static PopupMenuFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// The shared factory instance is created here, and the TPopupMenu class
				// constructor is forced to run so the Menus unit is ready before CreateInstance
				// builds a menu.
				Instance194 = new Borland.Vcl.TPopupMenu.PopupMenuFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TPopupMenu).TypeHandle);
			} //Constructor
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				object result = default(object);
				result = new TPopupMenu(AOwner);
				return result;
			} //NewInstance
		} //Class PopupMenuFactory
		internal TPoint PopupAnchor;
		internal TPopupAlignment AlignmentStyle;
		internal bool AutoPopupEnabled;
		internal Component PopupTarget;
		internal TTrackButton TrackButtonValue;
		internal TMenuAnimation AnimationStyle;
		internal TNotifyEvent PopupHandler;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal THelpContext GetHelpContext2()
		{
			THelpContext result = default(THelpContext);
			// The menu's help context is kept on the root item rather than on the menu itself.
			result = rootItem.HelpContext;
			return result;
		} //GetHelpContext2
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetHelpContext(THelpContext Value)
		{
			rootItem.HelpContext = Value;
		} //SetHelpContext
		/// <summary>
		/// 	<para>Call SyncBiDiMode to update the BiDiMode property from the popup control when ParentBiDiMode is true.</para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SyncBiDiMode()
		{
			// Outside a Middle East locale, or with ParentBiDiMode off, BiDiMode is left as it is.
			if (S.SysLocale.MiddleEast && parentBiDiModeFlag)
			{
				Borland.Vcl.TControl LPopupControl = default(Borland.Vcl.TControl);
				// When no control is found at the anchor, the menu takes its layout from the
				// application instead.
				LPopupControl = Borland.Vcl.Units.Menus.FindControlAtPoint(PopupAnchor);
				if (LPopupControl != null)
				{
					BiDiMode = LPopupControl.BiDiMode;
					// Set again after the BiDiMode assignment so that each later popup keeps
					// taking its layout from the control under the anchor.
					parentBiDiModeFlag = true;
				}
				else
				{
					BiDiMode = Borland.Vcl.Units.Forms.Application.BiDiMode;
					parentBiDiModeFlag = true;
				}
			} //Statement
		} //SyncBiDiMode
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool UseRightToLeftAlignment()
		{
			bool result = default(bool);
			result = false;
			// Outside a Middle East locale this always returns false, whatever BiDiMode holds.
			if (S.SysLocale.MiddleEast)
			{
				if (parentBiDiModeFlag)
				{
					Borland.Vcl.TControl LPopupControl = default(Borland.Vcl.TControl);
					LPopupControl = Borland.Vcl.Units.Menus.FindControlAtPoint(PopupAnchor);
					if (LPopupControl != null)
					{
result = LPopupControl.UseRightToLeftAlignment();
					}
					else
					{
result = Borland.Vcl.Units.Forms.Application.UseRightToLeftAlignment();
					}
				} //Statement
				else
				{
result = (bidiModeValue == TBiDiMode.bdRightToLeft);
				} //Statement
			} //Statement
			return result;
		} //UseRightToLeftAlignment
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DoPopup(object Sender)
		{
			if (PopupHandler != null)
			{
PopupHandler(Sender);
			} //Statement
		} //DoPopup
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetPopupPoint(TPoint APopupPoint)
		{
			PopupAnchor = APopupPoint;
		} //SetPopupPoint
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TPopupMenu(Component AOwner) : base(AOwner)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// PopupPoint reads (-1, -1) until Popup is first called.
			PopupAnchor.X = -1;
			PopupAnchor.Y = -1;
			// Clicking the root item raises OnPopup through DoPopup.
			rootItem.set_OnClick(this.DoPopup);
			windowHandleValue = Borland.Vcl.Units.Forms.Application.Handle;
			AutoPopupEnabled = true;
			// Every menu is registered in PopupList here and removed again in Dispose. Popup also
			// passes PopupList.Window to TrackPopupMenu as the owner window.
			Borland.Vcl.Units.Menus.PopupList.Add(this);
		} //Create
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// The Disposed_ guard makes a second Dispose a no-op, so the menu is not removed from
			// PopupList twice and the base is not disposed twice.
			if (!Disposed_)
			{
				Borland.Vcl.Units.Menus.PopupList.Remove(this);
				base.Dispose();
				Disposed_ = true;
			} //Statement
		} //Dispose
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Popup(int X, int Y)
		{
			// The anchor must be stored first, because SyncBiDiMode and UseRightToLeftAlignment
			// both look up the control at PopupAnchor.
			SetPopupPoint(Borland.Vcl.Units.Types.Point(X, Y));
			SyncBiDiMode();
			// OnPopup runs before hotkeys, lines and the handle are rebuilt, so items the handler
			// adds, hides or changes appear in the menu that is shown.
			DoPopup(this);
			rootItem.RethinkHotkeys(false);
rootItem.RethinkLines(false);
			rootItem.RebuildHandle();
			AdjustBiDiBehavior();
			int Flags = 0;
			// Flags packs three settings: the right-to-left result picks the MaskTable row (0 or
			// 1) and Alignment picks the column, TrackButton indexes MaskValues, and the animation
			// value starts at bit 10. For example, a MenuAnimation value of 2 adds 2 << 10 = 2048.
			Flags = MenuTables.MenuLookup.MaskTable[UseRightToLeftAlignment() ? 1 : 0, (byte)AlignmentStyle] | MenuTables.MenuLookup.MaskValues[(byte)TrackButtonValue] | ((byte)AnimationStyle << 10);
			IntPtr TempPointer = new IntPtr(0);
			Interop.NativeMethods.TrackPopupMenu(rootItem.Handle, (uint)Flags, X, Y, 0, Borland.Vcl.Units.Menus.PopupList.Window, TempPointer);
		} //Popup
		[Browsable(false)]
		public Component PopupComponent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Component result = default(Component);
				result = PopupTarget;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
PopupTarget = value;
			}
		} //PopupComponent
		[Browsable(false)]
		public TPoint PopupPoint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				TPoint result = default(TPoint);
				result = PopupAnchor;
				return result;
			}
		} //PopupPoint
		///<exclude />
		[DefaultValue((short)0)]
		[Browsable(true)]
		public TPopupAlignment Alignment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				TPopupAlignment result = default(TPopupAlignment);
				result = AlignmentStyle;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
AlignmentStyle = value;
			}
		} //Alignment
		///<exclude />
		[DefaultValue((short)0)]
		[Browsable(true)]
		public TMenuAutoFlag AutoHotkeys
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				TMenuAutoFlag result = default(TMenuAutoFlag);
				result = base.AutoHotkeys;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
base.AutoHotkeys = value;
			}
		} //AutoHotkeys
		///<exclude />
		[DefaultValue((short)0)]
		[Browsable(true)]
		public TMenuAutoFlag AutoLineReduction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				TMenuAutoFlag result = default(TMenuAutoFlag);
				result = base.AutoLineReduction;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
base.AutoLineReduction = value;
			}
		} //AutoLineReduction
		///<exclude />
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool AutoPopup
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result = default(bool);
				result = AutoPopupEnabled;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
AutoPopupEnabled = value;
			}
		} //AutoPopup
		[Browsable(true)]
		public new TBiDiMode BiDiMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				TBiDiMode result = default(TBiDiMode);
				result = base.BiDiMode;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
base.BiDiMode = value;
			}
		} //BiDiMode
		///<exclude />
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_BiDiMode()
		{
			bool result = default(bool);
			result = base.stored_BiDiMode();
			return result;
		}
		//stored_BiDiMode
		///<exclude />
		[DefaultValue(0)]
		[Browsable(true)]
		public THelpContext HelpContext
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				THelpContext result = default(THelpContext);
				result = GetHelpContext2();
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
SetHelpContext(value);
			}
		} //HelpContext
		[Browsable(true)]
		public new TCustomImageList Images
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				TCustomImageList result = default(TCustomImageList);
				result = base.Images;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
base.Images = value;
			}
		} //Images
		/// <summary>
		/// 	<para>Specifies how the pop-up menu appears.</para>
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public TMenuAnimation MenuAnimation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				TMenuAnimation result = default(TMenuAnimation);
				result = AnimationStyle;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
AnimationStyle = value;
			}
		} //MenuAnimation
		/// <summary>
		/// 	<para>Determines whether a pop-up menu is drawn manually or by Windows.</para>
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool OwnerDraw
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result = default(bool);
				result = base.OwnerDraw;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
base.OwnerDraw = value;
			}
		} //OwnerDraw
		///<exclude />
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new bool ParentBiDiMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result = default(bool);
				result = base.ParentBiDiMode;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
base.ParentBiDiMode = value;
			}
		} //ParentBiDiMode
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TTrackButton TrackButton
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				TTrackButton result = default(TTrackButton);
				result = TrackButtonValue;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
TrackButtonValue = value;
			}
		} //TrackButton
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TMenuChangeEvent get_OnChange()
		{
			TMenuChangeEvent result = default(TMenuChangeEvent);
			result = base.get_OnChange();
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnChange(TMenuChangeEvent Value)
		{
base.set_OnChange(Value);
		}
		public new event TMenuChangeEvent OnChange
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
base.OnChange += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
base.OnChange -= value;
			}
		}
		/// <summary>
		/// 	<para>Occurs just prior to displaying the pop-up menu.</para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPopup()
		{
			TNotifyEvent result = default(TNotifyEvent);
			result = PopupHandler;
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnPopup(TNotifyEvent Value)
		{
PopupHandler = Value;
		}
		public event TNotifyEvent OnPopup
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
// OnPopup holds one handler only: adding a second replaces the first.
set_OnPopup(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a delegate other than the current handler does nothing.
				if (PopupHandler == value)
				{
					set_OnPopup(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TPopupMenu()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			Type LStartupType = typeof(Borland.Vcl.Units.Menus);
			// Running the Menus class constructor sets up its static state, including PopupList,
			// before any instance constructor or Popup uses it.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(LStartupType.TypeHandle);
		} //Class Constructor
	} //Class TPopupMenu
} //NameSpace Borland.Vcl
