using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
	/// <summary>
	/// Database error for a failed record update. It keeps the native error code, the previous
	/// error and the exception that caused it.
	/// </summary>
	[TUnitName("Borland.Vcl.Db")]
	public class EUpdateError : EDatabaseError, IDisposable
	{
		internal Int32 errorCode;

		internal Int32 previousError;

		internal String context;

		internal Exception originalException;

		protected internal Boolean Disposed_;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			// Disposed_ makes a second Dispose call do nothing.
			if (!Disposed_)
			{
				// FreeAndNil takes an Object by ref, so the exception goes through a temporary and
				// is written back. This leaves originalException null.
				Object tmpException = originalException;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmpException);
				originalException = tmpException as Exception;
				Disposed_ = true;
			}
		}

		[Browsable(false)]
		public String Context
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return context;
			}
		}

		[Browsable(false)]
		public Int32 ErrorCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return errorCode;
			}
		}

		[Browsable(false)]
		public Int32 PreviousError
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return previousError;
			}
		}

		[Browsable(false)]
		public Exception OriginalException
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return originalException;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static EUpdateError()
		{
			// Makes sure the Db unit's class constructor has run before this type is used.
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EUpdateError([In] String NativeError, [In] String Context, Int32 ErrCode, Int32 PrevError, Exception E) : base(NativeError)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// NativeError becomes the message. The other arguments are only stored and exposed
			// through read-only properties.
			context = Context;
			errorCode = ErrCode;
			previousError = PrevError;
			originalException = E;
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class UpdateErrorFactory : EDatabaseError.EDatabaseErrorClass
		{
			public static UpdateErrorFactory Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public UpdateErrorFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof (EUpdateError).TypeHandle;
				FClassParent = EDatabaseError.EDatabaseErrorClass.ClassObject;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance([In] String NativeError, [In] String Context, Int32 ErrCode, Int32 PrevError, Exception E)
			{
				Object tmpResult164 = new EUpdateError(NativeError, Context, ErrCode, PrevError, E);
				return tmpResult164;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static UpdateErrorFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new UpdateErrorFactory();
				RuntimeHelpers.RunClassConstructor(typeof (EUpdateError).TypeHandle);
			}
		}
	}
}
