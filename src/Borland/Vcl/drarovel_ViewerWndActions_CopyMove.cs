/*
 * Provides a find-and-replace dialog, a find action that starts from the beginning, and a replace
 * action that performs the replacement in an edit control. Each class has a nested factory whose
 * static constructor creates one shared instance. That instance records the class's type handle
 * and parent factory, and its CreateInstance builds a new object with the given owner.
 * TSearchReplace asks for the replace dialog's factory in GetDialogClass. On each ExecuteTarget it
 * routes the dialog's OnReplace event to HandleReplace, which edits FControl's selected text using
 * the dialog's FindText, ReplaceText and Options.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;


namespace Borland.Vcl
{
  /// <summary>
  /// Common dialog subclass that opens the native replace window and adds ReplaceText and an
  /// OnReplace event to what TFindDialog provides.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.Dialogs")]
  public class TReplaceDialog : TFindDialog
  {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ReplaceDialogFactory : TFindDialog.FindDialogMetaclass
    {
      /// <summary>
      /// Shared factory for TReplaceDialog, assigned once by the static constructor below;
      /// TSearchReplace.GetDialogClass returns this value.
      /// </summary>
      public static TReplaceDialog.ReplaceDialogFactory Instance;
      /// <summary>
      /// Links this factory to the TReplaceDialog type handle and to the find dialog's factory as
      /// its parent, so the parent field refers to whatever that static field holds at this point.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public ReplaceDialogFactory()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        this.FInstanceTypeHandle = typeof (Borland.Vcl.TReplaceDialog).TypeHandle;
        this.FClassParent = Borland.Vcl.TFindDialog.FindDialogMetaclass.FindDialogInstance;
      }

      /// <summary>
      /// Creates the shared instance first and only then runs TReplaceDialog's class constructor,
      /// so Instance is already set while that constructor runs.
      /// </summary>
      static ReplaceDialogFactory()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        Borland.Vcl.TReplaceDialog.ReplaceDialogFactory.Instance = new Borland.Vcl.TReplaceDialog.ReplaceDialogFactory();
        RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.TReplaceDialog).TypeHandle);
      }

      /// <summary>
      /// Builds a new TReplaceDialog owned by AOwner; the owner may be null if the base component
      /// accepts it.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateInstance ( System.ComponentModel.Component AOwner ) { 
        object Result = new Borland.Vcl.TReplaceDialog( AOwner );
        return Result;
      }
    }

    /// <summary>
    /// Opens the native replace window only when Resources exists, storing the returned window
    /// handle there; with no Resources it returns 0 without calling the native function.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override LongBool LaunchDialog ( nint DialogData ) 
    {
      LongBool Result;
      if ( this.Resources != null )
      {
        this.Resources.WindowHandle = CommonDialogs.CommonDialogNative.ReplaceText( DialogData );
        // A nonzero handle gives -(1) = -1, the all-bits-set true value, and a zero handle gives 0
        // (false).
        Result = (LongBool) (-( this.Resources.WindowHandle != IntPtr.Zero ? 1 : 0 ));
      }
      else
        Result = (LongBool) 0;
      return Result;
    }

    /// <summary>
    /// Reads and writes go through ReadReplaceText and WriteReplaceText rather than a field in this
    /// class; HandleReplace reads this value as the text to insert.
    /// </summary>
    [System.ComponentModel.Browsable ( true )]
    public string ReplaceText
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.ReadReplaceText();
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set {
        this.WriteReplaceText(value);
      }
    }
    /// <summary>
    /// Method-style accessors for the replace handler; MethodImplOptions.Synchronized makes each
    /// call hold a lock on this dialog instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnReplace()
    {
      return this.GetReplaceHandler();
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnReplace ( TNotifyEvent Value ) 
    {
      this.SetReplaceHandler(Value);
    }

    /// <summary>
    /// The event form adds to or removes from OnReplace2, whereas the get_/set_ methods above go
    /// through GetReplaceHandler and SetReplaceHandler.
    /// </summary>
    public event TNotifyEvent OnReplace 
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        this.OnReplace2 += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        this.OnReplace2 -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TReplaceDialog ( System.ComponentModel.Component AOwner ) 
    : base(AOwner)
    {
      Bootstrap.RuntimeInitializer.Initialize();
    }

    /// <summary>
    /// Runs the Dialogs unit's class constructor before this type is used; every constructor in the
    /// file calls Bootstrap.RuntimeInitializer.Initialize first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TReplaceDialog()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Dialogs).TypeHandle);
    }
  }

  /// <summary>
  /// Find action that differs from TSearchFind only in the FFindFirst flag set by its constructor.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
  public class TSearchFindFirst : TSearchFind
  {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class SearchFindFirstFactory : TSearchFind.SearchFindFactory
    {
      /// <summary>
      /// Shared factory for TSearchFindFirst, created once by the nested static constructor with
      /// TSearchFind's factory Instance as its parent.
      /// </summary>
      public static TSearchFindFirst.SearchFindFirstFactory Instance203;
      [MethodImpl(MethodImplOptions.NoInlining)]
      public SearchFindFirstFactory()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        this.FInstanceTypeHandle = typeof (Borland.Vcl.TSearchFindFirst).TypeHandle;
        this.FClassParent = Borland.Vcl.TSearchFind.SearchFindFactory.Instance;
      }

      static SearchFindFirstFactory()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        Borland.Vcl.TSearchFindFirst.SearchFindFirstFactory.Instance203 = new Borland.Vcl.TSearchFindFirst.SearchFindFirstFactory();
        RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.TSearchFindFirst).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateInstance ( System.ComponentModel.Component AOwner ) { 
        object Result = new Borland.Vcl.TSearchFindFirst( AOwner );
        return Result;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TSearchFindFirst ( System.ComponentModel.Component AOwner ) 
    : base(AOwner)
    {
      Bootstrap.RuntimeInitializer.Initialize();
      // Set after base construction, so it overrides any value the base constructor gave
      // FFindFirst.
      this.FFindFirst = true;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TSearchFindFirst()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.StdActns).TypeHandle);
    }
  }

  /// <summary>
  /// Search action that opens a TReplaceDialog and rewrites the selected text of FControl whenever
  /// that dialog raises OnReplace.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
  public class TSearchReplace : TSearchAction
  {
    /// <summary>
    /// Handler for the dialog's OnReplace event. The sender must be a TReplaceDialog because of the
    /// cast below. num1 holds whether the last search found a match, and num2 counts the
    /// replacements made in the loop.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void HandleReplace ( object a )
    {
      bool num1 = false;
      int num2 = 0;
      // With no control, num1 stays false and num2 stays 0, so control falls straight through to
      // the message at the end.
      if ( this.FControl != null )
      {
        TReplaceDialog dialog = (TReplaceDialog) a;
        bool flag1;
        // A null or empty selection skips the check of the current selection and goes directly to
        // the search loop.
        if ((this.FControl.SelText?.Length ?? 0) > 0)
        {
          // For a single replace, the selection counts as a match when WideCompareText returns 0,
          // which ignores case, e.g. "Cat" against "cat".
          if ( ( this.Dialog.Options & TFindOptions.frReplaceAll ) == 0 )
            flag1 = Borland.Vcl.Units.SysUtils.WideCompareText ( this.FControl.SelText, dialog.FindText ) == 0;
          else
            flag1 = false;
          bool flag2;
          if ( !flag1 )
          {
            int num3;
            // For replace-all, the selection counts only when CompareStrings returns 0; for a
            // single replace that has not already matched, num3 is 0.
            if ((this.Dialog.Options & TFindOptions.frReplaceAll) == 0 || Borland.Delphi.Units.System.CompareStrings(this.FControl.SelText, dialog.FindText) != 0)
              num3 = 0;
            else
              num3 = 1;
            flag2 = num3 != 0;
          }
          else
            flag2 = true;
          if ( flag2 )
          {
            // Replaces the matching selection, then calls FindTextInEdit to select the next
            // occurrence; its result is not stored.
            this.FControl.SelText = dialog.ReplaceText;
            Borland.Vcl.Units.StdActns.FindTextInEdit(this.FControl, this.Dialog.FindText, this.Dialog.Options, this.FFindFirst);
            // A single replace ends here once the selection is replaced, so the next match stays
            // selected and no message is shown.
            if ( ( this.Dialog.Options & TFindOptions.frReplaceAll ) == 0 )
              return;
          }
        }
        // Searches, then replaces each hit and counts it, repeating only while replace-all is set.
        // Example with replace-all and three later matches: the loop replaces three times, so num2
        // = 3, and the fourth search returns false. Without replace-all it runs once, so num2 is 0
        // or 1.
        do
        {
          num1 = Borland.Vcl.Units.StdActns.FindTextInEdit(this.FControl, this.Dialog.FindText, this.Dialog.Options, this.FFindFirst);
          if (num1)
          {
            this.FControl.SelText = dialog.ReplaceText;
            ++num2;
          }
        }
        while (num1 && (this.Dialog.Options & TFindOptions.frReplaceAll) != 0);
      }
      // Shows the message only when nothing was found and nothing was replaced in the loop. It
      // formats a resource string from the Consts unit with this.Dialog.FindText as the single
      // argument.
      if ( !num1 && num2 == 0 )
      {
        Borland.Vcl.Units.Dialogs.ShowMessage(Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof (Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(630368)), new object[1]
        {
          this.Dialog.FindText
        }));
      }
    }

    /// <summary>
    /// The as-cast returns null when FDialog is absent or is not a TReplaceDialog.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal TReplaceDialog GetReplaceDialog () { 
      return this.FDialog as Borland.Vcl.TReplaceDialog;
    }

    /// <summary>
    /// Returns the replace dialog's factory, whose CreateInstance builds a TReplaceDialog;
    /// ExecuteTarget and HandleReplace rely on the dialog being of that type.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: Borland.Delphi.TAliasType(typeof(TCommonDialog.CommonDialogClass))]
    protected internal override TCommonDialog.CommonDialogClass GetDialogClass()
    {
      TCommonDialog.CommonDialogClass Result = TReplaceDialog.ReplaceDialogFactory.Instance;
      return Result;
    }

    /// <summary>
    /// These properties forward to the base members unchanged and only add designer attributes such
    /// as Browsable and DefaultValue.
    /// </summary>
    [System.ComponentModel.Browsable ( true )]
    public string Caption
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return base.Caption;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set {
        base.Caption = value;
      }
    }
    [System.ComponentModel.Browsable ( true )]
    public TReplaceDialog Dialog
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.GetReplaceDialog();
      }
    }
    [System.ComponentModel.Browsable ( true )]
    [System.ComponentModel.DefaultValue ( (short) -1 )]
    public bool Enabled
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return base.Enabled;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        base.Enabled = value;
      }
    }
    [System.ComponentModel.Browsable ( true )]
    [System.ComponentModel.DefaultValue ( 0 )]
    public THelpContext HelpContext
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return base.HelpContext;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        base.HelpContext = value;
      }
    }
    [System.ComponentModel.Browsable ( true )]
    public string HelpKeyword
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return base.HelpKeyword;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set {
        base.HelpKeyword = value;
      }
    }
    [System.ComponentModel.DefaultValue ( (short) 0 )]
    [System.ComponentModel.Browsable ( true )]
    public THelpType HelpType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return base.HelpType;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        base.HelpType = value;
      }
    }
    [System.ComponentModel.Browsable ( true )]
    public string Hint
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return base.Hint;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set {
        base.Hint = value;
      }
    }
    [System.ComponentModel.Browsable ( true )]
    [TImageIndex]
    [System.ComponentModel.DefaultValue ( -1 )]
    public int ImageIndex
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: TImageIndex]
      get {
        return base.ImageIndex;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: TImageIndex]
      set {
        base.ImageIndex = value;
      }
    }
    [System.ComponentModel.Browsable ( true )]
    [System.ComponentModel.DefaultValue ( (short) 0 )]
    public TShortCut ShortCut
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return base.ShortCut;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        base.ShortCut = value;
      }
    }
    [System.ComponentModel.Browsable ( true )]
    public TShortCutList SecondaryShortCuts
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return base.SecondaryShortCuts;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set {
        base.SecondaryShortCuts = value;
      }
    }
    /// <summary>
    /// Forwards the base decision on whether SecondaryShortCuts is stored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool stored_SecondaryShortCuts () 
    {
      return base.stored_SecondaryShortCuts();
    }

    [System.ComponentModel.Browsable ( true )]
    [System.ComponentModel.DefaultValue ( (short) -1 )]
    public bool Visible
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return base.Visible;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        base.Visible = value;
      }
    }
    /// <summary>
    /// The get_/set_ methods and event accessors below forward to the base members; each is
    /// Synchronized, so it holds a lock on this action instance during the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TNotifyEvent get_BeforeExecute()
    {
      return base.get_BeforeExecute();
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_BeforeExecute ( TNotifyEvent Value ) 
    {
      base.set_BeforeExecute(Value);
    }

    public event TNotifyEvent BeforeExecute 
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.BeforeExecute += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.BeforeExecute -= value;
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnAccept()
    {
      return base.get_OnAccept();
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnAccept ( TNotifyEvent Value ) 
    {
      base.set_OnAccept(Value);
    }

    public event TNotifyEvent OnAccept 
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnAccept += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnAccept -= value;
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnCancel()
    {
      return base.get_OnCancel();
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnCancel ( TNotifyEvent Value ) 
    {
      base.set_OnCancel(Value);
    }

    public event TNotifyEvent OnCancel 
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnCancel += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnCancel -= value;
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public THintEvent get_OnHint()
    {
      return base.get_OnHint();
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnHint ( THintEvent Value ) 
    {
      base.set_OnHint(Value);
    }

    public event THintEvent OnHint 
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnHint += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnHint -= value;
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnUpdate()
    {
      return base.get_OnUpdate();
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnUpdate ( TNotifyEvent Value ) 
    {
      base.set_OnUpdate(Value);
    }

    public event TNotifyEvent OnUpdate 
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnUpdate += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnUpdate -= value;
      }
    }

    /// <summary>
    /// Shared factory for TSearchReplace, linked to the search action's DefaultInstance factory as
    /// its parent.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class SearchReplaceFactory : TSearchAction.SearchActionFactory
    {
      public static TSearchReplace.SearchReplaceFactory Instance;
      [MethodImpl(MethodImplOptions.NoInlining)]
      public SearchReplaceFactory()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        this.FInstanceTypeHandle = typeof (Borland.Vcl.TSearchReplace).TypeHandle;
        this.FClassParent = Borland.Vcl.TSearchAction.SearchActionFactory.DefaultInstance;
      }

      static SearchReplaceFactory()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        Borland.Vcl.TSearchReplace.SearchReplaceFactory.Instance = new Borland.Vcl.TSearchReplace.SearchReplaceFactory();
        RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.TSearchReplace).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateInstance ( System.ComponentModel.Component AOwner ) { 
        object Result = new Borland.Vcl.TSearchReplace( AOwner );
        return Result;
      }
    }

    /// <summary>
    /// Runs the base execution first and then sets the dialog's replace handler to HandleReplace,
    /// replacing any handler assigned earlier through set_OnReplace.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ExecuteTarget ( object Target )
    {
      base.ExecuteTarget(Target);
      (this.FDialog as Borland.Vcl.TReplaceDialog).set_OnReplace(new TNotifyEvent(this.HandleReplace));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TSearchReplace ( System.ComponentModel.Component AOwner ) 
    : base(AOwner)
    {
      Bootstrap.RuntimeInitializer.Initialize();
    }

    /// <summary>
    /// Runs the StdActns unit's class constructor before this type is used, as TSearchFindFirst
    /// does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TSearchReplace()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.StdActns).TypeHandle);
    }
  }
}
