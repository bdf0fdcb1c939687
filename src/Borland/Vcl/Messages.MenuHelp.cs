#pragma warning disable 109, 665, 649, CS1591, CS0109

namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;
	using Borland.Delphi;
	using Borland.Vcl.Units;
	
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMInitMenuPopup : TWMInitMenu
	{
		#region Methods
		[CLSCompliantAttribute(false)]
		[ComVisible(false)]
		public class PopupClassInfo : TWMInitMenu.InitMenuClassInfo
		{
			public static TWMInitMenuPopup.PopupClassInfo Instance214;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PopupClassInfo()
			{
				this.FInstanceTypeHandle = typeof(TWMInitMenuPopup).TypeHandle;
				// The parent is the InitMenu factory, matching TWMInitMenuPopup deriving from
				// TWMInitMenu. Reading Instance runs InitMenuClassInfo's static constructor first,
				// so the parent is never null here.
				this.FClassParent = TWMInitMenu.InitMenuClassInfo.Instance;
			}
			
			static PopupClassInfo()
			{
				// Instance214 is assigned before the wrapper's class constructor is forced, so it
				// is already set if that constructor reaches back into this factory.
				TWMInitMenuPopup.PopupClassInfo.Instance214 = new TWMInitMenuPopup.PopupClassInfo();
				// Forces TWMInitMenuPopup's static constructor, and through it the Messages unit
				// initialisation, as soon as the factory is touched.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMInitMenuPopup).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object Create()
			{
				System.Object Result = default(System.Object);
				// Create returns object, so callers must cast the result to TWMInitMenuPopup.
				Result = new TWMInitMenuPopup();
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object Create(TMessage Message)
			{
				System.Object Result = default(System.Object);
				// Builds the wrapper over an existing message, so its properties read and write
				// that message's parameters.
				Result = new TWMInitMenuPopup(Message);
				return Result;
			}
		}
		
		#endregion
		
		#region Properties
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr MenuPopup
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				IntPtr Result = default(IntPtr);
				// The popup handle travels in WParam, unlike TWMMenuSelect, which carries its menu
				// in LParam.
				Result = this.GetWParamHMENU();
				return Result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				this.SetWParamHMENU(value);
			}
			
		}
		
		[System.ComponentModel.Browsable(false)]
		public short Pos
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				short Result = default(short);
				// Pos is the signed low word of LParam, range -32768 to 32767. For LParam
				// 0x00010003, Pos is 3 and the high word is 1.
				Result = this.GetLParamLoSmall();
				return Result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetLParamLoSmall(value);
			}
			
		}
		
		[System.ComponentModel.Browsable(false)]
		public WordBool SystemMenu
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				WordBool Result = default(WordBool);
				// SystemMenu comes from the high word of LParam, independent of Pos in the low
				// word.
				Result = this.GetLParamHiWordBool();
				return Result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetLParamHiWordBool(value);
			}
			
		}
		
		#endregion
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMInitMenuPopup()
		{
			// Runs the Messages unit initialisation before any member of this wrapper is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMInitMenuPopup() : 
				base()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMInitMenuPopup(TMessage Message) : 
				base(Message)
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static explicit operator TWMInitMenuPopup(TMessage Message)
		{
			// Each cast creates a new wrapper around the given message rather than reusing an
			// existing one.
			return new TWMInitMenuPopup(Message);
		}
		
	}
	
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMInitMenu : TWMNoParams
	{
		#region Methods
		[CLSCompliantAttribute(false)]
		[ComVisible(false)]
		public class InitMenuClassInfo : TWMNoParams.NoParamsMessageClass
		{
			public static TWMInitMenu.InitMenuClassInfo Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public InitMenuClassInfo()
			{
				this.FInstanceTypeHandle = typeof(TWMInitMenu).TypeHandle;
				// TWMInitMenu derives directly from TWMNoParams, so its parent factory is the base
				// no-params factory.
				this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			static InitMenuClassInfo()
			{
				// Instance is set before the wrapper's class constructor runs, so code in that
				// constructor can already see it.
				TWMInitMenu.InitMenuClassInfo.Instance = new TWMInitMenu.InitMenuClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMInitMenu).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object Create()
			{
				System.Object Result = default(System.Object);
				Result = new TWMInitMenu();
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object Create(TMessage Message)
			{
				System.Object Result = default(System.Object);
				Result = new TWMInitMenu(Message);
				return Result;
			}
		}
		
		#endregion
		
		#region Properties
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr Menu
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				IntPtr Result = default(IntPtr);
				Result = this.GetWParamHMENU();
				return Result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				this.SetWParamHMENU(value);
			}
			
		}
		
		#endregion
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMInitMenu()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMInitMenu() : 
				base()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMInitMenu(TMessage Message) : 
				base(Message)
		{
		}
		
	}
	
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMMenuSelect : TWMNoParams
	{
		#region Methods
		[CLSCompliantAttribute(false)]
		[ComVisible(false)]
		public class MenuSelectClassInfo : TWMNoParams.NoParamsMessageClass
		{
			public static TWMMenuSelect.MenuSelectClassInfo Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public MenuSelectClassInfo()
			{
				this.FInstanceTypeHandle = typeof(TWMMenuSelect).TypeHandle;
				// TWMMenuSelect derives directly from TWMNoParams, so its parent factory is the
				// base no-params factory.
				this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			static MenuSelectClassInfo()
			{
				// Instance is assigned before TWMMenuSelect's class constructor is forced, so it
				// is already set when that runs.
				TWMMenuSelect.MenuSelectClassInfo.Instance = new TWMMenuSelect.MenuSelectClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMMenuSelect).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object Create()
			{
				System.Object Result = default(System.Object);
				Result = new TWMMenuSelect();
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object Create(TMessage Message)
			{
				System.Object Result = default(System.Object);
				Result = new TWMMenuSelect(Message);
				return Result;
			}
		}
		
		#endregion
		
		#region Properties
		[System.ComponentModel.Browsable(false)]
		public ushort IDItem
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				ushort Result = default(ushort);
				// IDItem and MenuFlag split WParam into halves. For WParam 0x80900005, IDItem is 5
				// and MenuFlag is 0x8090.
				Result = this.GetWParamLo();
				return Result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetWParamLo(value);
			}
			
		}
		
		[System.ComponentModel.Browsable(false)]
		public ushort MenuFlag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				ushort Result = default(ushort);
				Result = this.GetWParamHi();
				return Result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetWParamHi(value);
			}
			
		}
		
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr Menu
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				IntPtr Result = default(IntPtr);
				// This menu handle is read from LParam, not WParam, because WParam is already
				// taken by IDItem and MenuFlag.
				Result = this.GetLParamHMENU();
				return Result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				this.SetLParamHMENU(value);
			}
			
		}
		
		#endregion
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMMenuSelect()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMMenuSelect() : 
				base()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMMenuSelect(TMessage Message) : 
				base(Message)
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static explicit operator TWMMenuSelect(TMessage Message)
		{
			// Each cast creates a new wrapper around the given message, so two casts of one
			// message give two distinct objects.
			return new TWMMenuSelect(Message);
		}
		
	}
}


namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;
	using Borland.Delphi;
	using Borland.Vcl.Units;
	
	[Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
	public class THintAction : TCustomAction
	{
		#region Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public THintAction(System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{
			// The action stays enabled even when no execute handler is attached, so it can carry
			// hint text on its own.
			this.DisableIfNoHandler = false;
		}
		
		#endregion
		
		#region Properties
		/// <summary>
		/// Re-exposes the inherited Hint with Browsable(true) so it shows in the designer. Reads
		/// and writes go straight to the base property.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public string Hint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				System.String Result = default(System.String);
				Result = base.Hint;
				return Result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.Hint = value;
			}
			
		}
		
		#endregion
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static THintAction()
		{
			// Runs the StdActns unit initialisation before THintAction is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
		}
		
		[CLSCompliantAttribute(false)]
		[ComVisible(false)]
		public class HintActionClassInfo : TCustomAction.ActionFactoryBase
		{
			public static THintAction.HintActionClassInfo Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public HintActionClassInfo()
			{
				this.FInstanceTypeHandle = typeof(THintAction).TypeHandle;
				// The parent factory is the base action factory's shared instance.
				this.FClassParent = TCustomAction.ActionFactoryBase.Instance;
			}
			
			static HintActionClassInfo()
			{
				// Instance is assigned before THintAction's class constructor is forced, so it is
				// set when that constructor runs.
				THintAction.HintActionClassInfo.Instance = new THintAction.HintActionClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THintAction).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
			{
				System.Object Result = default(System.Object);
				// The owner is passed through to the base action constructor unchanged.
				Result = new THintAction(AOwner);
				return Result;
			}
		}
		
	}
	
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMHelp : TWMNoParams
	{
		#region Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal tagHELPINFO GetHelpInfo()
		{
			tagHELPINFO Result = default(tagHELPINFO);
			// Reads a fresh tagHELPINFO from the unmanaged block at LParam each time. LParam must
			// point to a readable block at least the size of tagHELPINFO.
			Result = ((tagHELPINFO)(System.Runtime.InteropServices.Marshal.PtrToStructure(this.LParam, typeof(tagHELPINFO))));
			return Result;
		}
		
		[CLSCompliantAttribute(false)]
		[ComVisible(false)]
		public class HelpClassInfo : TWMNoParams.NoParamsMessageClass
		{
			public static TWMHelp.HelpClassInfo Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public HelpClassInfo()
			{
				this.FInstanceTypeHandle = typeof(TWMHelp).TypeHandle;
				// TWMHelp derives directly from TWMNoParams, so its parent factory is the base
				// no-params factory.
				this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			static HelpClassInfo()
			{
				// Instance is set before TWMHelp's class constructor runs, so it is available
				// during that constructor.
				TWMHelp.HelpClassInfo.Instance = new TWMHelp.HelpClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMHelp).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object Create()
			{
				System.Object Result = default(System.Object);
				Result = new TWMHelp();
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object Create(TMessage Message)
			{
				System.Object Result = default(System.Object);
				Result = new TWMHelp(Message);
				return Result;
			}
		}
		
		#endregion
		
		#region Properties
		/// <summary>
		/// Each read builds a new record from unmanaged memory, so changing fields of the returned
		/// value changes nothing until it is assigned back here.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public tagHELPINFO HelpInfo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				tagHELPINFO Result = default(tagHELPINFO);
				Result = this.GetHelpInfo();
				return Result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// The setter writes through OriginalMessage rather than this wrapper, so the
				// sender sees the update.
				this.SetHelpInfo(value);
			}
			
		}
		
		#endregion
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMHelp()
		{
			// Runs the Messages unit initialisation before any member of TWMHelp is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMHelp() : 
				base()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMHelp(TMessage Message) : 
				base(Message)
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetHelpInfo(tagHELPINFO Value)
		{
			// Writes the whole record into the block the original message's LParam points to, so
			// the change reaches the sender's memory. Passing false means the old contents are
			// overwritten without first freeing anything they point to.
			System.Runtime.InteropServices.Marshal.StructureToPtr((object)(Value), this.OriginalMessage.LParam, false);
		}
		
	}
}
