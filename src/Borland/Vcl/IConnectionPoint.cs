using System ;
using System.Runtime.CompilerServices ;
using System.Runtime.InteropServices ;

namespace Borland.Vcl
{
	/// <summary>
	/// An AutoTable routes events to a source. A source is an object that implements the ConnectionPoint
	/// interface. The ConnectionPoint interface communicates with the source, allowing the AutoTable to
	/// detect when an event occurs, and map it into a local method call.
	/// </summary>
	[ComImport]
	[Guid ( "B196B286-BAB4-101A-B69C-00AA00341D07" )]
	[InterfaceType ( ComInterfaceType.InterfaceIsIUnknown )]
	public interface IConnectionPoint
	{
		/// <summary>
		/// Retrieve the interface identifier of the outgoing interface managed by this connection point.
		/// </summary>
		/// <param name="iid">
		/// Contains the requested interface identifier on return. The interface identifier identifies the
		/// interface that the source of the events will use when calling the Advise method. For example, 
		/// when sinking events from ADO's OnFetchComplete event, iid would contain the GUID of the
		/// _ADORecordsetEvents interface.
		/// </param>
		[MethodImpl  ( MethodImplOptions.PreserveSig )]
		[return: HRESULT]  
     	int GetConnectionInterface ( out Guid iid ) ;

		/// <summary>
		/// Retrieve a reference to the IConnectionPointContainer interface, which corresponds to the source
		/// object that created this connection point.
		/// </summary>
		/// <param name="cpc">Contains the requested interface pointer on return.</param>
		[MethodImpl  ( MethodImplOptions.PreserveSig )]
		[return: HRESULT]  
     	int GetConnectionPointContainer ( out IConnectionPointContainer cpc ) ;

		/// <summary>
		/// Connects the sink to the current connection point.
		/// </summary>
		/// <param name="unkSink">
		/// The AutoTable sink, which will implement the methods to handle all the events that will be
		/// dispatched through this Connection Point.
		/// </param>
		/// <param name="dwCookie">
		/// Contains the connection token on successful completion. This token represents the AutoTable
		/// sink's connection to this connection point, and is used when disconnecting.
		/// </param>
		[MethodImpl  ( MethodImplOptions.PreserveSig )]
		[return: HRESULT]  
     	int Advise ( [In][MarshalAs ( UnmanagedType.IUnknown )] Object unkSink, out Int32 dwCookie ) ;

		/// <summary>
		/// Terminates an advisory connection previously set up by calling the Advise method.
		/// </summary>
		/// <param name="dwCookie">Connection token identifying the connection to terminate.</param>
		[MethodImpl  ( MethodImplOptions.PreserveSig )]
		[return: HRESULT]  
     	int Unadvise ( Int32 dwCookie ) ;

		/// <summary>
		/// Creates an enumerator to enumerate the current connections to the connection point. This
		/// returns an IEnumConnections interface.
		/// </summary>
		/// <param name="Enum">Contains interface pointer to the enumerator on return</param>
		[MethodImpl  ( MethodImplOptions.PreserveSig )]
		[return: HRESULT]  
     	int EnumConnections ( out IEnumConnections Enum ) ;

	} // interface IConnectionPoint

} // namespace Borland.Vcl
