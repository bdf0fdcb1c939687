namespace LorlaRel.NDK
{
	using System ;

	#region Namespace

	using VCL = Borland.Vcl ;

	using LorlaRel.NDK.Units;
	#endregion

	/// <summary>
	///   List of LorlaRel Coordinate System Geographic Definitions.
	/// </summary>
	public class DRAROVEL_CSGeographicCoordinateSystemList : DRAROVEL_CSAbstractList
	{
		/// <summary>
		/// 
		/// <para>
		/// Add new geographic coordinate system into the list.
		/// </para>
		/// 
		/// </summary>
		/// <param name="_epsg">EPSG code (&gt;0)</param>
		/// <param name="_wkt">WKT string</param>
		/// <param name="_datum">EPSG datum code</param>
		/// <param name="_prime_meridian">EPSG prime_meridian code</param>
		/// <param name="_units">EPSG units code</param>
		/// 
		/// <returns>
		/// added coordinate system object
		/// </returns>
		public virtual  NDK.DRAROVEL_CSGeographicCoordinateSystem Add( 
			             int     _epsg            ,
			             string  _wkt             ,
			             int     _datum           ,
			             int     _prime_meridian  ,
			             int     _units
                       )
		{
			DRAROVEL_CSGeographicCoordinateSystem l_cs ;

			// The text is passed through uniqueWkt first, so a code at or above 7000000 whose text
			// is already listed gets a numbered suffix instead of a duplicate text.
			l_cs = new DRAROVEL_CSGeographicCoordinateSystem(
						                 _epsg                            ,
                                         uniqueWkt(_epsg, _wkt)           ,
						                 _datum                           ,
						                 _prime_meridian                  ,
						                 _units
                                       )                                 ;
			// The base Add resets the sort state, so the next ByEPSG or ByWKT call re-sorts the
			// list before searching.
			base.Add( l_cs ) ;
			return l_cs ;
		}

		/// <summary>
		/// 
		/// <para>
		/// Approximate (fuzzy) search for a geographic coordinate system.
		/// Search procedure at first will try to decode EPSG or WKT. If not found,
		/// or if datum, prime meridian or units differ, search over list will be performed.
		/// If nothing matches, a new coordinate system is added to the list.
		/// </para>
		/// </summary>
		/// <param name="_epsg">EPSG code (&gt;0)</param>
		/// <param name="_wkt">WKT string</param>
		/// <param name="_datum">EPSG datum code</param>
		/// <param name="_prime_meridian">EPSG prime_meridian code</param>
		/// <param name="_units">EPSG units code</param>
		/// <returns>
		/// found coordinate system object
		/// </returns>
		public virtual  NDK.DRAROVEL_CSGeographicCoordinateSystem Prepare(
			              int     _epsg            ,
                          string  _wkt             ,
			              int     _datum           ,
			              int     _prime_meridian  ,
			              int     _units
   		                )
		{
			DRAROVEL_CSGeographicCoordinateSystem result ;
            bool                              l_search ;
            int                               i ;
            ItemRangeModels.ItemRange         T ;

            T            = default(ItemRangeModels.ItemRange);
            T.Index      = _datum          ;
            T.Start      = _prime_meridian ;
            T.End        = _units          ;

			// The lock is held across every lookup, the scan and any fallback Add, so another
			// thread cannot add the same entry between the search and the insert.
			LockThread() ;
			try
			{
                // IsEnabled records whether a direct EPSG or text lookup found anything;
                // addFallback reads it to choose which text the new entry gets.
                T.IsEnabled = false ;

                l_search     = true ;

                T.Label      = NDK.Units.GisCsBase.fnWKT( _wkt );

                result       = null ;

                // Codes of zero or below skip the code lookup and go straight to the text lookups.
                if ( _epsg > 0 )
					result = ByEPSG( _epsg ) ;
				if ( result == null )
					result = ByWKT( T.Label ) ;
                // Second try: the same text with a resource prefix put in front of it.
                if ( result == null )
					result = ByWKT( Strings.ResourceStrings.ResolveString( 48022 ) + T.Label ) ;
                if ( result == null )
                {
                    string l_upper ;

                    if ( Borland.Delphi.Units.System.CompareStrings( T.Label, null ) != 0 )
                        l_upper = T.Label.ToUpper() ;
                    else
                        l_upper = "" ;

                    // Third try: when the upper-cased text starts with a resource marker, the text
                    // from the fifth character on (at most 8192 characters) is looked up again.
                    if ( Borland.Delphi.Units.System.Pos( Strings.ResourceStrings.ResolveString( 48034 ), l_upper ) == NDK.Units.GisDefs.StringFirst() )
                        result = ByWKT( Borland.Delphi.Units.System.CopyStringPart( T.Label, NDK.Units.GisDefs.StringFirst()+4, 8192 ) ) ;
                }

                // A hit only ends the search when its datum, prime meridian and units codes all
                // equal the requested ones; otherwise the list scan still runs.
                if (result != null)
                {
                    T.IsEnabled = true ;
                    if (
                        isMatching(ref T, result)
                       )
                    {
                        l_search = false ;
                    }
                }

                if ( l_search )
                {
                    // The scan starts at index 1, so the item at index 0 is never tested.
                    i      = Count() - 1 ;
                    T.Step = 1 ;
                    while ( T.Step <= i )
                    {
                        // getItem reads T.Step, not its own index argument, so Step must be set
                        // before each call.
                        result = getItem( ref T, this, T.Step ) ;

                        if ( isMatching( ref T, result ) )
                            break;

                        // Cleared so that a scan ending without a match leaves result null and
                        // falls through to the fallback.
                        result = null ;
                        T.Step++;
                    }

                    if ( result == null )
                    {
                        // Asked again here because the direct hit may have been rejected by
                        // isMatching; a code lookup is then returned even though it does not
                        // match.
                        result = ByEPSG( _epsg ) ;

                        if ( result == null )
                            result = addFallback( this, ref T ) ;
                    }
                }
			}
			finally
			{
				UnlockThread() ;
			}
			return result ;
		}

		/// <summary>
		///   <para>
		///     Retrieve LorlaRel GeographicCoordinateSystem object by EPSG.
		///   </para>
		/// </summary>
		/// <param name="_epsg">EPSG</param>
		/// <returns>LorlaRel GeographicCoordinateSystem Object instance</returns>
		public virtual DRAROVEL_CSGeographicCoordinateSystem ByEPSG(
			             int _epsg
                       )
		{
			DRAROVEL_CSGeographicCoordinateSystem result ;

			result = base.ByEPSG( _epsg ) as DRAROVEL_CSGeographicCoordinateSystem ;
			return result ;
		}

		/// <summary>
		///   <para>
		///     Retrieve LorlaRel GeographicCoordinateSystem object by WKT.
		///   </para>
		/// </summary>
		/// <param name="_wkt">WKT</param>
		/// <returns>DRAROVEL_CSGeographicCoordinateSystem Object instance</returns>
		public virtual DRAROVEL_CSGeographicCoordinateSystem ByWKT(
			             string _wkt
		               )
		{
			DRAROVEL_CSGeographicCoordinateSystem result ;
			result = base.ByWKT( _wkt ) as DRAROVEL_CSGeographicCoordinateSystem ;
			return result ;
		}


	    private static bool isMatching(
		                    ref ItemRangeModels.ItemRange T,
		                    DRAROVEL_CSGeographicCoordinateSystem _cs
                        )
	    {
            bool result ;
            // Entries without a datum, prime meridian or units never match, so the null checks
            // must come before the EPSG reads.
            result = (
				       ( _cs.Datum != null          ) &&
				       ( _cs.PrimeMeridian != null  ) &&
				       ( _cs.Units != null          ) &&
				       ( _cs.Datum.EPSG == T.Index    ) &&
				       ( _cs.PrimeMeridian.EPSG == T.Start ) &&
				       ( _cs.Units.EPSG == T.End     )
			           );
			return result ;
		}

		public override  void Init(
                      )
		{
			// Init is called from the base constructor, so it runs before any subclass fields are
			// set.
			Clear() ;

			NDK.Units.GisCsSystems.SetCoordinateSystemList( this ) ;
			NDK.Units.GisCsSystems.RunNoOperation( this );
		}

		private static NDK.DRAROVEL_CSGeographicCoordinateSystem getItem(
               		    ref ItemRangeModels.ItemRange T,
						DRAROVEL_CSGeographicCoordinateSystemList _list,
						int _idx
                        )
		{
			NDK.DRAROVEL_CSGeographicCoordinateSystem result ;
			result =
				( ( _list[ T.Step ] as DRAROVEL_CSGeographicCoordinateSystem ) );
			return result ;
		}

        private static NDK.DRAROVEL_CSGeographicCoordinateSystem addFallback(
					    DRAROVEL_CSGeographicCoordinateSystemList _list,
                        ref ItemRangeModels.ItemRange T
                      )
        {
            NDK.DRAROVEL_CSGeographicCoordinateSystem result ;

            // When a direct lookup found a non-matching entry, its text is already taken, so a
            // resource string is used instead to avoid reusing it.
            if (T.IsEnabled)
                T.Label =
                    Strings.ResourceStrings.ResolveString( 48046 );

            // Passes -1 as the code; the new entry carries the requested datum, prime meridian and
            // units so a later Prepare can find it by scanning.
            result = _list.Add(
				                -1        ,
                                T.Label   ,
				                T.Index   ,
				                T.Start   ,
				                T.End
                              );

            return result ;
        }

	} // End of DRAROVEL_CSGeographicCoordinateSystemList
}
