using System.Runtime.CompilerServices;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl
{
	public partial class TParser
	{
		private static bool IsIdentStart(byte C)
		{
			return (C >= (byte)'A' && C <= (byte)'Z') || (C >= (byte)'a' && C <= (byte)'z') || C == (byte)'_';
		}

		private static bool IsDigit(byte C)
		{
			return C >= (byte)'0' && C <= (byte)'9';
		}

		private void InvalidString()
		{
			Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SInvalidString"));
		}

		/// <summary>
		/// Scans the next token of the text form of a component: a symbol (1), a string (2) made
		/// of 'quoted' parts and #nnn characters, an integer (3, also $hex), a float (4, with an
		/// optional c/d/s type letter) or a wide string (5, when a #nnn code is above 127); any
		/// other character is its own token, #0 the end. A string is decoded in place into the
		/// buffer, between tokenStart and tokenEnd.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public char NextToken()
		{
			char Result;
			SkipBlanks();
			int P = position;
			tokenStart = P;
			byte C = buffer[P];
			if (IsIdentStart(C))
			{
				P++;
				while (IsIdentStart(buffer[P]) || IsDigit(buffer[P]))
					P++;
				Result = (char)1;
			}
			else if (C == (byte)'#' || C == (byte)'\'')
			{
				bool LIsWide = false;
				int LStart = P;
				// First pass: find out whether a character needs a wide string.
				while (true)
				{
					if (buffer[P] == (byte)'#')
					{
						P++;
						int I = 0;
						while (IsDigit(buffer[P]))
						{
							I = I * 10 + (buffer[P] - (byte)'0');
							P++;
						}
						if (I > 127)
							LIsWide = true;
					}
					else if (buffer[P] == (byte)'\'')
					{
						P++;
						while (true)
						{
							byte B = buffer[P];
							if (B == 0 || B == 10 || B == 13)
								InvalidString();
							if (B == (byte)'\'')
							{
								P++;
								if (buffer[P] != (byte)'\'')
									break;
							}
							P++;
						}
					}
					else
						break;
				}
				// Second pass: decode.
				P = LStart;
				int S = LStart;
				StringBuilder LWide = LIsWide ? new StringBuilder() : null;
				while (true)
				{
					if (buffer[P] == (byte)'#')
					{
						P++;
						int I = 0;
						while (IsDigit(buffer[P]))
						{
							I = I * 10 + (buffer[P] - (byte)'0');
							P++;
						}
						if (LIsWide)
							LWide.Append((char)(ushort)I);
						else
							buffer[S++] = (byte)I;
					}
					else if (buffer[P] == (byte)'\'')
					{
						P++;
						while (true)
						{
							byte B = buffer[P];
							if (B == 0 || B == 10 || B == 13)
								InvalidString();
							if (B == (byte)'\'')
							{
								P++;
								if (buffer[P] != (byte)'\'')
									break;
							}
							if (LIsWide)
								LWide.Append((char)buffer[P]);
							else
								buffer[S++] = buffer[P];
							P++;
						}
					}
					else
						break;
				}
				tokenEnd = S;
				if (LIsWide)
				{
					wideToken = LWide.ToString();
					Result = (char)5;
				}
				else
					Result = (char)2;
			}
			else if (C == (byte)'$')
			{
				P++;
				while (IsDigit(buffer[P]) || (buffer[P] >= (byte)'A' && buffer[P] <= (byte)'F') || (buffer[P] >= (byte)'a' && buffer[P] <= (byte)'f'))
					P++;
				Result = (char)3;
			}
			else if (C == (byte)'-' || IsDigit(C))
			{
				P++;
				while (IsDigit(buffer[P]))
					P++;
				Result = (char)3;
				while (IsDigit(buffer[P]) || buffer[P] == (byte)'.' || buffer[P] == (byte)'e' || buffer[P] == (byte)'E' || buffer[P] == (byte)'+' || buffer[P] == (byte)'-')
				{
					P++;
					Result = (char)4;
				}
				byte LType = buffer[P];
				if (LType == (byte)'c' || LType == (byte)'C' || LType == (byte)'d' || LType == (byte)'D' || LType == (byte)'s' || LType == (byte)'S')
				{
					Result = (char)4;
					floatType = (char)LType;
					P++;
				}
				else
					floatType = (char)0;
			}
			else
			{
				Result = (char)C;
				if (Result != (char)0)
					P++;
			}
			position = P;
			currentToken = Result;
			return Result;
		}
	}
}
