/*
 * Receives the file dialog's event callbacks through IFileDialogEvents and hands each one to the
 * owning TCustomFileDialog, returning that dialog method's HRESULT as the callback result. Most
 * callbacks first check whether the dialog has a handler assigned, and return 0x80004001
 * (E_NOTIMPL in COM) without calling through when it has none. A firstChange flag shared by the
 * selection-change and type-change callbacks makes whichever of them arrives first call
 * LoadWindowHandle once before forwarding. The remaining members pass class-level queries to
 * TObjectHelper, and the nested metaclass keeps a prototype and builds sinks bound to an owner
 * dialog.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Delphi;

namespace FileDialogAdapters
{
    /// <summary>
    /// One sink is tied to one dialog through the constructor, and every forwarding callback goes
    /// through that dialog reference.
    /// </summary>
    internal class FileDialogEventSink : Borland.Vcl.IFileDialogEvents
    {
        /// <summary>
        /// Owner passed to the constructor; every callback dereferences it, so it has to be set
        /// before the dialog raises events.
        /// </summary>
        internal Borland.Vcl.TCustomFileDialog dialog;
        /// <summary>
        /// Starts true and is cleared by the first OnSelectionChange or OnTypeChange, whichever
        /// comes first, so LoadWindowHandle runs at most once per sink.
        /// </summary>
        internal bool firstChange;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileDialogEventSink(Borland.Vcl.TCustomFileDialog Owner)
        {
            dialog = Owner;
            firstChange = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.HRESULT]
        public int OnFileOk([In] Borland.Vcl.IFileDialog __unnamed001)
        {
            int Result;
            // With OnFileOkClick assigned, the result of FileOkClick is returned as is; with it
            // null, the callback reports 0x80004001 and no dialog code runs.
            if (dialog.get_OnFileOkClick() != null) Result = dialog.FileOkClick();
            else Result = unchecked((int)0x80004001);
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.HRESULT]
        public int OnFolderChanging([In] Borland.Vcl.IFileDialog __unnamed001, [In] Borland.Vcl.IShellItem psiFolder)
        {
            int Result;
            // The folder being navigated to is passed on to FolderChanging only when a handler
            // exists.
            if (dialog.get_OnFolderChanging() != null) Result = dialog.FolderChanging(psiFolder);
            else Result = unchecked((int)0x80004001);
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.HRESULT]
        public int OnFolderChange([In] Borland.Vcl.IFileDialog __unnamed001)
        {
            int Result;
            if (dialog.get_OnFolderChange() != null) Result = dialog.FolderChange();
            else Result = unchecked((int)0x80004001);
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.HRESULT]
        public int OnSelectionChange([In] Borland.Vcl.IFileDialog __unnamed001)
        {
            // Loads the dialog's window handle before the first forwarded selection change, so
            // handlers that run here can rely on it; later calls skip this block.
            if (firstChange) {
                dialog.LoadWindowHandle();
                firstChange = false;
            }

            int Result;
            if (dialog.get_OnSelectionChange() != null) Result = dialog.SelectionChange();
            else Result = unchecked((int)0x80004001);
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.HRESULT]
        public int OnShareViolation([In] Borland.Vcl.IFileDialog __unnamed001, [In] Borland.Vcl.IShellItem psi, out uint pResponse)
        {
            int Result;
            // The out parameter must be assigned on every path, so it starts at 0; when a handler
            // exists, ShareViolation receives it by ref and may overwrite it, otherwise 0 goes
            // back with 0x80004001.
            pResponse = 0;
            if (dialog.get_OnShareViolation() != null) Result = dialog.ShareViolation(psi, ref pResponse);
            else Result = unchecked((int)0x80004001);
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.HRESULT]
        public int OnTypeChange([In] Borland.Vcl.IFileDialog __unnamed001)
        {
            // Shares the same flag as OnSelectionChange, so if a type change fires first, the
            // handle is loaded here and the later selection change skips loading.
            if (firstChange) {
                dialog.LoadWindowHandle();
                firstChange = false;
            }

            int Result;
            // Unlike the other callbacks, there is no handler check here; TypeChange's result is
            // always returned.
            Result = dialog.TypeChange();
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.HRESULT]
        public int OnOverwrite([In] Borland.Vcl.IFileDialog __unnamed001, [In] Borland.Vcl.IShellItem psi, out uint pResponse)
        {
            int Result;
            // Same pattern as OnShareViolation: pResponse is 0 unless Overwrite changes it through
            // the ref parameter.
            pResponse = 0;
            if (dialog.get_OnOverwrite() != null) Result = dialog.Overwrite(psi, ref pResponse);
            else Result = unchecked((int)0x80004001);
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Release()
        {
            // Frees this sink through TObjectHelper; the dialog reference in the field is not
            // touched.
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType GetClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// These static helpers take the metaclass as Self and forward each query unchanged to the
        /// matching TObjectHelper method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static string ClassNameOf(FileDialogEventSink.DialogEventSinkMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static bool ClassNameIs(FileDialogEventSink.DialogEventSinkMetaclass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParentOf(FileDialogEventSink.DialogEventSinkMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static System.Type ClassInfoOf(FileDialogEventSink.DialogEventSinkMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static bool InheritsFromClass(FileDialogEventSink.DialogEventSinkMetaclass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static MemberInfo MethodAddressOf(FileDialogEventSink.DialogEventSinkMetaclass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static string MethodNameOf(FileDialogEventSink.DialogEventSinkMetaclass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddressOf([In] string AName)
        {
            // Looks up a field by name on this instance rather than on the metaclass.
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DispatchMessage(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FileDialogEventSink()
        {
            // Forces the Dialogs unit's class constructor to run before any member of this sink is
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        }



        [CLSCompliant(false), ComVisible(false)]
        public class DialogEventSinkMetaclass : ComponentClassType
        {
            /// <summary>Singleton instance</summary>
            public static DialogEventSinkMetaclass Prototype;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DialogEventSinkMetaclass()
            {
                // Records the sink's type handle so metaclass-based queries resolve to
                // FileDialogEventSink.
                FInstanceTypeHandle = typeof(FileDialogEventSink).TypeHandle;
            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            static DialogEventSinkMetaclass()
            {
                // Prototype is assigned before the sink's class constructor is forced, so it is
                // already set once that chain of initialization runs.
                Prototype = new DialogEventSinkMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileDialogEventSink).TypeHandle);
            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(Borland.Vcl.TCustomFileDialog Owner)
            {
                // Returns the new sink typed as object; callers must cast it to use the sink or
                // its interface.
                object Result = new FileDialogEventSink(Owner);
                return Result;
            }
        }
    }

}
