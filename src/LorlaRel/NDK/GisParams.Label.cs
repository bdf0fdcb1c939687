/*
 * Holds the drawing settings of a labels layer (visibility, label text source, font, placement,
 * rotation and the fill and outline kept in the feature base) and keeps them in step with a
 * per-section copy. Each set* method first calls prepareParams, which returns either this object
 * or, when the parent section vector has a shape, that section's lazily created labelParams copy.
 * It then writes the field there and calls Touch only when it sees a change. Assign follows the
 * same redirection before copying another label object field by field. LoadFromIni and SaveToIni
 * move all settings to and from an ini store, with the sign of the font size carrying
 * InternalLeadingFlag. A nested factory creates default instances and is linked to the shared
 * feature factory.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   Specifies a parameters for drawing a labels layer.
    /// </summary>
    public class DRAROVEL_ParamsLabel : DRAROVEL_ParamsFeature
    {
        #region Internals

            #region Visible
            /// <summary>
            /// Backs Visible; the constructor sets it to true, and assignInternal copies it
            /// directly without Touch.
            /// </summary>
            internal bool VisibleFlag;

            /// <summary>
            /// Writes to the object prepareParams returns, which may be the section's copy rather
            /// than this one. An equal value leaves the target untouched and skips Touch, the same
            /// pattern every set* method below follows.
            /// </summary>
            internal protected void setVisible( bool _value )
            {
                DRAROVEL_ParamsLabel scope = prepareParams() as DRAROVEL_ParamsLabel;

                if ( scope.VisibleFlag != _value ) {
                    scope.VisibleFlag = _value ;
                    scope.Touch() ;
                }
            }
            #endregion

            #region Allocator
            /// <summary>
            /// Backs Allocator; defaults to true.
            /// </summary>
            internal bool AllocatorFlag;

            internal protected void setAllocator( bool _value )
            {
                DRAROVEL_ParamsLabel scope = prepareParams() as DRAROVEL_ParamsLabel;

                if ( scope.AllocatorFlag != _value ) {
                    scope.AllocatorFlag = _value ;
                    scope.Touch() ;
                }
            }
            #endregion

            #region Duplicates
            /// <summary>
            /// Backs Duplicates; defaults to true.
            /// </summary>
            internal bool DuplicatesFlag;

            internal protected void setDuplicates( bool _value )
            {
                DRAROVEL_ParamsLabel scope = prepareParams() as DRAROVEL_ParamsLabel;

                if ( scope.DuplicatesFlag != _value ) {
                    scope.DuplicatesFlag = _value ;
                    scope.Touch() ;
                }
            }
            #endregion

            #region Field
            /// <summary>
            /// Holds the field name in the form returned by DeNormalizedSQLName, because setField
            /// converts before storing.
            /// </summary>
            internal string FieldName;

            internal protected void setField( string _value )
            {
                DRAROVEL_ParamsLabel scope = prepareParams() as DRAROVEL_ParamsLabel;

                // The incoming name is converted first and the converted form is compared, so two
                // spellings that convert to the same text count as no change and do not call
                // Touch.
                string vl = LorlaRel.NDK.Units.GisDefs.DeNormalizedSQLName( _value ) ;
                if ( Borland.Delphi.Units.System.CompareStrings( scope.FieldName, vl ) != 0 ) {
                    scope.FieldName = vl ;
                    scope.Touch() ;
                }
            }
            #endregion

            #region Value
            internal string ValueText;

            internal protected void setValue( string _value )
            {
                DRAROVEL_ParamsLabel scope = prepareParams() as DRAROVEL_ParamsLabel;

                // A result of zero from CompareStrings means no change, so the field keeps its
                // value and Touch is skipped.
                if ( Borland.Delphi.Units.System.CompareStrings( scope.ValueText, _value ) != 0 ) {
                    scope.ValueText = _value ;
                    scope.Touch() ;
                }
            }
            #endregion

            #region Alignment
            /// <summary>
            /// Defaults to left justify in the constructor.
            /// </summary>
            internal DRAROVEL_LabelAlignment AlignmentMode;

            internal protected void setAlignment( DRAROVEL_LabelAlignment _value )
            {
                DRAROVEL_ParamsLabel scope = prepareParams() as DRAROVEL_ParamsLabel;

                if ( scope.AlignmentMode != _value ) {
                    scope.AlignmentMode = _value ;
                    scope.Touch() ;
                }
            }
            #endregion

            #region Position
            /// <summary>
            /// Defaults to the up-right position in the constructor.
            /// </summary>
            internal DRAROVEL_LabelPositions PositionMode;

            internal protected void setPosition( DRAROVEL_LabelPositions _value )
            {
                DRAROVEL_ParamsLabel scope = prepareParams() as DRAROVEL_ParamsLabel;

                if ( scope.PositionMode != _value ) {
                    scope.PositionMode = _value ;
                    scope.Touch() ;
                }
            }
            #endregion

            #region Font
            /// <summary>
            /// Owned by this object. setFont, assignInternal and, through setFont, the
            /// Assign*ToFont helpers always store a newly built Font here, and Dispose and setFont
            /// release the previous one through FreeObject.
            /// </summary>
            internal Font FontValue;

            internal protected void setFont( Font _value )
            {
                DRAROVEL_ParamsLabel scope = prepareParams() as DRAROVEL_ParamsLabel;

                // Fonts count as equal only when name, size, style, unit, character set and
                // vertical flag all match. A null on either side always counts as a change, so
                // setting null over null still calls Touch.
                if ( ( scope.FontValue == null ) || ( _value == null ) ||
                     ( Borland.Delphi.Units.System.CompareStrings( scope.FontValue.Name, _value.Name ) != 0 ) ||
                     ( scope.FontValue.Size         != _value.Size )  ||
                     ( scope.FontValue.Style        != _value.Style ) ||
                     ( scope.FontValue.Unit         != _value.Unit ) ||
                     ( scope.FontValue.GdiCharSet   != _value.GdiCharSet ) ||
                     ( scope.FontValue.GdiVerticalFont != _value.GdiVerticalFont )
                   ) {

                    // FreeObject takes the reference by ref and whatever it leaves there is
                    // written back, so the field does not keep the released font.
                    Object obj = scope.FontValue ;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
                    scope.FontValue = obj as Font ;

                    if ( _value != null ) {
                        // A separate Font is built from the six compared properties, so the caller
                        // keeps ownership of the instance it passed and can dispose it without
                        // affecting this object.
                        scope.FontValue = new Font (
                            _value.Name,
                            _value.Size,
                            _value.Style,
                            _value.Unit,
                            _value.GdiCharSet,
                            _value.GdiVerticalFont
                        );
                    }
                    scope.Touch() ;
                }
            }
            #endregion

            #region Height
            /// <summary>
            /// Backs Height; the constructor sets 2500, in units not defined here.
            /// </summary>
            internal int HeightValue;

            internal protected void setHeight( int _value )
            {
                DRAROVEL_ParamsLabel scope = prepareParams() as DRAROVEL_ParamsLabel;

                if ( scope.HeightValue != _value ) {
                    scope.HeightValue = _value ;
                    scope.Touch() ;
                }
            }
            #endregion

            #region Width
            /// <summary>
            /// Backs Width; the constructor sets 2500, like Height.
            /// </summary>
            internal int WidthValue;

            internal protected void setWidth( int _value )
            {
                DRAROVEL_ParamsLabel scope = prepareParams() as DRAROVEL_ParamsLabel;

                if ( scope.WidthValue != _value ) {
                    scope.WidthValue = _value ;
                    scope.Touch() ;
                }
            }
            #endregion


        #endregion //Internals


        #region Protected

            /// <summary>
            /// Picks the object that writes must go to. With a parent whose shape is set, the
            /// section from ResolveCodePage supplies the target. Its labelParams is returned, and
            /// if that is still null, a copy made by CreateCopy is given the section as parent and
            /// stored there so later calls reuse it.
            /// </summary>
            internal override DRAROVEL_ParamsVector prepareParams()
            {
                DRAROVEL_ParamsVector tmp ;
                DRAROVEL_ParamsSectionVector section ;

                // The parent is cast to DRAROVEL_ParamsSectionVector without a type check, so a parent
                // of any other type yields null here and the .shape access throws.
                if (( Parent!= null ) &&
                    ( ( Parent as DRAROVEL_ParamsSectionVector ).shape != null )
                ) {
                    section = ResolveCodePage() ;
                    // The section's own copy is created lazily on the first write, from this
                    // object's values, and is attached to the section here.
                    if ( section.labelParams == null ) {
                        tmp = CreateCopy() as DRAROVEL_ParamsLabel  ;
                        tmp.Parent = section ;
                        section.labelParams = tmp as DRAROVEL_ParamsLabel ;
                    }
                    else {
                        tmp = section.labelParams ;
                    }

                }
                else  {
                    // A standalone object, or one whose section has no shape, holds its own
                    // settings.
                    tmp = this ;
                }
                return tmp ;
            }

            /// <summary>
            /// Copies every label setting from _source into this object's fields directly, without
            /// Touch and without prepareParams; Assign does the redirection before calling this. A
            /// null source is replaced by a fresh default instance, so assigning null resets the
            /// settings to the constructor defaults, and that temporary is freed in the finally
            /// block.
            /// </summary>
            internal override void assignInternal(MarshalByRefObject _source)
            {
                MarshalByRefObject src;

                if( _source == null )
                    src = new DRAROVEL_ParamsLabel() ;
                else
                    src = _source;

            try {
                // A source of another type skips all label fields and reaches only
                // base.assignInternal.
                if( src is DRAROVEL_ParamsLabel) {
                    VisibleFlag = (src as DRAROVEL_ParamsLabel).Visible ;

                    AllocatorFlag = (src as DRAROVEL_ParamsLabel).Allocator ;

                    DuplicatesFlag = (src as DRAROVEL_ParamsLabel).Duplicates ;

                    FieldName = (src as DRAROVEL_ParamsLabel).Field ;

                    ValueText = (src as DRAROVEL_ParamsLabel).Value ;

                    AlignmentMode = (src as DRAROVEL_ParamsLabel).Alignment ;

                    PositionMode = (src as DRAROVEL_ParamsLabel).Position ;

                    // PositionEx, RotateEx and FontColorEx are copied with Assign into the
                    // existing objects rather than by replacing references, so the objects the
                    // constructor created with this as owner stay in place.
                    PositionParams.Assign( (src as DRAROVEL_ParamsLabel).PositionEx ) ;

                    RotateAngle = (src as DRAROVEL_ParamsLabel).Rotate ;

                    RotateParams.Assign( (src as DRAROVEL_ParamsLabel).RotateEx ) ;

                    // Without a source font, this object's font, FontColor and InternalLeadingFlag
                    // are all left unchanged; only when the source has a font are the three copied
                    // together.
                    if( (src as DRAROVEL_ParamsLabel).Font != null )
                        {
                        // The new Font is built before the old one is freed, so a failing
                        // constructor leaves the current font in place.
                        Font vl = new Font (
                            (src as DRAROVEL_ParamsLabel).Font.Name,
                            (src as DRAROVEL_ParamsLabel).Font.Size,
                            (src as DRAROVEL_ParamsLabel).Font.Style,
                            (src as DRAROVEL_ParamsLabel).Font.Unit,
                            (src as DRAROVEL_ParamsLabel).Font.GdiCharSet,
                            (src as DRAROVEL_ParamsLabel).Font.GdiVerticalFont);

                        if ( FontValue != null ) {
                            Object obj = FontValue ;
                            LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj ) ;
                            FontValue = obj as Font ;
                        }
                        FontValue = vl ;
                        FontColorValue = (src as DRAROVEL_ParamsLabel).FontColor ;
                        // Carries over the sign convention of the source's size, so a source whose
                        // size was loaded as negative keeps writing a negative size.
                        InternalLeadingFlag = (src as DRAROVEL_ParamsLabel).RestoreInternalLeadingFlag();
                    }

                    FontColorParams.Assign( (src as DRAROVEL_ParamsLabel).FontColorEx ) ;

                    HeightValue = (src as DRAROVEL_ParamsLabel).Height ;

                    WidthValue = (src as DRAROVEL_ParamsLabel).Width ;

                }

                // Inherited settings are copied last from the same src, so the null-source reset
                // reaches them too.
                base.assignInternal(src);

            }
            finally { if( !Object.Equals( src, _source ) ) { Object tmp = src ; LorlaRel.NDK.Units.GisDefs.FreeObject( ref tmp ) ; src = tmp as MarshalByRefObject ; } }

            }

            /// <summary>
            /// True when the font size was given as a negative number. AssignSizeToFont sets it
            /// from the sign, while RestoreSizeFromFont and LoadFromIni put the minus sign back, so
            /// the flag survives a save and load even though the Font holds only the positive size.
            /// </summary>
            internal Boolean InternalLeadingFlag ;
        #endregion //Protected


        #region Constructor

            /// <summary>
            ///   Create an instance with default label settings.
            /// </summary>
            public DRAROVEL_ParamsLabel() : base()
            {
                // These defaults also serve as the reference values SaveToIni compares the root
                // labels against, and as the values assignInternal restores for a null source.
                VisibleFlag         = true         ;
                AllocatorFlag       = true         ;
                DuplicatesFlag      = true         ;
                // Fill and outline colors pass through GisSafeColor and then ConvertColor, while
                // FontColorValue below is set straight from a System.Drawing color.
                ColorValue          = LorlaRel.NDK.Units.GisDefs.ConvertColor( LorlaRel.NDK.Units.GisDefs.GisSafeColor( Borland.Vcl.TColor.clYellow  ) ) ;
                ColorExParams       = new DRAROVEL_ParamsField( this ) ;
                BitmapStore         = null ;


                AlignmentMode       = DRAROVEL_LabelAlignment.gisLabelAlignmentLeftJustify ;
                PositionMode        = DRAROVEL_LabelPositions.gisLabelPositionUpRight ;
                PositionParams      = new DRAROVEL_ParamsField( this );
                // Background pattern and outline pen both start with clear styles, while the
                // outline pattern starts solid.
                PatternStyle        = DRAROVEL_BrushStyle.gisBsClear ;
                OutlineStyleValue   = DRAROVEL_PenStyle.gisPsClear ;
                OutlineWidthValue   = 1 ;
                OutlineColorValue   = LorlaRel.NDK.Units.GisDefs.ConvertColor( LorlaRel.NDK.Units.GisDefs.GisSafeColor( Borland.Vcl.TColor.clBlack  ) ) ;
                OutlineColorParams  = new DRAROVEL_ParamsField( this );
                OutlineBitmapStore  = null ;
                OutlinePatternStyle = DRAROVEL_BrushStyle.gisBsSolid;

                // The default font is Arial 8 in points, so RestoreSizeFromFont gives 8 until the
                // size is changed or loaded.
                FontValue           = new Font( "Arial", 8, FontStyle.Regular, GraphicsUnit.Point) ;
                InternalLeadingFlag = false ;
                FontColorValue      = Color.Black ;
                FontColorParams     = new DRAROVEL_ParamsField( this );
                HeightValue         = 2500 ;
                WidthValue          = 2500 ;
                RotateAngle         = 0 ;
                RotateParams        = new DRAROVEL_ParamsField( this );
            }
        #endregion //Constructor


        #region GIS_ParamsFeature Methods Overriden

            /// <inheritdoc/>
            public override void Dispose()
            {
                // Disposed_ makes repeated calls do nothing. The font and the ParamsField objects
                // for font color, position and rotation are freed here before base.Dispose runs.
                if (!Disposed_) {
                    Object tmp1 = FontValue ;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref tmp1 ) ;
                    FontValue = tmp1 as Font ;

                    Object tmp3 = FontColorParams ;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref tmp3 ) ;
                    FontColorParams = tmp3 as DRAROVEL_ParamsField ;

                    Object tmp4 = PositionParams ;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref tmp4 ) ;
                    PositionParams = tmp4 as DRAROVEL_ParamsField ;

                    Object tmp5 = RotateParams ;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref tmp5 ) ;
                    RotateParams = tmp5 as DRAROVEL_ParamsField ;

                    base.Dispose();
                    Disposed_ = true;
                }
            }

            /// <inheritdoc/>
            public override void Assign(MarshalByRefObject _source)
            {
                // Copies into the target chosen by prepareParams, so with a section that has a
                // shape, the section's labelParams receives the values instead of this object.
                DRAROVEL_ParamsLabel scope = prepareParams() as DRAROVEL_ParamsLabel ;

                scope.assignInternal(_source);
            }

            /// <inheritdoc/>
            public override void LoadFromIni( DRAROVEL_Ini _ini )
            {
                // Each key is read with the current value as its default, so keys missing from the
                // ini keep the present settings. Values go through the public properties, so those
                // backed by a set* method pass through prepareParams and Touch.
                Visible           = _ini.ReadBoolean  (DRAROVEL_ParamsSectionLabel.VISIBLE,      Visible          ) ;
                Allocator         = _ini.ReadBoolean  (DRAROVEL_ParamsSectionLabel.ALLOCATOR,    Allocator        ) ;
                Duplicates        = _ini.ReadBoolean  (DRAROVEL_ParamsSectionLabel.DUPLICATES,   Duplicates       ) ;
                Field             = _ini.ReadString   (DRAROVEL_ParamsSectionLabel.FIELD,        Field            ) ;
                Value             = _ini.ReadString   (DRAROVEL_ParamsSectionLabel.VALUE,        Value            ) ;

                // Name, size and style are applied in that order, each rebuilding the font from
                // the current one; every step returns early when FontValue is null.
                AssignNameToFont       (         _ini.ReadString   (DRAROVEL_ParamsSectionLabel.FONTNAME,     Font.Name        )) ;
                // The default for the size key carries the minus sign when InternalLeadingFlag is
                // set, so a missing key keeps the flag. For example, flag true and an 8 pt font
                // give a default of -8, which AssignSizeToFont turns back into 8 pt with the flag
                // set.
                if( InternalLeadingFlag==true )
                    AssignSizeToFont       ( _ini.ReadInteger( DRAROVEL_ParamsSectionLabel.FONTSIZE,     ( int )Math.Round( -Font.Size ) ) );
                else
                    AssignSizeToFont       ( _ini.ReadInteger(DRAROVEL_ParamsSectionLabel.FONTSIZE,     ( int )Math.Round( Font.Size   ))) ;
                AssignStyleToFont      (         _ini.ReadFontStyle(DRAROVEL_ParamsSectionLabel.FONTSTYLE,    Font.Style       )) ;
                // The FontColor and Rotate setters write this object's fields directly, without
                // prepareParams or Touch.
                FontColor         = _ini.ReadColor    (DRAROVEL_ParamsSectionLabel.FONTCOLOR,      FontColor        ) ;
                FontColorEx.ReadFromIni( _ini, DRAROVEL_ParamsSectionLabel.FONTCOLOREX , FontColorEx ) ;
                Width             = _ini.ReadInteger  (DRAROVEL_ParamsSectionLabel.WIDTH,          Width            ) ;
                Height            = _ini.ReadInteger  (DRAROVEL_ParamsSectionLabel.HEIGHT,         Height           ) ;
                Position          = _ini.ReadPosition (DRAROVEL_ParamsSectionLabel.POSITION,       Position         ) ;
                PositionEx.ReadFromIni( _ini, DRAROVEL_ParamsSectionLabel.POSITIONEX , PositionEx ) ;
                Alignment         = _ini.ReadAlignment(DRAROVEL_ParamsSectionLabel.ALIGNMENT,      Alignment        ) ;
                Rotate            = _ini.ReadFloat    (DRAROVEL_ParamsSectionLabel.ROTATION,       Rotate           ) ;
                RotateEx.ReadFromIni( _ini, DRAROVEL_ParamsSectionLabel.ROTATIONEX , RotateEx ) ;
                Color             = _ini.ReadColor    (DRAROVEL_ParamsSectionLabel.COLOR,          Color            ) ;
                ColorEx.ReadFromIni( _ini, DRAROVEL_ParamsSectionLabel.COLOREX , ColorEx ) ;
                {
                    // RestoreBitmap supplies the default. The bitmap ReadBitmap returns is handed
                    // to AssignBitmap and then freed here, so this method keeps no reference to
                    // it.
                    DRAROVEL_Bitmap ldefault = _ini.ReadBitmap(DRAROVEL_ParamsSectionLabel.BITMAP,         RestoreBitmap() ) ;
                    AssignBitmap( ldefault ) ;
                    Object tmp = ldefault ;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref tmp );
                    ldefault = tmp as DRAROVEL_Bitmap ;
                }
                Pattern           = _ini.ReadPattern  (DRAROVEL_ParamsSectionLabel.PATTERN,        Pattern          ) ;
                OutlineStyle      = _ini.ReadPen      (DRAROVEL_ParamsSectionLabel.OUTLINESTYLE,   OutlineStyle     ) ;
                OutlineWidth      = _ini.ReadInteger  (DRAROVEL_ParamsSectionLabel.OUTLINEWIDTH,   OutlineWidth     ) ;
                OutlineColor      = _ini.ReadColor    (DRAROVEL_ParamsSectionLabel.OUTLINECOLOR,   OutlineColor     ) ;
                OutlineColorEx.ReadFromIni( _ini, DRAROVEL_ParamsSectionLabel.OUTLINECOLOREX , OutlineColorEx ) ;
                {
                    // Same read, assign and free sequence as for the fill bitmap, applied to the
                    // outline bitmap.
                    DRAROVEL_Bitmap ldefault = _ini.ReadBitmap(DRAROVEL_ParamsSectionLabel.OUTLINEBITMAP,    RestoreOutlineBitmap() ) ;
                    AssignOutlineBitmap( ldefault ) ;
                    Object tmp = ldefault ;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref tmp );
                    ldefault = tmp as DRAROVEL_Bitmap ;
                }
                OutlinePattern    = _ini.ReadPattern  (DRAROVEL_ParamsSectionLabel.OUTLINEPATTERN,  OutlinePattern   ) ;
                SmartSize         = _ini.ReadInteger  (DRAROVEL_ParamsSectionLabel.SMARTSIZE,       SmartSize        ) ;
                SmartSizeField    = _ini.ReadString   (DRAROVEL_ParamsSectionLabel.SMARTSIZEFIELD, SmartSizeField   ) ;
                ShowLegend        = _ini.ReadBoolean  (DRAROVEL_ParamsSectionLabel.SHOWLEGEND,     ShowLegend       )  ;
            }

            /// <inheritdoc/>
            public override void SaveToIni( DRAROVEL_Ini _ini)
            {
                // Sets the reference values passed with each key. The root section's own Labels
                // object is compared with a fresh default instance, and any other label object is
                // compared with the root's Labels.
                DRAROVEL_ParamsLabel def ;

                if ( Object.Equals( ( GetRoot() as DRAROVEL_ParamsSectionVector ).Labels, this ) ) {
                    def = new DRAROVEL_ParamsLabel();
                }
                else {
                    def = (GetRoot() as DRAROVEL_ParamsSectionVector).Labels;
                }
            try {
                _ini.WriteBoolean   (DRAROVEL_ParamsSectionLabel.VISIBLE,         Visible,             def.Visible       ) ;
                _ini.WriteBoolean   (DRAROVEL_ParamsSectionLabel.ALLOCATOR,       Allocator,           def.Allocator     ) ;
                _ini.WriteBoolean   (DRAROVEL_ParamsSectionLabel.DUPLICATES,      Duplicates,          def.Duplicates    ) ;
                _ini.WriteString    (DRAROVEL_ParamsSectionLabel.FIELD,           Field,               def.Field         ) ;
                _ini.WriteString    (DRAROVEL_ParamsSectionLabel.VALUE,           Value,               def.Value         ) ;

                _ini.WriteString    (DRAROVEL_ParamsSectionLabel.FONTNAME,        Font.Name,           def.Font.Name       ) ;
                // Size is written through RestoreSizeFromFont and rounded, so its sign carries
                // InternalLeadingFlag: an 8 pt font with the flag set is written as -8, and 10.6
                // pt without it as 11.
                _ini.WriteInteger   (DRAROVEL_ParamsSectionLabel.FONTSIZE,        (int)Math.Round( RestoreSizeFromFont() )      , (int)Math.Round( def.RestoreSizeFromFont() ) ) ;
                _ini.WriteFontStyle (DRAROVEL_ParamsSectionLabel.FONTSTYLE,       Font.Style,          def.Font.Style      ) ;
                _ini.WriteColor     (DRAROVEL_ParamsSectionLabel.FONTCOLOR,       FontColor,           def.FontColor       ) ;
                FontColorEx.WriteToIni( _ini, DRAROVEL_ParamsSectionLabel.FONTCOLOREX , def.FontColorEx ) ;
                _ini.WriteInteger   (DRAROVEL_ParamsSectionLabel.WIDTH,           Width,               def.Width         ) ;
                _ini.WriteInteger   (DRAROVEL_ParamsSectionLabel.HEIGHT,          Height,              def.Height        ) ;
                _ini.WritePosition  (DRAROVEL_ParamsSectionLabel.POSITION,        Position,            def.Position      ) ;
                PositionEx.WriteToIni( _ini, DRAROVEL_ParamsSectionLabel.POSITIONEX , def.PositionEx ) ;
                _ini.WriteAlignment (DRAROVEL_ParamsSectionLabel.ALIGNMENT,       Alignment,           def.Alignment     ) ;
                _ini.WriteFloat     (DRAROVEL_ParamsSectionLabel.ROTATION,        Rotate,              def.Rotate        ) ;
                RotateEx.WriteToIni( _ini, DRAROVEL_ParamsSectionLabel.ROTATIONEX , def.RotateEx ) ;
                _ini.WriteColor     (DRAROVEL_ParamsSectionLabel.COLOR,           Color,               def.Color         ) ;
                ColorEx.WriteToIni( _ini, DRAROVEL_ParamsSectionLabel.COLOREX , def.ColorEx ) ;
                _ini.WriteBitmap    (DRAROVEL_ParamsSectionLabel.BITMAP,          RestoreBitmap(),     def.RestoreBitmap() );
                _ini.WritePattern   (DRAROVEL_ParamsSectionLabel.PATTERN,         Pattern,             def.Pattern       ) ;
                _ini.WritePen       (DRAROVEL_ParamsSectionLabel.OUTLINESTYLE,    OutlineStyle,        def.OutlineStyle  ) ;
                _ini.WriteInteger   (DRAROVEL_ParamsSectionLabel.OUTLINEWIDTH,    OutlineWidth,        def.OutlineWidth  ) ;
                _ini.WriteColor     (DRAROVEL_ParamsSectionLabel.OUTLINECOLOR,    OutlineColor,        def.OutlineColor  ) ;
                OutlineColorEx.WriteToIni( _ini, DRAROVEL_ParamsSectionLabel.OUTLINECOLOREX , def.OutlineColorEx ) ;
                _ini.WriteBitmap    (DRAROVEL_ParamsSectionLabel.OUTLINEBITMAP,   RestoreOutlineBitmap(), def.RestoreOutlineBitmap() );
                _ini.WritePattern   (DRAROVEL_ParamsSectionLabel.OUTLINEPATTERN,   OutlinePattern,          def.OutlinePattern); 
                _ini.WriteInteger   (DRAROVEL_ParamsSectionLabel.SMARTSIZE,        SmartSize,           def.SmartSize     ); 
                _ini.WriteString    (DRAROVEL_ParamsSectionLabel.SMARTSIZEFIELD,  SmartSizeField,      def.SmartSizeField);
                _ini.WriteBoolean   (DRAROVEL_ParamsSectionLabel.SHOWLEGEND,      ShowLegend,          def.ShowLegend    );
            }
                finally {
                // The same test is repeated so that def is freed only when it was created above;
                // the root's Labels object is not freed here.
                if ( Object.Equals( ( GetRoot() as DRAROVEL_ParamsSectionVector ).Labels, this ) ) {
                    Object tmp = def ;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref tmp );
                    def = tmp as DRAROVEL_ParamsLabel ;
                }
            }
            }

            #region Utils
                /// <summary>
                ///   Assign name to font.
                /// </summary>
                ///  <param name="_name">
                ///    name to be assigned
                ///  </param>
                public void AssignNameToFont( String _name )
                {
                    // Nothing happens without a current font, and a name equal by CompareStrings
                    // keeps the font and skips Touch.
                    if ( FontValue == null ) return ;
                    if ( Borland.Delphi.Units.System.CompareStrings( FontValue.Name, _name ) == 0 ) return ;

                    // Size, style, unit, character set and vertical flag are carried over. The
                    // Font property passes the new font to setFont, which stores its own copy.
                    Font newfont = new Font( _name, FontValue.Size, FontValue.Style, FontValue.Unit, FontValue.GdiCharSet, FontValue.GdiVerticalFont );
                    Font = newfont;
                }

                /// <summary>
                ///   Assign size to font.
                /// </summary>
                ///  <param name="_size">
                ///    size to be assigned
                ///  </param>
                public void AssignSizeToFont( float _size )
                {
                    // The sign of _size sets InternalLeadingFlag and its magnitude sets the point
                    // size: -10 gives 10 pt with the flag true, and 10 gives 10 pt with the flag
                    // false.
                    if ( FontValue == null ) return ;

                    float defsize;
                    GraphicsUnit defunit;
                    if ( _size < 0 ) {
                        defsize = (float)( -_size ) ;
                        defunit = GraphicsUnit.Point;
                        InternalLeadingFlag = true;
                    }
                    else {
                        defsize = (float)( _size ) ;
                        defunit = GraphicsUnit.Point;
                        InternalLeadingFlag = false;
                    }

                    // The flag is updated on this object before this check, so a call that only
                    // flips the sign changes the flag without rebuilding the font or calling
                    // Touch. Only Size is compared, so a font in another unit with an equal size
                    // keeps that unit.
                    if ( FontValue.Size == defsize ) return ;

                    Font newfont = new Font( FontValue.Name, defsize, FontValue.Style, defunit, FontValue.GdiCharSet, FontValue.GdiVerticalFont ) ;
                    // setFont stores its own copy, so the temporary font is freed in the finally
                    // block even when the assignment fails.
                    try {
                        Font = newfont;
                    }
                    finally {
                        Object tmp = newfont ;
                        LorlaRel.NDK.Units.GisDefs.FreeObject( ref tmp ) ;
                        newfont = tmp as Font ;
                    }
                }

                /// <summary>
                ///   Restore font size in GIS style.
                /// </summary>
                /// <returns>
                ///   font size with internal leading flag coded (minus)
                /// </returns>
                public float RestoreSizeFromFont()
                {
                    const bool tmpb = true ;

                    // Reads the size straight from FontValue, so a font must be present. The flag
                    // adds the minus sign: 8 pt gives -8 with the flag set and 8 without it.
                    if ( InternalLeadingFlag == tmpb ) {
                        return  -FontValue.Size;
                    }
                    else {
                        return  FontValue.Size;
                    }
                }

                /// <summary>
                ///   Restore internal leading flag state.
                /// </summary>
                /// <returns>
                ///   internal leading flag state
                /// </returns>
                public bool RestoreInternalLeadingFlag()
                {
                    // assignInternal calls this on the source to copy its flag.
                    return InternalLeadingFlag;
                }

                /// <summary>
                ///   Assign Style to font.
                /// </summary>
                ///  <param name="_style">
                ///    Style to be assigned
                ///  </param>
                public void AssignStyleToFont( FontStyle _style )
                {
                    // A null font or an equal style leaves everything as is; otherwise the rebuilt
                    // font keeps name, size, unit, character set and vertical flag.
                    if ( FontValue != null && FontValue.Style != _style ) {
                        Font newfont = new Font( FontValue.Name, FontValue.Size, _style, FontValue.Unit, FontValue.GdiCharSet, FontValue.GdiVerticalFont ) ;
                        Font = newfont;
                    }
                }
            #endregion

        #endregion //GIS_ParamsFeature Methods Overriden

        #region Properties

            /// <summary>
            ///   Display of layer labels.
            /// </summary>
            [Browsable(false)]
            public bool Visible {
                // The getter reads this object's field while the setter writes to the target of
                // prepareParams, so once a section copy exists, a write there is not seen through
                // this getter. The other properties backed by set* methods behave the same way.
                get {
                    return VisibleFlag ;
                }
                set {
                    setVisible(value) ;
                }
            }

            /// <summary>
            ///   Display allocator ghost.
            /// </summary>
            [Browsable(false)]
            public bool Allocator {
                get {
                    return AllocatorFlag ;
                }
                set {
                    setAllocator(value) ;
                }
            }

            /// <summary>
            ///   Display duplicate labels.
            /// </summary>
            [Browsable(false)]
            public bool Duplicates {
                get {
                    return DuplicatesFlag ;
                }
                set {
                    setDuplicates(value) ;
                }
            }

            /// <summary>
            ///   Name of a field that should be used as a source of labels.
            /// </summary>
            [Browsable(false)]
            public string Field {
                // Returns the converted form stored by setField, which may differ from the string
                // that was assigned.
                get {
                    return FieldName ;
                }
                set {
                    setField(value) ;
                }
            }

            /// <summary>
            ///   Label value.
            /// </summary>
            [Browsable(false)]
            public string Value {
                get {
                    return ValueText ;
                }
                set {
                    setValue(value) ;
                }
            }

            /// <summary>
            ///   Paragraph alignment.
            /// </summary>
            [Browsable(false)]
            public DRAROVEL_LabelAlignment Alignment {
                get {
                    return AlignmentMode ;
                }
                set {
                    setAlignment(value) ;
                }
            }


            /// <summary>
            ///   Label position.
            /// </summary>
            [Browsable(false)]
            public DRAROVEL_LabelPositions Position {
                get {
                    return PositionMode ;
                }
                set {
                    setPosition(value) ;
                }
            }

            /// <summary>
            ///   Label position.
            /// </summary>
            [Browsable(false)]
            public DRAROVEL_ParamsField PositionEx {
                // Read-only: callers change the returned object in place, and assignInternal
                // copies into it with Assign.
                get {
                    return PositionParams ;
                }
            }

            internal DRAROVEL_ParamsField PositionParams ;

            /// <summary>
            ///   Style and size of font used to render labels.
            /// </summary>
            [Browsable(false)]
            public Font Font {
                // Returns the owned instance, which setFont and Dispose later free through
                // FreeObject; callers that need it longer must make their own copy.
                get {
                    return FontValue ;
                }
                set {
                    setFont(value) ;
                }
            }

            internal Color FontColorValue ;

            /// <summary>
            ///   Font text color.
            /// </summary>
            [Browsable(false)]
            public Color FontColor {
                get {
                    return FontColorValue ;
                }
                // Writes this object directly, with no prepareParams, comparison or Touch.
                set {
                    FontColorValue = value;
                }
            }

            /// <summary>
            ///   Font text color.
            /// </summary>
            [Browsable(false)]
            public DRAROVEL_ParamsField FontColorEx {
                get {
                    return FontColorParams ;
                }
            }

            internal DRAROVEL_ParamsField FontColorParams ;

            /// <summary>
            ///   Label height (for multiline labels).
            /// </summary>
            [Browsable(false)]
            public int Height {
                get {
                    return HeightValue ;
                }
                set {
                    setHeight(value) ;
                }
            }

            /// <summary>
            ///   Label width (for multiline labels).
            /// </summary>
            [Browsable(false)]
            public int Width {
                get {
                    return WidthValue ;
                }
                set {
                    setWidth(value) ;
                }
            }

            internal double RotateAngle ;

            /// <summary>
            ///   Label rotation angle.
            /// </summary>
            [Browsable(false)]
            public double Rotate {
                get {
                    return RotateAngle ;
                }
                // Like FontColor, writes this object directly without prepareParams or Touch.
                set {
                    RotateAngle = value;
                }
            }

            /// <summary>
            ///   Rotation angle extended syntax.
            /// </summary>
            [Browsable(false)]
            public DRAROVEL_ParamsField RotateEx {
                get {
                    return RotateParams ;
                }
            }

            internal DRAROVEL_ParamsField RotateParams ;
        #endregion // Properties

        /// <summary>
        /// Class factory. For internal use only.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class LabelFactory :
            DRAROVEL_ParamsFeature.FeatureClassInfo
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            public LabelFactory()
            {
                // Records the type this factory builds and links it to the shared feature factory
                // as its parent.
                FInstanceTypeHandle = typeof( DRAROVEL_ParamsLabel ).TypeHandle;
                FClassParent        = DRAROVEL_ParamsFeature.FeatureClassInfo.SharedInstance;
            }
            /// <summary>
            /// Create clean copy.
            /// </summary>
            /// <returns>
            /// Object
            /// </returns>
            public override object CreateInstance()
            {
                // Returns an object with the constructor defaults, not a copy of any existing one.
                return new DRAROVEL_ParamsLabel() ;
            }
            /// <summary>
            /// Singleton.
            /// </summary>
            public static LabelFactory Instance425;
            /// <summary>
            /// The static constructor fills Instance425 before any member of LabelFactory is first
            /// used.
            /// </summary>
            static LabelFactory()
            {
                Instance425 = new LabelFactory();
            }
        } //LabelFactory
    }
}
