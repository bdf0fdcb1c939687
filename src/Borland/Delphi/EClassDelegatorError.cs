using System;

namespace Borland.Delphi
{
	/// <summary>
	/// Raised by Units.System.SetClassDelegator and RemoveClassDelegator when a class has no
	/// registered metaclass, or a metaclass is missing or does not match.
	/// </summary>
	[TUnitName("Borland.Delphi.System")]
	public class EClassDelegatorError : Exception
	{
		public EClassDelegatorError(string message) : base(message)
		{
		}
	}
}
