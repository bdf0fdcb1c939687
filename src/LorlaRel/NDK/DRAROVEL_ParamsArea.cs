/*
 * Holds the drawing settings for polygon areas: fill colour, bitmap and pattern, a fill symbol
 * with size, gap and rotation, and the outline's style, width, colour, bitmap, pattern and symbol.
 * Every property setter passes through a set method that first asks prepareParams which instance
 * to write to. When the parent section has a shape, the write goes to a per-section copy that is
 * created on first use; otherwise it goes to this object. A value is stored, and Touch called,
 * only when it differs from the current one. Assign, LoadFromIni and SaveToIni build on the same
 * setters, copy logic and prototype defaults.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization ;
using System.Diagnostics.CodeAnalysis ;
using System.Drawing ;
using System.Drawing.Imaging ;
using System.Drawing.Text ;
using System.Drawing.Drawing2D ;
using System.Windows.Forms ;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Class for polygons parameters.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisParams")]
    public class DRAROVEL_ParamsArea : DRAROVEL_ParamsFeature
    {
        #region fields declarations
        /// <summary>
        /// Backing fields for the public properties below. Setters change them on whichever
        /// instance prepareParams returns, and assignInternal copies them directly.
        /// </summary>
        internal DRAROVEL_SymbolAbstract symbolBacking;
        internal Int32 symbolSizeBacking;
        internal Double symbolRotateBacking;
        /// <summary>
        /// Owned by this instance: the constructor creates it with this object as owner,
        /// assignInternal fills it in place instead of replacing it, and Dispose frees it.
        /// </summary>
        internal DRAROVEL_ParamsField symbolRotateExBacking;
        internal Int32 symbolGapBacking;
        /// <summary>
        /// Starts as an empty string rather than null, and changes to it are detected with
        /// CompareStrings instead of ==.
        /// </summary>
        internal String outlineStyleExBacking;
        internal DRAROVEL_SymbolAbstract outlineSymbolBacking;
        internal Int32 outlineSymbolGapBacking;
        internal Double outlineSymbolRotateBacking;
        #endregion

        #region properties setters/getters

        /// <inheritdoc/>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setSymbol( [System.Runtime.InteropServices.In] DRAROVEL_SymbolAbstract _value )
                {
                    // The target can be a section copy rather than this object (see
                    // prepareParams), so every read and write below uses params_, not this.
                    var params_ = this.prepareParams() as DRAROVEL_ParamsArea;

                    // object.Equals is true when both are null, when they are the same object, or
                    // when the current symbol's Equals accepts the new one; in those cases nothing
                    // is stored and Touch is skipped.
                    if ( !object.Equals( params_.symbolBacking, _value ) )
                    {
                        params_.symbolBacking = _value;
                        params_.Touch(  );
                    }
                }

        /// <inheritdoc/>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setSymbolSize( [System.Runtime.InteropServices.In] Int32 _value )
                {
                    var params_ = this.prepareParams() as DRAROVEL_ParamsArea;

                    // Change detection: on a fresh instance SymbolSize is 120, so setting 120
                    // again stores nothing and does not call Touch, while setting 150 stores it
                    // and calls Touch once.
                    if ( params_.symbolSizeBacking != _value )
                    {
                        params_.symbolSizeBacking = _value;
                        params_.Touch(  );
                    }
                }

        /// <inheritdoc/>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setSymbolRotate( [System.Runtime.InteropServices.In] Double _value )
                {
                    var params_ = this.prepareParams() as DRAROVEL_ParamsArea;

                    // A plain != on doubles, so setting NaN counts as a change on every call,
                    // because NaN never equals itself.
                    if ( params_.symbolRotateBacking != _value )
                    {
                        params_.symbolRotateBacking = _value;
                        params_.Touch(  );
                    }
                }

        /// <inheritdoc/>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setSymbolGap( [System.Runtime.InteropServices.In] Int32 _value )
                {
                    var params_ = this.prepareParams() as DRAROVEL_ParamsArea;

                    if ( params_.symbolGapBacking != _value )
                    {
                        params_.symbolGapBacking = _value;
                        params_.Touch(  );
                    }
                }

        /// <inheritdoc/>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setOutlineStyleEx( [System.Runtime.InteropServices.In] String _value )
                {
                    var params_ = this.prepareParams() as DRAROVEL_ParamsArea;

                    // CompareStrings returns 0 for equal strings; any other result counts as a
                    // change.
                    if ( Borland.Delphi.Units.System.CompareStrings( params_.outlineStyleExBacking, _value ) != 0 )
                    {
                        params_.outlineStyleExBacking = _value;
                        params_.Touch(  );
                    }
                }

        /// <inheritdoc/>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setOutlineSymbol( [System.Runtime.InteropServices.In] DRAROVEL_SymbolAbstract _value )
                {
                    var params_ = this.prepareParams() as DRAROVEL_ParamsArea;

                    if ( !object.Equals( params_.outlineSymbolBacking, _value ) )
                    {
                        params_.outlineSymbolBacking = _value;
                        params_.Touch(  );
                    }
                }

        /// <inheritdoc/>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setOutlineSymbolGap( [System.Runtime.InteropServices.In] Int32 _value )
                {
                    var params_ = this.prepareParams() as DRAROVEL_ParamsArea;

                    // Same rule as the other setters: the default gap here is 0, so setting 0 on a
                    // fresh instance leaves it untouched.
                    if ( params_.outlineSymbolGapBacking != _value )
                    {
                        params_.outlineSymbolGapBacking = _value;
                        params_.Touch(  );
                    }
                }

        /// <inheritdoc/>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setOutlineSymbolRotate( [System.Runtime.InteropServices.In] Double _value )
                {
                    var params_ = this.prepareParams() as DRAROVEL_ParamsArea;

                    if ( params_.outlineSymbolRotateBacking != _value )
                    {
                        params_.outlineSymbolRotateBacking = _value;
                        params_.Touch(  );
                    }
                }

        #endregion

        #region inner functions

        /// <inheritdoc/>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override DRAROVEL_ParamsVector prepareParams(  )
                {
                    // Redirection happens only when there is a parent and that parent, read as a
                    // DRAROVEL_ParamsSectionVector, has a shape. With no parent or no shape, this
                    // object edits itself.
                    if ((this.Parent != null) && (((this.Parent as DRAROVEL_ParamsSectionVector)).shape != null))
                    {
                        // ResolveCodePage supplies the section whose areaParams slot holds the
                        // per-section copy.
                        var section = this.ResolveCodePage(  );
                        if ( section.areaParams == null )
                        {
                            // First redirected write: CreateCopy makes the instance, which is
                            // parented to the section and stored in section.areaParams. Later
                            // calls return that same instance instead of copying again.
                            var result = this.CreateCopy() as DRAROVEL_ParamsArea;
                            result.Parent = section;
                            section.areaParams = result;
                            return result;
                        }
                        else
                            return section.areaParams;
                    }
                    else
                        return this;
                }

        /// <inheritdoc/>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void assignInternal( System.MarshalByRefObject _source )
                {
                    // A null source means a reset. A new default instance is used as the source,
                    // so every field takes its constructor value, for example SymbolSize 120 and
                    // OutlineSymbolGap 0.
                    System.MarshalByRefObject src;
                    if ( _source == null )
                        src = (new DRAROVEL_ParamsArea()) ;
                    else
                        src = _source ;

                    // The try/finally frees the temporary default source even if copying or the
                    // base assignment throws.
                    try
                    {
                        // assign private fields
                        if ( src is DRAROVEL_ParamsArea )
                        {
                            // Reached only for an area source; a source of any other type gets
                            // only the base assignment below. Values are read through the source's
                            // public getters.
                            symbolBacking = (src as DRAROVEL_ParamsArea).Symbol;
                            symbolSizeBacking = (src as DRAROVEL_ParamsArea).SymbolSize;
                            symbolGapBacking = (src as DRAROVEL_ParamsArea).SymbolGap;
                            symbolRotateBacking = (src as DRAROVEL_ParamsArea).SymbolRotate;
                            // The rotation field is copied into this object's own DRAROVEL_ParamsField
                            // instead of sharing the source's reference. Each instance owns and
                            // frees its own field in Dispose, so sharing would free the same
                            // object twice.
                            symbolRotateExBacking.Assign( (src as DRAROVEL_ParamsArea).SymbolRotateEx ) ;
                            // Symbols are reference-typed (the constructor sets them to null), so
                            // after this both instances point to the same symbol objects.
                            outlineStyleExBacking = (src as DRAROVEL_ParamsArea).OutlineStyleEx;
                            outlineSymbolBacking = (src as DRAROVEL_ParamsArea).OutlineSymbol;
                            outlineSymbolGapBacking = (src as DRAROVEL_ParamsArea).OutlineSymbolGap;
                            outlineSymbolRotateBacking = (src as DRAROVEL_ParamsArea).OutlineSymbolRotate;
                        }

                        // call inherited
                        base.assignInternal( src );
                    }
                    finally
                    {
                        // True only when src was created above for a null source. The caller's
                        // object is never freed here.
                        if( !object.Equals( src, _source ) )
                        {
                            object srcObj = src ;
                            LorlaRel.NDK.Units.GisDefs.FreeObject( ref srcObj );
                            src = srcObj as System.MarshalByRefObject ;
                        }
                    }
                }
        #endregion

        #region constructor/destructor

        /// <summary>
        /// Create an instance of object.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_ParamsArea(  )
            : base(  )
        {
            // These defaults are a grey solid fill, no symbol, symbol size and gap 120, no
            // rotation, and a solid black outline of width 1 with outline symbol gap 0. They are
            // what a null Assign resets to, and what SaveToIni compares against for the root's own
            // area.
            SmartSizeValue = -1;
            ColorValue = LorlaRel.NDK.Units.GisDefs.ConvertColor( LorlaRel.NDK.Units.GisDefs.GisSafeColor( Borland.Vcl.TColor.clGray ) );
            // Each ParamsField is created with this instance passed as its owner.
            ColorExParams = new DRAROVEL_ParamsField( this ) ;
            BitmapStore = null ;
            PatternStyle = DRAROVEL_BrushStyle.gisBsSolid ;
            symbolBacking = null ;
            symbolSizeBacking = 120 ;
            symbolGapBacking = 120 ;
            symbolRotateBacking = 0 ;
            // Created once here; assignInternal copies into it with Assign and Dispose frees it,
            // so the reference stays the same for the whole life of the instance.
            symbolRotateExBacking = new DRAROVEL_ParamsField( this ) ;
            OutlineStyleValue = DRAROVEL_PenStyle.gisPsSolid ;
            // An empty string, so CompareStrings in setOutlineStyleEx starts from a non-null
            // value.
            outlineStyleExBacking = "" ;
            OutlineWidthValue = 1 ;

            OutlineColorValue = LorlaRel.NDK.Units.GisDefs.ConvertColor( LorlaRel.NDK.Units.GisDefs.GisSafeColor( Borland.Vcl.TColor.clBlack ) );
            OutlineColorParams = new DRAROVEL_ParamsField( this ) ;
            OutlineBitmapStore = null ;
            OutlinePatternStyle = DRAROVEL_BrushStyle.gisBsSolid ;
            outlineSymbolBacking = null ;
            outlineSymbolGapBacking = 0 ;
            outlineSymbolRotateBacking = 0 ;

        }
        
        /// <inheritdoc/>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // The Disposed_ check makes a second call do nothing. The flag is set only after
            // base.Dispose has run.
            if (!Disposed_)
            {
                // Only the rotation field is freed here. FreeObject takes the reference by ref,
                // and whatever it leaves is written back to the field.
                object fieldObj = symbolRotateExBacking ;
                LorlaRel.NDK.Units.GisDefs.FreeObject( ref fieldObj ) ;
                symbolRotateExBacking = fieldObj as DRAROVEL_ParamsField ;
                base.Dispose();
                Disposed_ = true;
            }
        }
        #endregion

        #region public

        /// <inheritdoc/>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Assign( System.MarshalByRefObject _source )
                {
                    // Same redirection as the setters: the assignment lands on the section copy
                    // when prepareParams returns one, and this object's own fields are then left
                    // as they were.
                    var params_ = this.prepareParams() as DRAROVEL_ParamsArea;
                    params_.assignInternal( _source ) ;
                }

        /// <inheritdoc/>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void LoadFromIni( [System.Runtime.InteropServices.In] DRAROVEL_Ini _ini )
                {
                    // Each read passes the current value as the default argument and stores the
                    // result through the property setters, so it is subject to prepareParams and
                    // change detection. Key names come from resource strings.
                    this.Color = _ini.ReadColor( /* PARAM name */ Strings.ResourceStrings.ResolveString(40976), this.Color );
                    // The extended colour field reads from the ini and is given itself as the
                    // default.
                    ColorEx.ReadFromIni( _ini, /* PARAM name */ Strings.ResourceStrings.ResolveString(41000), ColorEx );
                    // The bitmap read from the ini, with the restored current bitmap as the
                    // default, is handed to AssignBitmap and then freed straight away. The local
                    // reference must not be used after FreeObject.
                    var bmp = _ini.ReadBitmap( /* PARAM name */ Strings.ResourceStrings.ResolveString(41028), RestoreBitmap() );
                    AssignBitmap( bmp );
                    object bmpObj = bmp ;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref bmpObj );
                    bmp = bmpObj as DRAROVEL_Bitmap ;

                    this.Pattern = _ini.ReadPattern( /* PARAM name */ Strings.ResourceStrings.ResolveString(41054), this.Pattern );
                    this.Symbol = _ini.ReadSymbol( /* PARAM name */ Strings.ResourceStrings.ResolveString(41082), this.Symbol );
                    this.SymbolSize = _ini.ReadInteger( /* PARAM name */ Strings.ResourceStrings.ResolveString(41108), this.SymbolSize );
                    this.SymbolGap = _ini.ReadInteger( /* PARAM name */ Strings.ResourceStrings.ResolveString(41142), this.SymbolGap );
                    this.SymbolRotate = _ini.ReadFloat( /* PARAM name */ Strings.ResourceStrings.ResolveString(41174), this.SymbolRotate );
                    SymbolRotateEx.ReadFromIni( _ini, /* PARAM name */ Strings.ResourceStrings.ResolveString(41212), this.SymbolRotateEx );
                    this.OutlineStyle = _ini.ReadPen( /* PARAM name */ Strings.ResourceStrings.ResolveString(41254), this.OutlineStyle );
                    this.OutlineWidth = _ini.ReadInteger( /* PARAM name */ Strings.ResourceStrings.ResolveString(41292), this.OutlineWidth );
                    this.OutlineColor = _ini.ReadColor( /* PARAM name */ Strings.ResourceStrings.ResolveString(41330), this.OutlineColor );
                    OutlineColorEx.ReadFromIni( _ini, /* PARAM name */ Strings.ResourceStrings.ResolveString(41368), OutlineColorEx );
                    // The same read, assign and free sequence for the outline bitmap, reusing the
                    // bmp and bmpObj locals.
                    bmp = _ini.ReadBitmap( /* PARAM name */ Strings.ResourceStrings.ResolveString(41410), RestoreOutlineBitmap() );
                    AssignOutlineBitmap( bmp );
                    bmpObj = bmp ;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref bmpObj );
                    bmp = bmpObj as DRAROVEL_Bitmap ;

                    this.OutlinePattern = _ini.ReadPattern( /* PARAM name */ Strings.ResourceStrings.ResolveString(41450), this.OutlinePattern );
                    this.OutlineSymbol = _ini.ReadSymbol( /* PARAM name */ Strings.ResourceStrings.ResolveString(41492), this.OutlineSymbol );
                    this.OutlineSymbolGap = _ini.ReadInteger( /* PARAM name */ Strings.ResourceStrings.ResolveString(41532), this.OutlineSymbolGap );
                    this.OutlineSymbolRotate = _ini.ReadFloat( /* PARAM name */ Strings.ResourceStrings.ResolveString(41566), this.OutlineSymbolRotate );

                    // SmartSize, its field name and the legend flag are read last, with the same
                    // fallback pattern.
                    this.SmartSize = _ini.ReadInteger(/* PARAM name */ Strings.ResourceStrings.ResolveString(41606), this.SmartSize) ;
                    this.SmartSizeField = _ini.ReadString(/* PARAM name */ Strings.ResourceStrings.ResolveString(41638), this.SmartSizeField );
                    this.ShowLegend = _ini.ReadBoolean( /* PARAM name */ Strings.ResourceStrings.ResolveString(41686), this.ShowLegend ) ;
                }

        /// <inheritdoc/>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SaveToIni( [System.Runtime.InteropServices.In] DRAROVEL_Ini _ini )
                {
                    // The prototype supplies the value written alongside each current value. The
                    // root must be a DRAROVEL_ParamsSectionVector, otherwise the cast throws
                    // InvalidCastException.
                    DRAROVEL_ParamsArea protoParams;
                    // When this object is the root's own Area, a new default area is the
                    // prototype; any other area is compared against the root's Area.
                    if ( object.Equals( ((DRAROVEL_ParamsSectionVector)this.GetRoot()).Area, this ) )
                        protoParams = new DRAROVEL_ParamsArea(  );
                    else
                        protoParams = ((DRAROVEL_ParamsSectionVector)this.GetRoot()).Area;
                    try
                    {
                        // Each writer receives the key, this object's current value and the
                        // prototype's value for the same setting.
                        _ini.WriteColor( /* PARAM name */ Strings.ResourceStrings.ResolveString(41720), this.Color, protoParams.Color );
                        ColorEx.WriteToIni( _ini, /* PARAM name */ Strings.ResourceStrings.ResolveString(41744), protoParams.ColorEx );
                        // Both bitmaps come from RestoreBitmap, one for this object and one for
                        // the prototype.
                        _ini.WriteBitmap( /* PARAM name */ Strings.ResourceStrings.ResolveString(41772), RestoreBitmap(), protoParams.RestoreBitmap() );
                        _ini.WritePattern( /* PARAM name */ Strings.ResourceStrings.ResolveString(41798), this.Pattern, protoParams.Pattern );
                        _ini.WriteSymbol( /* PARAM name */ Strings.ResourceStrings.ResolveString(41826), this.Symbol, protoParams.Symbol );
                        _ini.WriteInteger( /* PARAM name */ Strings.ResourceStrings.ResolveString(41852), this.SymbolSize, protoParams.SymbolSize );
                        _ini.WriteInteger( /* PARAM name */ Strings.ResourceStrings.ResolveString(41886), this.SymbolGap, protoParams.SymbolGap );
                        _ini.WriteFloat( /* PARAM name */ Strings.ResourceStrings.ResolveString(41918), this.SymbolRotate, protoParams.SymbolRotate );
                        SymbolRotateEx.WriteToIni( _ini, /* PARAM name */ Strings.ResourceStrings.ResolveString(41956), protoParams.SymbolRotateEx );
                        _ini.WritePen( /* PARAM name */ Strings.ResourceStrings.ResolveString(41998), this.OutlineStyle, protoParams.OutlineStyle );
                        _ini.WriteInteger( /* PARAM name */ Strings.ResourceStrings.ResolveString(42036), this.OutlineWidth, protoParams.OutlineWidth );
                        _ini.WriteColor( /* PARAM name */ Strings.ResourceStrings.ResolveString(42074), this.OutlineColor, protoParams.OutlineColor );
                        OutlineColorEx.WriteToIni( _ini, /* PARAM name */ Strings.ResourceStrings.ResolveString(42112), protoParams.OutlineColorEx );
                        _ini.WriteBitmap( /* PARAM name */ Strings.ResourceStrings.ResolveString(42154), RestoreOutlineBitmap(), protoParams.RestoreOutlineBitmap() );
                        _ini.WritePattern( /* PARAM name */ Strings.ResourceStrings.ResolveString(42194), this.OutlinePattern, protoParams.OutlinePattern );
                        _ini.WriteSymbol( /* PARAM name */ Strings.ResourceStrings.ResolveString(42236), this.OutlineSymbol, protoParams.OutlineSymbol );
                        _ini.WriteInteger( /* PARAM name */ Strings.ResourceStrings.ResolveString(42276), this.OutlineSymbolGap, protoParams.OutlineSymbolGap );
                        _ini.WriteFloat( /* PARAM name */ Strings.ResourceStrings.ResolveString(42310), this.OutlineSymbolRotate, protoParams.OutlineSymbolRotate );
                        _ini.WriteInteger(/* PARAM name */ Strings.ResourceStrings.ResolveString(42350), this.SmartSize, protoParams.SmartSize) ;
                        _ini.WriteString(/* PARAM name */ Strings.ResourceStrings.ResolveString(42382), this.SmartSizeField, protoParams.SmartSizeField );
                        _ini.WriteBoolean( /* PARAM name */ Strings.ResourceStrings.ResolveString(42430), this.ShowLegend, protoParams.ShowLegend ) ;
                    }
                    finally
                    {
                        // This repeats the test above, so only a prototype created in this method
                        // is freed; the root's own Area is never freed here.
                        if ( object.Equals( ((DRAROVEL_ParamsSectionVector)this.GetRoot()).Area, this ) )
                        {
                            object protoObj = protoParams ;
                            LorlaRel.NDK.Units.GisDefs.FreeObject( ref protoObj ) ;
                            protoParams = protoObj as DRAROVEL_ParamsArea ;
                        }
                    }
                }
        #endregion

        #region public properties

        /// <inheritdoc/>
        [Browsable(false)]
        public DRAROVEL_SymbolAbstract Symbol
        {      
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Reads this instance's field directly; a set through the property may have landed
                // on a section copy instead.
                return this.symbolBacking;
            }
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Goes through setSymbol, so the write follows prepareParams and Touch runs only
                // when the symbol differs.
                this.setSymbol( value );
            }
        }

        /// <inheritdoc/>
        [Browsable(false)]
        public Int32 SymbolSize
        {      
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.symbolSizeBacking;
            }
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Delegates to setSymbolSize, which stores the value and calls Touch only on a
                // change.
                this.setSymbolSize( value );
            }
        }

        /// <inheritdoc/>
        [Browsable(false)]
        public Int32 SymbolGap
        {      
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.symbolGapBacking;
            }
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Delegates to setSymbolGap; the default before any set is 120.
                this.setSymbolGap( value );
            }
        }

        /// <inheritdoc/>
        [Browsable(false)]
        public Double SymbolRotate
        {      
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.symbolRotateBacking;
            }
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Delegates to setSymbolRotate; because of the double comparison there, a NaN
                // value triggers Touch on every set.
                this.setSymbolRotate( value );
            }
        }

        /// <inheritdoc/>
        [Browsable(false)]
        public DRAROVEL_ParamsField SymbolRotateEx
        {      
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // No setter: callers change the rotation field through the returned object, which
                // this instance owns and frees in Dispose.
                return this.symbolRotateExBacking;
            }
        }

        /// <inheritdoc/>
        [Browsable(false)]
        public string OutlineStyleEx
        {      
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.outlineStyleExBacking;
            }
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Delegates to setOutlineStyleEx, which compares with CompareStrings.
                this.setOutlineStyleEx( value );
            }
        }

        /// <inheritdoc/>
        [Browsable(false)]
        public DRAROVEL_SymbolAbstract OutlineSymbol
        {      
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.outlineSymbolBacking;
            }
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Delegates to setOutlineSymbol; the value is kept by reference, not duplicated.
                this.setOutlineSymbol( value );
            }
        }

        /// <inheritdoc/>
        [Browsable(false)]
        public Int32 OutlineSymbolGap
        {      
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.outlineSymbolGapBacking;
            }
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Delegates to setOutlineSymbolGap; the default is 0, unlike the fill symbol gap
                // of 120.
                this.setOutlineSymbolGap( value );
            }
        }

        /// <inheritdoc/>
        [Browsable(false)]
        public Double OutlineSymbolRotate
        {      
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.outlineSymbolRotateBacking;
            }
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Delegates to setOutlineSymbolRotate, with the same double comparison as
                // SymbolRotate.
                this.setOutlineSymbolRotate( value );
            }

        }

        #endregion

        #region init

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_ParamsArea() {
            // The class constructor of LorlaRel.NDK.Units.GisParams runs before this type is used,
            // so anything it sets up is ready before the first instance is built.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisParams ).TypeHandle );

        }
        #endregion

        #region ParamsAreaClassInfo Class implementation
        
            /// <summary>
            /// This is the class descriptor for DRAROVEL_ParamsArea, chained to the feature descriptor
            /// as its parent.
            /// </summary>
            [CLSCompliant(false)]
            [ComVisible(false)]
            public class ParamsAreaClassInfo : DRAROVEL_ParamsFeature.FeatureClassInfo {
                /// <summary>
                /// The shared descriptor, assigned once in the static constructor below.
                /// </summary>
                public static ParamsAreaClassInfo Instance423;

                #region constructors

                [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public ParamsAreaClassInfo() {
                    // Records the type this descriptor creates and links the feature descriptor as
                    // its parent in the chain.
                    FInstanceTypeHandle = typeof( DRAROVEL_ParamsArea ).TypeHandle ;
                    FClassParent = DRAROVEL_ParamsFeature.FeatureClassInfo.SharedInstance ;
                }
                [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                static ParamsAreaClassInfo() {
                    // The shared descriptor is created once when this nested type initialises.
                    // DRAROVEL_ParamsArea's class constructor is then run, so the descriptor is usable
                    // before any area is created.
                    Instance423 = new ParamsAreaClassInfo(  );
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_ParamsArea ).TypeHandle );
                }
                #endregion

                [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public override Object CreateInstance()
                {
                   // Each call returns a new, separate area that holds the constructor defaults.
                   var result = new DRAROVEL_ParamsArea(  );
                   return result;
                }
            }
        #endregion
    }
}
