using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
    #region ‣ DRAROVEL_ParamsFeature
    /// <summary>
    ///   Feature parameters.
    /// </summary>
    [Borland.Delphi.TUnitName( "LorlaRel.NDK.GisParams" )]
    [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1506" )]
    public class DRAROVEL_ParamsFeature : DRAROVEL_ParamsVector, IDisposable {

        /// <summary>
        ///   Field setter for property ShowLegend.
        /// </summary>
        /// <param name="_value">new property value</param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setShowLegend(
           [In] Boolean _value
        ) {
           // Writes go to the object prepareParams returns, while the getters read this instance's
           // fields. If that object is not a DRAROVEL_ParamsFeature, the as cast yields null and the
           // next line throws.
           DRAROVEL_ParamsFeature paramsToSave = prepareParams() as DRAROVEL_ParamsFeature;

           if (paramsToSave.ShowLegendFlag != _value) {
              paramsToSave.ShowLegendFlag = _value;
              // Touch is raised only on a real change, so setting the same value twice records
              // nothing.
              paramsToSave.Touch();
           }
        }

        /// <summary>
        ///   Field setter for property SmartSize.
        /// </summary>
        /// <param name="_value">new property value</param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setSmartSize(
           [In] Int32 _value
        ) {
           DRAROVEL_ParamsFeature paramsToSave = prepareParams() as DRAROVEL_ParamsFeature;

           if (paramsToSave.SmartSizeValue != _value) {
              paramsToSave.SmartSizeValue = _value;
              paramsToSave.Touch();
           }
        }

        /// <summary>
        ///   Field setter for property SmartSizeField.
        /// </summary>
        /// <param name="_value">new property value</param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setSmartSizeField(
           [In] String _value
        ) {
           DRAROVEL_ParamsFeature paramsToSave = prepareParams() as DRAROVEL_ParamsFeature;

           // A nonzero comparison result means the names differ; only then are the name replaced
           // and Touch raised.
           if (Borland.Delphi.Units.System.CompareStrings(paramsToSave.SmartSizeFieldName, _value)!=0) {
              paramsToSave.SmartSizeFieldName = _value;
              paramsToSave.Touch();
           }
        }

        /// <summary>
        ///   Field setter for property Color.
        /// </summary>
        /// <param name="_value">new property value</param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setColor(
           [In] Color _value
        ) {
           DRAROVEL_ParamsFeature paramsToSave = prepareParams() as DRAROVEL_ParamsFeature;

           // The incoming colour is compared after GisSafeColor and ConvertColor, so a value that
           // converts to the stored colour counts as unchanged and raises no Touch.
           if (paramsToSave.ColorValue != GisDefs.ConvertColor(GisDefs.GisSafeColor(_value))) {
              paramsToSave.ColorValue = GisDefs.ConvertColor(GisDefs.GisSafeColor(_value));
              paramsToSave.Touch();
           }
        }

        /// <summary>
        ///   Field setter for property OutlineColor.
        /// </summary>
        /// <param name="_value">new property value</param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setOutlineColor(
           [In] Color _value
        ) {
           DRAROVEL_ParamsFeature paramsToSave = prepareParams() as DRAROVEL_ParamsFeature;

           // The incoming colour is compared after the same conversion that is stored, so an input
           // equal after conversion raises no Touch.
           if (paramsToSave.OutlineColorValue != GisDefs.ConvertColor(GisDefs.GisSafeColor(_value))) {
              paramsToSave.OutlineColorValue = GisDefs.ConvertColor(GisDefs.GisSafeColor(_value));
              paramsToSave.Touch();
           }
        }

        /// <summary>
        ///   Field setter for property Bitmap.
        /// </summary>
        /// <param name="_value">new property value</param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setBitmap(
           [In] global::System.Drawing.Bitmap _value
        ) {
           DRAROVEL_ParamsFeature paramsToSave = prepareParams() as DRAROVEL_ParamsFeature;

           // The old store is freed before any replacement is made, and the field takes back
           // whatever FreeObject leaves in the reference. With a null value no new store follows.
           object oldBitmap = paramsToSave.BitmapStore ;
           GisDefs.FreeObject( ref oldBitmap ) ;

           paramsToSave.BitmapStore = oldBitmap as DRAROVEL_Bitmap;
           if (_value != null ){
              paramsToSave.BitmapStore = new global::LorlaRel.NDK.DRAROVEL_Bitmap(_value);
           }
           // Unlike the value setters, this raises Touch on every call, even when the same bitmap
           // is passed again.
           paramsToSave.Touch();
        }

        /// <summary>
        ///   Field getter for property Bitmap.
        /// </summary>
        /// <returns>
        ///   Property value.
        /// </returns>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal global::System.Drawing.Bitmap getBitmap(
        ) {
           global::System.Drawing.Bitmap value ;

           if (BitmapStore == null) {
              value = null ;
          }
          else {
              // This returns the System.Drawing bitmap held inside the store, and null whenever no
              // store is set.
              value = BitmapStore.Bitmap;
          }
           return value;
        }

        /// <summary>
        ///   Field setter for property Pattern.
        /// </summary>
        /// <param name="_value">new property value</param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setPattern(
           [In] DRAROVEL_BrushStyle _value
        ) {
           DRAROVEL_ParamsFeature paramsToSave = prepareParams() as DRAROVEL_ParamsFeature;

           if (paramsToSave.PatternStyle != _value) {
              paramsToSave.PatternStyle = _value;
              paramsToSave.Touch();
           }
        }

        /// <summary>
        ///   Field setter for property OutlineStyle.
        /// </summary>
        /// <param name="_value">new property value</param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setOutlineStyle(
           [In] DRAROVEL_PenStyle _value
        ) {
           DRAROVEL_ParamsFeature paramsToSave = prepareParams() as DRAROVEL_ParamsFeature;

           if (paramsToSave.OutlineStyleValue != _value) {
              paramsToSave.OutlineStyleValue = _value;
              paramsToSave.Touch();
           }
        }

        /// <summary>
        ///   Field setter for property OutlineWidth.
        /// </summary>
        /// <param name="_value">new property value</param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setOutlineWidth(
           [In] Int32 _value
        ) {
           DRAROVEL_ParamsFeature paramsToSave = prepareParams() as DRAROVEL_ParamsFeature;

           if (paramsToSave.OutlineWidthValue != _value) {
              paramsToSave.OutlineWidthValue = _value;
              paramsToSave.Touch();
           }
        }

        /// <summary>
        ///   Field setter for property OutlineBitmap.
        /// </summary>
        /// <param name="_value">new property value</param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setOutlineBitmap(
           [In] global::System.Drawing.Bitmap _value
        ) {
           DRAROVEL_ParamsFeature paramsToSave = prepareParams() as DRAROVEL_ParamsFeature;

           // Touch is raised before the old outline store is freed, and it is raised on every call
           // regardless of whether the bitmap changed.
           paramsToSave.Touch();

           object oldBitmap = paramsToSave.OutlineBitmapStore ;
           GisDefs.FreeObject( ref oldBitmap ) ;

           paramsToSave.OutlineBitmapStore = oldBitmap as DRAROVEL_Bitmap;
           if (_value != null ){
              // The passed image is wrapped in a new DRAROVEL_Bitmap; a null value leaves only what
              // FreeObject returned.
              paramsToSave.OutlineBitmapStore = new global::LorlaRel.NDK.DRAROVEL_Bitmap(_value);
           }
        }

        /// <summary>
        ///   Field getter for property OutlineBitmap.
        /// </summary>
        /// <returns>
        ///   Property value.
        /// </returns>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal global::System.Drawing.Bitmap getOutlineBitmap(
        ) {
           global::System.Drawing.Bitmap value ;

           if (OutlineBitmapStore == null) {
              value = null ;
          }
          else {
              value = OutlineBitmapStore.Bitmap;
          }
           return value;
        }

        /// <summary>
        ///   Field setter for property OutlinePattern.
        /// </summary>
        /// <param name="_value">new property value</param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        protected internal void setOutlinePattern(
           [In] DRAROVEL_BrushStyle _value
        ) {
           DRAROVEL_ParamsFeature paramsToSave = prepareParams() as DRAROVEL_ParamsFeature;

           if (paramsToSave.OutlinePatternStyle != _value) {
              paramsToSave.OutlinePatternStyle = _value;
              paramsToSave.Touch();
           }
        }

        /// <inheritdoc/>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        override internal void assignInternal(
           MarshalByRefObject _source
        ) {
           // A null source is replaced by a fresh default DRAROVEL_ParamsFeature, so assigning null
           // resets every field below to its constructor default instead of throwing.
           MarshalByRefObject source = _source == null ? new DRAROVEL_ParamsFeature() : _source ;

           try {
                // A source of another type skips every field below and only reaches the base
                // assign, so feature settings stay unchanged.
                if (source is DRAROVEL_ParamsFeature) {
                  // Fields are written directly, bypassing the setters, so no Touch is raised per
                  // field and the values land on this instance rather than on the prepareParams
                  // target.
                  ShowLegendFlag = (source as DRAROVEL_ParamsFeature).ShowLegend;
                  SmartSizeValue = (source as DRAROVEL_ParamsFeature).SmartSize;
                  SmartSizeFieldName = (source as DRAROVEL_ParamsFeature).SmartSizeField;
                  ColorValue = (source as DRAROVEL_ParamsFeature).Color;
                  // ColorEx is copied into the existing ColorExParams object rather than replacing
                  // the reference, so ColorExParams must already be non-null here and outside
                  // holders of ColorEx keep seeing live values.
                  ColorExParams.Assign((source as DRAROVEL_ParamsFeature).ColorEx);
                  if( (source as DRAROVEL_ParamsFeature).Bitmap != null){
                     if( BitmapStore != null ){
                        object oldBitmap = BitmapStore ;
                        GisDefs.FreeObject( ref oldBitmap ) ;
                        BitmapStore = oldBitmap as DRAROVEL_Bitmap ;
                   }
                     // The source's bitmap is wrapped in a new DRAROVEL_Bitmap, so the two settings
                     // objects never share one store and freeing one leaves the other intact.
                     BitmapStore = new DRAROVEL_Bitmap( ( source as DRAROVEL_ParamsFeature ).Bitmap ) ;
                  }
                  else {
                     object oldBitmap = BitmapStore ;
                     GisDefs.FreeObject( ref oldBitmap ) ;
                     BitmapStore = oldBitmap as DRAROVEL_Bitmap ;
                  }
                  PatternStyle = (source as DRAROVEL_ParamsFeature).Pattern;
                  OutlineStyleValue = (source as DRAROVEL_ParamsFeature).OutlineStyle;
                  OutlineWidthValue = (source as DRAROVEL_ParamsFeature).OutlineWidth;
                  OutlineColorValue = (source as DRAROVEL_ParamsFeature).OutlineColor;
                  OutlineColorParams.Assign((source as DRAROVEL_ParamsFeature).OutlineColorEx);
                  if( (source as DRAROVEL_ParamsFeature).OutlineBitmap != null){
                     if( OutlineBitmapStore != null ){
                        object oldOutline = OutlineBitmapStore ;
                        GisDefs.FreeObject( ref oldOutline ) ;
                        OutlineBitmapStore = oldOutline as DRAROVEL_Bitmap ;
                   }
                     OutlineBitmapStore = new DRAROVEL_Bitmap( ( source as DRAROVEL_ParamsFeature ).OutlineBitmap ) ;
                  }
                  else {
                     object oldOutline = OutlineBitmapStore ;
                     GisDefs.FreeObject( ref oldOutline ) ;
                     OutlineBitmapStore = oldOutline as DRAROVEL_Bitmap ;
                  }
                  OutlinePatternStyle = (source as DRAROVEL_ParamsFeature).OutlinePattern;
                  }
                  // The base class assigns after the feature fields, and it receives the
                  // substituted default when the caller passed null.
                  base.assignInternal( source );
            }
            finally {
               // Only the temporary default created for a null source is freed here; a caller's
               // source object is never freed by this method.
               if( !Object.Equals( source, _source ) ) {
                  object tmpSource = source ;
                  GisDefs.FreeObject( ref tmpSource ) ;
                  source = tmpSource as MarshalByRefObject ;
                }
            }
        }

        #region .Dispose
        ///<inheritdoc />
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        public virtual void Dispose(
        ){
           // The Disposed_ flag makes repeated calls do nothing, so nothing below is freed twice.
           if( !Disposed_ ) {
              // The null checks are needed because the getters return null when no store is set.
              if ( Bitmap != null ) Borland.Delphi.TObjectHelper.Free(Bitmap);
              if (OutlineBitmap != null) Borland.Delphi.TObjectHelper.Free(OutlineBitmap);
              // Each field is set to whatever FreeObject leaves in the reference, so later reads
              // see that result instead of the freed object.
              object colorParams = ColorExParams ;
              GisDefs.FreeObject( ref colorParams ) ;
              ColorExParams = colorParams as DRAROVEL_ParamsField ;
              object outlineParams = OutlineColorParams ;
              GisDefs.FreeObject( ref outlineParams ) ;
              OutlineColorParams = outlineParams as DRAROVEL_ParamsField ;

             Disposed_ = true ;
          }
        }
        #endregion

        /// <inheritdoc/>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        override public void Assign(
            MarshalByRefObject _source
        ) {
                // Assign routes through prepareParams like the setters do, so a copy lands on the
                // same target that a single property write would.
                DRAROVEL_ParamsFeature paramsToSave = prepareParams() as DRAROVEL_ParamsFeature;
            paramsToSave.assignInternal( _source ) ;
        }

        /// <summary>
        ///   Bitmap assigner.
        ///   Copy data from a given buffer.
        /// </summary>
        /// <param name="_source">
        ///   source buffer to copy from (cannot be null)
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        public void AssignBitmap(
            DRAROVEL_Bitmap _source
        ) {
            // When the given bitmap is already the stored one, this guard skips freeing it, which
            // would otherwise free the very object about to be copied.
            if( !Object.Equals( BitmapStore, _source ) ) {

                if( BitmapStore != null ) {
                  object oldBitmap = BitmapStore ;
                  GisDefs.FreeObject( ref oldBitmap ) ;
                  BitmapStore = oldBitmap as DRAROVEL_Bitmap ;
                }

                // A new DRAROVEL_Bitmap is always built from the source, so the store never holds the
                // caller's instance; the caller keeps ownership of what it passed.
                BitmapStore = new DRAROVEL_Bitmap( _source ) ;
            }
        }

        /// <summary>
        ///   Bitmap getter.
        /// </summary>
        /// <returns>
        ///   stored bitmap
        /// </returns>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        public DRAROVEL_Bitmap RestoreBitmap(
        ) {
            // This returns the stored instance itself, not a copy, so it stays owned by this
            // object and is replaced or freed by later assigns.
            return BitmapStore;
        }

        /// <summary>
        ///   Bitmap assigner.
        ///   Copy data from a given buffer.
        /// </summary>
        /// <param name="_source">
        ///   source buffer to copy from (cannot be null)
        /// </param>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        public void AssignOutlineBitmap(
            DRAROVEL_Bitmap _source
        ) {
            // When the given bitmap is already the stored one, this guard skips freeing it before
            // it is copied.
            if( !Object.Equals( OutlineBitmapStore, _source ) ) {

                if( OutlineBitmapStore != null ) {
                  object oldOutline = OutlineBitmapStore ;
                  GisDefs.FreeObject( ref oldOutline ) ;
                  OutlineBitmapStore = oldOutline as DRAROVEL_Bitmap ;
                }

                OutlineBitmapStore = new DRAROVEL_Bitmap( _source ) ;
            }
        }

        /// <summary>
        ///   Outline bitmap getter.
        /// </summary>
        /// <returns>
        ///   stored outline bitmap
        /// </returns>
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        public DRAROVEL_Bitmap RestoreOutlineBitmap(
        ) {
            // This returns the stored instance itself, not a copy, so it stays owned by this
            // object and is replaced or freed by later assigns.
            return OutlineBitmapStore;
        }

        #region public properties

            #region .ShowLegend
            /// <summary>
            ///   Indicates whether the layer should be visible in the legend.
            /// </summary>
            [Browsable(false)]
            public Boolean ShowLegend {
              [MethodImpl( MethodImplOptions.NoInlining )]

              get {
                 return ShowLegendFlag;
              }

              [MethodImpl( MethodImplOptions.NoInlining )]

              [param: In]
              set {
                 setShowLegend(value);
              }
            }
            #endregion
            #region .SmartSize
            /// <summary>
            ///   Size in pixels above which objects centroid is visible.
            /// </summary>
            [Browsable(false)]
            public int SmartSize {
              [MethodImpl( MethodImplOptions.NoInlining )]

              get {
                 return SmartSizeValue;
              }

              [MethodImpl( MethodImplOptions.NoInlining )]

              [param: In]
              set {
                 setSmartSize(value);
              }
            }
            #endregion
            #region .SmartSizeField
            /// <summary>
            ///   Field used by SmartSize method.
            /// </summary>
            [Browsable(false)]
            public string SmartSizeField {
              [MethodImpl( MethodImplOptions.NoInlining )]

              get {
                 return SmartSizeFieldName;
              }

              [MethodImpl( MethodImplOptions.NoInlining )]

              [param: In]
              set {
                 setSmartSizeField(value);
              }
            }
            #endregion
            #region .Color
            /// <summary>
            ///   Color used to draw object's interior.
            /// </summary>
            [Browsable(false)]
            public global::System.Drawing.Color Color {
              [MethodImpl( MethodImplOptions.NoInlining )]

              get {
                 return ColorValue;
              }

              [MethodImpl( MethodImplOptions.NoInlining )]

              [param: In]
              set {
                 setColor(value);
              }
            }
            #endregion
            #region .ColorEx
            /// <summary>
            ///   Field based parameters for property Color.
            /// </summary>
            [Browsable(false)]
            public DRAROVEL_ParamsField ColorEx {
              // ColorEx has no setter; its contents change only through the returned object or
              // through Assign.
              [MethodImpl( MethodImplOptions.NoInlining )]
              get {
                 return ColorExParams;
              }
            }
            #endregion
            #region .Bitmap
            /// <summary>
            ///   Bitmap used to draw object's interior.
            /// </summary>
            [Browsable(false)]
            public global::System.Drawing.Bitmap Bitmap {
              [MethodImpl( MethodImplOptions.NoInlining )]

              get {
                 return getBitmap();
              }

              [MethodImpl( MethodImplOptions.NoInlining )]

              [param: In]
              set {
                 setBitmap(value);
              }
            }
            #endregion
            #region .Pattern
            /// <summary>
            ///   Define pattern of object's interior.
            /// </summary>
            [Browsable(false)]
            public DRAROVEL_BrushStyle Pattern {
              [MethodImpl( MethodImplOptions.NoInlining )]

              get {
                 return PatternStyle;
              }

              [MethodImpl( MethodImplOptions.NoInlining )]

              [param: In]
              set {
                 setPattern(value);
              }
            }
            #endregion
            #region .OutlineStyle
            /// <summary>
            ///   Define style of drawing object outline.
            /// </summary>
            [Browsable(false)]
            public DRAROVEL_PenStyle OutlineStyle {
              [MethodImpl( MethodImplOptions.NoInlining )]

              get {
                 return OutlineStyleValue;
              }

              [MethodImpl( MethodImplOptions.NoInlining )]

              [param: In]
              set {
                 setOutlineStyle(value);
              }
            }
            #endregion
            #region .OutlineWidth
            /// <summary>
            ///   Width in pixels of object's outline.
            /// </summary>
            [Browsable(false)]
            public int OutlineWidth {
              [MethodImpl( MethodImplOptions.NoInlining )]

              get {
                 return OutlineWidthValue;
              }

              [MethodImpl( MethodImplOptions.NoInlining )]

              [param: In]
              set {
                 setOutlineWidth(value);
              }
            }
            #endregion
            #region .OutlineColor
            /// <summary>
            ///   Color of lines or outlines.
            /// </summary>
            [Browsable(false)]
            public global::System.Drawing.Color OutlineColor {
              [MethodImpl( MethodImplOptions.NoInlining )]

              get {
                 return OutlineColorValue;
              }

              [MethodImpl( MethodImplOptions.NoInlining )]

              [param: In]
              set {
                 setOutlineColor(value);
              }
            }
            #endregion
            #region .OutlineColorEx
            /// <summary>
            ///   Field based parameters for property OutlineColor.
            /// </summary>
            [Browsable(false)]
            public DRAROVEL_ParamsField OutlineColorEx {
              // OutlineColorEx has no setter; its contents change only through the returned object
              // or through Assign.
              [MethodImpl( MethodImplOptions.NoInlining )]
              get {
                 return OutlineColorParams;
              }
            }
            #endregion
            #region .OutlineBitmap
            /// <summary>
            ///   Bitmap used to draw outline.
            /// </summary>
            [Browsable(false)]
            public global::System.Drawing.Bitmap OutlineBitmap {
              [MethodImpl( MethodImplOptions.NoInlining )]

              get {
                 return getOutlineBitmap();
              }

              [MethodImpl( MethodImplOptions.NoInlining )]

              [param: In]
              set {
                 setOutlineBitmap(value);
              }
            }
            #endregion
            #region .OutlinePattern
            /// <summary>
            ///   Define pattern used for drawing outlines.
            /// </summary>
            [Browsable(false)]
            public DRAROVEL_BrushStyle OutlinePattern {
              [MethodImpl( MethodImplOptions.NoInlining )]

              get {
                 return OutlinePatternStyle;
              }

              [MethodImpl( MethodImplOptions.NoInlining )]

              [param: In]
              set {
                 setOutlinePattern(value);
              }
            }
            #endregion
        #endregion public properties

        #region private fields
        // standard properties
        internal Boolean ShowLegendFlag;
        /// <summary>
        /// The fields are internal so that assignInternal can copy values without passing through
        /// the setters and their Touch calls.
        /// </summary>
        internal Int32 SmartSizeValue;
        internal String SmartSizeFieldName;
        internal Color ColorValue;
        internal DRAROVEL_ParamsField ColorExParams;
        internal DRAROVEL_Bitmap BitmapStore;
        internal DRAROVEL_BrushStyle PatternStyle;
        internal DRAROVEL_PenStyle OutlineStyleValue;
        internal Int32 OutlineWidthValue;
        internal Color OutlineColorValue;
        internal DRAROVEL_ParamsField OutlineColorParams;
        internal DRAROVEL_Bitmap OutlineBitmapStore;
        internal DRAROVEL_BrushStyle OutlinePatternStyle;
        /// <summary>
        /// Disposed_ is set only by Dispose and is checked there to prevent a second release.
        /// </summary>
        protected internal Boolean Disposed_;
        #endregion

        #region Initialization & Destruction
            /// <summary>
            ///   Constructor.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            public DRAROVEL_ParamsFeature() {
            }

            [MethodImpl( MethodImplOptions.NoInlining )]
            static DRAROVEL_ParamsFeature() {
                // This forces the GisParams unit's class constructor to run before this type is
                // first used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisParams ).TypeHandle );
             }
        #endregion Initialization & Destruction

        #region FeatureClassInfo
        [ System.Runtime.InteropServices.ComVisible( false ) ]
        [CLSCompliant(false)]
        public class FeatureClassInfo : DRAROVEL_ParamsVector.VectorTypeInfo {
          /// <summary>
          ///   Shared class information instance.
          /// </summary>
          public static DRAROVEL_ParamsFeature.FeatureClassInfo SharedInstance;

          [MethodImpl( MethodImplOptions.NoInlining )]
          static FeatureClassInfo() {
                    // The shared instance is created before DRAROVEL_ParamsFeature's own class
                    // constructor is forced to run.
                    SharedInstance = new DRAROVEL_ParamsFeature.FeatureClassInfo() ;

              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_ParamsFeature ).TypeHandle );
          }


          /// <inheritdoc/>
          [MethodImpl( MethodImplOptions.NoInlining )]
          public FeatureClassInfo() {
                   // The instance type handle lets CreateInstance and callers identify objects of
                   // this type, and the parent link chains it to the vector type info.
                   FInstanceTypeHandle = typeof( DRAROVEL_ParamsFeature ).TypeHandle;
            FClassParent = DRAROVEL_ParamsVector.VectorTypeInfo.Instance422;
          }

          /// <inheritdoc/>
          [MethodImpl( MethodImplOptions.NoInlining )]
          public override object CreateInstance(
          ) {
            // Each call returns a new object with default settings.
            object Result = new DRAROVEL_ParamsFeature();
            return Result;
          }
        }
        #endregion FeatureClassInfo
    }
    #endregion DRAROVEL_ParamsFeature
}
