#pragma  warning disable 1684, 1690, 3003, 3021, 3023, 3024, 3015
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
  /// <summary>
  /// Common SQL parsing and buffer helper functions.
  /// </summary>
  public sealed class DBCommon
  {
     public const byte CANEXPRSIZE  = 10;
     public const byte CANHDRSIZE   = 8;
     public const byte CANEXPRVERSION = 2;
     public const TSQLSectionSet SQLSections = (TSQLSectionSet) 16352;
     internal static readonly TCANOperator[] ComparisonOperators = { TCANOperator.coEQ, TCANOperator.coNE, TCANOperator.coLT, TCANOperator.coGT, TCANOperator.coLE, TCANOperator.coGE };
     internal static readonly ushort ReservedFlags = 0;
     /// <summary>
     /// WordBool False (2 bytes). A bare Boolean field in a filter is compared against it, so
     /// "Active" filters as "Active &lt;&gt; False".
     /// </summary>
     internal const short BoolFalse = 0;
     /// <summary>
     /// Index-aligned with ComparisonOperators: entry i of each array pairs with entry i of the
     /// other, so both must keep the same order and length.
     /// </summary>
     internal static readonly TCANOperator[] ReverseComparisonOperators = { TCANOperator.coEQ, TCANOperator.coNE, TCANOperator.coGE, TCANOperator.coLE, TCANOperator.coGT, TCANOperator.coLT };
     internal static readonly TCANOperator[] ArithmeticOperators = { TCANOperator.coADD, TCANOperator.coSUB, TCANOperator.coMUL, TCANOperator.coDIV };

    [MethodImpl(MethodImplOptions.NoInlining)]  
    static DBCommon()
    {
       // Initializes the runtime, then runs the class constructors of the units this one uses, in
       // this order, before any member of DBCommon is used.
       Bootstrap.RuntimeInitializer.Initialize();
       RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
       RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
       RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
       RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
       RuntimeHelpers.RunClassConstructor(typeof(SqlTimSt).TypeHandle);
       RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
       RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
       RuntimeHelpers.RunClassConstructor(typeof(FMTBcd).TypeHandle);
       RuntimeHelpers.RunClassConstructor(typeof(DBConsts).TypeHandle);
       EnsureInitialized();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]  
    internal static bool TryMatchToken([In] ref Tokens.TokenInfo info, [In] ref int position, string expected, ref string tokenText)
    {
       bool result;
       int p;
       string token;
       // Reads ahead from a copy of position, using the caller's section and identifier option.
       // The match ignores case. Only on a match are position advanced and the word appended to
       // tokenText, so a failed lookahead consumes nothing.
       p = position;
       NextSQLTokenEx(info.Text, ref p, out token, info.Token, info.Option);
       result = SysUtils.CompareText(expected, token) == 0;
       if (result)
       {
         tokenText = tokenText + Strings.ResourceStrings.ResolveString(664240) + token;
         position = p;
       }
       return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]  
    internal static TSQLToken ClassifySQLToken([In] ref int position, [In] ref Tokens.TokenInfo info, ref string token)
    {
       // For stGroupBy, stForUpdate and stOrderBy a failed second word leaves position unchanged.
       // The first word then falls through to the later tests and ends as stTableName in a from
       // section, or stFieldName elsewhere.
       TSQLToken result;
       
       if ((token?.Length ?? 0) == 0)
       {
         result = TSQLToken.stEnd;
       }
       else if ((Borland.Delphi.Units.System.CompareStrings(token, Strings.ResourceStrings.ResolveString(664246)) == 0) && (info.Token == TSQLToken.stSelect))
         result = TSQLToken.stAllFields;
       else if (info.IsCaseSensitive)
         result = TSQLToken.stFieldName;
       else if ((SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664252), token) == 0) && (info.Token == TSQLToken.stSelect))
         result = TSQLToken.stDistinct;
       else if ((SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664272), token) == 0) || (SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664282), token) == 0))
         result = TSQLToken.stAscending;
       else if ((SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664304), token) == 0) || (SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664316), token) == 0))
         result = TSQLToken.stDescending;
       else if (SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664340), token) == 0)
         result = TSQLToken.stSelect;
       else if (SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664356), token) == 0)
         result = TSQLToken.stAnd;
       else if (SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664366), token) == 0)
         result = TSQLToken.stOr;
       else if (SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664374), token) == 0)
         result = TSQLToken.stLike;
       else if (SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664386), token) == 0)
       {
         // A one-word match gives stIsNull. Otherwise a two-word match is tried.
         if (TryMatchToken(ref info, ref position, Strings.ResourceStrings.ResolveString(664394), ref token))
           result = TSQLToken.stIsNull;
         else
         {
           int pos;
           string savedToken;
       
           // The first lookahead of the pair may succeed and advance position before the second
           // fails, so position and token are saved here and restored below. The word then comes
           // back as stValue.
           pos = position;
           savedToken = token;
           if (TryMatchToken(ref info, ref position, Strings.ResourceStrings.ResolveString(664406), ref token) && TryMatchToken(ref info, ref position, Strings.ResourceStrings.ResolveString(664416), ref token))
             result = TSQLToken.stIsNotNull;
           else
           {
             position = pos;
             token = savedToken;
             result = TSQLToken.stValue;
           }
         }
       }
       else if (SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664428), token) == 0)
         result = TSQLToken.stFrom;
       else if (SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664440), token) == 0)
         result = TSQLToken.stWhere;
       else if ((SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664454), token) == 0) && TryMatchToken(ref info, ref position, Strings.ResourceStrings.ResolveString(664468), ref token))
         result = TSQLToken.stGroupBy;
       else if (SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664476), token) == 0)
         result = TSQLToken.stHaving;
       else if (SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664492), token) == 0)
         result = TSQLToken.stUnion;
       else if (SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664506), token) == 0)
         result = TSQLToken.stPlan;
       else if ((SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664518), token) == 0) && TryMatchToken(ref info, ref position, Strings.ResourceStrings.ResolveString(664528), ref token))
         result = TSQLToken.stForUpdate;
       else if ((SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664544), token) == 0) && TryMatchToken(ref info, ref position, Strings.ResourceStrings.ResolveString(664558), ref token))
         result = TSQLToken.stOrderBy;
       else if (SysUtils.CompareText(Strings.ResourceStrings.ResolveString(664566), token) == 0)
         result = TSQLToken.stValue;
       else if (info.Token == TSQLToken.stFrom)
         result = TSQLToken.stTableName;
       else
         result = TSQLToken.stFieldName;
       return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]  
    internal static void ApplyIdentifierOption(TSQLToken tokenType, ref string token, IDENTIFIEROption option)
    {
       // Case changes apply only to token types from stTableName to stFieldName, which relies on
       // the declaration order of TSQLToken. Keywords, values, numbers and comments keep their
       // case. A null token becomes an empty string when the case is changed. ToLower and ToUpper
       // use the current culture.
       if ((tokenType >= TSQLToken.stTableName) && (tokenType <= TSQLToken.stFieldName))
         switch (option)
         {
           case IDENTIFIEROption.idMixCase:
             break;
           case IDENTIFIEROption.idMakeLowerCase:
             string localValue = token;
             token = localValue != null ? localValue.ToLower() : "";
             break;
           case IDENTIFIEROption.idMakeUpperCase:
             token = (token != null) ? token.ToUpper() : "";
             break;
         }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]  
    internal static void MarkTokenStart([In] ref int position, [In] ref Tokens.TokenInfo info)
    {
       // Keeps the first start of a token, so later characters of the same word do not move it.
       if (info.Position <= 0)
         info.Position = position;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]  
    public static TSQLToken NextSQLTokenEx([In] string SQL, ref int p, out string Token, TSQLToken CurSection, IDENTIFIEROption idOption)
    {
       // CurSection is the keyword section the caller is in. ClassifySQLToken uses it to choose
       // between table and field names and to allow stAllFields and stDistinct only in a select
       // section.
       Tokens.TokenInfo info = new Tokens.TokenInfo();
       info.Option = idOption;
       info.Token = CurSection;
       info.Text = SQL;
       info.Position = -1;
       info.IsCaseSensitive = false;

       int totallen;
       TSQLToken result;
       char quotaChar;
       int pb;
       string Str;
       int PL;
       string s;
       int localValue = info.Text?.Length ?? 0;
       totallen = localValue;
       // Positions are 1-based: character p is Text[p - 1]. info.Position stays -1 until a token
       // start is marked. Each call returns one token and leaves p on the first character it did
       // not consume.
       while (p <= totallen)
       {
         switch (info.Text[p - 1])
         {
           case '"':
           case '\'':
           case '`':
             {
               MarkTokenStart(ref p, ref info);
               quotaChar = info.Text[p - 1];
               pb = p;
               do
               {
                 p++;
               }
               while (!((p > totallen) || (info.Text[p - 1] == quotaChar)));
               // No closing quote: scanning resumes just after the opening quote. The token start
               // is already marked, so the quote becomes part of an ordinary word.
               if (p > totallen)
               {
                 p = pb;
                 p++;
               }
               else
               {
                 // p now points past the closing quote. A quoted name followed directly by a dot
                 // is a qualifier and is returned as stTableName. Other quoted text is stValue.
                 p++;
                 Str = info.Text.Substring(info.Position - 1, p - info.Position);
                 PL = 1;
                 s = SysUtils.DequotedStr(Str, quotaChar, ref PL);
                 Token = s;
                 if (info.IsCaseSensitive)
                   result = TSQLToken.stFieldName;
                 else if ((p <= totallen) && (info.Text[p - 1] == '.'))
                   result = TSQLToken.stTableName;
                 else
                   result = TSQLToken.stValue;
                 return result;
               }
               break;
             }
           case '/':
             {
               MarkTokenStart(ref p, ref info);
               p++;
               if (p <= totallen)
               {
                 char ch = info.Text[p - 1];
                 // A slash opens a comment only when '*' or '/' follows. A lone slash falls
                 // through and stays part of the current word.
                 if ((ch == '*') || (ch == '/'))
                 {
                   if (info.Text[p - 1] == '*')
                   {
                     do
                     {
                       p++;
                     }
                     while (!((p > totallen) || ((info.Text[p - 1] == '*') && ((p >= totallen) || (info.Text[p + 1 - 1] == '/')))));
                   }
                   else
                   {
                     // A line comment ends before the line break, which is left for the next call
                     // to skip.
                     while (true)
                     {
                       p++;
                       if (!(p <= totallen))
                         break;
                       char ch2 = info.Text[p - 1];
                       if (ch2 == '\n' || ch2 == '\r')
                         break;
                     }
                   }
                   Token = info.Text.Substring(info.Position - 1, p - info.Position);
                   result = TSQLToken.stComment;
                   return result;
                 }
               }
               break;
             }
           case '\n':
           case '\r':
           case ' ':
           case '(':
           case ',':
             // A pending word ends here, and p stays on the delimiter. With no word pending, the
             // whole run of delimiters is skipped. A closing parenthesis is not a delimiter and
             // stays inside the word.
             if (info.Position > 0)
             {
               Token = info.Text.Substring(info.Position - 1, p - info.Position);
               result = ClassifySQLToken(ref p, ref info, ref Token);
               ApplyIdentifierOption(result, ref Token, info.Option);
               return result;
             }
             while (p <= totallen)
             {
               char ch3 = info.Text[p - 1];
               if (!((ch3 == '\n') || (ch3 == '\r') || (ch3 == ' ') || (ch3 == '(') || (ch3 == ',')))
                 break;
               p++;
             }
             break;
           // A dot ends a pending word as a qualifier (stTableName) and leaves p on the dot. On
           // the next call the dot is met with no word pending and sets IsCaseSensitive, so the
           // word after it comes back as stFieldName and skips the keyword tests; only the empty
           // and stAllFields tests come earlier.
           case '.':
             if (info.Position > 0)
             {
               Token = info.Text.Substring(info.Position - 1, p - info.Position);
               result = TSQLToken.stTableName;
               ApplyIdentifierOption(result, ref Token, info.Option);
               return result;
             }
             info.IsCaseSensitive = true;
             p++;
             break;
           case '<':
           case '=':
           case '>':
             // A run of '<', '=' and '>' becomes a stPredicate token only when no word is pending.
             // Right after a word these characters stay inside that word, as do digits, so text
             // written with no spaces, such as a=1, comes back as one token.
             if (info.Position < 1)
             {
               info.Position = p;
               do
               {
                 p++;
               }
               while (!((p > totallen) || ((info.Text[p - 1] < '<') || (info.Text[p - 1] >= '?'))));
               Token = info.Text.Substring(info.Position - 1, p - info.Position);
               result = TSQLToken.stPredicate;
               return result;
             }
             p++;
             break;
           case '0':
           case '1':
           case '2':
           case '3':
           case '4':
           case '5':
           case '6':
           case '7':
           case '8':
           case '9':
             // A digit starts a stNumber only when no word is pending; inside a word such as t1 it
             // is just part of the word. Dots are accepted, so 12.50 is read as one number.
             if (info.Position < 1)
             {
               info.Position = p;
               do
               {
                 p++;
               }
               while (!((p > totallen) || !((info.Text[p - 1] == '.') || ((info.Text[p - 1] >= '0') && (info.Text[p - 1] < ':')))));
               Token = info.Text.Substring(info.Position - 1, p - info.Position);
               result = TSQLToken.stNumber;
               return result;
             }
             p++;
             break;
           default:
             MarkTokenStart(ref p, ref info);
             p++;
             break;
         }
       }
       // At the end of the text, any pending word is classified. Otherwise stEnd is returned with
       // an empty Token.
       if (info.Position > 0)
       {
         Token = info.Text.Substring(info.Position - 1, p - info.Position);
         result = ClassifySQLToken(ref p, ref info, ref Token);
         ApplyIdentifierOption(result, ref Token, info.Option);
       }
       else
       {
         result = TSQLToken.stEnd;
         Token = "";
       }
       return result;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]  
    public static TSQLToken NextSQLToken([In] string SQL, ref int p, out string Token, TSQLToken CurSection)
    {
       // idMixCase leaves table and field names in the case they were written.
       return NextSQLTokenEx(SQL, ref p, out Token, CurSection, IDENTIFIEROption.idMixCase);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]  
    internal static string BuildParamFieldList([In] ref DetailSqlParameters.ParameterRecord record)
    {
       int first = 0;
       string fieldList = default(string);
       string fieldName;
       string lowerList;
       int index, last;

       // Builds one condition per parameter and places a separator before every item but the
       // first. The loop runs Count times, and callers pass at least one parameter.
       last = record.Parameters.Count - 1;
       index = first;
       if (last >= index)
       {
         last++;
         do
         {
           // record.Name holds the quote character. When it matches the resolved string, the
           // parameter name is wrapped in a fixed prefix and suffix after a replacement inside it.
           // Otherwise the quote character goes on both sides: quote " and parameter CustNo give
           // "CustNo".
           if (Borland.Delphi.Units.System.CompareStrings(record.Name, Strings.ResourceStrings.ResolveString(664578)) == 0)
             fieldName = Strings.ResourceStrings.ResolveString(664584) + SysUtils.StringReplace(record.Parameters[index].Name, Strings.ResourceStrings.ResolveString(664590), Strings.ResourceStrings.ResolveString(664596), TReplaceFlags.rfReplaceAll) + Strings.ResourceStrings.ResolveString(664604);
           else
             fieldName = record.Name + record.Parameters[index].Name + record.Name;
           if (index > 0)
             fieldList = fieldList + Strings.ResourceStrings.ResolveString(664610);
           // The native format takes the quoted name once; the other format takes it twice.
           if (record.IsRequired)
             fieldList = fieldList + SysUtils.Format(Strings.ResourceStrings.ResolveString(664624), new object[] {fieldName});
           else
             fieldList = fieldList + SysUtils.Format(Strings.ResourceStrings.ResolveString(664640), new object[] {fieldName, fieldName});
           index++;
         }
         while (!(index == last));
       }
       if (Borland.Delphi.Units.System.CompareStrings(fieldList, null) != 0)
         lowerList = fieldList.ToLower();
       else
         lowerList = "";
       // The leading text depends on whether the lower-cased list contains a resolved substring,
       // so the test ignores case.
       if (Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(664660), lowerList) > 0)
         fieldList = Strings.ResourceStrings.ResolveString(664678) + fieldList;
       else
         fieldList = Strings.ResourceStrings.ResolveString(664692) + fieldList;
       return fieldList;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]  
    internal static string BuildDetailSQL([In] ref DetailSqlParameters.ParameterRecord record)
    {
       TSQLToken ct, t;
       string Token;
       string result;
       int Position_;
       Position_ = 1;
       t = TSQLToken.stUnknown;
       // Scans with section stUnknown up to the from keyword, then reads one more token, the table
       // name. Position_ is left on the character after it.
       do
       {
         ct = NextSQLToken(record.DefaultValue, ref Position_, out Token, t);
       }
       while (!((ct == TSQLToken.stFrom) || (ct == TSQLToken.stEnd)));
       if (ct == TSQLToken.stFrom)
         NextSQLToken(record.DefaultValue, ref Position_, out Token, t);
       // If the table name ends the text, or no from keyword was found, the link conditions are
       // appended. Otherwise they are inserted at Position_. With the name ending at character 20
       // of a 35-character text, characters 1 to 20 are kept, the conditions follow, then
       // characters 21 to 35.
       if (Position_ > (record.DefaultValue?.Length ?? 0))
         result = record.DefaultValue + Strings.ResourceStrings.ResolveString(664710) + BuildParamFieldList(ref record);
       else
         result = Borland.Delphi.Units.System.CopyStringPart(record.DefaultValue, 1, Position_ - 1) + Strings.ResourceStrings.ResolveString(664716) + BuildParamFieldList(ref record) + Borland.Delphi.Units.System.CopyStringPart(record.DefaultValue, Position_, (record.DefaultValue?.Length ?? 0) - Position_ + 1);
       return result;
    }
    
    /// <summary>
    /// Parse SQL Query statement and generate a string for master detail link.
    /// </summary>
    /// <param name="Params" type="tparams">
    /// parameters
    /// </param>
    /// <returns>
    /// Returns string with the proper SQL statement for the detail dataset.
    /// </returns>
    /// <param name="SQL" type="String">
    /// SQL statement
    /// </param>
    /// <param name="Native" type="Boolean">
    /// True, if native syntax is required;
    /// False, if ODBC is required.
    /// </param>
    /// <param name="QuoteChar" type="String">
    /// quote character; if '' then standard quote for given syntax;
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]  
    public static string AddParamSQLForDetail(TParams Params, string SQL, bool Native, [DefaultParameterValue("")] string QuoteChar)
    {
       DetailSqlParameters.ParameterRecord record = new DetailSqlParameters.ParameterRecord();
       record.Name = QuoteChar;
       record.IsRequired = Native;
       record.DefaultValue = SQL;
       record.Parameters = Params;

       string result;
       // With no parameters the SQL is returned unchanged. Params must not be null, because Count
       // is read first.
       if (record.Parameters.Count > 0)
         result = BuildDetailSQL(ref record);
       else
         result = record.DefaultValue;
       return result;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]  
    public static string GetTableNameFromQuery([In] string SQL)
    {
       string result;
       string localValue;
       if (Borland.Delphi.Units.System.CompareStrings(SQL, null) != 0)
         localValue = SQL.ToLower();
       else
         localValue = "";
       // When the lower-cased text lacks the resolved marker, the whole text is taken as a table
       // name and returned as is.
       if (Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(664722), localValue) < 1)
         result = SQL;
       else
         result = GetTableNameFromSQL(SQL);
       return result;
    }
    
    /// <summary>
    /// Extract talbe name from SQL statement
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]  
    public static string GetTableNameFromSQL([In] string SQL)
    {
       return GetTableNameFromSQLEx(SQL, IDENTIFIEROption.idMixCase);
    }
    
    /// <summary>
    /// Extract talbe name from SQL statement
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]  
    public static string GetTableNameFromSQLEx([In] string SQL, IDENTIFIEROption idOption)
    {
       TSQLToken ct, t;
       int Position_;
       string result;
       string Token;
       result = "";
       Position_ = 1;
       t = TSQLToken.stUnknown;
       // t follows the last keyword token, those from stSelect up to stEnd, so the name scan below
       // stops once another section begins. The result is empty when there is no from section or
       // no name in it.
       do
       {
         ct = NextSQLTokenEx(SQL, ref Position_, out Token, t, idOption);
         if (ct >= TSQLToken.stSelect && ct < TSQLToken.stEnd)
           t = ct;
       }
       while (!((ct == TSQLToken.stFrom) || (ct == TSQLToken.stEnd)));
       if (ct == TSQLToken.stFrom)
       {
         do
         {
           ct = NextSQLTokenEx(SQL, ref Position_, out Token, t, idOption);
           if (ct >= TSQLToken.stSelect && ct < TSQLToken.stEnd)
             t = ct;
           else if ((ct == TSQLToken.stTableName) || (ct == TSQLToken.stValue))
           {
             // A quoted name comes back as stValue, or as stTableName when a dot follows, so both
             // are accepted. A trailing character equal to the resolved string is removed before
             // trimming.
             if (Borland.Delphi.Units.System.CompareStrings(StrUtils.RightStr(Token, 1), Strings.ResourceStrings.ResolveString(664738)) == 0)
               Token = StrUtils.LeftStr(Token, (Token?.Length ?? 0) - 1);
             result = SysUtils.Trim(Token);
             // Each dot after the name adds the next part with a resolved separator. After each
             // part, p sits on the following dot.
             while ((Position_ <= (SQL?.Length ?? 0)) && (SQL[Position_ - 1] == '.') && (ct != TSQLToken.stEnd))
             {
               ct = NextSQLTokenEx(SQL, ref Position_, out Token, t, idOption);
               result = result + Strings.ResourceStrings.ResolveString(664744) + Token;
             }
             break;
           }
         }
         while (!((t != TSQLToken.stFrom) || ((ct == TSQLToken.stTableName) || (ct == TSQLToken.stEnd))));
       }
       return result;
    }
    
    /// <summary>
    /// Determine if SQL references multiple tables
    /// </summary>
    /// <returns>
    /// Returns True if the query requires multiple tables
    /// </returns>
    /// <param name="SQL" type="string">
    /// SQL statement
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]  
    public static bool IsMultiTableQuery([In] string SQL)
    {
       TSQLToken ct, t;
       bool result;
       int Position_;
       string Token;
       string Str = "";
       Position_ = 1;
       t = TSQLToken.stUnknown;
       // Starts as true, so a query with no from section, or whose from section holds no name,
       // counts as multi-table. Only a single name with nothing continuing the list sets it to
       // false.
       result = true;
       do
       {
         ct = NextSQLToken(SQL, ref Position_, out Token, t);
         if (ct >= TSQLToken.stSelect && ct < TSQLToken.stEnd)
           t = ct;
       }
       while (!((ct == TSQLToken.stFrom) || (ct == TSQLToken.stEnd)));
       if (ct == TSQLToken.stFrom)
       {
         do
         {
           ct = NextSQLToken(SQL, ref Position_, out Token, t);
           if (ct >= TSQLToken.stSelect && ct < TSQLToken.stEnd)
             t = ct;
           else if ((ct == TSQLToken.stTableName) || (ct == TSQLToken.stValue))
           {
             Str = Token;
             while ((Position_ <= (SQL?.Length ?? 0)) && (SQL[Position_ - 1] == '.') && (ct != TSQLToken.stEnd))
             {
               ct = NextSQLToken(SQL, ref Position_, out Token, t);
               Str = Str + Strings.ResourceStrings.ResolveString(664750) + Token;
             }
             // A name that ends the text is the only table.
             if (Position_ <= (SQL?.Length ?? 0))
             {
               // A comma on the character after the name, or on the one after that, means another
               // table follows.
               if ((SQL[Position_ - 1] == ',') || ((Position_ < (SQL?.Length ?? 0)) && (SQL[Position_ + 1 - 1] == ',')))
                 break;
               ct = NextSQLToken(SQL, ref Position_, out Token, t);
               if (ct >= TSQLToken.stSelect && ct < TSQLToken.stEnd)
                 t = ct;
               // The resolved words are searched for in the whole rest of the text, not just the
               // next token, so one appearing later in the query also gives true.
               if (Position_ < (SQL?.Length ?? 0) && ((StrUtils.PosEx(Strings.ResourceStrings.ResolveString(664756), SQL, Position_) >= 1) || (StrUtils.PosEx(Strings.ResourceStrings.ResolveString(664782), SQL, Position_) >= 1)))
                 break;
               ct = NextSQLToken(SQL, ref Position_, out Token, t);
               // When the second token after the name is a table name, the query counts as
               // multi-table.
               if (ct == TSQLToken.stTableName)
                 break;
             }
             result = false;
             break;
           }
         }
         while (!((t != TSQLToken.stFrom) || ((ct == TSQLToken.stTableName) || (ct == TSQLToken.stEnd))));
       }
       return result;
    }
    
    /// <summary>
    /// Check if SQL contains parameters.
    /// </summary>
    /// <returns>
    /// Returns True if SQL contains parameters; otherwise returns False
    /// </returns>
    /// <param name="SQL" type="String">
    /// SQL statement
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]  
    public static bool SQLRequiresParams([In] string SQL)
    {
       TSQLToken ct;
       bool result;
       int Position_;
       string Token;
       TParams p = new TParams((MarshalByRefObject) null);
       try
       {
         string statement = p.ParseSQL(SQL, false);
         // Leading spaces are dropped one at a time, but the last character is always kept. Only
         // the first six characters, lower-cased, decide the statement kind.
         while (((statement?.Length ?? 0) > 1) && (statement[0] == ' '))
           statement = Borland.Delphi.Units.System.CopyStringPart(statement, 2, (statement?.Length ?? 0) - 1);
         string prefix = Borland.Delphi.Units.System.CopyStringPart(statement, 1, 6);
         string str;
         if (Borland.Delphi.Units.System.CompareStrings(prefix, null) != 0)
           str = prefix.ToLower();
         else
           str = "";
         statement = str;
         // One statement kind always counts as needing parameters. Three others count only when a
         // where token follows somewhere in the SQL. Any other kind gives false.
         result = Borland.Delphi.Units.System.CompareStrings(statement, Strings.ResourceStrings.ResolveString(664808)) == 0;
         if ((!result) && ((Borland.Delphi.Units.System.CompareStrings(statement, Strings.ResourceStrings.ResolveString(664824)) == 0) || (Borland.Delphi.Units.System.CompareStrings(statement, Strings.ResourceStrings.ResolveString(664840)) == 0) || (Borland.Delphi.Units.System.CompareStrings(statement, Strings.ResourceStrings.ResolveString(664856)) == 0)))
         {
           result = true;
           Position_ = 1;
           ct = TSQLToken.stUnknown;
           do
           {
             // The previous token's type is passed as the section, and result tracks the last
             // token, so it ends true only if stWhere came before stEnd.
             ct = NextSQLToken(SQL, ref Position_, out Token, ct);
             result = ct == TSQLToken.stWhere;
           }
           while (!((ct == TSQLToken.stWhere) || (ct == TSQLToken.stEnd)));
         }
       }
       finally
       {
         // The TParams is freed even when parsing raises.
         p.Free();
       }
       return result;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]  
    internal static string AppendListItem([In] string list, [In] string item)
    {
       string localValue = list;
       // An empty list takes the item alone. Otherwise the item follows a resolved separator.
       if (Borland.Delphi.Units.System.CompareStrings(list, "") != 0)
         localValue = list + Strings.ResourceStrings.ResolveString(664872) + item;
       else
         localValue = item;
       return localValue;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]  
    public static TIndexDef GetIndexForOrderBy([In] string SQL, TDataSet DataSet)
    {
       TSQLToken ct, t;
       TIndexDef result = null;
       int i;
       int Position_;
       string Token;
       string s = default(string);
       string lastField = null;
       Position_ = 1;
       t = TSQLToken.stUnknown;
       do
       {
         ct = NextSQLToken(SQL, ref Position_, out Token, t);
         if (ct >= TSQLToken.stSelect && ct < TSQLToken.stEnd)
           t = ct;
       }
       while (!((ct == TSQLToken.stOrderBy) || (ct == TSQLToken.stEnd)));
       // Returns null when there is no order-by section.
       if (ct == TSQLToken.stOrderBy)
       {
         result = new TIndexDef(null);
         try
         {
           s = "";
           do
           {
             ct = NextSQLToken(SQL, ref Position_, out Token, t);
             if (ct >= TSQLToken.stSelect && ct < TSQLToken.stEnd)
               t = ct;
             else
             {
               switch (ct)
               {
                 // Names the dataset does not know are skipped and do not become lastField.
                 case TSQLToken.stFieldName:
                   s = Token;
                   if (DataSet.FindField(s) != null)
                   {
                     result.Fields = AppendListItem(result.Fields, s);
                     lastField = s;
                   }
                   break;
                 // A descending marker applies to the last accepted field.
                 case TSQLToken.stDescending:
                   result.DescFields = AppendListItem(result.DescFields, lastField);
                   break;
                 // A number is a 1-based column position. Fields is tried first, then FieldDefs,
                 // and a position beyond both is skipped. Number tokens may hold dots, and
                 // StrToInt raises for text such as 1.5.
                 case TSQLToken.stNumber:
                   i = SysUtils.StrToInt(Token);
                   if (DataSet.FieldCount >= i)
                     s = DataSet.Fields[i - 1].FieldName;
                   else
                   {
                     if (DataSet.FieldDefs.Count < i)
                       break;
                     s = DataSet.FieldDefs[i - 1].Name;
                   }
                   if (DataSet.FindField(s) != null)
                   {
                     result.Fields = AppendListItem(result.Fields, s);
                     lastField = s;
                   }
                   break;
               }
             }
           }
           while (!((t != TSQLToken.stOrderBy) || (ct == TSQLToken.stEnd)));
         }
         finally
         {
           // Runs even when the loop raises, so an index with no accepted fields is never
           // returned; it is freed and null is returned instead.
           if (Borland.Delphi.Units.System.CompareStrings(result.Fields, "") == 0)
           {
             result.Free();
             result = null;
           }
         }
       }
       return result;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string ReadOriginPart([In] ref global::CodedText origin)
    {
       int i, p;
       char q;
       string result = "";
       // origin.Code is the 1-based position where this part starts. Leading spaces and dots are
       // skipped, and a NUL there ends the origin and returns an empty part without moving Code.
       i = origin.Code;
       p = 1;
       while ((i <= origin.Length) && ((origin.Text[i - 1] == '\0') || (origin.Text[i - 1] == ' ') || (origin.Text[i - 1] == '.')))
       {
         if (origin.Text[i - 1] == '\0')
           return result;
         i++;
       }
       
       if (i <= origin.Length)
       {
         q = '.';
         // A part starting with a double quote runs to the next double quote; otherwise it runs to
         // the next dot. A NUL ends either kind.
         if (origin.Text[i - 1] == '"')
         {
           q = '"';
           i++;
         }
         // result is padded to the full origin length so that SetCharAt can write by position. It
         // is then cut to the p - 1 characters written.
         int local_length = origin.Length;
         if (result == null) result = string.Empty;
         if (local_length > result.Length)
           result = result.PadRight(local_length);
         else
           result = result.Substring(0, local_length);
         while ((i <= origin.Length) && (origin.Text[i - 1] != q) && (origin.Text[i - 1] != '\0'))
         {
           // A backslash makes the next character literal. A backslash at the end, or before a
           // NUL, is kept as a plain character.
           if (origin.Text[i - 1] == '\\')
           {
             i++;
             if ((i > origin.Length) || (origin.Text[i - 1] == '\0'))
               i--;
           }
           Borland.Delphi.Units.System.SetCharAt(ref result, p - 1, origin.Text[i - 1]);
           i++;
           p++;
         }
         int local_p = p - 1;
         if (result == null) result = string.Empty;
         if (local_p > result.Length)
           result = result.PadRight(local_p);
         else
           result = result.Substring(0, local_p);
         // skip the last quote 
         if ((q == '"') && (i <= origin.Length) && (origin.Text[i - 1] != '\0'))
           i++;
         // Code moves past this part so the next call reads the following part. If only spaces and
         // dots remained, Code is left as is and an empty part is returned.
         origin.Code = i;
       }
       return result;
    }
    
    /// <summary>
    /// Extract information from TFields.Origin.
    /// </summary>
    /// <param name="Origin" type="string">
    /// TFields.Origin
    /// </param>
    /// <param name="FieldInfo">
    /// Information extracted from Origin
    /// </param>
    /// <returns>
    /// Triue if any information extracted.
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]  
    public static bool GetFieldInfo([In] string Origin, ref TFieldInfo FieldInfo)
    {
       global::CodedText origin = new global::CodedText();
       origin.Text = Origin;

       int p;
       bool result;
       string[] buf = new string[5];
       result = false;
       // An empty origin leaves FieldInfo untouched and returns false.
       if (Borland.Delphi.Units.System.CompareStrings(origin.Text, "") != 0)
       {
         origin.Code = 1;
         string localValue = origin.Text;
         origin.Length = localValue?.Length ?? 0;
         // Reads up to five parts and stops at the first empty one.
         p = -1;
         do
         {
           p++;
           buf[p] = ReadOriginPart(ref origin);
         }
         while (!((Borland.Delphi.Units.System.CompareStrings(buf[p], "") == 0) || (p == 4)));
         // p is 4 whenever a fifth part was read, even an empty one, so origins with four or more
         // parts fill nothing and return false. Otherwise parts are taken from the end: the last
         // is the field, then the table, then the database. For db.tbl.fld, p stops at 3 and gives
         // field fld, table tbl and database db.
         if (p != 4)
         {
           p--;
           if (p >= 0)
           {
             FieldInfo.OriginalFieldName = buf[p];
             p--;
           }
           else
             FieldInfo.OriginalFieldName = "";
           if (p >= 0)
           {
             FieldInfo.TableName = buf[p];
             p--;
           }
           else
             FieldInfo.TableName = "";
           if (p >= 0)
             FieldInfo.DatabaseName = buf[p];
           else
             FieldInfo.DatabaseName = "";
           // True only when both a field name and a table name were found. A one-part origin fills
           // the field alone and returns false.
           if ((Borland.Delphi.Units.System.CompareStrings(FieldInfo.OriginalFieldName, "") != 0) && (Borland.Delphi.Units.System.CompareStrings(FieldInfo.TableName, "") != 0))
             result = true;
         }
       }
       return result;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]  
    internal static bool IsNumericFieldType(TFieldType fieldType)
    {
       return (fieldType == TFieldType.ftSmallint) || (fieldType == TFieldType.ftInteger) || (fieldType == TFieldType.ftWord) ||
                     (fieldType == TFieldType.ftFloat) || (fieldType == TFieldType.ftCurrency) || (fieldType == TFieldType.ftBCD) ||
                     (fieldType == TFieldType.ftAutoInc) || (fieldType == TFieldType.ftLargeint) || (fieldType == TFieldType.ftFMTBcd);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]  
    internal static bool IsDateTimeFieldType(TFieldType fieldType)
    {
       bool result;
       // Relies on TFieldType declaration order: every type from ftDate up to but not including
       // ftBytes, plus ftTimeStamp, which is tested on its own.
       if (((fieldType >= TFieldType.ftDate) && (fieldType < TFieldType.ftBytes)) || (fieldType == TFieldType.ftTimeStamp))
         result = true;
       else
         result = false;
       return result;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]  
    internal static bool IsValueOperand(string text, ref int position)
    {
       // position is advanced by one first and stays advanced unless the block below rejects the
       // operand and steps it back. A single quote at the new position gives false.
       position++;
       bool result = false;
       int localValue;
       if ((position <= (text?.Length ?? 0)) && (text[position - 1] == '\''))
         localValue = 0;
       else
         localValue = 1;
       result = localValue != 0;
       // When the resolved text appears anywhere from position on, spaces and closing parentheses
       // are skipped and the next token is read as in a value section. stUnknown or stFieldName
       // means the operand is not a value.
       if (result && ((position <= (text?.Length ?? 0)) && (StrUtils.PosEx(Strings.ResourceStrings.ResolveString(664878), text, position) >= 1)))
       {
         int p;
         string e;
         TSQLToken ct;
         p = position;
         while ((text[p - 1] == ' ') || (text[p - 1] == ')'))
           p++;
         ct = NextSQLToken(text, ref p, out e, TSQLToken.stValue);
         if ((ct == TSQLToken.stUnknown) || (ct == TSQLToken.stFieldName))
         {
           result = false;
           position--;
         }
       }
       return result;
    }
    
    /// <summary>
    /// Copy binary data from one buffer into another.
    /// </summary>
    /// <param name="Source" type="IntPtr">
    /// Source buffer pointer
    /// </param>
    /// <param name="Dest" type="IntPtr">
    /// Destination buffer pointer
    /// </param>
    /// <param name="Len" type="Cardinal">
    /// bytes to copy
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]  
    public static void CopyBuffer(IntPtr Source, IntPtr Dest, uint Len)
    {
       int p, u;

       // Len is unsigned, so Len 0 wraps to -1 here and nothing is copied. Bytes are copied one at
       // a time from offset 0 upward: Len 3 copies offsets 0, 1 and 2.
       u = (int) (Len - 1u);
       p = 0;
       if (u >= p)
       {
         u++;
         do
         {
           Marshal.WriteByte(Dest, p, Marshal.ReadByte(Source, p));
           p++;
         }
         while (!(p == u));
       }
    }
    
    /// <summary>
    /// fill all Buffer positions with Value
    /// </summary>
    /// <param name="Buffer" type="IntPtr">
    /// Target buffer
    /// </param>
    /// <param name="Size" type="Integer">
    /// buffer size
    /// </param>
    /// <param name="Value" type="Byte">
    /// value to be set to buffer
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]  
    public static void InitializeBuffer(IntPtr Buffer, Int32 Size, Byte Value)
    {
       int p, u;

       // Size 0 or less writes nothing; Size 4 writes offsets 0 to 3.
       u = Size - 1;
       p = 0;
       if (u >= p)
       {
         u++;
         do
         {
           Marshal.WriteByte(Buffer, p, Value);
           p++;
         }
         while (!(p == u));
       }
    }
    
    /// <summary>
    /// Place holder.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]  
    public static void EnsureInitialized()
    {}
  }
}
