using System;
using System.ComponentModel;
using System.Text;
using Borland.Vcl.Units;
using DelphiSystem = Borland.Delphi.Units.System;

namespace Borland.Data
{
  public abstract class TDBXPlatformTypeNames
  {
    public abstract string GetPlatformTypeName(int DataType, bool IsUnsigned);

    /// <summary>Class reference of TDBXPlatformTypeNames; the class is abstract.</summary>
    [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
    public class TypeNamesClass : Borland.Delphi.ComponentClassType
    {
      public static TDBXPlatformTypeNames.TypeNamesClass Instance;

      public TypeNamesClass()
      {
        FInstanceTypeHandle = typeof(TDBXPlatformTypeNames).TypeHandle;
      }

      static TypeNamesClass()
      {
        Instance = new TDBXPlatformTypeNames.TypeNamesClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXPlatformTypeNames).TypeHandle);
      }
    }
  }

  public class TDBXDataExpressProviderContext : TDBXProviderContext, IDisposable
  {
    private const int TokenEos    = -1;
    private const int TokenId     = -2;
    private const int TokenSymbol = -9;
    private const int TokenIn     = 1;
    private const int TokenNull   = 2;

    protected internal TDBXConnection FConnection;
    protected internal TDBXSqlScanner FScanner;
    protected internal string FParameterMarker;
    protected internal bool FMarkerIncludedInParameterName;
    protected internal bool FUseAnsiStrings;
    protected internal bool FRemoveIsNull;
    protected internal bool Disposed_;

    public TDBXDataExpressProviderContext()
    {
    }

    /// <summary>
    /// Safe to call more than once; the scanner is freed only on the first call.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        if (FScanner != null)
        {
          object scanner = FScanner;
          SysUtils.FreeAndNil(ref scanner);
          FScanner = null;
        }
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Rewrites each ":name" in Command.Text into a positional "?" and rebuilds Command.Parameters
    /// in order of appearance. For example, "WHERE A = :y AND B = :x" with names {"x","y"} becomes
    /// "WHERE A = ? AND B = ?" bound to values[1], values[0]. ParameterValues must be at least as
    /// long as ParameterNames.
    /// </summary>
    internal void BindParameters(TDBXCommand Command, string[] ParameterNames, string[] ParameterValues)
    {
      int Token;
      int TokenIndex;
      int Index;
      int IndexToken;
      int NextIndex;
      bool Modified;
      TDBXParameter Parameter;
      TDBXParameterList Parameters;
      StringBuilder ModifiedSql;
      int[] IndexArray = null;
      int WhereSqlIndex = 0;

      NextIndex   = 1;
      ModifiedSql = null;
      // The scanner is created once and reused across calls. IN and NULL are registered so they
      // come back as TokenIn and TokenNull rather than TokenId.
      if (FScanner == null)
      {
        FScanner = new TDBXSqlScanner("", "", "");
        FScanner.RegisterId("IN", TokenIn);
        FScanner.RegisterId("NULL", TokenNull);
      }

      FScanner.Init(Command.Text);
      Token = FScanner.NextToken();

      while (Token != TokenEos)
      {
        if (Token != TokenSymbol || FScanner.Symbol != ':')
        {
          Token = FScanner.NextToken();
        }
        else
        {
          // Remember where the ':' starts so the text before it can be copied unchanged.
          TokenIndex = FScanner.NextIndex;
          Token      = FScanner.NextToken();
          if (Token == TokenId)
          {
            if (ModifiedSql == null)
            {
              ModifiedSql = new StringBuilder(Command.Text != null ? Command.Text.Length : 0);
              // Starts at three slots per name (6 for two names) and grows when a name is used
              // more often.
              IndexArray  = new int[(ParameterNames != null ? ParameterNames.Length : 0) * 3];
            }
            ModifiedSql.Append(DelphiSystem.CopyStringPart(Command.Text, NextIndex, TokenIndex - NextIndex));
            NextIndex  = FScanner.NextIndex + 1;

            // Throws if the name is not listed, so an unknown ":name" aborts the whole bind.
            IndexToken = FindParameterIndex(FScanner.Id, ParameterNames);

            Modified   = false;
            // ":name IN NULL" is replaced as a whole by a comparison with a subquery. A null value
            // gives a subquery with no rows, so the comparison matches nothing.
            if (RemoveIsNull && FScanner.LookAtNextToken() == TokenIn)
            {
              FScanner.NextToken();
              if (FScanner.LookAtNextToken() == TokenNull)
              {
                FScanner.NextToken();
                NextIndex  = FScanner.NextIndex + 1;
                Modified   = true;
                if (DelphiSystem.CompareStrings(ParameterValues[IndexToken], null) == 0)
                  ModifiedSql.Append(" = (SELECT NULL FROM SYSIBM.SYSDUMMY1 WHERE 1 = 0)");
                else
                {
                  ModifiedSql.Append(" = (SELECT CAST(? AS SYSIBM.VARCHAR(8000)) FROM SYSIBM.SYSDUMMY1)");
                  if (IndexArray.Length <= WhereSqlIndex)
                    Array.Resize(ref IndexArray, WhereSqlIndex + 2);
                  IndexArray[WhereSqlIndex] = IndexToken;
                  WhereSqlIndex = WhereSqlIndex + 1;
                }
              }
            }

            if (!Modified)
            {
              ModifiedSql.Append('?');
              // A name repeated in the SQL gets its own "?" and its own entry here.
              if (IndexArray.Length <= WhereSqlIndex)
                Array.Resize(ref IndexArray, WhereSqlIndex + 2);
              IndexArray[WhereSqlIndex] = IndexToken;
              WhereSqlIndex = WhereSqlIndex + 1;
            }
          }
        }
      }

      // If no ":name" was found, the command text and its parameters are left untouched.
      if (ModifiedSql != null)
      {
        ModifiedSql.Append(DelphiSystem.CopyStringPart(Command.Text, NextIndex,
          (Command.Text != null ? Command.Text.Length : 0) - NextIndex + 1));
        Command.Text = ModifiedSql.ToString();
        Parameters = Command.Parameters;
        Parameters.ClearParameters();
        Index = 0;
        while (Index != WhereSqlIndex)
        {
          IndexToken = IndexArray[Index];
          Parameter = Command.CreateParameter();
          if (UseAnsiStrings)
            Parameter.DataType = TDBXDataTypes.AnsiStringType;
          else
            Parameter.DataType = TDBXDataTypes.WideStringType;

          // With RemoveIsNull, a null value is sent as a single space instead of SQL NULL. This
          // also overwrites the caller's array entry.
          if (RemoveIsNull && DelphiSystem.CompareStrings(ParameterValues[IndexToken], null) == 0)
            ParameterValues[IndexToken] = " ";

          if (DelphiSystem.CompareStrings(ParameterValues[IndexToken], null) == 0)
            Parameter.Value.SetNull();
          else
          {
            if (UseAnsiStrings)
              Parameter.Value.SetAnsiString(ParameterValues[IndexToken]);
            else
              Parameter.Value.SetWideString(ParameterValues[IndexToken]);
          }
          Parameters.AddParameter(Parameter);
          Index = Index + 1;
        }
        ModifiedSql = null;
        IndexArray = null;
      }
    }

    /// <summary>
    /// Searches from the end, so with duplicate names the last one wins. A null name list throws
    /// for any Id.
    /// </summary>
    internal int FindParameterIndex(string Id, string[] ParameterNames)
    {
      bool Found;
      int Index;

      Index = (ParameterNames != null ? ParameterNames.Length : 0) - 1;
      Found = false;
      while (!Found && Index >= 0)
      {
        if (DelphiSystem.CompareStrings(ParameterNames[Index], Id) == 0)
          Found = true;
        else
          Index = Index - 1;
      }

      if (!Found)
        throw new Exception("Can not resolve parameter name: " + Id);

      return Index;
    }

    /// <summary>
    /// Integer types map to the next wider database type (Int8 to SMALLINT, Int16 to INTEGER, Int32
    /// and Int64 to DECIMAL). IsUnsigned does not change the result. Unlisted types throw.
    /// </summary>
    public override string GetPlatformTypeName(int DataType, bool IsUnsigned)
    {
      string Result;
      switch (DataType)
      {
        case TDBXDataTypesEx.Int8Type:
        case TDBXDataTypesEx.Uint8Type:
          Result = "DB2_SMALLINT";
          break;
        case TDBXDataTypes.Int16Type:
        case TDBXDataTypes.UInt16Type:
          Result = "DB2_INTEGER";
          break;
        case TDBXDataTypes.Int32Type:
        case TDBXDataTypes.Uint32Type:
          Result = "DB2_DECIMAL";
          break;
        case TDBXDataTypes.Int64Type:
        case TDBXDataTypes.Uint64Type:
          Result = "DB2_DECIMAL";
          break;
        case TDBXDataTypes.BooleanType:
          Result = "DB2_CHAR";
          break;
        case TDBXDataTypes.DateType:
          Result = "DB2_DATE";
          break;
        case TDBXDataTypes.TimeType:
          Result = "DB2_TIME";
          break;
        case TDBXDataTypes.TimeStampType:
          Result = "DB2_TIMESTAMP";
          break;
        case TDBXDataTypesEx.IntervalType:
          Result = "DB2_INTERVAL";
          break;
        case TDBXDataTypes.WideStringType:
          Result = "DB2_VARGRAPHIC";
          break;
        case TDBXDataTypes.AnsiStringType:
          Result = "DB2_VARCHAR";
          break;
        case TDBXDataTypes.BcdType:
          Result = "DB2_DECIMAL";
          break;
        case TDBXDataTypesEx.SingleType:
          Result = "DB2_SINGLE";
          break;
        case TDBXDataTypes.DoubleType:
          Result = "DB2_FLOAT";
          break;
        case TDBXDataTypes.BytesType:
        case TDBXDataTypes.VarBytesType:
          Result = "DB2_CHAR () FOR BIT DATA";
          break;
        case TDBXDataTypesEx.ObjectType:
          Result = "DB2_OBJECT";
          break;
        default:
          throw new Exception(DelphiSystem.LoadResStringForType(typeof(Borland.Data.Units.DBXMetaDataCommandFactory), "iGetPlatformTypeName"));
      }
      return Result;
    }

    public override TDBXTableStorage ExecuteQuery(string Sql, string[] ParameterNames, string[] ParameterValues)
    {
      TDBXCommand Command;
      TDBXReader Reader;
      TDBXTableStorage Result;

      // Parameters are bound only when values are given. Without them, ":name" markers stay in the
      // SQL text.
      Command = FConnection.CreateCommand();
      Command.Text = Sql;
      try
      {
        if (ParameterValues != null)
          BindParameters(Command, ParameterNames, ParameterValues);
        Reader = Command.ExecuteQuery();
        Result = new TDBXReaderTableStorage(Command, Reader);
        // The table storage now owns the command. Clearing the local keeps the finally block from
        // freeing it. If execution throws, the command is freed there.
        Command = null;
      }
      finally
      {
        object command = Command;
        SysUtils.FreeAndNil(ref command);
        Command = null;
      }
      return Result;
    }

    public override TDBXTableStorage CreateTableStorage(int MetaDataCollectionIndex,
      string MetaDataCollectionName, TDBXColumnDescriptor[] Columns)
    {
      return null;
    }

    public override TDBXRowStorage CreateRowStorage(int MetaDataCollectionIndex,
      string MetaDataCollectionName, TDBXColumnDescriptor[] Columns)
    {
      return null;
    }

    public override void StartTransaction()
    {
    }

    public override void StartSerializedTransaction()
    {
    }

    public override void Commit()
    {
    }

    public override void Rollback()
    {
    }

    /// <summary>
    /// Returns an empty string when the connection is not a TDBXConnectionEx.
    /// </summary>
    public override string GetVendorProperty(string name)
    {
      string Result;
      TDBXConnectionEx ConnectionEx;

      Result = "";
      ConnectionEx = null;
      if (FConnection is TDBXConnectionEx)
        ConnectionEx = (object)FConnection as TDBXConnectionEx;
      if (ConnectionEx != null)
        Result = ConnectionEx.GetVendorProperty(name);
      return Result;
    }

    protected internal string GetSqlParameterMarker()
    {
      return FParameterMarker;
    }

    protected internal bool GetMarkerIncludedInParameterName()
    {
      return FMarkerIncludedInParameterName;
    }

    [Browsable(false)]
    public string SqlParameterMarker
    {
      get { return FParameterMarker; }
    }

    [Browsable(false)]
    public bool IsMarkerIncludedInParameterName
    {
      get { return FMarkerIncludedInParameterName; }
    }

    [Browsable(false)]
    public TDBXConnection Connection
    {
      set { FConnection = value; }
    }

    [Browsable(false)]
    public bool UseAnsiStrings
    {
      get { return FUseAnsiStrings; }
      set { FUseAnsiStrings = value; }
    }

    [Browsable(false)]
    public bool RemoveIsNull
    {
      get { return FRemoveIsNull; }
      set { FRemoveIsNull = value; }
    }
  }
}
