using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// An action with the properties that its clients (controls, menu items) show: caption,
	/// checked and enabled state, visibility, hint, help, image and shortcuts. Each change is
	/// handed to every linked client through its action link and then announced with Change.
	/// </summary>
	[TUnitName("Borland.Vcl.ActnList")]
	public class TCustomAction : TContainedAction
	{
		internal string FCaption;
		internal bool FChecked;
		internal bool FEnabled;
		internal bool FVisible;
		internal bool FAutoCheck;
		internal bool FDisableIfNoHandler;
		internal int FGroupIndex;
		internal string FHint;
		internal THelpContext FHelpContext;
		internal string FHelpKeyword;
		internal THelpType FHelpType;
		internal int FImageIndex;
		internal TShortCut FShortCut;
		internal TShortCutList FSecondaryShortCuts;
		internal bool FChecking;
		internal THintEvent FOnHint;

		/// <summary>Enabled as it was when the action list was suspended with asSuspendedEnabled.</summary>
		internal bool SavedEnabledState;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCustomAction(Component AOwner) : base(AOwner)
		{
			FCaption = "";
			FHint = "";
			FHelpKeyword = "";
			FEnabled = true;
			FVisible = true;
			FImageIndex = -1;
			FHelpType = THelpType.htKeyword;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCustomAction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
		}

		/// <summary>Calls Apply for every client link that is a TActionLink.</summary>
		internal void ForEachLink(Action<TActionLink> Apply)
		{
			if (FClients == null)
				return;
			for (int i = 0; i <= FClients.Count - 1; i++)
			{
				TActionLink link = FClients[i] as TActionLink;
				if (link != null)
					Apply(link);
			}
		}

		public bool AutoCheck
		{
			get { return FAutoCheck; }
			set
			{
				if (FAutoCheck != value)
				{
					ForEachLink(link => link.SetAutoCheck(value));
					FAutoCheck = value;
					Change();
				}
			}
		}

		public string Caption
		{
			get { return FCaption; }
			set
			{
				if (FCaption != value)
				{
					ForEachLink(link => link.SetCaption(value));
					FCaption = value;
					Change();
				}
			}
		}

		/// <summary>
		/// Checking an action of a group (GroupIndex above 0) unchecks the other actions of the
		/// same group in the same action list.
		/// </summary>
		public bool Checked
		{
			get { return FChecked; }
			set
			{
				if (FChecking || FChecked == value)
					return;
				FChecking = true;
				try
				{
					ForEachLink(link => link.SetChecked(value));
					FChecked = value;
					if (FGroupIndex > 0 && FChecked && ActionList != null)
					{
						for (int i = 0; i <= ActionList.ActionItems.Count - 1; i++)
						{
							TCustomAction other = ActionList.ActionItems[i] as TCustomAction;
							if (other != null && other != this && other.FGroupIndex == FGroupIndex)
								other.Checked = false;
						}
					}
					Change();
				}
				finally
				{
					FChecking = false;
				}
			}
		}

		public bool DisableIfNoHandler
		{
			get { return FDisableIfNoHandler; }
			set { FDisableIfNoHandler = value; }
		}

		public bool Enabled
		{
			get { return FEnabled; }
			set
			{
				if (FEnabled != value)
				{
					ForEachLink(link => link.SetEnabled(value));
					FEnabled = value;
					Change();
				}
			}
		}

		public int GroupIndex
		{
			get { return FGroupIndex; }
			set
			{
				if (FGroupIndex != value)
				{
					FGroupIndex = value;
					Change();
				}
			}
		}

		public THelpContext HelpContext
		{
			get { return FHelpContext; }
			set
			{
				if (FHelpContext != value)
				{
					ForEachLink(link => link.SetHelpContext(value));
					FHelpContext = value;
					Change();
				}
			}
		}

		public string HelpKeyword
		{
			get { return FHelpKeyword; }
			set
			{
				if (FHelpKeyword != value)
				{
					ForEachLink(link => link.SetHelpKeyword(value));
					FHelpKeyword = value;
					Change();
				}
			}
		}

		public THelpType HelpType
		{
			get { return FHelpType; }
			set
			{
				if (FHelpType != value)
				{
					ForEachLink(link => link.SetHelpType(value));
					FHelpType = value;
					Change();
				}
			}
		}

		public string Hint
		{
			get { return FHint; }
			set
			{
				if (FHint != value)
				{
					ForEachLink(link => link.SetHint(value));
					FHint = value;
					Change();
				}
			}
		}

		[TImageIndex]
		public int ImageIndex
		{
			get { return FImageIndex; }
			set
			{
				if (FImageIndex != value)
				{
					ForEachLink(link => link.SetImageIndex(value));
					FImageIndex = value;
					Change();
				}
			}
		}

		public TShortCut ShortCut
		{
			get { return FShortCut; }
			set
			{
				if (FShortCut != value)
				{
					ForEachLink(link => link.SetShortCut(value));
					FShortCut = value;
					Change();
				}
			}
		}

		/// <summary>Further shortcuts of the action; the list is created on first use.</summary>
		public TShortCutList SecondaryShortCuts
		{
			get
			{
				if (FSecondaryShortCuts == null)
					FSecondaryShortCuts = new TShortCutList();
				return FSecondaryShortCuts;
			}
			set
			{
				if (value == null)
				{
					if (FSecondaryShortCuts != null)
						FSecondaryShortCuts.Clear();
				}
				else
					SecondaryShortCuts.Assign(value);
			}
		}

		public bool stored_SecondaryShortCuts()
		{
			return FSecondaryShortCuts != null && FSecondaryShortCuts.Count > 0;
		}

		public bool Visible
		{
			get { return FVisible; }
			set
			{
				if (FVisible != value)
				{
					ForEachLink(link => link.SetVisible(value));
					FVisible = value;
					Change();
				}
			}
		}

		public THintEvent get_OnHint()
		{
			return FOnHint;
		}

		public void set_OnHint(THintEvent Value)
		{
			FOnHint = Value;
		}

		public event THintEvent OnHint
		{
			add { FOnHint = (THintEvent)Delegate.Combine(FOnHint, value); }
			remove { FOnHint = (THintEvent)Delegate.Remove(FOnHint, value); }
		}

		/// <summary>Lets OnHint change the hint text or suppress the hint.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool DoHint(ref string HintStr)
		{
			bool Result = true;
			if (FOnHint != null)
				FOnHint(ref HintStr, ref Result);
			return Result;
		}

		/// <summary>
		/// Updates the action, toggles it when AutoCheck is set (a checked member of a group stays
		/// checked), and executes it when enabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Execute()
		{
			if (ActionList != null && ActionList.State != TActionListState.asNormal)
				return false;
			Update();
			if (FEnabled && FAutoCheck && (!FChecked || FGroupIndex == 0))
				Checked = !FChecked;
			return FEnabled && base.Execute();
		}

		/// <summary>Runs the action for its shortcut.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool HandleShortCut()
		{
			return Execute();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				if (FSecondaryShortCuts != null)
				{
					FSecondaryShortCuts.Free();
					FSecondaryShortCuts = null;
				}
				base.Dispose();
			}
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ActionFactoryBase : TContainedAction.ContainedActionFactory
		{
			public static TCustomAction.ActionFactoryBase Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ActionFactoryBase() : base()
			{
				FInstanceTypeHandle = typeof(TCustomAction).TypeHandle;
				FClassParent = TContainedAction.ContainedActionFactory.Instance142;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ActionFactoryBase()
			{
				Instance = new TCustomAction.ActionFactoryBase();
				RuntimeHelpers.RunClassConstructor(typeof(TCustomAction).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				return new TCustomAction(AOwner);
			}
		}
	}
}
