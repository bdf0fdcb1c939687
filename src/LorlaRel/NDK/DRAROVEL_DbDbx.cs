#if !NETWINAPI
#pragma warning disable 219,612,618,168
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace LorlaRel.NDK
{
    /// <summary>
    ///   DbDbx database handling class.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisDbDbx")]
    public class DRAROVEL_DbDbx 
    : 
    DRAROVEL_DbAbstract
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class DbDbxClassInfo : DRAROVEL_DbAbstract.TypeReference
        {
            /// <summary>
            ///   Singleton for the DRAROVEL_DbDbx class object.
            /// </summary>
            public new static LorlaRel.NDK.DRAROVEL_DbDbx.DbDbxClassInfo Instance;
            
            // Constructor for the class information.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DbDbxClassInfo( ) : base( )
            {
                FInstanceTypeHandle = typeof(DRAROVEL_DbDbx).TypeHandle;
                FClassParent = DRAROVEL_DbAbstract.TypeReference.SharedInstance;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            static DbDbxClassInfo( )
            {
                DRAROVEL_DbDbx.DbDbxClassInfo.Instance=new  LorlaRel.NDK.DRAROVEL_DbDbx.DbDbxClassInfo() ;
                RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_DbDbx).TypeHandle);
            }
            
            // Creates a new instance of the class.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object GetDefaultValue( )
            {
                object result=null;
                result=new DRAROVEL_DbDbx() ;
                return result;
            }
        }
        
        /// <summary>
        ///   State of a single query cursor.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=8)]
        internal struct CursorState
        {
            /// <summary>
            ///   For internal use only
            /// </summary>
            public bool IsOpen;
            
            /// <summary>
            ///   For internal use only
            /// </summary>
            public Borland.Vcl.TSQLQuery Query;
            
            /// <summary>
            ///   For internal use only
            /// </summary>
            public DRAROVEL_DbDbx.CursorState.FieldBinding[] Bindings;
            
            /// <summary>
            ///   For internal use only
            /// </summary>
            public string LastSql;
            
            /// <summary>
            ///   For internal use only
            /// </summary>
            public Borland.Vcl.TField UidField;
            
            /// <summary>
            ///   For internal use only
            /// </summary>
            public Borland.Vcl.TField ShapeTypeField;
            
            /// <summary>
            ///   For internal use only
            /// </summary>
            public Borland.Vcl.TField XminField;
            
            /// <summary>
            ///   For internal use only
            /// </summary>
            public Borland.Vcl.TField YminField;
            
            /// <summary>
            ///   For internal use only
            /// </summary>
            public Borland.Vcl.TField GeomField;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            static CursorState()
            {
                RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDbDbx).TypeHandle);
            }
            
            /// <summary>
            ///   Field bound to a cursor column.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack=8)]
            internal struct FieldBinding
            {
                /// <summary>
                ///   For internal use only
                /// </summary>
                public Borland.Vcl.TField Field;
                
                /// <summary>
                ///   For internal use only
                /// </summary>
                public string FieldName;
                
                [MethodImpl(MethodImplOptions.NoInlining)]
                static FieldBinding()
                {
                    RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDbDbx).TypeHandle);
                }
            }
        }
        
        private const int VarTypeByte = 17;
        
        /// <summary>
        ///   For internal use only
        /// </summary>
        internal Borland.Vcl.TSQLConnection SharedConnectionHandle;
#pragma warning disable 1591
        internal Borland.Vcl.TSQLConnection MainConnection;
        
        /// <summary>
        ///   For internal use only
        /// </summary>
        internal DRAROVEL_DbDbx.CursorState[] Cursors;
        
        /// <summary>
        ///   For internal use only
        /// </summary>
        internal Borland.Vcl.TSQLQuery[] Tables;
        
        /// <summary>
        ///   For internal use only
        /// </summary>
        internal Borland.Vcl.TParams[] TableParams;
        
        /// <summary>
        ///   For internal use only
        /// </summary>
        internal Borland.Vcl.TTransactionDesc TransactionDesc;
        internal byte[] GeomBuffer;
        
        /// <summary>
        ///   For internal use only
        /// </summary>
        internal object GeomVariant;
        
        /// <summary>
        ///   For internal use only
        /// </summary>
        internal bool GeomVarFlag;

#pragma warning restore 1591
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void sqlTableUpdateParams(
             [In]  int _idx
        )
        {
            int i ;
            Borland.Vcl.TParam par ;
            TableParams[_idx].Clear(  ) ;
            for ( i = 0; i <= Tables[_idx].Fields.Count - 1; i++ )
            {
                if ( (int)(Tables[_idx].Fields[i].DataType)==(int)(Borland.Vcl.TFieldType.@ftBCD) || (int)(Tables[_idx].Fields[i].DataType)==(int)(Borland.Vcl.TFieldType.@ftFMTBcd) )
                 {
                    par = ((Borland.Vcl.TParam)((object)TableParams[_idx].Add(  )));
                    par.Name = Tables[_idx].Fields[i].FieldName ;
                    par.DataType = Tables[_idx].Fields[i].DataType ;
                    par.Size = Tables[_idx].Fields[i].DataSize ;
                    par.NumericScale = Tables[_idx].Fields[i].Size ;
                    par.Bound = true ;
                    par.Clear(  ) ;
                }
                else
                 {
                    ((Borland.Vcl.TParam)((object)TableParams[_idx].Add(  ))).AssignField( Tables[_idx].Fields[i] ) ;
                }
            }
        }
                
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlConnect(
             [In]  Borland.Vcl.TStrings _sqlParameters
        )
        {
            string secmem ;
            string secmemUpper ;
            bool secUserName ;
            DRAROVEL_SharedConnections sdk ;
            string host, port, user, role ;
            Borland.Vcl.TStringList path ;
            object TempObj1 ;
            
            if ( SharedConnection == null )
            {
                if ( ( MainConnection == null ) || ( ( MainConnection != null ) && !MainConnection.Connected ) )
                {
                    secmem =   _sqlParameters.get_Values( Strings.ResourceStrings.ResolveString( 502890 ) ) ;
                    path = new Borland.Vcl.TStringList() ;
                    try
                    {
                        path.Assign( _sqlParameters ) ;
                        path.set_Values( Strings.ResourceStrings.ResolveString( 502916 ), "" ) ;
                        sdk = LorlaRel.NDK.Units.GisSharedConnections.SharedConnections(  ) ;
                        host =   _sqlParameters.get_Values( Strings.ResourceStrings.ResolveString( 502930 ) ) ;
                        port =   _sqlParameters.get_Values( Strings.ResourceStrings.ResolveString( 502954 ) ) ;
                        user =   _sqlParameters.get_Values( Strings.ResourceStrings.ResolveString( 502984 ) ) ;
                        role =   _sqlParameters.get_Values( Strings.ResourceStrings.ResolveString( 503006 ) ) ;
                        if ( Borland.Delphi.Units.System.CompareStrings( secmem, Strings.ResourceStrings.ResolveString( 503032 ) ) == 0 )
                        {
                            secUserName = true ;
                        }
                        else
                        {
                            if ( !string.IsNullOrEmpty( secmem ) )
                            {
                                secmemUpper = secmem.ToUpper();
                            }
                            else
                            {
                                secmemUpper = "";
                            }
                            secUserName = Borland.Delphi.Units.System.CompareStrings( secmemUpper, Strings.ResourceStrings.ResolveString( 503038 ) ) == 0;
                        }
                        MainConnection = sdk.OpenDBX( host, port, user, role, secUserName, path );
                    }
                    finally
                    {
                        TempObj1 = path;
                        LorlaRel.NDK.Units.GisDefs.FreeObject( ref TempObj1 );
                        path = TempObj1 as Borland.Vcl.TStringList;
                    }
                }
                sqlQueryClose( 0) ;
                sqlTableClose( 0) ;
                sqlTableClose( 1) ;
            }
            else
            {
                if ( !object.Equals( Cursors[0].Query.SQLConnection, SharedConnection ) )
                {
                    Cursors[0].Query.SQLConnection = (SharedConnection) ;
                    Tables[0].SQLConnection = (SharedConnection) ;
                    Tables[1].SQLConnection = (SharedConnection) ;
                }
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlDisconnect(
        )
        {
            int i ;
            sqlQueryClose( 0) ;
            Cursors[0].Query.SQLConnection = null ;
            for ( i = 0; i <= 1; i++ )
            {
                sqlTableClose( i ) ;
                Tables[i].SQLConnection = null ;
            }
            if ( SharedConnection == null )
            {
                LorlaRel.NDK.Units.GisSharedConnections.SharedConnections().CloseDBX( MainConnection ) ;
                MainConnection = null;
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlTransactUpdateStart(
        )
        {
            if ( options.UpdateTransact && ( SharedConnection == null ) )
            {
                TransactionDesc.TransactionID = 1 ;
                TransactionDesc.IsolationLevel = Borland.Vcl.TTransIsolationLevel.@xilREADCOMMITTED ;
                MainConnection.StartTransaction(  TransactionDesc ) ;
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlTransactUpdateCommit(
        )
        {
            if ( options.UpdateTransact && ( SharedConnection == null ) )
            {
                MainConnection.Commit(  TransactionDesc ) ;
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlTransactRestructStart(
        )
        {
            if ( options.RestructTransact && ( SharedConnection == null ) )
            {
                TransactionDesc.TransactionID = 1 ;
                TransactionDesc.IsolationLevel = Borland.Vcl.TTransIsolationLevel.@xilREADCOMMITTED ;
                MainConnection.StartTransaction(  TransactionDesc ) ;
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlTransactRestructCommit(
        )
        {
            if ( options.RestructTransact && ( SharedConnection == null ) )
            {
                MainConnection.Commit(  TransactionDesc ) ;
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlQueryClose(
             [In]  int _cursor
        )
        {
            if ( Cursors[_cursor].Query != null )
            {
                if ( Cursors[_cursor].Query.Active )
                {
                    Cursors[_cursor].Query.Close(  ) ;
                }
                Cursors[_cursor].Query.Free(  ) ;
            }
            Cursors[_cursor].Query = new Borland.Vcl.TSQLQuery(null) ;
            if ( SharedConnection == null )
            {
                Cursors[_cursor].Query.SQLConnection = MainConnection ;
            }
            else
            {
                Cursors[_cursor].Query.SQLConnection = (SharedConnection) ;
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlTableClose(
             [In]  int _id
        )
        {
            if ( Tables[_id] != null )
            {
                if ( Tables[_id].Active )
                {
                    Tables[_id].Close(  ) ;
                }
                Tables[_id].Free(  ) ;
            }
            Tables[_id] = new Borland.Vcl.TSQLQuery(null) ;
            if ( SharedConnection == null )
            {
                Tables[_id].SQLConnection = MainConnection ;
            }
            else
            {
                Tables[_id].SQLConnection = (SharedConnection) ;
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlTablePost(
             [In]  int _id
        )
        {
            Tables[_id].ExecSQL(  false ) ;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlTableOpenRead(
             [In]  int _id, 
             [In]  string _query
        )
        {
            Tables[_id].SQL.Text = _query ;
            Tables[_id].Open(  ) ;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlQueryPost(
        )
        {
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlTableOpenWrite(
             [In]  int _id, 
             [In]  string _query
        )
        {
            int i ;
            string tmp ;
            tmp = _query + (@" where 1 = 2") ;
            if ( Borland.Delphi.Units.System.CompareStrings( Tables[_id].SQL.Text, tmp ) != 0 )
            {
                Tables[_id].Params.Clear(  ) ;
                Tables[_id].SQL.Text = tmp ;
            }
            for ( i = 0; i <= Tables[_id].Params.Count - 1; i++ )
            {
                Tables[_id].Params[ i].Assign(((Borland.Vcl.TParam)((object)TableParams[_id].ParamByName(Tables[_id].Params[ i].Name)))) ;
                Tables[_id].Params[ i].Clear(  ) ;
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlTableAppend(
             [In]  int _id, 
             [In]  string _query
        )
        {
            int i ;
            string tmp ;
            tmp = _query + (@" where 1 = 1") ;
            if ( Borland.Delphi.Units.System.CompareStrings( Tables[_id].SQL.Text, tmp ) != 0 )
            {
                Tables[_id].Params.Clear(  ) ;
                Tables[_id].SQL.Text = tmp ;
            }
            if ( TableParams[_id].Count > 0 )
            {
                for ( i = 0; i <= Tables[_id].Params.Count - 1; i++ )
                {
                    Tables[_id].Params[ i].Assign(((Borland.Vcl.TParam)((object)TableParams[_id].ParamByName(Tables[_id].Params[ i].Name)))) ;
                    Tables[_id].Params[ i].Clear(  ) ;
                }
            }
            else
            {
                for ( i = 0; i <= Tables[_id].Params.Count - 1; i++ )
                {
                    Tables[_id].Params[ i].Clear(  ) ;
                }
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlQueryAppend(
             [In]  string _query
        )
        {
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlQueryOpen(
             [In]  string _query, 
             [In]  int _cursor
        )
        {
            string query ;
            query = _query;
            if ( Cursors[_cursor].Query.Active )
            {
                if ( Borland.Delphi.Units.System.CompareStrings( Cursors[_cursor].LastSql, query ) == 0 )
                {
                    try
                    {
                        if ( !Cursors[_cursor].Query.Bof )
                        {
                            Cursors[_cursor].Query.First(  ) ;
                        }
                    }
                    catch (Exception) 
                    {
                        sqlQueryClose( _cursor) ;
                    }
                }
                else
                {
                    sqlQueryClose( _cursor) ;
                }
            }
            if ( !Cursors[_cursor].Query.Active )
            {
                if ( FOnSQLExecute != null )
                {
                    FOnSQLExecute( query ) ;
                }
                Cursors[_cursor].Query.SQL.Text = query ;
                Cursors[_cursor].Query.Open(  ) ;
            }
            Cursors[_cursor].LastSql = query ;
            Cursors[_cursor].UidField = null ;
            Cursors[_cursor].ShapeTypeField = null ;
            Cursors[_cursor].XminField = null ;
            Cursors[_cursor].YminField = null ;
            Cursors[_cursor].GeomField = null ;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlExec(
             [In]  string _command
        )
        {
            if ( !string.IsNullOrEmpty( _command ) )
            {
                if ( FOnSQLExecute != null )
                {
                    FOnSQLExecute( _command ) ;
                }
                if ( SharedConnection != null )
                {
                    SharedConnection.ExecuteDirect( _command ) ;
                }
                else
                {
                    MainConnection.ExecuteDirect( _command ) ;
                }
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlQueryMoveFirst(
             [In]  int _cursor
        )
        {
            Cursors[_cursor].Query.First(  ) ;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlQueryMoveNext(
             [In]  int _cursor
        )
        {
            Cursors[_cursor].Query.Next(  ) ;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool sqlQueryEof(
             [In]  int _cursor
        )
        {
            bool result;
            result =  !Cursors[_cursor].Query.Active ;
            if ( !result )
            {
                result = Cursors[_cursor].Query.Eof ;
            }
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool sqlTableEof(
             [In]  int _id
        )
        {
            bool result;
            result =  !Tables[_id].Active ;
            if ( !result )
            {
                result = Tables[_id].Eof ;
                if ( result )
                {
                    sqlTableClose( 0) ;
                }
            }
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int sqlQueryGetFieldIndex(
             [In]  string _name, 
             [In]  int _cursor
        )
        {
            int result;
            int i ;
            result = -1;
            for ( i = 0; i <= Cursors[_cursor].Query.Fields.Count - 1; i++ )
            {
                if ( Borland.Vcl.Units.SysUtils.CompareText( Cursors[_cursor].Query.Fields[i].FieldName, _name )==0 )
                 {
                    result = i ;
                    break;
                }
            }
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.Variant()]
        public override object sqlQueryGetField(
             [In]  string _name, 
             [In]  int _cursor
        )
        {
            object result;
            try
            {
                result = LorlaRel.NDK.Units.GisDefs.ConvertDBFieldCP( Cursors[_cursor].Query.FieldByName(  _name ), FiCodePage, FiOutCodePage );
            }
            catch (Exception) 
            {
                result = Borland.Vcl.Units.Variants.Unassigned(  ) ;
            }
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.Variant()]
        public override object sqlQueryGetFieldById(
             [In]  int _id, 
             [In]  int _cursor
        )
        {
            object result;
            try
            {
                result = LorlaRel.NDK.Units.GisDefs.ConvertDBFieldCP( Cursors[_cursor].Query.Fields[(_id)], FiCodePage, FiOutCodePage );
            }
            catch (Exception) 
            {
                result = Borland.Vcl.Units.Variants.Unassigned(  ) ;
            }
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.Variant()]
        public override object sqlTableGetField(
             [In]  int _id, 
             [In]  string _name
        )
        {
            object result = default(object);
            result = Tables[_id].get_FieldValues( _name ) ;
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlTableSetField(
             [In]  int _id, 
             [In]  string _name, 
             [In] [Borland.Vcl.Variant] object _val, 
             [In]  int _defSize
        )
        {
            Borland.Vcl.TParam param ;
            int fsize ;
            if ( !string.IsNullOrEmpty( _name ) )
            {
                param = Tables[_id].Params.ParamByName( _name ) ;
                switch ( LorlaRel.NDK.Units.GisDefs.GetVariantType( _val ) )
                {
                    case DRAROVEL_VariantType.gisVarFloat:
                    {
                        param.Value = FormatFloatForDb( this, Convert.ToDouble( _val ) );
                        break;
                    }
                    case DRAROVEL_VariantType.gisVarBoolean:
                    {
                        try
                        {
                            if ( (int)(param.DataType)==(int)(Borland.Vcl.TFieldType.@ftBoolean) )
                            {
                                param.Value = _val ;
                            }
                            else
                            {
                                if ( Convert.ToBoolean( _val ) )
                                {
                                    param.Value = 'Y' ;
                                }
                                else
                                {
                                    param.Value = 'N' ;
                                }
                            }
                        }
                        catch (Exception) 
                        {
                            if ( Convert.ToBoolean( _val ) )
                            {
                                param.Value = 'Y' ;
                            }
                            else
                            {
                                param.Value = 'N' ;
                            }
                        }
                        break;
                    }
                    case DRAROVEL_VariantType.gisVarAnsiString:
                    case DRAROVEL_VariantType.gisVarWideString:
                    {
                        if ( (int)(param.DataType)==(int)(Borland.Vcl.TFieldType.@ftOraClob) )
                        {
                            param.DataType =  Borland.Vcl.TFieldType.@ftString;
                            param.Value = CopyLeft( Convert.ToString( _val ), 4000 );
                        }
                        else
                        {
                            if ( (int)(param.DataType)!=(int)(Borland.Vcl.TFieldType.@ftMemo) )
                            {
                                fsize =  param.Size;
                                param.Value = CopyLeft( Convert.ToString( _val ), fsize );
                            }
                            else
                            {
                                param.Value = _val ;
                            }
                        }
                        break;
                    }
                    default:
                    {
                        param.Value = _val ;
                        break;
                    }
                }
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlQuerySetField(
             [In]  int _id, 
             [In]  string _name, 
             [In] [Borland.Vcl.Variant] object _val, 
             [In]  int _defSize
        )
        {
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.Variant()]
        public override object sqlGetBindedField(
             [In]  int _field, 
             [In]  bool _rebindFields, 
             [In]  int _cursor
        )
        {
            TagHolder cursorRef = default(TagHolder);
            Borland.Vcl.TField field ;
            object result;
            cursorRef.Tag = _cursor ;
            result = Borland.Vcl.Units.Variants.Unassigned(  ) ;
            if ( _rebindFields )
            {
                DRAROVEL_DbDbx.RebindFields(ref cursorRef, this) ;
            }
            if ( ( ( (_field) >= 0 ) && ( (_field) <= (((Cursors[cursorRef.Tag].Bindings != null)?(Cursors[cursorRef.Tag].Bindings.Length):0)-1) ) ) )
             {
                field = Cursors[cursorRef.Tag].Bindings[(_field)].Field ;
                if ( ( field != null ) && DRAROVEL_DbDbx.HasRecords(ref cursorRef, this) )
                {
                    result = LorlaRel.NDK.Units.GisDefs.ConvertDBFieldCP( field, FiCodePage, FiOutCodePage );
                }
            }
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlQueryStructure(
             [In]  string _uidname, 
             [In]  DRAROVEL_OnLayerAddField _OnAddField
        )
        {
            int i ;
            string tmpstr ;
            for ( i = 0; i <= Cursors[0].Query.FieldList.Count - 1; i++ )
            {
                tmpstr = Cursors[0].Query.FieldList[i].FieldName;
                switch ( Cursors[0].Query.FieldList[i].DataType )
                {
                    case Borland.Vcl.TFieldType.@ftBoolean:
                    {
                        _OnAddField( _uidname, tmpstr, DRAROVEL_FieldType.gisFieldTypeBoolean, 0, 0, true, 0) ;
                        break;
                    }
                    case Borland.Vcl.TFieldType.@ftDate:
                    case Borland.Vcl.TFieldType.@ftTime:
                    case Borland.Vcl.TFieldType.@ftDateTime:
                    case Borland.Vcl.TFieldType.@ftTimeStamp:
                    {
                        _OnAddField( _uidname, tmpstr, DRAROVEL_FieldType.gisFieldTypeDate, 0, 0, true, 0) ;
                        break;
                    }
                    case Borland.Vcl.TFieldType.@ftSmallint:
                    case Borland.Vcl.TFieldType.@ftInteger:
                    case Borland.Vcl.TFieldType.@ftWord:
                    case Borland.Vcl.TFieldType.@ftAutoInc:
                    case Borland.Vcl.TFieldType.@ftLargeint:
                    {
                        _OnAddField( _uidname, tmpstr, DRAROVEL_FieldType.gisFieldTypeNumber, 18, 0, true, 0) ;
                        break;
                    }
                    case Borland.Vcl.TFieldType.@ftFloat:
                    case Borland.Vcl.TFieldType.@ftCurrency:
                    case Borland.Vcl.TFieldType.@ftBCD:
                    case Borland.Vcl.TFieldType.@ftFMTBcd:
                    {
                        _OnAddField( _uidname, tmpstr, DRAROVEL_FieldType.gisFieldTypeNumber, 20, 8, true, 0) ;
                        break;
                    }
                    case Borland.Vcl.TFieldType.@ftString:
                    case Borland.Vcl.TFieldType.@ftFixedChar:
                    case Borland.Vcl.TFieldType.@ftWideString:
                    {
                        _OnAddField( _uidname, tmpstr, DRAROVEL_FieldType.gisFieldTypeString, (Cursors[0].Query.FieldList[i].Size), 0, true, 0) ;
                        break;
                    }
                    case Borland.Vcl.TFieldType.@ftMemo:
                    case Borland.Vcl.TFieldType.@ftFmtMemo:
                    case Borland.Vcl.TFieldType.@ftOraClob:
                    {
                        _OnAddField( _uidname, tmpstr, DRAROVEL_FieldType.gisFieldTypeString, 1999, 0, true, 0) ;
                        break;
                    }
                }
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int sqlQueryNameGEOUID(
             [In]  string _field, 
             [In]  string _fieldEx, 
             [In]  int _cursor
        )
        {
            int result = default(int);
            Borland.Vcl.TField fld ;
            result = 0;
            fld = Cursors[_cursor].Query.FindField( _field ) ;
            if ( fld != null )
            {
                result = 0 ;
            }
            else
            {
                fld = Cursors[_cursor].Query.FindField( _fieldEx ) ;
                if ( fld != null )
                {
                    result = 1 ;
                }
            }
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.Variant()]
        public override object sqlQueryGetGEOUID(
             [In]  string _field, 
             [In]  int _cursor
        )
        {
            object result;
            try
            {
                if ( Cursors[_cursor].UidField == null )
                {
                    Cursors[_cursor].UidField = Cursors[_cursor].Query.FieldByName(  _field );
                }
                result = Cursors[_cursor].UidField.Value ;
            }
            catch (Exception) 
            {
                result = (sbyte)(-1);
            }
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.Variant()]
        public override object sqlQueryGetGEOUID(
             [In]  int _index, 
             [In]  int _cursor
        )
        {
            object result;
            try
            {
                if ( Cursors[_cursor].UidField == null )
                {
                    Cursors[_cursor].UidField = Cursors[_cursor].Query.Fields[(_index)];
                }
                result = Cursors[_cursor].UidField.Value ;
            }
            catch (Exception) 
            {
                result = (sbyte)(-1);
            }
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.Variant()]
        public override object sqlQueryGetSHAPETYPE(
             [In]  string _field, 
             [In]  int _cursor
        )
        {
            object result;
            if ( Cursors[_cursor].ShapeTypeField == null )
            {
                Cursors[_cursor].ShapeTypeField = Cursors[_cursor].Query.FieldByName(  _field );
            }
            result = Cursors[_cursor].ShapeTypeField.Value ;
            return result;
        }
                
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.Variant()]
        public override object sqlQueryGetXMIN(
             [In]  string _field, 
             [In]  int _cursor
        )
        {
            object result;
            if ( Cursors[_cursor].XminField == null )
            {
                Cursors[_cursor].XminField = Cursors[_cursor].Query.FieldByName(  _field );
            }
            result = Cursors[_cursor].XminField.Value ;
            return result;
        }
                
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.Variant()]
        public override object sqlQueryGetYMIN(
             [In]  string _field, 
             [In]  int _cursor
        )
        {
            object result;
            if ( Cursors[_cursor].YminField == null )
            {
                Cursors[_cursor].YminField = Cursors[_cursor].Query.FieldByName(  _field );
            }
            result = Cursors[_cursor].YminField.Value ;
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.OleVariant()]
        public override object sqlQueryGetGeomVAR(
             [In]  string _field, 
             [In]  string _fieldEx, 
             [In]  int _cursor,
             [In] [System.Runtime.InteropServices.DefaultParameterValue(false)] bool _forceValue
        )
        {
            object result;
            int i ;
            result = Borland.Vcl.Units.Variants.Null(  ) ;
            GeomVariant = result ;
            GeomVarFlag = true ;
            if ( Cursors[_cursor].GeomField == null )
            {
                if ( string.IsNullOrEmpty( _fieldEx ) )
                {
                    Cursors[_cursor].GeomField = Cursors[_cursor].Query.FindField(  _field );
                }
                else
                {
                    Cursors[_cursor].GeomField = Cursors[_cursor].Query.FindField(  _fieldEx );
                }
            }
            byte[] ary = null;
            Borland.Vcl.TStream @stream = (Cursors[_cursor].Query).CreateBlobStream( Cursors[_cursor].GeomField, Borland.Vcl.TBlobStreamMode.bmRead ) ;
            try
            {
                i = (int)(@stream.Size);
                if ( (i) > 0 )
                {
                    Array.Resize( ref ary, i );
                    @stream.ReadBuffer( ary, i ) ;
                    GeomVariant = ary ;
                    result = GeomVariant ;
                }
            }
            finally
            {
                object TempObj1 = @stream;
                LorlaRel.NDK.Units.GisDefs.FreeObject( ref TempObj1 );
                @stream = TempObj1 as Borland.Vcl.TStream;
            }
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Borland.Vcl.TStream sqlQueryGetBlob(
             [In]  int _cursor, 
             [In]  string _name
        )
        {
            Borland.Vcl.TStream result = default(Borland.Vcl.TStream);
            Borland.Vcl.TField fld ;
            fld = Cursors[_cursor].Query.FindField( _name ) ;
            
            result = (Cursors[_cursor].Query).CreateBlobStream( fld, Borland.Vcl.TBlobStreamMode.bmRead ) ;
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DRAROVEL_Bytes sqlQueryGetGeomPtr(
             [In]  string _field, 
             [In]  string _fieldEx, 
             [In]  int _cursor
        )
        {
            DRAROVEL_Bytes result = default(DRAROVEL_Bytes);
            int i ;
            GeomVarFlag = false ;
            if ( Cursors[_cursor].GeomField == null )
            {
                if ( string.IsNullOrEmpty( _fieldEx ) )
                {
                    Cursors[_cursor].GeomField = Cursors[_cursor].Query.FindField(  _field );
                }
                else
                {
                    Cursors[_cursor].GeomField = Cursors[_cursor].Query.FindField(  _fieldEx );
                }
            }
            Borland.Vcl.TStream @stream = (Cursors[_cursor].Query).CreateBlobStream( Cursors[_cursor].GeomField, Borland.Vcl.TBlobStreamMode.bmRead ) ;
            try
            {
                i = (int)(@stream.Size);
                if ( (i) > 0 )
                {
                    Array.Resize( ref GeomBuffer, i );
                    @stream.ReadBuffer( GeomBuffer, (i)) ;
                    result = new DRAROVEL_Bytes(GeomBuffer, 0) ;
                }
                else
                {
                    result = null ;
                }
            }
            finally
            {
                object TempObj1 = @stream;
                LorlaRel.NDK.Units.GisDefs.FreeObject( ref TempObj1 );
                @stream = TempObj1 as Borland.Vcl.TStream;
            }
            return result;
        }

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override byte[] sqlQueryGetGeomPtr(
             [In]  string _field, 
             [In]  int _cursor
        )
        {
            byte[] result = default(byte[]);
            result = null ;
            sqlQueryGetGeomVAR( _field, "", _cursor, false ) ;
            if ( !Borland.Vcl.Units.Variants.VarIsNull( GeomVariant ) )
            {
                result = GeomVariant as byte[] ;
            }
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlTableSetGeometry(
             [In]  int _id, 
             [In]  string _name, 
             [In] [Borland.Vcl.OleVariant] object _data,
             [In] [System.Runtime.InteropServices.DefaultParameterValue(null)] Borland.Vcl.TMemoryStream _blob
        )
        {
        int        tmpSize;
        Borland.Vcl.TStream   stream ;
            if ( _blob == null )
            {
                 stream  = new Borland.Vcl.TMemoryStream() ;
                try
                {
                     var ary =  _data as byte[];
                     tmpSize = Borland.Vcl.Units.Variants.VarArrayHighBound( _data, 1 )+1;
                    stream.WriteBuffer( ary, tmpSize) ;
                    stream.Position = 0;
                    if ( IsOracle )
                    {
                        Tables[(_id)].Params.FindParam( _name ).LoadFromStream( stream, Borland.Vcl.TBlobType.@ftOraBlob ) ;
                    }
                    else
                    {
                        Tables[(_id)].Params.FindParam( _name ).LoadFromStream( stream, Borland.Vcl.TBlobType.@ftBlob ) ;
                    }
                }
                finally
                {
                    object TempObj1 = stream;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref TempObj1 );
                    stream = TempObj1 as Borland.Vcl.TStream;
                }
            }
            else
            {
                stream = _blob;
                if ( IsOracle )
                {
                    Tables[(_id)].Params.FindParam( _name ).LoadFromStream( stream, Borland.Vcl.TBlobType.@ftOraBlob ) ;
                }
                else
                {
                    Tables[(_id)].Params.FindParam( _name ).LoadFromStream( stream, Borland.Vcl.TBlobType.@ftBlob ) ;
                }
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlQuerySetGeometry(
             [In]  string _name, 
             [In] [Borland.Vcl.OleVariant] object _data
        )
        {
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlQuerySetGeometry(
             [In]  string _name, 
             [In]  DRAROVEL_ShapeType _shapeType, 
             [In] [Borland.Vcl.Variant] object _partsBuf, 
             [In] [Borland.Vcl.Variant] object _pointsBuf, 
             [In] [Borland.Vcl.Variant] object _pointsZBuf, 
             [In] [Borland.Vcl.Variant] object _pointsMBuf, 
             [In]  int _srid
        )
        {
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlQueryUnPrepareGetGeom(
        )
        {
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int sqlBindField(
             [In]  string _field, 
             [In]  int _cursor
        )
        {
            int result = default(int);
            int i ;
            Borland.Vcl.TField fld ;
            result = -1;
            for ( i = 0; i <= Cursors[_cursor].Query.Fields.Count - 1; i++ )
            {
                if ( Borland.Vcl.Units.SysUtils.CompareText( Cursors[_cursor].Query.Fields[i].FieldName, _field )==0 )
                 {
                    result = i ;
                    break;
                }
            }
            if ( (result) >= 0 )
            {
                fld = Cursors[_cursor].Query.FieldByName( _field ) ;
            }
            else
            {
                fld = null ;
            }
            if ( fld != null )
            {
                if ( ((Cursors[_cursor].Bindings != null)?(Cursors[_cursor].Bindings.Length):0)-1 < result + 1 )
                {
                    Array.Resize( ref Cursors[_cursor].Bindings, result + 1 );
                }
                Cursors[_cursor].Bindings[(result)].Field = fld ;
                Cursors[_cursor].Bindings[(result)].FieldName = fld.FieldName ;
            }
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlUpdateStart(
             [In]  string _table, 
             [In]  string _tableEx
        )
        {
            sqlTableOpenRead( 0, _table) ;
            try
            {
                sqlTableUpdateParams( 0) ;
            }
            finally
            {
                sqlTableClose( 0) ;
            }
            if ( !string.IsNullOrEmpty( _tableEx ) )
            {
                sqlTableOpenRead( 1, _tableEx) ;
                try
                {
                    sqlTableUpdateParams( 1) ;
                }
                finally
                {
                    sqlTableClose( 1) ;
                }
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Borland.Vcl.TStringList sqlGetParams(
             [In]  int _idx
        )
        {
            Borland.Vcl.TStringList result = default(Borland.Vcl.TStringList);
            result = null ;
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlCreateParam(
             [In]  string _name, 
             [In]  int _type, 
             [In]  int _size, 
             [In]  int _prec
        )
        {
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void sqlBuild(
             [In]  string _path, 
             [In]  DRAROVEL_Extent _extent, 
             [In]  DRAROVEL_ShapeType _type, 
             [In]  string _storage, 
             [In]  string _layerName
        )
        {
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool sqlQueryGeometryIsText(
             [In]  int _cursor
        )
        {
            bool result;
            if ( Cursors[_cursor].GeomField != null )
            {
                result =  (int)(Cursors[_cursor].GeomField.DataType) == (int)((int)(Borland.Vcl.TFieldType.@ftString)) ||  (int)(Cursors[_cursor].GeomField.DataType) == (int)((int)(Borland.Vcl.TFieldType.@ftWideString)) ||  (int)(Cursors[_cursor].GeomField.DataType) == (int)((int)(Borland.Vcl.TFieldType.@ftFixedChar)) ;
            }
            else
            {
                result = false;
            }
            return result;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void cursorOpen(
             [In]  int _cursor
        )
        {
            if ( ((Cursors != null)?(Cursors.Length):(0)) < _cursor + 1 )
                Array.Resize( ref Cursors, Math.Max( _cursor + 1, 0 ) );
            Cursors[_cursor].IsOpen = true ;
            Cursors[_cursor].Query = new Borland.Vcl.TSQLQuery(null) ;
            if ( SharedConnection == null )
            {
                Cursors[_cursor].Query.SQLConnection = MainConnection ;
            }
            else
            {
                Cursors[_cursor].Query.SQLConnection = (SharedConnection) ;
            }
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void cursorClose(
             [In]  int _cursor
        )
        {
            int i ;
            Cursors[_cursor].IsOpen = false ;
            Cursors[_cursor].Query.Free(  ) ;
            for ( i = ((Cursors != null)?(Cursors.Length):(0)) - 1; i >= 0; i-- )
            {
                if ( !Cursors[i].IsOpen )
                {
                    Array.Resize( ref Cursors, i );
                }
                else
                {
                    break;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_DbDbx(
        )
        {
            Tables = new Borland.Vcl.TSQLQuery[(2)];
            TableParams = new Borland.Vcl.TParams[(2)];
            MainConnection = null;
            Tables[0] = new Borland.Vcl.TSQLQuery(null);
            Tables[1] = new Borland.Vcl.TSQLQuery(null);
            TableParams[0] = new Borland.Vcl.TParams((System.MarshalByRefObject)null);
            TableParams[1] = new Borland.Vcl.TParams((System.MarshalByRefObject)null);
            GeomVariant = Borland.Vcl.Units.Variants.VarArrayCreate( new int[]{ 0, 1024 }, VarTypeByte );
            cursorOpen( 0) ;
        }
        
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(
        )
        {
            int i ;
            if ( !Disposed_ )
            {
                sqlDisconnect(  ) ;
                for ( i = 0; i <= 1; i++ )
                {
                    object _o1_;_o1_=Tables[i]; LorlaRel.NDK.Units.GisDefs.FreeObject( ref _o1_);Tables[i]=_o1_ as Borland.Vcl.TSQLQuery;
                }
                for ( i = 0; i <= 1; i++ )
                {
                    object _o1_;_o1_=TableParams[i]; LorlaRel.NDK.Units.GisDefs.FreeObject( ref _o1_);TableParams[i]=_o1_ as Borland.Vcl.TParams;
                }
                if ( GeomBuffer != null )
                {
                    Array.Resize( ref GeomBuffer, 0 );
                    object _o1_;_o1_=GeomBuffer; LorlaRel.NDK.Units.GisDefs.FreeObject( ref _o1_);GeomBuffer=_o1_ as System.Byte[];
                }
                cursorClose( 0) ;
                base.Dispose(  ) ;
                Disposed_ = true;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TSQLConnection SharedConnection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                Borland.Vcl.TSQLConnection result = default(Borland.Vcl.TSQLConnection);
                result =  SharedConnectionHandle;
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SharedConnectionHandle = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_DbDbx()
        {
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDbDbx).TypeHandle);
        }

        // Left part of a string, as many characters as fit into the given count.
        private static string CopyLeft(
             string _value, 
             int _count
        )
        {
            if ( ( _value == null ) || ( _count <= 0 ) )
            {
                return "";
            }
            if ( _value.Length <= _count )
            {
                return _value;
            }
            return _value.Substring( 0, _count );
        }

        // For internal use only.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double FormatFloatForDb(
             [In]  DRAROVEL_DbDbx _this, 
             double _value
        )
        {
            double result = default(double);
            if ( _this.IsMySql )
            {
                result = LorlaRel.NDK.Units.GisDefs.DotStrToFloat( Borland.Vcl.Units.SysUtils.Format( "%f", new object[] { _value} ) );
            }
            else
            {
                result = _value ;
            }
            return result;
        }
    
        // For internal use only.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RebindFields(
             [In] ref TagHolder _cursorRef, 
             [In]  DRAROVEL_DbDbx _this
        )
        {
            int i ;
            for ( i = 0; i <= ((_this.Cursors[_cursorRef.Tag].Bindings != null)?(_this.Cursors[_cursorRef.Tag].Bindings.Length):(0)) - 1; i++ )
            {
                if ( !string.IsNullOrEmpty( _this.Cursors[_cursorRef.Tag].Bindings[(i)].FieldName ) )
                 {
                    _this.Cursors[_cursorRef.Tag].Bindings[(i)].Field = _this.Cursors[_cursorRef.Tag].Query.FieldByName( _this.Cursors[_cursorRef.Tag].Bindings[(i)].FieldName );
                }
            }
        }
    
        // For internal use only.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasRecords(
             [In] ref TagHolder _cursorRef, 
             [In]  DRAROVEL_DbDbx _this
        )
        {
            bool result;
            result =  (_this.Cursors[_cursorRef.Tag].Query.RecordCount) > 0 ;
            return result;
        }
    }
}
#pragma warning restore 219,612,618,168
#endif
