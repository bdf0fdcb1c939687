namespace Borland.Vcl {
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    /// <summary>TSQLQuery</summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.SqlExpr")]
    public class TSQLQuery : Borland.Vcl.TCustomSQLDataSet {
        
        internal Borland.Vcl.TStrings sqlLines;
        
        internal string currentSql;
        
        /// <summary>Handles changes to the SQL text.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void OnSqlChanged(object a) {
            // While the component is being streamed in (csReading), the dataset is not closed, and
            // no change event is raised. The text only gets its parameter markers parsed, so
            // loading a form cannot reopen or reset a query.
            if (((TComponentHelper.get_ComponentState(this) 
                        & Borland.Vcl.TComponentState.csReading) 
                        == 0)) {
                Close();
                // Called with false before the text is reparsed, so state derived from the old SQL
                // is not carried over to the new text.
                SetPrepared(false);
                // Parameters are rebuilt from the text when ParamCheck is on, and always at design
                // time. That way the designer's parameter list follows every edit. With ParamCheck
                // off at run time, the text is taken as it is and Params is left untouched.
                if ((ParamCheck 
                            || ((TComponentHelper.get_ComponentState(this) 
                            & Borland.Vcl.TComponentState.csDesigning) 
                            != 0))) {
                    sqlText = SQL.Text;
                    currentSql = sqlText;
                    // The command text and currentSql are set before this call, so it works from the new
                    // text.
                    ResolveParams(null, false);
                }
                else {
                    currentSql = SQL.Text;
                }
                // dePropertyChange is raised only outside csReading. Linked controls and designers
                // are told once per real edit.
                DataEvent(Borland.Vcl.TDataEvent.dePropertyChange, null);
            }
            else {
                currentSql = paramList.ParseSQL(SQL.Text, false);
            }
            // This runs on both paths, so the command text always matches currentSql after any
            // change to SQL.
            SetFCommandText(currentSql);
        }
        
        /// <summary>TSQLQuery.SetSQLProperty</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AssignSql(Borland.Vcl.TStrings a) {
            // The dataset is closed and the lines replaced only when the incoming text differs.
            // Assigning the same text leaves an open dataset open.
            if ((Borland.Delphi.Units.System.CompareStrings(SQL.Text, a.Text) 
                        != 0)) {
                Close();
                // BeginUpdate/EndUpdate wrap the Assign so that OnSqlChanged runs once, on
                // EndUpdate, instead of once per line. The finally keeps the update count balanced
                // if Assign throws.
                SQL.BeginUpdate();
                try {
                    SQL.Assign(a);
                }
                finally {
                    SQL.EndUpdate();
                }
            }
        }
        
        /// <summary>TSQLQuery.Create</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TSQLQuery(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
            // This runs before any field is touched, so the runtime is set up even when this is
            // the first type used.
            Bootstrap.RuntimeInitializer.Initialize();
            commandKind = Borland.Vcl.TSQLCommandType.ctQuery;
            sqlLines = new Borland.Vcl.TStringList();
            supportsMultipleResults = false;
            (SQL as Borland.Vcl.TStringList).set_OnChange(new TNotifyEvent(OnSqlChanged));
        }
        
        /// <summary>TSQLQuery.Destroy</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose() {
            // Disposed_ guards against a second Dispose, which would free sqlLines twice. It is
            // set only after base.Dispose returns.
            if (!(Disposed_)) {
                sqlLines.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        /// <summary>TSQLQuery.ExecSQL</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override int ExecSQL([System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool ExecDirect) {
            return base.ExecSQL(ExecDirect);
        }
        
        /// <summary>TSQLQuery.PrepareStatement</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void PrepareStatement() {
            // When the command text is empty, SQL is assigned to itself to
            // refresh the prepared text. AssignSql returns early unless the texts differ.
            if ((Borland.Delphi.Units.System.CompareStrings(sqlText, "") 
                        == 0)) {
                AssignSql(SQL);
            }
            Borland.Vcl.TSQLToken TokenType;
            int Pos;
            string NewSQL;
            string Token;
            string tmpCommand = this.CommandText;
            // A null or empty CommandText raises a database error before any tokenizing or
            // preparing is tried.
            if (0 
                        == (tmpCommand?.Length ?? 0)) {
                Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(503078)), this);
            }
            TokenType = Borland.Vcl.TSQLToken.stUnknown;
            Pos = 1;
            // Only the first token is read, starting at position 1, with identifier case taken
            // from the connection. It decides whether this is a select.
            TokenType = Borland.Vcl.Units.SqlExpr.NextSqlToken(CommandText, ref Pos, out Token, TokenType, Borland.Vcl.Units.SqlExpr.GetIdentifierCase(connectionRef));
            if ((TokenType 
                        == Borland.Vcl.TSQLToken.stSelect)) {
                // Each prepared statement that starts with SELECT adds one to the connection's
                // open-statement count. Anything that releases such a statement is expected to
                // lower it again.
                connectionRef.OpenStatementCount++;
            }
            PrepareCommand(false);
            NewSQL = nativeSql;
            dbxCommand.CommandType = dbxCommandType;
            dbxCommand.Text = NewSQL;
            // The command's parameter slots are sized to Params.Count before Prepare, so the count
            // must already match the markers in NewSQL.
            dbxCommand.Parameters.SetCount(Params.Count);
            dbxCommand.Prepare();
        }
        
        [System.ComponentModel.Browsable(false)]
        public int RowsAffected {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.RowsAffected;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string Text {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This returns the processed text held in currentSql, which may differ from
                // SQL.Text once parameters are parsed.
                return currentSql;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TDataSource DataSource {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.DataSource;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.DataSource = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(((short)(0)))]
        public bool GetMetadata {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.GetMetadata;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.GetMetadata = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(0)]
        public int MaxBlobSize {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.MaxBlobSize;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.MaxBlobSize = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(((short)(-1)))]
        [System.ComponentModel.Browsable(true)]
        public bool ParamCheck {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.ParamCheck;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.ParamCheck = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TParams Params {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Params;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In()]
            set {
                base.Params = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TStrings SQL {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.sqlLines;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Setting SQL copies the lines into the owned list and never replaces the list
                // itself. The OnChange handler attached in the constructor therefore stays in
                // place.
                AssignSql(value);
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TSQLConnection SQLConnection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.SQLConnection;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In()]
            set {
                base.SQLConnection = value;
            }
        }
        
        /// <summary>Initialization of TSQLQuery</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TSQLQuery() {
            Bootstrap.RuntimeInitializer.Initialize();
            // This forces the unit's static initializer to run before any TSQLQuery is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);
        }
        
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class QueryFactory : Borland.Vcl.TCustomSQLDataSet.ClassRegistrar {
            
            public static Borland.Vcl.TSQLQuery.QueryFactory Instance;
            
            /// <summary>TSQLQuery.TSQLQueryClass.Create</summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public QueryFactory() {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(Borland.Vcl.TSQLQuery).TypeHandle;
                FClassParent = Borland.Vcl.TCustomSQLDataSet.ClassRegistrar.Instance;
            }
            
            /// <summary>Initialization of TSQLQueryClass</summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static QueryFactory() {
                Bootstrap.RuntimeInitializer.Initialize();
                // The singleton is created before TSQLQuery's static constructor is forced to run.
                Instance = new Borland.Vcl.TSQLQuery.QueryFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TSQLQuery).TypeHandle);
            }
            
            /// <summary>TSQLQuery.TSQLQueryClass.Create</summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateNestedDataSetInstance(System.ComponentModel.Component AOwner) {
                object Result = new Borland.Vcl.TSQLQuery(AOwner);
                return Result;
            }
        }
    }
}
