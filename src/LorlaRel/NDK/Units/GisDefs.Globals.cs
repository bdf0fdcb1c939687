namespace LorlaRel.NDK.Units {
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Borland.Vcl;
using LorlaRel.NDK;

/// <summary>
/// The unit's constants and shared state.
/// </summary>
public sealed partial class GisDefs {

public const int GIS_MAX_INTEGER = 2147483647 ;
public const double TWOPI = 2 * System.Math.PI ;
public const double HALFPI = System.Math.PI / 2 ;

/// <summary>
/// Proxy used by the web requests; set by GisSetProxySettings.
/// </summary>
public static DRAROVEL_ProxySettings GisProxySettings ;

/// <summary>
/// Folder all R-tree files go to; empty for beside their layers.
/// </summary>
public static string ForcedRTreePath = "" ;

/// <summary>
/// Separators DotStrToFloat and DotFloatToStr swap in; empty until first used.
/// </summary>
internal static string CachedDecimalSeparator = "" ;
internal static string CachedThousandSeparator = "" ;

public static DRAROVEL_EnvironmentInfo_Class DRAROVEL_EnvironmentInfo ;

/// <summary>
/// The lists GisKeyList and GisPasswordList hand out, made on first use.
/// </summary>
internal static DRAROVEL_PasswordList DefaultPasswordList ;
internal static DRAROVEL_PasswordList AlternatePasswordList ;

/// <summary>
/// The storages of all threads; ThreadStorage hands out the calling thread's one.
/// </summary>
internal static ThreadStorageSupport.ThreadStorageList SharedResource ;

/// <summary>
/// The calling thread's storage, once ThreadStorage has fetched it.
/// </summary>
[ThreadStatic]
internal static DRAROVEL_ThreadStorage cachedThreadStorage ;

/// <summary>
/// Lock of the process-wide current folder (see DirectoryLock).
/// </summary>
internal static DRAROVEL_ThreadClass WorkerThread ;

private static readonly object globalsLock = new object() ;

public static DRAROVEL_DeveloperKernelTypes GisDeveloperKernelType ;

/// <summary>
/// Empty text, for the lists that take an empty item.
/// </summary>
public const string STRING_EMPTY = "" ;

/// <summary>
/// The lock the code takes while it changes the process-wide current folder, so that no other
/// thread sees the temporary one.
/// </summary>
internal static DRAROVEL_ThreadClass DirectoryLock() {
        if ( WorkerThread == null ) {
          lock ( globalsLock ) {
            if ( WorkerThread == null )
              WorkerThread = new DRAROVEL_ThreadClass() ;
          }
        }
        return WorkerThread ;
    }

/// <summary>
/// Puts the shared settings to their start values: no proxy, no forced R-tree folder, the
/// separators read afresh on first use.
/// </summary>
internal static void InitializeDefaults() {
        GisProxySettings.Server = "" ;
        GisProxySettings.Port = 0 ;
        GisProxySettings.User = "" ;
        GisProxySettings.Pass = "" ;
        GisProxySettings.Domain = "" ;
        ForcedRTreePath = "" ;
        CachedDecimalSeparator = "" ;
        CachedThousandSeparator = "" ;
    }

/// <summary>
/// Win32 TranslateCharsetInfo (gdi32).
/// </summary>
[DllImport("gdi32.dll", EntryPoint = "TranslateCharsetInfo")]
internal static extern int TranslateCharsetInfo( uint _src, ref tagCHARSETINFO _cs, uint _flags ) ;

/// <summary>
/// Order of two DRAROVEL_VariantList items by their values: null first, numbers by value, text
/// ordinal, other values by their text.
/// </summary>
internal static int CompareVariantItems( object _item1, object _item2 ) {
        object v1 = ( _item1 as VariantItems.VariantItem ) != null ? ( _item1 as VariantItems.VariantItem ).Value : null ;
        object v2 = ( _item2 as VariantItems.VariantItem ) != null ? ( _item2 as VariantItems.VariantItem ).Value : null ;
        if ( v1 == null || v1 is DBNull )
          return ( v2 == null || v2 is DBNull ) ? 0 : -1 ;
        if ( v2 == null || v2 is DBNull )
          return 1 ;
        if ( isNumber( v1 ) && isNumber( v2 ) )
          return Convert.ToDouble( v1, CultureInfo.InvariantCulture ).CompareTo( Convert.ToDouble( v2, CultureInfo.InvariantCulture ) ) ;
        return string.CompareOrdinal( Convert.ToString( v1, CultureInfo.InvariantCulture ),
                                      Convert.ToString( v2, CultureInfo.InvariantCulture ) ) ;
    }

private static bool isNumber( object _v ) {
        return _v is sbyte || _v is byte || _v is short || _v is ushort || _v is int || _v is uint ||
               _v is long || _v is ulong || _v is float || _v is double || _v is decimal ;
    }

/// <summary>
/// Splits an angle written as degrees, minutes and seconds ("12 30 15.5", "12°30'15.5\"",
/// "12.5") into its numbers, and gives the sign or hemisphere written with it: '+' or '-' in
/// front, or a letter (N, S, E, W...) in front or behind; ' ' when there is none. Minutes and
/// seconds not written are 0.
/// </summary>
/// <exception cref="EGIS_Exception">GIS_RS_ERR_COORDINATE_INVALID when the text holds no number,
/// more than three, or anything else</exception>
internal static void GisParseAngle( string _txt, ref double _deg, ref double _min, ref double _sec, ref char _designator ) {
        string txt = ( _txt ?? "" ).Trim() ;
        char designator = ' ' ;
        if ( txt.Length > 0 && ( txt[0] == '+' || txt[0] == '-' || char.IsLetter( txt[0] ) ) ) {
          designator = txt[0] ;
          txt = txt.Substring( 1 ).Trim() ;
        }
        if ( txt.Length > 0 && char.IsLetter( txt[txt.Length - 1] ) ) {
          if ( designator != ' ' )
            throw new EGIS_Exception( GisResource.GIS_RS_ERR_COORDINATE_INVALID, _txt, 0 ) ;
          designator = txt[txt.Length - 1] ;
          txt = txt.Substring( 0, txt.Length - 1 ).Trim() ;
        }
        double[] values = new double[3] ;
        int count = 0 ;
        int i = 0 ;
        while ( i < txt.Length ) {
          char ch = txt[i] ;
          if ( char.IsDigit( ch ) || ch == '.' ) {
            int start = i ;
            while ( i < txt.Length && ( char.IsDigit( txt[i] ) || txt[i] == '.' ) )
              i++ ;
            double v ;
            if ( count >= 3 ||
                 !double.TryParse( txt.Substring( start, i - start ), NumberStyles.AllowDecimalPoint,
                                   CultureInfo.InvariantCulture, out v ) )
              throw new EGIS_Exception( GisResource.GIS_RS_ERR_COORDINATE_INVALID, _txt, 0 ) ;
            values[count++] = v ;
          }
          else if ( char.IsWhiteSpace( ch ) || ch == '\u00B0' || ch == '\'' || ch == '"' || ch == ':' ||
                    ch == '\u2032' || ch == '\u2033' )
            i++ ;
          else
            throw new EGIS_Exception( GisResource.GIS_RS_ERR_COORDINATE_INVALID, _txt, 0 ) ;
        }
        if ( count == 0 )
          throw new EGIS_Exception( GisResource.GIS_RS_ERR_COORDINATE_INVALID, _txt, 0 ) ;
        _deg = values[0] ;
        _min = values[1] ;
        _sec = values[2] ;
        _designator = designator ;
    }
}
}
