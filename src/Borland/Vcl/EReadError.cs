using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Raised when a stream or a filer cannot read what it was asked to.
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public class EReadError : EFilerError
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EReadError()
			: base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EReadError(string message)
			: base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EReadError(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>Class reference of EReadError.</summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ReadErrorFactory : EFilerError.FilerErrorMeta
		{
			public static ReadErrorFactory SharedInstance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ReadErrorFactory()
			{
				SharedInstance = new ReadErrorFactory();
				RuntimeHelpers.RunClassConstructor(typeof(EReadError).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ReadErrorFactory()
				: base()
			{
				FInstanceTypeHandle = typeof(EReadError).TypeHandle;
				FClassParent = EFilerError.FilerErrorMeta.Instance89;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object Create()
			{
				return new EReadError();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object Create(string message)
			{
				return new EReadError(message);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object Create(string message, Exception innerException)
			{
				return new EReadError(message, innerException);
			}
		}
	}
}
