/*
 * Evaluates a filter expression, stored as a flat token list, against one record at a time. The
 * parse helpers read Source from a 1-based Position and append field, constant, pattern and
 * bracket tokens to ValueStack. Field names are registered in Columns and patterns in Functions,
 * and each token stores the index it got back. Evaluate first loads every column's current value
 * through the caller's delegates, then replays ValueStack. Operands go onto OperandStack, and
 * operators go to ProcessOperator, which defers or reduces them by precedence using the Apply
 * methods. The answer is whatever remains on top of OperandStack.
 */
namespace SqlQueryEvaluator {

	internal partial class
		WhereClauseEvaluator : System.IDisposable {

		/// <summary>
		/// UseFunctionLookup decides whether ParseStringLiteral registers the literal as a pattern
		/// in Functions or pushes it as a plain constant. InGroup is set on '(' and cleared on ')'
		/// and at the start of each string literal.
		/// </summary>
		internal bool
			UseFunctionLookup, InGroup
			;

		/// <summary>
		/// Expression text read by the parse helpers through CurrentChar and NextChar.
		/// </summary>
		internal string
			Source
			;

		/// <summary>
		/// 1-based read position: CurrentChar reads Source[Position - 1], so Position 1 is the
		/// first character. It is past the text once it exceeds StringLast(Source).
		/// </summary>
		internal int
			Position
			;

		/// <summary>
		/// Token sequence built during parsing. Evaluate only reads it, so one parse can be
		/// replayed for any number of records.
		/// </summary>
		internal Inventory.ItemList
			ValueStack
			;

		/// <summary>
		/// Distinct column names; a field token's value is an index into this list. For each entry,
		/// Value holds the current record's value set by Evaluate, and Tag caches the BindFunction
		/// result, with -1 or below meaning not yet bound.
		/// </summary>
		internal Lookup.LookupList
			Columns
			;

		/// <summary>
		/// Patterns registered for LIKE; a function token's value indexes this list, and
		/// ApplyPredicate reads a ShiftOrSearcher from that slot.
		/// </summary>
		internal DocumentCollections.DocumentList
			Functions
			;

		/// <summary>
		/// Working operand stack for one Evaluate call; it is reset at the start of every call.
		/// Each Apply method pops its inputs and pushes one result.
		/// </summary>
		internal OperandStacks.EntryStack
			OperandStack
			;

		/// <summary>
		/// Pending operators. Begin and OpenParen are pushed unconditionally and act as floors that
		/// stop a reduction.
		/// </summary>
		internal ItemStacks.ItemStack
			OperatorStack
			;

		/// <summary>
		/// Scratch stack used only by EvaluateInList, which resets it on entry.
		/// </summary>
		internal OperandStacks.EntryStack
			InListStack
			;

		/// <summary>
		/// Maps a column name and cursor to a binding index stored in the column's Tag.
		/// MakeFieldToken also hands it to Columns.AddIfMissing, using whatever value the field
		/// holds at that moment.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_SqlQueryBindFun
			BindFunction
			;

		/// <summary>
		/// Fetches a value from a shape, a bound Tag and a cursor; Evaluate uses it only when
		/// FieldFunction is null.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_SqlQueryFieldBindFun
			FieldBindFunction
			;

		/// <summary>
		/// When set, Evaluate calls this instead of the bind pair, passing a shape Uid (or -1 if
		/// there is no shape) and the column name.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_SqlQueryFieldFun
			FieldFunction
			;

		/// <summary>
		/// Set after the first Dispose so the collections are freed only once.
		/// </summary>
		protected internal bool
			IsDisposed
			;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal Entries.Item3
		MakeFunctionToken(
			[System.Runtime.InteropServices.In] string pattern
		) {
			Entries.Item3 token = new Entries.Item3();

			token.Kind = SqlQueryEvaluator.EntryKind.Function;
			token.Value = Borland.Vcl.VariantHelper.op_Implicit(
				Functions.AddDocument(pattern)
				);
			return token;
		}

		/// <summary>
		/// Builds a Field token whose value is the result of Columns.AddIfMissing; ResolveValue
		/// later uses that value as the Columns index.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal Entries.Item3
		MakeFieldToken(
			[System.Runtime.InteropServices.In] string name
		) {
			Entries.Item3 token = new Entries.Item3();

			token.Kind = SqlQueryEvaluator.EntryKind.Field;
			token.Value = Borland.Vcl.VariantHelper.op_Implicit(
				Columns.AddIfMissing(name, BindFunction)
				);
			return token;
		}

		/// <summary>
		/// Wraps the variant unchanged in a Constant token; no conversion happens here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal Entries.Item3
		MakeConstantToken(
			[System.Runtime.InteropServices.In][Borland.Vcl.Variant] object _val
		) {
			Entries.Item3 token = new Entries.Item3();

			token.Kind = SqlQueryEvaluator.EntryKind.Constant;
			token.Value = _val;
			return token;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal char
		CurrentChar(
			
		) {
			// No bounds check: callers test IsAtEnd first, because Position past the end would
			// read outside Source.
			return Source[Position - 1];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal char
		NextChar(
			
		) {
			// Returns the character under Position and then advances, e.g. Source "ab" at Position
			// 1 yields 'a' and leaves Position at 2.
			char result = CurrentChar();
			Position ++;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal bool
		IsAtEnd(
			
		) {
			return Position > LorlaRel.NDK.Units.GisDefs.StringLast(Source);
		}

		/// <summary>
		/// Parses a named date value starting one character before the name; that leading character
		/// is skipped unread. The name runs up to the next '(' or space or the end of text. One
		/// recognised name needs exactly three arguments, which become year, month and day for
		/// EncodeDate. The other recognised name takes the current date. The result is appended to
		/// ValueStack as a constant, and any other name aborts.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ParseDateFunction(
			
		) {
			System.Text.StringBuilder
				builder = new System.Text.StringBuilder();
			object[]
				args
				;
			object
				obj
				;
			try {
				NextChar();
				builder.Length = 0;
				while ( !IsAtEnd() ) {
					builder.Append(NextChar());
					// The delimiter is peeked, not appended, so for "#ab(" the name becomes "ab"
					// and Position is left on '(' for ParseArguments.
					if ( !IsAtEnd() && ((CurrentChar() == '(') || (CurrentChar() == ' ')) ) {
						break;
					}
				}
				string
					name = builder.ToString()
					;

				if ( Borland.Delphi.Units.System.CompareStrings(name, Strings.ResourceStrings.ResolveString(38006)) == 0 ) {
					args = new object[0];

					// With nothing left after the name, args stays empty, and the length check
					// below aborts.
					if ( !IsAtEnd() ) {
						ParseArguments(ref args);
					}

					// Abort raises a silent exception, so a wrong argument count ends the whole
					// parse rather than producing a token.
					if ( args.Length != 3 ) {
						Borland.Vcl.Units.SysUtils.Abort();
					}
					// Any failure in the ushort casts or in EncodeDate, such as a non-numeric
					// argument or an out-of-range day, is turned into Abort, so callers see one
					// exception kind.
					try {
						ValueStack.Add(
							MakeConstantToken(
								Borland.Vcl.VariantHelper.op_Implicit(
									Borland.Vcl.Units.SysUtils.EncodeDate(
											(ushort)Borland.Vcl.VariantHelper.op_Implicit(args[0]),
											(ushort)Borland.Vcl.VariantHelper.op_Implicit(args[1]),
											(ushort)Borland.Vcl.VariantHelper.op_Implicit(args[2])
											)
									)
								)
							);
					}

					catch ( System.Exception
						ex )
					{
						Borland.Delphi.Units.System.ExceptionObject = ex;

						Borland.Vcl.Units.SysUtils.Abort();
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
				} else if ( Borland.Delphi.Units.System.CompareStrings(name, Strings.ResourceStrings.ResolveString(38018)) == 0 ) {
					ValueStack.Add(
						MakeConstantToken(
							Borland.Vcl.VariantHelper.op_Implicit(
								Today()
								)
							)
						);
				} else {
					Borland.Vcl.Units.SysUtils.Abort();
				}
			}

			finally {
				// The builder is released on every path, including after Abort.
				obj = builder;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);

				builder = obj as System.Text.StringBuilder;
			}
		}

		/// <summary>
		/// Reads a parenthesised, comma-separated argument list and replaces args with one trimmed
		/// string variant per piece. The list must start at '(', otherwise the parse aborts. The
		/// first ')' ends the list, so arguments cannot themselves contain parentheses.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ParseArguments(
			ref object[] args
		) {
			System.Text.StringBuilder
				builder = new System.Text.StringBuilder();
			LorlaRel.NDK.DRAROVEL_Tokenizer
				tokenizer
				;
			object
				tokenizerObj
				,
				builderObj
				;
			try {
				if ( NextChar() != '(' ) {
					Borland.Vcl.Units.SysUtils.Abort();
				}
				builder.Length = 0;
				// Each character is appended before the next one is checked, so the closing ')' is
				// consumed but kept out of the text. For example, "( 1, 2 ,3)" collects " 1, 2
				// ,3".
				while ( !IsAtEnd() ) {
					builder.Append(NextChar());
					if ( !IsAtEnd() && (CurrentChar() == ')') ) {
						NextChar();
						break;
					}
				}
				string
					text = builder.ToString()
					;

				tokenizer = new LorlaRel.NDK.DRAROVEL_Tokenizer();
				try {
					// Splits on commas, with double quote passed as the quote character. For " 1,
					// 2 ,3" this gives three pieces, and trimming makes them "1", "2" and "3".
					tokenizer.ExecuteEx(text, ',', '\"');

					int
						count = tokenizer.Result.Count
						;
					// Resizing to the piece count makes args.Length exactly the number of
					// arguments found, which ParseDateFunction checks.
					System.Array.Resize(ref args, count);

					for ( int i = 0; i < count; i++ ) {
						args[i] = Borland.Vcl.VariantHelper.op_Implicit(
							Borland.Vcl.Units.SysUtils.Trim(tokenizer.Result.get_Strings(i))
							);
					}
				}

				finally {
					tokenizerObj = tokenizer;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref tokenizerObj);

					tokenizer = tokenizerObj as LorlaRel.NDK.DRAROVEL_Tokenizer;
				}
			}

			finally {
				builderObj = builder;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref builderObj);

				builder = builderObj as System.Text.StringBuilder;
			}
		}

		/// <summary>
		/// Parses a single-quoted literal, starting on the opening quote, which is skipped. A
		/// doubled quote inside stands for one quote character, so 'it''s' yields it's. A literal
		/// with no closing quote takes the rest of the text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ParseStringLiteral(
			
		) {
			char c;
			System.Text.StringBuilder
				builder = new System.Text.StringBuilder();
			try {
				InGroup = false;

				NextChar();
				builder.Length = 0;
				while ( !IsAtEnd() ) {
					c = NextChar();
					if ( c == '\'' ) {
						// On a quote, the following character decides the outcome: a second quote
						// is consumed and the first is kept as text, otherwise the literal ends.
						if ( !IsAtEnd() && (CurrentChar() == '\'') ) {
							NextChar();
						} else {
							break;
						}
					}
					builder.Append(c);
				}
				string
					text = builder.ToString()
					;

				// The same text becomes either a LIKE pattern in Functions or a string constant,
				// depending on UseFunctionLookup.
				if ( UseFunctionLookup ) {
					ValueStack.Add(MakeFunctionToken(text));
				} else {
					ValueStack.Add(MakeConstantToken(Borland.Vcl.VariantHelper.op_Implicit(text)));
				}
			}

			finally {
				{
					object
						obj = builder
						;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);

					builder = obj as System.Text.StringBuilder;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ParseParenthesis(
			
		) {
			// Consumes exactly one character and records it as an OpenParen or CloseParen entry;
			// any other character aborts.
			char
				c = NextChar()
				;

			if ( c == '(' ) {
				ValueStack.AddRaw(SqlQueryEvaluator.CharValue.OpenParen);

				InGroup = true;
			} else if ( c == ')' ) {
				ValueStack.AddRaw(SqlQueryEvaluator.CharValue.CloseParen);

				InGroup = false;
			} else {
				Borland.Vcl.Units.SysUtils.Abort();
			}
		}

		/// <summary>
		/// Negates the top operand as a double and pushes the result. The operand is resolved
		/// first, so a field contributes its current column value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ApplyUnaryMinus(
			[System.Runtime.InteropServices.In] SqlQueryEvaluator.CharValue op
		) {
			OperandStacks.EntryStack
				stack = OperandStack
				;
			if ( op == SqlQueryEvaluator.CharValue.UnaryMinus ) {
				stack.PushValue(
					Borland.Vcl.VariantHelper.op_Implicit(
						-LorlaRel.NDK.Units.GisDefs.VarToDouble(
							ResolveValue(stack.Pop())
							)
						)
					);
			} else {
				Borland.Vcl.Units.SysUtils.Abort();
			}
		}

		/// <summary>
		/// Pops the right operand, then takes a left operand only if the next entry is a field or
		/// constant. For example, a stack of 5 then 3 with Subtract yields 2. A missing left side,
		/// whether the stack is empty or an operator marker is on top, counts as 0, so a lone -3
		/// computes 0 - 3.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ApplyArithmetic(
			[System.Runtime.InteropServices.In] SqlQueryEvaluator.CharValue op
		) {
			OperandStacks.EntryStack
				stack = OperandStack
				;
			Entries.Item3
				top
				;
			object
				left
				;

			object
				right = ResolveValue(stack.Pop())
				;
			if ( stack.IsEmpty() ) {
				top = null;
			} else {
				top = stack.Peek();
			}
			// The kind check stops the In marker from being consumed as a number when arithmetic
			// sits directly above it.
			if ( (top != null) &&
				 ((top.Kind == SqlQueryEvaluator.EntryKind.Field) || (top.Kind == SqlQueryEvaluator.EntryKind.Constant)) ) {
				left = ResolveValue(stack.Pop());
			} else {
				left = Borland.Vcl.VariantHelper.op_Implicit((sbyte)0);
			}

			double
				leftValue
				,
				rightValue
				,
				result
				;
			switch (op) {
				case SqlQueryEvaluator.CharValue.Add :
					leftValue = LorlaRel.NDK.Units.GisDefs.VarToDouble(left);
					rightValue = LorlaRel.NDK.Units.GisDefs.VarToDouble(right);
					result = leftValue + rightValue;
					break;
				case SqlQueryEvaluator.CharValue.Subtract :
					leftValue = LorlaRel.NDK.Units.GisDefs.VarToDouble(left);
					rightValue = LorlaRel.NDK.Units.GisDefs.VarToDouble(right);
					result = leftValue - rightValue;
					break;
				case SqlQueryEvaluator.CharValue.Multiply :
					leftValue = LorlaRel.NDK.Units.GisDefs.VarToDouble(left);
					rightValue = LorlaRel.NDK.Units.GisDefs.VarToDouble(right);
					result = leftValue * rightValue;
					break;
				case SqlQueryEvaluator.CharValue.Divide :
					leftValue = LorlaRel.NDK.Units.GisDefs.VarToDouble(left);
					rightValue = LorlaRel.NDK.Units.GisDefs.VarToDouble(right);
					// Plain double division: a zero divisor gives infinity or NaN rather than an
					// exception.
					result = leftValue / rightValue;
					break;
				default:
					Borland.Vcl.Units.SysUtils.Abort();
					return;
			}
			stack.PushValue(Borland.Vcl.VariantHelper.op_Implicit(result));
		}

		/// <summary>
		/// Compares the two topmost operands and pushes a boolean. The right operand is popped
		/// first because it was pushed last.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ApplyComparison(
			[System.Runtime.InteropServices.In] SqlQueryEvaluator.CharValue op
		) {
			OperandStacks.EntryStack
				stack = OperandStack
				;

			object
				right = ResolveValue(stack.Pop())
				;
			object
				left = ResolveValue(stack.Pop())
				;

			int
				leftType = Borland.Vcl.Units.Variants.VarType(left)
				;
			int
				rightType = Borland.Vcl.Units.Variants.VarType(right)
				;
			bool
				result
				;

			// When either side has VarType code 1, only the type codes are compared: Equal holds
			// when both sides share that code, NotEqual when they do not, and every ordering test
			// is false.
			if ( (leftType == 1) || (rightType == 1) ) {
				switch (op) {
					case SqlQueryEvaluator.CharValue.Equal :
						result = leftType == rightType;
						break;
					case SqlQueryEvaluator.CharValue.NotEqual :
						result = leftType != rightType;
						break;
					case SqlQueryEvaluator.CharValue.Less :
					case SqlQueryEvaluator.CharValue.LessOrEqual :
					case SqlQueryEvaluator.CharValue.Greater :
					case SqlQueryEvaluator.CharValue.GreaterOrEqual :
						result = false;
						break;
					default:
						Borland.Vcl.Units.SysUtils.Abort();
						return;
				}
				stack.PushValue(Borland.Vcl.VariantHelper.op_Implicit(result));
				return;
			}

			// With mismatched types, a string on the right is converted to the left's type; only
			// if the right is not a string is the left converted. For example, integer 5 against
			// string "5" compares as equal. A failed conversion pushes false instead of raising.
			if ( leftType != rightType ) {
				try {
					if ( LorlaRel.NDK.Units.GisDefs.IsVariantString(right) ) {
						right = Borland.Vcl.Units.Variants.VarAsType(right, leftType);
					} else if ( LorlaRel.NDK.Units.GisDefs.IsVariantString(left) ) {
						left = Borland.Vcl.Units.Variants.VarAsType(left, rightType);
					}
				}

				catch ( System.Exception
					ex )
				{
					Borland.Delphi.Units.System.ExceptionObject = ex;

					stack.PushValue(
						Borland.Vcl.VariantHelper.op_Implicit(false)
						);
					Borland.Delphi.Units.System.ExceptionObject = null;
					return;
				}
			}

			// The branch is chosen from the left operand's type after any conversion. gisVarFloat
			// falls inside codes 8 to 10 and is excluded there, so it gets the tolerance
			// comparison.
			LorlaRel.NDK.DRAROVEL_VariantType
				type = LorlaRel.NDK.Units.GisDefs.GetVariantType(left)
				;
			int
				typeCode = (int)type
				;
			int
				compare
				;

			if ( ((typeCode >= 3) && (typeCode <= 6)) ||
				 ((type != LorlaRel.NDK.DRAROVEL_VariantType.gisVarFloat) && (typeCode >= 8) && (typeCode <= 10)) ) {
				switch (op) {
					case SqlQueryEvaluator.CharValue.Equal :
						result = Borland.Vcl.VariantHelper.op_Equality(left, right);
						break;
					case SqlQueryEvaluator.CharValue.NotEqual :
						result = Borland.Vcl.VariantHelper.op_Inequality(left, right);
						break;
					case SqlQueryEvaluator.CharValue.Less :
						result = Borland.Vcl.VariantHelper.op_LessThan(left, right);
						break;
					case SqlQueryEvaluator.CharValue.LessOrEqual :
						result = Borland.Vcl.VariantHelper.op_LessThanOrEqual(left, right);
						break;
					case SqlQueryEvaluator.CharValue.Greater :
						result = Borland.Vcl.VariantHelper.op_GreaterThan(left, right);
						break;
					case SqlQueryEvaluator.CharValue.GreaterOrEqual :
						result = Borland.Vcl.VariantHelper.op_GreaterThanOrEqual(left, right);
						break;
					default:
						Borland.Vcl.Units.SysUtils.Abort();
						return;
				}
			} else if ( type == LorlaRel.NDK.DRAROVEL_VariantType.gisVarFloat ) {
				// Uses CompareValue, so 0.1 + 0.2 equals 0.3 here: the difference is about
				// 5.5e-17, well under the 1e-12 tolerance.
				compare = CompareValue(
					LorlaRel.NDK.Units.GisDefs.VarToDouble(left),
					LorlaRel.NDK.Units.GisDefs.VarToDouble(right)
					);
				switch (op) {
					case SqlQueryEvaluator.CharValue.Equal :
						result = compare == 0;
						break;
					case SqlQueryEvaluator.CharValue.NotEqual :
						result = compare != 0;
						break;
					case SqlQueryEvaluator.CharValue.Less :
						result = compare < 0;
						break;
					case SqlQueryEvaluator.CharValue.LessOrEqual :
						result = compare <= 0;
						break;
					case SqlQueryEvaluator.CharValue.Greater :
						result = compare > 0;
						break;
					case SqlQueryEvaluator.CharValue.GreaterOrEqual :
						result = compare >= 0;
						break;
					default:
						Borland.Vcl.Units.SysUtils.Abort();
						return;
				}
			} else if ( (typeCode == 11) || (typeCode == 12) ) {
				// Case-insensitive ordinal-free comparison via string.Compare with ignoreCase
				// true, so "ABC" = "abc".
				compare = string.Compare(
					LorlaRel.NDK.Units.GisDefs.VarToString(left),
					LorlaRel.NDK.Units.GisDefs.VarToString(right),
					true
					);
				switch (op) {
					case SqlQueryEvaluator.CharValue.Equal :
						result = compare == 0;
						break;
					case SqlQueryEvaluator.CharValue.NotEqual :
						result = compare != 0;
						break;
					case SqlQueryEvaluator.CharValue.Less :
						result = compare < 0;
						break;
					case SqlQueryEvaluator.CharValue.LessOrEqual :
						result = compare <= 0;
						break;
					case SqlQueryEvaluator.CharValue.Greater :
						result = compare > 0;
						break;
					case SqlQueryEvaluator.CharValue.GreaterOrEqual :
						result = compare >= 0;
						break;
					default:
						Borland.Vcl.Units.SysUtils.Abort();
						return;
				}
			} else {
				Borland.Vcl.Units.SysUtils.Abort();
				return;
			}
			stack.PushValue(Borland.Vcl.VariantHelper.op_Implicit(result));
		}

		/// <summary>
		/// Pops right then left and combines them. Both sides are already evaluated, so the
		/// &amp;&amp; and || here only skip a boolean conversion, not any work on the operands.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ApplyLogical(
			[System.Runtime.InteropServices.In] SqlQueryEvaluator.CharValue op
		) {
			OperandStacks.EntryStack
				stack = OperandStack
				;

			object
				right = ResolveValue(stack.Pop())
				;
			object
				left = ResolveValue(stack.Pop())
				;

			switch (op) {
				case SqlQueryEvaluator.CharValue.And :
					// The AND itself has already been popped by ProcessOperator, so Peek sees the
					// operator beneath it. If that is Between, this AND separates the bounds of a
					// BETWEEN.
					if ( OperatorStack.Peek() != SqlQueryEvaluator.CharValue.Between ) {
						stack.PushValue(
							Borland.Vcl.VariantHelper.op_Implicit(
								LorlaRel.NDK.Units.GisDefs.VarToBoolean(left) && LorlaRel.NDK.Units.GisDefs.VarToBoolean(right)
								)
							);
					} else {
						// Between is removed, and the value under the two bounds is the one
						// tested. For x BETWEEN 1 AND 10 with x = 5, the stack 5, 1, 10 gives left
						// 1, right 10 and value 5, so the result is true.
						OperatorStack.Pop();

						object
							value = ResolveValue(stack.Pop())
							;
						// String bounds are converted to the tested value's type first; if a
						// conversion fails, false is pushed and the bounds test is skipped.
						try {
							if ( LorlaRel.NDK.Units.GisDefs.IsVariantString(left) ) {
								left = Borland.Vcl.Units.Variants.VarAsType(
									left,
									Borland.Vcl.Units.Variants.VarType(value)
									);
							}

							if ( LorlaRel.NDK.Units.GisDefs.IsVariantString(right) ) {
								right = Borland.Vcl.Units.Variants.VarAsType(
									right,
									Borland.Vcl.Units.Variants.VarType(value)
									);
							}
						}

						catch ( System.Exception
							ex )
						{
							Borland.Delphi.Units.System.ExceptionObject = ex;

							stack.PushValue(
								Borland.Vcl.VariantHelper.op_Implicit(false)
								);
							Borland.Delphi.Units.System.ExceptionObject = null;
							break;
						}
						stack.PushValue(
							Borland.Vcl.VariantHelper.op_Implicit(
								Borland.Vcl.VariantHelper.op_LessThanOrEqual(left, value) &&
								Borland.Vcl.VariantHelper.op_LessThanOrEqual(value, right)
								)
							);
					}
					break;
				case SqlQueryEvaluator.CharValue.Or :
					stack.PushValue(
						Borland.Vcl.VariantHelper.op_Implicit(
							LorlaRel.NDK.Units.GisDefs.VarToBoolean(left) || LorlaRel.NDK.Units.GisDefs.VarToBoolean(right)
							)
						);
					break;
				default:
					Borland.Vcl.Units.SysUtils.Abort();
					break;
			}
		}

		/// <summary>
		/// Replaces the top operand with its boolean negation; any operator other than Not aborts.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ApplyNot(
			[System.Runtime.InteropServices.In] SqlQueryEvaluator.CharValue op
		) {
			OperandStacks.EntryStack
				stack = OperandStack
				;

			object
				value = ResolveValue(stack.Pop())
				;
			if ( op == SqlQueryEvaluator.CharValue.Not ) {
				stack.PushValue(
					Borland.Vcl.VariantHelper.op_Implicit(
						!LorlaRel.NDK.Units.GisDefs.VarToBoolean(value)
						)
					);
			} else {
				Borland.Vcl.Units.SysUtils.Abort();
			}
		}

		/// <summary>
		/// Replaces the top operand with whether it is null. An Unassigned value is not null, so it
		/// tests false under IsNull.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ApplyNullTest(
			[System.Runtime.InteropServices.In] SqlQueryEvaluator.CharValue op
		) {
			OperandStacks.EntryStack
				stack = OperandStack
				;

			object
				value = ResolveValue(stack.Pop())
				;

			switch (op) {
				case SqlQueryEvaluator.CharValue.IsNull :
					stack.PushValue(
						Borland.Vcl.VariantHelper.op_Implicit(Borland.Vcl.Units.Variants.VarIsNull(value))
						);
					break;
				case SqlQueryEvaluator.CharValue.IsNotNull :
					stack.PushValue(
						Borland.Vcl.VariantHelper.op_Implicit(!Borland.Vcl.Units.Variants.VarIsNull(value))
						);
					break;
				default:
					Borland.Vcl.Units.SysUtils.Abort();
					break;
			}
		}

		/// <summary>
		/// Handles LIKE: the pattern is on top, and the value to test lies under it. The pattern
		/// entry must be a function token, which indexes Functions; anything else aborts before the
		/// match is attempted.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ApplyPredicate(
			[System.Runtime.InteropServices.In] SqlQueryEvaluator.CharValue op
		) {
			OperandStacks.EntryStack
				stack = OperandStack
				;
			Entries.Item3
				pattern = stack.Pop()
				;
			App.Searching.ShiftOrSearcher
				searcher
				;

			object
				value = ResolveValue(stack.Pop())
				;
			if ( pattern.Kind == SqlQueryEvaluator.EntryKind.Function ) {
				searcher = Functions[Borland.Vcl.VariantHelper.op_Implicit(pattern.Value)];
			} else {
				searcher = null;
				Borland.Vcl.Units.SysUtils.Abort();
			}
			if ( op == SqlQueryEvaluator.CharValue.Like ) {
				stack.PushValue(
					Borland.Vcl.VariantHelper.op_Implicit(
						searcher.Matches(value)
						)
					);
			} else {
				Borland.Vcl.Units.SysUtils.Abort();
			}
		}

		/// <summary>
		/// Evaluates IN by gathering every entry above the In marker, then testing the value below
		/// that marker against each gathered entry in turn. The list comes off in reverse and is
		/// pushed onto InListStack, so popping it restores source order. For x IN (1, 2, 3) with x
		/// = 2, the stack 2, marker, 1, 2, 3 matches on the second item. The outcome is pushed as a
		/// boolean.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		EvaluateInList(
			
		) {
			InListStack.Reset();

			object
				item
				;
			Entries.Item3
				entry
				;
			OperandStacks.EntryStack
				stack = OperandStack
				;
			while ( !OperandStack.IsEmpty() ) {
				entry = stack.Pop();
				// The first Operator-kind entry is treated as the marker pushed by ProcessOperator
				// for In, and it is discarded here.
				if ( entry.Kind == SqlQueryEvaluator.EntryKind.Operator ) {
					break;
				}
				InListStack.Push(entry);
			}

			object
				value = ResolveValue(stack.Pop())
				;

			bool
				found = false;
			while ( !InListStack.IsEmpty() ) {
				try {
					item = ResolveValue(InListStack.Pop());
					// As in ApplyComparison, the string side is converted to the other's type. A
					// converted value replaces value itself, so later items are compared against
					// the converted form.
					if ( LorlaRel.NDK.Units.GisDefs.IsVariantString(item) ) {
						item = Borland.Vcl.Units.Variants.VarAsType(
							item,
							Borland.Vcl.Units.Variants.VarType(value)
							);
					} else if ( LorlaRel.NDK.Units.GisDefs.IsVariantString(value) ) {
						value = Borland.Vcl.Units.Variants.VarAsType(
							value,
							Borland.Vcl.Units.Variants.VarType(item)
							);
					}

					if ( LorlaRel.NDK.Units.GisDefs.VarEqual(value, item) ) {
						found = true;

						Borland.Delphi.Units.System.ExceptionObject = null;
						break;
					}
				}

				catch ( System.Exception
					ex )
				{
					// Any conversion failure pushes false immediately, even if a later item would
					// have matched.
					Borland.Delphi.Units.System.ExceptionObject = ex;

					stack.PushValue(
						Borland.Vcl.VariantHelper.op_Implicit(false)
						);
					Borland.Delphi.Units.System.ExceptionObject = null;
					return;
				}
			}
			stack.PushValue(
				Borland.Vcl.VariantHelper.op_Implicit(found)
				);
		}

		/// <summary>
		/// Field tokens return the current column value loaded by Evaluate; every other kind
		/// returns its stored value unchanged, including the raw index of a function token.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][return: Borland.Vcl.Variant] internal object
		ResolveValue(
			[System.Runtime.InteropServices.In] Entries.Item3 token
		) {
			if ( token.Kind == SqlQueryEvaluator.EntryKind.Field ) {
				return Columns[Borland.Vcl.VariantHelper.op_Implicit(token.Value)].Value;
			}
			return token.Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		PushOperand(
			[System.Runtime.InteropServices.In] Entries.Item3 token
		) {
			OperandStack.Push(token);
		}

		/// <summary>
		/// Feeds one operator into the precedence stack. A deferred operator is simply pushed;
		/// otherwise pending operators are popped and applied until a lower-ranked one, an
		/// OpenParen or Begin is reached. End reduces everything and stops cleanly only when it
		/// pops Begin.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void
		ProcessOperator(
			[System.Runtime.InteropServices.In] SqlQueryEvaluator.CharValue op
		) {
			ItemStacks.ItemStack
				stack = OperatorStack
				;

			if ( (op == SqlQueryEvaluator.CharValue.Begin) || (op == SqlQueryEvaluator.CharValue.OpenParen) ) {
				stack.Push(op);
				return;
			}

			// Precedence follows the numeric order of SqlQueryEvaluator.CharValue. An operator ranking above the
			// pending one is deferred; otherwise pending operators of equal or higher rank are
			// reduced first, so equal ranks group to the left. Reordering the enum changes how
			// every query groups.
			if ( (stack.Peek() < op) && (op != SqlQueryEvaluator.CharValue.End) ) {
				stack.Push(op);

				// In also drops a marker onto the operand stack, so EvaluateInList can tell where
				// the list items begin.
				if ( op == SqlQueryEvaluator.CharValue.In ) {
					OperandStack.PushChar(op);
				}
				return;
			}

			while ( (stack.Peek() >= op) || (op == SqlQueryEvaluator.CharValue.End) ) {
				SqlQueryEvaluator.CharValue
					top = stack.Pop()
					;
				// Popping Begin ends processing at once, and op is not pushed. This is how End
				// leaves an empty operator stack.
				if ( top == SqlQueryEvaluator.CharValue.Begin ) {
					return;
				}
				// An OpenParen stops the reduction and is dropped. A CloseParen is then not pushed
				// either, so the matched pair disappears.
				if ( top == SqlQueryEvaluator.CharValue.OpenParen ) {
					break;
				}
				switch (top) {
					case SqlQueryEvaluator.CharValue.And :
					case SqlQueryEvaluator.CharValue.Or :
						ApplyLogical(top);
						break;
					case SqlQueryEvaluator.CharValue.Not :
						ApplyNot(top);
						break;
					case SqlQueryEvaluator.CharValue.IsNull :
					case SqlQueryEvaluator.CharValue.IsNotNull :
						ApplyNullTest(top);
						break;
					case SqlQueryEvaluator.CharValue.Equal :
					case SqlQueryEvaluator.CharValue.NotEqual :
					case SqlQueryEvaluator.CharValue.Less :
					case SqlQueryEvaluator.CharValue.LessOrEqual :
					case SqlQueryEvaluator.CharValue.Greater :
					case SqlQueryEvaluator.CharValue.GreaterOrEqual :
						ApplyComparison(top);
						break;
					case SqlQueryEvaluator.CharValue.Like :
						ApplyPredicate(top);
						break;
					case SqlQueryEvaluator.CharValue.In :
						EvaluateInList();
						break;
					case SqlQueryEvaluator.CharValue.UnaryPlus :
					case SqlQueryEvaluator.CharValue.UnaryMinus :
						ApplyUnaryMinus(top);
						break;
					case SqlQueryEvaluator.CharValue.Add :
					case SqlQueryEvaluator.CharValue.Subtract :
					case SqlQueryEvaluator.CharValue.Multiply :
					case SqlQueryEvaluator.CharValue.Divide :
						ApplyArithmetic(top);
						break;
					default:
						Borland.Vcl.Units.SysUtils.Abort();
						break;
				}
			}

			if ( (op != SqlQueryEvaluator.CharValue.CloseParen) && (op != SqlQueryEvaluator.CharValue.OpenParen) ) {
				stack.Push(op);
			}
			// If End stopped at an OpenParen instead of Begin, End is pushed above the leftovers
			// and the stack is non-empty, so an unmatched '(' aborts.
			if ( (op == SqlQueryEvaluator.CharValue.End) && !OperatorStack.IsEmpty() ) {
				Borland.Vcl.Units.SysUtils.Abort();
			}
		}

		/// <summary>
		/// Allocates every collection empty. Source, Position and the delegates are left unset
		/// until parsing or Evaluate supplies them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public
		WhereClauseEvaluator(
			
		) {
			ValueStack = new Inventory.ItemList();

			Columns = new Lookup.LookupList();

			Functions = new DocumentCollections.DocumentList();

			OperandStack = new OperandStacks.EntryStack();

			OperatorStack = new ItemStacks.ItemStack();

			InListStack = new OperandStacks.EntryStack();
		}

		/// <summary>
		/// Frees each owned collection the first time only. Later calls do nothing because
		/// IsDisposed is set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public
		virtual void
		Dispose(
			
		) {
			if ( !IsDisposed ) {
				ValueStack.Free();

				Columns.Free();

				Functions.Free();

				OperandStack.Dispose();

				OperatorStack.Free();

				InListStack.Dispose();
				IsDisposed = true;
			}
		}

		/// <summary>
		/// Marks every column as unbound, so the next Evaluate calls BindFunction again for each
		/// one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void
		ResetFieldIndices(
			
		) {
			int
				count = Columns.Count
				;
			for ( int i = 0; i < count; i++ ) {
				Columns[i].Tag = -1;
			}
		}

		/// <summary>
		/// Evaluates the parsed filter for one record. It loads each column's value, replays
		/// ValueStack through the operator machinery, and returns the resolved top operand. It
		/// returns Unassigned when a column yields Unassigned or no operand remains. The delegates
		/// are stored on the instance and replace earlier ones.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][return: Borland.Vcl.Variant] public
		object
		Evaluate(
			[System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_SqlQueryFieldFun fieldFunction,
			[System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_SqlQueryBindFun bindFunction,
			[System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_SqlQueryFieldBindFun fieldBindFunction,
			[System.Runtime.InteropServices.In] object shape,
			[System.Runtime.InteropServices.In] int cursor
		) {
			Entries.Item3
				entry
				,
				top
				;
			object
				value
				,
				result = Borland.Vcl.Units.Variants.Unassigned();
			OperandStack.Reset();
			OperatorStack.Reset();

			FieldFunction = fieldFunction;
			BindFunction = bindFunction;
			FieldBindFunction = fieldBindFunction;

			int
				columnCount = Columns.Count;
			for ( int i = 0; i < columnCount; i++ ) {
				value = Borland.Vcl.Units.Variants.Null();
				// FieldFunction takes priority. Otherwise, a column is bound once through
				// BindFunction, while its Tag is still below zero, and its value is then read with
				// FieldBindFunction. With no usable delegate the value stays Null.
				if ( FieldFunction != null ) {
					if ( shape != null ) {
						value = FieldFunction(
							(shape as LorlaRel.NDK.DRAROVEL_Shape).Uid,
							Columns.get_Strings(i)
							);
					} else {
						value = FieldFunction(-1, Columns.get_Strings(i));
					}
				} else {
					if ( (Columns[i].Tag < 0) && (BindFunction != null) ) {
						Columns[i].Tag = BindFunction(Columns.get_Strings(i), cursor);
					}
					if ( FieldBindFunction != null ) {
						value = FieldBindFunction(shape, Columns[i].Tag, cursor);
					}
				}
				// Null is a normal value that the operators handle. An Unassigned value instead
				// stops evaluation at once and returns Unassigned for the whole record.
				if ( Borland.Vcl.Units.Variants.VarIsEmpty(value) ) {
					return result;
				}

				Columns[i].Value = value;
			}

			int
				tokenCount = ValueStack.Count;
			for ( int i = 0; i < tokenCount; i++ ) {
				entry = ValueStack[i];
				if ( entry.Kind == SqlQueryEvaluator.EntryKind.Operator ) {
					// When exactly one operator is pending, an AND over a constant equal to false
					// with no OR anywhere after it, or an OR over a constant equal to true, already
					// fixes the outcome, so it is returned without processing further tokens. A
					// later OR ranks below the AND and can still make the whole filter true.
					if ( OperatorStack.Count == 1 ) {
						if ( LorlaRel.NDK.Units.GisDefs.VarEqual(
							entry.Value,
							Borland.Vcl.VariantHelper.op_Implicit((int)SqlQueryEvaluator.CharValue.And)
							) ) {
							top = OperandStack.Peek();

							if ( (top != null) && (top.Kind == SqlQueryEvaluator.EntryKind.Constant) &&
								 (Borland.Vcl.Units.Variants.VarType(top.Value) == 11) &&
								 LorlaRel.NDK.Units.GisDefs.VarEqual(top.Value, Borland.Vcl.VariantHelper.op_Implicit(false)) ) {
								bool
									orFollows = false;
								for ( int j = i + 1; ( j < tokenCount ) && !orFollows; j++ ) {
									orFollows = (ValueStack[j].Kind == SqlQueryEvaluator.EntryKind.Operator) &&
										LorlaRel.NDK.Units.GisDefs.VarEqual(
											ValueStack[j].Value,
											Borland.Vcl.VariantHelper.op_Implicit((int)SqlQueryEvaluator.CharValue.Or)
											);
								}

								if ( !orFollows ) {
									return Borland.Vcl.VariantHelper.op_Implicit(false);
								}
							}
						} else if ( LorlaRel.NDK.Units.GisDefs.VarEqual(
							entry.Value,
							Borland.Vcl.VariantHelper.op_Implicit((int)SqlQueryEvaluator.CharValue.Or)
							) ) {
							top = OperandStack.Peek();

							if ( (top != null) && (top.Kind == SqlQueryEvaluator.EntryKind.Constant) &&
								 (Borland.Vcl.Units.Variants.VarType(top.Value) == 11) &&
								 LorlaRel.NDK.Units.GisDefs.VarEqual(top.Value, Borland.Vcl.VariantHelper.op_Implicit(true)) ) {
								return Borland.Vcl.VariantHelper.op_Implicit(true);
							}
						}
					}

					// Operator tokens hold the CharValue as a number; it passes through a byte
					// cast, so values above 255 would not map back correctly.
					ProcessOperator(
						(SqlQueryEvaluator.CharValue)
						(byte)Borland.Vcl.VariantHelper.op_Implicit(
							entry.Value
							)
						);
				} else {
					PushOperand(entry);
				}
			}
			// End flushes all pending operators. A null Peek afterwards, meaning no operand
			// remains, leaves the result Unassigned.
			ProcessOperator(SqlQueryEvaluator.CharValue.End);
			entry = OperandStack.Peek();
			if ( entry != null ) {
				result = ResolveValue(entry);
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void
		DestroyInstance(
			
		) {
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))] public
		Borland.Delphi.ComponentClassType
		GetClassType(
			
		) {
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// This and the following static helpers forward class-reference queries for the given
		/// metaclass to TObjectHelper and return its answer unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][Borland.Delphi.TMethod(4U)] public static
		string
		GetClassName(
			EvaluatorMetaclass metaclass
		) {
			return Borland.Delphi.TObjectHelper.ClassName(metaclass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][Borland.Delphi.TMethod(4U)] public static
		bool
		IsClassNamed(
			EvaluatorMetaclass metaclass,
			[System.Runtime.InteropServices.In] string name
		) {
			return Borland.Delphi.TObjectHelper.ClassNameIs(metaclass, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][Borland.Delphi.TMethod(4U)][return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))] public static
		Borland.Delphi.ComponentClassType
		GetParentClass(
			EvaluatorMetaclass metaclass
		) {
			return Borland.Delphi.TObjectHelper.ClassParent(metaclass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][Borland.Delphi.TMethod(4U)] public static
		System.Type
		GetClassInfo(
			EvaluatorMetaclass metaclass
		) {
			return Borland.Delphi.TObjectHelper.ClassInfo(metaclass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][Borland.Delphi.TMethod(4U)] public static
		bool
		InheritsFromClass(
			EvaluatorMetaclass metaclass,
			Borland.Delphi.ComponentClassType parent
		) {
			return Borland.Delphi.TObjectHelper.InheritsFrom(metaclass, parent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][Borland.Delphi.TMethod(4U)] public static
		System.Reflection.MemberInfo
		FindMethod(
			EvaluatorMetaclass metaclass,
			[System.Runtime.InteropServices.In] string name
		) {
			return Borland.Delphi.TObjectHelper.MethodAddress(metaclass, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][Borland.Delphi.TMethod(4U)] public static
		string
		GetMethodName(
			EvaluatorMetaclass metaclass,
			System.Reflection.MemberInfo method
		) {
			return Borland.Delphi.TObjectHelper.MethodName(metaclass, method);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public
		object
		GetFieldAddress(
			[System.Runtime.InteropServices.In] string name
		) {
			return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void
		DispatchMessage(
			ref object message
		) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
		}

		/// <summary>
		/// Forces the GisSqlQuery class constructor to run before this class is first used, so its
		/// static state is ready.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static
		WhereClauseEvaluator(
			
		) {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(
					LorlaRel.NDK.Units.GisSqlQuery
				).TypeHandle
				);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private static
		Borland.Delphi.TDateTime
		Today(
			
		) {
			// Current local date with the time part set to midnight, converted to TDateTime.
			return (Borland.Delphi.TDateTime)System.DateTime.Now.Date;
		}

		/// <summary>
		/// Treats two doubles as equal when they differ by at most 1e-12 times the smaller
		/// magnitude, with a floor of 1e-12. For example, 1e6 and 1e6 + 1e-7 match because the
		/// tolerance is 1e-6, but 1 and 1.000001 do not.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private static
		bool
		SameValue(
			[System.Runtime.InteropServices.In][Borland.Delphi.Extended] double _a,
			[System.Runtime.InteropServices.In][Borland.Delphi.Extended] double _b
		) {
			double
				absA = System.Math.Abs(_a)
				,
				absB = System.Math.Abs(_b)
				;

			double
				epsilon = System.Math.Max(System.Math.Min(absA, absB) * 1e-12, 1e-12)
				;

			if ( _a > _b ) {
				return (_a - _b) <= epsilon;
			}
			return (_b - _a) <= epsilon;
		}

		/// <summary>
		/// Returns 0 for values within SameValue tolerance, -1 or 1 by order, and -2 only when none
		/// hold, as happens with NaN. Callers compare the result against zero, so -2 reads as less.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private static
		int
		CompareValue(
			[System.Runtime.InteropServices.In][Borland.Delphi.Extended] double _a,
			[System.Runtime.InteropServices.In][Borland.Delphi.Extended] double _b
		) {
			if ( SameValue(_a, _b) ) {
				return 0;
			} else if ( _a < _b ) {
				return -1;
			} else if ( _a > _b ) {
				return 1;
			}
			return -2;
		}

		/// <summary>
		/// Class-reference object for WhereClauseEvaluator. Its constructor records the evaluator's
		/// type handle, its static constructor builds SharedInstance and then runs the evaluator's
		/// class constructor, and CreateInstance returns a new evaluator with empty collections.
		/// </summary>
		[System.CLSCompliant(false)] [System.Runtime.InteropServices.ComVisible(false)] public class
			EvaluatorMetaclass : Borland.Delphi.ComponentClassType {

			public static WhereClauseEvaluator.EvaluatorMetaclass
				SharedInstance
				;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public
			EvaluatorMetaclass(
				
			) {
				FInstanceTypeHandle = typeof(WhereClauseEvaluator).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static
			EvaluatorMetaclass(
				
			) {
				SharedInstance = new WhereClauseEvaluator.EvaluatorMetaclass();

				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					typeof(
						WhereClauseEvaluator
					).TypeHandle
					);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual
			object
			CreateInstance(
				
			) {
				return new WhereClauseEvaluator();
			}
		}
	}
}
