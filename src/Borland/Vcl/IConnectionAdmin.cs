using System ;
using System.Collections.Generic ;
using System.Runtime.InteropServices ;
using System .Windows .Forms ;

namespace Borland.Vcl
{
	/// <summary>
	/// Basic database connection interface that allows editing of connection all connections.
	/// </summary>
	public interface IConnectionAdmin
	{
		/// <summary>
		/// Retrieves a list of installed database driver names.
		/// </summary>
		/// <param name="List">String list for drivers or nil</param>
		/// <returns>Number of drivers</returns>
		int GetDriverNames ( TStrings List ) ;

		/// <summary>
		/// Retrieves a list of installed database driver parameters.
		/// </summary>
		/// <param name="DriverName">name of driver</param>
		/// <param name="Params">returned string list of parameters or nil</param>
		/// <returns>Number of drivers</returns>
		int GetDriverParams ( [In] String DriverName,  TStrings Params ) ;

		/// <summary>
		/// Retrieves a list of installed database driver library names.
		/// </summary>
		/// <param name="DriverName">name of driver</param>
		/// <param name="LibraryName">returned string value for primary library</param>
		/// <param name="VendorLibrary">returned string value for vendor library </param>
		void GetDriverLibNames ( [In] String DriverName,  ref String LibraryName, ref String VendorLibrary ) ;

		/// <summary>
		/// Retrieves a list of installed connection names.
		/// </summary>
		/// <param name="List">String list for connections or nil</param>
		/// <param name="DriverName">optional name of a driver - if empty then all connections are returned</param>
		/// <returns>Number of connections</returns>
		int GetConnectionNames ( TStrings List, String DriverName ) ;

		/// <summary>
		/// Retrieves a list of parameters of given connections.
		/// </summary>
		/// <param name="ConnectionName">name of connection</param>
		/// <param name="Params">returned string list of parameters or nil </param>
		/// <returns>Number of parameters</returns>
		int GetConnectionParams ( [In] String ConnectionName,  TStrings Params ) ;

		/// <summary>
		/// Retrieves a list of parameters of given connections.
		/// </summary>
		/// <param name="ParamName">parameter name</param>
		/// <param name="Values">returned string list of values or nil</param>
		void GetConnectionParamValues ( [In] String ParamName,  TStrings Values ) ;

		/// <summary>
		/// Adds new connection definition.
		/// </summary>
		/// <param name="ConnectionName">name of new connection</param>
		/// <param name="DriverName">name of a driver</param>
		void AddConnection ( [In] String ConnectionName,  [In] String DriverName ) ;

		/// <summary>
		/// Deletes an existing connection.
		/// </summary>
		/// <param name="ConnectionName">name of connection</param>
		void DeleteConnection ( [In] String ConnectionName ) ;

		/// <summary>
		/// Modifies parameter values for an existing connection
		/// </summary>
		/// <param name="ConnectionName">name of connection</param>
		/// <param name="Params">modified values</param>
		void ModifyConnection ( [In] String ConnectionName,  TStrings Params ) ;

		/// <summary>
		/// Renames an existing connection
		/// </summary>
		/// <param name="OldName">old name of connection</param>
		/// <param name="NewName">new name of connection</param>
		void RenameConnection ( [In] String OldName,  [In] String NewName ) ;

		/// <summary>
		/// Modifies parameter values for an existing driver.
		/// </summary>
		/// <param name="DriverName">name of driver</param>
		/// <param name="Params">modified values</param>
		void ModifyDriverParams ( [In] String DriverName,  TStrings Params ) ;
	} // interface IConnectionAdmin

} // namespace Borland.Vcl
