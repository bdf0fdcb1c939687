/*
 * Wraps raw Windows messages in typed objects: each class inherits from TWMNoParams and turns
 * wParam or lParam into named properties, using base-class helpers or, for structures, Marshal. No
 * class here keeps its own copy of a value; every property getter and setter calls the base
 * accessors or reads and writes the memory that lParam points to. Each message class has a nested
 * metaclass singleton. It records the instance type and parent class info, and its CreateInstance
 * overloads build an empty wrapper or one around an existing TMessage. Static constructors chain
 * in a fixed order: metaclass, then message class, then the Borland.Vcl.Units.Messages type.
 */
namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
	using System.Security.Permissions;
	using Borland.Delphi;

	/// <summary>
	/// Message view with a ushort NameLen in wParam and a string FormatName reached through lParam.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMAskCBFormatName : TWMNoParams
	{
		[System.ComponentModel.Browsable(false)]
		public ushort NameLen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Nothing is cached here; every read goes to the base class's wParam helper.
				return this.GetWParamLo();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetWParamLo(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string FormatName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The string comes from the base class's lParam string helper; this class stores
				// no copy.
				return this.GetLParamLPSTR();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetLParamLPSTR(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMAskCBFormatName()
		{
			// Forces the Messages unit type's static initialization to finish before this class is
			// used; RunClassConstructor does nothing if that initializer has already run.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		/// <summary>
		/// Reached through the metaclass's parameterless CreateInstance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMAskCBFormatName()
		{
		}

		/// <summary>
		/// The TMessage goes to the base constructor, and both properties then read and write
		/// through that base state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMAskCBFormatName(TMessage Message)
			: base(Message)
		{
		}

		#region Class TWMAskCBFormatName.AskCBFormatNameClass
		/// <summary>
		/// Metaclass singleton for TWMAskCBFormatName: it holds the instance type handle and the
		/// parent class info, and it makes new instances.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class AskCBFormatNameClass : TWMNoParams.NoParamsMessageClass
		{
			/// <summary>
			/// Null until the static constructor below has run, then set once.
			/// </summary>
			public static TWMAskCBFormatName.AskCBFormatNameClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AskCBFormatNameClass() : base()
			{
				this.FInstanceTypeHandle = typeof(TWMAskCBFormatName).TypeHandle;
				// Links this metaclass under the TWMNoParams class info, so a walk up the parent
				// chain reaches the base metaclass.
				this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static AskCBFormatNameClass()
			{
				// Instance is assigned before the outer class's type initializer runs. So the
				// chain (this class, then TWMAskCBFormatName, then the Messages unit) starts only
				// after the singleton exists.
				TWMAskCBFormatName.AskCBFormatNameClass.Instance = new TWMAskCBFormatName.AskCBFormatNameClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMAskCBFormatName).TypeHandle);
			}
	
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Returns object, so callers must cast to TWMAskCBFormatName.
				object result = new TWMAskCBFormatName();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Borland.Vcl.TMessage Message)
			{
				// For example, CreateInstance(msg) gives a TWMAskCBFormatName whose NameLen and
				// FormatName work on the base state built from msg.
				object result = new TWMAskCBFormatName(Message);
				return result;
			}
		}
		#endregion
	}

	/// <summary>
	/// Carries two window handles: Remove in wParam and Next in lParam.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMChangeCBChain : TWMNoParams
	{
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr Remove
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// The handle comes back as a raw IntPtr; a zero handle is returned as is, with no
				// check here.
				IntPtr result = this.GetWParamHWND();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				this.SetWParamHWND(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr Next
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// Next is read from lParam and Remove from wParam; swapping the accessors would
				// swap the two handles.
				IntPtr result = this.GetLParamHWND();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				this.SetLParamHWND(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMChangeCBChain()
		{
			// Same initialization order as the other message classes: the Messages unit type is
			// initialized first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMChangeCBChain()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMChangeCBChain(TMessage Message)
			: base(Message)
		{
		}

		#region Class TWMChangeCBChain.ChangeCBChainClass
		/// <summary>
		/// Metaclass for TWMChangeCBChain, built the same way as the other nested class types.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ChangeCBChainClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMChangeCBChain.ChangeCBChainClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ChangeCBChainClass() : base()
			{
				this.FInstanceTypeHandle = typeof(TWMChangeCBChain).TypeHandle;
				this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ChangeCBChainClass()
			{
				// Creates the singleton, then triggers TWMChangeCBChain's own type initializer.
				TWMChangeCBChain.ChangeCBChainClass.Instance = new TWMChangeCBChain.ChangeCBChainClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMChangeCBChain).TypeHandle);
			}
	
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result = new TWMChangeCBChain();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Borland.Vcl.TMessage Message)
			{
				// Wraps an existing TMessage, so Remove and Next show that message's parameters.
				object result = new TWMChangeCBChain(Message);
				return result;
			}
		}
		#endregion
	}

	/// <summary>
	/// Shows lParam as a raw pointer with no conversion.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMChooseFont_GetLogFont : TWMNoParams
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal IntPtr GetLogFont()
		{
			// The pointer is returned unchanged. Unlike TWMCopyData and TWMCreate, nothing is
			// marshalled, so the caller must read the memory it points to.
			IntPtr result = this.LParam;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetLogFont([System.Runtime.InteropServices.In] IntPtr Value)
		{
			// Replaces only the lParam value; the memory at the old address is neither read nor
			// freed.
			LParam = Value;
		}

		[System.ComponentModel.Browsable(false)]
		public IntPtr LogFont
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The property forwards to the protected internal Get/Set pair, so code in this
				// assembly and subclasses can reach the same value without the property.
				return this.GetLogFont();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetLogFont(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMChooseFont_GetLogFont()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMChooseFont_GetLogFont()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMChooseFont_GetLogFont(TMessage Message)
			: base(Message)
		{
		}

		#region Class TWMChooseFont_GetLogFont.ChooseFontGetLogFontClass
		/// <summary>
		/// Metaclass for TWMChooseFont_GetLogFont; its parent info is the TWMNoParams metaclass's.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ChooseFontGetLogFontClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMChooseFont_GetLogFont.ChooseFontGetLogFontClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ChooseFontGetLogFontClass() : base()
			{
				this.FInstanceTypeHandle = typeof(TWMChooseFont_GetLogFont).TypeHandle;
				this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ChooseFontGetLogFontClass()
			{
				// Singleton first, then the outer type initializer, in the same order as the other
				// metaclasses.
				TWMChooseFont_GetLogFont.ChooseFontGetLogFontClass.Instance = new TWMChooseFont_GetLogFont.ChooseFontGetLogFontClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMChooseFont_GetLogFont).TypeHandle);
			}
	
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result = new TWMChooseFont_GetLogFont();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Borland.Vcl.TMessage Message)
			{
				object result = new TWMChooseFont_GetLogFont(Message);
				return result;
			}
		}
		#endregion
	}

	/// <summary>
	/// Shows the whole wParam as one value.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMCompacting : TWMNoParams
	{
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr CompactRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// The full wParam is returned as an IntPtr, not split into words; a caller that
				// needs a number converts it, for example with ToInt64().
				IntPtr result = this.GetWParam();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				this.SetWParam(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMCompacting()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMCompacting()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMCompacting(TMessage Message)
			: base(Message)
		{
		}

		#region Class TWMCompacting.CompactingClass
		/// <summary>
		/// Metaclass for TWMCompacting.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class CompactingClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMCompacting.CompactingClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CompactingClass() : base()
			{
				this.FInstanceTypeHandle = typeof(TWMCompacting).TypeHandle;
				this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static CompactingClass()
			{
				// Assigns Instance, then runs TWMCompacting's type initializer, which in turn runs
				// the Messages unit's.
				TWMCompacting.CompactingClass.Instance = new TWMCompacting.CompactingClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMCompacting).TypeHandle);
			}
	
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result = new TWMCompacting();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Borland.Vcl.TMessage Message)
			{
				object result = new TWMCompacting(Message);
				return result;
			}
		}
		#endregion
	}

	/// <summary>
	/// Shows the sender window from wParam and a tagCOPYDATASTRUCT read from the memory that lParam
	/// points to.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMCopyData : TWMNoParams
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal tagCOPYDATASTRUCT GetCopyDataStruct()
		{
			// Treats lParam as a pointer and builds a new managed tagCOPYDATASTRUCT from it.
			// Changing the returned value does not write back, so assign through CopyDataStruct to
			// do that. lParam must point to memory at least as large as the structure.
			return (tagCOPYDATASTRUCT)(System.Runtime.InteropServices.Marshal.PtrToStructure(this.LParam,typeof(tagCOPYDATASTRUCT)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetCopyDataStruct([System.Runtime.InteropServices.In] tagCOPYDATASTRUCT Value)
		{
			// Copies the structure into memory at OriginalMessage.LParam, while the getter reads
			// this.LParam. With fDeleteOld false, nothing the old contents point to is freed
			// first.
			System.Runtime.InteropServices.Marshal.StructureToPtr(Value,this.OriginalMessage.LParam,false);
		}

		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr From
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				IntPtr result = this.GetWParamHWND();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				this.SetWParamHWND(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public tagCOPYDATASTRUCT CopyDataStruct
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Each get copies out of unmanaged memory again, so to change a field, read it,
				// modify it and assign the whole structure back.
				return this.GetCopyDataStruct();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetCopyDataStruct(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMCopyData()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMCopyData()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMCopyData(TMessage Message)
			: base(Message)
		{
		}

		#region Class TWMCopyData.CopyDataClass
		/// <summary>
		/// Metaclass for TWMCopyData.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class CopyDataClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMCopyData.CopyDataClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CopyDataClass() : base()
			{
				this.FInstanceTypeHandle = typeof(TWMCopyData).TypeHandle;
				this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static CopyDataClass()
			{
				// Singleton first, then TWMCopyData's type initializer.
				TWMCopyData.CopyDataClass.Instance = new TWMCopyData.CopyDataClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMCopyData).TypeHandle);
			}
	
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result = new TWMCopyData();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Borland.Vcl.TMessage Message)
			{
				object result = new TWMCopyData(Message);
				return result;
			}
		}
		#endregion
	}

	/// <summary>
	/// Shows a tagCREATESTRUCT read from the memory that lParam points to.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMCreate : TWMNoParams
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal tagCREATESTRUCT GetCreateStruct()
		{
			// Marshals a fresh copy on each call, so a changed copy has no effect until it is
			// passed to the setter.
			return (tagCREATESTRUCT)(System.Runtime.InteropServices.Marshal.PtrToStructure(this.LParam,typeof(tagCREATESTRUCT)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetCreateStruct([System.Runtime.InteropServices.In] tagCREATESTRUCT Value)
		{
			// Overwrites the structure in place at OriginalMessage.LParam and does not free what
			// the old contents referenced; the block must already exist and be large enough.
			System.Runtime.InteropServices.Marshal.StructureToPtr(Value,this.OriginalMessage.LParam,false);
		}

		[System.ComponentModel.Browsable(false)]
		public tagCREATESTRUCT CreateStruct
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.GetCreateStruct();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetCreateStruct(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMCreate()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMCreate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMCreate(TMessage Message)
			: base(Message)
		{
		}

		#region Class TWMCreate.CreateClass
		/// <summary>
		/// Metaclass for TWMCreate.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class CreateClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMCreate.CreateClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CreateClass() : base()
			{
				this.FInstanceTypeHandle = typeof(TWMCreate).TypeHandle;
				this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static CreateClass()
			{
				// Assigns Instance, then runs TWMCreate's type initializer.
				TWMCreate.CreateClass.Instance = new TWMCreate.CreateClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMCreate).TypeHandle);
			}
	
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result = new TWMCreate();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Borland.Vcl.TMessage Message)
			{
				object result = new TWMCreate(Message);
				return result;
			}
		}
		#endregion
	}

	/// <summary>
	/// Pairs a device context from wParam with a child window handle from lParam.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMCtlColor : TWMNoParams
	{
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr ChildDC
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// The device context is read through the base class's HDC-typed wParam helper and
				// returned as a raw IntPtr.
				IntPtr result = this.GetWParamHDC();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				this.SetWParamHDC(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr ChildWnd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// The child window comes from lParam; setting ChildWnd changes only lParam and
				// leaves ChildDC as it was.
				IntPtr result = this.GetLParamHWND();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				this.SetLParamHWND(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMCtlColor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMCtlColor()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMCtlColor(TMessage Message)
			: base(Message)
		{
		}

		#region Class TWMCtlColor.CtlColorClass
		/// <summary>
		/// Metaclass for TWMCtlColor.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class CtlColorClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMCtlColor.CtlColorClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CtlColorClass() : base()
			{
				this.FInstanceTypeHandle = typeof(TWMCtlColor).TypeHandle;
				this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static CtlColorClass()
			{
				// Creates the singleton, then starts TWMCtlColor's type initializer chain.
				TWMCtlColor.CtlColorClass.Instance = new TWMCtlColor.CtlColorClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMCtlColor).TypeHandle);
			}
	
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result = new TWMCtlColor();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Borland.Vcl.TMessage Message)
			{
				object result = new TWMCtlColor(Message);
				return result;
			}
		}
		#endregion
	}

	/// <summary>
	/// Maps only wParam, as the posting window handle; lParam has no property in this class.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMDDEMessage : TWMNoParams
	{
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public IntPtr PostingApp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// The handle is returned as a raw IntPtr, with no check for zero.
				IntPtr result = this.GetWParamHWND();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				this.SetWParamHWND(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMDDEMessage()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDDEMessage()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDDEMessage(TMessage Message)
			: base(Message)
		{
		}

		#region Class TWMDDEMessage.DDEMessageClass
		/// <summary>
		/// Metaclass for TWMDDEMessage, built like the other nested class types.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class DDEMessageClass : TWMNoParams.NoParamsMessageClass
		{
			public static TWMDDEMessage.DDEMessageClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DDEMessageClass() : base()
			{
				this.FInstanceTypeHandle = typeof(TWMDDEMessage).TypeHandle;
				this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static DDEMessageClass()
			{
				// Instance is set before TWMDDEMessage's type initializer runs.
				TWMDDEMessage.DDEMessageClass.Instance = new TWMDDEMessage.DDEMessageClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMDDEMessage).TypeHandle);
			}
	
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result = new TWMDDEMessage();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Borland.Vcl.TMessage Message)
			{
				// Wraps an existing TMessage, so PostingApp shows that message's wParam.
				object result = new TWMDDEMessage(Message);
				return result;
			}
		}
		#endregion
	}
}
