/*
 * Holds per-field descriptor values and parses SQL statement text to find its target table and
 * collect field names. TFLDDesc is a plain record of field metadata: each public field has a
 * matching property, and a singleton factory creates blank instances. SqlParams extends TParams.
 * ParseStatement rewrites the SQL through ParseSQL, then picks a SELECT, DELETE, INSERT or UPDATE
 * parser from the first six lowercase characters. Each parser first uses the owning
 * TCustomSQLDataSet's callback for that statement kind if one is set. Otherwise it walks tokens
 * from SqlExpr.NextSqlToken, filling FieldNames and returning the table name.
 */
#pragma warning disable 1591

using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Every property below reads and writes its backing public field directly with no checks, so
	/// setting either the field or the property has the same effect.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.SqlExpr")]
	public class TFLDDesc/* : TObject*/ {
	  #region Nested types, enums...
			[CLSCompliant(false), ComVisible(false)]
			public class FieldDescFactory : Borland.Delphi.ComponentClassType
                            {
		public static TFLDDesc.FieldDescFactory Instance;
	  #region Constructors...
			[MethodImpl(MethodImplOptions.NoInlining)]
	  public FieldDescFactory()
: base()
	  {
		// Stores the handle of the type this factory builds, in a field inherited from
		// ComponentClassType.
		FInstanceTypeHandle = typeof(Borland.Vcl.TFLDDesc).TypeHandle;
	  }
			[MethodImpl(MethodImplOptions.NoInlining)]
            static FieldDescFactory()
            {
                Instance = new Borland.Vcl.TFLDDesc.FieldDescFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TFLDDesc).TypeHandle);
            }
	  #endregion
	    #region Methods...
			[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object CreateInstance()
		{
		  object result;
		  // Each call returns a new TFLDDesc with every field at its default: zeros, a null name
		  // and default validation, rights and calc flag.
		  result = new Borland.Vcl.TFLDDesc();
		  return result;
		}
		#endregion
	  }
	  #endregion

	  #region Fields...
	  public ushort FFldNum;
	  public string FName;
	  public ushort FFldType;
	  public ushort FSubType;
	  public short FUnits1;
	  public short FUnits2;
	  public ushort FOffset;
	  /// <summary>
	  /// The length is the only unsigned 32-bit size here, while the offsets are 16-bit.
	  /// </summary>
	  public uint FLen;
	  public ushort FNullOffset;
	  public Borland.Vcl.FLDVchk RawValidation;
	  public Borland.Vcl.FLDRights FFLDRights;
	  public Borland.Delphi.WordBool FCalcField;
	  #endregion

	  #region Properties...
	[Browsable(false)]
	public ushort iFldNum
	{
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  get {
		return FFldNum; }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  set{
		FFldNum = value;
	  }
			}   // iFldNum


	[Browsable(false)]
	public string szName
	{
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  get {
		return FName; }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  set{
		FName = value;
	  }
			}   // szName


	[Browsable(false)]
	public ushort iFldType
	{
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  get {
		return FFldType; }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  set{
		FFldType = value;
	  }
			}   // iFldType


	[Browsable(false)]
	public ushort iSubType
	{
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  get {
		return FSubType; }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  set{
		FSubType = value;
	  }
			}   // iSubType


	[Browsable(false)]
	public short iUnits1
	{
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  get {
		return FUnits1; }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  set{
		FUnits1 = value;
	  }
			}   // iUnits1


	[Browsable(false)]
	public short iUnits2
	{
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  get {
		return FUnits2; }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  set{
		FUnits2 = value;
	  }
			}   // iUnits2


	[Browsable(false)]
	public ushort iOffset
	{
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  get {
		return FOffset; }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  set{
		FOffset = value;
	  }
			}   // iOffset


	[Browsable(false)]
	public uint iLen
	{
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  get {
		return FLen; }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  set{
		FLen = value;
	  }
			}   // iLen


	[Browsable(false)]
	public ushort iNullOffset
	{
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  get {
		return FNullOffset; }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  set{
		FNullOffset = value;
	  }
			}   // iNullOffset


	[Browsable(false)]
	public Borland.Vcl.FLDVchk Validation
	{
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  get {
		return RawValidation; }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  set{
		RawValidation = value;
	  }
			}   // Validation


	[Browsable(false)]
	public Borland.Vcl.FLDRights efldrRights
	{
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  get {
		return FFLDRights; }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  set{
		FFLDRights = value;
	  }
			}   // efldrRights


	[Browsable(false)]
	public Borland.Delphi.WordBool bCalcField
	{
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  get {
		return FCalcField; }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  set{
		FCalcField = value;
	  }
			}   // bCalcField

	    #endregion

	  #region Constructors...
			[MethodImpl(MethodImplOptions.NoInlining)]
            static TFLDDesc()
            {
                // Makes sure the SqlExpr unit's class constructor has run before any TFLDDesc is
                // used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);
            }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFLDDesc()
		: base()
		{
		}
	  #endregion
	  #region Destructors...
			[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
		  TObjectHelper.Free(this);
		}
	  #endregion

			#region Methods...
			[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
		  return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These class-level members take the factory as Self instead of an instance, and each one
		/// only forwards to the TObjectHelper method of the same name.
		/// </summary>
		[TMethod(4), MethodImpl(MethodImplOptions.NoInlining)]
		public static string ClassName(Borland.Vcl.TFLDDesc.FieldDescFactory Self)
		{
		  return TObjectHelper.ClassName(Self);
		}

		[TMethod(4), MethodImpl(MethodImplOptions.NoInlining)]
                public static bool ClassNameIs(Borland.Vcl.TFLDDesc.FieldDescFactory Self, [In] string Name)
		{
		  return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4), MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(Borland.Vcl.TFLDDesc.FieldDescFactory Self)
		{
		  return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4), MethodImpl(MethodImplOptions.NoInlining)]
		public static Type ClassInfo(Borland.Vcl.TFLDDesc.FieldDescFactory Self)
		{
		  return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(Borland.Vcl.TFLDDesc.FieldDescFactory Self, ComponentClassType AClass)
		{
		  return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4), MethodImpl(MethodImplOptions.NoInlining)]
                public static MemberInfo MethodAddress(Borland.Vcl.TFLDDesc.FieldDescFactory Self, [In] string AName)
		{
		  return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4), MethodImpl(MethodImplOptions.NoInlining)]
		public static string MethodName(Borland.Vcl.TFLDDesc.FieldDescFactory Self,  MemberInfo ACode)
		{
		  return TObjectHelper.MethodName(Self, ACode);
		}

			/// <summary>
			/// The instance-level helpers forward this object itself to TObjectHelper.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
                public object FieldAddress([In] string AName)
		{
		  return TObjectHelper.FieldAddress(this, AName);
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch( ref object Message)
		{
		  TObjectHelper.Dispatch(this, ref Message);
		}
	    #endregion
	}
}

namespace SqlParamsParsing
{
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using DelphiSystem = Borland.Delphi.Units.System;

	/// <summary>
	/// Parameter list that also parses the SQL it belongs to. FieldNames and HasInsertFlag are
	/// filled in as a side effect of ParseStatement.
	/// </summary>
	internal class SqlParams : Borland.Vcl.TParams
	{
	  #region Nested types, enums...
	[CLSCompliant(false), ComVisible(false)]
	public class SqlParamsFactory : Borland.Vcl.TParams.ParamsFactory
	{
	  #region Constructors...
			[MethodImpl(MethodImplOptions.NoInlining)]
	  public SqlParamsFactory()
: base()
	  {
		FInstanceTypeHandle = typeof(SqlParams).TypeHandle;
		// Links this factory to the TParams factory singleton as its class parent.
		FClassParent = Borland.Vcl.TParams.ParamsFactory.Instance192;
	  }
			[MethodImpl(MethodImplOptions.NoInlining)]
            static SqlParamsFactory()
            {
                Instance252 = new SqlParamsParsing.SqlParams.SqlParamsFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SqlParamsParsing.SqlParams).TypeHandle);
            }
	  #endregion
	  #region Static fields...
			public static SqlParamsParsing.SqlParams.SqlParamsFactory Instance252;
	  #endregion
	    #region Methods...
			[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object CreateInstance(System.MarshalByRefObject owner, IDENTIFIEROption options)
		{
		     object result;

		  // The owner argument is not passed into the new object by this constructor call; the
		  // parse methods reach the dataset through Owner().
		  result = new SqlParamsParsing.SqlParams(owner, options);
		  return result;
		}
		#endregion
	}
	#endregion

	  #region Fields...
	  /// <summary>
	  /// Created in the constructor and freed in Dispose. The parse paths only append to it, so
	  /// names from several parses build up in order.
	  /// </summary>
	  internal TStrings FieldNames;
	  /// <summary>
	  /// Set only in the constructor, by ParseInsertTableName, or by the owner's insert callback.
	  /// </summary>
	  internal bool HasInsertFlag;
	  internal IDENTIFIEROption IdentifierOptions;
	  #endregion

			#region Methods...
			[MethodImpl(MethodImplOptions.NoInlining)]
	  internal string ParseTableNameFromSql(string sql, bool isDelete)
	  {
			string nextText = null;
			TSQLToken token, context, section;
			bool inWhere;
			string tableName = "";
			bool handled = false;
			// An owner callback, when present for the statement kind, does the whole job. Then the
			// tokenizer and the DBCommon fallback are both skipped.
			if ((Owner() != null))
			{
			  if (Owner() is TCustomSQLDataSet)
			  {
					if (!isDelete && ((TCustomSQLDataSet)(object)(Owner())).get_ParseSelectSql() != null)
					{
					  ((TCustomSQLDataSet)(object)(Owner())).get_ParseSelectSql()( ref FieldNames,  sql,  ref tableName);
					  handled = true;
					}
					else if (isDelete && ((TCustomSQLDataSet)(object)(Owner())).get_ParseDeleteSql() != null)
					{
					  ((TCustomSQLDataSet)(object)(Owner())).get_ParseDeleteSql()( ref FieldNames,  sql,  ref tableName);
					  handled = true;
					}
			  }
			}
			if (!handled)
			{
				if (!isDelete)
				{
					// Unless an owner callback handled it, a SELECT whose lowercase text has
					// "select" again at or after the ninth character (a subselect) returns the
					// empty name without tokenizing.
					if (StrUtils.PosEx("select", SysUtils.WideLowerCase(sql), 9) > 1)
						return tableName;
				}
				else
				{
					// Pos is 1-based and returns 0 when the phrase is absent. So only a "delete
					// from" found after the first character returns early; one at the start, or
					// none, continues.
					if (DelphiSystem.Pos("delete from", SysUtils.WideLowerCase(sql)) > 1)
						return tableName;
					// The first eleven characters are replaced by "delete from", so the tokenizer
					// always starts on that keyword pair.
					sql = "delete from" +
					  DelphiSystem.CopyStringPart(sql, 12,(sql?.Length ?? 0) - 11);
				}
				// NextSqlToken advances this 1-based position through the text on each call.
				int position = 1;
				context = TSQLToken.stUnknown;
				section = TSQLToken.stUnknown;
				inWhere = false;
				string tokenText;
				int fieldCount = 0;
				while (true)
				{
					// Context carries the last clause-type token into each call, so the tokenizer
					// can classify what follows.
					token = SqlExpr.NextSqlToken(sql,  ref position, out tokenText,  context, 
									  IdentifierOptions);
					if (token == TSQLToken.stWhere)
					{
					  inWhere = true;
					  section = TSQLToken.stWhere;
					}
					else if (token == TSQLToken.stTableName)
					{
					  // If the character at the current position is a dot, the name is qualified.
					  // One more token is read, and its text becomes the table name.
					  if (position <= (sql?.Length ?? 0) && (sql[position - 1] == '.'))
						{
						  SqlExpr.NextSqlToken(sql,  ref position, out tokenText,  context, 
										  IdentifierOptions);
						}
					  tableName = tokenText; 
					}
					else if ((token == TSQLToken.stValue) && (section == TSQLToken.stWhere))
					{
					  // Inside WHERE, a token classified as a value is treated as a field name, so
					  // it can be checked for a null comparison.
					  token = TSQLToken.stFieldName;
					}
					// Only tokens whose ordinals fall in 5 to 13 update the context; for example,
					// ordinal 14 leaves it unchanged.
					if ((byte)(token) >= 5 && (byte)(token) < 14)
					{
					  context = token;
					}
					if (token == TSQLToken.stFieldName || token == TSQLToken.stEnd)
					{
						if (inWhere && token == TSQLToken.stFieldName)
						{
							// Scans ahead until the next field name, the end, or a token with
							// ordinal 16 to 18. The text of the last token read stays in nextText.
							do
							{
							  token = SqlExpr.NextSqlToken(sql,  ref position, out nextText,  context, 
											  IdentifierOptions);
							  if ((byte)(token) >= 5 && (byte)(token) < 14)
							  {
								context = token;
							  }
							} while (!(token == TSQLToken.stFieldName || token == TSQLToken.stEnd || 
							  (byte)(token) >= 16 && (byte)(token) < 19));
						}
						// nextText is only refreshed inside a WHERE, so outside one it keeps its
						// value from the previous scan.
						if (DelphiSystem.CompareStrings(nextText, "null") == 0)
						{
						  FieldNames.Add(tokenText);
						  fieldCount++;
						}
						// Parsing stops once as many names as this list holds parameters (Count)
						// have been collected, or at the end of the text.
						if (fieldCount == Count || token == TSQLToken.stEnd) {
                            break;
                        }

                    }
				}
				// If no table token was found, the whole text is handed to DBCommon's general
				// table-name extractor.
				if (DelphiSystem.CompareStrings(tableName, "") == 0)
				{
				  tableName = DBCommon.GetTableNameFromSQLEx(sql,  IdentifierOptions);
				}
			}
			return tableName;

	  }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  internal string ParseUpdateTableName(string sql)
	  {
			string tableName;
			TSQLToken token, context;
			int fieldCount, position;
			string tokenText;
			string nextText = null;
			tableName = "";
			if (Owner() != null && Owner() is TCustomSQLDataSet && ((TCustomSQLDataSet)(object)(Owner())).get_ParseUpdateSql() != null)
			{
			  ((TCustomSQLDataSet)(object)(Owner())).get_ParseUpdateSql()( ref FieldNames,  sql,  ref tableName);
			}
			else if (DelphiSystem.Pos("update", SysUtils.LowerCase(sql)) <= 1)
			{
			  position = 1;
			  context = TSQLToken.stUnknown;
			  // The first call consumes the leading keyword and the second reads the table name.
			  SqlExpr.NextSqlToken(sql,  ref position, out tokenText,  context, 
							  IdentifierOptions);
			  SqlExpr.NextSqlToken(sql,  ref position, out tokenText,  context, 
							  IdentifierOptions);
			  if (position <= (sql?.Length ?? 0) && (sql[position - 1] == '.'))
			  {
				SqlExpr.NextSqlToken(sql,  ref position, out tokenText,  context, 
								IdentifierOptions);
			  }
			  tableName = tokenText;
			  // The token after the table name is read and discarded before field scanning starts.
			  SqlExpr.NextSqlToken(sql,  ref position, out tokenText,  context, 
							  IdentifierOptions);
			  fieldCount = 0;
			  // The loop starts with the select context, not stUnknown.
			  context = TSQLToken.stSelect;
			  while (true)
			  {
				token = SqlExpr.NextSqlToken(sql,  ref position, out tokenText,  context, 
								  IdentifierOptions);
				if ((byte)(token) >= 5 && (byte)(token) < 14)
				{
				  context = token;
				}
				if (token == TSQLToken.stFieldName || token == TSQLToken.stEnd)
				{
					// A token is skipped when its lowercase text occurs inside "set" or "from".
					// For example, "set", "ro" and "e" are all skipped, while "name" is kept.
					if (DelphiSystem.Pos(SysUtils.LowerCase(tokenText), "set") <= 0 && DelphiSystem.Pos(SysUtils.LowerCase(tokenText), "from") <= 0)
					{
						if (token == TSQLToken.stFieldName)
						{
							do
							{
							  token = SqlExpr.NextSqlToken(sql,  ref position, out nextText,  context, 
											  IdentifierOptions);
							  
							  if ((byte)(token) >= 5 && (byte)(token) < 14)
							  {
								context = token;
							  }
							} while (!(token == TSQLToken.stFieldName || token == TSQLToken.stEnd
							  || (byte)(token) >= 16 && (byte)(token) < 19));
						}
						// Only assignments are recorded: "price = :p" adds "price" because the
						// look-ahead text is "=".
						if (DelphiSystem.CompareStrings(nextText, "=") == 0)
						{
						  FieldNames.Add(tokenText);
						  fieldCount++;
						} 
					}
					if (fieldCount == Count || token == TSQLToken.stEnd) {
                        break;
                    }

                }
			  }
			}
			return tableName;
		}

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  internal string ParseInsertTableName(string sql)
	  {
			string tableName;
			TSQLToken context;
			int position;
			string tokenText;
			tableName = "";
			// The insert callback also receives HasInsertFlag by reference, so it can set the flag
			// itself.
			if (Owner() != null && Owner() is TCustomSQLDataSet && ((TCustomSQLDataSet)(object)(Owner())).get_ParseInsertSql() != null)
			{
			  ((TCustomSQLDataSet)(object)(Owner())).get_ParseInsertSql()( ref FieldNames,  sql,  ref HasInsertFlag,  ref tableName);
			}
			else if (DelphiSystem.Pos("insert into", SysUtils.LowerCase(sql)) <= 1)
			{
			  position = 1;
			  context = TSQLToken.stUnknown;
			  // These three calls consume the two leading keywords and then read the table name.
			  SqlExpr.NextSqlToken(sql,  ref position, out tokenText,  context, 
							  IdentifierOptions);
			  SqlExpr.NextSqlToken(sql,  ref position, out tokenText,  context, 
							  IdentifierOptions);
			  SqlExpr.NextSqlToken(sql,  ref position, out tokenText,  context, 
							  IdentifierOptions);
			  if (position <= (sql?.Length ?? 0) && (sql[position - 1] == '.'))
			  {
				SqlExpr.NextSqlToken(sql,  ref position, out tokenText,  context, 
								IdentifierOptions);
			  }
			  tableName = tokenText;
			  SqlExpr.NextSqlToken(sql,  ref position, out tokenText,  context, 
							  IdentifierOptions);
			  // For "insert into t values (...)", the token after "t" is "values", so the flag is
			  // set; with a column list such as "insert into t (a) values (...)", it is not.
			  if (DelphiSystem.CompareStrings(SysUtils.LowerCase(tokenText), "values") == 0)
			  {
				HasInsertFlag = true;
			  }
			}
			return tableName;
		}
		#endregion
		#region Constructors...
			[MethodImpl(MethodImplOptions.NoInlining)]
	  static SqlParams()
	  {
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);
	  }
			[MethodImpl(MethodImplOptions.NoInlining)]
		public SqlParams(System.MarshalByRefObject owner, IDENTIFIEROption options)
		{
		  // Only the instance fields are set up here; the owner argument is not stored by this
		  // constructor.
		  HasInsertFlag = false;
		  FieldNames = new TStringList();
		  IdentifierOptions = options;
		}
	  #endregion
	#region Destructors...
			[MethodImpl(MethodImplOptions.NoInlining)]
	  public override void Dispose()
	  {
		// The Disposed_ guard makes a second Dispose call do nothing.
		if (!(Disposed_))
		{
		  base.Dispose();
		  // FreeAndNil needs a ref to an object variable, so the list goes through a local and is
		  // cast back. After this, FieldNames is null.
		  object o = FieldNames;
		  SysUtils.FreeAndNil( ref o);
		  FieldNames = o as TStrings;
		  Disposed_ = true;
		}
		  }
		  #endregion

			#region Public methods...
			[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetFieldNameAt(int index)
		{
		  string result;

		  result = FieldNames[index];
		  return result;
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		public string ParseStatement( ref string sql, bool createParams)
		{
		  string result;
		  sql = ParseSQL(sql, createParams);
		  string command = SysUtils.WideLowerCase(DelphiSystem.CopyStringPart(sql, 1, 6));
		  if (DelphiSystem.CompareStrings(command, "select") == 0)
		  {
				result = ParseTableNameFromSql(sql, false); 
		  }
		  else if (DelphiSystem.CompareStrings(command, "delete") == 0)
		  {
				result = ParseTableNameFromSql(sql, true);
		  }
		  else if (DelphiSystem.CompareStrings(command, "insert") == 0)
		  {
				result = ParseInsertTableName(sql);
		  }
		  else if (DelphiSystem.CompareStrings(command, "update") == 0)
		  {
				result = ParseUpdateTableName(sql);
		  }
		  else
		  {
				// Any other leading word, including a statement shorter than six characters,
				// yields an empty table name.
				result = "";
		  }
		  return result;
		}
		#endregion
		#region Properties...


	  [Browsable(false)]
	  public bool HasNonKeywordInsert
	  {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return HasInsertFlag; }
	  }   // HasNonKeywordInsert
		#endregion
	}
}
