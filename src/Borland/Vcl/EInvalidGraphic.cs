using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Raised when a picture file or stream holds no graphic of a known format.
	/// </summary>
	[TUnitName("Borland.Vcl.Graphics")]
	public class EInvalidGraphic : Exception
	{
		/// <summary>
		/// Self decides which class gets built; Msg is used as a format string and filled from Args.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Exception CreateFmt(EInvalidGraphic.EInvalidGraphicMetaclass Self, [In] string Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Exception CreateRes(EInvalidGraphic.EInvalidGraphicMetaclass Self, [In] string Msg)
		{
			return ExceptionHelper.CreateRes(Self, Msg);
		}

		public EInvalidGraphic()
		{
		}

		public EInvalidGraphic(string message) : base(message)
		{
		}

		public EInvalidGraphic(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Reference to the class type.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EInvalidGraphicMetaclass : ComponentClassType
		{
			public static EInvalidGraphicMetaclass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public EInvalidGraphicMetaclass()
			{
				FInstanceTypeHandle = typeof(EInvalidGraphic).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static EInvalidGraphicMetaclass()
			{
				// Instance is set before the outer class constructor is forced, so code run from
				// there already finds it.
				Instance = new EInvalidGraphicMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(EInvalidGraphic).TypeHandle);
			}

			public virtual object NewInstance()
			{
				return new EInvalidGraphic();
			}

			public virtual object NewInstance(string message)
			{
				return new EInvalidGraphic(message);
			}

			public virtual object NewInstance(string message, Exception innerException)
			{
				return new EInvalidGraphic(message, innerException);
			}
		}
	}
}
