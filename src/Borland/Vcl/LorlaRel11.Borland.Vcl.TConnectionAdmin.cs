using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    /// <summary>
    /// <para>
    /// TConnectionAdmin is the standard implementation of the 
    /// IConnectionAdmin interface.
    /// </para>
    /// <para>
    /// Derive your IConnectionAdmin implementation from this class, which
    /// implements all the methods of IConnectionAdmin.
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// <b>Methods</b>
    /// </para>
    /// <para>
    /// There are four categories of methods in TConnectionAdmin. They control
    /// administration of: drivers, connections, connection parameters, and 
    /// driver libraries.
    /// </para>
    /// <para>
    /// For information about the driver, connection, and connection parameter
    /// methods, see IConnectionAdmin.
    /// </para>
    /// </remarks>
    [Borland.Delphi.TUnitName( "Borland.Vcl.DBConnAdmin" )]
    public class TConnectionAdmin : IConnectionAdmin, IDisposable 
    {
        /// <summary>
        /// Class-reference object for TConnectionAdmin. AdminInstance is the shared reference, and
        /// Create returns a new admin on each call.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class    ConnectionAdminFactory : Borland.Delphi.ComponentClassType 
        {
            public static Borland.Vcl.TConnectionAdmin.ConnectionAdminFactory AdminInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public    ConnectionAdminFactory() :
                    base()
            {
                this.FInstanceTypeHandle = typeof(Borland.Vcl.TConnectionAdmin).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ConnectionAdminFactory()
            {
                AdminInstance = new Borland.Vcl.TConnectionAdmin.ConnectionAdminFactory();
                System.Type hgtTypeX = typeof(Borland.Vcl.TConnectionAdmin);
                // Forces TConnectionAdmin's static constructor, which in turn initializes the
                // DBConnAdmin unit before the factory is used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(hgtTypeX.TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual  object Create()
            {
                object Result = new Borland.Vcl.TConnectionAdmin();
                return Result;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static TConnectionAdmin()
        {
            // Runs the DBConnAdmin unit's class constructor before any member of this class
            // touches unit-level state.
            System.Type hgtTypeX = typeof(Borland.Vcl.Units.DBConnAdmin);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(hgtTypeX.TypeHandle);
        }


        /// <summary>
        /// Deletes only the first entry whose name matches. A missing name is a no-op, because
        /// IndexOfName gives -1. The holder only wraps a list reference, so the deletion lands in
        /// the caller's list object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RemoveParam( [In] ref StringsModels.StringsHolder holder, 
                [In] string name )
        {
            int index = holder.Strings.IndexOfName( name );
            if( index > -1 )
                holder.Strings.Delete( index );
        }

        /// <summary>
        /// Flag value passed to TMethodAttribute on the class-level helpers below. Those helpers
        /// take the factory, not an instance, as Self.
        /// </summary>
        private const uint ExtendedParams = 4u;

        /// <summary>
        /// Both ini files are created in the constructor, owned by this instance and freed only in
        /// Dispose.
        /// </summary>
        internal TIniFile DriverConfigFile;
        internal TIniFile ConnectionConfigFile;
        /// <summary>
        /// Set once Dispose has freed the files. It keeps a second Dispose from freeing them again.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// <para>
        /// Fills in a list with the installed driver names
        /// </para>
        /// </summary>
        /// <param name="List">
        /// Driver list.
        /// </param>
        /// <returns>
        /// Returns the count of the list
        /// </returns>
        /// <remarks>
        /// <para>
        /// Fills in a list with the installed driver names.
        /// </para>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal    int GetDriverNames( TStrings List )
        {
            int Result = 0;
            // The driver names are the keys of one fixed section of the driver file. The returned
            // count is whatever List holds after the read.
            DriverConfig.ReadSection( global::Strings.ResourceStrings.ResolveString(631076), List );
            Result = List.Count;
            return Result;
        }

        int IConnectionAdmin.GetDriverNames( TStrings List )
        {
            return GetDriverNames( List ); 
        }

        /// <summary>
        /// <para>
        /// Fills in a list with the parameters for the supplied driver
        /// </para>
        /// </summary>
        /// <param name="DriverName">
        /// Driver name
        /// </param>
        /// <param name="Params">
        /// Settings list. It is cleared prior to the list population.
        /// </param>
        /// <returns>
        /// Returns the count of the list
        /// </returns>
        /// <remarks>
        /// <para>
        /// Fills in a list with the parameters for the supplied driver.
        /// </para>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal    int GetDriverParams( [In] string DriverName, TStrings Params )
        {
            int Result = 0;
            StringsModels.StringsHolder rec;
            rec.Strings = Params;
            TStringList List;
            
            // Reads into a temporary list and then assigns it, so Params is replaced as a whole
            // rather than appended to. The temporary list is freed even if the read raises.
            List = new TStringList();
            try
            {
                DriverConfig.ReadSectionValues( DriverName, List );
                rec.Strings.Assign( List );
            }
            finally
            {
                List.Free();
            }
            // Two entries are stripped after the copy, so they never reach the caller. Each entry
            // is removed only if present, and only its first occurrence. The returned count
            // excludes them.
            RemoveParam( ref rec, global::Strings.ResourceStrings.ResolveString(631114) );
            RemoveParam( ref rec, global::Strings.ResourceStrings.ResolveString(631140) );
            Result = rec.Strings.Count;
            return Result;
        }

        int IConnectionAdmin.GetDriverParams( string DriverName, TStrings Params )
        {
            return GetDriverParams( DriverName, Params ); 
        }

        /// <summary>
        /// <para>
        /// Fills in the parameters in the driver for the supplied name
        /// </para>
        /// </summary>
        /// <param name="DriverName">
        /// Driver name
        /// </param>
        /// <param name="LibraryName">
        /// Driver (proxy) library name. If the driver does not support this
        /// functionality returns an empty string.
        /// </param>
        /// <param name="VendorLibrary">
        /// Vendor's library name. If the driver does not support this
        /// functionality returns an empty string.
        /// </param>
        /// <remarks>
        /// <para>
        /// Fills in the parameters in the driver for the supplied name.
        /// </para>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal    void GetDriverLibNames( [In] string DriverName,
                ref string LibraryName, ref string VendorLibrary )
        {
            // A key missing from the driver section gives an empty string rather than an error.
            // The same holds for the vendor library below.
            LibraryName = DriverConfig.ReadString( DriverName, 
                 global::Strings.ResourceStrings.ResolveString(631162), "" );
            VendorLibrary = DriverConfig.ReadString( DriverName, 
                 global::Strings.ResourceStrings.ResolveString(631188), "" );
        }

        void IConnectionAdmin.GetDriverLibNames( string DriverName,
                ref string LibraryName, ref string VendorLibrary )
        {
            GetDriverLibNames( DriverName, ref LibraryName, ref VendorLibrary );
        }

        /// <summary>
        /// <para>
        /// Returns a list of installed connection names
        /// </para>
        /// </summary>
        /// <param name="List">
        /// Connections list to be filled. It is cleared prior to the list 
        /// population.
        /// </param>
        /// <param name="DriverName">
        /// Driver name. This is optional.
        /// </param>
        /// <returns>
        /// Returns the count of the list
        /// </returns>
        /// <remarks>
        /// <para>
        /// Returns a list of installed connection names.
        /// </para>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal    int GetConnectionNames( TStrings List, string DriverName )
        {
            int Result = 0;
            TStringList TempList;
            int i = 0;

            TempList = new TStringList();
            try
            {
                // Every section in the connection file is a connection name. The full set is
                // copied first and filtered afterwards.
                ConnectionConfig.ReadSections( TempList );
                List.Assign( TempList );
            }
            finally
            {
                TempList.Free();
            }

            //Filter to only show connections for the specified driver uses
            //ReadString because its faster than getting all of the connection values
            if( Borland.Delphi.Units.System.CompareStrings( DriverName, "" ) != 0 )
            {
                // Change notifications are held back during the deletes. EndUpdate sits in
                // finally, so the list is not left in update mode if a read raises.
                List.BeginUpdate();
                try
                {
                    // Walks from the end so that Delete(i) only shifts entries that were already
                    // checked. In a list of 3, deleting index 1 still leaves index 0 to visit.
                    for( i = List.Count - 1 ; i >= 0 ; i-- )
                    {
                        // The driver comparison ignores case. A connection without the driver key
                        // reads as an empty string, so it is removed whenever a driver filter is
                        // given.
                        if( Borland.Vcl.Units.SysUtils.AnsiCompareText( 
                           ConnectionConfig.ReadString( List.get_Strings( i ), 
                            global::Strings.ResourceStrings.ResolveString(631210), "" ), DriverName )
                             != 0 )
                        {
                            List.Delete( i );
                        }
                    }
                }
                finally
                {
                    List.EndUpdate();
                }
                
            }
            // With an empty DriverName no filtering happens, and the count covers every connection
            // section.
            Result = List.Count;
            return Result;
        }

        int IConnectionAdmin.GetConnectionNames( TStrings List, string DriverName )
        {
            return GetConnectionNames( List, DriverName ); 
        }

        /// <summary>
        /// <para>
        /// Returns the list of defined parameters for a connection.
        /// </para>
        /// </summary>
        /// <param name="ConnectionName">
        /// Connection name
        /// </param>
        /// <param name="Params">
        /// Parameters list. It is cleared prior to the list population.
        /// </param>
        /// <returns>
        /// Returns the count of the list
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal    int GetConnectionParams( [In] string ConnectionName, TStrings Params )
        {
            int Result = 0;
            TStringList TempList;

            TempList = new TStringList();
            try
            {
                // Params is replaced with the connection's name=value lines. It is not merged with
                // what it held before.
                ConnectionConfig.ReadSectionValues( ConnectionName, TempList );
                Params.Assign( TempList );
            }
            finally
            {
                TempList.Free();
            }
            Result = Params.Count;
            return Result;
        }

        int IConnectionAdmin.GetConnectionParams( string ConnectionName, TStrings Params )
        {
            return GetConnectionParams( ConnectionName, Params ); 
        }

        /// <summary>
        /// <para>
        /// Returns known values for the supplied driver parameter
        /// </para>
        /// </summary>
        /// <param name="ParamName">
        /// Parameter name
        /// </param>
        /// <param name="Values">
        /// Values list. It is cleared prior to the list population.
        /// </param>
        /// <remarks>
        /// <para>
        /// Returns known values for the supplied driver parameter.
        /// </para>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal    void GetConnectionParamValues( [In] string ParamName, TStrings Values )
        {
            TStringList TempList;

            TempList = new TStringList();
            try
            {
                // ParamName is used as a section name in the driver file. The known values are
                // that section's key names, not its values.
                DriverConfig.ReadSection( ParamName, TempList );
                Values.Assign( TempList );
            }
            finally
            {
                TempList.Free();
            }
        }

        void IConnectionAdmin.GetConnectionParamValues( string ParamName, TStrings Values )
        {
            GetConnectionParamValues( ParamName, Values );
        }


        /// <summary>
        /// <para>
        /// Adds a new connection definition to Connections registry
        /// </para>
        /// </summary>
        /// <param name="ConnectionName">
        /// Connection name
        /// </param>
        /// <param name="DriverName">
        /// Driver name to be used
        /// </param>
        /// <remarks>
        /// <para>
        /// Adds a new connection definition to Connections registry.
        /// </para>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal    void AddConnection( [In] string ConnectionName, 
                [In] string DriverName )
        {
            TStrings Params;

            // Declared as TStrings but created as TStringList. It is freed in finally even if
            // building or writing fails.
            Params = new TStringList();
            try
            {
                // Starts from the driver's parameters, which already lack the two entries
                // GetDriverParams strips.
                GetDriverParams( DriverName, Params );
                // The line built from the driver name goes in at index 0, so it is written first
                // in the new connection section.
                Params.Insert( 0, 
                        Borland.Vcl.Units.DBConnAdmin.BuildMessage( 
                        global::Strings.ResourceStrings.ResolveString(631234),
                        DriverName ) );
                // Only the first matching entry is dropped. If the name is absent, Params is
                // written unchanged.
                int Index = Params.IndexOfName( 
                         global::Strings.ResourceStrings.ResolveString(631258) );
                if( Index != -1 )
                    Params.Delete( Index );
                Borland.Vcl.Units.DBConnAdmin.WriteSectionStrings( ConnectionConfig, ConnectionName, Params );
            }
            finally
            {
                Params.Free();
            }
        }

        void IConnectionAdmin.AddConnection( string ConnectionName, string DriverName )
        {
            AddConnection( ConnectionName, DriverName );    
        }

        /// <summary>
        /// <para>
        /// Deletes an existing connection from registry
        /// </para>
        /// </summary>
        /// <param name="ConnectionName">
        /// Connection name
        /// </param>
        /// <remarks>
        /// <para>
        /// Deletes an existing connection from registry.
        /// </para>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal    void DeleteConnection( [In] string ConnectionName )
        {
            // Removes the whole section, with every parameter of the connection.
            ConnectionConfig.EraseSection( ConnectionName );
        }

        void IConnectionAdmin.DeleteConnection( string ConnectionName )
        {
            DeleteConnection( ConnectionName );
        }

        /// <summary>
        /// <para>
        /// Changes an existing connection definition in the Connections registry.
        /// </para>
        /// </summary>
        /// <param name="ConnectionName">
        /// Connection name
        /// </param>
        /// <param name="Params">
        /// Settings list
        /// </param>
        /// <remarks>
        /// <para>
        /// Changes an existing connection definition in the Connections registry.
        /// </para>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal    void ModifyConnection( [In] string ConnectionName, TStrings Params )
        {
            // Params is written as given, with no entries added or stripped.
            Borland.Vcl.Units.DBConnAdmin.WriteSectionStrings( ConnectionConfig, ConnectionName, Params );
        }

        void IConnectionAdmin.ModifyConnection( string ConnectionName, TStrings Params )
        {
            ModifyConnection( ConnectionName, Params );
        }
        

        /// <summary>
        /// <para>
        /// Renames an existing connection in the Connections registry.
        /// </para>
        /// </summary>
        /// <param name="OldName">
        /// Old connection name
        /// </param>
        /// <param name="NewName">
        /// New connection name
        /// </param>
        /// <remarks>
        /// <para>
        /// Renames an existing connection in the Connections registry.
        /// </para>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal    void RenameConnection( [In] string OldName, [In] string NewName )
        {
            TStrings Params;
            
            Params = new TStringList();
            try
            {
                // The old parameters must be read before the erase, or nothing would be left to
                // copy. If the write raises after the erase, the old section is already gone. When
                // NewName equals OldName, the section is erased and written back with the same
                // values.
                GetConnectionParams( OldName, Params );
                ConnectionConfig.EraseSection( OldName );
                Borland.Vcl.Units.DBConnAdmin.WriteSectionStrings( ConnectionConfig, NewName, Params );
            }
            finally
            {
                Params.Free();
            }
            
        }

        void IConnectionAdmin.RenameConnection( string OldName, string NewName )
        {
            RenameConnection( OldName, NewName );
        }
        


        /// <summary>
        /// <para>
        /// Modifies an existing driver definition in the Drivers registry.
        /// </para>
        /// </summary>
        /// <param name="DriverName">
        /// Driver name
        /// </param>
        /// <param name="Params">
        /// Settings list
        /// </param>
        /// <remarks>
        /// <para>
        /// Modifies an existing driver definition in the Drivers registry.
        /// </para>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal    void ModifyDriverParams( [In] string DriverName, TStrings Params )
        {
            Borland.Vcl.Units.DBConnAdmin.WriteSectionStrings( DriverConfig, DriverName, Params );
        }

        void IConnectionAdmin.ModifyDriverParams( string DriverName, TStrings Params )
        {
            ModifyDriverParams( DriverName, Params );
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public    TConnectionAdmin()
        {
            // The driver file must exist before any ini file is opened. If it is missing, an error
            // naming the path is raised and the connection file is never checked.
            string FileName = Borland.Vcl.Units.SqlExpr.GetDriverRegistryFile( true );
            if( ! Borland.Vcl.Units.SysUtils.FileExists( FileName ) )
                Borland.Vcl.Units.Db.DatabaseErrorFmt( Borland.Delphi.Units.System.LoadResStringForType( typeof(Borland.Vcl.Units.SqlConst), 
                     global::Strings.ResourceStrings.ResolveString(631288) ),
                    new object[] { FileName }, null );
            DriverConfigFile = new TIniFile( FileName );
            // Checked only after the driver file has been opened. A missing connection file raises
            // with that file's path.
            FileName = Borland.Vcl.Units.SqlExpr.GetConnectionRegistryFile( true );
            if( ! Borland.Vcl.Units.SysUtils.FileExists( FileName ) )
                Borland.Vcl.Units.Db.DatabaseErrorFmt( Borland.Delphi.Units.System.LoadResStringForType( typeof(Borland.Vcl.Units.SqlConst), 
                     global::Strings.ResourceStrings.ResolveString(631376) ),
                    new object[] { FileName }, null );
            ConnectionConfigFile = new TIniFile( FileName );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual  void Dispose()
        {
            // A repeated Dispose does nothing. The connection file is freed before the driver
            // file, and both fields keep their references afterwards.
            if( ! Disposed_ )
            {
                ConnectionConfigFile.Free();
                DriverConfigFile.Free();
                Disposed_ = true;
            }
        }

        [Browsable(false)]
        public TIniFile ConnectionConfig
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the instance owned by this admin. Callers must not free it.
                return ConnectionConfigFile;
            }
        }

        [Browsable(false)]
        public TIniFile DriverConfig
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the instance owned by this admin. Callers must not free it.
                return DriverConfigFile;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public    void Free()
        {
            Borland.Delphi.TObjectHelper.Free( this );
        }

        [return: Borland.Delphi.TAliasType( typeof(Borland.Delphi.ComponentClassType) )]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public    Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType( this );
        }

        /// <summary>
        /// This and the following static helpers act on the class reference passed as Self, not on
        /// an instance.
        /// </summary>
        [Borland.Delphi.TMethodAttribute( ExtendedParams ), MethodImpl(MethodImplOptions.NoInlining)]
        public static string ClassName( Borland.Vcl.TConnectionAdmin.ConnectionAdminFactory Self )
        {
            return Borland.Delphi.TObjectHelper.ClassName( Self );
        }

        [Borland.Delphi.TMethodAttribute( ExtendedParams ), MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ClassNameIs( Borland.Vcl.TConnectionAdmin.ConnectionAdminFactory Self, 
                [In] string Name )
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs( Self, Name );
        }

        [Borland.Delphi.TMethodAttribute( ExtendedParams ), MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType( typeof(Borland.Delphi.ComponentClassType) )]
        public static Borland.Delphi.ComponentClassType ClassParent( Borland.Vcl.TConnectionAdmin.ConnectionAdminFactory Self )
        {
            return Borland.Delphi.TObjectHelper.ClassParent( Self );
        }

        [Borland.Delphi.TMethodAttribute( ExtendedParams ), MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Type ClassInfo( Borland.Vcl.TConnectionAdmin.ConnectionAdminFactory Self )
        {
            return Borland.Delphi.TObjectHelper.ClassInfo( Self );
        }

        [Borland.Delphi.TMethodAttribute( ExtendedParams ), MethodImpl(MethodImplOptions.NoInlining)]
        public static bool InheritsFrom( Borland.Vcl.TConnectionAdmin.ConnectionAdminFactory Self, 
                Borland.Delphi.ComponentClassType AClass )
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom( Self, AClass );
        }

        [Borland.Delphi.TMethodAttribute( ExtendedParams ), MethodImpl(MethodImplOptions.NoInlining)]
        public static MemberInfo MethodAddress( Borland.Vcl.TConnectionAdmin.ConnectionAdminFactory Self, 
                [In] string AName )
        {
            return Borland.Delphi.TObjectHelper.MethodAddress( Self, AName );
        }

        [Borland.Delphi.TMethodAttribute( ExtendedParams ), MethodImpl(MethodImplOptions.NoInlining)]
        public static string MethodName( Borland.Vcl.TConnectionAdmin.ConnectionAdminFactory Self, 
                MemberInfo ACode )
        {
            return Borland.Delphi.TObjectHelper.MethodName( Self, ACode );
        }

        /// <summary>
        /// Instance-level helper. Unlike the static class helpers above, it passes this object
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public    object FieldAddress( [In] string AName )
        {
            return Borland.Delphi.TObjectHelper.FieldAddress( this, AName );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public    void Dispatch( ref object Message )
        {
            Borland.Delphi.TObjectHelper.Dispatch( this, ref Message );
        }
    }
}
