using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Republishes inherited action members as browsable properties and events. Each accessor only
	/// forwards to the base class, so behaviour changes belong in TCustomAction.
	/// </summary>
	[TUnitName("Borland.Vcl.ActnList")]
	public class TAction : TCustomAction
	{
		/// <summary>
		/// One static instance per action class, built by the static constructor below.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ActionFactory : TCustomAction.ActionFactoryBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ActionFactory()
			{
				// Records the exact type this factory produces; it must match the type built in
				// CreateInstance.
				this.FInstanceTypeHandle = typeof(TAction).TypeHandle;
				
				// FClassParent links this factory to the parent class's factory object.
				this.FClassParent = TCustomAction.ActionFactoryBase.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ActionFactory()
			{
				// The singleton is assigned first, and only then is TAction's class initializer
				// forced, so it already exists while that initializer runs. RunClassConstructor
				// runs a type initializer at most once, so repeated calls are harmless.
				TAction.ActionFactory.ActionFactoryInstance = new TAction.ActionFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					typeof(TAction).TypeHandle);
			}
			
			/// <summary>
			/// Always returns a new TAction owned by AOwner and never reuses an instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TAction(AOwner);
			}
			
			public static TAction.ActionFactory ActionFactoryInstance;
		}
		
		/// <summary>
		/// Every TAction starts with DisableIfNoHandler set to true; callers may change it
		/// afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TAction(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.DisableIfNoHandler = true;
		}
		
		/// <summary>
		/// The property wrappers add only designer attributes; get and set pass straight through to
		/// base.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool AutoCheck
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.AutoCheck;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.AutoCheck = value;
			}
		}
		
		[Browsable(true)]
		public string Caption
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Caption;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.Caption = value;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool Checked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Checked;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Checked = value;
			}
		}
		
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Enabled;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Enabled = value;
			}
		}
		
		[DefaultValue(0)]
		[Browsable(true)]
		public int GroupIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GroupIndex;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.GroupIndex = value;
			}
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
			set
			{
				base.HelpContext = value;
			}
		}
		
		[Browsable(true)]
		public string HelpKeyword
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpKeyword;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.HelpKeyword = value;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public THelpType HelpType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpType;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.HelpType = value;
			}
		}
		
		[Browsable(true)]
		public string Hint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Hint;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.Hint = value;
			}
		}
		
		[TImageIndex]
		[DefaultValue(-1)]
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
			set
			{
				base.ImageIndex = value;
			}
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
			set
			{
				base.ShortCut = value;
			}
		}
		
		[Browsable(true)]
		public TShortCutList SecondaryShortCuts
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.SecondaryShortCuts;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.SecondaryShortCuts = value;
			}
		}
		
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool Visible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Visible;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Visible = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_SecondaryShortCuts()
		{
			return base.stored_SecondaryShortCuts();
		}
		
		/// <summary>
		/// Synchronized locks on this instance, so this accessor, set_OnExecute and the event's add
		/// and remove all serialize against one another on the same action.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnExecute()
		{
			return base.get_OnExecute();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnExecute(TNotifyEvent Value)
		{
			base.set_OnExecute(Value);
		}
		
		/// <summary>
		/// Adding or removing a handler goes through the base event under the same per-instance
		/// lock as the accessor methods.
		/// </summary>
		public event TNotifyEvent OnExecute
		{
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]add
			{
				base.OnExecute += value;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]remove
			{
				base.OnExecute -= value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public THintEvent get_OnHint()
		{
			return base.get_OnHint();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnHint(THintEvent Value)
		{
			base.set_OnHint(Value);
		}
		
		public event THintEvent OnHint
		{
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]add
			{
				base.OnHint += value;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]remove
			{
				base.OnHint -= value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnUpdate()
		{
			return base.get_OnUpdate();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
		public void set_OnUpdate(TNotifyEvent Value)
		{
			base.set_OnUpdate(Value);
		}
		
		public event TNotifyEvent OnUpdate
		{
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]add
			{
				base.OnUpdate += value;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]remove
			{
				base.OnUpdate -= value;
			}
		}
		
		/// <summary>
		/// Forces the ActnList unit's class initializer before any TAction static member is used.
		/// The factory's static constructor reaches this through RunClassConstructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TAction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(Borland.Vcl.Units.ActnList).TypeHandle);
		}
	}
}
namespace Borland.Vcl
{
	/// <summary>
	/// Cut does not override UpdateTarget, so its enabled state follows TEditAction.
	/// </summary>
	[TUnitName("Borland.Vcl.StdActns")]
	public class TEditCut : TEditAction
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EditCutFactory : TEditAction.EditActionFactory
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EditCutFactory()
			{
				this.FInstanceTypeHandle = typeof(TEditCut).TypeHandle;
				
				// Each edit factory is chained to the shared TEditAction factory instance rather
				// than to the general action factory.
				this.FClassParent = TEditAction.EditActionFactory.Instance;
			}
			
			/// <summary>
			/// Same order as the other factories: assign the singleton, then force the action
			/// class's initializer.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EditCutFactory()
			{
				TEditCut.EditCutFactory.EditCutFactoryInstance = new TEditCut.EditCutFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					typeof(TEditCut).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TEditCut(AOwner);
			}
			
			public static TEditCut.EditCutFactory EditCutFactoryInstance;
		}
		
		/// <summary>
		/// Cuts from whichever control GetControl resolves for Target.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ExecuteTarget(object Target)
		{
			GetControl(Target).CutToClipboard();
		}
		
		/// <summary>
		/// Makes sure the StdActns unit is initialized before this class's statics are used; every
		/// edit action below does the same.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TEditCut()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TEditCut(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
namespace Borland.Vcl
{
	/// <summary>
	/// Copy does not override UpdateTarget either, so it is enabled on the same terms as any
	/// TEditAction.
	/// </summary>
	[TUnitName("Borland.Vcl.StdActns")]
	public class TEditCopy : TEditAction
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EditCopyFactory : TEditAction.EditActionFactory
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EditCopyFactory()
			{
				this.FInstanceTypeHandle = typeof(TEditCopy).TypeHandle;
				
				this.FClassParent = TEditAction.EditActionFactory.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EditCopyFactory()
			{
				TEditCopy.EditCopyFactory.EditCopyFactoryInstance = new TEditCopy.EditCopyFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					typeof(TEditCopy).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TEditCopy(AOwner);
			}
			
			public static TEditCopy.EditCopyFactory EditCopyFactoryInstance;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ExecuteTarget(object Target)
		{
			GetControl(Target).CopyToClipboard();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TEditCopy()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TEditCopy(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
namespace Borland.Vcl
{
	/// <summary>
	/// Paste is the only edit action here whose enabled state depends on the clipboard as well as
	/// on the field.
	/// </summary>
	[TUnitName("Borland.Vcl.StdActns")]
	public class TEditPaste : TEditAction
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EditPasteFactory : TEditAction.EditActionFactory
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EditPasteFactory()
			{
				this.FInstanceTypeHandle = typeof(TEditPaste).TypeHandle;
				
				this.FClassParent = TEditAction.EditActionFactory.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EditPasteFactory()
			{
				TEditPaste.EditPasteFactory.EditPasteFactoryInstance = new TEditPaste.EditPasteFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					typeof(TEditPaste).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TEditPaste(AOwner);
			}
			
			public static TEditPaste.EditPasteFactory EditPasteFactoryInstance;
		}
		
		/// <summary>
		/// This runs on every action update, so the clipboard is queried each time rather than
		/// cached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void UpdateTarget(object Target)
		{
			// Enabled only when the clipboard currently holds data in one of the two formats
			// tested here and the field is not read-only. Because of short-circuiting, GetControl
			// is reached only after a format is found; with an empty clipboard the action is
			// disabled without touching the target.
			Enabled = ((int)Interop.NativeMethods.IsClipboardFormatAvailable(1u) != 0 || (int)Interop.NativeMethods.IsClipboardFormatAvailable(13u) != 0) && !GetControl(Target).ReadOnly;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ExecuteTarget(object Target)
		{
			GetControl(Target).PasteFromClipboard();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TEditPaste()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TEditPaste(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
namespace Borland.Vcl
{
	/// <summary>
	/// Select All is enabled by the presence of text alone, whatever the selection or write access.
	/// </summary>
	[TUnitName("Borland.Vcl.StdActns")]
	public class TEditSelectAll : TEditAction
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EditSelectAllFactory : TEditAction.EditActionFactory
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EditSelectAllFactory()
			{
				this.FInstanceTypeHandle = typeof(TEditSelectAll).TypeHandle;
				
				this.FClassParent = TEditAction.EditActionFactory.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EditSelectAllFactory()
			{
				TEditSelectAll.EditSelectAllFactory.EditSelectAllFactoryInstance = new TEditSelectAll.EditSelectAllFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					typeof(TEditSelectAll).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TEditSelectAll(AOwner);
			}
			
			public static TEditSelectAll.EditSelectAllFactory EditSelectAllFactoryInstance;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ExecuteTarget(object Target)
		{
			GetControl(Target).SelectAll();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void UpdateTarget(object Target)
		{
			string tr = GetControl(Target).Text;
			// A null Text counts as length 0, so the action is disabled for null or "" and enabled
			// for "a". ReadOnly is not checked, so selecting all stays available on read-only
			// fields.
			Enabled = (tr?.Length ?? 0) > 0;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TEditSelectAll()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TEditSelectAll(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
namespace Borland.Vcl
{
	/// <summary>
	/// Undo is enabled only when the field can undo and is writable.
	/// </summary>
	[TUnitName("Borland.Vcl.StdActns")]
	public class TEditUndo : TEditAction
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EditUndoFactory : TEditAction.EditActionFactory
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EditUndoFactory()
			{
				this.FInstanceTypeHandle = typeof(TEditUndo).TypeHandle;
				
				this.FClassParent = TEditAction.EditActionFactory.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EditUndoFactory()
			{
				TEditUndo.EditUndoFactory.EditUndoFactoryInstance = new TEditUndo.EditUndoFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					typeof(TEditUndo).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TEditUndo(AOwner);
			}
			
			public static TEditUndo.EditUndoFactory EditUndoFactoryInstance;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ExecuteTarget(object Target)
		{
			GetControl(Target).Undo();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void UpdateTarget(object Target)
		{
			// Undo needs both an undo step in the field and write access; CanUndo alone is not
			// enough on a read-only field.
			Enabled = GetControl(Target).CanUndo && !GetControl(Target).ReadOnly;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TEditUndo()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TEditUndo(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
namespace Borland.Vcl
{
	/// <summary>
	/// Delete removes only the current selection and never the whole text.
	/// </summary>
	[TUnitName("Borland.Vcl.StdActns")]
	public class TEditDelete : TEditAction
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EditDeleteFactory : TEditAction.EditActionFactory
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EditDeleteFactory()
			{
				this.FInstanceTypeHandle = typeof(TEditDelete).TypeHandle;
				
				this.FClassParent = TEditAction.EditActionFactory.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EditDeleteFactory()
			{
				TEditDelete.EditDeleteFactory.EditDeleteFactoryInstance = new TEditDelete.EditDeleteFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					typeof(TEditDelete).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TEditDelete(AOwner);
			}
			
			public static TEditDelete.EditDeleteFactory EditDeleteFactoryInstance;
		}
		
		/// <summary>
		/// ClearSelection deletes the selected text and does not copy it to the clipboard.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ExecuteTarget(object Target)
		{
			GetControl(Target).ClearSelection();
		}
		
		/// <summary>
		/// GetControl is called twice here; both calls must resolve to the same control for the
		/// result to be consistent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void UpdateTarget(object Target)
		{
			// Needs an actual selection: a bare caret (SelLength 0) disables it, while SelLength 3
			// enables it unless the field is read-only.
			Enabled = GetControl(Target).SelLength > 0 && !GetControl(Target).ReadOnly;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TEditDelete()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TEditDelete(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
