using System;
using System.Data;
using System.Drawing;
using System.IO.IsolatedStorage;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorlaRel.NDK.Units {
	/// <summary>
	/// Common definitions and special identifiers.
	/// </summary>
	public sealed partial class GisDefs {
		// Convert a value of a .NET data row field into a variant
		// of a matching type.
		//
		// \param _source   source row
		// \param _field    field
		// \param _sourceCP source code page
		// \param _destCP   destination code page
		// \return          converted value
		[MethodImpl( MethodImplOptions.NoInlining )]
		[return: Borland.Vcl.Variant]
		public static object ConvertNETFieldCP(
			System.Data.DataRow _source,
			System.Data.DataColumn _field,
			int _sourceCP,
			int _destCP
		) {
			object result = "" ;
			// Every value is first rendered with ToString and then parsed back, so both steps use
			// the current culture. A DBNull in a value-type column yields a null value instead.
			string str = _source[_field].ToString() ;
			if( _source.IsNull( _field ) && _field.DataType.IsValueType ) {
				return Borland.Vcl.Units.Variants.Null() ;
			}

			if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021216 ) ) ) ) {
				result = bool.Parse( str ) ;
			} else if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021248 ) ) ) ) {
				result = byte.Parse( str ) ;
			} else if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021274 ) ) ) ) {
				result = char.Parse( str ) ;
			} else if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021300 ) ) ) ) {
				result = DateTime.Parse( str ) ;
			} else if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021334 ) ) ) ) {
				result = decimal.Parse( str ) ;
			} else if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021366 ) ) ) ) {
				result = double.Parse( str ) ;
			} else if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021396 ) ) ) ) {
				result = short.Parse( str ) ;
			} else if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021424 ) ) ) ) {
				result = int.Parse( str ) ;
			} else if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021452 ) ) ) ) {
				result = long.Parse( str ) ;
			} else if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021480 ) ) ) ) {
				result = sbyte.Parse( str ) ;
			} else if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021508 ) ) ) ) {
				result = float.Parse( str ) ;
			} else if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021538 ) ) ) ) {
				result = str ;
			} else if( !object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021568 ) ) ) ) {
				if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021602 ) ) ) ) {
					result = ushort.Parse( str ) ;
				} else if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021632 ) ) ) ) {
					result = uint.Parse( str ) ;
				} else if( object.Equals( _field.DataType, Type.GetType( Strings.ResourceStrings.ResolveString( 1021662 ) ) ) ) {
					result = ulong.Parse( str ) ;
				}
			}

			return result;
		} // ConvertNETFieldCP

		// Convert a value of a data reader field into a variant.
		//
		// \param _source   source reader
		// \param _field    field
		// \param _sourceCP source code page
		// \param _destCP   destination code page
		// \return          always null
		[MethodImpl( MethodImplOptions.NoInlining )]
		[return: Borland.Vcl.Variant]
		public static object ConvertNETFieldCP(
			System.Data.IDataReader _source,
			System.Data.DataRow _field,
			int _sourceCP,
			int _destCP
		) {
			return null;
		} // ConvertNETFieldCP

		// Convert a value of an ADO field into a variant.
		//
		// \param _source   source field
		// \param _sourceCP source code page
		// \param _destCP   destination code page
		// \return          converted value
		[MethodImpl( MethodImplOptions.NoInlining )]
		[return: Borland.Vcl.Variant]
		public static object ConvertADOFieldCP(
			Borland.Vcl.Field _source,
			int _sourceCP,
			int _destCP
		) {
			object result;
			object val = ConvertVar( _source.Value ) ;

			if( Borland.Vcl.Units.Variants.VarIsNull( val ) ) {
				result = Borland.Vcl.Units.Variants.Null() ;
			} else {
				result = val ;
			}

			return result;
		} // ConvertADOFieldCP

		// Convert a value of a database field into a variant, converting
		// ANSI strings between code pages.
		//
		// \param _source   source field
		// \param _sourceCP source code page
		// \param _destCP   destination code page
		// \return          converted value
		[MethodImpl( MethodImplOptions.NoInlining )]
		[return: Borland.Vcl.Variant]
		public static object ConvertDBFieldCP(
			Borland.Vcl.TField _source,
			int _sourceCP,
			int _destCP
		) {
			object result;

			if( Borland.Vcl.Units.Variants.VarIsNull( _source.Value ) ) {
				result = Borland.Vcl.Units.Variants.Null() ;
			} else {
				Borland.Vcl.TFieldType fieldtype = _source.DataType ;
				if( ( fieldtype == Borland.Vcl.TFieldType.ftBCD ) || ( fieldtype == Borland.Vcl.TFieldType.ftFMTBcd ) ) {
					// A BCD value with scale 0 is returned as an integer. If that conversion
					// throws, it falls back to a float, as scaled values do.
					if( Borland.Vcl.Units.FMTBcd.BcdScale( _source.AsBCD ) == 0 ) {
						try {
							result = Borland.Vcl.Units.FMTBcd.BcdToInteger( _source.AsBCD, false ) ;
						} catch( System.Exception ) {
							result = _source.AsFloat ;
						}
					} else {
						result = _source.AsFloat ;
					}
				} else {
					object val = _source.AsVariant ;
					switch( GetVariantType( val ) ) {
						case DRAROVEL_VariantType.gisVarAnsiString : {
							// A null seen here yields an empty string, unlike the Null returned
							// when the field value itself is null.
							if( !Borland.Vcl.Units.Variants.VarIsNull( val ) ) {
								// Code page conversion runs only when the two pages differ. Both
								// paths trim trailing blanks.
								if( _sourceCP != _destCP ) {
									Borland.Delphi.AnsiString converted = ConvertStr2StrCP( VarToString( val ), _sourceCP, _destCP ) ;
									result = Borland.Vcl.Units.SysUtils.TrimRight( Borland.Delphi.Units.System.BytesToString( converted.Data ) ) ;
								} else {
									result = Borland.Vcl.Units.SysUtils.TrimRight( VarToString( val ) ) ;
								}
							} else {
								result = "" ;
							}
							break ;
						}
						// Wide strings are returned as they are, without trimming or code page
						// conversion.
						case DRAROVEL_VariantType.gisVarWideString : {
							if( !Borland.Vcl.Units.Variants.VarIsNull( val ) ) {
								result = val ;
							} else {
								result = "" ;
							}
							break ;
						}
						default : {
							result = val ;
							break ;
						}
					}
				}
			}

			return result;
		} // ConvertDBFieldCP

		// Index of the first character of a string.
		//
		// \return first index
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int StringFirst() {
			// These helpers index strings from 1. Callers subtract 1 before indexing a .NET
			// string.
			return 1;
		} // StringFirst

		// Index of the last character of a string.
		//
		// \param _val string
		// \return     last index
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int StringLast(
			string _val
		) {
			// A null string counts as length 0, so a loop from StringFirst to StringLast runs zero
			// times.
			return _val?.Length ?? 0;
		} // StringLast

		// Convert variant to boolean.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static bool VarToBoolean( [Borland.Vcl.Variant] object _val ) {
			return Convert.ToBoolean( _val );
		} // VarToBoolean

		// Convert variant to currency.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static Borland.Delphi.Currency VarToDecimal( [Borland.Vcl.Variant] object _val ) {
			Borland.Delphi.Currency result = Convert.ToDecimal( _val ) ;

			return result;
		} // VarToDecimal

		// Convert variant to byte.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static byte VarToByte( [Borland.Vcl.Variant] object _val ) {
			return Convert.ToByte( _val );
		} // VarToByte

		// Convert variant to unsigned 16-bit integer.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static ushort VarToUInt16( [Borland.Vcl.Variant] object _val ) {
			return Convert.ToUInt16( _val );
		} // VarToUInt16

		// Convert variant to unsigned 32-bit integer.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static uint VarToUInt32( [Borland.Vcl.Variant] object _val ) {
			return Convert.ToUInt32( _val );
		} // VarToUInt32

		// Convert variant to 64-bit integer.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static long VarToUInt64( [Borland.Vcl.Variant] object _val ) {
			return Convert.ToInt64( _val );
		} // VarToUInt64

		// Convert variant to signed byte.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static sbyte VarToSByte( [Borland.Vcl.Variant] object _val ) {
			return Convert.ToSByte( _val );
		} // VarToSByte

		// Convert variant to 16-bit integer.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static short VarToInt16( [Borland.Vcl.Variant] object _val ) {
			return Convert.ToInt16( _val );
		} // VarToInt16

		// Convert variant to 32-bit integer.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int VarToInt32( [Borland.Vcl.Variant] object _val ) {
			return Convert.ToInt32( _val );
		} // VarToInt32

		// Convert variant to 64-bit integer.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static long VarToInt64( [Borland.Vcl.Variant] object _val ) {
			return Convert.ToInt64( _val );
		} // VarToInt64

		// Convert variant to single.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static float VarToSingle( [Borland.Vcl.Variant] object _val ) {
			return Convert.ToSingle( _val );
		} // VarToSingle

		// Convert variant to double.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static double VarToDouble( [Borland.Vcl.Variant] object _val ) {
			return Convert.ToDouble( _val );
		} // VarToDouble

		// Convert variant to character string.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static string VarToChar( [Borland.Vcl.Variant] object _val ) {
			return Convert.ToString( _val );
		} // VarToChar

		// Convert variant to string.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static string VarToString( [Borland.Vcl.Variant] object _val ) {
			return Convert.ToString( _val );
		} // VarToString

		// Convert variant to date time.
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static Borland.Delphi.TDateTime VarToDateTime( [Borland.Vcl.Variant] object _val ) {
			Borland.Delphi.TDateTime result = Convert.ToDateTime( _val ) ;

			return result;
		} // VarToDateTime

		// Compare two variants. Strings are compared as strings.
		//
		// \param _val1 first value
		// \param _val2 second value
		// \return      True if equal
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static bool VarEqual(
			[Borland.Vcl.Variant] object _val1,
			[Borland.Vcl.Variant] object _val2
		) {
			bool result;

			// The string comparison applies only when both sides are strings. A string compared
			// with a number goes through VarSameValue.
			if( IsVariantString( _val1 ) && IsVariantString( _val2 ) ) {
				result = Borland.Delphi.Units.System.CompareStrings( VarToString( _val1 ), VarToString( _val2 ) ) == 0 ;
			} else {
				result = Borland.Vcl.Units.Variants.VarSameValue( _val1, _val2 ) ;
			}

			return result;
		} // VarEqual

		// Check if the database field type is supported and obtains the
		// storage-related information.
		//
		// \param _source  source
		// \param _subtype type
		// \param _subsize size
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static void JoinFieldInfo(
			Borland.Vcl.TField _source,
			ref Borland.Vcl.TFieldType _subtype,
			ref int _subsize
		) {
			_subtype = Borland.Vcl.TFieldType.ftUnknown ;
			_subsize = 0 ;

			switch( _source.DataType ) {
				case Borland.Vcl.TFieldType.ftBoolean : {
					_subtype = Borland.Vcl.TFieldType.ftBoolean ;
					_subsize = 0 ;
					break ;
				}
				case Borland.Vcl.TFieldType.ftDate      :
				case Borland.Vcl.TFieldType.ftTime      :
				case Borland.Vcl.TFieldType.ftDateTime  :
				case Borland.Vcl.TFieldType.ftTimeStamp : {
					_subtype = Borland.Vcl.TFieldType.ftDateTime ;
					_subsize = 0 ;
					break ;
				}
				case Borland.Vcl.TFieldType.ftWord : {
					_subtype = Borland.Vcl.TFieldType.ftWord ;
					_subsize = 0 ;
					break ;
				}
				case Borland.Vcl.TFieldType.ftSmallint :
				case Borland.Vcl.TFieldType.ftInteger  :
				// Small, 32-bit and 64-bit integers, and auto-increment below, are all folded into
				// ftInteger.
				case Borland.Vcl.TFieldType.ftLargeint : {
					_subtype = Borland.Vcl.TFieldType.ftInteger ;
					_subsize = 0 ;
					break ;
				}
				case Borland.Vcl.TFieldType.ftAutoInc : {
					_subtype = Borland.Vcl.TFieldType.ftInteger ;
					_subsize = 0 ;
					break ;
				}
				case Borland.Vcl.TFieldType.ftFloat    :
				case Borland.Vcl.TFieldType.ftCurrency :
				case Borland.Vcl.TFieldType.ftBCD      :
				case Borland.Vcl.TFieldType.ftFMTBcd   : {
					_subtype = Borland.Vcl.TFieldType.ftFloat ;
					_subsize = 0 ;
					break ;
				}
				case Borland.Vcl.TFieldType.ftString     :
				case Borland.Vcl.TFieldType.ftFixedChar  :
				case Borland.Vcl.TFieldType.ftWideString : {
					_subtype = Borland.Vcl.TFieldType.ftString ;
					// Only string types carry a size, the declared size of the source field. Every
					// other supported type reports 0.
					_subsize = _source.Size ;
					break ;
				}
				// Memo types are reported as unsupported even though they hold text.
				case Borland.Vcl.TFieldType.ftMemo    :
				case Borland.Vcl.TFieldType.ftFmtMemo :
				case Borland.Vcl.TFieldType.ftOraClob : {
					_subtype = Borland.Vcl.TFieldType.ftUnknown ;
					_subsize = 0 ;
					break ;
				}
				// Variant fields are stored as strings of fixed size 50.
				case Borland.Vcl.TFieldType.ftVariant : {
					_subtype = Borland.Vcl.TFieldType.ftString ;
					_subsize = 50 ;
					break ;
				}
				case Borland.Vcl.TFieldType.ftUnknown :
				default                               : {
					_subtype = Borland.Vcl.TFieldType.ftUnknown ;
					_subsize = 0 ;
					break ;
				}
			}
		} // JoinFieldInfo

		// Helper version of JoinFieldInfo returning boolean instead of out parameters.
		// See JoinFieldInfo for information on the argument.
		//
		// \param _source source
		// \return         supported or not
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static bool JoinFieldInfo( Borland.Vcl.TField _source ) {
			bool result;
			Borland.Vcl.TFieldType _subtype = default( Borland.Vcl.TFieldType ) ;
			int _subsize = 0 ;

			JoinFieldInfo( _source, ref _subtype, ref _subsize ) ;
			// This relies on ftUnknown being the default TFieldType value, so any field mapped to
			// ftUnknown reports as unsupported.
			result = _subtype != default( Borland.Vcl.TFieldType ) ;
			return result;
		} // JoinFieldInfo

		// Check if the .NET field type is supported.
		//
		// \param _type type
		// \return      supported or not
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static bool JoinFieldInfo( Type _type ) {
			bool result;

			// Only byte arrays and plain object are rejected. Every other .NET type counts as
			// supported.
			if( object.Equals( _type, typeof( byte[] ) ) || object.Equals( _type, typeof( object ) ) ) {
				result = false ;
			} else {
				result = true ;
			}

			return result;
		} // JoinFieldInfo

		// Check if the ADO field type is supported and obtains the
		// storage-related information.
		//
		// \param _source  source
		// \param _subtype type
		// \param _subsize size
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static void JoinFieldInfo(
			Borland.Vcl.Field _source,
			ref Borland.Vcl.TFieldType _subtype,
			ref int _subsize
		) {
			// These are the numeric ADO DataTypeEnum codes compared against Type_.
			const uint adSmallInt         = 2 ;
			const uint adInteger          = 3 ;
			const uint adSingle           = 4 ;
			const uint adDouble           = 5 ;
			const uint adCurrency         = 6 ;
			const uint adDate             = 7 ;
			const uint adBoolean          = 11 ;
			const uint adDecimal          = 14 ;
			const uint adTinyInt          = 16 ;
			const uint adUnsignedTinyInt  = 17 ;
			const uint adUnsignedSmallInt = 18 ;
			const uint adUnsignedInt      = 19 ;
			const uint adBigInt           = 20 ;
			const uint adUnsignedBigInt   = 21 ;
			const uint adChar             = 129 ;
			const uint adWChar            = 130 ;
			const uint adNumeric          = 131 ;
			const uint adDBDate           = 133 ;
			const uint adDBTime           = 134 ;
			const uint adDBTimeStamp      = 135 ;
			const uint adVarChar          = 200 ;
			const uint adVarWChar         = 202 ;

			switch( _source.Type_ ) {
				case adBoolean      : {
					_subtype = Borland.Vcl.TFieldType.ftBoolean ;
					_subsize = 0 ;
					break ;
				}
				case adDate         :
				case adDBDate       :
				case adDBTime       :
				case adDBTimeStamp  : {
					_subtype = Borland.Vcl.TFieldType.ftDateTime ;
					_subsize = 0 ;
					break ;
				}
				// Unlike the TField overload, small ADO integer types map to ftSmallint rather
				// than ftInteger.
				case adSmallInt         :
				case adTinyInt          :
				case adUnsignedTinyInt  :
				case adUnsignedSmallInt : {
					_subtype = Borland.Vcl.TFieldType.ftSmallint ;
					_subsize = 0 ;
					break ;
				}
				// Unsigned and 64-bit ADO integers are folded into ftInteger as well.
				case adInteger        :
				case adUnsignedInt    :
				case adBigInt         :
				case adUnsignedBigInt : {
					_subtype = Borland.Vcl.TFieldType.ftInteger ;
					_subsize = 0 ;
					break ;
				}
				case adSingle       :
				case adDouble       :
				case adCurrency     :
				case adDecimal      :
				case adNumeric      : {
					_subtype = Borland.Vcl.TFieldType.ftFloat ;
					_subsize = 0 ;
					break ;
				}
				case adChar         :
				case adWChar        :
				case adVarChar      :
				case adVarWChar     : {
					_subtype = Borland.Vcl.TFieldType.ftString ;
					_subsize = _source.DefinedSize ;
					break ;
				}
				default             : {
					_subtype = Borland.Vcl.TFieldType.ftUnknown ;
					_subsize = 0 ;
					break ;
				}
			}
		}

		// Helper version of JoinFieldInfo returning boolean instead of out parameters.
		// See JoinFieldInfo for information on the argument.
		//
		// \param _source source
		// \return         supported or not
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static bool JoinFieldInfo( Borland.Vcl.Field _source ) {
			bool result;
			Borland.Vcl.TFieldType _subtype = default( Borland.Vcl.TFieldType ) ;
			int _subsize = 0 ;

			JoinFieldInfo( _source, ref _subtype, ref _subsize ) ;
			// The same default check as the TField overload: ftUnknown means unsupported.
			result = _subtype != default( Borland.Vcl.TFieldType ) ;
			return result;
		} // JoinFieldInfo

		// Get dequoted string.
		//
		// \param _str   string
		// \return       dequoted string
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static string GetDequotedStr(
			string _str
		) {
			string result;

			result = GetDequotedStr( _str, '"' ) ;

			return result;
		} // GetDequotedStr

		// Extracts a part of a string that is optionally surrounded
		// by quotation mark of character chosen.
		//
		// \param _str     string
		// \param _quote   quote character
		// \return         extracted part of string
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static string GetDequotedStr(
			string _str,
			char _quote
		) {
			string result;

			// Trimming comes before the quote check, so blanks outside the quotes are dropped and
			// blanks inside them are kept.
			result = Borland.Vcl.Units.SysUtils.Trim( _str ) ;
			if( IsStringEmpty( result ) ) {
				return result ;
			} else {
				// Quotes are stripped only when both the first and the last character are the
				// quote character, and only that one pair is removed. Inner quotes stay as they
				// are, so a quoted a""b yields a""b. Example: '  "abc" ' trims to '"abc"', and
				// copying from index 2 with length 5 - 2 = 3 gives abc.
				if( !( ( result[( StringFirst() - 1 )] == _quote ) &&  ( result[( StringLast( result ) - 1 )] == _quote ) ) ) {
					return result ;
				} else {
					result = Borland.Delphi.Units.System.CopyStringPart( result, ( StringFirst() + 1 ),  ( result?.Length ?? 0 ) - 2 ) ;
				}
			}

			return result;
		} // GetDequotedStr

		// Template parser.
		//
		// Each '<#key#>' tag in the template is replaced by the value
		// of the key taken from the token list or, if no list is given,
		// by the text returned by the callback.
		//
		// \param _text          template
		// \param _tokenlist     query key list
		// \param _callback      callback event
		// \param _leavetoken    if True then unassigned query keys will
		//                         be surrounded by '<>' characters
		// \return               parsed template
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static string TemplateProducer(
			string _text,
			Borland.Vcl.TStringList _tokenlist,
			TTemplateProducerCallBack _callback,
			bool _leavetoken
		) {
			const int COUNTING = 0 ;
			const int MAYBE_STARTED = 1 ;
			const int STARTED = 2 ;
			const int MAYBE_STOPPED = 3 ;

			int state = 0 ;
			string buf = "" ;
			string result = "" ;
			// StringLast returns 0 for null, so a null template gives an empty result.
			for( int i = StringFirst(), i_end__ = StringLast( _text ); i <= i_end__; ++i ) {
				char ch = _text[i - 1];
				switch( state ) {
					case COUNTING : {
						if( ch == '<' ) {
							buf = Borland.Delphi.Units.System.CharToString( ch ) ;
							state = MAYBE_STARTED ;
						} else {
							result += Borland.Delphi.Units.System.CharToString( ch ) ;
						}
						break ;
					}
					case MAYBE_STARTED : {
						if( ch == '#' ) {
							buf = "" ;
							state = STARTED ;
						} else {
							// A '<' not followed by '#' is copied out together with that next
							// character, so text containing '<' outside a tag passes through
							// unchanged.
							buf += Borland.Delphi.Units.System.CharToString( ch ) ;
							state = COUNTING ;
							result += buf ;
							buf = "" ;
						}
						break ;
					}
					case STARTED : {
						if( ch == '#' ) {
							buf += Borland.Delphi.Units.System.CharToString( ch ) ;
							state = MAYBE_STOPPED ;
						} else {
							buf += Borland.Delphi.Units.System.CharToString( ch ) ;
						}
						break ;
					}
					case MAYBE_STOPPED : {
						// In a run of '#' before '>', only the last one is dropped, so "<#a##>"
						// yields the key "a#".
						if( ch == '#' ) {
							buf += Borland.Delphi.Units.System.CharToString( ch ) ;
							state = MAYBE_STOPPED ;
						} else {
							if( ch == '>' ) {
								// On '>' the buffer holds the key plus the one closing '#' still
								// appended, so its last character is cut off; for "<#name#>" the
								// buffer is "name#" and the key becomes "name".
								int l = ( buf?.Length ?? 0 ) - 1;
								if (buf == null) { buf = string.Empty; }
								if (l > buf.Length) {
									buf =  buf.PadRight( l );
								} else {
									buf =  buf.Substring( 0, l );
								}
								// The token list takes precedence. The callback is used only when
								// no list is given, and with neither the tag is dropped from the
								// output.
								if( _tokenlist != null ) {
									int i3 = _tokenlist.IndexOfName( buf ) ;
									if( i3 >= 0 ) {
										result += _tokenlist.get_ValueFromIndex( i3 ) ;
									} else {
										if( _leavetoken ) {
											result += Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 1021692 /* "<%s>" */  ), new object[] { buf} ) ;
										} else {
											// Without _leavetoken an unknown key is written as its
											// bare name, with no markers around it.
											result += buf ;
										}
									}
								} else if( _callback != null ) {
									result += _callback( buf ) ;
								}
								state = COUNTING ;
								buf = "" ;
							} else {
								// A '#' not followed by '>' stays in the key, so "<#a#b#>" looks
								// up "a#b".
								buf += Borland.Delphi.Units.System.CharToString( ch ) ;
								state = STARTED ;
							}
						}
						break ;
					}
				}
			}

			return result;
		} // TemplateProducer

		// Internal function
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal static void AppendText(ref App.TextBuilding.TextBuilderState a, 
			string b ) { a.Builder.Append(b); }
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal static bool IsAtEnd(ref App.TextBuilding.TextBuilderState a) { return ( a.Length > StringLast( a.Prefix ) ); } 
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal static char PeekChar(ref App.TextBuilding.TextBuilderState a) { return ( a.Prefix[a.Length - 1]); } 
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal static char ReadChar(ref App.TextBuilding.TextBuilderState a) { var result = PeekChar( ref a ) ; ++( a.Length ); return result; } 
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal static void CopyNextChar(ref App.TextBuilding.TextBuilderState a) { AppendText(ref a, Borland.Delphi.Units.System.CharToString( ReadChar( ref a ) )) ; } 
		// Internal function
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal static void ReadQuotedLiteral(ref App.TextBuilding.TextBuilderState a) { 
			// The opening character is copied unconditionally. The loop then copies up to and
			// including a closing quote, or up to the end of the text.
			AppendText(ref a, Borland.Delphi.Units.System.CharToString( ReadChar( ref a ) )) ; 
			while(!(IsAtEnd( ref a ) ) ) { char ch = ReadChar( ref a ) ; AppendText(ref a, Borland.Delphi.Units.System.CharToString( ch )) ; 
              if( ch == '\'' ) { if( IsAtEnd( ref a ) || ( PeekChar( ref a ) != '\'' ) ) { break;} CopyNextChar( ref a ) ; } } } 
		// Internal function
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal static void CopyNextCharOnce(ref App.TextBuilding.TextBuilderState a) { AppendText(ref a, Borland.Delphi.Units.System.CharToString( ReadChar( ref a ) )) ; } 
		// Internal function
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal static void AppendText(ref StringHolders.StringBuilderState a, 
			string b ) { a.Buffer.Append(b); }
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal static bool IsAtEnd(ref StringHolders.StringBuilderState a) { return ( a.Length > StringLast( a.Text ) ); } 
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal static char PeekChar(ref StringHolders.StringBuilderState a) { return ( a.Text[a.Length - 1]); } 
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal static char ReadChar(ref StringHolders.StringBuilderState a) { var result = PeekChar( ref a ) ; ++( a.Length ); return result; } 
		// Internal function
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal static void CopyNextChar(ref StringHolders.StringBuilderState a) { AppendText(ref a, Borland.Delphi.Units.System.CharToString( ReadChar( ref a ) )) ; } 
		// Internal function
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal static void ParseArguments(ref StringHolders.StringBuilderState a, ref object[] b) { 
			int i = default( int ) ;
			char ch = ReadChar( ref a ) ;
			// The argument list must open with '('. Otherwise the parse is abandoned through
			// Abort.
			if( ch != '(' ) {
				Borland.Vcl.Units.SysUtils.Abort() ;
			}
			string s = "" ;
			while (!(IsAtEnd( ref a ) ) ) {
              if( PeekChar( ref a ) == ')' ) { ReadChar( ref a ) ; break;}
              ch = ReadChar( ref a ) ;
		      // Collection stops once the next character is ')', which is consumed and not added
		      // to s. The first such ')' ends the list, even inside nested parentheses.
		      s += Borland.Delphi.Units.System.CharToString( ch ); if( !(IsAtEnd( ref a ) ) ) { if( PeekChar( ref a ) == ')' ) { ReadChar( ref a ) ; break;} }
            }

			DRAROVEL_Tokenizer tokenizer = null;
			try {
			  tokenizer = new DRAROVEL_Tokenizer() ;
			  // The collected text is split with ',' as the separator and '"' as the quote
			  // character.
			  tokenizer.ExecuteEx( s, ',', '"' ) ; 
			  // b is replaced by a new array sized to the token count, so an array passed in by
			  // the caller is not reused.
			  b = new object[ tokenizer.Result.Count ] ;
			  i = 0 ;
			  for( int i_end__ = tokenizer.Result.Count - 1 ; i <= i_end__; i=i+1 ) {
			    // Each argument is trimmed of surrounding blanks and stored as a string.
			    b[i] = Borland.Vcl.Units.SysUtils.Trim( tokenizer.Result[i] ) ; 
	      } }
	      finally {
		    object tmpObject;

	        tmpObject = tokenizer;
	        // Freeing happens in finally, so the tokenizer is released even when splitting throws.
	        FreeObject( ref tmpObject );
			tokenizer = tmpObject as DRAROVEL_Tokenizer; 
	    } }
	}
}
