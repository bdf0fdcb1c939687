namespace SqlQueryEvaluator {

	/// <summary>
	/// The compiling half of the evaluator: Prepare turns the text of a filter into the token list
	/// (ValueStack) that Evaluate runs.
	/// </summary>
	internal partial class WhereClauseEvaluator {

		/// <summary>
		/// Compiles a filter, such as <c>NAME LIKE 'A%' AND (POP &gt; 1000 OR AREA IS NULL)</c>,
		/// into ValueStack. Recognised: comparisons (= &lt;&gt; != &lt; &lt;= &gt; &gt;=),
		/// arithmetic (+ - * / and unary minus), AND, OR, NOT, LIKE, IN (list), BETWEEN ... AND,
		/// IS [NOT] NULL,
		/// parentheses, string literals in single quotes, numbers, NULL, TRUE, FALSE, date
		/// functions after '#', and field names (bare, or in double quotes or brackets).
		/// </summary>
		/// <param name="query">
		/// text of the filter
		/// </param>
		/// <returns>
		/// -1 when the text compiles; otherwise the 0-based position where compiling stopped,
		/// and the token list is left empty.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public int
		Prepare(
			[System.Runtime.InteropServices.In] string query
		) {
			ValueStack.Clear();
			Columns.Clear();
			Functions.Clear();
			OperandStack.Reset();
			OperatorStack.Reset();
			InListStack.Reset();
			UseFunctionLookup = false;
			InGroup = false;

			Source = query;
			Position = LorlaRel.NDK.Units.GisDefs.StringFirst();

			bool
				expectOperand = true
				;
			// Index in ValueStack where the current simple condition starts, and the state of a
			// BETWEEN being read: 0 none, 1 waiting for its AND, 2 waiting for its upper bound.
			int
				conditionStart = 0,
				betweenState = 0,
				betweenDepth = 0,
				depth = 0
				;
			try {
				// Evaluate starts from an empty operator stack, so the list opens with Begin.
				ValueStack.AddRaw(SqlQueryEvaluator.CharValue.Begin);
				conditionStart = ValueStack.Count;

				while ( !IsAtEnd() ) {
					char
						c = CurrentChar()
						;
					int
						count = ValueStack.Count
						;
					bool
						operandRead = false
						;
					if ( char.IsWhiteSpace(c) ) {
						NextChar();
						continue;
					} else if ( c == '\'' ) {
						ParseStringLiteral();
						UseFunctionLookup = false;
						expectOperand = false;
						operandRead = true;
					} else if ( (c == '(') || (c == ')') ) {
						ParseParenthesis();
						expectOperand = (c == '(');
						if ( c == '(' ) {
							depth ++;
							conditionStart = ValueStack.Count;
						} else {
							depth --;
							operandRead = true;
						}
					} else if ( c == ',' ) {
						// Separates the items of an IN list; the items stay on the operand stack.
						NextChar();
						expectOperand = true;
					} else if ( c == '#' ) {
						ParseDateFunction();
						expectOperand = false;
						operandRead = true;
					} else if ( char.IsDigit(c) || ((c == '.') && IsDigitAt(Position + 1)) ) {
						ParseNumber();
						expectOperand = false;
						operandRead = true;
					} else if ( (c == '"') || (c == '[') ) {
						ParseQuotedName();
						expectOperand = false;
						operandRead = true;
					} else if ( char.IsLetter(c) || (c == '_') ) {
						expectOperand = ParseWord();
						operandRead = !expectOperand;
						SqlQueryEvaluator.CharValue
							op = SqlQueryEvaluator.CharValue.End
							;
						if ( (ValueStack.Count > count) && (ValueStack.Last().Kind == SqlQueryEvaluator.EntryKind.Operator) ) {
							op = (SqlQueryEvaluator.CharValue)(byte)(int)ValueStack.Last().Value;
						}
						if ( op == SqlQueryEvaluator.CharValue.Between ) {
							// In the evaluator BETWEEN ranks below AND, so the whole test is put
							// in parentheses: "A AND X BETWEEN 1 AND 5" reads as
							// "A AND (X BETWEEN 1 AND 5)".
							if ( betweenState != 0 ) {
								Borland.Vcl.Units.SysUtils.Abort();
							}
							ValueStack.Items.Insert(conditionStart, new Entries.Item3(SqlQueryEvaluator.CharValue.OpenParen));
							betweenState = 1;
							betweenDepth = depth;
						} else if ( (op == SqlQueryEvaluator.CharValue.And) && (betweenState == 1) && (depth == betweenDepth) ) {
							betweenState = 2;
						} else if ( (op == SqlQueryEvaluator.CharValue.And) || (op == SqlQueryEvaluator.CharValue.Or) ||
						            (op == SqlQueryEvaluator.CharValue.Not) ) {
							conditionStart = ValueStack.Count;
						}
					} else {
						ParseOperatorSymbol(expectOperand);
						expectOperand = true;
					}
					// The upper bound of a BETWEEN is one operand (or one parenthesised
					// expression); the test is closed right after it.
					if ( operandRead && (betweenState == 2) && (depth == betweenDepth) ) {
						ValueStack.AddRaw(SqlQueryEvaluator.CharValue.CloseParen);
						betweenState = 0;
					}
				}
				if ( (betweenState != 0) || (depth != 0) ) {
					Borland.Vcl.Units.SysUtils.Abort();
				}
			}

			catch ( System.Exception
				ex )
			{
				Borland.Delphi.Units.System.ExceptionObject = ex;
				int
					errorPos = Position - LorlaRel.NDK.Units.GisDefs.StringFirst()
					;
				if ( errorPos < 0 ) {
					errorPos = 0;
				}
				ValueStack.Clear();
				Borland.Delphi.Units.System.ExceptionObject = null;
				return errorPos;
			}
			return -1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal bool
		IsDigitAt(
			[System.Runtime.InteropServices.In] int pos
		) {
			return ( pos <= LorlaRel.NDK.Units.GisDefs.StringLast(Source) ) && char.IsDigit(Source[pos - 1]);
		}

		/// <summary>
		/// Reads a number: digits, an optional decimal part after '.', an optional exponent. A
		/// number without decimal part or exponent is an integer, any other a float.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ParseNumber(
			
		) {
			System.Text.StringBuilder
				builder = new System.Text.StringBuilder();
			bool
				isFloat = false
				;
			while ( !IsAtEnd() && char.IsDigit(CurrentChar()) ) {
				builder.Append(NextChar());
			}
			if ( !IsAtEnd() && (CurrentChar() == '.') ) {
				isFloat = true;
				builder.Append(NextChar());
				while ( !IsAtEnd() && char.IsDigit(CurrentChar()) ) {
					builder.Append(NextChar());
				}
			}
			if ( !IsAtEnd() && ((CurrentChar() == 'e') || (CurrentChar() == 'E')) ) {
				isFloat = true;
				builder.Append(NextChar());
				if ( !IsAtEnd() && ((CurrentChar() == '+') || (CurrentChar() == '-')) ) {
					builder.Append(NextChar());
				}
				if ( IsAtEnd() || !char.IsDigit(CurrentChar()) ) {
					Borland.Vcl.Units.SysUtils.Abort();
				}
				while ( !IsAtEnd() && char.IsDigit(CurrentChar()) ) {
					builder.Append(NextChar());
				}
			}
			string
				text = builder.ToString()
				;
			int
				intValue
				;
			if ( !isFloat && int.TryParse(text, System.Globalization.NumberStyles.None,
			                              System.Globalization.CultureInfo.InvariantCulture, out intValue) ) {
				ValueStack.Add(MakeConstantToken(Borland.Vcl.VariantHelper.op_Implicit(intValue)));
			} else {
				ValueStack.Add(
					MakeConstantToken(
						Borland.Vcl.VariantHelper.op_Implicit(
							double.Parse(text, System.Globalization.NumberStyles.Float,
							             System.Globalization.CultureInfo.InvariantCulture)
							)
						)
					);
			}
		}

		/// <summary>
		/// Reads a field name written in double quotes or brackets; a doubled closing quote
		/// stands for one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ParseQuotedName(
			
		) {
			char
				open = NextChar()
				;
			char
				close = (open == '[') ? ']' : '"'
				;
			System.Text.StringBuilder
				builder = new System.Text.StringBuilder();
			bool
				closed = false
				;
			while ( !IsAtEnd() ) {
				char
					c = NextChar()
					;
				if ( c == close ) {
					if ( !IsAtEnd() && (CurrentChar() == close) ) {
						NextChar();
					} else {
						closed = true;
						break;
					}
				}
				builder.Append(c);
			}
			if ( !closed || (builder.Length == 0) ) {
				Borland.Vcl.Units.SysUtils.Abort();
			}
			ValueStack.Add(MakeFieldToken(builder.ToString()));
		}

		/// <summary>
		/// Reads a word: a keyword (AND, OR, NOT, LIKE, IN, BETWEEN, IS [NOT] NULL, NULL, TRUE, FALSE) or a
		/// field name. Returns whether an operand is expected next.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal bool
		ParseWord(
			
		) {
			string
				word = ReadWord()
				;
			switch ( word.ToUpperInvariant() ) {
				case "AND" :
					ValueStack.AddRaw(SqlQueryEvaluator.CharValue.And);
					return true;
				case "OR" :
					ValueStack.AddRaw(SqlQueryEvaluator.CharValue.Or);
					return true;
				case "NOT" :
					ValueStack.AddRaw(SqlQueryEvaluator.CharValue.Not);
					return true;
				case "LIKE" :
					ValueStack.AddRaw(SqlQueryEvaluator.CharValue.Like);
					// The pattern that follows goes to Functions (see ParseStringLiteral).
					UseFunctionLookup = true;
					return true;
				case "IN" :
					ValueStack.AddRaw(SqlQueryEvaluator.CharValue.In);
					return true;
				case "IS" :
					{
						SkipBlanks();
						string
							next = ReadWord().ToUpperInvariant()
							;
						bool
							negated = false
							;
						if ( next == "NOT" ) {
							negated = true;
							SkipBlanks();
							next = ReadWord().ToUpperInvariant();
						}
						if ( next != "NULL" ) {
							Borland.Vcl.Units.SysUtils.Abort();
						}
						ValueStack.AddRaw(negated ? SqlQueryEvaluator.CharValue.IsNotNull : SqlQueryEvaluator.CharValue.IsNull);
						return false;
					}
				case "NULL" :
					ValueStack.Add(MakeConstantToken(Borland.Vcl.Units.Variants.Null()));
					return false;
				case "TRUE" :
					ValueStack.Add(MakeConstantToken(Borland.Vcl.VariantHelper.op_Implicit(true)));
					return false;
				case "FALSE" :
					ValueStack.Add(MakeConstantToken(Borland.Vcl.VariantHelper.op_Implicit(false)));
					return false;
				case "BETWEEN" :
					// x BETWEEN low AND high: the AND that follows closes the test (see
					// ApplyLogical); Prepare puts the test in parentheses.
					ValueStack.AddRaw(SqlQueryEvaluator.CharValue.Between);
					return true;
				default :
					ValueStack.Add(MakeFieldToken(word));
					return false;
			}
		}

		/// <summary>
		/// Reads letters, digits, '_' and '.' from the current position; empty when none.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal string
		ReadWord(
			
		) {
			System.Text.StringBuilder
				builder = new System.Text.StringBuilder();
			while ( !IsAtEnd() ) {
				char
					c = CurrentChar()
					;
				if ( !(char.IsLetterOrDigit(c) || (c == '_') || (c == '.')) ) {
					break;
				}
				builder.Append(NextChar());
			}
			return builder.ToString();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		SkipBlanks(
			
		) {
			while ( !IsAtEnd() && char.IsWhiteSpace(CurrentChar()) ) {
				NextChar();
			}
		}

		/// <summary>
		/// Reads a comparison or arithmetic operator. A '-' where an operand is expected is the
		/// unary minus; a '+' there is dropped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ParseOperatorSymbol(
			[System.Runtime.InteropServices.In] bool expectOperand
		) {
			char
				c = NextChar()
				;
			char
				next = IsAtEnd() ? '\0' : CurrentChar()
				;
			switch ( c ) {
				case '=' :
					ValueStack.AddRaw(SqlQueryEvaluator.CharValue.Equal);
					break;
				case '!' :
					if ( next != '=' ) {
						Borland.Vcl.Units.SysUtils.Abort();
					}
					NextChar();
					ValueStack.AddRaw(SqlQueryEvaluator.CharValue.NotEqual);
					break;
				case '<' :
					if ( next == '>' ) {
						NextChar();
						ValueStack.AddRaw(SqlQueryEvaluator.CharValue.NotEqual);
					} else if ( next == '=' ) {
						NextChar();
						ValueStack.AddRaw(SqlQueryEvaluator.CharValue.LessOrEqual);
					} else {
						ValueStack.AddRaw(SqlQueryEvaluator.CharValue.Less);
					}
					break;
				case '>' :
					if ( next == '=' ) {
						NextChar();
						ValueStack.AddRaw(SqlQueryEvaluator.CharValue.GreaterOrEqual);
					} else {
						ValueStack.AddRaw(SqlQueryEvaluator.CharValue.Greater);
					}
					break;
				case '+' :
					if ( !expectOperand ) {
						ValueStack.AddRaw(SqlQueryEvaluator.CharValue.Add);
					}
					break;
				case '-' :
					ValueStack.AddRaw(expectOperand ? SqlQueryEvaluator.CharValue.UnaryMinus : SqlQueryEvaluator.CharValue.Subtract);
					break;
				case '*' :
					ValueStack.AddRaw(SqlQueryEvaluator.CharValue.Multiply);
					break;
				case '/' :
					ValueStack.AddRaw(SqlQueryEvaluator.CharValue.Divide);
					break;
				default :
					// Step back so the reported position is that of the unknown character.
					Position --;
					Borland.Vcl.Units.SysUtils.Abort();
					break;
			}
		}
	}
}
