using System;

namespace Borland.Data
{
	using System.ComponentModel;

	using System.Reflection;

	using System.Runtime.CompilerServices;

	using System.Runtime.InteropServices;


	using Borland.Delphi;

	using Borland.Vcl;

	using Borland.Delphi.Units;


	using Borland.Vcl.Units;

	/// <summary>
	/// Abstract command whose lifecycle is closed, then open, then optionally prepared. Drivers
	/// supply the Derived* and Set* members.
	/// </summary>
	[TUnitName("Borland.Data.DBXCommon")]
	public abstract class TDBXCommand
		: IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class CommandClass
			: ComponentClassType
		{
			/// <summary>
			/// Shared metaclass instance used for class-level operations on TDBXCommand.
			/// </summary>
			public static CommandClass Instance = new CommandClass();

			protected internal virtual object CreateInstance
			(
				TDBXContext DBXContext
			)
			{
				// This base metaclass always yields null. It never creates a command.
				return null;
			}
			static CommandClass()
			{
				// Forces TDBXCommand's static constructor to run before this metaclass is used.
				RuntimeHelpers.RunClassConstructor(typeof(TDBXCommand).TypeHandle);
			}

			public CommandClass()
			{
				FInstanceTypeHandle = typeof(TDBXCommand).TypeHandle;
			}
		}

		internal string CommandTypeName;

		internal string CommandText;

		internal TDBXReader ActiveReader;

		internal bool IsOpen;

		internal bool PreparedFlag;

		protected TDBXParameterList FParameters;

		// / <summary>
		// / Records the instance of the TDBXContext class that the command is bound to. 
		// / </summary>
		protected internal TDBXContext FDBXContext;

		// / <summary>
		// / Records whether the command has been disposed, to protect against
		// / multiple closing.
		// / </summary>
		protected internal bool Disposed_;

		/// <summary> This method is called for polymorphism</summary>
		protected internal abstract void SetRowSetSize
		(
			[In] long RowSetSize
		);

		/// <summary> This method is called for polymorphism</summary>
		protected internal abstract void SetMaxBlobSize
		(
			[In] long MaxBlobSize
		);

		/// <summary> This method is called for polymorphism</summary>
		protected internal abstract long GetRowsAffected();

		/// <summary> This method is called for polymorphism</summary>
		protected internal abstract TDBXReader DerivedGetNextReader();

		/// <summary> This method is called for polymorphism</summary>
		protected internal abstract void DerivedOpen();

		/// <summary> This method is called for polymorphism</summary>
		protected internal abstract void DerivedClose();

		/// <summary> This method is called for polymorphism</summary>
		protected internal abstract void DerivedPrepare();

		/// <summary> This method is called for polymorphism</summary>
		protected internal abstract TDBXReader DerivedExecuteQuery();

		/// <summary> This method is called for polymorphism</summary>
		protected internal abstract void DerivedExecuteUpdate();

		/// <summary>
		/// Open runs first so the driver has an open command to work with. Prepare runs only when
		/// there are parameters to bind, and binding follows preparation. Commands without
		/// parameters run unprepared.
		/// </summary>
		internal void BeginExecution()
		{
			Open();
			CloseActiveReader();
			if ((FParameters != null) && (FParameters.Count > 0))
			{
				if ( !PreparedFlag)
				{
					Prepare();
				}
				BindParameters();
			}
		}

		// / <summary> Internal use only</summary>
		internal void IncrementGeneration()
		{
			// The generation is bumped only when a parameter row exists. Commands without
			// parameters leave it unchanged.
			if ((FParameters != null) && (FParameters.ParameterRow != null))
			{
				++FParameters.ParameterRow.FGeneration;
			}
		}

		/// <summary>
		/// Requires FParameters to be non-null. With an empty list, lastIndex is -1, so the loop
		/// body never runs. With three parameters, SetParameter runs for indexes 0, 1 and 2.
		/// </summary>
		internal void BindParameters()
		{
			int lastIndex, index;

			int fRepeatCount = FParameters.Count - 1;
			int firstIndex = 0;
			lastIndex = fRepeatCount;
			index = firstIndex;
			if (lastIndex >= index)
			{
				// The bound becomes exclusive, so the do-while stops after index Count - 1.
				++lastIndex;
				do
				{
					FParameters[index].SetParameter();
					++index;
				}
				while(index != lastIndex);
			}
		}

		/// <summary>
		/// Calling this a second time does nothing, because ActiveReader is cleared.
		/// </summary>
		internal void CloseActiveReader()
		{
			if (ActiveReader != null)
			{
				// The reader is detached from this command before it is closed, so it no longer
				// refers back here while closing.
				ActiveReader.ownerCommand = null;
				ActiveReader.CloseInternal();
				ActiveReader = null;
			}
		}

		protected void NotImplemented()
		{
			FDBXContext.Error(27, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Borland.Data.Units.DBXCommon.SNotImplemented));
		}

		// / <summary>
		// / Takes an instance of a TDBXContext. This instance is stored by the
		// / command instance. 
		// / </summary>
		protected internal TDBXCommand(TDBXContext DBXContext)
		{
			// New commands default to the "TEXT" command type.
			CommandTypeName = "TEXT";
			FDBXContext = DBXContext;
		}

		// / <summary>
		// / Implementation of the SetCommandType method defined by the generic 
		// / API for TDBXCommand. Changing the type closes an open command.
		// / </summary>
		protected internal virtual void SetCommandType
		(
			[In] string CommandType
		)
		{
			// A different type closes an open command, which also frees the parameters and clears
			// the prepared state.
			if (System.CompareStrings(CommandTypeName, CommandType) != 0)
			{
				if (IsOpen)
				{
					Close();
				}
				CommandTypeName = CommandType;
			}
		}

		protected internal virtual string GetCommandType()
		{
			return CommandTypeName;
		}

		protected internal virtual string GetText()
		{
			return CommandText;
		}

		protected internal virtual void SetText
		(
			[In] string Value
		)
		{
			// The command is closed only when it is open, prepared, has parameters and the text
			// really changes. Closing also drops the parameter list.
			if (IsOpen && PreparedFlag && (FParameters != null) && (FParameters.Count > 0) && (System.CompareStrings(CommandText, Value) != 0))
			{
				Close();
			}
			// Always cleared, even when the text is unchanged, so the next execution with
			// parameters prepares again.
			PreparedFlag = false;
			CommandText = Value;
		}

		protected internal virtual TDBXErrorEvent GetErrorEvent()
		{
			return FDBXContext.get_OnError();
		}

		// / <summary>
		// / The factory method to create a parameter row instance. It is not
		// / implemented and reports an error.
		// / </summary>
		protected internal virtual TDBXRow CreateParameterRow()
		{
			NotImplemented();
			return null;
		}

		// / <summary>
		// / This implementation creates an instance of the TDBXParameterList class
		// / bound to the context and the given command. 
		// / </summary>
		protected internal virtual void CreateParameters
		(
			TDBXCommand Command
		)
		{
			FParameters = new TDBXParameterList(FDBXContext, Command);
		}

		// / <summary>
		// / This implementation of the GetParameters method defined by the generic 
		// / API for TDBXCommand opens the command and creates the parameter list
		// / instance when called the first time.
		// / </summary>
		protected internal virtual TDBXParameterList GetParameters()
		{
			// Reading the parameters opens the command as a side effect. The list is created
			// lazily on the first call.
			Open();
			if (FParameters == null)
			{
				CreateParameters(this);
			}
			return FParameters;
		}

		// / <summary>
		// / This implementation of the Open method defined by the generic 
		// / API for TDBXCommand opens a command on the server using DerivedOpen 
		// / when it has not already been opened.
		// / </summary>
		protected internal virtual void Open()
		{
			if ( !IsOpen)
			{
				DerivedOpen();
				IsOpen = true;
			}
		}

		// / <summary>
		// / This implementation of the Close method defined by the generic 
		// / API for TDBXCommand closes the active reader and frees the parameter
		// / list. An open command is closed on the server using the DerivedClose
		// / method and the prepared flag is set to FALSE.
		// / </summary>
		protected internal virtual void Close()
		{
			CloseActiveReader();
			// FreeAndNil takes an object by ref, so the list goes through a temporary variable.
			// After this line FParameters is null, and the next GetParameters call creates a fresh
			// list.
			object tempObject187 = FParameters;
			SysUtils.FreeAndNil(ref tempObject187);
			FParameters = tempObject187 as TDBXParameterList;
			// Parameters and the reader are released even when the command is not open. The
			// prepared state is reset only together with a server-side close.
			if (IsOpen)
			{
				DerivedClose();
				IsOpen = false;
				PreparedFlag = false;
			}
		}

		// / <summary>Implementation of IDisposable.</summary>
		public virtual void Dispose()
		{
			// Disposed_ makes repeated Dispose calls close the command only once.
			if ( !Disposed_)
			{
				Close();
				Disposed_ = true;
			}
		}

		// / <summary>
		// / This implementation of the Prepare method defined by the generic 
		// / API for TDBXCommand, opens the command, using the Open method, and then 
		// / calls DerivedPrepare. An error is reported if the command has already
		// / been prepared. 
		// / </summary>
		public virtual void Prepare()
		{
			// Opening first ensures DerivedPrepare always sees an open command.
			Open();
			if (PreparedFlag)
			{
				FDBXContext.Error(30, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Borland.Data.Units.DBXCommon.SAlreadyPrepared));
			}
			DerivedPrepare();
			PreparedFlag = true;
		}

		// / <summary>
		// / This implementation of the DBXCommand::ExecuteQuery executes a command on the server and returns a 
		// / TDBXReader. The command is opened, prepared and parameters are
		// / set, if that has not already been done prior to executing
		// / the query. The empty string is an invalid command and an error is 
		// / reported. 
		// / </summary>
		public virtual TDBXReader ExecuteQuery()
		{
			if (System.CompareStrings(CommandText, "") == 0)
			{
				FDBXContext.Error(30, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Borland.Data.Units.DBXCommon.SNoStatementToExecute));
			}
			// The empty-text check comes first. Any earlier reader is then closed before the new
			// one is produced.
			BeginExecution();
			TDBXReader result = DerivedExecuteQuery();
			if (result != null)
			{
				// The reader records its owning command so it can be detached in
				// CloseActiveReader.
				result.ownerCommand = this;
			}
			// This is assigned even when the driver returns null, which clears any stale
			// reference.
			ActiveReader = result;
			// Runs only after the driver call has returned.
			IncrementGeneration();
			return result;
		}

		// / <summary>
		// / This implementation of the DBXCommand::ExecuteUpdate method defined by the generic 
		// / API for TDBXCommand executes a command that does not generate a result set.
		// / The empty string is an invalid command and an error is reported.
		// / </summary>
		public virtual void ExecuteUpdate()
		{
			if (System.CompareStrings(CommandText, "") == 0)
			{
				FDBXContext.Error(30, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Borland.Data.Units.DBXCommon.SNoStatementToExecute));
			}
			BeginExecution();
			DerivedExecuteUpdate();
			IncrementGeneration();
		}

		// / <summary>
		// / This implementation of the DBXCommand::GetNextReader method defined by the generic 
		// / API for TDBXCommand closes the active reader and returns the next
		// / reader from the command using DerivedGetNextReader.
		// / </summary>
		public virtual TDBXReader GetNextReader()
		{
			// The current reader is closed before the driver is asked for the next one.
			CloseActiveReader();
			TDBXReader result = DerivedGetNextReader();
			if (result != null)
			{
				result.ownerCommand = this;
			}
			ActiveReader = result;
			return result;
		}

		public virtual TDBXParameter CreateParameter()
		{
			TDBXParameter result = new TDBXParameterEx(FDBXContext);

			return result;
		}

		// / <summary>
		// / Returns the number of rows affected, as reported by GetRowsAffected.
		// / </summary>
		[Browsable(false)]
		public long RowsAffected
		{
			get
			{
				return GetRowsAffected();
			}
		}

		[Browsable(false)]
		public string Text
		{
			get
			{
				return GetText();
			}
			[param: In]
			set
			{
				SetText(value);
			}
		}

		// / <summary>
		// / Sets the number of rows to be delivered on every server call when
		// / fetching a result set. 
		// / </summary>
		[Browsable(false)]
		public long RowSetSize
		{
			// Write-only. The value is passed straight to the driver through SetRowSetSize.
			[param: In]
			set
			{
				SetRowSetSize(value);
			}
		}

		// / <summary>
		// / Limits the size in bytes of BLOBs that can be fetched in a result set.
		// / </summary>
		[Browsable(false)]
		public long MaxBlobSize
		{
			// Write-only. The value is passed straight to the driver through SetMaxBlobSize.
			[param: In]
			set
			{
				SetMaxBlobSize(value);
			}
		}

		[Browsable(false)]
		public string CommandType
		{
			get
			{
				return GetCommandType();
			}
			[param: In]
			set
			{
				SetCommandType(value);
			}
		}

		// / <summary>
		// / Returns the instance of the TDBXParameterList of the command. The
		// / command is opened and the list is created when needed.
		// / </summary>
		[Browsable(false)]
		public TDBXParameterList Parameters
		{
			get
			{
				return GetParameters();
			}
		}

		[Browsable(false)]
		public TDBXErrorEvent OnErrorEvent
		{
			// Synchronized locks on this instance for the duration of the getter.
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return GetErrorEvent();
			}
		}

		/// <summary> Gets value indicating if command was prepared.</summary>
		[Browsable(false)]
		public bool IsPrepared
		{
			get
			{
				return PreparedFlag;
			}
		}
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		public ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		public static string ClassName(CommandClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		public static bool ClassNameIs(CommandClass Self, [In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		public static ComponentClassType ClassParent(CommandClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		public static Type ClassInfo(CommandClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		public static bool InheritsFrom(CommandClass Self, ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		public static MemberInfo MethodAddress(CommandClass Self, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		public static string MethodName(CommandClass Self, MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Runs the DBXCommon unit's class constructor before any command is used.
		/// </summary>
		static TDBXCommand()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
	}

	/// <summary>
	/// Abstract factory that drivers implement to create their own command type.
	/// </summary>
	[TUnitName("Borland.Data.DBXCommon")]
	public abstract class TDBXCommandFactory
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class CommandFactoryClass
			: ComponentClassType
		{
			public static CommandFactoryClass Instance = new CommandFactoryClass();

			public virtual object CreateInstance()
			{
				// This base metaclass always yields null.
				return null;
			}
			static CommandFactoryClass()
			{
				// Forces TDBXCommandFactory's static constructor to run before this metaclass is
				// used.
				RuntimeHelpers.RunClassConstructor(typeof(TDBXCommandFactory).TypeHandle);
			}

			public CommandFactoryClass()
			{
				FInstanceTypeHandle = typeof(TDBXCommandFactory).TypeHandle;
			}
		}
		public abstract TDBXCommand CreateCommand
		(
			TDBXContext DbxContext,
			TDBXConnection Connection,
			TDBXCommand MorphicCommand
		);
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		public ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		public static string ClassName(CommandFactoryClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		public static bool ClassNameIs(CommandFactoryClass Self, [In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		public static ComponentClassType ClassParent(CommandFactoryClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		public static Type ClassInfo(CommandFactoryClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		public static bool InheritsFrom(CommandFactoryClass Self, ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		public static MemberInfo MethodAddress(CommandFactoryClass Self, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		public static string MethodName(CommandFactoryClass Self, MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		static TDBXCommandFactory()
		{
			// Runs the DBXCommon unit's class constructor before any factory is used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
	}
}
