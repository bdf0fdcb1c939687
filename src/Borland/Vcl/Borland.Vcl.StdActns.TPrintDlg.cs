#pragma warning disable 1591, 1574, 0108, 0109, 1570, 1571, 1572, 1573, 1580, 1581, 1584, 1591, 1592, 1587, 1658
namespace Borland.Vcl {
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  using Borland.Delphi;
  using Borland.Vcl.Units;

  /// <summary>
  /// Print-dialog action. Apart from GetPrintDialog, GetDialogClass and the factory, every member
  /// only forwards to the inherited one; each is redeclared with new so it can carry designer
  /// attributes. A call made through a TCommonDialogAction reference reaches the base member
  /// directly, and the result is the same because nothing is added here.
  /// </summary>
  [TUnitName("Borland.Vcl.StdActns")]
  public class TPrintDlg : Borland.Vcl.TCommonDialogAction
  {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal Borland.Vcl.TPrintDialog GetPrintDialog()
      {
          // The as cast yields null when FDialog is null or holds another dialog type, so users of
          // Dialog must allow for null.
          return (FDialog as Borland.Vcl.TPrintDialog);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: TAliasType(typeof(Borland.Vcl.TCommonDialog.CommonDialogClass))]
      protected internal override Borland.Vcl.TCommonDialog.CommonDialogClass GetDialogClass()
      {
          // This shared factory builds TPrintDialog instances. Returning any other class here
          // would make GetPrintDialog, and so Dialog, return null.
          Borland.Vcl.TCommonDialog.CommonDialogClass result = TPrintDialog.PrintDialogFactory.Shared;
          return result;
      }
      [Browsable(true)]
      public new System.String Caption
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
      /// <summary>
      /// Read-only: the dialog instance can be configured through this property but never replaced.
      /// </summary>
      [Browsable(true)]
      public TPrintDialog Dialog
      {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get
          {
              return this.GetPrintDialog();
          }
      }
      [DefaultValue((short)(-1))]
      [Browsable(true)]
      public new System.Boolean Enabled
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
      public new THelpContext HelpContext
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
      public new System.String HelpKeyword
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
      public new THelpType HelpType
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
      public new System.String Hint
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
      [DefaultValue(-1)]
      [Browsable(true)]
      [Borland.Vcl.TImageIndex()]
      public new System.Int32 ImageIndex
      {
          [MethodImpl(MethodImplOptions.NoInlining)]
          [return: Borland.Vcl.TImageIndex()]
          get
          {
              return base.ImageIndex;
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [param: Borland.Vcl.TImageIndex()]
          set
          {
              base.ImageIndex = value;
          }
      }
      [DefaultValue((short)0)]
      [Browsable(true)]
      public new TShortCut ShortCut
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
      public new TShortCutList SecondaryShortCuts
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
      [MethodImpl(MethodImplOptions.NoInlining)]
      public new System.Boolean stored_SecondaryShortCuts()
      {
          return base.stored_SecondaryShortCuts();
      }
      [DefaultValue((short)(-1))]
      [Browsable(true)]
      public new System.Boolean Visible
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
      /// <summary>
      /// Synchronized on an instance method locks on this object, so these accessors and the add
      /// and remove blocks below all serialize on the same lock.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      public new TNotifyEvent get_BeforeExecute()
      {
          return base.get_BeforeExecute();
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      public new void set_BeforeExecute(TNotifyEvent Value)
      {
          base.set_BeforeExecute(Value);
      }
      public new event TNotifyEvent BeforeExecute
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
      public new TNotifyEvent get_OnAccept()
      {
          return base.get_OnAccept();
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      public new void set_OnAccept(TNotifyEvent Value)
      {
          base.set_OnAccept(Value);
      }
      public new event TNotifyEvent OnAccept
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
      public new TNotifyEvent get_OnCancel()
      {
          return base.get_OnCancel();
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      public new void set_OnCancel(TNotifyEvent Value)
      {
          base.set_OnCancel(Value);
      }
      public new event TNotifyEvent OnCancel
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
      public new THintEvent get_OnHint()
      {
          return base.get_OnHint();
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      public new void set_OnHint(THintEvent Value)
      {
          base.set_OnHint(Value);
      }
      public new event THintEvent OnHint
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
      public new TNotifyEvent get_OnUpdate()
      {
          return base.get_OnUpdate();
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      public new void set_OnUpdate(TNotifyEvent Value)
      {
          base.set_OnUpdate(Value);
      }
      public new event TNotifyEvent OnUpdate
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
      [MethodImpl(MethodImplOptions.NoInlining)]
      static TPrintDlg()
      {
         // Forces the StdActns unit to initialize before any TPrintDlg member is used. The runtime
         // runs a class constructor at most once, so later calls add nothing.
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public TPrintDlg(System.ComponentModel.Component AOwner) : 
              base(AOwner)
      {
      }

      /// <summary>
      /// Class-reference object for TPrintDlg: Shared stands for the class itself, and
      /// CreateInstance builds a new action with the given owner.
      /// </summary>
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public new class PrintDialogActionFactory : Borland.Vcl.TCommonDialogAction.CommonDialogActionFactoryBase {
          public static Borland.Vcl.TPrintDlg.PrintDialogActionFactory Shared;
          [MethodImpl(MethodImplOptions.NoInlining)]
          public PrintDialogActionFactory ()
          {
              FInstanceTypeHandle = typeof(TPrintDlg).TypeHandle;
              // Linking to the base action's factory makes this factory's parent chain mirror
              // TPrintDlg deriving from TCommonDialogAction.
              FClassParent = TCommonDialogAction.CommonDialogActionFactoryBase.Instance;
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          static PrintDialogActionFactory ()
          {
              // Shared is assigned before TPrintDlg's class constructor runs, so anything that
              // constructor triggers already finds a non-null Shared.
              Shared = new TPrintDlg.PrintDialogActionFactory();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrintDlg).TypeHandle);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override System.Object CreateInstance (System.ComponentModel.Component AOwner)
          {
              // Returned as object; callers cast the result to TPrintDlg.
              System.Object result = new Borland.Vcl.TPrintDlg(AOwner);
              return result;
          }
      }
  }
}
