/*
 * Wraps a classic open-dialog component and runs a newer file dialog in its place. Execute copies
 * the open dialog's settings onto the file dialog, hooks only the events the open dialog has
 * handlers for, turns the filter string into file-type items, maps option flags, shows the dialog,
 * and copies the chosen files and filter index back on acceptance. The Handle methods forward
 * file-dialog events by first syncing state onto the open dialog and then raising its own handler.
 * A nested factory class and static helpers expose class-reference queries.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

using Borland.Delphi;

using DialogsUnit = Borland.Vcl.Units.Dialogs;

namespace FileDialogs
{
	using THandle = System.IntPtr;
	using LPARAM = System.IntPtr;
	using WPARAM = System.IntPtr;
	using LRESULT = System.IntPtr;
	using NativeUInt = System.UInt32;
	using Longint = System.Int32;

	using Borland.Vcl;

	/// <summary>
	/// Base for dialog wrappers; a subclass supplies the concrete file dialog through
	/// CreateFileDialog. OpenDialog is the wrapped component and supplies the settings, while
	/// FileDialog is owned here and freed in Dispose.
	/// </summary>
	internal abstract class DialogWrapperBase : IDisposable
	{
		/// <summary>
		/// Count of open-option values scanned by ApplyOptions; the loop stops when the option
		/// value reaches this count.
		/// </summary>
		private const int OpenOptionCount = 22;
		protected internal TCustomFileDialog FileDialog = null;
		protected internal TOpenDialog OpenDialog = null;
		protected internal bool IsDisposed = false;
		/// <summary>
		/// Called from the base constructor, before any derived constructor body runs, so an
		/// override must not depend on state a subclass sets in its own constructor.
		/// </summary>
		protected internal abstract TCustomFileDialog CreateFileDialog();
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyFileTypes()
		{
			 // Splits Filter into alternating display-name and mask parts at a separator resolved
			 // from resources, using 1-based positions: i marks the start of a name and j the
			 // separator after it. With i=1 and the separator at j=5, the name is characters 1 to
			 // 4 (length j-i=4). If Filter has no separator at all, j is 0 and no file types are
			 // added.
			 int i = 0;
			 int j = 0;
			TFileTypeItem NewFileTypeItem = null;
			 int e = 0;
			 string Filter = OpenDialog.Filter;
			i = 1;
			j = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(628624), Filter);
			if (j != 0)
			{
				do
				{
					NewFileTypeItem = FileDialog.FileTypes.Add();
					NewFileTypeItem.DisplayName = Borland.Delphi.Units.System.CopyStringPart(Filter, i, j - i);
					// In Far East locales the next separator is found with Pos on a copied tail
					// instead of PosEx, and the hit is rebased to Filter's positions: a tail
					// starting at j+1=6 with a hit at 3 gives 6+3-1=8.
					if (!Borland.Vcl.Units.SysUtils.SysLocale.FarEast)
					{
						i = Borland.Vcl.Units.StrUtils.PosEx(Strings.ResourceStrings.ResolveString(628630), Filter, j + 1);
					}
					else
					{
						string s = Borland.Delphi.Units.System.CopyStringPart(Filter, j + 1, int.MaxValue);
						e = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(628636), s);
						i = e;
						if (i != 0)
						{
							i = i + (j + 1) - 1;
						}
					}
					// No separator after the mask means it is the last one, so i is set past the
					// end and the mask runs to the end of Filter.
					if (i == 0)
					{
						i = (Filter ?.Length ?? 0) + 1;
					}
					NewFileTypeItem.FileMask = Borland.Delphi.Units.System.CopyStringPart(Filter, j + 1, i - j - 1);
					// Steps past the separator to where the next display name begins; the loop
					// ends once no separator follows that name, so a trailing name without a mask
					// adds no item.
					i++;
					if (!Borland.Vcl.Units.SysUtils.SysLocale.FarEast)
					{
						j = Borland.Vcl.Units.StrUtils.PosEx(Strings.ResourceStrings.ResolveString(628642), Filter, i);
					}
					else
					{
						string s2 = Borland.Delphi.Units.System.CopyStringPart(Filter, i, int.MaxValue);
						 int p = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(628648), s2);
						j = p;
						if (j != 0)
						{
							j = j + i - 1;
						}
					}
				}
				while(!(j == 0));
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyOptions()
		{
			// Tests each open option bit in turn, starting at ofReadOnly and stopping at
			// OpenOptionCount, and ORs in the file-dialog flag that the option table maps to that
			// option's ordinal. Ordinals of 32 or more never test as set.
			TOpenOption o = default(TOpenOption);
			o = TOpenOption.ofReadOnly;
			do
			{
				if ( unchecked((((byte)o)<32)?((int)((uint)OpenDialog.Options)&(1<<(((byte)o))))!=0:(((int)((uint)OpenDialog.Options))&0) !=0))
				{
					FileDialog.Options = FileDialog.Options | FileDialogOptions.FileDialogOptionTable.OptionValues[((byte)o)];
				}
				o = (TOpenOption)(((byte)o)+1);
			}
			while(!((int)o == OpenOptionCount));
			// The extended no-places-bar flag is checked separately and hides the pinned places.
			if ((OpenDialog.OptionsEx & (TOpenOptionsEx.ofExNoPlacesBar)) != 0)
			{
				FileDialog.Options = FileDialog.Options | TFileDialogOptions.fdoHidePinnedPlaces;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleShareViolation(object sender, ref TFileDialogShareViolationResponse response)
		{
			response = TFileDialogShareViolationResponse.fsrAccept;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleFileOk(object sender, ref bool canClose)
		{
			TOpenDialog dialog = OpenDialog;
			dialog.FileName = FileDialog.FileName;
			dialog.Files.Assign(FileDialog.Files);
			dialog.get_OnCanClose()( OpenDialog, ref canClose);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleFolderChange(object sender)
		{
			 TOpenDialog dialog = OpenDialog;
			dialog.FileName = FileDialog.FileName;
			dialog.get_OnFolderChange()( OpenDialog);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleSelectionChange(object sender)
		{
			 TOpenDialog dialog = OpenDialog;
			dialog.FileName = FileDialog.FileName;
			dialog.Files.Assign(FileDialog.Files);
			dialog.get_OnSelectionChange()( OpenDialog);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleTypeChange(object sender)
		{
			 TOpenDialog dialog = OpenDialog;
			// The file dialog's unsigned type index is cast back to the open dialog's int
			// FilterIndex before OnTypeChange runs.
			dialog.FilterIndex = (int)FileDialog.FileTypeIndex;
			dialog.get_OnTypeChange()( OpenDialog);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DialogWrapperBase(TOpenDialog openDialog)
		{
			// Runtime setup runs before CreateFileDialog, which may depend on it.
			Bootstrap.RuntimeInitializer.Initialize();
			OpenDialog = openDialog;
			FileDialog = CreateFileDialog();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			// The flag makes repeated Dispose calls free the file dialog only once.
			if (!IsDisposed)
			{
				FileDialog.Free();
				IsDisposed = true;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Execute(THandle ParentWnd)
		{
			bool Result = default(bool);
			TOpenDialog dialog = OpenDialog;
			FileDialog.DefaultExtension = dialog.DefaultExt;
			FileDialog.DefaultFolder = dialog.InitialDir;
			FileDialog.FileName = dialog.FileName;
			FileDialog.FileTypeIndex = ((uint)dialog.FilterIndex);
			FileDialog.Title = dialog.Title;
			// Event bridges are set only where the open dialog has a handler, so the file dialog
			// raises no forwarded events that nothing would receive.
			if (dialog.get_OnCanClose() != null)
			{
				FileDialog.set_OnFileOkClick(new TFileDialogCloseEvent(HandleFileOk));
			}
			if (dialog.get_OnFolderChange() != null)
			{
				FileDialog.set_OnFolderChange(new TNotifyEvent(HandleFolderChange));
			}
			if (dialog.get_OnSelectionChange() != null)
			{
				FileDialog.set_OnSelectionChange(new TNotifyEvent(HandleSelectionChange));
			}
			if (dialog.get_OnTypeChange() != null)
			{
				FileDialog.set_OnTypeChange(new TNotifyEvent(HandleTypeChange));
			}
			if ((dialog.Options & (TOpenOptions.ofShareAware))!=0)
			{
				FileDialog.set_OnShareViolation(new TFileDialogShareViolationEvent(HandleShareViolation));
			}
			ApplyFileTypes();
			ApplyOptions();
			 bool accepted = FileDialog.Execute(ParentWnd);
			Result = accepted;
			// On cancel the open dialog's FileName, Files and FilterIndex are left unchanged.
			if (Result)
			{
				OpenDialog.FileName = FileDialog.FileName;
				OpenDialog.Files.Assign(FileDialog.Files);
				OpenDialog.FilterIndex = (int)FileDialog.FileTypeIndex;
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			// Delegates to the runtime helper's Free for this instance.
			Borland.Delphi.TObjectHelper.Free(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			Borland.Delphi.ComponentClassType Result = default(Borland.Delphi.ComponentClassType);
			 Borland.Delphi.ComponentClassType v = Borland.Delphi.TObjectHelper.ClassType(this);
			Result = v;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetClassName(WrapperFactoryBase classRef)
		{
			string Result = default(string);
			 string v = Borland.Delphi.TObjectHelper.ClassName(classRef);
			Result = v;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(WrapperFactoryBase classRef, string name)
		{
			bool Result = default(bool);
			 bool v = Borland.Delphi.TObjectHelper.ClassNameIs(classRef, name);
			Result = v;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetClassParent(WrapperFactoryBase classRef)
		{
			Borland.Delphi.ComponentClassType Result = default(Borland.Delphi.ComponentClassType);
			 Borland.Delphi.ComponentClassType v = Borland.Delphi.TObjectHelper.ClassParent(classRef);
			Result = v;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static Type GetClassInfo(WrapperFactoryBase classRef)
		{
			Type Result = default(Type);
			 Type v = Borland.Delphi.TObjectHelper.ClassInfo(classRef);
			Result = v;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(WrapperFactoryBase classRef, Borland.Delphi.ComponentClassType parentClass)
		{
			bool Result = default(bool);
			 bool v = Borland.Delphi.TObjectHelper.InheritsFrom(classRef, parentClass);
			Result = v;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static MemberInfo GetMethodAddress(WrapperFactoryBase classRef, string name)
		{
			MemberInfo Result = default(MemberInfo);
			 MemberInfo v = Borland.Delphi.TObjectHelper.MethodAddress(classRef, name);
			Result = v;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetMethodName(WrapperFactoryBase classRef, System.Reflection.MemberInfo method)
		{
			string Result = default(string);
			 string v = Borland.Delphi.TObjectHelper.MethodName(classRef, method);
			Result = v;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress(string name)
		{
			// The IntPtr.Zero start value is always overwritten by the helper's result.
			object Result = IntPtr.Zero;
			 object v = Borland.Delphi.TObjectHelper.FieldAddress(this, name);
			Result = v;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object message)
		{
			// Hands message to TObjectHelper.Dispatch by reference, so the helper's changes to it
			// reach the caller.
			Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
		}

		#region Library initialization

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DialogWrapperBase()
		{
			// Also runs the dialogs unit's class constructor so that unit is initialized before
			// any wrapper is used.
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(DialogsUnit).TypeHandle);
		}

		#endregion

		#region Compatibility impl.

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class WrapperFactoryBase : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Shared instance created by the static constructor.
			/// </summary>
			public static DialogWrapperBase.WrapperFactoryBase Instance = null;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public WrapperFactoryBase()
                :base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(DialogWrapperBase).TypeHandle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static WrapperFactoryBase()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new DialogWrapperBase.WrapperFactoryBase();
				// Forces DialogWrapperBase's static initialization once the factory exists.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(DialogWrapperBase).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateAdapter(TOpenDialog dialog)
			{
				return null;
			}
 		}

		#endregion

	}


}
