namespace LorlaRel.NDK
{
	using System ;
	using Borland.Delphi ;
	using System.Runtime.CompilerServices ;
	using System.Runtime.InteropServices ;
	using App.PrimeMeridianSearch;
	using Bootstrap;
	using Strings;
	using LorlaRel.NDK;

	//##jednostka LorlaRel.NDK.GisCsBase
	//##plik LorlaRel.NDK.GisCsBase_PrimeMeridianList.cs
	//##jest DRAROVEL_CSAbstractList
	[TUnitName("LorlaRel.NDK.GisCsBase")]
	public class DRAROVEL_CSPrimeMeridianList : DRAROVEL_CSAbstractList
	{
		#region PrimeMeridianList
		#region PrimeMeridian
		/// <summary>
		///   Get the prime meridian under given index.
		/// </summary>
		/// <param name="_idx">
		///   prime meridian index
		/// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal DRAROVEL_CSPrimeMeridian getPrimeMeridian( int _idx )
		{
			// The lock is held around the base indexer; a missing index or an entry of another
			// type ends as null, not as a cast failure.
			DRAROVEL_CSPrimeMeridian result ;
			
			LockThread() ;
			try {
				result = base[_idx] as DRAROVEL_CSPrimeMeridian ;
			}
			finally {
				UnlockThread();
			}
			return result;
		}
		#endregion PrimeMeridian

		/// <summary>
		///   Add new name based on given wkt. If given name already exists,
		///   parameters will be overwritten.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG code; if &lt;= 0 then EPSG code will be searched by name
		/// </param>
		/// <param name="_wkt">
		///   name
		/// </param>
		/// <param name="_longitude">
		///   longitude related to the Greenwich
		/// </param>
		/// <returns>
		///   created DRAROVEL_CSPrimeMeridian object
		/// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSPrimeMeridian Add( int    _epsg ,
												 String _wkt  ,
										         double _longitude
																 )
		{
			DRAROVEL_CSPrimeMeridian result = null ;

			// The unique WKT is computed under the same lock as the insert, so two threads cannot
			// both pick the same name.
			LockThread() ;
			try {
				result = new DRAROVEL_CSPrimeMeridian( _epsg, uniqueWkt( _epsg, _wkt ), _longitude ) ;

				base.Add( result ) ;
			}
			finally {
				UnlockThread();
			}
			return result;
		}

		/// <summary>
		///   Add new name based on given wkt. If given name already exists,
		///   parameters will be overwritten.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG code; if &lt;= 0 then EPSG code will be searched by name
		/// </param>
		/// <param name="_wkt">
		///   name
		/// </param>
		/// <param name="_longitude">
		///   longitude related to the Greenwich
		/// </param>
		/// <returns>
		///   created DRAROVEL_CSPrimeMeridian object
		/// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSPrimeMeridian Fix(  int    _epsg ,
												  String _wkt  ,
										          double _longitude
																 )
		{
			DRAROVEL_CSPrimeMeridian result = null ;

			LockThread() ;
			try {
				// Unlike Add, base.Fix is used so an entry already present is overwritten rather
				// than duplicated.
				result = new DRAROVEL_CSPrimeMeridian( _epsg, uniqueWkt( _epsg, _wkt ), _longitude ) ;

				base.Fix( result ) ;
			}
			finally {
				UnlockThread();
			}
			return result;
		}

		/// <summary>
		///   Find or add a prime meridian on the list.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG code
		/// </param>
		/// <param name="_wkt">
		///   WKT representation
		/// </param>
		/// <param name="_longitude">
		///   longitude of prime meridian
		/// </param>
		/// <returns>
		///   located/created object
		/// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSPrimeMeridian Prepare(  int      _epsg         ,
											          String   _wkt          ,
											          double   _longitude
													 )
		{
			DRAROVEL_CSPrimeMeridian result ;

            App.PrimeMeridianSearch.SearchState locals;
            // The requested longitude is kept in the search state so Calculations and
            // CreateDefault compare against it without extra parameters.
            locals.Value = _longitude;

			LockThread() ;
			try {
				// The flag stays false unless a code or name match was found; CreateDefault then
				// keeps the caller's WKT instead of the resource name.
				locals.IsMetric   = false ;
				bool searchSimilar = true ;
				// Name lookups use the WKT after fnWKT, and the same value is reused if a new
				// entry has to be created.
				locals.Unit = LorlaRel.NDK.Units.GisCsBase.fnWKT( _wkt );
				result         = null ;

				// search by EPSG code
				if ( _epsg > 0 ) {
					result = ByEPSG(  _epsg );
				}

				// search by name
				if ( result==null ) {
					result = ByWKT( locals.Unit );
				}

				if ( result != null ) {
					locals.IsMetric   = true ;
					// A code or name match is kept only when its longitude agrees with the
					// request; otherwise the similar search runs.
					searchSimilar = !Calculations(ref locals, result) ;
				}

				if ( searchSimilar ) {
					// search similar object
                    int firstIndex = 1;
                    int endIndex = Count() - 1;
                    int index = firstIndex;
                    if (endIndex >= index)
                    {
                        // endIndex becomes Count, an exclusive bound; for a list of 5 the loop
                        // visits indexes 1 to 4.
                        endIndex += 1;
						for(;;) {
							result = CandidateAt( this, index );
							if ( result != null ) {
								if (Calculations(ref locals, result))
								    break;
								// A candidate with a different longitude is dropped so a failed
								// scan leaves result null.
								result = null;
							}
                            index += 1;
                            if (index == endIndex) break;
						}
					}

					// create a new one
					if ( result==null ) {
						// With a non-positive code this normally finds nothing and falls through
						// to creating an entry.
						result = ByEPSG( _epsg );
						if ( result==null ) {
							// CreateDefault calls Add, which takes the lock again while it is
							// already held here.
							result = CreateDefault( this, ref locals ) ;
						}
					}
				}

				// get master
				if ( result != null ) {
					if ( result.MasterEPSG != 0 ) {
						// Entries that point to a master code are resolved to that master; if the
						// master is not on the list the result becomes null.
						result = ByEPSG( result.MasterEPSG ) ;
					}
				}
			}
			finally {
				UnlockThread();
			}
			return result;
		}

		/// <summary>
		///   Gets PrimeMeridian object by EPSG code.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG code
		/// </param>
		/// <returns>
		///   DRAROVEL_CSPrimeMeridian object or null if argument
		///   out of bounds
		/// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSPrimeMeridian ByEPSG( int _epsg )
		{
			DRAROVEL_CSPrimeMeridian result ;

			LockThread() ;
			try {
				result = base.ByEPSG( _epsg ) as DRAROVEL_CSPrimeMeridian;
			}
			finally {
				UnlockThread();
			}
			return result;
		}

		/// <summary>
		///   Gets PrimeMeridian object by name.
		/// </summary>
		/// <param name="_wkt">
		///   name
		/// </param>
		/// <returns>
		///   DRAROVEL_CSPrimeMeridian object or null if not found
		/// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSPrimeMeridian ByWKT( String _wkt )
		{
			DRAROVEL_CSPrimeMeridian result ;

			LockThread() ;
			try {
				result = base.ByWKT( _wkt ) as DRAROVEL_CSPrimeMeridian;
			}
			finally {
				UnlockThread();
			}
			return result;
		}

		/// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void Init ()
		{
			LockThread() ;
			try {
				Clear() ;   // make sure to clear previous settings
				// Clear runs first so the default entries are loaded into an empty list and not
				// appended after old ones.
				LorlaRel.NDK.Units.GisCsBase.LoadPrimeMeridians( this) ;
			}
			finally {
				UnlockThread();
			}
		}
        #endregion PrimeMeridianList

        /// <summary>
        ///   Gets Prime meridians under given index.
        /// </summary>
        /// <param name="_idx">
        ///   index
        /// </param>
        /// <returns>
        ///   DRAROVEL_CSPrimeMeridian object
        /// </returns>
        [IndexerName("PrimeMeridian")]
        [System.ComponentModel.Browsable(false)]
        public DRAROVEL_CSPrimeMeridian this[int _idx]  {
			[MethodImpl(MethodImplOptions.NoInlining)] get {
                return getPrimeMeridian( _idx );
            }
		}
		#region IL
		[MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_CSPrimeMeridianList()
		{
			// The runtime and the GisCsBase unit are started before any list is built, because
			// Init fills the list from that unit.
			Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsBase).TypeHandle);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_CSPrimeMeridianList()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			
		}
		#endregion IL

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool Calculations([In] ref App.PrimeMeridianSearch.SearchState _state, [In] DRAROVEL_CSPrimeMeridian _meridian)
        {
            // Longitudes count as equal within 1e-10 degree, so 2.33722917 and 2.33722917000000001
            // match while 2.3372 does not.
            return System.Math.Abs(_meridian.Longitude - _state.Value) <= 1e-10;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DRAROVEL_CSPrimeMeridian CandidateAt([In] DRAROVEL_CSPrimeMeridianList _list, [In] int _idx)
        {
            DRAROVEL_CSPrimeMeridian result;
            // Entries with a positive master code are skipped, so only master entries are returned
            // by the similar search.
            if (((DRAROVEL_CSAbstractList)_list)[_idx].MasterEPSG > 0)
            {
                result = null;
            }
            else
            {
                result = ((DRAROVEL_CSAbstractList)_list)[_idx] as DRAROVEL_CSPrimeMeridian;
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DRAROVEL_CSPrimeMeridian CreateDefault([In] DRAROVEL_CSPrimeMeridianList _list, [In] ref App.PrimeMeridianSearch.SearchState _state)
        {
            // When a code or name match was found but its longitude differed, that name is already
            // taken, so a fixed resource name is used; the same name is used when the WKT is
            // empty.
            if (_state.IsMetric || LorlaRel.NDK.Units.GisDefs.IsStringEmpty(_state.Unit))
            {
                _state.Unit = Strings.ResourceStrings.ResolveString(48590);
            }
            // Code -1 adds the entry without an EPSG code; per the Add docs a non-positive code is
            // searched by name instead.
            return _list.Add(-1, _state.Unit, _state.Value);
        }

		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class PrimeMeridianListFactory : DRAROVEL_CSAbstractList.AbstractListMetaclass {

			public static  PrimeMeridianListFactory Instance55 = null ;

            [MethodImpl(MethodImplOptions.NoInlining)]
			public PrimeMeridianListFactory() {
				Bootstrap.RuntimeInitializer.Initialize();

                FInstanceTypeHandle = typeof( DRAROVEL_CSPrimeMeridianList).TypeHandle;
				FClassParent = DRAROVEL_CSAbstractList.AbstractListMetaclass.Instance;

			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            static PrimeMeridianListFactory()
            {
				Bootstrap.RuntimeInitializer.Initialize();

                // The shared factory is created once per type load, before the list type's static
                // setup is forced.
                Instance55 = new PrimeMeridianListFactory();

                RuntimeHelpers.RunClassConstructor(typeof( DRAROVEL_CSPrimeMeridianList).TypeHandle );
		}

            [MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object NewInstance(
									  
								     ) {
				// Each call builds a new, empty list; it holds entries only after Init or Add.
				object result = new DRAROVEL_CSPrimeMeridianList (
														   ) ;
				return result;
			}
		}
	}
}
