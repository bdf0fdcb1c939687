using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Marks a string parameter, field or property as a file name (SysUtils.TFileName); the
	/// value itself is a plain string, which GetImplType returns.
	/// </summary>
	[TAlias(typeof(string))]
	public class TFileName : TUniqueTypeModifier
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Type GetImplType()
		{
			return typeof(string);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFileName()
		{
		}
	}

	/// <summary>
	/// Marks a string as the name of a font (Graphics.TFontName); the value itself is a plain
	/// string, which GetImplType returns.
	/// </summary>
	[TAlias(typeof(string))]
	public class TFontName : TUniqueTypeModifier
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Type GetImplType()
		{
			return typeof(string);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFontName()
		{
		}
	}
}
