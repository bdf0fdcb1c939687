#pragma warning disable 1591

namespace FontEnumeration
{
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using Borland.Delphi;

	/// <summary>
	/// The list is never cleared here, so names are appended after whatever the caller's list
	/// already holds, and its existing last entry takes part in the duplicate check.
	/// </summary>
	internal class FontNameCollector
	{
		public TStrings FontNames;
		/// <summary>
		/// Bound to this instance in the constructor, so every invocation writes into this
		/// collector's FontNames; holding it in a field keeps the delegate reachable for as long as
		/// the collector is.
		/// </summary>
		public TFNOldFontEnumProc FontEnumProc;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FontNameCollector(TStrings names) : base()
		{
			// The caller's list itself is stored rather than a new one, so names added by
			// CollectFontName show up directly in the caller's list.
			FontNames = names;
			FontEnumProc = CollectFontName;
		}

		/// <summary>
		/// Class object for FontNameCollector: one shared Instance that carries the type handle and
		/// can build collectors.
		/// </summary>
		[System.CLSCompliant(false), ComVisible(false)]
		public class CollectorClass : ComponentClassType
		{
			public static CollectorClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CollectorClass() : base()
			{
				// Ties this class object to FontNameCollector, so class-level helpers given this
				// object resolve to that type.
				FInstanceTypeHandle = typeof(FontNameCollector).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static CollectorClass()
			{
				// Instance is assigned before the outer class's static constructor is forced to
				// run, so the singleton already exists while that initialization runs.
				Instance = new CollectorClass();
				RuntimeHelpers.RunClassConstructor(typeof(FontNameCollector).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TStrings names)
			{
				// Every call builds a new collector around the given list; nothing is cached or
				// shared between calls.
				object instance = new FontNameCollector(names);
				return instance;
			}
		}

		/// <summary>
		/// Only lfFaceName from logFont is used; textMetric, fontType and Data are ignored. A name
		/// is skipped only when it matches the current last entry, so only adjacent repeats are
		/// dropped: the sequence Arial, Arial, Courier, Arial gives Arial, Courier, Arial.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CollectFontName([In] ref tagLOGFONT logFont, [In] ref tagTEXTMETRIC textMetric, uint fontType, [THandle()] IntPtr Data)
		{
			int result;
			string faceName = logFont.lfFaceName;
			// The Count == 0 test comes first and short-circuits, so FontNames[Count - 1] is never
			// read at index -1 on an empty list; any nonzero CompareStrings result counts as a new
			// name.
			if (FontNames.Count == 0 || Borland.Delphi.Units.System.CompareStrings(FontNames[FontNames.Count - 1], faceName) != 0)
			{
				FontNames.Add(faceName);
			}

			// Returning nonzero tells the font enumeration to continue, and because this is always
			// 1 the callback never stops it early.
			result = 1;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Release()
		{
			// Frees the collector through TObjectHelper; nothing in this method touches FontNames.
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// This and the following static helpers take the class object rather than an instance and
		/// forward it unchanged to the matching TObjectHelper call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetClassName(CollectorClass classType)
		{
			return TObjectHelper.ClassName(classType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool IsClassNamed(CollectorClass classType, [In] string name)
		{
			return TObjectHelper.ClassNameIs(classType, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent(CollectorClass classType)
		{
			return TObjectHelper.ClassParent(classType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type GetClassInfo(CollectorClass classType)
		{
			return TObjectHelper.ClassInfo(classType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool DerivesFrom(CollectorClass classType, ComponentClassType parent)
		{
			return TObjectHelper.InheritsFrom(classType, parent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo GetMethodAddress(CollectorClass classType, [In] string name)
		{
			return TObjectHelper.MethodAddress(classType, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetMethodName(CollectorClass classType, MemberInfo address)
		{
			return TObjectHelper.MethodName(classType, address);
		}

		/// <summary>
		/// Instance-level helpers: field lookup by name and message dispatch go to TObjectHelper
		/// with this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string name)
		{
			return TObjectHelper.FieldAddress(this, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object message)
		{
			TObjectHelper.Dispatch(this, ref message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static FontNameCollector()
		{
			// Forces the Forms unit's class constructor to run before FontNameCollector is first
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		}
	}
}

namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using Borland.Delphi;

	/// <summary>
	/// Typed view of a TMessage: PopupID is stored in WParam and OwnerWnd in LParam.
	/// </summary>
	[TUnitName("Borland.Vcl.Controls")]
	public class TCMCreatePopup : TWMNoParams
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static explicit operator TCMCreatePopup(TMessage Message)
		{
			// Builds a new wrapper around the given message through the TMessage constructor.
			return new TCMCreatePopup(Message);
		}

		/// <summary>
		/// The raw WParam, read and written as a handle-sized value.
		/// </summary>
		[THandle()]
		[Browsable(false)]
		public IntPtr PopupID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle()]
			get
			{
				IntPtr returnResult = GetWParam();
				return returnResult;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In()]
			[param: THandle()]
			set
			{
				SetWParam(value);
			}
		}

		/// <summary>
		/// Goes through the HWND-specific LParam accessors rather than the plain
		/// GetLParam/SetLParam used elsewhere in this file.
		/// </summary>
		[Browsable(false)]
		[THandle()]
		public IntPtr OwnerWnd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle()]
			get
			{
				IntPtr returnResult = GetLParamHWND();
				return returnResult;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In()]
			[param: THandle()]
			set
			{
				SetLParamHWND(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCMCreatePopup()
		{
			// Forces the Controls unit's class constructor to run before this type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCMCreatePopup() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCMCreatePopup(TMessage Message) : base(Message)
		{
		}

		/// <summary>
		/// Class object for TCMCreatePopup; FClassParent is set to TWMNoParams' class info, so
		/// class-parent queries go from this class to TWMNoParams.
		/// </summary>
		[System.CLSCompliant(false), ComVisible(false)]
		public class CreatePopupClass : TWMNoParams.NoParamsMessageClass
		{
			public static CreatePopupClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CreatePopupClass() : base()
			{
				FInstanceTypeHandle = typeof(TCMCreatePopup).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static CreatePopupClass()
			{
				// Instance is created before TCMCreatePopup's static constructor is forced to run,
				// the same order as in the other class objects.
				Instance = new CreatePopupClass();
				RuntimeHelpers.RunClassConstructor(typeof(TCMCreatePopup).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object instance = new TCMCreatePopup();
				return instance;
			}

			/// <summary>
			/// The two overloads differ only in their starting point: an empty message, or a
			/// wrapper around an existing TMessage.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TMessage Message)
			{
				object instance = new TCMCreatePopup(Message);
				return instance;
			}
		}
	}
}

namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using Borland.Delphi;

	/// <summary>
	/// Record pairing a form with an integer ID and a flag; LayoutKind.Auto lets the runtime choose
	/// the field order, so the struct has no fixed memory layout and cannot be marshaled to native
	/// code.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public struct TPopupForm
	{
		public int FormID;
		public TCustomForm Form;
		public bool WasPopup;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TPopupForm()
		{
			// Forces the Forms unit's class constructor to run before the struct is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		}
	}
}

namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using Borland.Delphi;

	/// <summary>
	/// Active goes through the WParam boolean accessors, and ThreadId is the raw LParam.
	/// </summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMActivateApp : TWMNoParams
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static explicit operator TWMActivateApp(TMessage Message)
		{
			return new TWMActivateApp(Message);
		}

		[Browsable(false)]
		public Borland.Delphi.LongBool Active
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetWParamBool();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In()]
			set
			{
				SetWParamBool(value);
			}
		}

		[Browsable(false)]
		[THandle()]
		public IntPtr ThreadId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle()]
			get
			{
				IntPtr returnResult = GetLParam();
				return returnResult;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In()]
			[param: THandle()]
			set
			{
				SetLParam(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMActivateApp()
		{
			// Forces the Messages unit's class constructor to run; the other message types below
			// do the same.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMActivateApp() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMActivateApp(TMessage Message) : base(Message)
		{
		}

		/// <summary>
		/// Same class-object pattern as CreatePopupClass, with TWMActivateApp as the instance type.
		/// </summary>
		[System.CLSCompliant(false), ComVisible(false)]
		public class ActivateAppClass : TWMNoParams.NoParamsMessageClass
		{
			public static ActivateAppClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ActivateAppClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMActivateApp).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ActivateAppClass()
			{
				Instance = new ActivateAppClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMActivateApp).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object instance = new TWMActivateApp();
				return instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TMessage Message)
			{
				object instance = new TWMActivateApp(Message);
				return instance;
			}
		}
	}

	/// <summary>
	/// One boolean property, Enabled, stored in WParam through the boolean accessors; LParam is not
	/// exposed.
	/// </summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMEnable : TWMNoParams
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static explicit operator TWMEnable(TMessage Message)
		{
			return new TWMEnable(Message);
		}

		[Browsable(false)]
		public Borland.Delphi.LongBool Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetWParamBool();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In()]
			set
			{
				SetWParamBool(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMEnable()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMEnable() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMEnable(TMessage Message) : base(Message)
		{
		}

		/// <summary>
		/// Class object whose CreateInstance overloads build TWMEnable wrappers, with the parent
		/// chain set to TWMNoParams.
		/// </summary>
		[System.CLSCompliant(false), ComVisible(false)]
		public class EnableClass : TWMNoParams.NoParamsMessageClass
		{
			public static EnableClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public EnableClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMEnable).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EnableClass()
			{
				Instance = new EnableClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMEnable).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object instance = new TWMEnable();
				return instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TMessage Message)
			{
				object instance = new TWMEnable(Message);
				return instance;
			}
		}
	}

	/// <summary>
	/// One boolean property, EndSession, stored in WParam; it shares its accessors with
	/// TWMEnable.Enabled and TWMActivateApp.Active.
	/// </summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMEndSession : TWMNoParams
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static explicit operator TWMEndSession(TMessage Message)
		{
			return new TWMEndSession(Message);
		}

		[Browsable(false)]
		public Borland.Delphi.LongBool EndSession
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetWParamBool();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In()]
			set
			{
				SetWParamBool(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMEndSession()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMEndSession() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMEndSession(TMessage Message) : base(Message)
		{
		}

		/// <summary>
		/// Class object for TWMEndSession; its singleton is created before TWMEndSession's static
		/// constructor is forced to run.
		/// </summary>
		[System.CLSCompliant(false), ComVisible(false)]
		public class EndSessionClass : TWMNoParams.NoParamsMessageClass
		{
			public static EndSessionClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public EndSessionClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMEndSession).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EndSessionClass()
			{
				Instance = new EndSessionClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMEndSession).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object instance = new TWMEndSession();
				return instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TMessage Message)
			{
				object instance = new TWMEndSession(Message);
				return instance;
			}
		}
	}

	/// <summary>
	/// Unlike the other message types here, this one declares no explicit conversion from TMessage,
	/// so wrappers are built through its constructors or SettingChangeClass.CreateInstance.
	/// </summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMSettingChange : TWMNoParams
	{
		[THandle()]
		[Browsable(false)]
		public IntPtr Flag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle()]
			get
			{
				IntPtr returnResult = GetWParam();
				return returnResult;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In()]
			[param: THandle()]
			set
			{
				SetWParam(value);
			}
		}

		/// <summary>
		/// Read and written through the LParam string accessors rather than the handle accessors,
		/// so the property type is string.
		/// </summary>
		[Browsable(false)]
		public string Section
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetLParamLPSTR();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In()]
			set
			{
				SetLParamLPSTR(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMSettingChange()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMSettingChange() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMSettingChange(TMessage Message) : base(Message)
		{
		}

		/// <summary>
		/// Class object for TWMSettingChange, with its parent chain set to TWMNoParams.
		/// </summary>
		[System.CLSCompliant(false), ComVisible(false)]
		public class SettingChangeClass : TWMNoParams.NoParamsMessageClass
		{
			public static SettingChangeClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public SettingChangeClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMSettingChange).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static SettingChangeClass()
			{
				// Instance is assigned before TWMSettingChange's static constructor is forced to
				// run, matching the order in the other class objects.
				Instance = new SettingChangeClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMSettingChange).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object instance = new TWMSettingChange();
				return instance;
			}

			/// <summary>
			/// Wraps an existing TMessage; the parameterless overload above starts from an empty
			/// message.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(TMessage Message)
			{
				object instance = new TWMSettingChange(Message);
				return instance;
			}
		}
	}
}
