namespace Borland.Vcl
{
    using Borland.Delphi;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AdoCommandTexts;
    
    [Borland.Delphi.TUnitName("Borland.Vcl.ADODB"), RootDesignerSerializer("", "", false)]
    public partial class TADOCommand : System.ComponentModel.Component, System.IDisposable, IVclComponent, IPersistentComponent
    {
        internal _Command comCommand;
        /// <summary>
        /// Set together with connectionText only through the setters, which keep at most one of the
        /// two non-empty.
        /// </summary>
        internal TADOConnection linkedConnection;
        internal string connectionText;
        /// <summary>
        /// Raw text as last set. The command object may hold a parsed or rewritten form.
        /// </summary>
        internal string sqlText;
        internal string aliasText;
        internal System.ComponentModel.Component refComponent;
        internal TExecuteOptions execOptions;
        internal TParameters paramList;
        internal byte connectionFlags;
        internal bool paramCheckEnabled;
        protected internal bool Disposed_;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetCommandTimeout()
        {
            return CommandObject.CommandTimeout;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TCommandType GetCommandType()
        {
            // Maps the ADO command type back to TCommandType by its index in ConnectFlagValues.
            // SetCommandType indexes the same table, so the table order must match the enum order.
            return (TCommandType) (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.ConnectFlagValues, CommandObject.CommandType);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Borland.Delphi.WordBool GetPrepared()
        {
            return CommandObject.Prepared;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Properties GetProperties()
        {
            return CommandObject.Properties;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TObjectStates GetStates()
        {
            return Borland.Vcl.Units.ADODB.ObjectStatesFromFlags(CommandObject.State);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetCommandTimeout([In] int a)
        {
            CommandObject.CommandTimeout = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetCommandType([In] TCommandType a)
        {
            // The enum's ordinal is used as an index into ConnectFlagValues.
            CommandObject.CommandType = Borland.Vcl.Units.ADODB.ConnectFlagValues[(int) a];
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetConnection([In] TADOConnection a)
        {
            // Setting the same connection again does nothing, so it does not register a second
            // time or drop the active connection.
            if (!object.Equals(Connection, a))
            {
                // A linked connection replaces any connection string.
                connectionText = "";
                if (linkedConnection != null) 
                {
                    // Unregisters from the old connection before the field changes, so the old
                    // connection stops calling ConnectionStateChange on this command.
                    linkedConnection.UnRegisterClient(this);
                }
                linkedConnection = a;
                if (linkedConnection != null) 
                {
                    linkedConnection.RegisterClient(this, new TConnectChangeEvent(ConnectionStateChange));
                }
                // Unbinds the command object, so the next OpenConnection binds to the new
                // connection.
                ClearActiveConnection();
            }
        }
        
        /// <summary>
        /// The connection string and the linked connection are kept mutually exclusive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetConnectionString([In] string a)
        {
            if (Borland.Delphi.Units.System.CompareStrings(ConnectionString, a) != 0) 
            {
                // Order matters here. Clearing Connection goes through SetConnection, which blanks
                // connectionText when a connection was linked, so the new string must be stored
                // after this line.
                Connection = null;
                connectionText = a;
                // Drops the bound connection so the next OpenConnection binds using the new
                // string.
                ClearActiveConnection();
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetParameters([In] TParameters a)
        {
            // Copies the contents into the existing list. This command keeps ownership of its own
            // list and does not hold on to the argument.
            paramList.Assign(a);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetPrepared([In] Borland.Delphi.WordBool a)
        {
            CommandObject.Prepared = a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal _Connection GetActiveConnection()
        {
            return CommandObject.get_ActiveConnection();
        }
        
        /// <summary>
        /// Text is parsed for parameters only when the type is cmdText, the text is non-empty and
        /// ParamCheck is on. Everything else goes to the command object unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void AssignCommandText([In] string Value, [DefaultParameterValue(false)] bool Loading)
        {
            TextFlag a;
            a.IsEnabled = Loading;
            a.Text = Value;
            if ((CommandType == TCommandType.cmdText) && ((Borland.Delphi.Units.System.CompareStrings(a.Text, "") != 0) && ParamCheck)) 
            {
                AssignParsedText(ref a, this);
            }
            else
            {
                CommandObject.CommandText = a.Text;
                // Outside loading, raw text replaces the parameter list with an empty one. While
                // this component or its owner is loading, the list is left as it is.
                if (!a.IsEnabled) 
                {
                    Parameters.Clear();
                }
            }
        }
        
        /// <summary>
        /// Raises for empty CommandText. The message is formatted with CommandTextAlias and
        /// reported against ComponentRef.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void CheckCommandText()
        {
            if (Borland.Delphi.Units.System.CompareStrings(CommandText, "") == 0) 
            {
                string b = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.ADOConst), Strings.ResourceStrings.ResolveString(639006));
                object[] a = new object[1];
                a[0] = CommandTextAlias;
                Borland.Vcl.Units.Db.DatabaseErrorFmt(b, a, refComponent);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ClearActiveConnection()
        {
            CommandObject.set_ActiveConnection(null);
        }
        
        /// <summary>
        /// True when this component or its owner is in the csLoading state. A null owner counts as
        /// not loading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool ComponentLoading()
        {
            int b;
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0) 
            {
                if ((TComponentHelper.get_Owner(this) == null) || ((TComponentHelper.get_ComponentState(TComponentHelper.get_Owner(this)) & TComponentState.csLoading) == 0)) 
                {
                    b = 0;
                }
                else
                {
                    b = 1;
                }
            }
            else
            {
                b = 1;
            }
            return (b != 0);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ConnectionStateChange(object Sender, bool Connecting)
        {
            if (!Connecting) 
            {
                ClearActiveConnection();
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Initialize([DefaultParameterValue(true)] bool DoAppend)
        {
            CheckCommandText();
            OpenConnection();
            if (DoAppend) 
            {
                string a;
                TCommandType b = CommandType;
                // Only table and stored-procedure names that contain the marker string, and do not
                // already start with '[', are rewritten. Indexing sqlText[0] cannot fail here:
                // CheckCommandText has already raised on empty text, and Pos > 0 also implies at
                // least one character.
                if ((b == TCommandType.cmdTable || b == TCommandType.cmdStoredProc) && Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(639090), sqlText) > 0 && sqlText[0] != '[')
                {
                    // The rewrite starts from the raw sqlText and goes only to the command object.
                    // Repeated calls to Initialize therefore never stack prefixes or suffixes.
                    a = sqlText;
                    // Where the first pattern is found it is replaced; otherwise a prefix is put
                    // in front. The second pattern is handled the same way with a suffix at the
                    // end.
                    if (Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(639096), a) > 0) 
                    {
                        a = Borland.Vcl.Units.SysUtils.StringReplace(a, Strings.ResourceStrings.ResolveString(639102), Strings.ResourceStrings.ResolveString(639108), 0);
                    }
                    else
                    {
                        a = Strings.ResourceStrings.ResolveString(639116) + a;
                    }
                    if (Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(639122), a) > 0) 
                    {
                        a = Borland.Vcl.Units.SysUtils.StringReplace(a, Strings.ResourceStrings.ResolveString(639128), Strings.ResourceStrings.ResolveString(639134), 0);
                    }
                    else
                    {
                        a += Strings.ResourceStrings.ResolveString(639142);
                    }
                    CommandObject.CommandText = a;
                }
                // Runs for every command type whenever DoAppend is true, after the command text on
                // the command object is final.
                Parameters.AppendParameters();
            }
        }
        
        /// <summary>
        /// Binds only when the command object has no active connection, so an existing binding is
        /// reused. ConnectionString is checked before Connection. Neither being set raises a
        /// database error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void OpenConnection()
        {
            if (CommandObject.get_ActiveConnection() == null) 
            {
                if (Borland.Delphi.Units.System.CompareStrings(ConnectionString, "") != 0) 
                {
                    CommandObject._set_ActiveConnection(OleVariantHelper.op_Implicit(connectionText));
                }
                else if (linkedConnection != null) 
                {
                    // The linked connection is made active before its connection object is handed
                    // to the command.
                    linkedConnection.CheckActive();
                    CommandObject.set_ActiveConnection(linkedConnection.ConnectionObject);
                }
                else
                {
                    Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.ADOConst), Strings.ResourceStrings.ResolveString(639148)), null);
                }
            }
        }
        
        /// <summary>
        /// sqlText is stored first, so CommandText reads back the raw value even though the command
        /// object may hold parsed text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetCommandText([In] string Value)
        {
            sqlText = Value;
            AssignCommandText(Value, ComponentLoading());
        }
        
        protected internal _Connection ActiveConnection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetActiveConnection();
            }
        }
        
        protected internal string CommandTextAlias
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return aliasText;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                aliasText = value;
            }
        }
        
        protected internal System.ComponentModel.Component ComponentRef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return refComponent;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                refComponent = value;
            }
        }
        
        /// <summary>
        /// The command object is created before CommandType is set, because the type is stored on
        /// that object. ParamCheck defaults to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TADOCommand(System.ComponentModel.Component AOwner) : base()
        {
            TComponentHelper.Create(this, AOwner);
            comCommand = (_Command) Borland.Vcl.Units.ADODB.CreateRecordsetObject(new System.Guid(Strings.ResourceStrings.ResolveString(639230)));
            paramList = new TParameters(this, TParameter.ParameterFactory.Instance190);
            paramCheckEnabled = true;
            CommandType = TCommandType.cmdText;
            // The alias is the name used in the empty-text error message.
            CommandTextAlias = Strings.ResourceStrings.ResolveString(639310);
            // Error messages are reported against this component unless ComponentRef is
            // reassigned.
            ComponentRef = this;
        }
        
        /// <summary>
        /// Guarded by Disposed_, so a second call does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (!Disposed_) 
            {
                base.Dispose();
                // Goes through SetConnection, so the linked connection unregisters this command
                // and stops calling back.
                Connection = null;
                // After this, CommandObject returns null, and members that go through it can no
                // longer be used.
                comCommand = null;
                // FreeAndNil takes an object by reference, so the list passes through a local and
                // the nulled value is written back.
                object a = paramList;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref a);
                paramList = (TParameters) a;
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Copies from another command. A linked Connection takes precedence over its connection
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            if (Source is TADOCommand) 
            {
                TADOCommand a = Source as TADOCommand;
                if (a.Connection != null) 
                {
                    Connection = a.Connection;
                }
                else
                {
                    ConnectionString = a.ConnectionString;
                }
                CommandTimeout = a.CommandTimeout;
                // CommandType must be set before CommandText, because AssignCommandText decides
                // whether to parse based on the type.
                CommandType = a.CommandType;
                CommandText = a.CommandText;
                Prepared = a.Prepared;
                // Parameters are copied last, so they overwrite whatever parsing CommandText
                // produced.
                Parameters = a.Parameters;
            }
            else
            {
                TPersistentHelper.Assign(this, Source);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Cancel()
        {
            CommandObject.Cancel();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public _Recordset Execute()
        {
            // EmptyParam passes no parameter array, so ADO uses the command's own Parameters
            // collection.
            return Execute(Borland.Vcl.Units.ADODB.EmptyParam);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public _Recordset Execute([OleVariant] object Parameters)
        {
            _Recordset a;
            // The records-affected count is discarded by this overload.
            int b = 0;
            a = Execute(ref b, ref Parameters);
            return a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public _Recordset Execute(ref int RecordsAffected, [In, OleVariant] ref object Parameters)
        {
            // The flag stays raised for the whole execution and is always lowered in the finally
            // block, even when Initialize or Execute throws.
            SetConnectionFlag(2, true);
            _Recordset a;
            try
            {
                // Initialize runs on every execute. It raises on empty text, rewrites table or
                // procedure names, and appends parameters each time.
                Initialize(true);
                object b;
                // ADO's Execute takes the command type and the execute-option flags in one Options
                // value, and the sum relies on the two not sharing bits. For example, adCmdText
                // (1) plus adExecuteNoRecords (128) gives 129.
                a = CommandObject.Execute(out b, ref Parameters, (int) CommandObject.CommandType + Borland.Vcl.Units.ADODB.ExecuteOptionsToValue(execOptions));
                // The records-affected count arrives as a variant out value and is converted to
                // int here.
                RecordsAffected = OleVariantHelper.op_Implicit(b);
            }
            finally
            {
                SetConnectionFlag(2, false);
            }
            return a;
        }
        
        [Browsable(false)]
        public _Command CommandObject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return comCommand;
            }
        }
        
        [Browsable(false)]
        public Properties Properties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetProperties();
            }
        }
        
        [Browsable(false)]
        public TObjectStates States
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetStates();
            }
        }
        
        [Browsable(true)]
        public string CommandText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sqlText;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetCommandText(value);
            }
        }
        
        /// <summary>
        /// No code sets 30. The value comes from the command object's own default.
        /// </summary>
        [DefaultValue(30), Browsable(true)]
        public int CommandTimeout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetCommandTimeout();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetCommandTimeout(value);
            }
        }
        
        [DefaultValue((short) 1), Browsable(true)]
        public TCommandType CommandType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetCommandType();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetCommandType(value);
            }
        }
        
        [Browsable(true)]
        public TADOConnection Connection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return linkedConnection;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetConnection(value);
            }
        }
        
        [Browsable(true)]
        public string ConnectionString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return connectionText;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetConnectionString(value);
            }
        }
        
        [DefaultValue((short) 0), Browsable(true)]
        public TExecuteOptions ExecuteOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return execOptions;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                execOptions = value;
            }
        }
        
        [DefaultValue((short) 0), Browsable(true)]
        public Borland.Delphi.WordBool Prepared
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetPrepared();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetPrepared(value);
            }
        }
        
        [Browsable(true)]
        public TParameters Parameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return paramList;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetParameters(value);
            }
        }
        
        [DefaultValue((short) (-1)), Browsable(true)]
        public bool ParamCheck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return paramCheckEnabled;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                paramCheckEnabled = value;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        [return: TComponentName]
        public string get_Name()
        {
            return GetName();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetName([In, TComponentName] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }
        
        void IVclComponent.SetName(string NewName)
        {
            this.SetName(NewName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void set_Name([In, TComponentName] string NewName)
        {
            SetName(NewName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }
        
        [Variant, Browsable(true)]
        public object Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: Variant]
            get
            {
                return GetTag();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: Variant]
            set
            {
                SetTag(value);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeName([In, TComponentName] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }
        
        void IPersistentComponent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }
        
        void IVclComponent.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            this.GetChildren(Proc, Root);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }
        
        System.ComponentModel.Component IVclComponent.GetChildOwner()
        {
            return this.GetChildOwner();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }
        
        System.ComponentModel.Component IVclComponent.GetChildParent()
        {
            return this.GetChildParent();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }
        
        System.MarshalByRefObject IPersistentComponent.GetOwner()
        {
            return this.GetOwner();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void HandleDisposed(object Sender, System.EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }
        
        void IVclComponent.Loaded()
        {
            this.Loaded();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }
        
        void IVclComponent.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            this.Notification(AComponent, Operation);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }
        
        void IVclComponent.PaletteCreated()
        {
            this.PaletteCreated();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }
        
        void IVclComponent.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
        {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this, Value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }
        
        void IVclComponent.SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }
        
        void IVclComponent.Updating()
        {
            this.Updating();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }
        
        void IVclComponent.Updated()
        {
            this.Updated();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }
        
        void IVclComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }
        
        void IVclComponent.ValidateContainer(System.ComponentModel.Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }
        
        void IVclComponent.ValidateInsert(System.ComponentModel.Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }
        
        void IVclComponent.WriteState(TWriter Writer)
        {
            this.WriteState(Writer);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DestroyComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool ExecuteAction(TBasicAction Action)
        {
            return TComponentHelper.ExecuteAction(this, Action);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.ComponentModel.Component FindComponent([In] string AName)
        {
            return TComponentHelper.FindComponent(this, AName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TComponentEnumerator GetEnumerator()
        {
            return TComponentHelper.GetEnumerator(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual System.ComponentModel.Component GetParentComponent()
        {
            return TComponentHelper.GetParentComponent(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetNamePath()
        {
            return TComponentHelper.GetNamePath(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool HasParent()
        {
            return TComponentHelper.HasParent(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetParentComponent(System.ComponentModel.Component Value)
        {
            TComponentHelper.SetParentComponent(this, Value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool UpdateAction(TBasicAction Action)
        {
            return TComponentHelper.UpdateAction(this, Action);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsImplementorOf([In, IInterface] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReferenceInterface([In, IInterface] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        
        void IPersistentComponent.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof (Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static string ClassName(ADOCommandMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static bool ClassNameIs(ADOCommandMeta Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        [return: TAliasType(typeof (Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(ADOCommandMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static System.Type ClassInfo(ADOCommandMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static bool InheritsFrom(ADOCommandMeta Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static MemberInfo MethodAddress(ADOCommandMeta Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static string MethodName(ADOCommandMeta Self, MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        [ComVisible(false), CLSCompliant(false)]
        public class ADOCommandMeta : Borland.Delphi.ComponentClassType
        {
            public static ADOCommandMeta Instance;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ADOCommandMeta() : base()
            {
                FInstanceTypeHandle = typeof (Borland.Vcl.TADOCommand).TypeHandle;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ADOCommandMeta()
            {
                Instance = new ADOCommandMeta();
                // Forces TADOCommand's class constructor to run when the metaclass is first used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.TADOCommand).TypeHandle);
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object a = new Borland.Vcl.TADOCommand(AOwner);
                return a;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
        
        /// <summary>
        /// Makes sure the ADODB unit's static data, such as ConnectFlagValues, is initialized
        /// before any command is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TADOCommand()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.ADODB).TypeHandle);
        }
        
        /// <summary>
        /// Rebuilds the parameter list from parsed SQL text and, when a connection is configured
        /// and nothing is loading, fills in parameter types from the server. The temporary list e
        /// is always freed in the outer finally, even if parsing throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AssignParsedText([In] ref TextFlag a, [In] TADOCommand b)
        {
            int c;
            TParameters e = new TParameters(b, TParameter.ParameterFactory.Instance190);
            try
            {
                int f;
                string h = e.ParseSQL(a.Text, true);
                // Runs before the current list is replaced below, so whatever it takes from
                // b.Parameters comes from the old list.
                e.AssignValues(b.Parameters);
                // The command object gets the parsed text. sqlText keeps the raw value, so
                // CommandText still returns what the caller set.
                b.CommandObject.CommandText = h;
                if (!a.IsEnabled) 
                {
                    // Looking up types on the server needs either a linked connection or a
                    // connection string. Without one, the parsed text is set and nothing else
                    // changes.
                    if ((b.Connection != null) || (Borland.Delphi.Units.System.CompareStrings(b.ConnectionString, "") != 0)) 
                    {
                        System.Exception d = null;
                        try
                        {
                            // The flag is raised only around the server refresh and is always
                            // lowered in the finally block, even when the refresh throws.
                            b.SetConnectionFlag(4, true);
                            try
                            {
                                b.Parameters.InternalRefresh();
                                // Types are copied by position, and only when the server returned
                                // exactly as many parameters as the text produced. If the counts
                                // differ, the parsed parameters keep the types they got from
                                // parsing.
                                if (b.Parameters.Count == e.Count) 
                                {
                                    c = 0;
                                    f = e.Count - 1;
                                    if (f >= c) 
                                    {
                                        // f becomes the count, so the loop covers indexes 0 to
                                        // Count - 1. For example, 3 parameters give c = 0, 1, 2.
                                        // The check above skips the loop when the list is empty.
                                        f++;
                                        do
                                        {
                                            e.get_Items(c).DataType = b.Parameters.get_Items(c).DataType;
                                            e.get_Items(c).Size = b.Parameters.get_Items(c).Size;
                                            e.get_Items(c).NumericScale = b.Parameters.get_Items(c).NumericScale;
                                            e.get_Items(c).Precision = b.Parameters.get_Items(c).Precision;
                                            e.get_Items(c).Direction = b.Parameters.get_Items(c).Direction;
                                            e.get_Items(c).Attributes = b.Parameters.get_Items(c).Attributes;
                                            c++;
                                        }
                                        while (c != f);
                                    }
                                }
                            }
                            finally
                            {
                                b.SetConnectionFlag(4, false);
                            }
                        }
                        catch (System.Exception l)
                        {
                            // Any failure while refreshing from the server or copying types is
                            // swallowed here. Assigning command text therefore does not fail when
                            // the server cannot be reached, and the assignment below still runs
                            // with the parsed list as it stands.
                            d = l;
                            Borland.Delphi.Units.System.ExceptionObject = d;
                            // ExceptionObject is set and then cleared straight away, so it is null
                            // when this handler ends.
                            Borland.Delphi.Units.System.ExceptionObject = null;
                        }
                        // Only a non-empty parsed list replaces Parameters. Text with no
                        // parameters leaves the current list untouched. This block is only reached
                        // when not loading and a Connection or ConnectionString is set.
                        if (e.Count > 0) 
                        {
                            b.Parameters.Assign(e);
                        }
                    }
                }
            }
            finally
            {
                e.Free();
            }
        }
    }
}
