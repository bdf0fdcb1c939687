using System.Resources;
using System.ComponentModel;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
	public partial class TParser : System.IDisposable
	{
		/// <summary>
		/// Class-reference object for TParser. CreateParser is virtual so a descendant metaclass
		/// can substitute its own parser type.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ParserMetaclass : Borland.Delphi.ComponentClassType
		{
			public static TParser.ParserMetaclass Instance = null;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ParserMetaclass() : base()
			{
				base.FInstanceTypeHandle = typeof(TParser).TypeHandle;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ParserMetaclass()
			{
				// Instance is set before TParser's static constructor is forced, so it is already
				// non-null during that chain.
				TParser.ParserMetaclass.Instance = new TParser.ParserMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TParser).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateParser(Borland.Vcl.TStream Stream,[System.Runtime.InteropServices.DefaultParameterValue(null)] Borland.Vcl.TParserErrorEvent AOnError)
			{
				// Constructing the parser already scans the first token, so a read or syntax error
				// can surface from this call.
				System.Object result = new Borland.Vcl.TParser(Stream,AOnError);
				return result;
			}
		}
		/// <summary>
		/// Buffer layout: bytes from position up to bufferCount are unread input. Scanning stops at
		/// scanLimit, where a zero sentinel is stored, and savedByte keeps the real byte that the
		/// sentinel covers.
		/// </summary>
		internal Borland.Vcl.TStream stream = null;
		/// <summary>
		/// Stream offset of buffer[0], counted from where the stream stood at construction.
		/// SourcePos adds tokenStart to it.
		/// </summary>
		internal int bufferOffset = 0;
		internal byte[] buffer = null;
		internal int bufferCount = 0;
		internal int bufferCapacity = 0;
		internal int position = 0;
		internal int scanLimit = 0;
		internal int tokenStart = 0;
		internal int tokenEnd = 0;
		/// <summary>
		/// Starts at 1 and counts LF bytes only.
		/// </summary>
		internal int lineNumber = 0;
		internal byte savedByte = 0;
		internal char currentToken = (char)0;
		internal char floatType = (char)0;
		internal System.String wideToken = null;
		internal Borland.Vcl.TParserErrorEvent errorHandler = null;
		/// <summary>
		/// Set once Dispose has rewound the stream, so a second Dispose does not seek again.
		/// </summary>
		protected internal bool Disposed_ = false;
		/// <summary>
		/// Slides unread bytes to the front, tops the buffer up from the stream and re-places the
		/// zero sentinel. Example: with 4096 bytes held and position 4000, 96 bytes move to 0..95
		/// and up to 4000 more are read after them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void FillBuffer()
		{
			int remaining;
			// Every byte before position is dropped from the buffer, so its count moves into the
			// running offset.
			this.bufferOffset = this.bufferOffset + this.position;
			// The real byte under the old sentinel is put back before the data moves; otherwise a
			// zero would be copied into the kept input.
			this.buffer[this.scanLimit] = this.savedByte;
			remaining = this.bufferCount - this.position;
			if (remaining != 0)
			{
				System.Array.Copy((this.buffer),this.position,(this.buffer),0,remaining);
			}
			this.bufferCount = remaining;
			// Read returns how many bytes it delivered. A short read, or 0 at end of stream, just
			// leaves the buffer partly filled.
			this.bufferCount = this.bufferCount + this.stream.Read(ref this.buffer,this.bufferCount,this.bufferCapacity - this.bufferCount);
			this.position = 0;
			this.scanLimit = this.bufferCount;
			// When the buffer is full, its last line may be cut off mid-token. Scanning therefore
			// stops at that line's start, and the tail is kept for the next refill so no token
			// straddles two fills.
			if (scanLimit == this.bufferCapacity)
			{
				scanLimit = Borland.Vcl.Units.Classes.LineStart(this.buffer,scanLimit - 2);
				// A line start of 0 means the whole full buffer is one line, which leaves no point
				// at which to split it.
				if (scanLimit == 0)
				{
					this.Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts),Strings.ResourceStrings.ResolveString(620366)));
				}
			}
			// The zero marks the end of scannable data; SkipBlanks and the token scanners stop on
			// it.
			savedByte = this.buffer[scanLimit];
			buffer[scanLimit] = 0;
		}
		/// <summary>
		/// Skips bytes 1..32, counting each LF as a new line. Stops on the first byte above 32, or
		/// on a zero still present after a refill, which means the input is exhausted.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SkipBlanks()
		{
			while (true)
			{
				byte current = this.buffer[this.position];
				switch (current)
				{
					case 0:
						// A zero is either the sentinel or a real zero byte in the input. The
						// buffer is refilled and the same position is examined again without
						// advancing.
						this.FillBuffer();
						if (0 == this.buffer[this.position])
						{
							return;
						}
						continue;
					case 10:
						this.lineNumber++;
						break;
					default:
						if (current > 32)
						{
							return;
						}
						break;
				}
				position = position + 1;
			}
		}
		/// <summary>
		/// Zero-based column of the token start within its line. Example: a line starting at offset
		/// 100 with the token at 104 gives 4. Both values are offsets into the current buffer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal int GetLinePos()
		{
			return this.tokenStart - Borland.Vcl.Units.Classes.LineStart(this.buffer,this.tokenStart);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TParser(Borland.Vcl.TStream Stream,[System.Runtime.InteropServices.DefaultParameterValue(null)] Borland.Vcl.TParserErrorEvent AOnError)
		{
			int copyCount;
			byte[] oldBuffer;
			this.stream = Stream;
			oldBuffer = this.buffer;
			byte[] newBuffer;
			// Fixed 4096-byte window; bufferCapacity below must match this size.
			newBuffer = new byte[4096];
			if ((oldBuffer) != null)
			{
				if ((copyCount=oldBuffer.Length) > 4096)
				{
					copyCount = 4096;
				}
				if (copyCount > 0)
				{
					System.Array.Copy((oldBuffer),(newBuffer),copyCount);
				}
			}
			this.buffer = newBuffer;
			// Empty buffer whose first byte is already the sentinel, so the first scan triggers
			// FillBuffer.
			this.buffer[0] = 0;
			this.bufferCount = 0;
			this.bufferCapacity = 4096;
			this.position = 0;
			this.scanLimit = 0;
			tokenStart = 0;
			lineNumber = 1;
			this.errorHandler = AOnError;
			// Primes the first token, so Token is valid as soon as the constructor returns.
			NextToken();
		}
		/// <summary>
		/// Hands back read-ahead input by moving the stream back to the start of the current token.
		/// Example: bufferCount 500 and tokenStart 120 seek 380 bytes back. This happens only on
		/// the first call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			byte[] currentBuffer;
			if (!this.Disposed_)
			{
				currentBuffer = this.buffer;
				// No seek happens when there is no buffer or it is empty.
				if (((currentBuffer != null) ? currentBuffer.Length : 0) > 0)
				{
					this.stream.Seek(this.tokenStart - this.bufferCount,Borland.Vcl.TSeekOrigin.soCurrent);
				}
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Reports an error unless the current token has code T. Codes 2 and 5 share one message,
		/// and 3 and 4 share another. Any other code is formatted into a generic message.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CheckToken(char T)
		{
			if (this.Token != T)
			{
				switch (T)
				{
					case (char)1:
						this.Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts),Strings.ResourceStrings.ResolveString(620438)));
						break;
					case (char)2:
					case (char)5:
						this.Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts),Strings.ResourceStrings.ResolveString(620524)));
						break;
					case (char)3:
					case (char)4:
						this.Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts),Strings.ResourceStrings.ResolveString(620602)));
						break;
					default:
						this.ErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts),Strings.ResourceStrings.ResolveString(620680)),new System.Object[] { T });
						break;
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CheckTokenSymbol([System.Runtime.InteropServices.In] System.String S)
		{
			if (!this.TokenSymbolIs(S))
			{
				this.ErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts),Strings.ResourceStrings.ResolveString(620754)),new System.Object[] { S });
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Error([System.Runtime.InteropServices.In] System.String Ident)
		{
			this.ErrorStr(Ident);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ErrorFmt([System.Runtime.InteropServices.In] System.String Ident,[System.Runtime.InteropServices.In] params System.Object[] Args)
		{
			this.ErrorStr(Borland.Vcl.Units.SysUtils.Format(Ident,Args));
		}
		/// <summary>
		/// The OnError handler can set handled to true to suppress the exception, in which case the
		/// calling method carries on. Otherwise EParserError is thrown with the message and the
		/// current line number.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ErrorStr([System.Runtime.InteropServices.In] System.String Message)
		{
			bool handled = false;
			if (errorHandler != null)
			{
				errorHandler(this,Message,ref handled);
			}
			if (!handled)
			{
				throw Borland.Vcl.EParserError.CreateFmt(Borland.Vcl.EParserError.EParserErrorMetaclass.Prototype,Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts),Strings.ResourceStrings.ResolveString(620832)),new System.Object[] { Message, lineNumber });
			}
		}
		/// <summary>
		/// Decodes hex digit pairs up to a closing '}' (byte 125) and writes the resulting bytes to
		/// Stream. Each pass converts up to sizeof(nint) bytes, and blanks may separate the groups.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public unsafe void HexToBinary(Borland.Vcl.TStream Stream)
		{
			int count;
			byte[] binaryBuffer;
			binaryBuffer = new byte[256];
			SkipBlanks();
			while (buffer[position] != 125)
			{
				// A count of 0 means no hex pair could be decoded at position.
				count = Borland.Vcl.Units.Classes.HexToBin(buffer,position,binaryBuffer,0,sizeof(nint));
				if (count == 0)
				{
					Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts),Strings.ResourceStrings.ResolveString(620902)));
					// Reached only when the error handler marked the error handled. Decoding then
					// stops without consuming the '}'.
					return;
				}
				Stream.Write(binaryBuffer,count);
				// Each byte takes two hex characters; for example, count 4 advances position by 8.
				position += count << 1;
				SkipBlanks();
			}
			// Moves on to the token after the hex block.
			NextToken();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int SourcePos()
		{
			// Absolute offset of the token start within the input read since construction. It
			// stays valid across refills because bufferOffset accumulates the dropped bytes.
			return bufferOffset + tokenStart;
		}
		/// <summary>
		/// Extends a symbol token over trailing ".Name" parts, so "Form1.Button1.Font" is returned
		/// as one string. Each part must start with A-Z, a-z or '_', and then runs over letters,
		/// digits and '_'.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.String TokenComponentIdent()
		{
			int index;
			Borland.Delphi.AnsiChar current;
			CheckToken((char)(1));
			index = this.position;
			// Scanning starts at position, the byte just past the symbol already read; byte 46 is
			// '.'.
			while (46 == this.buffer[index])
			{
				index = index + 1;
				current = (Borland.Delphi.AnsiChar)(this.buffer[index]);
				if ((byte)current < 65 || (byte)current >= 91 && (Borland.Delphi.AnsiChar)(95) != current && ((byte)current < 97 || (byte)current >= 123))
				{
					Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts),Strings.ResourceStrings.ResolveString(621130)));
				}
				do
				{
					index = index + 1;
					current = (Borland.Delphi.AnsiChar)(this.buffer[index]);
				}
				while ((byte)current >= 48 && ((byte)current < 58 || (byte)current >= 65 && ((byte)current < 91 || (Borland.Delphi.AnsiChar)(95) == current || (byte)current >= 97 && (byte)current < 123)));
			}
			// Moving position makes TokenString cover the whole dotted name, and the next scan
			// resumes after it.
			position = index;
			return TokenString();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.Extended]
		public double TokenFloat()
		{
			double result;
			// A nonzero floatType means the token ends in one type character. Position steps back
			// over it so only the numeric text is parsed, then is restored.
			if (floatType != 0)
			{
				position--;
			}
			result = Borland.Vcl.Units.SysUtils.StrToFloat(TokenString());
			if (floatType != 0)
			{
				position++;
			}
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public long TokenInt()
		{
			return Borland.Vcl.Units.SysUtils.StrToInt64(TokenString());
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.String TokenString()
		{
			// Code 2 tokens end at tokenEnd, which can differ from position. Every other token
			// runs from tokenStart to position. The bytes are decoded with the ANSI encoding.
			int length;
			if ((char)(2) == currentToken)
			{
				length = tokenEnd - tokenStart;
			}
			else
			{
				length = position - tokenStart;
			}
			return Borland.Delphi.Units.System.AnsiEncoding.GetString(buffer,tokenStart,length);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.String TokenWideString()
		{
			System.String result;
			// Only code 2 takes its text from the buffer; every other token returns wideToken as
			// last stored.
			if ((char)(2) == currentToken)
			{
				result = TokenString();
			}
			else
			{
				result = wideToken;
			}
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool TokenSymbolIs([System.Runtime.InteropServices.In] System.String S)
		{
			int matches;
			// True only for a code 1 token whose text equals S ignoring case. The comparison uses
			// the invariant locale, so the result does not depend on the user's culture.
			if ((char)(1) != Token || !Borland.Vcl.Units.SysUtils.SameText(S,TokenString(),Borland.Vcl.TLocaleOptions.loInvariantLocale))
			{
				matches = 0;
			}
			else
			{
				matches = 1;
			}
			return (matches) != 0;
		}
		[System.ComponentModel.Browsable(false)]
		public char FloatType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return floatType;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int SourceLine
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return lineNumber;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int LinePos
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetLinePos();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public char Token
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return currentToken;
			}
		}
		/// <summary>
		/// Synchronized accessors lock this parser instance while reading or writing the handler
		/// slot.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TParserErrorEvent get_OnError()
		{
			return errorHandler;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnError(Borland.Vcl.TParserErrorEvent Value)
		{
			this.errorHandler = Value;
		}
		/// <summary>
		/// Holds a single handler. Add replaces any previous handler instead of chaining, and
		/// remove clears the slot only when given the handler currently stored.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event Borland.Vcl.TParserErrorEvent OnError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnError(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (this.get_OnError() == value)
				{
					this.set_OnError(null);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[Borland.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.String ClassName(Borland.Vcl.TParser.ParserMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(Borland.Vcl.TParser.ParserMetaclass Self,[System.Runtime.InteropServices.In] System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self,Name);
		}
		[Borland.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(Borland.Vcl.TParser.ParserMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Type ClassInfo(Borland.Vcl.TParser.ParserMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(Borland.Vcl.TParser.ParserMetaclass Self,Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
		}
		[Borland.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo MethodAddress(Borland.Vcl.TParser.ParserMetaclass Self,[System.Runtime.InteropServices.In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self,AName);
		}
		[Borland.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.String MethodName(Borland.Vcl.TParser.ParserMetaclass Self,System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self,ACode);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([System.Runtime.InteropServices.In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this,AName);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this,ref Message);
		}
		/// <summary>
		/// Ensures the Classes unit is initialized before any parser is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TParser()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}
	}
}
