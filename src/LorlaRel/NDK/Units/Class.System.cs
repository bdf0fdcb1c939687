/*
 * Holds static helpers of the GisDefs partial class for three groups of callers: a
 * character-by-character text expander, SQL connection handling, and URL and HTTP access. The
 * expander helpers move a cursor through a StringBuilderState, copying quoted strings or single
 * characters to the output and replacing date macros with formatted dates. A parallel set walks an
 * OptionRecord whose Flags field is a 1-based cursor into Name and throws the consumed text away.
 * The SQL helpers turn object names into underscore-safe or bracketed forms, load dialect
 * definitions and connection parameters from files beside the executable or in the common files
 * folder, and create Jet database files through ADOX. The URL helpers split a URL at its query
 * separator and read or edit its '&'-separated parameters, and GisFetchHttp streams a web response
 * into a caller's stream while a busy event reports progress and can cancel it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using LorlaRel.Sys.Adox;
using Borland.Vcl.Units;

namespace LorlaRel.NDK.Units
{
    public sealed partial class GisDefs
    {
        /// <summary>
        /// Returns the current local date with the time part cut to midnight; ProcessDateMacro
        /// formats it for the macro that prints today's date.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        internal static Borland.Delphi.TDateTime GetToday(
        )
        {
            Borland.Delphi.TDateTime Result = System.DateTime.Now.Date;
            return Result;
        }

        /// <summary>
        /// Expands one date macro at the cursor of a. The first character read is the macro's
        /// lead-in and is not copied. The name is built from a resolved starting string plus the
        /// characters read up to the next '(', space or end of input. One name formats a date built
        /// from three arguments, a second formats today's date, and any other name ends the
        /// expansion through SysUtils.Abort, so callers must be ready for that silent exception.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        internal static void ProcessDateMacro(
           [In]
           ref StringHolders.StringBuilderState a
        )
        {
             // Consumes the lead-in character; its value is not kept.
             ReadChar(
               ref a
            );
            char ch;
            // The name starts from a resolved string, so the two comparisons below match against
            // the whole accumulated text, not only the characters read here.
            string macroName = Strings.ResourceStrings.ResolveString(
               1021672
            );
      
            // Each character is added before the look-ahead, so the name takes at least one
            // character while input remains. The '(' or space that ends it stays unread for
            // ParseArguments.
            while ( !IsAtEnd(
               ref a
            ) )
            {
                 ch = ReadChar(
                  ref a
               );
                 macroName +=
                  Borland.Delphi.Units.System.CharToString(
                     ch
                  );
                if ( !IsAtEnd(
                  ref a ) )
                {
                    if ( PeekChar(
                     ref a ) == '(' ||
                     PeekChar(
                     ref a ) == ' ' )
                         break;
                }
            }
      
            System.Object[] args  = default(System.Object[]);
            string format ;
            if ( Borland.Delphi.Units.System.CompareStrings(
               macroName,  Strings.ResourceStrings.ResolveString(
               1021708
            )
             ) == 0 )
            {
                  // The output format is taken from the Lines values, with a resolved default
                  // when it is empty.
                  format =
                 a.Lines.get_Values(
                     Strings.ResourceStrings.ResolveString(
                     1021720
                  )
                );
                  // A missing key also counts as empty, because get_Values gives an empty string
                  // when no such name is listed.
                  if ( IsStringEmpty(
                  format
                  ) )
                  {
                       format = Strings.ResourceStrings.ResolveString(
                        1021734
                     );
                  }
                 System.Object[] oldArgs = args;
               System.Object[] newArgs = new System.Object[0];
               System.Object[] target = newArgs;
               if ( oldArgs != null )
               {
                        int oldLength = oldArgs.Length;
                        int copyLength = oldLength;
                        if ( oldLength > 0 )
                        {
                            copyLength = 0;
                        }
                        if ( copyLength > 0 )
                        {
                            System.Array.Copy(
                              oldArgs,
                              target,
                              copyLength
                           );
                        }
               }

               // args ends up as a new empty array, so if the input is already exhausted
               // ParseArguments is skipped, the count check sees 0 and nothing is appended.
               args  = newArgs;
                if ( !IsAtEnd( 
                  ref a ) )
                {
                     // ParseArguments fills args from the text after the name; below, only the
                     // number of arguments it produced is checked before they are used.
                     ParseArguments(
                        ref a,
                        ref args
                     );
                }
                
                // Exactly three arguments are needed; with two or four the macro writes nothing
                // and raises no error.
                if ( ( args == null ? 0 :
                  args.Length ) ==  3 )
                {
                    // The three arguments go to EncodeDate in year, month, day order. An
                    // impossible value, such as a month of 13, makes EncodeDate throw, and the
                    // catch below drops the output for this macro.
                    try {
                 AppendText(
                        ref a,
                        DRAROVEL_StringFormat.Format(
                           format,
                           Borland.Vcl.VariantHelper.op_Implicit(
                           Borland.Vcl.Units.SysUtils.EncodeDate(
                           (System.UInt16)Borland.Vcl.VariantHelper.op_Implicit(args[0]),
                           (System.UInt16)Borland.Vcl.VariantHelper.op_Implicit(args[1]),
                           (System.UInt16)Borland.Vcl.VariantHelper.op_Implicit(args[2])
                        )
                        )
                        )
                     );
                 } catch (System.Exception )
                    {
                         // Clears the runtime's current-exception slot after the failure is
                         // swallowed, so the macro simply produces no text.
                         Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
            }
            else
            if ( Borland.Delphi.Units.System.CompareStrings(
               macroName,  Strings.ResourceStrings.ResolveString(
               1021758
            )
             ) == 0 )
            {
                  // Second macro: the same lookup with a default for the format, under its own
                  // key, applied to GetToday. It takes no arguments and parses none, so a '(' left
                  // after the name stays in the input.
                  format =
                 a.Lines.get_Values(
                     Strings.ResourceStrings.ResolveString(
                     1021772
                  )
                );
                  if ( IsStringEmpty(
                  format
                  ) )
                  {
                       format = Strings.ResourceStrings.ResolveString(
                        1021786
                     );
                  }
               AppendText(
                  ref a,
                  DRAROVEL_StringFormat.Format(
                     format,
                      Borland.Vcl.VariantHelper.op_Implicit(
                     GetToday()
                  )
                  )
               );
            }
            else
            {
                    // Any other macro name stops processing here.
                    Borland.Vcl.Units.SysUtils.Abort();
            }
        }

        /// <summary>
        /// Copies a quoted string from the cursor to the output unchanged, delimiters included. The
        /// first character is taken as the opening delimiter whatever it is. After that a single
        /// quote ends the string, and two quotes in a row are an escaped quote that is copied and
        /// stepped past. Trace for 'it''s': the opening quote, i and t are copied; the next quote
        /// is followed by another, so both are copied and the loop goes on; then s and the final
        /// quote are copied and the loop stops. Without a closing quote it copies to the end of
        /// input.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        internal static void CopyQuotedString(
           [In]
           ref StringHolders.StringBuilderState a
        )
        {
            char ch;
      
             AppendText(
               ref a,
               Borland.Delphi.Units.System.CharToString(
               ReadChar(
                  ref a
               )
            )
            );
      
            while ( !IsAtEnd(
               ref a
            ) )
            {
                 ch = ReadChar(
                  ref a
               );
                 AppendText(
                  ref a,
                  Borland.Delphi.Units.System.CharToString(
                     ch
                  )
               );
                // IsAtEnd is tested before PeekChar, so the look-ahead never runs past the input.
                if ( ch == '\'' )
                {
                    if ( !IsAtEnd( ref a ) && PeekChar( ref a ) == '\'' )
                        AppendText(
                           ref a,
                           Borland.Delphi.Units.System.CharToString(
                              ReadChar(
                                 ref a
                              )
                           )
                        );
                    else
                        break;
                }
            }
      
        }

        /// <summary>
        /// Moves exactly one character from the cursor of a to its output, for text that needs no
        /// special handling.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        internal static void CopyChar(
           [In]
           ref StringHolders.StringBuilderState a
        )
        {
             AppendText(
               ref a,
               Borland.Delphi.Units.System.CharToString(
               ReadChar(
                  ref a
               )
            )
            );
        }

        /// <summary>
        /// Has an empty body. The OptionRecord skip helpers pass consumed characters here, so the
        /// text is read and dropped and moving the cursor is the only effect.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        internal static void DiscardText(
           [In]
         string a
        )
        {

        }

        /// <summary>
        /// Treats Flags as a 1-based cursor into Name: the input is used up once Flags passes
        /// StringLast(Name). For a Name of length 3, Flags values 1 to 3 are in range and 4 means
        /// the end.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        internal static bool IsAtEnd(
           [In]
           ref Options.OptionRecord a
        )
        {
            return a.Flags > StringLast(
            a.Name );
        }

        /// <summary>
        /// Reads the character at the cursor without moving it. With a 1-based Flags, index Flags -
        /// 1 of the 0-based string is the character at position Flags. IsAtEnd must be false first,
        /// or the index runs past the string and throws.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        internal static char PeekPrevChar(
           [In]
           ref Options.OptionRecord a
        )
        {
            return a.Name[
                  a.Flags - 1
               ];
        }

        /// <summary>
        /// Returns the character at the cursor and then advances Flags by one; this is the
        /// consuming read the skip helpers are built on.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        internal static char NextChar(
           [In]
           ref Options.OptionRecord a
        )
        {
            char Result = PeekPrevChar(
               ref a
            );
            a.Flags += 1;
            return Result;
        }

        /// <summary>
        /// Consumes one character at the cursor and drops it.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        internal static void SkipChar(
           [In]
           ref Options.OptionRecord a
        )
        {
             DiscardText(
            Borland.Delphi.Units.System.CharToString(
               NextChar(
                  ref a
               )
            )
            );
        }

        /// <summary>
        /// Skips a quoted string the way CopyQuotedString copies one, but writes nothing. The
        /// opening character is consumed, then characters up to a lone quote, with a doubled quote
        /// treated as an escaped quote and stepped over. Flags ends just past the closing quote, or
        /// past the end of Name when the string is unterminated.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        internal static void SkipQuotedString(
           [In]
           ref Options.OptionRecord a
        )
        {
             DiscardText(
            Borland.Delphi.Units.System.CharToString(
               NextChar(
                  ref a
               )
            )
            );
            char ch;
      
            while ( !IsAtEnd(
               ref a
            ) )
            {
               ch = NextChar(
                  ref a
               );
               DiscardText(
                  Borland.Delphi.Units.System.CharToString(
                     ch
                  )
               );
                if ( ch == '\'' )
                {
                    // After NextChar the cursor already sits on the following character, so
                    // PeekPrevChar here looks at the character after the quote just read.
                    if ( !IsAtEnd( ref a ) && PeekPrevChar( ref a ) == '\'' )
                        DiscardText(
                           Borland.Delphi.Units.System.CharToString(
                              NextChar(
                                 ref a
                              )
                           )
                        );
                    else
                        break;
                }
            }
      
        }

        /// <summary>
        /// Has the same effect as SkipChar: one character is consumed and dropped.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        internal static void SkipLeadingChar(
           [In]
           ref Options.OptionRecord a
        )
        {
             DiscardText(
            Borland.Delphi.Units.System.CharToString(
               NextChar(
                  ref a
               )
            )
            );
        }

        /// <summary>
        ///   <para>
        ///   Converts the SQL object name to the canonically form.
        ///   </para>
        /// </summary>
        /// <param name="_name">
        ///   SQL object name
        /// </param>
        /// <returns>
        ///   Canonically form of '_name'
        /// </returns>
        /// <remarks>
        ///   <para>
        ///   It is safer to use this method instead of simple 
        ///   concatenation in order to avoid possible driver related problems.
        ///   </para>
        /// </remarks>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static string CanonicalSQLName(
           [In]
         string _name
        )
        {
            // Supplies a resolved set of extra allowed characters as the default;
            // NormalizedSQLName relies on this overload to decide whether a name needs brackets.
            return CanonicalSQLName(
            _name,
            Strings.ResourceStrings.ResolveString(
               1021810
            )
         );
        }

        /// <summary>
        ///   <para>
        ///   Converts the SQL object name to the canonically form.
        ///   </para>
        /// </summary>
        /// <param name="_name">
        ///   SQL object name
        /// </param>
        /// <param name="_chars">
        ///   characters that may stand in the name besides letters and digits
        /// </param>
        /// <returns>
        ///   Canonically form of '_name': every other character is replaced by '_'
        /// </returns>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static string CanonicalSQLName(
           [In]
         string _name,
           [In]
         string _chars
        )
        {
            // Null or empty names come back unchanged, so null is never turned into an empty
            // string.
            string Result = _name;
            if ( IsStringEmpty( _name ) )
                return Result;

            // The output has the same length as the input, one character per input character. With
            // _chars empty, "my table-1" becomes "my_table_1"; with _chars "-" it becomes
            // "my_table-1".
            System.Text.StringBuilder sb = new System.Text.StringBuilder( _name.Length );
            // StringFirst and StringLast give 1-based bounds, hence the i - 1 index into the
            // 0-based string.
            for ( int i = StringFirst(); i <= StringLast( _name ); i++ )
            {
                char c = _name[i - 1];
                // char.IsLetterOrDigit accepts any Unicode letter or digit, not only ASCII, so
                // accented letters are kept.
                if ( char.IsLetterOrDigit( c ) ||
                     ( !IsStringEmpty( _chars ) && ( _chars.IndexOf( c ) >= 0 ) ) )
                    sb.Append( c );
                else
                    sb.Append( '_' );
            }
            Result = sb.ToString();
            return Result;
        }

        /// <summary>
        ///   <para>
        ///   Converts the SQL object name to the normalized form: a name that is not in its
        ///   canonical form is put in brackets, the form DeNormalizedSQLName takes apart.
        ///   </para>
        /// </summary>
        /// <param name="_name">
        ///   SQL object name
        /// </param>
        /// <returns>
        ///   Normalized form of '_name'
        /// </returns>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static string NormalizedSQLName(
           [In]
         string _name
        )
        {
            string Result = _name;
            if ( IsStringEmpty( _name ) )
                return Result;
            // A name already in brackets stays as it is.
            if ( _name[StringFirst() - 1] == '[' &&
                 _name[StringLast(_name) - 1] == ']' )
                return Result;
            // A name is bracketed only when the default canonical form changes it. "my_table"
            // stays as it is, because '_' maps to '_'. If the space in "my table" is not among the
            // default extra characters, the result is "[my table]".
            if ( Borland.Delphi.Units.System.CompareStrings( CanonicalSQLName( _name ), _name ) != 0 )
                Result = "[" + _name + "]";
            return Result;
        }

        /// <summary>
        ///   <para>
        ///   Converts the SQL object name to the denormalized form.
        ///   </para>
        /// </summary>
        /// <param name="_name">
        ///   SQL object name
        /// </param>
        /// <returns>
        ///   Denormalized form of '_name'
        /// </returns>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static string DeNormalizedSQLName(
           [In]
         string _name
        )
        {
            string Result = _name;
            if (!IsStringEmpty(_name) &&
                _name[StringFirst() - 1] == '[' &&
                _name[StringLast(_name) - 1] == ']' )
            {
                // Strips one pair of outer brackets. For "[my table]", ten characters, the copy
                // starts at position 2 and takes 8 characters, giving "my table". Both brackets
                // must be present: "[a" comes back unchanged, and brackets inside the name are
                // left alone.
                Result = Borland.Delphi.Units.System.CopyStringPart(
                  _name,
                  StringFirst() + 1,
                  StringLast(_name) - 2
               );
            }
            return Result;
        }

        /// <summary>
        ///   <para>
        ///   Retrieves item from the common files.
        ///   </para>
        /// </summary>
        /// <param name="_subdir">
        ///   subdirectory name ('lib', 'cs','userdefined' etc.)
        /// </param>
        /// <param name="_filename">
        ///   item name ('custom.xml', 'dict.xml' etc.)
        /// </param>
        /// <returns>
        ///   item content or empty if there is no such item file
        /// </returns>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static string GetCommonFilesItem(
           [In]
         string _subdir,
           [In]
         string _filename
        )
        {
            // If both files are missing or loading fails, lst stays empty and the method returns
            // an empty string instead of throwing.
            string Result = "";
            Borland.Vcl.TStringList lst = new Borland.Vcl.TStringList();
            try
            {
                try {
                    // The first candidate lies in the executable's folder, found from ParamStr(0),
                    // so a copy placed beside the program is preferred to the common one.
                    string exePath = Borland.Delphi.Units.System.ParamStr(
                     0
                  );
                  string exeDir = System.IO.Path.GetDirectoryName(exePath);
                  string localPath = GetPathAbsolute(
                  exeDir,
                  _filename
               );
                  // The common path uses only the file-name part of _filename, while the local
                  // path resolves the full _filename against the executable folder.
                  string commonPath = GetPathCommonFiles() + Strings.ResourceStrings.ResolveString(
                  1021848
               ) +
                                     _subdir + Strings.ResourceStrings.ResolveString(
                  1021854
               ) +
                                     GetFileName(
                  _filename
               );
           
                    if (SafeFileExists(localPath))
                        lst.LoadFromFile(
                           localPath
                        );
                    else
                    if (SafeFileExists(commonPath))
                        lst.LoadFromFile(
                           commonPath
                        );
           
                } catch (System.Exception )
                {
                    /* should ignore protected/absent file */
                         Borland.Delphi.Units.System.ExceptionObject = null;
                }
                 // This runs after a swallowed exception too, so a file that could not be read
                 // yields whatever lst holds at that point.
                 Result = lst.Text;
            }
            finally
            {
                  // FreeObject takes the list as an object by reference, and the result is cast
                  // back so lst holds whatever FreeObject leaves in the variable. The same pattern
                  // frees lists, readers and threads throughout.
                  System.Object obj = lst;FreeObject(ref obj);
            lst = obj as Borland.Vcl.TStringList;
            }
            return Result;
        }

        /// <summary>
        ///   <para>
        ///   Stores item inside the common files
        ///   </para>
        /// </summary>
        /// <param name="_subdir">
        ///   subdirectory name ('lib', 'cs','userdefined' etc.)
        /// </param>
        /// <param name="_filename">
        ///   item name ('custom.xml', 'dict.xml' etc.)
        /// </param>
        /// <param name="_content">
        ///   content
        /// </param>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static void SetCommonFilesItem(
           [In]
         string _subdir,
           [In]
         string _filename,
           [In]
         string _content
        )
        {
            Borland.Vcl.TStringList lst;
            // Unlike GetCommonFilesItem, the path is built from _filename as given, not from its
            // file-name part, and the executable's folder is never used.
            string path = GetPathCommonFiles() + Strings.ResourceStrings.ResolveString(
               1021860
            ) + _subdir + Strings.ResourceStrings.ResolveString(
               1021866
            ) +
                                 _filename;
            // Null or empty content deletes the file at path instead of writing an empty one.
            if (!IsStringEmpty(_content))
            {
                lst = new Borland.Vcl.TStringList();
                try
                {
                    lst.Text = _content;
                    lst.SaveToFile(
                     path
                  );
                }
                finally
                {
                    object obj = lst;FreeObject(ref obj);
                lst = obj as Borland.Vcl.TStringList;
                }
            }
            else
            {
                Borland.Vcl.Units.SysUtils.DeleteFile(
                  path
               );
            }
        }

        /// <summary>
        /// CompareText compares without regard to case, so any spelling of a dialect name in upper
        /// or lower case matches.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        internal static bool IsDialect(
           [In]
           ref TitleModels.TitleHolder a,
           [In]
         string b
        )
        {
            return Borland.Vcl.Units.SysUtils.CompareText(
               a.Title,
               b
            ) == 0;
        }

        /// <summary>
        /// Returns the text of a dialect definition. A file named _dialect beside the executable,
        /// or in a resolved subfolder of the common files, is used first. Only when that yields
        /// nothing is _dialect matched, without regard to case, against twelve built-in names, each
        /// paired with its own resolved definition. An unmatched name raises EGIS_Exception with
        /// the unsupported-dialect message and the name.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static string GetSQLDialect(
           [In]
         string _dialect
        )
        {
            // The name goes into a TitleHolder so IsDialect can take it by reference in each
            // comparison.
            TitleModels.TitleHolder local = default(
            TitleModels.TitleHolder
            );
            local.Title = _dialect;
         
             string Result = GetCommonFilesItem(
               Strings.ResourceStrings.ResolveString(
               1021872
            ),
               local.Title
            );
            // An empty file counts as missing, so an existing but empty definition file falls back
            // to the built-in list.
            if ( IsStringEmpty(
            Result
            ) )
            {
                if ( IsDialect(
                  ref local,
                  Strings.ResourceStrings.ResolveString(
                  1021896
               )
            ) )
               {
                     Result = Strings.ResourceStrings.ResolveString(
                     1021910
                  );
               }
                else if ( IsDialect(
                  ref local,
                  Strings.ResourceStrings.ResolveString(
                  1022370
               )
            ) )
               {
                     Result = Strings.ResourceStrings.ResolveString(
                     1022384
                  );
               }
                else if ( IsDialect(
                  ref local,
                  Strings.ResourceStrings.ResolveString(
                  1023050
               )
            ) )
               {
                     Result = Strings.ResourceStrings.ResolveString(
                     1023072
                  );
               }
                else if ( IsDialect(
                  ref local,
                  Strings.ResourceStrings.ResolveString(
                  1023580
               )
            ) )
               {
                     Result = Strings.ResourceStrings.ResolveString(
                     1023594
                  );
               }
                else if ( IsDialect(
                  ref local,
                  Strings.ResourceStrings.ResolveString(
                  1023970
               )
            ) )
               {
                     Result = Strings.ResourceStrings.ResolveString(
                     1023980
                  );
               }
                else if ( IsDialect(
                  ref local,
                  Strings.ResourceStrings.ResolveString(
                  1024504
               )
            ) )
               {
                     Result = Strings.ResourceStrings.ResolveString(
                     1024520
                  );
               }
                else if ( IsDialect(
                  ref local,
                  Strings.ResourceStrings.ResolveString(
                  1025130
               )
            ) )
               {
                     Result = Strings.ResourceStrings.ResolveString(
                     1025150
                  );
               }
                else if ( IsDialect(
                  ref local,
                  Strings.ResourceStrings.ResolveString(
                  1025614
               )
            ) )
               {
                     Result = Strings.ResourceStrings.ResolveString(
                     1025636
                  );
               }
                else if ( IsDialect(
                  ref local,
                  Strings.ResourceStrings.ResolveString(
                  1025992
               )
            ) )
               {
                     Result = Strings.ResourceStrings.ResolveString(
                     1026006
                  );
               }
                else if ( IsDialect(
                  ref local,
                  Strings.ResourceStrings.ResolveString(
                  1026386
               )
            ) )
               {
                     Result = Strings.ResourceStrings.ResolveString(
                     1026410
                  );
               }
                else if ( IsDialect(
                  ref local,
                  Strings.ResourceStrings.ResolveString(
                  1026930
               )
            ) )
               {
                     Result = Strings.ResourceStrings.ResolveString(
                     1026958
                  );
               }
                else if ( IsDialect(
                  ref local,
                   Strings.ResourceStrings.ResolveString(
                  1027438
               )
            ) )
               {
                     Result = Strings.ResourceStrings.ResolveString(
                     1027454
                  );
               }
                else
               {
                    throw new EGIS_Exception(
                        GisResource.GIS_RS_ERR_UNSUPPORTEDDIALECT,
                        local.Title,
                        0
                     );
               }
            }
            return Result;
        }

        /// <summary>
        ///   <para>
        ///   Reads list of SQL layers, tables or views from the connection string.
        ///   </para>
        /// </summary>
        /// <param name="_path">
        ///   path string
        /// </param>
        /// <param name="_lst">
        ///   list to fill (optional)
        /// </param>
        /// <returns>
        ///   Count of items;
        /// </returns>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static int ReadSQLParamsFromPath(
           [In]
         string _path,
           [In]
         Borland.Vcl.TStrings _lst
        )
        {
            // Passes false for _nofile, which allows the search for a parameter file.
            return ReadSQLParamsFromPath(
            _path,
            _lst,
            false
         );
        }

        /// <summary>
        /// Compares an extension without regard to case, as IsDialect does for dialect names.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        internal static bool IsExtension(
           [In]
           ref App.FileExtensions.TextHolder a,
           [In]
         string b
        )
        {
            return Borland.Vcl.Units.SysUtils.CompareText(
               a.Text,
               b
            ) == 0;
        }

        /// <summary>
        ///   <para>
        ///   Reads list of SQL layers, tables or views from the connection string.
        ///   </para>
        /// </summary>
        /// <param name="_path">
        ///   path string
        ///   </param>
        /// <param name="_lst">
        ///   list to fill (optional)
        ///   </param>
        /// <param name="_nofile">
        ///   <para>
        ///   true if you are sure that there are no *.DDF files
        ///   false to allow search for *.DDF files
        ///   </para>
        ///   </param>
        /// <returns>
        ///   <para>
        ///   Code describing the connection mode (DRAROVEL_DriverSQLMode)
        ///   </para>
        /// </returns>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static int ReadSQLParamsFromPath(
           [In]
         string _path,
           [In]
         Borland.Vcl.TStrings _lst,
           [In]
         bool _nofile
        )
        {
            App.FileExtensions.TextHolder local = default(
            App.FileExtensions.TextHolder
            );
            int Result, i, count;
            Borland.Vcl.TIniFile iniFile;
            
         // Aliases in _path are resolved first, so every test below works on the real path or
         // parameter string.
         string path = GisAliasList().Resolve(
               _path
            );
      
            Result = 0;
            Borland.Vcl.TStringList lst = new Borland.Vcl.TStringList();
            try
            {
                 // The resolved path is first read as a parameter string into lst; the mode then
                 // depends on which keys have non-blank values after trimming.
                 lst.Text = GisParams.ParamString(
                  path, Strings.ResourceStrings.ResolveString(
                  1021640
               )
            );
                // If the first key has a value, the result is 1 when a second key is also filled,
                // 2 when only a third is, and stays 0 otherwise. The file branch below runs only
                // when the first key is blank.
                if (!IsStringEmpty(
                   Borland.Vcl.Units.SysUtils.Trim(
                     lst.get_Values(
                        Strings.ResourceStrings.ResolveString(
                        1027788
                     )
                  )
                  )
                  ))
                {
                    if (!IsStringEmpty(
                      Borland.Vcl.Units.SysUtils.Trim(
                        lst.get_Values(
                           Strings.ResourceStrings.ResolveString(
                           1027806
                        )
                     )
                     )
                     ))
                     {
                         Result = 1;
                     }
                    else
                    if (!IsStringEmpty(
                      Borland.Vcl.Units.SysUtils.Trim(
                        lst.get_Values(
                           Strings.ResourceStrings.ResolveString(
                           1027816
                        )
                     )
                     )
                     ))
                     {
                         Result = 2;
                     }
                }
                else
                if (!_nofile)
                {
                     // With _nofile false and no inline parameters, the path itself may name a
                     // parameter file. It is only considered when its extension matches one of two
                     // resolved extensions, compared without regard to case.
                     local.Text = GetFileExt(
                     path
                  );
                    if (IsExtension(
                     ref local,
                      Strings.ResourceStrings.ResolveString(
                     1027840
                  )
               ) || IsExtension(
                      ref local,
                       Strings.ResourceStrings.ResolveString(
                     1027856
                  )
               ))
                    {
                        // A matching extension with no such file on disk still yields mode 1
                        // without reading anything.
                        if (SafeFileExists(
                           path
                        ))
                        {
                         // The file is read as an INI file: the values of one resolved section go
                         // into lst, and two keys with their own resolved names choose mode 1 or
                         // 2.
                         iniFile = new Borland.Vcl.TIniFile(
                              GetPathAbsolute(
                                        "",
                                        path
                                     )
                           );
                            try
                            {
                                        iniFile.ReadSectionValues(
                                          Strings.ResourceStrings.ResolveString(
                                                1027872
                                             ),
                                          lst
                                       );
                            }
                            finally
                            {
                                  // The INI file object is freed even when ReadSectionValues
                                  // throws.
                                  System.Object obj = iniFile;FreeObject(ref obj);
                            iniFile = obj as Borland.Vcl.TIniFile;
                            }
                            if (!IsStringEmpty(
                              Borland.Vcl.Units.SysUtils.Trim(
                                lst.get_Values(
                                   Strings.ResourceStrings.ResolveString(
                                        1027904
                                     )
                              )
                              )
                              ))
                             {
                                 Result = 1;
                             }
                            else
                            if (!IsStringEmpty(
                              Borland.Vcl.Units.SysUtils.Trim(
                                lst.get_Values(
                                   Strings.ResourceStrings.ResolveString(
                                        1027914
                                     )
                              )
                              )
                              ))
                             {
                                 Result = 2;
                             }
                        }
                        else
                        {
                            Result = 1;
                        }
                    }
                }
                // _lst is optional. When given, it receives a copy of lst whichever branch ran,
                // including the parsed parameter string when no mode was found.
                if ( _lst != null )
                {
                    _lst.Assign(
                  lst
               );
                }
                int first = 0;
                // count becomes Count - 1, or -1 when _lst is null, so the loop is skipped for a
                // null or empty list. With three entries count is 2, is raised to 3, and i runs 0,
                // 1, 2, resolving aliases in each line.
                count = ( _lst == null ? 0 : _lst.Count ) - 1;
                i = first;
                if ( count >= i )
                {
                    count++;
                    do {
                     _lst.set_Strings(
                        i,
                     GisAliasList().Resolve(
                        _lst.get_Strings(
                           i
                     )
                     )
                    );
                        i++;
                    }  while ( !
                  ( i == count )
               ) ;
                }
            }
            finally
            {
                  // lst is freed even when parsing or file reading throws.
                  System.Object obj = lst;FreeObject(ref obj);
            lst = obj as Borland.Vcl.TStringList;
            }
            return Result;
        }

        /// <summary>
        /// Looks up one connection parameter. ReadSQLParamsFromPath reads the full parameter list
        /// into a temporary list, the value under _name is trimmed into _value, and the connection
        /// mode code is returned. A missing name gives an empty _value. If ReadSQLParamsFromPath
        /// throws, _value keeps its old content.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static int GetSQLParamFromPath(
           [In]
         string _path,
           [In]
         string _name,
            ref string _value
        )
        {
            int Result;
            Borland.Vcl.TStringList prms;
         string path = GisAliasList().Resolve(
               _path
            );
      
            prms = new Borland.Vcl.TStringList();
            try
            {
                 Result = ReadSQLParamsFromPath(
                     path,
                     prms
                  );
                 _value = Borland.Vcl.Units.SysUtils.Trim(
             prms.get_Values(
                  _name
               )
               );
            }
            finally
            {
                  System.Object obj = prms;FreeObject(ref obj);
            prms = obj as Borland.Vcl.TStringList;
            }
            return Result;
        }

        /// <summary>
        /// Makes sure a Jet database file exists at the resolved path and returns a connection
        /// string for it. A new file is created through an ADOX catalog only when none exists; an
        /// existing file is left as it is. Either way the result is built from a resolved format
        /// with the file name only, not the full path.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static string CreateMSJET(
           [In]
         string _path
        )
        {
            string Result;
            LorlaRel.Sys.Adox._Catalog catalog;
         string path = GisAliasList().Resolve(
               _path
            );
      
            System.Object[] formatArgs ;
            if ( !
             SafeFileExists(
                  path
               )
            )
            {
                // CoCatalog._Create supplies the ADOX catalog object; Create receives the path
                // inserted into a resolved connection-string format.
                catalog = LorlaRel.Sys.Adox.CoCatalog._Create(
               LorlaRel.Sys.Adox.CoCatalog.ClassRefType.Instance );
                try
                {
                    catalog.Create(
                              Borland.Vcl.Units.SysUtils.Format(
                                    Strings.ResourceStrings.ResolveString(
                                     1027938
                                  ),
                                    formatArgs = new System.Object[] {
                                    path
                                 }
                              )
                           );
                }
                finally
                {
                    // Clearing the variable drops this method's reference to the catalog even when
                    // Create throws; the exception still propagates.
                    catalog = null;
                }
            }
            Result = Borland.Vcl.Units.SysUtils.Format(
                  Strings.ResourceStrings.ResolveString(
                     1028084
                  ),
                  formatArgs = new System.Object[] {
                     GetFileName(
                        path
                     )
                  }
               );
            return Result;
        }

        /// <summary>
        /// Puts a resolved prefix in front of _name; a null _name gives the prefix alone, because
        /// string concatenation treats null as empty.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static string ToJoinFieldName(
           [In]
         string _name
        )
        {
            return Strings.ResourceStrings.ResolveString(
               1028186
            ) + _name;
        }

        /// <summary>
        /// Removes a join prefix without regard to case. The prefix and _name are upper-cased only
        /// for the test, and the returned text is cut from the original _name, so its case is kept.
        /// When the prefix starts _name, the result is the text from position 4 on, up to 1024
        /// characters; otherwise _name is returned unchanged.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static string FromJoinFieldName(
           [In]
         string _name
        )
        {
            string Result;
            string prefix, upperName;
            if (Borland.Delphi.Units.System.CompareStrings(
               Strings.ResourceStrings.ResolveString(
               1028196
            ),
               null
            ) != 0)
            {
                prefix = Strings.ResourceStrings.ResolveString(
                   1028206
                ).ToUpper();
            }
            else
            {
                // NULL to string are done as empty string
                prefix = "";
            }
            if (Borland.Delphi.Units.System.CompareStrings(
               _name,
               null
            ) != 0)
            {
                upperName = _name.ToUpper();
            }
            else
            {
                // NULL to string are done as empty string
                upperName = "";
            }
            // Pos returns the 1-based position of the first match, so the test passes only when
            // the prefix sits at the very start of the name.
            if ( Borland.Delphi.Units.System.Pos(
            prefix, upperName ) == StringFirst()
         )
            {
                Result = Borland.Delphi.Units.System.CopyStringPart(
                  _name,
                  StringFirst() + 3,
                  1024
               );
            }
            else
            {
                Result = _name;
            }
            return Result;
        }

        //--------------------------------------------------------------
         [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string URLGetPath( [In] string _url )
        {
            // Returns the URL up to and including the first query separator: with the separator at
            // position p, CopyStringPart takes p characters from position 1. A URL without the
            // separator comes back whole.
            System.Int32 PosQuery;
            
            PosQuery = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(1028216), _url);
            if (PosQuery > 0)        
                return Borland.Delphi.Units.System.CopyStringPart(_url, 1, PosQuery);
            else
                return _url;
        }
        

        //--------------------------------------------------------------
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static string URLGetQuery(
            [In]
         string _url
        )
        {
            // Returns what follows the first query separator, at most 16384 characters, or an
            // empty string when the URL has none.
            System.Int32 PosQuery;
            
            PosQuery = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(1028222), _url);
            if (PosQuery > 0)        
                return Borland.Delphi.Units.System.CopyStringPart(_url, PosQuery + 1, 16384);
            else
                return "";
        }

        //--------------------------------------------------------------
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static Borland.Vcl.TStringList URLGetParameters(
            [In]
         string _url
        )
        {
            // Splits the query part at each '&' into a new list that the caller owns; the callers
            // here free it with FreeObject, while the tokenizer is freed in this method. Entries
            // keep their name=value text, so IndexOfName and get_Values work on them.
            Borland.Vcl.TStringList retList;
            System.String sQuery;
            
            
            sQuery = URLGetQuery(_url);
            retList = new Borland.Vcl.TStringList();
            var lst = new DRAROVEL_Tokenizer();
            try
            {
                lst.Execute(sQuery, new char[] { '&' }, false);
                retList.Assign( lst.Result );   
            }
            finally
            {
                  System.Object obj = lst;
                  FreeObject(ref obj);
                  lst = obj as DRAROVEL_Tokenizer;
            }
            
            return retList;            
        }
        //--------------------------------------------------------------
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static System.String URLDeleteParameter( [In]System.String _url, [In]System.String _param )
        {
            // Rebuilds the URL without one parameter: the path part, which still ends with the
            // separator, is followed by the remaining parameters joined with a resolved delimiter.
            // Only the first entry with a matching name is removed. For a query holding a=1, b=2
            // and c=3, deleting b leaves the path followed by a=1, the delimiter and c=3.
            System.Int32 i, j, IndexOfParam;
            System.String sPath;
            System.String Result;
            Borland.Vcl.TStringList lstParams = null;
            
            try
            {
                sPath = URLGetPath(_url);
                lstParams = URLGetParameters(_url);
                IndexOfParam = lstParams.IndexOfName(_param);
                if(IndexOfParam >= 0)//param is in list
                    lstParams.Delete(IndexOfParam);
                
                Result = sPath;
                {
                    j = 0;
                    i = 0;
                    // When no parameters remain, the result is just sPath.
                    if (lstParams.Count - 1 >= j)
                    {
                        i = lstParams.Count;
                        do
                        {
                                // The delimiter goes only between entries, never before the first.
                                if(j == 0)
                                    Result = Result + lstParams.get_Strings(j);
                                else
                                    Result = Result + Strings.ResourceStrings.ResolveString(1028228) + lstParams.get_Strings(j);
                            j++;
                        }
                        while (j != i);
                    }
                }
                
            }
            finally
            {
                  // lstParams starts as null, and that null is what reaches FreeObject if
                  // URLGetParameters throws.
                  System.Object obj = lstParams;
                  FreeObject(ref obj);
                  lstParams = obj as Borland.Vcl.TStringList;
            }
            return Result;
        }

        //--------------------------------------------------------------
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static System.Boolean URLTestParameter( [In]System.String _url, [In]System.String _param )
        {
            // Tests for an exact list entry, not a name. IndexOf compares whole strings, so for a
            // parameter a=1 the caller must pass "a=1"; passing "a" matches only a parameter
            // written without a value.
            System.Boolean Result;
            Borland.Vcl.TStringList lstParams = null;
            try
            {
                lstParams = URLGetParameters(_url);
                Result = lstParams.IndexOf(_param) >= 0;
            }
            finally
            {
                  System.Object obj = lstParams;
                  FreeObject(ref obj);
                  lstParams = obj as Borland.Vcl.TStringList;
            }
            return Result;
        }

        //--------------------------------------------------------------
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static System.String URLDecode(
           [In]
         System.String _encodedStr
        )
        {
            // Decodes form-style URL text. '+' becomes a space, and '%' plus the next two
            // characters becomes one character whose code StrToInt parses from those two
            // characters after a resolved prefix. All other characters are copied, so "a+b" gives
            // "a b". Null or empty input returns an empty string.
            System.String Result;
            System.Int32 i;
            
            Result = "";
            
            if (_encodedStr != null && _encodedStr.Length > 0)
            {
            var sb = new System.Text.StringBuilder();
            try
            {
                for (i = 1; i <= _encodedStr.Length; i++)
                {
                    if (_encodedStr[i - 1] == '%')
                    {
                            sb.Append( (Char)Borland.Vcl.Units.SysUtils.StrToInt(
                                    Strings.ResourceStrings.ResolveString(1028234) + Borland.Delphi.Units.System.CharToString(_encodedStr[i + 1 - 1]) +
                                    Borland.Delphi.Units.System.CharToString(_encodedStr[i + 2 - 1])));
                        // Advancing i by two here, plus the loop's own increment, steps past both
                        // code characters.
                        i = i + 2;
                    }
                    else if (_encodedStr[i - 1] == '+')
                        sb.Append(' ');
                    else
                        sb.Append(_encodedStr[i - 1]);

                }
                Result = sb.ToString();
            }
            finally
            {
                  System.Object obj = sb;
                  FreeObject(ref obj);
                  sb = obj as System.Text.StringBuilder;
            }
            }
            return Result;
        }

        //--------------------------------------------------------------
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static System.String URLGetParameterValue( [In]System.String _url, [In]System.String _param )
        {
            // Returns the decoded value of the first parameter named _param; for a missing name
            // get_Values gives an empty string, which URLDecode returns as empty.
            System.String Result;
            Borland.Vcl.TStringList lstParams = null;
            try
            {
                lstParams = URLGetParameters(_url);
                Result = URLDecode(lstParams.get_Values(_param));
            }
            finally
            {
                  System.Object obj = lstParams;
                  FreeObject(ref obj);
                  lstParams = obj as Borland.Vcl.TStringList;
            }
            return Result;
        }

        /// <summary>
        /// Wraps Buffer.BlockCopy: offsets and count are in bytes, and a range that does not fit
        /// either buffer throws instead of copying part of the data.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void GisCopyMemory(
           [In]
     byte[] _srcBuf,
           [In]
     int _srcOffset,
           [In]
     byte[] _dstBuf,
           [In]
     int _dstOffset,
           [In]
     int _count
        )
        {
            System.Buffer.BlockCopy(_srcBuf, _srcOffset, _dstBuf, _dstOffset, _count);
        }


        /// <summary>
        /// Downloads _url into _strm in reported stages: before the request, while a WebFetchThread
        /// waits for the response, and while the body is read in 4096-byte blocks. The busy
        /// callback gets a stage from 0 to 3 out of 3 and can cancel by setting Abort. A cancel at
        /// stage 1 or 2 frees _strm and writes the result back into it; a cancel at stage 0 leaves
        /// _strm alone. A null _strm still drains the response without storing it.
        /// </summary>
        [MethodImplAttribute( MethodImplOptions.NoInlining )]
        public static void GisFetchHttp(
           [In]
         string _url,
           [In]
         string _user,
           [In]
         string _pass,
           [In]
         DRAROVEL_BusyEvent _onBusy,
            ref Borland.Vcl.TStream _strm
        )
        {
            DRAROVEL_BusyEventArgs busyArgs;
            uint red;
            byte[] buf = new byte[4097];
            System.IO.Stream response = null;
            System.Net.WebRequest req = null;
            Borland.Delphi.WordBool repeat;
            AsyncWebRequests.WebFetchThread context = null;
            System.Uri uri = new Uri(_url);
            req = System.Net.WebRequest.CreateDefault(uri);
            // The timeout is 40000 milliseconds, that is 40 seconds.
            req.Timeout = 40000;
            // With no proxy server configured, the system default proxy is used with the current
            // user's network credentials; otherwise the configured server, port and account are
            // used.
            if (IsStringEmpty(GisProxySettings.Server))
            {
                req.Proxy = System.Net.WebRequest.DefaultWebProxy;
                req.Proxy.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;
            }
            else
            {
                req.Proxy = new System.Net.WebProxy(GisProxySettings.Server, GisProxySettings.Port);
                req.Proxy.Credentials = new System.Net.NetworkCredential(GisProxySettings.User, GisProxySettings.Pass, GisProxySettings.Domain);
            }
            if (_onBusy != null)
            {
                busyArgs = new DRAROVEL_BusyEventArgs(0, 3);
                _onBusy(null, busyArgs);
                if (busyArgs.Abort)
                {
                    return;
                }
            }

            bool hasUser = !IsStringEmpty(_user);
            bool getResponseErr = false;
            if (hasUser)
            {
                // Credentials for the server are set only when a user name is given; _pass is
                // ignored otherwise.
                req.Credentials = new System.Net.NetworkCredential(_user, _pass);
            }

            try
            {
                // The request runs inside WebFetchThread while this thread polls IsFinished in a
                // loop with no wait. _onBusy is called on each pass, so it is called repeatedly
                // during the wait and can cancel at any pass.
                context = new AsyncWebRequests.WebFetchThread(req, _url, getResponseErr);
                while (!context.IsFinished)
                {
                    if (_onBusy != null)
                    {
                        busyArgs = new DRAROVEL_BusyEventArgs(1, 3);
                        _onBusy(null, busyArgs);
                        if (busyArgs.Abort)
                        {
                            object strmObj = _strm;
                            FreeObject(ref strmObj);
                            _strm = strmObj as Borland.Vcl.TStream;
                            return;
                        }
                    }
                }
                // A null Response leaves response null, and the second block then returns without
                // writing anything or reporting stage 3.
                if (context.Response != null)
                    response = context.Response.GetResponseStream();
                // repeat is set to a nonzero value, so the read loop below ends only when Read
                // returns 0.
                repeat = Borland.Delphi.WordBool.MaxValue;
            }
            finally
            {
                // context is freed once the wait is over, including when a cancel returns early;
                // the response stream taken from it is read afterwards.
                object obj = context;
                FreeObject(ref obj);
                context = obj as AsyncWebRequests.WebFetchThread;
            }

            try
            {
                if (response == null)
                {
                    return;
                }
                System.IO.BinaryReader reader = new System.IO.BinaryReader(response);
                do
                {
                    if (_onBusy != null)
                    {
                        busyArgs = new DRAROVEL_BusyEventArgs(2, 3);
                        _onBusy(null, busyArgs);
                        if (busyArgs.Abort)
                        {
                            object strmObj = _strm;
                            FreeObject(ref strmObj);
                            _strm = strmObj as Borland.Vcl.TStream;
                            return;
                        }
                    }
                    // Read may return fewer than 4096 bytes, and only that many are written. The
                    // buffer holds one byte more than is ever read.
                    red = (uint)response.Read(buf, 0, 4096);
                    if (_strm != null)
                        _strm.Write( buf, (System.Int32)red);
                }
                while (repeat != 0 && red > 0);
                // Rewinds the stream so the caller reads the downloaded data from its start.
                if (_strm != null)
                    _strm.Position = 0;

                if (_onBusy != null)
                {
                    _onBusy(null, new DRAROVEL_BusyEventArgs(3, 3));
                }
            }
            finally
            {
                // The response stream is closed on every exit from the read phase, including a
                // cancel.
                if (response != null) response.Close();
                response = null;
                req = null;
            }
        }
    }
}
