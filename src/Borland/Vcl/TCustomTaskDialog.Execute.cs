using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
    public partial class TCustomTaskDialog
    {
        /// <summary>
        /// The callback handed to the task dialog, kept here so it lives as long as the dialog.
        /// </summary>
        internal PFTASKDIALOGCALLBACK CallbackDelegate;

        /// <summary>
        /// Invokes the OnVerificationClicked event handler, after Flags took the new state of the
        /// verification check box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoOnVerificationClicked(bool Checked)
        {
            if (Checked)
                this.FlagsValue = this.FlagsValue | TTaskDialogFlags.tfVerificationFlagChecked;
            else
                this.FlagsValue = this.FlagsValue & ~TTaskDialogFlags.tfVerificationFlagChecked;
            if (this.VerificationClickedHandler != null)
                this.VerificationClickedHandler(this);
        }

        /// <summary>
        /// Shows the task dialog (comctl32 TaskDialogIndirect) owned by ParentWnd, with the texts,
        /// icons, buttons and flags set on this component, and waits until it is closed. Afterwards
        /// ModalResult holds the ID of the button that closed it, Button and RadioButton the items
        /// chosen, and Flags whether the verification box was checked. False when the dialog could
        /// not be shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool DoExecute([THandle] IntPtr ParentWnd)
        {
            TASKDIALOGCONFIG config = default(TASKDIALOGCONFIG);
            config.cbSize = (uint)Marshal.SizeOf(typeof(TASKDIALOGCONFIG));
            config.hwndParent = ParentWnd;
            config.dwFlags = (uint)this.FlagsValue;
            config.dwCommonButtons = (uint)this.CommonButtonsValue;
            config.pszWindowTitle = this.CaptionText;
            config.pszMainInstruction = this.TitleValue;
            config.pszContent = this.TextValue;
            config.pszVerificationText = this.VerificationValue;
            config.pszExpandedInformation = this.ExpandedTextValue;
            config.pszExpandedControlText = this.ExpandButtonText;
            config.pszFooter = this.FooterTextValue;
            // A custom icon is passed by handle; otherwise the stock icon goes as its resource ID.
            if ((this.FlagsValue & TTaskDialogFlags.tfUseHiconMain) != 0)
                config.hMainIcon = this.MainIconImage.Handle;
            else if (this.MainIconValue != TTaskDialogIcon.tdiNone)
                config.pszMainIcon = Borland.Vcl.Units.Dialogs.CustomIconIds[(int)this.MainIconValue];
            if ((this.FlagsValue & TTaskDialogFlags.tfUseHiconFooter) != 0)
                config.hFooterIcon = this.FooterIconImage.Handle;
            else if (this.FooterIconValue != TTaskDialogIcon.tdiNone)
                config.pszFooterIcon = Borland.Vcl.Units.Dialogs.CustomIconIds[(int)this.FooterIconValue];
            config.cButtons = (uint)this.ButtonList.Count;
            if (this.ButtonList.Count > 0)
                config.pButtons = this.ButtonList.Buttons();
            if (this.ButtonList.DefaultButton != null)
                config.nDefaultButton = (int)this.ButtonList.DefaultButton.ModalResult;
            else
                config.nDefaultButton = TaskDialogLookup.LookupTables2.CommonButtonIds[(int)this.DefaultButtonValue];
            config.cRadioButtons = (uint)this.RadioButtonList.Count;
            if (this.RadioButtonList.Count > 0)
                config.pRadioButtons = this.RadioButtonList.Buttons();
            if (this.RadioButtonList.DefaultButton != null)
                config.nDefaultRadioButton = (int)this.RadioButtonList.DefaultButton.ModalResult;
            this.CallbackDelegate = new PFTASKDIALOGCALLBACK(this.CallbackProc);
            config.pfCallback = this.CallbackDelegate;
            int button, radioButton;
            LongBool verificationChecked;
            bool Result;
            try
            {
                Result = CommonControls.ClassInitializer.TaskDialogIndirect(ref config, out button, out radioButton, out verificationChecked) >= 0;
            }
            finally
            {
                this.WindowHandle = IntPtr.Zero;
            }
            if (Result)
            {
                this.ModalResultValue = (TModalResult)button;
                this.ClickedButton = this.ButtonList.FindButton((TModalResult)button) as TTaskDialogButtonItem;
                this.SelectedRadioButton = this.RadioButtonList.FindButton((TModalResult)radioButton) as TTaskDialogRadioButtonItem;
                if ((bool)verificationChecked)
                    this.FlagsValue = this.FlagsValue | TTaskDialogFlags.tfVerificationFlagChecked;
                else
                    this.FlagsValue = this.FlagsValue & ~TTaskDialogFlags.tfVerificationFlagChecked;
            }
            return Result;
        }
    }
}
