/*
 * Save-file dialog that inherits the open dialog and chooses at run time between a newer native
 * file dialog and the inherited classic path. Execute takes the native route only when every
 * condition allows it. LaunchDialog supplies the save call used on the classic route. The nested
 * SaveDialogClassInfo factory builds instances and chains to the open dialog's factory.
 */
namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("Borland.Vcl.Dialogs")]
    public class TSaveDialog : TOpenDialog
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TSaveDialog()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TSaveDialog(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Uses the native wrapper only on Windows major version 6 or later, with
        /// UseLatestCommonDialogs set, Template empty, and no include-item, close or show handler
        /// assigned. For example, assigning just a show handler sends the call to base.Execute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Execute([THandle] IntPtr ParentWnd)
        {
            bool ReturnValue;
            if ((Borland.Vcl.Units.SysUtils.Win32MajorVersion >= 6) && (Borland.Vcl.Units.Dialogs.UseLatestCommonDialogs && ((Delphi.Units.System.CompareStrings(this.Template, "") == 0) && ((this.includeItemHandler == null) && ((this.onCloseHandler == null) && (this.onShowHandler == null))))))
            {
                FileDialogs.DialogWrapperBase native1 = new VistaDialogs.FileDialogNative(this);
                // The wrapper is freed in finally, so it is released even if Execute throws.
                try
                {
                    ReturnValue = native1.Execute(ParentWnd);
                }
                finally
                {
                    native1.Free();
                }
            }
            else
            {
                ReturnValue = base.Execute(ParentWnd);
            }
            return ReturnValue;
        }

        /// <summary>
        /// Makes the classic path show the save-file common dialog for the prepared DialogData and
        /// passes its result back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override LongBool LaunchDialog(IntPtr DialogData)
        {
            return CommonDialogs.CommonDialogNative.GetSaveFileName(DialogData);
        }

        [ComVisible(false), CLSCompliant(false)]
        public class SaveDialogClassInfo : TOpenDialog.OpenDialogClassInfo
        {
            /// <summary>
            /// Singleton created by the static constructor; its parent is the open dialog factory's
            /// instance.
            /// </summary>
            public static TSaveDialog.SaveDialogClassInfo Instance201;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static SaveDialogClassInfo()
            {
                Instance201 = new TSaveDialog.SaveDialogClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TSaveDialog).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SaveDialogClassInfo()
            {
                FInstanceTypeHandle = typeof(TSaveDialog).TypeHandle;
                FClassParent = TOpenDialog.OpenDialogClassInfo.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(Component AOwner)
            {
                return new TSaveDialog(AOwner);
            }
        }
    }
}
