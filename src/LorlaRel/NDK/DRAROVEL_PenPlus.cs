/*
 * Wraps a GDI+ pen around the toolkit pen settings, with separate builds for screen drawing and
 * for export. SelectPen and SelectPenEx share one cached NativePen. The onExportActive flag
 * records which build the cache holds, so switching between the two methods forces a rebuild, as
 * does a palette change. BuildPen derives colour, width, dash, cap and join from ColorRaw, Style,
 * Width and the packed EndCap value, and refreshes logPen. BuildExportPen takes its colour and
 * hollow flag from logPen instead. The converters map toolkit numbers to System.Drawing values,
 * falling back to round or solid.
 */
namespace LorlaRel.NDK;

using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using LorlaRel.NDK.Units;
using sd = LorlaRel.NDK.Units.GisDefs;
using sg = LorlaRel.NDK.Units.GisGDI;

public class DRAROVEL_PenPlus : DRAROVEL_Pen
{

	#region GDI-PRIVATE

	/// <summary>
	/// Cached GDI+ pen owned by this object. It is null until built, after a no-pen selection, and
	/// when the export build finds a hollow logPen.
	/// </summary>
	internal System.Drawing.Pen NativePen ;

	/// <summary>
	/// Brush of the current settings, in the LogBrush numbering: hollow (1) for a clear pen,
	/// otherwise solid (0) in ColorRaw.
	/// </summary>
	internal DRAROVEL_LogBrush ResetLogBrush(
    )
	{
		DRAROVEL_LogBrush res ;

		if ( Style == DRAROVEL_PenStyle.gisPsClear )
			res.style = 1 ;
		else
			res.style = 0 ;
		res.color = ColorRaw ;
		res.hatch = IntPtr.Zero ;
		return res ;
	}

	/// <summary>
	/// A Style value equal to one of the five listed GDI+ dash numbers maps to that dash. Any other
	/// value, including a style with no GDI+ counterpart, draws solid.
	/// </summary>
	internal System.Drawing.Drawing2D.DashStyle ConvertDashStyle(
        uint _style
    )
	{
		System.Drawing.Drawing2D.DashStyle res ;

		switch ( _style )
		{
			case (uint)DRAROVEL_GdipDashStyle.gisGdipDashStyleSolid		: return GisGDIPlusTypes.ConvertGdipDashStyle(DRAROVEL_GdipDashStyle.gisGdipDashStyleSolid)       ; break ;
			case (uint)DRAROVEL_GdipDashStyle.gisGdipDashStyleDash		: return GisGDIPlusTypes.ConvertGdipDashStyle(DRAROVEL_GdipDashStyle.gisGdipDashStyleDash)        ; break ;
			case (uint)DRAROVEL_GdipDashStyle.gisGdipDashStyleDot		: return GisGDIPlusTypes.ConvertGdipDashStyle(DRAROVEL_GdipDashStyle.gisGdipDashStyleDot)         ; break ;
			case (uint)DRAROVEL_GdipDashStyle.gisGdipDashStyleDashDot	: return GisGDIPlusTypes.ConvertGdipDashStyle(DRAROVEL_GdipDashStyle.gisGdipDashStyleDashDot)     ; break ;
			case (uint)DRAROVEL_GdipDashStyle.gisGdipDashStyleDashDotDot: return GisGDIPlusTypes.ConvertGdipDashStyle(DRAROVEL_GdipDashStyle.gisGdipDashStyleDashDotDot) ; break ;
			default													: return GisGDIPlusTypes.ConvertGdipDashStyle(DRAROVEL_GdipDashStyle.gisGdipDashStyleSolid)       ; break ;
		}
        return res;
    }

	/// <summary>
	/// Unmatched cap values fall back to a round cap.
	/// </summary>
	internal System.Drawing.Drawing2D.LineCap ConvertLineCap(
        int _cap
    )
	{
		System.Drawing.Drawing2D.LineCap res ;

		switch ( _cap )
		{
			case (int)DRAROVEL_PenPen.gisPenCapRound	: return GisGDIPlusTypes.ConvertGdipLineCap(DRAROVEL_GdipLineCap.gisGdipLineCapRound )		; break;
			case (int)DRAROVEL_PenPen.gisPenCapSquare	: return GisGDIPlusTypes.ConvertGdipLineCap(DRAROVEL_GdipLineCap.gisGdipLineCapSquare )		; break;
			case (int)DRAROVEL_PenPen.gisPenCapFlat		: return GisGDIPlusTypes.ConvertGdipLineCap(DRAROVEL_GdipLineCap.gisGdipLineCapFlat   )		; break;
			default									: return GisGDIPlusTypes.ConvertGdipLineCap(DRAROVEL_GdipLineCap.gisGdipLineCapRound )		; break;
		}
        return res;
    }

	/// <summary>
	/// Unmatched join values fall back to a round join.
	/// </summary>
	internal System.Drawing.Drawing2D.LineJoin ConvertLineJoin(
        int _join
    )
	{
		System.Drawing.Drawing2D.LineJoin res ;

		switch ( _join )
		{
			case (int)DRAROVEL_PenPen.gisPenJoinRound	: return GisGDIPlusTypes.ConvertGdipLineJoin(DRAROVEL_GdipLineJoin.gisGdipLineJoinRound ); break;
			case (int)DRAROVEL_PenPen.gisPenJoinBevel	: return GisGDIPlusTypes.ConvertGdipLineJoin(DRAROVEL_GdipLineJoin.gisGdipLineJoinBevel ); break;
			case (int)DRAROVEL_PenPen.gisPenJoinMiter	: return GisGDIPlusTypes.ConvertGdipLineJoin(DRAROVEL_GdipLineJoin.gisGdipLineJoinMiter ); break;
			default									: return GisGDIPlusTypes.ConvertGdipLineJoin(DRAROVEL_GdipLineJoin.gisGdipLineJoinRound	); break;
		}
        return res;
    }

	#endregion //GDI-PRIVATE

	#region GDI-PUBLIC

    /// <summary>
    /// Creates an object.
    /// </summary>
    /// <returns>
    /// Created object.
    /// </returns>
    [System.CLSCompliant(false)]
    [ComVisible(false)]
    public new class PenPlusClassFactory : DRAROVEL_Pen.PenFactory
    {
        /// <summary>
        /// The singleton instance of the class.
        /// </summary>
        public static PenPlusClassFactory Instance;

        /// <summary>
        /// Creates the singleton once, on the first use of the factory type.
        /// </summary>
        static PenPlusClassFactory()
        {
            Instance = new PenPlusClassFactory();
        }
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public PenPlusClassFactory()
        {
            // Records the created type and chains the factory to the base pen factory's singleton
            // as its parent.
            FInstanceTypeHandle = typeof(DRAROVEL_PenPlus).TypeHandle;
            FClassParent = DRAROVEL_Pen.PenFactory.Instance;
        }
        /// <summary>
        /// Standard new instance method.
        /// </summary>
        /// <returns>
        /// Newly created instance.
        /// </returns>
        public virtual Object CreateInstance()
        {
            return new DRAROVEL_PenPlus();
        }
    }

    /// <summary>
	/// Standard constructor. Creates penplus.
	/// </summary>
	public DRAROVEL_PenPlus ()
		:base()
	{
		// No pen exists yet; the first SelectPen or SelectPenEx call builds one.
		NativePen     = null;
	}

	/// <inheritdoc/>
	override public void Dispose	(
	)
	{
		// Disposed_ makes repeated Dispose calls do nothing.
		if ( !Disposed_ )
		{
            var disposeObject = (object)NativePen; sd.FreeObject(ref disposeObject); NativePen = disposeObject as System.Drawing.Pen;
			base.Dispose  ();
			Disposed_ = true ;
		}
	}

	/// <summary>
	/// Returns actual pen.
	/// </summary>
	/// <returns>
	/// Actual pen.
	/// </returns>
	public System.Drawing.Pen SelectPen(
    )
	{
		System.Drawing.Pen dtmp ;
        object disposeObject;

		// When Style matches entry 5 of sg.SequentialIndices or Width is 0, no pen is drawn: the
		// cached pen is freed and null is returned.
		if ( ( (int)Style == sg.SequentialIndices[5] ) || ( Width == 0 ) )
		{
            disposeObject = dtmp = NativePen; NativePen = null; if (dtmp is not null) { sd.FreeObject(ref disposeObject); dtmp = disposeObject as System.Drawing.Pen; };
		}
		else
		{
			// A pen left by SelectPenEx has onExportActive set, so the first SelectPen after an
			// export rebuilds it for screen use.
			if ( ( NativePen == null ) || ( paletteUpdated ) || onExportActive )
			{
				// The old pen is freed only after BuildPen has replaced it.
				dtmp = NativePen;
				BuildPen( this );
				if ( dtmp != null )
                {
                    disposeObject = dtmp; sd.FreeObject(ref disposeObject); dtmp = disposeObject as System.Drawing.Pen;
                }
			}
		}
		dtmp = NativePen;
		paletteUpdated  = false ;
		// Clearing onExportActive marks the cached pen as a screen build.
		onExportActive  = false ;
		return dtmp;
	}

    /// <summary>
    /// Returns actual pen.
    /// Use for export.
    /// </summary>
    /// <returns>
    /// Actual pen.
    /// </returns>
    public System.Drawing.Pen SelectPenEx(
    )
    {
        System.Drawing.Pen dtmp;
        object disposeObject;

        if (((int)Style == sg.SequentialIndices[5]) || (Width == 0))
        {
            disposeObject = dtmp = NativePen; NativePen = null; if (dtmp is not null) { sd.FreeObject(ref disposeObject); dtmp = disposeObject as System.Drawing.Pen; }
        }
        else
        {
            // Rebuilds when no pen is cached, the palette changed, or the cached pen is a screen
            // build. A cached export pen is reused.
            if ((NativePen == null) || (paletteUpdated) || !onExportActive)
            {
                dtmp = NativePen;
                BuildExportPen(this);
                // BuildExportPen leaves NativePen untouched when logPen has a hatch, so the old
                // and new pen can be the same object. This check keeps that pen from being freed
                // while it is still cached.
                if ((dtmp != null) && (dtmp != NativePen))
                {
                    disposeObject = dtmp; sd.FreeObject(ref disposeObject); dtmp = disposeObject as System.Drawing.Pen;
                }
            }
        }
        dtmp = NativePen;
        paletteUpdated = false;
        // Marks the cached pen as an export build, so the next SelectPen rebuilds it.
        onExportActive = true;
        return dtmp;
    }
	static DRAROVEL_PenPlus()
	{
	}

	#endregion //GDI-PUBLIC
	private static void BuildPen (
		DRAROVEL_PenPlus _self
	)
	{
		float[]   pattern;

		// The colour goes through GisSafeColor and then ConvertColor; the pen width is Width.
		_self.NativePen = new Pen( sd.ConvertColor( sd.GisSafeColor( _self.ColorRaw ) ),
							_self.Width
                           ) ;

		_self.NativePen.DashStyle = _self.ConvertDashStyle( (uint)_self.Style ) ;
		// A plain dot becomes a custom pattern. GDI+ scales DashPattern entries by pen width, so
		// Width 1 gives 3-unit dashes and gaps, and Width 4 gives 2 × 4 = 8-unit dashes and gaps.
		if ( _self.NativePen.DashStyle == GisGDIPlusTypes.ConvertGdipDashStyle(DRAROVEL_GdipDashStyle.gisGdipDashStyleDot) )
		{
			_self.NativePen.DashStyle = GisGDIPlusTypes.ConvertGdipDashStyle(DRAROVEL_GdipDashStyle.gisGdipDashStyleCustom)       ;
			pattern = new float[2];
			if ( _self.Width == 1 )
				{ pattern[0] = 3f; pattern[1] = 3f; }
			else
				{ pattern[0] = 2f; pattern[1] = 2f; }
			_self.NativePen.DashPattern = pattern  ;
		}
		// EndCap packs the join in bits 12 to 15 and the cap in bits 8 to 11. The masked value is
		// compared unshifted, so the DRAROVEL_PenPen constants carry those bits; for EndCap
		// 0x1200, the join test sees 0x1000 and the cap test sees 0x0200.
		_self.NativePen.LineJoin		= _self.ConvertLineJoin( _self.EndCap & 0xF000 ) ;
		_self.NativePen.EndCap		= _self.ConvertLineCap ( _self.EndCap & 0x0F00 ) ;
		// Both ends of a line use the same cap.
		_self.NativePen.StartCap	= _self.NativePen.EndCap     ;
		// Refreshes logPen from the current style and colour. BuildExportPen reads its colour and
		// hollow flag from this value.
		_self.logPen		    = _self.ResetLogBrush()   ;
	}

	private static void BuildExportPen (
		DRAROVEL_PenPlus _self
	)
	{
		float[]   pattern;

		// A hollow logPen or a zero width means nothing is drawn on export.
		if ( ( _self.logPen.style == 1 ) || ( _self.Width  == 0              ) )
			_self.NativePen = null ;
		else
		{
            // With a non-zero hatch, no pen is built and NativePen keeps its previous value.
            if (_self.logPen.hatch == IntPtr.Zero)
            {
                _self.NativePen = new Pen( sd.ConvertColor( sd.GisSafeColor( _self.logPen.color ) ),
                                    _self.Width
                                   );

                _self.NativePen.DashStyle = _self.ConvertDashStyle( (uint)_self.Style );
                if ( _self.NativePen.DashStyle == GisGDIPlusTypes.ConvertGdipDashStyle(DRAROVEL_GdipDashStyle.gisGdipDashStyleDot) )
                {
                    _self.NativePen.DashStyle = GisGDIPlusTypes.ConvertGdipDashStyle(DRAROVEL_GdipDashStyle.gisGdipDashStyleCustom)       ;
                    pattern = new float[2];
                    if ( _self.Width == 1 )
                        { pattern[0] = 3f ; pattern[1] = 3f ; }
                    else
                        { pattern[0] = 2f ; pattern[1] = 2f ; }
                    _self.NativePen.DashPattern = pattern  ;
                }

                // Cap and join are decoded from EndCap the same way as in BuildPen.
                _self.NativePen.EndCap    = _self.ConvertLineCap ( _self.EndCap & 0x0F00 ) ;
                _self.NativePen.StartCap  = _self.NativePen.EndCap;
                _self.NativePen.LineJoin  = _self.ConvertLineJoin( _self.EndCap & 0xF000 ) ;
            }
		}
	}
}
