namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	/// <remarks>
	/// <para>
	/// TFileOpen is a TFileAction descendant that shows an open file dialog box when executed by an end user. When UseDefaultApp is set, the selected file is then opened with its default application.
	/// </para>
	/// </remarks>
	[Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
	public class TFileOpen : TFileAction
	{
		/// <summary>
		/// This defaults to false, so executing the action only shows the dialog until
		/// UseDefaultApp is turned on.
		/// </summary>
		internal bool useDefaultAppFlag;
		/// <remarks>
		/// <para>
		/// Type of dialog used by the file open action.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(TCommonDialog.CommonDialogClass))]
protected internal override TCommonDialog.CommonDialogClass GetDialogClass()
		{
			// TFileOpenWith does not override this, so both actions use the open dialog type.
			TCommonDialog.CommonDialogClass Result = TOpenDialog.OpenDialogClassInfo.Instance;
			return Result;
		}
		/// <remarks>
		/// <para>
		/// Creates the action and names its open dialog.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
public TFileOpen(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// FDialog is touched only after base(AOwner) has finished, because that is the
			// earliest point the field can be set here.
			FDialog.set_Name("OpenDialog1");
		}
		/// <remarks>
		/// <para>
		/// Displays a dialog box and executes the appropriate behavior based on the user's button selection.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
[System.Security.Permissions.FileIOPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
public override void ExecuteTarget(object Target)
		{
			base.ExecuteTarget(Target);
			// FExecuteResult is read only after the base call has set it, so that call must stay
			// first. The file is launched only when both FExecuteResult and UseDefaultApp are true.
			if (FExecuteResult && useDefaultAppFlag)
			{
				// A zero operation pointer lets the shell pick the file's default verb. 5 is the
				// show-window command passed through to the shell.
				ShellInterop.ShellExecuteInterop.ShellExecute(System.IntPtr.Zero, System.IntPtr.Zero, Dialog.FileName, System.IntPtr.Zero, System.IntPtr.Zero, 5);
			}
		}
		/// <remarks>
		/// <para>
		/// Specifies the text label for the action's visual representation, such as a menu item or toolbar button.
		/// </para>
		/// </remarks>
		[System.ComponentModel.Browsable(true)]
public string Caption
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Like the other redeclared properties, this carries its own designer attributes
				// while the value itself stays in the base class.
				return base.Caption;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.Caption = value;
			}
		}
		/// <remarks>
		/// <para>
		/// Refers to the common dialog component used to query the end user for the name of a file. Lets the developer set/access properties of the dialog box at design-time.
		/// </para>
		/// </remarks>
		[System.ComponentModel.Browsable(true)]
public TOpenDialog Dialog
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Every read goes back through GetDialog, so the returned dialog is the same one
				// ExecuteTarget reads FileName from.
				return GetDialog();
			}
		}
		/// <remarks>
		/// <para>
		/// Determines whether the action responds to execution events such as keystrokes and menu item clicks.
		/// </para>
		/// </remarks>
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
public bool Enabled
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Enabled;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Enabled = value;
			}
		}
		/// <remarks>
		/// <para>
		/// Specifies the context ID for the help topic associated with this action.
		/// </para>
		/// </remarks>
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
public THelpContext HelpContext
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpContext;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.HelpContext = value;
			}
		}
		/// <remarks>
		/// <para>
		/// Specifies the keyword or keywords used to display a help topic for this action.
		/// </para>
		/// </remarks>
		[System.ComponentModel.Browsable(true)]
public string HelpKeyword
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpKeyword;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.HelpKeyword = value;
			}
		}
		/// <remarks>
		/// <para>
		/// Determines how the HelpKeyword string is interpreted to display a help topic.
		/// </para>
		/// </remarks>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
public THelpType HelpType
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpType;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.HelpType = value;
			}
		}
		/// <remarks>
		/// <para>
		/// Specifies the string that describes the action, and which some applications display in status bars and tooltips.
		/// </para>
		/// </remarks>
		[System.ComponentModel.Browsable(true)]
public string Hint
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Hint;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.Hint = value;
			}
		}
		/// <remarks>
		/// <para>
		/// Specifies the image used to display an icon for the action, assuming the client component can display images and the action displays this icon.
		/// </para>
		/// </remarks>
		[TImageIndex]
		[System.ComponentModel.DefaultValue(-1)]
		[System.ComponentModel.Browsable(true)]
public int ImageIndex
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[return: TImageIndex]
			get
			{
				return base.ImageIndex;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[param: TImageIndex]
			set
			{
				base.ImageIndex = value;
			}
		}
		/// <remarks>
		/// <para>
		/// Specifies the shortcut key used to execute the action.
		/// </para>
		/// </remarks>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
public TShortCut ShortCut
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ShortCut;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ShortCut = value;
			}
		}
		/// <remarks>
		/// <para>
		/// Determines which alternative key combinations are used to execute an action at run time, in addition to the keystrokes defined in ShortCut.
		/// </para>
		/// </remarks>
		[System.ComponentModel.Browsable(true)]
public TShortCutList SecondaryShortCuts
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.SecondaryShortCuts;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.SecondaryShortCuts = value;
			}
		}
		/// <summary>
		/// The decision to store SecondaryShortCuts is left entirely to the base class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
public bool stored_SecondaryShortCuts()
		{
			return base.stored_SecondaryShortCuts();
		}
		/// <remarks>
		/// <para>
		/// Determines whether the selected file is opened with its default application after the dialog box is accepted.
		/// </para>
		/// </remarks>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
public bool UseDefaultApp
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The flag is kept in this class and is read only by ExecuteTarget, after the
				// dialog has run.
				return useDefaultAppFlag;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				useDefaultAppFlag = value;
			}
		}
		/// <remarks>
		/// <para>
		/// Determines whether the action is available to end users.
		/// </para>
		/// </remarks>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
public bool Visible
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Visible;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Visible = value;
			}
		}
		/// <remarks>
		/// <para>
		/// Occurs before executing a target.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public TNotifyEvent get_BeforeExecute()
		{
			// Synchronized locks on the action instance, so the get and set of each event slot are
			// serialized per object.
			return base.get_BeforeExecute();
		}
		/// <remarks>
		/// <para>
		/// Occurs before executing a target.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_BeforeExecute(TNotifyEvent Value)
		{
			base.set_BeforeExecute(Value);
		}
		/// <remarks>
		/// <para>
		/// Occurs before executing a target.
		/// </para>
		/// </remarks>
		public event TNotifyEvent BeforeExecute
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Handlers are combined in the base event, so several BeforeExecute handlers can
				// coexist, unlike AfterOpen.
				base.BeforeExecute += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeExecute -= value;
			}
		}
		/// <remarks>
		/// <para>
		/// Occurs when the end user accepts the dialog box.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnAccept()
		{
			return base.get_OnAccept();
		}
		/// <remarks>
		/// <para>
		/// Occurs when the end user accepts the dialog box.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_OnAccept(TNotifyEvent Value)
		{
			base.set_OnAccept(Value);
		}
		/// <remarks>
		/// <para>
		/// Occurs when the end user accepts the dialog box.
		/// </para>
		/// </remarks>
		public event TNotifyEvent OnAccept
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// OnAccept handlers are stored in the base class, which decides when they are
				// raised.
				base.OnAccept += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAccept -= value;
			}
		}
		/// <remarks>
		/// <para>
		/// Occurs when the end user cancels the dialog box.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnCancel()
		{
			return base.get_OnCancel();
		}
		/// <remarks>
		/// <para>
		/// Occurs when the end user cancels the dialog box.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_OnCancel(TNotifyEvent Value)
		{
			base.set_OnCancel(Value);
		}
		/// <remarks>
		/// <para>
		/// Occurs when the end user cancels the dialog box.
		/// </para>
		/// </remarks>
		public event TNotifyEvent OnCancel
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// OnCancel handlers are likewise stored and raised by the base class.
				base.OnCancel += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnCancel -= value;
			}
		}
		/// <remarks>
		/// <para>
		/// Use and program this event handler to provide custom information to the end user.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public THintEvent get_OnHint()
		{
			return base.get_OnHint();
		}
		/// <remarks>
		/// <para>
		/// Use and program this event handler to provide custom information to the end user.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_OnHint(THintEvent Value)
		{
			base.set_OnHint(Value);
		}
		/// <remarks>
		/// <para>
		/// Use and program this event handler to provide custom information to the end user.
		/// </para>
		/// </remarks>
		public event THintEvent OnHint
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// OnHint handlers go to the base class, where several can be combined.
				base.OnHint += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnHint -= value;
			}
		}
		/// <remarks>
		/// <para>
		/// Occurs when the action is asked to update its state.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnUpdate()
		{
			return base.get_OnUpdate();
		}
		/// <remarks>
		/// <para>
		/// Occurs when the action is asked to update its state.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_OnUpdate(TNotifyEvent Value)
		{
			base.set_OnUpdate(Value);
		}
		/// <remarks>
		/// <para>
		/// Occurs when the action is asked to update its state.
		/// </para>
		/// </remarks>
		public event TNotifyEvent OnUpdate
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// OnUpdate handlers go to the base class, where several can be combined.
				base.OnUpdate += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnUpdate -= value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
static TFileOpen()
		{
			// This forces the StdActns unit's class constructor to run before any TFileOpen member
			// is used, so the unit's initialization is complete first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}
		/// <remarks>
		/// Borland.Vcl.TFileOpen.TFileOpenClass
		/// </remarks>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
        public class FileOpenFactory : TFileAction.FileActionFactory
        {
            public static new FileOpenFactory Instance;

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            public FileOpenFactory()
            {
				FInstanceTypeHandle = typeof(TFileOpen).TypeHandle;
				// Reading the parent factory's Instance triggers that factory's static
				// constructor. This links the factory chain in the same order as the class chain.
				FClassParent = TFileAction.FileActionFactory.Instance;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			static FileOpenFactory()
			{
				// Instance is assigned before TFileOpen's static constructor runs, which gives the
				// same ordering guarantee as in the derived factory.
				Instance = new FileOpenFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFileOpen).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				// Each call builds a new action owned by AOwner. The factory keeps no reference to
				// it.
				TFileOpen Result = new TFileOpen(AOwner);
				return Result;
			}
		}
	}

	/// <remarks>
	/// <para>
	/// When the action executes on the target, it passes the file named by FileName to the system shell. If FileName is empty or does not name an existing file, the open dialog box is shown first and its result is stored in FileName.
	/// </para>
	/// <para>
	/// AfterOpen is fired at the end of every execution.
	/// </para>
	/// </remarks>
	[Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
	public class TFileOpenWith : TFileOpen
	{
		internal string fileName;
		internal TNotifyEvent afterOpenHandler;
		/// <remarks>
		/// <para>
		/// Displays a dialog box when no existing file is set, and passes the file to the system shell.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
[System.Security.Permissions.FileIOPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
public override void ExecuteTarget(object Target)
		{
			bool needsDialog = false;
			// A null and an empty fileName are treated alike. Both show the dialog, and so does
			// the first execution after construction.
			if (((fileName?.Length ?? 0) == 0))
			{
				needsDialog = true;
			}
			else
			{
				// File.Exists returns false for directories, malformed paths and paths the process
				// cannot read. Any of these sends the action to the dialog rather than to the
				// shell.
				needsDialog = !System.IO.File.Exists(fileName);
			}
			if (needsDialog)
			{
				base.ExecuteTarget(Target);
				// The dialog's FileName is copied whatever FExecuteResult turned out to be. The
				// next execution re-checks that value before deciding whether to show the dialog
				// again.
				fileName = Dialog.FileName;
			}
			else
			{
				// On this path the base ExecuteTarget never runs, so no dialog is shown and
				// nothing that call raises happens. FExecuteResult is forced to true so the shell
				// step below still runs.
				FExecuteResult = true;
			}
			if (FExecuteResult)
			{
				// This runs the "Open" verb on a program named by a resource string. The file is
				// passed as its argument through Format, where fileName is the only value
				// substituted. Any quoting of paths with spaces comes from the format string, not
				// from here.
				ShellInterop.ShellExecuteInterop.ShellExecute(System.IntPtr.Zero, "Open", global::Strings.ResourceStrings.ResolveString(629294), Borland.Vcl.Units.SysUtils.Format(global::Strings.ResourceStrings.ResolveString(629322), new object[] { fileName }), System.IntPtr.Zero, 5);
			}

			// AfterOpen fires on every execution, even when the dialog was cancelled and the shell
			// was never called. The shell call's return value is not consulted.
			if (afterOpenHandler != null)
			{
				afterOpenHandler(this);
			}
		}
		/// <remarks>
		/// <para>
		/// File name. This property is read/write and reflects the file name last selected in the open dialog box.
		/// </para>
		/// </remarks>
		[System.ComponentModel.Browsable(true)]
		[TFileName]
public string FileName
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[return: TFileName]
			get
			{
				// No validation happens here. An empty, missing or directory path is accepted and
				// only checked when the action executes.
				return fileName;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[param: TFileName]
			set
			{
				fileName = value;
			}
		}
		/// <remarks>
		/// <para>
		/// Specifies the context ID for the help topic associated with this action.
		/// </para>
		/// </remarks>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(0)]
public THelpContext HelpContext
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpContext;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.HelpContext = value;
			}
		}
		/// <remarks>
		/// <para>
		/// Specifies the keyword or keywords used to display a help topic for this action.
		/// </para>
		/// </remarks>
		[System.ComponentModel.Browsable(true)]
public string HelpKeyword
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpKeyword;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.HelpKeyword = value;
			}
		}
		/// <remarks>
		/// <para>
		/// Determines how the HelpKeyword string is interpreted to display a help topic.
		/// </para>
		/// </remarks>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
public THelpType HelpType
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpType;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.HelpType = value;
			}
		}
		/// <remarks>
		/// <para>
		/// Occurs before executing a target.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public TNotifyEvent get_BeforeExecute()
		{
			return base.get_BeforeExecute();
		}
		/// <remarks>
		/// <para>
		/// Occurs before executing a target.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_BeforeExecute(TNotifyEvent Value)
		{
			base.set_BeforeExecute(Value);
		}
		/// <remarks>
		/// <para>
		/// Occurs before executing a target.
		/// </para>
		/// </remarks>
		public event TNotifyEvent BeforeExecute
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// This event is redeclared on the derived class, but handlers still go into the
				// same base storage as in TFileOpen.
				base.BeforeExecute += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeExecute -= value;
			}
		}
		/// <remarks>
		/// <para>
		/// Occurs at the end of each execution, after the file has been passed to the shell.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public TNotifyEvent get_AfterOpen()
		{
			// AfterOpen lives in this class's own field, not in the base event storage used by
			// BeforeExecute and OnUpdate.
			return afterOpenHandler;
		}
		/// <remarks>
		/// <para>
		/// Occurs at the end of each execution, after the file has been passed to the shell.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_AfterOpen(TNotifyEvent Value)
		{
			afterOpenHandler = Value;
		}
		/// <remarks>
		/// <para>
		/// Occurs at the end of each execution, after the file has been passed to the shell.
		/// </para>
		/// </remarks>
		public event TNotifyEvent AfterOpen
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Adding a handler replaces any earlier one instead of combining with it, so
				// AfterOpen holds at most one delegate.
				set_AfterOpen(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing clears the slot only when the same delegate is the one stored. Removing
				// any other handler does nothing.
				if (afterOpenHandler == value)
				{
					set_AfterOpen(null);
				}
			}
		}
		/// <remarks>
		/// <para>
		/// Occurs when the action is asked to update its state.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnUpdate()
		{
			return base.get_OnUpdate();
		}
		/// <remarks>
		/// <para>
		/// Occurs when the action is asked to update its state.
		/// </para>
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_OnUpdate(TNotifyEvent Value)
		{
			base.set_OnUpdate(Value);
		}
		/// <remarks>
		/// <para>
		/// Occurs when the action is asked to update its state.
		/// </para>
		/// </remarks>
		public event TNotifyEvent OnUpdate
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// OnUpdate in the derived class still shares the base event storage.
				base.OnUpdate += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnUpdate -= value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
static TFileOpenWith()
		{
			// Same as in TFileOpen, this runs the StdActns unit's class constructor before this
			// type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
public TFileOpenWith(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		/// <remarks>
		/// Borland.Vcl.TFileOpenWith.TFileOpenWithClass
		/// </remarks>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
        public class FileOpenWithFactory : Borland.Vcl.TFileOpen.FileOpenFactory
        {
            /// <summary>
            /// The inherited static Instance still resolves to the FileOpenFactory singleton. This
            /// factory's own singleton is reached only through Instance165.
            /// </summary>
            public static new FileOpenWithFactory Instance165;
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            public FileOpenWithFactory()
            {
				FInstanceTypeHandle = typeof(TFileOpenWith).TypeHandle;
				// The parent is the TFileOpen factory singleton, mirroring TFileOpenWith deriving
				// from TFileOpen.
				FClassParent = Borland.Vcl.TFileOpen.FileOpenFactory.Instance;
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			static FileOpenWithFactory()
			{
				// The singleton is assigned before TFileOpenWith's static constructor is forced,
				// so code run from that constructor already sees a non-null Instance165.
				Instance165 = new FileOpenWithFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFileOpenWith).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				// This builds a new TFileOpenWith owned by AOwner. Its fileName starts null, so
				// its first execution shows the dialog.
				TFileOpenWith Result = new TFileOpenWith(AOwner);
				return Result;
			}
		}
	}
}
