namespace LorlaRel.NDK
{
	using System ;
	using System.ComponentModel ;

	#region Namespace

	using VCL = Borland.Vcl ;
	#endregion

	/// <summary>
	///   Basic Coordinate System list.
	/// </summary>
	public abstract partial class DRAROVEL_CSAbstractList : DRAROVEL_ThreadClass
	{
		internal Borland.Vcl.TObjectList Items ;
		internal int SortState ;

		/// <summary>
		///   <para>
		///     Retrieve LorlaRel <see cref="T:LorlaRel.NDK.DRAROVEL_CSAbstractList"/> object.
		///   </para>
		/// </summary>
		/// <param name="_idx">Index</param>
		/// <returns>DRAROVEL_CSAbstract Object instance</returns>
		[System.Runtime.CompilerServices.IndexerName("WKTObject")]
		[Browsable( false )]
		public DRAROVEL_CSAbstract this[ int _idx ]
		{
			get
			{
				DRAROVEL_CSAbstract result ;
				result =
					getWKTObject( _idx ) ;
				return result ;
			}
		}

		protected internal DRAROVEL_CSAbstract getWKTObject(
						   int _idx
		                 )
		{
			DRAROVEL_CSAbstract result;

			LockThread();
			try
			{
				result = Items[_idx] as DRAROVEL_CSAbstract;
			}
			finally
			{
				UnlockThread();
			}

			return result;
		}

		protected internal string uniqueWkt(
			             int     _epsg     ,
			             string  _wkt
		               )
		{
			App.UniqueWktKeys.WktHolder T ;
			string             l_base ;
			int                l_counter ;
			string             l_wkt ;

			T = default(App.UniqueWktKeys.WktHolder) ;
			T.Key = _wkt ;

			l_base    = null ;
			l_counter = 0 ;

            string result ;

		    // Only normalized codes of 7000000 or more get a suffix; lower codes keep their text
		    // even when it is already listed.
		    if ( NDK.Units.GisCsBase.NormalizeEpsg(_epsg) >= 7000000 )
		    {
				if ( ByWKT( T.Key ) == null )
					result = T.Key ;
				else
				{
					// Splits any existing numeric suffix into a base and a counter, so counting
					// resumes from there rather than stacking suffixes.
					splitUniqueWkt( ref T, ref l_base, ref l_counter ) ;

					// Counts up until the text is free. For example, when base and base plus
					// suffix 1 are taken, the result is base plus suffix 2.
					while ( true )
					{
						l_wkt =
						    l_base + Strings.ResourceStrings.ResolveString( 48070 ) +
							Convert.ToString( l_counter ) ;

						if ( ByWKT( l_wkt ) == null )
						{
							result = l_wkt ;
							break ;
						}
						else
							l_counter++;
					}
				}
		    }
            else
                result = T.Key ;
			return result ;
		}

		/// <summary>
		///   Need to be override.
		/// </summary>
		public abstract void Init (
                    );

		/// <summary>
		///   Object's constructor.
		/// </summary>
		public DRAROVEL_CSAbstractList (
			) : base ()
		{
			Items = new Borland.Vcl.TObjectList() ;

			SortState = 0 ;

			// Calls the virtual Init from the constructor, so derived classes fill the list before
			// their own constructors run.
			Init() ;
		}

		override public void Dispose(
	                    )
		{
			if ( !Disposed_ )
			{
				// The list is freed before base Dispose, and Disposed_ makes a second call do
				// nothing.
				Items.Free();

				base.Dispose();

				Disposed_ = true ;
			}
		}


		/// <summary>
		///   <para>
		///     Add new coordinate system into <see cref="T:LorlaRel.NDK.DRAROVEL_CSAbstractList"/>.
		///   </para>
		/// </summary>
		/// <param name="_obj">Coordinate system object instance</param>
		/// <returns>Coordinate system object instance</returns>
		public virtual DRAROVEL_CSAbstract Add (
	 		       DRAROVEL_CSAbstract _obj
                     )
		{
			DRAROVEL_CSAbstract result ;
			LockThread() ;
			try
			{
				result = _obj;
				Items.Add( _obj );
				// Any add breaks the current ordering; zero makes the next search re-sort the
				// list.
				SortState = 0 ;
			}
			finally
			{
				UnlockThread();
			}

			return result ;
		}

		/// <summary>
		///   <para>
		///     Fix existing coordinate system definition in <see cref="T:LorlaRel.NDK.DRAROVEL_CSAbstractList"/>.
		///   </para>
		/// </summary>
		/// <param name="_obj">fixed Coordinate system object instance</param>
		/// <returns>Coordinate system object instance</returns>
		public virtual	DRAROVEL_CSAbstract Fix(
			DRAROVEL_CSAbstract _obj
		)
		{
			int i2, c;
			bool l_found;
			DRAROVEL_CSAbstract result;

			LockThread() ;
			try
			{
				result = _obj;

				l_found = false;

				i2 = 0 ;
				// The count is taken once; the loop leaves as soon as it deletes, so the shift
				// caused by Delete never affects a later read.
				c = Items.Count-1 ;
				if ( (i2) <= (c) )
				{
					c++ ;
					do
					{
						if ( (Items[i2] as DRAROVEL_CSAbstract).EPSG == _obj.EPSG )
						{
							Items.Delete( i2 ) ;
							l_found = true;
							break ;
						}
						i2++;
					} while ( i2 != c ) ;
				}

				if ( l_found )
				{
					// The replacement goes to the end and the sort state is reset. When no entry
					// has the same code, an exception is thrown and the list stays as it was.
					Items.Add( _obj );
					SortState = 0 ;
				}
				else
				{
					throw new System.Exception( Strings.ResourceStrings.ResolveString( 48076 ) ) ;
				}
			}
			finally
			{
				UnlockThread();
			}

			return result ;
		}

		/// <summary>
		///   <para>
		///     Add new coordinate system alias into <see cref="T:LorlaRel.NDK.DRAROVEL_CSAbstractList"/>.
		///   </para>
		/// </summary>
		/// <param name="_epsg">EPSG</param>
		/// <param name="_wkt">WKT</param>
		/// <param name="_master">MASTER EPSG</param>
		public virtual void AddAlias(
			             int     _epsg ,
			             string  _wkt ,
			             int     _master
                       )
		{
			LockThread() ;
			try
			{
				// The alias is stored with code -1; its own code is only used to make its text
				// unique.
				DRAROVEL_CSAbstract l_cs = Add( new DRAROVEL_CSAbstract(
						                            -1                     ,
                                                    uniqueWkt(_epsg, _wkt)
						                           )
				                               ) ;
				if ( _master > 0 )
					Alias( l_cs.EPSG, _master ) ;
			}
			finally
			{
				UnlockThread() ;
			}
		}

		/// <summary>
		///   <para>
		///     Add alias between coordinate systems.
		///   </para>
		/// </summary>
		/// <param name="_epsg">EPSG</param>
		/// <param name="_master">MASTER EPSG</param>
		public virtual void Alias(
			             int _epsg ,
			             int _master
                       )
		{
			DRAROVEL_CSAbstract l_cs = ByEPSG( _epsg ) ;
			// Setting the master makes ByEPSG and ByWKT return the master entry in place of this
			// one.
			l_cs.MasterEpsgCode = _master ;
		}

		public void Clear(
			)
		{
			LockThread() ;
			try
			{
				Items.Clear() ;
			}
			finally
			{
				UnlockThread() ;
			}
		}


		/// <summary>
		///   <para>
		///     Count of all the coordinate systems in <see cref="T:LorlaRel.NDK.DRAROVEL_CSAbstractList"/>.
		///   </para>
		/// </summary>
		/// <returns> count</returns>
		public int Count(
			)
		{
			LockThread();
			try
			{
				return Items.Count;
			}
			finally
			{
				UnlockThread();
			}
		}

		/// <summary>
		///   <para>
		///     Retrieve LorlaRel coordinate system object by EPSG.
		///   </para>
		/// </summary>
		/// <param name="_epsg">EPSG</param>
		/// <returns>LorlaRel Coordinate System Object instance</returns>
		public virtual DRAROVEL_CSAbstract ByEPSG(
			             int _epsg
                             )
		{
			int l, r_ ;
			bool found ;
			DRAROVEL_CSAbstract result;
			DRAROVEL_CSAbstract cs;

			LockThread() ;
			try
			{
				// One list is kept sorted by either code or text. SortState records which order is
				// current (1 for code, 2 for text), so alternating the two lookup kinds re-sorts
				// every time.
				if ( SortState != 1 ) {
					Items.Sort( new Borland.Vcl.TListSortCompare( NDK.Units.GisCsBase.CompareByEpsg ) ) ;
					SortState = 1 ;
				}

				cs = null;
				found = false;
				l = 0;
				r_ = Items.Count-1 ;
				while ( l <= r_ )
				{
					{
						int i = ( r_ + l ) / 2;
						cs = Items[i] as DRAROVEL_CSAbstract;
						if ( cs.EPSG < _epsg )
							l = i+1;
						else if ( cs.EPSG > _epsg )
							r_ = i-1;
						else
						{
							cs = Items[i] as DRAROVEL_CSAbstract;
							found = true;
							break;
						}
					}
				}

				// Master links are followed by recursion, so a chain of aliases resolves to its
				// last entry. An alias that points to itself would never stop.
				if (!found)
					cs = null;
				else if (cs.MasterEPSG != 0)
					cs = ByEPSG(cs.MasterEPSG);

				result = cs;
			}
			finally
			{
				UnlockThread();
			}

			return result;
		}

		/// <summary>
		///   <para>
		///     Retrieve LorlaRel coordinate system object by WKT.
		///   </para>
		/// </summary>
		/// <param name="_wkt">WKT</param>
		/// <returns>LorlaRel coordinate system Object instance</returns>
		public virtual DRAROVEL_CSAbstract ByWKT(
			             string _wkt
		               )
		{
			int l, r_ ;
			bool found ;
			DRAROVEL_CSAbstract result;
			DRAROVEL_CSAbstract cs;

			LockThread() ;
			try
			{
				if ( SortState != 2 ) {
					Items.Sort( new Borland.Vcl.TListSortCompare( NDK.Units.GisCsBase.CompareByWkt ) ) ;
					SortState = 2 ;
				}

				cs = null;
				found = false;
				l = 0;
				r_ = Items.Count-1 ;
				while ( l <= r_ )
				{
					{
						int i = ( r_ + l ) / 2;
						cs = Items[i] as DRAROVEL_CSAbstract;
						// The comparison ignores case, so texts that differ only in case count as
						// the same entry.
						if (VCL.Units.SysUtils.CompareText(cs.WKT,_wkt) < 0)
							l = i+1;
						else if (VCL.Units.SysUtils.CompareText(cs.WKT,_wkt) > 0)
							r_ = i-1;
						else
						{
							cs = Items[i] as DRAROVEL_CSAbstract;
							found = true;
							break;
						}
					}
				}

				if (!found)
					cs = null;
				else if (cs.MasterEPSG != 0)
					cs = ByEPSG(cs.MasterEPSG);

				result = cs;
			}
			finally
			{
				UnlockThread();
			}

			return result;
		}
	} // End of DRAROVEL_CSAbstractList
}
