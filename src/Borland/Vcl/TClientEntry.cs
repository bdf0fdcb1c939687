using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>A client registered with a connection, with the handler told when it connects or disconnects.</summary>
	[TUnitName("Borland.Vcl.DB")]
	public class TClientEntry
	{
		public object Client;
		internal TConnectChangeEvent FConnectChangeEvent;

		public TClientEntry(object AClient, TConnectChangeEvent AEvent)
		{
			Client = AClient;
			FConnectChangeEvent = AEvent;
		}

		public TConnectChangeEvent get_ConnectChangeEvent()
		{
			return FConnectChangeEvent;
		}
	}
}
