using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Raised when Windows gives out no more handles (a window, a device context, a timer).
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public class EOutOfResources : OutOfMemoryException
	{
		/// <summary>
		/// Self decides which class gets built; Msg is used as a format string and filled from Args.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Exception CreateFmt(EOutOfResources.OutOfResourcesMetaclass Self, [In] string Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Exception CreateRes(EOutOfResources.OutOfResourcesMetaclass Self, [In] string Msg)
		{
			return ExceptionHelper.CreateRes(Self, Msg);
		}

		public EOutOfResources()
		{
		}

		public EOutOfResources(string message) : base(message)
		{
		}

		public EOutOfResources(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Reference to the class type.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class OutOfResourcesMetaclass : ComponentClassType
		{
			public static OutOfResourcesMetaclass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OutOfResourcesMetaclass()
			{
				FInstanceTypeHandle = typeof(EOutOfResources).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static OutOfResourcesMetaclass()
			{
				// Instance is set before the outer class constructor is forced, so code run from
				// there already finds it.
				Instance = new OutOfResourcesMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(EOutOfResources).TypeHandle);
			}

			public virtual object NewInstance()
			{
				return new EOutOfResources();
			}

			public virtual object NewInstance(string message)
			{
				return new EOutOfResources(message);
			}

			public virtual object NewInstance(string message, Exception innerException)
			{
				return new EOutOfResources(message, innerException);
			}
		}
	}
}
