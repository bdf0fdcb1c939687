using System;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Runtime.ConstrainedExecution;

namespace Borland.Vcl
{
	/// <summary>
	/// Repeats the last search of the linked TSearchFind. It is enabled only when that finder
	/// exists, is itself enabled, and its dialog holds find text of at least one character.
	/// </summary>
	[TUnitName("Borland.Vcl.StdActns")]
	public class TSearchFindNext : TCustomAction
	{
		/// <summary>
		/// This is a reference to a finder the action does not create. While it is null, the action
		/// stays disabled and executing it does nothing.
		/// </summary>
		internal TSearchFind searchFinder = default(TSearchFind);

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class SearchFindNextFactory : ActionFactoryBase
		{
			public static TSearchFindNext.SearchFindNextFactory Instance = default(TSearchFindNext.SearchFindNextFactory);
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public SearchFindNextFactory() : base()
			{
				FInstanceTypeHandle = typeof(TSearchFindNext).TypeHandle;
				// Registers the parent as the custom action class, which determines the type this
				// factory reports.
				FClassParent = ActionFactoryBase.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static SearchFindNextFactory()
			{
				// Instance is assigned first. Only then is the TSearchFindNext class constructor
				// forced, so the unit initializer runs after the factory exists.
				Instance = new TSearchFindNext.SearchFindNextFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TSearchFindNext).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TSearchFindNext(AOwner);
			}
		}

		#region  Overrides Begin

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool HandlesTarget(object Target)
		{
			bool result = default(bool);
			if (searchFinder != null && searchFinder.Enabled)
			{
				string text = searchFinder.Dialog.FindText;
				// A null FindText counts as empty, so null and "" both disable the action, while
				// "abc" (length 3) enables it.
				result = (text?.Length ?? 0) != 0;
			}
			// The query also writes Enabled, so asking whether a target is handled changes the
			// action's state. The returned value always matches the Enabled it just set.
			Enabled = result;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void UpdateTarget(object Target)
		{
			if (searchFinder != null)
			{
				bool enabled = false;
				if (searchFinder.Enabled)
				{
					string text = searchFinder.Dialog.FindText;
					enabled = (text?.Length ?? 0) != 0;
				}
				Enabled = enabled;
			}
			else
			{
				// With no linked finder the action is always disabled.
				Enabled = false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ExecuteTarget(object Target)
		{
			if (searchFinder != null)
			{
				// The edit control is stored before Search runs, so the search acts on this
				// target. A target that is not a TCustomEdit leaves FControl null, and Search
				// still receives the raw target.
				searchFinder.FControl = (Target as TCustomEdit);
				searchFinder.Search(Target);
			}
		}

		#endregion  Overrides End

		#region  Delphi properties Begin

		[Browsable(true)]
		public string Caption
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Caption;
			}
			[param: In]
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Caption = value;
		}
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Enabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Enabled = value;
		}
		
		[DefaultValue(0)]
		[Browsable(true)]
		public THelpContext HelpContext
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpContext;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.HelpContext = value;
		}
		
		[Browsable(true)]
		public string HelpKeyword
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpKeyword;
			}
			[param: In]
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.HelpKeyword = value;
		}
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public THelpType HelpType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.HelpType = value;
		}
		
		[Browsable(true)]
		public string Hint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Hint;
			}
			[param: In]
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Hint = value;
		}
		
		[DefaultValue(-1)]
		[TImageIndex]
		[Browsable(true)]
		public int ImageIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TImageIndex]
			get
			{
				return base.ImageIndex;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: TImageIndex]
			set => base.ImageIndex = value;
		}
		
		[Browsable(true)]
		public TSearchFind SearchFind
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return searchFinder;
			}
			// This only stores the reference. Enabled is recomputed at the next UpdateTarget or
			// HandlesTarget call.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => searchFinder = value;
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public TShortCut ShortCut
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ShortCut;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.ShortCut = value;
		}
		
		[Browsable(true)]
		public TShortCutList SecondaryShortCuts
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.SecondaryShortCuts;
			}
			[param: In]
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.SecondaryShortCuts = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_SecondaryShortCuts()
		{
			return base.stored_SecondaryShortCuts();
		}
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool Visible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Visible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Visible = value;
		}
		#endregion  Delphi properties End

		#region  Delphi events Begin

		/// <summary>
		/// Synchronized locks on the instance, so concurrent get and set calls for the handler run
		/// one at a time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public THintEvent get_OnHint()
		{
			return base.get_OnHint();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnHint(THintEvent Value)
		{
			base.set_OnHint(Value);
		}
		
		public event THintEvent OnHint
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add => base.OnHint += value;
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove => base.OnHint -= value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnUpdate()
		{
			return base.get_OnUpdate();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnUpdate(TNotifyEvent Value)
		{
			base.set_OnUpdate(Value);
		}
		
		public event TNotifyEvent OnUpdate
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add => base.OnUpdate += value;
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove => base.OnUpdate -= value;
		}
		#endregion  Delphi events End

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TSearchFindNext()
		{
			// Forces the StdActns unit class initializer to run before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TSearchFindNext(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Enabled state comes only from the find text in UpdateTarget and HandlesTarget. It
			// does not depend on whether an execute handler is assigned.
			DisableIfNoHandler = false;
		}
	}
}
