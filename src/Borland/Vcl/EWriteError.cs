using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Raised when a stream or a filer cannot write what it was asked to.
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public class EWriteError : EFilerError
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EWriteError()
			: base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EWriteError(string message)
			: base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EWriteError(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>Class reference of EWriteError.</summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class WriteErrorFactory : EFilerError.FilerErrorMeta
		{
			public static WriteErrorFactory SharedInstance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			static WriteErrorFactory()
			{
				SharedInstance = new WriteErrorFactory();
				RuntimeHelpers.RunClassConstructor(typeof(EWriteError).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public WriteErrorFactory()
				: base()
			{
				FInstanceTypeHandle = typeof(EWriteError).TypeHandle;
				FClassParent = EFilerError.FilerErrorMeta.Instance89;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object Create()
			{
				return new EWriteError();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object Create(string message)
			{
				return new EWriteError(message);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object Create(string message, Exception innerException)
			{
				return new EWriteError(message, innerException);
			}
		}
	}
}
