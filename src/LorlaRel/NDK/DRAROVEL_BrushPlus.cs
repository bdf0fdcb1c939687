/*
 * Wraps a GDI+ brush around the toolkit brush settings and hands it out on demand. SelectBrush
 * keeps one cached System.Drawing.Brush in NativeBrush and builds it through BuildBrush when none
 * exists or the palette flag is set, freeing the brush it replaces; transparent mode yields null.
 * BuildBrush picks a solid, hatch or texture brush from Mode, Hatch, ColorRaw and FBitmap. Dispose
 * frees the cached brush once, before the base cleanup. A nested singleton factory creates
 * instances and links to the base brush factory.
 */
namespace LorlaRel.NDK;

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

using sd = LorlaRel.NDK.Units.GisDefs;

using LorlaRel.NDK.Units;

/// <summary>
/// Family of brush' styles.
/// </summary>
public class DRAROVEL_BrushPlus : DRAROVEL_Brush
{

	/// <summary>
	/// Cached GDI+ brush owned by this object. It is null until the first SelectBrush, is set back
	/// to null in transparent mode, and is freed in Dispose.
	/// </summary>
	internal System.Drawing.Brush NativeBrush ;

	#region GDI-PUBLIC

    /// <summary>
    /// Standard new instance method.
    /// </summary>
    /// <returns>
    /// Newly created instance.
    /// </returns>
    [ComVisible(false)]
    [System.CLSCompliant(false)]
    public new class BrushPlusClassFactory : DRAROVEL_Brush.BrushFactory
    {
        /// <summary>
        /// The singleton instance of the class.
        /// </summary>
        public static BrushPlusClassFactory Instance;

        /// <summary>
        /// Runs once, on the first use of the factory type, so Instance is ready before any caller
        /// reads it.
        /// </summary>
        static BrushPlusClassFactory()
        {
            Instance = new BrushPlusClassFactory();
        }

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public BrushPlusClassFactory()
        {
            // Records the type this factory creates and chains the factory to the base brush
            // factory's singleton as its parent.
            FInstanceTypeHandle = typeof(DRAROVEL_BrushPlus).TypeHandle;
            FClassParent = DRAROVEL_Brush.BrushFactory.Instance;
        }

        /// <summary>
        /// Standard new instance method.
        /// </summary>
        /// <returns>
        /// Newly created instance.
        /// </returns>
        public virtual Object CreateInstance()
        {
            return new DRAROVEL_BrushPlus();
        }
    }

    /// <summary>
	/// Standard constructor. Creates brushplus.
	/// </summary>
	public DRAROVEL_BrushPlus ()
		:base()
	{
		// No brush exists yet; the first SelectBrush call builds one from the current settings.
		NativeBrush   = null ;
	}

	/// <inheritdoc/>
	override public void Dispose	(
	)
	{
		// Disposed_ makes a second Dispose call do nothing, so the brush and the base resources
		// are freed once.
		if ( !Disposed_ )
		{
            // FreeObject works on an object reference, so the brush goes through a temporary, and
            // the field takes back whatever FreeObject leaves in it.
            var disposeObject = (object)NativeBrush; sd.FreeObject(ref disposeObject); NativeBrush = disposeObject as System.Drawing.Brush;
			base.Dispose  () ;
			Disposed_ = true ;
		}
	}

	/// <summary>
	/// Returns actual brush.
	/// </summary>
	/// <returns>
	/// Actual brush.
	/// </returns>
	public System.Drawing.Brush SelectBrush(
    )
	{
		// Keeps the brush held before this call so it can be freed after a palette-driven rebuild.
		System.Drawing.Brush     dtmp = NativeBrush ;
		if ( Mode == DRAROVEL_BrushMode.gisBrushModeTransparent )
			NativeBrush = null ;
		else
		{
			// A cached brush is reused as is unless the palette flag is set; then BuildBrush
			// replaces it.
			if ( ( NativeBrush == null ) || ( paletteUpdated ) )
				BuildBrush( this ) ;
		}
		// Frees the previous brush only after a palette change. On a first build dtmp is null, so
		// nothing is freed.
		if ( ( paletteUpdated ) && ( dtmp != null ) )
			{
                object disposeObject = dtmp; sd.FreeObject(ref disposeObject); dtmp = disposeObject as System.Drawing.Brush;
            }
		dtmp = NativeBrush ;
		// Clearing the flag makes the next call return the same cached brush.
		paletteUpdated     = false ;
		return dtmp       ;
	}

	static DRAROVEL_BrushPlus()
	{
	}

	#endregion //GDI-PUBLIC
	private static void BuildBrush(
		DRAROVEL_BrushPlus _self
	)
	{
		// Modes other than solid, normal and texture leave NativeBrush as it was.
		if ( _self.Mode == DRAROVEL_BrushMode.gisBrushModeSolid )
			_self.NativeBrush = new System.Drawing.SolidBrush( _self.ColorRaw );
		else
		if ( _self.Mode == DRAROVEL_BrushMode.gisBrushModeNormal )
		{
           HatchStyle hstype;

		   // Hatch counts from bsHorizontal: 0 gives bsHorizontal, and each step moves to the
		   // next TBrushStyle value. The sum is cut to a byte before the cast.
		   switch ( (Borland.Vcl.TBrushStyle)((byte)(_self.Hatch + (int)Borland.Vcl.TBrushStyle.bsHorizontal)) )
		   {
				case Borland.Vcl.TBrushStyle.bsHorizontal : hstype = GisGDIPlusTypes.ConvertGdipHatchStyle(DRAROVEL_GdipHatchStyle.gisGdipHatchStyleHorizontal);	break ;
				case Borland.Vcl.TBrushStyle.bsVertical	  : hstype = GisGDIPlusTypes.ConvertGdipHatchStyle(DRAROVEL_GdipHatchStyle.gisGdipHatchStyleVertical);	break ;
				case Borland.Vcl.TBrushStyle.bsFDiagonal  : hstype = GisGDIPlusTypes.ConvertGdipHatchStyle(DRAROVEL_GdipHatchStyle.gisGdipHatchStyleForwardDiagonal);  break ;
				case Borland.Vcl.TBrushStyle.bsBDiagonal  : hstype = GisGDIPlusTypes.ConvertGdipHatchStyle(DRAROVEL_GdipHatchStyle.gisGdipHatchStyleBackwardDiagonal);  break ;
				case Borland.Vcl.TBrushStyle.bsCross	  : hstype = GisGDIPlusTypes.ConvertGdipHatchStyle(DRAROVEL_GdipHatchStyle.gisGdipHatchStyleCross);  break ;
				case Borland.Vcl.TBrushStyle.bsDiagCross  : hstype = GisGDIPlusTypes.ConvertGdipHatchStyle(DRAROVEL_GdipHatchStyle.gisGdipHatchStyleDiagonalCross);  break ;
				case Borland.Vcl.TBrushStyle.bsSolid	  :
				// bsSolid, and any value with no hatch case (such as a Hatch that runs past the
				// listed styles), falls back to a horizontal hatch.
				default									: hstype = GisGDIPlusTypes.ConvertGdipHatchStyle(DRAROVEL_GdipHatchStyle.gisGdipHatchStyleHorizontal);  break ;
		   }
		   // A transparent background lets only the hatch lines paint, in ColorRaw.
		   _self.NativeBrush = new System.Drawing.Drawing2D.HatchBrush(hstype, _self.ColorRaw, System.Drawing.Color.Transparent );
		}
		else
		if ( _self.Mode == DRAROVEL_BrushMode.gisBrushModeTexture )
			_self.NativeBrush = new System.Drawing.TextureBrush( (_self.FBitmap) );
	}
}
