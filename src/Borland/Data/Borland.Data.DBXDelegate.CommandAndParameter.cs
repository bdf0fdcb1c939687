namespace Borland.Data
{
  using System;
  using System.Data;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  using mc_m = System.Reflection.MethodBase;
  using rtl = System;
[Borland.Delphi.TUnitName("Borland.Data.DBXDelegate")]

  // TDBXDelegateCommand
  public class TDBXDelegateCommand : TDBXCommandEx
  {

      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class DelegateCommandFactory : TDBXCommandEx.CommandExFactory
      {
          static public TDBXDelegateCommand.DelegateCommandFactory Instance4;
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public DelegateCommandFactory()
          {
              FInstanceTypeHandle = typeof(TDBXDelegateCommand).TypeHandle;
              FClassParent = TDBXCommandEx.CommandExFactory.Instance;
          }

          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          static DelegateCommandFactory()
          {
              // The shared instance is built before the command type's class constructor is forced
              // to run. Code that reaches the factory through Instance4 then finds it already set.
              Instance4 = new TDBXDelegateCommand.DelegateCommandFactory();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDelegateCommand).TypeHandle);
          }

          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public virtual object Create(TDBXContext DBXContext, TDBXCommand Command)
          {
              // Wraps the given inner command. The new wrapper takes ownership of it and frees it
              // in Dispose.
              object Result = new TDBXDelegateCommand(DBXContext, Command);
              return Result;
          }

      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override long GetRowsAffected()
      {
          long Result = default(long);

          // Row count comes from the inner command. The wrapper keeps no count of its own.
          Result = FCommand.RowsAffected;
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override string GetText()
      {
          string Result = rtl.String.Empty;

          Result = FCommand.Text;
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetCommandType([System.Runtime.InteropServices.In]string Value)
      {
          // Close runs before the inner command's type changes. The wrapper is then never left
          // open over a command whose type no longer matches what was executed.
          Close();
          FCommand.CommandType = Value;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetText([System.Runtime.InteropServices.In]string Value)
      {
          // Close runs before the text changes, for the same reason as SetCommandType. Any open
          // reader from the old text is closed first.
          Close();
          FCommand.Text = Value;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override TDBXRow CreateParameterRow()
      {
          TDBXRow Result = null;

          Result = FCommand.CreateParameterRow();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override TDBXParameterList GetParameters()
      {
          TDBXParameterList Result = null;

          Result = FCommand.GetParameters();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void CreateParameters(TDBXCommand Command)
      {
          // The parameter list is built on the inner command. Parameters read back through
          // GetParameters therefore belong to the inner command.
          FCommand.CreateParameters(Command);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetMaxBlobSize([System.Runtime.InteropServices.In]long MaxBlobSize)
      {
          FCommand.MaxBlobSize = MaxBlobSize;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetRowSetSize([System.Runtime.InteropServices.In]long Value)
      {
          FCommand.RowSetSize = Value;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void DerivedOpen()
      {
          // The Derived* hooks go straight to the inner command's hooks. This wrapper adds no
          // open, close or execute logic of its own.
          FCommand.DerivedOpen();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void DerivedClose()
      {
          FCommand.DerivedClose();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override TDBXReader DerivedGetNextReader()
      {
          TDBXReader Result = null;

          Result = FCommand.DerivedGetNextReader();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override TDBXReader DerivedExecuteQuery()
      {
          TDBXReader Result = null;

          Result = FCommand.DerivedExecuteQuery();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void DerivedExecuteUpdate()
      {
          FCommand.DerivedExecuteUpdate();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void DerivedPrepare()
      {
          FCommand.DerivedPrepare();
      }

      /// <summary>
      /// Inner command that receives every forwarded call. Every forwarding member dereferences it,
      /// so it must stay non-null until Dispose.
      /// </summary>
      protected TDBXCommand FCommand = null;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TDBXDelegateCommand(TDBXContext DBXContext, TDBXCommand Command) : base(DBXContext)
      {
          FCommand = Command;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void Dispose()
      {
          if ((Disposed_ == false))
          {
              // FreeAndNil needs a ref to an object, so the field is copied out, freed, and the
              // nulled copy written back. After this FCommand is null.
              object slot_copy = FCommand;
              Borland.Vcl.Units.SysUtils.FreeAndNil(ref slot_copy);
              FCommand = slot_copy as TDBXCommand;
              // The inner command is freed before base disposal runs. Disposed_ makes a second
              // Dispose call do nothing.
              base.Dispose();
              Disposed_ = true;
          }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void Prepare()
      {
          // The public Prepare and Execute calls go to the inner command's public methods, not to
          // its Derived* hooks. Any bookkeeping the inner command does in those methods still
          // runs.
          FCommand.Prepare();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override TDBXReader ExecuteQuery()
      {
          TDBXReader Result = null;

          Result = FCommand.ExecuteQuery();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void ExecuteUpdate()
      {
          FCommand.ExecuteUpdate();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override TDBXReader GetNextReader()
      {
          TDBXReader Result = null;

          Result = FCommand.GetNextReader();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static TDBXDelegateCommand()
      {
          // Forces the unit class constructor to run first, so unit-level state is set up before
          // any instance exists.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDelegate).TypeHandle);
      }

  }

  [Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]

  // TDBXCommandEx
  public abstract class TDBXCommandEx : Borland.Data.TDBXCommand
  {

      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public class CommandExFactory : Borland.Data.TDBXCommand.CommandClass
      {
          static public TDBXCommandEx.CommandExFactory Instance;
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public CommandExFactory()
          {
              FInstanceTypeHandle = typeof(TDBXCommandEx).TypeHandle;
              // The parent is the base command class, which closes the factory chain for
              // TDBXCommandEx.
              FClassParent = TDBXCommand.CommandClass.Instance;
          }

          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          static CommandExFactory()
          {
              Instance = new TDBXCommandEx.CommandExFactory();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXCommandEx).TypeHandle);
          }

          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          protected internal virtual object Create(TDBXContext DBXContext)
          {
              // The base factory creates nothing and returns null. Concrete factories such as
              // DelegateCommandFactory supply their own Create overloads.
              return default(object);
          }

      }

      /// <summary>
      /// Hidden from designers. It reads and writes through the virtual pair, so an override
      /// changes what both accessors do.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public int CommandTimeout
      {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get {
              int Result = default(int);

              Result = GetCommandTimeout();
              return Result;
          }

          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          set {
              SetCommandTimeout(value);
          }
      }
      /// <summary>
      /// Defaults to zero until SetCommandTimeout is called. No range check is made here, so
      /// negative values are stored as given.
      /// </summary>
      internal int commandTimeout;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void SetCommandTimeout(int Timeout)
      {
          commandTimeout = Timeout;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual int GetCommandTimeout()
      {
          int Result = default(int);

          Result = commandTimeout;
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void TrackLastReader([System.Runtime.InteropServices.In]TDBXReader reader)
      {
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected void SetLastReader(TDBXReader Reader)
      {
      }

      protected TDBXReader LastReader {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          [param: System.Runtime.InteropServices.In]
          set {
              // Setting LastReader only hands the reader to TrackLastReader. There is no getter,
              // so the value cannot be read back through this property.
              TrackLastReader(value);
          }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static TDBXCommandEx()
      {
          // Makes sure the unit's class constructor has run before this type is used.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal TDBXCommandEx(TDBXContext DBXContext) : base(DBXContext)
      {
      }

  }

  [Borland.Delphi.TUnitName("Borland.Data.DBXTrace")]

  // TDBXTraceParameter
  public class TDBXTraceParameter : TDBXDelegateParameter
  {

      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class TraceParameterFactory : TDBXDelegateParameter.DelegateParameterFactory
      {
        static public TDBXTraceParameter.TraceParameterFactory Instance37;
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public TraceParameterFactory()
          {
              FInstanceTypeHandle = typeof(TDBXTraceParameter).TypeHandle;
              FClassParent = TDBXDelegateParameter.DelegateParameterFactory.Instance;
          }

          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          static TraceParameterFactory()
          {
              // The instance is stored before the parameter type's class constructor is forced, as
              // with the other factories.
              Instance37 = new TDBXTraceParameter.TraceParameterFactory();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTraceParameter).TypeHandle);
          }

          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public virtual object Create(TDBXContext DbxContext, TDBXParameter Parameter, TDBXTraceFormatter Formatter, string ValueName)
          {
              object Result = new TDBXTraceParameter(DbxContext, Parameter, Formatter, ValueName);
              return Result;
          }

      }
      // TDBXParameter

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override TDBXWritableValue GetValue()
      {
          TDBXWritableValue Result = null;

          // The trace value is built once, on first access, and only when the inner parameter has
          // a value. While the inner value is null this returns null and tries again on the next
          // call.
          if (FTraceValue == null && FParameter.Value != null)
          {
              FTraceValue = new TDBXTraceWritableValue(FDBXContext, this, FParameter.Value, FFormatter, FParameterName);
          }
          Result = base.GetValue();
          Result = FTraceValue;
          return Result;
      }

      /// <summary>
      /// Owned by this parameter and freed in Dispose. Once set it is never rebuilt, even if the
      /// inner parameter's value object changes later.
      /// </summary>
      public TDBXTraceWritableValue FTraceValue = null;

      public TDBXTraceFormatter FFormatter = null;

      public string FParameterName = rtl.String.Empty;
      // TDBXDelegateParameter

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TDBXTraceParameter(TDBXContext DbxContext, TDBXParameter Parameter, TDBXTraceFormatter Formatter, string ValueName) : base(DbxContext, Parameter)
      {
          FFormatter = Formatter;
          // The name is used only as the trace label. The parameter's own Name still comes from
          // the inner parameter, set in the base constructor.
          FParameterName = ValueName;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void Dispose()
      {
          if ((Disposed_ == false))
          {
              // Base disposal runs first and frees the inner parameter. The trace value is freed
              // after it, and both fields end up null.
              base.Dispose();
              object slot_copy = FTraceValue;
              Borland.Vcl.Units.SysUtils.FreeAndNil(ref slot_copy);
              FTraceValue = slot_copy as TDBXTraceWritableValue;
              Disposed_ = true;
          }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override object Clone()
      {
          object Result = default(object);

          TDBXParameterEx ClonedParam = null;
          // The inner parameter is cloned as TDBXParameterEx, so the cloned inner value is
          // independent of this one. Formatter and context are shared with the clone, not copied.
          if (FParameter != null)
          {
              ClonedParam = ((FParameter as TDBXParameterEx).Clone() as TDBXParameterEx);
          }
          else
          {
              ClonedParam = null;
          }
          // The clone's trace name is this name with a resource suffix added. Each clone of a
          // clone adds one more suffix, so a name like "P" grows with every generation.
          Result = new TDBXTraceParameter(FDBXContext, ClonedParam, FFormatter, FParameterName + Strings.ResourceStrings.ResolveString(75724));
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static TDBXTraceParameter()
      {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTrace).TypeHandle);
      }

  }

  [Borland.Delphi.TUnitName("Borland.Data.DBXDelegate")]

  // TDBXDelegateParameter
  public class TDBXDelegateParameter : TDBXParameterEx
  {

      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class DelegateParameterFactory : TDBXParameterEx.ParameterExMetaclass
      {
        static public TDBXDelegateParameter.DelegateParameterFactory Instance;
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public DelegateParameterFactory()
          {
              FInstanceTypeHandle = typeof(TDBXDelegateParameter).TypeHandle;
              // The parent is the base parameter-ex class. The trace parameter factory then chains
              // to this factory's Instance.
              FClassParent = TDBXParameterEx.ParameterExMetaclass.Prototype;
          }

          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          static DelegateParameterFactory()
          {
              Instance = new TDBXDelegateParameter.DelegateParameterFactory();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDelegateParameter).TypeHandle);
          }

          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public virtual object Create(TDBXContext DbxContext, TDBXParameter Parameter)
          {
              object Result = new TDBXDelegateParameter(DbxContext, Parameter);
              return Result;
          }

      }
      // TDBXParameter

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override TDBXWritableValue GetValue()
      {
          TDBXWritableValue Result = null;

          // Returns the inner value object itself, with no wrapping. The trace subclass overrides
          // this to add tracing.
          Result = FParameter.Value;
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetParameter()
      {
          FParameter.SetParameter();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetDbxRow(TDBXRow DbxRow)
      {
          FParameter.SetDbxRow(DbxRow);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetParameterDirection(int ParameterDirection)
      {
          FParameter.SetParameterDirection(ParameterDirection);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetName([System.Runtime.InteropServices.In]string Name)
      {
          // The name is set on both wrapper and inner parameter. Lookups by name on either one
          // then see the same value.
          base.SetName(Name);
          FParameter.SetName(Name);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetOrdinal(int Ordinal)
      {
          FParameter.SetOrdinal(Ordinal);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetDataType(int DataType)
      {
          FParameter.SetDataType(DataType);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetSubType(int SubType)
      {
          FParameter.SetSubType(SubType);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetPrecision(long Precision)
      {
          FParameter.SetPrecision(Precision);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetScale(int Scale)
      {
          FParameter.SetScale(Scale);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetChildPosition(int ChildPosition)
      {
          FParameter.SetChildPosition(ChildPosition);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetFlags(int Flags)
      {
          FParameter.SetFlags(Flags);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetNullable(bool NullableValue)
      {
          FParameter.SetNullable(NullableValue);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void SetSize(long Size)
      {
          FParameter.SetSize(Size);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override int GetParameterDirection()
      {
          int Result = default(int);

          Result = FParameter.GetParameterDirection();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override string GetName()
      {
          string Result = rtl.String.Empty;

          Result = FParameter.GetName();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override int GetOrdinal()
      {
          int Result = default(int);

          Result = FParameter.GetOrdinal();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override int GetDataType()
      {
          int Result = default(int);

          Result = FParameter.GetDataType();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override int GetSubType()
      {
          int Result = default(int);

          Result = FParameter.GetSubType();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override long GetPrecision()
      {
          long Result = default(long);

          Result = FParameter.GetPrecision();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override int GetScale()
      {
          int Result = default(int);

          Result = FParameter.GetScale();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override int GetChildPosition()
      {
          int Result = default(int);

          Result = FParameter.GetChildPosition();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override int GetFlags()
      {
          int Result = default(int);

          Result = FParameter.GetFlags();
          return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override long GetSize()
      {
          long Result = default(long);

          Result = FParameter.GetSize();
          return Result;
      }

      /// <summary>
      /// Inner parameter that receives all forwarded calls. It is owned by the wrapper and nulled
      /// in Dispose.
      /// </summary>
      protected TDBXParameter FParameter = null;
      // TDBXDelegateParameter

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TDBXDelegateParameter(TDBXContext DbxContext, TDBXParameter Parameter) : base(DbxContext)
      {
          FParameter = Parameter;
          // The wrapper's name starts as the inner parameter's name. A null Parameter throws here,
          // because Name is read from it.
          Name = Parameter.Name;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void Dispose()
      {
          if ((Disposed_ == false))
          {
              // Frees the inner parameter through a copied slot, as FreeAndNil requires, before
              // base disposal. Disposed_ guards against freeing it twice.
              object slot_copy = FParameter;
              Borland.Vcl.Units.SysUtils.FreeAndNil(ref slot_copy);
              FParameter = slot_copy as TDBXParameter;
              base.Dispose();
              Disposed_ = true;
          }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static TDBXDelegateParameter()
      {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDelegate).TypeHandle);
      }

  }
}
