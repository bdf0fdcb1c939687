/*
 * Keeps a lazily created pixel parameter object inside a parameter section, and passes copy, INI
 * load and INI save on to it after or before the base section's own handling. The pixel object is
 * made on first read of Pixel, parented to this section, and freed once by Dispose. A nested
 * metaclass supplies a factory for new sections, and static constructors force class
 * initialization of the related unit types.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Section dedicated to pixel layer.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisParams")]
	public class DRAROVEL_ParamsSectionPixel : DRAROVEL_ParamsSection, IDisposable {
		
		#region public

		#region Disposable

			/// <inheritdoc/>
			public virtual void Dispose() {
				// Disposed_ keeps repeated Dispose calls from freeing the pixel object a second
				// time.
				if( !Disposed_ ) {
					System.Object tmpObj_;
					// FreeObject takes an object by ref, so the field goes through a temporary and
					// is written back; the cast gives null if the temporary was cleared.
					tmpObj_ = PixelParams; GisDefs.FreeObject( ref tmpObj_ ); PixelParams = tmpObj_ as DRAROVEL_ParamsPixel;;
					Disposed_ = true;
				}
			}

		#endregion Disposable

		///<inheritdoc/>
		public override void Assign( System.MarshalByRefObject _source ) {
			System.MarshalByRefObject s_ = _source ;
			System.Object tmpObj_;
			// A null source is swapped for a new default section, so Assign(null) resets both
			// pixel and base settings to defaults.
			if( Object.Equals( _source, null ) ) {
				s_ = new DRAROVEL_ParamsSectionPixel();
			} 
			try {
				if( s_ is DRAROVEL_ParamsSectionPixel ) {
					// Reading Pixel on either side creates that side's pixel object if it is still
					// null.
					Pixel.Assign( ( s_ as DRAROVEL_ParamsSectionPixel ).Pixel );
				}
				base.Assign( s_ );
			} finally {
				// Only the temporary default section made above is freed here; a caller's source
				// is never freed.
				if( !Object.Equals( s_, _source ) ) {
					tmpObj_ = s_; GisDefs.FreeObject( ref tmpObj_ ); s_ = tmpObj_ as System.MarshalByRefObject;;
				}
			}
		}

		///<inheritdoc/>
		public override void LoadFromIni( [In] DRAROVEL_Ini _ini ) {
			base.LoadFromIni( _ini );
			this.Pixel.LoadFromIni( _ini );
		}

		///<inheritdoc/>
		public override void SaveToIni( [In] DRAROVEL_Ini _ini ) {
			base.SaveToIni( _ini );
			this.Pixel.SaveToIni( _ini );
		}

		#endregion public

		#region publics

		/// <summary>
		///   Grid representation.
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_ParamsPixel Pixel {
			get {
				DRAROVEL_ParamsPixel result;
				result = getPixel();
				return result;
			}
		}

		#endregion publics

		internal DRAROVEL_ParamsPixel PixelParams ;

		static DRAROVEL_ParamsSectionPixel() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisParams ).TypeHandle);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class PixelSectionClassInfo : DRAROVEL_ParamsSection.ParamsSectionMeta {
			public static DRAROVEL_ParamsSectionPixel.PixelSectionClassInfo Instance  = null;

			public override System.Object CreateInstance(  ) {
				System.Object rval = new DRAROVEL_ParamsSectionPixel();
				return rval;
			}
			

			public PixelSectionClassInfo() {
				FClassParent = DRAROVEL_ParamsSection.ParamsSectionMeta.instance2 ;
				FInstanceTypeHandle = typeof(DRAROVEL_ParamsSectionPixel).TypeHandle ;
			}
			static PixelSectionClassInfo() {
				// The singleton Instance is built first, then the outer class's static constructor
				// is run.
				Instance = new DRAROVEL_ParamsSectionPixel.PixelSectionClassInfo(  );
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(DRAROVEL_ParamsSectionPixel).TypeHandle);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] protected internal DRAROVEL_ParamsPixel getPixel() {
			// The pixel object gets this section as Parent so it can refer back to its owner.
			if (PixelParams == null) {
				PixelParams = new DRAROVEL_ParamsPixel( );
				PixelParams.Parent = this ;
			}
			return PixelParams;
		}

		/// <summary>
		/// Create an instance of DRAROVEL_ParamsSectionPixel
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public DRAROVEL_ParamsSectionPixel() {
			// The field starts null; the first Pixel read creates it through getPixel.
			PixelParams = null ;
		}
		protected internal bool Disposed_ = false ;
	}
}
