using System;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Runtime.ConstrainedExecution;

namespace Borland.Vcl
{
	/// <summary>
	/// An action that shows a font selection dialog. The dialog type comes from GetDialogClass, and
	/// Dialog exposes the result typed as TFontDialog.
	/// </summary>
	[TUnitName("Borland.Vcl.StdActns")]
	public class TFontEdit : TCommonDialogAction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TFontDialog GetFontDialog()
		{
			// The as cast yields null whenever FDialog is unset or holds a dialog of another
			// class, so callers must handle null.
			return FDialog as TFontDialog;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(TCommonDialog.CommonDialogClass))]
		protected internal override TCommonDialog.CommonDialogClass GetDialogClass()
		{
			// The class returned here decides which dialog is used. If it is changed to a class
			// that is not a TFontDialog, Dialog and GetFontDialog return null.
			TCommonDialog.CommonDialogClass result = TFontDialog.FontDialogFactory.SharedInstance13;
			return result;
		}

		#region  Delphi properties Begin

		[Browsable(true)]
		public string Caption
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Caption;
			}
			[param: In]
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Caption = value;
		}
		
		/// <summary>
		/// This property is read-only. It re-casts FDialog on every read, so it can return null, as
		/// described for GetFontDialog.
		/// </summary>
		[Browsable(true)]
		public TFontDialog Dialog
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetFontDialog();
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Enabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Enabled = value;
		}
		
		[DefaultValue(0)]
		[Browsable(true)]
		public THelpContext HelpContext
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpContext;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.HelpContext = value;
		}
		
		[Browsable(true)]
		public string HelpKeyword
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpKeyword;
			}
			[param: In]
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.HelpKeyword = value;
		}
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public THelpType HelpType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.HelpType = value;
		}
		
		[Browsable(true)]
		public string Hint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Hint;
			}
			[param: In]
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Hint = value;
		}
		
		[DefaultValue(-1)]
		[Browsable(true)]
		[TImageIndex]
		public int ImageIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TImageIndex]
			get
			{
				return base.ImageIndex;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: TImageIndex]
			set => base.ImageIndex = value;
		}
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TShortCut ShortCut
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ShortCut;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.ShortCut = value;
		}
		
		[Browsable(true)]
		public TShortCutList SecondaryShortCuts
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.SecondaryShortCuts;
			}
			[param: In]
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.SecondaryShortCuts = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_SecondaryShortCuts()
		{
			return base.stored_SecondaryShortCuts();
		}
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool Visible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Visible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Visible = value;
		}
		#endregion  Delphi properties End

		#region  Delphi events Begin

		/// <summary>
		/// Synchronized locks on the action instance. Reads and writes of this handler are
		/// serialized with the other event accessors on the same object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_BeforeExecute()
		{
			return base.get_BeforeExecute();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_BeforeExecute(TNotifyEvent Value)
		{
			base.set_BeforeExecute(Value);
		}
		
		/// <summary>
		/// The add and remove accessors only forward to the base event. Handler storage and the
		/// order in which handlers fire live there.
		/// </summary>
		public event TNotifyEvent BeforeExecute
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add => base.BeforeExecute += value;
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove => base.BeforeExecute -= value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnAccept()
		{
			return base.get_OnAccept();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnAccept(TNotifyEvent Value)
		{
			base.set_OnAccept(Value);
		}
		
		/// <summary>
		/// Forwards to the base OnAccept. Whether and when it fires is decided by the base action,
		/// not here.
		/// </summary>
		public event TNotifyEvent OnAccept
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add => base.OnAccept += value;
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove => base.OnAccept -= value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnCancel()
		{
			return base.get_OnCancel();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnCancel(TNotifyEvent Value)
		{
			base.set_OnCancel(Value);
		}
		
		/// <summary>
		/// Forwards to the base OnCancel, with the same locking as the other event accessors.
		/// </summary>
		public event TNotifyEvent OnCancel
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add => base.OnCancel += value;
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove => base.OnCancel -= value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public THintEvent get_OnHint()
		{
			return base.get_OnHint();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnHint(THintEvent Value)
		{
			base.set_OnHint(Value);
		}
		
		public event THintEvent OnHint
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add => base.OnHint += value;
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove => base.OnHint -= value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnUpdate()
		{
			return base.get_OnUpdate();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnUpdate(TNotifyEvent Value)
		{
			base.set_OnUpdate(Value);
		}
		
		public event TNotifyEvent OnUpdate
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add => base.OnUpdate += value;
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove => base.OnUpdate -= value;
		}
		#endregion  Delphi events End

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TFontEdit()
		{
			// Forces the StdActns unit class initializer to run before TFontEdit is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}
		
		/// <summary>
		/// Adds nothing of its own; all setup, including dialog handling, is left to the base
		/// constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFontEdit(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Creates TFontEdit instances for a given owner. A single shared Instance is built when
		/// the factory type is first touched.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class FontEditFactory : CommonDialogActionFactoryBase
		{
			public static TFontEdit.FontEditFactory Instance = default(TFontEdit.FontEditFactory);
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public FontEditFactory() : base()
			{
				FInstanceTypeHandle = typeof(TFontEdit).TypeHandle;
				// Unlike the find-next factory, the parent recorded here is the common dialog
				// action class.
				FClassParent = CommonDialogActionFactoryBase.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static FontEditFactory()
			{
				// Instance is assigned before the TFontEdit class constructor is forced. The
				// factory therefore exists by the time the unit initializer runs.
				Instance = new TFontEdit.FontEditFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TFontEdit).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				// Each call returns a new action with the supplied owner. No instance is cached or
				// reused.
				return new TFontEdit(AOwner);
			}
		}
	}
}
