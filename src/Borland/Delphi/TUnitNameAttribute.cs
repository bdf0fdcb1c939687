using System;

namespace Borland.Delphi
{
	/// <summary>
	/// Names the Delphi unit that a type belongs to; TypInfo reads it back to qualify type names.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
	public class TUnitNameAttribute : Attribute
	{
		private readonly string FUnitName;

		public TUnitNameAttribute(string AUnitName)
		{
			FUnitName = AUnitName;
		}

		public string UnitName
		{
			get { return FUnitName; }
		}
	}
}
