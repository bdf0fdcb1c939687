/*
 * Reads features through an FME session created over COM and turns them into shapes and attribute
 * fields of a DRAROVEL_LayerVector. The constructor starts the session. The first OpenReader call
 * opens the layer's path and can build the field schema, while later calls only set spatial and
 * type constraints on the open reader. ReadNext refills the single shared CurrentFeature, and
 * LoadShape sends that feature through ProcessFeature, whose handlers each end in AddPoints
 * appending parts and points to CurrentShape. GetAttributeValue reaches a 1-based record by
 * re-reading from the start, and CachedIndex lets repeated lookups on the same record skip that
 * scan.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace FmeLayerImport
{
    internal class FmeLayerReader : System.IDisposable
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class FmeLayerReaderClass : Borland.Delphi.ComponentClassType
        {
            [MethodImpl( MethodImplOptions.NoInlining)]
            virtual public Object CreateInstance ([System.Runtime.InteropServices.In]LorlaRel.NDK.DRAROVEL_LayerVector _layer) 
            {
                Object result = default( Object ) ;
                result = new FmeLayerReader(_layer);
                return result;
            }
            [MethodImpl( MethodImplOptions.NoInlining)]
            static FmeLayerReaderClass()
            {
                Instance = new FmeLayerReaderClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FmeLayerReader).TypeHandle);
            }
            [MethodImpl( MethodImplOptions.NoInlining)]
            public FmeLayerReaderClass()
            {
                // Records the handle of the type this class reference produces, so class-level
                // helpers can resolve it back to FmeLayerReader.
                FInstanceTypeHandle = typeof(FmeLayerReader).TypeHandle;
            }
            public static FmeLayerReaderClass Instance;
        }

        /// <summary>
        /// COM session created in the constructor; every string array, feature and reader in this
        /// class is made through it.
        /// </summary>
        internal LorlaRel.Sys.FME.IFMEOSession Session;
        internal LorlaRel.Sys.FME.IFMEOStringArray SessionArgs;
        /// <summary>
        /// Stays null until the first OpenReader call, which is what makes OpenReader choose
        /// between opening and constraining.
        /// </summary>
        internal LorlaRel.Sys.FME.IFMEOReader Reader;
        internal LorlaRel.Sys.FME.IFMEOStringArray OpenOptions;
        internal System.String OpenPath;
        /// <summary>
        /// One reusable feature made by OpenReader. ReadNext, ComputeExtent and GetAttributeValue
        /// all overwrite it in place, so any earlier content is lost on each read.
        /// </summary>
        internal LorlaRel.Sys.FME.IFMEOFeature CurrentFeature;
        /// <summary>
        /// Feature filled by readSchema; its attribute values are the type texts that
        /// BuildFieldSchema parses into field definitions.
        /// </summary>
        internal LorlaRel.Sys.FME.IFMEOFeature SchemaFeature;
        /// <summary>
        /// True once Reader.read has reported the end (returned 1). OpenReader clears it on both of
        /// its paths.
        /// </summary>
        internal System.Boolean IsAtEnd;
        internal System.String SourcePath;
        /// <summary>
        /// Shape that the geometry handlers write into. LoadShape sets it, or a caller sets it
        /// through the Shape property.
        /// </summary>
        internal LorlaRel.NDK.DRAROVEL_Shape CurrentShape;
        internal LorlaRel.NDK.DRAROVEL_LayerVector TargetLayer;
        /// <summary>
        /// Zero means no record has been located yet. Otherwise it holds the 1-based position of
        /// CurrentFeature, found by GetAttributeValue and moved on by ReadNext.
        /// </summary>
        internal System.Int32 CachedIndex;

        [Browsable  ( false)]
        public LorlaRel.NDK.DRAROVEL_ShapeType ShapeType
        {
            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return GetShapeType();
            }
        }
        [Browsable  ( false)]
        public System.Boolean EndReached
        {
            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return IsAtEnd;
            }
        }
        [Browsable  ( false)]
        public LorlaRel.Sys.FME.IFMEOFeature Feature
        {
            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return CurrentFeature;
            }
        }
        
        [Browsable  ( false)]
        public LorlaRel.NDK.DRAROVEL_Shape Shape
        {
            [MethodImpl( MethodImplOptions.NoInlining)]
            set{ CurrentShape  = value ;}
            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return CurrentShape;
            }
        }
        protected internal System.Boolean IsDisposed;
        [MethodImpl( MethodImplOptions.NoInlining)]
        public void FreeInstance()
        {
            Borland.Delphi.TObjectHelper.Free( this ) ;
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType GetClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType( this ) ;
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod( 4u ) ]
        public static System.String GetClassName(    FmeLayerReader.FmeLayerReaderClass The_Class ) 
        {
            return Borland.Delphi.TObjectHelper.ClassName(The_Class);
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod( 4u ) ]
        public static System.Boolean IsClassNamed(    FmeLayerReader.FmeLayerReaderClass The_Class ,[In ]  System.String What)

        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(The_Class, What);
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod( 4u ) ]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType GetClassParent(    FmeLayerReader.FmeLayerReaderClass The_Class ) 
        {
            return Borland.Delphi.TObjectHelper.ClassParent( The_Class ) ;
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod( 4u ) ]
        public static System.Type GetClassInfo(    FmeLayerReader.FmeLayerReaderClass The_Class ) 
        {
            return Borland.Delphi.TObjectHelper.ClassInfo( The_Class ) ;
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod( 4u ) ]
        public static System.Boolean DerivesFrom(    FmeLayerReader.FmeLayerReaderClass The_Class ,Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom( The_Class , AClass ) ;
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod( 4u ) ]
        public static System.Reflection.MemberInfo FindMethod(
            FmeLayerReader.FmeLayerReaderClass The_Class ,[In ]  System.String MethodName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(The_Class, MethodName);
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethod( 4u ) ]
        public static System.String GetMethodName(    FmeLayerReader.FmeLayerReaderClass The_Class ,System.Reflection.MemberInfo Address) 
        {
            return Borland.Delphi.TObjectHelper.MethodName(The_Class, Address);
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        public System.Object GetFieldAddress([In ]  System.String FieldName) 
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, FieldName);
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        public void DispatchMessage( ref System.Object Message) 
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal LorlaRel.NDK.DRAROVEL_ShapeType GetShapeType()
        {
            LorlaRel.NDK.DRAROVEL_ShapeType result =  default ( LorlaRel.NDK.DRAROVEL_ShapeType ) ; System.String typeName = default( System.String ) ;
            typeName = CurrentFeature[ Strings.ResourceStrings.ResolveString( 377296)];
            if ( Borland.Delphi.Units.System.CompareStrings( typeName , Strings.ResourceStrings.ResolveString( 377316)) == 0)
            {
                result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint ;
            }
            else if ( Borland.Delphi.Units.System.CompareStrings( typeName , Strings.ResourceStrings.ResolveString( 377338)) == 0)
            {
                result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc ;
            }
            else if ( Borland.Delphi.Units.System.CompareStrings( typeName , Strings.ResourceStrings.ResolveString( 377356)) == 0)
            {
                result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon ;
            }
            else if ( Borland.Delphi.Units.System.CompareStrings( typeName , Strings.ResourceStrings.ResolveString( 377382)) == 0)
            {
                result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint ;
            }
            else if ( Borland.Delphi.Units.System.CompareStrings( typeName , Strings.ResourceStrings.ResolveString( 377402)) == 0)
            {
                result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc ;
            }
            else if ( Borland.Delphi.Units.System.CompareStrings( typeName , Strings.ResourceStrings.ResolveString( 377422)) == 0)
            {
                result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon ;
            }
            else if ( Borland.Delphi.Units.System.CompareStrings( typeName , Strings.ResourceStrings.ResolveString( 377442)) == 0)
            {
                result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeUnknown ;
            }
            else
            {
                result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeUnknown ;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void BuildFieldSchema()
        {
            App.TextItems.TextItem item = default ( App.TextItems.TextItem ) ; int width = default( int ) ;
            System.Int32 decimals;

            SchemaFeature = Session.createFeature();
            Reader.readSchema(SchemaFeature);
            LorlaRel.Sys.FME.IFMEOStringArray attributeNames = Session.createStringArray();
            // Fills attributeNames in schema order, so the new fields follow the source's
            // attribute order.
            SchemaFeature.getSequencedAttributeList(attributeNames);
            if( TargetLayer != null )
            {
                TargetLayer.AddFieldInternal( Strings.ResourceStrings.ResolveString( 377468), LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeString, 1, 0) ;
                TargetLayer.AddFieldInternal( Strings.ResourceStrings.ResolveString( 377496), LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeString, 1, 0) ;
                TargetLayer.AddFieldInternal( Strings.ResourceStrings.ResolveString( 377516), LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeString, 1, 0) ;
                // An attribute with no entries in attributeNames produces only the three fixed
                // fields.
                for ( int i = ( 0); i <= attributeNames.entries - 1; ++i)
                {
                    System.String fieldName = attributeNames[i];
                    // The attribute's value in SchemaFeature is its type text, which the
                    // ContainsText checks below search for substrings.
                    item.Text = SchemaFeature[ fieldName] ;
                    // Attributes whose type text contains this marker add no field. For all others
                    // the first branch whose marker appears wins, so a text that contains two
                    // markers goes to the earlier branch.
                    if ( !ContainsText( ref item ,  Strings.ResourceStrings.ResolveString( 377536)))
                    {
                        if ( ContainsText( ref item ,  Strings.ResourceStrings.ResolveString( 377564)))
                        {
                            // The slice starts one character after the first marker's position,
                            // and its length is the text length minus the second marker's position
                            // minus 1. With a 10-character text and both positions at 7, it copies
                            // characters 8 and 9. If Pos finds nothing it returns 0, so the slice
                            // starts at character 1. Text that cannot be parsed gives a width of
                            // 1.
                            width = Borland.Vcl.Units.SysUtils.StrToIntDef(
                                Borland.Delphi.Units.System.CopyStringPart( item.Text , Borland.Delphi.Units.System.Pos(  Strings.ResourceStrings.ResolveString( 377584), item.Text) + 1, ( item.Text ?.Length ??  0) - Borland.Delphi.Units.System.Pos(  Strings.ResourceStrings.ResolveString( 377590), item.Text) - 1) ,  1) ;
                            TargetLayer.AddFieldInternal(fieldName, LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeString, width, 0) ;
                        }
                        else if ( ContainsText( ref item ,  Strings.ResourceStrings.ResolveString( 377596)))
                        {
                            TargetLayer.AddFieldInternal(fieldName, LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeDate, 1, 0) ;
                        }
                        else if ( ContainsText( ref item ,  Strings.ResourceStrings.ResolveString( 377616)))
                        {
                            // Width is the text strictly between two marker positions: positions 5
                            // and 8 copy characters 6 and 7. When parsing fails the width is 10.
                            width = Borland.Vcl.Units.SysUtils.StrToIntDef(
                                Borland.Delphi.Units.System.CopyStringPart( item.Text , Borland.Delphi.Units.System.Pos(  Strings.ResourceStrings.ResolveString( 377642), item.Text) + 1, - Borland.Delphi.Units.System.Pos(  Strings.ResourceStrings.ResolveString( 377648), item.Text) + Borland.Delphi.Units.System.Pos(  Strings.ResourceStrings.ResolveString( 377654), item.Text) - 1) , 10) ;
                            // Decimals come from the same kind of slice between two other marker
                            // positions and default to 0 when parsing fails, so "no decimals" is
                            // the fallback.
                            decimals = Borland.Vcl.Units.SysUtils.StrToIntDef(
                                Borland.Delphi.Units.System.CopyStringPart( item.Text , Borland.Delphi.Units.System.Pos(  Strings.ResourceStrings.ResolveString( 377660), item.Text) + 1, Borland.Delphi.Units.System.Pos(  Strings.ResourceStrings.ResolveString( 377666), item.Text) - Borland.Delphi.Units.System.Pos(  Strings.ResourceStrings.ResolveString( 377672), item.Text) - 1) , 0) ;
                            TargetLayer.AddFieldInternal(fieldName, LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeNumber, width, decimals) ;
                        }
                        else if ( ContainsText( ref item ,  Strings.ResourceStrings.ResolveString( 377678)))
                        {
                            // This branch and the next both add a float field of width 10 with no
                            // decimals; only the marker that selects them differs.
                            TargetLayer.AddFieldInternal(fieldName, LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeFloat, 10, 0) ;
                        }
                        else if ( ContainsText( ref item ,  Strings.ResourceStrings.ResolveString( 377702)))
                        {
                            TargetLayer.AddFieldInternal(fieldName, LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeFloat, 10, 0) ;
                        }
                        else if ( ContainsText( ref item ,  Strings.ResourceStrings.ResolveString( 377726)))
                        {
                            TargetLayer.AddFieldInternal(fieldName, LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0) ;
                        }
                        else if ( ContainsText( ref item ,  Strings.ResourceStrings.ResolveString( 377748)))
                        {
                            TargetLayer.AddFieldInternal(fieldName, LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0) ;
                        }
                        else if ( ContainsText( ref item , Strings.ResourceStrings.ResolveString( 377770)))
                        {
                            TargetLayer.AddFieldInternal(fieldName, LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeBoolean, 1, 0) ;
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Boolean ProcessGeometry([System.Runtime.InteropServices.In]LorlaRel.Sys.FME.IFMEOFeature _feature)
        {
            System.Boolean result = default( System.Boolean ) ;
            System.String geometryKind = default( System.String ) ;
            LorlaRel.Sys.FME.IFMEOFeature copy = default(LorlaRel.Sys.FME.IFMEOFeature );
            geometryKind = _feature[ Strings.ResourceStrings.ResolveString( 377796)];
            if ( Borland.Delphi.Units.System.CompareStrings(geometryKind, Strings.ResourceStrings.ResolveString( 377816)) == 0)
            {
                copy = Session.createFeature();
                _feature.clone(copy);
                result = ProcessArc(copy);
                // Drops the local reference to the clone once its points have been copied into
                // CurrentShape.
                copy = default(LorlaRel.Sys.FME.IFMEOFeature );
            }
            else if ( Borland.Delphi.Units.System.CompareStrings(geometryKind, Strings.ResourceStrings.ResolveString( 377834)) == 0)
            {
                copy = Session.createFeature();
                _feature.clone(copy);
                result = ProcessCircle(copy);
                copy = default(LorlaRel.Sys.FME.IFMEOFeature );
            }
            else if ( Borland.Delphi.Units.System.CompareStrings(geometryKind, Strings.ResourceStrings.ResolveString( 377860)) == 0)
            {
                result = ProcessText(_feature);
            }
            else
            {
                result = AddPoints(_feature);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Boolean ProcessLine([System.Runtime.InteropServices.In]LorlaRel.Sys.FME.IFMEOFeature _feature)
        {
            System.Boolean result = default( System.Boolean ) ;
            result = AddLinePart(_feature);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Boolean ProcessPolygon([System.Runtime.InteropServices.In]LorlaRel.Sys.FME.IFMEOFeature _feature)
        {
            System.Boolean result = default( System.Boolean ) ;
            result = AddPolygonPart(_feature);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Boolean ProcessDonut([System.Runtime.InteropServices.In]LorlaRel.Sys.FME.IFMEOFeature _feature)
        {
            System.Boolean result = default( System.Boolean ) ;
            result = true;
            LorlaRel.Sys.FME.IFMEOFeatureVector parts =  Session.createFeatureVector ();
            _feature.getDonutParts(parts);
            for (System.Int32 i = ( 0); i <= parts.entries - 1; ++ i)
            {
                result = ProcessPolygon(parts.element(i));
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Boolean ProcessPoint([System.Runtime.InteropServices.In]LorlaRel.Sys.FME.IFMEOFeature _feature)
        {
            System.Boolean result = default( System.Boolean ) ;
            result = true;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Boolean ProcessAggregate([System.Runtime.InteropServices.In]LorlaRel.Sys.FME.IFMEOFeature _feature)
        {
            System.Boolean result = default( System.Boolean ) ;
            result = true;
            LorlaRel.Sys.FME.IFMEOFeatureVector parts =  Session.createFeatureVector ();
            _feature.splitAggregate(parts, 0);
            for (System.Int32 i = ( 0); i <= parts.entries - 1; ++ i)
            {
                result = ProcessFeature(parts.element(i));
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Boolean ProcessArc([System.Runtime.InteropServices.In]LorlaRel.Sys.FME.IFMEOFeature _feature)
        {
            double startAngle = default( double ) ;
            System.Double centerX, centerY, primaryRadius, secondaryRadius, rotation, sweepAngle, endAngle;
            centerX = _feature.get_xCoordinate(0);
            centerY = _feature.get_yCoordinate(0);
            primaryRadius = _feature.get_real64Attribute( Strings.ResourceStrings.ResolveString( 377880));
            System.Boolean result;
            secondaryRadius = _feature.get_real64Attribute( Strings.ResourceStrings.ResolveString( 377916));
            rotation = _feature.get_real64Attribute( Strings.ResourceStrings.ResolveString( 377956));
            startAngle = _feature.get_real64Attribute( Strings.ResourceStrings.ResolveString( 377984));
            sweepAngle = _feature.get_real64Attribute( Strings.ResourceStrings.ResolveString( 378018));
            endAngle = sweepAngle + startAngle;
            _feature.convertArcToPoints(
                centerX, centerY, primaryRadius, secondaryRadius, 0, startAngle, endAngle, rotation) ;
            result = ProcessLine(_feature);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Boolean ProcessCircle([System.Runtime.InteropServices.In]LorlaRel.Sys.FME.IFMEOFeature _feature)
        {
            double centerX = default( double ) ; double centerY = default( double ) ; double primaryRadius = default( double ) ; double secondaryRadius = default( double ) ; System.Boolean result = default( System.Boolean ) ; double rotation = default( double ) ;
            centerX = _feature.get_xCoordinate(0);
            centerY = _feature.get_yCoordinate(0);
            primaryRadius = _feature.get_real64Attribute( Strings.ResourceStrings.ResolveString( 378052));
            secondaryRadius = _feature.get_real64Attribute( Strings.ResourceStrings.ResolveString( 378088));
            rotation = _feature.get_real64Attribute( Strings.ResourceStrings.ResolveString( 378128));
            _feature.convertArcToPoints(
                centerX, centerY, primaryRadius, secondaryRadius, 0, 0d, 360d, rotation) ;
            result = ProcessPolygon(_feature);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Boolean ProcessText([System.Runtime.InteropServices.In]LorlaRel.Sys.FME.IFMEOFeature _feature)
        {
            double textSize = default( double ) ; double angle = default( double ) ;
            System.Boolean result = default( System.Boolean ) ;
            System.String labelText;
            textSize = _feature.get_real64Attribute( Strings.ResourceStrings.ResolveString( 378156));
            angle = _feature.get_real64Attribute( Strings.ResourceStrings.ResolveString( 378186));
            labelText = _feature[ Strings.ResourceStrings.ResolveString( 378214)];
            AddPoints(_feature);
            CurrentShape.SetField(  Strings.ResourceStrings.ResolveString( 378248), Borland.Vcl.VariantHelper.op_Implicit(
                                labelText)) ;
            CurrentShape.Params.Labels.Field = Strings.ResourceStrings.ResolveString( 378268);
            // Turns degrees into radians (pi/180) and negates the result, so 90 degrees becomes
            // about -1.5708.
            CurrentShape.Params.Labels.Rotate =  -(angle * 0.017453292519943295) ;
            // A text size of 0 or less keeps the current font. Otherwise the point size is
            // Math.Round(8 + textSize), so 4 gives 12 and, with banker's rounding, 2.5 gives 10.
            if(( textSize > 0 ))
            {
                // System.Drawing.Font cannot be changed in place, so a new Font is built that
                // copies the name, unit, character set and vertical setting and changes only the
                // size and style.
                CurrentShape.Params.Labels.Font = new System.Drawing.Font(CurrentShape.Params.Labels.Font.Name,(float)((double)System.Math.Round(8 + textSize)), System.Drawing.FontStyle.Regular, CurrentShape.Params.Labels.Font.Unit, CurrentShape.Params.Labels.Font.GdiCharSet, CurrentShape.Params.Labels.Font.GdiVerticalFont);
            }
            
            result = true;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Boolean AddLinePart([System.Runtime.InteropServices.In]LorlaRel.Sys.FME.IFMEOFeature _feature)
        {
            System.Boolean result = default( System.Boolean ) ;
            result = AddPoints(_feature);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Boolean AddPoints([System.Runtime.InteropServices.In]LorlaRel.Sys.FME.IFMEOFeature _feature)
        {
            // A single point value is reused for every coordinate and passed to AddPoint each
            // time.
            LorlaRel.NDK.DRAROVEL_Point point = default ( LorlaRel.NDK.DRAROVEL_Point ) ;
            System.Boolean result = default( System.Boolean ) ;
            CurrentShape.AddPart();
            for (System.Int32 i = ( 0); i <= _feature.numCoords - 1; ++ i)
            {
                point.X = _feature.get_xCoordinate(i);
                point.Y = _feature.get_yCoordinate(i);
                CurrentShape.AddPoint(point);
            }

            result = true;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Boolean AddPolygonPart([System.Runtime.InteropServices.In]LorlaRel.Sys.FME.IFMEOFeature _feature)
        {
            System.Boolean result = default( System.Boolean ) ;
            result = AddPoints(_feature);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Boolean ProcessFeature([System.Runtime.InteropServices.In]LorlaRel.Sys.FME.IFMEOFeature feature)
        {
            System.Boolean result = default( System.Boolean ) ;
            result = true;
            switch (feature.geometryType)
            {
                case 0 :
                {
                    break;
                }

                case 1 :
                {
                    result = ProcessGeometry(feature);
                    break;
                }

                case 2 :
                {
                    result = ProcessLine(feature);
                    break;
                }

                case 4 :
                {
                    result = ProcessPolygon(feature);
                    break;
                }

                case 8 :
                {
                    result = ProcessDonut(feature);
                    break;
                }

                case 256 :
                {
                    result = ProcessPoint(feature);
                    break;
                }

                case 512 :
                {
                    result = ProcessAggregate(feature);
                    break;
                }

                default  :
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FmeLayerReader([System.Runtime.InteropServices.In]LorlaRel.NDK.DRAROVEL_LayerVector _layer)
        {
            Session =  (LorlaRel.Sys.FME.IFMEOSession)  Borland.Vcl.Units.ComObj.CreateComObject(LorlaRel.Sys.FME.Units.FmeComGuids.CLASS_FMEOSession);
            SessionArgs = Session.createStringArray();
            Session.init(SessionArgs);
            SourcePath = _layer.Path;
            TargetLayer = _layer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose() 
        {
            if (!(IsDisposed))
            {
                SessionArgs = null;
                Session = null;
                Reader = null;
                IsDisposed = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean OpenReader([System.Runtime.InteropServices.In]System.Int32 _shape_type, [System.Runtime.InteropServices.In]LorlaRel.NDK.DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In]System.Boolean _read_schema)
        {
            System.Boolean result = default( System.Boolean ) ;
            System.String readerName;
            if (Reader == null)
            {
                LorlaRel.Sys.FME.IFMEOStringArray readerArgs = Session.createStringArray();
                readerName = Strings.ResourceStrings.ResolveString( 378288);
                OpenPath = SourcePath;
                Reader = Session.createReader(readerName, 1, readerArgs);
                OpenOptions = Session.createStringArray();
                Reader.open(OpenPath, OpenOptions);
                IsAtEnd = false;
                // CurrentFeature is created only here, so ReadNext, LoadShape and GetShapeType
                // depend on this first call having run.
                CurrentFeature = Session.createFeature();
                if (_read_schema)
                {
                    BuildFieldSchema();
                }

                result = true;
            }
            else
            {
                LorlaRel.Sys.FME.IFMEOFeature constraint = Session.createFeature();
                // Shape type codes 0, 1 and 2 each set one attribute on the constraint feature.
                // Any other code sets none and leaves only the extent.
                switch (_shape_type)
                {
                    case 0 :
                    {
                        constraint[ Strings.ResourceStrings.ResolveString( 378298)] = Strings.ResourceStrings.ResolveString( 378332);
                        break;
                    }

                    case 1 :
                    {
                        constraint[ Strings.ResourceStrings.ResolveString( 378368)] = Strings.ResourceStrings.ResolveString( 378402);
                        break;
                    }

                    case 2 :
                    {
                        constraint[ Strings.ResourceStrings.ResolveString( 378452)] = Strings.ResourceStrings.ResolveString( 378486);
                        break;
                    }
                }

                // The two coordinates are the minimum and maximum corners of the extent, in that
                // order.
                constraint.addCoordinate(_extent.XMin, _extent.YMin, 0);
                constraint.addCoordinate(_extent.XMax, _extent.YMax, 0);
                Reader.setConstraints(constraint);
                IsAtEnd = false;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean ReadNext()
        {
            System.Boolean result = default( System.Boolean ) ;
            // Reader.read returns 1 at the end of the data; otherwise it has overwritten
            // CurrentFeature with the next record.
            IsAtEnd = Reader.read(CurrentFeature) == 1;
            // A located record moves on with the read, so CachedIndex keeps naming CurrentFeature.
            if (CachedIndex != 0)
                CachedIndex = IsAtEnd ? 0 : CachedIndex + 1;
            result = !(IsAtEnd);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadShape([System.Runtime.InteropServices.In]LorlaRel.NDK.DRAROVEL_Shape _src)
        {
            CurrentShape = _src;
            if (CurrentShape != null)
            {
                // The lock is held while the shape is cleared and refilled, and the finally block
                // releases it even if a geometry handler throws.
                CurrentShape.Lock(LorlaRel.NDK.DRAROVEL_Lock.gisLockProjection);
                CurrentShape.Reset();
                try
                {
                    ProcessFeature(CurrentFeature);
                }
                finally
                {
                    CurrentShape.Unlock();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LorlaRel.NDK.DRAROVEL_Extent ComputeExtent()
        {
            LorlaRel.NDK.DRAROVEL_Extent featureExtent = default ( LorlaRel.NDK.DRAROVEL_Extent ) ; LorlaRel.NDK.DRAROVEL_Extent totalExtent = default ( LorlaRel.NDK.DRAROVEL_Extent ) ;
            totalExtent = LorlaRel.NDK.Units.GisDefs.GisNoWorld();
            // The loop below overwrites CurrentFeature, so any cached record position would no
            // longer match it.
            CachedIndex = 0;
            while (Reader.read(CurrentFeature) != 1)
            {
                // boundingBox gives its outputs in the order XMin, XMax, YMin, YMax, not in
                // min/min/max/max order.
                CurrentFeature.boundingBox(out featureExtent.XMin, out featureExtent.XMax, out featureExtent.YMin, out featureExtent.YMax);
                totalExtent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(totalExtent, featureExtent);
            }

            return totalExtent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.Variant()]
        public System.Object GetAttributeValue([System.Runtime.InteropServices.In]System.Int32 _index, [System.Runtime.InteropServices.In]System.String _attrname)
        {
            System.Object result = default( System.Object ) ;
            System.Int32 position;
            result = Borland.Vcl.Units.Variants.Unassigned();
            if (CachedIndex != _index)
            {
                // Cleared first so that a failed search leaves no stale position behind.
                CachedIndex = 0;
                // When the reader is already open this only resets its constraints to the whole
                // world. The scan below then counts from the first record that read returns.
                OpenReader(0, LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), true);
                position = 1;
                // For index 3, the first read has position 1 and the second position 2. The third
                // read matches, so the value is taken, CachedIndex becomes 3 and the scan stops
                // with CurrentFeature holding that record.
                while (Reader.read(CurrentFeature) != 1)
                {
                    if (position == _index)
                    {
                        result = Borland.Vcl.VariantHelper.op_Implicit(CurrentFeature[_attrname]);
                        CachedIndex = _index;
                        break;
                    }

                    position = position + 1;
                }
            }
            else
            {
                // CurrentFeature still holds the cached record, so no read is needed.
                result = Borland.Vcl.VariantHelper.op_Implicit(CurrentFeature[_attrname]);
            }

            return result;
        }

        #region extra helper methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FmeLayerReader()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerFME).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Boolean ContainsText([System.Runtime.InteropServices.In]ref App.TextItems.TextItem newVar, [System.Runtime.InteropServices.In]System.String _what)
        {
            return Borland.Delphi.Units.System.Pos(_what, newVar.Text) > 0;
        }
        #endregion
    }
}
