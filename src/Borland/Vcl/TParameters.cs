using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using StringBuilder = System.Text.StringBuilder;
using Borland.Delphi;
using Borland.Vcl.Units;
using ResourceStrings = Strings.ResourceStrings;
using RuntimeInitializer = Bootstrap.RuntimeInitializer;
using SequenceTable = ParameterDirectionTables.SequenceTable;
using ParamScanState = SqlParsing.ParamScanState;

namespace Borland.Vcl
{
	/// <summary>
	/// List of <see cref="Borland.Vcl.TParameter">TParameter</see>. Used to store the parameter of a command.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.ADODB")]
	public partial class TParameters : TOwnedCollection
	{
		//- private fields --------------------------------------------------------
		
		internal bool ModifiedFlag;
		
		//- internal methods ------------------------------------------------------
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TADOCommand GetCommand()
		{
			TADOCommand Result;
			Result = (TADOCommand) GetOwner();
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TParameter GetParameter(int Index)
		{
			TParameter Result;
			Result = base[Index] as TParameter;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Parameters GetParameterCollection()
		{
			Parameters Result;
			Result = Command.CommandObject.Parameters;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		internal object GetParamValue(string ParamName)
		{
			object Result;
			int I, J;
			TList L;
			object ValueArray;
			// When the name contains the resource-resolved marker it is read as a list of names,
			// and the result is a variant array indexed 0..Count-1 in the order the names were
			// given. Any unknown name fails in ParamByName before the array is built.
			if(Borland.Delphi.Units.System.Pos(ResourceStrings.ResolveString(639336), ParamName) != 0) {
				L = new TList();
				try {
					GetParamList(L, ParamName);
					ValueArray = Variants.VarArrayCreate(new int[] { 0, L.Count-1 }, 12);
					for(I = 0, J = L.Count-1; I <= J; I++) {
						VariantHelper.set_Items(ValueArray, new int[] { I }, (L[I] as TParameter).Value);
					}
					Result = ValueArray;
				}
				finally {
					L.Free();
				}
			}
			else {
				Result = ParamByName(ParamName).Value;
			}
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetParameter(int Index, TParameter Value)
		{
			SetItem(Index, Value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetParamValue(string ParamName, [Variant] object Value)
		{
			int I, J;
			TList L;
			if(Borland.Delphi.Units.System.Pos(ResourceStrings.ResolveString(639342), ParamName) != 0) {
				L = new TList();
				try {
					GetParamList(L, ParamName);
					for(I = 0, J = L.Count-1; I <= J; I++) {
						(L[I] as TParameter).Value = VariantHelper.get_Items(Value, new int[] { I });
					}
				}
				finally {
					L.Free();
				}
			}
			else {
				ParamByName(ParamName).Value = Value;
			}
		}
		
		//- protected and internal methods ----------------------------------------
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal _Parameter Create_Parameter(string Name, TFieldType DataType, TParameterDirection Direction /* = pdInput*/, int Size /* = 0*/)
		{
			_Parameter Result;
			// DataType and Direction are mapped through tables indexed by their ordinal, and the
			// value starts as Null.
			Result = Command.CommandObject.CreateParameter(Name, ADODB.WillExecuteFlagValues[(byte) DataType], SequenceTable.Values[(byte) Direction], Size, Variants.Null());
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetAttrCount()
		{
			int Result;
			Result = 2;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetAttr(int Index)
		{
			string Result;
			switch(Index)
			{
				case 0: 
					Result = Borland.Delphi.Units.System.LoadResStringForType(typeof(ADOConst), ResourceStrings.ResolveString(639348));
					break;
				case 1: 
					Result = Borland.Delphi.Units.System.LoadResStringForType(typeof(ADOConst), ResourceStrings.ResolveString(639412));
					break;
				default: 
					Result = "";
					break;
			}
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetItemAttr(int Index, int ItemIndex)
		{
			string Result;
			switch(Index)
			{
				case 0: 
					Result = get_Items(ItemIndex).Name;
					// Unnamed items show their index instead.
					if(Borland.Delphi.Units.System.CompareStrings(Result, "") == 0)
						Result = System.Convert.ToString(ItemIndex);
					break;
				case 1: 
					Result = Variants.VarToStr(get_Items(ItemIndex).Value);
					break;
				default: 
					Result = "";
					break;
			}
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool InternalRefresh()
		{
			// Begin/EndUpdate are paired in try/finally so one change notice follows the clear and
			// reload, even when reloading throws.
			BeginUpdate();
			try {
				Clear();
				if(Command.CommandType == TCommandType.cmdText)
					RefreshFromCommandText(this);
				else
					RefreshFromProvider(this);
				// True only when the reload produced at least one parameter.
				return Count > 0;
			}
			finally {
				EndUpdate();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void AppendParameters()
		{
			int I;
			// Runs only after Update has flagged a change. The flag is cleared at the end, so
			// repeated calls do nothing until an item changes again.
			if(Modified) {
				try {
					ParameterCollection.Append(Create_Parameter(ResourceStrings.ResolveString(639478), TFieldType.ftInteger, TParameterDirection.pdInput, 0));
					// Deleting back to front keeps each remaining index valid.
					for(I = ParameterCollection.Count-1; I >= 0; I--) {
						ParameterCollection.Delete(OleVariantHelper.op_Implicit(I));
					}
				}
				catch(Exception E) {
					object TempException;
					TempException = E;
					Borland.Delphi.Units.System.ExceptionObject = TempException;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
				for(I = 0; I <= Count-1; I++) {
					ParameterCollection.Append(get_Items(I).ParameterObject);
				}
				ModifiedFlag = false;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Update(TCollectionItem Item)
		{
			// Any item change marks the collection so AppendParameters resends it.
			ModifiedFlag = true;
		}
		
		//- protected and internal properties -------------------------------------
		
		protected internal bool Modified { [MethodImpl(MethodImplOptions.NoInlining)] get {
			bool Result;
			Result = ModifiedFlag;
			return Result;
		}}
		
		//- public methods --------------------------------------------------------
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TParameter AddParameter()
		{
			TParameter Result;
			Result = (TParameter) Add();
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AssignValues(TParameters Value)
		{
			int I;
			TParameter P;
			// Parameters are matched by name, case-insensitively. Names absent from this
			// collection are ignored.
			for(I = 0; I <= Value.Count-1; I++) {
				P = FindParam(Value.get_Items(I).Name);
				if(P != null)
					P.Assign(Value.get_Items(I));
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TParameter CreateParameter(string Name, TFieldType DataType, TParameterDirection Direction, int Size, [OleVariant] object Value)
		{
			TParameter Result;
			int ErrorCode;
			Result = AddParameter();
			Result.parameterObjectCache = Create_Parameter(Name, DataType, Direction, Size);
			// A Value that is an error variant carrying this one code leaves the provider value
			// untouched. Any other value, including other error codes, is written.
			if((!VariantHelper.IsError(Value, out ErrorCode)) || (ErrorCode != -2147352572)) {
				Result.parameterObjectCache.Value = ADODB.OleVariantFromObject(Value);
			}
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TParameter FindParam(string Value)
		{
			TParameter Result;
			int I;
			// Names are compared case-insensitively, and the first match wins, so a later
			// duplicate is never found. An empty collection yields null.
			for(I = 0; I <= Count-1; I++) {
				Result = base[I] as TParameter;
				if(SysUtils.CompareText(Result.Name, Value) == 0)
					return Result;
			}
			Result = null;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetParamList(TList List, string ParamNames)
		{
			int Pos;
			// NextToken advances Pos. A null or empty list adds nothing.
			for(Pos = 1; Pos <= (ParamNames == null ? 0 : ParamNames.Length); ) {
				List.Add(ParamByName(ADODB.NextToken(ParamNames, ref Pos)));
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsEqual(TParameters Value)
		{
			bool Result;
			int I;
			// The comparison depends on order: items are compared pairwise by position. Two empty
			// collections are equal.
			Result = Count == Value.Count;
			if(Result) {
				for(I = 0; I <= Count-1; I++) {
					Result = get_Items(I).IsEqual(Value.get_Items(I));
					if(!Result)
						break;
				}
			}
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TParameter ParamByName(string Value)
		{
			TParameter Result;
			Result = FindParam(Value);
			// A missing name is reported as a database error naming the parameter, raised against
			// the component GetErrorComponent picks.
			if(Result == null)
				Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), ResourceStrings.ResolveString(639484)), new object[] { Value }, GetErrorComponent(this));
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string ParseSQL(string SQL, bool DoCreate)
		{
			string Result;
			int C, I;
			bool TextEnd;
			string S;
			bool Literal;
			ParamScanState State = new ParamScanState();
			// The appended resource string gives the scan a tail to stop on. The trim after the
			// loop drops one trailing character when the scan ended on a zero char.
			State.Builder = new StringBuilder(SQL + ResourceStrings.ResolveString(639566));
			if(DoCreate)
				Clear();
			I = 0;
			TextEnd = false;
			Literal = false;
			do {
				State.Delimiter = State.Builder[I];
				// A single colon outside quotes starts a name. For example, "where a = :id,"
				// becomes "where a = ?," and, when DoCreate is set, adds a parameter named id.
				if(State.Delimiter == ':' && (!TextEnd) && State.Builder[I+1] != ':') {
					C = I;
					// The name ends at a space, comma, semicolon, ')', CR, LF or zero char. Quotes
					// toggle TextEnd, so delimiters inside a quoted name are kept.
					while(State.Delimiter != (char) 0 && (TextEnd || !IsNameDelimiter(ref State))) {
						I++;
						State.Delimiter = State.Builder[I];
						if(IsQuote(ref State)) {
							TextEnd = !TextEnd;
							if(I == C+1)
								Literal = true;
						}
					}
					// A zero char temporarily marks the end of the name so it can be extracted,
					// and the original delimiter is restored afterwards.
					State.Builder[I] = (char) 0;
					if(Literal) {
						S = StripQuotes(ref State, C+1);
						Literal = false;
					}
					else {
						int E;
						for(E = C+1; State.Builder[E] != (char) 0; E++) {
						}
						S = State.Builder.ToString(C+1, E - C - 1);
					}
					if(DoCreate)
						AddParameter().Name = S;
					State.Builder[I] = State.Delimiter;
					State.Builder[C] = '?';
					C = C+1;
					State.Builder.Remove(C, I - C);
					I = C;
				}
				else if(State.Delimiter == ':' && (!TextEnd) && State.Builder[I+1] == ':') {
					// "::" collapses to a single ':', and the I++ below skips it, so it is never
					// taken as a name start.
					State.Builder.Remove(I, 1);
				}
				else {
					if(IsQuote(ref State))
						TextEnd = !TextEnd;
				}
				I++;
			}
			while (!(State.Delimiter == (char) 0 || I == State.Builder.Length));
			if(State.Delimiter == (char) 0)
				State.Builder.Length = State.Builder.Length - 1;
			Result = State.Builder.ToString();
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Refresh()
		{
			// Flag 4 stays set only while the command is initialized and reloaded. The finally
			// clears it even on failure.
			Command.SetConnectionFlag(4, true);
			try {
				Command.Initialize(false);
				return InternalRefresh();
			}
			finally {
				Command.SetConnectionFlag(4, false);
			}
		}
		
		//- public properties -----------------------------------------------------
		
		[IndexerName("ParamValues")]
		[System.ComponentModel.Browsable(false)]
		public new object this[string ParamName] { [MethodImpl(MethodImplOptions.NoInlining)] [return: Variant] get {
			object Result;
			Result = GetParamValue(ParamName);
			return Result;
		} [MethodImpl(MethodImplOptions.NoInlining)] [param: Variant] set {
			SetParamValue(ParamName, value);
		}}
		
		/// <summary>The parameter at Index.</summary>
		[IndexerName("ParamValues")]
		[System.ComponentModel.Browsable(false)]
		public new TParameter this[int Index] { [MethodImpl(MethodImplOptions.NoInlining)] get {
			return get_Items(Index);
		}}
		
		[System.ComponentModel.Browsable(false)]
		public TADOCommand Command { [MethodImpl(MethodImplOptions.NoInlining)] get {
			TADOCommand Result;
			Result = GetCommand();
			return Result;
		}}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public new TParameter get_Items(int Index)
		{
			TParameter Result;
			Result = GetParameter(Index);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public new void set_Items(int Index, TParameter Value)
		{
			SetParameter(Index, Value);
		}
		
		[System.ComponentModel.Browsable(false)]
		public Parameters ParameterCollection { [MethodImpl(MethodImplOptions.NoInlining)] get {
			Parameters Result;
			Result = GetParameterCollection();
			return Result;
		}}
		
		//- class construction/destruction ----------------------------------------
		
		static TParameters()
		{
			RuntimeInitializer.Initialize();
			// Runs the ADODB unit's static setup before any instance uses its tables.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);
		}
		
		//- public constructors ---------------------------------------------------
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TParameters(MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory ItemClass) : 
			base(AOwner, ItemClass)
		{
			RuntimeInitializer.Initialize();
		}
		
		//----------------------------------------------------------------------
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void RefreshFromProvider(TParameters Self)
		{
			// Each provider parameter is copied into a new object with its precision, scale and
			// attributes, and its value is left empty. A failure is swallowed, leaving whatever
			// was added before it.
			int I;
			_Parameter P, C;
			_Command R;
			R = Self.Command.CommandObject;
			try {
				R.Parameters.Refresh();
				for(I = 0; I <= R.Parameters.Count-1; I++) {
					P = R.Parameters[OleVariantHelper.op_Implicit(I)];
					C = R.CreateParameter(P.Name, P.Type_, P.Direction, P.Size, ADODB.EmptyParam);
					C.Precision = P.Precision;
					C.NumericScale = P.NumericScale;
					C.Attributes = P.Attributes;
					Self.AddParameter().parameterObjectCache = C;
				}
			}
			catch(Exception E) {
				object TempException;
				TempException = E;
				Borland.Delphi.Units.System.ExceptionObject = TempException;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Component GetErrorComponent(TParameters Self)
		{
			Component Result;
			Result = Self.GetCommand();
			// A command owned by an ADO dataset reports errors through that dataset instead of
			// itself.
			if(Result != null && TComponentHelper.get_Owner(Result) is TCustomADODataSet) {
				Result = TComponentHelper.get_Owner(Self.Command);
			}
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsNameDelimiter(ref ParamScanState Self)
		{
			bool Result;
			switch(Self.Delimiter)
			{
				case ' ': 
				case ',': 
				case ';': 
				case ')': 
				case '\r': 
				case '\n': 
					Result = true;
					break;
				default: 
					Result = false;
					break;
			}
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsQuote(ref ParamScanState Self)
		{
			bool Result;
			switch(Self.Delimiter)
			{
				case '"': 
				case '\'': 
				case '`': 
					Result = true;
					break;
				default: 
					Result = false;
					break;
			}
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string StripQuotes(ref ParamScanState Self, int Start)
		{
			int I;
			string Result;
			switch(Self.Builder[Start])
			{
				case '"': 
				case '\'': 
				case '`': 
					Start = Start+1;
					break;
			}
			for(I = Start; Self.Builder[I] != (char) 0; I++) {
			}
			switch(Self.Builder[I-1])
			{
				// The leading and trailing quotes are dropped independently, so "my name" in
				// quotes yields my name.
				case '"': 
				case '\'': 
				case '`': 
					Result = Self.Builder.ToString(Start, I - Start - 1);
					break;
				default: 
					Result = Self.Builder.ToString(Start, I - Start);
					break;
			}
			return Result;
		}
		
		//- public classes --------------------------------------------------------
		
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ParametersFactory : TOwnedCollection.OwnedCollectionFactory
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ParametersFactory()
			{
				RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TParameters).TypeHandle;
				FClassParent = TOwnedCollection.OwnedCollectionFactory.Instance127;
			}
			
			public static ParametersFactory Instance191;
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ParametersFactory()
			{
				RuntimeInitializer.Initialize();
				Instance191 = new ParametersFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TParameters).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual new object CreateCollection(MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.CollectionItemFactory))] TCollectionItem.CollectionItemFactory ItemClass)
			{
				object Result;
				Result = new TParameters(AOwner, ItemClass);
				return Result;
			}
		}
	}
}
