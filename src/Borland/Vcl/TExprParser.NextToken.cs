using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	public partial class TExprParser
	{
		/// <summary>The character at the 1-based position P, or #0 past the end of the text.</summary>
		private char CharAt(int P)
		{
			return ExprText != null && P >= 1 && P <= ExprText.Length ? ExprText[P - 1] : '\0';
		}

		private static bool IsLetter(char C)
		{
			return (C >= 'A' && C <= 'Z') || (C >= 'a' && C <= 'z') || C == '_' || C >= (char)0x81;
		}

		private int SkipBlanksAt(int P)
		{
			while (CharAt(P) != '\0' && CharAt(P) <= ' ')
				P++;
			return P;
		}

		private int SkipLettersAt(int P)
		{
			char C = CharAt(P);
			while ((C >= 'A' && C <= 'Z') || (C >= 'a' && C <= 'z'))
			{
				P++;
				C = CharAt(P);
			}
			return P;
		}

		/// <summary>
		/// Reads the next token of the filter text from Position: a name or keyword (LIKE, IN,
		/// IS NULL, IS NOT NULL), a [bracketed name], a 'quoted' literal (with '' for a quote), a
		/// number (a minus sign after an operand is the operator instead), an operator or
		/// parenthesis, or the end. A /* comment */ before the token is skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void NextToken()
		{
			PreviousToken = Token;
			TokenValue = "";
			int P = SkipBlanksAt(Position);
			if (CharAt(P) == '/' && CharAt(P + 1) == '*')
			{
				P += 2;
				while (CharAt(P) != '\0' && CharAt(P) != '*')
					P++;
				if (CharAt(P) == '*' && CharAt(P + 1) == '/')
					P += 2;
				else
					Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Borland.Vcl.Units.DBConsts.SExprInvalidChar), new object[] { CharAt(P) }, null);
			}
			P = SkipBlanksAt(P);
			StartPosition = P;
			int LStart;
			char C = CharAt(P);
			if (IsLetter(C))
			{
				LStart = P;
				P++;
				C = CharAt(P);
				while (IsLetter(C) || (C >= '0' && C <= '9') || C == '.' || C == '[' || C == ']')
				{
					P++;
					C = CharAt(P);
				}
				TokenValue = ExprText.Substring(LStart - 1, P - LStart);
				Token = TExprToken.etSymbol;
				if (string.Compare(TokenValue, "LIKE", true) == 0)
					Token = TExprToken.etLIKE;
				else if (string.Compare(TokenValue, "IN", true) == 0)
					Token = TExprToken.etIN;
				else if (string.Compare(TokenValue, "IS", true) == 0)
				{
					P = SkipBlanksAt(P);
					LStart = P;
					P = SkipLettersAt(P);
					TokenValue = ExprText.Substring(LStart - 1, P - LStart);
					if (string.Compare(TokenValue, "NOT", true) == 0)
					{
						P = SkipBlanksAt(P);
						LStart = P;
						P = SkipLettersAt(P);
						TokenValue = ExprText.Substring(LStart - 1, P - LStart);
						if (string.Compare(TokenValue, "NULL", true) == 0)
							Token = TExprToken.etISNOTNULL;
						else
							Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Borland.Vcl.Units.DBConsts.SInvalidKeywordUse), null);
					}
					else if (string.Compare(TokenValue, "NULL", true) == 0)
						Token = TExprToken.etISNULL;
					else
						Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Borland.Vcl.Units.DBConsts.SInvalidKeywordUse), null);
				}
			}
			else
			{
				switch (C)
				{
					case '[':
						P++;
						LStart = P;
						while (CharAt(P) != '\0' && CharAt(P) != ']')
							P++;
						if (CharAt(P) == '\0')
							Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Borland.Vcl.Units.DBConsts.SExprNameError), null);
						TokenValue = ExprText.Substring(LStart - 1, P - LStart);
						Token = TExprToken.etName;
						P++;
						break;
					case '\'':
						P++;
						System.Text.StringBuilder LText = new System.Text.StringBuilder();
						while (true)
						{
							if (CharAt(P) == '\0')
								Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Borland.Vcl.Units.DBConsts.SExprStringError), null);
							if (CharAt(P) == '\'')
							{
								P++;
								if (CharAt(P) != '\'')
									break;
							}
							LText.Append(CharAt(P));
							P++;
						}
						TokenValue = LText.ToString();
						Token = TExprToken.etLiteral;
						UseFloatLiterals = false;
						break;
					case '-':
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
						if (PreviousToken != TExprToken.etLiteral && PreviousToken != TExprToken.etName
							&& PreviousToken != TExprToken.etSymbol && PreviousToken != TExprToken.etRParen)
						{
							LStart = P;
							P++;
							char LSep = string.IsNullOrEmpty(DecimalSeparator) ? '.' : DecimalSeparator[0];
							C = CharAt(P);
							while ((C >= '0' && C <= '9') || C == LSep || C == 'e' || C == 'E' || C == '+' || C == '-')
							{
								P++;
								C = CharAt(P);
							}
							// A decimal comma directly before a blank separates list items.
							if (CharAt(P - 1) == ',' && LSep == ',' && CharAt(P) == ' ')
								P--;
							TokenValue = ExprText.Substring(LStart - 1, P - LStart);
							Token = TExprToken.etLiteral;
							UseFloatLiterals = true;
						}
						else
						{
							Token = TExprToken.etSUB;
							P++;
						}
						break;
					case '(':
						P++;
						Token = TExprToken.etLParen;
						break;
					case ')':
						P++;
						Token = TExprToken.etRParen;
						break;
					case '<':
						P++;
						if (CharAt(P) == '=')
						{
							P++;
							Token = TExprToken.etLE;
						}
						else if (CharAt(P) == '>')
						{
							P++;
							Token = TExprToken.etNE;
						}
						else
							Token = TExprToken.etLT;
						break;
					case '=':
						P++;
						Token = TExprToken.etEQ;
						break;
					case '>':
						P++;
						if (CharAt(P) == '=')
						{
							P++;
							Token = TExprToken.etGE;
						}
						else
							Token = TExprToken.etGT;
						break;
					case '+':
						P++;
						Token = TExprToken.etADD;
						break;
					case '*':
						P++;
						Token = TExprToken.etMUL;
						break;
					case '/':
						P++;
						Token = TExprToken.etDIV;
						break;
					case ',':
						P++;
						Token = TExprToken.etComma;
						break;
					case '\0':
						Token = TExprToken.etEnd;
						break;
					default:
						Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Borland.Vcl.Units.DBConsts.SExprInvalidChar), new object[] { C }, null);
						break;
				}
			}
			Position = P;
		}
	}
}
