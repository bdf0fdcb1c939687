using System;

namespace Borland.Vcl
{
	public partial class TMessage
	{
		/// <summary>
		/// Contains the Windows Message ID
		/// </summary>
		public int Msg;
		
		/// <summary>
		/// Contains the WParam value for the message
		/// </summary>
		public IntPtr WParam;
		
		/// <summary>
		/// Contains the LParam value for the message
		/// </summary>
		public IntPtr LParam;
		
		/// <summary>
		/// Contains the return value for the message
		/// </summary>
		public IntPtr Result;
	}
}
