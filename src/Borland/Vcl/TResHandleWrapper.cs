using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Holds a GDI object handle; when the wrapper is collected with a handle still set, the
	/// handle is deleted. An owner that releases the handle itself suppresses the finalizer.
	/// </summary>
	[TUnitName("Borland.Vcl.Graphics")]
	public class TResHandleWrapper
	{
		internal nint FHandle;

		public TResHandleWrapper()
		{
		}

		~TResHandleWrapper()
		{
			if (FHandle != 0)
			{
				Interop.NativeMethods.DeleteObject(FHandle);
				FHandle = 0;
			}
		}

		[THandle]
		public nint Handle
		{
			[return: THandle]
			get { return FHandle; }
			[param: THandle]
			set { FHandle = value; }
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ResHandleWrapperClass : ComponentClassType
		{
			public static TResHandleWrapper.ResHandleWrapperClass Instance;

			public ResHandleWrapperClass()
			{
				FInstanceTypeHandle = typeof(TResHandleWrapper).TypeHandle;
			}

			static ResHandleWrapperClass()
			{
				Instance = new TResHandleWrapper.ResHandleWrapperClass();
				RuntimeHelpers.RunClassConstructor(typeof(TResHandleWrapper).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				return new TResHandleWrapper();
			}
		}
	}
}
