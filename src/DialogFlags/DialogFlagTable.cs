/*
 * Holds two static lookup tables of dialog option values and an adapter that puts a TOpenDialog
 * behind a TFileOpenDialog. Each type's static constructor runs the runtime initializer and then
 * forces the Dialogs unit's class constructor to run before it builds its own state. The factory's
 * static constructor creates its single Instance and then runs the adapter's class constructor.
 * The adapter's CreateFileDialog attaches ApplyOptionsOnExecute as the OnExecute handler, so the
 * option bit is added each time the dialog executes.
 */
namespace DialogFlags
{
	/// <summary>
	/// Pack 1 and Size 1 give the struct no instance data, so it serves only as the holder of its
	/// static table.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(
		System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct DialogFlagTable
	{
		// Fields
		internal static readonly uint[] FlagValues;

		// Methods
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DialogFlagTable()
		{
			Bootstrap.RuntimeInitializer.
				Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			// Every entry is a single bit (a power of two), for example 2048 = 1 << 11, so entries
			// can be combined with bitwise OR without overlapping.
			FlagValues = new uint[]{
				2U,
				4U,
				8U,
				32U,
				64U,
				128U,
				256U,
				512U,
				2048U,
				4096U,
				8192U,
				16384U,
				32768U,
				65536U,
				131072U,
				262144U,
				1048576U,
				33554432U,
				268435456U,
				536870912U,
				1073741824U};
		}
	}
}
namespace FileDialogOptions
{
	/// <summary>
	/// The struct carries no instance data and serves only as the holder of OptionValues.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(
		System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct FileDialogOptionTable
	{
		// Fields
		internal static readonly Borland.Vcl.TFileDialogOptions[] OptionValues;

		// Methods
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static FileDialogOptionTable()
		{
			Bootstrap.RuntimeInitializer.
				Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			// The table has 22 entries, and the zero entries carry no option at their index.
			OptionValues = new Borland.Vcl.TFileDialogOptions[]{
				0U,
				Borland.Vcl.TFileDialogOptions.fdoOverWritePrompt,
				0U,
				Borland.Vcl.TFileDialogOptions.fdoNoChangeDir,
				0U,
				Borland.Vcl.TFileDialogOptions.fdoNoValidate,
				Borland.Vcl.TFileDialogOptions.fdoAllowMultiSelect,
				Borland.Vcl.TFileDialogOptions.fdoStrictFileTypes,
				Borland.Vcl.TFileDialogOptions.fdoPathMustExist,
				Borland.Vcl.TFileDialogOptions.fdoFileMustExist,
				Borland.Vcl.TFileDialogOptions.fdoCreatePrompt,
				Borland.Vcl.TFileDialogOptions.fdoShareAware,
				Borland.Vcl.TFileDialogOptions.fdoNoReadOnlyReturn,
				Borland.Vcl.TFileDialogOptions.fdoNoTestFileCreate,
				0U,
				0U,
				0U,
				Borland.Vcl.TFileDialogOptions.fdoNoDereferenceLinks,
				0U,
				0U,
				Borland.Vcl.TFileDialogOptions.fdoDontAddToRecent,
				Borland.Vcl.TFileDialogOptions.fdoForceShowHidden};
		}
	}
}
namespace OpenDialogs
{
	/// <summary>
	/// The adapter wraps a TOpenDialog and hands the base class a TFileOpenDialog built by
	/// CreateFileDialog.
	/// </summary>
	internal class OpenDialogAdapter : FileDialogs.DialogWrapperBase
	{
		// Nested Types
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class OpenDialogFactory : FileDialogs.DialogWrapperBase.WrapperFactoryBase
		{
			// Fields
			public static OpenDialogFactory Instance;

			// Methods
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public OpenDialogFactory()
			{
				Bootstrap.RuntimeInitializer.
					Initialize();
				// The factory records the adapter type as the type it produces and links to the
				// base factory's Instance as its parent.
				FInstanceTypeHandle = typeof(
					OpenDialogs.OpenDialogAdapter).TypeHandle;
				FClassParent = FileDialogs.DialogWrapperBase.WrapperFactoryBase.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static OpenDialogFactory()
			{
				Bootstrap.RuntimeInitializer.
					Initialize();
				// Instance must be assigned before the adapter's class constructor runs.
				Instance = new OpenDialogs.OpenDialogAdapter.
					OpenDialogFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					typeof(OpenDialogs.OpenDialogAdapter).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateOpenDialog(Borland.Vcl.TOpenDialog a)
			{
				// Each call wraps the given TOpenDialog in a new adapter.
				object b = new OpenDialogs.OpenDialogAdapter(a);
				return b;
			}
		}

		// Methods
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyOptionsOnExecute(object a)
		{
			uint b = default;
			// The options are changed only when the dialog's class name compares equal to the
			// resolved resource string; otherwise they stay untouched.
			if (Borland.Delphi.Units.System.CompareStrings(
				Borland.Vcl.TCommonDialog.ClassName(Borland.Delphi.Units.System.
				GetObjectClassInfo(OpenDialog) as Borland.Vcl.TOpenDialog.OpenDialogClassInfo),
				Strings.ResourceStrings.ResolveString(628898)) == 0)
			{
				// Get options
				FileDialog.Dialog.GetOptions(ref b);
				// The options are read first so that OR keeps every bit already set and adds only
				// 1073741824 (1 << 30), which is also the last value in FlagValues.
				b |= 1073741824;
				// Set options
				FileDialog.Dialog.SetOptions(b);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override Borland.Vcl.TCustomFileDialog CreateFileDialog()
		{
			// The dialog is created with no owner component.
			Borland.Vcl.TCustomFileDialog a = new Borland.Vcl.TFileOpenDialog(
				null);
			// Hooking OnExecute here makes the option change happen when the dialog executes, not
			// when it is built.
			a.set_OnExecute(new Borland.Vcl.TNotifyEvent(ApplyOptionsOnExecute));
			return a;
		}

		// Constructors
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static OpenDialogAdapter()
		{
			Bootstrap.RuntimeInitializer.
				Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OpenDialogAdapter(Borland.Vcl.TOpenDialog a) : base(a)
		{
			Bootstrap.RuntimeInitializer.
				Initialize();
		}
	}
}
