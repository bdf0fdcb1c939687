using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Raised when a control is asked for something it cannot do in its state, such as a window handle without a parent window.
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public class EInvalidOperation : Exception
	{
		/// <summary>
		/// Self decides which class gets built; Msg is used as a format string and filled from Args.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Exception CreateFmt(EInvalidOperation.EInvalidOperationMetaclass Self, [In] string Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Exception CreateRes(EInvalidOperation.EInvalidOperationMetaclass Self, [In] string Msg)
		{
			return ExceptionHelper.CreateRes(Self, Msg);
		}

		public EInvalidOperation()
		{
		}

		public EInvalidOperation(string message) : base(message)
		{
		}

		public EInvalidOperation(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Reference to the class type.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EInvalidOperationMetaclass : ComponentClassType
		{
			public static EInvalidOperationMetaclass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public EInvalidOperationMetaclass()
			{
				FInstanceTypeHandle = typeof(EInvalidOperation).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static EInvalidOperationMetaclass()
			{
				// Instance is set before the outer class constructor is forced, so code run from
				// there already finds it.
				Instance = new EInvalidOperationMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(EInvalidOperation).TypeHandle);
			}

			public virtual object NewInstance()
			{
				return new EInvalidOperation();
			}

			public virtual object NewInstance(string message)
			{
				return new EInvalidOperation(message);
			}

			public virtual object NewInstance(string message, Exception innerException)
			{
				return new EInvalidOperation(message, innerException);
			}
		}
	}
}
