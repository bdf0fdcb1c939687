using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Base of the errors raised by the zlib streams (TZCompressionStream, TZDecompressionStream).
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisZLibNet")]
	public class EZLibError : Exception
	{
		public EZLibError()
		{
		}

		public EZLibError([In] string message) : base(message)
		{
		}

		public EZLibError([In] string message, [In] Exception innerException) : base(message, innerException)
		{
		}

		[ComVisible(false), CLSCompliant(false)]
		public class LibErrorMetaclass : Borland.Delphi.ComponentClassType
		{
			public static LibErrorMetaclass Instance;

			public LibErrorMetaclass()
			{
				FInstanceTypeHandle = typeof(EZLibError).TypeHandle;
			}

			static LibErrorMetaclass()
			{
				Instance = new LibErrorMetaclass();
			}

			public virtual object CreateInstance([In] string message)
			{
				return new EZLibError(message);
			}
		}
	}

	/// <summary>
	/// Raised by TZDecompressionStream for a Write, for a Seek it cannot do and for compressed
	/// data that does not decode.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisZLibNet")]
	public class EZDecompressionError : EZLibError
	{
		public EZDecompressionError()
		{
		}

		public EZDecompressionError([In] string message) : base(message)
		{
		}

		public EZDecompressionError([In] string message, [In] Exception innerException) : base(message, innerException)
		{
		}
	}
}
