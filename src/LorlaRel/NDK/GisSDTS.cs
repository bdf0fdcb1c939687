//=============================================================================
//  Unit    : LorlaRel.NDK.GisFileSDTS
//  Version : 9
//=============================================================================

using System;

using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileSDTS")]
    public class DRAROVEL_SDTSModId : DRAROVEL_BaseObject
    {
        #region Fields
        /// <summary>
        /// Module name of the reference; stays null until SetIt or ApplyATID fills it.
        /// </summary>
        public string sModule ;
        /// <summary>
        /// Record number within the module; -1 until a field has been parsed into it.
        /// </summary>
        public int nRecord ;
        /// <summary>
        /// Filled only when the field has exactly three subfields and defines OBRP; otherwise it
        /// keeps its previous value, null on a new object.
        /// </summary>
        public string ObjectPointer ;
        #endregion // Fields

        #region Private

        #region protected internal doDestroy
        /// <summary>
        /// Destroy component
        /// </summary>
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void doDestroy()
        {
            base.doDestroy();
        }
        #endregion // protected internal doDestroy

        #region internal copyData
        /// <summary>
        /// Copy the data from a given offset up to its end
        /// </summary>
        /// <param name="_data">source data</param>
        /// <param name="_offset">offset of the first byte to copy</param>
        /// <returns>copied data</returns>
        internal static byte[] copyData( byte[] _data, int _offset )
        {
            byte[] res ;
            int    len ;

            // A null source gives an empty array rather than null, so callers can always pass the
            // result straight to the scan and parse helpers.
            if( _data == null )
                return new byte[0] ;

            // A negative offset is clamped to 0, so the copy then starts at the beginning of the
            // data.
            if( _offset < 0 )
                _offset = 0 ;

            // The number of bytes from the offset to the end. For a 10-byte array and offset 4
            // this is 6, so bytes 4..9 are copied. An offset past the end goes negative and is
            // clamped to 0, giving an empty array.
            len = _data.Length - _offset ;
            if( len < 0 )
                len = 0 ;

            res = new byte[ len ] ;
            if( len > 0 )
                System.Array.Copy( _data, _offset, res, 0, len ) ;

            return res ;
        }
        #endregion // internal copyData
        #endregion // Private
        #region Public

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_SDTSModId() : base()
        {
            // -1 marks a reference that has not been read yet, because 0 could be a parsed value.
            nRecord = -1;
        }
        #endregion // Constructor

        #region SetIt
        /// <summary>
        /// Set a internal temporary information about a feature
        /// </summary>
        /// <param name="_field">field</param>
        /// <param name="_record">record</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetIt    ( [System.Runtime.InteropServices.In] DRAROVEL_DDFField  _field ,
                               [System.Runtime.InteropServices.In] DRAROVEL_DDFRecord _record
                             )
        {
            byte[]               pachSrcData ;
            int                  nBytesRemaining = 0 ;
            int                  nBytesConsumed  = 0 ;
            int                  iPasses ;
            DRAROVEL_DDFSubfieldDefn poDefn ;
            DRAROVEL_DDFFieldDefn    poFieldDefn ;

            // The field's Data is used as an offset into the record's data, so the buffer starts
            // at this field's first byte.
            pachSrcData = copyData( _record.Data, _field.Data ) ;
            poFieldDefn = _field.FieldDefn ;

            // Fixed layout: at least two subfields and a first subfield 4 bytes wide. The module
            // name is then read directly from bytes 0..3 and the record number from byte 4 on,
            // without looking up subfields by name.
            if( poFieldDefn.SubfieldCount >= 2 &&
                poFieldDefn.GetSubfield( 0 ).Width == 4 )
            {
                sModule = _record.DDFModule.DDFScanString( pachSrcData, 0, 4) ;
                // int.MaxValue as the limit lets the number run to the end of the copied field
                // data.
                nRecord = _record.DDFModule.DDFScanInt( pachSrcData, 4, int.MaxValue ) ;
            }
            else
            {
                // Otherwise the subfields are located by name. MODN is read as a string of at most
                // 8 characters and RCID as an integer, each from its own offset within the record
                // data.
                iPasses = 0 ;
                poDefn = _field.FieldDefn.FindSubfieldDefn( "MODN" ) ;
                // GetSubfieldData returns the subfield's offset, which becomes the start of the
                // copied buffer, and sets nBytesRemaining for the following Get...Data call.
                pachSrcData = copyData( _record.Data, _field.GetSubfieldData(
                    poDefn, ref nBytesRemaining, iPasses ) ) ;
                sModule= _record.DDFModule.DDFScanString( poDefn.GetStringData( pachSrcData,
                                    nBytesRemaining, ref nBytesConsumed ),
                                    0, 8 ) ;
                // The RCID lookup restarts from a fresh buffer, so its position does not depend on
                // where MODN ended.
                poDefn = _field.FieldDefn.FindSubfieldDefn( "RCID" ) ;
                pachSrcData = copyData( _record.Data, _field.GetSubfieldData(
                    poDefn, ref nBytesRemaining, 0 ) ) ;
                nRecord = poDefn.GetIntData( pachSrcData,
                                    nBytesRemaining, ref nBytesConsumed ) ;
            }

            // A third subfield is only checked for OBRP. With any other subfield count,
            // ObjectPointer is left untouched.
            if( poFieldDefn.SubfieldCount == 3 )
            {
                iPasses = 0 ;
                poDefn = _field.FieldDefn.FindSubfieldDefn( "OBRP" ) ;
                // If the field has no OBRP definition, the lookup returns null and nothing is
                // read.
                if( poDefn != null )
                {
                    pachSrcData = copyData( _record.Data, _field.GetSubfieldData(
                        poDefn, ref nBytesRemaining, iPasses ) ) ;
                    ObjectPointer = _record.DDFModule.DDFScanString( poDefn.GetStringData(
                                    pachSrcData, nBytesRemaining, ref nBytesConsumed ),
                                    0, 8 ) ;
                }
            }
        }
        #endregion // SetIt
        #endregion // Public

        #region Metadata
        [ System.Runtime.InteropServices.ComVisible(false) ]
        [ System.CLSCompliant(false) ]
        public class
            ModIdTypeInfo : DRAROVEL_BaseObject.BaseObjectClassInfo
        {
            /// <summary>
            /// One shared metadata instance, created when the type is first used.
            /// </summary>
            public static ModIdTypeInfo
                ModIdTypeInfoInstance
                = new ModIdTypeInfo ();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ModIdTypeInfo() : base()             {
                // Records which runtime type this metadata describes and links it to its parent's
                // metadata, forming a class chain.
                FInstanceTypeHandle = typeof( DRAROVEL_SDTSModId ).TypeHandle ;
                FClassParent = DRAROVEL_BaseObject.BaseObjectClassInfo.BaseObjectClassInstance ;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static  ModIdTypeInfo() { ; }

		    [ System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining) ]
            public virtual  Object
                CreateInstance ()
            {
                // Returns a fresh reference with nRecord at -1 and no module name.
                return (new DRAROVEL_SDTSModId()) ;
            }
        }
        #endregion // Metadata
    }

    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileSDTS")]
    public class DRAROVEL_SDTSFeature : DRAROVEL_BaseObjectDisposable
    {

        #region Fields
        /// <summary>
        /// Owned by the feature; created in the constructor and released in doDestroy.
        /// </summary>
        public DRAROVEL_SDTSModId
                        oModId ;
        /// <summary>
        /// Count of filled entries in arATID. ApplyATID grows the array one slot per entry, so this
        /// equals its length once it is allocated.
        /// </summary>
        public int      nAttributes ;
        /// <summary>
        /// Null until ApplyATID adds its first entry.
        /// </summary>
        public DRAROVEL_SDTSModId[]
                        arATID ;
        #endregion // Fields
        #region Private

        #region protected internal doDestroy
        /// <summary>
        /// Destroy component
        /// </summary>
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void doDestroy()
        {
            int i ;
            object obj ;

            // FreeObject takes a ref object, so the field is copied out, released, and whatever is
            // left in the reference is cast and stored back.
            obj = oModId ;
            GisDefs.FreeObject( ref obj ) ;
            oModId = obj as DRAROVEL_SDTSModId ;

            // The loop is bounded by nAttributes rather than arATID.Length, so a feature with no
            // attributes and a null array is handled without indexing.
            for( i = 0 ; i <= nAttributes - 1 ; i++ )
            {
                if( arATID[i] != null )
                {
                    obj = arATID[i] ;
                    GisDefs.FreeObject( ref obj ) ;
                    arATID[i] = obj as DRAROVEL_SDTSModId ;
                }
            }
            
            // The base class is destroyed only after the owned references are released.
            base.doDestroy() ;
        }
        #endregion // protected internal doDestroy
        #endregion // Private
        #region Public

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_SDTSFeature() : base()
        {
            nAttributes = 0 ;
            arATID      = null ;

            oModId = new DRAROVEL_SDTSModId();
        }
        #endregion // Constructor

        #region ApplyATID
        /// <summary>
        /// Apply ATID subfield. ATID subfield should be on the start if data.
        /// </summary>
        /// <param name="_field">field</param>
        /// <param name="_record">record</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ApplyATID( [System.Runtime.InteropServices.In] DRAROVEL_DDFField _field ,
                               [System.Runtime.InteropServices.In] DRAROVEL_DDFRecord _record
                             )
        {
            byte[] pachData ;
            DRAROVEL_SDTSModId module ;
            int i ;
            // Each repetition of the field yields one attribute reference.
            int j  = _field.GetRepeatCount( _record) ;
            int nBytesRemaining = 0 ;
            DRAROVEL_DDFSubfieldDefn poDefn ;
            bool lbFour ;

            poDefn = _field.FieldDefn.FindSubfieldDefn( "ATID" ) ;

            // Without an ATID subfield the call adds nothing, and earlier entries stay as they
            // are.
            if( poDefn == null ) return ;

            // Width 4 selects the compact layout, where each repetition is read by index. The test
            // is done once because it applies to every repetition.
            lbFour =  poDefn.Width == 4 ;

            for( i = 0 ; i <= j - 1 ; i++ )
            {
                // The array grows by one on every pass. Repeated calls append after existing
                // entries instead of replacing them. For example, 2 entries plus 3 repetitions end
                // with nAttributes 5.
                System.Array.Resize( ref arATID, nAttributes + 1 ) ;
                arATID[nAttributes] = new DRAROVEL_SDTSModId() ; ;

                module = arATID[nAttributes];

                if( lbFour )
                {
                    // Passing i as the pass index picks the i-th repetition's data within the
                    // field.
                    pachData = DRAROVEL_SDTSModId.copyData( _record.Data, _field.GetSubfieldData(
                        poDefn, ref nBytesRemaining, i ) ) ;
                    
                    module.sModule = _record.DDFModule.DDFScanString( pachData, 0, 4);
                    module.nRecord = _record.DDFModule.DDFScanInt( pachData, 4, int.MaxValue ) ;
                }
                else
                {
                    // In the other layout, parsing goes to SetIt, which reads the field by its own
                    // rules and takes no repetition index.
                    module.SetIt( _field, _record ) ;
                }
                // Incremented last, so arATID[nAttributes] above always addresses the slot that
                // was just created.
                nAttributes++ ;
            }
        }
        #endregion // ApplyATID
        #endregion // Public

        #region Metadata
        [ System.CLSCompliant(false) ]
        [ System.Runtime.InteropServices.ComVisible(false) ]
        public class
            FeatureTypeInfo : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
        {
            /// <summary>
            /// One shared metadata instance for features, created on first use of the type.
            /// </summary>
            public static FeatureTypeInfo
                FeatureTypeInfoInstance
                = new FeatureTypeInfo ();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public FeatureTypeInfo() : base()             {
                // Ties this metadata to the feature type and makes the disposable base metadata
                // its parent.
                FInstanceTypeHandle = typeof( DRAROVEL_SDTSFeature ).TypeHandle ;
                FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance ;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static  FeatureTypeInfo() { ; }

		    [ System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining) ]
            public virtual  Object
                CreateInstance ()
            {
                // The new feature already owns an empty module reference and has no attributes.
                return (new DRAROVEL_SDTSFeature()) ;
            }
        }
        #endregion // Metadata
    }
}
// --> eof
