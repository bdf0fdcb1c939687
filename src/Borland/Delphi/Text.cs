using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Runtime.CompilerServices;

namespace Borland.Delphi
{
	/// <summary>
	/// Class with all text device functionality
	/// </summary>
	[TUnitName("Borland.Delphi.System")]
	public partial class Text
	{
		public ushort Mode;        // Mode of device
		public ushort Flags;       // Flags for device
		public ITextDeviceFactory Factory;   // If the device is User defined 
		public System.IO.TextReader Reader;     // The reader part of the device
		public System.IO.TextWriter Writer;     // The writer part of the device
		public string Filename;     // filename for the device
		public static TTextLineBreakStyle DefaultTextLineBreakStyle;
		// What WriteBoolean writes for each value.
		public const string TrueString = "TRUE";
		public const string FalseString = "FALSE";

		// Static constructor
		static Text()
		{
			// Forces the Units.System class constructor to run first, so the runtime state that
			// this class reads (such as fmInput, fmOutput and SetInOutRes) is set up before any
			// Text member is used.
			RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);

			DefaultTextLineBreakStyle = TTextLineBreakStyle.tlbsCRLF;
		}

		/// <summary>
		/// Writes Count spaces to the output device.
		/// </summary>
		/// <param name="Count">Amount of spaces to write</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void WriteSpaces(int Count)
		{
			// A zero or negative Count writes nothing. This is what makes a Width narrower than
			// the value fall back to unpadded output.
			if (Count > 0)
				Writer.Write(new String(' ', Count));
		}

		#region "Generic Procedures and Functions"
		// Procedures and Functions that are the same for AnsiString and WideStrings
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Flush()
		{
			if (this.Writer != null)
				this.Writer.Flush();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Eof()
		{	
			// Without a Reader, Eof is false. This differs from Eoln, which is also false without
			// a Reader but true when an open reader is empty.
			return (((this.Reader != null) && (this.Reader.Peek() == -1)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Eoln()
		{
			// Char 26 counts as end of line as well as CR and LF, so a Ctrl-Z terminator stops
			// line-oriented reads.
			bool Eoln = false;
			if (this.Reader != null)
			{
				int tmpInt = this.Reader.Peek();
				if (tmpInt != -1)
				{
					char tmpChar = (char)tmpInt;
					switch (tmpChar)
					{
						case (char)13:
						case (char)10:
						case (char)26:
							Eoln = true;
							break;
						default :
							Eoln = false;
							break;
					}

				}
				else
					Eoln = true;            // Stream empty so return true, Eof() need to be called
			}
			return Eoln;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SeekEof()
		{
			// Reader must not be null here. Unlike Eof, this method does not guard against a
			// missing reader and does not check Mode.
			int tmp = this.Reader.Peek();
			char tmpChar = (char)tmp;
			// Consumes whitespace and control characters (code 32 or below), but stops at char 26
			// so the terminator is left unread. For example, "  \r\n7" stops with '7' next.
			while ((tmpChar != 26) && (tmpChar <= 32) && (tmp != -1))
			{
				this.Reader.Read();
				tmp = this.Reader.Peek();
				tmpChar = (char)tmp;
			}
			return ((tmpChar == 26) || (tmp == -1));
		}

		// Skips leading blanks and returns true if at end of line.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SeekEoln()
		{
			bool retValue = false;
			if (this.Mode == Units.System.fmInput)
			{   
				char tmpChar = (char)this.Reader.Peek();
				if (tmpChar <= 32)
				{
					do
					{
						// Line-break characters are not consumed, so a following ReadLn still sees
						// the end of line.
						if ((tmpChar == (char)13) || (tmpChar == (char)10) || (tmpChar == (char)26))
						{
							retValue = true;
							break;
						}
						this.Reader.Read();
						tmpChar = (char)this.Reader.Peek();
					} while (tmpChar <= 32);     // stop if non-whitespace character read
				}
			}
			else
			{
				// 104 is the I/O error code set when reading from a device that is not open for
				// input. The output methods use 105 instead.
				Units.System.SetInOutRes(104);
			}
			return retValue;
		}

		// Reads single AnsiChar from current input file.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AnsiChar ReadAnsiChar()
		{
			return (AnsiChar)(byte)this.ReadWideChar();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public char ReadWideChar()
		{
			// Char 26 stands for end of file. It is returned when the stream is exhausted and also
			// when the mode is wrong.
			char retValue = '\x1a';
			if (this.Mode == Units.System.fmInput)
			{
				int tmpInt = this.Reader.Read();
				retValue = (tmpInt == -1) ? '\x1a' : (char)tmpInt;
			}
			else
			{
				Units.System.SetInOutRes(104);
			}
			return retValue;
		}


		// Reads an ordinal value from current input file into an integer variable.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Int32 ReadInteger()
		{
			int tmp;  // AnsiChar read from Reader
			// After SeekEof skips blanks, the next character is the first of the token. Peek and
			// then Read consume it. When at EOF, Read returns -1, or 26 if a Ctrl-Z is present.
			if (!SeekEof())
			{
				tmp = this.Reader.Peek();
				this.Reader.Read();
			}
			else
				tmp = this.Reader.Read();
            
			// Casting to ushort lets char 26 be compared whichever path read it. At EOF the method
			// returns 0 and sets no error code.
			if ((ushort)tmp != 26 && (tmp != -1))	 // Not EOF and not char 26
			{
				System.Text.StringBuilder val = new System.Text.StringBuilder(32);
				val.Append((char)tmp);
				// Collects at most 33 characters in total (the first plus 32 more), stopping at
				// any character of code 32 or below. Longer tokens are split, and the rest is left
				// for the next read.
				for (int x = 1; x <= 32; x++)
				{
					if (this.Reader.Peek() > ' ')
						val.Append((char)this.Reader.Read());
					else
						break;
				}

				int errCode = 0;
				int resValue = Units.System.ParseInt32(val.ToString(), ref errCode);
				// 106 is the error code for an invalid numeric format. The value ParseInt32 returned
				// is still passed back to the caller.
				if (errCode != 0)
					Units.System.SetInOutRes(106);
				return resValue;
			}
			else
				return 0;
		}
        
		// Reads an ordinal value from current input file into an Int64 variable.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Int64 ReadInt64()
		{
			int tmp;  // AnsiChar read from Reader
			if (!SeekEof())
			{
				tmp = this.Reader.Peek();
				this.Reader.Read();
			}
			else
				tmp = this.Reader.Read();

			if ((ushort)tmp != 26 && (tmp != -1))	 // Not EOF and not char 26
			{
				System.Text.StringBuilder val = new System.Text.StringBuilder(32);
				val.Append((char)tmp);
				for (int x = 1; x <= 32; x++)
				{
					if (this.Reader.Peek() > ' ')
						val.Append((char)this.Reader.Read());
					else
						break;
				}

				int errCode = 0;
				Int64 resValue = Units.System.ParseInt64(val.ToString(), ref errCode);
				if (errCode != 0)
					Units.System.SetInOutRes(106);
				return resValue;
			}
			else
				return 0;
		}

		// Reads an ordinal value from current input file into an UInt64 variable.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UInt64 ReadUInt64()
		{
			int tmp;  // AnsiChar read from Reader
			if (!SeekEof())
			{
				tmp = this.Reader.Peek();
				this.Reader.Read();
			}
			else
				tmp = this.Reader.Read();

			if ((ushort)tmp != 26 && (tmp != -1))	 // Not EOF and not char 26
			{
				System.Text.StringBuilder val = new System.Text.StringBuilder(32);
				val.Append((char)tmp);
				for (int x = 1; x <= 32; x++)
				{
					if (this.Reader.Peek() > ' ')
						val.Append((char)this.Reader.Read());
					else
						break;
				}

				int errCode = 0;
				UInt64 resValue = Units.System.ParseUInt64(val.ToString(), ref errCode);
				if (errCode != 0)
					Units.System.SetInOutRes(106);
				return resValue;
			}
			else
				return 0;
		}

		/// <summary>
		/// Reads an AnsiString variable from the input TextDevice
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AnsiString ReadAnsiString()
		{
			AnsiString retValue = new AnsiString();
			retValue.Data = Units.System.StringToBytes(ReadWideString());
			return retValue;
		}

		/// <summary>
		/// Reads a WideString variable from the input TextDevice
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string ReadWideString()
		{
			string retValue;
			if (Mode == Units.System.fmInput)
			{
				System.Text.StringBuilder line = new System.Text.StringBuilder(256);
				// Reads up to, but not including, CR or LF, so the line break stays in the stream.
				// Repeated calls without ReadLn return empty strings.
				int tmpInt = this.Reader.Peek();
				while ((tmpInt != 10) && (tmpInt != 13))  // not linefeed & not carriage return
				{
					tmpInt = this.Reader.Read();
					if (tmpInt == -1)
						break;
					line.Append((char)tmpInt);
					tmpInt = this.Reader.Peek();
				}
				retValue = line.ToString();
			}
			else
			{
				Units.System.SetInOutRes(104);
				retValue = "";
			}
			return retValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShortString ReadShortString(int maxLen)
		{
			ShortString retValue = new ShortString();
			// A ShortString always holds a 256-byte buffer. Byte 0 presumably holds the length, so
			// at most 255 characters fit.
			retValue.Data = new byte[256];

			byte[] newStr = new byte[256];
			// The text is first cut to maxLen bytes and then capped at 255, so maxLen values above
			// 255 have no further effect.
			Units.System.AssignByteArrayToShortString(ref newStr, 255, Units.System.CopyBytesPart(this.ReadAnsiString().Data, 1, maxLen));
			Units.System.AssignShortStringMax(ref retValue.Data, newStr);
			return retValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Double ReadFloat()
		{
			int tmp;  // AnsiChar read from Reader
			if (!SeekEof())
			{
				tmp = this.Reader.Peek();
				this.Reader.Read();
			}
			else
				tmp = this.Reader.Read();

			double resValue = 0;
			if ((ushort)tmp != 26 && (tmp != -1))	 // Not EOF and not char 26
			{
				System.Text.StringBuilder val = new System.Text.StringBuilder(64);
				val.Append((char)tmp);
				// Accepts up to 65 characters, since float text can be longer than integer text.
				for (int x = 1; x <= 64; x++)
				{
					if (this.Reader.Peek() > ' ')
						val.Append((char)this.Reader.Read());
					else
						break;
				}

				// Uses the invariant culture, so the decimal separator is always '.' regardless of
				// the machine locale. On a parse failure resValue is 0.
				if (!double.TryParse(val.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out resValue))
					Units.System.SetInOutRes(106);

			}
			return resValue;
		}

		// Reads to end-of-line from current input file.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadLn()
		{
			if (this.Mode == Units.System.fmInput)
				this.Reader.ReadLine();
			else
				Units.System.SetInOutRes(104);
		}

		// Writes AnsiChar Ch to current output file. 
		// The optional Width parameter specifies the minimum number of AnsiChars to output, 
		// so Ch is right-justified in a field of length Width.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Text WriteAnsiChar(AnsiChar Ch, int Width)
		{
			return this.WriteWideChar((char)(byte)Ch, Width);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Text WriteWideChar(char Ch, int Width)
		{
			if ((this.Mode & Units.System.fmOutput) == Units.System.fmOutput)
			{
				// Pads with Width-1 spaces, because the character itself fills one column. For
				// example, Width 4 gives "   x".
				if (Width > 1)
					WriteSpaces(Width - 1);
				Writer.Write(Ch);
			}
			else
				Units.System.SetInOutRes(105);
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Text WriteBoolean(bool Val, int Width)
		{
			Text retValue;
			if (Val)
				retValue = this.WriteWideString(TrueString, Width);
			else
				retValue = this.WriteWideString(FalseString, Width);
			return retValue;
		}

		// Writes an Int32 value to current output file.
		// The output is right-justified in a field of at least Width AnsiChars. If the size of the number is larger than 
		// Width, Width is ignored. 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Text WriteInteger(Int32 Val, int Width)
		{
			return WriteWideString(Convert.ToString(Val), Width);
		}

		// Writes a string value to current output file. If the size of the string is less than the minimum field width, specified 
		// by Width, extra blanks are inserted so that the string is right-justified in a field of Width AnsiChars. 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Text WriteWideString([In] string S, int Width)
		{
			if ((this.Mode & Units.System.fmOutput) == Units.System.fmOutput)
			{
				if (Width > 0)
					WriteSpaces(Width - (S != null ? S.Length : 0));
				Writer.Write(S);
			}
			else
				Units.System.SetInOutRes(105);
			return this;

		}

		// Writes an ASCII string value to current output file. If the size of the string is less than the minimum field width, specified 
		// by Width, extra blanks are inserted so that the string is right-justified in a field of Width AnsiChars. 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Text WriteAnsiString([In] AnsiString S, int Width)
		{
			return WriteWideString(Units.System.BytesToString(S.Data), Width);

		}

		// Writes a Pascal short string value to current output file. If the size of the string is less than the minimum field width, specified 
		// by Width, extra blanks are inserted so that the string is right-justified in a field of Width. 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Text WriteShortString([In] ShortString s, int Width)
		{
			return WriteWideString(Units.System.ShortStringToString(s.Data), Width);
		}

		// Writes a floating point value for real type expressions to current output file. 
		// The output is right-justified in a field of at least Width AnsiChars. If the size of the number is larger than Width, Width is
		// ignored. If no precision is given, the output uses exponential notation. 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Text WriteFloat(Double Val, int Width, int Prec)
		{
			if (Prec > 0)
				return WriteWideString(String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0," + Width.ToString() + ":F" + Prec.ToString() + "}" , Val), Width);
			else
				return WriteWideString(Val.ToString("0." + Units.System.StringOfChar('0', 14) + "E+" + Units.System.StringOfChar('0', 4), System.Globalization.NumberFormatInfo.InvariantInfo), Width);
		}

		// Writes an Int64 value to current output file.
		// The output is right-justified in a field of at least Width AnsiChars. If the size of the number is larger than 
		// Width, Width is ignored. 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Text WriteInt64(Int64 Val, int Width)
		{
			return WriteWideString(Convert.ToString(Val), Width);
		}

		// Writes an UInt64 value to current output file.
		// The output is right-justified in a field of at least Width AnsiChars. If the size of the number is larger than 
		// Width, Width is ignored.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Text WriteUInt64(UInt64 Val, int Width)
		{
			return WriteWideString(Convert.ToString(Val), Width);
		}

		// Writes an end-of-line mark to the current output text file. 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteLn()
		{
			if ((Mode & Units.System.fmOutput) == Units.System.fmOutput)
			{
				Writer.WriteLine();
				// Flushes after every line, so line output appears at once even on buffered
				// writers.
				Writer.Flush();
			}
			else
				Units.System.SetInOutRes(105);
		}

		#endregion

		[CLSCompliant(false), ComVisibleAttribute(false)]
		public class TextFactory : ComponentClassType
		{
			public static TextFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TextFactory()
			{
				// Records which type this factory produces.
				FInstanceTypeHandle = typeof(Text).TypeHandle;
			}

			static TextFactory()
			{
				Instance = new TextFactory();
				// Forces Text's static constructor to run once Instance is assigned.
				RuntimeHelpers.RunClassConstructor(typeof(Text).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return new Text();
			}
		}
	}
}
