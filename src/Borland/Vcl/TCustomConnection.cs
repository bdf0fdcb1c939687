namespace Borland.Vcl {
	[Borland.Delphi.TUnitName("Borland.Vcl.Db")]
	[System.ComponentModel.Design.Serialization.RootDesignerSerializer("", "", false)]
	public class TCustomConnection : System.ComponentModel.Component, System.IDisposable, IVclComponent, IPersistentComponent {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TCustomConnection() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}
		internal TObjectList clientEntries;

		internal TObjectList dataSets;

		internal bool loginPrompt;

		internal bool streamedConnected;

		internal Borland.Vcl.TNotifyEvent afterConnectHandler;

		internal Borland.Vcl.TNotifyEvent afterDisconnectHandler;

		internal Borland.Vcl.TNotifyEvent beforeConnectHandler;

		internal Borland.Vcl.TNotifyEvent beforeDisconnectHandler;

		internal Borland.Vcl.TLoginEvent loginHandler;

		protected internal bool Disposed_;

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ConnectionFactory : Borland.Delphi.ComponentClassType {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ConnectionFactory() {
				FInstanceTypeHandle = typeof(TCustomConnection).TypeHandle;
			}

			public static TCustomConnection.ConnectionFactory SharedInstance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ConnectionFactory() {
				SharedInstance = new TCustomConnection.ConnectionFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomConnection).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(System.ComponentModel.Component AOwner) {
				object instance = (new TCustomConnection(AOwner));
				return instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.In()] string ClassID, [System.Runtime.InteropServices.In()] string ProgID) {
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}

		}

		/// <summary>
		/// Hook for subclasses to open the real connection. It is called only from SetConnected and
		/// only when GetConnected reported false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void DoConnect() {
		}

		/// <summary>
		/// Hook for subclasses to close the real connection. It runs after clients have been told
		/// of the disconnect.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void DoDisconnect() {
		}

		/// <summary>
		/// Subclasses override this to report the real state. SetConnected compares against it to
		/// decide whether to do anything at all.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual bool GetConnected() {
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual TDataSet GetDataSet(int Index) {
			return (TDataSet)dataSets[Index];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual int GetDataSetCount() {
			return dataSets.Count;
		}

		/// <summary>
		/// Called once streaming has finished. The shared component handling runs first, and only
		/// after that is an open that was recorded during reading carried out.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void Loaded() {
			TComponentHelper.Loaded(this);
			try {
				if (streamedConnected) {
					SetConnected(true);
				}
			}
			catch (System.Exception E) {
				System.Object ExceptionValue = E;
				Borland.Delphi.Units.System.ExceptionObject = ExceptionValue;
				// At design time a failure to connect is shown, not thrown, so a designer can
				// still open a form whose connection is unavailable. At run time the exception
				// goes on to the caller.
				if ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0) {
					// The application-wide handler is used when one is set. Otherwise the fallback
					// shows the message directly, with no owner window.
					if ((Borland.Vcl.Units.Classes.ApplicationHandleException != null)) {
						Borland.Vcl.Units.Classes.ApplicationHandleException(Borland.Delphi.Units.System.ExceptObject());
					}
					else {
						Borland.Vcl.Units.SysUtils.ShowException(Borland.Delphi.Units.System.ExceptObject(), System.IntPtr.Zero);
					}
				}
				else {
					throw;
				}

				// This reset is reached only when the exception was shown and swallowed. The throw
				// path leaves this method before getting here.
				Borland.Delphi.Units.System.ExceptionObject = null;
			}

		}

		/// <summary>
		/// The explicit interface members forward to the virtual methods, so an override in a
		/// subclass is also reached through the interface.
		/// </summary>
		void IVclComponent.Loaded() {
			this.Loaded();
		}

		/// <summary>
		/// Adds a client with an optional change callback, which may be null. There is no check for
		/// duplicates: registering the same client twice gives two entries and two notices for each
		/// change. Only TDataSet clients are also listed in dataSets, and in registration order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void RegisterClient(object Client, [System.Runtime.InteropServices.DefaultParameterValue(null)] TConnectChangeEvent Event) {
			clientEntries.Add(new TClientEntry(Client, Event));
			if (Client is TDataSet) {
				dataSets.Add(Client);
			}

		}

		/// <summary>
		/// Opening or closing, with a guard for loading. While the component is being read from a
		/// stream, a request to open is only recorded in streamedConnected and Loaded carries it
		/// out afterwards. A request to close during reading is not deferred; it goes through the
		/// normal path below. When Value already matches GetConnected() nothing happens and no
		/// event fires. The base GetConnected always returns false, so in this class every open
		/// runs the full connect sequence and a close never does anything.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetConnected(bool Value) {
			// The single & evaluates both operands, so this is true only when csReading is set and
			// Value is true at the same time.
			if (((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csReading) != 0 & Value)) {
				streamedConnected = true;
			}
			else {
				if ((Value != GetConnected())) {
					if (Value) {
						if ((get_BeforeConnect() != null)) {
							get_BeforeConnect()(this);
						}

						// The connect order is BeforeConnect, then DoConnect, then the client
						// notices, then AfterConnect. Clients hear of the change only after
						// DoConnect has returned, so an exception thrown in DoConnect means no
						// client is told and AfterConnect does not fire.
						DoConnect();
						SendConnectEvent(true);
						if ((get_AfterConnect() != null)) {
							get_AfterConnect()(this);
						}

					}
					else {
						if ((get_BeforeDisconnect() != null)) {
							get_BeforeDisconnect()(this);
						}

						// On disconnect the order is the reverse of connect: clients are told
						// before DoDisconnect runs. Datasets therefore get deConnectChange with
						// false while the connection is still open.
						SendConnectEvent(false);
						DoDisconnect();
						if ((get_AfterDisconnect() != null)) {
							get_AfterDisconnect()(this);
						}

					}

				}

			}

		}

		/// <summary>
		/// Tells every registered client about a state change, in registration order. For each
		/// entry its callback runs first, if it has one, and then, if the client is a TDataSet,
		/// that dataset gets DataEvent(deConnectChange, Connecting).
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SendConnectEvent(bool Connecting) {
			int I = 0;
			TClientEntry Entry = default(TClientEntry);
			// The upper bound is read once, before the loop starts. With an empty list upVal is -1
			// and the loop body never runs. With 3 entries upVal is 2 and the loop visits I = 0, 1
			// and 2.
			int upVal = (clientEntries.Count - 1);
			if ((I <= upVal)) {
				do {
					Entry = (TClientEntry)clientEntries[I];
					if ((Entry.get_ConnectChangeEvent() != null)) {
						Entry.get_ConnectChangeEvent()(this, Connecting);
					}

					if (Entry.Client is TDataSet) {
						((TDataSet)Entry.Client).DataEvent(TDataEvent.deConnectChange, Connecting);
					}

					++I;
				}
				while ((I != (upVal + 1)));
			}

		}

		/// <summary>
		/// Lets subclasses read or override the open request that was recorded while loading.
		/// Loaded acts on it only when it is true.
		/// </summary>
		protected internal bool StreamedConnected {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return streamedConnected;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				streamedConnected = value;
			}
		}

		/// <summary>
		/// Removes a client. A dataset is also dropped from dataSets, which does not free it
		/// because that list does not own its items.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void UnRegisterClient(object Client) {
			if (Client is TDataSet) {
				dataSets.Remove(Client);
			}

			// Scans from the end and stops at the first match, so each call removes exactly one
			// entry, the most recently registered one for this client. A client registered twice
			// needs two calls. A client that was never registered leaves clientEntries unchanged.
			int I = (clientEntries.Count - 1);
			for (; I >= 0; --I) {
				TClientEntry Entry = (TClientEntry)clientEntries[I];
				// Matching is by reference, not by Equals.
				if (System.Object.ReferenceEquals(Client, Entry.Client)) {
					clientEntries.Delete(I);
					System.Object TmpObj = Entry;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref TmpObj);
					Entry = TmpObj as TClientEntry;
					break;
				}

			}

		}

		/// <summary>
		/// dataSets is created without ownership, so the connection never frees the datasets it
		/// lists. clientEntries owns the TClientEntry wrappers it holds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCustomConnection(System.ComponentModel.Component AOwner) {
			// The shared component setup runs before the lists exist, so nothing reached from that
			// call may use dataSets or clientEntries.
			TComponentHelper.Create(this, AOwner);
			dataSets = new TObjectList(false);
			clientEntries = new TObjectList(true);
		}

		/// <summary>
		/// Runs once. Disposed_ makes any later call do nothing. The connection is closed before
		/// the two lists are freed, because the disconnect path reads clientEntries to notify
		/// clients.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public new virtual void Dispose() {
			if (!Disposed_) {
				base.Dispose();
				// Goes through SetConnected, so the Before and After disconnect handlers and the
				// client notices fire during disposal as well, but only when GetConnected reports
				// an open connection.
				SetConnected(false);
				System.Object TmpObj = clientEntries;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TmpObj);
				clientEntries = TmpObj as TObjectList;
				System.Object TmpObj1 = dataSets;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TmpObj1);
				dataSets = TmpObj1 as TObjectList;
				Disposed_ = true;
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Open() {
			SetConnected(true);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Close() {
			SetConnected(false);
		}

		/// <summary>
		/// Reading asks GetConnected, and writing goes through SetConnected, so both the deferral
		/// during loading and the events apply here just as they do for Open and Close.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool Connected {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return GetConnected();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				SetConnected(value);
			}
		}

		/// <summary>
		/// Exposed under the name DataSets for callers outside C#, and read-only: datasets are
		/// added only by registering them as clients.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("DataSets")]
		[System.ComponentModel.Browsable(false)]
		public TDataSet this[int Index] {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return GetDataSet(Index);
			}

		}

		[System.ComponentModel.Browsable(false)]
		public int DataSetCount {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return GetDataSetCount();
			}

		}

		[System.ComponentModel.Browsable(false)]
		public bool LoginPrompt {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return loginPrompt;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				loginPrompt = value;
			}
		}

		/// <summary>
		/// Synchronized locks on this instance, so reading and replacing a handler cannot
		/// interleave across threads. The handler itself is invoked without holding the lock.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_AfterConnect() {
			return afterConnectHandler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_AfterConnect(Borland.Vcl.TNotifyEvent Value) {
			afterConnectHandler = Value;
		}

		/// <summary>
		/// Each event holds at most one handler. Adding replaces whatever handler was there before,
		/// and removing clears it only when the same delegate is passed in; any other delegate
		/// leaves the current handler in place.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event Borland.Vcl.TNotifyEvent AfterConnect {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_AfterConnect(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				if (get_AfterConnect() == value) {
					set_AfterConnect(null);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_BeforeConnect() {
			return beforeConnectHandler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_BeforeConnect(Borland.Vcl.TNotifyEvent Value) {
			beforeConnectHandler = Value;
		}

		[System.ComponentModel.Browsable(false)]
		public event Borland.Vcl.TNotifyEvent BeforeConnect {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_BeforeConnect(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				if (get_BeforeConnect() == value) {
					set_BeforeConnect(null);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_AfterDisconnect() {
			return afterDisconnectHandler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_AfterDisconnect(Borland.Vcl.TNotifyEvent Value) {
			afterDisconnectHandler = Value;
		}

		[System.ComponentModel.Browsable(false)]
		public event Borland.Vcl.TNotifyEvent AfterDisconnect {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_AfterDisconnect(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				if (get_AfterDisconnect() == value) {
					set_AfterDisconnect(null);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_BeforeDisconnect() {
			return beforeDisconnectHandler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_BeforeDisconnect(Borland.Vcl.TNotifyEvent Value) {
			beforeDisconnectHandler = Value;
		}

		[System.ComponentModel.Browsable(false)]
		public event Borland.Vcl.TNotifyEvent BeforeDisconnect {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_BeforeDisconnect(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				if (get_BeforeDisconnect() == value) {
					set_BeforeDisconnect(null);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TLoginEvent get_OnLogin() {
			return loginHandler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnLogin(Borland.Vcl.TLoginEvent Value) {
			loginHandler = Value;
		}

		[System.ComponentModel.Browsable(false)]
		public event Borland.Vcl.TLoginEvent OnLogin {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnLogin(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				if (get_OnLogin() == value) {
					set_OnLogin(null);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TComponentName()]
		protected internal string GetName() {
			return TComponentHelper.GetName(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		[return: TComponentName()]
		public string get_Name() {
			return GetName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetName([System.Runtime.InteropServices.In()][TComponentName()] string NewName) {
			TComponentHelper.SetName(this, NewName);
		}

		void IVclComponent.SetName(string NewName) {
			this.SetName(NewName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Name([System.Runtime.InteropServices.In()][TComponentName()] string NewName) {
			SetName(NewName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Name() {
			return TComponentHelper.stored_Name(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetTag() {
			return TComponentHelper.GetTag(this);
		}

		[System.ComponentModel.Browsable(true)]
		[Variant()]
		public object Tag {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: Variant()]
			get {
				return GetTag();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: Variant()]
			set {
				SetTag(value);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetTag([Variant()] object Value) {
			TComponentHelper.SetTag(this, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void ChangeName([System.Runtime.InteropServices.In()][TComponentName()] string NewName) {
			TComponentHelper.ChangeName(this, NewName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void DefineProperties(TFiler Filer) {
			TComponentHelper.DefineProperties(this, Filer);
		}

		void IPersistentComponent.DefineProperties(TFiler Filer) {
			this.DefineProperties(Filer);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root) {
			TComponentHelper.GetChildren(this, Proc, Root);
		}

		void IVclComponent.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root) {
			this.GetChildren(Proc, Root);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual System.ComponentModel.Component GetChildOwner() {
			return TComponentHelper.GetChildOwner(this);
		}

		System.ComponentModel.Component IVclComponent.GetChildOwner() {
			return this.GetChildOwner();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual System.ComponentModel.Component GetChildParent() {
			return TComponentHelper.GetChildParent(this);
		}

		System.ComponentModel.Component IVclComponent.GetChildParent() {
			return this.GetChildParent();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual System.MarshalByRefObject GetOwner() {
			return TComponentHelper.GetOwner(this);
		}

		System.MarshalByRefObject IPersistentComponent.GetOwner() {
			return this.GetOwner();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TComponentSite GetSiteObject() {
			return TComponentHelper.GetSiteObject(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void HandleDisposed(object Sender, System.EventArgs Args) {
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) {
			TComponentHelper.Notification(this, AComponent, Operation);
		}

		void IVclComponent.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) {
			this.Notification(AComponent, Operation);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void PaletteCreated() {
			TComponentHelper.PaletteCreated(this);
		}

		void IVclComponent.PaletteCreated() {
			this.PaletteCreated();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void ReadState(TReader Reader) {
			TComponentHelper.ReadState(this, Reader);
		}

		void IVclComponent.ReadState(TReader Reader) {
			this.ReadState(Reader);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetAncestor(bool Value) {
			TComponentHelper.SetAncestor(this, Value);
		}

		/// <summary>
		/// SetChildren defaults to true when the caller leaves it out.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren) {
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetInline(bool Value) {
			TComponentHelper.SetInline(this, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetDesignInstance(bool Value) {
			TComponentHelper.SetDesignInstance(this, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order) {
			TComponentHelper.SetChildOrder(this, Child, Order);
		}

		void IVclComponent.SetChildOrder(System.ComponentModel.Component Child, int Order) {
			this.SetChildOrder(Child, Order);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void Updating() {
			TComponentHelper.Updating(this);
		}

		void IVclComponent.Updating() {
			this.Updating();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void Updated() {
			TComponentHelper.Updated(this);
		}

		void IVclComponent.Updated() {
			this.Updated();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.In()] string CurName, [System.Runtime.InteropServices.In()] string NewName) {
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}

		void IVclComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName) {
			this.ValidateRename(AComponent, CurName, NewName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent) {
			TComponentHelper.ValidateContainer(this, AComponent);
		}

		void IVclComponent.ValidateContainer(System.ComponentModel.Component AComponent) {
			this.ValidateContainer(AComponent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent) {
			TComponentHelper.ValidateInsert(this, AComponent);
		}

		void IVclComponent.ValidateInsert(System.ComponentModel.Component AComponent) {
			this.ValidateInsert(AComponent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void WriteState(TWriter Writer) {
			TComponentHelper.WriteState(this, Writer);
		}

		void IVclComponent.WriteState(TWriter Writer) {
			this.WriteState(Writer);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DestroyComponents() {
			TComponentHelper.DestroyComponents(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Destroying() {
			TComponentHelper.Destroying(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action) {
			return TComponentHelper.ExecuteAction(this, Action);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.In()] string AName) {
			return TComponentHelper.FindComponent(this, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void FreeNotification(System.ComponentModel.Component AComponent) {
			TComponentHelper.FreeNotification(this, AComponent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RemoveFreeNotification(System.ComponentModel.Component AComponent) {
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Borland.Vcl.TComponentEnumerator GetEnumerator() {
			return TComponentHelper.GetEnumerator(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual System.ComponentModel.Component GetParentComponent() {
			return TComponentHelper.GetParentComponent(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string GetNamePath() {
			return TComponentHelper.GetNamePath(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool HasParent() {
			return TComponentHelper.HasParent(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void InsertComponent(System.ComponentModel.Component AComponent) {
			TComponentHelper.InsertComponent(this, AComponent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RemoveComponent(System.ComponentModel.Component AComponent) {
			TComponentHelper.RemoveComponent(this, AComponent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void SetParentComponent(System.ComponentModel.Component Value) {
			TComponentHelper.SetParentComponent(this, Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetSubComponent(bool IsSubComponent) {
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action) {
			return TComponentHelper.UpdateAction(this, Action);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool IsImplementorOf([System.Runtime.InteropServices.In()][Borland.Delphi.IInterface()] object I) {
			return TComponentHelper.IsImplementorOf(this, I);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ReferenceInterface([System.Runtime.InteropServices.In()][Borland.Delphi.IInterface()] object I, Borland.Vcl.TOperation Operation) {
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.In()] string NewName) {
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent) {
			TComponentHelper.SetComponentParent(Instance, Parent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
			TPersistentHelper.AssignTo(this, Dest);
		}

		void IPersistentComponent.AssignTo(System.MarshalByRefObject Dest) {
			this.AssignTo(Dest);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Assign(System.MarshalByRefObject Source) {
			TPersistentHelper.Assign(this, Source);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IDesignerNotify GetRootDesigner() {
			return TPersistentHelper.GetRootDesigner(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType() {
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Class-level members take the factory as Self in place of an instance, so they can be
		/// called without creating a connection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4u)]
		public static string ClassName(TCustomConnection.ConnectionFactory Self) {
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(TCustomConnection.ConnectionFactory Self, [System.Runtime.InteropServices.In()] string Name) {
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(TCustomConnection.ConnectionFactory Self) {
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4u)]
		public static System.Type ClassInfo(TCustomConnection.ConnectionFactory Self) {
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(TCustomConnection.ConnectionFactory Self, Borland.Delphi.ComponentClassType AClass) {
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TCustomConnection.ConnectionFactory Self, [System.Runtime.InteropServices.In()] string AName) {
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(4u)]
		public static string MethodName(TCustomConnection.ConnectionFactory Self, System.Reflection.MemberInfo ACode) {
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([System.Runtime.InteropServices.In()] string AName) {
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

	}

}
