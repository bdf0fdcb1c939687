/*
 * Turns address text into labelled parts by matching it against formulas loaded from INI-style
 * text. Setting FormulasString fills an in-memory INI, then ParseFormula turns each formula into a
 * regex Pattern with one Parts entry per angle-bracketed group. Groups with the same title are
 * shared across formulas through one PageIndex, whose Key, and optional alias lists from the INI
 * section of that title, become the group's alternatives. Match normalizes the input, calls
 * TryMatchFormula for each formula, and returns one list of "title, separator, value" lines per
 * formula that resolved at least one part.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LorlaRel.NDK;
namespace LorlaRel.NDK {
	/// <summary>
	/// Holds the parsed formulas and the shared group indexes. Formulas must be set through
	/// FormulasString before Match returns anything.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisAddressMatching")]
	public class DRAROVEL_AddressMatching : DRAROVEL_BaseObjectDisposable {
		#region internal variables
			/// <summary>
			/// In-memory INI holding the formula text. It is created with an empty file name and
			/// filled only by setFormulas.
			/// </summary>
			internal Borland.Vcl.TMemIniFile formulaIni ;
			/// <summary>
			/// Formula objects in load order. Match walks them from last to first.
			/// </summary>
			internal Borland.Vcl.TList formulas ;
			/// <summary>
			/// PageIndex objects shared by title across all formulas. This list owns them and frees
			/// them in ClearFormulas and doDestroy.
			/// </summary>
			internal Borland.Vcl.TList groups ;
			/// <summary>
			/// Description read by LoadFormulas and reset to empty by ClearFormulas.
			/// </summary>
			internal string formulaDescription ;
		#endregion
		#region internal methods
			/// <summary>
			/// Runs when a group's INI section has lines left after the key line. If the group Key
			/// matches the first resource regex, the Key is treated as a list of alternatives: it
			/// is split into Names, and each "alias=value" line whose value is in Names adds the
			/// alias to Key and records the value under that alias in Groups. If the Key does not
			/// match, nothing is loaded.
			/// </summary>
			[
				System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
			]
			private static void LoadGroupValues(
				[System.Runtime.InteropServices.In]ref PageCacheStates.PageCacheState state
			)
			{
				bool isValueList = false;
				System.Text.RegularExpressions.Regex regex;
				int position = default( int );
				Borland.Vcl.TStrings values;
				string name, value;
				try
				{
					regex = new System.Text.RegularExpressions.Regex( global::Strings.ResourceStrings.ResolveString( 642986 ), System.Text.RegularExpressions.RegexOptions.IgnoreCase );
					try
					{
						// Only the key decides whether the section's lines are used as aliases.
						System.Text.RegularExpressions.Match match = regex.Match( state.Items.Index.Key );
						if ( match.Success ) {
							isValueList = true;
						}
					}
					finally {
						object regexObject = regex;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref regexObject );
						regex = regexObject as System.Text.RegularExpressions.Regex;
					}
				}
				catch (System.Exception ex){
					Borland.Delphi.Units.System.ExceptionObject = ex;
					throw;
				}
				if ( isValueList ) {
					try
					{
						regex = new System.Text.RegularExpressions.Regex( global::Strings.ResourceStrings.ResolveString( 643020 ) );
						object regexObject;
						try
						{
							// Names is filled from the key only once, before any alias is appended
							// to Key below, so Names holds just the original alternatives.
							if ( state.Items.Index.Names == null ) {
								state.Items.Index.InitializeLists(  );
								string[] keyValues = regex.Split( state.Items.Index.Key );
								// A null split result gives -1 here, so the loop adds nothing.
								int lastValue = ( ( keyValues != null ) ? keyValues.Length : 0 ) - 1;
								for ( int valueIndex = 0; valueIndex <= lastValue; valueIndex++ ) {
									state.Items.Index.Names.Add( keyValues[ valueIndex ] );
								}
							}
							int lastLine = state.Lines.Count - 1;
							for ( int lineIndex = 0; lineIndex <= lastLine; lineIndex++ ) {
								name = state.Lines.get_Names( lineIndex );
								string line = state.Lines.get_Strings( lineIndex );
								int nameLength = ( name != null ) ? name.Length : 0;
								// Takes the text after "name=". For "Ave=Avenue", the name length
								// is 3, so copying starts at 1-based position 5 and takes 10 - 3 -
								// 1 = 6 characters, giving "Avenue".
								value = Borland.Delphi.Units.System.CopyStringPart( line, nameLength + 2, ( ( line != null ) ? line.Length : 0 ) - nameLength - 1 );
								// Lines whose value is not one of the original alternatives are
								// ignored.
								if ( state.Items.Index.Names.Find( value, ref position ) ) {
									// Appending the alias to Key lets the regex built from Key
									// capture the alias too.
									state.Items.Index.Key = string.Concat( state.Items.Index.Key, global::Strings.ResourceStrings.ResolveString( 643028 ), name );
									// Several lines with the same alias collect all their values
									// in one string list under that alias.
									if ( state.Items.Index.Groups.Find( name, ref position ) ) {
										(
											state.Items.Index.Groups.get_Objects( position ) as Borland.Vcl.TStringList
										).Add( value );
									}
									else {
										values = new Borland.Vcl.TStringList(  );
										values.Add( value );
										state.Items.Index.Groups.AddObject( name, values );
									}
								}
							}
						}
						finally {
							regexObject = regex;
							LorlaRel.NDK.Units.GisDefs.FreeObject( ref regexObject );
							regex = regexObject as System.Text.RegularExpressions.Regex;
						}
					}
					catch (System.Exception ex){
						Borland.Delphi.Units.System.ExceptionObject = ex;
						throw;
					}
				}
			}

			/// <summary>
			/// Scans a formula one character at a time in three modes. Mode 0 gathers literal text.
			/// '&lt;' switches to mode 2, which gathers a group name. ':' switches to mode 1, which
			/// drops characters until '&gt;' or '&lt;'. For "&lt;Street&gt; &lt;Number:x&gt;", two
			/// parts are created for groups "Street" and "Number", ":x" is dropped, and the single
			/// space becomes the literal between them. An empty formula text adds no formula.
			/// </summary>
			[
				System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
			]
			internal void ParseFormula(
				[System.Runtime.InteropServices.In]string formulaText
			)
			{
				PageCacheStates.PageCacheState state = default( PageCacheStates.PageCacheState );
				AddressFormulas.Formula formula;
				int groupIndex, position, mode;
				string literal, trimmed, groupName = default( string );
				if ( Borland.Delphi.Units.System.CompareStrings( formulaText, "" ) != 0 ) {
					formula = new AddressFormulas.Formula(  );
					formula.Source = formulaText;
					mode = 0;
					// Positions are 1-based, so the character is read at position - 1.
					position = LorlaRel.NDK.Units.GisDefs.StringFirst(  );
					formula.Pattern = global::Strings.ResourceStrings.ResolveString(642812);
					literal = "";
					while ( position <= LorlaRel.NDK.Units.GisDefs.StringLast( formula.Source ) ) {
						{
							char current = formula.Source[ position - 1];
							if (current == '<') {
								// When Pattern still equals this resource text, leading whitespace
								// of the literal is dropped silently and only trimmed trailing
								// whitespace adds a fragment. Otherwise both trimmed ends add
								// fragments, and an empty literal adds its own fragment.
								if ( Borland.Delphi.Units.System.CompareStrings( formula.Pattern, global::Strings.ResourceStrings.ResolveString( 642818 ) ) == 0 ) {
									if ( Borland.Delphi.Units.System.CompareStrings( literal, "" ) != 0 ) {
										literal = Borland.Vcl.Units.SysUtils.TrimLeft( literal );
										trimmed = Borland.Vcl.Units.SysUtils.TrimRight( literal );
										formula.Pattern = string.Concat(  formula.Pattern, trimmed );
										if ( Borland.Delphi.Units.System.CompareStrings( trimmed, literal ) != 0 ) {
											formula.Pattern = string.Concat(  formula.Pattern, global::Strings.ResourceStrings.ResolveString( 642824 ) );
										}
									}
								}
								else {
									if ( Borland.Delphi.Units.System.CompareStrings( literal, "" ) != 0 ) {
										trimmed = Borland.Vcl.Units.SysUtils.TrimLeft( literal );
										if ( Borland.Delphi.Units.System.CompareStrings( trimmed, literal ) != 0 ) {
											formula.Pattern = string.Concat(  formula.Pattern, global::Strings.ResourceStrings.ResolveString( 642834 ) );
										}
										literal = trimmed;
										trimmed = Borland.Vcl.Units.SysUtils.TrimRight( literal );
										formula.Pattern = string.Concat(  formula.Pattern, trimmed );
										if ( Borland.Delphi.Units.System.CompareStrings( trimmed, literal ) != 0 ) {
											formula.Pattern = string.Concat(  formula.Pattern, global::Strings.ResourceStrings.ResolveString( 642844 ) );
										}
									}
									else {
										formula.Pattern = string.Concat(  formula.Pattern, global::Strings.ResourceStrings.ResolveString( 642854 ) );
									}
								}
								// A new part is made for every '<'. This keeps Parts in the same
								// order as the regex capture groups, which TryMatchFormula relies
								// on.
								state.Items = new PageCaching.PageCache(  );
								formula.Parts.Add( state.Items );
								groupName = "";
								mode = 2;
								position++;
							}
							else if (current == '>') {
								groupIndex = 0;
								// Groups are looked up by title, so a title that appears again
								// reuses the existing PageIndex and does not reread its INI
								// section.
								for ( ; groupIndex < groups.Count; groupIndex++) {
									if ( Borland.Delphi.Units.System.CompareStrings( ( groups[ groupIndex] as PageIndexing.PageIndex ).Title, groupName ) == 0 ) {
										state.Items.Index = ( groups[ groupIndex] as PageIndexing.PageIndex );
										break;
									}
								}
								// A count equal to groups.Count means no title matched.
								if ( groupIndex == groups.Count ) {
									PageIndexing.PageIndex group = new PageIndexing.PageIndex(  );
									group.Title = groupName;
									groups.Add( group );
									state.Items.Index = group;
									state.Lines = new Borland.Vcl.TStringList(  );
									// The section whose name equals the group title supplies the
									// key line and any alias lines.
									formulaIni.ReadSectionValues( group.Title, state.Lines );
									if ( state.Lines.Count > 0 ) {
										// If reading or removing the key line raises an exception,
										// the group falls back to the default key from the
										// resources.
										try
										{
											group.Key = state.Lines.get_Values( global::Strings.ResourceStrings.ResolveString( 642864 ) );
											state.Lines.Delete( state.Lines.IndexOfName( global::Strings.ResourceStrings.ResolveString( 642880 ) ) );
										}
										catch (System.Exception ex){
											Borland.Delphi.Units.System.ExceptionObject = ex;
											group.Key = global::Strings.ResourceStrings.ResolveString( 642896 );
											Borland.Delphi.Units.System.ExceptionObject = null;
										}
									}
									// Checked again because removing the key line may have left
									// the list empty.
									if ( state.Lines.Count > 0 ) {
										LoadGroupValues(  ref state );
									}
									{
										object linesObject = state.Lines;
										LorlaRel.NDK.Units.GisDefs.FreeObject( ref linesObject );
										state.Lines = linesObject as Borland.Vcl.TStrings;
									}
								}
								// The group's Key, wrapped in the two fragments, becomes this
								// group's part of the pattern.
								formula.Pattern = string.Concat(  formula.Pattern, global::Strings.ResourceStrings.ResolveString( 642906 ), state.Items.Index.Key, global::Strings.ResourceStrings.ResolveString( 642912 ) );
								literal = "";
								mode = 0;
								position++;
							}
							else if (current == ':') {
								mode = 1;
								position++;
							}
							else {
								// Outside modes 0 and 2, for example after ':', characters are
								// skipped.
								if ( mode == 0 ) {
									literal += Borland.Delphi.Units.System.CharToString( formula.Source[ position - 1] );
								}
								else if ( mode == 2 ) {
									groupName += Borland.Delphi.Units.System.CharToString( formula.Source[ position - 1] );
								}
								position++;
							}
						}
					}
					// Handles literal text after the last '>' or in a formula with no groups. It
					// uses the same trimming rules as the else branch above.
					if ( Borland.Delphi.Units.System.CompareStrings( literal, "" ) != 0 ) {
						trimmed = Borland.Vcl.Units.SysUtils.TrimLeft( literal );
						if ( Borland.Delphi.Units.System.CompareStrings( trimmed, literal ) != 0 ) {
							formula.Pattern = string.Concat(  formula.Pattern, global::Strings.ResourceStrings.ResolveString( 642918 ) );
						}
						literal = trimmed;
						trimmed = Borland.Vcl.Units.SysUtils.TrimRight( literal );
						formula.Pattern = string.Concat(  formula.Pattern, trimmed );
						if ( Borland.Delphi.Units.System.CompareStrings( trimmed, literal ) != 0 ) {
							formula.Pattern = string.Concat(  formula.Pattern, global::Strings.ResourceStrings.ResolveString( 642928 ) );
						}
					}
					formula.Pattern = string.Concat(  formula.Pattern, global::Strings.ResourceStrings.ResolveString( 642938 ) );
					formulas.Add( formula );
				}
			}

			/// <summary>
			/// Trims the input, then replaces each run of separator characters (the space and three
			/// resource characters) with one inserted resource string. The replacement happens only
			/// when a non-separator follows the run, so a run at the very end is kept.
			/// </summary>
			[
				System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
			]
			internal string NormalizeInput(
				[System.Runtime.InteropServices.In]string input
			)
			{
				char current;
				int readIndex, separatorCount, writeIndex;
				string text = Borland.Vcl.Units.SysUtils.Trim( input );
				readIndex = 1;
				writeIndex = 1;
				separatorCount = 0;
				while ( readIndex <= ( text != null ? text.Length : 0 ) ) {
					current = text[ readIndex - 1];
					if ( current == ' ' || Borland.Delphi.Units.System.CompareStrings( Borland.Delphi.Units.System.CharToString( current ), global::Strings.ResourceStrings.ResolveString( 642944 ) ) == 0 || Borland.Delphi.Units.System.CompareStrings( Borland.Delphi.Units.System.CharToString( current ), global::Strings.ResourceStrings.ResolveString( 642952 ) ) == 0 || Borland.Delphi.Units.System.CompareStrings( Borland.Delphi.Units.System.CharToString( current ), global::Strings.ResourceStrings.ResolveString( 642960 ) ) == 0 ) {
						separatorCount++;
					}
					else {
						if ( separatorCount > 0 ) {
							// writeIndex is where the run starts. The run is deleted and the
							// replacement is inserted there.
							Borland.Delphi.Units.System.DeleteFromString( ref text, writeIndex, separatorCount );
							Borland.Delphi.Units.System.InsertString( global::Strings.ResourceStrings.ResolveString( 642968 ), ref text, writeIndex );
							// Moves the reading position back over the removed run. For "a  b"
							// with a one-character replacement, b is at 4 before the change, and
							// readIndex becomes 4 - 2 + 1 = 3, which is b's new place.
							readIndex = readIndex - separatorCount + 1;
							writeIndex++;
							separatorCount = 0;
						}
						writeIndex++;
					}
					readIndex++;
				}
				return text;
			}

			/// <summary>
			/// Applies one formula's Pattern, ignoring case, and maps capture group n + 1 to
			/// Parts[n]. A captured alternative from Names is kept as it is. A captured alias is
			/// replaced by its recorded values. Returns true only if at least one part got a value,
			/// so a regex match that resolves nothing still returns false.
			/// </summary>
			[
				System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
			]
			internal bool TryMatchFormula(
				[System.Runtime.InteropServices.In]string input,
				[System.Runtime.InteropServices.In]int formulaIndex
			)
			{
				PageCaching.PageCache part;
				int partIndex;
				System.Text.RegularExpressions.Match match;
				bool matched = false;
				int position = default( int );
				System.Text.RegularExpressions.Regex regex;
				string value;
				AddressFormulas.Formula formula = formulas[ formulaIndex] as AddressFormulas.Formula;
				try
				{
					regex = new System.Text.RegularExpressions.Regex( formula.Pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase );
					try
					{
						match = regex.Match( input );
						if ( match.Success ) {
							// The scan stops at the first empty capture. Groups past the last one
							// also read as empty in .NET. Parts after that point keep the empty
							// Name set by ResetPartValues.
							for ( partIndex = 0; Borland.Delphi.Units.System.CompareStrings( match.Groups[ partIndex + 1].Value, "" ) != 0; partIndex++) {
								value = match.Groups[ partIndex + 1].Value;
								part = formula.Parts[ partIndex] as PageCaching.PageCache;
								// A null Groups means the group has no alias lists, so the
								// captured text goes straight into Name.
								if ( part.Index.Groups != null ) {
									if ( part.Index.Names.Find( value, ref position ) ) {
										part.Name = value;
										matched = true;
									}
									// With Names containing Avenue and the alias "Ave" mapped to
									// [Avenue], a capture of "Ave" gives the Name "Avenue". More
									// than one value is joined with the resource separator.
									if ( part.Index.Groups.Find( value, ref position ) ) {
										int lastValue = ( part.Index.Groups.get_Objects( position ) as Borland.Vcl.TStringList ).Count - 1;
										for ( int valueIndex = 0; valueIndex <= lastValue; valueIndex++ ) {
											if ( Borland.Delphi.Units.System.CompareStrings( part.Name, "" ) != 0 ) {
												part.Name = string.Concat(  part.Name, global::Strings.ResourceStrings.ResolveString( 642974 ) );
											}
											part.Name = string.Concat(  part.Name, (
												part.Index.Groups.get_Objects( position ) as Borland.Vcl.TStringList
											).get_Strings( valueIndex ) );
											matched = true;
										}
									}
								}
								else {
									part.Name = value;
									matched = true;
								}
							}
						}
					}
					finally {
						object regexObject = regex;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref regexObject );
						regex = regexObject as System.Text.RegularExpressions.Regex;
					}
				}
				catch (System.Exception ex){
					Borland.Delphi.Units.System.ExceptionObject = ex;
					throw;
				}
				return matched;
			}

			/// <summary>
			/// Clears every part's Name. Match calls this first so that values from an earlier call
			/// do not carry over.
			/// </summary>
			[
				System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
			]
			internal void ResetPartValues(  )
			{
				AddressFormulas.Formula formula;
				if ( formulas != null ) {
					int lastFormula = formulas.Count - 1;
					for ( int formulaIndex = 0; formulaIndex <= lastFormula; formulaIndex++ ) {
						formula = formulas[ formulaIndex] as AddressFormulas.Formula;
						if ( formula.Parts != null ) {
							int lastPart = formula.Parts.Count - 1;
							for ( int partIndex = 0; partIndex <= lastPart; partIndex++ ) {
								( formula.Parts[ partIndex] as PageCaching.PageCache ).Name = "";
							}
						}
					}
				}
			}
		#endregion
		#region overrides
			/// <summary>
			/// Frees the formulas, then the shared group indexes, then the INI. The group indexes
			/// are freed only here, through the groups list.
			/// </summary>
			[
				System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
			]
			protected internal override void doDestroy(  )
			{
				object formulasObject;
				if ( formulas != null ) {
					int lastFormula = formulas.Count - 1;
					for ( int index = 0; index <= lastFormula; index++ ) {
						LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil( formulas[ index] as AddressFormulas.Formula );
					}
					formulasObject = formulas;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref formulasObject );
					formulas = formulasObject as Borland.Vcl.TList;
				}
				object groupsObject;
				if ( groups != null ) {
					int lastGroup = groups.Count - 1;
					for ( int index = 0; index <= lastGroup; index++ ) {
						LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil( groups[ index] as PageIndexing.PageIndex );
					}
					groupsObject = groups;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref groupsObject );
					groups = groupsObject as Borland.Vcl.TList;
				}
				object iniObject = formulaIni;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref iniObject );
				formulaIni = iniObject as Borland.Vcl.TMemIniFile;
			}
		#endregion
		#region constructors
			/// <summary>
			/// All three containers exist from construction, so Match and setFormulas can use them
			/// without null checks.
			/// </summary>
			[
				System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
			]
			public DRAROVEL_AddressMatching(  )
			{
				formulas = new Borland.Vcl.TList(  );
				groups = new Borland.Vcl.TList(  );
				formulaIni = new Borland.Vcl.TMemIniFile( "" );
			}
		#endregion
		#region public
			/// <summary>
			/// Returns the number of formulas that resolved at least one part. For each one, a
			/// string list with one "title, separator, Name" line per part is added to _results,
			/// last-loaded formula first. _results is created if it is null and cleared otherwise.
			/// When no formulas are loaded, it is left untouched and 0 is returned.
			/// </summary>
			[
				System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
			]
			public int Match(
				[System.Runtime.InteropServices.In]string _str,
				ref Borland.Vcl.TObjectList _results
			)
			{
				PageCaching.PageCache part;
				int count = 0;
				if ( formulas.Count != 0 ) {
					ResetPartValues(  );
					if ( _results == null ) {
						_results = new Borland.Vcl.TObjectList(  );
					}
					else {
						_results.Clear(  );
					}
					string input = NormalizeInput( _str );
					// Parts belong to a single formula, so one reset before this loop is enough.
					for ( int formulaIndex = formulas.Count - 1; formulaIndex >= 0; formulaIndex-- ) {
						if ( TryMatchFormula( input, formulaIndex ) ) {
							Borland.Vcl.TStrings values;
							AddressFormulas.Formula formula = formulas[ formulaIndex] as AddressFormulas.Formula;
							values = new Borland.Vcl.TStringList(  );
							int lastPart = formula.Parts.Count - 1;
							for ( int partIndex = 0; partIndex <= lastPart; partIndex++ ) {
								part = formula.Parts[ partIndex] as PageCaching.PageCache;
								values.Add( string.Concat(  part.Index.Title, global::Strings.ResourceStrings.ResolveString( 642980 ), part.Name ) );
							}
							_results.Add( values );
							count++;
						}
					}
				}
				return count;
			}
		#endregion
		#region properties
			/// <summary>
			/// Reads or replaces the whole formula text. Assigning an empty string leaves the
			/// current formulas in place.
			/// </summary>
			[
				System.ComponentModel.Browsable(false)
			]
			public string FormulasString
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return getFormulas(  );
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				[param: System.Runtime.InteropServices.In]
				set
				{
					setFormulas( value );
				}
			}

		#endregion
		#region internal types
			/// <summary>
			/// Class-info object that links the matcher's type handle to the base disposable class
			/// info and creates new matcher instances.
			/// </summary>
			[
				System.CLSCompliant(false),
				System.Runtime.InteropServices.ComVisible(false)
			]
			public class AddressMatchingClassInfo : LorlaRel.NDK.DRAROVEL_BaseObjectDisposable.DisposableClassInfo {
				public static LorlaRel.NDK.DRAROVEL_AddressMatching.AddressMatchingClassInfo Instance ;
				[
					System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
				]
				public AddressMatchingClassInfo(  )
				{
					FInstanceTypeHandle = typeof(DRAROVEL_AddressMatching).TypeHandle;
					FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
				}

				[
					System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
				]
				public virtual object CreateInstance(  )
				{
					object instance = new DRAROVEL_AddressMatching(  );
					return instance;
				}

				#region static constructor
				/// <summary>
				/// Builds the singleton Instance, then makes sure the matcher's static constructor
				/// has run.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static AddressMatchingClassInfo() {
					Instance = new DRAROVEL_AddressMatching.AddressMatchingClassInfo(  );
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(DRAROVEL_AddressMatching).TypeHandle );
				}
				#endregion
			}

		#endregion

		#region static constructor

		/// <summary>
		/// Runs the unit-level class constructor before the matcher is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_AddressMatching() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(LorlaRel.NDK.Units.GisAddressMatching).TypeHandle );
		}

		#endregion static constructor

		#region formula loading

		/// <summary>
		/// Replaces all formulas with the given text. On any failure the formulas are cleared: an
		/// EGIS_Exception is rethrown as it is, and any other exception is wrapped in a file-read
		/// EGIS_Exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void setFormulas(
			[System.Runtime.InteropServices.In]string _value
		)
		{
			if ( Borland.Delphi.Units.System.CompareStrings( _value, "" ) != 0 ) {
				try
				{
					// The old formulas and groups are freed before the new text is parsed, so
					// groups from the old text are never reused.
					ClearFormulas(  );
					Borland.Vcl.TStrings lines = new Borland.Vcl.TStringList(  );
					try
					{
						lines.Text = _value;
						formulaIni.SetStrings( lines );
						LoadFormulas(  );
					}
					finally {
						object linesObject = lines;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref linesObject );
						lines = linesObject as Borland.Vcl.TStrings;
					}
				}
				catch (EGIS_Exception ex){
					Borland.Delphi.Units.System.ExceptionObject = ex;
					ClearFormulas(  );
					throw;
				}
				catch (System.Exception ex){
					Borland.Delphi.Units.System.ExceptionObject = ex;
					ClearFormulas(  );
					throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, global::Strings.ResourceStrings.ResolveString( 642550 ), 0 );
				}
			}
		}

		/// <summary>
		/// Returns the INI contents as text, which is the last value set through setFormulas.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string getFormulas(
		)
		{
			Borland.Vcl.TStrings lines = new Borland.Vcl.TStringList(  );
			formulaIni.GetStrings( lines );
			return lines.Text;
		}

		/// <summary>
		/// Frees every formula and group object but keeps both list objects for reuse. The INI
		/// contents are not touched.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ClearFormulas(
		)
		{
			if ( formulas != null ) {
				int lastFormula = formulas.Count - 1;
				for ( int index = 0; index <= lastFormula; index++ ) {
					LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil( formulas[ index] as AddressFormulas.Formula );
				}
				formulas.Clear(  );
			}
			if ( groups != null ) {
				int lastGroup = groups.Count - 1;
				for ( int index = 0; index <= lastGroup; index++ ) {
					LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil( groups[ index] as PageIndexing.PageIndex );
				}
				groups.Clear(  );
			}
			formulaDescription = "";
		}

		/// <summary>
		/// Reads the description, then parses the value of each key in the formula section in key
		/// order. That order sets the order of formulas and the order in which groups are first
		/// created.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void LoadFormulas(
		)
		{
			formulaDescription = formulaIni.ReadString( global::Strings.ResourceStrings.ResolveString( 642586 ), global::Strings.ResourceStrings.ResolveString( 642608 ), global::Strings.ResourceStrings.ResolveString( 642624 ) );
			Borland.Vcl.TStrings formulaNames = new Borland.Vcl.TStringList(  );
			formulaIni.ReadSection( global::Strings.ResourceStrings.ResolveString( 642758 ), formulaNames );
			int lastName = formulaNames.Count - 1;
			for ( int index = 0; index <= lastName; index++ ) {
				ParseFormula( formulaIni.ReadString( global::Strings.ResourceStrings.ResolveString( 642776 ), formulaNames.get_Strings( index ), global::Strings.ResourceStrings.ResolveString( 642794 ) ) );
			}
		}

		#endregion

	}
}

namespace AddressFormulas {
	/// <summary>
	/// One parsed formula: Source is the raw text, Pattern is the regex built from it, and Parts
	/// holds one PageCache per group, in order.
	/// </summary>
	internal class Formula : LorlaRel.NDK.DRAROVEL_BaseObjectDisposable {
		public string Source ;
		public Borland.Vcl.TList Parts ;
		public string Pattern ;
		[
			System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
		]
		public Formula(  )
		{
			Parts = new Borland.Vcl.TList(  );
		}

		/// <summary>
		/// Frees each part and then the list. The PageIndex objects the parts point to belong to
		/// the matcher's groups list.
		/// </summary>
		[
			System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
		]
		protected internal override void doDestroy(  )
		{
			if ( Parts != null ) {
				int lastPart = Parts.Count - 1;
				for ( int index = 0; index <= lastPart; index++ ) {
					LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil( Parts[ index] as PageCaching.PageCache );
				}
				object partsObject = Parts;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref partsObject );
				Parts = partsObject as Borland.Vcl.TList;
			}
		}

		#region static constructor
		/// <summary>
		/// Runs the unit-level class constructor before Formula is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Formula() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(LorlaRel.NDK.Units.GisAddressMatching).TypeHandle );
		}
		#endregion static constructor

		/// <summary>
		/// Class-info object for Formula, linked to the base disposable class info, which creates
		/// new Formula instances.
		/// </summary>
		[
			System.CLSCompliant(false),
			System.Runtime.InteropServices.ComVisible(false)
		]
		public class FormulaClassInfo : LorlaRel.NDK.DRAROVEL_BaseObjectDisposable.DisposableClassInfo {
			public static AddressFormulas.Formula.FormulaClassInfo Instance ;
			[
				System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
			]
			public FormulaClassInfo(  )
			{
				FInstanceTypeHandle = typeof(Formula).TypeHandle;
				FClassParent = LorlaRel.NDK.DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
			}

			[
				System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
			]
			public virtual object CreateInstance(  )
			{
				object instance = new AddressFormulas.Formula(  );
				return instance;
			}

			#region static constructor
			/// <summary>
			/// Builds the singleton Instance and then runs Formula's static constructor.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static FormulaClassInfo() {
				Instance = new AddressFormulas.Formula.FormulaClassInfo(  );
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(Formula).TypeHandle );
			}
			#endregion
		}

	}
}
