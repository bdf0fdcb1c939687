namespace LorlaRel.NDK
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using LorlaRel.NDK.Units;

    #region DRAROVEL_LayerVectorSqlAbstract

    /// <summary>
    /// Abstract class used as a bridge between DRAROVEL_LayerVector and potential
    /// DRAROVEL_LayerSQL engines.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisLayerVectorSql")]
    abstract public class DRAROVEL_LayerVectorSqlAbstract : DRAROVEL_LayerVector
    {
        /// <summary>
        /// On before dialect change event.
        /// </summary>
        protected internal EventHandler FOnBeforeDialectChange;
        /// <summary>
        /// On after dialect change event.
        /// </summary>
        protected internal EventHandler FOnAfterDialectChange;
        /// <summary>
        /// Fields that are visible to the downolad and render system.
        /// </summary>
        protected internal String FViewFeatures;
        /// <summary>
        /// Current table name.
        /// </summary>
        protected internal String currTable;
        /// <summary>
        /// SQL parameters list.
        /// </summary>
        protected internal TStringList FSQLParameters;
        /// <summary>
        /// List of used SQL dialects client/server side.
        /// </summary>
        protected internal TStringList FSQLDialectList;
        /// <summary>
        /// List of SQL commands.
        /// </summary>
        protected internal TStringList FSQLCommands;
        /// <summary>
        /// Stored import CodePage.
        /// </summary>
        protected internal Int32 iCodePage;
        /// <summary>
        /// Stored export CodePage.
        /// </summary>
        protected internal Int32 iOutCodePage;
        /// <summary>
        /// Stored join CodePage.
        /// </summary>
        protected internal Int32 iJoinCodePage;
        /// <summary>
        /// Asigned Db object.
        /// </summary>
        protected internal DRAROVEL_DbAbstract oGisDB;
        /// <summary>
        /// Prepare sql layer command.
        /// </summary>
        abstract protected internal void prepareCommandList();

        /// <summary>
        /// Get available layers.
        /// </summary>
        /// <returns>
        /// List of layers
        /// </returns>
        abstract public TStrings GetAvailableLayers();

        /// <summary>
        /// Directly assign event.
        /// </summary>
        /// <param name="_event">
        /// event
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal void setOnSQLExecute(
           [In] TGetStrProc _event
        )
        {
            // Without a DB object the handler is dropped, and getOnSQLExecute then returns null.
            if (oGisDB != null)
                oGisDB.set_OnSQLExecute(_event);
        }

        /// <summary>
        /// Return assigned event.
        /// </summary>
        /// <returns>
        /// event
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal TGetStrProc getOnSQLExecute(
        )
        {
            if (oGisDB != null)
                return oGisDB.get_OnSQLExecute();
            else
                return null;
        }

        /// <summary>
        /// Get SQL parameter value.
        /// </summary>
        /// <param name="_name">
        /// name of the parameter where _value is Null or empty
        /// string ('')
        /// </param>
        /// <returns>
        /// value of the parameter named _name
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal String getSQLParameter(
           [In] String _name
        )
        {
            // A name that is not in the list gives an empty string.
            return FSQLParameters.get_Values(_name);
        }

        /// <summary>
        /// Set SQL parameter value.
        /// </summary>
        /// <param name="_name">
        /// name of the parameter
        /// </param>
        /// <param name="_value">
        /// value of the parameter named _name
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal void setSQLParameter(
           [In] String _name,
           [In] String _value
        )
        {
            // Sets through the TStringList Values property, where an empty value deletes the
            // entry.
            FSQLParameters.set_Values(_name, _value);
        }

        /// <summary>
        /// Provide password for HSSP.
        /// </summary>
        /// <param name="_token">
        /// token for request
        /// </param>
        /// <returns>
        /// password string
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal String passwordCallBack(
           [In] String _token
        )
        {
            String pass;

            pass = LorlaRel.NDK.Units.GisDefs.GisPasswordList().Get(Name, _token);
            // An empty cached value counts as not asked yet, so an empty answer is asked for again
            // on the next call. Entries are keyed by layer Name and token.
            if (Borland.Delphi.Units.System.CompareStrings(pass, "") == 0) // if empty // check again if never asked yet
            {
                // Without an OnPassword handler the token itself becomes the password. Either
                // result is cached so the user is asked at most once per layer and token.
                if (FOnPassword != null)
                    pass = FOnPassword(
                                this,
                                new DRAROVEL_TemplateProducerEventArgs(_token)
                                );
                else
                    pass = _token;
                LorlaRel.NDK.Units.GisDefs.GisPasswordList().Add(Name, _token, pass);
            }

            return pass;
        }

        /// <summary>
        /// Get SQL command string.
        /// </summary>
        /// <param name="_id">
        /// name of command id
        /// </param>
        /// <returns>
        /// template for sql command
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal String getCmd(
           [In] Int32 _id
        )
        {
            // _id must be within the slots created by initializeCommandList; templates are filled
            // only after finalizeCommandList.
            return FSQLCommands.get_Strings(_id);
        }

        /// <summary>
        /// Initialize commands list.
        /// </summary>
        /// <param name="_cnt">
        /// number of commands
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal void initializeCommandList(
           [In] Int32 _cnt
        )
        {
            Int32 i;

            // BeforeDialectChange fires before the old commands are cleared, so handlers can still
            // read them.
            if (FOnBeforeDialectChange != null)
                FOnBeforeDialectChange(this, new EventArgs());

            FSQLCommands.Clear();
            // Adds _cnt + 1 empty slots, so valid ids run from 0 to _cnt inclusive; for example
            // _cnt = 3 gives slots 0, 1, 2 and 3.
            for (i = 0; i <= (_cnt + 1) - 1; i++)
            {
                FSQLCommands.Add("");
            }
        }

        /// <summary>
        /// Finalize commands list.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal void finalizeCommandList(
        )
        {
            Int32 i;
            TStringList list;
            Object obj;

            list = new TStringList();
            try
            {
                list.AddStrings(FSQLParameters);
                // Parameters go into the lookup list before the dialect entries; TemplateProducer
                // fills every command template from this combined list.
                list.AddStrings(FSQLDialectList);
                for (i = 0; i <= FSQLCommands.Count - 1; i++)
                {
                    FSQLCommands.set_Strings(i, LorlaRel.NDK.Units.GisDefs.TemplateProducer(FSQLCommands.get_Strings(i), list, null, false));
                }

            }
            finally
            {
                obj = list;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
            }

            // Sits outside the try block, so AfterDialectChange fires only when every template was
            // filled without an exception.
            if (FOnAfterDialectChange != null)
                FOnAfterDialectChange(this, new EventArgs());
        }

        /// <summary>
        /// Return fields visible to the extents.
        /// </summary>
        /// <returns>
        /// fields separated by the comma
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        virtual protected internal String getViewFeatures(
        )
        {
            return FViewFeatures;
        }

        /// <summary>
        /// Initialize connection including reading FSQLParameters parameters.
        /// </summary>
        /// <param name="_prepare">
        /// true to prepare command list
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal void initializeConnect(
           [In] Boolean _prepare
        )
        {
            Int32 i;
            Boolean fastMode;
            String s;
            TStringList list;
            Object obj;

            list = new TStringList();
            try
            {
                // Settings read from Path go into a scratch list that is freed even if reading
                // throws.
                LorlaRel.NDK.Units.GisDefs.ReadSQLParamsFromPath(Path, list);
                for (i = 0; i <= (list.Count) - 1; i++)
                {
                    s = list.get_Names(i);
                    if (Borland.Delphi.Units.System.CompareStrings(FSQLParameters.get_Values(s), "") == 0)
                        FSQLParameters.set_Values(s, list.get_Values(s));
                }
            }
            finally
            {
                obj = list;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
            }

            // Runs the whole parameter text through the template producer with passwordCallBack,
            // so password tokens are filled here and the user may be prompted.
            FSQLParameters.Text = LorlaRel.NDK.Units.GisDefs.TemplateProducer(
                                      FSQLParameters.Text,
                                      null,
                                      passwordCallBack,
                                      false
                                    );

            s = FSQLParameters.get_Values("SQL_DIALECT");
            // The dialect name is upper-cased before lookup; a missing value is looked up as an
            // empty name.
            if (Borland.Delphi.Units.System.CompareStrings(s, null) != 0)
                s = s.ToUpper();
            else
                s = "";

            FSQLDialectList.Text = LorlaRel.NDK.Units.GisDefs.GetSQLDialect(s);
            currTable = FSQLParameters.get_Values("TABLE");

            FViewFeatures = FSQLParameters.get_Values("VIEW_FEATURES");

            fastMode = LorlaRel.NDK.Units.GisParams.ParamBoolean(
                           FSQLParameters.get_Values("FAST_MODE"),
                           false
                         );

            // FAST_MODE defaults to false when absent. When set, it clears only the in-memory bit
            // of FSubType and keeps every other flag.
            if (fastMode)
                FSubType = (DRAROVEL_LayerSubType)((Int32)(FSubType) & ~(Int32)(DRAROVEL_LayerSubType.gisLayerSubTypeInMemory));

            // Commands are prepared only once; a list that already holds entries is kept as it is.
            if (_prepare && (FSQLCommands.Count == 0))
                prepareCommandList();

            // oGisDB is used here without a null check, so it must be assigned before this call.
            // It receives the parameters after password substitution.
            oGisDB.sqlInitialize(FSQLParameters, FSQLDialectList);
        }

        /// <summary>
        /// Get server side current table.
        /// </summary>
        /// <returns>
        /// name of current table
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal virtual String getTable(
        )
        {
            return currTable;
        }

        /// <summary>
        /// Directly change RTree usage.
        /// </summary>
        /// <param name="_value">
        /// new value
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal override void setUseRTree(
           [In] Boolean _value
        )
        {
        }

        /// <summary>
        /// Destroy the instance.
        /// </summary>
        /// <inheritdoc/>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        override protected internal void doDestroy(
        )
        {
            Object obj;

            // Each list passes through an Object variable because FreeObject takes a ref Object,
            // and the result is copied back into the field. The lists are released before the base
            // destructor runs.
            obj = FSQLParameters;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
            FSQLParameters = obj as TStringList;
            obj = FSQLDialectList;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
            FSQLDialectList = obj as TStringList;
            obj = FSQLCommands;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
            FSQLCommands = obj as TStringList;

            base.doDestroy();
        }

        /// <summary>
        /// Create an instance.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DRAROVEL_LayerVectorSqlAbstract(
        )
        {
            FSQLParameters = new TStringList();
            FSQLDialectList = new TStringList();
            FSQLCommands = new TStringList();
        }

        /// <summary>
        /// Runing SQL query.
        /// </summary>
        /// <param name="_sql">
        /// query string
        /// </param>
        /// <returns>
        /// True if success
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        virtual public Boolean ExecuteSQL(
           [In] String _sql
        )
        {
            try
            {
                // oGisDB must be assigned; this call does not check it.
                oGisDB.sqlExec(_sql);
            }
            catch (EGIS_Exception error)
            {
                Borland.Delphi.Units.System.ExceptionObject = error;
                throw new EGIS_Exception(GisResource.GIS_RS_ERR_SQLQUERY, error.Message, 0);
            }

            return true;
        }

        /// <summary>
        /// Shapes held in Items (edited or added) that a cursor has still to return; one list a
        /// cursor.
        /// </summary>
        protected internal global::System.Collections.Generic.List<DRAROVEL_Shape>[] candidates;

        /// <summary>
        /// Fills the candidate list of _cursor with the shapes held in Items, in their order.
        /// The database rows are read first; a row met there takes its shape off the list
        /// (removeCandidate), and what is left is returned afterwards (nextCandidate).
        /// </summary>
        /// <param name="_cursor">
        /// cursor slot
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal void prepareCandidates(
           [In] Int32 _cursor
        )
        {
            if ((candidates == null) || (candidates.Length <= _cursor))
            {
                global::System.Collections.Generic.List<DRAROVEL_Shape>[] tmp =
                    new global::System.Collections.Generic.List<DRAROVEL_Shape>[_cursor + 1];
                if (candidates != null)
                    Array.Copy(candidates, tmp, candidates.Length);
                candidates = tmp;
            }
            if (candidates[_cursor] == null)
                candidates[_cursor] = new global::System.Collections.Generic.List<DRAROVEL_Shape>();
            else
                candidates[_cursor].Clear();

            if (FItems == null)
                return;
            for (int i = 0; i < FItems.Count; i++)
            {
                DRAROVEL_Shape shape = FItems[i] as DRAROVEL_Shape;
                if (shape != null)
                    candidates[_cursor].Add(shape);
            }
        }

        /// <summary>
        /// The first shape left on the candidate list of _cursor; null when none is left.
        /// </summary>
        /// <param name="_cursor">
        /// cursor slot
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal DRAROVEL_Shape nextCandidate(
           [In] Int32 _cursor
        )
        {
            if ((candidates == null) || (candidates.Length <= _cursor) || (candidates[_cursor] == null) ||
                (candidates[_cursor].Count == 0))
                return null;
            return candidates[_cursor][0];
        }

        /// <summary>
        /// Takes the shape with the Uid of _shape off the candidate list of _cursor, so it is not
        /// returned a second time.
        /// </summary>
        /// <param name="_cursor">
        /// cursor slot
        /// </param>
        /// <param name="_shape">
        /// shape met by the cursor
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal void removeCandidate(
           [In] Int32 _cursor,
           [In] DRAROVEL_Shape _shape
        )
        {
            if ((_shape == null) || (candidates == null) || (candidates.Length <= _cursor) ||
                (candidates[_cursor] == null))
                return;
            for (int i = candidates[_cursor].Count - 1; i >= 0; i--)
            {
                if (candidates[_cursor][i].Uid == _shape.Uid)
                    candidates[_cursor].RemoveAt(i);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static DRAROVEL_LayerVectorSqlAbstract(
        )
        {
            // Runs the unit's class constructor first, so unit-level setup is done before this
            // type is used.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVectorSql).TypeHandle);
        }


        #region SqlAbstractClassType

        /// <summary>
        /// Class type of DRAROVEL_LayerVectorSqlAbstract.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliantAttribute(false)]
        public class SqlAbstractClassType
           : DRAROVEL_LayerVector.LayerVectorClass
        {
            public static SqlAbstractClassType Instance;

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public SqlAbstractClassType()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_LayerVectorSqlAbstract).TypeHandle;
                // Links this class type to the vector layer class type, so parent lookups walk up
                // from here.
                FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static SqlAbstractClassType(
                )
            {
                // Instance is set before the outer class constructor runs, so code started from
                // there already sees it.
                Instance = new SqlAbstractClassType();
                
                RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerVectorSqlAbstract).TypeHandle);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public override Object CreateInstance(
            )
            {
                // The class is abstract, so its class type creates no instance.
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Directly assign event.
        /// </summary>
        /// <param name="_event">
        /// event
        /// </param>
        [Browsable(false)]
        public event TGetStrProc OnSQLExecute
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add { set_OnSQLExecute(value); }
            remove { }
        }

        /// <summary>
        /// Return assigned event.
        /// </summary>
        /// <returns>
        /// event
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public TGetStrProc get_OnSQLExecute(
        )
        {
            return getOnSQLExecute();
        }

        /// <summary>
        /// Directly assign event.
        /// </summary>
        /// <param name="_event">
        /// event
        /// </param>
        [MethodImplAttribute(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public void set_OnSQLExecute(
           [In] TGetStrProc _event
        )
        {
            setOnSQLExecute(_event);
        }

        /// <summary>
        /// List of used SQL dialects.
        /// </summary>
        /// <returns>
        /// Call SQLDialectList.BeginUpdate and SQLDialectList.EndUpdate
        /// methods before changing item values.
        /// </returns>
        [Browsable(false)]
        public TStringList SQLDialectList
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return FSQLDialectList;
            }
        }

        /// <summary>
        /// Commands list.
        /// </summary>
        /// <returns>
        /// Call SQLCommands.BeginUpdate and SQLCommands.EndUpdate
        /// methods before changing values.
        /// </returns>
        [Browsable(false)]
        public TStringList SQLCommands
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return FSQLCommands;
            }
        }

        /// <summary>
        /// Set SQL parameter value for fast access (get and set).
        /// </summary>
        /// <returns>
        /// {
        /// Value of parameter if available (get).
        /// }{
        /// Empty string for missing parameter (get).
        /// }{
        /// If the property is empty then the parameter
        /// will be deleted (set).
        /// }
        /// </returns>
        /// <param name="_name">
        /// name of the parameter to be get or set
        /// <para><note type="note">
        /// Call BeginUpdate and EndUpdate methods around list adding in
        /// order to avoid a possibe errors.
        /// </note></para>
        /// </param>
        [Browsable(false)]
        [IndexerNameAttribute("SQLParameter")]
        public string this[string _name]
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return getSQLParameter(
                         _name
                       );
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                setSQLParameter(
                  _name,
                  value
                );
            }
        }

        /// <summary>
        /// Fields that are visible to the downolad and render system. Fill with
        /// fields required by SQL query used in visible extent otherwise layer
        /// may not render properly. If empty all fields will be used.
        /// </summary>
        /// <returns>
        /// Value of property as a String.
        /// </returns>
        [Browsable(false)]
        public String ViewFeatures
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Goes through the virtual getViewFeatures, so a subclass may return something
                // other than the value set here.
                return getViewFeatures();
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                FViewFeatures = value;
            }
        }

        /// <summary>
        /// Server side current table.
        /// </summary>
        /// <returns>
        /// Value of property as a String.
        /// </returns>
        [Browsable(false)]
        public String Table
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return getTable()
                ;
            }
        }

        /// <summary>
        /// On After dialect change event.
        /// </summary>
        [Browsable(false)]
        public event EventHandler AfterDialectChange
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add
            {
                // Handlers are combined, so several listeners can subscribe; the accessors are
                // synchronized.
                FOnAfterDialectChange = (EventHandler)Delegate.Combine(this.FOnAfterDialectChange, value);
            }

            [MethodImplAttribute(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            remove
            {
                FOnAfterDialectChange = (EventHandler)Delegate.Remove(this.FOnAfterDialectChange, value);
            }
        }

        /// <summary>
        /// On before dialect change event.
        /// </summary>
        [Browsable(false)]
        public event EventHandler BeforeDialectChange
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add
            {
                FOnBeforeDialectChange = (EventHandler)Delegate.Combine(this.FOnBeforeDialectChange, value);
            }

            [MethodImplAttribute(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            remove
            {
                FOnBeforeDialectChange = (EventHandler)Delegate.Remove(this.FOnBeforeDialectChange, value);
            }
        }
    }//DRAROVEL_LayerVectorSqlAbstract

    #endregion

}//namespace
