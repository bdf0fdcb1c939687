/*
 * Holds a prime meridian record: the EPSG code and WKT go to the base class, and a longitude
 * offset is stored at construction and exposed read-only through Longitude. A nested factory is
 * created once by its static constructor and published through Instance. It builds new records
 * through CreatePrimeMeridian. Static constructors run the runtime initializer and force the
 * GisCsBase unit's class constructor first.
 */
namespace LorlaRel.NDK
{
	using System ;
	using Borland.Delphi ;
	using System.Runtime.CompilerServices ;
	using System.Runtime.InteropServices ;
	using Bootstrap;
	using Strings;
	using LorlaRel.NDK;
	//##jednostka LorlaRel.NDK.GisCsBase
	//##plik LorlaRel.NDK.GisCsBase_PrimeMeridian.cs
	//##jest DRAROVEL_CSAbstract
	[TUnitName("LorlaRel.NDK.GisCsBase")]
	public class DRAROVEL_CSPrimeMeridian : DRAROVEL_CSAbstract
	{
		/// <summary>
		/// Set only in the constructor and read through Longitude; nothing in this class changes it
		/// afterwards.
		/// </summary>
		internal double FLongitude;

		#region Public Contructor
		/// <summary>
		///   PrimeMeridian object.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG code
		/// </param>
		/// <param name="_wkt">
		///   WKT for prime meridian
		/// </param>
		/// <param name="_longitude">
		///   longitude related to the Greenwich
		/// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSPrimeMeridian( Int32    _epsg      , 
									 String   _wkt       ,
									 double   _longitude
								   ) : base( _epsg, _wkt )
		{
			Bootstrap.RuntimeInitializer.Initialize();
			this.FLongitude = _longitude ;
		}

		#endregion;

        #region Properties

        /// <summary>
        ///   Prime meridian offset [degree].
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Longitude
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get {
                return this.FLongitude;
            }
		}
		#endregion

		/// <summary>
		/// Forcing the GisCsBase unit's class constructor here makes its static setup run before
		/// this class is first used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_CSPrimeMeridian()
		{
			Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsBase).TypeHandle);
		}

		#region CLASS
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class PrimeMeridianFactory : DRAROVEL_CSAbstract.AbstractFactory {
			/// <summary>
			/// Stays null until the static constructor below assigns the shared factory.
			/// </summary>
			public static  PrimeMeridianFactory Instance = null ;

            [MethodImpl(MethodImplOptions.NoInlining)]
			public PrimeMeridianFactory() {
				Bootstrap.RuntimeInitializer.Initialize();

                // Records the type this factory produces; FClassParent links it to the abstract
                // factory's shared instance as its parent.
                FInstanceTypeHandle = typeof( DRAROVEL_CSPrimeMeridian).TypeHandle;
				FClassParent = DRAROVEL_CSAbstract.AbstractFactory.Instance;

			}

            [MethodImpl(MethodImplOptions.NoInlining)]
			static PrimeMeridianFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();

				// Instance is assigned before the outer class constructor is forced to run, so
				// code triggered by that run already sees it.
				Instance = new PrimeMeridianFactory();

                RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSPrimeMeridian).TypeHandle);
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreatePrimeMeridian(
									  
									 Int32    _epsg      , 
									String   _wkt       ,
									 double   _longitude
									) {
				// Builds a new object on every call, with no lookup or reuse of existing
				// meridians.
				object result = new DRAROVEL_CSPrimeMeridian  ( _epsg, _wkt, _longitude 
														   ) ;
				return result;
			}
		}
		#endregion;
	}
}
