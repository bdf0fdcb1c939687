using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Base of the floating-point errors of the Math unit (Delphi's EMathError descends from
	/// EExternal).
	/// </summary>
	[TUnitName("Borland.Vcl.SysUtils")]
	public class EMathError : EExternal
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EMathError() : base() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EMathError(string message) : base(message) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EMathError(string message, Exception innerException) : base(message, innerException) { }
	}

	/// <summary>
	/// Raised by the Math routines when an argument lies outside the domain (a negative life
	/// in a depreciation, a rate iteration that does not converge...).
	/// </summary>
	[TUnitName("Borland.Vcl.Math")]
	public class EInvalidArgument : EMathError
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EInvalidArgument() : base() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EInvalidArgument(string message) : base(message) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EInvalidArgument(string message, Exception innerException) : base(message, innerException) { }
	}

	/// <summary>
	/// Raised when a stream does not hold the resource or component image the reader expects
	/// (a bad signature or header).
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public class EInvalidImage : EFilerError
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EInvalidImage() : base() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EInvalidImage(string message) : base(message) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EInvalidImage(string message, Exception innerException) : base(message, innerException) { }
	}
}
