using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;

namespace Borland.Vcl
{
	/// <summary>
	/// Wraps a DDE acknowledge message. App and Topic share the LParam with PackedVal, so writing
	/// either one changes what PackedVal returns.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMDDE_Ack : TWMDDEMessage
	{
		[System.ComponentModel.Browsable(false)]
		public System.UInt16 App
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				System.UInt16 Result = default(System.UInt16);
				// App is the low 16 bits of the LParam. For an LParam of 0x00050003, App is 3 and
				// Topic is 5.
				Result = GetLParamLo();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				// Only the low half of the LParam is written. The high half, read back as Topic,
				// is kept.
				SetLParamLo(value);
			}
		}

		/// <summary>
		///  Topic 
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.UInt16 Topic
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				System.UInt16 Result = default(System.UInt16);
				// Topic is the high 16 bits of the LParam, the half that App leaves alone.
				Result = GetLParamHi();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetLParamHi(value);
			}
		}

		// Topic 

		/// <summary>
		///  Packed value 
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public System.IntPtr PackedVal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				System.IntPtr Result = default(System.IntPtr);
				// This returns the whole LParam, so it includes both App and Topic. Setting it
				// replaces both halves at once.
				Result = GetLParam();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				SetLParam(value);
			}
		}

		// Packed value 

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMDDE_Ack()
		{
			// This forces the class constructor of the Messages unit to run before any member of
			// this type is used, so any shared state that unit sets up is ready. Every message
			// type in this file does the same.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDDE_Ack
		()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDDE_Ack
		(TMessage Message) : base(Message)
		{
		}

		/// <summary>
		/// Class-info object for TWMDDE_Ack. It records the instance type and links to the DDE
		/// message class-info as its parent, so lookups can walk up the chain.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class AckClassInfo : TWMDDEMessage.DDEMessageClass
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public AckClassInfo
			() : base()
			{
				FInstanceTypeHandle = typeof (TWMDDE_Ack).TypeHandle;
				// The parent is read from the base class-info's Instance, which runs that type's
				// static setup first if it has not run yet.
				FClassParent = TWMDDEMessage.DDEMessageClass.Instance;
			}

			/// <summary>
			/// C# runs this initializer before the static constructor body below. The shared
			/// instance therefore exists before TWMDDE_Ack's own class constructor is forced.
			/// </summary>
			public static Borland.Vcl.TWMDDE_Ack.AckClassInfo Instance49 = new Borland.Vcl.TWMDDE_Ack.AckClassInfo();

			[MethodImpl(MethodImplOptions.NoInlining)]
			static AckClassInfo()
			{
				// This forces the described message type to initialise whenever its class-info is
				// first used, even if no message has been created yet.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TWMDDE_Ack).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			()
			{
				object Result = default(object);
				// This builds a message with no source TMessage. Its parameters are whatever the
				// parameterless constructor leaves.
				Result = new Borland.Vcl.TWMDDE_Ack(  );
				return Result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			(TMessage Message)
			{
				object Result = default(object);
				// This wraps the given TMessage, and the base constructor receives it as is.
				Result = new Borland.Vcl.TWMDDE_Ack(Message);
				return Result;
			}
		}
	}


	/// <summary>
	/// Wraps a DDE data message. Here the LParam is only exposed as one packed value, with no split
	/// into halves.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMDDEDataMessage : TWMDDEMessage
	{
		/// <summary>
		///  Packed value 
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[THandle]
		public System.IntPtr PackedVal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				System.IntPtr Result = default(System.IntPtr);
				// This returns the LParam unchanged. Any unpacking into parts is left to the
				// caller.
				Result = GetLParam();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				SetLParam(value);
			}
		}

		// Packed value 

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMDDEDataMessage()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDDEDataMessage
		()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDDEDataMessage
		(TMessage Message) : base(Message)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DataMessageClassInfo : TWMDDEMessage.DDEMessageClass
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DataMessageClassInfo
			() : base()
			{
				FInstanceTypeHandle = typeof (TWMDDEDataMessage).TypeHandle;
				FClassParent = TWMDDEMessage.DDEMessageClass.Instance;
			}

			/// <summary>
			/// This shared class-info is created by the initializer before the static constructor
			/// body runs.
			/// </summary>
			public static Borland.Vcl.TWMDDEDataMessage.DataMessageClassInfo Instance47 = new Borland.Vcl.TWMDDEDataMessage.DataMessageClassInfo();

			[MethodImpl(MethodImplOptions.NoInlining)]
			static DataMessageClassInfo()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TWMDDEDataMessage).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			()
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMDDEDataMessage(  );
				return Result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			(TMessage Message)
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMDDEDataMessage(Message);
				return Result;
			}
		}
	}


	/// <summary>
	/// Wraps a DDE execute message. The command is the LParam, read as a handle.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMDDE_Execute : TWMDDEMessage
	{
		/// <summary>
		///  Execution command 
		/// </summary>
		[THandle]
		[System.ComponentModel.Browsable(false)]
		public System.IntPtr Command
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				System.IntPtr Result = default(System.IntPtr);
				// This reads the LParam through the handle accessor rather than as a raw value,
				// unlike PackedVal in the sibling types.
				Result = GetLParamHandle();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				SetLParamHandle(value);
			}
		}

		// Execution command 

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMDDE_Execute()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDDE_Execute
		()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDDE_Execute
		(TMessage Message) : base(Message)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ExecuteClassInfo : TWMDDEMessage.DDEMessageClass
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ExecuteClassInfo
			() : base()
			{
				FInstanceTypeHandle = typeof (TWMDDE_Execute).TypeHandle;
				FClassParent = TWMDDEMessage.DDEMessageClass.Instance;
			}

			/// <summary>
			/// This shared class-info is created before the static constructor forces
			/// TWMDDE_Execute to initialise.
			/// </summary>
			public static Borland.Vcl.TWMDDE_Execute.ExecuteClassInfo Instance50 = new Borland.Vcl.TWMDDE_Execute.ExecuteClassInfo();

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ExecuteClassInfo()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TWMDDE_Execute).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			()
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMDDE_Execute(  );
				return Result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			(TMessage Message)
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMDDE_Execute(Message);
				return Result;
			}
		}
	}


	/// <summary>
	/// Wraps a DDE initiate message. App and Topic are the low and high 16 bits of the LParam.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMDDE_Initiate : TWMDDEMessage
	{
		[System.ComponentModel.Browsable(false)]
		public System.UInt16 App
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				System.UInt16 Result = default(System.UInt16);
				// For an LParam of 0x00020001, App is 1 and Topic is 2.
				Result = GetLParamLo();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				// Only the low half is written, so Topic keeps its value.
				SetLParamLo(value);
			}
		}

		/// <summary>
		///  Recognized topic 
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.UInt16 Topic
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				System.UInt16 Result = default(System.UInt16);
				Result = GetLParamHi();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				// Only the high half is written, so App keeps its value.
				SetLParamHi(value);
			}
		}

		// Recognized topic 

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMDDE_Initiate()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDDE_Initiate
		()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDDE_Initiate
		(TMessage Message) : base(Message)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class InitiateClassInfo : TWMDDEMessage.DDEMessageClass
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public InitiateClassInfo
			() : base()
			{
				FInstanceTypeHandle = typeof (TWMDDE_Initiate).TypeHandle;
				FClassParent = TWMDDEMessage.DDEMessageClass.Instance;
			}

			public static Borland.Vcl.TWMDDE_Initiate.InitiateClassInfo Instance51 = new Borland.Vcl.TWMDDE_Initiate.InitiateClassInfo();

			[MethodImpl(MethodImplOptions.NoInlining)]
			static InitiateClassInfo()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TWMDDE_Initiate).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			()
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMDDE_Initiate(  );
				return Result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			(TMessage Message)
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMDDE_Initiate(Message);
				return Result;
			}
		}
	}


	/// <summary>
	/// Wraps a DDE request. Format is the low half of the LParam and Item is the high half.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMDDEDataRequest : TWMDDEMessage
	{
		/// <summary>
		///  Format of response 
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.UInt16 Format
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				System.UInt16 Result = default(System.UInt16);
				// For an LParam of 0x00070001, Format is 1 and Item is 7.
				Result = GetLParamLo();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				// This writes only the low half, so Item is kept.
				SetLParamLo(value);
			}
		}

		// Format of response 

		/// <summary>
		///  Requested item 
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.UInt16 Item
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				System.UInt16 Result = default(System.UInt16);
				Result = GetLParamHi();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				// This writes only the high half, so Format is kept.
				SetLParamHi(value);
			}
		}

		// Requested item 

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMDDEDataRequest()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDDEDataRequest
		()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDDEDataRequest
		(TMessage Message) : base(Message)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DataRequestClassInfo : TWMDDEMessage.DDEMessageClass
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DataRequestClassInfo
			() : base()
			{
				FInstanceTypeHandle = typeof (TWMDDEDataRequest).TypeHandle;
				FClassParent = TWMDDEMessage.DDEMessageClass.Instance;
			}

			public static Borland.Vcl.TWMDDEDataRequest.DataRequestClassInfo Instance48 = new Borland.Vcl.TWMDDEDataRequest.DataRequestClassInfo();

			[MethodImpl(MethodImplOptions.NoInlining)]
			static DataRequestClassInfo()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TWMDDEDataRequest).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			()
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMDDEDataRequest(  );
				return Result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			(TMessage Message)
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMDDEDataRequest(Message);
				return Result;
			}
		}
	}


	/// <summary>
	/// Wraps a device mode change message. The device name is carried as a string through the
	/// LParam.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMDevModeChange : TWMNoParams
	{
		/// <summary>
		///  Address of device name 
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.String Device
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				System.String Result = default(System.String);
				// The string is read through the LParam string accessor, not as a raw pointer
				// value.
				Result = GetLParamLPSTR();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				// The string is stored through the matching LParam string setter.
				SetLParamLPSTR(value);
			}
		}

		// Address of device name 

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMDevModeChange()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDevModeChange
		()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDevModeChange
		(TMessage Message) : base(Message)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DevModeChangeClassInfo : TWMNoParams.NoParamsMessageClass
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DevModeChangeClassInfo
			() : base()
			{
				FInstanceTypeHandle = typeof (TWMDevModeChange).TypeHandle;
				// The parent class-info here is the TWMNoParams one, not the DDE one, because this
				// type derives from TWMNoParams.
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			/// <summary>
			/// The "new" modifier hides the base class-info's Instance. Code that reads Instance
			/// through the base type gets the base object, not this one.
			/// </summary>
			public static new Borland.Vcl.TWMDevModeChange.DevModeChangeClassInfo Instance = new Borland.Vcl.TWMDevModeChange.DevModeChangeClassInfo();

			[MethodImpl(MethodImplOptions.NoInlining)]
			static DevModeChangeClassInfo()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TWMDevModeChange).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			()
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMDevModeChange(  );
				return Result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			(TMessage Message)
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMDevModeChange(Message);
				return Result;
			}
		}
	}


	/// <summary>
	/// Wraps a dropped files message. The drop handle is carried in the WParam.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMDropFiles : TWMNoParams
	{
		[THandle]
		[System.ComponentModel.Browsable(false)]
		public System.IntPtr Drop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				System.IntPtr Result = default(System.IntPtr);
				// This reads the WParam as a handle.
				Result = GetWParamHandle();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				SetWParamHandle(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMDropFiles()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDropFiles
		()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMDropFiles
		(TMessage Message) : base(Message)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DropFilesClassInfo : TWMNoParams.NoParamsMessageClass
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DropFilesClassInfo
			() : base()
			{
				FInstanceTypeHandle = typeof (TWMDropFiles).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			/// <summary>
			/// This hides the base Instance, so the type used to reach Instance decides which
			/// object is returned.
			/// </summary>
			public static new Borland.Vcl.TWMDropFiles.DropFilesClassInfo Instance = new Borland.Vcl.TWMDropFiles.DropFilesClassInfo();

			[MethodImpl(MethodImplOptions.NoInlining)]
			static DropFilesClassInfo()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TWMDropFiles).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			()
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMDropFiles(  );
				return Result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			(TMessage Message)
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMDropFiles(Message);
				return Result;
			}
		}
	}


	/// <summary>
	/// Wraps an enter-idle message. Source is the WParam and Idle is the LParam read as a window
	/// handle.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMEnterIdle : TWMNoParams
	{
		/// <summary>
		///  The source of the message 
		/// </summary>
		[THandle]
		[System.ComponentModel.Browsable(false)]
		public System.IntPtr Source
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				System.IntPtr Result = default(System.IntPtr);
				// The WParam is returned as a raw value and is not converted to a handle.
				Result = GetWParam();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				SetWParam(value);
			}
		}

		// The source of the message 

		[THandle]
		[System.ComponentModel.Browsable(false)]
		public System.IntPtr Idle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				System.IntPtr Result = default(System.IntPtr);
				// The LParam is read through the window-handle accessor.
				Result = GetLParamHWND();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			[param: THandle]
			set
			{
				SetLParamHWND(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMEnterIdle()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMEnterIdle
		()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMEnterIdle
		(TMessage Message) : base(Message)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EnterIdleClassInfo : TWMNoParams.NoParamsMessageClass
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EnterIdleClassInfo
			() : base()
			{
				FInstanceTypeHandle = typeof (TWMEnterIdle).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			/// <summary>
			/// This hides the base Instance. The initializer runs before the static constructor
			/// body.
			/// </summary>
			public static new Borland.Vcl.TWMEnterIdle.EnterIdleClassInfo Instance = new Borland.Vcl.TWMEnterIdle.EnterIdleClassInfo();

			[MethodImpl(MethodImplOptions.NoInlining)]
			static EnterIdleClassInfo()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TWMEnterIdle).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			()
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMEnterIdle(  );
				return Result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			(TMessage Message)
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMEnterIdle(Message);
				return Result;
			}
		}
	}


	/// <summary>
	/// Wraps a menu loop message. IsTrackPopup is the WParam read as a LongBool.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Messages")]
	public class TWMMenuLoop : TWMNoParams
	{
		[System.ComponentModel.Browsable(false)]
		public Borland.Delphi.LongBool IsTrackPopup
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Borland.Delphi.LongBool Result = default(Borland.Delphi.LongBool);
				// The WParam is read through the bool accessor, which returns a LongBool.
				Result = GetWParamBool();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetWParamBool(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMMenuLoop()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMMenuLoop
		()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWMMenuLoop
		(TMessage Message) : base(Message)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MenuLoopClassInfo : TWMNoParams.NoParamsMessageClass
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public MenuLoopClassInfo
			() : base()
			{
				FInstanceTypeHandle = typeof (TWMMenuLoop).TypeHandle;
				FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
			}

			/// <summary>
			/// This hides the base Instance, so reaching Instance through the base type gives a
			/// different object.
			/// </summary>
			public static new Borland.Vcl.TWMMenuLoop.MenuLoopClassInfo Instance = new Borland.Vcl.TWMMenuLoop.MenuLoopClassInfo();

			[MethodImpl(MethodImplOptions.NoInlining)]
			static MenuLoopClassInfo()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TWMMenuLoop).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			()
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMMenuLoop(  );
				return Result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
			(TMessage Message)
			{
				object Result = default(object);
				Result = new Borland.Vcl.TWMMenuLoop(Message);
				return Result;
			}
		}
	}
}
