namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;
	
	
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMGetIcon : TWMNoParams
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMGetIcon()
		{
			// Forces the static constructor of the Messages unit class to run before this type is
			// used, so any unit-level state it sets up exists before a message wrapper reads it.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		[System.ComponentModel.Browsable(false)]
		public LongBool BigIcon
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Reads WParam as a boolean, so any non-zero value counts as true.
				return GetWParamBool();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.SetWParamBool(value);
			}
		}
		
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliant(false)]
		public class GetIconFactory : TWMNoParams.NoParamsMessageClass
		{
			
			public static TWMGetIcon.GetIconFactory Default;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static GetIconFactory()
			{
				// Default is assigned before the message class constructor is forced to run, so
				// code reached from that constructor already sees a non-null Default.
				Default = new TWMGetIcon.GetIconFactory();
				// Runs the static constructor of TWMGetIcon, and through it the unit
				// initialisation, before the factory is used to create instances.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWMGetIcon).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public GetIconFactory()
			{
				// Records which type this factory builds; it must name the same type that
				// CreateInstance returns, or anything that looks instances up by this handle would
				// disagree with what is actually created.
				FInstanceTypeHandle = typeof(TWMGetIcon).TypeHandle;
				// Links this factory to the base class's info, since the message class derives
				// from TWMNoParams.
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// An empty instance, with no raw message behind it.
				return new TWMGetIcon();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TMessage Message)
			{
				// Wraps the raw message so that property reads and writes go through its WParam
				// and LParam.
				return new TWMGetIcon(Message);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMGetIcon()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMGetIcon(TMessage Message)
			: base(Message)
		{
		}
	}
}
namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;
	
	
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMHotKey : TWMNoParams
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMHotKey()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr HotKey
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// Passes the raw WParam through unchanged as an IntPtr, with no conversion to a
				// window handle.
				return GetWParam();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: THandle]
			set
			{
				this.SetWParam(value);
			}
		}
		
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliant(false)]
		public class HotKeyFactory : TWMNoParams.NoParamsMessageClass
		{
			
			public static TWMHotKey.HotKeyFactory Default;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static HotKeyFactory()
			{
				Default = new TWMHotKey.HotKeyFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWMHotKey).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public HotKeyFactory()
			{
				FInstanceTypeHandle = typeof(TWMHotKey).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return new TWMHotKey();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TMessage Message)
			{
				return new TWMHotKey(Message);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMHotKey()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMHotKey(TMessage Message)
			: base(Message)
		{
		}
	}
}
namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;
	
	
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMHScrollClipboard : TWMNoParams
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMHScrollClipboard()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr Viewer
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// The viewer window handle travels in WParam.
				return GetWParamHWND();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: THandle]
			set
			{
				this.SetWParamHWND(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public ushort ScrollCode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Low 16 bits of LParam; setting it changes only those bits. For example, an
				// LParam of 0x00050003 gives a ScrollCode of 3.
				return GetLParamLo();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.SetLParamLo(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public ushort Pos
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// High 16 bits of LParam; with the same LParam of 0x00050003, Pos is 5, and values
				// above 65535 cannot be held.
				return GetLParamHi();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.SetLParamHi(value);
			}
		}
		
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliant(false)]
		public class HScrollClipboardFactory : TWMNoParams.NoParamsMessageClass
		{
			
			public static TWMHScrollClipboard.HScrollClipboardFactory Default;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static HScrollClipboardFactory()
			{
				Default = new TWMHScrollClipboard.HScrollClipboardFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWMHScrollClipboard).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public HScrollClipboardFactory()
			{
				FInstanceTypeHandle = typeof(TWMHScrollClipboard).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return new TWMHScrollClipboard();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TMessage Message)
			{
				return new TWMHScrollClipboard(Message);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMHScrollClipboard()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMHScrollClipboard(TMessage Message)
			: base(Message)
		{
		}
	}
}
namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;
	
	
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMInitDialog : TWMNoParams
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMInitDialog()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr Focus
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// The window handle carried in WParam, read as an HWND.
				return GetWParamHWND();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: THandle]
			set
			{
				this.SetWParamHWND(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr InitParam
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// Returns the whole LParam as a pointer-sized value, with no splitting into low
				// and high words.
				return GetLParam();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: THandle]
			set
			{
				this.SetLParam(value);
			}
		}
		
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliant(false)]
		public class InitDialogFactory : TWMNoParams.NoParamsMessageClass
		{
			
			public static TWMInitDialog.InitDialogFactory Default;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static InitDialogFactory()
			{
				Default = new TWMInitDialog.InitDialogFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWMInitDialog).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public InitDialogFactory()
			{
				FInstanceTypeHandle = typeof(TWMInitDialog).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return new TWMInitDialog();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TMessage Message)
			{
				return new TWMInitDialog(Message);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMInitDialog()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMInitDialog(TMessage Message)
			: base(Message)
		{
		}
	}
}
namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;
	
	
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMMDICascade : TWMNoParams
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMMDICascade()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr Cascade
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// The raw WParam, taken as a pointer-sized value without conversion to a window
				// handle.
				return GetWParam();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: THandle]
			set
			{
				this.SetWParam(value);
			}
		}
		
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliant(false)]
		public class MDICascadeFactory : TWMNoParams.NoParamsMessageClass
		{
			
			public static TWMMDICascade.MDICascadeFactory Default;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static MDICascadeFactory()
			{
				Default = new TWMMDICascade.MDICascadeFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWMMDICascade).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public MDICascadeFactory()
			{
				FInstanceTypeHandle = typeof(TWMMDICascade).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return new TWMMDICascade();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TMessage Message)
			{
				return new TWMMDICascade(Message);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMMDICascade()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMMDICascade(TMessage Message)
			: base(Message)
		{
		}
	}
}
namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;
	
	
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMMDICreate : TWMNoParams
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMMDICreate()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal tagMDICREATESTRUCT GetMDICreateStruct()
		{
			// Each read unmarshals a new copy from the memory at LParam, so editing a field of the
			// returned struct changes nothing in the message; write the whole struct back through
			// the setter. LParam must point at a valid tagMDICREATESTRUCT, since a zero pointer
			// cannot be unmarshalled.
			return ((tagMDICREATESTRUCT)(System.Runtime.InteropServices.Marshal.PtrToStructure(this.LParam, typeof(tagMDICREATESTRUCT))));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetMDICreateStruct(tagMDICREATESTRUCT Value)
		{
			// The struct is written to OriginalMessage.LParam while the getter reads this.LParam,
			// so a set is seen by a later get only while both hold the same pointer. The pointer
			// must address a block at least as large as tagMDICREATESTRUCT; passing false to
			// StructureToPtr leaves whatever the block held before unreleased.
			System.Runtime.InteropServices.Marshal.StructureToPtr(Value, this.OriginalMessage.LParam, false);
		}
		
		[System.ComponentModel.Browsable(false)]
		public tagMDICREATESTRUCT MDICreateStruct
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetMDICreateStruct();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetMDICreateStruct(value);
			}
		}
		
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliant(false)]
		public class MDICreateFactory : TWMNoParams.NoParamsMessageClass
		{
			
			public static TWMMDICreate.MDICreateFactory Default;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static MDICreateFactory()
			{
				Default = new TWMMDICreate.MDICreateFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWMMDICreate).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public MDICreateFactory()
			{
				FInstanceTypeHandle = typeof(TWMMDICreate).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return new TWMMDICreate();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TMessage Message)
			{
				return new TWMMDICreate(Message);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMMDICreate()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMMDICreate(TMessage Message)
			: base(Message)
		{
		}
	}
}
namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;
	
	
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMMDIDestroy : TWMNoParams
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMMDIDestroy()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr Child
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// The child window handle is held in WParam.
				return GetWParamHWND();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: THandle]
			set
			{
				this.SetWParamHWND(value);
			}
		}
		
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliant(false)]
		public class MDIDestroyFactory : TWMNoParams.NoParamsMessageClass
		{
			
			public static TWMMDIDestroy.MDIDestroyFactory Default;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static MDIDestroyFactory()
			{
				Default = new TWMMDIDestroy.MDIDestroyFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWMMDIDestroy).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public MDIDestroyFactory()
			{
				FInstanceTypeHandle = typeof(TWMMDIDestroy).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return new TWMMDIDestroy();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TMessage Message)
			{
				return new TWMMDIDestroy(Message);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMMDIDestroy()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMMDIDestroy(TMessage Message)
			: base(Message)
		{
		}
	}
}
namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;
	
	
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMMDIMaximize : TWMNoParams
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMMDIMaximize()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr Maximize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// Window handle stored in WParam.
				return GetWParamHWND();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: THandle]
			set
			{
				this.SetWParamHWND(value);
			}
		}
		
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliant(false)]
		public class MDIMaximizeFactory : TWMNoParams.NoParamsMessageClass
		{
			
			public static TWMMDIMaximize.MDIMaximizeFactory Default;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static MDIMaximizeFactory()
			{
				Default = new TWMMDIMaximize.MDIMaximizeFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWMMDIMaximize).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public MDIMaximizeFactory()
			{
				FInstanceTypeHandle = typeof(TWMMDIMaximize).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return new TWMMDIMaximize();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TMessage Message)
			{
				return new TWMMDIMaximize(Message);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMMDIMaximize()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMMDIMaximize(TMessage Message)
			: base(Message)
		{
		}
	}
}
namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;
	
	
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMMDINext : TWMNoParams
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TWMMDINext()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr Child
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// Window handle from WParam.
				return GetWParamHWND();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: THandle]
			set
			{
				this.SetWParamHWND(value);
			}
		}
		
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliant(false)]
		public class MDINextFactory : TWMNoParams.NoParamsMessageClass
		{
			
			public static TWMMDINext.MDINextFactory Default;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static MDINextFactory()
			{
				Default = new TWMMDINext.MDINextFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWMMDINext).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public MDINextFactory()
			{
				FInstanceTypeHandle = typeof(TWMMDINext).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return new TWMMDINext();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TMessage Message)
			{
				return new TWMMDINext(Message);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMMDINext()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TWMMDINext(TMessage Message)
			: base(Message)
		{
		}
	}
}
