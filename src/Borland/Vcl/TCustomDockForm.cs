/*
 * A floating form that hosts at most one docked control: it accepts a dock only while empty,
 * stretches the client over its client area, copies the client's first text line into its caption
 * and frees itself once the last client leaves. Window messages keep it in step with that client.
 * The hit-test and mouse-down handlers let a drag on the frame start dragging the client. Dock
 * notifications copy the client's text and visibility. The nested factory registers the type so
 * instances can be created through the shared form factory chain.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	/// <summary>
	/// Defaults come from the one-argument constructor: no auto-scroll, tool-window border, dock
	/// site on, stay-on-top style.
	/// </summary>
	[TUnitName("Borland.Vcl.Forms")]
	public class TCustomDockForm : TCustomForm
	{
		/// <summary>
		/// Creates TCustomDockForm instances and chains to the TCustomForm factory as its parent.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class DockFormFactory : TCustomForm.FactoryBase
		{
			/// <summary>
			/// Hides the base factory's Instance. The static constructor fills it before any
			/// CreateInstance call can be made through it.
			/// </summary>
			public static new TCustomDockForm.DockFormFactory Instance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DockFormFactory() : base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Records the produced type and links the parent factory, which the static
				// TCustomForm.FactoryBase.Instance must already hold.
				FInstanceTypeHandle = typeof(TCustomDockForm).TypeHandle;
				FClassParent = TCustomForm.FactoryBase.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static DockFormFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Instance is assigned before the form's class constructor is forced to run.
				Instance = new TCustomDockForm.DockFormFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TCustomDockForm).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object go = new TCustomDockForm(AOwner);
				return go;
			}
			
			/// <summary>
			/// Forwards Dummy and the create mode to the CreateNew-style constructor, which skips
			/// the default style settings.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.CreateMode a = 0)
			{
				object req = new TCustomDockForm(AOwner, Dummy, a);
				return req;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(132)]
		public virtual void WMNCHitTest(ref TWMPosition Message)
		{
			base.WMNCHitTest(ref Message);
			// A result of 1 from the base handler becomes 2, unless component-state bit 16 is set.
			if ((((ushort)TComponentHelper.get_ComponentState(this) & 16) == 0) && THandleHelper.op_Equality(Message.Result, 1L))
			{
				Message.Result = THandleHelper.op_Implicit((byte)2);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(161)]
		public virtual void WMNCLButtonDown(ref TWMNCHitMessage Message)
		{
			// The drag path needs five things together: a hit test of 2, a DragKind other than
			// dkDock, no design mode, a zero result from GetWindowEnabled and at least one docked
			// client. Otherwise the base handler runs.
			if ((((THandleHelper.op_Equality(Message.HitTest, 2L) && DragKind != TDragKind.dkDock) && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) && (int) Borland.Vcl.Units.Forms.GetWindowEnabled(Handle) == 0) && (DockClientCount > 0))
			{
				Interop.NativeMethods.SetWindowPos(Handle, System.IntPtr.Zero, 0, 0, 0, 0, 7u);
				// The mouse-down is reposted as message 162 with the original WParam and LParam.
				// The handler returns before the window processes that message.
				Interop.NativeMethods.PostMessage(Handle, 162u, Borland.Vcl.Units.Messages.UnwrapMessage(Message).WParam, Borland.Vcl.Units.Messages.UnwrapMessage(Message).LParam);
				if (Active)
				{
					// Index 0 is the single client, because GetSiteInfo refuses a second one.
					this[0].BeginDrag(true, -1);
				}
			}
			else
			{
				base.WMNCLButtonDown(ref Message);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45378)]
		public virtual void CMDockNotification(ref TCMDockNotification Message)
		{
			// The message is boxed so DefaultHandler can take it by reference. It is then cast
			// back, so changes DefaultHandler made are kept.
			object messageObject = Message;
			DefaultHandler(ref messageObject);
			Message = messageObject as TCMDockNotification;
			TDockNotifyRec notifyRec = Message.NotifyRec;
			switch (notifyRec.ClientMsg)
			{
				case 12u:
				{
					string text = Message.Client.GetText();
					int textLength = text?.Length ?? 0;
					// Cuts the client's text at the first '\n' or '\r'. For "Tools\r\nMore", index
					// 6 holds '\r', so length is 5 and the caption becomes "Tools". With null text
					// the loop is skipped and the caption is set to null.
					for (int i = 1; i <= textLength; i++)
					{
						if ("\n\r".IndexOf(text[i - 1]) != -1)
						{
							int length = i - 1;
							if (text == null)
							{
								text = string.Empty;
							}
							if (length > text.Length)
							{
								text = text.PadRight(length);
							}
							else
							{
								text = text.Substring(0, length);
							}
							break;
						}
					}
					Caption = text;
					break;
				}
				// This case is the same number that CMVisibleChanged handles, so the form mirrors
				// the client's visibility.
				case 45067u:
				{
					Visible = Message.Client.Visible;
					break;
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45067)]
		public virtual void CMVisibleChanged(ref TMessage Message)
		{
			base.CMVisibleChanged(ref Message);
			// Skipped while destroying. Otherwise every docked client takes the form's visibility.
			// With no clients the loop is skipped.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
			{
				int num = 0;
				int num2 = DockClientCount - 1;
				int num3 = num;
				if (num2 >= num3)
				{
					num2++;
					do
					{
						this[num3].Visible = Visible;
						num3++;
					} while (num3 != num2);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void DoAddDockClient(TControl Client, [In] TRect ARect)
		{
			// The count is checked before the base call adds the client. Only in that case does
			// the caption take the client's first text line.
			if (DockClientCount == 1)
			{
				string text = Client.GetText();
				int textLength = text?.Length ?? 0;
				for (int i = 1; i <= textLength; i++)
				{
					if ("\n\r".IndexOf(text[i - 1]) != -1)
					{
						int length = i - 1;
						if (text == null)
						{
							text = string.Empty;
						}
						if (length > text.Length)
						{
							text = text.PadRight(length);
						}
						else
						{
							text = text.Substring(0, length);
						}
						break;
					}
				}
				Caption = text;
			}
			base.DoAddDockClient(Client, ARect);
			Client.Align = TAlign.alClient;
			// While loading, Visible is left as streamed.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
			{
				Visible = true;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void DoRemoveDockClient(TControl Client)
		{
			base.DoRemoveDockClient(Client);
			// The form releases itself once its last client has been removed.
			if (DockClientCount == 0)
			{
				Release();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void GetSiteInfo(TControl Client, ref TRect InfluenceRect, TPoint MousePos, ref bool CanDock)
		{
			// Docking is allowed only into an empty form. InfluenceRect is left as passed.
			CanDock = DockClientCount == 0;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Loaded()
		{
			int num = 0;
			int num2 = ControlCount - 1;
			int num3 = num;
			if (num2 >= num3)
			{
				num2++;
				do
				{
					// Each child control loaded with the form is docked into it at ClientRect
					// before base loading finishes.
					get_Controls(num3).Dock(this, ClientRect);
					num3++;
				} while (num3 != num2);
			}
			base.Loaded();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool UndockClient(TControl NewTarget, TControl Client)
		{
			bool result = base.UndockClient(NewTarget, Client);
			// The client's Align is reset whatever base.UndockClient returns, undoing the alClient
			// set when it was docked.
			Client.Align = TAlign.alNone;
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void ControlListChange(bool Inserting, TControl Child)
		{
			base.ControlListChange(Inserting, Child);
			if (!Inserting)
			{
				UndockClient(null, Child);
				// After the undock, a child still hosted here is moved to NullDockSite at its
				// current bounds.
				if (object.Equals(Child.HostDockSite, this))
				{
					Child.Dock(Borland.Vcl.Units.Controls.NullDockSite, Child.BoundsRect);
				}
			}
		}
		
		/// <summary>
		/// The chained constructor runs first, so these style defaults override whatever it set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCustomDockForm(System.ComponentModel.Component AOwner) : this(AOwner, 0, 0)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			AutoScroll = false;
			BorderStyle = TFormBorderStyle.bsSizeToolWin;
			DockSite = true;
			FormStyle = TFormStyle.fsStayOnTop;
		}
		
		/// <summary>
		/// AutoScroll, BorderStyle and FormStyle are redeclared only to hide them from the property
		/// browser. Each stored_ method forwards to the base.
		/// </summary>
		[Browsable(false)]
		public bool AutoScroll
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.AutoScroll;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.AutoScroll = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_AutoScroll()
		{
			return base.stored_AutoScroll();
		}
		
		[Browsable(false)]
		public TFormBorderStyle BorderStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BorderStyle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.BorderStyle = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_BorderStyle()
		{
			return base.stored_BorderStyle();
		}
		
		[Browsable(false)]
		public TFormStyle FormStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.FormStyle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.FormStyle = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_FormStyle()
		{
			return base.stored_FormStyle();
		}
		
		/// <summary>
		/// Redeclared to keep PixelsPerInch browsable. It reads and writes the base value.
		/// </summary>
		[Browsable(true)]
		public int PixelsPerInch
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.PixelsPerInch;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.PixelsPerInch = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_PixelsPerInch()
		{
			return base.stored_PixelsPerInch();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCustomDockForm() 
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the Forms unit's class constructor to run before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		}
		
		/// <summary>
		/// Creates the form without the dock-form style defaults applied by the one-argument
		/// constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TIdentifier("CreateNew")]
		public TCustomDockForm(System.ComponentModel.Component AOwner, int Dummy = 0, TCustomForm.CreateMode a = 0) : base(AOwner, Dummy, a)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
	}
}
