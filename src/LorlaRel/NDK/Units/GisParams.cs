/*
 * Converts settings between typed values and short text forms. Each Param… method decodes a string
 * into an enum, a flag set, a number, a color, a bitmap or a string, and most have a
 * ConstructParam… partner that writes the value back as text. Decoders compare the whole input
 * against bare words, case-insensitively, through small internal Matches…Word helpers. Most
 * encoders prepend a 'keyword:' prefix, so input that still carries that prefix matches no word,
 * and input equal to the keyword alone makes most decoders return the caller's default. Values
 * made of several tokens, such as font styles and label positions, are split on ':' and folded in
 * token by token by Apply…Token helpers. The GetParam… methods choose a rotation, color or size
 * for one shape from one of its fields, falling back to the given value or to the section's render
 * settings.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace LorlaRel.NDK.Units
{
  /// <summary>
  ///   <para>
  ///     Encoding and decoding of textual parameter values.
  ///   </para>
  /// </summary>
  public sealed class GisParams
  {
      /// <summary>
      ///   <para>
      ///     Decode alignment parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static DRAROVEL_LabelAlignment ParamAlignment(  string _value,  DRAROVEL_LabelAlignment _default ) {
         // When the input equals the bare keyword under CompareStrings, the caller's default is
         // returned before any word is tried.
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "alignment" ) == 0 ) {
            return _default ;
         }

         // Words are tried in order and the first whole-string, case-insensitive match wins. The
         // word tested for Single comes from the resource table and is not written here.
         if ( GisParams.MatchesAlignmentWord( _value, Strings.ResourceStrings.ResolveString( 1016526 ) ) ) {
            return DRAROVEL_LabelAlignment.gisLabelAlignmentSingle ;
         }

         // Each comparison covers the whole string, so text such as 'Left' or 'LeftJustify ' with
         // a trailing space matches nothing.
         if ( GisParams.MatchesAlignmentWord( _value, "LeftJustify" ) ) {
            return DRAROVEL_LabelAlignment.gisLabelAlignmentLeftJustify ;
         }

         if ( GisParams.MatchesAlignmentWord( _value, "Center" ) ) {
            return DRAROVEL_LabelAlignment.gisLabelAlignmentCenter ;
         }

         if ( GisParams.MatchesAlignmentWord( _value, "RightJustify" ) ) {
            return DRAROVEL_LabelAlignment.gisLabelAlignmentRightJustify ;
         }

         if ( GisParams.MatchesAlignmentWord( _value, "Follow" ) ) {
            return DRAROVEL_LabelAlignment.gisLabelAlignmentFollow ;
         }
         // Any other text, including an empty string or 'alignment:Center' with its prefix still
         // attached, gives the default.
         return _default ;
      }

      /// <summary>
      ///   <para>
      ///     Encode alignment parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded value
      ///   </para>
      /// </returns>
      public static string ConstructParamAlignment(  DRAROVEL_LabelAlignment _value ) {
         // Each member is written with the 'alignment:' prefix and the same word the decoder
         // accepts. A value outside the five cases yields null, so callers must cope with a
         // missing result.
         switch ( _value ) {
                  case DRAROVEL_LabelAlignment.gisLabelAlignmentSingle : return "alignment:Single" ;
                  case DRAROVEL_LabelAlignment.gisLabelAlignmentLeftJustify : return "alignment:LeftJustify" ;
                  case DRAROVEL_LabelAlignment.gisLabelAlignmentCenter : return "alignment:Center" ;
                  case DRAROVEL_LabelAlignment.gisLabelAlignmentRightJustify : return "alignment:RightJustify" ;
                  case DRAROVEL_LabelAlignment.gisLabelAlignmentFollow : return "alignment:Follow" ;
            default                         : return null ;
         }
      }

      /// <summary>
      ///   <para>
      ///     Decode bitmap parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static DRAROVEL_Bitmap ParamBitmap(  string _value,  DRAROVEL_Bitmap _default ) {
         #region Local declarations

         // Holds a newly created bitmap, which the caller owns once it is returned.
         DRAROVEL_Bitmap bmp ;

         #endregion Local declarations

         // The keyword alone returns a new wrapper around the default's image, or null when no
         // default is given. The caller never receives the default instance itself.
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "bitmap" ) == 0 ) {
            return GisParams.BitmapFromHolder( _default ) ;
         }

         // An empty value means no bitmap at all and returns null. The keyword case above, by
         // contrast, falls back to the default.
         if ( GisDefs.IsStringEmpty( _value ) ) {
            return null ;
         }

         // Any other text is treated as a file path and handed to LoadFromFile.
         bmp = new DRAROVEL_Bitmap( (DRAROVEL_Bitmap)null ) ;
         try {
            bmp.LoadFromFile( _value ) ;
         } catch ( System.Exception ) {
            // When loading fails, the partly built bitmap is released through GisDefs.FreeObject.
            // That call takes a ref object, so a temporary of type object is needed, and the
            // variable is read back from it afterwards.
            object gis_tmpvar_Object1 = bmp ;
            GisDefs.FreeObject( ref gis_tmpvar_Object1 ) ;
            bmp = gis_tmpvar_Object1 as DRAROVEL_Bitmap ;
            // After the release, the result is a new wrapper around the default's image, or null
            // when there is no default, just as in the keyword case.
            bmp = GisParams.BitmapFromHolder( _default ) ;
         }
         return bmp ;
      }

      /// <summary>
      ///   <para>
      ///     Decode boolean parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static bool ParamBoolean(  string _value,  bool _default ) {
         // The bare keyword returns the default. Unrecognised words end at the default too, so the
         // two cases give the same result.
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "boolean" ) == 0 ) {
            return _default ;
         }

         // Six words are accepted case-insensitively. True, Yes and on give true, and False, No
         // and off give false, so 'YES' or 'OFF' decode as well. Anything else, such as '1' or
         // '0', gives the default.
         if ( GisParams.MatchesBooleanWord( _value, "True" ) ) {
            return true ;
         }

         if ( GisParams.MatchesBooleanWord( _value, "False" ) ) {
            return false ;
         }

         if ( GisParams.MatchesBooleanWord( _value, "Yes" ) ) {
            return true ;
         }

         if ( GisParams.MatchesBooleanWord( _value, "No" ) ) {
            return false ;
         }

         if ( GisParams.MatchesBooleanWord( _value, "on" ) ) {
            return true ;
         }

         if ( GisParams.MatchesBooleanWord( _value, "off" ) ) {
            return false ;
         }
         return _default ;
      }

      /// <summary>
      ///   <para>
      ///     Encode boolean parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded value
      ///   </para>
      /// </returns>
      public static string ConstructParamBoolean(  bool _value ) {
         // The output always uses True or False with the 'boolean:' prefix, never the Yes/No or
         // on/off spellings that the decoder also accepts.
         if ( _value ) {
            return "boolean:True" ;
         } else {
            return "boolean:False" ;
         }
      }

      /// <summary>
      ///   <para>
      ///     Decode multi-user parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static DRAROVEL_MultiUser ParamMultiUser(  string _value,  DRAROVEL_MultiUser _default ) {
         // This check runs before the word checks. So the text 'multi-user', exactly as written
         // here, returns the caller's default and does not reach the gisMultiUser branch below.
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "multi-user" ) == 0 ) {
            return _default ;
         }

         // Word matching is case-insensitive and covers the whole string, so 'Single-User' also
         // selects gisSingleUser.
         if ( GisParams.MatchesMultiUserWord( _value, "single-user" ) ) {
            return DRAROVEL_MultiUser.gisSingleUser ;
         }

         if ( GisParams.MatchesMultiUserWord( _value, "multi-user" ) ) {
            return DRAROVEL_MultiUser.gisMultiUser ;
         }
         // Unlike the other decoders, unmatched text returns gisDefault and not the _default
         // argument. An empty string therefore also decodes to gisDefault.
         return DRAROVEL_MultiUser.gisDefault ;
      }

      /// <summary>
      ///   <para>
      ///     Encode multi-user parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded string
      ///   </para>
      /// </returns>
      public static string ConstructParamMultiUser(  DRAROVEL_MultiUser _value ) {
         // Only 'multi-user:multi-user' and 'multi-user:default' carry the keyword that the
         // decoder checks. Their part after the colon decodes as follows: 'multi-user' matches
         // gisMultiUser, and 'default' is not a decoder word, so it reaches gisDefault through the
         // fallback.
         switch ( _value ) {
                  case DRAROVEL_MultiUser.gisSingleUser : return "boolean:single-user" ;
                  case DRAROVEL_MultiUser.gisMultiUser : return "multi-user:multi-user" ;
                  case DRAROVEL_MultiUser.gisDefault : return "multi-user:default" ;
            default                            : return "boolean:false" ;
         }
      }

      /// <summary>
      ///   <para>
      ///     Decode color parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static TColor ParamColor(  string _value,  TColor _default ) {
         #region Local declarations

         TColor color ;

         #endregion Local declarations

         // The bare keyword returns the default unchanged and skips the GisSafeColor pass that
         // every other path gets at the end.
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "color" ) == 0 ) {
            return _default ;
         }

         // Named colors are matched case-insensitively. Each one maps to a fixed value that
         // ConstructParamColor maps back to the same name, so named colors round-trip.
         if ( GisParams.MatchesColorWord( _value, "Yellow" ) ) {
            color = (TColor)16776960 ;
         } else if ( GisParams.MatchesColorWord( _value, "Gray" ) ) {
            color = (TColor)8421504 ;
         } else if ( GisParams.MatchesColorWord( _value, "Maroon" ) ) {
            color = (TColor)8388608 ;
         } else if ( GisParams.MatchesColorWord( _value, "LightGray" ) ) {
            color = (TColor)12632256 ;
         } else if ( GisParams.MatchesColorWord( _value, "Black" ) ) {
            color = 0 ;
         } else if ( GisParams.MatchesColorWord( _value, "Olive" ) ) {
            color = (TColor)32768 ;
         } else if ( GisParams.MatchesColorWord( _value, "Teal" ) ) {
            color = (TColor)32896 ;
         } else if ( GisParams.MatchesColorWord( _value, "DarkGray" ) ) {
            color = (TColor)8421376 ;
         } else if ( GisParams.MatchesColorWord( _value, "Red" ) ) {
            color = (TColor)16711680 ;
         } else if ( GisParams.MatchesColorWord( _value, "Lime" ) ) {
            color = (TColor)65280 ;
         } else if ( GisParams.MatchesColorWord( _value, "Purple" ) ) {
            color = (TColor)8388736 ;
         } else if ( GisParams.MatchesColorWord( _value, "White" ) ) {
            color = (TColor)16777215 ;
         } else if ( GisParams.MatchesColorWord( _value, "Fuchsia" ) ) {
            color = (TColor)16711935 ;
         } else if ( GisParams.MatchesColorWord( _value, "Navy" ) ) {
            color = (TColor)128 ;
         } else if ( GisParams.MatchesColorWord( _value, "Blue" ) ) {
            color = (TColor)255 ;
         } else if ( GisParams.MatchesColorWord( _value, "Aqua" ) ) {
            color = (TColor)65535 ;
         } else if ( GisParams.MatchesColorWord( _value, "AliceBlue" ) ) {
            color = (TColor)16382457 ;
         } else {
            // Text that matches no name goes to ParseColorComponents. That helper reads a plain
            // integer or an 'r:g:b' triple and returns the default when neither form parses.
            color = GisParams.ParseColorComponents( _value, _default ) ;
         }
         // Every result except the keyword case passes through GisSafeColor, including a default
         // that ParseColorComponents hands back after a parse failure.
         return GisDefs.GisSafeColor( color ) ;
      }

      /// <summary>
      ///   <para>
      ///     Encode color parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded value
      ///   </para>
      /// </returns>
      public static string ConstructParamColor(  TColor _value ) {
         // The checks compare the exact integer value against the same numbers as the decoder's
         // name table. Any bit set beyond those numbers prevents a name match, and the value is
         // then written numerically.
         if ( (int)_value == 16776960 ) {
            return "color:Yellow" ;
         }

         if ( (int)_value == 8421504 ) {
            return "color:Gray" ;
         }

         if ( (int)_value == 8388608 ) {
            return "color:Maroon" ;
         }

         if ( (int)_value == 12632256 ) {
            return "color:LightGray" ;
         }

         if ( _value == 0 ) {
            return "color:Black" ;
         }

         if ( (int)_value == 32768 ) {
            return "color:Olive" ;
         }

         if ( (int)_value == 32896 ) {
            return "color:Teal" ;
         }

         if ( (int)_value == 8421376 ) {
            return "color:DarkGray" ;
         }

         if ( (int)_value == 16711680 ) {
            return "color:Red" ;
         }

         if ( (int)_value == 65280 ) {
            return "color:Lime" ;
         }

         if ( (int)_value == 8388736 ) {
            return "color:Purple" ;
         }

         if ( (int)_value == 16777215 ) {
            return "color:White" ;
         }

         if ( (int)_value == 16711935 ) {
            return "color:Fuchsia" ;
         }

         if ( (int)_value == 128 ) {
            return "color:Navy" ;
         }

         if ( (int)_value == 255 ) {
            return "color:Blue" ;
         }

         if ( (int)_value == 65535 ) {
            return "color:Aqua" ;
         }

         if ( (int)_value == 16382457 ) {
            return "color:AliceBlue" ;
         }

         // A value with no name is written in decimal. For example, 1971210 becomes
         // 'color:1971210'. Once the prefix is removed, ParseColorComponents reads that back as a
         // plain integer.
         return SysUtils.Format( "color:%d", new object[] { (int)_value } ) ;
      }

      /// <summary>
      ///   <para>
      ///     Decode chart parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static DRAROVEL_ChartStyle ParamChart(  string _value,  DRAROVEL_ChartStyle _default ) {
         // The bare keyword returns the default, just as unmatched words do below.
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "chart" ) == 0 ) {
            return _default ;
         }

         // Only 'pie' and 'bar' are recognised, in any letter case.
         if ( GisParams.MatchesChartWord( _value, "pie" ) ) {
            return DRAROVEL_ChartStyle.gisChartStylePie ;
         }

         if ( GisParams.MatchesChartWord( _value, "bar" ) ) {
            return DRAROVEL_ChartStyle.gisChartStyleBar ;
         }
         return _default ;
      }

      /// <summary>
      ///   <para>
      ///     Encode chart parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded value
      ///   </para>
      /// </returns>
      public static string ConstructParamChart(  DRAROVEL_ChartStyle _value ) {
         // Chart styles other than the two listed encode as null.
         switch ( _value ) {
                  case DRAROVEL_ChartStyle.gisChartStylePie : return "chart:pie" ;
                  case DRAROVEL_ChartStyle.gisChartStyleBar : return "chart:bar" ;
            default                               : return null ;
         }
      }

      /// <summary>
      ///   <para>
      ///     Decode dormant parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static DRAROVEL_LayerDormantMode ParamDormant(  string _value,  DRAROVEL_LayerDormantMode _default ) {
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "dormant" ) == 0 ) {
            return _default ;
         }

         // The accepted words are 'off', 'normal' and 'agressive', spelled exactly as here.
         // 'normal' maps to the member named Standard, and the encoder writes the same three words
         // back.
         if ( GisParams.MatchesDormantWord( _value, "off" ) ) {
            return DRAROVEL_LayerDormantMode.gisLayerDormantOff ;
         }

         if ( GisParams.MatchesDormantWord( _value, "normal" ) ) {
            return DRAROVEL_LayerDormantMode.gisLayerDormantStandard ;
         }

         if ( GisParams.MatchesDormantWord( _value, "agressive" ) ) {
            return DRAROVEL_LayerDormantMode.gisLayerDormantAgressive ;
         }
         return _default ;
      }

      /// <summary>
      ///   <para>
      ///     Encode dormant parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded value
      ///   </para>
      /// </returns>
      public static string ConstructParamDormant(  DRAROVEL_LayerDormantMode _value ) {
         // Members other than the three listed encode as null.
         switch ( _value ) {
                  case DRAROVEL_LayerDormantMode.gisLayerDormantOff : return "dormant:off" ;
                  case DRAROVEL_LayerDormantMode.gisLayerDormantStandard : return "dormant:normal" ;
                  case DRAROVEL_LayerDormantMode.gisLayerDormantAgressive : return "dormant:agressive" ;
            default                                : return null ;
         }
      }

      /// <summary>
      ///   <para>
      ///     Decode font style.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static System.Drawing.FontStyle ParamFontStyle(  string _value,  System.Drawing.FontStyle _default ) {
         #region Local declarations

         string s ;
         System.Drawing.FontStyle style ;

         #endregion Local declarations

         // The bare keyword returns the default. Any other input is parsed as a list of style
         // words separated by ':'.
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "fontstyle" ) == 0 ) {
            return _default ;
         }

         // Decoding starts from Regular, not from the default. The default comes in only when
         // ApplyFontStyleToken meets a token it does not know.
         style = System.Drawing.FontStyle.Regular ;
         s = string.Empty ;
         for ( int I = GisDefs.StringFirst(), to_ = GisDefs.StringLast( _value ) ; I <= to_ ; I++ ) {
            if( _value[I - 1] == ':' ) {
               GisParams.ApplyFontStyleToken( ref s, ref style, _default ) ;
            } else {
               s = s + _value[I - 1] ;
            }
         }
         // The last token has no colon after it, so it is applied here. For example, 'bold:italic'
         // gives Bold|Italic. 'bold:xyz' gives the default, because an unknown token replaces the
         // whole style. An empty input applies one empty token and so also gives the default.
         GisParams.ApplyFontStyleToken( ref s, ref style, _default ) ;
         return style ;
      }

      /// <summary>
      ///   <para>
      ///     Encode font style.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded value
      ///   </para>
      /// </returns>
      public static string ConstructParamFontStyle(  System.Drawing.FontStyle _value ) {
         #region Local declarations

         string res ;

         #endregion Local declarations

         // A zero value encodes as 'fontstyle:Regular'. Every other value is written without that
         // prefix, as flag names joined with ':'.
         if ( _value == 0 ) {
            return "fontstyle:Regular" ;
         }

         res = "" ;
         // Bits 1, 2, 4 and 8 are the System.Drawing.FontStyle values for Bold, Italic, Underline
         // and Strikeout, tested in that order. For example, Bold|Underline, which is 5, encodes
         // as 'Bold:Underline', and ParamFontStyle reads it back because word matching ignores
         // case.
         if ( (1) == ((int)_value & (1)) ) {
            GisParams.AppendFontStyleName( ref res, "Bold" ) ;
         }

         if ( (2) == ((int)_value & (2)) ) {
            GisParams.AppendFontStyleName( ref res, "Italic" ) ;
         }

         if ( (4) == ((int)_value & (4)) ) {
            GisParams.AppendFontStyleName( ref res, "Underline" ) ;
         }

         if ( (8) == ((int)_value & (8)) ) {
            GisParams.AppendFontStyleName( ref res, "Strikeout" ) ;
         }

         return res ;
      }

      /// <summary>
      ///   <para>
      ///     Decode font charset parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static TFontCharset ParamFontCharset(  string _value,  TFontCharset _default ) {
         // There is no keyword check here, so the text 'fontcharset' on its own falls through to
         // the default. Each charset accepts two spellings: a constant-style name, and a short or
         // joined name. Two of those pairs come from the resource table.
         if ( GisParams.MatchesCharsetWord( _value, "ANSI_CHARSET" ) ) {
            return 0 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "WestEuropean" ) ) {
            return 0 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "DEFAULT_CHARSET" ) ) {
            return TFontCharset.DEFAULT_CHARSET ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "Default" ) ) {
            return TFontCharset.DEFAULT_CHARSET ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "SYMBOL_CHARSET" ) ) {
            return (TFontCharset)2 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "Symbol" ) ) {
            return (TFontCharset)2 ;
         }

         // Both accepted spellings for this charset are resolved from resources at call time, as
         // is the encoder's output for the same value.
         if ( GisParams.MatchesCharsetWord( _value, Strings.ResourceStrings.ResolveString( 1017880 ) ) ) {
            return (TFontCharset)77 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, Strings.ResourceStrings.ResolveString( 1017890 ) ) ) {
            return (TFontCharset)77 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "SHIFTJIS_CHARSET" ) ) {
            return (TFontCharset)128 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "SHIFTJISCHARSET" ) ) {
            return (TFontCharset)128 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "HANGEUL_CHARSET" ) ) {
            return (TFontCharset)129 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "HANGEUL1383CHARSET" ) ) {
            return (TFontCharset)129 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "GB2312_CHARSET" ) ) {
            return (TFontCharset)134 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "GB2312CHARSET" ) ) {
            return (TFontCharset)134 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "CHINESEBIG5_CHARSET" ) ) {
            return (TFontCharset)136 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "BIG5CHARSET" ) ) {
            return (TFontCharset)136 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "JOHAB_CHARSET" ) ) {
            return (TFontCharset)130 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "JOHABCHARSET" ) ) {
            return (TFontCharset)130 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "HEBREW_CHARSET" ) ) {
            return (TFontCharset)177 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "Hebrew" ) ) {
            return (TFontCharset)177 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "ARABIC_CHARSET" ) ) {
            return (TFontCharset)178 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "Arabic" ) ) {
            return (TFontCharset)178 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "GREEK_CHARSET" ) ) {
            return (TFontCharset)161 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "Greek" ) ) {
            return (TFontCharset)161 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "TURKISH_CHARSET" ) ) {
            return (TFontCharset)162 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "Turkish" ) ) {
            return (TFontCharset)162 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "VIETNAMESE_CHARSET" ) ) {
            return (TFontCharset)163 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "Vietnamese" ) ) {
            return (TFontCharset)163 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "THAI_CHARSET" ) ) {
            return (TFontCharset)222 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "Thai" ) ) {
            return (TFontCharset)222 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "EASTEUROPE_CHARSET" ) ) {
            return (TFontCharset)238 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "EastEurope" ) ) {
            return (TFontCharset)238 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "RUSSIAN_CHARSET" ) ) {
            return (TFontCharset)204 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "Russian" ) ) {
            return (TFontCharset)204 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "BALTIC_CHARSET" ) ) {
            return (TFontCharset)186 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, "Baltic" ) ) {
            return (TFontCharset)186 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, Strings.ResourceStrings.ResolveString( 1018290 ) ) ) {
            return (TFontCharset)255 ;
         }

         if ( GisParams.MatchesCharsetWord( _value, Strings.ResourceStrings.ResolveString( 1018300 ) ) ) {
            return (TFontCharset)255 ;
         }

         // Unmatched text, including an empty string, returns the default.
         return _default ;
      }

      /// <summary>
      ///   <para>
      ///     Encode font charset parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded value
      ///   </para>
      /// </returns>
      public static string ConstructParamFontCharset(  TFontCharset _value ) {
         // Each value encodes as its constant-style name with the 'fontcharset:' prefix, and two
         // of the outputs come from resources. An unlisted value yields an empty string rather
         // than null, which the other enum encoders return.
         switch ( _value ) {
                  case 0 : return "fontcharset:ANSI_CHARSET" ;
                  case TFontCharset.DEFAULT_CHARSET : return "fontcharset:DEFAULT_CHARSET" ;
                  case (TFontCharset)2 : return "fontcharset:SYMBOL_CHARSET" ;
                  case (TFontCharset)77 : return Strings.ResourceStrings.ResolveString( 1018356 ) ;
                  case (TFontCharset)128 : return "fontcharset:SHIFTJIS_CHARSET" ;
                  case (TFontCharset)129 : return "fontcharset:HANGEUL_CHARSET" ;
                  case (TFontCharset)134 : return "fontcharset:GB2312_CHARSET" ;
                  case (TFontCharset)136 : return "fontcharset:CHINESEBIG5_CHARSET" ;
                  case (TFontCharset)130 : return "fontcharset:JOHAB_CHARSET" ;
                  case (TFontCharset)177 : return "fontcharset:HEBREW_CHARSET" ;
                  case (TFontCharset)178 : return "fontcharset:ARABIC_CHARSET" ;
                  case (TFontCharset)161 : return "fontcharset:GREEK_CHARSET" ;
                  case (TFontCharset)162 : return "fontcharset:TURKISH_CHARSET" ;
                  case (TFontCharset)163 : return "fontcharset:VIETNAMESE_CHARSET" ;
                  case (TFontCharset)222 : return "fontcharset:THAI_CHARSET" ;
                  case (TFontCharset)238 : return "fontcharset:EASTEUROPE_CHARSET" ;
                  case (TFontCharset)204 : return "fontcharset:RUSSIAN_CHARSET" ;
                  case (TFontCharset)186 : return "fontcharset:BALTIC_CHARSET" ;
                  case (TFontCharset)255 : return Strings.ResourceStrings.ResolveString( 1018618 ) ;
            default                          : return "" ;
         }
      }

      /// <summary>
      ///   <para>
      ///     Decode integer parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static int ParamInteger(  string _value,  int _default ) {
         // The bare keyword returns the default.
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "integer" ) == 0 ) {
            return _default ;
         }

         // An empty value yields 0, not the default.
         if ( GisDefs.IsStringEmpty( _value ) ) {
            return 0 ;
         }

         try {
            // The word 'auto', in any letter case, maps to the fixed value -268435455. The encoder
            // has no special case for it and writes that value as plain digits.
            if ( GisParams.MatchesIntegerWord( _value, "auto" ) ) {
               return -268435455 ;
            }
            // Other text is converted by SysUtils.StrToInt. A conversion error is caught below and
            // the default is returned, so '12a' gives the default.
            return SysUtils.StrToInt( _value ) ;
         } catch ( System.Exception ) {
            return _default ;
         }
      }

      /// <summary>
      ///   <para>
      ///     Encode integer parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded value
      ///   </para>
      /// </returns>
      public static string ConstructParamInteger(  int _value ) {
         // Writes plain digits with no 'integer:' prefix, which ParamInteger accepts directly.
         return System.Convert.ToString(_value) ;
      }

      /// <summary>
      ///   <para>
      ///     Decode marker parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static DRAROVEL_MarkerStyle ParamMarker(  string _value,  DRAROVEL_MarkerStyle _default ) {
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "marker" ) == 0 ) {
            return _default ;
         }

         // Words are matched as whole strings and case-insensitively, so 'cross' and 'diagcross'
         // do not interfere with each other. The triangle words need their underscore.
         if ( GisParams.MatchesMarkerWord( _value, "box" ) ) {
            return DRAROVEL_MarkerStyle.gisMarkerStyleBox ;
         }

         if ( GisParams.MatchesMarkerWord( _value, "circle" ) ) {
            return DRAROVEL_MarkerStyle.gisMarkerStyleCircle ;
         }

         if ( GisParams.MatchesMarkerWord( _value, "cross" ) ) {
            return DRAROVEL_MarkerStyle.gisMarkerStyleCross ;
         }

         if ( GisParams.MatchesMarkerWord( _value, "diagcross" ) ) {
            return DRAROVEL_MarkerStyle.gisMarkerStyleDiagCross ;
         }

         if ( GisParams.MatchesMarkerWord( _value, "triangle_up" ) ) {
            return DRAROVEL_MarkerStyle.gisMarkerStyleTriangleUp ;
         }

         if ( GisParams.MatchesMarkerWord( _value, "triangle_down" ) ) {
            return DRAROVEL_MarkerStyle.gisMarkerStyleTriangleDown ;
         }

         if ( GisParams.MatchesMarkerWord( _value, "triangle_left" ) ) {
            return DRAROVEL_MarkerStyle.gisMarkerStyleTriangleLeft ;
         }

         if ( GisParams.MatchesMarkerWord( _value, "triangle_right" ) ) {
            return DRAROVEL_MarkerStyle.gisMarkerStyleTriangleRight ;
         }
         return _default ;
      }

      /// <summary>
      ///   <para>
      ///     Encode marker parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded value
      ///   </para>
      /// </returns>
      public static string ConstructParamMarker(  DRAROVEL_MarkerStyle _value ) {
         // Each member encodes with the 'marker:' prefix and the same word the decoder accepts.
         // Unlisted members give null.
         switch ( _value ) {
                  case DRAROVEL_MarkerStyle.gisMarkerStyleBox : return "marker:box" ;
                  case DRAROVEL_MarkerStyle.gisMarkerStyleCircle : return "marker:circle" ;
                  case DRAROVEL_MarkerStyle.gisMarkerStyleCross : return "marker:cross" ;
                  case DRAROVEL_MarkerStyle.gisMarkerStyleDiagCross : return "marker:diagcross" ;
                  case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleUp : return "marker:triangle_up" ;
                  case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleDown : return "marker:triangle_down" ;
                  case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleLeft : return "marker:triangle_left" ;
                  case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleRight : return "marker:triangle_right" ;
            default                               : return null ;
         }
      }

      /// <summary>
      ///   <para>
      ///     Decode brush style.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static DRAROVEL_BrushStyle ParamPattern(  string _value,  DRAROVEL_BrushStyle _default ) {
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "pattern" ) == 0 ) {
            return _default ;
         }

         // The matching works like the marker decoder. 'solid' and 'clear' are also words of
         // ParamPen, but each decoder maps them to its own enum.
         if ( GisParams.MatchesPatternWord( _value, "solid" ) ) {
            return DRAROVEL_BrushStyle.gisBsSolid ;
         }

         if ( GisParams.MatchesPatternWord( _value, "bdiagonal" ) ) {
            return DRAROVEL_BrushStyle.gisBsBDiagonal ;
         }

         if ( GisParams.MatchesPatternWord( _value, "fdiagonal" ) ) {
            return DRAROVEL_BrushStyle.gisBsFDiagonal ;
         }

         if ( GisParams.MatchesPatternWord( _value, "cross" ) ) {
            return DRAROVEL_BrushStyle.gisBsCross ;
         }

         if ( GisParams.MatchesPatternWord( _value, "diagcross" ) ) {
            return DRAROVEL_BrushStyle.gisBsDiagCross ;
         }

         if ( GisParams.MatchesPatternWord( _value, "horizontal" ) ) {
            return DRAROVEL_BrushStyle.gisBsHorizontal ;
         }

         if ( GisParams.MatchesPatternWord( _value, "vertical" ) ) {
            return DRAROVEL_BrushStyle.gisBsVertical ;
         }

         if ( GisParams.MatchesPatternWord( _value, "clear" ) ) {
            return DRAROVEL_BrushStyle.gisBsClear ;
         }
         return _default ;
      }

      /// <summary>
      ///   <para>
      ///     Encode brush style.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded value
      ///   </para>
      /// </returns>
      public static string ConstructParamPattern(  DRAROVEL_BrushStyle _value ) {
         // Unlisted brush styles encode as null.
         switch ( _value ) {
                  case DRAROVEL_BrushStyle.gisBsSolid : return "pattern:solid" ;
                  case DRAROVEL_BrushStyle.gisBsBDiagonal : return "pattern:bdiagonal" ;
                  case DRAROVEL_BrushStyle.gisBsFDiagonal : return "pattern:fdiagonal" ;
                  case DRAROVEL_BrushStyle.gisBsCross : return "pattern:cross" ;
                  case DRAROVEL_BrushStyle.gisBsDiagCross : return "pattern:diagcross" ;
                  case DRAROVEL_BrushStyle.gisBsHorizontal : return "pattern:horizontal" ;
                  case DRAROVEL_BrushStyle.gisBsVertical : return "pattern:vertical" ;
                  case DRAROVEL_BrushStyle.gisBsClear : return "pattern:clear" ;
            default                         : return null ;
         }
      }

      /// <summary>
      ///   <para>
      ///     Decode symbol parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static DRAROVEL_SymbolAbstract ParamSymbol(  string _value,  DRAROVEL_SymbolAbstract _default ) {
         // The keyword checked here is 'overlay', not 'symbol'.
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "overlay" ) == 0 ) {
            return _default ;
         }
         // Any other text, an empty string included, goes to Prepare on the list returned by
         // GisSymbol.SymbolList(), and that result is returned as is. The default is not used on
         // this path.
         return GisSymbol.SymbolList().Prepare( _value ) ;
      }

      /// <summary>
      ///   <para>
      ///     Decode pen style.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static DRAROVEL_PenStyle ParamPen(  string _value,  DRAROVEL_PenStyle _default ) {
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "pen" ) == 0 ) {
            return _default ;
         }

         // 'dash', 'dashdot' and 'dashdotdot' stay distinct because each comparison covers the
         // whole string.
         if ( GisParams.MatchesPenWord( _value, "solid" ) ) {
            return DRAROVEL_PenStyle.gisPsSolid ;
         }

         if ( GisParams.MatchesPenWord( _value, "dash" ) ) {
            return DRAROVEL_PenStyle.gisPsDash ;
         }

         if ( GisParams.MatchesPenWord( _value, "dot" ) ) {
            return DRAROVEL_PenStyle.gisPsDot ;
         }

         if ( GisParams.MatchesPenWord( _value, "dashdot" ) ) {
            return DRAROVEL_PenStyle.gisPsDashDot ;
         }

         if ( GisParams.MatchesPenWord( _value, "dashdotdot" ) ) {
            return DRAROVEL_PenStyle.gisPsDashDotDot ;
         }

         if ( GisParams.MatchesPenWord( _value, "clear" ) ) {
            return DRAROVEL_PenStyle.gisPsClear ;
         }
         return _default ;
      }

      /// <summary>
      ///   <para>
      ///     Encode pen style.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded value
      ///   </para>
      /// </returns>
      public static string ConstructParamPen(  DRAROVEL_PenStyle _value ) {
         // Each member encodes with the 'pen:' prefix. Members outside the six listed give null.
         switch ( _value ) {
                  case DRAROVEL_PenStyle.gisPsSolid : return "pen:solid" ;
                  case DRAROVEL_PenStyle.gisPsDash : return "pen:dash" ;
                  case DRAROVEL_PenStyle.gisPsDot : return "pen:dot" ;
                  case DRAROVEL_PenStyle.gisPsDashDot : return "pen:dashdot" ;
                  case DRAROVEL_PenStyle.gisPsDashDotDot : return "pen:dashdotdot" ;
                  case DRAROVEL_PenStyle.gisPsClear : return "pen:clear" ;
            default               : return null ;
         }
      }

      /// <summary>
      ///   <para>
      ///     Decode floating point number parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static double ParamFloat(  string _value,  double _default ) {
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "float" ) == 0 ) {
            return _default ;
         }

         // An empty value yields 0.0, not the default. The bare keyword above does return the
         // default.
         if ( GisDefs.IsStringEmpty( _value ) ) {
            return 0.0 ;
         }

         try {
            // GisDefs.DotStrToFloat does the conversion. Any exception it raises is caught, and
            // the default is returned.
            return GisDefs.DotStrToFloat( _value ) ;
         } catch ( System.Exception ) {
            return _default ;
         }
      }

      /// <summary>
      ///   <para>
      ///     Encode floating point number parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded value
      ///   </para>
      /// </returns>
      public static string ConstructParamFloat(  double _value ) {
         // No 'float:' prefix is added. The text comes from GisDefs.DotFloatToStr, the counterpart
         // of the DotStrToFloat call that ParamFloat uses.
         return GisDefs.DotFloatToStr(_value) ;
      }

      /// <summary>
      ///   <para>
      ///     Decode string parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static string ParamString(  string _value,  string _default ) {
         #region Local declarations

         // Output buffer. The decoder never writes more characters than it reads, so the input
         // length plus one is always enough.
         char[] t = null ;

         int  len, i, j ;
         char ch ;
         bool b ;

         #endregion Local declarations

         // Both the bare keyword and an empty value return the default.
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "string" ) == 0 ) {
            return _default ;
         }

         if ( GisDefs.IsStringEmpty( _value ) ) {
            return _default ;
         }

         // len is the last index reported by StringLast. It serves as both the loop bound and the
         // buffer size.
         len = GisDefs.StringLast( _value ) ;
         t = new char[len + 1] ;
         i = 0 ;
         // i is the scanner state: 0 for plain text, 1 just after a backslash, and 2 for raw mode
         // after a leading '@'. j is the write position, and b records whether any character was
         // actually transformed.
         j = 0 ;
         b = false ;
         for ( int I = GisDefs.StringFirst(), to_ = len ; I <= to_ ; I++ ) {
            ch = _value[I - 1] ;
            switch ( i ) {
               case 0 :
                  // A '@' counts as the raw marker only when it is the very first character. It is
                  // then dropped and everything after it is copied unchanged, so '@a', backslash,
                  // 'n', 'b' keeps its backslash and n.
                  if ( ( I == GisDefs.StringFirst() ) && ( ch == '@' ) ) {
                     i = 2 ;
                  } else {
                     if ( ch == '\\' ) {
                        // The backslash is not written yet. State 1 decides its meaning from the
                        // character that follows.
                        i = 1 ;
                     } else {
                        t[j] = ch;
                        j++;
                     }
                  }

                  break ;
               case 1 :
                  // A backslash followed by 'n' becomes a carriage return and a line feed, so two
                  // input characters produce two output characters.
                  if ( ch == 'n' ) {
                     t[j] = '\r';
                     j++;
                     t[j] = '\n';
                     j++;
                     i = 0 ;
                     b = true ;
                  } else {
                     // A doubled backslash becomes one backslash, which is the inverse of what
                     // ConstructParamString does.
                     if ( ch == '\\' ) {
                        t[j] = '\\';
                        j++;
                        i = 0 ;
                        b = true ;
                     } else {
                        // Any other character after a backslash keeps both characters, and b is
                        // not set, so the input stays unchanged.
                        t[j] = '\\';
                        j++;
                        t[j] = ch;
                        j++;
                        i = 0 ;
                     }
                  }

                  break ;
               case 2 :
                  // In raw mode every remaining character is copied and b is set, so the result
                  // lacks the '@'. If the input is just '@', the loop ends without setting b, and
                  // '@' itself is returned.
                  t[j] = ch;
                  j++;
                  b = true ;

                  break ;
            }
         }
         // A backslash at the very end has no following character, so it is written back as it
         // was.
         if ( i == 1 ) {
            t[j] = '\\';
            j++;
         }
         // When nothing was transformed, the buffer matches the input, so the original string is
         // returned and no new string is built.
         if ( b ) {
            return new string( t, 0, j ) ;
         } else {
            return _value ;
         }
      }

      /// <summary>
      ///   <para>
      ///     Encode string parameter.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded value
      ///   </para>
      /// </returns>
      public static string ConstructParamString(  string _value ) {
         #region Local declarations

         // In the worst case each input character produces two output characters, either a doubled
         // backslash or a carriage return written as backslash-n. The buffer is therefore twice
         // the input length.
         char[] t = null ;

         int  len, i ;
         char ch ;

         #endregion Local declarations

         // A null input is treated as empty and gives an empty string.
         len = ( _value == null ) ? 0 : _value.Length ;
         t = new char[2 * len] ;
         i = 0 ;
         for ( int k = 1, to_ = len ; k <= to_ ; k++ ) {
            ch = _value[k - 1] ;
            // A carriage return becomes backslash-n, and line feeds are dropped. So a CR LF pair
            // encodes as one backslash-n, which ParamString turns back into CR LF. A lone LF
            // disappears, and a lone CR comes back as CR LF.
            if ( ch == '\r' ) {
               t[i] = '\\';
               i++;
               t[i] = 'n';
               i++;
            } else {
               if ( ch != '\n' ) {
                  // Backslashes are doubled, so that ParamString, which collapses a doubled
                  // backslash into one, returns the original text.
                  if ( ch == '\\' ) {
                     t[i] = ch;
                     i++;
                     t[i] = '\\';
                     i++;
                  } else {
                     t[i] = ch;
                     i++;
                  }
               }
            }
         }
         // The result carries no 'string:' prefix and holds only the i characters that were
         // written.
         return new string( t, 0, i ) ;
      }

      /// <summary>
      ///   <para>
      ///     Decode label position.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to decode
      ///   </para>
      /// </param>
      /// <param name="_default">
      ///   <para>
      ///     default value to set
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     decoded value
      ///   </para>
      /// </returns>
      public static DRAROVEL_LabelPositions ParamPosition(  string _value,  DRAROVEL_LabelPositions _default ) {
         #region Local declarations

         DRAROVEL_LabelPositions positions ;
         string s ;

         #endregion Local declarations

         // The bare keyword returns the default.
         if ( Borland.Delphi.Units.System.CompareStrings( _value, "position" ) == 0 ) {
            return _default ;
         }

         // Decoding starts from the empty flag set. Tokens separated by ':' are each ORed in by
         // ApplyPositionToken, as in ParamFontStyle. For example, 'upleft:flow' gives UpLeft|Flow.
         positions = default( DRAROVEL_LabelPositions ) ;
         s = string.Empty ;
         for ( int I = GisDefs.StringFirst(), to_ = GisDefs.StringLast( _value ) ; I <= to_ ; I++ ) {
            if( _value[I - 1] == ':' ) {
               GisParams.ApplyPositionToken( ref s, ref positions, _default ) ;
            } else {
               s = s + _value[I - 1] ;
            }
         }
         // The final token is applied after the loop. An empty input applies one empty token,
         // which matches nothing and sets the default.
         GisParams.ApplyPositionToken( ref s, ref positions, _default ) ;
         return positions ;
      }

      /// <summary>
      ///   <para>
      ///     Encode position.
      ///   </para>
      /// </summary>
      /// <param name="_value">
      ///   <para>
      ///     parameter to encode
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     encoded value
      ///   </para>
      /// </returns>
      public static string ConstructParamPosition(  DRAROVEL_LabelPositions _value ) {
         #region Local declarations

         string res ;

         #endregion Local declarations

         // Each of the ten flags that GisDefs.GisLabelPosition reports as present appends its
         // name, in the fixed order below, using AppendPositionName's separator. The result has no
         // 'position:' prefix, and a value with none of these flags gives an empty string.
         res = "" ;
         if ( GisDefs.GisLabelPosition( _value, DRAROVEL_LabelPositions.gisLabelPositionUpLeft ) ) {
            GisParams.AppendPositionName( ref res, "upleft" ) ;
         }

         if ( GisDefs.GisLabelPosition( _value, DRAROVEL_LabelPositions.gisLabelPositionUpCenter ) ) {
            GisParams.AppendPositionName( ref res, "upcenter" ) ;
         }

         if ( GisDefs.GisLabelPosition( _value, DRAROVEL_LabelPositions.gisLabelPositionUpRight ) ) {
            GisParams.AppendPositionName( ref res, "upright" ) ;
         }

         if ( GisDefs.GisLabelPosition( _value, DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft ) ) {
            GisParams.AppendPositionName( ref res, "middleleft" ) ;
         }

         if ( GisDefs.GisLabelPosition( _value, DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter ) ) {
            GisParams.AppendPositionName( ref res, "middlecenter" ) ;
         }

         if ( GisDefs.GisLabelPosition( _value, DRAROVEL_LabelPositions.gisLabelPositionMiddleRight ) ) {
            GisParams.AppendPositionName( ref res, "middleright" ) ;
         }

         if ( GisDefs.GisLabelPosition( _value, DRAROVEL_LabelPositions.gisLabelPositionDownLeft ) ) {
            GisParams.AppendPositionName( ref res, "downleft" ) ;
         }

         if ( GisDefs.GisLabelPosition( _value, DRAROVEL_LabelPositions.gisLabelPositionDownCenter ) ) {
            GisParams.AppendPositionName( ref res, "downcenter" ) ;
         }

         if ( GisDefs.GisLabelPosition( _value, DRAROVEL_LabelPositions.gisLabelPositionDownRight ) ) {
            GisParams.AppendPositionName( ref res, "downright" ) ;
         }

         if ( GisDefs.GisLabelPosition( _value, DRAROVEL_LabelPositions.gisLabelPositionFlow ) ) {
            GisParams.AppendPositionName( ref res, "flow" ) ;
         }
         return res ;
      }

      /// <summary>
      ///   <para>
      ///     Calculate rotation angle.
      ///   </para>
      /// </summary>
      /// <param name="_shape">
      ///   <para>
      ///     shape
      ///   </para>
      /// </param>
      /// <param name="_rotate">
      ///   <para>
      ///     default value
      ///   </para>
      /// </param>
      /// <param name="_rotateEx">
      ///   <para>
      ///     select evaluation field parameters
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     double value
      ///   </para>
      /// </returns>
      public static double GetParamRotate(  object _shape,  double _rotate,  DRAROVEL_ParamsField _rotateEx ) {
         #region Local declarations

         object f ;

         #endregion Local declarations

         // The field is read only when _rotateEx names one. Otherwise the given rotation is
         // returned untouched.
         if ( !GisDefs.IsStringEmpty( _rotateEx.Field ) ) {
            try {
               // If _shape is not a DRAROVEL_Shape, the as-cast gives null and the call throws.
               // The exception lands in the catch, which returns 0.
               f = (_shape as DRAROVEL_Shape).GetFieldEx( _rotateEx.Field ) ;
               if ( !Variants.VarIsEmpty( f ) && !Variants.VarIsNull( f ) ) {
                  // The field value is turned into text, parsed and scaled by Factor. For example,
                  // a field holding '45' with Factor 2 yields 90.
                  return GisDefs.DotStrToFloat( GisDefs.VarToString( f ) ) * _rotateEx.Factor;
               }
            } catch( System.Exception ) {
               // Any failure, such as unparsable text, returns 0 rather than _rotate. An empty or
               // null field value skips this return and falls through to _rotate.
               return 0.0 ;
            }
         }
         return _rotate ;
      }

      /// <summary>
      ///   <para>
      ///     Calculate color.
      ///   </para>
      /// </summary>
      /// <param name="_shape">
      ///   <para>
      ///     shape
      ///   </para>
      /// </param>
      /// <param name="_color">
      ///   <para>
      ///     default value
      ///   </para>
      /// </param>
      /// <param name="_colorEx">
      ///   <para>
      ///     select evaluation field parameters
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     color value
      ///   </para>
      /// </returns>
      public static System.Drawing.Color GetParamColor(  object _shape,  System.Drawing.Color _color,  DRAROVEL_ParamsField _colorEx ) {
         #region Local declarations

         object cl ;

         #endregion Local declarations

         if ( !GisDefs.IsStringEmpty( _colorEx.Field ) ) {
            // Failures here are swallowed, unlike in GetParamRotate and GetParamSize. A non-shape
            // object, a bad field or non-numeric text all go on to the render check and then to
            // _color.
            try {
               cl = (_shape as DRAROVEL_Shape).GetFieldEx( _colorEx.Field ) ;
               if ( !Variants.VarIsEmpty( cl ) && !Variants.VarIsNull( cl ) ) {
                  // The field text must parse as an integer through StrToInt. It then passes
                  // through GisSafeColor, and ConvertColor turns it into a System.Drawing.Color.
                  return GisDefs.ConvertColor( GisDefs.GisSafeColor( (TColor)SysUtils.StrToInt( GisDefs.VarToString( cl ) ) ) ) ;
               }
            } catch( System.Exception ) {
            }
         }
         // A colour marked as rendered (DRAROVEL_Utils.GIS_RENDER_COLOR) is the one of the shape's
         // zone in its section's Render.
         if ( ( GisDefs.ConvertColor( _color ) == GisDefs.ConvertColor( DRAROVEL_Utils.GIS_RENDER_COLOR() ) ) && ( _shape is DRAROVEL_Shape ) ) {
            // This line is reached only for a real DRAROVEL_Shape whose color equals the render
            // marker after ConvertColor. Any other object carrying the marker color gets _color
            // back unchanged.
            return ( _shape as DRAROVEL_Shape ).Params.Render.RenderColor( _shape as DRAROVEL_Shape ) ;
         }
         return _color ;
      }

      /// <summary>
      ///   <para>
      ///     Calculate size.
      ///   </para>
      /// </summary>
      /// <param name="_shape">
      ///   <para>
      ///     shape
      ///   </para>
      /// </param>
      /// <param name="_size">
      ///   <para>
      ///     default value
      ///   </para>
      /// </param>
      /// <param name="_sizeEx">
      ///   <para>
      ///     select evaluation field parameters
      ///   </para>
      /// </param>
      /// <returns>
      ///   <para>
      ///     integer value
      ///   </para>
      /// </returns>
      public static int GetParamSize(  object _shape,  int _size,  DRAROVEL_ParamsField _sizeEx ) {
         #region Local declarations

         double d ;
         object f ;

         #endregion Local declarations

         if ( !GisDefs.IsStringEmpty( _sizeEx.Field ) ) {
            try {
               f = (_shape as DRAROVEL_Shape).GetFieldEx( _sizeEx.Field ) ;
               if ( !Variants.VarIsEmpty( f ) && !Variants.VarIsNull( f ) ) {
                  // The field text is parsed and multiplied by Factor, as for rotation.
                  d = GisDefs.DotStrToFloat( GisDefs.VarToString( f ) ) * _sizeEx.Factor;
                  if (_sizeEx.Scalable) {
                     // A scalable size is converted and offset. A value of 1 becomes 1 * 1440 /
                     // 2.54 / 10 * 1000, about 56692.9, which rounds to 56693. Adding 1000000000
                     // gives 1000056693.
                     d = (long)System.Math.Round( d * 1440d / 2.54 / 10d * 1000d ) + 1000000000L ;
                  }
                  // Non-scalable values are simply rounded. System.Math.Round sends halves to the
                  // even neighbour, so 2.6 gives 3 and 2.5 gives 2. In the default unchecked
                  // context, a value outside the int range raises no error at this cast.
                  return (int)(long)System.Math.Round(d) ;
               }
            } catch( System.Exception ) {
               // Any failure returns 0 rather than _size. This covers a shape that is not a
               // DRAROVEL_Shape, a missing field and text that is not numeric. A bad field value
               // therefore hides the shape instead of falling back to the default size.
               return 0 ;
            }
         }
         // A size marked as rendered (DRAROVEL_Utils.GIS_RENDER_SIZE) is the one of the shape's
         // zone in its section's Render.
         if ( ( _size == DRAROVEL_Utils.GIS_RENDER_SIZE() ) && ( _shape is DRAROVEL_Shape ) ) {
            // The render lookup needs a real DRAROVEL_Shape. A marker size on any other object is
            // returned unchanged as _size.
            return ( _shape as DRAROVEL_Shape ).Params.Render.RenderSize( _shape as DRAROVEL_Shape ) ;
         }
         return _size ;
      }

      /// <summary>
      /// The body is empty, so calling it changes nothing.
      /// </summary>
      public static void Initialize() {
      }

      /// <summary>
      /// Every Matches…Word helper in this class runs the same whole-string, case-insensitive
      /// SysUtils.CompareText test. They differ only in name.
      /// </summary>
      internal static bool MatchesAlignmentWord( string _value, string _word ) {
         return SysUtils.CompareText( _word, _value ) == 0 ;
      }

      /// <summary>
      /// A null holder gives null. Otherwise each call returns a separate wrapper object, so
      /// callers that fall back to the default still receive a new object.
      /// </summary>
      internal static DRAROVEL_Bitmap BitmapFromHolder( DRAROVEL_Bitmap _bitmap ) {
         if ( _bitmap != null ) {
            // This wraps the same underlying image in a new DRAROVEL_Bitmap.
            return new DRAROVEL_Bitmap( _bitmap.Bitmap ) ;
         }
         return null ;
      }

      internal static bool MatchesBooleanWord( string _value, string _word ) {
         return SysUtils.CompareText( _word, _value ) == 0 ;
      }

      internal static bool MatchesMultiUserWord( string _value, string _word ) {
         return SysUtils.CompareText( _word, _value ) == 0 ;
      }

      internal static bool MatchesColorWord( string _value, string _word ) {
         return SysUtils.CompareText( _word, _value ) == 0 ;
      }

      /// <summary>
      /// Reads a color written either as one integer or as three ':'-separated decimal components.
      /// The integer form is tried first, and any failure there drops through to the component
      /// form.
      /// </summary>
      internal static TColor ParseColorComponents( string _value, TColor _default ) {
         #region Local declarations

         TColor color ;
         string[] group ;
         int part ;
         byte r, g, b ;

         #endregion Local declarations

         try {
            // Only text without a colon is tried as an integer, after surrounding spaces are
            // trimmed.
            if ( Borland.Delphi.Units.System.Pos( ":", _value ) <= 0 ) {
               color = (TColor)SysUtils.StrToInt( SysUtils.Trim( _value ) ) ;
               // A value with any of its top eight bits set and low 24 bits equal to 13 is
               // replaced by 16382457, the number the name table calls AliceBlue.
               if ( ( ( color & (TColor)(-16777216) ) != 0 ) && ( ( color & (TColor)16777215 ) == (TColor)13 ) ) {
                  color = (TColor)16382457 ;
               }
               // Graphics.ColorToRGB converts the integer before it is returned. Exceptions from
               // StrToInt are swallowed here so that the component parse can still run.
               return (TColor)Graphics.ColorToRGB( color ) ;
            }
         } catch ( System.Exception ) {
         }

         // Splits the text on ':' into at most three groups. The third colon stops the scan, so in
         // '1:2:3:4' the '4' is ignored. Missing groups stay empty and later make StrToInt fail.
         part = 1 ;
         group = new string[3] { "", "", "" } ;
         for ( int I = GisDefs.StringFirst(), to_ = GisDefs.StringLast( _value ) ; I <= to_ ; I++ ) {
            if ( _value[I - 1] == ':' ) {
               part++ ;
               if ( part > 3 ) {
                  break ;
               }
            } else {
               group[part - 1] = group[part - 1] + _value[I - 1] ;
            }
         }

         try {
            // Each group is parsed and cast to byte, which keeps only the low eight bits in the
            // default unchecked context, so 300 becomes 44. The third group goes into bits 16 to
            // 23, the second into 8 to 15 and the first into 0 to 7. For example, '10:20:30' gives
            // 30*65536 + 20*256 + 10 = 1971210.
            r = (byte)SysUtils.StrToInt( group[0] ) ;
            g = (byte)SysUtils.StrToInt( group[1] ) ;
            b = (byte)SysUtils.StrToInt( group[2] ) ;
            return (TColor)( ( b << 16 ) + ( g << 8 ) + r ) ;
         } catch ( System.Exception ) {
            // Any parse failure, such as a missing or non-numeric group, gives the default. A
            // component result is returned without going through ColorToRGB.
            return _default ;
         }
      }

      internal static bool MatchesChartWord( string _value, string _word ) {
         return SysUtils.CompareText( _word, _value ) == 0 ;
      }

      internal static bool MatchesDormantWord( string _value, string _word ) {
         return SysUtils.CompareText( _word, _value ) == 0 ;
      }

      internal static bool MatchesFontStyleWord( string _value, string _word ) {
         return SysUtils.CompareText( _word, _value ) == 0 ;
      }

      /// <summary>
      /// Applies one token to the accumulated style and always clears the token. The resource word
      /// resets the style to Regular and drops earlier flags. The four style words OR in their
      /// flag. Anything else, an empty token included, replaces the whole style with the default,
      /// and later tokens build on that.
      /// </summary>
      internal static void ApplyFontStyleToken( ref string _token, ref System.Drawing.FontStyle _style, System.Drawing.FontStyle _default ) {
         if ( GisParams.MatchesFontStyleWord( _token, Strings.ResourceStrings.ResolveString( 1017624 ) ) ) {
            _style = System.Drawing.FontStyle.Regular ;
         } else if ( GisParams.MatchesFontStyleWord( _token, "bold" ) ) {
            _style = _style | System.Drawing.FontStyle.Bold ;
         } else if ( GisParams.MatchesFontStyleWord( _token, "italic" ) ) {
            _style = _style | System.Drawing.FontStyle.Italic ;
         } else if ( GisParams.MatchesFontStyleWord( _token, "underline" ) ) {
            _style = _style | System.Drawing.FontStyle.Underline ;
         } else if ( GisParams.MatchesFontStyleWord( _token, "strikeout" ) ) {
            _style = _style | System.Drawing.FontStyle.Strikeout ;
         } else {
            _style = _default ;
         }
         _token = "" ;
      }

      /// <summary>
      /// Joins names with ':', adding the separator only once text is present, so the first name
      /// gets none. For example, adding 'Bold' and then 'Italic' gives 'Bold:Italic'.
      /// </summary>
      internal static void AppendFontStyleName( ref string _text, string _name ) {
         if ( !GisDefs.IsStringEmpty( _text ) ) {
            _text = _text + ":" ;
         }
         _text = _text + _name ;
      }

      internal static bool MatchesCharsetWord( string _value, string _word ) {
         return SysUtils.CompareText( _word, _value ) == 0 ;
      }

      internal static bool MatchesIntegerWord( string _value, string _word ) {
         return SysUtils.CompareText( _word, _value ) == 0 ;
      }

      internal static bool MatchesMarkerWord( string _value, string _word ) {
         return SysUtils.CompareText( _word, _value ) == 0 ;
      }

      internal static bool MatchesPatternWord( string _value, string _word ) {
         return SysUtils.CompareText( _word, _value ) == 0 ;
      }

      internal static bool MatchesPenWord( string _value, string _word ) {
         return SysUtils.CompareText( _word, _value ) == 0 ;
      }

      internal static bool MatchesPositionWord( string _value, string _word ) {
         return SysUtils.CompareText( _word, _value ) == 0 ;
      }

      /// <summary>
      /// Works like ApplyFontStyleToken, but for label positions. Direction words and 'flow' OR in
      /// their flag. An unknown or empty token replaces everything gathered so far with the
      /// default, and the token is always cleared.
      /// </summary>
      internal static void ApplyPositionToken( ref string _token, ref DRAROVEL_LabelPositions _positions, DRAROVEL_LabelPositions _default ) {
         if ( GisParams.MatchesPositionWord( _token, "upleft" ) ) {
            _positions = _positions | DRAROVEL_LabelPositions.gisLabelPositionUpLeft ;
         } else if ( GisParams.MatchesPositionWord( _token, "upcenter" ) ) {
            _positions = _positions | DRAROVEL_LabelPositions.gisLabelPositionUpCenter ;
         } else if ( GisParams.MatchesPositionWord( _token, "upright" ) ) {
            _positions = _positions | DRAROVEL_LabelPositions.gisLabelPositionUpRight ;
         } else if ( GisParams.MatchesPositionWord( _token, "middleleft" ) ) {
            _positions = _positions | DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft ;
         } else if ( GisParams.MatchesPositionWord( _token, "middlecenter" ) ) {
            _positions = _positions | DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter ;
         } else if ( GisParams.MatchesPositionWord( _token, "middleright" ) ) {
            _positions = _positions | DRAROVEL_LabelPositions.gisLabelPositionMiddleRight ;
         } else if ( GisParams.MatchesPositionWord( _token, "downleft" ) ) {
            _positions = _positions | DRAROVEL_LabelPositions.gisLabelPositionDownLeft ;
         } else if ( GisParams.MatchesPositionWord( _token, "downcenter" ) ) {
            _positions = _positions | DRAROVEL_LabelPositions.gisLabelPositionDownCenter ;
         } else if ( GisParams.MatchesPositionWord( _token, "downright" ) ) {
            _positions = _positions | DRAROVEL_LabelPositions.gisLabelPositionDownRight ;
         } else if ( GisParams.MatchesPositionWord( _token, "bottomline" ) ) {
            // 'bottomline' replaces the accumulated set instead of adding to it. It sets eight
            // flags, the nine direction flags except UpLeft, and drops Flow even if an earlier
            // token set it. A later token can still add UpLeft or Flow.
            _positions = DRAROVEL_LabelPositions.gisLabelPositionUpCenter | DRAROVEL_LabelPositions.gisLabelPositionUpRight | DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft | DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter | DRAROVEL_LabelPositions.gisLabelPositionMiddleRight | DRAROVEL_LabelPositions.gisLabelPositionDownLeft | DRAROVEL_LabelPositions.gisLabelPositionDownCenter | DRAROVEL_LabelPositions.gisLabelPositionDownRight ;
         } else if ( GisParams.MatchesPositionWord( _token, "flow" ) ) {
            _positions = _positions | DRAROVEL_LabelPositions.gisLabelPositionFlow ;
         } else {
            _positions = _default ;
         }
         _token = "" ;
      }

      /// <summary>
      /// Works like AppendFontStyleName, but the separator comes from the resource table instead of
      /// being ':'.
      /// </summary>
      internal static void AppendPositionName( ref string _text, string _name ) {
         if ( !GisDefs.IsStringEmpty( _text ) ) {
            _text = _text + Strings.ResourceStrings.ResolveString( 1019818 ) ;
         }
         _text = _text + _name ;
      }
   }
}
