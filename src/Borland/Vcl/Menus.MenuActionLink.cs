/*
 * Keeps a menu item in step with the action assigned to it. Each Set method writes the action's
 * new value onto the menu item only when the matching Is...Linked check holds. Most of those
 * checks need both the base check to pass and the item's current value to equal the action's.
 * Every check reads FClient, so AssignClient must have stored the menu item before any of them
 * runs. ClassFactory lets the action-link class machinery create this link type for a given
 * client.
 */
namespace Borland.Vcl {
  using System;
  using Borland.Delphi;
  using Borland.Vcl.Units;

  [TUnitName("Borland.Vcl.Menus")]
  public class TMenuActionLink : TActionLink {

    protected internal TMenuItem FClient;

    protected internal override void AssignClient(object AClient)
    {
      // The cast throws InvalidCastException for a client that is not a TMenuItem. A null client
      // is stored as null, and any later check would then fail on FClient.
      FClient = (TMenuItem) AClient;
    }

    /// <summary>
    /// Unlike the other checks, there is no base check here, so the result depends only on the two
    /// AutoCheck values being equal.
    /// </summary>
    protected internal virtual bool IsAutoCheckLinked()
    {
      return FClient.AutoCheck == ((TCustomAction) Action).AutoCheck;
    }

    protected internal override bool IsCaptionLinked()
    {
      return base.IsCaptionLinked() && Menus.SameCaption(FClient.Caption, ((TCustomAction) Action).Caption);
    }

    protected internal override bool IsCheckedLinked()
    {
      return base.IsCheckedLinked() && (FClient.Checked == ((TCustomAction) Action).Checked);
    }

    protected internal override bool IsEnabledLinked()
    {
      return base.IsEnabledLinked() && (FClient.Enabled == ((TCustomAction) Action).Enabled);
    }

    protected internal override bool IsHelpContextLinked()
    {
      return base.IsHelpContextLinked() && (FClient.HelpContext == ((TCustomAction) Action).HelpContext);
    }

    protected internal override bool IsHintLinked()
    {
      return base.IsHintLinked() && ((Borland.Delphi.Units.System.CompareStrings(FClient.Hint, ((TCustomAction) Action).Hint) == 0));
    }

    protected internal override bool IsGroupIndexLinked()
    {
      // A menu item that is not a radio item is never group-index linked, whatever the two index
      // values are.
      return FClient.RadioItem && base.IsGroupIndexLinked() && (FClient.GroupIndex == ((TCustomAction) Action).GroupIndex);
    }

    protected internal override bool IsImageIndexLinked()
    {
      return base.IsImageIndexLinked() && (FClient.ImageIndex == ((TCustomAction) Action).ImageIndex);
    }

    protected internal override bool IsShortCutLinked()
    {
      return base.IsShortCutLinked() && (FClient.ShortCut == ((TCustomAction) Action).ShortCut);
    }

    protected internal override bool IsVisibleLinked()
    {
      return base.IsVisibleLinked() && (FClient.Visible == ((TCustomAction) Action).Visible);
    }

    protected internal override bool IsOnExecuteLinked()
    {
      bool B1 = base.IsOnExecuteLinked();
      // B2 is true when neither side has a handler.
      bool B2 = (FClient.OnClick == null) && (Action.get_OnExecute() == null);
      // B3 is false only when OnClick is set and is the same delegate as the action's OnExecute.
      bool B3 = (FClient.OnClick == null) || !Classes.DelegatesEqual(FClient.OnClick, Action.get_OnExecute());
      // Linked when both handlers are null or OnClick equals OnExecute. For example, a null
      // OnClick with a set OnExecute gives B2 false and B3 true, so the result is false.
      return B1 && (B2 || !B3);
    }

    protected internal override void SetAutoCheck(bool Value)
    {
      // The comparison uses the action's current value, so an item whose AutoCheck was changed on
      // its own keeps that value.
      if(IsAutoCheckLinked())
        FClient.AutoCheck = Value;
    }

    protected internal override void SetCaption(string Value)
    {
      if(IsCaptionLinked())
        FClient.Caption = Value;
    }

    protected internal override void SetChecked(bool Value)
    {
      if(IsCheckedLinked())
        FClient.Checked = Value;
    }

    protected internal override void SetEnabled(bool Value)
    {
      if(IsEnabledLinked())
        FClient.Enabled = Value;
    }

    protected internal override void SetHelpContext(THelpContext Value)
    {
      if(IsHelpContextLinked())
        FClient.HelpContext = Value;
    }

    protected internal override void SetHint(string Value)
    {
      if(IsHintLinked())
        FClient.Hint = Value;
    }

    protected internal override void SetImageIndex(int Value)
    {
      if(IsImageIndexLinked())
        FClient.ImageIndex = Value;
    }

    protected internal override void SetShortCut(TShortCut Value)
    {
      if(IsShortCutLinked())
        FClient.ShortCut = Value;
    }

    protected internal override void SetVisible(bool Value)
    {
      if(IsVisibleLinked())
        FClient.Visible = Value;
    }

    protected internal override void SetOnExecute(TNotifyEvent Value)
    {
      // The item's own click handler is replaced only while it still matches the action's handler.
      if(IsOnExecuteLinked())
        FClient.OnClick = Value;
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
    public class ClassFactory : TActionLink.ActionLinkClassInfo {
      public static ClassFactory Instance = new ClassFactory();

      public ClassFactory()
      { 
        FInstanceTypeHandle = typeof(TMenuActionLink).TypeHandle; 
        // Chains this class info to the base action-link class info as its parent.
        FClassParent = TActionLink.ActionLinkClassInfo.Instance;
      }

      public override object CreateInstance(object AClient)
      {
        return new TMenuActionLink(AClient); 
      }

    }

    public TMenuActionLink(object AClient) : base(AClient) {}


  } // TMenuActionLink

} // Borland.Vcl
