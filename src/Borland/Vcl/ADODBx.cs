/*
 * Connects to a remote application server through a dataspace object and fetches recordsets from
 * it with late-bound IDispatch calls. Setting a name on the connection closes it when in design
 * mode. Connecting creates the dataspace object once and then the app server object. GetRecordset
 * opens the connection if needed and takes one of two call paths, picked by the flag that
 * SetServerName computes. A memory stream loads one blob field of the active ADO record into
 * memory and, if it was written to, puts it back into the field when disposed. Small static
 * holders build their values once, at first use of their type.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.ComponentModel;
using System.Windows.Forms;
using Strings;
using App.Pairs;
using System.Runtime.CompilerServices;
namespace Borland.Vcl
{
  [Borland.Delphi.TUnitName("Borland.Vcl.ADODB")]
  public class TRDSConnection : TCustomConnection
  {
    /// <summary>
    /// Created on the first DoConnect and reused on every later connect; Dispose drops it.
    /// </summary>
    internal IDataspace  DataSpaceHandle;
    internal string      ComputerNameValue;
    internal string      ServerNameValue;
    internal object      AppServerObject;
    internal int         InternetTimeoutValue;
    /// <summary>
    /// Computed by SetServerName; it picks the recordset call path in GetRecordset and is what
    /// stored_ServerName returns.
    /// </summary>
    internal bool        ServerNameStored;
    /// <summary>
    /// Cached dispatch id of the app server method called by GetRecordsetFromAppServer. A value of
    /// -1 means not yet looked up. DoDisconnect and the constructor both reset it, so a new app
    /// server object is always asked again.
    /// </summary>
    internal int         DispId;

    /// <summary>
    /// Only closes in design state. At run time an open connection stays open, and the new name or
    /// computer takes effect on the next DoConnect.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] internal void CloseIfDesigning()
    {
      if ((Connected && ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)))
        {
          base.Close();
        }
    }

    /// <summary>
    /// Clears the RDSConnection link of each attached TADODataSet, skipping other data set types.
    /// It walks from the last index down, so lower indices stay valid if clearing a link takes the
    /// data set out of the list.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] internal void DetachDataSets()
    {
      {
        int lastIndex = (this.DataSetCount - 1);
        if (lastIndex >= 0)
          for (int i = lastIndex; i >= 0; i--)
          {
            if ((this[i] is TADODataSet))
              {
                (this[i] as TADODataSet).RDSConnection = null;
              }
          }
      }
    }

    /// <summary>
    /// Stores the name and recomputes ServerNameStored. A name change therefore also switches the
    /// path that GetRecordset takes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] internal void SetServerName([In] string a)
    {
      CloseIfDesigning();
      ServerNameValue = a;
      string upperName = ((!System.String.IsNullOrEmpty(a)) ? a.ToUpper() : "");
      string defaultName = ((!System.String.IsNullOrEmpty(ResourceStrings.ResolveString(641390))) ? ResourceStrings.ResolveString(641436).ToUpper() : "");
      // Pos gives the 1-based place of upperName inside defaultName. Example: with a name of "ab"
      // and a default of "ABCD", Pos returns 1, so the flag is false. Any name that does not start
      // the default text, compared case-insensitively, makes the flag true.
      ServerNameStored = (Delphi.Units.System.Pos(upperName, defaultName) != 1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] internal void SetComputerName([In] string a)
    {
      CloseIfDesigning();
      ComputerNameValue = a;
    }

    /// <summary>
    /// The timeout is set before CreateObject so that it already applies to that call. The app
    /// server object that CreateObject returns is what GetConnected tests.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] protected internal override void DoConnect()
    {
      if ((DataSpaceHandle == null))
        DataSpaceHandle = ((IDataspace)(Borland.Vcl.Units.ADODB.CreateRecordsetObject(new System.Guid(ResourceStrings.ResolveString(641482)))));
      DataSpaceHandle.InternetTimeout = InternetTimeout;
      AppServerObject = DataSpaceHandle.CreateObject(ServerName, ComputerName);
    }

    /// <summary>
    /// Setting the object to Unassigned is what makes GetConnected report false afterwards.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] protected internal override void DoDisconnect()
    {
      AppServerObject = VariantHelper.Unassigned();
      DispId = -1;
    }

    /// <summary>
    /// Connection state comes only from whether an app server object is held, not from the
    /// dataspace handle.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] protected internal override bool GetConnected()
    {
      return !Variants.VarIsClear(AppServerObject);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] protected internal override void RegisterClient(object Client, [DefaultParameterValue(null)] TConnectChangeEvent Event)
    {
      base.RegisterClient(Client, Event);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] protected internal override void UnRegisterClient(object Client)
    {
      base.UnRegisterClient(Client);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public TRDSConnection(System.ComponentModel.Component AOwner) : base(AOwner)
    {
      Bootstrap.RuntimeInitializer.Initialize();
      DispId = -1;
      // Goes through SetServerName rather than the field, so ServerNameStored matches the initial
      // name from the start.
      SetServerName(ResourceStrings.ResolveString(641562));
    }

    /// <summary>
    /// Order matters. Close runs the disconnect while the dataspace still exists, data sets lose
    /// their link before the base dispose, and the Disposed_ guard makes repeated calls no-ops.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public override void Dispose()
    {
      if (!Disposed_)
        {
          Destroying();
          Close();
          DetachDataSets();
          DataSpaceHandle = null;
          base.Dispose();
          Disposed_ = true;
        }
    }

    /// <summary>
    /// Both call paths cast the app server object to IDispatch, so the connection is opened first
    /// when it is closed. ServerNameStored true calls the command text directly as a member name.
    /// Otherwise a fixed app server method is called with the text and the connection string.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public _Recordset GetRecordset([In] string CommandText, [DefaultParameterValue(@"")] string ConnectionString)
    {
      StringPair pair;
      pair.Second = ConnectionString;
      pair.First = CommandText;
      if (!Connected)
        Open();
      return (ServerNameStored ? GetRecordsetByCommand(this, ref pair) : GetRecordsetFromAppServer(ref pair, this));
    }

    [Browsable(false)]
    [OleVariant]
    public object AppServer
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: OleVariant]
      get
      {
        return AppServerObject;
      }
    }

    [Browsable(false)]
    public IDataspace DataSpaceObject
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DataSpaceHandle;
      }
    }

    /// <summary>
    /// Only stored here; DoConnect passes it to CreateObject.
    /// </summary>
    [Browsable(true)]
    public string ComputerName
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return ComputerNameValue;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: In]
      set
      {
        SetComputerName(value);
      }
    }

    [Browsable(true)]
    [DefaultValue((short)0)]
    public bool Connected
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.Connected;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.Connected = value;
      }
    }

    /// <summary>
    /// Read only in DoConnect, so a change affects the next connect, not the current one.
    /// </summary>
    [DefaultValue(0)]
    [Browsable(true)]
    public int InternetTimeout
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return InternetTimeoutValue;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        InternetTimeoutValue = value;
      }
    }

    [Browsable(true)]
    public string ServerName
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return ServerNameValue;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: In]
      set
      {
        SetServerName(value);
      }
    }

    /// <summary>
    /// Returns the flag that SetServerName computed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public bool stored_ServerName()
    {
      return ServerNameStored;
    }

    /// <summary>
    /// Synchronized locks on this instance, so the event accessors here and below serialise with
    /// each other before they delegate to the base class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] public TNotifyEvent get_AfterConnect()
    {
      return base.get_AfterConnect();
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] public void set_AfterConnect(TNotifyEvent Value)
    {
      base.set_AfterConnect(Value);
    }

    public event TNotifyEvent AfterConnect
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.AfterConnect += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.AfterConnect -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] public TNotifyEvent get_AfterDisconnect()
    {
      return base.get_AfterDisconnect();
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] public void set_AfterDisconnect(TNotifyEvent Value)
    {
      base.set_AfterDisconnect(Value);
    }

    public event TNotifyEvent AfterDisconnect
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.AfterDisconnect += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.AfterDisconnect -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] public TNotifyEvent get_BeforeConnect()
    {
      return base.get_BeforeConnect();
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] public void set_BeforeConnect(TNotifyEvent Value)
    {
      base.set_BeforeConnect(Value);
    }

    public event TNotifyEvent BeforeConnect
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.BeforeConnect += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.BeforeConnect -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] public TNotifyEvent get_BeforeDisconnect()
    {
      return base.get_BeforeDisconnect();
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] public void set_BeforeDisconnect(TNotifyEvent Value)
    {
      base.set_BeforeDisconnect(Value);
    }

    public event TNotifyEvent BeforeDisconnect
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.BeforeDisconnect += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.BeforeDisconnect -= value;
      }
    }

    /// <summary>
    /// Calls one fixed method on the app server with three arguments: 0, the command text and the
    /// connection string. The method's dispatch id is looked up once per connection and cached in
    /// DispId.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] private static _Recordset GetRecordsetFromAppServer([In] ref StringPair pair, [In] TRDSConnection connection)
    {
      _Recordset Result;
      IDispatch Obj = ((IDispatch)(connection.AppServer));
      // OleCheck throws if the name lookup fails, leaving DispId at -1, so the next call tries
      // again.
      if (connection.DispId == -1)
      {
        string MethodName = ResourceStrings.ResolveString(641608);
        ComObj.OleCheck(Obj.GetIDsOfNames(new System.Guid(ResourceStrings.ResolveString(641622)), ref MethodName, 1, 0, out connection.DispId));
      }
      tagDISPPARAMS Params = default;
      Params.cArgs = 3;
      object[] Args = new object[] { 0, pair.First, pair.Second };
      // The managed arguments are turned into native variants. They must be freed later, which the
      // finally block does.
      Params.rgvarg = WinUtils.GetNativeVariantsForObjects(Args);
      try
      {
        object R;
        tagEXCEPINFO E;
        // 1024 is passed as the locale and 1 as the invoke flags. A nonzero status is turned into
        // an exception built from the returned exception info.
        int Status = Obj.Invoke(connection.DispId, new System.Guid(ResourceStrings.ResolveString(641698)), 1024, 1, ref Params, out R, out E, System.IntPtr.Zero);
        if (Status != 0)
          ComObj.DispatchInvokeError(Status, E);
        Result = (_Recordset)R;
      }
      finally
      {
        // Runs even when Invoke or the error raising throws, so the native variants are never
        // leaked.
        WinUtils.FreeNativeVariants(Params.rgvarg, Params.cArgs);
      }
      return Result;
    }

    /// <summary>
    /// Treats the command text itself as a member name on the app server and invokes it with no
    /// arguments. Its dispatch id is looked up on every call and not cached. The invoke flags are
    /// 2, not the 1 used by the other path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] private static _Recordset GetRecordsetByCommand([In] TRDSConnection connection, [In] ref StringPair pair)
    {
      tagDISPPARAMS Params = default;
      string CmdString = pair.First;
      IDispatch Obj = ((IDispatch)(connection.AppServerObject));
      int DispatchId;
      ComObj.OleCheck(Obj.GetIDsOfNames(new System.Guid(ResourceStrings.ResolveString(641774)), ref CmdString, 1, 0, out DispatchId));
      object R;
      tagEXCEPINFO E;
      int Status = Obj.Invoke(DispatchId, new System.Guid(ResourceStrings.ResolveString(641850)), 1024, 2, ref Params, out R, out E, System.IntPtr.Zero);
      if (Status != 0)
        ComObj.DispatchInvokeError(Status, E);
      return (_Recordset)R;
    }

    /// <summary>
    /// Creates TRDSConnection instances for code that goes through factories. FClassParent chains
    /// it to the shared factory of the base connection class.
    /// </summary>
    [CLSCompliant(false)] [ComVisible(false)] public class ConnectionFactory : TCustomConnection.ConnectionFactory
    {
      public static TRDSConnection.ConnectionFactory Instance;

      [MethodImpl(MethodImplOptions.NoInlining)] public ConnectionFactory()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        FInstanceTypeHandle = typeof(TRDSConnection).TypeHandle;
        FClassParent = TCustomConnection.ConnectionFactory.SharedInstance;
      }

      /// <summary>
      /// Builds the single Instance and forces the TRDSConnection static initialisation to run
      /// before the factory is used.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] static ConnectionFactory()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        Instance = new TRDSConnection.ConnectionFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TRDSConnection).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)] public override object CreateInstance(System.ComponentModel.Component AOwner)
      {
        object Result = new TRDSConnection(AOwner);
        return Result;
      }
    }
  }
}
namespace VarPackets
{
  /// <summary>
  /// Sequential layout with Pack 1 places the fields one after another with no padding between
  /// them.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)] internal struct OleVarPacket
  {
    public Borland.Vcl.TOleVarData    CommandText;
    public Borland.Vcl.TBookmarkFlag  ConnectionString;
    public int                        OptionFlags;
    public int                        ResultCode;
  }
}
namespace Constants
{
  /// <summary>
  /// Text is resolved once, the first time the type is touched, and is read-only after that.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)] internal struct StringConstants
  {
    internal static readonly string Text;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static StringConstants()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      Text = Strings.ResourceStrings.ResolveString(641926);
    }
  }
}
namespace Matrices
{
  /// <summary>
  /// Holds a fixed 2 by 2 signed byte table, built once when the type is first used.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)] internal struct Matrix2x2
  {
    internal static readonly sbyte[,] Matrix;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static Matrix2x2()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      Matrix = new sbyte[,] { { 2, -1 }, { 1, 0 } };
    }
  }
}
namespace Borland.Vcl
{
  /// <summary>
  /// Stream over one blob field of the active record. The constructor loads the value into memory,
  /// Write and Truncate set Modified, and Dispose writes the memory back into the field only when
  /// Modified is set.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.ADODB")] public class TADOBlobStream : TMemoryStream, System.IDisposable
  {
    internal TBlobField         BlobField;
    internal TCustomADODataSet  OwnerDataSet;
    internal int                FieldIndex;
    internal bool               Modified;
    /// <summary>
    /// Holds the fetched value only while ReadBlobData copies it; it is reset to Null right
    /// afterwards.
    /// </summary>
    internal object             BlobValue;
    protected internal bool     Disposed_;

    /// <summary>
    /// Fetches the field into a native variant buffer sized for TOleVarData and converts it to an
    /// object. A string value becomes bytes, as wide bytes for wide memo fields and plain bytes
    /// otherwise. Any other non-null value is copied as an array.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] protected internal unsafe void ReadBlobData()
    {
      byte[] Bytes;
      IntPtr Buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(TOleVarData));
      try
      {
        // If the fetch returns false, BlobValue stays Null from the constructor and the stream
        // stays empty.
        if (OwnerDataSet.GetFieldData(BlobField, Buffer, true))
          BlobValue = System.Runtime.InteropServices.Marshal.GetObjectForNativeVariant(Buffer);
        if (!Variants.VarIsNull(BlobValue))
        {
          // Type code 8 is the OLE string variant.
          if ((Variants.VarType(BlobValue) == 8))
          {
            if ((BlobField.BlobType == TBlobType.ftWideMemo))
            {
              Bytes = Delphi.Units.System.WideBytesOf((string)BlobValue);
              // Size is set before the copy so that Memory has room for all the bytes.
              Size = Bytes.Length;
              Bytes.CopyTo(Memory, 0);
            }
            else
            {
              Bytes = Delphi.Units.System.BytesOf((string)BlobValue);
              Size = Bytes.Length;
              Bytes.CopyTo(Memory, 0);
            }
          }
          else
          {
            // The non-string value is assumed to be an array, and its element count is taken as
            // the byte length.
            Size = (BlobValue as System.Array).Length;
            (BlobValue as System.Array).CopyTo(Memory, 0);
          }
          BlobValue = Variants.Null();
        }
      }
      finally
      {
        // The native buffer is freed even if the fetch or the conversion throws.
        System.Runtime.InteropServices.Marshal.FreeHGlobal(Buffer);
      }
    }

    /// <summary>
    /// Returns a new array of the requested capacity holding as much of the old content as fits. A
    /// negative capacity clamps to 0. Example: 10 bytes held and a capacity of 4 keep the first 4
    /// bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] protected internal override byte[] Realloc(ref int NewCapacity)
    {
      byte[] Result;
      int NewSize = NewCapacity;
      if ((NewCapacity < 0))
        NewSize = 0;
      Result = new byte[NewSize];
      if (Memory != null)
        System.Array.Copy(Memory, Result, System.Math.Min(Memory.Length, NewSize));
      return Result;
    }

    /// <summary>
    /// With no active record buffer nothing is checked or loaded, and the stream starts empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public TADOBlobStream(TBlobField Field, TBlobStreamMode Mode) : base()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      BlobField = Field;
      // FieldNo is 1-based, so the index is 0-based.
      FieldIndex = (BlobField.FieldNo - 1);
      OwnerDataSet = ((TCustomADODataSet)(BlobField.DataSet));
      BlobValue = Variants.Null();
      IntPtr Buffer = default;
      if (OwnerDataSet.GetActiveRecBuf(ref Buffer))
        {
          // Any mode other than bmRead needs a writable field and a data set in edit or insert
          // state. Otherwise a database error is raised before any data is touched.
          if ((Mode != TBlobStreamMode.bmRead))
            {
              if (BlobField.ReadOnly)
                Db.DatabaseErrorFmt(Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), ResourceStrings.ResolveString(641960)), new object[] { BlobField.DisplayName }, OwnerDataSet);
              TDataSetState State = OwnerDataSet.State;
              if ((State != TDataSetState.dsEdit) && (State != TDataSetState.dsInsert))
                Db.DatabaseError(Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), ResourceStrings.ResolveString(642034)), OwnerDataSet);
            }
          // bmWrite starts empty and already modified, so even an unwritten stream clears the
          // field on dispose. All other modes load the current value.
          if ((Mode == TBlobStreamMode.bmWrite))
            Truncate();
          else
            ReadBlobData();
        }
    }

    /// <summary>
    /// Converts Memory to match the field's data type: a string for ftMemo, a wide string for
    /// ftWideMemo, and the raw bytes for anything else. It stores that through a native variant
    /// buffer, then marks the field modified and sends a field-change event.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public unsafe virtual void Dispose()
    {
      if (!Disposed_)
        {
          if (Modified)
          {
            try
            {
              IntPtr Buffer;
              IntPtr AllocatedPointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(TOleVarData));
              Buffer = new IntPtr(AllocatedPointer.ToPointer());
              try
              {
                object V;
                if ((BlobField.DataType == TFieldType.ftMemo))
                  V = ((Delphi.Units.System.StringOf(Memory)));
                else
                  if ((BlobField.DataType == TFieldType.ftWideMemo))
                  V = ((Delphi.Units.System.WideStringOf(Memory)));
                else
                  V = ((Memory));
                System.Runtime.InteropServices.Marshal.GetNativeVariantForObject(V, Buffer);
                OwnerDataSet.SetFieldData(BlobField, Buffer);
              }
              finally
              {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(Buffer);
              }
              BlobField.Modified = true;
              OwnerDataSet.DataEvent(TDataEvent.deFieldChange, BlobField);
            }
            catch (System.Exception E)
            {
              // Errors during write-back are not rethrown. They are passed to the handler with
              // ExceptionObject set for the call and cleared afterwards.
              Delphi.Units.System.ExceptionObject = E;
              Borland.Vcl.Units.ADODB.NotifyHandleException(this);
              Delphi.Units.System.ExceptionObject = null;
            }
          }
          // Set whether or not the write-back succeeded, so a second Dispose does nothing.
          Disposed_ = true;
        }
    }

    /// <summary>
    /// Any write, even of zero bytes, marks the stream so that Dispose stores it back into the
    /// field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public override int Write([In] byte[] Buffer, int Offset, int Count)
    {
      int Result = base.Write(Buffer, Offset, Count);
      Modified = true;
      return Result;
    }

    /// <summary>
    /// Empties the stream and marks it modified, so Dispose writes an empty value to the field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public void Truncate()
    {
      Clear();
      Modified = true;
    }

    /// <summary>
    /// Creates TADOBlobStream instances for a given field and mode. It is chained to the memory
    /// stream factory, and its static constructor builds Instance and runs the stream type's static
    /// initialisation.
    /// </summary>
    [CLSCompliant(false)] [ComVisible(false)] public class BlobStreamFactory : TMemoryStream.MemoryStreamFactory
    {
      public static TADOBlobStream.BlobStreamFactory Instance;

      [MethodImpl(MethodImplOptions.NoInlining)] public BlobStreamFactory()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        FInstanceTypeHandle = typeof(TADOBlobStream).TypeHandle;
        FClassParent = Borland.Vcl.TMemoryStream.MemoryStreamFactory.Instance;
      }

      [MethodImpl(MethodImplOptions.NoInlining)] static BlobStreamFactory()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        Instance = new TADOBlobStream.BlobStreamFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TADOBlobStream).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)] public virtual object CreateInstance(TBlobField Field, TBlobStreamMode Mode)
      {
        object Result = new TADOBlobStream(Field, Mode);
        return Result;
      }
    }
  }
}
namespace ParameterDirectionTables
{
  /// <summary>
  /// Holds five fixed unsigned values, built once when the type is first used.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)] internal struct SequenceTable
  {
    internal static readonly uint[] Values;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static SequenceTable()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      Values = new uint[] { 1u, 1u, 2u, 3u, 4u };
    }
  }
}
