/*
 * Parses a JSON byte buffer into a tree of DRAROVEL_JSONObject values with a state machine that
 * reads one character at a time. Parse feeds each byte to _state_machine, which reads and updates
 * the state of the current nesting level in Levels[Depth] and gathers text in Writer. Opening an
 * array element or an object value pushes a new level. When that level's value ends, tsFinish
 * passes it up through JsonCharState.JsonObject, pops the level and replays the same character on
 * the parent, which adds the value. Whitespace and comments are skipped by tsEatws, which then
 * resumes lastState, and a progress handler can watch the parse and stop it.
 */
using System;
using System.Linq;
using JsonCharModels;
using LorlaRel.NDK.Units;
namespace LorlaRel.NDK
{
	public class DRAROVEL_JSONTokenizer : DRAROVEL_BaseObjectDisposable
	{
		/// <summary>
		/// Scratch text for the token being read, whether a string, field name, number, literal or
		/// comment; each token clears it before appending.
		/// </summary>
		internal DRAROVEL_JSONWriter Writer;
		/// <summary>
		/// Index of the active entry in Levels: 0 is the root value, and pushes stop at 40.
		/// </summary>
		internal int Depth;
		/// <summary>
		/// 0 while the number text may still be an integer, 1 once it has to be parsed as a double.
		/// </summary>
		internal int NumberKind;
		/// <summary>
		/// Index of the next character to check in a true, false or null literal.
		/// </summary>
		internal int LiteralIndex;
		/// <summary>
		/// Count of bytes consumed by Parse; a value of -1 ends the loop before the next byte.
		/// </summary>
		internal int CharPosition;
		/// <summary>
		/// The quote that opened the current string or field name; only the same quote closes it,
		/// so an apostrophe inside double quotes stays text.
		/// </summary>
		internal Borland.Delphi.AnsiChar QuoteChar;
		/// <summary>
		/// One parser state per nesting level: curState is the state to run, lastState the state to
		/// resume after whitespace, currentObj the value being built and fieldName the pending
		/// object key.
		/// </summary>
		internal DRAROVEL_JSONToken[] Levels;
		internal DRAROVEL_JSONProgress ProgressHandler;

		/// <summary>
		/// Returns a level to skipping whitespace before a new value and drops its object and key;
		/// every push calls it on the new level before replaying the character.
		/// </summary>
		protected internal void ResetLevel(
			int _depth
		)
		{
			Levels[_depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
			Levels[_depth].lastState = DRAROVEL_JSONTokenerState.tsStart;
			Levels[_depth].currentObj = null;
			Levels[_depth].fieldName = "";
			Levels[_depth].obj = null;
			Levels[_depth].parentObj = null;
		}

		/// <summary>
		/// Clears each level from Depth down to 0 and returns to the root, so the next character
		/// starts a new top-level value.
		/// </summary>
		protected internal void Reset(
		)
		{
			for ( int i = Depth; i >= 0 ; --i )
				ResetLevel(
					i
				);

			Depth = 0;
		}

		/// <summary>
		/// The typed Writer field goes through an Object temporary because a ref argument must
		/// match the parameter type exactly; the result is written back afterwards.
		/// </summary>
		protected internal override void doDestroy(
		)
		{
			Reset();
			Object __OBJTEMP0 = Writer;
			GisDefs.FreeObject(
				ref __OBJTEMP0
			);
			Writer = (DRAROVEL_JSONWriter)__OBJTEMP0;
			base.doDestroy();
		}

		/// <summary>
		/// Handles one character for the current level. States that only change context, such as
		/// ending a value or pushing a level, call it again with the same character, so that
		/// character is still read by the state that comes next.
		/// </summary>
		static void _state_machine(
			ref JsonCharState _self,
			DRAROVEL_JSONTokenizer _t
		)
		{
			int code = 0;
			char ch = (char)_self.Character;
			DRAROVEL_JSONTokenerState state = _t.Levels[_t.Depth].curState;
			switch (state)
			{
				case DRAROVEL_JSONTokenerState.tsEatws:
					// Only the codes 8 to 10, carriage return and space count as whitespace here;
					// any other character ends the skip.
					if (
						ch < 8 ||
						(
							ch >= 11 &&
							ch != '\r' &&
							ch != ' '
						)
					)
					{
						// A slash starts a comment, and lastState is kept so the value context
						// resumes once the comment ends.
						if ( ch == '/' )
						{
							_t.Writer.Clear();
							_t.Writer.Append(_self.Character, 1);
							_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsCommentStart;
						}
						else
						{
							// Resumes the interrupted state and replays the character there. In
							// [1,2] the ',' ends the number, goes from tsEatws to tsFinish, pops
							// the level into tsArrayAdd and is finally read by tsArraySep.
							_t.Levels[_t.Depth].curState = _t.Levels[_t.Depth].lastState;
							_state_machine(
								ref _self,
								_t
							);
						}
					}
					break;
				// Chooses the kind of value from its first character. Brackets and quotes are used
				// up here, while numbers and literals replay the character into their own state;
				// any other character is ignored.
				case DRAROVEL_JSONTokenerState.tsStart:
					switch (ch)
					{
						case '{':
							_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
							_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsObjectFieldStart;
							_t.Levels[_t.Depth].currentObj = new DRAROVEL_JSONObject(DRAROVEL_JSONType.gisGeoJSONTypeObject);
							break;
						case '[':
							_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
							_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsArray;
							_t.Levels[_t.Depth].currentObj = new DRAROVEL_JSONObject(DRAROVEL_JSONType.gisGeoJSONTypeArray);
							break;
						case '"':
						case '\'':
							_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsString;
							_t.Writer.Clear();
							_t.QuoteChar = _self.Character;
							break;
						case '-':
							_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsNumber;
							_t.Writer.Clear();
							_t.NumberKind = 0;
							_state_machine(
								ref _self,
								_t
							);
							break;
						case 't':
						case 'T':
						case 'f':
						case 'F':
							_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsBoolean;
							_t.Writer.Clear();
							_t.LiteralIndex = 0;
							_state_machine(
								ref _self,
								_t
							);
							break;
						case 'N':
						case 'n':
							_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsNull;
							_t.Writer.Clear();
							_t.LiteralIndex = 0;
							_state_machine(
								ref _self,
								_t
							);
							break;
						default:
							if ( '0' <= ch && ch <= '9' )
							{
								_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsNumber;
								_t.Writer.Clear();
								_t.NumberKind = 0;
								_state_machine(
									ref _self,
									_t
								);
							}
							break;
					}
					break;
				// At depth 0 the root value is complete and later characters are ignored.
				// Otherwise the parent, waiting in tsArrayAdd or tsObjectValueAdd, receives the
				// value and the same character.
				case DRAROVEL_JSONTokenerState.tsFinish:
					if ( _t.Depth != 0 )
					{
						_self.JsonObject = _t.Levels[_t.Depth].currentObj;
						_t.ResetLevel(
							_t.Depth
						);
						--_t.Depth;
						_state_machine(
							ref _self,
							_t
						);
					}
					break;
				// Each character is appended and then checked against a prefix of "null". The
				// literal is accepted one character late: for "null," the ',' arrives with
				// LiteralIndex 4, the first four characters match, the value becomes null and the
				// ',' is replayed. On a mismatch LiteralIndex stops advancing.
				case DRAROVEL_JSONTokenerState.tsNull:
					_t.Writer.Append(_self.Character, 1);
					if (
						string.CompareOrdinal("null", 0, _t.Writer.Buf, 0, Math.Min(_t.LiteralIndex + 1, 4)) == 0
					)
					{
						if ( _t.LiteralIndex == 4 )
						{
							_t.Levels[_t.Depth].currentObj = null;
							_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsFinish;
							_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
							_state_machine(
								ref _self,
								_t
							);
						}
					}
					else
						break;
					++_t.LiteralIndex;
					break;
				// After a '/', a '*' opens a block comment and a second '/' opens a line comment;
				// any other character is dropped while the state waits.
				case DRAROVEL_JSONTokenerState.tsCommentStart:
					if ( ch == '*' )
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsComment;
					else if ( ch == '/' )
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsCommentEol;
					else
						break;

					_t.Writer.Append(_self.Character, 1);
					break;
				case DRAROVEL_JSONTokenerState.tsComment:
					if ( ch == '*' )
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsCommentEnd;

					_t.Writer.Append(_self.Character, 1);

					break;
				// A line comment runs to the next line feed, which returns to skipping whitespace.
				case DRAROVEL_JSONTokenerState.tsCommentEol:
					if ( ch == '\n' )
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
					else
						_t.Writer.Append(_self.Character, 1);
					
					break;
				// After a '*', a '/' closes the block comment and any other character returns to
				// its body.
				case DRAROVEL_JSONTokenerState.tsCommentEnd:
					_t.Writer.Append(_self.Character, 1);
					if ( ch == '/' )
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
					else
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsComment;
					break;
				// When the string closes, its object is built from Writer.Buf, and lastState
				// tsFinish makes the next non-whitespace character end the value.
				case DRAROVEL_JSONTokenerState.tsString:
					if ( _self.Character == _t.QuoteChar )
					{
						_t.Levels[_t.Depth].currentObj = new DRAROVEL_JSONObject(_t.Writer.Buf);
						_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsFinish;
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
					}
					else if ( ch == '\\' )
					{
						// lastState records whether the escape returns to a string value or to a
						// field name.
						_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsString;
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsStringEscape;
					}
					else
					{
						_t.Writer.Append(_self.Character, 1);
					}
					break;
				// Only the escapes for quote, backslash, slash, b, n, r and t write a character
				// and return to lastState.
				case DRAROVEL_JSONTokenerState.tsStringEscape:
					switch (ch)
					{
						case '"':
						case '\\':
						case '/':
							_t.Writer.Append(_self.Character, 1);
							_t.Levels[_t.Depth].curState = _t.Levels[_t.Depth].lastState;
							break;
						case 'b':
						case 'n':
						case 'r':
						case 't':
							if ( ch == 'b' )
								_t.Writer.Append((Borland.Delphi.AnsiChar)'\b', 1);
							else if ( ch == 'n' )
								_t.Writer.Append((Borland.Delphi.AnsiChar)'\n', 1);
							else if ( ch == 'r' )
								_t.Writer.Append((Borland.Delphi.AnsiChar)'\r', 1);
							else if ( ch == 't' )
								_t.Writer.Append((Borland.Delphi.AnsiChar)'\t', 1);
							_t.Levels[_t.Depth].curState = _t.Levels[_t.Depth].lastState;
							break;
						default:
							break;
					}
					break;
				// Checks the buffer against both "true" and "false". For "false," the ',' is
				// appended with LiteralIndex 5, "true" fails, all five letters of "false" match,
				// and the value false is set before the ',' is replayed.
				case DRAROVEL_JSONTokenerState.tsBoolean:
					_t.Writer.Append(_self.Character, 1);
					if ( string.CompareOrdinal("true", 0, _t.Writer.Buf, 0, Math.Min(_t.LiteralIndex + 1, 4)) == 0 )
					{
						if ( _t.LiteralIndex == 4 )
						{
							_t.Levels[_t.Depth].currentObj = new DRAROVEL_JSONObject(true);
							_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsFinish;
							_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
							_state_machine(
								ref _self,
								_t
							);
						}
					}
					else if ( string.CompareOrdinal("false", 0, _t.Writer.Buf, 0, Math.Min(_t.LiteralIndex + 1, 5)) == 0 )
					{
						if ( _t.LiteralIndex == 5 )
						{
							_t.Levels[_t.Depth].currentObj = new DRAROVEL_JSONObject(false);
							_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsFinish;
							_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
							_state_machine(
								ref _self,
								_t
							);
						}
					}
					else
						break;
					++_t.LiteralIndex;
					break;
				// Number characters are appended in any order; the parse functions decide whether
				// the text is valid.
				case DRAROVEL_JSONTokenerState.tsNumber:
					if (
						ch == '+' ||
						ch == '-' ||
						ch == '.' ||
						ch == 'e' ||
						ch == 'E' ||
						(
							'0' <= ch && ch <= '9'
						)
					)
					{
						_t.Writer.Append(_self.Character, 1);
						// A '.', 'e' or 'E' makes the value a double. For example, "12" becomes the
						// integer 12 and "1.5e3" the double 1500.0. The character that ends the
						// number is replayed after the value is stored.
						if ( ch == '.' || ch == 'e' || ch == 'E' )
							_t.NumberKind = 1;
					}
					else
					{
						// Any other character ends the number. If the integer parse reports a
						// non-zero code, the text is parsed as a double instead, and the ending
						// character is then replayed.
						if ( _t.NumberKind == 0 )
						{
							int valInt;
							valInt = Borland.Delphi.Units.System.ParseInt32(_t.Writer.Buf, ref code);
							if ( code != 0 )
								_t.NumberKind = 1;
							else
								_t.Levels[_t.Depth].currentObj = new DRAROVEL_JSONObject(valInt);
						}
						if ( _t.NumberKind != 0 )
						{
							double valDouble;
							valDouble = Borland.Delphi.Units.System.ParseDouble(_t.Writer.Buf, ref code);
							_t.Levels[_t.Depth].currentObj = new DRAROVEL_JSONObject(valDouble);
						}
						_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsFinish;
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
						_state_machine(
							ref _self,
							_t
						);
					}
					break;
				// Entered after '[' or ','. A ']' closes the array, including an empty [].
				// Otherwise the parent waits in tsArrayAdd while a new level reads the element,
				// starting with this character.
				case DRAROVEL_JSONTokenerState.tsArray:
					if ( ch == ']' )
					{
						_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsFinish;
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
					}
					else
					{
						// Levels has entries 0 to 40, so a push from depth 40 is refused and the
						// character is dropped.
						if ( _t.Depth >= 40 )
							break;
						
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsArrayAdd;
						++_t.Depth;
						_t.ResetLevel(
							_t.Depth
						);
						_state_machine(
							ref _self,
							_t
						);
					}
					break;
				case DRAROVEL_JSONTokenerState.tsArrayAdd:
					// JsonObject was set by the child's tsFinish just before this replay.
					_t.Levels[_t.Depth].currentObj.AsArray.Add(_self.JsonObject);
					_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsArraySep;
					_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
					_state_machine(
						ref _self,
						_t
					);
					break;
				case DRAROVEL_JSONTokenerState.tsArraySep:
					if ( ch == ']' )
					{
						_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsFinish;
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
					}
					else if ( ch == ',' )
					{
						_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsArray;
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
					}
					break;
				// A '}' closes an empty object or one that ends after a comma, and a quote starts
				// a key; other characters are ignored.
				case DRAROVEL_JSONTokenerState.tsObjectFieldStart:
					if ( ch == '}' )
					{
						_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsFinish;
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
					}
					else if ( ch == '\"' || ch == '\'' )
					{
						_t.QuoteChar = _self.Character;
						_t.Writer.Clear();
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsObjectField;
					}
					break;
				case DRAROVEL_JSONTokenerState.tsObjectField:
					if ( _self.Character == _t.QuoteChar )
					{
						_t.Levels[_t.Depth].fieldName = _t.Writer.Buf;
						_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsObjectFieldEnd;
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
					}
					else if ( ch == '\\' )
					{
						_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsObjectField;
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsStringEscape;
					}
					else
					{
						_t.Writer.Append(_self.Character, 1);
					}
					break;
				// Characters before the ':' are ignored.
				case DRAROVEL_JSONTokenerState.tsObjectFieldEnd:
					if ( ch == ':' )
					{
						_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsObjectValue;
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
					}
					break;
				case DRAROVEL_JSONTokenerState.tsObjectValue:
					// Uses the same depth limit as arrays, and the first character of the value is
					// replayed on the new level.
					if ( _t.Depth >= 40 )
						break;

					_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsObjectValueAdd;
					++_t.Depth;
					_t.ResetLevel(
						_t.Depth
					);
					_state_machine(
						ref _self,
						_t
					);
					break;
				case DRAROVEL_JSONTokenerState.tsObjectValueAdd:
					// The key stored by tsObjectField and the child's value are added together,
					// then the key is cleared for the next member.
					_t.Levels[_t.Depth].currentObj.AsObject.Add(_t.Levels[_t.Depth].fieldName, _self.JsonObject);
					_t.Levels[_t.Depth].fieldName = "";
					_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsObjectSep;
					_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
					_state_machine(
						ref _self,
						_t
					);
					break;
				case DRAROVEL_JSONTokenerState.tsObjectSep:
					if ( ch == '}' )
					{
						_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsFinish;
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
					}
					else if ( ch == ',' )
					{
						_t.Levels[_t.Depth].lastState = DRAROVEL_JSONTokenerState.tsObjectFieldStart;
						_t.Levels[_t.Depth].curState = DRAROVEL_JSONTokenerState.tsEatws;
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Allocates 41 levels (the root plus up to 40 nested) and the text buffer, then resets to
		/// depth 0.
		/// </summary>
		public DRAROVEL_JSONTokenizer(
		) : base()
		{
			Levels = new DRAROVEL_JSONToken[41];
			Writer = new DRAROVEL_JSONWriter();
			Reset();
		}

		/// <summary>
		/// Each byte becomes one character, with no multi-byte decoding, and null or empty input
		/// returns null. The result is currentObj at Depth when the loop ends: the root value for
		/// complete input, or the innermost value in progress if the input stops inside nesting.
		/// Levels and Depth are left as the previous call ended them, and Reset restores the start.
		/// </summary>
		public DRAROVEL_JSONObject Parse(
			byte[] _str
		)
		{
			JsonCharState vars1 = new JsonCharState();
			vars1.JsonObject = null;
			if ((_str != null ? _str.Length : 0) == 0)
				return vars1.JsonObject;
		
			try
			{
				int i;
				int len;
				bool stop;
				stop = false;

				CharPosition = 0;
				i = 0;
				// len is the last index, not the length.
				len = (_str != null ? _str.Length : 0) - 1;
				for (;; )
				{
					if ( CharPosition == -1 )
						break;

					vars1.Character = (Borland.Delphi.AnsiChar)_str[i];
					_state_machine(
						ref vars1,
						this
					);
					++i;
					++CharPosition;
					// The handler gets the bytes consumed and the last index. For a 250-byte input
					// it is called at 100 and 200 with 249, and setting stop ends the parse after
					// the current byte.
					if ( (i % 100 == 0) && ProgressHandler != null )
						ProgressHandler( this, i, len, ref stop );
					
					if ( i > len || stop == true ) break;
				}
			}
			finally
			{
				// Read in finally, so the object at the current depth is recorded even when the
				// loop ends early.
				vars1.JsonObject = Levels[Depth].currentObj;
			}

			return vars1.JsonObject;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public DRAROVEL_JSONProgress get_OnProgress(
		)
		{
			return ProgressHandler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnProgress(
			DRAROVEL_JSONProgress Value
		)
		{
			ProgressHandler = Value;
		}

		/// <summary>
		/// Occurs on loading.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event DRAROVEL_JSONProgress OnProgress
		{
			// Adding replaces any earlier handler, so only one is kept; removing clears it only if
			// it is the same handler.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				ProgressHandler = value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if ( ProgressHandler == value )
					ProgressHandler = null;
			}
		}
		#region TokenizerFactory

		/// <summary>
		/// Class information for the tokenizer: it records the type handle and the parent class
		/// information and creates new instances on request.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class TokenizerFactory : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
		{
			/// <summary>
			/// Shared instance; new hides the base class member of the same name.
			/// </summary>
			new public static DRAROVEL_JSONTokenizer.TokenizerFactory Instance = new DRAROVEL_JSONTokenizer.TokenizerFactory();
			public TokenizerFactory(
			) : base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_JSONTokenizer).TypeHandle;
				FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
			}

			public virtual Object CreateInstance(
			)
			{
				Object _result = null;
				_result = new LorlaRel.NDK.DRAROVEL_JSONTokenizer();
				return _result;
			}
		}
		#endregion TokenizerFactory
	}
}
