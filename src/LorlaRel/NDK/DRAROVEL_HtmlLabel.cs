/*
 * Lays out and draws a small marked-up text label on a DRAROVEL_GDI canvas. The constructor runs
 * three passes in a fixed order: ParseContent turns the text into TextRun objects in runs,
 * BuildLines wraps those runs into NodeKind lines no wider than width, and MeasureLines computes
 * the content size and bounding box. Parsing is a character state machine driven by the shared
 * position cursor; tags change the canvas font while runs are created, and malformed markup makes
 * the whole text be parsed again as plain text. Draw then clips, optionally rotates, paints an
 * optional shadow and finally paints the lines through PaintLines.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl;
using App.TextBuffers;
using App.Glyphs;
using App.Indexing;
using ColorStyleModels;
using HtmlLabelRuns;
using LabelLayout;
using Interop;
using DelphiSystem = Borland.Delphi.Units.System;
using ResourceStrings = Strings.ResourceStrings;

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisHtmlLabel")]
	public class DRAROVEL_HtmlLabel : IDisposable
	{
		/// <summary>
		/// Metaclass for DRAROVEL_HtmlLabel; its FInstanceTypeHandle ties the class reference to
		/// the label type so label instances can be created through it.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class HtmlLabelClass : Borland.Delphi.ComponentClassType
		{
			public static HtmlLabelClass classInstance;
			
			public HtmlLabelClass() : base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_HtmlLabel).TypeHandle;
			}
			
			/// <summary>
			/// Also runs DRAROVEL_HtmlLabel's static constructor, so class-level setup is done whenever
			/// the metaclass is used.
			/// </summary>
			static HtmlLabelClass()
			{
				classInstance = new HtmlLabelClass();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_HtmlLabel).TypeHandle);
			}
			
			/// <summary>
			/// Builds a fully laid-out label: the constructor it calls already parses, wraps and
			/// measures the text.
			/// </summary>
			public virtual Object CreateInstance(DRAROVEL_GDI _canvas, String _text, Int32 _align, Int32 _width, Int32 _height)
			{
				Object result = new DRAROVEL_HtmlLabel(_canvas, _text, _align, _width, _height);
				return result;
			}
		}

		/// <summary>
		/// Content rectangle from (0,0), set by MeasureLines and exposed through BoundingBox.
		/// </summary>
		internal TRect boundingBox;
		/// <summary>
		/// Canvas supplied by the caller; its font is changed while parsing and painting and
		/// restored afterwards, and Dispose does not free it.
		/// </summary>
		internal DRAROVEL_GDI canvas;
		/// <summary>
		/// NodeKind lines produced by BuildLines, in top-to-bottom order.
		/// </summary>
		internal TObjectList lines;
		internal int align;
		/// <summary>
		/// Attributes of the tag currently being parsed, keyed by upper-cased name; cleared at the
		/// start of every ParseMarkup and ParsePlain call, so only the latest tag's attributes are
		/// visible.
		/// </summary>
		internal TStringList attributes;
		/// <summary>
		/// Font that one tag restores onto the canvas; ApplyFontTag overwrites it with the canvas
		/// font each time it runs, so it holds only one level of earlier font, not a stack.
		/// </summary>
		internal DRAROVEL_Font defaultFont;
		/// <summary>
		/// TextRun objects in text order, filled by AppendRun and consumed by BuildLines.
		/// </summary>
		internal TObjectList runs;
		internal int width;
		internal int height;
		/// <summary>
		/// contentWidth and contentHeight are the widest trimmed line and the summed line heights
		/// of the lines MeasureLines counts.
		/// </summary>
		internal int contentWidth;
		internal int contentHeight;
		/// <summary>
		/// Cursor into text shared by the parse methods and the Advance helpers; ParseContent
		/// starts it at 1 and each parse call leaves it where the next token begins.
		/// </summary>
		internal int position;
		/// <summary>
		/// Set when ParseMarkup meets markup it rejects; ParseContent then discards the result and
		/// parses the text again as plain text.
		/// </summary>
		internal bool fallbackParse;
		internal string text;
		/// <summary>
		/// True only when every measured line reports AllUpright; Draw uses it to choose between
		/// the stroked-path shadow and the repeated-offset shadow.
		/// </summary>
		internal bool alignUniform;
		protected internal bool Disposed_;

		static DRAROVEL_HtmlLabel()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisHtmlLabel).TypeHandle);
		}

		/// <summary>
		/// The three calls at the end must stay in this order: BuildLines reads runs filled by
		/// ParseContent, and MeasureLines reads lines filled by BuildLines.
		/// </summary>
		public DRAROVEL_HtmlLabel(DRAROVEL_GDI _canvas, string _text, int _align, int _width, int _height)
		{
			canvas = _canvas;
			text = _text;
			align = _align;
			width = _width;
			height = _height;
			lines = new TObjectList();
			attributes = new TStringList();
			// The default font takes the canvas font's PixelsPerInch.
			defaultFont = new DRAROVEL_Font(_canvas.Font.PixelsPerInch);
			runs = new TObjectList();
			ParseContent();
			BuildLines();
			MeasureLines();
		}

		/// <summary>
		/// Frees the four owned objects once; Disposed_ makes a second call do nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				lines.Free();
				attributes.Free();
				defaultFont.Free();
				runs.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Consumes one token starting at position, which is a word with its trailing blanks, an
		/// entity or a tag, and appends the resulting runs. It returns true once a token has been
		/// started, so ParseContent keeps calling it; it returns false when position lies past the
		/// text or when state 15 rejects the markup, which also sets fallbackParse. buffer.Capacity
		/// holds the text length, Separator the current character, Input an attribute name and
		/// Output an attribute value.
		/// </summary>
		internal bool ParseMarkup()
		{
			TextBuffers2 buffer = default(TextBuffers2);
			StringBuilder word = null;
			fallbackParse = false;
			int state = 1;
			bool result = false;
			bool finished = false;
			string decoded;
			object freed;
			buffer.Capacity = text != null ? text.Length : 0;
			// Attributes belong to a single tag, so they are cleared before each token.
			attributes.Clear();
			if (position <= buffer.Capacity - 1 + LorlaRel.NDK.Units.GisDefs.StringFirst())
			{
				CreateBuilder(ref word);
				CreateBuilder(ref buffer.Output);
				CreateBuilder(ref buffer.Input);
				buffer.Separator = text[position - 1 + LorlaRel.NDK.Units.GisDefs.StringFirst() - 1];
				while (!finished && position <= buffer.Capacity)
				{
					switch (state)
					{
						// State 1 chooses the token kind from the first character: '<' starts a
						// tag, '&' an entity, '\r' appends a fixed resource-string run, any other
						// control character becomes one space and ends the token, and anything
						// else starts a word.
						case 1:
							if (buffer.Separator == '<')
							{
								state = 9;
								AdvanceMarkup(ref buffer, this);
							}
							else if (buffer.Separator == '&')
							{
								state = 7;
								AdvanceMarkup(ref buffer, this);
							}
							else if (buffer.Separator == '\r')
							{
								AppendRun(ResourceStrings.ResolveString(312212));
								AdvanceMarkup(ref buffer, this);
							}
							else if (buffer.Separator < 32)
							{
								word.Append(' ');
								AdvanceMarkup(ref buffer, this);
								state = 6;
							}
							else
							{
								state = 4;
							}
							break;
						// State 4 collects a word. '<', '&' and '\r' end it without being consumed
						// so the next call starts on them, a space or tab moves on to collect
						// trailing blanks, and a stray '>' rejects the markup.
						case 4:
							if (buffer.Separator == '<')
							{
								state = 6;
							}
							else if (buffer.Separator == '>')
							{
								state = 15;
							}
							else if (buffer.Separator == '&')
							{
								state = 6;
							}
							else if (buffer.Separator == '\r')
							{
								state = 6;
							}
							else if (buffer.Separator == '\t')
							{
								state = 5;
							}
							else if (buffer.Separator == ' ')
							{
								state = 5;
							}
							else if (buffer.Separator < 32)
							{
								word.Append(' ');
								AdvanceMarkup(ref buffer, this);
								state = 6;
							}
							else
							{
								word.Append(buffer.Separator);
								AdvanceMarkup(ref buffer, this);
							}
							break;
						// State 5 turns every blank after the word into a space in the same run,
						// up to the first character above 32. For example, "ab  c" gives the run
						// "ab  " and the next call starts at 'c'.
						case 5:
							if (buffer.Separator > 32)
							{
								state = 6;
							}
							else
							{
								word.Append(' ');
								AdvanceMarkup(ref buffer, this);
							}
							break;
						// State 6 emits the collected word as one run and ends the call.
						case 6:
							AppendRun(word.ToString());
							RenewBuilder(ref word);
							finished = true;
							break;
						// State 7 collects an entity name up to ';'. If a '<' arrives first, a
						// fixed resource-string run is appended, then the collected text is
						// emitted as a plain run, and parsing goes straight on into the tag.
						case 7:
							if (buffer.Separator == ';')
							{
								state = 8;
							}
							else if (buffer.Separator == '<')
							{
								AppendRun(ResourceStrings.ResolveString(312236));
								AppendRun(word.ToString());
								RenewBuilder(ref word);
								state = 9;
								AdvanceMarkup(ref buffer, this);
							}
							else
							{
								word.Append(buffer.Separator);
								AdvanceMarkup(ref buffer, this);
							}
							break;
						// State 8 steps past ';' and appends the decoded entity; names
						// DecodeEntity does not know yield an empty string, so nothing is appended
						// for them.
						case 8:
							AdvanceMarkup(ref buffer, this);
							decoded = DecodeEntity(word.ToString());
							if (DelphiSystem.CompareStrings(decoded, "") != 0)
							{
								AppendRun(decoded);
							}
							RenewBuilder(ref word);
							finished = true;
							break;
						// State 9 collects the tag name: '>' closes it, whitespace starts the
						// attribute section, and a second '<' rejects the markup.
						case 9:
							if (buffer.Separator == '>')
							{
								state = 10;
							}
							else if (buffer.Separator == '<')
							{
								state = 15;
							}
							else if (buffer.Separator <= 32)
							{
								state = 11;
								AdvanceMarkup(ref buffer, this);
							}
							else
							{
								word.Append(buffer.Separator);
								AdvanceMarkup(ref buffer, this);
							}
							break;
						// State 10 steps past '>', applies the tag, and appends any text ApplyTag
						// returns as a run.
						case 10:
							AdvanceMarkup(ref buffer, this);
							decoded = ApplyTag(word.ToString());
							if (DelphiSystem.CompareStrings(decoded, "") != 0)
							{
								AppendRun(decoded);
							}
							RenewBuilder(ref word);
							finished = true;
							break;
						// State 11 skips whitespace between attributes and collects an attribute
						// name into Input until '='. A name without '=' is never stored, because
						// StoreAttribute only runs from states 13 and 14.
						case 11:
							if (buffer.Separator <= 32)
							{
								AdvanceMarkup(ref buffer, this);
							}
							else if (buffer.Separator == '>')
							{
								state = 10;
							}
							else if (buffer.Separator == '=')
							{
								state = 12;
								AdvanceMarkup(ref buffer, this);
							}
							else
							{
								buffer.Input.Append(buffer.Separator);
								AdvanceMarkup(ref buffer, this);
							}
							break;
						// State 12 picks a quoted value (state 13) or an unquoted one (state 14)
						// without consuming the first unquoted character.
						case 12:
							if (buffer.Separator == '"')
							{
								state = 13;
								AdvanceMarkup(ref buffer, this);
							}
							else
							{
								state = 14;
							}
							break;
						// State 13 reads a quoted value up to the closing quote. A '>' inside the
						// quotes also ends the value and closes the tag.
						case 13:
							if (buffer.Separator == '"')
							{
								StoreAttribute(this, ref buffer);
								AdvanceMarkup(ref buffer, this);
								state = 11;
							}
							else if (buffer.Separator == '>')
							{
								StoreAttribute(this, ref buffer);
								state = 10;
							}
							else
							{
								buffer.Output.Append(buffer.Separator);
								AdvanceMarkup(ref buffer, this);
							}
							break;
						// State 14 reads an unquoted value up to whitespace or '>'; neither
						// character is consumed, so state 11 or state 10 handles it.
						case 14:
							if (buffer.Separator <= 32)
							{
								StoreAttribute(this, ref buffer);
								state = 11;
							}
							else if (buffer.Separator == '>')
							{
								StoreAttribute(this, ref buffer);
								state = 10;
							}
							else
							{
								buffer.Output.Append(buffer.Separator);
								AdvanceMarkup(ref buffer, this);
							}
							break;
						case 15:
						default:
							fallbackParse = true;
							result = false;
							finished = true;
							break;
					}
					if (!finished)
					{
						result = true;
					}
				}
				// Text still collected when the text runs out is emitted here. An unterminated
				// entity is preceded by the same fixed run that state 7 adds before a '<'.
				if (word.Length > 0)
				{
					if (state == 7)
					{
						AppendRun(ResourceStrings.ResolveString(312242));
					}
					AppendRun(word.ToString());
				}
				// Each temporary builder goes through GisDefs.FreeObject and gets back whatever
				// reference that call leaves in the variable.
				freed = buffer.Input;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
				buffer.Input = freed as StringBuilder;
				freed = buffer.Output;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
				buffer.Output = freed as StringBuilder;
				freed = word;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
				word = freed as StringBuilder;
			}
			return result;
		}

		/// <summary>
		/// Plain-text version of ParseMarkup used as the fallback: the same word, trailing-blank
		/// and '\r' handling, with '&lt;', '&amp;' and '&gt;' treated as ordinary characters.
		/// slot.Index holds the text length and slot.Character the current character.
		/// </summary>
		internal bool ParsePlain()
		{
			GlyphSlot slot = default(GlyphSlot);
			StringBuilder word = null;
			fallbackParse = false;
			int state = 1;
			bool result = false;
			bool finished = false;
			object freed;
			slot.Index = text != null ? text.Length : 0;
			attributes.Clear();
			if (position <= slot.Index - 1 + LorlaRel.NDK.Units.GisDefs.StringFirst())
			{
				CreatePlainBuilder(ref word);
				slot.Character = text[position - 1 + LorlaRel.NDK.Units.GisDefs.StringFirst() - 1];
				while (!finished && position <= slot.Index)
				{
					switch (state)
					{
						case 1:
							if (slot.Character == '\r')
							{
								AppendRun(ResourceStrings.ResolveString(312248));
								AdvancePlain(ref slot, this);
							}
							else if (slot.Character < 32)
							{
								word.Append(' ');
								AdvancePlain(ref slot, this);
								state = 6;
							}
							else
							{
								state = 4;
							}
							break;
						case 4:
							if (slot.Character == '\r')
							{
								state = 6;
							}
							else if (slot.Character == '\t')
							{
								state = 5;
							}
							else if (slot.Character == ' ')
							{
								state = 5;
							}
							else if (slot.Character < 32)
							{
								word.Append(' ');
								AdvancePlain(ref slot, this);
								state = 6;
							}
							else
							{
								word.Append(slot.Character);
								AdvancePlain(ref slot, this);
							}
							break;
						case 5:
							if (slot.Character > 32)
							{
								state = 6;
							}
							else
							{
								word.Append(' ');
								AdvancePlain(ref slot, this);
							}
							break;
						case 6:
							AppendRun(word.ToString());
							RenewPlainBuilder(ref word);
							finished = true;
							break;
						// ParsePlain only ever sets states 1, 4, 5 and 6, so this branch is not
						// reached from the states above.
						default:
							fallbackParse = true;
							result = false;
							finished = true;
							break;
					}
					if (!finished)
					{
						result = true;
					}
				}
				if (word.Length > 0)
				{
					AppendRun(word.ToString());
				}
				freed = word;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
				word = freed as StringBuilder;
			}
			return result;
		}

		/// <summary>
		/// Compares the upper-cased entity name with four resource-string names and returns the
		/// matching replacement, or an empty string for any other name.
		/// </summary>
		internal string DecodeEntity(string a)
		{
			string result = "";
			string name = DelphiSystem.CompareStrings(a, null) != 0 ? a.ToUpper() : "";
			if (DelphiSystem.CompareStrings(name, ResourceStrings.ResolveString(312272)) == 0)
			{
				result = ResourceStrings.ResolveString(312282);
			}
			else if (DelphiSystem.CompareStrings(name, ResourceStrings.ResolveString(312288)) == 0)
			{
				result = ResourceStrings.ResolveString(312300);
			}
			else if (DelphiSystem.CompareStrings(name, ResourceStrings.ResolveString(312306)) == 0)
			{
				result = ResourceStrings.ResolveString(312314);
			}
			else if (DelphiSystem.CompareStrings(name, ResourceStrings.ResolveString(312320)) == 0)
			{
				result = ResourceStrings.ResolveString(312328);
			}
			return result;
		}

		/// <summary>
		/// Compares the upper-cased tag name with resource-string names. Style tags set or clear
		/// bold, italic or underline on the canvas font, and several names map to bold. Some tags
		/// return replacement text for the caller to append as a run, one reads its attributes
		/// through ApplyFontTag, and one assigns defaultFont back to the canvas. Unknown tags
		/// change nothing and return an empty string.
		/// </summary>
		internal string ApplyTag(string a)
		{
			string result = "";
			string tag = DelphiSystem.CompareStrings(a, null) != 0 ? a.ToUpper() : "";
			if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312334)) == 0)
			{
				canvas.Font.Style = canvas.Font.Style | TFontStyles.fsBold;
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312340)) == 0)
			{
				canvas.Font.Style = canvas.Font.Style & ~TFontStyles.fsBold;
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312348)) == 0)
			{
				canvas.Font.Style = canvas.Font.Style | TFontStyles.fsBold;
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312358)) == 0)
			{
				canvas.Font.Style = canvas.Font.Style & ~TFontStyles.fsBold;
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312370)) == 0)
			{
				canvas.Font.Style = canvas.Font.Style | TFontStyles.fsItalic;
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312376)) == 0)
			{
				canvas.Font.Style = canvas.Font.Style & ~TFontStyles.fsItalic;
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312384)) == 0)
			{
				canvas.Font.Style = canvas.Font.Style | TFontStyles.fsUnderline;
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312390)) == 0)
			{
				canvas.Font.Style = canvas.Font.Style & ~TFontStyles.fsUnderline;
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312398)) == 0)
			{
				result = ResourceStrings.ResolveString(312406);
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312412)) == 0)
			{
				result = ResourceStrings.ResolveString(312420);
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312426)) == 0)
			{
				result = ResourceStrings.ResolveString(312436);
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312442)) == 0)
			{
				result = ResourceStrings.ResolveString(312448);
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312454)) == 0)
			{
				result = ResourceStrings.ResolveString(312462);
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312468)) == 0)
			{
				ApplyFontTag(this);
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312480)) == 0)
			{
				canvas.Font.Assign(defaultFont);
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312494)) == 0)
			{
				canvas.Font.Style = canvas.Font.Style | TFontStyles.fsBold;
			}
			else if (DelphiSystem.CompareStrings(tag, ResourceStrings.ResolveString(312510)) == 0)
			{
				canvas.Font.Style = canvas.Font.Style & ~TFontStyles.fsBold;
			}
			return result;
		}

		/// <summary>
		/// Adds a run. Two resource-string values are special: both first delete runs from the end
		/// while the last one has IsUnderlined set. The first then adds a flagged run only when the
		/// remaining last run is not IsEmpty, so nothing is added when no run remains or the last
		/// one is empty. The second always adds its flagged run. Any other text becomes an ordinary
		/// run built from the canvas.
		/// </summary>
		internal void AppendRun(string a)
		{
			int index;
			if (DelphiSystem.CompareStrings(a, ResourceStrings.ResolveString(312528)) == 0)
			{
				index = runs.Count - 1;
				while (index >= 0 && (runs[index] as TextRun).IsUnderlined)
				{
					runs.Delete(index);
					index--;
				}
				index = runs.Count - 1;
				if (index >= 0 && !(runs[index] as TextRun).IsEmpty)
				{
					runs.Add(new TextRun(canvas, ResourceStrings.ResolveString(312534), true));
				}
			}
			else if (DelphiSystem.CompareStrings(a, ResourceStrings.ResolveString(312540)) == 0)
			{
				index = runs.Count - 1;
				while (index >= 0 && (runs[index] as TextRun).IsUnderlined)
				{
					runs.Delete(index);
					index--;
				}
				runs.Add(new TextRun(canvas, ResourceStrings.ResolveString(312546), true));
			}
			else
			{
				runs.Add(new TextRun(canvas, a, false));
			}
		}

		/// <summary>
		/// Saves the canvas font, parses the whole text with ParseMarkup, and if that rejected the
		/// markup, restores the font, clears runs and attributes and parses everything again with
		/// ParsePlain. The finally block puts the saved font back, so font changes made by tags do
		/// not outlast parsing.
		/// </summary>
		internal void ParseContent()
		{
			DRAROVEL_Font savedFont = new DRAROVEL_Font(canvas.Font.PixelsPerInch);
			try
			{
				savedFont.Assign(canvas.Font);
				position = 1;
				while (ParseMarkup())
				{
				}
				if (fallbackParse)
				{
					canvas.Font.Assign(savedFont);
					attributes.Clear();
					runs.Clear();
					position = 1;
					while (ParsePlain())
					{
					}
				}
			}
			finally
			{
				canvas.Font.Assign(savedFont);
				object freed = savedFont;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
				savedFont = freed as DRAROVEL_Font;
			}
		}

		/// <summary>
		/// Wraps runs into lines. IsEmpty runs start a new line, IsLine runs get a line of their
		/// own, and other runs go on the current line while its width plus the run's trimmed width
		/// stays within width. For example, with width 100, a line at 70 and a run of 40, 110 is
		/// too wide, so a new line is started. A run wider than width on an empty line is still
		/// placed there instead of starting yet another line.
		/// </summary>
		internal void BuildLines()
		{
			IndexEntry cursor = default(IndexEntry);
			cursor.Target = null;
			// Target is null here, so StartNewLine creates the first line at vertical offset 0.
			StartNewLine(this, ref cursor);
			cursor.Ordinal = 0;
			TextRun run;
			while ((run = NextRun(this, ref cursor)) != null)
			{
				if (run.IsEmpty)
				{
					StartNewLine(this, ref cursor);
				}
				else if (run.IsLine)
				{
					StartNewLine(this, ref cursor);
					cursor.Target.AddRun(run);
					StartNewLine(this, ref cursor);
				}
				else if (cursor.Target.Width + run.TrimmedExtent.Width <= width)
				{
					cursor.Target.AddRun(run);
				}
				else
				{
					if (!cursor.Target.IsEmpty)
					{
						StartNewLine(this, ref cursor);
					}
					cursor.Target.AddRun(run);
				}
			}
		}

		/// <summary>
		/// For align values 1, 2 and 3 every line is measured; any other value measures at most the
		/// first line, which matches PaintLines drawing only one line in that case. The box corner
		/// passed on is size minus one, with 0 for an empty size; for example, a width of 120 and a
		/// height of 30 give the corners (0,0) and (119,29).
		/// </summary>
		internal void MeasureLines()
		{
			contentWidth = 0;
			contentHeight = 0;
			alignUniform = true;
			int count;
			switch (align)
			{
				case 1:
				case 2:
				case 3:
					count = lines.Count;
					break;
				default:
					count = Math.Min(1, lines.Count);
					break;
			}
			for (int i = 0; i < count; i++)
			{
				NodeKind line = lines[i] as NodeKind;
				contentWidth = Math.Max(contentWidth, line.TrimmedWidth);
				contentHeight += line.MaxHeight;
				alignUniform = alignUniform && line.AllUpright;
			}
			boundingBox = LorlaRel.NDK.Units.GisDefs.ConvertRectEx(
				0,
				0,
				contentWidth > 0 ? contentWidth - 1 : 0,
				contentHeight > 0 ? contentHeight - 1 : 0);
		}

		/// <summary>
		/// Paints every line into rectangle a. In ColorStyle, Right holds the area width, Width the
		/// area's left, Left its top, Top the horizontal offset of the current line and Style the
		/// line index. With b set, PaintLine draws every run in colour c; otherwise it calls
		/// DrawRuns. Background mode, text alignment and font are restored in the finally block.
		/// </summary>
		internal void PaintLines(TRect a, bool b, TColor c)
		{
			ColorStyle state = default(ColorStyle);
			state.Color = c;
			state.Visible = b;
			state.Right = a.Right - a.Left + 1;
			state.Width = a.Left;
			state.Left = a.Top;
			DRAROVEL_Font savedFont = new DRAROVEL_Font(canvas.Font.PixelsPerInch);
			savedFont.Assign(canvas.Font);
			int oldBkMode = canvas.SetBkMode(1);
			int oldAlign = canvas.SetHtmlTextAlign(0);
			try
			{
				int count = lines.Count;
				for (state.Style = 0; state.Style < count; state.Style++)
				{
					if (align == 1)
					{
						state.Top = 0;
						PaintLine(this, ref state);
					}
					else if (align == 2)
					{
						// Centering: an area width of 200 and a trimmed line width of 120 give an
						// offset of (200 - 120) / 2 = 40.
						state.Top = (state.Right - (lines[state.Style] as NodeKind).TrimmedWidth) / 2;
						PaintLine(this, ref state);
					}
					else if (align == 3)
					{
						state.Top = state.Right - (lines[state.Style] as NodeKind).TrimmedWidth;
						PaintLine(this, ref state);
					}
					else
					{
						// Any other align value draws only the first line, then leaves the loop.
						state.Top = 0;
						PaintLine(this, ref state);
						break;
					}
				}
			}
			finally
			{
				canvas.SetTextAlign(oldAlign);
				canvas.SetBkMode(oldBkMode);
				canvas.Font.Assign(savedFont);
				object freed = savedFont;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
				savedFont = freed as DRAROVEL_Font;
			}
		}

		/// <summary>
		/// Saves the clip box, optionally rotates the canvas about the rectangle's top-left, clips
		/// to the area widened by the shadow width, draws the shadow and then the text, and
		/// restores transform and clip in nested finally blocks.
		/// </summary>
		public void Draw(TRect _rect, double _angle, int _shadow_width, TColor _shadow_color)
		{
			TRect area;
			TRect clip = default(TRect);
			canvas.GetClipBoxEx(ref clip);
			try
			{
				area = _rect;
				// When the rotation is applied, the origin moves to the rectangle's top-left, so
				// the area becomes a rectangle of the same size starting at (0,0).
				if (_angle != 0 && canvas.SetTransformation(_angle, _rect.Left, _rect.Top))
				{
					area = Borland.Vcl.Units.Types.Rect(0, 0, _rect.Right - _rect.Left, _rect.Bottom - _rect.Top);
				}
				try
				{
					if (_shadow_width > 0)
					{
						canvas.IntersectClipEx(LorlaRel.NDK.Units.GisDefs.ConvertRect(area.Left - _shadow_width, area.Top - _shadow_width, area.Right + _shadow_width, area.Bottom + _shadow_width));
					}
					else
					{
						canvas.IntersectClipEx(LorlaRel.NDK.Units.GisDefs.ConvertRect(area.Left, area.Top, area.Right, area.Bottom));
					}
					// If every line is AllUpright, the text outline is recorded as a path and
					// stroked with a pen three times the shadow width. Otherwise the text is
					// painted in the shadow colour at every offset of a square; a width of 2 gives
					// 5 × 5 = 25 passes.
					if (_shadow_width > 0)
					{
						if (alignUniform)
						{
							canvas.BeginPath();
							PaintLines(area, false, TColor.clBlack);
							canvas.EndPath();
							canvas.Pen.Style = DRAROVEL_PenStyle.gisPsSolid;
							canvas.Pen.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(_shadow_color);
							canvas.Pen.Width = _shadow_width * 3;
							canvas.StrokePath();
						}
						else
						{
							for (int dx = -_shadow_width; dx <= _shadow_width; dx++)
							{
								for (int dy = -_shadow_width; dy <= _shadow_width; dy++)
								{
									TRect shifted = LorlaRel.NDK.Units.GisDefs.ConvertRectEx(area.Left + dx, area.Top + dy, area.Right + dx, area.Bottom + dy);
									PaintLines(shifted, true, _shadow_color);
								}
							}
						}
					}
					// The main text is painted last, over the shadow, with the visible flag off,
					// so PaintLine calls DrawRuns instead of DrawRunsInColor.
					PaintLines(area, false, TColor.clBlack);
				}
				finally
				{
					// The transformation is reset whenever an angle was given.
					if (_angle != 0)
					{
						canvas.ResetTransformation();
					}
				}
			}
			finally
			{
				canvas.SetClipEx(LorlaRel.NDK.Units.GisDefs.ConvertRect(clip.Left, clip.Top, clip.Right, clip.Bottom));
			}
		}

		[Browsable(false)]
		public TRect BoundingBox
		{
			get
			{
				return boundingBox;
			}
		}

		/// <summary>
		/// Free, ClassType and the static class methods below pass straight through to
		/// TObjectHelper.
		/// </summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(HtmlLabelClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(HtmlLabelClass Self, string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(HtmlLabelClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(HtmlLabelClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(HtmlLabelClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(HtmlLabelClass Self, string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(HtmlLabelClass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress(string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Frees the builder through GisDefs.FreeObject, then always replaces it with a new empty
		/// one.
		/// </summary>
		private static void RenewBuilder(ref StringBuilder a)
		{
			object freed = a;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
			a = freed as StringBuilder;
			a = new StringBuilder();
		}

		private static void CreateBuilder(ref StringBuilder a)
		{
			a = new StringBuilder();
		}

		/// <summary>
		/// Stores the collected name and value in attributes under the upper-cased name, then gives
		/// both buffers fresh builders for the next attribute. A repeated attribute overwrites the
		/// earlier value under the same key.
		/// </summary>
		private static void StoreAttribute(DRAROVEL_HtmlLabel a, ref TextBuffers2 b)
		{
			string name = b.Input.ToString();
			string key = DelphiSystem.CompareStrings(name, null) != 0 ? name.ToUpper() : "";
			a.attributes.set_Values(key, b.Output.ToString());
			RenewBuilder(ref b.Input);
			RenewBuilder(ref b.Output);
		}

		/// <summary>
		/// Moves position forward and loads the next character. Past the end of the text it loads
		/// '\0', which is at most 32, so the states treat it like a blank or control character
		/// while the loop condition stops parsing.
		/// </summary>
		private static void AdvanceMarkup(ref TextBuffers2 a, DRAROVEL_HtmlLabel b)
		{
			b.position++;
			if (b.position <= a.Capacity)
			{
				a.Separator = b.text[b.position - 1 + LorlaRel.NDK.Units.GisDefs.StringFirst() - 1];
			}
			else
			{
				a.Separator = '\0';
			}
		}

		private static void RenewPlainBuilder(ref StringBuilder a)
		{
			object freed = a;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
			a = freed as StringBuilder;
			a = new StringBuilder();
		}

		private static void CreatePlainBuilder(ref StringBuilder a)
		{
			a = new StringBuilder();
		}

		private static void AdvancePlain(ref GlyphSlot a, DRAROVEL_HtmlLabel b)
		{
			b.position++;
			if (b.position <= a.Index)
			{
				a.Character = b.text[b.position - 1 + LorlaRel.NDK.Units.GisDefs.StringFirst() - 1];
			}
			else
			{
				a.Character = '\0';
			}
		}

		/// <summary>
		/// Copies the current canvas font into defaultFont first, then applies the tag's
		/// attributes. A missing name or size falls back to a fixed resource-string name or size 8;
		/// a name or size that fails to apply is ignored and keeps the earlier value. The colour is
		/// matched against named colours after upper-casing, any other value goes to ParseHexColor,
		/// and an empty colour gives black.
		/// </summary>
		private static void ApplyFontTag(DRAROVEL_HtmlLabel a)
		{
			a.defaultFont.Assign(a.canvas.Font);
			string value = a.attributes.get_Values(ResourceStrings.ResolveString(312552));
			if (DelphiSystem.CompareStrings(value, "") != 0)
			{
				try
				{
					a.canvas.Font.Name = a.attributes.get_Values(ResourceStrings.ResolveString(312564));
				}
				catch (Exception)
				{
				}
			}
			else
			{
				try
				{
					a.canvas.Font.Name = ResourceStrings.ResolveString(312576);
				}
				catch (Exception)
				{
				}
			}
			value = a.attributes.get_Values(ResourceStrings.ResolveString(312592));
			if (DelphiSystem.CompareStrings(value, "") != 0)
			{
				try
				{
					a.canvas.Font.Size = Borland.Vcl.Units.SysUtils.StrToInt(value);
				}
				catch (Exception)
				{
				}
			}
			else
			{
				try
				{
					a.canvas.Font.Size = 8;
				}
				catch (Exception)
				{
				}
			}
			string color = a.attributes.get_Values(ResourceStrings.ResolveString(312604));
			value = DelphiSystem.CompareStrings(color, null) != 0 ? color.ToUpper() : "";
			if (DelphiSystem.CompareStrings(value, "") != 0)
			{
				if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312618)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clBlack);
				}
				else if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312632)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clBlue);
				}
				else if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312644)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clFuchsia);
				}
				else if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312662)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clGray);
				}
				else if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312674)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clGreen);
				}
				else if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312688)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clLime);
				}
				else if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312700)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clMaroon);
				}
				else if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312716)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clNavy);
				}
				else if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312728)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clOlive);
				}
				else if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312742)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clPurple);
				}
				else if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312758)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clRed);
				}
				else if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312768)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clSilver);
				}
				else if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312784)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clTeal);
				}
				else if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312796)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clWhite);
				}
				else if (DelphiSystem.CompareStrings(value, ResourceStrings.ResolveString(312810)) == 0)
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clYellow);
				}
				else
				{
					a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(ParseHexColor(value));
				}
			}
			else
			{
				a.canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clBlack);
			}
		}

		/// <summary>
		/// Takes the two-character slices at offsets 1, 3 and 5 after StringFirst, puts a
		/// resource-string prefix in front of each, and parses each with StrToInt to get red, green
		/// and blue. Any slice that fails to parse gives 0 for its channel, so malformed values
		/// yield partial colours instead of an error.
		/// </summary>
		private static TColor ParseHexColor(string a)
		{
			byte red;
			try
			{
				red = (byte)Borland.Vcl.Units.SysUtils.StrToInt(string.Concat(ResourceStrings.ResolveString(312826), DelphiSystem.CopyStringPart(a, LorlaRel.NDK.Units.GisDefs.StringFirst() + 1, 2)));
			}
			catch (Exception)
			{
				red = 0;
			}
			byte green;
			try
			{
				green = (byte)Borland.Vcl.Units.SysUtils.StrToInt(string.Concat(ResourceStrings.ResolveString(312832), DelphiSystem.CopyStringPart(a, LorlaRel.NDK.Units.GisDefs.StringFirst() + 3, 2)));
			}
			catch (Exception)
			{
				green = 0;
			}
			byte blue;
			try
			{
				blue = (byte)Borland.Vcl.Units.SysUtils.StrToInt(string.Concat(ResourceStrings.ResolveString(312838), DelphiSystem.CopyStringPart(a, LorlaRel.NDK.Units.GisDefs.StringFirst() + 5, 2)));
			}
			catch (Exception)
			{
				blue = 0;
			}
			return (TColor)NativeMethods.RGB(red, green, blue);
		}

		/// <summary>
		/// Returns the run at Ordinal and moves Ordinal forward, or null once every run has been
		/// read, which ends the BuildLines loop.
		/// </summary>
		private static TextRun NextRun(DRAROVEL_HtmlLabel a, ref IndexEntry b)
		{
			TextRun result;
			if (b.Ordinal < a.runs.Count)
			{
				result = a.runs[b.Ordinal] as TextRun;
				b.Ordinal = b.Ordinal + 1;
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Places the new line directly below the previous one: its VerticalOffset is the previous
		/// VerticalOffset plus the previous MaxHeight. For example, 0 plus 14 gives 14. The new
		/// line is also appended to lines.
		/// </summary>
		private static void StartNewLine(DRAROVEL_HtmlLabel a, ref IndexEntry b)
		{
			int offset;
			if (b.Target != null)
			{
				offset = b.Target.VerticalOffset + b.Target.MaxHeight;
			}
			else
			{
				offset = 0;
			}
			b.Target = new NodeKind();
			b.Target.VerticalOffset = offset;
			a.lines.Add(b.Target);
		}

		/// <summary>
		/// Draws line Style at the stored left, top, horizontal offset and width, in colour Color
		/// when Visible is set and with DrawRuns otherwise.
		/// </summary>
		private static void PaintLine(DRAROVEL_HtmlLabel a, ref ColorStyle b)
		{
			if (b.Visible)
			{
				(a.lines[b.Style] as NodeKind).DrawRunsInColor(b.Width, b.Left, b.Top, b.Right, b.Color);
			}
			else
			{
				(a.lines[b.Style] as NodeKind).DrawRuns(b.Width, b.Left, b.Top, b.Right);
			}
		}
	}
}
