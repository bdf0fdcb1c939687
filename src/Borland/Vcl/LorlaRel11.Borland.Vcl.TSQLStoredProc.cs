using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    /// <summary>
    /// <para>
    /// TSQLStoredProc executes a stored procedure and returns any output parameters
    /// that are set
    /// </para>
    /// </summary>
    [Borland.Delphi.TUnitName( "Borland.Vcl.SqlExpr" )]
    public class TSQLStoredProc : TCustomSQLDataSet 
    {
        /// <summary>
        /// Class-reference object for TSQLStoredProc. CreateNestedDataSetInstance builds a new
        /// stored procedure owned by AOwner.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class    StoredProcFactory : TCustomSQLDataSet.ClassRegistrar 
        {
            public static Borland.Vcl.TSQLStoredProc.StoredProcFactory ProcInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public    StoredProcFactory() :
                    base()
            {
                this.FInstanceTypeHandle = typeof(Borland.Vcl.TSQLStoredProc).TypeHandle;
                // The parent is TCustomSQLDataSet's registrar, so walking up the class-parent
                // chain reaches the base dataset class.
                this.FClassParent = TCustomSQLDataSet.ClassRegistrar.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static StoredProcFactory()
            {
                ProcInstance = new Borland.Vcl.TSQLStoredProc.StoredProcFactory();
                System.Type hgtTypeX = typeof(Borland.Vcl.TSQLStoredProc);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(hgtTypeX.TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override  object CreateNestedDataSetInstance( System.ComponentModel.Component AOwner )
            {
                object Result = new Borland.Vcl.TSQLStoredProc( AOwner );
                return Result;
            }
        }

        internal string CurrentStoredProc;
        internal string CurrentPackage;

        /// <summary>
        /// <para>
        /// Sets the StoredProcName property without the sync call to StoredProcName
        /// </para>
        /// </summary>
        /// <param name="AName">
        /// Stored Procedure Name
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  void SetStoredProcName( string AName )
        {
            // Runs even when the name is unchanged. It always resets the command text and drops
            // the cached procedure parameters, so they are rebuilt for the current name.
            CurrentStoredProc = AName;
            SetCommandText( AName );
            if( procParamList != null )
                Borland.Vcl.Units.SqlExpr.FreeProcParams( ref procParamList );
        }

        /// <summary>
        /// <para>
        /// Sets the PackageName property without the sync call to PackageName
        /// </para>
        /// </summary>
        /// <param name="AName">
        /// Package name
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  void SetPackageName( string AName )
        {
            // Acts only when the package really changes. A change clears the stored procedure name
            // and command text, so a procedure from the old package is never kept.
            if( Borland.Delphi.Units.System.CompareStrings( CurrentPackage, AName ) != 0 )
            {
                CurrentPackage = AName;
                schemaDescriptor.PackageName = AName;
                if( procParamList != null )
                    Borland.Vcl.Units.SqlExpr.FreeProcParams( ref procParamList );
                
                CurrentStoredProc = "";
                SetCommandText( "" );
            }
        }

        /// <summary>
        /// <para>
        /// Creates the component
        /// </para>
        /// </summary>
        /// <param name="AOwner">
        /// Component Owner
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public    TSQLStoredProc( System.ComponentModel.Component AOwner ) :
                base( AOwner )
        {
            // Commands run as stored procedure calls, with metadata lookup enabled from creation.
            commandKind = TSQLCommandType.ctStoredProc;
            metadataEnabled = true;
        }

        /// <summary>
        /// <para>
        /// Executes stored procedure
        /// </para>
        /// </summary>
        /// <returns>
        /// Returns the number of rows affected
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int ExecProc()
        {
            int Result = 0;
            // Returns the value ExecSQL gives, which is documented above as the number of rows
            // affected.
            Result = ExecSQL( false );
            return Result;
        }

        /// <summary>
        /// <para>
        /// Moves to next record set
        /// </para>
        /// </summary>
        /// <returns>
        /// Returns this data set when a next record set is open, otherwise null
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public    TCustomSQLDataSet NextRecordSet()
        {
            TCustomSQLDataSet Result = null;
            // The flag stays true only while the dataset reopens. It is reset in finally even if
            // opening raises.
            supportsMultipleResults = true;
            SetState( TDataSetState.dsInactive );
            CloseCursor();
            // Marks the field definitions as stale, so they are read again for the next result
            // set, whose columns can differ.
            if( FieldDefs != null )
                FieldDefs.Updated = false;
             
            try
            {
                Active = true;
            }
            finally
            {
                supportsMultipleResults = false;
            }
            // With no reader after reopening there is no further result set, and null is returned.
            if( dbxReader != null )
                Result = this;

            return Result;
        }

        /// <summary>
        /// <para>
        /// Prepares statement
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override     void PrepareStatement()
        {
            // An empty SQL text is rebuilt from the remembered procedure name. That also drops any
            // cached procedure parameters.
            if( Borland.Delphi.Units.System.CompareStrings( sqlText, "" ) == 0 )
                SetStoredProcName( CurrentStoredProc );
                
            string CommandTextX = "";
            // If the command text is still empty, an error is raised with this dataset as the
            // component.
            if( string.IsNullOrEmpty( CommandText ) )
                Borland.Vcl.Units.Db.DatabaseError( Borland.Delphi.Units.System.LoadResStringForType( typeof(Borland.Vcl.Units.SqlConst), 
                    global::Strings.ResourceStrings.ResolveString(631464) ), this );
            PrepareCommand( false );
            dbxCommand.CommandType = global::Strings.ResourceStrings.ResolveString(631546);
            // The procedure name is prefixed with the schema owner only when an owner is set.
            if( Borland.Delphi.Units.System.CompareStrings( schemaOwner, "" ) != 0 )
                CommandTextX = QualifyName( schemaOwner + 
                    global::Strings.ResourceStrings.ResolveString(631588) + 
                    nativeSql, true );
            else
                CommandTextX = QualifyName( nativeSql, true );
            // A package name replaces the schema-qualified text instead of adding to it. With
            // owner S, package P and procedure X, the text built is QualifyName(P + separator +
            // X), and S is dropped.
            if( Borland.Delphi.Units.System.CompareStrings( CurrentPackage, "" ) != 0 )
                CommandTextX = QualifyName( CurrentPackage + 
                    global::Strings.ResourceStrings.ResolveString(631594) + 
                    nativeSql, true );
             
            dbxCommand.Text = CommandTextX;
            // The command's parameter count is sized from Params before Prepare runs.
            dbxCommand.Parameters.SetCount( Params.Count );
            dbxCommand.Prepare();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TSQLStoredProc()
        {
            // Initializes the SqlExpr unit before any stored procedure member runs.
            System.Type hgtTypeX = typeof(Borland.Vcl.Units.SqlExpr);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(hgtTypeX.TypeHandle);
        }

        /// <summary>
        /// <para>
        /// Returns the maximum size of a blob that SQL Links will return
        /// </para>
        /// </summary>
        [DefaultValue(0), Browsable(true)]
        public int MaxBlobSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.MaxBlobSize;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.MaxBlobSize = value;
            }
        }

        /// <summary>
        /// <para>
        /// Sets if TQuery does class checks to only use TParam types
        /// </para>
        /// </summary>
        [Browsable(true), DefaultValue((short)-1)]
        public bool ParamCheck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.ParamCheck;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ParamCheck = value;
            }
        }

        /// <summary>
        /// <para>
        /// Returns the parameters as a TParams object
        /// </para>
        /// </summary>
        [Browsable(true)]
        public TParams Params
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Params;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                base.Params = value;
            }
        }

        /// <summary>
        /// <para>
        /// Name of the package on the server
        /// </para>
        /// </summary>
        [Browsable(true)]
        public string PackageName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the cached field. It is set only through SetPackageName.
                return CurrentPackage;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetPackageName( value );
            }
        }

        /// <summary>
        /// <para>
        /// Name of the associated active connection component for this query
        /// </para>
        /// </summary>
        [Browsable(true)]
        public TSQLConnection SQLConnection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.SQLConnection;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                base.SQLConnection = value;
            }
        }

        /// <summary>
        /// <para>
        /// Name of the stored procedure on the server
        /// </para>
        /// </summary>
        [Browsable(true)]
        public string StoredProcName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the cached field. It is set through SetStoredProcName and cleared when
                // the package changes.
                return CurrentStoredProc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetStoredProcName( value );
            }
        }
	}
}
