using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
	
	/// <summary>
	/// Expression parser for filters.
	/// </summary>
	[Borland.Delphi.TUnitName( "Borland.Vcl.DBCommon" )]
	public partial class TExprParser : System.IDisposable
	{
		/// <summary>
		/// Captured from SysUtils when the parser is created.
		/// </summary>
		internal string DecimalSeparator;
		/// <summary>
		/// Expression.
		/// </summary>
		internal TFilterExpr FilterExpr;
		/// <summary>
		/// Field map.
		/// </summary>
		internal byte[] FieldMapData;
		/// <summary>
		/// Source data.
		/// </summary>
		internal string ExprText;
		/// <summary>
		/// Scan position.
		/// </summary>
		internal int Position;
		/// <summary>
		/// Start position of the current token.
		/// </summary>
		internal int StartPosition;
		/// <summary>
		/// Token string.
		/// </summary>
		internal string TokenValue;
		/// <summary>
		/// Alternative true value.
		/// </summary>
		internal string TrueLiteral;
		/// <summary>
		/// Alternative false value.
		/// </summary>
		internal string FalseLiteral;
		/// <summary>
		/// Current token.
		/// </summary>
		internal TExprToken Token;
		/// <summary>
		/// Saved token.
		/// </summary>
		internal TExprToken PreviousToken;
		/// <summary>
		/// Binary data.
		/// </summary>
		internal byte[] FilterDataBuffer;
		/// <summary>
		/// Contains floating numeric value.
		/// </summary>
		internal bool UseFloatLiterals;
		/// <summary>
		/// Size in bytes.
		/// </summary>
		internal int DataSizeValue;
		/// <summary>
		/// Parser options.
		/// </summary>
		internal TParserOptions Options;
		/// <summary>
		/// Name of the field that receives the expression.
		/// </summary>
		internal string CurrentFieldName;
		/// <summary>
		/// Data set.
		/// </summary>
		internal TDataSet DataSet;
		/// <summary>
		/// Dependent fields.
		/// </summary>
		internal TBits DepFields;
		/// <summary>
		/// Set by Dispose so later calls do not free FilterExpr again.
		/// </summary>
		protected internal bool Disposed_;
		
		/// <summary>
		/// Checks whether an opening parenthesis follows.
		/// </summary>
		/// <returns>Boolean</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool PeekOpenParen()
		{
			bool result;
			int pos;

			pos = Position;
			// Skips characters with codes 1 to 32 without moving Position; a NUL character stops
			// the skip. For example, text "x (y" with Position 2 skips the space and finds "(" at
			// position 3, returning true. Null text returns false.
			while(
				pos <= (ExprText != null ? ExprText.Length : 0) &&
				ExprText[pos - 1] > '\0' && ExprText[pos - 1] <= 32
			)
			 {
				pos++;
			}
			result = (
				pos <= (ExprText != null ? ExprText.Length : 0) &&
				ExprText[pos - 1] == '('
			);
			return result;
		}

		/// <summary>
		/// Parses OR expression.
		/// </summary>
		/// <returns>Expression part.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TExprNode ParseOrExpr()
		{
			TExprNode result;

			result = ParseAndExpr();
			// Left-associative: "A OR B OR C" nests as ((A OR B) OR C). Each new node is boolean
			// and its scope is rechecked.
			while( IsSymbol( Strings.ResourceStrings.ResolveString(622986) ) )
			 {
				NextToken();
				result = FilterExpr.NewNode(
					TExprNodeKind.enOperator,
					TCANOperator.coOR,
					Borland.Vcl.Units.Variants.Unassigned(),
					result,
					ParseAndExpr()
				);
				PropagateScope(
					result,
					result.FLeft,
					result.FRight
				);
				result.FDataType = TFieldType.ftBoolean;
			}
			return result;
		}

		/// <summary>
		/// Parses AND expression.
		/// </summary>
		/// <returns>Expression part.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TExprNode ParseAndExpr()
		{
			TExprNode result;

			result = ParseNotExpr();
			// Binds tighter than OR because each operand is parsed at the NOT level.
			while( IsSymbol( Strings.ResourceStrings.ResolveString(622994) ) )
			 {
				NextToken();
				result = FilterExpr.NewNode(
					TExprNodeKind.enOperator,
					TCANOperator.coAND,
					Borland.Vcl.Units.Variants.Unassigned(),
					result,
					ParseNotExpr()
				);
				PropagateScope(
					result,
					result.FLeft,
					result.FRight
				);
				result.FDataType = TFieldType.ftBoolean;
			}
			return result;
		}

		/// <summary>
		/// Parses NOT expression.
		/// </summary>
		/// <returns>Expression part.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TExprNode ParseNotExpr()
		{
			TExprNode result;

			// The operand is a single comparison, so NOT binds tighter than AND and OR; negating a
			// compound needs parentheses.
			if( IsSymbol( Strings.ResourceStrings.ResolveString(623004) ) )
			 {
				NextToken();
				result = FilterExpr.NewNode(
					TExprNodeKind.enOperator,
					TCANOperator.coNOT,
					Borland.Vcl.Units.Variants.Unassigned(),
					ParseComparison(),
					null
				);
				result.FDataType = TFieldType.ftBoolean;
			}
			else
			 {
				result = ParseComparison();
			}
			// This recomputes the scope from the node's children, so field and aggregate mixing is
			// rejected on this path too.
			PropagateScope(
				result,
				result.FLeft,
				result.FRight
			);
			return result;
		}

		/// <summary>
		/// Parses comparison.
		/// </summary>
		/// <returns>Expression part.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TExprNode ParseComparison()
		{
			TExprNode result;
			TExprNode right;
			TExprNode left;
			TCANOperator compop;
			bool checkTypes;
			bool invalidTypes;

			left = ParseAdditive();
			if(
				( Token >= TExprToken.etEQ && Token <= TExprToken.etLT ) ||
				Token == TExprToken.etLIKE ||
				Token == TExprToken.etISNULL ||
				Token == TExprToken.etISNOTNULL ||
				Token == TExprToken.etIN
			)
			 {
				switch(Token)
				 {
					case TExprToken.etEQ:
					case TExprToken.etNE:
					case TExprToken.etGE:
					case TExprToken.etLE:
					case TExprToken.etGT:
					case TExprToken.etLT:
						// ReverseComparisonOperators is indexed by the token's offset from etEQ,
						// so etEQ through etLT must stay contiguous and in the table's order.
						compop = Borland.Vcl.Units.DBCommon.ReverseComparisonOperators[
							Token - TExprToken.etEQ
						];
						break;
					case TExprToken.etLIKE:
						compop = TCANOperator.coLIKE;
						break;
					case TExprToken.etISNULL:
						compop = TCANOperator.coISBLANK;
						break;
					case TExprToken.etISNOTNULL:
						compop = TCANOperator.coNOTBLANK;
						break;
					case TExprToken.etIN:
						compop = TCANOperator.coIN;
						break;
					default:
						compop = TCANOperator.coNOTDEFINED;
						break;
				} //switch
				NextToken();
				// From here on, `right` holds the left-hand operand and `result` the right-hand
				// one. `left` is reused for the new comparison node that is returned.
				right = left;
				if( compop == TCANOperator.coIN )
				 {
					if( Token != TExprToken.etLParen )
					 {
						Borland.Vcl.Units.Db.DatabaseErrorFmt(
							Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(623014) ),
							new object[]{
								GetTokenText()
							},
							null
						);
					}
					// Consumes the opening parenthesis checked just above.
					NextToken();
					left = FilterExpr.NewNode(
						TExprNodeKind.enOperator,
						TCANOperator.coIN,
						Borland.Vcl.Units.Variants.Unassigned(),
						right,
						null
					);
					left.FDataType = TFieldType.ftBoolean;
					// An empty list "()" raises. The loop stops at the closing parenthesis or at
					// end of text; ending without the parenthesis raises after the loop.
					if( Token != TExprToken.etRParen )
					 {
						left.FArgs = new TList();
						do
						 {
							result = ParseOrExpr();
							// Each list item facing a date/time operand takes its type, as the
							// scalar comparisons below do.
							if( Borland.Vcl.Units.DBCommon.IsDateTimeFieldType( right.FDataType ) )
							 {
								result.FDataType = right.FDataType;
							}
							left.FArgs.Add( result );
							if( Token != TExprToken.etComma && Token != TExprToken.etRParen )
							 {
								Borland.Vcl.Units.Db.DatabaseErrorFmt(
									Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(623086) ),
									new object[]{
										GetTokenText()
									},
									null
								);
							}
							if( Token == TExprToken.etComma )
							 {
								NextToken();
							}
						}
						while(
							!(Token == TExprToken.etRParen || Token == TExprToken.etEnd)
						);
						if( Token != TExprToken.etRParen )
						 {
							Borland.Vcl.Units.Db.DatabaseErrorFmt(
								Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(623172) ),
								new object[]{
									GetTokenText()
								},
								null
							);
						}
						NextToken();
					}
					else
					 {
						Borland.Vcl.Units.Db.DatabaseError(
							Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(623244) ),
							null
						);
					}
				}
				else
				 {
					// Null tests take no right operand, so the node has only a left child and the
					// type checks are skipped.
					if( compop == TCANOperator.coISBLANK || compop == TCANOperator.coNOTBLANK )
					 {
						result = null;
					}
					else
					 {
						result = ParseAdditive();
					}
					left = FilterExpr.NewNode(
						TExprNodeKind.enOperator,
						compop,
						Borland.Vcl.Units.Variants.Unassigned(),
						right,
						result
					);
					if( result != null )
					 {
						// A constant compared with a field takes the field's type and size, so the
						// literal is encoded as that field's type rather than as string or float.
						if( right.FKind == TExprNodeKind.enField && result.FKind == TExprNodeKind.enConst )
						 {
							result.FDataType = right.FDataType;
							result.FDataSize = right.FDataSize;
						}
						else if( result.FKind == TExprNodeKind.enField && right.FKind == TExprNodeKind.enConst )
						 {
							right.FDataType = result.FDataType;
							right.FDataSize = result.FDataSize;
						}
					}
					checkTypes = compop != TCANOperator.coISBLANK && compop != TCANOperator.coNOTBLANK;
					switch(right.FDataType)
					 {
						case TFieldType.ftBlob:
						case TFieldType.ftMemo:
						case TFieldType.ftGraphic:
						case TFieldType.ftFmtMemo:
						case TFieldType.ftParadoxOle:
						case TFieldType.ftDBaseOle:
						case TFieldType.ftTypedBinary:
						case TFieldType.ftOraBlob:
						case TFieldType.ftOraClob:
							// LIKE on a blob or memo-type operand is allowed. A constant pattern
							// is retyped to string and the type check below is skipped. Every
							// other comparison involving these types raises.
							if( compop == TCANOperator.coLIKE )
							 {
								if( result.FKind == TExprNodeKind.enConst )
								 {
									result.FDataType = TFieldType.ftString;
								}
								checkTypes = false;
							}
							break;
					} //switch
					if( checkTypes )
					 {
						invalidTypes = false;
						switch(right.FDataType)
						 {
							case TFieldType.ftBytes:
							case TFieldType.ftBlob:
							case TFieldType.ftMemo:
							case TFieldType.ftGraphic:
							case TFieldType.ftFmtMemo:
							case TFieldType.ftParadoxOle:
							case TFieldType.ftDBaseOle:
							case TFieldType.ftTypedBinary:
							case TFieldType.ftOraBlob:
							case TFieldType.ftOraClob:
								invalidTypes = true;
								break;
						} //switch
						if( !invalidTypes && result != null )
						 {
							switch(result.FDataType)
							 {
								case TFieldType.ftBytes:
								case TFieldType.ftBlob:
								case TFieldType.ftMemo:
								case TFieldType.ftGraphic:
								case TFieldType.ftFmtMemo:
								case TFieldType.ftParadoxOle:
								case TFieldType.ftDBaseOle:
								case TFieldType.ftTypedBinary:
								case TFieldType.ftOraBlob:
								case TFieldType.ftOraClob:
									invalidTypes = true;
									break;
							} //switch
						}
						if( invalidTypes )
						 {
							Borland.Vcl.Units.Db.DatabaseError(
								Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(623322) ),
								null
							);
						}
					}
					left.FDataType = TFieldType.ftBoolean;
					if( result != null )
					 {
						// A string-like operand facing a date/time operand takes that date/time
						// type, in either direction, so text literals compare as dates.
						if(
							Borland.Vcl.Units.DBCommon.IsDateTimeFieldType( right.FDataType ) &&
							( result.FDataType == TFieldType.ftString ||
							result.FDataType == TFieldType.ftFixedChar ||
							result.FDataType == TFieldType.ftWideString ||
							result.FDataType == TFieldType.ftGuid )
						)
						 {
							result.FDataType = right.FDataType;
						}
						else
						 if(
							Borland.Vcl.Units.DBCommon.IsDateTimeFieldType( result.FDataType ) &&
							( right.FDataType == TFieldType.ftString ||
							right.FDataType == TFieldType.ftFixedChar ||
							right.FDataType == TFieldType.ftWideString ||
							right.FDataType == TFieldType.ftGuid )
						)
						 {
							right.FDataType = result.FDataType;
						}
					}
					PropagateScope(
						left,
						right,
						result
					);
				}
			}
			return left;
		}

		/// <summary>
		/// Parses addition and subtraction.
		/// </summary>
		/// <returns>Expression part.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TExprNode ParseAdditive()
		{
			TExprNode result;
			TExprNode oper2;
			TExprNode oper1;
			TCANOperator arithop;

			result = ParseMultiplicative();
			// Left-associative: "a - b - c" builds ((a - b) - c).
			while(
				Token >= TExprToken.etADD && Token <= TExprToken.etSUB
			)
			 {
				// Arithmetic is accepted only with poExtSyntax; without it the first + or -
				// raises.
				if(
					( Options & TParserOptions.poExtSyntax ) == 0
				)
				 {
					Borland.Vcl.Units.Db.DatabaseError(
						Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(623392) ),
						null
					);
				}
				// ArithmeticOperators is indexed by the offset from etADD, so etADD and etSUB must
				// stay adjacent and in table order.
				arithop = Borland.Vcl.Units.DBCommon.ArithmeticOperators[
					Token - TExprToken.etADD
				];
				oper1 = result;
				NextToken();
				oper2 = ParseMultiplicative();
				result = FilterExpr.NewNode(
					TExprNodeKind.enOperator,
					arithop,
					Borland.Vcl.Units.Variants.Unassigned(),
					oper1,
					oper2
				);
				ResolveArithmeticType( result );
				PropagateScope(
					result,
					oper1,
					oper2
				);
			}
			return result;
		}

		/// <summary>
		/// Parses multiplication.
		/// </summary>
		/// <returns>Expression part.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TExprNode ParseMultiplicative()
		{
			TExprNode result;
			TExprNode oper2;
			TExprNode oper1;
			TCANOperator arithop;

			result = ParsePrimary();
			while(
				Token >= TExprToken.etMUL && Token <= TExprToken.etDIV
			)
			 {
				if(
					( Options & TParserOptions.poExtSyntax ) == 0
				)
				 {
					Borland.Vcl.Units.Db.DatabaseError(
						Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(623462) ),
						null
					);
				}
				// This also indexes from etADD, not etMUL, so the table must have entries at the
				// offsets of etMUL and etDIV from etADD.
				arithop = Borland.Vcl.Units.DBCommon.ArithmeticOperators[
					Token - TExprToken.etADD
				];
				oper1 = result;
				NextToken();
				oper2 = ParsePrimary();
				result = FilterExpr.NewNode(
					TExprNodeKind.enOperator,
					arithop,
					Borland.Vcl.Units.Variants.Unassigned(),
					oper1,
					oper2
				);
				ResolveArithmeticType( result );
				PropagateScope(
					result,
					oper1,
					oper2
				);
			}
			return result;
		}

		/// <summary>
		/// Parses an atom.
		/// </summary>
		/// <returns>Expression part.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TExprNode ParsePrimary()
		{
			TExprNode result;
			string funcname;

			switch(Token)
			 {
				case TExprToken.etSymbol:
					// A symbol counts as a call only with extended syntax, a following "(" and a
					// known function name. Otherwise it falls through to the keyword constants and
					// finally to a field name, so a field may share a function's name when no "("
					// follows.
					if(
						( ( Options & TParserOptions.poExtSyntax ) != 0 ) &&
						PeekOpenParen() && IsFunctionName( TokenValue )
					)
					 {
						funcname = TokenValue;
						NextToken();
						if( Token != TExprToken.etLParen )
						 {
							Borland.Vcl.Units.Db.DatabaseErrorFmt(
								Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(623532) ),
								new object[]{
									GetTokenText()
								},
								null
							);
						}
						NextToken();
						// One function name followed by "*" is replaced by another name and the
						// "*" consumed, so the starred form needs no argument list.
						if(
							Borland.Vcl.Units.SysUtils.CompareText(
							funcname, Strings.ResourceStrings.ResolveString(623604) ) == 0 &&
							Token == TExprToken.etMUL
						)
						 {
							funcname = Strings.ResourceStrings.ResolveString(623618);
							NextToken();
						}
						result = FilterExpr.NewNode(
							TExprNodeKind.enFunc,
							TCANOperator.coNOTDEFINED,
							VariantHelper.op_Implicit(funcname),
							null,
							null
						);
						// Arguments are full OR expressions separated by commas. "()" leaves FArgs
						// null, which ResolveFunctionType accepts for only two names.
						if( Token != TExprToken.etRParen )
						 {
							result.FArgs = new TList();
							do
							 {
								result.FArgs.Add( ParseOrExpr() );
								if( Token != TExprToken.etComma && Token != TExprToken.etRParen )
								 {
									Borland.Vcl.Units.Db.DatabaseErrorFmt(
										Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(623638) ),
										new object[]{
											GetTokenText()
										},
										null
									);
								}
								if( Token == TExprToken.etComma )
								 {
									NextToken();
								}
							}
							while(
								!(Token == TExprToken.etRParen || Token == TExprToken.etEnd)
							);
						}
						else
						 {
							result.FArgs = null;
						}
						// TExprNode type
						ResolveFunctionType( result );
					}
					else
					 if( IsSymbol( Strings.ResourceStrings.ResolveString(623724) ) )
					 {
						result = FilterExpr.NewNode(
							TExprNodeKind.enConst,
							TCANOperator.coNOTDEFINED,
							Borland.Vcl.Units.Variants.Null(),
							null,
							null
						);
						result.FScopeKind = TExprScopeKind.skConst;
					}
					else
					 if( IsSymbol( TrueLiteral ) )
					 {
						// True and false are stored as the integers 1 and 0 with constant scope.
						result = FilterExpr.NewNode(
							TExprNodeKind.enConst,
							TCANOperator.coNOTDEFINED,
							VariantHelper.op_Implicit((sbyte)1),
							null,
							null
						);
						result.FScopeKind = TExprScopeKind.skConst;
					}
					else
					 if( IsSymbol( FalseLiteral ) )
					 {
						result = FilterExpr.NewNode(
							TExprNodeKind.enConst,
							TCANOperator.coNOTDEFINED,
							VariantHelper.op_Implicit((sbyte)0),
							null,
							null
						);
						result.FScopeKind = TExprScopeKind.skConst;
					}
					else
					 {
						result = FilterExpr.NewNode(
							TExprNodeKind.enField,
							TCANOperator.coNOTDEFINED,
							VariantHelper.op_Implicit(TokenValue),
							null,
							null
						);
						result.FScopeKind = TExprScopeKind.skField;
					}
					break;
				case TExprToken.etName:
					result = FilterExpr.NewNode(
						TExprNodeKind.enField,
						TCANOperator.coNOTDEFINED,
						VariantHelper.op_Implicit(TokenValue),
						null,
						null
					);
					result.FScopeKind = TExprScopeKind.skField;
					break;
				case TExprToken.etLiteral:
					result = FilterExpr.NewNode(
						TExprNodeKind.enConst,
						TCANOperator.coNOTDEFINED,
						VariantHelper.op_Implicit(TokenValue),
						null,
						null
					);
					// A literal is typed float or string by the UseFloatLiterals flag; a
					// comparison with a field may retype it afterwards.
					if(UseFloatLiterals)
					 {
						result.FDataType = TFieldType.ftFloat;
					}
					else
					 {
						result.FDataType = TFieldType.ftString;
					}
					result.FScopeKind = TExprScopeKind.skConst;
					break;
				case TExprToken.etLParen:
					NextToken();
					result = ParseOrExpr();
					if( Token != TExprToken.etRParen )
					 {
						Borland.Vcl.Units.Db.DatabaseErrorFmt(
							Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(623736) ),
							new object[]{
								GetTokenText()
							},
							null
						);
					}
					break;
				default:
					Borland.Vcl.Units.Db.DatabaseErrorFmt(
						Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(623808) ),
						new object[]{
							GetTokenText()
						},
						null
					);
					result = null;
					break;
			} //switch
			// Consumes the last token of the primary: the name or literal, or the closing
			// parenthesis of a group or call.
			NextToken();
			return result;
		}

		/// <summary>
		/// Translate position into error text.
		/// </summary>
		/// <returns>String</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetTokenText()
		{
			string result;

			// Equal positions mean an empty token, such as end of text, so a resource message
			// replaces the excerpt. Otherwise the excerpt has Position - StartPosition characters;
			// for example, 5 and 8 give three.
			if( Position == StartPosition )
			 {
				result = Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(623880) );
			}
			else
			 {
				result = Borland.Delphi.Units.System.CopyStringPart(
					ExprText,
					StartPosition,
					Position - StartPosition
				);
				result = Strings.ResourceStrings.ResolveString(623950) + result + Strings.ResourceStrings.ResolveString(623956);
			}
			return result;
		}

		/// <summary>
		/// Check token for symbol.
		/// </summary>
		/// <param name="symbol">String</param>
		/// <returns>Boolean</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsSymbol( [In] string symbol )
		{
			bool result;

			// Only symbol tokens can match, compared case-insensitively, so a name or literal
			// token never reads as a keyword.
			result = (
				Token == TExprToken.etSymbol &&
				Borland.Vcl.Units.SysUtils.CompareText(
				TokenValue,
				symbol ) == 0
			);
			return result;
		}

		/// <summary>
		/// Check if function is supported by expression.
		/// </summary>
		/// <param name="name">String</param>
		/// <returns>Boolean</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsFunctionName( [In] string name )
		{
			bool result;

			// The supported function names, compared case-insensitively.
			result = (
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(623962) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(623976) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(623990) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624012) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624024) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624044) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624066) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624078) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624092) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624102) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624114) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624130) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624146) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624164) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624176) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624188) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624198) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624208) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624218) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				name, Strings.ResourceStrings.ResolveString(624228) ) == 0
			);
			return result;
		}

		/// <summary>
		/// Determine TExprNode type.
		/// </summary>
		/// <param name="node">Node</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ResolveFunctionType( TExprNode node )
		{
			string FuncSym;

			// Functions not named below keep string type.
			node.FDataType = TFieldType.ftString;
			FuncSym = Borland.Vcl.Units.Variants.VarToStr( node.FData );
			// Every function except these two requires at least one argument.
			if(
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624242) ) != 0 &&
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624262) ) != 0
			)
			 {
				if( node.FArgs == null || node.FArgs.Count == 0 )
				 {
					Borland.Vcl.Units.Db.DatabaseError(
						Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(624280) ),
						null
					);
				}
			}
			// By default the node takes the first argument's scope; the branches below may
			// override it.
			if( node.FArgs != null && node.FArgs.Count > 0 )
			 {
				node.FScopeKind = ( (
					node.FArgs[ 0 ]
				) as TExprNode ).FScopeKind;
			}
			// These aggregate groups mark the node aggregate whatever the argument's scope.
			// PropagateScope and the aggregate-mode check depend on this.
			if(
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624350) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624360) ) == 0
			)
			 {
				node.FDataType = TFieldType.ftFloat;
				node.FScopeKind = TExprScopeKind.skAgg;
			}
			else
			 if(
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624370) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624380) ) == 0
			)
			 {
				// This pair returns the type of its first argument.
				node.FDataType = ( (
					node.FArgs[ 0 ]
				) as TExprNode ).FDataType;
				node.FScopeKind = TExprScopeKind.skAgg;
			}
			else
			 if(
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624390) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624404) ) == 0
			)
			 {
				node.FDataType = TFieldType.ftInteger;
				node.FScopeKind = TExprScopeKind.skAgg;
			}
			else
			 if(
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624424) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624436) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624450) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624460) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624472) ) == 0 ||
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624488) ) == 0
			)
			 {
				node.FDataType = TFieldType.ftInteger;
				node.FScopeKind = ( (
					node.FArgs[ 0 ]
				) as TExprNode ).FScopeKind;
			}
			else
			 if(
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624504) ) == 0
			)
			 {
				// This function yields a date-time constant regardless of arguments.
				node.FDataType = TFieldType.ftDateTime;
				node.FScopeKind = TExprScopeKind.skConst;
			}
			else
			 if(
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624522) ) == 0
			)
			 {
				node.FDataType = TFieldType.ftDate;
				node.FScopeKind = ( (
					node.FArgs[ 0 ]
				) as TExprNode ).FScopeKind;
			}
			else
			 if(
				Borland.Vcl.Units.SysUtils.CompareText(
				FuncSym, Strings.ResourceStrings.ResolveString(624534) ) == 0
			)
			 {
				node.FDataType = TFieldType.ftTime;
				node.FScopeKind = ( (
					node.FArgs[ 0 ]
				) as TExprNode ).FScopeKind;
			}
		}

		/// <summary>
		/// Determine TExprNode type.
		/// </summary>
		/// <param name="node">Node</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ResolveArithmeticType( TExprNode node )
		{
			bool leftIsString;
			bool rightIsString;

			leftIsString = (
				node.FLeft.FDataType == TFieldType.ftString ||
				node.FLeft.FDataType == TFieldType.ftFixedChar ||
				node.FLeft.FDataType == TFieldType.ftWideString ||
				node.FLeft.FDataType == TFieldType.ftGuid
			);
			rightIsString = (
				node.FRight.FDataType == TFieldType.ftString ||
				node.FRight.FDataType == TFieldType.ftFixedChar ||
				node.FRight.FDataType == TFieldType.ftWideString ||
				node.FRight.FDataType == TFieldType.ftGuid
			);
			// Two numeric operands always give float, even integer with integer.
			if(
				Borland.Vcl.Units.DBCommon.IsNumericFieldType( node.FLeft.FDataType ) &&
				Borland.Vcl.Units.DBCommon.IsNumericFieldType( node.FRight.FDataType )
			)
			 {
				node.FDataType = TFieldType.ftFloat;
			}
			else
			 if(
				leftIsString &&
				rightIsString &&
				node.FOperator == TCANOperator.coADD
			)
			 {
				node.FDataType = TFieldType.ftString;
			}
			else
			 if(
				Borland.Vcl.Units.DBCommon.IsDateTimeFieldType( node.FLeft.FDataType ) &&
				Borland.Vcl.Units.DBCommon.IsNumericFieldType( node.FRight.FDataType ) &&
				node.FOperator == TCANOperator.coADD
			)
			 {
				// Date/time plus number gives date-time; date/time minus number keeps the left
				// type. For example, a date field minus 7 stays a date.
				node.FDataType = TFieldType.ftDateTime;
			}
			else
			 if(
				Borland.Vcl.Units.DBCommon.IsDateTimeFieldType( node.FLeft.FDataType ) &&
				Borland.Vcl.Units.DBCommon.IsNumericFieldType( node.FRight.FDataType ) &&
				node.FOperator == TCANOperator.coSUB
			)
			 {
				node.FDataType = node.FLeft.FDataType;
			}
			else
			 if(
				Borland.Vcl.Units.DBCommon.IsDateTimeFieldType( node.FLeft.FDataType ) &&
				Borland.Vcl.Units.DBCommon.IsDateTimeFieldType( node.FRight.FDataType ) &&
				node.FOperator == TCANOperator.coSUB
			)
			 {
				// Date/time minus date/time gives float; a string minus date/time first retypes
				// the string to that date/time type.
				node.FDataType = TFieldType.ftFloat;
			}
			else
			 if(
				leftIsString &&
				Borland.Vcl.Units.DBCommon.IsDateTimeFieldType( node.FRight.FDataType ) &&
				node.FOperator == TCANOperator.coSUB
			)
			 {
				node.FLeft.FDataType = node.FRight.FDataType;
				node.FDataType = TFieldType.ftFloat;
			}
			else
			 if(
				leftIsString &&
				Borland.Vcl.Units.DBCommon.IsNumericFieldType( node.FRight.FDataType ) &&
				node.FLeft.FKind == TExprNodeKind.enConst
			)
			 {
				// A string constant facing a number is retyped to date-time.
				node.FLeft.FDataType = TFieldType.ftDateTime;
			}
			else
			 {
				// Any other pairing raises, for example string times number, or a string field
				// minus a number.
				Borland.Vcl.Units.Db.DatabaseError(
					Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(624546) ),
					null
				);
			}
		}

		/// <summary>
		/// Calculate node scope from suboperands scopes.
		/// </summary>
		/// <param name="node">TExprNode</param>
		/// <param name="left">Left</param>
		/// <param name="right">Right</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void PropagateScope( TExprNode node, TExprNode left, TExprNode right )
		{
			if( !(left == null && right == null) )
			 {
				// A unary node takes its only operand's scope. A node with no children keeps its
				// own.
				if( right == null )
				 {
					node.FScopeKind = left.FScopeKind;
				}
				else
				 {
					// A per-record operand cannot be combined with an aggregate; for example, a
					// field plus an aggregate raises.
					if(
						( left.FScopeKind == TExprScopeKind.skField &&
						right.FScopeKind == TExprScopeKind.skAgg )
						|| (
						left.FScopeKind == TExprScopeKind.skAgg &&
						right.FScopeKind == TExprScopeKind.skField )
					)
					 {
						Borland.Vcl.Units.Db.DatabaseError(
							Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(624616) ),
							null
						);
					}
					// Const with const stays const. Otherwise any aggregate makes the node
					// aggregate, and any field makes it per-record. Pairings matching none of
					// these leave the node's scope unchanged.
					if(
						left.FScopeKind == TExprScopeKind.skConst &&
						right.FScopeKind == TExprScopeKind.skConst
					)
					 {
						node.FScopeKind = TExprScopeKind.skConst;
					}
					else
					 if(
						left.FScopeKind == TExprScopeKind.skAgg ||
						right.FScopeKind == TExprScopeKind.skAgg
					)
					 {
						node.FScopeKind = TExprScopeKind.skAgg;
					}
					else
					 if(
						left.FScopeKind == TExprScopeKind.skField ||
						right.FScopeKind == TExprScopeKind.skField
					)
					 {
						node.FScopeKind = TExprScopeKind.skField;
					}
				}
			}
		}

		/// <summary>
		/// Create expression parser
		/// </summary>
		/// <param name="DataSet">Table with records</param>
		/// <param name="Text">Filter text</param>
		/// <param name="Options">Text preferences</param>
		/// <param name="ParserOptions">Type of parser</param>
		/// <param name="FieldName">Destination field</param>
		/// <param name="DepFields">Included fields</param>
		/// <param name="FieldMap">Conversion mapping</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TExprParser( TDataSet DataSet, [In] string Text, TFilterOptions Options, TParserOptions ParserOptions, [In] string FieldName, TBits DepFields, byte[] FieldMap )
		{
			if( FieldMap != null )
			 {
				// The map is cloned so later changes to the caller's array do not reach this
				// parser.
				FieldMap = (byte[])( FieldMap.Clone() );
			}
			// FieldMapData is always 42 bytes, all zero when no map is given. A supplied map must
			// hold at least 42 bytes, or Array.Copy throws ArgumentException.
			FieldMapData = new byte[
				42
			];
			DecimalSeparator = Borland.Vcl.Units.SysUtils.DecimalSeparator;
			if( FieldMap != null )
			 {
				Array.Copy(
					FieldMap,
					FieldMapData,
					42
				);
			}
			// The alternative true and false words come from resources and are matched
			// case-insensitively through IsSymbol.
			TrueLiteral = Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(624688) );
			FalseLiteral = Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(624752) );
			this.DataSet = DataSet;
			this.DepFields = DepFields;
			// This FilterExpr receives the cloned map itself, while SetExprParams builds its own
			// from the fixed-size copy.
			FilterExpr = new TFilterExpr(
				DataSet,
				Options,
				ParserOptions,
				FieldName,
				DepFields,
				FieldMap
			);
			// Empty text skips parsing, leaving FilterData null and DataSize 0 until SetExprParams
			// is called.
			if(
				Borland.Delphi.Units.System.CompareStrings( Text, "" ) != 0
			)
			 {
				SetExprParams(
					Text,
					Options,
					ParserOptions,
					FieldName
				);
			}
		}

		/// <summary>
		/// Remove memory occupied by an object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			// Calls after the first do nothing; FreeAndNil leaves FilterExpr null.
			if(!( Disposed_ ))
			 {
				object tmpObject = FilterExpr;
				Borland.Vcl.Units.SysUtils.FreeAndNil( ref tmpObject );
				FilterExpr = ( tmpObject ) as TFilterExpr;
				Disposed_ = true;
			}
		}


		/// <summary>
		/// Create expression parser
		/// </summary>
		/// <param name="Text">Filter text</param>
		/// <param name="Options">Text preferences</param>
		/// <param name="ParserOptions">Type of parser</param>
		/// <param name="FieldName">Destination field</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetExprParams( [In] string Text, TFilterOptions Options, TParserOptions ParserOptions, [In] string FieldName )
		{
			// Options is stored before parsing because the arithmetic and function rules read it.
			this.Options = ParserOptions;
			// The previous expression object is freed before a new one is built for this text.
			if( FilterExpr != null )
			{
				FilterExpr.Free();
			}
			// FilterExpr is replaced before parsing because every node is allocated through it.
			FilterExpr = new TFilterExpr(
				DataSet,
				Options,
				ParserOptions,
				FieldName,
				DepFields,
				FieldMapData
			);
			ExprText = Text;
			// Scan positions are 1-based; ExprText is read at Position - 1.
			Position = 1;
			CurrentFieldName = FieldName;
			// Primes Token. Every parse routine expects Token to hold the next unconsumed token.
			NextToken();
			TExprNode rootNode = ParseOrExpr();
			// The whole text must be consumed; any token left after the top-level expression
			// raises.
			if( Token != TExprToken.etEnd )
			 {
				Borland.Vcl.Units.Db.DatabaseError(
					Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(624818) ),
					null
				);
			}
			// Aggregate mode requires an aggregate root and plain mode forbids one. A purely
			// per-record expression therefore fails here in aggregate mode.
			if(
				( ( this.Options & TParserOptions.poAggregate ) != 0 ) &&
				rootNode.FScopeKind != TExprScopeKind.skAgg
			)
			 {
				Borland.Vcl.Units.Db.DatabaseError(
					Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(624896) ),
					null
				);
			}
			if(
				( ( this.Options & TParserOptions.poAggregate ) == 0 ) &&
				rootNode.FScopeKind == TExprScopeKind.skAgg
			)
			 {
				Borland.Vcl.Units.Db.DatabaseError(
					Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(624964) ),
					null
				);
			}
			if(
				( ParserOptions & TParserOptions.poDefaultExpr ) != 0
			)
			 {
				TExprNode FieldNode = FilterExpr.NewNode(
					TExprNodeKind.enField,
					TCANOperator.coNOTDEFINED,
					VariantHelper.op_Implicit(CurrentFieldName),
					null,
					null
				);
				// A string-like result assigned to a date/time or boolean field takes the field's
				// type, so a quoted literal can serve as such a default.
				if(
					Borland.Vcl.Units.DBCommon.IsDateTimeFieldType( FieldNode.FDataType ) ||
					FieldNode.FDataType == TFieldType.ftBoolean
				)
				 {
					if(
						rootNode.FDataType == TFieldType.ftString ||
						rootNode.FDataType == TFieldType.ftFixedChar ||
						rootNode.FDataType == TFieldType.ftWideString ||
						rootNode.FDataType == TFieldType.ftGuid
					)
					 {
						rootNode.FDataType = FieldNode.FDataType;
					}
				}
				// These checks pass only when both sides are date/time, both numeric, both
				// string-like (string, fixed char, wide string, GUID) or both boolean. Any other
				// pairing raises. The retype just above runs first, so a quoted literal can meet
				// the date/time or boolean case.
				if(
					!Borland.Vcl.Units.DBCommon.IsDateTimeFieldType( FieldNode.FDataType ) ||
					!Borland.Vcl.Units.DBCommon.IsDateTimeFieldType( rootNode.FDataType )
				)
				 {
					if(
						!Borland.Vcl.Units.DBCommon.IsNumericFieldType( FieldNode.FDataType ) ||
						!Borland.Vcl.Units.DBCommon.IsNumericFieldType( rootNode.FDataType )
					)
					 {
						if(
							!(
							( FieldNode.FDataType == TFieldType.ftString ||
							FieldNode.FDataType == TFieldType.ftFixedChar ||
							FieldNode.FDataType == TFieldType.ftWideString ||
							FieldNode.FDataType == TFieldType.ftGuid ) &&
							( rootNode.FDataType == TFieldType.ftString ||
							rootNode.FDataType == TFieldType.ftFixedChar ||
							rootNode.FDataType == TFieldType.ftWideString ||
							rootNode.FDataType == TFieldType.ftGuid )
							) &&
							( FieldNode.FDataType != TFieldType.ftBoolean ||
							rootNode.FDataType != TFieldType.ftBoolean )
						)
						 {
							Borland.Vcl.Units.Db.DatabaseError(
								Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(625042) ),
								null
							);
						}
					}
				}
				// In default-expression mode the root becomes an assign node. The parsed value is
				// its left child and the target field its right, so the buffer carries an
				// assignment rather than a bare value.
				rootNode = FilterExpr.NewNode(
					TExprNodeKind.enOperator,
					TCANOperator.coASSIGN,
					Borland.Vcl.Units.Variants.Unassigned(),
					rootNode,
					FieldNode
				);
			}
			// A filter, meaning neither aggregate nor default value, must evaluate to boolean.
			if(
				( ( this.Options & TParserOptions.poAggregate ) == 0 ) &&
				( ( ParserOptions & TParserOptions.poDefaultExpr ) == 0 ) &&
				rootNode.FDataType != TFieldType.ftBoolean
			)
			 {
				Borland.Vcl.Units.Db.DatabaseError(
					Borland.Delphi.Units.System.LoadResStringForType( typeof( Borland.Vcl.Units.DBConsts ), Strings.ResourceStrings.ResolveString(625112) ),
					null
				);
			}
			// Replaces the previous buffer and size, which FilterData and DataSize then report.
			FilterDataBuffer = FilterExpr.GetFilterData( rootNode );
			DataSizeValue = FilterExpr.BufferSize;
		}

		/// <summary>
		/// Get filter data.
		/// </summary>
		[Browsable( false )]
		public byte[] FilterData
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				byte[] result;

				// Returns the internal array itself, not a copy.
				result = FilterDataBuffer;
				return result;
			}
		}

		/// <summary>
		/// Get filter size.
		/// </summary>
		[Browsable( false )]
		public int DataSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int result;

				result = DataSizeValue;
				return result;
			}
		}

		/// <summary>
		/// Destroys an instance of the TObject class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free( this );
		}


		/// <summary>
		/// Provides information about class.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType( this );
		}


		/// <summary>
		/// Provides information about class.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static string ClassName( TExprParser.ExprParserFactory Self )
		{
			return TObjectHelper.ClassName( Self );
		}


		/// <summary>
		/// Provides information about class.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static bool ClassNameIs( TExprParser.ExprParserFactory Self, [In] string Name )
		{
			return TObjectHelper.ClassNameIs( Self, Name );
		}


		/// <summary>
		/// Provides information about class.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static ComponentClassType ClassParent( TExprParser.ExprParserFactory Self )
		{
			return TObjectHelper.ClassParent( Self );
		}

		/// <summary>
		/// Provides information about class.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static Type ClassInfo( TExprParser.ExprParserFactory Self )
		{
			return TObjectHelper.ClassInfo( Self );
		}


		/// <summary>
		/// Provides information about class.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static bool InheritsFrom( TExprParser.ExprParserFactory Self, ComponentClassType AClass )
		{
			return TObjectHelper.InheritsFrom( Self, AClass );
		}


		/// <summary>
		/// Provides information about class.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static MemberInfo MethodAddress( TExprParser.ExprParserFactory Self, [In] string AName )
		{
			return TObjectHelper.MethodAddress( Self, AName );
		}


		/// <summary>
		/// Provides information about class.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static string MethodName( TExprParser.ExprParserFactory Self, MemberInfo ACode )
		{
			return TObjectHelper.MethodName( Self, ACode );
		}


		/// <summary>
		/// Provides information about class.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress( [In] string AName )
		{
			return TObjectHelper.FieldAddress( this, AName );
		}


		/// <summary>
		/// Provides information about class.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch( ref object Message )
		{
			TObjectHelper.Dispatch( this, ref Message );
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		static TExprParser()
		{
			// Forces DBCommon's static tables, used by the operator lookups, to be initialized
			// before any parser exists.
			RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.DBCommon ).TypeHandle );
		}


		/// <summary>
		/// Skip white spaces.
		/// </summary>
		/// <param name="parser">Instance</param>
		/// <param name="scan">Scan state</param>
		/// <param name="whiteSpace">Set of chars</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SkipWhiteSpace( [In] TExprParser parser, [In] ref App.Sizes.SizeValue scan, byte[] whiteSpace )
		{
			// scan.Width is the current 1-based position and scan.Height the last one. Width
			// advances past characters in the set and past any character at or above 256, stopping
			// at the first other character or beyond Height.
			if( scan.Width <= scan.Height )
			 {
				do
				 {
					if(
						parser.ExprText[scan.Width - 1] >= 256 ||
						Borland.Delphi.Units.System.SetContains(
						whiteSpace,
						parser.ExprText[scan.Width - 1],
						32 )
					)
					 {
						scan.Width = scan.Width + 1;
					}
					else
					 {
						break;
					}
				}
				while(
					scan.Width <= scan.Height
				);
			}
		}

		/// <summary>
		/// Class reference that creates expression parsers.
		/// </summary>
		[CLSCompliant( false )]
		[ComVisible( false )]
		public class ExprParserFactory : ComponentClassType
		{
			public static TExprParser.ExprParserFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ExprParserFactory()
			{
				FInstanceTypeHandle = typeof( TExprParser ).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ExprParserFactory()
			{
				// The shared instance is created before TExprParser's static constructor is forced
				// to run.
				Instance = new TExprParser.ExprParserFactory();
				RuntimeHelpers.RunClassConstructor( typeof( TExprParser ).TypeHandle );
			}

			/// <summary>
			/// Create expression parser
			/// </summary>
			/// <param name="DataSet">Table with records</param>
			/// <param name="Text">Filter text</param>
			/// <param name="Options">Text preferences</param>
			/// <param name="ParserOptions">Type of parser</param>
			/// <param name="FieldName">Destination field</param>
			/// <param name="DepFields">Included fields</param>
			/// <param name="FieldMap">Conversion mapping</param>
			/// <returns>New parser.</returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance( TDataSet DataSet, [In] string Text, TFilterOptions Options, TParserOptions ParserOptions, [In] string FieldName, TBits DepFields, byte[] FieldMap )
			{
				object result;

				// The map is cloned here and again by the constructor.
				if( FieldMap != null )
				 {
					FieldMap = (byte[])( FieldMap.Clone() );
				}
				result = new TExprParser(
					DataSet,
					Text,
					Options,
					ParserOptions,
					FieldName,
					DepFields,
					FieldMap
				);
				return result;
			}
		} //class ExprParserFactory
	} //class TExprParser

}
