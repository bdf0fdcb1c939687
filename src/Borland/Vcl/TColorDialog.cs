/*
 * Wraps the native color picker as a VCL component. Execute packs the current Color, the Options
 * set and sixteen custom colors into a tagCHOOSECOLOR structure, then shows the dialog modally.
 * Only when the dialog reports success does it read back the chosen color and the custom colors.
 * The custom colors live in a string list of name=value pairs whose names end in a letter A to P.
 * FillCustomColorsBuffer turns that list into a 64-byte unmanaged array before the call, and
 * CopyCustomColorsFromBuffer writes the array back into the list afterwards. A nested factory
 * exposes a singleton that creates dialogs for a given owner.
 */
#region Using directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
using Bootstrap;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using ComboBoxStyleTables;
using DialogHostWindows;
using CommonDialogs;
#endregion

namespace Borland.Vcl {
    [TUnitName("Borland.Vcl.Dialogs")]
    public class TColorDialog : TCommonDialog
    {
        
        /// <summary>
        /// Stays in TColor form here; Execute converts it to a plain RGB value only when filling
        /// the native structure.
        /// </summary>
        internal TColor selectedColor;
        internal TColorDialogOptions dialogOptions;
        /// <summary>
        /// Owned list, created in the constructor and freed in Dispose. The CustomColors setter
        /// copies into it rather than replacing it.
        /// </summary>
        internal TStrings customColors;
        
        /// <summary>
        /// Assign copies the items of value into the existing list, so a reference obtained earlier
        /// from CustomColors stays valid and sees the new contents.
        /// </summary>
        internal void SetCustomColors(TStrings value) {
            customColors.Assign(value);
        }
        
        /// <summary>
        /// Forces the Dialogs class constructor to run before any TColorDialog member is used.
        /// </summary>
        static TColorDialog() {
            RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
        }
        
        /// <summary>
        /// Hands the unmanaged tagCHOOSECOLOR pointer to the native ChooseColor call and returns
        /// its result unchanged.
        /// </summary>
        protected internal override LongBool LaunchDialog(IntPtr DialogData) {
            return CommonDialogNative.ChooseColor(DialogData);
        }
        
        public TColorDialog(Component AOwner) : 
                base(AOwner) {
            RuntimeInitializer.Initialize();
            customColors = new TStringList();
        }
        
        /// <summary>
        /// The Disposed_ guard makes repeated calls no-ops. The owned custom-color list is freed
        /// before base disposal runs.
        /// </summary>
        public override void Dispose() {
            if (!Disposed_) {
                customColors.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Returns true only when TaskModalDialog gives a nonzero result. On false, Color and
        /// CustomColors keep their previous values.
        /// </summary>
        [UIPermissionAttribute(SecurityAction.LinkDemand, Window=UIPermissionWindow.SafeSubWindows)]
        public override bool Execute([THandle] IntPtr ParentWnd) {
            HandleHolder colorBuffer = default(HandleHolder);
            // Allocates the unmanaged color array outside the try blocks; the outer finally
            // releases it.
            FillCustomColorsBuffer(this, ref colorBuffer);
            TColorDialogOption option;
            bool result;
            DialogHostWindow host;
            tagCHOOSECOLOR chooseColor = default(tagCHOOSECOLOR);
            try {
                // The size is taken from the marshaled layout of the struct, which is the form the
                // native call receives.
                chooseColor.lStructSize = ((UInt32)(Marshal.SizeOf(chooseColor.GetType())));
                chooseColor.hInstance = WinUtils.HInstance();
                // ColorToRGB turns the stored TColor into an RGB value, so the dialog opens on the
                // current Color.
                chooseColor.rgbResult = ((UInt32)(Borland.Vcl.Units.Graphics.ColorToRGB(selectedColor)));
                chooseColor.lpCustColors = colorBuffer.Handle;
                chooseColor.lCustData = ((IntPtr)0);
                // Starts from fixed base flags of 17; the loop below only ORs extra bits onto
                // them.
                chooseColor.Flags = 17;
                option = TColorDialogOption.cdFullOpen;
                // Walks every option from cdFullOpen through cdAnyColor. Each option with ordinal
                // below 8 that is in the set adds its mask. For example, an option with ordinal 2
                // is tested against bit 1<<2 = 4 of the set's byte and, if that bit is set, adds
                // Masks[2].
                do {
                    if ((((int)option) < 8)) {
                        if (((((byte)dialogOptions) & (1 << ((int)option))) != 0)) {
                            chooseColor.Flags = (chooseColor.Flags | BitMasks.BitMaskTable.Masks[((int)option)]);
                        }
                    }
                    option = ((TColorDialogOption)((((int)option) + 1)));
                } while ((option != (TColorDialogOption.cdAnyColor + 1)));
                chooseColor.lpTemplateName = Template;
                // A non-empty Template adds bit 32. hInstance is switched to the template module
                // only when that handle is nonzero; otherwise the application instance stays.
                if (((Template != null) 
                            && (Template.Length > 0))) {
                    chooseColor.Flags = (chooseColor.Flags | 32u);
                    if ((base.templateModuleHandle != ((IntPtr)0))) {
                        chooseColor.hInstance = base.templateModuleHandle;
                    }
                }
                chooseColor.lpfnHook = dialogHookDelegate;
                // With a modal popup mode, a DialogHostWindow parented to ParentWnd becomes the
                // owner. Otherwise the owner comes from Dialogs.GetDialogOwnerHandle and ParentWnd
                // is not consulted.
                if ((Borland.Vcl.Units.Forms.Application.ModalPopupMode != TPopupMode.pmNone)) {
                    base.dialogWindow = new DialogHostWindow(null);
                    host = ((DialogHostWindow)(base.dialogWindow));
                    host.CommonDialog = this;
                    host.ParentHandle = ParentWnd;
                    chooseColor.hWndOwner = base.dialogWindow.Handle;
                }
                else {
                    chooseColor.hWndOwner = Dialogs.GetDialogOwnerHandle();
                }
                // The struct is copied into unmanaged memory so the native side can write
                // rgbResult and the custom colors back in place.
                IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(tagCHOOSECOLOR)));
                try {
                    Marshal.StructureToPtr(chooseColor, buffer, false);
                    result = (((int)(TaskModalDialog(buffer))) != 0);
                    if (result) {
                        // Reads the struct back from the buffer, because the native call updated
                        // the unmanaged copy and not the local one.
                        chooseColor = ((tagCHOOSECOLOR)(Marshal.PtrToStructure(buffer, typeof(tagCHOOSECOLOR))));
                        selectedColor = ((TColor)(chooseColor.rgbResult));
                        CopyCustomColorsFromBuffer(this, ref colorBuffer);
                    }
                }
                finally {
                    // DestroyStructure releases memory the marshaler allocated for reference
                    // fields such as the template name, before the block itself is freed.
                    Marshal.DestroyStructure(buffer, typeof(tagCHOOSECOLOR));
                    Marshal.FreeHGlobal(buffer);
                }
            }
            finally {
                FreeCustomColorsBuffer(ref colorBuffer);
            }
            return result;
        }
        
        /// <summary>
        /// Reads all sixteen Int32 entries and stores each one as the value of a name built from a
        /// resource prefix plus a letter. Each value is formatted with a resource format string.
        /// For example, entry 3 is read at byte offset 12 and stored under the name ending in 'D'.
        /// </summary>
        private static void CopyCustomColorsFromBuffer(TColorDialog dialog, ref HandleHolder colorBuffer) {
            int index = 0;
            do {
                int color = Marshal.ReadInt32(colorBuffer.Handle, (index * 4));
                string key = (Strings.ResourceStrings.ResolveString(627572) + Borland.Delphi.Units.System.CharToString(((char)((65 + index)))));
                string format = Strings.ResourceStrings.ResolveString(627586);
                dialog.customColors.set_Values(key, SysUtils.Format(format, new object[] { color }));
                index = (index + 1);
            } while ((index != 16));
        }
        
        /// <summary>
        /// Allocates 16 × 4 = 64 bytes and fills slot i from the list value whose name ends in the
        /// letter 65 + i, so slot 0 maps to 'A' and slot 15 to 'P'.
        /// </summary>
        private static void FillCustomColorsBuffer(TColorDialog dialog, ref HandleHolder colorBuffer) {
            colorBuffer.Handle = Marshal.AllocHGlobal(64);
            int index = 0;
            do {
                string value = dialog.customColors.get_Values((Strings.ResourceStrings.ResolveString(627598) + Borland.Delphi.Units.System.CharToString(((char)((65 + index))))));
                if ((Borland.Delphi.Units.System.CompareStrings(value, "") != 0)) {
                    // A resource string is prepended to the stored text before StrToInt parses it.
                    // Text that does not parse makes StrToInt raise.
                    Marshal.WriteInt32(colorBuffer.Handle, (index * 4), SysUtils.StrToInt((Strings.ResourceStrings.ResolveString(627612) + value)));
                }
                else {
                    // Missing or empty entries become -1 in the array.
                    Marshal.WriteInt32(colorBuffer.Handle, (index * 4), (-1));
                }
                index = (index + 1);
            } while ((index != 16));
        }
        
        private static void FreeCustomColorsBuffer(ref HandleHolder colorBuffer) {
            Marshal.FreeHGlobal(colorBuffer.Handle);
        }
        
        [DefaultValue(0)]
        [Browsable(true)]
        public TColor Color {
            get {
                return selectedColor;
            }
            set {
                selectedColor = value;
            }
        }
        
        [Browsable(true)]
        [DefaultValue(((short)(-1)))]
        public bool Ctl3D {
            get {
                return base.Ctl3D;
            }
            set {
                base.Ctl3D = value;
            }
        }
        
        [Browsable(true)]
        public TStrings CustomColors {
            get {
                return customColors;
            }
            set {
                SetCustomColors(value);
            }
        }
        
        [DefaultValue(((short)(0)))]
        [Browsable(true)]
        public TColorDialogOptions Options {
            get {
                return dialogOptions;
            }
            set {
                dialogOptions = value;
            }
        }
        
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ColorDialogFactory : TCommonDialog.CommonDialogClass
        {
            
            public static TColorDialog.ColorDialogFactory Instance;
            
            public ColorDialogFactory() {
                RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TColorDialog).TypeHandle;
                FClassParent = TCommonDialog.CommonDialogClass.SharedInstance;
            }
            
            /// <summary>
            /// Creates the singleton first, then makes sure TColorDialog's own class constructor
            /// has run.
            /// </summary>
            static ColorDialogFactory() {
                RuntimeInitializer.Initialize();
                Instance = new ColorDialogFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TColorDialog).TypeHandle);
            }
            
            public override object CreateInstance(Component AOwner) {
                object result = new TColorDialog(AOwner);
                return result;
            }
        }
    }
}
