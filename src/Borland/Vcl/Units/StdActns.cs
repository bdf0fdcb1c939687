using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
	public sealed class StdActns
	{
		private static class StandardActions
		{
			private static THintAction hintAction;

			private static TEditAction editAction;

			private static TEditCut editCut;

			private static TEditCopy editCopy;

			private static TEditPaste editPaste;

			private static TEditSelectAll editSelectAll;

			private static TEditUndo editUndo;

			private static TEditDelete editDelete;

			private static TWindowAction windowAction;

			private static TWindowClose windowClose;

			private static TWindowCascade windowCascade;

			private static TWindowTileHorizontal windowTileHorizontal;

			private static TWindowTileVertical windowTileVertical;

			private static TWindowMinimizeAll windowMinimizeAll;

			private static TWindowArrange windowArrange;

			private static THelpAction helpAction;

			private static THelpContents helpContents;

			private static THelpTopicSearch helpTopicSearch;

			private static THelpOnHelp helpOnHelp;

			private static THelpContextAction helpContextAction;

			private static TCommonDialogAction commonDialogAction;

			private static TFileAction fileAction;

			private static TFileOpen fileOpen;

			private static TFileOpenWith fileOpenWith;

			private static TFileSaveAs fileSaveAs;

			private static TFilePrintSetup filePrintSetup;

			private static TFilePageSetup filePageSetup;

			private static TFileExit fileExit;

			private static TSearchAction searchAction;

			private static TSearchFind searchFind;

			private static TSearchReplace searchReplace;

			private static TSearchFindFirst searchFindFirst;

			private static TSearchFindNext searchFindNext;

			private static TFontEdit fontEdit;

			private static TColorSelect colorSelect;

			private static TPrintDlg printDlg;

			private static TBrowseForFolderOption browseForFolderOption;

			private static TBrowseOptions browseOptions;

			private static TBrowseForFolderCallbackEvent browseForFolderCallback;

			private static TBrowseForFolder browseForFolder;
		}

		/// <summary>
		/// Holds the tiling value sent for each TTileMode ordinal. It is filled in the static
		/// constructor before the other units are initialized.
		/// </summary>
		internal static readonly ushort[] TileModeValues;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static StdActns()
		{
			// The runtime must be set up before any unit class constructor runs, and Initialize
			// runs last, after every unit it depends on.
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(StdActns).TypeHandle);
			TileModeValues = new ushort[2] { 1, 0 };
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ShellFolders.ShellFolderApi).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ActnList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ImgList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ComInterop.OleNativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ShellInterop.ShellExecuteInterop).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Consts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TileMdiChildren(TForm form, TTileMode tileMode)
		{
			// Only an MDI parent whose client window already exists gets the message; any other
			// form is silently left unchanged.
			if (form.FormStyle == TFormStyle.fsMDIForm && form.ClientHandle != IntPtr.Zero)
			{
				// tileMode's ordinal indexes TileModeValues, so only ordinals 0 and 1 are valid;
				// anything else throws IndexOutOfRangeException before the message is sent.
				Interop.NativeMethods.SendMessage(form.ClientHandle, 550u, (IntPtr)TileModeValues[(byte)tileMode], IntPtr.Zero);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FindTextInEdit(TCustomEdit edit, [In] string searchText, TFindOptions options, [DefaultParameterValue(false)] bool findFirst)
		{
			bool bResult = false;
			// With empty search text or an empty edit, this returns false and leaves the selection
			// alone.
			if ((searchText?.Length ?? 0) != 0 && (edit).GetTextLen() != 0)
			{
				// Only the direction, case and whole-word flags carry over; other find options are
				// ignored.
				TStringSearchOptions searchOptions = 0;
				if ((options & TFindOptions.frDown) != 0)
				{
					searchOptions |= TStringSearchOptions.soDown;
				}
				if ((options & TFindOptions.frMatchCase) != 0)
				{
					searchOptions |= TStringSearchOptions.soMatchCase;
				}
				if ((options & TFindOptions.frWholeWord) != 0)
				{
					searchOptions |= TStringSearchOptions.soWholeWord;
				}
				int position;
				if (findFirst)
				{
					// Starts the search at 1 instead of the caret so the first match is found. The
					// current selection length is still passed.
					position = StrUtils.SearchBuf(edit.Text, 1, edit.SelLength, searchText, searchOptions);
				}
				else
				{
					position = StrUtils.SearchBuf(edit.Text, edit.SelStart, edit.SelLength, searchText, searchOptions);
				}
				if (position != -1)
				{
					// SearchBuf's result is treated as one-based here, while SelStart is
					// zero-based. For example, "cat" found at 5 selects from offset 4 with length
					// 3.
					edit.SelStart = position - 1;
					edit.SelLength = searchText?.Length ?? 0;
					bResult = true;
				}
			}
			return bResult;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Initialize()
		{
		}
	}
}
