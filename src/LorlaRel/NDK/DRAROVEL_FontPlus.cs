/*
 * Wraps a lazily built System.Drawing.Font around the font settings inherited from DRAROVEL_Font.
 * SelectFont is the entry point: it rebuilds the native font through CreateNativeFont when none
 * exists yet or when IsDirty is set, frees the font it replaces and then clears IsDirty.
 * CreateNativeFont converts the pixel height to points and maps the VCL style flags through
 * GetFontStyle. If construction fails and the family lacks the requested style, it retries with a
 * style the family does offer and writes that style back into the font. Dispose frees the cached
 * native font once, guarded by Disposed_, and the nested FontPlusFactory serves as the Delphi
 * class reference for this type.
 */
namespace LorlaRel.NDK
{
    /// <summary>
    /// GUI (VCL) implementation for Font.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisGDI")]
    public class DRAROVEL_FontPlus : DRAROVEL_Font
    {
        /// <summary>
        /// Font instance.
        /// </summary>
        internal System.Drawing.Font nativeFont;
        /// <summary>
        /// Create an instance of a new Font.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_FontPlus (
        )
        {
            {
                // No native font exists until the first SelectFont call, which sees the null and
                // builds one.
                nativeFont = null;
            }
        }
        
        /// <summary>
        /// Standard extension.
        /// For difference see DRAROVEL_Font.Create.
        /// </summary>
        /// <param name="_pixelsPerInch">
        /// PixelsPerInch for font
        /// (CreateForMoving - proper for offscreen moving)
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_FontPlus (
            [System.Runtime.InteropServices.In] 
			int _pixelsPerInch
        ) : 
            base(_pixelsPerInch)
        {
            {
                // Same lazy start as the parameterless constructor; the pixels-per-inch value goes
                // only to the base constructor.
                nativeFont = null;
            }
        }
        
        /// <summary>
        /// Destroy a Font.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose (
        )
        {
            // Disposed_ makes a second Dispose call do nothing, so the native font is not freed
            // twice and base.Dispose runs once.
            if (!Disposed_)
            {
                // FreeObject takes its argument by ref as object, so the field is copied into a
                // local, freed, and whatever FreeObject leaves in the local is cast back into
                // nativeFont.
                object 
				fontObject
				 = nativeFont;
                LorlaRel.NDK.Units.GisDefs.FreeObject (ref fontObject);
                nativeFont = fontObject as System.Drawing.Font;
                // The native font is released before the base class is torn down, and Disposed_ is
                // set only after both calls return.
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Select font with density given in percentages.
        /// </summary>
        /// <param name="_factor">
        /// scalar to be applied to the Font (1 to keep unchanged)
        /// </param>
        /// <returns>
        /// GDI+ font.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Drawing.Font SelectFont (
            [System.Runtime.InteropServices.In] 
			float _factor
        )
        {
            // The factor is wrapped in a FloatHolder because CreateNativeFont takes it by ref.
            FloatModels.FloatHolder 
			factor;
            factor.Value = _factor;
            System.Drawing.Font result;
            {
                // Captures the current font before a rebuild replaces nativeFont, so the old
                // object can still be freed afterwards.
                System.Drawing.Font oldFont = nativeFont;
                // The factor only matters when this branch runs: a later call with another factor
                // but IsDirty false returns the cached font built with the earlier factor. If
                // CreateNativeFont throws, the exception leaves SelectFont before IsDirty is
                // cleared, so the next call tries again.
                if (nativeFont == null || IsDirty)
                {
                    CreateNativeFont(ref factor, this);
                }
                // The old font is freed only on a dirty rebuild; when nativeFont was merely null,
                // oldFont is null too and there is nothing to release.
                if (IsDirty)
                {
                    if (oldFont != null)
                    {
                        object 
						oldFontObject
						 = oldFont;
                        LorlaRel.NDK.Units.GisDefs.FreeObject (ref oldFontObject);
                        oldFont = oldFontObject as System.Drawing.Font;
                    }
                }
                result = nativeFont;
            }
            // Cleared after a completed select so later calls reuse the cached font until
            // something marks it dirty again.
            IsDirty = false;
            return result;
        }
        
        /// <summary>
        /// Runs the GisGDI unit's type initializer before this class is first used, so whatever
        /// that static constructor prepares is in place before any font code here runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_FontPlus (
        )
        {
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof(LorlaRel.NDK.Units.GisGDI).TypeHandle);
            }
        }
        
        /// <summary>
        /// Builds a GDI+ style from the VCL style set by starting from the converted code 0 and
        /// ORing in one converted code for each of the bold, italic, underline and strikeout flags
        /// that is set. For example, a Style of fsBold and fsUnderline yields the conversions of 0,
        /// 1 and 4 combined.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static System.Drawing.FontStyle GetFontStyle (
            [System.Runtime.InteropServices.In] 
			DRAROVEL_FontPlus font
        )
        {
            System.Drawing.FontStyle
            style = LorlaRel.NDK.Units.GisGDIPlusTypes.ConvertGdipFontStyle (
            0);
            if ((font.Style & Borland.Vcl.TFontStyles.fsBold) != 0)
            {
                style |= LorlaRel.NDK.Units.GisGDIPlusTypes.ConvertGdipFontStyle (
                1);
            }
            if ((font.Style & Borland.Vcl.TFontStyles.fsItalic) != 0)
            {
                style |= LorlaRel.NDK.Units.GisGDIPlusTypes.ConvertGdipFontStyle (
                2);
            }
            if ((font.Style & Borland.Vcl.TFontStyles.fsUnderline) != 0)
            {
                style |= LorlaRel.NDK.Units.GisGDIPlusTypes.ConvertGdipFontStyle (
                4);
            }
            if ((font.Style & Borland.Vcl.TFontStyles.fsStrikeOut) != 0)
            {
                style |= LorlaRel.NDK.Units.GisGDIPlusTypes.ConvertGdipFontStyle (
                8);
            }
            return style;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CreateNativeFont (
            [System.Runtime.InteropServices.In] 
			ref FloatModels.FloatHolder factor,
            [System.Runtime.InteropServices.In] 
			DRAROVEL_FontPlus font
        )
        {
            {
                // The style is computed before the try so the catch block can test exactly that
                // style against the family.
                System.Drawing.FontStyle
                style = GetFontStyle (
                font) ;
                try
                {
                    // Size in points is the pixel height scaled by 72 over DotsPerInch, negated,
                    // then multiplied by the factor. For example, a PixelHeight of -16 at 96 dots
                    // per inch gives MulDiv -12, so 12 points, and a factor of 1.5 makes 18. The
                    // unit comes from gisGdipUnitPoint so GDI+ reads the size as points.
                    font.nativeFont = new System.Drawing.Font (font.Name, (float) (((-Interop.NativeMethods.MulDiv (font.PixelHeight, 72, font.DotsPerInch)) * (double) factor.Value)), style, LorlaRel.NDK.Units.GisGDIPlusTypes.ConvertGdipUnit (DRAROVEL_GdipUnit.gisGdipUnitPoint), font.GdiCharset);
                }
                catch (System.Exception ex)
                {
                    // The caught exception is published through the Delphi runtime's
                    // ExceptionObject while recovery runs, and is cleared only at the end of a
                    // successful fallback.
                    object 
					exceptionObject
					 = ex;
                    Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                    // Constructing the family by name throws if GDI+ cannot find it, and that
                    // exception then leaves this catch block in place of the first one.
                    System.Drawing.FontFamily
                    family = new System.Drawing.FontFamily (font.Name) ;
                    // Only when the family lacks the requested style does the code retry with
                    // another style; otherwise the else branch frees the family and rethrows the
                    // original exception.
                    if (!(family.IsStyleAvailable(style)))
                    {
                        {
                            try
                            {
                                // Fallback order is Regular, Bold, Italic, then Bold and Italic
                                // together. The first style the family offers is used and also
                                // written back into font.Style so the wrapper's settings match the
                                // native font. If none is offered, style and font.Style keep their
                                // requested values.
                                if (family.IsStyleAvailable(System.Drawing.FontStyle.Regular))
                                {
                                    style = System.Drawing.FontStyle.Regular;
                                    font.Style = default(Borland.Vcl.TFontStyles);
                                }
                                else
                                {
                                    if (family.IsStyleAvailable(System.Drawing.FontStyle.Bold))
                                    {
                                        style = System.Drawing.FontStyle.Bold;
                                        font.Style = Borland.Vcl.TFontStyles.fsBold;
                                    }
                                    else
                                    {
                                        if (family.IsStyleAvailable(System.Drawing.FontStyle.Italic))
                                        {
                                            style = System.Drawing.FontStyle.Italic;
                                            font.Style = Borland.Vcl.TFontStyles.fsItalic;
                                        }
                                        else
                                        {
                                            if (family.IsStyleAvailable(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))
                                            {
                                                style = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic;
                                                font.Style = Borland.Vcl.TFontStyles.fsBold | Borland.Vcl.TFontStyles.fsItalic;
                                            }
                                        }
                                    }
                                }
                                // Releases the font currently held in nativeFont before the retry
                                // result replaces it.
                                object 
								fontObject
								 = font.nativeFont;
                                LorlaRel.NDK.Units.GisDefs.FreeObject (ref fontObject);
                                font.nativeFont = fontObject as System.Drawing.Font;
                                // Same size formula as the first attempt, now with the fallback
                                // style; if this throws too, the finally still frees the family
                                // and the new exception propagates.
                                font.nativeFont = new System.Drawing.Font (font.Name, (float) (((-Interop.NativeMethods.MulDiv (font.PixelHeight, 72, font.DotsPerInch)) * (double) factor.Value)), style, LorlaRel.NDK.Units.GisGDIPlusTypes.ConvertGdipUnit (DRAROVEL_GdipUnit.gisGdipUnitPoint), font.GdiCharset);
                            }
                            finally
                            {
                                // The finally releases the family whether the retry succeeds or
                                // throws.
                                object 
								familyObject
								 = family;
                                LorlaRel.NDK.Units.GisDefs.FreeObject (ref familyObject);
                                family = familyObject as System.Drawing.FontFamily;
                            }
                        }
                    }
                    else
                    {
                        object 
						familyObject
						 = family;
                        LorlaRel.NDK.Units.GisDefs.FreeObject (ref familyObject);
                        family = familyObject as System.Drawing.FontFamily;
                        // A plain throw keeps the original stack trace; ExceptionObject stays set
                        // on this path.
                        throw;
                    }
                    // Reached only after a successful fallback, so the recovered exception is no
                    // longer reported as current.
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
            }
        }
        
        /// <summary>
        /// Delphi class reference for DRAROVEL_FontPlus, derived from the base font's factory so it
        /// can stand where a DRAROVEL_Font class reference is expected.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class FontPlusFactory : DRAROVEL_Font.FontFactory
        {
            /// <summary>
            /// Class info.
            /// </summary>
            public static DRAROVEL_FontPlus.FontPlusFactory Instance380;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public FontPlusFactory (
            )
            {
                {
                    // Tells the class reference which CLR type its instances are.
                    FInstanceTypeHandle = typeof(DRAROVEL_FontPlus).TypeHandle;
                    // Links this class reference to the DRAROVEL_Font one, so Delphi class-parent
                    // queries walk from DRAROVEL_FontPlus to DRAROVEL_Font.
                    FClassParent = DRAROVEL_Font.FontFactory.Instance;
                }
            }
            
            /// <summary>
            /// Creates the shared Instance380 first, then forces the outer class's static
            /// constructor, which in turn runs the GisGDI unit initializer.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static FontPlusFactory (
            )
            {
                {
                    Instance380 = new DRAROVEL_FontPlus.FontPlusFactory ();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof(DRAROVEL_FontPlus).TypeHandle);
                }
            }
            
            /// <summary>
            /// Counterpart of the parameterless constructor for callers that hold only the class
            /// reference; the result is typed as object and needs a cast to DRAROVEL_FontPlus.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance (
            )
            {
                object 
				instance
				 = new DRAROVEL_FontPlus ( ) ;
                return instance;
            }
            
            /// <summary>
            /// Counterpart of the pixels-per-inch constructor; the value is passed through
            /// unchanged and a new font wrapper is built on each call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance (
                [System.Runtime.InteropServices.In] 
				int _pixelsPerInch
            )
            {
                object 
				instance
				 = new DRAROVEL_FontPlus ( _pixelsPerInch ) ;
                return instance;
            }
        }
    }
}
