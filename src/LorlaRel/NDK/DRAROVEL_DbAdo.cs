/*
 * Implements a database back end over ADO with one shared connection, a growable array of read
 * cursors for query results, three fixed table slots for row-by-row inserts and edits, and one
 * command object for parameterized statements. Reads go through sqlQueryOpen and then the move,
 * EOF and field getters, which cache Field references per cursor until the next sqlQueryOpen.
 * Writes take one of two paths: table mode (sqlTableOpenWrite or sqlTableAppend, then
 * sqlTableSetField, then sqlTablePost) or query mode (sqlQueryAppend, then sqlQuerySetField, then
 * sqlQueryPost). For PostgreSQL, sqlTableSetField and sqlTableSetGeometry write SQL literal text
 * into per-slot name=value lists instead of recordset fields. sqlConnect must run before any open
 * or execute, and the constructor already opens cursor 0.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Cursor indices and table slot ids are used as array indexes without checks. Callers must
    /// pass a cursor made by cursorOpen and a table id in 0..2. sqlGetParams alone range-checks its
    /// slot index.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisDbADO")]
    public class DRAROVEL_DbAdo : DRAROVEL_DbAbstract
    {
        /// <summary>
        /// Connection obtained from the shared connection registry in sqlConnect and handed back in
        /// sqlDisconnect. It is null before connecting and after disconnecting.
        /// </summary>
        internal _Connection Connection;
        /// <summary>
        /// Per-cursor state indexed by the _cursor argument. It grows in cursorOpen and is trimmed
        /// from the end in cursorClose.
        /// </summary>
        internal CursorState[] Cursors;
        /// <summary>
        /// Single command reused by query-mode writes. An empty CommandText marks it as free for
        /// the next sqlQueryAppend.
        /// </summary>
        internal _Command Command;
        /// <summary>
        /// Three table-mode recordsets indexed by _id 0..2. Each slot always holds a recordset
        /// object, which is closed when idle.
        /// </summary>
        internal _Recordset[] TableRecordsets;
        /// <summary>
        /// Parallel to TableRecordsets: one name=value list per slot. It is filled only on the
        /// PostgreSQL paths of sqlTableSetField and sqlTableSetGeometry and exposed through
        /// sqlGetParams.
        /// </summary>
        internal TStringList[] TableParams;
        /// <summary>
        /// Last geometry value read by sqlQueryGetGeomVAR. Both sqlQueryGetGeomPtr overloads read
        /// it right after that call, so each read overwrites the previous one.
        /// </summary>
        internal object GeomValue;
        /// <summary>
        /// Read only in the constructor, to size the initial GeomValue byte array.
        /// </summary>
        internal int BufferSize;
        /// <summary>
        /// Wrapper created by the three-argument sqlQueryGetGeomPtr and released by
        /// sqlQueryUnPrepareGetGeom.
        /// </summary>
        internal DRAROVEL_Bytes GeomBytes;

        /// <summary>
        /// For PostgreSQL, returns an E'...' escaped string literal. Other databases get the raw
        /// text back, to be stored directly in a recordset field. A _size of zero or more keeps
        /// only the first _size characters, and the cut happens before escaping. For example, with
        /// PostgreSQL "O'Brien" and size -1 gives E'O''Brien', while "abcdef" with size 3 gives
        /// E'abc'.
        /// </summary>
        internal string FormatSqlValue([System.Runtime.InteropServices.In] string _text, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(-1)] int _size)
        {
            string Result;
    
            if (_size >= 0)
            {
                if (IsPostgreSQL)
                {
                    Result = "E'" + escapeLiteral(Borland.Delphi.Units.System.CopyStringPart(_text, 1, _size)) + "'";
                }
                else
                {
                    Result = Borland.Delphi.Units.System.CopyStringPart(_text, 1, _size);
                }
            }
            else
            {
                if (IsPostgreSQL)
                {
                    Result = "E'" + escapeLiteral(_text) + "'";
                }
                else
                {
                    Result = _text;
                }
            }
    
            return Result;
        }

        /// <summary>
        /// A null input becomes an empty string. Inside an E'' literal PostgreSQL treats backslash
        /// as an escape character, so each backslash is doubled, and each single quote is doubled
        /// so it cannot end the literal. For example, a\b'c becomes a\\b''c.
        /// </summary>
        private static string escapeLiteral(string _text)
        {
            if (_text == null)
                return "";

            return _text.Replace("\\", "\\\\").Replace("'", "''");
        }
        
        /// <summary>
        /// Disconnecting first releases any previous connection together with all cursors and table
        /// slots, so calling this again reconnects cleanly. Only the SQL.CONNECT entry is read. The
        /// cursor location must be set here, before any recordset opens on this connection: ADO
        /// value 2 is a server-side cursor and 3 is a client-side cursor.
        /// </summary>
        public override void sqlConnect([System.Runtime.InteropServices.In] TStrings _sqlParameters )
        {
            sqlDisconnect() ;

            string s = _sqlParameters.get_Values("SQL.CONNECT") ;

            Connection = GisSharedConnections.SharedConnections().OpenADO( s, "", "", 0) ;

            if( options.ServerCursor )
                Connection.CursorLocation = 2;
            else
                Connection.CursorLocation = 3;
        }

        /// <summary>
        /// Query cursors are closed from the last index down to 0, then the three table slots, and
        /// only then is the connection returned. This way no recordset is still open on it when it
        /// is released. Cursors keeps its length; only the recordsets are replaced.
        /// </summary>
        public override void sqlDisconnect()
        {
            int I;

            if( Cursors != null )
            {
                I = Cursors.Length - 1 ;
                while( I >= 0 )
                {
                    sqlQueryClose( I ) ;
                    I-- ;
                }
            }

            I = 0 ;
            do
            {
                sqlTableClose( I ) ;
                I++;
            }
            while (I != 3);

            GisSharedConnections.SharedConnections().CloseADO( Connection ) ;
            Connection = null ;
        }
        
        /// <summary>
        /// Runs only when the update-transaction option is on. It must be paired with
        /// sqlTransactUpdateCommit under the same option, or a transaction is left open.
        /// </summary>
        public override void sqlTransactUpdateStart()
        {
            if( options.UpdateTransact )
                Connection.BeginTrans();
        }
        
        public override void sqlTransactUpdateCommit()
        {
            if( options.UpdateTransact )
                Connection.CommitTrans();
        }
        
        /// <summary>
        /// Same pairing rule as the update pair, but governed by the RestructTransact option.
        /// </summary>
        public override void sqlTransactRestructStart()
        {           
            if( options.RestructTransact )
                Connection.BeginTrans();
        }
        
        public override void sqlTransactRestructCommit()
        {
            if( options.RestructTransact )
                Connection.CommitTrans();
        }     
        
        /// <summary>
        /// A State of 0 means closed in ADO, so only an open recordset is closed. The slot then
        /// gets a fresh closed recordset. Other methods read Recordset.State with no null check,
        /// and this replacement is what keeps that working.
        /// </summary>
        public override void sqlQueryClose([System.Runtime.InteropServices.In] int _cursor )
        {
            if( ( Cursors[ _cursor ].Recordset != null ) && ( Cursors[ _cursor ].Recordset.State != 0) )
                Cursors[ _cursor ].Recordset.Close() ;
            
            Cursors[ _cursor ].Recordset = CoRecordset._Create( CoRecordset.CoRecordsetClass.Instance ) ;
        }
        
        /// <summary>
        /// When the recordset is positioned on a row (neither BOF nor EOF), any pending edit or
        /// AddNew is cancelled first. Closing a slot therefore discards unposted values instead of
        /// saving them. The slot then gets a fresh closed recordset.
        /// </summary>
        public override void sqlTableClose( [System.Runtime.InteropServices.In] int _id )
        {
            if ((TableRecordsets[_id] != null) && (TableRecordsets[_id].State != 0))
            {
                if ((TableRecordsets[_id].BOF == 0) && (TableRecordsets[_id].EOF == 0))
                    TableRecordsets[_id].CancelUpdate() ;
            
                TableRecordsets[_id].Close() ;
            }
            TableRecordsets[_id] = CoRecordset._Create( CoRecordset.CoRecordsetClass.Instance ) ;
        }
        
        /// <summary>
        /// Commits the values buffered by sqlTableAppend and sqlTableSetField on the slot's current
        /// row.
        /// </summary>
        public override void sqlTablePost( [System.Runtime.InteropServices.In] int _id )
        {
            TableRecordsets[_id].Update( GisUtils.EmptyParam, GisUtils.EmptyParam ) ;
        }
        
        /// <summary>
        /// Runs the statement prepared by sqlQueryAppend with the parameters added by
        /// sqlQuerySetField. Clearing CommandText afterwards lets the next sqlQueryAppend accept a
        /// new statement; the parameters stay until then.
        /// </summary>
        public override void sqlQueryPost()
        {
            object RecordsAffected;
            
            Command.Execute( out RecordsAffected, ref GisUtils.EmptyParam, 0 ) ;
            Command.CommandText = "" ;
        }

        /// <summary>
        /// Opens a static, read-only recordset (ADO cursor type 3, lock type 1). It does not close
        /// the slot first, so the slot must already be closed.
        /// </summary>
        public override void sqlTableOpenRead( [System.Runtime.InteropServices.In] int _id, [System.Runtime.InteropServices.In] string _query )
        {
            TableRecordsets[_id].Open( _query, Connection, 3, 1, 0 ) ;
        }
        
        /// <summary>
        /// Closes the slot first, discarding any pending edit, then opens it for optimistic updates
        /// (lock type 3). MySQL gets a static cursor (3); other databases get a dynamic one (2).
        /// </summary>
        public override void sqlTableOpenWrite( [System.Runtime.InteropServices.In] int _id, [System.Runtime.InteropServices.In] string _query )
        {
            sqlTableClose( _id ) ;
            if (IsMySql)
                TableRecordsets[ _id ].Open(_query, Connection, 3, 3, 0);
            else
                TableRecordsets[ _id ].Open(_query, Connection, 2, 3, 0);
        }
        
        /// <summary>
        /// A closed slot is opened with the same cursor choice as sqlTableOpenWrite. An open slot
        /// is reused, and with the Requery option it is refreshed first. In both cases a new blank
        /// row is started, to be filled by sqlTableSetField and committed by sqlTablePost.
        /// </summary>
        public override void sqlTableAppend( [System.Runtime.InteropServices.In] int _id, [System.Runtime.InteropServices.In] string _query )
        {
            if (TableRecordsets[_id].State == 0)
            {
                if (IsMySql)
                    TableRecordsets[_id].Open(_query, Connection, 3, 3, 0);
                else
                    TableRecordsets[_id].Open(_query, Connection, 2, 3, 0);
            }
            else
            {
                if (options.Requery)
                    TableRecordsets[ _id ].Requery(-1);
            }

            TableRecordsets[_id].AddNew(GisUtils.EmptyParam, GisUtils.EmptyParam);
        }

        /// <summary>
        /// Takes the statement only while the command is free (empty CommandText). A second call
        /// before sqlQueryPost is ignored and keeps the first statement. Old parameters are removed
        /// so that sqlQuerySetField starts from an empty list. CommandType 1 is plain SQL text.
        /// </summary>
        public override void sqlQueryAppend( [System.Runtime.InteropServices.In] string _query )
        {
            if( Borland.Delphi.Units.System.CompareStrings(Command.CommandText, "") == 0 )
            {
                Command.CommandText = _query;
                Command.CommandType = 1; 
                Command.set_ActiveConnection(Connection);
            
                while( Command.Parameters.Count > 0 )
                    Command.Parameters.Delete( 0 ) ;
            }
        }
        
        /// <summary>
        /// If the cursor is open with the same SQL text, the results are reused and just rewound. A
        /// failed rewind closes the cursor, so it is reopened below. Different text closes it.
        /// FOnSQLExecute fires only when the query is actually sent. For example, opening the same
        /// query twice sends it once and the second call only calls MoveFirst.
        /// </summary>
        public override void sqlQueryOpen( [System.Runtime.InteropServices.In] string _query, [System.Runtime.InteropServices.In] int _cursor )
        {
            string sqlText = _query;
            if (Cursors[_cursor].Recordset.State != 0)
            {
                if (Borland.Delphi.Units.System.CompareStrings(Cursors[_cursor].LastQuery, sqlText) == 0)
                {
                    try
                    {
                        if (Cursors[_cursor].Recordset.BOF == 0)
                            Cursors[_cursor].Recordset.MoveFirst();
                    }
                    #pragma warning disable 168
                    catch (Exception exception)
                    {
                        sqlQueryClose(_cursor);
                    }
                    #pragma warning restore 168
                }
                else
                    sqlQueryClose(_cursor);
            }
            
            if (Cursors[_cursor].Recordset.State == 0)
            {
                if (FOnSQLExecute != null)
                    FOnSQLExecute(sqlText);
                Cursors[_cursor].Recordset.Open(sqlText, Connection, 3, 1, 0);
            }

            // The cached geometry and extent fields are cleared even on reuse. The getters then
            // look them up again on their first call for this query.
            Cursors[_cursor].LastQuery = sqlText;
            Cursors[_cursor].GeomField = null;
            Cursors[_cursor].ShapeTypeField = null;
            Cursors[_cursor].XminField = null;
            Cursors[_cursor].YminField = null;
            Cursors[_cursor].GeomVarField = null;
        }

        /// <summary>
        /// An empty command is skipped entirely, and the execute event does not fire for it. The
        /// records-affected count is discarded.
        /// </summary>
        public override void sqlExec( [System.Runtime.InteropServices.In] string _command )
        {
            object _val;

            if (Borland.Delphi.Units.System.CompareStrings(_command, "") != 0)
            {
                if (FOnSQLExecute != null)
                    FOnSQLExecute(_command);
                
                Connection.Execute(_command, out _val, 0);
            }
        }

        public override void sqlQueryMoveFirst( [System.Runtime.InteropServices.In] int _cursor )
        {
            Cursors[_cursor].Recordset.MoveFirst();
        }
        
        public override void sqlQueryMoveNext( [System.Runtime.InteropServices.In] int _cursor )
        {
            Cursors[_cursor].Recordset.MoveNext();
        }

        /// <summary>
        /// A closed cursor counts as EOF, so a read loop over a cursor that was never opened ends
        /// at once instead of failing.
        /// </summary>
        public override bool sqlQueryEof( [System.Runtime.InteropServices.In] int _cursor )
        {
            bool Result;
            
            Result = ( Cursors[_cursor].Recordset.State == 0 );
            if( !Result )
                Result = Cursors[ _cursor ].Recordset.EOF != 0;
            
            return Result;
        }
        
        /// <summary>
        /// Reaching EOF also closes the slot through sqlTableClose. A following sqlTableAppend on
        /// this id therefore reopens it, and sqlTableOpenRead can be called again without an
        /// explicit close.
        /// </summary>
        public override bool sqlTableEof( [System.Runtime.InteropServices.In] int _id )
        {
            bool Result;

            Result = TableRecordsets[_id].State == 0;
                       
            if( !Result )
            {
                Result = TableRecordsets[_id].EOF != 0;
                if (Result)
                    sqlTableClose(_id);
            }
        
            return Result;
        }
        
        /// <summary>
        /// Case-insensitive linear search over the cursor's fields. It returns the zero-based
        /// position of the first match, or -1 when no field matches.
        /// </summary>
        public override int sqlQueryGetFieldIndex( [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] int _cursor )
        {
            int i, I;
            int Result = -1;
            
            for( I = Cursors[ _cursor ].Recordset.Fields.Count - 1, i = 0; i <= I ; ++i )
                if( SysUtils.CompareText( Cursors[ _cursor ].Recordset.Fields[ i ].Name, _name ) == 0 )
                {
                    Result = i;
                    break;
                }

            return Result;             
        }
        
        /// <summary>
        /// Any exception, such as an unknown field name or a closed cursor, is turned into
        /// Unassigned instead of propagating. The value passes through the code-page conversion set
        /// by FiCodePage and FiOutCodePage.
        /// </summary>
        [return: Variant]
        public override object sqlQueryGetField( [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] int _cursor )
        {
            object Result;
            
            try
            {
                Result = GisDefs.ConvertADOFieldCP(Cursors[_cursor].Recordset.Fields[_name], FiCodePage, FiOutCodePage);
            }
            #pragma warning disable 168
            catch (Exception exception)
            {
                Result = Variants.Unassigned();
            }
            #pragma warning restore 168

            return Result;
        }
        
        /// <summary>
        /// Same as the name-based getter, but looks up by zero-based field position. A position out
        /// of range yields Unassigned.
        /// </summary>
        [return: Variant]
        public override object sqlQueryGetFieldById([System.Runtime.InteropServices.In] int _id, [System.Runtime.InteropServices.In] int _cursor)
        {
            object Result;
            
            try
            {
                Result = GisDefs.ConvertADOFieldCP(Cursors[_cursor].Recordset.Fields[_id], FiCodePage, FiOutCodePage);
            }
            #pragma warning disable 168
            catch (Exception exception)
            {
                Result = Variants.Unassigned();
            }
            #pragma warning restore 168
            
            return Result;
        }
        
        /// <summary>
        /// Each branch returns ConvertVar of the field value; the checks for ADO type 131 (numeric)
        /// and 3 (integer) choose only which statement does so. An unknown name fails at the Fields
        /// lookup, before any branch.
        /// </summary>
        [return: Variant]
        public override object sqlTableGetField([System.Runtime.InteropServices.In] int _id, [System.Runtime.InteropServices.In] string _name)
        {
            object Result;
            Field f;

            f = TableRecordsets[_id].Fields[_name] ;
			
            if( f.Type_ == 131 )
            {
                if( f.NumericScale == 0 )
                {
                    try
                    {
                        Result = ( GisDefs.ConvertVar( f.Value ) );
                    }
                    #pragma warning disable 168
                    catch (Exception exception)
                    {
                        Result = ( GisDefs.ConvertVar( f.Value ) );
                    }
                    #pragma warning restore 168
                }
                else
                {
                    Result = ( GisDefs.ConvertVar( f.Value ) );
                }
            }
            else
            if( f.Type_ == 3 ) /* 3=Integer */
                Result = GisDefs.ConvertVar( f.Value );
            else
                Result = GisDefs.ConvertVar( f.Value );
			
            return Result;
        }
        
        /// <summary>
        /// An empty field name does nothing. PostgreSQL values become SQL literal text in
        /// TableParams[_id]; other databases write the recordset field on the current row. The
        /// truncation length for PostgreSQL is _defSize only for slot 1, and -1 (no truncation)
        /// otherwise. Other databases use the column's DefinedSize. For example, a 12-character
        /// string sent to a column with DefinedSize 10 is stored as its first 10 characters.
        /// </summary>
        public override void sqlTableSetField(
            [System.Runtime.InteropServices.In] int _id,
            [System.Runtime.InteropServices.In] string _name,
            [System.Runtime.InteropServices.In, Variant] object _val,
            [System.Runtime.InteropServices.In] int _defSize
        )
        {
            int size ;
            ushort yen = 0 ;
            ushort mon = 0 ;
            ushort day = 0 ;
            string s = null ;
            TDateTime dt ;

            if (Borland.Delphi.Units.System.CompareStrings(_name, "") != 0)
            {
                if (IsPostgreSQL)
                {
                    if(_id == 1)
                        size = _defSize;
                    else
                        size = -1;
                }
                else
                    size = TableRecordsets[_id].Fields[_name].DefinedSize;
                
                switch (GisDefs.GetVariantType(_val))
                {
                    // If writing a null fails, the fallback writes an empty string: an empty E''
                    // literal for PostgreSQL, or an empty text value elsewhere.
                    case DRAROVEL_VariantType.gisVarNothing:
                        
                        try
                        {
                            if (IsPostgreSQL)
                                TableParams[_id].set_Values(_name, "NULL");
                            else
                                TableRecordsets[_id].Fields[_name].Value = GisDefs.ConvertVar(Variants.Null());
                        }
                        #pragma warning disable 168
                        catch(Exception exception)
                        {
                            if (IsPostgreSQL)
                                TableParams[_id].set_Values(_name, FormatSqlValue("", -1));
                            else
                                TableRecordsets[_id].Fields[_name].Value = GisDefs.ConvertVar(FormatSqlValue("", -1));
                        }
                        #pragma warning restore 168
                        
                        break;

                    // PostgreSQL gets the number as text with a dot decimal separator. For MySQL,
                    // prepareFloat re-formats the number before it is stored.
                    case DRAROVEL_VariantType.gisVarFloat:
                    
                        if (IsPostgreSQL)
                            TableParams[_id].set_Values( _name, GisDefs.DotFloatToStr(GisDefs.VarToDouble(_val)) ) ;
                        else
                            TableRecordsets[_id].Fields[_name].Value = GisDefs.ConvertVar(prepareFloat(this, GisDefs.VarToDouble(_val)));
                        
                        break;

                    case DRAROVEL_VariantType.gisVarDateTime:
                    
                        // Only the date part is kept for PostgreSQL: the value is decoded to year,
                        // month and day, re-encoded, and written as quoted yyyy-mm-dd text, so any
                        // time of day is dropped.
                        if (IsPostgreSQL)
                        {
                            SysUtils.DecodeDate(GisDefs.VarToDateTime(_val), ref yen, ref mon, ref day);
                            dt = SysUtils.EncodeDate(yen, mon, day);
                            SysUtils.DateTimeToString(ref s, "yyyy-mm-dd", dt);
                            TableParams[_id].set_Values(_name, FormatSqlValue(s, -1));
                        }
                        else
                            TableRecordsets[_id].Fields[_name].Value = GisDefs.ConvertVar(_val);
                        
                        break;

                    // Outside PostgreSQL, a field of ADO type 11 (boolean) takes the value as it
                    // is. All other cases store a flag instead: Y or N as a quoted literal for
                    // PostgreSQL, or the text -1 or 0 for other databases.
                    case DRAROVEL_VariantType.gisVarBoolean:
                    
                        if (!IsPostgreSQL && (TableRecordsets[_id].Fields[_name].Type_ == 11))                  
                        {
                            if (IsPostgreSQL)
                                TableParams[_id].set_Values(_name, FormatSqlValue(SysUtils.BoolToStr(GisDefs.VarToBoolean(_val), true), -1));
                            else
                                TableRecordsets[_id].Fields[_name].Value = GisDefs.ConvertVar(_val);
                        }
                        else
                        {
                            if (GisDefs.VarToBoolean(_val))
                            {
                                if (IsPostgreSQL)
                                    TableParams[_id].set_Values(_name, FormatSqlValue("Y", -1));
                                else
                                    TableRecordsets[_id].Fields[_name].Value = GisDefs.ConvertVar(VariantHelper.op_Implicit(FormatSqlValue("-1", -1)));
                            }
                            else
                            {
                                if (IsPostgreSQL)
                                    TableParams[_id].set_Values(_name, FormatSqlValue("N", -1));
                                else
                                    TableRecordsets[_id].Fields[_name].Value = GisDefs.ConvertVar(VariantHelper.op_Implicit(FormatSqlValue("0", -1)));
                            }
                        }

                        break;

                    // Both string kinds are truncated to size as computed above. For PostgreSQL
                    // they are also quoted and escaped by FormatSqlValue.
                    case DRAROVEL_VariantType.gisVarAnsiString:
                    
                        if (IsPostgreSQL)
                            TableParams[_id].set_Values(_name, FormatSqlValue(GisDefs.VarToString(_val), size)) ;
                        else
                            TableRecordsets[_id].Fields[_name].Value = GisDefs.ConvertVar(VariantHelper.op_Implicit(FormatSqlValue(GisDefs.VarToString(_val), size)));

                        break;
                    
                    case DRAROVEL_VariantType.gisVarWideString:

                        if (IsPostgreSQL)
                            TableParams[_id].set_Values(_name, FormatSqlValue(GisDefs.VarToString(_val), size));
                        else
                            TableRecordsets[_id].Fields[_name].Value = GisDefs.ConvertVar(VariantHelper.op_Implicit(FormatSqlValue(GisDefs.VarToString(_val), size)));

                        break;

                    // Other variant kinds are written unchanged, or as their plain text for
                    // PostgreSQL, with no quoting. This means integers reach PostgreSQL as bare
                    // numbers.
                    default:
                        if (IsPostgreSQL)
                            TableParams[_id].set_Values(_name, GisDefs.VarToString(_val));
                        else
                            TableRecordsets[_id].Fields[_name].Value = GisDefs.ConvertVar(_val);

                        break;
                }
            }
        }
        
        /// <summary>
        /// Matches an existing parameter by exact, case-sensitive name and only updates its value,
        /// so the ADO type chosen on first use is kept. A new name gets an input parameter
        /// (direction 1) whose ADO type comes from the variant kind: 12 variant for nothing, 3
        /// integer, 20 big integer, 5 double, 7 date, 11 boolean, 200 varchar, and 204 varbinary
        /// otherwise. Strings are cut to _defSize characters when it is zero or more.
        /// </summary>
        public override void sqlQuerySetField(
            [System.Runtime.InteropServices.In] int _id,
            [System.Runtime.InteropServices.In] string _name,
            [System.Runtime.InteropServices.In, Variant] object _val,
            [System.Runtime.InteropServices.In] int _defSize
        )
        {
            int i, I;
            bool found = false;
            _Parameter _param;

            for( I = Command.Parameters.Count - 1, i = 0; i <= I ; ++i )
                if( ( Command.Parameters[ i ] != null ) && ( Borland.Delphi.Units.System.CompareStrings(Command.Parameters[ i ].Name, _name) == 0 ) )
                {
                    Command.Parameters[ i ].Value = GisDefs.ConvertVar(_val);
                    found = true;
                    break ;
                }
                
            if( !found ) 
            {

                switch (GisDefs.GetVariantType(_val))
                {
                    case DRAROVEL_VariantType.gisVarNothing:
                        _param = Command.CreateParameter(_name, 12, 1, _defSize, GisUtils.EmptyParam);
                        break;
                    
                    case DRAROVEL_VariantType.gisVarInt:
                    case DRAROVEL_VariantType.gisVarUInt:
                        _param = Command.CreateParameter(_name, 3, 1, _defSize, _val);
                        break;
                    
                    case DRAROVEL_VariantType.gisVarInt64:
                    case DRAROVEL_VariantType.gisVarUInt64:
                        _param = Command.CreateParameter(_name, 20, 1, _defSize, _val);
                        break;

                    case DRAROVEL_VariantType.gisVarFloat:
                    case DRAROVEL_VariantType.gisVarFixed:
                        _param = Command.CreateParameter(_name, 5, 1, _defSize, _val);
                        break;

                    case DRAROVEL_VariantType.gisVarDateTime:
                        _param = Command.CreateParameter(_name, 7, 1, _defSize, _val);
                        break;

                    case DRAROVEL_VariantType.gisVarBoolean:
                        _param = Command.CreateParameter(_name, 11, 1, _defSize, _val);
                        break;

                    case DRAROVEL_VariantType.gisVarAnsiString:
                        _param = Command.CreateParameter(_name, 200, 1, _defSize, VariantHelper.op_Implicit((_defSize >= 0) ? Borland.Delphi.Units.System.CopyStringPart(GisDefs.VarToString(_val), 1, _defSize) : GisDefs.VarToString(_val)));
                        break;
                    
                    case DRAROVEL_VariantType.gisVarWideString:
                        _param = Command.CreateParameter(_name, 200, 1, _defSize, VariantHelper.op_Implicit((_defSize >= 0) ? Borland.Delphi.Units.System.CopyStringPart(GisDefs.VarToString(_val), 1, _defSize) : GisDefs.VarToString(_val)));
                        break;

                    default:
                        _param = Command.CreateParameter(_name, 204, 1, _defSize, _val);
                        break;
                }

                // Parameters are appended in the order of their first sqlQuerySetField call after
                // sqlQueryAppend.
                Command.Parameters.Append( _param ) ;
            }
        }
        
        /// <summary>
        /// With _rebindFields set, cached Field references are refreshed from the stored names
        /// first; this is needed after the cursor's recordset has been replaced. The index must lie
        /// in 0..FieldBindings.Length-1 and the cursor must report at least one record. For
        /// example, with 3 bindings, _field 3 returns Unassigned. Gaps left by sqlBindField have a
        /// null Field and also return Unassigned.
        /// </summary>
        [return: Variant]
        public override object sqlGetBindedField(
            [System.Runtime.InteropServices.In] int _field,
            [System.Runtime.InteropServices.In] bool _rebindFields,
            [System.Runtime.InteropServices.In] int _cursor
        )
        {
            object Result = Variants.Unassigned();

            if (_rebindFields)
                rebindFields(_cursor);

            if ((_field >= 0) && (_field <= ((Cursors[_cursor].FieldBindings == null) ? (0) : (Cursors[_cursor].FieldBindings.Length)) - 1) && hasRecords(_cursor)) 
            {
                Field f = Cursors[_cursor].FieldBindings[_field].Field ;
                if( f != null )
                    Result = GisDefs.ConvertADOFieldCP(f, FiCodePage, FiOutCodePage);
                else
                    Result = Variants.Unassigned();
            }
            else
                Result = Variants.Unassigned();

            return Result;
        }

        /// <summary>
        /// Always reads cursor 0. The callback gets one of four field types, and widths are digit
        /// counts for integers (3, 5, 10, 20 by byte size), the declared size for short text, and
        /// 1999 for long text. ADO types not listed in the switch produce no callback, so those
        /// columns are left out of the structure.
        /// </summary>
        public override void sqlQueryStructure( [System.Runtime.InteropServices.In] string _uidname, [System.Runtime.InteropServices.In] DRAROVEL_OnLayerAddField _OnAddField )
        {
            int i, I;
            string fname;
            DRAROVEL_FieldType t;

            for( I = Cursors[0].Recordset.Fields.Count - 1, i = 0; i <= I ; ++i )
            {
                fname = Cursors[ 0 ].Recordset.Fields[ i ].Name ;
                switch( Cursors[ 0 ].Recordset.Fields[ i ].Type_ )
                {
                    case 11 : /*adBoolean */
                        t = DRAROVEL_FieldType.gisFieldTypeBoolean;
                        _OnAddField.Invoke( _uidname, fname, t, 0, 0, true, 0 );
                        break;
                    case 7   : /*adDate */
                    case 133 : /*adDBDate */
                    case 134 : /*adDBTime */
                    case 135 : /*adDBTimeStamp */
                        t = DRAROVEL_FieldType.gisFieldTypeDate; _OnAddField( _uidname, fname, t, 0, 0, true, 0); break;
                    case 16 : /*adTinyInt */
                    case 17 : /*adUnsignedTinyInt */
                        t = DRAROVEL_FieldType.gisFieldTypeNumber; _OnAddField( _uidname, fname, t, 3, 0, true, 0); break;
                    case 2  : /*adSmallInt */
                    case 18 : /*adUnsignedSmallInt */
                        t = DRAROVEL_FieldType.gisFieldTypeNumber; _OnAddField( _uidname, fname, t, 5, 0, true, 0); break;
                    case 3  : /*adInteger */
                    case 19 : /*adUnsignedInt */
                        t = DRAROVEL_FieldType.gisFieldTypeNumber; _OnAddField( _uidname, fname, t, 10, 0, true, 0); break;
                    case 20 : /*adBigInt */
                    case 21 : /*adUnsignedBigInt */
                        t = DRAROVEL_FieldType.gisFieldTypeNumber; _OnAddField( _uidname, fname, t, 20, 0, true, 0); break;
                    case 4   : /*adSingle */
                    case 5   : /*adDouble */
                    case 131 : /*adNumeric */
                        t = DRAROVEL_FieldType.gisFieldTypeFloat; _OnAddField( _uidname, fname, t, 0, 0, true, 0); break;
                    case 129 : /*adChar */
                    case 130 : /*adWChar */
                    case 200 : /*adVarChar */
                    case 202 : /*adVarWChar */
                        t = DRAROVEL_FieldType.gisFieldTypeString;
                        _OnAddField( _uidname, fname, t, Cursors[ 0 ].Recordset.Fields[ i ].DefinedSize, 0, true, 0 );
                        break ;
                    case 201 : /*adLongVarChar */
                    case 203 : /*adLongVarWChar */
                        t = DRAROVEL_FieldType.gisFieldTypeString; _OnAddField( _uidname, fname, t, 1999, 0, true, 0); break;
                }
            }
        }

        /// <summary>
        /// Returns 0 when _field exists, matched without regard to case. Otherwise it returns 1
        /// after looking up _fieldEx by name; if that name is also missing, the error raised by the
        /// ADO Fields collection propagates. The Field found is not kept.
        /// </summary>
        public override int sqlQueryNameGEOUID( [System.Runtime.InteropServices.In] string _field, [System.Runtime.InteropServices.In] string _fieldEx, [System.Runtime.InteropServices.In] int _cursor )
        {
            int i, I;
            int Result;
            Field M ;

            M = null ;
            for( I = Cursors[ _cursor ].Recordset.Fields.Count - 1, i = 0; i <= I ; ++i )
            {
                string FName = Cursors[_cursor].Recordset.Fields[i].Name;
                if (SysUtils.CompareText(FName, _field) == 0)
                {
                    M = Cursors[_cursor].Recordset.Fields[i];
                    break;
                }
            }

            if (M != null)
                Result = 0;
            else
            {
                M = Cursors[ _cursor ].Recordset.Fields[ _fieldEx ];
                Result = 1;
            }

            return Result;
        }
        
        /// <summary>
        /// The field is resolved on the first call after sqlQueryOpen and cached in GeomField.
        /// Later calls ignore _field until the next open. Any failure returns -1. The index
        /// overload shares the same cache.
        /// </summary>
        [return: Variant]
        public override object sqlQueryGetGEOUID([System.Runtime.InteropServices.In] string _field, [System.Runtime.InteropServices.In] int _cursor)
        {
            object Result;

            try
            {
                if (Cursors[_cursor].GeomField == null)
                    Cursors[_cursor].GeomField = Cursors[_cursor].Recordset.Fields[_field];
                Result = GisDefs.ConvertADOFieldCP(Cursors[_cursor].GeomField, FiCodePage, FiOutCodePage);
            }
            #pragma warning disable 168
            catch (Exception exception)
            {
                Result = ((VariantHelper.op_Implicit((sbyte)(-1))));
            }
            #pragma warning restore 168
            
            return Result;
        }
        
        /// <summary>
        /// Shares GeomField with the name overload. Whichever overload runs first after
        /// sqlQueryOpen fixes the field for both.
        /// </summary>
        [return: Variant]
        public override object sqlQueryGetGEOUID([System.Runtime.InteropServices.In] int _index, [System.Runtime.InteropServices.In] int _cursor)
        {       
            object Result;

            try
            {
                if (Cursors[_cursor].GeomField == null)
                    Cursors[_cursor].GeomField = Cursors[_cursor].Recordset.Fields[_index];
                Result = GisDefs.ConvertADOFieldCP(Cursors[_cursor].GeomField, FiCodePage, FiOutCodePage);
            }
            #pragma warning disable 168
            catch (Exception exception)
            {
                Result = ((VariantHelper.op_Implicit((sbyte)(-1))));
            }
            #pragma warning restore 168

            return Result;
        }

        /// <summary>
        /// Cached like the UID field, but with no exception handler. A missing field or a closed
        /// cursor raises to the caller.
        /// </summary>
        [return: Variant]
        public override object sqlQueryGetSHAPETYPE( [System.Runtime.InteropServices.In] string _field, [System.Runtime.InteropServices.In] int _cursor )
        {
            object Result;

            if( Cursors[ _cursor ].ShapeTypeField == null )
                Cursors[ _cursor ].ShapeTypeField = Cursors[ _cursor ].Recordset.Fields[ _field ];
            Result = GisDefs.ConvertVar( Cursors[ _cursor ].ShapeTypeField.Value );
            return Result;
        }
        
        /// <summary>
        /// Cached in XminField until the next sqlQueryOpen. Errors propagate.
        /// </summary>
        [return: Variant]
        public override object sqlQueryGetXMIN( [System.Runtime.InteropServices.In] string _field, [System.Runtime.InteropServices.In] int _cursor )
        {
            object Result;
            
            if( Cursors[ _cursor ].XminField == null )
                Cursors[ _cursor ].XminField = Cursors[ _cursor ].Recordset.Fields[ _field ];
            Result = GisDefs.ConvertVar( Cursors[ _cursor ].XminField.Value );
            return Result;
        }
        
        /// <summary>
        /// Cached in YminField until the next sqlQueryOpen. Errors propagate.
        /// </summary>
        [return: Variant]
        public override object sqlQueryGetYMIN([System.Runtime.InteropServices.In] string _field, [System.Runtime.InteropServices.In] int _cursor)
        {
            object Result;
            
            if( Cursors[ _cursor ].YminField == null )
                Cursors[ _cursor ].YminField = Cursors[ _cursor ].Recordset.Fields[ _field ];
            Result = GisDefs.ConvertVar( Cursors[ _cursor ].YminField.Value );
            return Result;
        }

        /// <summary>
        /// On the first call after sqlQueryOpen the geometry field is resolved and cached. With no
        /// _fieldEx, _field is looked up directly. Otherwise _field is searched without regard to
        /// case, and Abort is raised deliberately when it is absent, so the catch falls back to
        /// _fieldEx. The value is stored in GeomValue and returned.
        /// </summary>
        [return: OleVariant]
        public override object sqlQueryGetGeomVAR
        (
            [System.Runtime.InteropServices.In] string _field,
            [System.Runtime.InteropServices.In] string _fieldEx,
            [System.Runtime.InteropServices.In] int _cursor,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(false)] bool _forceValue
        )
        {
            int i, I;
            int size;

            if( Cursors[ _cursor ].GeomVarField == null ) 
            {
                if (Borland.Delphi.Units.System.CompareStrings(_fieldEx, "") == 0)
                    Cursors[ _cursor ].GeomVarField = Cursors[ _cursor ].Recordset.Fields[ _field ];
                else
                {
                    try
                    {
                        for( I = Cursors[ _cursor ].Recordset.Fields.Count - 1, i = 0; i <= I ; ++i )
                            if( SysUtils.CompareText( Cursors[ _cursor ].Recordset.Fields[ i ].Name, _field ) == 0 )
                            {
                                Cursors[ _cursor ].GeomVarField = Cursors[ _cursor ].Recordset.Fields[ i ];
                                break;
                            }  

                        if( Cursors[ _cursor ].GeomVarField == null )
                            SysUtils.Abort();
                    }
                    #pragma warning disable 168
                    catch (Exception exception)
                    {
                        Cursors[_cursor].GeomVarField = Cursors[_cursor].Recordset.Fields[_fieldEx];
                    }
                    #pragma warning restore 168
                }
            }

            // MySQL, or a forced read, takes the whole value at once. Other databases read
            // ActualSize bytes with GetChunk, and an empty field becomes Null.
            if(IsMySql || _forceValue)
                GeomValue = GisDefs.ConvertVar(Cursors[_cursor].GeomVarField.Value);
            else
            {
                size = Cursors[ _cursor ].GeomVarField.ActualSize ;
                if( size > 0 )
                    GeomValue = Cursors[_cursor].GeomVarField.GetChunk(size);
                else
                    GeomValue = Variants.Null();
            }

            return GeomValue ;
        }
        
        /// <summary>
        /// Each call returns a new memory stream that the caller owns. A null or empty value gives
        /// an empty stream.
        /// </summary>
        public override TStream sqlQueryGetBlob( [System.Runtime.InteropServices.In] int _cursor, [System.Runtime.InteropServices.In] string _name )
        {
            object v;
            TStream Result = new TMemoryStream();
            int size;
            byte[] Buf ;
            Field M;

            M = Cursors[_cursor].Recordset.Fields[_name];

            // For MySQL the length comes from the byte array's upper bound plus one. For example,
            // bounds 0..99 give 100 bytes. Other databases use ActualSize and GetChunk, as in
            // sqlQueryGetGeomVAR.
            if(IsMySql)
            {
                v = GisDefs.ConvertVar( M.Value );
                if (Variants.VarIsNull(v))
                    size = 0;
                else
                    size = Variants.VarArrayHighBound(v, 1) + 1;
            }
            else
            {
                size = M.ActualSize ;
                if( size > 0 )
                    v = M.GetChunk(size);
                else
                    v = Variants.Null();
            }  

            if(!Variants.VarIsNull(v))
            {
                Buf = v as byte[];
                try
                {
                    Result.WriteBuffer( Buf, size ) ;
                    // The stream is rewound so the caller reads from the first byte.
                    Result.Position = 0 ;
                }
                finally { }
            }

            return Result;
        }

        /// <summary>
        /// Reads the geometry through sqlQueryGetGeomVAR without forcing. A non-null value is
        /// wrapped in a new DRAROVEL_Bytes starting at offset 0, and the wrapper is kept in
        /// GeomBytes until sqlQueryUnPrepareGetGeom. A null value returns null and leaves GeomBytes
        /// unchanged.
        /// </summary>
        public override DRAROVEL_Bytes sqlQueryGetGeomPtr( [System.Runtime.InteropServices.In] string _field, [System.Runtime.InteropServices.In] string _fieldEx, [System.Runtime.InteropServices.In] int _cursor )
        {
            DRAROVEL_Bytes Result = null;
            byte[] b;

            sqlQueryGetGeomVAR( _field, _fieldEx, _cursor, false ) ;
            if( !Variants.VarIsNull(GeomValue))
            {
                b = GeomValue as byte[];
                GeomBytes = new DRAROVEL_Bytes(b, 0);
                Result = GeomBytes;
            }

            return Result ;
        }
        
        /// <summary>
        /// Passes an empty _fieldEx, so the field is looked up only by _field. The raw byte array
        /// is returned with no wrapper, and GeomBytes is not touched.
        /// </summary>
        public override byte[] sqlQueryGetGeomPtr([System.Runtime.InteropServices.In] string _field, [System.Runtime.InteropServices.In] int _cursor)
        {
            byte[] Result = null;

            sqlQueryGetGeomVAR(_field, "", _cursor, false);
            if (!Variants.VarIsNull(GeomValue))
                Result = GeomValue as byte[];

            return Result;
        }
        
        /// <summary>
        /// PostgreSQL stores the geometry's text form in TableParams[_id]. Other databases append
        /// the data as a chunk to the field on the slot's current row, which is committed by
        /// sqlTablePost.
        /// </summary>
        public override void sqlTableSetGeometry
        (
            [System.Runtime.InteropServices.In] int _id,
            [System.Runtime.InteropServices.In] string _name,
            [System.Runtime.InteropServices.In, OleVariant] object _data,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(null)] TMemoryStream _blob
        )
        {
            if (IsPostgreSQL)
                TableParams[_id].set_Values(
                    _name,
                    GisDefs.VarToString(_data)
                );
            else
                TableRecordsets[ _id ].Fields[ _name ].AppendChunk( _data ) ;
        }
        
        /// <summary>
        /// Binds the geometry as a command parameter through sqlQuerySetField with size -1. Its ADO
        /// type therefore comes from the variant kind, and string data is not truncated.
        /// </summary>
        public override void sqlQuerySetGeometry( [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In, OleVariant] object _data )
        {           
            sqlQuerySetField(0,
                             _name,
                             _data,
                             -1
                             );
        }
        
        public override void sqlQuerySetGeometry
        (
            [System.Runtime.InteropServices.In] string _name,
            [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _shapeType,
            [System.Runtime.InteropServices.In, Variant] object _partsBuf,
            [System.Runtime.InteropServices.In, Variant] object _pointsBuf,
            [System.Runtime.InteropServices.In, Variant] object _pointsZBuf,
            [System.Runtime.InteropServices.In, Variant] object _pointsMBuf,
            [System.Runtime.InteropServices.In] int _srid
        )
        {
        }
        
        /// <summary>
        /// GeomBytes must be non-null, so this follows a three-argument sqlQueryGetGeomPtr that
        /// returned data. The wrapper is reset and freed, and the field takes back whatever
        /// FreeObject leaves in the reference.
        /// </summary>
        public override void sqlQueryUnPrepareGetGeom()
        {
            GeomBytes.Reset();
            {
                object _ref = GeomBytes;
                GisDefs.FreeObject(ref _ref);
                GeomBytes = _ref as DRAROVEL_Bytes;
            }
        }
        
        /// <summary>
        /// Finds the zero-based position of _field without regard to case and stores the Field and
        /// its name at that position in the cursor's bindings. The result is the position used
        /// later by sqlGetBindedField, or -1 with no change when the field is absent.
        /// </summary>
        public override int sqlBindField( [System.Runtime.InteropServices.In] string _field, [System.Runtime.InteropServices.In] int _cursor )
        {
            int i, I;
            int Result = -1;
            Field field;

            for (I = Cursors[_cursor].Recordset.Fields.Count - 1, i = 0; i <= I; ++i)
                if (SysUtils.CompareText(Cursors[_cursor].Recordset.Fields[i].Name, _field) == 0)
                {
                    Result = i;
                    break;
                }
            
            if ( Result >= 0 )
            {
                field = Cursors[_cursor].Recordset.Fields[_field];
            }
            else
                field = null;

            if( field != null )
            {
                // The bindings grow to position+1 entries when needed. For example, empty bindings
                // and position 2 give a length of 3, and entries 0 and 1 stay empty until bound.
                if (((Cursors[_cursor].FieldBindings == null) ? (0) : (Cursors[_cursor].FieldBindings.Length)) - 1 < Result + 1)
                    Array.Resize<CursorState.FieldBinding>(ref Cursors[_cursor].FieldBindings, Result + 1);
                Cursors[_cursor].FieldBindings[Result].Field = field;
                Cursors[_cursor].FieldBindings[Result].FieldName = field.Name;
            }

            return Result;
        }
        
        /// <summary>
        /// Acts only when the SETUP lookup on the path reports 1 with an empty value, and no file
        /// exists at the absolute path. In that case it creates an MS Jet database named
        /// MSAccessLink.mdb in the path's folder. It then writes a DBMS section naming the storage,
        /// the table, SQL92 syntax and the setup string returned for that database.
        /// </summary>
        public override void sqlBuild(
            [System.Runtime.InteropServices.In] string _path,
            [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent,
            [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type,
            [System.Runtime.InteropServices.In] string _storage,
            [System.Runtime.InteropServices.In] string _layerName
        )
        {
            string table;

            string pth = _path;
            string tbl;

            string uri = null;
            if (GisDefs.GetSQLParamFromPath(
                  pth,
                  "SETUP",
                  ref uri) == 1)
            {
                if (Borland.Delphi.Units.System.CompareStrings(uri, "") == 0)
                {
                    string p;
                    p = GisDefs.GetPathAbsolute("", pth)  ;
                    
                    if( !GisDefs.SafeFileExists(p) )
                    {
                        // The table name comes from the layer name or, when that is empty, from
                        // the file name without its extension, and is then made canonical for SQL.
                        tbl = _layerName;
                        if (Borland.Delphi.Units.System.CompareStrings(tbl, "") == 0)
                            tbl = GisDefs.GetFileName(GisDefs.GetPathNoExt(pth));

                        table = GisDefs.CanonicalSQLName(tbl);

                        string setup;
                        setup = GisDefs.CreateMSJET(GisDefs.GetFilePath(p) + "\\MSAccessLink.mdb");
                        
                        DRAROVEL_Ini ini = new DRAROVEL_Ini(null, pth);
                        try
                        {
                            ini.Section = "DBMS";
                            ini.WriteString("Name", _storage, "");
                            ini.WriteString("Table", table, "");
                            ini.WriteString("Syntax", "SQL92", "");
                            ini.WriteString("Setup", setup, "");
                        }
                        finally
                        {
                            // Saving and freeing run in finally, so the file is still written and
                            // the object released if a WriteString call throws.
                            ini.Save();
                            {
                                object _ref = ini;
                                GisDefs.FreeObject(ref _ref);
                                ini = _ref as DRAROVEL_Ini;
                            }
                        }
                    }
                }
            }
        }
        
        public override void sqlUpdateStart( [System.Runtime.InteropServices.In] string _table, [System.Runtime.InteropServices.In] string _tableEx )
        {
            // do nothing
        }
        
        /// <summary>
        /// Indices outside 0..2 return null. Otherwise the slot's own list is returned, not a copy,
        /// so changes made by the caller show up in later sqlTableSetField output.
        /// </summary>
        public override TStringList sqlGetParams( [System.Runtime.InteropServices.In] int _idx )
        {
            TStringList Result;
            
            if( ( _idx < 0 ) || ( _idx >= 3 ) ) 
                Result = null;
            else
                Result = TableParams[ _idx ];
            
            return Result;
        }

        public override void sqlCreateParam( [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] int _type, [System.Runtime.InteropServices.In] int _size, [System.Runtime.InteropServices.In] int _prec )
        {
            // do nothing
        }

        /// <summary>
        /// Reads only the GeomVarField cached by sqlQueryGetGeomVAR; before that call, or after a
        /// new sqlQueryOpen, the result is false. It is true for ADO text types 200 to 203 (narrow
        /// and wide, short and long).
        /// </summary>
        public override bool sqlQueryGeometryIsText([System.Runtime.InteropServices.In] int _cursor)
        {
            bool Result;
            
            Result = Cursors[ _cursor ].GeomVarField != null;

            if(Result)
                Result = (Cursors[_cursor].GeomVarField.Type_ == 202) || (Cursors[_cursor].GeomVarField.Type_ == 203) || (Cursors[_cursor].GeomVarField.Type_ == 200) || (Cursors[_cursor].GeomVarField.Type_ == 201);

            return Result ;
        }
        
        public override void cursorOpen([System.Runtime.InteropServices.In] int _cursor)
        {
            // The array grows to _cursor + 1 when shorter and never shrinks here. Slots between
            // the old length and _cursor get default state with a null recordset.
            if (((Cursors == null) ? (0) : (Cursors.Length)) < _cursor + 1)
                Array.Resize<CursorState>(ref Cursors, (_cursor + 1));
            // The slot's recordset is replaced with a new closed one.
            Cursors[_cursor].IsOpen = true;
            Cursors[_cursor].Recordset = CoRecordset._Create(CoRecordset.CoRecordsetClass.Instance);
        }
        
        /// <summary>
        /// Marks the cursor closed and then trims closed slots from the end only, stopping at the
        /// first open one. For example, with slot 0 and slot 1 open, closing 1 leaves length 1.
        /// With slots 0 to 2 where slot 1 is closed and 2 is open, closing 2 leaves length 1.
        /// Closed slots in the middle stay. The recordset is not closed here; sqlQueryClose or
        /// sqlDisconnect does that.
        /// </summary>
        public override void cursorClose([System.Runtime.InteropServices.In] int _cursor)
        {
            Cursors[ _cursor ].IsOpen = false ;
            
            int i;
            for (i = ((Cursors == null) ? (0) : (Cursors.Length)) - 1; i >= 0; --i)
            {
                if (!Cursors[i].IsOpen)
                    Array.Resize<CursorState>(ref Cursors, i);
                else
                    break;
            }
        }

        /// <summary>
        /// Creates a closed recordset and an empty parameter list for each of the three table
        /// slots, plus the shared command. GeomValue starts as a byte variant array with bounds
        /// 0..1024 (VarArrayCreate type 17). Cursor 0 is opened last, which sqlQueryStructure
        /// relies on.
        /// </summary>
        public DRAROVEL_DbAdo( )
            : base()
        {
            int i;

            TableRecordsets = new _Recordset[ 3 ] ;
            TableParams = new TStringList[ 3 ] ;

            Connection = null ;

            i = 0;
            do 
            {
                TableRecordsets[ i ] = CoRecordset._Create( CoRecordset.CoRecordsetClass.Instance ) ;
                i++ ;
            }
            while (i != 3);

            i = 0 ;
            do 
            {
                TableParams[ i ] = new TStringList() ;
                i++ ;
            }
            while (i != 3);

            Command = CoCommand._Create( CoCommand.CoCommandMetaclass.Instance );
            BufferSize = 1024 ;

            GeomValue = Variants.VarArrayCreate(new int[] { 0, BufferSize }, 17);
            cursorOpen(0);
        }
        
        /// <summary>
        /// The Disposed_ flag makes repeat calls do nothing. The order matters: sqlDisconnect still
        /// needs Cursors and the table slots, so the parameter lists are freed and cursor 0 closed
        /// only after it.
        /// </summary>
        public override void Dispose()
        {
            int i;

            if (!Disposed_)
            {
                sqlDisconnect();
                i = 0;
                do
                {
                    {
                        object _ref = TableParams[i];
                        GisDefs.FreeObject(ref _ref);
                        TableParams[i] = _ref as TStringList;
                    }
                    i++;
                }
                while (i != 3);
                cursorClose(0);

                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Only MySQL values are changed. The value is formatted with the resource format string
        /// 64228 and parsed back with a dot decimal separator, so the stored double is whatever
        /// that round trip yields. Other databases get the value unchanged.
        /// </summary>
        private static double prepareFloat([System.Runtime.InteropServices.In] DRAROVEL_DbAdo _db, double _value)
        {
            double Result;

            if (_db.IsMySql)
                Result = GisDefs.DotStrToFloat(SysUtils.Format(Strings.ResourceStrings.ResolveString(64228), new object[] { _value }));
            else
                Result = _value;

            return Result;
        }

        /// <summary>
        /// Looks up each stored binding name again in the cursor's current recordset. This is
        /// needed because sqlQueryClose replaces the recordset object, which leaves earlier Field
        /// references pointing at the old one. Entries whose name compares equal to "" are skipped.
        /// </summary>
        private void rebindFields(int _cursor)
        {
            int i, I;
            string name;

            for (I = ((Cursors[_cursor].FieldBindings == null) ? (0) : (Cursors[_cursor].FieldBindings.Length)) - 1, i = 0; i <= I; ++i)
            {
                name = Cursors[_cursor].FieldBindings[i].FieldName;
                if (Borland.Delphi.Units.System.CompareStrings(name, "") != 0)
                    Cursors[_cursor].FieldBindings[i].Field = Cursors[_cursor].Recordset.Fields[name];
            }
        }

        /// <summary>
        /// Treats a RecordCount of zero or less as empty. Static query cursors report a real count,
        /// and an ADO count of -1 (unknown) also reads as no records.
        /// </summary>
        private bool hasRecords(int _cursor)
        {
            return Cursors[_cursor].Recordset.RecordCount > 0;
        }

        /// <summary>
        /// Type reference that lets the framework create this back end by type. The static
        /// constructor sets up the single Instance, and each GetDefaultValue call returns a new,
        /// unconnected DRAROVEL_DbAdo.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class AdoFactory : DRAROVEL_DbAbstract.TypeReference
        {
            public static DRAROVEL_DbAdo.AdoFactory Instance;

            public AdoFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_DbAdo).TypeHandle;
                FClassParent = DRAROVEL_DbAbstract.TypeReference.SharedInstance;
            }
            
            static AdoFactory()
            {
                Instance = new DRAROVEL_DbAdo.AdoFactory();
            }

            public override object GetDefaultValue()
            {
                return new DRAROVEL_DbAdo() ;
            }
        }

        /// <summary>
        /// The state is a struct stored in an array, so it is always changed through
        /// Cursors[i].Member. A copy made into a local variable would not write back.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
        internal struct CursorState 
        {
            /// <summary>
            /// Set by cursorOpen and cleared by cursorClose. cursorClose uses it to decide how far
            /// the array can shrink.
            /// </summary>
            public bool IsOpen ;
            public _Recordset Recordset ;
            /// <summary>
            /// Indexed by the field position returned from sqlBindField. Entries that were never
            /// bound hold a null Field.
            /// </summary>
            public FieldBinding[] FieldBindings ;
            /// <summary>
            /// SQL text of the last sqlQueryOpen. Matching text lets that method rewind instead of
            /// querying again.
            /// </summary>
            public string LastQuery ;
            /// <summary>
            /// The five Field references below are lazy caches filled by their getters and cleared
            /// by every sqlQueryOpen.
            /// </summary>
            public Field GeomField ;
            public Field ShapeTypeField ;
            public Field XminField ;
            public Field YminField ;
            public Field GeomVarField ;

            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
            internal struct FieldBinding 
            {
                public Field Field ;
                public string FieldName ;
            }
        }
    }
}
