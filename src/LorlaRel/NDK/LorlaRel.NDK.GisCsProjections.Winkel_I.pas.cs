using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	using LorlaRel.NDK.Units;

	/// <summary> 
	///   Concrete class for the Winkel Tripel projection.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjWinkelTripel	: LorlaRel.NDK.DRAROVEL_CSProjAitof
	{
		/// <summary>
		///   Class fields.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class WinkelTripelFactory : AitoffFactory
		{
			public static WinkelTripelFactory WinkelTripelInstance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WinkelTripelFactory() {
				FInstanceTypeHandle = typeof( LorlaRel.NDK.DRAROVEL_CSProjWinkelTripel ).TypeHandle;
				// The parent is the Aitoff descriptor. Reading it runs AitoffFactory's static
				// constructor first.
				FClassParent = AitoffFactory.AitoffInstance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static WinkelTripelFactory() {
				WinkelTripelInstance = new WinkelTripelFactory();
				RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjWinkelTripel ).TypeHandle );
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateAbstract(
				[In] int _epsg,
				[In] String _wkt
			) {
				Object o = new LorlaRel.NDK.DRAROVEL_CSProjWinkelTripel(  _epsg, _wkt ) ;
				return o ;
			}
		}

		/// <summary>
		///	Setup all projection parameters. 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void datumChanged(
		) {
				base.datumChanged();
				// The longitude scale is the cosine of StandardParallel_1. A zero cosine flags error 101
				// and leaves Q_mode at the 0 set by the base call, so the result stays plain
				// Aitoff.
				Q_cosphi1 = Math.Cos( FParameters.StandardParallel_1 );
				if( Q_cosphi1 == 0.0 )
				  FError = 101 ;
				 else
				  Q_mode = 1;
			 
		}
		/// <summary> 
		///   Create a specific handling class instance.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG code of the projection.
		/// </param>
		/// <param name="_wkt">
		///   WKT of the projection.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSProjWinkelTripel(
			[In] int    _epsg,
			[In] String _wkt
		) : base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous   ;
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian  |
						  DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
						  DRAROVEL_CSProjParameterSet.gppFalseEasting	 |
						  DRAROVEL_CSProjParameterSet.gppFalseNorthing	 |
						  DRAROVEL_CSProjParameterSet.gppStandardParallel_1;
			FIsRevertible		   = false;
			FIsEllipsoid		   = false;
			FIsSpheroid			   = true;  
			FDescription			   = "";
			// The base constructor already called this class's datumChanged before this default
			// existed. The call below recomputes the setup with it.
			FParameters.StandardParallel_1 = 0.880809495839805;
			datumChanged() ;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjWinkelTripel(
		)
		{
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
		}
	}
}
