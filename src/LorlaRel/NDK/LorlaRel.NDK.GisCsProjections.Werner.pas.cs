/*
 * Implements the Werner projection as Bonne with the standard parallel fixed at pi/2, inheriting
 * both the forward and inverse math. Its factory is chained under the Bonne descriptor. Because
 * datumChanged is virtual, the Bonne constructor's call already runs this override with the Bonne
 * default parallel. The Werner constructor then sets pi/2 and calls datumChanged again, and this
 * second call fixes the final Q_ values. On a sphere that gives Q_cphi1 = 0, so rh reduces to pi/2
 * - φ.
 */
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
	///   Concrete class for the Werner projection.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
	public class DRAROVEL_CSProjWerner	: DRAROVEL_CSProjBonne
	{
		/// <summary>
		///   Class fields.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class WernerFactory : BonneFactory
		{
			public static WernerFactory WernerInstance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WernerFactory() {
				FInstanceTypeHandle = typeof( LorlaRel.NDK.DRAROVEL_CSProjWerner ).TypeHandle;
				// The parent descriptor is the Bonne instance, so BonneFactory's static
				// initialization runs before this one completes.
				FClassParent = BonneFactory.BonneInstance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static WernerFactory() {
				WernerInstance = new WernerFactory();
				RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.DRAROVEL_CSProjWerner ).TypeHandle );
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateAbstract(
				[In] int _epsg,
				[In] String _wkt
			) {
				Object o = new LorlaRel.NDK.DRAROVEL_CSProjWerner(  _epsg, _wkt ) ;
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
				// This repeats the validity Bonne sets, and runs even when Bonne flagged error 101
				// and skipped its own call.
				setValidity( FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971 );
			 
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
		public DRAROVEL_CSProjWerner(
			[In] int    _epsg,
			[In] String _wkt
		) : base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic   ;
			// StandardParallel_1 is left out of the accepted parameters because the constructor
			// fixes it below.
			FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian  |
						  DRAROVEL_CSProjParameterSet.gppFalseEasting	 |
						  DRAROVEL_CSProjParameterSet.gppFalseNorthing;
			FIsRevertible		   = true;
			FIsEllipsoid		   = true;
			FIsSpheroid			   = true;  
			FDescription			   = "";
			FParameters.StandardParallel_1 = 1.5707963267948966;
			// This second call recomputes every Q_ field from pi/2, replacing the values derived
			// during base construction.
			datumChanged() ;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSProjWerner(
		)
		{
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
		}
	}
}
