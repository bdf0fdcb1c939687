/*
 * Geocodes address text against a vector layer of street arcs or address points, and turns a map
 * point back into address text. Formulas arrive as INI text: LoadFormulas merges language, format
 * and custom sources, while setFormulas takes one text; either way they fill the alias-to-field
 * mappings, the address pattern and a restriction query. Parse reads a street name and house
 * number, or two crossing streets, straight from the raw string. ParseEx first lets AddressMatcher
 * resolve alias=value components and then builds attribute queries from the mappings. Every stored
 * hit appends one entry to each of five parallel result lists, and Parse and ParseEx clear those
 * lists before searching. When requested, split arcs and connectors go to the result layer, and
 * SeenKeys stops the same arc and text from being added twice.
 */
namespace LorlaRel.NDK {

  using System;
  using System.ComponentModel;
  using Borland.Vcl;
  using LorlaRel.NDK.Units;
  using App.Values;
  using GeocodingMappings;
  using App.PointBoxes;
  using App.KeyPositions;
  using App.Ini;
  using App.Paths;
  using App.Shapes.Arcs;
  using App.Features;
  using QueryState;
  using IndexPairs;
  using Ratios;
  using Indexing;
  using SysUtils = Borland.Vcl.Units.SysUtils;
  using DelphiSystem = Borland.Delphi.Units.System;
  using ResourceStrings = global::Strings.ResourceStrings;

  /// <summary>
  ///   The main class for the Geocoding process.
  /// </summary>
  /// <remarks>
  ///   You can look at the <see cref="LorlaRel.NDK.DRAROVEL_Geocoding"/> as a strategic object performing a geocoding.
  /// </remarks>
  public  class DRAROVEL_Geocoding
      : DRAROVEL_BaseObjectDisposable
  {

    /// <summary>
    /// INI text of the current formulas, in the form the INI object writes back. FormulasString
    /// returns it, and after each load it is copied into AddressMatcher.FormulasString.
    /// </summary>
    internal string FormulasText ;
    internal string RoadNameText ;
    internal string LeftFromText ;
    internal string LeftToText ;
    internal string RightFromText ;
    internal string RightToText ;
    internal string CityNameText ;
    internal string StreetNameText ;
    internal string HouseNumberText ;
    internal string UniqueNameText ;
    /// <summary>
    /// Distance a side result is moved off the arc: negative toward the left side, positive toward
    /// the right. computeLength also keeps 1.5 times this value away from each arc end. With zero,
    /// every arc result lands at the arc's midpoint.
    /// </summary>
    internal double OffsetValue ;
    /// <summary>
    /// UidList, UidExList, PointList, QueryList and QueryExList are parallel. Every method that
    /// stores a result appends exactly one entry to each, and ClearLists empties all five, so one
    /// index reads one result across them.
    /// </summary>
    internal TObjectList UidList ;
    /// <summary>
    /// Holds -2 for a result on the arc's centerline (side 0) and -1 for a result on one side of
    /// the street. It holds 0 for a point shape, and the second arc's uid for a crossing.
    /// </summary>
    internal TObjectList UidExList ;
    internal TObjectList PointList ;
    /// <summary>
    /// QueryList holds readable result text. QueryExList holds alias/value text built from the
    /// mappings; results from Parse get an empty string there.
    /// </summary>
    internal TStrings   QueryList ;
    internal TStrings   QueryExList ;
    /// <summary>
    /// Read from the formulas, with an empty default. ReverseGeocode combines it with any extra
    /// query to limit which shapes are candidates.
    /// </summary>
    internal string     ReverseRestrictText ;

    /// <summary>
    ///   Event fired whenever the address was matched to an already created feature.
    /// </summary>
    protected internal DRAROVEL_AddressEvent FOnAddress ;

    /// <summary>
    /// Layer searched by every query. The layer constructors dereference it at once, so it must not
    /// be null there.
    /// </summary>
    internal DRAROVEL_LayerVector SourceLayer ;
    /// <summary>
    /// Found by name in the viewer, or created inactive with SourceLayer's structure and coordinate
    /// system. It receives split arcs and connectors when results are added to the layer.
    /// </summary>
    internal DRAROVEL_LayerVector GeocodedLayer ;
    /// <summary>
    /// Arc type enables Parse, crossing searches and house ranges. Point type works only through
    /// ParseEx and ReverseGeocode; Parse returns 0 for it.
    /// </summary>
    internal DRAROVEL_ShapeType ShapeType ;
    /// <summary>
    /// Turns address text into lists of alias=value components. Match and both ParseEx overloads
    /// return 0 or false while it is null or no mapping exists.
    /// </summary>
    internal DRAROVEL_AddressMatching AddressMatcher ;
    /// <summary>
    /// Sorted so that Find can binary-search. It holds the upper-cased result text plus the arc uid
    /// of each result whose split shapes were already added. Parse, ParseEx and Clear empty it.
    /// </summary>
    internal TStringList SeenKeys ;
    /// <summary>
    /// This holds one StringRecord per alias. FirstText is the alias, SecondText/ThirdText are the
    /// left from/to fields and FourthText/FifthText are the right ones.
    /// </summary>
    internal TObjectList FieldMappings ;
    /// <summary>
    /// Filled from the UniqueName key by SplitUniqueFields. AddCrossingEx ignores two arcs that
    /// agree on every field listed here.
    /// </summary>
    internal TStrings FieldNames ;
    /// <summary>
    /// Template read from the formulas, with a resource default. FormatAddress walks it character
    /// by character to build address text.
    /// </summary>
    internal string FormulaPattern ;

    /// <summary>
    ///   Get Uid of the Shape representing requested address.
    /// </summary>
    /// <param name="_idx">
    ///   index of the address on the list
    /// </param>
    ///<returns>
    ///   Shape Uid
    ///</returns>
    protected internal int getUid (
      int _idx
    )
    {
      // _idx must be below the count returned by the last Parse or ParseEx, since the list holds
      // only that call's results.
      return ( UidList[ _idx ] as IntValueBox ).Value ;
    }

    /// <summary>
    ///   Get extended Uid of the Shape representing requested address.
    /// </summary>
    /// <param name="_idx">
    ///   index of the address on the list
    /// </param>
    ///<returns>
    ///   extended Uid
    ///</returns>
    protected internal int getUidEx (
      int _idx
    )
    {
      // Reads the UidExList entry parallel to UidList: -2 for a centerline result, -1 for a side
      // result, 0 for a point, or the second arc's uid for a crossing.
      return ( UidExList[ _idx ] as IntValueBox ).Value ;
    }

    /// <summary>
    ///   Get Point which was matched with address in requested index.
    /// </summary>
    /// <param name="_idx">
    ///   index in internal list
    /// </param>
    /// <returns>
    ///   point
    /// </returns>
    protected internal DRAROVEL_Point getPoint (
      int _idx
    )
    {
      // The point is either placed on the arc (offset for side results), a crossing point, or the
      // first point of a matched point shape.
      return ( PointList[ _idx ] as PointBox ).Point ;
    }

    /// <summary>
    ///   Get the query string which was used to find the address.
    /// </summary>
    /// <param name="_idx">
    ///   address index on the list
    /// </param>
    /// <returns>
    ///   query string
    /// </returns>
    protected internal string getQuery (
      int _idx
    )
    {
      // QueryList entries come from the road-name format, BuildAddress or FormatAddress, depending
      // on which search stored the result.
      return QueryList.get_Strings( _idx ) ;
    }

    /// <summary>
    ///   Get the query string which was used to find the address in extended syntax (optional).
    /// </summary>
    /// <param name="_idx">
    ///   address index on the list.
    /// </param>
    /// <returns>
    ///   query string
    /// </returns>
    protected internal string getQueryEx (
      int _idx
    )
    {
      // Empty for results from Parse. Filled with alias/value text by the ParseEx paths.
      return QueryExList.get_Strings( _idx ) ;
    }

    /// <summary>
    ///   Set geocoding formulas
    /// </summary>
    /// <param name="_value">
    ///   geocoding formulas
    /// </param>
    protected internal void setFormulas( String _value )
    {
      // Does nothing for empty text, or when FieldMappings is null as left by the parameterless
      // constructor. Otherwise it loads the text as an in-memory INI file, rebuilds the mappings
      // from the alias section, stores the normalized text, and reads the address pattern and the
      // reverse restriction.
      object _obj ;

      if( !String.IsNullOrEmpty( _value ) && FieldMappings != null )
      {
        try
        {
          // Mappings are cleared first. If the text has no alias section, no mappings remain:
          // ParseFieldMappings returns early on an empty list, but the old ones are already gone.
          ClearFieldMappings() ;
          TMemIniFile _formulasSrc = new TMemIniFile( ResourceStrings.ResolveString( 643260 ) ) ;
          TStrings _sections = new TStringList() ;
          try
          {
            // Assigning Text splits the value into lines, so SetStrings can load it as INI content
            // without any file on disk.
            _sections.Text = _value ;
            _formulasSrc.SetStrings( _sections ) ;
            TStrings _sectList = new TStringList() ;
            _formulasSrc.ReadSectionValues( ResourceStrings.ResolveString( 643274 ), _sectList ) ;
            ParseFieldMappings( _sectList ) ;
            _obj = _sectList ;
            GisDefs.FreeObject( ref _obj ) ;

            // GetStrings writes the loaded INI back as text. That normalized form becomes
            // FormulasText and the matcher's input.
            _formulasSrc.GetStrings( _sections ) ;
            FormulasText = _sections.Text ;
            AddressMatcher.FormulasString = FormulasText ;
            _formulasSrc.GetStrings( _sections ) ;
            FormulasText = _sections.Text ;
            // FormulaPattern falls back to a resource default when the key is absent.
            // ReverseRestrictText falls back to empty, which leaves ReverseGeocode unrestricted
            // unless an extra query is given.
            FormulaPattern = _formulasSrc.ReadString( ResourceStrings.ResolveString( 643290 ),
                                                      ResourceStrings.ResolveString( 643306 ),
                                                      ResourceStrings.ResolveString( 643340 ) ) ;
            ReverseRestrictText = _formulasSrc.ReadString( ResourceStrings.ResolveString( 643574 ),
                                                           ResourceStrings.ResolveString( 643592 ), "" ) ;
          }
          finally
          {
            // The finally block frees the helper list and the INI object even when parsing throws.
            _obj = _sections ;
            GisDefs.FreeObject( ref _obj ) ;
            _obj = _formulasSrc ;
            GisDefs.FreeObject( ref _obj ) ;
          }
        }
        catch( System.Exception )
        {
          // Any failure is turned into a file-read EGIS_Exception and the inner exception is
          // dropped, including one raised inside ParseFieldMappings. The matcher update below is
          // then skipped.
          throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEREAD, ResourceStrings.ResolveString( 643622 ), 0 ) ;
        }

        AddressMatcher.FormulasString = FormulasText ;
      }
    }

    /// <summary>
    ///   Erase the results of the last search.
    /// </summary>
    internal void ClearLists(
    )
    {
      // All five result lists are cleared together to keep their indexes parallel.
      UidList.Clear() ;
      UidExList.Clear() ;
      PointList.Clear() ;
      QueryList.Clear() ;
      QueryExList.Clear() ;
    }

    /// <summary>
    ///   Erase all registered field mappings.
    /// </summary>
    internal void ClearFieldMappings(
    )
    {
      FieldMappings.Clear() ;
    }

    /// <summary>
    ///   Build field mappings from the alias definitions.
    /// </summary>
    /// <param name="_defList">
    ///   list of alias definitions
    /// </param>
    internal void ParseFieldMappings(
      TStrings _defList
    )
    {
      // This builds one StringRecord per alias, in order of first appearance. An empty list keeps
      // the current mappings. The UniqueName key fills FieldNames instead of a mapping.
      IndexHolder _pos = default( IndexHolder ) ;
      StringRecord _map ;
      string _key, _value, _alias, _from, _to ;
      int _leftOnly, _rightOnly ;
      int _i, _j ;

      if( _defList.Count == 0 )
        return ;

      // Clearing happens only for non-empty input, so each call replaces the mappings rather than
      // merging into them. MergeFormulas relies on this to let a later source override an earlier
      // one.
      ClearFieldMappings() ;
      for( _i = 0 ; _i < _defList.Count ; _i++ )
      {
        // get_Values looks a key up by name and returns the first entry with that name. Two lines
        // with the same key therefore both read the first line's value.
        _key   = _defList.get_Names( _i ) ;
        _value = _defList.get_Values( _key ) ;
        // The UniqueName key is compared before any marker parsing, so it never becomes a mapping
        // record.
        if( _key == UniqueNameText )
        {
          SplitUniqueFields( ref _pos, this, _value ) ;
          continue ;
        }

        _leftOnly  = 0 ;
        _rightOnly = 0 ;
        // Pos returns 0 when the marker is absent, so a result above StringFirst()-1 means found.
        // The alias is the part of the key before the marker.
        _pos.Index = DelphiSystem.Pos( ResourceStrings.ResolveString( 643660 ), _key ) ;
        if( _pos.Index > GisDefs.StringFirst() - 1 )
        {
          _alias = DelphiSystem.CopyStringPart( _key, GisDefs.StringFirst(), _pos.Index - GisDefs.StringFirst() ) ;
          // The character at index _pos.Index picks the side. 'L' makes the entry left-only, 'R'
          // right-only, and anything else, or no marker at all, sets both sides.
          if( _key[ _pos.Index ] == 'L' )
            _leftOnly = 1 ;
          else if( _key[ _pos.Index ] == 'R' )
            _rightOnly = 1 ;
        }
        else
        {
          _alias = _key ;
        }

        _from = "" ;
        _to   = "" ;
        // A marker in the value splits it into a from-field name before it and a to-field name
        // after it. Without the marker, _from stays empty and the whole value is used as one
        // field.
        _pos.Index = DelphiSystem.Pos( ResourceStrings.ResolveString( 643666 ), _value ) ;
        if( _pos.Index > GisDefs.StringFirst() - 1 )
        {
          _from = DelphiSystem.CopyStringPart( _value, GisDefs.StringFirst(), _pos.Index - GisDefs.StringFirst() ) ;
          _to   = DelphiSystem.CopyStringPart( _value, _pos.Index + 1, GisDefs.StringLast( _value ) - _pos.Index ) ;
        }

        _map = null ;
        // If the scan ends without a break, _j equals Count and a new record is appended. This
        // keeps one record per alias, in the order of first appearance.
        for( _j = 0 ; _j < FieldMappings.Count ; _j++ )
        {
          _map = FieldMappings[ _j ] as StringRecord ;
          if( _map.FirstText == _alias )
            break ;
        }
        if( _j == FieldMappings.Count )
        {
          _map = new StringRecord() ;
          FieldMappings.Add( _map ) ;
          _map.FirstText = _alias ;
        }

        // Example: key Num plus the marker plus L, with value LF, marker, LT, sets SecondText=LF
        // and ThirdText=LT of the Num record. A later R key for Num then fills FourthText and
        // FifthText of that same record, leaving the left fields in place.
        if( String.IsNullOrEmpty( _from ) )
        {
          if( _leftOnly == 1 )
          {
            _map.SecondText = _value ;
            _map.ThirdText  = "" ;
          }
          else if( _rightOnly == 1 )
          {
            _map.FourthText = _value ;
            _map.FifthText  = "" ;
          }
          else
          {
            _map.SecondText = _value ;
            _map.ThirdText  = "" ;
            _map.FourthText = _value ;
            _map.FifthText  = "" ;
          }
        }
        else if( _leftOnly == 1 )
        {
          _map.SecondText = _from ;
          _map.ThirdText  = _to ;
        }
        else if( _rightOnly == 1 )
        {
          _map.FourthText = _from ;
          _map.FifthText  = _to ;
        }
        else
        {
          _map.SecondText = _from ;
          _map.ThirdText  = _to ;
          _map.FourthText = _from ;
          _map.FifthText  = _to ;
        }
      }
    }

    /// <summary>
    ///   Get the condition format suitable for the type of the field.
    /// </summary>
    /// <param name="_name">
    ///   field name
    /// </param>
    /// <returns>
    ///   condition format
    /// </returns>
    internal string GetFieldQuote(
      string _name
    )
    {
      int  _i ;
      bool _isString ;

      // FindField is negative for a missing field, so a missing field counts as non-string and
      // gets the second condition format.
      _i = SourceLayer.FindField( _name ) ;
      if( _i >= 0 )
        _isString = SourceLayer.FieldInfo( _i ).FieldType == DRAROVEL_FieldType.gisFieldTypeString ;
      else
        _isString = false ;

      if( _isString )
        return ResourceStrings.ResolveString( 643672 ) ;
      else
        return ResourceStrings.ResolveString( 643698 ) ;
    }

    /// <summary>
    ///   Reorder entries of each resolved address in the order of field mappings.
    /// </summary>
    /// <param name="_lists">
    ///   resolved addresses
    /// </param>
    internal void SortMappings(
      TObjectList _lists
    )
    {
      TStrings _list ;
      string   _alias, _line ;
      int      _h, _i, _idx, _next ;

      // Example with mappings [City, Street, Num] and list [Num=5, Foo=x, Street=Main]. City is
      // absent. Street sits at 2, not 0, so it moves to 0. Num is then already at 1. The result is
      // [Street=Main, Num=5, Foo=x]: mapped components come first in mapping order, and unmapped
      // ones follow.
      for( _h = 0 ; _h < _lists.Count ; _h++ )
      {
        _list = _lists[ _h ] as TStrings ;
        _next = 0 ;
        for( _i = 0 ; _i < FieldMappings.Count ; _i++ )
        {
          _alias = ( FieldMappings[ _i ] as StringRecord ).FirstText ;
          // IndexOfName finds only the first entry with that name, so a repeated alias moves once
          // and its later copies stay behind.
          _idx = _list.IndexOfName( _alias ) ;
          if( _idx >= 0 )
          {
            if( _idx != _next )
            {
              _line = _list.get_Strings( _idx ) ;
              _list.Delete( _idx ) ;
              _list.Insert( _next, _line ) ;
            }
            _next++ ;
            // Once every entry is placed, no later mapping can move anything, so the scan stops
            // early.
            if( _next == _list.Count )
              break ;
          }
        }
      }
    }

    /// <summary>
    ///   Remove leading spaces and join words by a single separator.
    /// </summary>
    internal string CollapseSpaces(
      string _text
    )
    {
      string _result = "" ;
      int    _state  = 0 ;
      int    _c ;
      char   _ch ;

      // A three-state walk: state 0 skips leading spaces, 1 copies a word, and 2 waits after
      // spaces. The separator is emitted only when another word begins, so "  Main   St  " becomes
      // Main, one separator, St, with no trailing separator. Only ' ' counts as a space.
      for( _c = GisDefs.StringFirst() ; _c <= GisDefs.StringLast( _text ) ; _c++ )
      {
        _ch = _text[ _c - 1 ] ;
        switch( _state )
        {
          case 0 :
            if( _ch != ' ' )
            {
              _result += _ch.ToString() ;
              _state = 1 ;
            }
            break ;
          case 1 :
            if( _ch == ' ' )
              _state = 2 ;
            else
              _result += _ch.ToString() ;
            break ;
          case 2 :
            if( _ch != ' ' )
            {
              _result = String.Concat( _result, ResourceStrings.ResolveString( 643720 ), _ch.ToString() ) ;
              _state = 1 ;
            }
            break ;
        }
      }

      return _result ;
    }

    /// <summary>
    ///   Split an address of a crossing in form "street &amp; street".
    /// </summary>
    /// <returns>
    ///   True if the address contains an ampersand.
    /// </returns>
    internal bool SplitAmpersandPair(
      string _addr,
      ref string _first,
      ref string _second
    )
    {
      string _left   = "" ;
      string _right  = "" ;
      bool   _found  = false ;
      int    _number = 0 ;
      int    _e ;
      char   _ch ;

      // Every '&' sets _found and is itself dropped, so "A&B&C" gives left "A" and right "BC".
      // With no '&', the whole text is the left part.
      for( _e = GisDefs.StringFirst() ; _e <= GisDefs.StringLast( _addr ) ; _e++ )
      {
        _ch = _addr[ _e - 1 ] ;
        if( _ch == '&' )
          _found = true ;
        else if( !_found )
          _left += _ch.ToString() ;
        else
          _right += _ch.ToString() ;
      }

      // U+00FF characters become spaces before CollapseSpaces runs. Here they therefore act as
      // word breaks, unlike in SplitHouseNumber.
      _left  = _left.Replace( '\u00FF', ' ' ) ;
      _right = _right.Replace( '\u00FF', ' ' ) ;

      // Both calls share _number, and the house numbers are discarded. Only the street parts reach
      // ParseArcAddress.
      SplitHouseNumber( CollapseSpaces( _left  ), ref _first , ref _number ) ;
      SplitHouseNumber( CollapseSpaces( _right ), ref _second, ref _number ) ;

      return _found ;
    }

    /// <summary>
    ///   Split an address into the street part and the house number.
    /// </summary>
    /// <returns>
    ///   Always True.
    /// </returns>
    internal bool SplitHouseNumber(
      string _addr,
      ref string _street,
      ref int _number
    )
    {
      string _name   = "" ;
      string _digits = "" ;
      int    _state  = 0 ;
      bool   _done   = false ;
      bool   _digit ;
      int    _e ;
      Borland.Delphi.AnsiChar _ch ;

      // Four-state walk. State 0 copies leading digits into the name until the first non-digit,
      // and 1 copies up to a space. State 2 keeps copying non-digits into the name until a digit
      // starts the number, and 3 collects digits until any non-digit ends the scan. "Arkansas 13"
      // yields street Arkansas and number 13. "12 Main" yields street "12 Main" and no number. In
      // "Main 12 B", the B is ignored.
      for( _e = GisDefs.StringFirst() ; _e <= GisDefs.StringLast( _addr ) && !_done ; _e++ )
      {
        // The cast through byte keeps only the low eight bits of each char. The digit test is
        // ASCII 48 to 57, '0' to '9'.
        _ch = (Borland.Delphi.AnsiChar)(byte)_addr[ _e - 1 ] ;
        _digit = (byte)_ch >= 48 && (byte)_ch < 58 ;
        switch( _state )
        {
          case 0 :
            _name += DelphiSystem.AnsiCharToString( _ch ) ;
            if( !_digit )
              _state = 1 ;
            break ;
          case 1 :
            _name += DelphiSystem.AnsiCharToString( _ch ) ;
            if( _ch == (Borland.Delphi.AnsiChar)32 )
              _state = 2 ;
            break ;
          case 2 :
            if( _digit )
            {
              _digits += DelphiSystem.AnsiCharToString( _ch ) ;
              _state = 3 ;
            }
            else
            {
              _name += DelphiSystem.AnsiCharToString( _ch ) ;
            }
            break ;
          case 3 :
            if( _digit )
              _digits += DelphiSystem.AnsiCharToString( _ch ) ;
            else
              _done = true ;
            break ;
        }
      }

      // U+00FF is replaced only after collapsing, so it survives word splitting and shows up as a
      // plain space inside the street name.
      _street = CollapseSpaces( _name ).Replace( '\u00FF', ' ' ) ;

      // int.MaxValue marks no number. It is used both for missing digits and for digits StrToInt
      // cannot convert, such as "99999999999", and ParseStreetRange then falls back to a name-only
      // search.
      if( !String.IsNullOrEmpty( _digits ) )
      {
        try
        {
          _number = SysUtils.StrToInt( _digits ) ;
        }
        catch( System.Exception )
        {
          _number = int.MaxValue ;
        }
      }
      else
      {
        _number = int.MaxValue ;
      }

      // Returns true for any input, so Parse's failure branch on this call never runs.
      return true ;
    }

    /// <summary>
    ///   Find crossings of two streets.
    /// </summary>
    /// <param name="_first">
    ///   name of the first street
    /// </param>
    /// <param name="_second">
    ///   name of the second street
    /// </param>
    /// <param name="_firstMatch">
    ///   return only first found
    /// </param>
    /// <returns>
    ///   number of found addresses
    /// </returns>
    internal int ParseArcAddress(
      string _first,
      string _second,
      bool   _firstMatch
    )
    {
      // Finds crossings of two streets. End points of the first street's arcs go into a PointPath
      // keyed by arc uid. The end points of each second-street arc are then looked up in it, and
      // every touching pair is passed to AddCrossing. It returns the result count.
      PointPath _path = new PointPath() ;
      DRAROVEL_LayerVectorEnumerator _en ;
      DRAROVEL_Shape    _shp ;
      DRAROVEL_ShapeArc _arc ;
      DRAROVEL_Point    _ptg ;
      TStrings      _uids ;
      string        _query ;
      object        _obj ;
      int           _f ;

      try
      {
        // A street name starting with the marker string selects the other query pattern, with the
        // name's first character dropped and at most 1024 characters kept. Quotes are escaped
        // before formatting.
        if( DelphiSystem.Pos( ResourceStrings.ResolveString( 643726 ), _first ) == GisDefs.StringFirst() )
          _query = SysUtils.Format( ResourceStrings.ResolveString( 643732 ),
                                    new object[]{ RoadNameText,
                                                  escapeQuotes( DelphiSystem.CopyStringPart( _first, GisDefs.StringFirst() + 1, 1024 ) ) } ) ;
        else
          _query = SysUtils.Format( ResourceStrings.ResolveString( 643760 ),
                                    new object[]{ RoadNameText, escapeQuotes( _first ) } ) ;

        _en = SourceLayer.Loop( GisDefs.GisWholeWorld(), _query ).GetEnumerator() ;
        while( _en.MoveNext() )
        {
          _shp = _en.GetCurrent() ;
          if( ( SourceLayer.Viewer != null ) && SourceLayer.Viewer.HourglassShake() )
            break ;
          _arc = _shp as DRAROVEL_ShapeArc ;
          // Only arcs whose TagInternal is 0 are indexed. AddSplitShapes gives the shapes it
          // builds 1 or 2.
          if( ( _arc != null ) && ( _arc.TagInternal == 0 ) )
          {
            // Both end points are stored: the first vertex of part 0 and the last vertex of the
            // last part, each tagged with the arc uid.
            _ptg = _arc.GetPoint( 0, 0 ) ;
            _path.AddOrderedPoint( _ptg, _arc.Uid ) ;
            _ptg = _arc.GetPoint( _arc.GetNumParts() - 1, _arc.GetPartSize( _arc.GetNumParts() - 1 ) - 1 ) ;
            _path.AddOrderedPoint( _ptg, _arc.Uid ) ;
          }
        }

        // No arc matched the first street, so there is nothing to cross. Parse has cleared the
        // lists, so this returns 0.
        if( _path.Count == 0 )
          return QueryList.Count ;

        if( DelphiSystem.Pos( ResourceStrings.ResolveString( 643792 ), _second ) == GisDefs.StringFirst() )
          _query = SysUtils.Format( ResourceStrings.ResolveString( 643798 ),
                                    new object[]{ RoadNameText,
                                                  escapeQuotes( DelphiSystem.CopyStringPart( _second, GisDefs.StringFirst() + 1, 1024 ) ) } ) ;
        else
          _query = SysUtils.Format( ResourceStrings.ResolveString( 643826 ),
                                    new object[]{ RoadNameText, escapeQuotes( _second ) } ) ;

        _en = SourceLayer.Loop( GisDefs.GisWholeWorld(), _query ).GetEnumerator() ;
        while( _en.MoveNext() )
        {
          _shp = _en.GetCurrent() ;
          _arc = _shp as DRAROVEL_ShapeArc ;
          if( _arc != null )
          {
            _ptg = _arc.GetPoint( 0, 0 ) ;
            _uids = new TStringList() ;
            // FillValuesAtPoint lists the uids of first-street arcs with an end point at this
            // point. Each uid paired with the current arc is a candidate crossing.
            _path.FillValuesAtPoint( _ptg, ref _uids ) ;
            for( _f = 0 ; _f < _uids.Count ; _f++ )
            {
              // With _firstMatch, the method returns after the first AddCrossing call even if
              // AddCrossing skipped the pair as the same road or an already found point.
              AddCrossing( this, SysUtils.StrToInt( _uids.get_Strings( _f ) ), _arc.Uid, _ptg ) ;
              if( _firstMatch )
              {
                _obj = _uids ;
                GisDefs.FreeObject( ref _obj ) ;
                return QueryList.Count ;
              }
            }

            _ptg = _arc.GetPoint( _arc.GetNumParts() - 1, _arc.GetPartSize( _arc.GetNumParts() - 1 ) - 1 ) ;
            // The same list object is reused for the arc's last end point after Clear, and freed
            // once both ends are done.
            _uids.Clear() ;
            _path.FillValuesAtPoint( _ptg, ref _uids ) ;
            for( _f = 0 ; _f < _uids.Count ; _f++ )
            {
              AddCrossing( this, SysUtils.StrToInt( _uids.get_Strings( _f ) ), _arc.Uid, _ptg ) ;
              if( _firstMatch )
              {
                _obj = _uids ;
                GisDefs.FreeObject( ref _obj ) ;
                return QueryList.Count ;
              }
            }

            _obj = _uids ;
            GisDefs.FreeObject( ref _obj ) ;
          }
          // HourglassShake reports a user break. Breaking keeps the crossings stored so far, and
          // the finally block still frees the path.
          if( ( SourceLayer.Viewer != null ) && SourceLayer.Viewer.HourglassShake() )
            break ;
        }
      }
      finally
      {
        _obj = _path ;
        GisDefs.FreeObject( ref _obj ) ;
      }

      return QueryList.Count ;
    }

    /// <summary>
    ///   Find a street and locate the house number on its address ranges.
    /// </summary>
    /// <param name="_street">
    ///   street name
    /// </param>
    /// <param name="_number">
    ///   house number or int.MaxValue if none
    /// </param>
    /// <param name="_firstMatch">
    ///   return only first found
    /// </param>
    /// <param name="_addToLayer">
    ///   put results to associated layer
    /// </param>
    /// <returns>
    ///   number of found addresses
    /// </returns>
    internal int ParseStreetRange(
      string _street,
      int    _number,
      bool   _firstMatch,
      bool   _addToLayer
    )
    {
      // Searches the street by name and house-number ranges. A number inside a side's range with
      // matching parity gives a side result. Otherwise the last arc seen gives a fallback result.
      // Without a number, every arc of the street gives a centerline result. It returns the count
      // stored by AddArcResult.
      ShapeRecord _rec = default( ShapeRecord ) ;
      DRAROVEL_LayerVectorEnumerator _en ;
      DRAROVEL_Shape _shp ;
      string _query, _name ;
      int    _lastUid = -1 ;
      int    _lFrom, _lTo, _rFrom, _rTo ;
      bool   _inLeft, _inRight, _parity ;

      // IsSelected carries _addToLayer and Column carries the number. ShapeIndex counts stored
      // results, and Scale starts at -1 so that the fallback knows whether any arc was evaluated.
      _rec.IsSelected = _addToLayer ;
      _rec.Column     = _number ;
      _rec.ShapeIndex = 0 ;
      _rec.Shape      = null ;
      _rec.Scale      = -1 ;
      _rec.Side       = 0 ;
      _rec.IsVisible  = false ;
      _rec.Arc        = null ;

      if( _rec.Column != int.MaxValue )
      {
        // As in ParseArcAddress, a leading marker selects another name pattern and the first
        // character of the name is dropped.
        if( DelphiSystem.Pos( ResourceStrings.ResolveString( 643858 ), _street ) == GisDefs.StringFirst() )
        {
          _query = String.Concat( ResourceStrings.ResolveString( 643864 ), RoadNameText, ResourceStrings.ResolveString( 643870 ) ) ;
          _name  = DelphiSystem.CopyStringPart( _street, GisDefs.StringFirst() + 1, 1024 ) ;
        }
        else
        {
          _query = String.Concat( ResourceStrings.ResolveString( 643906 ), RoadNameText, ResourceStrings.ResolveString( 643912 ) ) ;
          _name  = _street ;
        }
        // The name condition is followed by range conditions that name LFrom, LTo, RFrom and RTo
        // twice each, in both orders, so ranges written either ascending or descending can match.
        _query = String.Concat( new string[]{
                   _query,
                   ResourceStrings.ResolveString( 643952 ), LFrom,
                   ResourceStrings.ResolveString( 643966 ), LTo,
                   ResourceStrings.ResolveString( 643996 ),
                   ResourceStrings.ResolveString( 644028 ), LTo,
                   ResourceStrings.ResolveString( 644042 ), LFrom,
                   ResourceStrings.ResolveString( 644072 ),
                   ResourceStrings.ResolveString( 644104 ), RFrom,
                   ResourceStrings.ResolveString( 644118 ), RTo,
                   ResourceStrings.ResolveString( 644148 ),
                   ResourceStrings.ResolveString( 644180 ), RTo,
                   ResourceStrings.ResolveString( 644194 ), RFrom,
                   ResourceStrings.ResolveString( 644224 ),
                   ResourceStrings.ResolveString( 644250 ) } ) ;
        // Format fills the escaped name and then the house number eight times, once for each range
        // field reference in the pattern.
        _query = SysUtils.Format( _query, new object[]{ escapeQuotes( _name ),
                                                        _rec.Column, _rec.Column, _rec.Column, _rec.Column,
                                                        _rec.Column, _rec.Column, _rec.Column, _rec.Column } ) ;

        _en = SourceLayer.Loop( GisDefs.GisWholeWorld(), _query ).GetEnumerator() ;
        while( _en.MoveNext() )
        {
          _shp = _en.GetCurrent() ;
          if( ( SourceLayer.Viewer != null ) && SourceLayer.Viewer.HourglassShake() )
            break ;
          if( !( _shp is DRAROVEL_ShapeArc ) )
            continue ;

          _rec.Arc = (DRAROVEL_ShapeArc)_shp ;
          // Zero-length arcs are skipped because no point can be placed along them.
          if( _rec.Arc.Length() <= 0 )
            continue ;

          try
          {
            // Each range field that is missing or not numeric reads as 0, which widens or shifts
            // that side's range rather than aborting the search.
            _lFrom = SysUtils.StrToInt( GisDefs.VarToString( _rec.Arc.GetField( LFrom ) ) ) ;
          }
          catch( System.Exception )
          {
            _lFrom = 0 ;
          }
          try
          {
            _lTo = SysUtils.StrToInt( GisDefs.VarToString( _rec.Arc.GetField( LTo ) ) ) ;
          }
          catch( System.Exception )
          {
            _lTo = 0 ;
          }
          try
          {
            _rFrom = SysUtils.StrToInt( GisDefs.VarToString( _rec.Arc.GetField( RFrom ) ) ) ;
          }
          catch( System.Exception )
          {
            _rFrom = 0 ;
          }
          try
          {
            _rTo = SysUtils.StrToInt( GisDefs.VarToString( _rec.Arc.GetField( RTo ) ) ) ;
          }
          catch( System.Exception )
          {
            _rTo = 0 ;
          }

          // The uid of the last arc that passed the filters is kept for the fallback after the
          // loop.
          _rec.Shape = _rec.Arc ;
          _lastUid = _rec.Arc.Uid ;

          // The range accepts the number whichever end is larger. With from 10 and to 2, the
          // number 6 is inside.
          _inLeft = ( ( _lFrom <= _rec.Column ) && ( _rec.Column <= _lTo   ) ) ||
                    ( ( _lTo   <= _rec.Column ) && ( _rec.Column <= _lFrom ) ) ;
          // Parity test: from 2, to 10, number 6 gives 0-0 == 0-0, true, while number 7 gives -1
          // vs 1, false. From 1, to 9, number 5 gives 0 == 0, true. With mixed-parity ends, such
          // as 1 and 10, no number passes.
          _parity = ( _lFrom & 1 ) - ( _rec.Column & 1 ) == ( _rec.Column & 1 ) - ( _lTo & 1 ) ;
          if( _inLeft && _parity )
          {
            _rec.Side = -1 ;
            if( _lTo != _lFrom )
              _rec.Scale = 1.0 * ( _rec.Column - _lFrom ) / ( _lTo - _lFrom ) ;
            else
              _rec.Scale = 0.5 ;
            AddArcResult( this, ref _rec ) ;
            if( _firstMatch )
              return _rec.ShapeIndex ;
          }

          _inRight = ( ( _rFrom <= _rec.Column ) && ( _rec.Column <= _rTo   ) ) ||
                     ( ( _rTo   <= _rec.Column ) && ( _rec.Column <= _rFrom ) ) ;
          _parity = ( _rFrom & 1 ) - ( _rec.Column & 1 ) == ( _rec.Column & 1 ) - ( _rTo & 1 ) ;
          if( _inRight && _parity )
          {
            _rec.Side = 1 ;
            if( _rTo != _rFrom )
              _rec.Scale = 1.0 * ( _rec.Column - _rFrom ) / ( _rTo - _rFrom ) ;
            else
              _rec.Scale = 0.5 ;
            AddArcResult( this, ref _rec ) ;
            if( _firstMatch )
              return _rec.ShapeIndex ;
          }

          // For every arc, including ones just stored, side and scale are recomputed here without
          // storing. Only the last arc's values reach the fallback. If neither range holds the
          // number, the right-side fraction is used, and it may be negative or above 1.
          if( _inLeft )
          {
            _rec.Side = -1 ;
            if( _lTo != _lFrom )
              _rec.Scale = 1.0 * ( _rec.Column - _lFrom ) / ( _lTo - _lFrom ) ;
            else
              _rec.Scale = 0.5 ;
          }
          else
          {
            _rec.Side = 1 ;
            if( _rTo != _rFrom )
              _rec.Scale = 1.0 * ( _rec.Column - _rFrom ) / ( _rTo - _rFrom ) ;
            else
              _rec.Scale = 0.5 ;
          }
        }

        // IsVisible is set only by AddArcResult. So this fallback runs only when no range matched
        // and some arc produced a non-negative scale, placing one result on the last arc seen.
        if( !_rec.IsVisible && ( _rec.Scale >= 0 ) )
        {
          _rec.Shape = SourceLayer.GetShape( _lastUid ) ;
          AddArcResult( this, ref _rec ) ;
          if( _firstMatch )
            return _rec.ShapeIndex ;
        }
      }

      // Name-only path for a missing or unreadable number: each named arc of positive length gets
      // a centerline result at scale 0.5.
      if( _rec.Column == int.MaxValue )
      {
        if( DelphiSystem.Pos( ResourceStrings.ResolveString( 644256 ), _street ) == GisDefs.StringFirst() )
        {
          _query = String.Concat( ResourceStrings.ResolveString( 644262 ), RoadNameText, ResourceStrings.ResolveString( 644268 ) ) ;
          _name  = DelphiSystem.CopyStringPart( _street, GisDefs.StringFirst() + 1, 1024 ) ;
        }
        else
        {
          _query = String.Concat( ResourceStrings.ResolveString( 644296 ), RoadNameText, ResourceStrings.ResolveString( 644302 ) ) ;
          _name  = _street ;
        }
        _query = SysUtils.Format( _query, new object[]{ escapeQuotes( _name ) } ) ;

        _en = SourceLayer.Loop( GisDefs.GisWholeWorld(), _query ).GetEnumerator() ;
        while( _en.MoveNext() )
        {
          _shp = _en.GetCurrent() ;
          if( ( SourceLayer.Viewer != null ) && SourceLayer.Viewer.HourglassShake() )
            break ;
          if( _shp is DRAROVEL_ShapeArc )
          {
            _rec.Arc = (DRAROVEL_ShapeArc)_shp ;
            if( _rec.Arc.Length() > 0 )
            {
              _rec.Shape = _rec.Arc ;
              _rec.Scale = 0.5 ;
              _rec.Side  = 0 ;
              AddArcResult( this, ref _rec ) ;
              if( _firstMatch )
                return _rec.ShapeIndex ;
            }
          }
        }
      }

      // ShapeIndex equals the number of results AddArcResult stored in this call.
      return _rec.ShapeIndex ;
    }

    /// <summary>
    ///   Build the address text of a shape.
    /// </summary>
    internal string BuildAddress(
      int _uid
    )
    {
      // Side 0 makes GetMappedField use the right-hand field of each alias. Number 0 makes the
      // number tag write nothing.
      return FormatAddress( _uid, 0, 0 ) ;
    }

    /// <summary>
    ///   Build the address text of a shape according to the address pattern.
    /// </summary>
    /// <param name="_uid">
    ///   shape uid
    /// </param>
    /// <param name="_side">
    ///   side of the street (-1 left, 1 right)
    /// </param>
    /// <param name="_number">
    ///   house number, 0 if none
    /// </param>
    internal string FormatAddress(
      int _uid,
      int _side,
      int _number
    )
    {
      IndexPair _pair = default( IndexPair ) ;
      string _result = "" ;
      string _tag, _val ;
      bool   _sep  = false ;
      bool   _sep2 = false ;
      int    _f ;
      char   _ch ;

      // The pair carries the uid in First and the side in Second, which is what GetMappedField
      // reads to choose the left or right field.
      _pair.Second = _side ;
      _pair.First  = _uid ;

      // Walks the pattern. <tag> spans insert values or control separators, a backslash copies the
      // next character, and other characters are copied. For example, the pattern a\<b yields a<b.
      // A pending separator flag emits a resource string before the next emitted text.
      for( _f = GisDefs.StringFirst() ; _f <= GisDefs.StringLast( FormulaPattern ) ; _f++ )
      {
        _ch = FormulaPattern[ _f - 1 ] ;
        // The tag text runs up to the next '>'. An unclosed '<' consumes the rest of the pattern.
        // The continue then steps past the '>'.
        if( _ch == '<' )
        {
          _f++ ;
          _tag = "" ;
          for( ; _f <= GisDefs.StringLast( FormulaPattern ) ; _f++ )
          {
            if( FormulaPattern[ _f - 1 ] != '>' )
              _tag += FormulaPattern[ _f - 1 ].ToString() ;
            else
              break ;
          }

          if( _tag == ResourceStrings.ResolveString( 644334 ) )
          {
            // For this tag the tag text itself is appended, but only when something precedes it
            // and the result does not already end with ','. Both separator flags are reset.
            if( !String.IsNullOrEmpty( _result ) && ( _result[ _result.Length - 1 ] != ',' ) )
              _result += _tag ;
            _sep  = false ;
            _sep2 = false ;
          }
          else if( _tag == ResourceStrings.ResolveString( 644340 ) )
          {
            // Arms _sep only when text already exists, so a pattern never starts with this
            // separator.
            _sep  = !String.IsNullOrEmpty( _result ) ;
            _sep2 = false ;
          }
          else if( _tag == ResourceStrings.ResolveString( 644346 ) )
          {
            _sep2 = !String.IsNullOrEmpty( _result ) ;
          }
          else if( ( _tag == ResourceStrings.ResolveString( 644352 ) ) &&
                   ( SourceLayer.GetShape( _pair.First ) is DRAROVEL_ShapeArc ) )
          {
            if( _number == 0 )
              _val = "" ;
            else
              _val = _number.ToString() ;
            if( !String.IsNullOrEmpty( _val ) )
            {
              if( _sep )
                _result += ResourceStrings.ResolveString( 644378 ) ;
              if( _sep2 )
                _result += ResourceStrings.ResolveString( 644384 ) ;
              _result += _val ;
            }
            _sep  = false ;
            _sep2 = false ;
          }
          else
          {
            // Any other tag is an alias. Its side-specific field is read from the shape, and an
            // empty value writes nothing and drops the pending separators.
            _val = GisDefs.VarToString( SourceLayer.GetField( _pair.First, GetMappedField( ref _pair, this, _tag ) ) ) ;
            if( !String.IsNullOrEmpty( _val ) )
            {
              if( _sep )
                _result += ResourceStrings.ResolveString( 644390 ) ;
              if( _sep2 )
                _result += ResourceStrings.ResolveString( 644396 ) ;
              _result += _val ;
            }
            _sep  = false ;
            _sep2 = false ;
          }
          continue ;
        }

        // A trailing backslash with nothing after it writes nothing.
        if( _ch == '\\' )
        {
          _f++ ;
          if( _f <= FormulaPattern.Length )
          {
            if( _sep )
              _result += ResourceStrings.ResolveString( 644402 ) ;
            _result += FormulaPattern[ _f - 1 ].ToString() ;
            _sep  = false ;
            _sep2 = false ;
          }
          continue ;
        }

        // Literal characters also consume a pending _sep. _sep2 is cleared without being written.
        if( _sep )
          _result += ResourceStrings.ResolveString( 644408 ) ;
        _result += _ch.ToString() ;
        _sep  = false ;
        _sep2 = false ;
      }

      return _result ;
    }

    /// <summary>
    ///   Split a query on the ampersand.
    /// </summary>
    /// <returns>
    ///   True if the query contains an ampersand.
    /// </returns>
    internal bool SplitQuery(
      string _addr,
      ref string _first,
      ref string _second
    )
    {
      string _left  = "" ;
      string _right = "" ;
      bool   _found = false ;
      int    _e ;

      // Every '&' is dropped and only the first switches sides, so "A&B&C" gives "A" and "BC".
      // Unlike SplitAmpersandPair, no spaces are collapsed and no house numbers are removed.
      for( _e = GisDefs.StringFirst() ; _e <= GisDefs.StringLast( _addr ) ; _e++ )
      {
        if( _addr[ _e - 1 ] == '&' )
          _found = true ;
        else if( !_found )
          _left += _addr[ _e - 1 ].ToString() ;
        else
          _right += _addr[ _e - 1 ].ToString() ;
      }

      _first  = _left ;
      _second = _right ;
      return _found ;
    }

    /// <summary>
    ///   Remove resolved addresses without a street.
    /// </summary>
    internal void FilterByStreet(
      ref TObjectList _first,
      ref TObjectList _second
    )
    {
      TStrings _list ;
      int      _c ;

      // Without a street alias no resolved address can qualify, so both lists are emptied and
      // Match then reports failure.
      if( String.IsNullOrEmpty( StreetNameText ) )
      {
        _first.Clear() ;
        _second.Clear() ;
        return ;
      }

      _c = 0 ;
      // Entries are deleted in place, and the index advances only past kept entries.
      while( _c < _first.Count )
      {
        _list = _first[ _c ] as TStrings ;
        if( String.IsNullOrEmpty( _list.get_Values( StreetNameText ) ) )
          _first.Delete( _c ) ;
        else
          _c++ ;
      }

      // The second list is filtered only when the first keeps something. Otherwise it is left as
      // is, and callers check both counts.
      if( _first.Count > 0 )
      {
        _c = 0 ;
        while( _c < _second.Count )
        {
          _list = _second[ _c ] as TStrings ;
          if( String.IsNullOrEmpty( _list.get_Values( StreetNameText ) ) )
            _second.Delete( _c ) ;
          else
            _c++ ;
        }
      }
    }

    /// <summary>
    ///   Find crossings of streets given by two lists of resolved addresses.
    /// </summary>
    /// <returns>
    ///   number of found addresses
    /// </returns>
    internal int ResolveLists(
      TObjectList _first,
      TObjectList _second,
      bool        _firstMatch,
      bool        _extendedScope
    )
    {
      // In the FeatureRecord, IsHidden carries _extendedScope and IsDirty carries _firstMatch.
      // Style collects end points of first-list arcs and Projection collects crossing candidates.
      // Layer and Caption hold the current mapping and its value.
      FeatureRecord _rec = default( FeatureRecord ) ;
      TStrings _list ;
      string   _leftQuery, _rightQuery ;
      int      _leftDone, _rightDone ;
      int      _t, _l, _h ;
      object   _obj ;

      _rec.IsHidden = _extendedScope ;
      _rec.IsDirty  = _firstMatch ;

      // A crossing needs streets from both lists, so either list being empty ends the search with
      // 0.
      if( ( _first.Count == 0 ) || ( _second.Count == 0 ) )
        return 0 ;

      // SortMappings reorders the callers' lists in place so mapped components come first. The
      // per-entry query building below depends on that.
      SortMappings( _first ) ;
      SortMappings( _second ) ;
      _rec.Style      = new PointPath() ;
      _rec.Projection = new ArcCollectionModels.PointList() ;
      try
      {
        for( _t = 0 ; _t < _first.Count ; _t++ )
        {
          _list       = _first[ _t ] as TStrings ;
          _leftQuery  = "" ;
          _leftDone   = 0 ;
          _rightQuery = "" ;
          _rightDone  = 0 ;
          _rec.Layer  = null ;
          // Each mapped component adds a condition on its left and right fields. Once a mapping
          // lacks a left field, _leftDone stays 1 and the left query is not run for this address
          // at all. The right side works the same way.
          for( _l = 0 ; _l < _list.Count ; _l++ )
          {
            for( _h = 0 ; _h < FieldMappings.Count ; _h++ )
            {
              if( ( FieldMappings[ _h ] as StringRecord ).FirstText == _list.get_Names( _l ) )
              {
                _rec.Layer = FieldMappings[ _h ] as StringRecord ;
                break ;
              }
            }
            if( _rec.Layer != null )
            {
              _rec.Caption = _list.get_Values( _rec.Layer.FirstText ) ;
              if( ( _leftDone == 0 ) && !String.IsNullOrEmpty( _rec.Layer.SecondText ) )
                AppendCondition( this, ref _rec, ref _leftQuery, _rec.Layer.SecondText ) ;
              else
                _leftDone = 1 ;
              if( ( _rightDone == 0 ) && !String.IsNullOrEmpty( _rec.Layer.FourthText ) )
                AppendCondition( this, ref _rec, ref _rightQuery, _rec.Layer.FourthText ) ;
              else
                _rightDone = 1 ;
            }
          }
          // If the left and right queries are identical, only one is run, so the same arcs' end
          // points are not collected twice.
          if( _leftDone == 0 )
          {
            CollectEndPoints( ref _rec, this, _leftQuery ) ;
            if( _leftQuery == _rightQuery )
              _rightDone = 1 ;
          }
          if( _rightDone == 0 )
            CollectEndPoints( ref _rec, this, _rightQuery ) ;
        }

        // No end points were collected from the first list, so no crossing is possible.
        if( _rec.Style.Count == 0 )
          return QueryList.Count ;

        for( _t = 0 ; _t < _second.Count ; _t++ )
        {
          _list       = _second[ _t ] as TStrings ;
          _leftQuery  = "" ;
          _leftDone   = 0 ;
          _rightQuery = "" ;
          _rightDone  = 0 ;
          _rec.Layer  = null ;
          for( _l = 0 ; _l < _list.Count ; _l++ )
          {
            for( _h = 0 ; _h < FieldMappings.Count ; _h++ )
            {
              if( ( FieldMappings[ _h ] as StringRecord ).FirstText == _list.get_Names( _l ) )
              {
                _rec.Layer = FieldMappings[ _h ] as StringRecord ;
                break ;
              }
            }
            if( _rec.Layer != null )
            {
              _rec.Caption = _list.get_Values( _rec.Layer.FirstText ) ;
              if( ( _leftDone == 0 ) && !String.IsNullOrEmpty( _rec.Layer.SecondText ) )
                AppendCondition( this, ref _rec, ref _leftQuery, _rec.Layer.SecondText ) ;
              else
                _leftDone = 1 ;
              if( ( _rightDone == 0 ) && !String.IsNullOrEmpty( _rec.Layer.FourthText ) )
                AppendCondition( this, ref _rec, ref _rightQuery, _rec.Layer.FourthText ) ;
              else
                _rightDone = 1 ;
            }
          }
          if( _leftDone == 0 )
          {
            // With _firstMatch, the search stops as soon as any crossing was stored.
            MatchCrossings( ref _rec, this, _leftQuery ) ;
            if( _rec.IsDirty && ( QueryList.Count > 0 ) )
              return QueryList.Count ;
            if( _leftQuery == _rightQuery )
              _rightDone = 1 ;
          }
          if( _rightDone == 0 )
          {
            MatchCrossings( ref _rec, this, _rightQuery ) ;
            if( _rec.IsDirty && ( QueryList.Count > 0 ) )
              return QueryList.Count ;
          }
        }
      }
      finally
      {
        // The finally block frees both helper objects and stores back what FreeObject leaves in
        // _obj.
        _obj = _rec.Projection ;
        GisDefs.FreeObject( ref _obj ) ;
        _rec.Projection = _obj as ArcCollectionModels.PointList ;
        _obj = _rec.Style ;
        GisDefs.FreeObject( ref _obj ) ;
        _rec.Style = _obj as PointPath ;
      }

      return QueryList.Count ;
    }

    /// <summary>
    ///   Find addresses given by a list of resolved addresses.
    /// </summary>
    /// <returns>
    ///   number of found addresses
    /// </returns>
    internal int ResolveSingleList(
      TObjectList _lists,
      bool        _firstMatch,
      bool        _extendedScope,
      bool        _addToLayer
    )
    {
      // In the QueryContext, IsDirty carries _addToLayer, IsReadOnly carries _extendedScope and
      // IsVisible carries _firstMatch. Message is the left query and RightQuery the right one.
      // Weight and Limit are the position and side passed to AddArcResultEx. FoundCount is the
      // return value.
      QueryContext _ctx = default( QueryContext ) ;
      TStrings _list ;
      string   _leftField, _rightField ;
      int      _leftDone, _rightDone ;
      int      _o, _p, _h ;

      _ctx.IsDirty    = _addToLayer ;
      _ctx.IsReadOnly = _extendedScope ;
      _ctx.IsVisible  = _firstMatch ;
      _ctx.FoundCount = 0 ;
      _ctx.Target     = null ;
      _ctx.Weight     = -1 ;
      _ctx.Limit      = 0 ;
      _ctx.IsActive   = false ;
      _ctx.Source     = null ;

      // Mapped components are moved to the front so that the loop below can stop at the first
      // unmapped one.
      SortMappings( _lists ) ;

      for( _o = 0 ; _o < _lists.Count ; _o++ )
      {
        _list           = _lists[ _o ] as TStrings ;
        _leftDone       = 0 ;
        _ctx.Message    = "" ;
        _rightDone      = 0 ;
        _ctx.RightQuery = "" ;
        _ctx.Match      = null ;
        _ctx.Row        = 0 ;
        _ctx.Code       = 0 ;
        _leftField      = "" ;
        _rightField     = "" ;
        for( _p = 0 ; _p < _list.Count ; _p++ )
        {
          _ctx.Match = null ;
          for( _h = 0 ; _h < FieldMappings.Count ; _h++ )
          {
            if( ( FieldMappings[ _h ] as StringRecord ).FirstText == _list.get_Names( _p ) )
            {
              _ctx.Match = FieldMappings[ _h ] as StringRecord ;
              break ;
            }
          }
          // An unmapped component leaves Match null, and the check below then skips the whole
          // address. [Street=Main, Foo=x] with Foo unmapped stores nothing for that address.
          if( _ctx.Match == null )
            break ;

          _ctx.Title = _list.get_Values( _ctx.Match.FirstText ) ;
          // AppendFieldCondition may add no condition, as for a house number, yet _leftDone stays
          // 0, so the query still runs with the number kept in the context.
          if( ( _leftDone == 0 ) && !String.IsNullOrEmpty( _ctx.Match.SecondText ) )
            AppendFieldCondition( this, ref _ctx, ref _ctx.Message, ref _leftField, _ctx.Match.SecondText ) ;
          else
            _leftDone = 1 ;
          if( ( _rightDone == 0 ) && !String.IsNullOrEmpty( _ctx.Match.FourthText ) )
            AppendFieldCondition( this, ref _ctx, ref _ctx.RightQuery, ref _rightField, _ctx.Match.FourthText ) ;
          else
            _rightDone = 1 ;
        }

        if( _ctx.Match != null )
        {
          if( _leftDone == 0 )
          {
            // With _firstMatch, the method returns once a query stored at least one result.
            RunQuery( this, ref _ctx, _ctx.Message, _leftField ) ;
            if( _ctx.IsVisible && _ctx.IsActive )
              return _ctx.FoundCount ;
            // Identical left and right queries run once.
            if( _ctx.Message == _ctx.RightQuery )
              _rightDone = 1 ;
          }
          if( _rightDone == 0 )
          {
            RunQuery( this, ref _ctx, _ctx.RightQuery, _rightField ) ;
            if( _ctx.IsVisible && _ctx.IsActive )
              return _ctx.FoundCount ;
          }
        }
      }

      return _ctx.FoundCount ;
    }

    /// <summary>
    ///   Release all owned objects.
    /// </summary>
    protected internal override void doDestroy()
    {
      object _obj ;

      // Releases the lists, matcher, key set, mappings and field names created by the constructor.
      // The source and result layers are not released here.
      base.doDestroy() ;
      ClearLists() ;

      _obj = UidList ;
      GisDefs.FreeObject( ref _obj ) ;
      UidList = _obj as TObjectList ;
      _obj = UidExList ;
      GisDefs.FreeObject( ref _obj ) ;
      UidExList = _obj as TObjectList ;
      _obj = PointList ;
      GisDefs.FreeObject( ref _obj ) ;
      PointList = _obj as TObjectList ;
      _obj = QueryList ;
      GisDefs.FreeObject( ref _obj ) ;
      QueryList = _obj as TStrings ;
      _obj = QueryExList ;
      GisDefs.FreeObject( ref _obj ) ;
      QueryExList = _obj as TStrings ;
      _obj = AddressMatcher ;
      GisDefs.FreeObject( ref _obj ) ;
      AddressMatcher = _obj as DRAROVEL_AddressMatching ;
      _obj = SeenKeys ;
      GisDefs.FreeObject( ref _obj ) ;
      SeenKeys = _obj as TStringList ;
      _obj = FieldMappings ;
      GisDefs.FreeObject( ref _obj ) ;
      FieldMappings = _obj as TObjectList ;
      _obj = FieldNames ;
      GisDefs.FreeObject( ref _obj ) ;
      FieldNames = _obj as TStrings ;
    }

#region Public Properties

    /// <summary>
    ///   Gets or sets formulas as a string. Geocoding is programmed
    ///   by formulas as defined within external file 'geocoding.ini'.
    /// </summary>
    [Browsable(false)]
    public string FormulasString
    {
      // Setting runs setFormulas, which parses the text and rebuilds mappings. Getting returns the
      // normalized text.
      get { return FormulasText ; }
      set { setFormulas( value ) ; }
    }

    /// <summary>
    ///   Layer receiving results of geocoding in case when AddToLayer property is True.
    /// </summary>
    [Browsable(false)]
    public DRAROVEL_LayerVector LayerGeocoded
    {
      // Read-only. It is the layer found or created by the constructor.
      get { return GeocodedLayer ; }
    }

    /// <summary>
    ///   Gets or sets value of Offset.
    /// </summary>
    [Browsable(false)]
    public double Offset
    {
      // Applies to results stored after it is set.
      get { return OffsetValue ; }
      set { OffsetValue = value ; }
    }

    /// <summary>
    ///   Gets or sets Attribute name of the actual street name.
    /// </summary>
    [Browsable(false)]
    public string RoadName
    {
      get
      {
        // Field used in Parse's name queries, in AddCrossing's same-road test and in its result
        // text.
        return RoadNameText ;
      }
      set
      {
        RoadNameText = value ;
      }
    }

    /// <summary>
    ///   Gets or sets Attribute name for FROM address on the left hand side of the road.
    /// </summary>
    [Browsable(false)]
    public string LFrom
    {
      get
      {
        // LFrom, LTo, RFrom and RTo are used only by Parse's range search. The ParseEx and
        // ReverseGeocode paths read range fields from the mappings instead.
        return LeftFromText ;
      }
      set
      {
        LeftFromText = value ;
      }
    }

    /// <summary>
    ///   Gets or sets Attribute name for TO address on the left hand side of the road.
    /// </summary>
    [Browsable(false)]
    public string LTo
    {
      get
      {
        return LeftToText ;
      }
      set
      {
        LeftToText = value ;
      }
    }

    /// <summary>
    ///   Gets or sets Attribute name for FROM address on the right hand side of the road.
    /// </summary>
    [Browsable(false)]
    public string RFrom
    {
      get
      {
        return RightFromText ;
      }
      set
      {
        RightFromText = value ;
      }
    }

    /// <summary>
    ///   Gets or sets Attribute name for TO address on the right hand side of the road.
    /// </summary>
    [Browsable(false)]
    public string RTo
    {
      get
      {
        return RightToText ;
      }
      set
      {
        RightToText = value ;
      }
    }

    /// <summary>
    ///   Gets or sets Attribute name for city.
    /// </summary>
    [Browsable(false)]
    public string CityName
    {
      get
      {
        // An alias name, not a field. Components with this alias get the wildcard-aware
        // conditions, like the street alias.
        return CityNameText ;
      }
      set
      {
        CityNameText = value ;
      }
    }

    /// <summary>
    ///   Gets or sets Attribute name for street.
    /// </summary>
    [Browsable(false)]
    public string StreetName
    {
      get
      {
        // An alias name. FilterByStreet drops resolved addresses without it, and it gets
        // wildcard-aware conditions.
        return StreetNameText ;
      }
      set
      {
        StreetNameText = value ;
      }
    }

    /// <summary>
    ///   Gets or sets Attribute name with number of the building.
    /// </summary>
    [Browsable(false)]
    public string HouseNumber
    {
      get
      {
        // An alias name. Its mapping holds the range fields used by ParseEx on arcs and by reverse
        // house-number interpolation.
        return HouseNumberText ;
      }
      set
      {
        HouseNumberText = value ;
      }
    }

    /// <summary>
    ///   Gets or sets Attribute name reserved by user for additional search parameters.
    /// </summary>
    [Browsable(false)]
    public string UniqueName
    {
      get
      {
        // The key in the alias section whose value lists the fields compared by AddCrossingEx.
        return UniqueNameText ;
      }
      set
      {
        UniqueNameText = value ;
      }
    }

    /// <summary>
    ///   Gets Uid of the Shape representing requested address.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Uid")]
    [Browsable(false)]
    public int this[ int _idx ]
    {
      get
      {
        // Indexed from 0 up to the count returned by the last Parse or ParseEx.
        return getUid( _idx );
      }
    }

    /// <summary>
    ///    Get extended Uid of the Shape representing requested address.</summary>
    /// <returns>
    ///    extended Uid</returns>
    /// <param name="_idx">
    ///    index of the address on the list</param>
    public int get_UidEx(
     int _idx
    )
    {
      return getUidEx( _idx ) ;
    }

    /// <summary>
    ///   Get point which was matched with address in requested index.
    /// </summary>
    /// <returns>
    ///   result point</returns>
    /// <param name="_idx">
    ///   index of the address on the list</param>
    public DRAROVEL_Point get_Point(
      int _idx
    )
    {
      return getPoint( _idx ) ;
    }

    /// <summary>
    ///   Get the query string which was used to find the address.
    /// </summary>
    /// <returns>
    ///   query string</returns>
    /// <param name="_idx">
    ///   address index on the list</param>
    public string get_Query(
      int _idx
    )
    {
      return getQuery( _idx ) ;
    }

    /// <summary>
    ///   Get the query string which was used to find the address in extended syntax (optional).
    /// </summary>
    /// <returns>
    ///   query string</returns>
    /// <param name="_idx">
    ///   address index on the list</param>
    public string get_QueryEx(
      int _idx
    )
    {
      return getQueryEx( _idx ) ;
    }

    /// <summary>
    ///   Restrict query used by ReverseGeocode().
    /// </summary>
    [Browsable(false)]
    public string ReverseRestrictQuery
    {
      // Read-only. Set only by loading formulas.
      get { return ReverseRestrictText; }
    }

#endregion Public Properties

#region Public Events

    /// <summary>
    ///   Event fired whenever the address was matched to an already created feature.
    /// </summary>
    [Browsable(false)]
    public event DRAROVEL_AddressEvent Address
    {
      // Add and remove are synchronized. For point layers in ParseEx, the handler gets the query's
      // house value and the shape's house field value, and returning true accepts the shape.
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add { FOnAddress = (DRAROVEL_AddressEvent)Delegate.Combine( FOnAddress, value ); }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove { FOnAddress = (DRAROVEL_AddressEvent)Delegate.Remove( FOnAddress, value ); }
    }

#endregion Public Events

    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class GeocodingFactory
      : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
    {
      /// <summary>
      /// Shared factory that builds geocoders through each constructor overload.
      /// </summary>
      public static DRAROVEL_Geocoding.GeocodingFactory Instance = new DRAROVEL_Geocoding.GeocodingFactory();

      public GeocodingFactory(
      )
      {
        FInstanceTypeHandle = typeof( DRAROVEL_Geocoding ).TypeHandle;
        FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
      }

      public virtual object Create(
       DRAROVEL_LayerVector _layer
      )
      {
        return new DRAROVEL_Geocoding( _layer );
      }

      public virtual object Create(
       DRAROVEL_LayerVector _layer,
       DRAROVEL_ShapeType _shpType
      )
      {
        return new DRAROVEL_Geocoding( _layer, _shpType );
      }

      public virtual object CreateInstance(
      )
      {
        return new DRAROVEL_Geocoding();
      }
    }

    /// <summary>
    ///   Creates a Geocoder object tied to a certain layer.
    /// </summary>
    /// <param name="_layer">
    ///   Layer, on which all search operation are performed.
    /// </param>
    /// <remarks>
    ///   <para>
    ///     It also looks for the geocoding result layer in the
    ///     viewer. If it does not exist, a new one is created and added to the viewer.
    ///   </para>
    ///   <para>
    ///     Before any geocoding operation we recommend calling LoadFormulas.
    ///   </para>
    /// </remarks>
    /// <example>
    ///  var geocoding = new DRAROVEL_Geocoding( selectedLayer );
    ///  geocoding.LoadFormulas( "us.ini", "" );
    ///  n = geocoding.Parse( "Arkansas 13" );
    ///  for ( i = 0 ; i &lt; n ; i ++ )
    ///  {
    ///    lstGeoAddr.Items.Add(
    ///                        geocoding[ i ].ToString() + ", " +
    ///                        geocoding.get_Point( i ).ToString() + ", " +
    ///                        geocoding.get_Query( i )
    ///                        ) ;
    ///  }
    /// </example>
    public DRAROVEL_Geocoding(
      DRAROVEL_LayerVector _layer
    ) : this( _layer, DRAROVEL_ShapeType.gisShapeTypeArc )
    { }

    /// <summary>
    ///   Creates a Geocoder object tied to a certain layer.
    /// </summary>
    /// <param name="_layer">
    ///   Layer, on which all search operation are performed.
    /// </param>
    /// <param name="_shpType">
    ///   type of the shape representing geocoding results
    /// </param>
    /// <remarks>
    ///   <para>
    ///     It also looks for the geocoding result layer in the
    ///     viewer. If it does not exist, a new one is created and added to the viewer.
    ///   </para>
    ///   <para>
    ///     Before any geocoding operation we recommend calling LoadFormulas.
    ///   </para>
    /// </remarks>
    public DRAROVEL_Geocoding(
      DRAROVEL_LayerVector _layer,
      DRAROVEL_ShapeType   _shpType
    )
    {
      // Sorted, so AddArcResult and AddArcResultEx can use Find to test for a key before adding
      // it.
      SeenKeys = new TStringList() ;
      SeenKeys.Sorted = true ;

      SourceLayer = _layer ;
      // The result layer is looked up by name in the viewer. Without a viewer, a new layer is
      // always created and stays unattached.
      if( SourceLayer.Viewer != null )
        GeocodedLayer = SourceLayer.Viewer.Get( ResourceStrings.ResolveString( 644414 ) ) as DRAROVEL_LayerVector ;
      if( GeocodedLayer == null )
      {
        GeocodedLayer = new DRAROVEL_LayerVector() ;
        GeocodedLayer.Name = ResourceStrings.ResolveString( 644446 ) ;
        // The new layer starts inactive, copies the source's field structure and takes its
        // coordinate system, so split arcs keep their attributes and positions.
        GeocodedLayer.Active = false ;
        GeocodedLayer.ImportStructure( SourceLayer ) ;
        GeocodedLayer.CS = SourceLayer.CS ;
        if( SourceLayer.Viewer != null )
          SourceLayer.Viewer.Add( GeocodedLayer ) ;
      }
      ShapeType = _shpType ;

      AddressMatcher = new DRAROVEL_AddressMatching() ;
      OffsetValue = 0 ;

      // Default attribute and alias names come from resources. LoadFormulas and setFormulas do not
      // change them.
      RoadName        = ResourceStrings.ResolveString( 644478 ) ;
      LFrom           = ResourceStrings.ResolveString( 644490 ) ;
      LTo             = ResourceStrings.ResolveString( 644504 ) ;
      RFrom           = ResourceStrings.ResolveString( 644514 ) ;
      RTo             = ResourceStrings.ResolveString( 644528 ) ;
      CityNameText    = ResourceStrings.ResolveString( 644538 ) ;
      StreetNameText  = ResourceStrings.ResolveString( 644558 ) ;
      HouseNumberText = ResourceStrings.ResolveString( 644582 ) ;
      UniqueNameText  = ResourceStrings.ResolveString( 644608 ) ;

      // Result lists and mappings start empty. Until formulas are loaded, the ParseEx paths find
      // nothing because FieldMappings is empty.
      UidList       = new TObjectList() ;
      UidExList     = new TObjectList() ;
      PointList     = new TObjectList() ;
      QueryList     = new TStringList() ;
      QueryExList   = new TStringList() ;
      FieldMappings = new TObjectList() ;
      FieldNames    = new TStringList() ;
    }

    /// <summary>
    ///   Creates an uninitialized Geocoder object.
    /// </summary>
    public DRAROVEL_Geocoding(
    )
    {
    }

    /// <summary>
    ///   Cleanup the last query results.
    /// </summary>
    public void Clear(
    )
    {
      // Empties the results and seen keys and calls RevertAll on the result layer. Only an
      // instance built with a layer constructor has the objects this needs.
      ClearLists() ;
      SeenKeys.Clear() ;
      if( GeocodedLayer != null )
      {
        GeocodedLayer.RevertAll() ;
      }
    }

    /// <summary>
    ///   Initialize language support and working format FMT.
    /// </summary>
    /// <param name="_languageFileName">
    ///   external file containing alias definitions. Set it to an
    ///   empty string, if it is unnecessary.
    /// </param>
    /// <param name="_fmtFileName">
    ///   external file containing working format FMT definitions.
    ///   Set it to an empty string, if it is unnecessary.
    /// </param>
    public void LoadFormulas(
      String _languageFileName,
      String _fmtFileName
    )
    {
      // No custom definition is merged.
      LoadFormulas( _languageFileName, _fmtFileName, "" ) ;
    }

    /// <summary>
    ///   Initialize language support and working format FMT.
    /// </summary>
    /// <param name="_languageFileName">
    ///   external file containing alias definitions. Set it to an
    ///   empty string, if it is unnecessary.
    /// </param>
    /// <param name="_fmtFileName">
    ///   external file containing working format FMT definitions.
    ///   Set it to an empty string, if it is unnecessary.
    /// </param>
    /// <param name="_customDefinition">
    ///   additional string definition in that same way as ini
    ///   file should look like
    /// </param>
    /// <example>
    ///   geocode.LoadFormulas( "geocoding.ini",
    ///                         "geocoding_lang/geocoding_us.ini" ) ;
    /// </example>
    public void LoadFormulas(
      String _languageFileName,
      String _fmtFileName,
      String _customDefinition
    )
    {
      // Builds the formulas in layers. Secondary starts from the language file and its alias
      // section sets the mappings. The format file and then the custom text are each loaded into
      // Primary and merged over Secondary. Skipped when FieldMappings is null.
      IniFiles2 _ini = default( IniFiles2 ) ;
      TStrings  _strings, _sections ;
      String    _fileName = "" ;
      object    _obj ;

      if( FieldMappings != null )
      {
        try
        {
          // Secondary accumulates the final formulas. Primary is scratch, reloaded for each
          // overlay.
          _ini.Secondary = new TMemIniFile( ResourceStrings.ResolveString( 644632 ) ) ;
          _ini.Primary   = new TMemIniFile( ResourceStrings.ResolveString( 644646 ) ) ;
          _strings = new TStringList() ;
          try
          {
            if( !String.IsNullOrEmpty( _languageFileName ) )
            {
              _fileName = _languageFileName ;
              // An empty result makes Abort raise an exception, which the catch below turns into a
              // file-read error naming this file.
              _strings.Text = GisDefs.GetCommonFilesItem( ResourceStrings.ResolveString( 644662 ), _languageFileName ) ;

              if( String.IsNullOrEmpty( _strings.Text ) )
                SysUtils.Abort() ;

              _ini.Secondary.SetStrings( _strings ) ;
              _sections = new TStringList() ;
              try
              {
                _ini.Secondary.ReadSectionValues( ResourceStrings.ResolveString( 644684 ), _sections ) ;
                // Mappings from the language file. A later alias section in either overlay
                // replaces them again through MergeFormulas.
                ParseFieldMappings( _sections ) ;
              }
              finally
              {
                _obj = _sections ;
                GisDefs.FreeObject( ref _obj ) ;
              }
            }

            if( !String.IsNullOrEmpty( _fmtFileName ) )
            {
              _fileName = _fmtFileName ;
              _strings.Text = GisDefs.GetCommonFilesItem( ResourceStrings.ResolveString( 644700 ), _fmtFileName ) ;

              if( String.IsNullOrEmpty( _strings.Text ) )
                SysUtils.Abort() ;

              _ini.Primary.SetStrings( _strings ) ;
              MergeFormulas( this, ref _ini ) ;
            }

            if( !String.IsNullOrEmpty( _customDefinition ) )
            {
              // For custom text, the name in a failure report is a resource string, since there is
              // no file.
              _fileName = ResourceStrings.ResolveString( 644722 ) ;
              _strings.Text = _customDefinition ;
              // SetStrings replaces Primary's content, so the format file's sections are not
              // merged a second time.
              _ini.Primary.SetStrings( _strings ) ;
              MergeFormulas( this, ref _ini ) ;
            }

            _strings.Clear() ;
            _ini.Secondary.GetStrings( _strings ) ;
            // The merged text is stored. Pattern and restriction are read from Secondary with the
            // same defaults as setFormulas.
            FormulasText = _strings.Text ;

            FormulaPattern = _ini.Secondary.ReadString( ResourceStrings.ResolveString( 644760 ),
                                                        ResourceStrings.ResolveString( 644776 ),
                                                        ResourceStrings.ResolveString( 644810 ) ) ;
            ReverseRestrictText = _ini.Secondary.ReadString( ResourceStrings.ResolveString( 645044 ),
                                                             ResourceStrings.ResolveString( 645062 ), "" ) ;
          }
          finally
          {
            // Primary and Secondary are freed even on failure. The fields are written back from
            // _obj after FreeObject.
            _obj = _strings ;
            GisDefs.FreeObject( ref _obj ) ;
            _obj = _ini.Primary ;
            GisDefs.FreeObject( ref _obj ) ;
            _ini.Primary = _obj as TMemIniFile ;
            _obj = _ini.Secondary ;
            GisDefs.FreeObject( ref _obj ) ;
            _ini.Secondary = _obj as TMemIniFile ;
          }
        }
        catch( System.Exception )
        {
          // _fileName holds the source being processed when the failure happened.
          throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEREAD, _fileName, 0 ) ;
        }

        // The matcher receives the merged formulas only after a successful load.
        AddressMatcher.FormulasString = FormulasText ;
      }
    }

    /// <summary>
    ///   Resolves the given address string into lists of address components
    ///   using the compiled formulas.
    /// </summary>
    /// <param name="_addr">
    ///   address string (conforming to value range definitions in the geocoding.ini file).
    /// </param>
    /// <param name="_resolvedAddresses">
    ///   resolved address1
    /// </param>
    /// <param name="_resolvedAddresses2">
    ///   resolved address2 (optional)
    /// </param>
    /// <returns>
    ///   True if at least one resolved address could be found, False otherwise.
    /// </returns>
    public bool Match(
      String _addr,
      ref TObjectList _resolvedAddresses,
      ref TObjectList _resolvedAddresses2
    )
    {
      bool _result ;
      String _left = "", _right = "" ;

      _result = false ;

      // Needs the matcher and at least one mapping. Otherwise it returns false without touching
      // the lists.
      if( ( AddressMatcher == null ) || ( FieldMappings.Count == 0 ) )
      {
        return _result ;
      }

      // '&' splits the text only for arc layers, and both halves must resolve. If either half
      // fails, there is no fallback to matching the whole text.
      if ( ( ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc ) &&
           ( SplitQuery( _addr, ref _left, ref _right ) )
         )
      {
        if (
             ( AddressMatcher.Match( _left, ref _resolvedAddresses ) > 0 ) &&
             ( AddressMatcher.Match( _right, ref _resolvedAddresses2 ) > 0 )
           )
        {
          // Filtering by street can empty a list, so the counts are checked again.
          FilterByStreet( ref _resolvedAddresses, ref _resolvedAddresses2 );
          if(
               ( _resolvedAddresses.Count > 0 ) &&
               ( _resolvedAddresses2.Count > 0 )
             )
          {
            _result = true ;
          }
        }
      }
      else if ( AddressMatcher.Match( _addr, ref _resolvedAddresses ) > 0 )
      {
        _result = true;
      }
      return _result ;
    }

    /// <summary>
    ///   Tries to determine the position of the street corresponding to the address. The address must contain
    ///   the address number followed by the street name. It is assumed that all streets in the layer provided to the
    ///   constructor contain their left and right hand address range attributes (numeric), as well as the street name
    ///   attribute.
    /// </summary>
    /// <param name="_addr">
    ///   Address string to match.
    /// </param>
    /// <returns>
    ///   number of found addresses, 0 if none was found.
    /// </returns>
    public int Parse(
      String _addr
    )
    {
      return Parse( _addr, true, true );
    }

    /// <summary>
    ///   Tries to determine the position of the street corresponding to the address. The address must contain
    ///   the address number followed by the street name. It is assumed that all streets in the layer provided to the
    ///   constructor contain their left and right hand address range attributes (numeric), as well as the street name
    ///   attribute.
    /// </summary>
    /// <param name="_addr">
    ///   Address string to match.
    /// </param>
    /// <param name="_firstMatch">
    ///   Return only first found.
    /// </param>
    /// <param name="_addToLayer">
    ///   Put results to associated layer.
    /// </param>
    /// <returns>
    ///   number of found addresses, 0 if none was found.
    /// </returns>
    public int Parse(
      String _addr,
      bool _firstMatch,
      bool _addToLayer
    )
    {
      // Clears earlier results, then searches by crossing when the text contains '&', otherwise by
      // street and house number. The viewer's busy state is released in finally, even on early
      // returns.
      int _result = 0;
      string _first = "", _second = "" ;
      int _number = 0 ;

      if( SourceLayer.Viewer != null )
      {
        SourceLayer.Viewer.BusyPrepare( this, GisResource.GIS_RS_BUSY_GEOCODE ) ;
      }
      try
      {
        // The lists and SeenKeys are cleared before the shape-type check, so a point layer ends
        // with no results.
        ClearLists() ;
        SeenKeys.Clear() ;
        if( ShapeType != DRAROVEL_ShapeType.gisShapeTypeArc )
        {
          return _result;
        }

        if( SplitAmpersandPair( _addr, ref _first, ref _second ) )
        {
          // The two street names come out of SplitAmpersandPair with collapsed spaces and without
          // house numbers.
          _result = ParseArcAddress( _first, _second, _firstMatch ) ;
        }
        else
        {
          // SplitHouseNumber always returns true, so this never returns early.
          if( !SplitHouseNumber( _addr, ref _first, ref _number ) )
          {
            return _result ;
          }
          _result = ParseStreetRange( _first, _number, _firstMatch, _addToLayer ) ;
        }
      }
      finally
      {
        if( SourceLayer.Viewer != null )
        {
          SourceLayer.Viewer.BusyRelease( this ) ;
        }
      }

      return _result;
    }

    /// <summary>
    ///   Tries to determine the position of the street corresponding to the address. The address must contain
    ///   the address number followed by the street name. It is assumed that all streets in the layer provided to the
    ///   constructor contain their left and right hand address range attributes (numeric), as well as the street name
    ///   attribute.
    /// </summary>
    /// <param name="_addr">
    ///   Address string to match.
    /// </param>
    /// <param name="_firstMatch">
    ///   Return only first found.
    /// </param>
    /// <param name="_extendedScope">
    ///   Refresh all matching
    /// </param>
    /// <param name="_addToLayer">
    ///   Put results to associated layer.
    /// </param>
    /// <returns>
    ///   number of found addresses, 0 if none was found.
    /// </returns>
    public int ParseEx(
      string _addr,
      bool _firstMatch = true,
      bool _extendedScope = true,
      bool _addToLayer = true
    )
    {
      // Resolves the text with AddressMatcher first, then searches with attribute queries built
      // from the mappings. The returned lists are freed here.
      String _left = "", _right = "" ;
      int _result = 0 ;
      object _obj ;

      if( SourceLayer.Viewer != null )
      {
        SourceLayer.Viewer.BusyPrepare( this, GisResource.GIS_RS_BUSY_GEOCODE ) ;
      }
      try
      {
        // This guard runs before clearing, so when it fails the previous results stay readable.
        if( ( AddressMatcher == null) || ( FieldMappings.Count == 0 ) )
        {
          return _result;
        }

        ClearLists() ;
        SeenKeys.Clear() ;
        // Arc and point layers are searched. Any other shape type returns 0 with the lists empty.
        if( ( ShapeType != DRAROVEL_ShapeType.gisShapeTypeArc ) && ( ShapeType != DRAROVEL_ShapeType.gisShapeTypePoint )  )
        {
          return _result;
        }
        TObjectList _resolvedAddresses = null, _resolvedAddresses2 = null ;
        try
        {
          // As in Match, '&' is used only on arc layers, and a failed half ends the search with no
          // single-address fallback.
          if( ( ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc ) && SplitQuery( _addr, ref _left, ref _right ) )
          {
            if (
                 ( AddressMatcher.Match( _left, ref _resolvedAddresses ) > 0 ) &&
                 ( AddressMatcher.Match( _right, ref _resolvedAddresses2 ) > 0 )
               )
            {
              FilterByStreet( ref _resolvedAddresses, ref _resolvedAddresses2 );
              if( ( _resolvedAddresses.Count > 0 ) && ( _resolvedAddresses2.Count > 0 )  )
              {
                _result = ResolveLists( _resolvedAddresses, _resolvedAddresses2, _firstMatch, _extendedScope ) ;
              }
            }
          }
          else
          if (AddressMatcher.Match( _addr, ref _resolvedAddresses) > 0)
          {
            _result = ResolveSingleList( _resolvedAddresses, _firstMatch, _extendedScope, _addToLayer );
          }
        }
        finally
        {
          // The lists assigned by the matcher are freed in finally, whether the search succeeded
          // or threw.
          if( _resolvedAddresses != null )
          {
            _obj = _resolvedAddresses ;
            GisDefs.FreeObject( ref _obj ) ;
          }
          if( _resolvedAddresses2 != null )
          {
            _obj = _resolvedAddresses2 ;
            GisDefs.FreeObject( ref _obj ) ;
          }
        }
      }
      finally
      {
        if( SourceLayer.Viewer != null )
        {
          SourceLayer.Viewer.BusyRelease( this ) ;
        }
      }

      return _result;
    }

    /// <summary>
    ///   Tries to determine the position of the street corresponding to the address or point. The address
    ///   must contain the address number followed by the street name. It is assumed that all streets
    ///   contain their left and right hand address range attributes (numeric), as well as the street name attribute,
    ///   or unique number attribute.
    /// </summary>
    /// <param name="_resolvedAddresses">
    ///   shape identifying an address
    /// </param>
    /// <param name="_resolvedAddresses2">
    ///   second optional shape indentyfying an address
    /// </param>
    /// <param name="_firstMatch">
    ///   Return only first found.
    /// </param>
    /// <param name="_extendedScope">
    ///   Refresh all matching
    /// </param>
    /// <param name="_addToLayer">
    ///   Put results to associated layer.
    /// </param>
    /// <returns>
    ///   number of found addresses, 0 if none was found.
    /// </returns>
    public int ParseEx(
      TObjectList _resolvedAddresses,
      TObjectList _resolvedAddresses2,
      bool _firstMatch = true,
      bool _extendedScope = true,
      bool _addToLayer = true
    )
    {
      // Searches with lists resolved by the caller, who keeps ownership. They are not freed here,
      // but SortMappings reorders their entries in place.
      int _result = 0 ;

      if( SourceLayer.Viewer != null )
      {
        SourceLayer.Viewer.BusyPrepare( this, GisResource.GIS_RS_BUSY_GEOCODE ) ;
      }
      try
      {
        // The guard runs before clearing, so when it fails the previous results remain.
        if( ( AddressMatcher == null) || ( FieldMappings.Count == 0 ) )
        {
          return _result;
        }

        ClearLists() ;
        SeenKeys.Clear() ;
        if( ( ShapeType != DRAROVEL_ShapeType.gisShapeTypeArc ) && ( ShapeType != DRAROVEL_ShapeType.gisShapeTypePoint )  )
        {
          return _result;
        }

        if( ( _resolvedAddresses == null ) || ( _resolvedAddresses.Count == 0 ) )
        {
          return _result;
        }

        // A non-empty second list means a crossing search, but only for arcs. Point layers, or a
        // missing or empty second list, use the single-list search.
        if( ( ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc ) && ( _resolvedAddresses2 != null ) && ( _resolvedAddresses2.Count > 0 ) )
        {
          _result = ResolveLists( _resolvedAddresses, _resolvedAddresses2, _firstMatch, _extendedScope ) ;
        }
        else
        {
          _result = ResolveSingleList( _resolvedAddresses, _firstMatch, _extendedScope, _addToLayer ) ;
        }
      }
      finally
      {
        if( SourceLayer.Viewer != null )
        {
          SourceLayer.Viewer.BusyRelease( this ) ;
        }
      }

      return _result;
    }

    /// <summary>
    ///   Tries to determine the position of the street closest to the provided point.
    /// </summary>
    /// <param name="_ptg">
    ///   Reference point in map coordinates.
    /// </param>
    /// <param name="_prec">
    ///   Distance (in map units) to tolerate. Shapes farther away are ignored.
    /// </param>
    /// <param name="_shp">
    ///   Output the matching shape.
    /// </param>
    /// <param name="_address">
    ///   Address.
    /// </param>
    /// <returns>
    ///   Distance to the closest shape, 1.7e+308 if none was found.
    /// </returns>
    public double ReverseGeocode(
      DRAROVEL_Point _ptg,
      double _prec,
      ref DRAROVEL_Shape _shp,
      ref string _address
    )
    {
      return ReverseGeocode( _ptg, _prec, ref _shp, ref _address, "" ) ;
    }

    /// <summary>
    ///   Tries to determine the position of the street closest to the provided point.
    /// </summary>
    /// <param name="_ptg">
    ///   Reference point in map coordinates.
    /// </param>
    /// <param name="_prec">
    ///   Distance (in map units) to tolerate. Shapes farther away are ignored.
    /// </param>
    /// <param name="_shp">
    ///   Output the matching shape.
    /// </param>
    /// <param name="_address">
    ///   Address.
    /// </param>
    /// <param name="_additionalQuery">
    ///   additional query for shape selection process.
    /// </param>
    /// <returns>
    ///   Distance to the closest shape, 1.7e+308 if none was found.
    /// </returns>
    public double ReverseGeocode(
      DRAROVEL_Point _ptg,
      double _prec,
      ref DRAROVEL_Shape _shp,
      ref string _address,
      string _additionalQuery
    )
    {
      // Finds the nearest shape within _prec of the point, then formats its address. For arcs the
      // house number is interpolated along the arc. The return value is the distance, or 1.7e+308
      // when nothing qualifies.
      _shp = null ;
      _address = "" ;
      RatioRecord _pos = default( RatioRecord ) ;
      DRAROVEL_LayerVectorEnumerator _en;
      DRAROVEL_Shape _shape ;
      int _uid = -1 ;
      int _side = 0, _part = 0 ;
      double _dst = 0, _along, _minDst ;
      string _resQuery = ReverseRestrictText ;

      // With both restriction and extra query present, they are joined with resource strings.
      // Otherwise whichever one is non-empty is used alone.
      if( String.IsNullOrEmpty( _additionalQuery ) == false )
      {
        if( String.IsNullOrEmpty( _resQuery ) == false )
          _resQuery = String.Concat( new string[]{ ResourceStrings.ResolveString( 645092 ), _resQuery,
                                                   ResourceStrings.ResolveString( 645098 ), _additionalQuery,
                                                   ResourceStrings.ResolveString( 645116 ) } ) ;
        else
          _resQuery = _additionalQuery ;
      }

      _minDst = 1.7e+308 ;
      // Candidates come from a square window of ±_prec around the point. The distance test then
      // keeps only shapes within _prec.
      _en = SourceLayer.Loop( GisDefs.GisExtent( _ptg.X - _prec, _ptg.Y - _prec, _ptg.X + _prec, _ptg.Y + _prec ), _resQuery ).GetEnumerator() ;
      while( _en.MoveNext() )
      {
        _shape = _en.GetCurrent() ;
        if( ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc )
        {
          // GetDistanceOnLine returns the distance along the arc and fills in the side and the
          // perpendicular distance. These become the interpolation position and side.
          _along = ( _shape as DRAROVEL_ShapeArc ).GetDistanceOnLine( _ptg, ref _side, ref _part, ref _dst, -1 ) ;
          // Strict less-than keeps the first of equally near shapes.
          if( ( _dst < _minDst ) && ( _dst <= _prec ) )
          {
            _uid           = _shape.Uid ;
            _minDst        = _dst ;
            _pos.Value     = _along ;
            _pos.Numerator = _side ;
          }
        }
        else if( ShapeType == DRAROVEL_ShapeType.gisShapeTypePoint )
        {
          _dst = _shape.Distance( _ptg, _prec ) ;
          if( ( _dst < _minDst ) && ( _dst <= _prec ) )
          {
            _uid    = _shape.Uid ;
            _minDst = _dst ;
          }
        }
      }

      if( _uid != -1 )
      {
        _shp = SourceLayer.GetShape( _uid ) ;
        if( ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc )
        {
          // If the address comes out empty, typically because the side's fields hold nothing, the
          // opposite side is tried. Side -1 becomes 1, and any other side becomes -1.
          _address = FormatAddress( _uid, _pos.Numerator, InterpolateHouseNumber( ref _pos, this, ref _shp ) ) ;
          if( String.IsNullOrEmpty( _address ) )
          {
            if( _pos.Numerator == -1 )
              _pos.Numerator = 1 ;
            else
              _pos.Numerator = -1 ;
            _address = FormatAddress( _uid, _pos.Numerator, InterpolateHouseNumber( ref _pos, this, ref _shp ) ) ;
          }
        }
        else if( ShapeType == DRAROVEL_ShapeType.gisShapeTypePoint )
        {
          // Point shapes use BuildAddress, which reads the right-hand fields with no house number.
          _address = BuildAddress( _uid ) ;
        }
      }

      return _minDst ;
    }

#region Internals

    /// <summary>
    ///   Escape single quotes of a value placed into a query.
    /// </summary>
    private static string escapeQuotes(
      string _value
    )
    {
      // Replaces each single quote with a resource string before the value goes into a query. Null
      // or empty input gives "".
      string _result = "" ;

      if( String.IsNullOrEmpty( _value ) )
        return _result ;

      foreach( char _ch in _value )
      {
        if( _ch == '\'' )
          _result += ResourceStrings.ResolveString( 645980 ) ;
        else
          _result += _ch.ToString() ;
      }

      return _result ;
    }

    /// <summary>
    ///   Split the list of unique fields.
    /// </summary>
    private static void SplitUniqueFields(
      ref IndexHolder _pos,
      DRAROVEL_Geocoding  _geocode,
      string          _value
    )
    {
      // Replaces FieldNames with the separator-delimited pieces of the value. Empty pieces are
      // skipped, so a, separator, separator, b gives [a, b]. The last piece is added after the
      // loop.
      string _item ;

      _geocode.FieldNames.Clear() ;
      _pos.Index = DelphiSystem.Pos( ResourceStrings.ResolveString( 645122 ), _value ) ;
      while( _pos.Index > GisDefs.StringFirst() - 1 )
      {
        _item = DelphiSystem.CopyStringPart( _value, GisDefs.StringFirst(), _pos.Index - GisDefs.StringFirst() ) ;
        if( !String.IsNullOrEmpty( _item ) )
          _geocode.FieldNames.Add( _item ) ;
        _value = DelphiSystem.CopyStringPart( _value, _pos.Index + 1, GisDefs.StringLast( _value ) - _pos.Index ) ;
        _pos.Index = DelphiSystem.Pos( ResourceStrings.ResolveString( 645128 ), _value ) ;
      }
      if( !String.IsNullOrEmpty( _value ) )
        _geocode.FieldNames.Add( _value ) ;
    }

    /// <summary>
    ///   Merge the format definitions into the language definitions.
    /// </summary>
    private static void MergeFormulas(
      DRAROVEL_Geocoding _geocode,
      ref IniFiles2  _ini
    )
    {
      // Applies each Primary section to Secondary. The alias section is replaced and re-parsed
      // into mappings, and three named sections are replaced. Any other section is overlaid key by
      // key.
      TStrings _current  = new TStringList() ;
      TStrings _values   = new TStringList() ;
      TStrings _sections = new TStringList() ;
      string   _section, _key, _value ;
      int      _s, _c ;
      object   _obj ;

      _ini.Primary.ReadSections( _sections ) ;
      for( _s = 0 ; _s < _sections.Count ; _s++ )
      {
        _section = _sections.get_Strings( _s ) ;
        _ini.Primary.ReadSectionValues( _section, _values ) ;
        // Only non-empty values are written. The mappings are rebuilt from Primary's values, empty
        // ones included, replacing the mappings from earlier sources.
        if( _section == ResourceStrings.ResolveString( 645134 ) )
        {
          _ini.Secondary.EraseSection( _section ) ;
          for( _c = 0 ; _c < _values.Count ; _c++ )
          {
            _key   = _values.get_Names( _c ) ;
            _value = _values.get_Values( _key ) ;
            if( !String.IsNullOrEmpty( _value ) )
              _ini.Secondary.WriteString( _section, _key, _value ) ;
          }
          _geocode.ParseFieldMappings( _values ) ;
        }
        else if( _section == ResourceStrings.ResolveString( 645150 ) )
        {
          _ini.Secondary.EraseSection( _section ) ;
          for( _c = 0 ; _c < _values.Count ; _c++ )
          {
            _key   = _values.get_Names( _c ) ;
            _value = _values.get_Values( _key ) ;
            if( !String.IsNullOrEmpty( _value ) )
              _ini.Secondary.WriteString( _section, _key, _value ) ;
          }
        }
        else if( ( _section == ResourceStrings.ResolveString( 645172 ) ) ||
                 ( _section == ResourceStrings.ResolveString( 645188 ) ) )
        {
          _ini.Secondary.EraseSection( _section ) ;
          for( _c = 0 ; _c < _values.Count ; _c++ )
          {
            _key   = _values.get_Names( _c ) ;
            _value = _values.get_Values( _key ) ;
            _ini.Secondary.WriteString( _section, _key, _value ) ;
          }
        }
        else
        {
          // Overlay: each key from Primary deletes the existing key, then writes the new value if
          // it is non-empty. An empty value in the overlay removes that key from Secondary.
          _ini.Secondary.ReadSectionValues( _section, _current ) ;
          for( _c = 0 ; _c < _values.Count ; _c++ )
          {
            _key   = _values.get_Names( _c ) ;
            _value = _values.get_Values( _key ) ;
            if( _current.IndexOfName( _key ) > -1 )
              _ini.Secondary.DeleteKey( _section, _key ) ;
            if( !String.IsNullOrEmpty( _value ) )
              _ini.Secondary.WriteString( _section, _key, _value ) ;
          }
        }
      }

      _obj = _current ;
      GisDefs.FreeObject( ref _obj ) ;
      _obj = _values ;
      GisDefs.FreeObject( ref _obj ) ;
      _obj = _sections ;
      GisDefs.FreeObject( ref _obj ) ;
    }

    /// <summary>
    ///   Register a crossing of two streets.
    /// </summary>
    private static void AddCrossing(
      DRAROVEL_Geocoding _geocode,
      int            _uid1,
      int            _uid2,
      DRAROVEL_Point     _ptg
    )
    {
      // Skips a pair whose arcs share the road-name value, since two pieces of one street touching
      // are not a crossing. It then appends one entry to each result list.
      int _f ;

      if( Object.Equals( _geocode.SourceLayer.GetField( _uid1, _geocode.RoadNameText ),
                         _geocode.SourceLayer.GetField( _uid2, _geocode.RoadNameText ) ) )
        return ;

      // The duplicate test compares only the point, so a second pair meeting at an already stored
      // point is dropped.
      for( _f = _geocode.PointList.Count - 1 ; _f >= 0 ; _f-- )
      {
        if( GisDefs.GisIsSamePoint( ( _geocode.PointList[ _f ] as PointBox ).Point, _ptg ) )
          return ;
      }

      _geocode.UidList.Add( new IntValueBox( _uid1 ) ) ;
      _geocode.UidExList.Add( new IntValueBox( _uid2 ) ) ;
      _geocode.PointList.Add( new PointBox( _ptg ) ) ;
      // The readable text formats both road names. QueryExList gets an empty entry to keep the
      // lists parallel.
      _geocode.QueryList.Add( SysUtils.Format( ResourceStrings.ResolveString( 645204 ),
                                               new object[]{ _geocode.SourceLayer.GetField( _uid1, _geocode.RoadNameText ),
                                                             _geocode.SourceLayer.GetField( _uid2, _geocode.RoadNameText ) } ) ) ;
      _geocode.QueryExList.Add( "" ) ;
    }

    /// <summary>
    ///   Compute the position on the arc and compute the offset length.
    /// </summary>
    private static double computeLength(
      DRAROVEL_Geocoding _geocode,
      double         _len,
      double         _scale
    )
    {
      // Turns a fraction into a distance along the arc, keeping 1.5 times the offset away from
      // each end. Example: length 100, offset 4 gives a margin of 6. Scale 0.02 gives 2, raised to
      // 6; 0.97 gives 97, lowered to 94; 0.5 gives 50. A zero offset, an arc shorter than 12 or a
      // negative scale gives the midpoint, 50.
      double _l  = _scale ;
      double _dl = 1.5 * _geocode.OffsetValue ;

      if( _dl == 0 )
        _l = _len / 2 ;
      else if( ( _len < 2 * _dl ) || ( _l < 0 ) )
        _l = _len / 2 ;
      else if( _l * _len < _dl )
        _l = _dl ;
      else if( _l * _len > _len - _dl )
        _l = _len - _dl ;
      else
        _l = _l * _len ;

      return _l ;
    }

    /// <summary>
    ///   Add to the result layer the arc split at the found position
    ///   and the connector to the result point.
    /// </summary>
    private static void AddSplitShapes(
      DRAROVEL_Geocoding _geocode,
      DRAROVEL_ShapeArc  _arc,
      double         _l,
      int            _side,
      DRAROVEL_Point     _ptg
    )
    {
      DRAROVEL_Shape _shp ;
      DRAROVEL_Point _prev, _cur ;
      double     _dist ;
      int        _size, _split, _c ;

      // Only part 0 of the arc is split.
      if( _arc.GetNumParts() < 0 )
        return ;
      _size = _arc.GetPartSize( 0 ) ;
      if( _size < 0 )
        return ;

      // _split becomes the first vertex at or beyond _l. Example: vertices at cumulative distances
      // 0, 30, 60 and 100 with _l=50. Vertex 1 at 30 stays in the first piece, and vertex 2 at 60
      // sets _split=2. The pieces are v0, v1, P(50) and P(50), v2, v3.
      _split = 0 ;
      // Projection locks on the arc and on the new shapes keep all coordinates in one system while
      // points are copied.
      _arc.Lock( DRAROVEL_Lock.gisLockProjection ) ;
      try
      {
        // AddShape copies the arc, keeping its attributes. Reset then clears the geometry so it
        // can be rebuilt as the first piece.
        _shp = _geocode.GeocodedLayer.AddShape( _arc, true ) ;
        _shp.Lock( DRAROVEL_Lock.gisLockProjection ) ;
        try
        {
          // TagInternal 1 marks split pieces and 2 marks connectors. Crossing searches skip arcs
          // with a nonzero tag.
          _shp.TagInternal = 1 ;
          _shp.Reset() ;
          _shp.AddPart() ;
          _dist = 0 ;
          _prev = _arc.GetPoint( 0, 0 ) ;
          _shp.AddPoint( _prev ) ;
          for( _c = 1 ; _c <= _size - 1 ; _c++ )
          {
            _cur = _arc.GetPoint( 0, _c ) ;
            _dist += GisDefs.GisPoint2Point( _prev, _cur ) ;
            if( _dist < _l )
            {
              _shp.AddPoint( _cur ) ;
              _prev = _cur ;
            }
            else
            {
              _split = _c ;
              break ;
            }
          }
          _shp.AddPoint( _arc.GetPointOnLine( _l, 0 ) ) ;
        }
        finally
        {
          _shp.Unlock() ;
        }

        // The second piece starts at the split point and continues from vertex _split to the end
        // of part 0.
        _shp = _geocode.GeocodedLayer.AddShape( _arc, true ) ;
        _shp.Lock( DRAROVEL_Lock.gisLockProjection ) ;
        try
        {
          _shp.TagInternal = 1 ;
          _shp.Reset() ;
          _shp.AddPart() ;
          _shp.AddPoint( _arc.GetPointOnLine( _l, 0 ) ) ;
          for( _c = _split ; _c <= _size - 1 ; _c++ )
          {
            _shp.AddPoint( _arc.GetPoint( 0, _c ) ) ;
          }
        }
        finally
        {
          _shp.Unlock() ;
        }
      }
      finally
      {
        _arc.Unlock() ;
      }

      // Side results also get a two-point connector from the split point on the arc to the offset
      // result point.
      if( ( _side == 1 ) || ( _side == -1 ) )
      {
        _arc.Lock( DRAROVEL_Lock.gisLockProjection ) ;
        try
        {
          _shp = _geocode.GeocodedLayer.CreateShape( DRAROVEL_ShapeType.gisShapeTypeArc ) ;
          _shp.Lock( DRAROVEL_Lock.gisLockProjection ) ;
          try
          {
            _shp.TagInternal = 2 ;
            _shp.AddPart() ;
            _shp.AddPoint( _arc.GetPointOnLine( _l, 0 ) ) ;
            _shp.AddPoint( _ptg ) ;
          }
          finally
          {
            _shp.Unlock() ;
          }
        }
        finally
        {
          _arc.Unlock() ;
        }
      }
    }

    /// <summary>
    ///   Store the result found on an arc by the street range search.
    /// </summary>
    private static void AddArcResult(
      DRAROVEL_Geocoding  _geocode,
      ref ShapeRecord _rec
    )
    {
      // Stores one street-range result. It places the point at the computed length, offset by
      // side, and appends one entry to every result list. When adding to the layer, it also builds
      // the split shapes once per text and arc.
      DRAROVEL_Point _ptg ;
      double     _l ;
      string     _text, _key ;
      int        _dummy = 0 ;

      _rec.Arc = _rec.Shape as DRAROVEL_ShapeArc ;
      if( _rec.Arc == null )
        return ;

      // IsVisible is the flag ParseStreetRange uses to skip its fallback. ShapeIndex is its result
      // count.
      _rec.IsVisible  = true ;
      _rec.ShapeIndex = _rec.ShapeIndex + 1 ;
      _rec.Arc.Lock( DRAROVEL_Lock.gisLockProjection ) ;
      try
      {
        _l = computeLength( _geocode, _rec.Arc.Length(), _rec.Scale ) ;
        // Side -1 puts the point at a negative offset, side 1 at a positive one, and side 0 on the
        // line.
        switch( _rec.Side )
        {
          case -1 :
            _ptg = _rec.Arc.GetPointOnLine( _l, -_geocode.OffsetValue ) ;
            break ;
          case 1 :
            _ptg = _rec.Arc.GetPointOnLine( _l, _geocode.OffsetValue ) ;
            break ;
          default :
            _ptg = _rec.Arc.GetPointOnLine( _l, 0 ) ;
            break ;
        }
      }
      finally
      {
        _rec.Arc.Unlock() ;
      }

      _geocode.UidList.Add( new IntValueBox( _rec.Shape.Uid ) ) ;
      if( _rec.Side == 0 )
        _geocode.UidExList.Add( new IntValueBox( -2 ) ) ;
      else
        _geocode.UidExList.Add( new IntValueBox( -1 ) ) ;
      _geocode.PointList.Add( new PointBox( _ptg ) ) ;

      // Side results format the road name with the number. Centerline results format the road name
      // alone.
      if( _rec.Side != 0 )
        _text = SysUtils.Format( ResourceStrings.ResolveString( 645222 ),
                                 new object[]{ _rec.Arc.GetField( _geocode.RoadNameText ), _rec.Column } ) ;
      else
        _text = SysUtils.Format( ResourceStrings.ResolveString( 645236 ),
                                 new object[]{ _rec.Arc.GetField( _geocode.RoadNameText ) } ) ;
      _geocode.QueryList.Add( _text ) ;
      _geocode.QueryExList.Add( "" ) ;

      if( _rec.IsSelected )
      {
        // The key is the upper-cased result text, a resource separator and the arc uid. Find
        // returns true for an existing key, so split shapes are built only once per key.
        _key = String.Concat( String.IsNullOrEmpty( _text ) ? "" : _text.ToUpper(),
                              ResourceStrings.ResolveString( 645244 ),
                              _rec.Arc.Uid.ToString() ) ;
        if( !_geocode.SeenKeys.Find( _key, ref _dummy ) )
        {
          _geocode.SeenKeys.Add( _key ) ;
          AddSplitShapes( _geocode, _rec.Arc, _l, _rec.Side, _ptg ) ;
        }
      }
    }

    /// <summary>
    ///   Get the field mapped to the alias for the side of the street.
    /// </summary>
    private static string GetMappedField(
      ref IndexPair  _pair,
      DRAROVEL_Geocoding _geocode,
      string         _alias
    )
    {
      // Returns the left field for an arc on side -1, and the right field otherwise, including for
      // point shapes. An alias without a mapping gives "".
      StringRecord _map ;
      string       _result = "" ;
      int          _h ;

      for( _h = 0 ; _h < _geocode.FieldMappings.Count ; _h++ )
      {
        _map = _geocode.FieldMappings[ _h ] as StringRecord ;
        if( _map.FirstText == _alias )
        {
          if( ( _geocode.SourceLayer.GetShape( _pair.First ) is DRAROVEL_ShapeArc ) && ( _pair.Second == -1 ) )
            _result = _map.SecondText ;
          else
            _result = _map.FourthText ;
          break ;
        }
      }

      return _result ;
    }

    /// <summary>
    ///   Register a crossing found by resolved addresses.
    /// </summary>
    private static void AddCrossingEx(
      ref FeatureRecord _rec,
      DRAROVEL_Geocoding    _geocode,
      int               _uid1,
      int               _uid2,
      DRAROVEL_Point        _ptg
    )
    {
      // Stores a crossing found through resolved addresses. If both arcs agree on every unique
      // field, they are treated as one street. With FieldNames [A, B], equal A and B returns
      // early, while a different A continues. An empty FieldNames never returns here.
      string _text, _val ;
      int    _h ;

      for( _h = 0 ; _h < _geocode.FieldNames.Count ; _h++ )
      {
        if( !Object.Equals( _geocode.SourceLayer.GetField( _uid1, _geocode.FieldNames.get_Strings( _h ) ),
                            _geocode.SourceLayer.GetField( _uid2, _geocode.FieldNames.get_Strings( _h ) ) ) )
          break ;
        if( _h == _geocode.FieldNames.Count - 1 )
          return ;
      }

      // Skips an entry with the same arc pair and point. MatchCrossings replays earlier
      // candidates, and this check keeps them from being stored twice.
      for( _h = _geocode.UidList.Count - 1 ; _h >= 0 ; _h-- )
      {
        if( ( ( _geocode.UidList[ _h ] as IntValueBox ).Value == _uid1 ) &&
            ( ( _geocode.UidExList[ _h ] as IntValueBox ).Value == _uid2 ) &&
            GisDefs.GisIsSamePoint( ( _geocode.PointList[ _h ] as PointBox ).Point, _ptg ) )
          return ;
      }

      _geocode.UidList.Add( new IntValueBox( _uid1 ) ) ;
      _geocode.UidExList.Add( new IntValueBox( _uid2 ) ) ;
      _geocode.PointList.Add( new PointBox( _ptg ) ) ;
      // The readable text joins both arcs' BuildAddress output with a resource separator.
      _geocode.QueryList.Add( String.Concat( _geocode.BuildAddress( _uid1 ),
                                             ResourceStrings.ResolveString( 645258 ),
                                             _geocode.BuildAddress( _uid2 ) ) ) ;

      // Extended text lists each alias with its value from the first arc, then, after a resource
      // separator, the same for the second arc. The house-number alias writes fixed pieces with no
      // value. Separate left and right fields give two entries, the same field gives one.
      _text = "" ;
      for( _h = 0 ; _h < _geocode.FieldMappings.Count ; _h++ )
      {
        // _rec.Layer is reused as scratch here. ResolveLists sets it again for each address before
        // reading it.
        _rec.Layer = _geocode.FieldMappings[ _h ] as StringRecord ;
        if( _rec.Layer.FirstText == _geocode.HouseNumberText )
        {
          _text = String.Concat( _text, _rec.Layer.FirstText, ResourceStrings.ResolveString( 645268 ), ResourceStrings.ResolveString( 645278 ) ) ;
          _text = String.Concat( _text, _rec.Layer.FirstText, ResourceStrings.ResolveString( 645284 ), ResourceStrings.ResolveString( 645294 ) ) ;
        }
        else
        {
          _val = GisDefs.VarToString( _geocode.SourceLayer.GetField( _uid1, _rec.Layer.SecondText ) ) ;
          if( _rec.Layer.SecondText == _rec.Layer.FourthText )
          {
            _text = String.Concat( _text, _rec.Layer.FirstText, ResourceStrings.ResolveString( 645300 ), _val, ResourceStrings.ResolveString( 645306 ) ) ;
          }
          else
          {
            _text = String.Concat( _text, _rec.Layer.FirstText, ResourceStrings.ResolveString( 645312 ), _val, ResourceStrings.ResolveString( 645322 ) ) ;
            _val = GisDefs.VarToString( _geocode.SourceLayer.GetField( _uid1, _rec.Layer.FourthText ) ) ;
            _text = String.Concat( _text, _rec.Layer.FirstText, ResourceStrings.ResolveString( 645328 ), _val, ResourceStrings.ResolveString( 645338 ) ) ;
          }
        }
      }

      _text += ResourceStrings.ResolveString( 645344 ) ;

      for( _h = 0 ; _h < _geocode.FieldMappings.Count ; _h++ )
      {
        _rec.Layer = _geocode.FieldMappings[ _h ] as StringRecord ;
        if( _rec.Layer.FirstText == _geocode.HouseNumberText )
        {
          _text = String.Concat( _text, _rec.Layer.FirstText, ResourceStrings.ResolveString( 645352 ), ResourceStrings.ResolveString( 645362 ) ) ;
          _text = String.Concat( _text, _rec.Layer.FirstText, ResourceStrings.ResolveString( 645368 ), ResourceStrings.ResolveString( 645378 ) ) ;
        }
        else
        {
          _val = GisDefs.VarToString( _geocode.SourceLayer.GetField( _uid2, _rec.Layer.SecondText ) ) ;
          if( _rec.Layer.SecondText == _rec.Layer.FourthText )
          {
            _text = String.Concat( _text, _rec.Layer.FirstText, ResourceStrings.ResolveString( 645384 ), _val, ResourceStrings.ResolveString( 645390 ) ) ;
          }
          else
          {
            _text = String.Concat( _text, _rec.Layer.FirstText, ResourceStrings.ResolveString( 645396 ), _val, ResourceStrings.ResolveString( 645406 ) ) ;
            _val = GisDefs.VarToString( _geocode.SourceLayer.GetField( _uid2, _rec.Layer.FourthText ) ) ;
            _text = String.Concat( _text, _rec.Layer.FirstText, ResourceStrings.ResolveString( 645412 ), _val, ResourceStrings.ResolveString( 645422 ) ) ;
          }
        }
      }

      _geocode.QueryExList.Add( _text ) ;
    }

    /// <summary>
    ///   Append a condition for a resolved address component to a query.
    /// </summary>
    private static void AppendCondition(
      DRAROVEL_Geocoding    _geocode,
      ref FeatureRecord _rec,
      ref string        _query,
      string            _field
    )
    {
      // Adds one condition for the current component to _query, joined to earlier ones with a
      // resource string. Street and city values honor '*' wildcards. Multi-value components become
      // a grouped list. House numbers add nothing. Caption must be non-empty, because its first
      // and last characters are read.
      string _cond ;
      int    _f ;

      if( ( _rec.Layer.FirstText == _geocode.StreetNameText ) || ( _rec.Layer.FirstText == _geocode.CityNameText ) )
      {
        // Leading and trailing '*' select one of three patterns and are cut from the value, so
        // *Main*, *Main and Main* each pass Main. Without stars, IsHidden chooses the
        // extended-scope pattern over the type-dependent format.
        if( ( _rec.Caption[ GisDefs.StringFirst() - 1 ] == '*' ) &&
            ( _rec.Caption[ GisDefs.StringLast( _rec.Caption ) - 1 ] == '*' ) )
          _cond = SysUtils.Format( ResourceStrings.ResolveString( 645428 ),
                                   new object[]{ _field, escapeQuotes( DelphiSystem.CopyStringPart( _rec.Caption, GisDefs.StringFirst() + 1, _rec.Caption.Length - 2 ) ) } ) ;
        else if( _rec.Caption[ GisDefs.StringFirst() - 1 ] == '*' )
          _cond = SysUtils.Format( ResourceStrings.ResolveString( 645468 ),
                                   new object[]{ _field, escapeQuotes( DelphiSystem.CopyStringPart( _rec.Caption, GisDefs.StringFirst() + 1, _rec.Caption.Length - 1 ) ) } ) ;
        else if( _rec.Caption[ GisDefs.StringLast( _rec.Caption ) - 1 ] == '*' )
          _cond = SysUtils.Format( ResourceStrings.ResolveString( 645504 ),
                                   new object[]{ _field, escapeQuotes( DelphiSystem.CopyStringPart( _rec.Caption, GisDefs.StringFirst(), _rec.Caption.Length - 1 ) ) } ) ;
        else if( _rec.IsHidden )
          _cond = SysUtils.Format( ResourceStrings.ResolveString( 645540 ),
                                   new object[]{ _field, escapeQuotes( _rec.Caption ) } ) ;
        else
          _cond = SysUtils.Format( _geocode.GetFieldQuote( _field ),
                                   new object[]{ _field, escapeQuotes( _rec.Caption ) } ) ;

        if( String.IsNullOrEmpty( _query ) )
          _query = _cond ;
        else
          _query = String.Concat( _query, ResourceStrings.ResolveString( 645576 ), _cond ) ;
      }
      else if( _rec.Layer.FirstText != _geocode.HouseNumberText )
      {
        // A value containing the separator is split piece by piece. Each piece is formatted with
        // the field's quote format and joined to the next with resource strings, and the remainder
        // after the last separator closes the group.
        _f = DelphiSystem.Pos( ResourceStrings.ResolveString( 645590 ), _rec.Caption ) ;
        if( _f > GisDefs.StringFirst() - 1 )
        {
          _cond = "" ;
          do
          {
            if( String.IsNullOrEmpty( _cond ) )
              _cond = ResourceStrings.ResolveString( 645596 ) ;
            else
              _cond += ResourceStrings.ResolveString( 645602 ) ;
            _cond = String.Concat( _cond,
                                   SysUtils.Format( _geocode.GetFieldQuote( _field ),
                                                    new object[]{ _field,
                                                                  escapeQuotes( DelphiSystem.CopyStringPart( _rec.Caption, GisDefs.StringFirst(), _f - GisDefs.StringFirst() ) ) } ) ) ;
            _rec.Caption = DelphiSystem.CopyStringPart( _rec.Caption, _f + 1, GisDefs.StringLast( _rec.Caption ) - _f ) ;
            _f = DelphiSystem.Pos( ResourceStrings.ResolveString( 645614 ), _rec.Caption ) ;
          }
          while( _f != GisDefs.StringFirst() - 1 ) ;
          _cond = String.Concat( _cond, ResourceStrings.ResolveString( 645620 ),
                                 SysUtils.Format( _geocode.GetFieldQuote( _field ),
                                                  new object[]{ _field, escapeQuotes( _rec.Caption ) } ) ) ;
          _cond += ResourceStrings.ResolveString( 645632 ) ;
        }
        else
        {
          _cond = SysUtils.Format( _geocode.GetFieldQuote( _field ),
                                   new object[]{ _field, escapeQuotes( _rec.Caption ) } ) ;
        }

        if( String.IsNullOrEmpty( _query ) )
          _query = _cond ;
        else
          _query = String.Concat( _query, ResourceStrings.ResolveString( 645638 ), _cond ) ;
      }
    }

    /// <summary>
    ///   Collect end points of arcs returned by a query.
    /// </summary>
    private static void CollectEndPoints(
      ref FeatureRecord _rec,
      DRAROVEL_Geocoding    _geocode,
      string            _query
    )
    {
      DRAROVEL_LayerVectorEnumerator _en ;

      // Adds both end points of each untagged arc matched by the query to Style, keyed by arc uid,
      // for MatchCrossings to look up.
      _en = _geocode.SourceLayer.Loop( GisDefs.GisWholeWorld(), _query ).GetEnumerator() ;
      while( _en.MoveNext() )
      {
        _rec.Geometry = _en.GetCurrent() ;
        if( ( _geocode.SourceLayer.Viewer != null ) && _geocode.SourceLayer.Viewer.HourglassShake() )
          break ;
        if( _rec.Geometry is DRAROVEL_ShapeArc )
        {
          _rec.ArcShape = (DRAROVEL_ShapeArc)_rec.Geometry ;
          if( _rec.ArcShape.TagInternal == 0 )
          {
            _rec.CurrentPoint = _rec.ArcShape.GetPoint( 0, 0 ) ;
            _rec.Style.AddOrderedPoint( _rec.CurrentPoint, _rec.ArcShape.Uid ) ;
            _rec.CurrentPoint = _rec.ArcShape.GetPoint( _rec.ArcShape.GetNumParts() - 1,
                                                        _rec.ArcShape.GetPartSize( _rec.ArcShape.GetNumParts() - 1 ) - 1 ) ;
            _rec.Style.AddOrderedPoint( _rec.CurrentPoint, _rec.ArcShape.Uid ) ;
          }
        }
      }
    }

    /// <summary>
    ///   Find arcs returned by a query which touch the collected end points.
    /// </summary>
    private static void MatchCrossings(
      ref FeatureRecord _rec,
      DRAROVEL_Geocoding    _geocode,
      string            _query
    )
    {
      // For each arc of the second street, the first-street arcs sharing either end point are
      // recorded in Projection. Projection persists across calls within ResolveLists, so every
      // call replays all earlier candidates through AddCrossingEx, which skips those already
      // stored.
      DRAROVEL_LayerVectorEnumerator _en ;
      IndexedPoint _item ;
      object       _obj ;
      int          _e ;

      _en = _geocode.SourceLayer.Loop( GisDefs.GisWholeWorld(), _query ).GetEnumerator() ;
      while( _en.MoveNext() )
      {
        _rec.Geometry = _en.GetCurrent() ;
        if( ( _geocode.SourceLayer.Viewer != null ) && _geocode.SourceLayer.Viewer.HourglassShake() )
          break ;
        if( !( _rec.Geometry is DRAROVEL_ShapeArc ) )
          continue ;

        _rec.ArcShape = (DRAROVEL_ShapeArc)_rec.Geometry ;
        _rec.CurrentPoint = _rec.ArcShape.GetPoint( 0, 0 ) ;
        _rec.Tags = new TStringList() ;
        _rec.Style.FillValuesAtPoint( _rec.CurrentPoint, ref _rec.Tags ) ;
        for( _e = 0 ; _e < _rec.Tags.Count ; _e++ )
        {
          _rec.Projection.AddPoint( _rec.CurrentPoint, SysUtils.StrToInt( _rec.Tags.get_Strings( _e ) ), _rec.ArcShape.Uid ) ;
          // With first-match mode, only one candidate per end point is recorded, and the loop
          // stops once Projection is non-empty.
          if( _rec.IsDirty )
            break ;
        }

        _rec.CurrentPoint = _rec.ArcShape.GetPoint( _rec.ArcShape.GetNumParts() - 1,
                                                    _rec.ArcShape.GetPartSize( _rec.ArcShape.GetNumParts() - 1 ) - 1 ) ;
        _rec.Tags.Clear() ;
        _rec.Style.FillValuesAtPoint( _rec.CurrentPoint, ref _rec.Tags ) ;
        for( _e = 0 ; _e < _rec.Tags.Count ; _e++ )
        {
          _rec.Projection.AddPoint( _rec.CurrentPoint, SysUtils.StrToInt( _rec.Tags.get_Strings( _e ) ), _rec.ArcShape.Uid ) ;
          if( _rec.IsDirty )
            break ;
        }

        _obj = _rec.Tags ;
        GisDefs.FreeObject( ref _obj ) ;
        _rec.Tags = _obj as TStrings ;

        if( ( _rec.Projection.Count > 0 ) && _rec.IsDirty )
          break ;
      }

      // Each entry carries the first arc's uid in Index, the second arc's uid in Value, and the
      // crossing point.
      for( _e = 0 ; _e < _rec.Projection.Count ; _e++ )
      {
        _item = _rec.Projection[ _e ] as IndexedPoint ;
        AddCrossingEx( ref _rec, _geocode, _item.Index, _item.Value, _item.Point ) ;
        if( _rec.IsDirty )
          break ;
      }
    }

    /// <summary>
    ///   Store the result found on an arc by resolved addresses.
    /// </summary>
    private static void AddArcResultEx(
      DRAROVEL_Geocoding   _geocode,
      ref QueryContext _ctx
    )
    {
      // Stores an arc result from the ParseEx path. It places the point using Weight and side
      // Limit, rejects arcs already in UidList, appends one entry to each list, and optionally
      // adds split shapes. IsActive and FoundCount change only when something is stored.
      DRAROVEL_Point _ptg ;
      double     _len, _l ;
      string     _text, _val, _key ;
      int        _dummy = 0 ;
      int        _e ;

      _ctx.Source = _ctx.Target ;
      if( _ctx.Source == null )
        return ;

      _ctx.Source.Lock( DRAROVEL_Lock.gisLockProjection ) ;
      try
      {
        _len = _ctx.Source.Length() ;
      }
      finally
      {
        _ctx.Source.Unlock() ;
      }

      // Weight is the fraction from RunQuery, or 0.5 without a house number. computeLength applies
      // the end margin.
      _l = computeLength( _geocode, _len, _ctx.Weight ) ;
      switch( _ctx.Limit )
      {
        case -1 :
          _ptg = ( _ctx.Source as DRAROVEL_ShapeArc ).GetPointOnLine( _l, -_geocode.OffsetValue ) ;
          break ;
        case 1 :
          _ptg = ( _ctx.Source as DRAROVEL_ShapeArc ).GetPointOnLine( _l, _geocode.OffsetValue ) ;
          break ;
        default :
          _ptg = ( _ctx.Source as DRAROVEL_ShapeArc ).GetPointOnLine( _l, 0 ) ;
          break ;
      }

      // One result per arc uid per search. In RunQuery, once an arc's centered result is stored,
      // its side results are dropped here.
      for( _e = 0 ; _e < _geocode.UidList.Count ; _e++ )
      {
        if( ( _geocode.UidList[ _e ] as IntValueBox ).Value == _ctx.Target.Uid )
          return ;
      }

      _ctx.IsActive   = true ;
      _ctx.FoundCount = _ctx.FoundCount + 1 ;
      _geocode.UidList.Add( new IntValueBox( _ctx.Target.Uid ) ) ;
      if( _ctx.Limit == 0 )
        _geocode.UidExList.Add( new IntValueBox( -2 ) ) ;
      else
        _geocode.UidExList.Add( new IntValueBox( -1 ) ) ;
      _geocode.PointList.Add( new PointBox( _ptg ) ) ;
      // FormatAddress receives the side and Size, the requested house number, so the text shows
      // the number on that side.
      _geocode.QueryList.Add( _geocode.FormatAddress( _ctx.Target.Uid, _ctx.Limit, _ctx.Size ) ) ;

      _text = "" ;
      for( _e = 0 ; _e < _geocode.FieldMappings.Count ; _e++ )
      {
        _ctx.Match = _geocode.FieldMappings[ _e ] as StringRecord ;
        if( _ctx.Match.FirstText == _geocode.HouseNumberText )
        {
          // With a house number (Row 1), the number is written for each side whose range contains
          // it. Without one, the house alias writes fixed pieces.
          if( _ctx.Row == 1 )
          {
            _val = _ctx.Size.ToString() ;
            if( ( ( _ctx.Size >= _ctx.Column ) && ( _ctx.Size <= _ctx.Line   ) ) ||
                ( ( _ctx.Size >= _ctx.Line   ) && ( _ctx.Size <= _ctx.Column ) ) )
              _text = String.Concat( _text, _ctx.Match.FirstText, ResourceStrings.ResolveString( 645652 ), _val, ResourceStrings.ResolveString( 645662 ) ) ;
            if( ( ( _ctx.Size >= _ctx.Depth ) && ( _ctx.Size <= _ctx.Level ) ) ||
                ( ( _ctx.Size >= _ctx.Level ) && ( _ctx.Size <= _ctx.Depth ) ) )
              _text = String.Concat( _text, _ctx.Match.FirstText, ResourceStrings.ResolveString( 645668 ), _val, ResourceStrings.ResolveString( 645678 ) ) ;
          }
          else
          {
            _text = String.Concat( _text, _ctx.Match.FirstText, ResourceStrings.ResolveString( 645684 ), ResourceStrings.ResolveString( 645694 ) ) ;
            _text = String.Concat( _text, _ctx.Match.FirstText, ResourceStrings.ResolveString( 645700 ), ResourceStrings.ResolveString( 645710 ) ) ;
          }
        }
        else
        {
          _val = GisDefs.VarToString( _ctx.Source.GetField( _ctx.Match.SecondText ) ) ;
          if( _ctx.Match.SecondText == _ctx.Match.FourthText )
          {
            _text = String.Concat( _text, _ctx.Match.FirstText, ResourceStrings.ResolveString( 645716 ), _val, ResourceStrings.ResolveString( 645722 ) ) ;
          }
          else
          {
            _text = String.Concat( _text, _ctx.Match.FirstText, ResourceStrings.ResolveString( 645728 ), _val, ResourceStrings.ResolveString( 645738 ) ) ;
            _val = GisDefs.VarToString( _ctx.Source.GetField( _ctx.Match.FourthText ) ) ;
            _text = String.Concat( _text, _ctx.Match.FirstText, ResourceStrings.ResolveString( 645744 ), _val, ResourceStrings.ResolveString( 645754 ) ) ;
          }
        }
      }
      _geocode.QueryExList.Add( _text ) ;

      // As in AddArcResult, split shapes are built once per upper-cased text and arc uid.
      if( _ctx.IsDirty )
      {
        _key = String.Concat( String.IsNullOrEmpty( _text ) ? "" : _text.ToUpper(),
                              ResourceStrings.ResolveString( 645760 ),
                              _ctx.Source.Uid.ToString() ) ;
        if( !_geocode.SeenKeys.Find( _key, ref _dummy ) )
        {
          _geocode.SeenKeys.Add( _key ) ;
          AddSplitShapes( _geocode, _ctx.Source as DRAROVEL_ShapeArc, _l, _ctx.Limit, _ptg ) ;
        }
      }
    }

    /// <summary>
    ///   Store the result found on a point.
    /// </summary>
    private static void AddPointResult(
      DRAROVEL_Geocoding   _geocode,
      ref QueryContext _ctx
    )
    {
      DRAROVEL_Point _ptg ;
      string     _text, _val ;
      int        _e ;

      // Stores every point shape it is given, with no duplicate check, using the shape's first
      // point and UidEx 0.
      _ctx.Source = _ctx.Target as DRAROVEL_ShapePoint ;
      if( _ctx.Source == null )
        return ;

      _ctx.IsActive   = true ;
      _ctx.FoundCount = _ctx.FoundCount + 1 ;
      _ptg = _ctx.Source.GetPoint( 0, 0 ) ;
      _geocode.UidList.Add( new IntValueBox( _ctx.Target.Uid ) ) ;
      _geocode.UidExList.Add( new IntValueBox( 0 ) ) ;
      _geocode.PointList.Add( new PointBox( _ptg ) ) ;
      _geocode.QueryList.Add( _geocode.BuildAddress( _ctx.Target.Uid ) ) ;

      _text = "" ;
      for( _e = 0 ; _e < _geocode.FieldMappings.Count ; _e++ )
      {
        _ctx.Match = _geocode.FieldMappings[ _e ] as StringRecord ;
        _val = GisDefs.VarToString( _ctx.Source.GetField( _ctx.Match.SecondText ) ) ;
        if( _ctx.Match.SecondText == _ctx.Match.FourthText )
        {
          _text = String.Concat( _text, _ctx.Match.FirstText, ResourceStrings.ResolveString( 645774 ), _val, ResourceStrings.ResolveString( 645780 ) ) ;
        }
        else
        {
          _text = String.Concat( _text, _ctx.Match.FirstText, ResourceStrings.ResolveString( 645786 ), _val, ResourceStrings.ResolveString( 645796 ) ) ;
          _val = GisDefs.VarToString( _ctx.Source.GetField( _ctx.Match.FourthText ) ) ;
          _text = String.Concat( _text, _ctx.Match.FirstText, ResourceStrings.ResolveString( 645802 ), _val, ResourceStrings.ResolveString( 645812 ) ) ;
        }
      }
      _geocode.QueryExList.Add( _text ) ;
    }

    /// <summary>
    ///   Append a street or city condition to a query.
    /// </summary>
    private static void AppendStreetCondition(
      DRAROVEL_Geocoding   _geocode,
      ref QueryContext _ctx,
      ref string       _query,
      string           _field
    )
    {
      // Escapes quotes in Title first, which changes the context's value, then picks a pattern.
      // Leading or trailing '*' select wildcard patterns with the stars cut off. Without stars,
      // IsReadOnly chooses the extended-scope pattern over the type-dependent format. Title must
      // be non-empty.
      string _cond ;

      EscapeQuotes( ref _ctx ) ;
      if( ( _ctx.Title[ GisDefs.StringFirst() - 1 ] == '*' ) &&
          ( _ctx.Title[ GisDefs.StringLast( _ctx.Title ) - 1 ] == '*' ) )
        _cond = SysUtils.Format( ResourceStrings.ResolveString( 645818 ),
                                 new object[]{ _field, DelphiSystem.CopyStringPart( _ctx.Title, GisDefs.StringFirst() + 1, _ctx.Title.Length - 2 ) } ) ;
      else if( _ctx.Title[ GisDefs.StringFirst() - 1 ] == '*' )
        _cond = SysUtils.Format( ResourceStrings.ResolveString( 645858 ),
                                 new object[]{ _field, DelphiSystem.CopyStringPart( _ctx.Title, GisDefs.StringFirst() + 1, _ctx.Title.Length - 1 ) } ) ;
      else if( _ctx.Title[ GisDefs.StringLast( _ctx.Title ) - 1 ] == '*' )
        _cond = SysUtils.Format( ResourceStrings.ResolveString( 645894 ),
                                 new object[]{ _field, DelphiSystem.CopyStringPart( _ctx.Title, GisDefs.StringFirst(), _ctx.Title.Length - 1 ) } ) ;
      else if( _ctx.IsReadOnly )
        _cond = SysUtils.Format( ResourceStrings.ResolveString( 645930 ), new object[]{ _field, _ctx.Title } ) ;
      else
        _cond = SysUtils.Format( _geocode.GetFieldQuote( _field ), new object[]{ _field, _ctx.Title } ) ;

      if( String.IsNullOrEmpty( _query ) )
        _query = _cond ;
      else
        _query = String.Concat( _query, ResourceStrings.ResolveString( 645966 ), _cond ) ;
    }

    /// <summary>
    ///   Escape single quotes of the current value.
    /// </summary>
    private static void EscapeQuotes(
      ref QueryContext _ctx
    )
    {
      // The context's value is overwritten with the escaped text.
      _ctx.Title = escapeQuotes( _ctx.Title ) ;
    }

    /// <summary>
    ///   Append a house number condition to a query.
    /// </summary>
    private static void AppendHouseCondition(
      ref QueryContext _ctx,
      DRAROVEL_Geocoding   _geocode,
      ref string       _query,
      string           _field
    )
    {
      string _cond ;

      // Exact match on the house field using the type-dependent quote format.
      _cond = SysUtils.Format( _geocode.GetFieldQuote( _field ), new object[]{ _field, escapeQuotes( _ctx.Title ) } ) ;
      if( String.IsNullOrEmpty( _query ) )
        _query = _cond ;
      else
        _query = String.Concat( _query, ResourceStrings.ResolveString( 645988 ), _cond ) ;
    }

    /// <summary>
    ///   Append a condition for a list of alternative values to a query.
    /// </summary>
    private static void AppendRangeCondition(
      DRAROVEL_Geocoding   _geocode,
      ref QueryContext _ctx,
      ref string       _query,
      string           _field
    )
    {
      string _cond ;
      int    _f ;

      // Splits Title on the separator, consuming it in place. Every piece but the last is
      // formatted and joined inside a group opened and closed by resource strings, and the last
      // piece closes the group. A value without the separator becomes a single condition.
      _f = DelphiSystem.Pos( ResourceStrings.ResolveString( 646002 ), _ctx.Title ) ;
      if( _f > GisDefs.StringFirst() - 1 )
      {
        _cond = "" ;
        do
        {
          if( String.IsNullOrEmpty( _cond ) )
            _cond = ResourceStrings.ResolveString( 646008 ) ;
          else
            _cond += ResourceStrings.ResolveString( 646014 ) ;
          _cond = String.Concat( _cond,
                                 SysUtils.Format( _geocode.GetFieldQuote( _field ),
                                                  new object[]{ _field,
                                                                escapeQuotes( DelphiSystem.CopyStringPart( _ctx.Title, GisDefs.StringFirst(), _f - GisDefs.StringFirst() ) ) } ) ) ;
          _ctx.Title = DelphiSystem.CopyStringPart( _ctx.Title, _f + 1, GisDefs.StringLast( _ctx.Title ) - _f ) ;
          _f = DelphiSystem.Pos( ResourceStrings.ResolveString( 646026 ), _ctx.Title ) ;
        }
        while( _f != GisDefs.StringFirst() - 1 ) ;
        _cond = String.Concat( _cond, ResourceStrings.ResolveString( 646032 ),
                               SysUtils.Format( _geocode.GetFieldQuote( _field ),
                                                new object[]{ _field, escapeQuotes( _ctx.Title ) } ) ) ;
        _cond += ResourceStrings.ResolveString( 646044 ) ;
      }
      else
      {
        _cond = SysUtils.Format( _geocode.GetFieldQuote( _field ), new object[]{ _field, escapeQuotes( _ctx.Title ) } ) ;
      }

      if( String.IsNullOrEmpty( _query ) )
        _query = _cond ;
      else
        _query = String.Concat( _query, ResourceStrings.ResolveString( 646050 ), _cond ) ;
    }

    /// <summary>
    ///   Append a condition for a resolved address component to a query
    ///   according to the kind of the component.
    /// </summary>
    private static void AppendFieldCondition(
      DRAROVEL_Geocoding   _geocode,
      ref QueryContext _ctx,
      ref string       _query,
      ref string       _houseField,
      string           _field
    )
    {
      // Street and city get wildcard-aware conditions and other aliases get value-list conditions.
      // The house number adds nothing to the query on arc layers. There it sets Row and Size for
      // range matching, and an unconvertible number throws out of StrToInt.
      if( ( _ctx.Match.FirstText == _geocode.StreetNameText ) || ( _ctx.Match.FirstText == _geocode.CityNameText ) )
      {
        AppendStreetCondition( _geocode, ref _ctx, ref _query, _field ) ;
      }
      else if( _ctx.Match.FirstText == _geocode.HouseNumberText )
      {
        if( _geocode.ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc )
        {
          _ctx.Row  = 1 ;
          _ctx.Size = SysUtils.StrToInt( _ctx.Title ) ;
        }
        else if( _geocode.FOnAddress == null )
        {
          // On point layers without an Address handler, the house number becomes an ordinary
          // equality condition.
          AppendHouseCondition( ref _ctx, _geocode, ref _query, _field ) ;
        }
        else
        {
          // With a handler, the number is kept in Query and the field in _houseField, and Code 1
          // makes RunQuery ask the handler for each point instead of filtering in the query.
          _ctx.Query  = _ctx.Title ;
          _houseField = _field ;
          _ctx.Code   = 1 ;
        }
      }
      else
      {
        AppendRangeCondition( _geocode, ref _ctx, ref _query, _field ) ;
      }
    }

    /// <summary>
    ///   Run a query and store the matching results.
    /// </summary>
    private static void RunQuery(
      DRAROVEL_Geocoding   _geocode,
      ref QueryContext _ctx,
      string           _query,
      string           _houseField
    )
    {
      // Runs the query and stores matches. Arcs without a number get a centered result. Arcs with
      // a number get centered or side results from the house-number mapping's ranges. Points are
      // accepted directly or by the Address handler. With first-match mode, the loop stops after
      // the first stored result.
      DRAROVEL_LayerVectorEnumerator _en ;
      int  _useLeft  = 0 ;
      int  _useRight = 0 ;
      int  _i ;
      bool _inLeft, _inRight ;

      // A side's ranges are tested only when this query is that side's query. When the left and
      // right queries are identical, both flags are set.
      if( _ctx.Row == 1 )
      {
        if( _query == _ctx.Message )
          _useLeft = 1 ;
        if( _query == _ctx.RightQuery )
          _useRight = 1 ;
      }

      _en = _geocode.SourceLayer.Loop( GisDefs.GisWholeWorld(), _query ).GetEnumerator() ;
      while( _en.MoveNext() )
      {
        _ctx.Source = _en.GetCurrent() ;
        if( ( _geocode.SourceLayer.Viewer != null ) && _geocode.SourceLayer.Viewer.HourglassShake() )
          break ;

        if( ( _geocode.ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc ) && ( _ctx.Source is DRAROVEL_ShapeArc ) )
        {
          if( _ctx.Source.Length() <= 0 )
            continue ;

          _ctx.Target = _ctx.Source ;
          // Without a house number, each arc of positive length gets a centered result at 0.5.
          // First-match mode breaks even if the uid was already stored.
          if( _ctx.Row == 0 )
          {
            _ctx.Weight = 0.5 ;
            _ctx.Limit  = 0 ;
            AddArcResultEx( _geocode, ref _ctx ) ;
            if( _ctx.IsVisible )
              break ;
            continue ;
          }

          // Finds the house-number mapping whose four fields give the left from/to and right
          // from/to ranges. Values that are missing or not numeric read as 0.
          _ctx.Match = null ;
          for( _i = 0 ; _i < _geocode.FieldMappings.Count ; _i++ )
          {
            _ctx.Match = _geocode.FieldMappings[ _i ] as StringRecord ;
            if( _ctx.Match.FirstText == _geocode.HouseNumberText )
              break ;
          }

          try
          {
            _ctx.Column = SysUtils.StrToInt( GisDefs.VarToString( _ctx.Source.GetField( _ctx.Match.SecondText ) ) ) ;
          }
          catch( System.Exception )
          {
            _ctx.Column = 0 ;
          }
          try
          {
            _ctx.Line = SysUtils.StrToInt( GisDefs.VarToString( _ctx.Source.GetField( _ctx.Match.ThirdText ) ) ) ;
          }
          catch( System.Exception )
          {
            _ctx.Line = 0 ;
          }
          try
          {
            _ctx.Depth = SysUtils.StrToInt( GisDefs.VarToString( _ctx.Source.GetField( _ctx.Match.FourthText ) ) ) ;
          }
          catch( System.Exception )
          {
            _ctx.Depth = 0 ;
          }
          try
          {
            _ctx.Level = SysUtils.StrToInt( GisDefs.VarToString( _ctx.Source.GetField( _ctx.Match.FifthText ) ) ) ;
          }
          catch( System.Exception )
          {
            _ctx.Level = 0 ;
          }

          _inLeft  = ( ( _ctx.Column <= _ctx.Size ) && ( _ctx.Size <= _ctx.Line   ) ) ||
                     ( ( _ctx.Line   <= _ctx.Size ) && ( _ctx.Size <= _ctx.Column ) ) ;
          _inRight = ( ( _ctx.Depth  <= _ctx.Size ) && ( _ctx.Size <= _ctx.Level  ) ) ||
                     ( ( _ctx.Level  <= _ctx.Size ) && ( _ctx.Size <= _ctx.Depth  ) ) ;

          // When both sides share one query and identical ranges, a centered result is tried
          // first. Its uid then blocks the side results for the same arc.
          if( ( _useLeft == 1 ) && ( _useRight == 1 ) &&
              ( _ctx.Column == _ctx.Depth ) && ( _ctx.Line == _ctx.Level ) )
          {
            if( _inLeft )
            {
              _ctx.Limit = 0 ;
              if( _ctx.Line != _ctx.Column )
                _ctx.Weight = 1.0 * ( _ctx.Size - _ctx.Column ) / ( _ctx.Line - _ctx.Column ) ;
              else
                _ctx.Weight = 0.5 ;
              AddArcResultEx( _geocode, ref _ctx ) ;
              if( _ctx.IsVisible )
                break ;
            }
          }

          if( ( _useLeft == 1 ) && _inLeft )
          {
            // The same parity rule as Parse: from 2, to 10, number 6 passes, and 7 fails.
            _ctx.IsEnabled = ( _ctx.Column & 1 ) - ( _ctx.Size & 1 ) == ( _ctx.Size & 1 ) - ( _ctx.Line & 1 ) ;
            if( _ctx.IsEnabled )
            {
              _ctx.Limit = -1 ;
              if( _ctx.Line != _ctx.Column )
                _ctx.Weight = 1.0 * ( _ctx.Size - _ctx.Column ) / ( _ctx.Line - _ctx.Column ) ;
              else
                _ctx.Weight = 0.5 ;
              AddArcResultEx( _geocode, ref _ctx ) ;
              if( _ctx.IsVisible )
                break ;
            }
          }

          if( ( _useRight == 1 ) && _inRight )
          {
            _ctx.IsEnabled = ( _ctx.Depth & 1 ) - ( _ctx.Size & 1 ) == ( _ctx.Size & 1 ) - ( _ctx.Level & 1 ) ;
            if( _ctx.IsEnabled )
            {
              _ctx.Limit = 1 ;
              if( _ctx.Level != _ctx.Depth )
                _ctx.Weight = 1.0 * ( _ctx.Size - _ctx.Depth ) / ( _ctx.Level - _ctx.Depth ) ;
              else
                _ctx.Weight = 0.5 ;
              AddArcResultEx( _geocode, ref _ctx ) ;
              if( _ctx.IsVisible )
                break ;
            }
          }
        }
        else if( ( _geocode.ShapeType == DRAROVEL_ShapeType.gisShapeTypePoint ) && ( _ctx.Source is DRAROVEL_ShapePoint ) )
        {
          // Code 0 accepts every point the query returns. Code 1 accepts a point only when the
          // handler returns true for the house value and the point's house field.
          if( ( _ctx.Code == 0 ) ||
              ( ( _ctx.Code == 1 ) &&
                _geocode.FOnAddress( _ctx.Query, GisDefs.VarToString( _ctx.Source.GetField( _houseField ) ) ) ) )
          {
            _ctx.Target = _ctx.Source ;
            AddPointResult( _geocode, ref _ctx ) ;
            if( _ctx.IsVisible )
              break ;
          }
        }
      }
    }

    /// <summary>
    ///   Calculate the house number at a position on an arc.
    /// </summary>
    /// <param name="_pos">
    ///   position on the arc and side of the street
    /// </param>
    /// <param name="_geocode">
    ///   geocoder
    /// </param>
    /// <param name="_shp">
    ///   arc
    /// </param>
    /// <returns>
    ///   house number
    /// </returns>
    private static int InterpolateHouseNumber(
      ref RatioRecord _pos,
      DRAROVEL_Geocoding  _geocode,
      ref DRAROVEL_Shape  _shp
    )
    {
      // Interpolates a house number from the distance along the arc, using the house-number
      // mapping's left fields for side -1 and its right fields otherwise. Range values that are
      // missing or not numeric read as 0, and without any mapping the result is 0.
      StringRecord  _map = null ;
      DRAROVEL_ShapeArc _arc ;
      int _result = 0 ;
      int _from, _to ;
      int _h ;

      _arc = _shp as DRAROVEL_ShapeArc ;
      for( _h = 0 ; _h < _geocode.FieldMappings.Count ; _h++ )
      {
        _map = _geocode.FieldMappings[ _h ] as StringRecord ;
        if( _map.FirstText == _geocode.HouseNumberText )
          break ;
      }

      if( _map != null )
      {
        if( _pos.Numerator == -1 )
        {
          try
          {
            _from = SysUtils.StrToInt( GisDefs.VarToString( _arc.GetField( _map.SecondText ) ) ) ;
          }
          catch( System.Exception )
          {
            _from = 0 ;
          }
          try
          {
            _to = SysUtils.StrToInt( GisDefs.VarToString( _arc.GetField( _map.ThirdText ) ) ) ;
          }
          catch( System.Exception )
          {
            _to = 0 ;
          }
        }
        else
        {
          try
          {
            _from = SysUtils.StrToInt( GisDefs.VarToString( _arc.GetField( _map.FourthText ) ) ) ;
          }
          catch( System.Exception )
          {
            _from = 0 ;
          }
          try
          {
            _to = SysUtils.StrToInt( GisDefs.VarToString( _arc.GetField( _map.FifthText ) ) ) ;
          }
          catch( System.Exception )
          {
            _to = 0 ;
          }
        }

        // The exact ends give from and to. In between, the step is rounded to an even count so the
        // parity of from is kept. From 1, to 99, length 200, at 50: 50*98/200/2 = 12.25, rounded
        // to 12, so 1+24 = 25. Math.Round rounds halves to even: from 100 down to 2 at 100 gives
        // 24.5, rounded to 24, so 100-48 = 52.
        if( _pos.Value == 0 )
          _result = _from ;
        else if( _pos.Value == _arc.Length() )
          _result = _to ;
        else if( _from < _to )
          _result = (int)( _from + (long)System.Math.Round( _pos.Value * ( _to - _from ) / _arc.Length() / 2 ) * 2 ) ;
        else
          _result = (int)( _from - (long)System.Math.Round( _pos.Value * ( _from - _to ) / _arc.Length() / 2 ) * 2 ) ;
      }

      return _result ;
    }

#endregion Internals
  }
}
