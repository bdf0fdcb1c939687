using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web.UI;
using System.Windows.Forms;
using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Vcl;
using System.Drawing;

namespace Borland.Vcl
{
	/// <summary>
	/// TRadioGroup
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
	public class TRadioGroup : TCustomRadioGroup
	{
		/// <summary>
		/// Runs the ExtCtrls unit's type initializer before any TRadioGroup member is used, so
		/// unit-level setup is done even when this type is touched first.
		/// RuntimeHelpers.RunClassConstructor runs a type initializer at most once, so calling it
		/// from several types is harmless.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TRadioGroup()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
		}

		/// <summary>
		/// Passes AOwner straight to the base constructor, so ownership and any null handling come
		/// from TCustomRadioGroup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TRadioGroup(Component AOwner)
			: base(AOwner)
		{
		}

		/// <summary>
		/// Each property below is redeclared with new only to mark it Browsable(true). The getter
		/// and setter forward to the base, so behaviour and validation stay there. Code holding a
		/// TCustomRadioGroup reference binds to the base member, which gives the same result
		/// because of the forwarding.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TAlign Align
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Align;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Align = value;
			}
		}

		/// <summary>
		/// Returns the base answer unchanged. Every stored_ method in this class follows this rule,
		/// so whether a value is written stays decided by TCustomRadioGroup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Boolean stored_Anchors()
		{
			return base.stored_Anchors();
		}

		/// <summary>
		/// DefaultValue tells the designer serializer to skip a value equal to it. This number must
		/// therefore match the default the base really sets. If they differ, an untouched value is
		/// written out needlessly, and a value set to this number is lost on save.
		/// </summary>
		[DefaultValue((short)3)]
		[Browsable(true)]
		public new TAnchors Anchors
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Anchors;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Anchors = value;
			}
		}

		/// <summary>
		/// Has no DefaultValue, so the designer serializer cannot skip Ctl3D by comparing it with a
		/// constant.
		/// </summary>
		[Browsable(true)]
		public new bool Ctl3D
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Ctl3D;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Ctl3D = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Boolean stored_Ctl3D()
		{
			return base.stored_Ctl3D();
		}

		[Browsable(true)]
		[DefaultValue((short)(-12))]
		public new TCursor DragCursor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DragCursor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.DragCursor = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TDragKind DragKind
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DragKind;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.DragKind = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public new TDragMode DragMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DragMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.DragMode = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Boolean stored_Enabled()
		{
			return base.stored_Enabled();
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
		public new TFont Font
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Font;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Font = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Boolean stored_Font()
		{
			return base.stored_Font();
		}

		[Browsable(true)]
		[DefaultValue(1)]
		public new int Columns
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Columns;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Columns = value;
			}
		}

		[DefaultValue(-1)]
		[Browsable(true)]
		public new int ItemIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ItemIndex;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ItemIndex = value;
			}
		}

		/// <summary>
		/// Both get and set forward to the base. Whether an assignment copies the strings or keeps
		/// the reference is decided there.
		/// </summary>
		[Browsable(true)]
		public new TStrings Items
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Items;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Items = value;
			}
		}

		[Browsable(true)]
		public new TSizeConstraints Constraints
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Constraints;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.Constraints = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Boolean stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}

		[Browsable(true)]
		public new TBiDiMode BiDiMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BiDiMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.BiDiMode = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentBiDiMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ParentBiDiMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ParentBiDiMode = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Boolean stored_Caption()
		{
			return base.stored_Caption();
		}

		[Browsable(true)]
		[TCaption]
		public new string Caption
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TCaption]
			get
			{
				return base.Caption;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			[param: TCaption]
			set
			{
				base.Caption = value;
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new bool ParentBackground
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ParentBackground;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ParentBackground = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Boolean stored_Color()
		{
			return base.stored_Color();
		}

		[DefaultValue(-16777211)]
		[Browsable(true)]
		public new TColor Color
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Color;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Color = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ParentColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ParentColor = value;
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new bool ParentCtl3D
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ParentCtl3D;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ParentCtl3D = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParentFont
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ParentFont;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ParentFont = value;
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new bool ParentShowHint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ParentShowHint;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ParentShowHint = value;
			}
		}

		[Browsable(true)]
		public new TPopupMenu PopupMenu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.PopupMenu;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.PopupMenu = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Boolean stored_ShowHint()
		{
			return base.stored_ShowHint();
		}

		[Browsable(true)]
		public new bool ShowHint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ShowHint;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.ShowHint = value;
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new TTabOrder TabOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.TabOrder;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.TabOrder = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool TabStop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.TabStop;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.TabStop = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Boolean stored_Visible()
		{
			return base.stored_Visible();
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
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

		/// <summary>
		/// Synchronized on an instance method locks this, and the body then takes lock(this) again.
		/// Monitor locks are re-entrant, so the inner lock re-enters the monitor already held
		/// instead of blocking. Every event accessor below uses the same pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClick()
		{
			TNotifyEvent result;
			lock (this)
			{
				result = base.get_OnClick();
			}
			return result;
		}
		/// <summary>
		/// Replaces the handler through the base while holding this instance's monitor. It cannot
		/// interleave with the other accessors here that lock the same object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnClick(TNotifyEvent Value)
		{
			lock (this)
			{
				base.set_OnClick(Value);
			}
		}
		/// <summary>
		/// Takes the same lock as the OnClick accessors, so the answer is not read while another
		/// thread is swapping the handler through them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public System.Boolean stored_OnClick()
		{
			System.Boolean result;
			lock (this)
			{
				result = base.stored_OnClick();
			}
			return result;
		}

		/// <summary>
		/// OnClick Event
		/// </summary>
		public event TNotifyEvent OnClick
		{
			// Add and remove forward to the base event under this instance's lock. How handlers
			// combine is up to the base.
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				lock (this)
				{
					base.OnClick += value;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				lock (this)
				{
					base.OnClick -= value;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TContextPopupEvent get_OnContextPopup()
		{
			TContextPopupEvent result;
			lock (this)
			{
				result = base.get_OnContextPopup();
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnContextPopup(TContextPopupEvent Value)
		{
			lock (this)
			{
				base.set_OnContextPopup(Value);
			}
		}

		/// <summary>
		/// OnContextPopup Event
		/// </summary>
		public event TContextPopupEvent OnContextPopup
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				lock (this)
				{
					base.OnContextPopup += value;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				lock (this)
				{
					base.OnContextPopup -= value;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TDragDropEvent get_OnDragDrop()
		{
			TDragDropEvent result;
			lock (this)
			{
				result = base.get_OnDragDrop();
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnDragDrop(TDragDropEvent Value)
		{
			lock (this)
			{
				base.set_OnDragDrop(Value);
			}
		}

		/// <summary>
		/// OnDragDrop Event
		/// </summary>
		public event TDragDropEvent OnDragDrop
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				lock (this)
				{
					base.OnDragDrop += value;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				lock (this)
				{
					base.OnDragDrop -= value;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TDragOverEvent get_OnDragOver()
		{
			TDragOverEvent result;
			lock (this)
			{
				result = base.get_OnDragOver();
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnDragOver(TDragOverEvent Value)
		{
			lock (this)
			{
				base.set_OnDragOver(Value);
			}
		}

		/// <summary>
		/// OnDragOver Event
		/// </summary>
		public event TDragOverEvent OnDragOver
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				lock (this)
				{
					base.OnDragOver += value;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				lock (this)
				{
					base.OnDragOver -= value;
				}
			}
		}
		/// <summary>
		/// OnEndDock uses TEndDragEvent, the same delegate type as OnEndDrag, so one handler can be
		/// assigned to both.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TEndDragEvent get_OnEndDock()
		{
			TEndDragEvent result;
			lock (this)
			{
				result = base.get_OnEndDock();
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnEndDock(TEndDragEvent Value)
		{
			lock (this)
			{
				base.set_OnEndDock(Value);
			}
		}

		/// <summary>
		/// OnEndDock Event
		/// </summary>
		public event TEndDragEvent OnEndDock
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				lock (this)
				{
					base.OnEndDock += value;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				lock (this)
				{
					base.OnEndDock -= value;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TEndDragEvent get_OnEndDrag()
		{
			TEndDragEvent result;
			lock (this)
			{
				result = base.get_OnEndDrag();
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnEndDrag(TEndDragEvent Value)
		{
			lock (this)
			{
				base.set_OnEndDrag(Value);
			}
		}

		/// <summary>
		/// OnEndDrag Event
		/// </summary>
		public event TEndDragEvent OnEndDrag
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				lock (this)
				{
					base.OnEndDrag += value;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				lock (this)
				{
					base.OnEndDrag -= value;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnEnter()
		{
			TNotifyEvent result;
			lock (this)
			{
				result = base.get_OnEnter();
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnEnter(TNotifyEvent Value)
		{
			lock (this)
			{
				base.set_OnEnter(Value);
			}
		}

		/// <summary>
		/// OnEnter Event
		/// </summary>
		public event TNotifyEvent OnEnter
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				lock (this)
				{
					base.OnEnter += value;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				lock (this)
				{
					base.OnEnter -= value;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnExit()
		{
			TNotifyEvent result;
			lock (this)
			{
				result = base.get_OnExit();
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnExit(TNotifyEvent Value)
		{
			lock (this)
			{
				base.set_OnExit(Value);
			}
		}

		/// <summary>
		/// OnExit Event
		/// </summary>
		public event TNotifyEvent OnExit
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				lock (this)
				{
					base.OnExit += value;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				lock (this)
				{
					base.OnExit -= value;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TStartDockEvent get_OnStartDock()
		{
			TStartDockEvent result;
			lock (this)
			{
				result = base.get_OnStartDock();
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnStartDock(TStartDockEvent Value)
		{
			lock (this)
			{
				base.set_OnStartDock(Value);
			}
		}

		/// <summary>
		/// OnStartDock Event
		/// </summary>
		public event TStartDockEvent OnStartDock
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				lock (this)
				{
					base.OnStartDock += value;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				lock (this)
				{
					base.OnStartDock -= value;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TStartDragEvent get_OnStartDrag()
		{
			TStartDragEvent result;
			lock (this)
			{
				result = base.get_OnStartDrag();
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnStartDrag(TStartDragEvent Value)
		{
			lock (this)
			{
				base.set_OnStartDrag(Value);
			}
		}

		/// <summary>
		/// OnStartDrag Event
		/// </summary>
		public event TStartDragEvent OnStartDrag
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				lock (this)
				{
					base.OnStartDrag += value;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				lock (this)
				{
					base.OnStartDrag -= value;
				}
			}
		}


		#region Nested Types

		/// <summary>
		/// Class factory for TRadioGroup.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false),System.CLSCompliant(false)]public class RadioGroupClassFactory : TCustomRadioGroup.RadioGroupClassInfo
		{
			/// <summary>
			/// Shared factory instance for TRadioGroup.
			/// </summary>
			public static RadioGroupClassFactory SharedInstance;

			/// <summary>
			/// Ties the factory to TRadioGroup by type handle and links it to the parent class
			/// info. CreateInstance must build the same type that FInstanceTypeHandle names, or the
			/// two disagree.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public RadioGroupClassFactory()
			{
				this.FInstanceTypeHandle = typeof(Borland.Vcl.TRadioGroup).TypeHandle;
				this.FClassParent = TCustomRadioGroup.RadioGroupClassInfo.Instance154;
			}

			/// <summary>
			/// SharedInstance is assigned before TRadioGroup's type initializer is forced. It is
			/// therefore already set while that initializer runs, along with the unit initializer
			/// it triggers. Touching the factory also prepares TRadioGroup before any instance is
			/// created.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static RadioGroupClassFactory()
			{
				SharedInstance = new RadioGroupClassFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TRadioGroup).TypeHandle);
			}

			/// <summary>
			/// Factory method for TRadioGroup.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
			{
				// Builds a new TRadioGroup on every call, owned by AOwner, and nothing is cached
				// or reused. The result is typed as Object to fit the override, so callers cast it
				// back.
				System.Object result = new Borland.Vcl.TRadioGroup(AOwner);
				return result;
			}
		}

		#endregion
	}
}
