#pragma warning disable 1591

namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	[Borland.Delphi.TUnitName("Borland.Vcl.ComObj")]
	public partial class EOleSysError : Borland.Vcl.EOleError
	{
		#region Public members

		/// <summary>
		/// Holds an HRESULT as a signed int. Failure codes have the high bit set, so they read as
		/// negative numbers. The setter stores any value without checking it.
		/// </summary>
		[Browsable(false), HRESULT]
		public int /*Property*/ ErrorCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)][return: HRESULT]
			get 
			{
				return this.errorCodeValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)][param: HRESULT]
			set
			{
				this.errorCodeValue = value;
			}
		}

		#endregion

		/// <summary>
		/// Internal backing field, so code in this assembly can write it without going through
		/// ErrorCode.
		/// </summary>
		internal int errorCodeValue;

		#region EOleSysError class intraface

		[ComVisible(false), CLSCompliant(false)]
		public class EOleSysErrorClass : Borland.Vcl.EOleError.EOleErrorMetaclass
		{
			public static EOleSysErrorClass Instance95;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public EOleSysErrorClass() : base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(EOleSysError).TypeHandle;
				// Reading EOleErrorMetaclass.Instance makes the parent metaclass type initialize
				// first, so the parent link is taken from an already set-up metaclass.
				FClassParent = Borland.Vcl.EOleError.EOleErrorMetaclass.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EOleSysErrorClass() 
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance95 = new EOleSysErrorClass();
				RuntimeHelpers.RunClassConstructor(typeof(EOleSysError).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object /* EOleSysError */ CreateInstance([In] string Message, [HRESULT] int ErrorCode, int HelpContext)
			{
            	var result = new EOleSysError(Message, ErrorCode, HelpContext); 
            	return result; 
			}
		}

		#endregion
		
		#region EOleSysError class implementation

		#region Class constructors
		#region Constructors

		[MethodImpl(MethodImplOptions.NoInlining)]
		static EOleSysError() 
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the ComObj unit's static constructor before this error type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
		}

		/// <summary>
		/// An empty Message is replaced by the system's text for ErrorCode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EOleSysError([In] string Message, [HRESULT] int ErrorCode, int HelpContext)
			: base(Message == "" ? Borland.Vcl.Units.SysUtils.SysErrorMessage(ErrorCode) : Message)
		{
			ExceptionHelper.SetHelpContext(this, HelpContext);
			this.errorCodeValue = ErrorCode;
		}

		#endregion

		#endregion

		#endregion
	}
}

#pragma warning restore 1591
