using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>A dialog action whose dialog is an open dialog (or a descendant of it).</summary>
	[TUnitName("Borland.Vcl.StdActns")]
	public class TFileAction : TCommonDialogAction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFileAction(Component AOwner) : base(AOwner)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TFileAction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}

		/// <summary>The action's dialog as an open dialog; null when it is none.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TOpenDialog GetDialog()
		{
			return FDialog as TOpenDialog;
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class FileActionFactory : TCommonDialogAction.CommonDialogActionFactoryBase
		{
			public static new TFileAction.FileActionFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public FileActionFactory() : base()
			{
				FInstanceTypeHandle = typeof(TFileAction).TypeHandle;
				FClassParent = TCommonDialogAction.CommonDialogActionFactoryBase.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static FileActionFactory()
			{
				Instance = new TFileAction.FileActionFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TFileAction).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				return new TFileAction(AOwner);
			}
		}
	}

	/// <summary>A file action that shows a save dialog.</summary>
	[TUnitName("Borland.Vcl.StdActns")]
	public class TFileSaveAs : TFileAction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFileSaveAs(Component AOwner) : base(AOwner)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TFileSaveAs()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(TCommonDialog.CommonDialogClass))]
		protected internal override TCommonDialog.CommonDialogClass GetDialogClass()
		{
			return TSaveDialog.SaveDialogClassInfo.Instance201;
		}

		/// <summary>The action's save dialog.</summary>
		public TSaveDialog Dialog
		{
			get { return FDialog as TSaveDialog; }
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class FileSaveAsFactory : TFileAction.FileActionFactory
		{
			public static new TFileSaveAs.FileSaveAsFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public FileSaveAsFactory() : base()
			{
				FInstanceTypeHandle = typeof(TFileSaveAs).TypeHandle;
				FClassParent = TFileAction.FileActionFactory.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static FileSaveAsFactory()
			{
				Instance = new TFileSaveAs.FileSaveAsFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TFileSaveAs).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				return new TFileSaveAs(AOwner);
			}
		}
	}

	/// <summary>A search action that opens the find dialog and searches from the caret.</summary>
	[TUnitName("Borland.Vcl.StdActns")]
	public class TSearchFind : TSearchAction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TSearchFind(Component AOwner) : base(AOwner)
		{
			FFindFirst = false;
		}

		/// <summary>The find dialog the action shows.</summary>
		public TFindDialog Dialog
		{
			get { return FDialog as TFindDialog; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TSearchFind()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class SearchFindFactory : TSearchAction.SearchActionFactory
		{
			public static TSearchFind.SearchFindFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public SearchFindFactory() : base()
			{
				FInstanceTypeHandle = typeof(TSearchFind).TypeHandle;
				FClassParent = TSearchAction.SearchActionFactory.DefaultInstance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static SearchFindFactory()
			{
				Instance = new TSearchFind.SearchFindFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TSearchFind).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				return new TSearchFind(AOwner);
			}
		}
	}

	/// <summary>A help action that shows the help topic of the active control's help context.</summary>
	[TUnitName("Borland.Vcl.StdActns")]
	public class THelpContextAction : THelpAction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public THelpContextAction(Component AOwner) : base(AOwner)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static THelpContextAction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ExecuteTarget(object Target)
		{
			TWinControl control = Borland.Vcl.Units.Forms.Screen == null ? null : Borland.Vcl.Units.Forms.Screen.ActiveControl;
			if (control != null && control.HelpContext != 0)
				Borland.Vcl.Units.Forms.Application.HelpContext(control.HelpContext);
		}

		/// <summary>Enabled while the active control has a help context.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void UpdateTarget(object Target)
		{
			TWinControl control = Borland.Vcl.Units.Forms.Screen == null ? null : Borland.Vcl.Units.Forms.Screen.ActiveControl;
			Enabled = control != null && control.HelpContext != 0;
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class HelpContextActionFactory : THelpAction.HelpActionFactory
		{
			public static new THelpContextAction.HelpContextActionFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public HelpContextActionFactory() : base()
			{
				FInstanceTypeHandle = typeof(THelpContextAction).TypeHandle;
				FClassParent = THelpAction.HelpActionFactory.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static HelpContextActionFactory()
			{
				Instance = new THelpContextAction.HelpContextActionFactory();
				RuntimeHelpers.RunClassConstructor(typeof(THelpContextAction).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				return new THelpContextAction(AOwner);
			}
		}
	}
}
