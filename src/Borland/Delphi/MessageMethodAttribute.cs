using System;

namespace Borland.Delphi
{
	/// <summary>
	/// Marks a message handler with the Windows message number it handles; TObjectHelper.Dispatch
	/// finds the handler through it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public class MessageMethodAttribute : Attribute
	{
		private readonly int FMessageID;

		public MessageMethodAttribute(int AMessageID)
		{
			FMessageID = AMessageID;
		}

		public int MessageID
		{
			get { return FMessageID; }
		}
	}
}
