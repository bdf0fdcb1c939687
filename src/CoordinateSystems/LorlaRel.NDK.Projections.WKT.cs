/*
 * Reads well-known-text coordinate-system definitions into two record fields, GeographicSystem and
 * ProjectedSystem, and resolves the parsed parts against the GisCs list objects. ParseWkt resets
 * both records, puts Position at the start of the text and dispatches each top-level keyword. The
 * nested blocks are parsed by a family of Read methods, and each one pulls tokens from ReadToken
 * until its own closing bracket, writing labels, codes and numbers into the shared records. Every
 * method depends on SourceText and Position as set by ParseWkt, and each call moves the one shared
 * cursor forward. Once a block's tokens are read, BuildGeographicSystem and ParseProjectedSystem
 * resolve units, ellipsoid, prime meridian, datum and projection through the lists and copy the
 * resolved codes and texts back into the records.
 */
namespace CoordinateSystems {
  /// <summary>
  ///   Parser instance class.
  /// </summary>
  internal class CoordinateSystemReader {
    /// <summary>
    /// The text being parsed. ParseWkt sets it, and ReadToken reads it one character at a time
    /// through Position.
    /// </summary>
    public string SourceText ;
    /// <summary>
    /// Only IncrementCounter touches this; none of the parsing methods read or change it.
    /// </summary>
    public int Counter ;
    /// <summary>
    /// A 1-based cursor into SourceText, shared by every reading method. ReadToken reads
    /// SourceText[Position - 1] and moves Position past what it consumes, so each nested Read call
    /// resumes exactly where the previous one stopped.
    /// </summary>
    public int Position ;
    /// <summary>
    /// The geographic result. Its Identity, Measure, Extent and Vector parts are filled during
    /// token reading, and the resolved values from BuildGeographicSystem replace them afterwards.
    /// </summary>
    public Records.Spatial.SpatialRecord GeographicSystem ;
    /// <summary>
    /// The projected result: Label and Code, Parameters for the projection, Vector for the linear
    /// unit and Settings for the projection parameters, where NaN marks a parameter not given in
    /// the text.
    /// </summary>
    public Records.Projection.ProjectionRecord ProjectedSystem ;

    /// <summary>
    ///   Increments the counter and returns its new value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int IncrementCounter(
    ) {
      int result ;


      // Increments first and then reads, so on a new instance, whose Counter starts at 0, the
      // first call returns 1 and the next returns 2.
      Counter++ ;
      result = Counter ;

      return result ;
    }


    /// <summary>
    ///   Get token.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Records.Attributes.AttributeRecord ReadToken(
    ) {
      // Value carries the token kind (Close, Text, Keyword, Number, Error or End) and Payload a
      // variant with the string or number. Close, End and Error leave Payload at its default.
      Records.Attributes.AttributeRecord result = default( Records.Attributes.AttributeRecord ) ;

      // Collects the characters of the current token. It starts null, and C# string concatenation
      // treats null as empty, so the first appended character yields a one-character string.
      string sval = null ;
      char chh ;
      int state ;

      // The states are: 0 skips separators, 1 classifies the first significant character, 2
      // collects a quoted string, 3 collects a number and 4 collects an unquoted word. The method
      // returns as soon as a token is complete, and only running out of text falls through to End.
      state           = 0 ;
      // The bound is StringLast(SourceText) and the character read is at Position - 1, so Position
      // counts from 1 here.
      while( Position <= LorlaRel.NDK.Units.GisDefs.StringLast( SourceText ) ) {
        chh = SourceText[Position - 1] ;
        // Curly opening and closing quotes become a straight double quote before any state sees
        // the character, so text with typographic quotes opens and closes strings exactly like
        // plain quotes.
        switch( chh ) {
          case '\u201C' : {
            chh = '"' ;
            break ;
          }

          case '\u201D' : {
            chh = '"' ;
            break ;
          }
        }
        switch( state ) {
          case 0 : {
            // Newlines, carriage returns, spaces and commas between tokens are consumed. Any other
            // character switches to state 1 without being consumed, so state 1 examines that same
            // character on the next pass of the loop.
            switch( chh ) {
              case '\n' :
              case '\r' :
              case ' ' :
              case ',' : {
                Position = Position + 1 ;
                break ;
              }

              default : {
                state = 1 ;
                break ;
              }
            }

            break ;
          }

          case 1 : {
            // A digit or sign starts a number. Position is not advanced, so state 3 collects this
            // first character itself.
            if( ( ( chh >= '0' ) && ( chh <= '9' ) ) || ( chh == '+' ) || ( chh == '-' ) ) {
              state = 3 ;
            }
            else if( chh == '"' ) {
              // The opening quote is consumed, and sval is set to empty rather than left null, so
              // an empty quoted string "" produces a Text token with an empty payload.
              Position = Position + 1 ;
              sval  = "" ;
              state = 2 ;
            }
            else if( chh == ']' ) {
              // A ']' where a token would start is consumed and returned as Close. This token ends
              // every block-reading loop in the class.
              Position = Position + 1 ;
              result.Value = Records.Attributes.LabelValue.Close ;
              return result ;
            }
            else {
              // Anything else starts an unquoted word. As with numbers, the character stays
              // unconsumed for state 4.
              state = 4 ;
            }

            break ;
          }

          case 2 : {
            switch( chh ) {
              case '"' : {
                // The first quote after the opening one always ends the string, because no escape
                // form is recognised. The collected text comes back as Text, which is how quoted
                // codes such as "1234" reach the Epsg readers.
                Position = Position + 1 ;
                result.Value = Records.Attributes.LabelValue.Text ;
                result.Payload  = Borland.Vcl.VariantHelper.op_Implicit( sval ) ;
                return result ;
              }

              default : {
                // Every other character, including commas, brackets and line breaks, becomes part
                // of the quoted text.
                Position = Position + 1 ;
                sval  = sval + Borland.Delphi.Units.System.CharToString(
                         chh
                        )
                       ;
                break ;
              }
            }

            break ;
          }

          case 3 : {
            // Spaces inside a number are skipped, so "1 000.5" is collected as "1000.5".
            if( chh == ' ' ) {
              Position = Position + 1 ;
            }
            else if( ( ( chh >= '0' ) && ( chh <= '9' ) ) || ( chh == '+' ) || ( chh == '-' ) || ( chh == '.' ) || ( chh == 'E' ) || ( chh == 'e' ) ) {
              // Digits, signs, '.', 'E' and 'e' are accepted in any order. Whether the collected
              // text forms a valid number is decided only by DotStrToFloat below.
              Position = Position + 1 ;
              sval  = sval + Borland.Delphi.Units.System.CharToString(
                       chh
                      )
                     ;
            }
            else {
              // Any other character, usually ',' or ']', ends the number and is left unconsumed.
              // For "6378137,298.257", this call returns 6378137 with Position on the comma; the
              // next call skips the comma in state 0 and returns 298.257.
              result.Value = Records.Attributes.LabelValue.Number ;
              try {
                // If the conversion throws, the exception is placed in ExceptionObject, that field
                // is cleared again, and the token is downgraded to Error. Readers that expect a
                // Number treat an Error token as a missing value.
                result.Payload  = Borland.Vcl.VariantHelper.op_Implicit( LorlaRel.NDK.Units.GisDefs.DotStrToFloat( sval ) ) ;
              }
              catch( System.Exception ex ) {
                Borland.Delphi.Units.System.ExceptionObject = ex ;
                result.Value = Records.Attributes.LabelValue.Error ;
                Borland.Delphi.Units.System.ExceptionObject = null ;
              }
              return result ;
            }

            break ;
          }

          case 4 : {
            switch( chh ) {
              // Whitespace inside an unquoted word is skipped, so "AB C[" is collected as "ABC".
              case '\n' :
              case '\r' :
              case ' ' : {
                Position = Position + 1 ;
                break ;
              }

              // '[' ends the word and is consumed. The word comes back as Keyword, and the
              // caller's following ReadToken calls read that keyword's contents.
              case '[' : {
                Position = Position + 1 ;
                result.Value = Records.Attributes.LabelValue.Keyword ;
                result.Payload  = Borland.Vcl.VariantHelper.op_Implicit( sval ) ;
                return result ;
              }

              case ']' : {
                // ']' ends the word but is not consumed. The word is returned as Text now, and the
                // same ']' comes back as Close on the next call: "abc]" yields Text "ABC" and then
                // Close.
                result.Value = Records.Attributes.LabelValue.Text ;
                result.Payload  = Borland.Vcl.VariantHelper.op_Implicit( sval ) ;
                return result ;
              }

              default : {
                // Other characters, commas included, are consumed and appended upper-cased.
                // Keyword comparisons therefore see "abc[" and "ABC[" alike.
                Position = Position + 1 ;
                string upperChar ;
                if( Borland.Delphi.Units.System.CompareStrings(
                     Borland.Delphi.Units.System.CharToString( chh
                            )
                           , null
                          ) != 0 ) {
                  upperChar = Borland.Delphi.Units.System.CharToString(
                         chh
                        ).ToUpper(
                        ) ;
                }
                else {
                  upperChar = "" ;
                }
                sval  = sval + upperChar ;
                break ;
              }
            }
            break ;
          }
        }
      }
      // The text ran out before a token was finished, so anything collected in sval is dropped.
      // Every later call also returns End, which ends each block loop and the top-level loop.
      result.Value = Records.Attributes.LabelValue.End ;

      return result ;
    }


    /// <summary>
    ///   Parse GeogCS.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void BuildGeographicSystem(
    ) {
      LorlaRel.NDK.DRAROVEL_CSDatum csDatum ;
      LorlaRel.NDK.DRAROVEL_CSUnits csUnits ;
      LorlaRel.NDK.DRAROVEL_CSEllipsoid csEllipsoid ;
      LorlaRel.NDK.DRAROVEL_CSPrimeMeridian csPrimeMeridian ;
      Records.Attributes.AttributeRecord tkn ;

      // Called after the geographic keyword and its '[' were consumed. A Text token sets the
      // label, with a later one replacing an earlier one. Recognised keywords go to their readers
      // and unknown ones to SkipValue. The block's own Close, or End, stops the loop.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          GeographicSystem.Label = LorlaRel.NDK.Units.GisDefs.VarToString(
                 tkn.Payload
                ) ;
        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Keyword ) {
          // The keyword payload, already upper-cased by ReadToken, is compared by VarEqual with
          // resource strings. Each matching reader consumes the rest of its nested block up to and
          // including its Close, so this loop resumes with the tokens that follow that block.
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60376 )
                 )
               ) ) {

            // Stores a quoted code from the nested block into GeographicSystem.Code.
            ReadEpsgValue(
             ) ;

          }
          else

          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60398 )
                 )
               ) ) {

            // Fills Identity with a label and code, and Extent with the ellipsoid name, its two
            // numbers and its code.
            ReadEllipsoidBlock(
             ) ;

          }
          else

          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60412 )
                 )
               ) ) {

            // Fills Measure with the prime-meridian label, its value and its code.
            ReadPrimeMeridianBlock(
             ) ;

          }
          else

          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60428 )
                 )
               ) ) {

            // Fills Vector with the angular unit's label, factor and code.
            ReadUnitsBlock(
             ) ;

          }
          else {

            // Unknown keywords are skipped together with all their nested blocks, so none of their
            // contents reach the records.
            SkipValue(
             ) ;

          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          // Only this block's own ']' arrives here, because each nested reader consumed the Close
          // of its own block.
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
      // If the unit has no name, or its factor is 0 or less, the entry with EPSG code 9102 is
      // used. A missing number counts as 0, since ReadUnitsBlock resets the factor. Otherwise
      // Prepare receives the parsed code, name and factor as an angular unit.
      if( ( LorlaRel.NDK.Units.GisDefs.IsStringEmpty(
             GeographicSystem.Vector.Label
            ) || ( GeographicSystem.Vector.Length <= 0 ) ) ) {
        csUnits  = LorlaRel.NDK.Units.GisCsBase.CSUnitsList(
               ).ByEPSG(
                 9102
                ) ;

      }
      else {

        csUnits  = LorlaRel.NDK.Units.GisCsBase.CSUnitsList(
               ).Prepare(
                GeographicSystem.Vector.Code
              , GeographicSystem.Vector.Label
              , ""
              , LorlaRel.NDK.DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular
              , GeographicSystem.Vector.Length
               ) ;
      }
      // The resolved entry's EPSG code, WKT name and factor replace the parsed values.
      // ParseProjectedSystem later scales angles with this factor.
      GeographicSystem.Vector.Code = csUnits.EPSG ;

      GeographicSystem.Vector.Label = csUnits.WKT ;

      GeographicSystem.Vector.Length = csUnits.Factor ;
      // The prime-meridian value is multiplied by the resolved unit factor: a value of 10 with a
      // factor of 0.5 becomes 5. The multiplication runs after the loop, so the order of the unit
      // and prime-meridian blocks in the text does not change the result.
      GeographicSystem.Measure.Measure  = GeographicSystem.Measure.Measure * GeographicSystem.Vector.Length ;
      // Resolution continues only with an ellipsoid name, a first number above 0 and a second
      // number not below 0. Otherwise this empty branch leaves the ellipsoid, prime meridian,
      // datum and the system itself with their parsed values.
      if( ( LorlaRel.NDK.Units.GisDefs.IsStringEmpty(
             GeographicSystem.Extent.Label
            ) || ( GeographicSystem.Extent.Width <= 0 ) || ( GeographicSystem.Extent.Height < 0 ) ) ) {
      }
      else {

        // The ellipsoid is prepared from its parsed code, name and both numbers. Its EPSG code and
        // WKT name then replace the parsed ones.
        csEllipsoid  = LorlaRel.NDK.Units.GisCsBase.CSEllipsoidList(
                ).Prepare(
                 GeographicSystem.Extent.Code
               , GeographicSystem.Extent.Label
               , GeographicSystem.Extent.Width
               , GeographicSystem.Extent.Height
                ) ;
        GeographicSystem.Extent.Code = csEllipsoid.EPSG ;

        GeographicSystem.Extent.Label          = csEllipsoid.WKT ;
        // The prime meridian is resolved only when a label was parsed. The datum and the system
        // steps sit inside this branch, so they are skipped as well when no label exists.
        if( ( !( LorlaRel.NDK.Units.GisDefs.IsStringEmpty(
              GeographicSystem.Measure.Label
             )
           ) ) ) {
          // Measure.Measure already carries the unit conversion applied above.
          csPrimeMeridian  = LorlaRel.NDK.Units.GisCsBase.CSPrimeMeridianList(
                  ).Prepare(
                   GeographicSystem.Measure.Code
                 , GeographicSystem.Measure.Label
                 , GeographicSystem.Measure.Measure
                  ) ;
          GeographicSystem.Measure.Code = csPrimeMeridian.EPSG ;

          GeographicSystem.Measure.Label             = csPrimeMeridian.WKT ;
          // The datum also needs a label and a positive ellipsoid code, namely the EPSG value
          // returned by the ellipsoid Prepare.
          if( ( !( LorlaRel.NDK.Units.GisDefs.IsStringEmpty(
                GeographicSystem.Identity.Label
               ) || ( GeographicSystem.Extent.Code <= 0 ) ) ) ) {
            // Built from the parsed datum code and name and the resolved ellipsoid code, with -1
            // as the last argument.
            csDatum  = LorlaRel.NDK.Units.GisCsBase.CSDatumList(
                 ).Prepare(
                  GeographicSystem.Identity.Code
                , GeographicSystem.Identity.Label
                , GeographicSystem.Extent.Code
                , -1
                 ) ;

            GeographicSystem.Identity.Code          = csDatum.EPSG ;

            GeographicSystem.Identity.Label = csDatum.WKT ;

            // The datum's own ellipsoid replaces the one resolved above, so Extent's code and name
            // follow the datum entry.
            GeographicSystem.Extent.Code = csDatum.Ellipsoid.EPSG ;

            GeographicSystem.Extent.Label    = csDatum.Ellipsoid.WKT ;

            LorlaRel.NDK.DRAROVEL_CSGeographicCoordinateSystem csGcs ;
            // The system is prepared from the resolved datum, prime-meridian and unit codes, and
            // only at this point are GeographicSystem.Code and Label replaced. If any earlier step
            // was skipped, Code keeps its parsed value, and ParseProjectedSystem treats 0 there as
            // unresolved.
            csGcs  = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList(
                 ).Prepare(
                  GeographicSystem.Code
                , GeographicSystem.Label
                , GeographicSystem.Identity.Code
                , GeographicSystem.Measure.Code
                , GeographicSystem.Vector.Code
                 ) ;
            GeographicSystem.Code = csGcs.EPSG ;

            GeographicSystem.Label = csGcs.WKT ;
          }
        }

      }
    }


    /// <summary>
    ///   Parse GeogCS Id.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadEpsgValue(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // Reads a nested block after its keyword. When a Text token equals the resource string, the
      // next token is taken and, if it is Text, converted to Int32 and stored as
      // GeographicSystem.Code. An unquoted number comes back as Number and is not stored. Other
      // tokens are passed over until this block's Close or End.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60440 )
                 )
               ) ) {
            tkn  = ReadToken(
                 ) ;
            if( tkn.Value == Records.Attributes.LabelValue.Text ) {
              // A quoted value such as "1234" becomes the integer 1234.
              GeographicSystem.Code = LorlaRel.NDK.Units.GisDefs.VarToInt32(
                     tkn.Payload
                    ) ;
            }
          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse Datum.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadEllipsoidBlock(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // Text sets Identity.Label. One keyword leads to ReadDatumBlock for Identity.Code and
      // another to ReadEllipsoidParams for the Extent fields. All other keywords are skipped with
      // their contents.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          GeographicSystem.Identity.Label = LorlaRel.NDK.Units.GisDefs.VarToString(
                 tkn.Payload
                ) ;
        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Keyword ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60452 )
                 )
               ) ) {

            ReadDatumBlock(
             ) ;

          }
          else

          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60474 )
                 )
               ) ) {

            ReadEllipsoidParams(
             ) ;

          }
          else {

            SkipValue(
             ) ;

          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse Id.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadDatumBlock(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // Follows the same pattern as ReadEpsgValue, but the quoted code after the matching Text is
      // stored in Identity.Code, which the datum Prepare later receives.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60494 )
                 )
               ) ) {
            tkn  = ReadToken(
                 ) ;
            if( tkn.Value == Records.Attributes.LabelValue.Text ) {
              GeographicSystem.Identity.Code = LorlaRel.NDK.Units.GisDefs.VarToInt32(
                     tkn.Payload
                    ) ;
            }
          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse Spheroid.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadEllipsoidParams(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // Both numbers are reset to 0 before reading. A block without numbers therefore fails
      // BuildGeographicSystem's Width > 0 test instead of reusing values from an earlier block.
      GeographicSystem.Extent.Width = 0 ;
      GeographicSystem.Extent.Height       = 0 ;
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          // The label must be followed directly by two Number tokens. If a token of another kind,
          // an Error included, sits in either position, the matching field stays 0.
          GeographicSystem.Extent.Label = LorlaRel.NDK.Units.GisDefs.VarToString(
                 tkn.Payload
                ) ;
          tkn  = ReadToken(
                 ) ;
          if( tkn.Value == Records.Attributes.LabelValue.Number ) {
            GeographicSystem.Extent.Width = LorlaRel.NDK.Units.GisDefs.VarToDouble(
                   tkn.Payload
                  ) ;
          }
          tkn  = ReadToken(
                 ) ;
          if( tkn.Value == Records.Attributes.LabelValue.Number ) {
            GeographicSystem.Extent.Height = LorlaRel.NDK.Units.GisDefs.VarToDouble(
                   tkn.Payload
                  ) ;
          }
        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Keyword ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60506 )
                 )
               ) ) {

            // Reads the ellipsoid's quoted code into Extent.Code.
            ReadEllipsoidEpsg(
             ) ;

          }
          else {

            SkipValue(
             ) ;

          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse Id.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadEllipsoidEpsg(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // Follows the ReadEpsgValue pattern, storing the quoted code in Extent.Code, which is passed
      // to the ellipsoid Prepare.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60528 )
                 )
               ) ) {
            tkn  = ReadToken(
                 ) ;
            if( tkn.Value == Records.Attributes.LabelValue.Text ) {
              GeographicSystem.Extent.Code = LorlaRel.NDK.Units.GisDefs.VarToInt32(
                     tkn.Payload
                    ) ;
            }
          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse PrimeM.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadPrimeMeridianBlock(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // The value is reset to 0, so a prime meridian without a number resolves with 0 and is not
      // left over from earlier input.
      GeographicSystem.Measure.Measure = 0 ;
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          GeographicSystem.Measure.Label = LorlaRel.NDK.Units.GisDefs.VarToString(
                 tkn.Payload
                ) ;
          // The Number must come directly after the label. It is stored as written and converted
          // by the unit factor only in BuildGeographicSystem.
          tkn  = ReadToken(
                 ) ;
          if( tkn.Value == Records.Attributes.LabelValue.Number ) {
            GeographicSystem.Measure.Measure = LorlaRel.NDK.Units.GisDefs.VarToDouble(
                   tkn.Payload
                  ) ;
          }
        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Keyword ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60540 )
                 )
               ) ) {

            ReadPrimeMeridianEpsg(
             ) ;

          }
          else {

            SkipValue(
             ) ;

          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse Id.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadPrimeMeridianEpsg(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // Follows the ReadEpsgValue pattern, storing the quoted code in Measure.Code.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60562 )
                 )
               ) ) {
            tkn  = ReadToken(
                 ) ;
            if( tkn.Value == Records.Attributes.LabelValue.Text ) {
              GeographicSystem.Measure.Code = LorlaRel.NDK.Units.GisDefs.VarToInt32(
                     tkn.Payload
                    ) ;
            }
          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse Units.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadUnitsBlock(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // The factor is reset to 0, so a unit block without a number falls back to the EPSG 9102
      // entry in BuildGeographicSystem.
      GeographicSystem.Vector.Length = 0 ;
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          GeographicSystem.Vector.Label = LorlaRel.NDK.Units.GisDefs.VarToString(
                 tkn.Payload
                ) ;
          tkn  = ReadToken(
                 ) ;
          if( tkn.Value == Records.Attributes.LabelValue.Number ) {
            GeographicSystem.Vector.Length = LorlaRel.NDK.Units.GisDefs.VarToDouble(
                   tkn.Payload
                  ) ;
          }
        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Keyword ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60574 )
                 )
               ) ) {

            ReadUnitsEpsg(
             ) ;

          }
          else {

            SkipValue(
             ) ;

          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse Id.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadUnitsEpsg(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // Follows the ReadEpsgValue pattern, storing the quoted code in Vector.Code, which is passed
      // to the angular unit Prepare.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60596 )
                 )
               ) ) {
            tkn  = ReadToken(
                 ) ;
            if( tkn.Value == Records.Attributes.LabelValue.Text ) {
              GeographicSystem.Vector.Code = LorlaRel.NDK.Units.GisDefs.VarToInt32(
                     tkn.Payload
                    ) ;
            }
          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse PROJCS.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ParseProjectedSystem(
    ) {
      LorlaRel.NDK.DRAROVEL_CSProjAbstract csProj ;
      LorlaRel.NDK.DRAROVEL_CSGeographicCoordinateSystem csGcs ;
      LorlaRel.NDK.DRAROVEL_CSUnits csUnits ;
      LorlaRel.NDK.DRAROVEL_CSProjectedCoordinateSystem csPcs ;
      Records.Attributes.AttributeRecord tkn ;

      // Called after the projected keyword and its '['. Text sets the label, recognised keywords
      // go to their readers, unknown keywords are skipped, and the block's Close or End stops the
      // loop.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          ProjectedSystem.Label = LorlaRel.NDK.Units.GisDefs.VarToString(
                 tkn.Payload
                ) ;
        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Keyword ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60608 )
                 )
               ) ) {

            ReadProjectedEpsg(
             ) ;

          }
          else

          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60630 )
                 )
               ) ) {

            // A nested geographic block is parsed and resolved completely before this loop
            // continues. GeographicSystem.Vector.Length therefore holds the resolved angular
            // factor when the settings are scaled below.
            BuildGeographicSystem(
             ) ;

          }
          else

          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60646 )
                 )
               ) ) {

            // Reads the projection's name into Parameters.Label, which is used for the ByWKT
            // lookup below.
            ReadProjectionBlock(
             ) ;

          }
          else

          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60670 )
                 )
               ) ) {

            // Each call handles one parameter block and stores at most one value in Settings.
            ReadProjectionParameter(
             ) ;

          }
          else

          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60692 )
                 )
               ) ) {

            // Fills ProjectedSystem.Vector with the linear unit's label, factor and code.
            ReadProjectedEllipsoid(
             ) ;

          }
          else {

            SkipValue(
             ) ;

          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
      // Linear units are resolved here, before the settings below read
      // ProjectedSystem.Vector.Length. A missing name or a factor of 0 or less falls back to the
      // entry with EPSG code 9001.
      if( ( LorlaRel.NDK.Units.GisDefs.IsStringEmpty(
             ProjectedSystem.Vector.Label
            ) || ( ProjectedSystem.Vector.Length <= 0 ) ) ) {
        csUnits  = LorlaRel.NDK.Units.GisCsBase.CSUnitsList(
               ).ByEPSG(
                 9001
                ) ;

      }
      else {

        csUnits  = LorlaRel.NDK.Units.GisCsBase.CSUnitsList(
               ).Prepare(
                ProjectedSystem.Vector.Code
              , ProjectedSystem.Vector.Label
              , ""
              , LorlaRel.NDK.DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear
              , ProjectedSystem.Vector.Length
               ) ;
      }
      ProjectedSystem.Vector.Code = csUnits.EPSG ;

      ProjectedSystem.Vector.Label = csUnits.WKT ;

      ProjectedSystem.Vector.Length = csUnits.Factor ;
      // The projection is looked up by the name read from the projection block, and everything
      // below depends on whether that lookup returns an entry.
      csProj = LorlaRel.NDK.Units.GisCsProjections.CSProjList(
              ).ByWKT(
                ProjectedSystem.Parameters.Label
               ) ;
      if( ( csProj != null ) ) {
        ProjectedSystem.Parameters.Code = csProj.EPSG ;

        ProjectedSystem.Parameters.Label          = csProj.WKT ;

      }
      else {
        // No projection was found. Its code becomes 0, and the name stays as parsed. The rest is
        // skipped, so ProjectedSystem.Code, Label and Settings keep their parsed values, with NaN
        // for parameters that were not given.
        ProjectedSystem.Parameters.Code = 0 ;
      }
      if( ( csProj != null ) ) {
        // Code is still 0 here when the text had no usable geographic block or when
        // BuildGeographicSystem did not reach its final step. In that case every geographic field
        // is taken from the entry with EPSG code 4326, replacing any partial values.
        if( ( GeographicSystem.Code == 0 ) ) {
          csGcs  = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList(
                 ).ByEPSG(
                   4326
                  ) ;

          GeographicSystem.Code             = csGcs.EPSG ;

          GeographicSystem.Label                = csGcs.WKT ;

          GeographicSystem.Vector.Code          = csGcs.Units.EPSG ;

          GeographicSystem.Vector.Label             = csGcs.Units.WKT ;

          GeographicSystem.Vector.Length          = csGcs.Units.Factor ;

          GeographicSystem.Measure.Code          = csGcs.PrimeMeridian.EPSG ;

          GeographicSystem.Measure.Label             = csGcs.PrimeMeridian.WKT ;

          GeographicSystem.Measure.Measure          = csGcs.PrimeMeridian.Longitude ;

          GeographicSystem.Extent.Code          = csGcs.Datum.Ellipsoid.EPSG ;

          GeographicSystem.Extent.Label             = csGcs.Datum.Ellipsoid.WKT ;

          GeographicSystem.Extent.Width          = csGcs.Datum.Ellipsoid.SemiMajor ;

          GeographicSystem.Extent.Height          = csGcs.Datum.Ellipsoid.InverseFlattering ;

          GeographicSystem.Identity.Code          = csGcs.Datum.EPSG ;

          GeographicSystem.Identity.Label          = csGcs.Datum.WKT ;
        }
        // An angle parameter given in the text, meaning not NaN, is multiplied by the angular
        // factor. One that was not given takes the projection's default from csProj. With a factor
        // of 0.5, a central meridian written as 10 becomes 5.
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.CentralMeridian
             )
           ) ) ) {
          ProjectedSystem.Settings.CentralMeridian = ProjectedSystem.Settings.CentralMeridian * GeographicSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.CentralMeridian = csProj.CentralMeridian ;
        }
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.LatitudeOfOrigin
             )
           ) ) ) {
          ProjectedSystem.Settings.LatitudeOfOrigin = ProjectedSystem.Settings.LatitudeOfOrigin * GeographicSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.LatitudeOfOrigin = csProj.LatitudeOfOrigin ;
        }
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.FalseEasting
             )
           ) ) ) {
          // False easting and false northing use the linear factor instead: with a linear factor
          // of 2, 500000 becomes 1000000.
          ProjectedSystem.Settings.FalseEasting = ProjectedSystem.Settings.FalseEasting * ProjectedSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.FalseEasting = csProj.FalseEasting ;
        }
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.FalseNorthing
             )
           ) ) ) {
          ProjectedSystem.Settings.FalseNorthing = ProjectedSystem.Settings.FalseNorthing * ProjectedSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.FalseNorthing = csProj.FalseNorthing ;
        }

        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.StandardParallel_1
             )
           ) ) ) {
          // The standard parallels, and the pseudo one below, follow the angle rule: scaled by the
          // angular factor when given, otherwise the projection default.
          ProjectedSystem.Settings.StandardParallel_1 = ProjectedSystem.Settings.StandardParallel_1 * GeographicSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.StandardParallel_1 = csProj.StandardParallel_1 ;
        }
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.StandardParallel_2
             )
           ) ) ) {
          ProjectedSystem.Settings.StandardParallel_2 = ProjectedSystem.Settings.StandardParallel_2 * GeographicSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.StandardParallel_2 = csProj.StandardParallel_2 ;
        }
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.PseudoStandardParallel_1
             )
           ) ) ) {
          ProjectedSystem.Settings.PseudoStandardParallel_1 = ProjectedSystem.Settings.PseudoStandardParallel_1 * GeographicSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.PseudoStandardParallel_1 = csProj.PseudoStandardParallel_1 ;
        }

        ProjectedSystem.Settings.Zone                    = ProjectedSystem.Settings.Zone ;
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.ScaleFactor
             )
           ) ) ) {
          ProjectedSystem.Settings.ScaleFactor = ProjectedSystem.Settings.ScaleFactor ;

        }
        else {
          // A scale factor given in the text is kept without any unit conversion. Only a missing
          // one takes the projection default.
          ProjectedSystem.Settings.ScaleFactor = csProj.ScaleFactor ;
        }
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.LongitudeOfCenter
             )
           ) ) ) {
          // Centre, azimuth and point coordinates are angles and are scaled by the angular factor
          // when present.
          ProjectedSystem.Settings.LongitudeOfCenter = ProjectedSystem.Settings.LongitudeOfCenter * GeographicSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.LongitudeOfCenter = csProj.LongitudeOfCenter ;
        }
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.LatitudeOfCenter
             )
           ) ) ) {
          ProjectedSystem.Settings.LatitudeOfCenter = ProjectedSystem.Settings.LatitudeOfCenter * GeographicSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.LatitudeOfCenter = csProj.LatitudeOfCenter ;
        }
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.Azimuth
             )
           ) ) ) {
          ProjectedSystem.Settings.Azimuth = ProjectedSystem.Settings.Azimuth * GeographicSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.Azimuth = csProj.Azimuth ;
        }
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.LongitudeOfPoint_1
             )
           ) ) ) {
          ProjectedSystem.Settings.LongitudeOfPoint_1 = ProjectedSystem.Settings.LongitudeOfPoint_1 * GeographicSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.LongitudeOfPoint_1 = csProj.LongitudeOfPoint_1 ;
        }
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.LatitudeOfPoint_1
             )
           ) ) ) {
          ProjectedSystem.Settings.LatitudeOfPoint_1 = ProjectedSystem.Settings.LatitudeOfPoint_1 * GeographicSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.LatitudeOfPoint_1 = csProj.LatitudeOfPoint_1 ;
        }
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.LongitudeOfPoint_2
             )
           ) ) ) {
          ProjectedSystem.Settings.LongitudeOfPoint_2 = ProjectedSystem.Settings.LongitudeOfPoint_2 * GeographicSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.LongitudeOfPoint_2 = csProj.LongitudeOfPoint_2 ;
        }
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.LatitudeOfPoint_2
             )
           ) ) ) {
          ProjectedSystem.Settings.LatitudeOfPoint_2 = ProjectedSystem.Settings.LatitudeOfPoint_2 * GeographicSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.LatitudeOfPoint_2 = csProj.LatitudeOfPoint_2 ;
        }

        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.XScale
             )
           ) ) ) {
          ProjectedSystem.Settings.XScale = ProjectedSystem.Settings.XScale ;

        }
        else {
          // XScale and YScale, like ScaleFactor, are never scaled by a unit factor. A missing one
          // takes the default.
          ProjectedSystem.Settings.XScale = csProj.XScale ;
        }
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.YScale
             )
           ) ) ) {
          ProjectedSystem.Settings.YScale = ProjectedSystem.Settings.YScale ;

        }
        else {
          ProjectedSystem.Settings.YScale = csProj.YScale ;
        }
        if( ( !( Borland.Vcl.Units.Math.IsNan(
              ProjectedSystem.Settings.XYPlaneRotation
             )
           ) ) ) {
          // The rotation is treated as an angle and scaled by the angular factor.
          ProjectedSystem.Settings.XYPlaneRotation = ProjectedSystem.Settings.XYPlaneRotation * GeographicSystem.Vector.Length ;

        }
        else {
          ProjectedSystem.Settings.XYPlaneRotation = csProj.XYPlaneRotation ;
        }
        // The first argument is -1, so the parsed ProjectedSystem.Code is not passed on, and the
        // final code comes from csPcs. A geographic code that is not positive is replaced by 4326
        // for this call only. GeographicSystem.Code itself stays unchanged.
        if( ( GeographicSystem.Code > 0 ) ) {
          csPcs  = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList(
                 ).Prepare(
                  -1
                , ProjectedSystem.Label
                , GeographicSystem.Code
                , ProjectedSystem.Vector.Code
                , ProjectedSystem.Parameters.Code
                , ProjectedSystem.Settings
                 ) ;

        }
        else {

          csPcs  = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList(
                 ).Prepare(
                  -1
                , ProjectedSystem.Label
                , 4326
                , ProjectedSystem.Vector.Code
                , ProjectedSystem.Parameters.Code
                , ProjectedSystem.Settings
                 ) ;
        }
        // The prepared system's EPSG code and WKT text replace the parsed code and label.
        ProjectedSystem.Code = csPcs.EPSG ;

        ProjectedSystem.Label          = csPcs.WKT ;

      }
    }


    /// <summary>
    ///   Parse Id.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadProjectedEpsg(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // Follows the ReadEpsgValue pattern, storing the quoted code in ProjectedSystem.Code. That
      // value is kept only when no projection is found, because otherwise it is replaced by
      // csPcs.EPSG.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60704 )
                 )
               ) ) {
            tkn  = ReadToken(
                 ) ;
            if( tkn.Value == Records.Attributes.LabelValue.Text ) {
              ProjectedSystem.Code = LorlaRel.NDK.Units.GisDefs.VarToInt32(
                     tkn.Payload
                    ) ;
            }
          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse Proj.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadProjectionBlock(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // Text sets the projection name. One keyword reads the projection's code, and any other
      // keyword is skipped with its contents.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          ProjectedSystem.Parameters.Label = LorlaRel.NDK.Units.GisDefs.VarToString(
                 tkn.Payload
                ) ;
        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Keyword ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60716 )
                 )
               ) ) {

            ReadProjectionEpsg(
             ) ;

          }
          else {

            SkipValue(
             ) ;

          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse Id.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadProjectionEpsg(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // Follows the ReadEpsgValue pattern, storing the quoted code in Parameters.Code.
      // ParseProjectedSystem always overwrites that field, either with csProj.EPSG or with 0.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60738 )
                 )
               ) ) {
            tkn  = ReadToken(
                 ) ;
            if( tkn.Value == Records.Attributes.LabelValue.Text ) {
              ProjectedSystem.Parameters.Code = LorlaRel.NDK.Units.GisDefs.VarToInt32(
                     tkn.Payload
                    ) ;
            }
          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse ProjP.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadProjectionParameter(
    ) {
      // aKey and z exist for one call only, so each parameter block is matched on its own.
      App.WktParameterKeys.LabelHolder aKey = default( App.WktParameterKeys.LabelHolder ) ;
      // z starts at 0, so a parameter name not followed directly by a Number stores 0 in its
      // setting.
      double z = 0 ;
      Records.Attributes.AttributeRecord tkn ;

      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          // The parameter name comes from the Text token, and the value must be the very next
          // token. A later Text in the same block replaces the name.
          aKey.Label = LorlaRel.NDK.Units.GisDefs.VarToString(
                 tkn.Payload
                ) ;
          tkn         = ReadToken(
                 ) ;
          if( tkn.Value == Records.Attributes.LabelValue.Number ) {
            z = LorlaRel.NDK.Units.GisDefs.VarToDouble(
                   tkn.Payload
                  ) ;
          }
        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Keyword ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 60750 )
                 )
               ) ) {

            // One nested keyword is consumed by SkipBlock. Every other nested keyword is consumed
            // by SkipValue.
            SkipBlock(
             ) ;

          }
          else {

            SkipValue(
             ) ;

          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
      // Matching happens only after the block is closed. KeyMatches compares the name without
      // regard to case, the candidates are tested top to bottom, and the first equal key wins. An
      // unrecognised name stores nothing, so that setting keeps the NaN from ParseWkt.
      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 60772 )
         ) ) {
        ProjectedSystem.Settings.CentralMeridian = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 60808 )
         ) ) {
        ProjectedSystem.Settings.LatitudeOfOrigin = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 60848 )
         ) ) {
        ProjectedSystem.Settings.FalseEasting = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 60878 )
         ) ) {
        ProjectedSystem.Settings.FalseNorthing = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 60910 )
         ) ) {
        ProjectedSystem.Settings.StandardParallel_1 = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 60952 )
         ) ) {
        ProjectedSystem.Settings.StandardParallel_2 = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 60994 )
         ) ) {
        ProjectedSystem.Settings.PseudoStandardParallel_1 = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61050 )
         ) ) {
        // Math.Round rounds halves to the even neighbour: 31.5 gives 32, and 32.5 also gives 32.
        // The result is then cast to int.
        ProjectedSystem.Settings.Zone = ( (int)System.Math.Round(
                z
               ) ) ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61062 )
         ) ) {
        ProjectedSystem.Settings.ScaleFactor = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61090 )
         ) ) {
        ProjectedSystem.Settings.LongitudeOfCenter = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61132 )
         ) ) {
        ProjectedSystem.Settings.LatitudeOfCenter = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61172 )
         ) ) {
        ProjectedSystem.Settings.Azimuth = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61190 )
         ) ) {
        ProjectedSystem.Settings.LongitudeOfPoint_1 = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61234 )
         ) ) {
        ProjectedSystem.Settings.LatitudeOfPoint_1 = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61276 )
         ) ) {
        ProjectedSystem.Settings.LongitudeOfPoint_2 = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61320 )
         ) ) {
        ProjectedSystem.Settings.LatitudeOfPoint_2 = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61362 )
         ) ) {
        ProjectedSystem.Settings.XScale = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61380 )
         ) ) {
        ProjectedSystem.Settings.YScale = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61398 )
         ) ) {
        ProjectedSystem.Settings.XYPlaneRotation = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61436 )
         ) ) {
        // This key writes XYPlaneRotation as well, as does the next one.
        ProjectedSystem.Settings.XYPlaneRotation = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61480 )
         ) ) {
        ProjectedSystem.Settings.XYPlaneRotation = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61516 )
         ) ) {
        // The remaining keys write the same point fields as the four keys above.
        ProjectedSystem.Settings.LongitudeOfPoint_1 = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61564 )
         ) ) {
        ProjectedSystem.Settings.LatitudeOfPoint_1 = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61610 )
         ) ) {
        ProjectedSystem.Settings.LongitudeOfPoint_2 = z ;

      }
      else

      if( KeyMatches(
            ref aKey
          , Strings.ResourceStrings.ResolveString( 61658 )
         ) ) {
        ProjectedSystem.Settings.LatitudeOfPoint_2 = z ;
      }
    }


    /// <summary>
    ///   Skip Id.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SkipBlock(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // Consumes tokens up to the first Close or End. A Text equal to the resource string also
      // consumes the token after it, whatever its kind. Keyword tokens are not descended into.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 61704 )
                 )
               ) ) {
            tkn  = ReadToken(
                 ) ;
          }
        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse Units.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadProjectedEllipsoid(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // The linear factor is reset to 0, so a unit block without a number falls back to the EPSG
      // 9001 entry in ParseProjectedSystem.
      ProjectedSystem.Vector.Length = 0 ;
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          ProjectedSystem.Vector.Label = LorlaRel.NDK.Units.GisDefs.VarToString(
                 tkn.Payload
                ) ;
          tkn  = ReadToken(
                 ) ;
          // The factor must come directly after the unit's name.
          if( tkn.Value == Records.Attributes.LabelValue.Number ) {
            ProjectedSystem.Vector.Length = LorlaRel.NDK.Units.GisDefs.VarToDouble(
                   tkn.Payload
                  ) ;
          }
        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Keyword ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 61716 )
                 )
               ) ) {

            ReadProjectedEllipsoidEpsg(
             ) ;

          }
          else {

            SkipValue(
             ) ;

          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse Id.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ReadProjectedEllipsoidEpsg(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // Follows the ReadEpsgValue pattern, storing the quoted code in ProjectedSystem.Vector.Code,
      // which the linear unit Prepare receives.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value == Records.Attributes.LabelValue.Text ) {
          if( LorlaRel.NDK.Units.GisDefs.VarEqual(
                tkn.Payload
               , Borland.Vcl.VariantHelper.op_Implicit(
                  Strings.ResourceStrings.ResolveString( 61738 )
                 )
               ) ) {
            tkn  = ReadToken(
                 ) ;
            if( tkn.Value == Records.Attributes.LabelValue.Text ) {
              ProjectedSystem.Vector.Code = LorlaRel.NDK.Units.GisDefs.VarToInt32(
                     tkn.Payload
                    ) ;
            }
          }

        }
        else

        if( tkn.Value == Records.Attributes.LabelValue.Close ) {
          break ;
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Skip unknown block.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SkipValue(
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // Consumes tokens until this level's Close or End. Text, Number and Error tokens are passed
      // over. Each nested Keyword recurses, so the nested block's Close is used up at the deeper
      // level. After "FOO[", the tokens "a", BAR[, "b", ], ] are consumed by this call, one
      // recursive call, and this call again.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value != Records.Attributes.LabelValue.Text ) {
          if( tkn.Value == Records.Attributes.LabelValue.Keyword ) {

            SkipValue(
             ) ;

          }
          else

          if( tkn.Value == Records.Attributes.LabelValue.Close ) {
            break ;
          }
        }
      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Parse WKT.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ParseWkt(
      System.String rkt
    ) {
      Records.Attributes.AttributeRecord tkn ;

      // Every call parses from scratch: the source text is replaced and both records are reset
      // before reading.
      SourceText = rkt ;
      // Strings are emptied and numbers set to 0. GeographicSystem.Code at 0 is the marker
      // ParseProjectedSystem tests for an unresolved geographic system.
      GeographicSystem.Label                = "" ;
      GeographicSystem.Code             = 0 ;
      GeographicSystem.Identity.Label = "" ;
      GeographicSystem.Identity.Code   = 0 ;
      GeographicSystem.Measure.Label = "" ;
      GeographicSystem.Measure.Code  = 0 ;
      GeographicSystem.Measure.Measure  = 0 ;
      GeographicSystem.Extent.Label = "" ;
      GeographicSystem.Extent.Code = 0 ;
      GeographicSystem.Extent.Width = 0 ;
      GeographicSystem.Extent.Height       = 0 ;
      GeographicSystem.Vector.Label = "" ;
      GeographicSystem.Vector.Code = 0 ;
      GeographicSystem.Vector.Length = 0 ;

      ProjectedSystem.Label                = "" ;
      ProjectedSystem.Code             = 0 ;
      ProjectedSystem.Parameters.Label = "" ;
      ProjectedSystem.Parameters.Code   = 0 ;
      // NaN marks each projection parameter as not given, so ParseProjectedSystem takes the
      // projection's default for any parameter the text lacks.
      ProjectedSystem.Settings.CentralMeridian = System.Double.NaN ;

      ProjectedSystem.Settings.LatitudeOfOrigin = System.Double.NaN ;

      ProjectedSystem.Settings.FalseEasting = System.Double.NaN ;

      ProjectedSystem.Settings.FalseNorthing = System.Double.NaN ;

      ProjectedSystem.Settings.StandardParallel_1 = System.Double.NaN ;

      ProjectedSystem.Settings.StandardParallel_2 = System.Double.NaN ;

      ProjectedSystem.Settings.PseudoStandardParallel_1 = System.Double.NaN ;

      // Zone starts at 0 rather than NaN because it is an int.
      ProjectedSystem.Settings.Zone = 0 ;

      ProjectedSystem.Settings.ScaleFactor = System.Double.NaN ;

      ProjectedSystem.Settings.LongitudeOfCenter = System.Double.NaN ;

      ProjectedSystem.Settings.LatitudeOfCenter = System.Double.NaN ;

      ProjectedSystem.Settings.Azimuth = System.Double.NaN ;

      ProjectedSystem.Settings.LongitudeOfPoint_1 = System.Double.NaN ;

      ProjectedSystem.Settings.LatitudeOfPoint_1 = System.Double.NaN ;

      ProjectedSystem.Settings.LongitudeOfPoint_2 = System.Double.NaN ;

      ProjectedSystem.Settings.LatitudeOfPoint_2 = System.Double.NaN ;

      ProjectedSystem.Settings.XScale = System.Double.NaN ;

      ProjectedSystem.Settings.YScale = System.Double.NaN ;

      ProjectedSystem.Settings.XYPlaneRotation = System.Double.NaN ;
      ProjectedSystem.Vector.Label = "" ;
      ProjectedSystem.Vector.Code = 0 ;
      // A linear factor of 0 falls back to the EPSG 9001 entry unless a unit block supplies a
      // positive factor.
      ProjectedSystem.Vector.Length = 0 ;

      // StringFirst supplies the starting index for ReadToken's 1-based reading.
      Position = LorlaRel.NDK.Units.GisDefs.StringFirst(
       ) ;
      // Reads top-level tokens. Each Keyword is dispatched, and any other token stops the loop,
      // whether End, stray Text, a number or a Close. Several top-level blocks in a row are all
      // processed, writing into the same two records.
      do {
        tkn  = ReadToken(
               ) ;
        if( tkn.Value != Records.Attributes.LabelValue.Keyword ) {
          break ;
        }
        if( LorlaRel.NDK.Units.GisDefs.VarEqual(
              tkn.Payload
             , Borland.Vcl.VariantHelper.op_Implicit(
                Strings.ResourceStrings.ResolveString( 61750 )
               )
             ) ) {

          // Parses and resolves a projected block, including any geographic block nested in it.
          ParseProjectedSystem(
           ) ;

        }
        else

        if( LorlaRel.NDK.Units.GisDefs.VarEqual(
              tkn.Payload
             , Borland.Vcl.VariantHelper.op_Implicit(
                Strings.ResourceStrings.ResolveString( 61766 )
               )
             ) ) {

          // A geographic block at top level fills only GeographicSystem. ProjectedSystem keeps its
          // reset values.
          BuildGeographicSystem(
           ) ;

        }
        else {

          // Unknown top-level keywords are skipped with their whole nested contents.
          SkipValue(
           ) ;

        }

      } while( tkn.Value != Records.Attributes.LabelValue.End ) ;
    }


    /// <summary>
    ///   Destroy an instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Destroy(
    ) {

      // Passes the instance to the Delphi runtime's Free helper.
      Borland.Delphi.TObjectHelper.Free ( this ) ;

    }


    /// <summary>
    ///   Returns the class of the instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Delphi.TAliasType(
     typeof( Borland.Delphi.ComponentClassType )
    )]
    public Borland.Delphi.ComponentClassType GetClassType(
    ) {

      Borland.Delphi.ComponentClassType result ;
      // Returns the instance's Delphi class type through TObjectHelper.
      result = Borland.Delphi.TObjectHelper.ClassType( this ) ;
      return result ;

    }


    /// <summary>
    ///   Fully qualified name of the class.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(
     4
    )]
    public static System.String GetClassName(
      CoordinateSystems.CoordinateSystemReader.MetaClass a
    ) {

      System.String result ;
      // Takes a MetaClass reference, not an instance, and returns its class name through
      // TObjectHelper.
      result = Borland.Delphi.TObjectHelper.ClassName ( a ) ;
      return result ;

    }


    /// <summary>
    ///   Checks whether the class has the given name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(
     4
    )]
    public static System.Boolean IsClassNamed(
      CoordinateSystems.CoordinateSystemReader.MetaClass a
    , System.String b
    ) {

      System.Boolean result ;
      // ClassNameIs compares the class name of the reference with b.
      result = Borland.Delphi.TObjectHelper.ClassNameIs ( a, b ) ;
      return result ;

    }


    /// <summary>
    ///   Returns the parent class of the instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(
     4
    )]
    [return: Borland.Delphi.TAliasType(
     typeof( Borland.Delphi.ComponentClassType )
    )]
    public static Borland.Delphi.ComponentClassType GetClassParent(
      CoordinateSystems.CoordinateSystemReader.MetaClass a
    ) {

      Borland.Delphi.ComponentClassType result ;
      // Returns the parent class type of the given class reference.
      result = Borland.Delphi.TObjectHelper.ClassParent ( a ) ;
      return result ;

    }


    /// <summary>
    ///   Returns full RTTI information about the instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(
     4
    )]
    public static System.Type GetClassInfo(
      CoordinateSystems.CoordinateSystemReader.MetaClass a
    ) {

      System.Type result ;
      // Returns the runtime Type information for the class reference.
      result = Borland.Delphi.TObjectHelper.ClassInfo ( a ) ;
      return result ;

    }


    /// <summary>
    ///   Checks whether class is inherited from another.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(
     4
    )]
    public static System.Boolean InheritsFromClass(
      CoordinateSystems.CoordinateSystemReader.MetaClass a
    , Borland.Delphi.ComponentClassType b
    ) {

      System.Boolean result ;
      // True when the referenced class is b or inherits from it.
      result = Borland.Delphi.TObjectHelper.InheritsFrom ( a, b ) ;
      return result ;

    }


    /// <summary>
    ///   Returns pointer to method MethodName.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(
     4
    )]
    public static System.Reflection.MemberInfo GetMethodAddress(
      CoordinateSystems.CoordinateSystemReader.MetaClass a
    , System.String b
    ) {

      System.Reflection.MemberInfo result ;
      // Looks up a method of the referenced class by name and returns it as a MemberInfo.
      result = Borland.Delphi.TObjectHelper.MethodAddress (
               a, b
              ) ;
      return result ;

    }


    /// <summary>
    ///   Returns name of method MethodAddress.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(
     4
    )]
    public static System.String GetMethodName(
      CoordinateSystems.CoordinateSystemReader.MetaClass a
    , System.Reflection.MemberInfo b
    ) {

      System.String result ;
      // The reverse lookup: returns the name of method b of the referenced class.
      result = Borland.Delphi.TObjectHelper.MethodName (
               a, b
              ) ;
      return result ;

    }


    /// <summary>
    ///   Returns pointer to field FieldName.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Object GetFieldAddress(
      System.String b
    ) {

      System.Object result ;
      // Looks up a field of this instance by name.
      result = Borland.Delphi.TObjectHelper.FieldAddress (
               this, b
              ) ;
      return result ;

    }


    /// <summary>
    ///   Processes a direct message according to its message identifier.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(
      ref System.Object b
    ) {

      // The message object is passed on by reference, exactly as the helper takes it.
      Borland.Delphi.TObjectHelper.Dispatch ( this, ref b ) ;

    }


    /// <summary>
    ///   Initializes the class.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static CoordinateSystemReader(
    )  {

      // Running GisCsFactory's static constructor here makes its static setup happen before any
      // reader is created or any static member of this class is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
       typeof( LorlaRel.NDK.Units.GisCsFactory ).TypeHandle ) ;

    }


    /// <summary>
    ///   Initializes a new instance of the class.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public CoordinateSystemReader(
    ) : base(
) {

    }


    /// <summary>
    ///   Compares the key with the text, ignoring case.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static bool KeyMatches(
      ref App.WktParameterKeys.LabelHolder a
    , System.String b
    ) {
      bool result ;


      // CompareText returns 0 for texts that are equal apart from letter case, so "abc" matches
      // "ABC". aKey is passed by ref but never changed.
      result = Borland.Vcl.Units.SysUtils.CompareText(
             a.Label, b
            ) == 0 ;
      return result ;

    }


    /// <summary>
    /// A Delphi-style class reference for CoordinateSystemReader. It stores the reader's type
    /// handle, keeps one shared Instance and creates readers through CreateInstance. The static
    /// class-information methods above take it as their parameter.
    /// </summary>
    [
     System.Runtime.InteropServices.ComVisible(
      false
     )
    , System.CLSCompliant(
      false
     )
    ]
    public class MetaClass : Borland.Delphi.ComponentClassType {

      /// <summary>
      ///   Shared instance of the metaclass.
      /// </summary>
      public static CoordinateSystems.CoordinateSystemReader.MetaClass Instance
      ;

      /// <summary>
      ///   Initializes a new instance of the metaclass.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public  MetaClass(
      ) {
        // Ties this metaclass to the reader type, so class-level queries through it describe
        // CoordinateSystemReader.
        FInstanceTypeHandle = typeof( CoordinateSystems.CoordinateSystemReader ).TypeHandle ;

      }


      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static MetaClass(
      )  {

        // The shared Instance is created first, and then the reader's static constructor is
        // forced, which in turn runs GisCsFactory's static constructor.
        Instance = new CoordinateSystems.CoordinateSystemReader.MetaClass() ;
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          typeof( CoordinateSystems.CoordinateSystemReader ).TypeHandle ) ;

      }


      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(
        )
      {
        object result;
        // Uses the parameterless constructor, so the new reader holds no text and a Counter of 0
        // until ParseWkt is called.
        result = new CoordinateSystems.CoordinateSystemReader() ;
        return result ;

      }


    }


  }
}
