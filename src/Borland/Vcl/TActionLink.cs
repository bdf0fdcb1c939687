using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Link between an action and a client that shows the action's properties. A property counts
	/// as linked while the action is a TCustomAction; the setters are called by the action when
	/// the property changes and do nothing here: each kind of client applies them its own way.
	/// </summary>
	[TUnitName("Borland.Vcl.ActnList")]
	public class TActionLink : TBasicActionLink
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TActionLink(object AClient) : base(AClient)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TActionLink()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
		}

		protected internal virtual bool IsCaptionLinked() { return Action is TCustomAction; }
		protected internal virtual bool IsCheckedLinked() { return Action is TCustomAction; }
		protected internal virtual bool IsEnabledLinked() { return Action is TCustomAction; }
		protected internal virtual bool IsGroupIndexLinked() { return Action is TCustomAction; }
		protected internal virtual bool IsHelpContextLinked() { return Action is TCustomAction; }
		protected internal virtual bool IsHelpLinked() { return Action is TCustomAction; }
		protected internal virtual bool IsHintLinked() { return Action is TCustomAction; }
		protected internal virtual bool IsImageIndexLinked() { return Action is TCustomAction; }
		protected internal virtual bool IsShortCutLinked() { return Action is TCustomAction; }
		protected internal virtual bool IsVisibleLinked() { return Action is TCustomAction; }

		protected internal virtual void SetAutoCheck(bool Value) { }
		protected internal virtual void SetCaption(string Value) { }
		protected internal virtual void SetChecked(bool Value) { }
		protected internal virtual void SetEnabled(bool Value) { }
		protected internal virtual void SetGroupIndex(int Value) { }
		protected internal virtual void SetHelpContext(THelpContext Value) { }
		protected internal virtual void SetHelpKeyword(string Value) { }
		protected internal virtual void SetHelpType(THelpType Value) { }
		protected internal virtual void SetHint(string Value) { }
		protected internal virtual void SetImageIndex(int Value) { }
		protected internal virtual void SetShortCut(TShortCut Value) { }
		protected internal virtual void SetVisible(bool Value) { }

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ActionLinkClassInfo : TBasicActionLink.BasicActionLinkClass
		{
			public static new TActionLink.ActionLinkClassInfo Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ActionLinkClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(TActionLink).TypeHandle;
				FClassParent = TBasicActionLink.BasicActionLinkClass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ActionLinkClassInfo()
			{
				Instance = new TActionLink.ActionLinkClassInfo();
				RuntimeHelpers.RunClassConstructor(typeof(TActionLink).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(object AClient)
			{
				return new TActionLink(AClient);
			}
		}
	}

	/// <summary>
	/// Action link of a control: caption, enabled state, hint, visibility, help, popup menu and
	/// the click handler of the control follow the action while they are linked (equal).
	/// </summary>
	[TUnitName("Borland.Vcl.Controls")]
	public class TControlActionLink : TActionLink
	{
		protected internal TControl FClient;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TControlActionLink(object AClient) : base(AClient)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TControlActionLink()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}

		protected internal override void AssignClient(object AClient)
		{
			FClient = AClient as TControl;
		}

		internal TCustomAction CustomAction
		{
			get { return Action as TCustomAction; }
		}

		protected internal override bool IsCaptionLinked()
		{
			return base.IsCaptionLinked() && FClient.Caption == CustomAction.Caption;
		}

		protected internal override bool IsEnabledLinked()
		{
			return base.IsEnabledLinked() && FClient.Enabled == CustomAction.Enabled;
		}

		protected internal override bool IsHintLinked()
		{
			return base.IsHintLinked() && FClient.Hint == CustomAction.Hint;
		}

		protected internal override bool IsVisibleLinked()
		{
			return base.IsVisibleLinked() && FClient.Visible == CustomAction.Visible;
		}

		protected internal override bool IsHelpLinked()
		{
			return base.IsHelpLinked() && FClient.HelpContext == CustomAction.HelpContext
				&& FClient.HelpKeyword == CustomAction.HelpKeyword && FClient.HelpType == CustomAction.HelpType;
		}

		protected internal override bool IsOnExecuteLinked()
		{
			return base.IsOnExecuteLinked() && Borland.Vcl.Units.Classes.DelegatesEqual(FClient.get_OnClick(), Action.get_OnExecute());
		}

		protected internal virtual bool IsPopupMenuLinked()
		{
			TCustomControlAction action = Action as TCustomControlAction;
			return action != null && FClient.PopupMenu == action.PopupMenu;
		}

		/// <summary>
		/// Lets the action adjust the control's hint; with the application's HintShortCuts the
		/// action's shortcut is added in brackets. False suppresses the hint.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool DoShowHint(ref string HintStr)
		{
			bool Result = true;
			TCustomAction action = CustomAction;
			if (action != null)
			{
				Result = action.DoHint(ref HintStr);
				if (Result && Borland.Vcl.Units.Forms.Application != null && Borland.Vcl.Units.Forms.Application.HintShortCuts
					&& action.ShortCut != 0 && !string.IsNullOrEmpty(HintStr))
				{
					HintStr = HintStr + " (" + Borland.Vcl.Units.Menus.ShortCutToText(action.ShortCut) + ")";
				}
			}
			return Result;
		}

		protected internal override void SetCaption(string Value)
		{
			if (IsCaptionLinked())
				FClient.Caption = Value;
		}

		protected internal override void SetEnabled(bool Value)
		{
			if (IsEnabledLinked())
				FClient.Enabled = Value;
		}

		protected internal override void SetHint(string Value)
		{
			if (IsHintLinked())
				FClient.Hint = Value;
		}

		protected internal override void SetVisible(bool Value)
		{
			if (IsVisibleLinked())
				FClient.Visible = Value;
		}

		protected internal override void SetHelpContext(THelpContext Value)
		{
			if (IsHelpLinked())
				FClient.HelpContext = Value;
		}

		protected internal override void SetHelpKeyword(string Value)
		{
			if (IsHelpLinked())
				FClient.HelpKeyword = Value;
		}

		protected internal override void SetHelpType(THelpType Value)
		{
			if (IsHelpLinked())
				FClient.HelpType = Value;
		}

		protected internal override void SetOnExecute(TNotifyEvent Value)
		{
			if (IsOnExecuteLinked())
				FClient.set_OnClick(Value);
		}

		/// <summary>Controls with a dropdown menu apply it; a plain control has none.</summary>
		protected internal virtual void SetDropdownMenu(TPopupMenu Value)
		{
		}

		/// <summary>Controls with a dropdown menu apply it; a plain control has none.</summary>
		protected internal virtual void SetEnableDropdown(bool Value)
		{
		}

		protected internal virtual void SetPopupMenu(TPopupMenu Value)
		{
			if (IsPopupMenuLinked())
				FClient.PopupMenu = Value;
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ActionLinkClass : TActionLink.ActionLinkClassInfo
		{
			public static new TControlActionLink.ActionLinkClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ActionLinkClass() : base()
			{
				FInstanceTypeHandle = typeof(TControlActionLink).TypeHandle;
				FClassParent = TActionLink.ActionLinkClassInfo.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ActionLinkClass()
			{
				Instance = new TControlActionLink.ActionLinkClass();
				RuntimeHelpers.RunClassConstructor(typeof(TControlActionLink).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(object AClient)
			{
				return Create(AClient);
			}

			/// <summary>Builds the link of the class this factory stands for.</summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create(object AClient)
			{
				return new TControlActionLink(AClient);
			}
		}
	}
}
