/*
 * Wraps a native shell file dialog, created by a subclass through CreateFileDialog, as a component
 * whose settings sit in plain fields until Execute runs. Execute creates the native dialog, pushes
 * the non-empty settings, file types, option flags and favourite places into it, and raises
 * OnExecute. It then shows the dialog modally with an event sink attached; the sink calls back
 * into the protected internal callbacks, which turn the shell item involved into a path through
 * GetItemName and raise the matching handler. FileNameValue, FilesList and ShellItemValue are
 * shared scratch state: each callback overwrites them, and after a successful Show GetResults
 * fills them with the final choice. The remaining members forward naming, streaming, ownership and
 * class-reference behaviour to shared helper classes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
namespace Borland.Vcl
{
	/// <summary>
	/// The common base class for file dialogs.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Dialogs")]
	public abstract class TCustomFileDialog : System.ComponentModel.Component, System.IDisposable, IVclComponent, IPersistentComponent
	{
		/// <summary>
		/// Kept as text. SetClientGuid accepts only an empty string or text that parses as a Guid,
		/// and Execute converts a non-empty value into a Guid for the native dialog.
		/// </summary>
		internal System.String ClientGuidValue;
		internal System.String DefaultExtensionValue;
		/// <summary>
		/// Execute parses this path into a shell item. If parsing fails, the dialog opens without a
		/// forced folder and no error is raised.
		/// </summary>
		internal System.String DefaultFolderPath;
		/// <summary>
		/// The native dialog instance. It is assigned from CreateFileDialog at the start of Execute
		/// and set back to null in Execute's outer finally, so the callbacks, LoadWindowHandle and
		/// the Dialog property only reach a dialog while Execute is running.
		/// </summary>
		internal IFileDialog FileDialog;
		/// <summary>
		/// Owned collection created in the constructor and freed in Dispose. SetFavoriteLinks
		/// copies into it and never replaces the instance.
		/// </summary>
		internal TFavoriteLinkItems FavoriteLinkItems;
		/// <summary>
		/// Shared by the callbacks: each one clears or overwrites it with the path of the item
		/// involved, so inside a handler it describes the current event. After a successful Execute
		/// it holds the chosen path.
		/// </summary>
		internal System.String FileNameValue;
		internal System.String FileNameLabelValue;
		/// <summary>
		/// Owned list of paths. GetResults makes it a one-entry list, GetFileNames can fill it with
		/// several entries, and FileOkClick empties it once its handler has returned.
		/// </summary>
		internal TStrings FilesList;
		/// <summary>
		/// Starts at 1 in the constructor. Execute sends it to the dialog only when file types
		/// exist, and TypeChange overwrites it with the dialog's current index.
		/// </summary>
		internal System.UInt32 FileTypeIndexValue;
		internal TFileTypeItems FileTypeList;
		/// <summary>
		/// Native window handle of the dialog. Only LoadWindowHandle writes it; it stays at its old
		/// value when the dialog has no window interface, and nothing resets it when Execute ends.
		/// </summary>
		internal System.IntPtr HandleValue;
		internal System.String OkButtonLabelValue;
		/// <summary>
		/// A bit set. Execute translates its low 21 bits one by one into native option flags and
		/// ignores the higher bits.
		/// </summary>
		internal TFileDialogOptions OptionsValue;
		/// <summary>
		/// The callbacks set this for the duration of their handler and reset it to null
		/// afterwards. GetResults leaves its result in place, so after a successful Execute it
		/// holds the chosen item.
		/// </summary>
		internal IShellItem ShellItemValue;
		/// <summary>
		/// The code here assigns this only null, in the constructor and in Dispose.
		/// </summary>
		internal IShellItemArray ShellItemsValue;
		internal System.String TitleValue;
		/// <summary>
		/// These fields back the On* events. Each add accessor replaces the stored delegate instead
		/// of combining with it, so an event holds the last handler added.
		/// </summary>
		internal TNotifyEvent ExecuteHandler;
		internal TFileDialogCloseEvent FileOkClickHandler;
		internal TNotifyEvent FolderChangeHandler;
		internal TFileDialogFolderChangingEvent FolderChangingHandler;
		internal TFileDialogOverwriteEvent OverwriteHandler;
		internal TNotifyEvent SelectionChangeHandler;
		internal TFileDialogShareViolationEvent ShareViolationHandler;
		internal TNotifyEvent TypeChangeHandler;
		/// <summary>
		/// Set at the end of the first Dispose so that later calls do nothing.
		/// </summary>
		protected internal bool Disposed_;
		/// <summary>
		/// Each subclass returns its concrete native dialog. When this yields null, Execute returns
		/// false without showing anything.
		/// </summary>
		protected abstract IFileDialog CreateFileDialog();
		/// <summary>
		/// Getter behind DefaultFolder. Like the other path accessors below, it demands
		/// unrestricted file IO permission from its callers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Security.Permissions.FileIOPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		internal System.String GetDefaultFolderPath()
		{
			System.String __Result = default(System.String);
			__Result = this.DefaultFolderPath;
			return __Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Security.Permissions.FileIOPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		[return: TFileName()]
		internal System.String GetFileNameValue()
		{
			System.String __Result = default(System.String);
			__Result = this.FileNameValue;
			return __Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Security.Permissions.FileIOPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		internal TStrings GetFilesList()
		{
			TStrings __Result = default(TStrings);
			__Result = this.FilesList;
			return __Result;
		}
		/// <summary>
		/// Reads the native dialog's window handle into HandleValue through the IOleWindow
		/// interface. It uses FileDialog, so it only has a dialog to query while Execute runs, for
		/// example from an event handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void LoadWindowHandle()
		{
			IFileDialog AFileDialog;
			IOleWindow LOleWindow;
			System.Object Temp;
			System.Boolean LSupported;
			AFileDialog = this.FileDialog;
			// Supports reports whether the interface is available and returns it in Temp.
			// GetWindow is called only when the query succeeded, so an unsupported dialog leaves
			// HandleValue unchanged.
			LSupported = Borland.Vcl.Units.SysUtils.Supports(AFileDialog, typeof(IOleWindow).TypeHandle, out Temp);
			LOleWindow = Temp as IOleWindow;
			if (LSupported)
			{
				LOleWindow.GetWindow(out this.HandleValue);
			}
		}
		/// <summary>
		/// Validates before storing. Constructing a Guid from malformed text throws, so a bad value
		/// never reaches the field and the old value is kept. An empty string is stored without any
		/// check and means Execute sends no client Guid.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetClientGuid([System.Runtime.InteropServices.In()]System.String Value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(Value, this.ClientGuidValue) != 0)
			{
				if (Borland.Delphi.Units.System.CompareStrings(Value, System.String.Empty) != 0)
				{
					// The Guid is discarded: the constructor is called only for its format check.
					new System.Guid(Value);
				}

				this.ClientGuidValue = Value;
			}
		}

		/// <summary>
		/// Stores the path exactly as given. It is not checked until Execute tries to parse it into
		/// a shell item.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Security.Permissions.FileIOPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		internal void SetDefaultFolder([System.Runtime.InteropServices.In()]System.String Value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(this.DefaultFolderPath, Value) != 0)
			{
				this.DefaultFolderPath = Value;
			}
		}

		/// <summary>
		/// Copies the items into the owned collection with Assign, so the dialog keeps its own
		/// instance and later changes to Value do not affect it. A null Value is ignored rather
		/// than clearing the list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Security.Permissions.FileIOPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		internal void SetFavoriteLinks([System.Runtime.InteropServices.In()]TFavoriteLinkItems Value)
		{
			if (Value != null)
			{
				this.FavoriteLinkItems.Assign(Value);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Security.Permissions.FileIOPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		internal void SetFileName([System.Runtime.InteropServices.In()]	[TFileName()]System.String Value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(Value, this.FileNameValue) != 0)
			{
				this.FileNameValue = Value;
			}
		}

		/// <summary>
		/// Same copy-in rule as SetFavoriteLinks: Assign fills the owned list, and null leaves the
		/// current types untouched.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetFileTypes([System.Runtime.InteropServices.In()]TFileTypeItems Value)
		{
			if (Value != null)
			{
				this.FileTypeList.Assign(Value);
			}
		}

		/// <summary>
		/// Raises OnExecute. Execute calls it after every setting has been pushed to the native
		/// dialog and before Show, so a handler can still adjust the dialog through the Dialog
		/// property.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void DoOnExecute()
		{
			if (this.ExecuteHandler != null)
			{
				this.ExecuteHandler(this);
			}
		}

		/// <summary>
		/// The flag starts as true and the handler may set it to false through its ref argument.
		/// FileOkClick turns this answer into the code it returns to the native dialog.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual bool DoOnFileOkClick()
		{
			bool __Result = default(bool);
			__Result = true;
			if (this.FileOkClickHandler != null)
			{
				this.FileOkClickHandler(this, ref __Result);
			}

			return __Result;
		}

		/// <summary>
		/// FolderChange calls this only after FileName has been set to the new folder's path.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void DoOnFolderChange()
		{
			if (this.FolderChangeHandler != null)
			{
				this.FolderChangeHandler(this);
			}
		}

		/// <summary>
		/// Same default-true pattern as DoOnFileOkClick. FolderChanging maps the answer to the code
		/// it returns to the dialog.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual bool DoOnFolderChanging()
		{
			bool __Result = default(bool);
			__Result = true;
			if (this.FolderChangingHandler != null)
			{
				this.FolderChangingHandler(this, ref __Result);
			}

			return __Result;
		}

		/// <summary>
		/// Overwrite presets Response to forAccept, so it is passed back unchanged when no handler
		/// is set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void DoOnOverwrite(ref TFileDialogOverwriteResponse Response)
		{
			if (this.OverwriteHandler != null)
			{
				this.OverwriteHandler(this, ref Response);
			}
		}

		/// <summary>
		/// SelectionChange calls this only after FileName holds the path of the selected item.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void DoOnSelectionChange()
		{
			if (this.SelectionChangeHandler != null)
			{
				this.SelectionChangeHandler(this);
			}
		}

		/// <summary>
		/// ShareViolation presets Response to fsrAccept. A handler may replace it; otherwise that
		/// default is returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void DoOnShareViolation(ref TFileDialogShareViolationResponse Response)
		{
			if (this.ShareViolationHandler != null)
			{
				this.ShareViolationHandler(this, ref Response);
			}
		}

		/// <summary>
		/// TypeChange calls this only after FileTypeIndex has been refreshed from the dialog.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void DoOnTypeChange()
		{
			if (this.TypeChangeHandler != null)
			{
				this.TypeChangeHandler(this);
			}
		}

		/// <summary>
		/// Fills Files from a shell item array. The list is cleared, every item is requested in one
		/// Next call, each item's path is appended, and FileName is then set to the first entry.
		/// The returned code is that of the last native call made, and a failing step skips the
		/// steps after it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		protected virtual System.Int32 GetFileNames(IShellItemArray Items)
		{
			System.Int32 __Result = default(System.Int32);
			System.Int32 I;
			System.Int32 LFetched;
			System.UInt32 LCount;
			IEnumShellItems LEnum;
			IShellItem[] LArray;
			// Clearing first means a failure at any later step leaves Files empty rather than
			// holding earlier results.
			this.FilesList.Clear();
			LEnum = null;
			LCount = 0;
			__Result = Items.EnumItems(ref LEnum);
			// An HRESULT signals failure through its sign bit. Masking with Int32.MinValue and
			// comparing with zero therefore accepts every success code, including positive ones,
			// not only zero. The same test is used throughout this class.
			if ((__Result & System.Int32.MinValue) == 0)
			{
				__Result = Items.GetCount(ref LCount);
				if ((__Result & System.Int32.MinValue) == 0)
				{
					// A count above Int32.MaxValue becomes negative in the cast and is clamped to
					// an empty array instead of throwing.
					LArray = new IShellItem[(System.Int32)LCount < 0 ? 0 : (System.Int32)LCount];
					// Next may return fewer items than requested, so the loop runs to LFetched,
					// not to LCount.
					__Result = LEnum.Next(LCount, LArray, out LFetched);
					if ((__Result & System.Int32.MinValue) == 0)
					{
						for (I = 0; I < LFetched; I++)
						{
							// FileNameValue serves as the buffer for each name in turn and is
							// overwritten on every pass.
							this.GetItemName(LArray[I], ref this.FileNameValue);
							this.FilesList.Add(this.FileNameValue);
						}
					}
				}

				// Example: for items a and b, Files ends as [a, b], and FileName is reset from b,
				// the last name written, to a. This runs even if GetCount failed, in which case
				// Files is empty and FileName is left as it was.
				if (this.FilesList.Count > 0)
				{
					this.FileNameValue = this.FilesList.get_Strings(0);
				}
			}

			return __Result;
		}

		/// <summary>
		/// Converts a shell item to a string. It first asks for display-name form 0x80058000 and,
		/// if that fails, for form 0. ItemName is written only when one of these succeeds, so on
		/// failure it keeps its previous value, and the failure code is returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		protected virtual System.Int32 GetItemName(IShellItem Item, [TFileName()] 	ref System.String ItemName)
		{
			System.Int32 __Result = default(System.Int32);
			System.IntPtr LPath;
			LPath = System.IntPtr.Zero;
			__Result = Item.GetDisplayName(0x80058000u, ref LPath);
			if ((__Result & System.Int32.MinValue) != 0)
			{
				__Result = Item.GetDisplayName(0u, ref LPath);
			}

			if ((__Result & System.Int32.MinValue) == 0)
			{
				// The native call allocates the string with the COM task allocator, so the finally
				// block releases it even if the conversion throws.
				try
				{
					ItemName = System.Runtime.InteropServices.Marshal.PtrToStringUni(LPath);
				}
				finally
				{
					System.Runtime.InteropServices.Marshal.FreeCoTaskMem(LPath);
				}
			}

			return __Result;
		}

		/// <summary>
		/// Reads the dialog's single result item into ShellItem and its path into FileName, then
		/// makes Files a one-entry list. FileOkClick calls it, and Execute calls it again after a
		/// successful Show.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		protected virtual System.Int32 GetResults()
		{
			System.Int32 __Result = default(System.Int32);
			__Result = this.FileDialog.GetResult(ref this.ShellItemValue);
			if ((__Result & System.Int32.MinValue) == 0)
			{
				__Result = this.GetItemName(this.ShellItemValue, ref this.FileNameValue);
				this.FilesList.Clear();
				this.FilesList.Add(this.FileNameValue);
			}

			return __Result;
		}
		/// <summary>
		/// Callback for the OK button. It collects the results, lets OnFileOkClick accept or
		/// refuse, and returns an entry of the flag table chosen by that answer: index 1 for
		/// accept, 0 for refuse. If reading the results fails, that failure code is returned and
		/// the handler is not raised.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		protected internal virtual System.Int32 FileOkClick()
		{
			System.Int32 __Result = default(System.Int32);
			__Result = this.GetResults();
			if ((__Result & System.Int32.MinValue) == 0)
			{
				// DoOnFileOkClick returns true when no handler is set, so table entry 1 is used by
				// default.
				__Result = global::FlagLookupTables.FlagTable.Items[this.DoOnFileOkClick() ? 1 : 0];
			}

			// Files is emptied after the handler on both success and failure. If the dialog then
			// closes, Execute rebuilds Files through GetResults.
			this.FilesList.Clear();
			return __Result;
		}

		/// <summary>
		/// Callback after the dialog has moved to a folder. It places the folder's path in FileName
		/// and raises OnFolderChange only if both GetFolder and GetItemName succeed; otherwise it
		/// returns the failing code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		protected internal virtual System.Int32 FolderChange()
		{
			System.Int32 __Result = default(System.Int32);
			// Cleared first so that a failure leaves FileName empty instead of holding an earlier
			// path.
			this.FileNameValue = System.String.Empty;
			__Result = this.FileDialog.GetFolder(ref this.ShellItemValue);
			if ((__Result & System.Int32.MinValue) == 0)
			{
				__Result = this.GetItemName(this.ShellItemValue, ref this.FileNameValue);
				if ((__Result & System.Int32.MinValue) == 0)
				{
					this.DoOnFolderChange();
				}
			}

			// ShellItem is non-null only while the handler runs. The reference is dropped
			// afterwards on every path, success or failure.
			this.ShellItemValue = null;
			return __Result;
		}
		/// <summary>
		/// Callback before the dialog moves to psiFolder. The target's path goes into FileName, and
		/// OnFolderChanging's answer selects the returned code from the folder-changing table:
		/// index 1 when allowed, 0 when refused. If the path cannot be read, the handler is skipped
		/// and the failure code is returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		protected internal virtual System.Int32 FolderChanging(IShellItem 	psiFolder)
		{
			System.Int32 __Result = default(System.Int32);
			this.FileNameValue = System.String.Empty;
			this.ShellItemValue = psiFolder;
			__Result = this.GetItemName(this.ShellItemValue, ref this.FileNameValue);
			if ((__Result & System.Int32.MinValue) == 0)
			{
				__Result = global::FolderChangingResults.FlagTable.Items[this.DoOnFolderChanging() ? 1 : 0];
			}

			this.ShellItemValue = null;
			return __Result;
		}

		/// <summary>
		/// Callback when the chosen file already exists. Response defaults to forAccept, the
		/// handler may change it, and the enum value is written as a number into the native
		/// Response. If the file's path cannot be read, the handler is not raised and forAccept is
		/// still written.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		protected internal virtual System.Int32 Overwrite(IShellItem psiFile, ref 	System.UInt32 Response)
		{
			System.Int32 __Result = default(System.Int32);
			TFileDialogOverwriteResponse ResponseSetting;
			this.FileNameValue = System.String.Empty;
			ResponseSetting = TFileDialogOverwriteResponse.forAccept;
			this.ShellItemValue = psiFile;
			__Result = this.GetItemName(this.ShellItemValue, ref this.FileNameValue);
			if ((__Result & System.Int32.MinValue) == 0)
			{
				this.DoOnOverwrite(ref ResponseSetting);
			}

			// Written on every path, so the native side receives a defined answer even when
			// GetItemName fails.
			Response = (System.UInt32)ResponseSetting;
			this.ShellItemValue = null;
			return __Result;
		}

		/// <summary>
		/// Callback when the highlighted item changes. It follows the same steps as FolderChange
		/// but reads the current selection, and raises OnSelectionChange only when both native
		/// calls succeed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		protected internal virtual System.Int32 SelectionChange()
		{
			System.Int32 __Result = default(System.Int32);
			this.FileNameValue = System.String.Empty;
			__Result = this.FileDialog.GetCurrentSelection(ref this.ShellItemValue);
			if ((__Result & System.Int32.MinValue) == 0)
			{
				__Result = this.GetItemName(this.ShellItemValue, ref this.FileNameValue);
				if ((__Result & System.Int32.MinValue) == 0)
				{
					this.DoOnSelectionChange();
				}
			}

			this.ShellItemValue = null;
			return __Result;
		}

		/// <summary>
		/// Same flow as Overwrite, with fsrAccept as the default response that the handler may
		/// replace. On a failed path read the default is still written back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		protected internal virtual System.Int32 ShareViolation(IShellItem psiFile, 	ref System.UInt32 Response)
		{
			System.Int32 __Result = default(System.Int32);
			TFileDialogShareViolationResponse ResponseSetting;
			this.FileNameValue = System.String.Empty;
			ResponseSetting = TFileDialogShareViolationResponse.fsrAccept;
			this.ShellItemValue = psiFile;
			__Result = this.GetItemName(this.ShellItemValue, ref this.FileNameValue);
			if ((__Result & System.Int32.MinValue) == 0)
			{
				this.DoOnShareViolation(ref ResponseSetting);
			}

			Response = (System.UInt32)ResponseSetting;
			this.ShellItemValue = null;
			return __Result;
		}

		/// <summary>
		/// Refreshes FileTypeIndex from the dialog whether or not a handler is set. OnTypeChange is
		/// raised only when a handler is assigned and the read succeeded.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: HRESULT()]
		protected internal virtual System.Int32 TypeChange()
		{
			System.Int32 __Result = default(System.Int32);
			__Result = this.FileDialog.GetFileTypeIndex(ref this.FileTypeIndexValue);
			if (this.TypeChangeHandler != null && (__Result & System.Int32.MinValue) == 0)
			{
				this.DoOnTypeChange();
			}

			return __Result;
		}

		/// <summary>
		/// Registers with the owner through the component helper, then creates the three owned
		/// collections. FileTypeIndex starts at 1, Options starts empty, and no shell items are
		/// held.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCustomFileDialog(System.ComponentModel.Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			this.FilesList = new TStringList();
			this.FileTypeIndexValue = 1;
			this.FileTypeList = new TFileTypeItems(TFileTypeItem.FileTypeItemMeta.Instance166);
			this.HandleValue = System.IntPtr.Zero;
			this.OptionsValue = 0u;
			this.FavoriteLinkItems = new TFavoriteLinkItems(TFavoriteLinkItem.FavoriteLinkItemMetaclass.Prototype);
			this.ShellItemValue = null;
			this.ShellItemsValue = null;
		}

		/// <summary>
		/// Frees the owned collections and drops the shell item references before the base
		/// disposal. Disposed_ turns any repeated call into a no-op.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				this.FilesList.Free();
				this.FileTypeList.Free();
				this.FavoriteLinkItems.Free();
				this.ShellItemValue = null;
				this.ShellItemsValue = null;
				base.Dispose();
				this.Disposed_ = true;
			}
		}
		/// <summary>
		/// Chooses a parent window and delegates to Execute(ParentWnd). With a modal popup mode
		/// other than pmNone, the active form is used, falling back to the application handle when
		/// no form is active; otherwise the application handle is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.SafeSubWindows)]
		public virtual System.Boolean Execute()
		{
			System.Boolean __Result = default(System.Boolean);
			System.IntPtr ParentWnd;
			if ((System.Int32)Borland.Vcl.Units.Forms.Application.ModalPopupMode != (System.Int32)TPopupMode.pmNone)
			{
				ParentWnd = Borland.Vcl.Units.Forms.Application.ActiveFormHandle;
				if (ParentWnd == System.IntPtr.Zero)
				{
					ParentWnd = Borland.Vcl.Units.Forms.Application.Handle;
				}
			}
			else
			{
				ParentWnd = Borland.Vcl.Units.Forms.Application.Handle;
			}

			__Result = this.Execute(ParentWnd);
			return __Result;
		}
		/// <summary>
		/// Runs the dialog modally and returns true only when Show and GetResults both succeed.
		/// Cancelling, a failing native call, or a null dialog from CreateFileDialog all give
		/// false. When the OS major version is below 6, it throws EPlatformVersionException before
		/// creating anything.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.SafeSubWindows)]
		public virtual System.Boolean Execute([THandle()]	System.IntPtr ParentWnd)
		{
			System.Boolean __Result = default(System.Boolean);
			System.Object Temp;
			System.Object Temp_1;
			System.UInt32 LLocking;
			System.Object LWasActive;
			TFileDialogOptions LOptions;
			System.UInt32 LFlags;
			System.Int32 I;
			TFavoriteLinkItemsEnumerator _Temp_2;
			TFavoriteLinkItem LLink;
			System.Int32 LSaveCursor;
			global::FileDialogAdapters.FileDialogEventSink LEvents;
			if (Borland.Vcl.Units.SysUtils.Win32MajorVersion < 6)
			{
				// The message names the concrete class through ClassName, so a subclass reports
				// its own name.
				throw EPlatformVersionException.CreateResFmt(EPlatformVersionException.ExceptionMetaclass.DefaultInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(628654)), new System.Object[]{TCustomFileDialog.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(this) as TCustomFileDialog.FileDialogClass)});
			}

			__Result = false;
			LLocking = 0;
			// A new native dialog is created on every call and released in the outer finally.
			this.FileDialog = this.CreateFileDialog();
			if (this.FileDialog == null)
			{
				return __Result;
			}
			else
			{
				try
				{
					// Each setting is pushed only when non-empty, so an empty string leaves the
					// native dialog's own default in place.
					if (Borland.Delphi.Units.System.CompareStrings(this.ClientGuidValue, System.String.Empty) != 0)
					{
						System.String Temp_4 = this.ClientGuidValue;
						// Parsed again here because the native call takes a Guid, not text.
						System.Guid _Temp_5 = new System.Guid(Temp_4);
						this.FileDialog.SetClientGuid(_Temp_5);
					}

					if (Borland.Delphi.Units.System.CompareStrings(this.DefaultExtensionValue, System.String.Empty) != 0)
					{
						this.FileDialog.SetDefaultExtension(this.DefaultExtensionValue);
					}

					if (Borland.Delphi.Units.System.CompareStrings(this.FileNameValue, System.String.Empty) != 0)
					{
						this.FileDialog.SetFileName(this.FileNameValue);
					}

					if (Borland.Delphi.Units.System.CompareStrings(this.FileNameLabelValue, System.String.Empty) != 0)
					{
						this.FileDialog.SetFileNameLabel(this.FileNameLabelValue);
					}

					if (Borland.Delphi.Units.System.CompareStrings(this.OkButtonLabelValue, System.String.Empty) != 0)
					{
						this.FileDialog.SetOkButtonLabel(this.OkButtonLabelValue);
					}

					if (Borland.Delphi.Units.System.CompareStrings(this.TitleValue, System.String.Empty) != 0)
					{
						this.FileDialog.SetTitle(this.TitleValue);
					}

					if (Borland.Delphi.Units.System.CompareStrings(this.DefaultFolderPath, System.String.Empty) != 0)
					{
						// Parses the path into a shell item. On failure no folder is set and no
						// error is raised.
						System.Int32 Temp_7 = global::ShellFolders.ShellFolderApi.SHCreateItemFromParsingName(this.DefaultFolderPath, null, new System.Guid(global::Strings.ResourceStrings.ResolveString(628738)), out Temp);
						IShellItem LItem = Temp as IShellItem;
						if ((Temp_7 & System.Int32.MinValue) == 0)
						{
							this.FileDialog.SetFolder(LItem);
						}
					}

					// The type list and the index are sent together, and only when at least one
					// type exists; the index is never sent on its own.
					if (this.FileTypeList.Count > 0)
					{
						// The count passed matches the spec array because both come from the same
						// list.
						this.FileDialog.SetFileTypes((System.UInt32)this.FileTypeList.Count, this.FileTypeList.FilterSpecArray());
						this.FileDialog.SetFileTypeIndex(this.FileTypeIndexValue);
					}

					// Each of the low 21 option bits maps through a table to a native flag.
					// Example: Options with bits 0 and 3 set gives LFlags = FlagValues[0] |
					// FlagValues[3]. Bit 21 and above are never looked at.
					LFlags = 0u;
					LOptions = this.Options;
					for (I = 0; I < 21; I++)
					{
						if (((System.UInt32)LOptions & (1u << I)) != 0)
						{
							LFlags |= global::DialogFlags.DialogFlagTable.FlagValues[I];
						}
					}
					this.FileDialog.SetOptions(LFlags);
					// Each favourite location is parsed into a shell item and added as a place
					// with flag 0. An entry whose path cannot be parsed is skipped without an
					// error.
					_Temp_2 = this.FavoriteLinkItems.GetEnumerator();
					try
					{
						while (_Temp_2.MoveNext())
						{
							LLink = _Temp_2.Current;
							System.Int32 Temp_10 = global::ShellFolders.ShellFolderApi.SHCreateItemFromParsingName(LLink.Location, null, new System.Guid(global::Strings.ResourceStrings.ResolveString(628818)), out Temp_1);
							IShellItem LItem_1 = Temp_1 as IShellItem;
							if ((Temp_10 & System.Int32.MinValue) == 0)
							{
								this.FileDialog.AddPlace(LItem_1, 0u);
							}
						}
					}
					finally
					{
						// The enumerator is disposed only if it implements IDisposable, the same
						// way foreach handles it.
						System.IDisposable LDisposable = (System.Object)_Temp_2 as System.IDisposable;
						if (LDisposable != null)
						{
							LDisposable.Dispose();
						}
					}
					// Raised while FileDialog is set and all settings are applied, before any
					// window is disabled.
					this.DoOnExecute();
					// Other top-level windows are disabled for the modal run. The returned state
					// is handed back to EnableTaskWindows in the finally block.
					LWasActive = Borland.Vcl.Units.Forms.DisableTaskWindows(ParentWnd);
					LSaveCursor = Borland.Vcl.Units.Forms.SaveFocusState();
					try
					{
						// The sink forwards native notifications to this object's callback
						// methods. The cookie placed in LLocking is what Unadvise needs to detach
						// it.
						LEvents = new global::FileDialogAdapters.FileDialogEventSink(this);
						this.FileDialog.Advise(LEvents, ref LLocking);
						try
						{
							// Show blocks until the dialog closes. A failing code, such as the one
							// from cancelling, gives false and skips GetResults.
							__Result = (this.FileDialog.Show(ParentWnd) & System.Int32.MinValue) == 0;
							if (__Result)
							{
								__Result = (this.GetResults() & System.Int32.MinValue) == 0;
							}
						}
						finally
						{
							// Unadvised in finally so the sink is detached even if Show or
							// GetResults throws.
							this.FileDialog.Unadvise(LLocking);
						}
					}
					finally
					{
						// Window state is restored in the reverse order of saving: task windows
						// re-enabled, the parent reactivated, then focus restored.
						Borland.Vcl.Units.Forms.EnableTaskWindows(LWasActive);
						global::Interop.NativeMethods.SetActiveWindow(ParentWnd);
						Borland.Vcl.Units.Forms.RestoreFocusState(LSaveCursor);
					}
				}
				finally
				{
					// After this, Dialog returns null and the callbacks have no dialog to query.
					// FileName, Files, ShellItem and Handle keep their last values.
					this.FileDialog = null;
				}
			}

			return __Result;
		}
		/// <summary>
		/// The setter validates the text through SetClientGuid, so a malformed value throws and the
		/// old one is kept.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.String ClientGuid
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				System.String __Result = default(System.String);
				__Result = this.ClientGuidValue;
				return __Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]	set
			{
				this.SetClientGuid(value);
			}

		}

		/// <summary>
		/// Sent to the native dialog only when non-empty.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.String DefaultExtension
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				System.String __Result = default(System.String);
				__Result = this.DefaultExtensionValue;
				return __Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.DefaultExtensionValue = value;
			}

		}

		/// <summary>
		/// Getter and setter go through the permission-checked accessors; the path is not checked
		/// until Execute.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.String DefaultFolder
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				System.String __Result = default(System.String);
				__Result = this.GetDefaultFolderPath();
				return __Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]	set
			{
				this.SetDefaultFolder(value);
			}

		}

		/// <summary>
		/// Non-null only while Execute runs, for example inside OnExecute or another event handler.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public IFileDialog Dialog
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				IFileDialog __Result = default(IFileDialog);
				__Result = this.FileDialog;
				return __Result;
			}

		}

		/// <summary>
		/// Assigning copies the items into the owned collection; assigning null changes nothing.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TFavoriteLinkItems FavoriteLinks
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TFavoriteLinkItems __Result = default(TFavoriteLinkItems);
				__Result = this.FavoriteLinkItems;
				return __Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]	set
			{
				this.SetFavoriteLinks(value);
			}

		}

		/// <summary>
		/// Before Execute, a non-empty value seeds the dialog's file name. During events it holds
		/// the path of the item involved, and after a successful Execute it holds the chosen path.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[TFileName()]
		public System.String FileName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: TFileName()]
			get
			{
				System.String __Result = default(System.String);
				__Result = this.GetFileNameValue();
				return __Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			[param: TFileName()]	set
			{
				this.SetFileName(value);
			}

		}

		/// <summary>
		/// Sent to the native dialog only when non-empty.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.String FileNameLabel
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				System.String __Result = default(System.String);
				__Result = this.FileNameLabelValue;
				return __Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.FileNameLabelValue = value;
			}

		}

		/// <summary>
		/// Read-only access to the owned list. It holds one entry during OnFileOkClick and after a
		/// successful Execute; GetFileNames can fill it with several.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TStrings Files
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TStrings __Result = default(TStrings);
				__Result = this.GetFilesList();
				return __Result;
			}

		}

		/// <summary>
		/// Assigning copies the items into the owned list; the getter always returns that same
		/// instance.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TFileTypeItems FileTypes
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TFileTypeItems __Result = default(TFileTypeItems);
				__Result = this.FileTypeList;
				return __Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]	set
			{
				this.SetFileTypes(value);
			}

		}

		/// <summary>
		/// Sent to the dialog only when FileTypes is non-empty, and updated by TypeChange while the
		/// dialog runs.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.UInt32 FileTypeIndex
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				System.UInt32 __Result = default(System.UInt32);
				__Result = this.FileTypeIndexValue;
				return __Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.FileTypeIndexValue = value;
			}

		}

		/// <summary>
		/// Zero until LoadWindowHandle reads it, and not cleared when Execute ends.
		/// </summary>
		[THandle()]
		[System.ComponentModel.Browsable(false)]
		public System.IntPtr Handle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle()]
			get
			{
				System.IntPtr __Result = default(System.IntPtr);
				__Result = this.HandleValue;
				return __Result;
			}

		}

		/// <summary>
		/// Sent to the native dialog only when non-empty.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.String OkButtonLabel
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				System.String __Result = default(System.String);
				__Result = this.OkButtonLabelValue;
				return __Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.OkButtonLabelValue = value;
			}

		}

		/// <summary>
		/// Only the low 21 bits take effect; Execute maps each of them through a flag table.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TFileDialogOptions Options
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TFileDialogOptions __Result = default(TFileDialogOptions);
				__Result = this.OptionsValue;
				return __Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.OptionsValue = value;
			}

		}

		/// <summary>
		/// Non-null inside the event handlers that set it and after GetResults. The callbacks reset
		/// it to null once their handler returns.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public IShellItem ShellItem
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				IShellItem __Result = default(IShellItem);
				__Result = this.ShellItemValue;
				return __Result;
			}

		}

		/// <summary>
		/// Only ever null as far as this class assigns it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public IShellItemArray ShellItems
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				IShellItemArray __Result = default(IShellItemArray);
				__Result = this.ShellItemsValue;
				return __Result;
			}

		}

		/// <summary>
		/// Sent to the native dialog only when non-empty.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.String Title
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				System.String __Result = default(System.String);
				__Result = this.TitleValue;
				return __Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.TitleValue = value;
			}

		}

		/// <summary>
		/// These accessors, like the other handler accessors below, are synchronized on the
		/// instance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnExecute()
		{
			TNotifyEvent __Result = default(TNotifyEvent);
			__Result = this.ExecuteHandler;
			return __Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnExecute(TNotifyEvent Value)
		{
			this.ExecuteHandler = Value;
		}

		/// <summary>
		/// Adding replaces the current handler instead of combining with it. Removing uses
		/// Delegate.Remove, so removing a delegate that is not the current one leaves the current
		/// one in place.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event TNotifyEvent OnExecute
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnExecute(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnExecute((TNotifyEvent)System.Delegate.Remove(this.get_OnExecute(), value));
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TFileDialogCloseEvent get_OnFileOkClick()
		{
			TFileDialogCloseEvent __Result = default(TFileDialogCloseEvent);
			__Result = this.FileOkClickHandler;
			return __Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnFileOkClick(TFileDialogCloseEvent Value)
		{
			this.FileOkClickHandler = Value;
		}

		/// <summary>
		/// The handler's ref flag decides which code FileOkClick returns; it stays true when no
		/// handler is set.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event TFileDialogCloseEvent OnFileOkClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnFileOkClick(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnFileOkClick((TFileDialogCloseEvent)System.Delegate.Remove(this.get_OnFileOkClick(), value));
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnFolderChange()
		{
			TNotifyEvent __Result = default(TNotifyEvent);
			__Result = this.FolderChangeHandler;
			return __Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnFolderChange(TNotifyEvent Value)
		{
			this.FolderChangeHandler = Value;
		}

		/// <summary>
		/// Raised only after both the folder and its path were read successfully.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event TNotifyEvent OnFolderChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnFolderChange(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnFolderChange((TNotifyEvent)System.Delegate.Remove(this.get_OnFolderChange(), value));
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TFileDialogFolderChangingEvent get_OnFolderChanging()
		{
			TFileDialogFolderChangingEvent __Result = default(TFileDialogFolderChangingEvent);
			__Result = this.FolderChangingHandler;
			return __Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnFolderChanging(TFileDialogFolderChangingEvent Value)
		{
			this.FolderChangingHandler = Value;
		}

		/// <summary>
		/// The handler's ref flag selects the code FolderChanging returns; it defaults to true.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event TFileDialogFolderChangingEvent OnFolderChanging
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnFolderChanging(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnFolderChanging((TFileDialogFolderChangingEvent)System.Delegate.Remove(this.get_OnFolderChanging(), value));
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TFileDialogOverwriteEvent get_OnOverwrite()
		{
			TFileDialogOverwriteEvent __Result = default(TFileDialogOverwriteEvent);
			__Result = this.OverwriteHandler;
			return __Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnOverwrite(TFileDialogOverwriteEvent Value)
		{
			this.OverwriteHandler = Value;
		}

		/// <summary>
		/// The handler can change the response, which starts as forAccept.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event TFileDialogOverwriteEvent OnOverwrite
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnOverwrite(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnOverwrite((TFileDialogOverwriteEvent)System.Delegate.Remove(this.get_OnOverwrite(), value));
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnSelectionChange()
		{
			TNotifyEvent __Result = default(TNotifyEvent);
			__Result = this.SelectionChangeHandler;
			return __Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnSelectionChange(TNotifyEvent Value)
		{
			this.SelectionChangeHandler = Value;
		}

		/// <summary>
		/// Raised only after the current selection and its path were read successfully.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event TNotifyEvent OnSelectionChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnSelectionChange(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnSelectionChange((TNotifyEvent)System.Delegate.Remove(this.get_OnSelectionChange(), value));
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TFileDialogShareViolationEvent get_OnShareViolation()
		{
			TFileDialogShareViolationEvent __Result = default(TFileDialogShareViolationEvent);
			__Result = this.ShareViolationHandler;
			return __Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnShareViolation(TFileDialogShareViolationEvent Value)
		{
			this.ShareViolationHandler = Value;
		}

		/// <summary>
		/// The handler can change the response, which starts as fsrAccept.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event TFileDialogShareViolationEvent OnShareViolation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnShareViolation(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnShareViolation((TFileDialogShareViolationEvent)System.Delegate.Remove(this.get_OnShareViolation(), value));
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnTypeChange()
		{
			TNotifyEvent __Result = default(TNotifyEvent);
			__Result = this.TypeChangeHandler;
			return __Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnTypeChange(TNotifyEvent Value)
		{
			this.TypeChangeHandler = Value;
		}

		/// <summary>
		/// Raised only after the new type index was read successfully.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event TNotifyEvent OnTypeChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnTypeChange(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnTypeChange((TNotifyEvent)System.Delegate.Remove(this.get_OnTypeChange(), value));
			}

		}

		/// <summary>
		/// The component plumbing from here on forwards to TComponentHelper with this instance. The
		/// explicit interface members route to the virtual methods, so overrides in subclasses also
		/// apply to interface calls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TComponentName()]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		[return: TComponentName()]
		public string get_Name()
		{
			string __Result = default(string);
			__Result = this.GetName();
			return __Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetName([System.Runtime.InteropServices.In()]	[TComponentName()]System.String NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}

		/// <summary>
		/// Interface calls go through the virtual method so that overrides are honoured.
		/// </summary>
		void IVclComponent.SetName(string NewName)
		{
			this.SetName(NewName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Name([System.Runtime.InteropServices.In()]	[TComponentName()]System.String NewName)
		{
			this.SetName(NewName);
		}

		/// <summary>
		/// The helper decides whether Name is written when the component is streamed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}

		/// <summary>
		/// Browsable, unlike the dialog settings above; storage is handled by the helper.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[Variant()]
		public object Tag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: Variant()]
			get
			{
				return this.GetTag();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: Variant()]	set
			{
				this.SetTag(value);
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetTag([Variant()]	object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void ChangeName([System.Runtime.InteropServices.In()]	[TComponentName()]System.String NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}

		/// <summary>
		/// Streaming calls through the interface reach the virtual DefineProperties, so subclasses
		/// can add their own properties.
		/// </summary>
		void IPersistentComponent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}

		void IVclComponent.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			this.GetChildren(Proc, Root);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual System.ComponentModel.Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}

		System.ComponentModel.Component IVclComponent.GetChildOwner()
		{
			return this.GetChildOwner();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual System.ComponentModel.Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}

		System.ComponentModel.Component IVclComponent.GetChildParent()
		{
			return this.GetChildParent();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}

		System.MarshalByRefObject IPersistentComponent.GetOwner()
		{
			return this.GetOwner();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void HandleDisposed(System.Object Sender, System.EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}

		void IVclComponent.Loaded()
		{
			this.Loaded();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}

		void IVclComponent.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}

		void IVclComponent.PaletteCreated()
		{
			this.PaletteCreated();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}

		void IVclComponent.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}

		/// <summary>
		/// SetChildren defaults to true, so by default the design flag also reaches child
		/// components.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)]bool SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline(this, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, System.Int32 Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}

		void IVclComponent.SetChildOrder(System.ComponentModel.Component Child, System.Int32 Order)
		{
			this.SetChildOrder(Child, Order);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}

		void IVclComponent.Updating()
		{
			this.Updating();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}

		void IVclComponent.Updated()
		{
			this.Updated();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.In()]System.String CurName, 		[System.Runtime.InteropServices.In()]System.String NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}

		void IVclComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}

		void IVclComponent.ValidateContainer(System.ComponentModel.Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}

		void IVclComponent.ValidateInsert(System.ComponentModel.Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}

		void IVclComponent.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool ExecuteAction(TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this, Action);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.In()]System.String AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void FreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual System.ComponentModel.Component GetParentComponent()
		{
			return TComponentHelper.GetParentComponent(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool HasParent()
		{
			return TComponentHelper.HasParent(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void InsertComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RemoveComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void SetParentComponent(System.ComponentModel.Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool UpdateAction(TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool IsImplementorOf([System.Runtime.InteropServices.In()][IInterface()]	object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ReferenceInterface([System.Runtime.InteropServices.In()][IInterface()]	object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.In()]System.String NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}

		/// <summary>
		/// Copy support forwards to TPersistentHelper. Assign pulls from Source, and AssignTo
		/// pushes to Dest.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		void IPersistentComponent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		/// <summary>
		/// Frees through the shared object helper rather than calling Dispose directly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Class-reference methods take the metaclass instance as Self. Execute uses ClassName to
		/// name the concrete class in its version error.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.String ClassName(TCustomFileDialog.FileDialogClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Boolean ClassNameIs(TCustomFileDialog.FileDialogClass Self, [System.Runtime.InteropServices.In()]System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(TCustomFileDialog.FileDialogClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Type ClassInfo(TCustomFileDialog.FileDialogClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Boolean InheritsFrom(TCustomFileDialog.FileDialogClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo MethodAddress(TCustomFileDialog.FileDialogClass Self, [System.Runtime.InteropServices.In()]System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.String MethodName(TCustomFileDialog.FileDialogClass Self, MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([System.Runtime.InteropServices.In()]System.String AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Forces the dialogs unit's class constructor to run before this type is first used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TCustomFileDialog()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
		}
		/// <summary>
		/// Class-reference object for TCustomFileDialog. Its constructor records the instance type
		/// handle, and its static constructor creates the shared Instance.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class FileDialogClass : Borland.Delphi.ComponentClassType
		{
			public static TCustomFileDialog.FileDialogClass Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public FileDialogClass()
			{
				FInstanceTypeHandle = typeof(TCustomFileDialog).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static FileDialogClass()
			{
				// Instance is assigned before TCustomFileDialog's class constructor is forced, so
				// code reached from that constructor already sees it.
				TCustomFileDialog.FileDialogClass.Instance = new TCustomFileDialog.FileDialogClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomFileDialog).TypeHandle);
			}

			/// <summary>
			/// Returns null: TCustomFileDialog is abstract, so this class reference has nothing to
			/// construct.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance(System.ComponentModel.Component AOwner)
			{
				System.Object __Result = default(System.Object);
				__Result = null;
				return __Result;
			}

			/// <summary>
			/// Forwards registration or unregistration with the given identifiers to the component
			/// helper.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal virtual void UpdateRegistry(System.Boolean Register, [System.Runtime.InteropServices.In()]System.String ClassID, 			[System.Runtime.InteropServices.In()]System.String ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}

		}

	}
}
