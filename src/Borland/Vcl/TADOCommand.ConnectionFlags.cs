using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	public partial class TADOCommand
	{
		/// <summary>
		/// Marks (Value true) or unmarks one use the command makes of its connection: 1 an open
		/// data set, 2 an execution, 3 an index schema read, 4 a parameter refresh, 5 a
		/// transaction. Returns whether the flag was set before, so a caller can put it back as
		/// it was. When the last flag is cleared, a linked connection gets the chance to close
		/// if it is idle and KeepConnection is off.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool SetConnectionFlag(int Flag, bool Value)
		{
			byte bit = (byte)(1 << Flag);
			bool result = (connectionFlags & bit) != 0;
			if (Value)
			{
				connectionFlags = (byte)(connectionFlags | bit);
			}
			else
			{
				connectionFlags = (byte)(connectionFlags & ~bit);
				if (connectionFlags == 0 && linkedConnection != null)
				{
					linkedConnection.CheckDisconnect();
				}
			}
			return result;
		}
	}
}
