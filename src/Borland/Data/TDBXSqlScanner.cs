namespace Borland.Data
{
    using Borland.Data.Units;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Splits query text into tokens one at a time. A caller calls Init, then NextToken repeatedly,
    /// and reads Id, Quoted and Symbol after each call. Those properties describe only the latest
    /// token, because every NextToken call starts by clearing them.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXSqlScanner")]
    public class TDBXSqlScanner : System.IDisposable
    {
        protected internal bool Disposed_ = false;
        internal string QuotePrefix;
        internal string QuoteSuffix;
        internal string QuoteChar;
        internal char PrefixChar;
        internal char SuffixChar;
        internal char QuoteSymbol;
        internal TDBXObjectStore ObjectStore;
        internal string SqlText;
        /// <summary>
        /// Zero-based index of the next character to read. It always points one past the character
        /// being examined, which is why the scan helpers use Position - 1.
        /// </summary>
        internal int Position = 0;
        /// <summary>
        /// TokenStart is the zero-based index of the token's first character and TokenEnd is one
        /// past its last. For "select x", the word token gives TokenStart 0 and TokenEnd 6.
        /// </summary>
        internal int TokenStart = 0;
        internal int TokenEnd = 0;
        internal string IdValue;
        internal bool IsIdentifier = false;
        internal bool IsQuoted = false;
        internal char SymbolChar;

        /// <summary>
        /// Built-in token codes are all negative. Codes registered with RegisterId come back
        /// unchanged from ScanWord, so a registered code that equals one of these cannot be told
        /// apart from the built-in token.
        /// </summary>
        public const sbyte TokenEos = -1;

        public const sbyte TokenId = -2;

        public const sbyte TokenComma = -3;

        public const sbyte TokenPeriod = -4;

        public const sbyte TokenSemicolon = -5;

        public const sbyte TokenOpenParen = -6;

        public const sbyte TokenCloseParen = -7;

        public const sbyte TokenNumber = -8;

        public const sbyte TokenSymbol = -9;

        public const sbyte TokenError = -10;

        #region TDBXSqlScanner.Create

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.Create/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDBXSqlScanner([In] string QuoteChar, [In] string QuotePrefix, [In] string QuoteSuffix)
        {
            // The three quote strings may each be null or empty, which turns that quoting form
            // into the character '\0'. Any string longer than one character makes ToSingleChar
            // throw, so construction fails.
            global::Bootstrap.RuntimeInitializer.Initialize();
            this.QuotePrefix = QuotePrefix;
            this.QuoteSuffix = QuoteSuffix;
            this.QuoteChar = QuoteChar;
            this.PrefixChar = ToSingleChar(QuotePrefix);
            this.SuffixChar = ToSingleChar(QuoteSuffix);
            this.QuoteSymbol = ToSingleChar(QuoteChar);
        }

        #endregion

        #region TDBXSqlScanner.Destroy

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.Destroy/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // FreeAndNil takes a ref object, hence the temporary. ObjectStore ends up null
                // afterwards. Disposed_ makes a second Dispose call do nothing.
                object @temp = ObjectStore;
                SysUtils.FreeAndNil(ref @temp);
                ObjectStore = @temp as TDBXObjectStore;
                Disposed_ = true;
            }
        }

        #endregion

        #region TDBXSqlScanner.RegisterId

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.RegisterId/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RegisterId([In] string Id, [In] int Token)
        {
            if (ObjectStore == null)
                ObjectStore = new TDBXObjectStore();
            // The key is lowercased here and ScanWord lowercases its lookup too, so keyword
            // matching ignores case. Registering the same word twice keeps only the last token
            // code.
            this.ObjectStore[SysUtils.WideLowerCase(Id)] = new TDBXInt32Object(Token);
        }

        #endregion

        #region TDBXSqlScanner.Init

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.Init/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Init([In] string Query)
        {
            Init(Query, 0);
        }

        #endregion

        #region TDBXSqlScanner.Init

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.Init/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Init([In] string Query, [In] int StartIndex)
        {
            this.SqlText = Query;
            this.Position = StartIndex;
            // State from any earlier token is cleared, so Id cannot return a stale value cached
            // from a previous query.
            this.ResetState();
        }

        #endregion

        #region TDBXSqlScanner.LookAtNextToken

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.LookAtNextToken/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int LookAtNextToken()
        {
            // Only Position is restored. After a peek, Id, Quoted and Symbol describe the peeked
            // token until NextToken is called again.
            int SaveIndex = this.Position;
            int v2 = this.NextToken();
            this.Position = SaveIndex;
            return v2;
        }

        #endregion

        #region TDBXSqlScanner.NextToken

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.NextToken/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int NextToken()
        {
            // A null SqlText is treated as empty, so the result is TokenEos. After the end is
            // reached, every further call also returns TokenEos.
            this.ResetState();
            while ((this.Position < (this.SqlText ?? string.Empty).Length))
            {
                char Char = this.SqlText[this.Position];
                this.Position++;
                // The order of these checks decides which rule wins. Whitespace, parentheses,
                // comma, period, digits and ';' are handled first. A quote, prefix or suffix
                // character that equals one of them is therefore never treated as a quote.
                if ((Char < '0'))
                {
                    switch (Char)
                    {
                        case '\t':
                        case '\n':
                        case '\r':
                        case ' ':
                            continue;

                        case '(':
                            SymbolChar = Char;
                            return TokenOpenParen;

                        case ')':
                            SymbolChar = Char;
                            return TokenCloseParen;

                        case ',':
                            SymbolChar = Char;
                            return TokenComma;

                        case '.':
                            SymbolChar = Char;
                            return TokenPeriod;

                        // Any other character below '0' (for example '"', '$' or '-') falls
                        // through to the quote, word, comment and symbol checks below.
                        default:
                            break;
                    }
                }
                else if (((Char >= '0') && (Char <= '9')))
                {
                    return this.ScanNumber();
                }
                else if ((Char == ';'))
                {
                    SymbolChar = Char;
                    return TokenSemicolon;
                }
                // QuoteSymbol is tested before PrefixChar. If both are the same character, it is
                // scanned as a doubled-quote identifier.
                if ((Char == QuoteSymbol))
                {
                    return this.ScanQuotedIdentifier();
                }
                else if ((Char == PrefixChar))
                {
                    return this.ScanQuotedIdentifierSuffix();
                }
                else if (((char.IsLetter(Char) || (Char == '$')) || (Char == '_')))
                {
                    return this.ScanWord();
                }
                else if ((Char == '-'))
                {
                    // Only "--" starts a comment. A lone '-', or '-' as the last character,
                    // becomes a TokenSymbol. The comment is skipped and scanning goes on, so a
                    // comment never yields a token.
                    if (((this.Position < (this.SqlText ?? string.Empty).Length) && (this.SqlText[this.Position] == '-')))
                    {
                        this.SkipComment();
                        continue;
                    }
                }
                // Every character not handled above becomes a single-character symbol token, so
                // NextToken never skips unknown input.
                return ScanSymbol();
            }
            return TokenEos;
        }

        #endregion

        #region TDBXSqlScanner.IsKeyword

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.IsKeyword/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsKeyword([In] string Keyword)
        {
            // False for numbers, symbols and unterminated quotes, because only ScanWord and the
            // quoted scanners set IsIdentifier. For quoted tokens the comparison uses the unquoted
            // text.
            return (this.IsIdentifier && (Borland.Delphi.Units.System.CompareStrings(Keyword, Id) == 0));
        }

        #endregion

        #region TDBXSqlScanner.GetId

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.GetId/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string GetId()
        {
            // Id is computed on first read and cached in IdValue until ResetState runs.
            if (DBXPlatformUtil.StringIsNil(this.IdValue))
            {
                // CopyStringPart is given a one-based start, hence TokenStart + 1. For "select x":
                // start 0 + 1 = 1, length 6 - 0 = 6, which gives "select".
                this.IdValue = Borland.Delphi.Units.System.CopyStringPart(this.SqlText, this.TokenStart + 1, (this.TokenEnd - this.TokenStart));
                if (IsQuoted)
                {
                    // For quoted tokens the quote characters are removed only here, so TokenStart
                    // and TokenEnd still cover the quotes.
                    this.IdValue = TDBXMetaDataUtil.UnquotedIdentifier(this.IdValue, this.QuoteChar, this.QuotePrefix, this.QuoteSuffix);
                }
            }
            return this.IdValue;
        }

        #endregion

        #region TDBXSqlScanner.ToSingleChar

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char ToSingleChar([In] string Value)
        {
            // Null or empty gives '\0' through the final return.
            if ((Borland.Data.Units.DBXPlatformUtil.StringIsNil(Value) || (Value.Length == 0)))
            {
            }
            else if ((Value.Length > 1))
            {
                throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), global::Strings.ResourceStrings.ResolveString(84416)));
            }
            else
            {
                return Value[0];
            }
            return '\0';
        }

        #endregion

        #region TDBXSqlScanner.Init_

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ResetState()
        {
            this.IdValue = null;
            this.TokenStart = 0;
            this.TokenEnd = 0;
            this.IsIdentifier = false;
            this.IsQuoted = false;
            this.SymbolChar = '\0';
        }

        #endregion

        #region TDBXSqlScanner.NumberToken

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int ScanNumber()
        {
            // The first digit was already consumed by NextToken, so the token starts one back.
            this.TokenStart = this.Position - 1;
            while ((this.Position < (this.SqlText ?? string.Empty).Length))
            {
                var Char = this.SqlText[this.Position];
                this.Position++;
                // Digits and dots are taken in any mix. "1.2.3" and "5." are each one number.
                // "1e5" gives the number "1" followed by the word "e5".
                if (!((Char == '.') || ((Char >= '0') && (Char <= '9'))))
                {
                    // The character that stopped the scan is left unread, so the next call sees
                    // it.
                    this.Position--;
                    this.TokenEnd = this.Position;
                    return TokenNumber;
                }
            }
            this.TokenEnd = this.Position;
            return TokenNumber;
        }

        #endregion

        #region TDBXSqlScanner.ESCToken

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int ScanQuotedIdentifier()
        {
            this.TokenStart = this.Position - 1;
            while ((this.Position < (this.SqlText ?? string.Empty).Length))
            {
                var Char = this.SqlText[this.Position];
                this.Position++;
                if ((Char == QuoteSymbol))
                {
                    // Two quote characters in a row stand for one literal quote, so "a""b" stays
                    // one token. A quote that is the last character of the text closes the token.
                    if (((this.Position == (this.SqlText ?? string.Empty).Length) || (this.SqlText[this.Position] != QuoteSymbol)))
                    {
                        this.TokenEnd = this.Position;
                        this.IsIdentifier = true;
                        IsQuoted = true;
                        return TokenId;
                    }
                    else
                    {
                        // Skips the second quote of the pair so it is not read as the closing
                        // quote.
                        this.Position = this.Position + 1;
                    }
                }
            }
            // Unterminated quote: Position is left at the end of the text, TokenEnd stays 0 and
            // IsIdentifier stays false.
            return TokenError;
        }

        #endregion

        #region TDBXSqlScanner.DELIMToken

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int ScanQuotedIdentifierSuffix()
        {
            this.TokenStart = this.Position - 1;
            while ((this.Position < (this.SqlText ?? string.Empty).Length))
            {
                var Char = this.SqlText[this.Position];
                this.Position++;
                // There is no escape for the suffix. The first SuffixChar ends the token, so
                // "[a]]" closes after "a" and a lone ']' follows.
                if ((Char == SuffixChar))
                {
                    this.TokenEnd = this.Position;
                    this.IsIdentifier = true;
                    IsQuoted = true;
                    return TokenId;
                }
            }
            return TokenError;
        }

        #endregion

        #region TDBXSqlScanner.IdToken

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int ScanWord()
        {
            int CmdKind = TokenId;
            TDBXInt32Object KOObj;
            int v4;
            this.TokenStart = this.Position - 1;
            while ((this.Position < (this.SqlText ?? string.Empty).Length))
            {
                var Char = this.SqlText[this.Position];
                this.Position++;
                // '$' and '_' are allowed anywhere in a word, and digits are allowed after the
                // first character.
                if (!(char.IsLetterOrDigit(Char) || ((Char == '$') || (Char == '_'))))
                {
                    this.Position--;
                    break;
                }
            }

            // TokenEnd must be set before Id is read below, because Id copies the text from
            // TokenStart to TokenEnd and caches it.
            this.TokenEnd = this.Position;
            IsIdentifier = true;
            if (this.ObjectStore != null)
            {
                // Only unquoted words are looked up, so a quoted keyword is always returned as
                // TokenId.
                KOObj = this.ObjectStore[SysUtils.WideLowerCase(Id)] as TDBXInt32Object;
                if (KOObj != null)
                {
                    CmdKind = KOObj.IntValue();
                }
            }
            v4 = CmdKind;
            return v4;
        }

        #endregion

        #region TDBXSqlScanner.ASCIIToken

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int ScanSymbol()
        {
            // Valid because NextToken has already advanced past the character.
            this.SymbolChar = this.SqlText[this.Position - 1];
            return TokenSymbol;
        }

        #endregion

        #region TDBXSqlScanner.CommentToken

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SkipComment()
        {
            char Char = '-';
            // Runs until a CR or LF has been consumed, or the text ends. The line break is eaten
            // with the comment.
            while ((Char != '\r') && (Char != '\n') && (this.Position < (this.SqlText ?? string.Empty).Length))
            {
                Char = this.SqlText[this.Position];
                this.Position++;
            }
        }

        #endregion

        #region TDBXSqlScanner.Id

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.Id/*"/>
        [property: Browsable(false)]
        public string Id
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.GetId();
            }
        }

        #endregion

        #region TDBXSqlScanner.Quoted

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.Quoted/*"/>
        [property: Browsable(false)]
        public bool Quoted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.IsQuoted;
            }
        }

        #endregion

        #region TDBXSqlScanner.Symbol

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.Symbol/*"/>
        [property: Browsable(false)]
        public char Symbol
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.SymbolChar;
            }
        }

        #endregion

        #region TDBXSqlScanner.SqlQuery

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.SqlQuery/*"/>
        [property: Browsable(false)]
        public string SqlQuery
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.SqlText;
            }
        }

        #endregion

        #region TDBXSqlScanner.NextIndex

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.NextIndex/*"/>
        [property: Browsable(false)]
        public int NextIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Pass this to Init(Query, StartIndex) to resume scanning at the same point.
                return this.Position;
            }
        }

        #endregion

        #region TDBXSqlScanner.Free

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.Free/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        #endregion

        #region TDBXSqlScanner.ClassType

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.ClassType/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        #endregion

        #region TDBXSqlScanner.ClassName

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.ClassName/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string ClassName(SqlScannerClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        #endregion

        #region TDBXSqlScanner.ClassNameIs

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.ClassNameIs/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool ClassNameIs(SqlScannerClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        #endregion

        #region TDBXSqlScanner.ClassParent

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.ClassParent/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(SqlScannerClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        #endregion

        #region TDBXSqlScanner.ClassInfo

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.ClassInfo/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static System.Type ClassInfo(SqlScannerClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        #endregion

        #region TDBXSqlScanner.InheritsFrom

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.InheritsFrom/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool InheritsFrom(SqlScannerClass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        #endregion

        #region TDBXSqlScanner.MethodAddress

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.MethodAddress/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(SqlScannerClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        #endregion

        #region TDBXSqlScanner.MethodName

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.MethodName/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string MethodName(SqlScannerClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        #endregion

        #region TDBXSqlScanner.FieldAddress

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.FieldAddress/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        #endregion

        #region TDBXSqlScanner.Dispatch

        /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.Dispatch/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        static TDBXSqlScanner()
        {
            global::Bootstrap.RuntimeInitializer.Initialize();
            // Forces the unit's type initializer to run before the scanner is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSqlScanner).TypeHandle);
        }

        [global::System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class SqlScannerClass : global::Borland.Delphi.ComponentClassType
        {
            public static TDBXSqlScanner.SqlScannerClass Instance;

            #region TDBXSqlScanner.Class_Create

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SqlScannerClass()
            {
                global::Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TDBXSqlScanner).TypeHandle;
            }

            #endregion

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static SqlScannerClass()
            {
                global::Bootstrap.RuntimeInitializer.Initialize();
                // Instance is created before the scanner's type initializer is forced to run.
                Instance = new Borland.Data.TDBXSqlScanner.SqlScannerClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXSqlScanner).TypeHandle);
            }

            #region TDBXSqlScanner.Class_Create

            /// <include file="..\..\DocComments.xml" path="/TDBXSqlScanner.Create/*"/>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create([In] string QuoteChar, [In] string QuotePrefix, [In] string QuoteSuffix)
            {
                object v2 = new TDBXSqlScanner(QuoteChar, QuotePrefix, QuoteSuffix);
                return v2;
            }

            #endregion

        }
    }
}
