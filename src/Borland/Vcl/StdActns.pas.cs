using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration.Assemblies;
using System.Drawing.Design;
using System.Drawing.Text;

using System.Runtime.InteropServices;
using System.Windows.Forms.ComponentModel.Com2Interop;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using System.Web.UI;

using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Action that opens a colour dialog. The instance is kept in the base FDialog field.
	/// </summary>
	[TUnitName("Borland.Vcl.StdActns")]
	public class TColorSelect : TCommonDialogAction
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new class ColorSelectFactory: TCommonDialogAction.CommonDialogActionFactoryBase
		{
			public static TColorSelect.ColorSelectFactory SharedInstance = new TColorSelect.ColorSelectFactory();
			
			
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result = new TColorSelect(AOwner);
				return Result;
			}
			
			public ColorSelectFactory()
				: 		base()
			{
				FInstanceTypeHandle = typeof(TColorSelect).TypeHandle;
				FClassParent = TCommonDialogAction.CommonDialogActionFactoryBase.Instance;
			}
			
			/// <summary>
			/// Runs TColorSelect's static constructor, which in turn runs the StdActns unit's.
			/// </summary>
			static ColorSelectFactory()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TColorSelect).TypeHandle);
			}
		}
		
		/// <summary>
		/// This and the following re-declared properties and events forward to the base members
		/// unchanged. They differ only in their attributes.
		/// </summary>
		[Browsable(true)]
		public new string Caption
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Caption;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				base.Caption = value;
			}
		}
		
		[Browsable(true)]
		public TColorDialog Dialog
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Null when the base holds no dialog or one of another type.
				return this.GetColorDialog();
			}
		}
		
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new bool Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Enabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				base.Enabled = value;
			}
		}
		
		[Browsable(true)]
		[DefaultValue(0)]
		public new THelpContext HelpContext
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpContext;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				base.HelpContext = value;
			}
		}
		
		[Browsable(true)]
		public new string HelpKeyword
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpKeyword;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				base.HelpKeyword = value;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new THelpType HelpType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.HelpType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				base.HelpType = value;
			}
		}
		
		[Browsable(true)]
		public new string Hint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Hint;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				base.Hint = value;
			}
		}
		
		[TImageIndex]
		[Browsable(true)]
		[DefaultValue(-1)]
		public new int ImageIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ImageIndex;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				base.ImageIndex = value;
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public new TShortCut ShortCut
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ShortCut;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				base.ShortCut = value;
			}
		}
		
		[Browsable(true)]
		public new TShortCutList SecondaryShortCuts
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.SecondaryShortCuts;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				base.SecondaryShortCuts = value;
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool Visible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Visible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				base.Visible = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnAccept()
		{
			return base.get_OnAccept();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnAccept(TNotifyEvent Value)
		{
			base.set_OnAccept(Value);
		}
		
		public new event TNotifyEvent OnAccept
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnAccept += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAccept -= value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_BeforeExecute()
		{
			return base.get_BeforeExecute();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_BeforeExecute(TNotifyEvent Value)
		{
			base.set_BeforeExecute(Value);
		}
		
		public new event TNotifyEvent BeforeExecute
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.BeforeExecute += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeExecute -= value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnCancel()
		{
			return base.get_OnCancel();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnCancel(TNotifyEvent Value)
		{
			base.set_OnCancel(Value);
		}
		
		public new event TNotifyEvent OnCancel
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnCancel += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnCancel -= value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new THintEvent get_OnHint()
		{
			return base.get_OnHint();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnHint(THintEvent Value)
		{
			base.set_OnHint(Value);
		}
		
		public new event THintEvent OnHint
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnHint += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnHint -= value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnUpdate()
		{
			return base.get_OnUpdate();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnUpdate(TNotifyEvent Value)
		{
			base.set_OnUpdate(Value);
		}
		
		public new event TNotifyEvent OnUpdate
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnUpdate += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnUpdate -= value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
protected internal override TCommonDialog.CommonDialogClass GetDialogClass()
		{
			// Names the colour dialog's class reference as this action's dialog class.
			TCommonDialog.CommonDialogClass Result = TColorDialog.ColorDialogFactory.Instance;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new bool stored_SecondaryShortCuts()
		{
			return base.stored_SecondaryShortCuts();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal TColorDialog GetColorDialog()
		{
			// The as-cast yields null, not an exception, when FDialog is null or not a
			// TColorDialog.
			return this.FDialog as TColorDialog;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
static TColorSelect()
		{
			// Runs the StdActns unit's static constructor before the action type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
public TColorSelect(System.ComponentModel.Component AOwner)
			: 		base(AOwner)
		{
		}
	}
}
