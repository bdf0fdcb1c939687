/*
 * Reads one raster layer from a set of DDF modules listed in a catalog, and returns it one row at
 * a time. Open must run first. It walks the catalog's IREF, SPDM, RSDF and optional RSPR modules
 * in that order, and each step adds to the fields that the later steps and the getters read. After
 * that it keeps the layer's own module open in DdfModule, and GetBlock reads rows from it one
 * after another. ReaderFactory creates new instances, which are not yet opened.
 */
using System;
using System.Web;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
    /// <summary>
	/// Specyfic SDTS object.
	/// </summary>
	[ Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileSDTS") ] 
    public class DRAROVEL_SDTSRasterReader : DRAROVEL_BaseObjectDisposable
    {
        #region private
        /// <summary>
        /// Opened at the end of Open and then read by GetBlock, so its read position carries over
        /// from one GetBlock call to the next.
        /// </summary>
        internal DRAROVEL_DDFModule DdfModule;
        internal string ModuleName;
        internal Int32 ColumnCount;
        internal Int32 RowCount;
        internal Int32 BlockWidth;
        internal Int32 BlockHeight;
        internal Int32 ColumnOffset;
        internal Int32 RowOffset;
        /// <summary>
        /// Six coefficients: [0] and [3] are the origin, [1] and [5] are the cell size, and [2] and
        /// [4] are always 0. It stays null until Open gets through the SPDM step, so GetExtent and
        /// GetScale need a successful Open before they are called.
        /// </summary>
        internal System.Double[] GeoTransform;
        internal System.Double MinimumValue;
        internal System.Double MaximumValue;
        internal System.Double FillValue;
        internal System.Double NoDataValue;
        /// <summary>
        /// Either "CELL" or "PNTS" after Open. Any other value, or an empty one, falls back to
        /// "CELL".
        /// </summary>
        protected internal string szINTR;
        #endregion

        #region internal
        /// <summary>
        /// A format code that GetRasterType maps to a cell byte width. Open falls back to "BI16" (2
        /// bytes) when the RSDF record leaves it empty.
        /// </summary>
        protected internal string PixelFormat;
        protected internal string szUNITS;
        protected internal string szLabel;

        /// <summary>
		/// Internal object disposing routine.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        protected internal
		override void doDestroy() {
		object obj;
        // FreeObject takes a ref object, so the field goes through a local and is assigned back
        // from it afterwards, so that it matches whatever FreeObject left there.
        obj = DdfModule;
			GisDefs.FreeObject(ref obj);
            DdfModule = obj as DRAROVEL_DDFModule;
			base.doDestroy();
			}
        #endregion

        /// <summary>
		/// Create a new SDTS raster reader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_SDTSRasterReader(){
				// The module is created here, before Open runs, so doDestroy always has an
				// instance to free. Open later only opens a file in it.
				DdfModule =new DRAROVEL_DDFModule();
				ColumnCount =0;
				RowCount =0;
				BlockWidth =0;
				BlockHeight =0;
				ColumnOffset =0;
				RowOffset =0;
                szINTR = "";
			}

        /// <summary>
		/// Open raster module.
		/// </summary>
		/// <param name="_poCATD">
		/// SDTS catalog
		/// </param>
		/// <param name="_poIREF">
		/// SDTS internal spatial reference
		/// </param>
		/// <param name="_pszModule">
		/// raster module name
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public bool Open(DRAROVEL_SDTS_CATD _poCATD, DRAROVEL_SDTS_IREF _poIREF, string _pszModule){
			bool Result;
			System.Double[] xs;
			System.Double[] ys;
			System.Double[] zs;
			System.Double[] transform;
			DRAROVEL_DDFRecord ddfRecord;
			DRAROVEL_DDFModule irefModule;
			DRAROVEL_DDFModule spdmModule;
			DRAROVEL_DDFModule rsdfModule;
			DRAROVEL_DDFModule rsprModule;
			System.String text;
			System.String rawText;
			System.Int32 layerId;
            // Each helper module below is freed in its own finally block, so an early return of
            // false still releases it.
            ModuleName = _pszModule;

            // The IREF module is required; if the catalog has no path for it, Open fails at once.
            if (!String.IsNullOrEmpty(_poCATD.GetModuleFilePath("DDF_IREF"))) {
			   irefModule =new DRAROVEL_DDFModule();
				try {
					if(irefModule.Open(_poCATD.GetModuleFilePath("DDF_IREF")) ==false){
						Result =false;
						return Result;
						}
					ddfRecord =irefModule.ReadRecord();
					if(ddfRecord !=null) {
						do {
							// Reads forward until a record's RDNM matches the requested module
							// name. If no record matches, ddfRecord ends up null and Open fails.
							if(ddfRecord.GetStringSubfield("MODN", 0, "RDNM", 0) == _pszModule) {
								break;
								}
							else {
								ddfRecord =irefModule.ReadRecord();
								}
							}while(ddfRecord !=null);
						}
					if(ddfRecord ==null) {
						Result =false;
						return Result;
						}
					this.ColumnCount =ddfRecord.GetIntSubfield("FFPT", 0, "NROW", 0);
					this.RowCount =ddfRecord.GetIntSubfield("FFPT", 0, "NFOR", 0);
					this.ColumnOffset =ddfRecord.GetIntSubfield("TOPL", 0, "EASG", 0);
					this.RowOffset =ddfRecord.GetIntSubfield("TOPL", 0, "NSSG", 0);
					this.szINTR =ddfRecord.GetStringSubfield("SPAR", 0, "CRVM", 0);
					if(String.IsNullOrEmpty(this.szINTR)) {
						this.szINTR ="CELL";
						}
					if(this.szINTR != "CELL" && this.szINTR != "PNTS") {
						this.szINTR ="CELL";
						}
					// Keeps the layer id so the SPDM scan can pick the record whose SHID equals
					// it. Every path that reaches that scan has set this value.
					layerId =ddfRecord.GetIntSubfield("TOPL", 0, "LSID", 0);
					}
				finally {
					object obj = irefModule;
					GisDefs.FreeObject(ref obj);
					}
				}
			else {
				Result =false;
				return Result;
				}
            if (!String.IsNullOrEmpty(_poCATD.GetModuleFilePath("DDF_SPDM"))) {
			   spdmModule =new DRAROVEL_DDFModule();
				try {
					if(spdmModule.Open(_poCATD.GetModuleFilePath("DDF_SPDM")) ==false){
						Result =false;
						return Result;
						}
					ddfRecord =spdmModule.ReadRecord();
					if(ddfRecord !=null) {
						do {
							if(ddfRecord.GetIntSubfield("LSID", 0, "SHID", 0) == layerId) {
								break;
								}
							else {
								ddfRecord =spdmModule.ReadRecord();
								}
							}while(ddfRecord !=null);
						}
					if(ddfRecord ==null) {
						Result =false;
						return Result;
						}
					// A matching SPDM record without an AREA field is rejected, before any
					// transform is built.
					if(ddfRecord.FindField("AREA", 0) ==null) {
						Result =false;
						return Result;
						}
                    xs = new System.Double[1];
                    ys = new System.Double[1];
                    zs = new System.Double[1];
					// A fresh six-element array takes the place of any earlier transform. Existing
					// values are copied over first, but each of the six slots is set again below.
					transform = new System.Double[6];
					if(this.GeoTransform != null) {
						Array.Copy(this.GeoTransform, transform, Math.Min(this.GeoTransform.Length, 6));
						}
					this.GeoTransform = transform;
					// Reads a single coordinate from the CURE field. That point becomes the
					// origin, and the x and y resolutions from the IREF object become the cell
					// size, with y made negative so rows run downward.
					_poIREF.GetSADR(ddfRecord, ddfRecord.FindField("CURE", 0), 1, xs, ys, zs);
					this.GeoTransform[0] =xs[0];
					this.GeoTransform[1] =_poIREF.dfXRes;
					this.GeoTransform[2] =0;
					this.GeoTransform[3] =ys[0];
					this.GeoTransform[4] =0;
					this.GeoTransform[5] =-1 * _poIREF.dfYRes;
					// For CELL layers the point marks the middle of a cell, so the origin moves
					// half a cell to the corner. Example: x=1000, y=5000 at resolution 30 gives
					// [5]=-30, [0]=1000-15=985 and [3]=5000+15=5015.
					if(this.szINTR == "CELL") {
						this.GeoTransform[0] =this.GeoTransform[0] - this.GeoTransform[1] * 0.5;
						this.GeoTransform[3] =this.GeoTransform[3] - this.GeoTransform[5] * 0.5;
						}
					text =ddfRecord.GetStringSubfield("DETT", 0, "MVMT", 0);
					text =ddfRecord.GetStringSubfield("META", 0, "SFCL", 0);
					}
				finally {
					object obj = spdmModule;
					GisDefs.FreeObject(ref obj);
					}
				// A block is one full row, which matches GetBlock returning one row per call.
				this.BlockWidth =this.ColumnCount;
				this.BlockHeight =1;
				rsdfModule =new DRAROVEL_DDFModule();
				try {
					// The RSDF module is also required, and a missing path fails Open.
					if(String.IsNullOrEmpty(_poCATD.GetModuleFilePath("DDF_RSDF"))) {
						Result =false;
						return Result;
						}
					if(rsdfModule.Open(_poCATD.GetModuleFilePath("DDF_RSDF")) ==false){
						Result =false;
						return Result;
						}
					ddfRecord =rsdfModule.ReadRecord();
					if(ddfRecord !=null) {
						do {
							if(ddfRecord.GetStringSubfield("DSNM", 0, "RDNM", 0) == _pszModule) {
								break;
								}
							else {
								ddfRecord =rsdfModule.ReadRecord();
								}
							}while(ddfRecord !=null);
						}
					if(ddfRecord ==null) {
						Result =false;
						return Result;
						}
					// Format, units and label each take the RSDF value when it is not empty.
					// Otherwise they take a default: "BI16", "m" and "" in that order.
					if(!String.IsNullOrEmpty(ddfRecord.GetStringSubfield("FRMT", 0, "DVMT", 0))) {
						this.PixelFormat =ddfRecord.GetStringSubfield("FRMT", 0, "DVMT", 0);
						}
					else {
						this.PixelFormat ="BI16";
						}
					if(!String.IsNullOrEmpty(ddfRecord.GetStringSubfield("UNIT", 0, "RVPS", 0))) {
						this.szUNITS =ddfRecord.GetStringSubfield("UNIT", 0, "RVPS", 0);
						}
					else {
						this.szUNITS ="m";
						}
					if(!String.IsNullOrEmpty(ddfRecord.GetStringSubfield("LABL", 0, "RVLB", 0))) {
						this.szLabel =ddfRecord.GetStringSubfield("LABL", 0, "RVLB", 0);
						}
					else {
						this.szLabel ="";
						}
					}
				finally {
					object obj = rsdfModule;
					GisDefs.FreeObject(ref obj);
					}
				// RSPR is optional. Without it, Min, Max, NoData and Fill keep their default of 0.
				if(!String.IsNullOrEmpty(_poCATD.GetModuleFilePath("DDF_RSPR"))) {
				   rsprModule =new DRAROVEL_DDFModule();
					try {
						if(rsprModule.Open(_poCATD.GetModuleFilePath("DDF_RSPR")) ==false){
							Result =false;
							return Result;
							}
						ddfRecord =rsprModule.ReadRecord();
						if(ddfRecord !=null) {
							do {
								// Each RSPR record is sorted by the upper-cased RBPD text, and the
								// first keyword found decides which field takes the record's
								// numeric value. The checks run in the order MAXIMUM, MINIMUM,
								// NODATA, NOVALUE. A later record with the same keyword overwrites
								// the value.
								rawText =ddfRecord.GetStringSubfield("MAGD", 0, "RBPD", 0);
								if(!String.IsNullOrEmpty(rawText)) {
									text =rawText.ToUpper();
									}
								else {
									text ="";
									}
								if(text.IndexOf("MAXIMUM", StringComparison.Ordinal) >=0) {
									this.MaximumValue =ddfRecord.GetFloatSubfield("MAGD", 0, "RBPD", 0);
									}
								else {
									if(text.IndexOf("MINIMUM", StringComparison.Ordinal) >=0) {
										this.MinimumValue =ddfRecord.GetFloatSubfield("MAGD", 0, "RBPD", 0);
										}
									else {
										if(text.IndexOf("NODATA", StringComparison.Ordinal) >=0) {
											this.FillValue =ddfRecord.GetFloatSubfield("MAGD", 0, "RBPD", 0);
											}
										else {
											if(text.IndexOf("NOVALUE", StringComparison.Ordinal) >=0) {
												this.NoDataValue =ddfRecord.GetFloatSubfield("MAGD", 0, "RBPD", 0);
												}
											}
										}
									}
								ddfRecord =rsprModule.ReadRecord();
								}while(ddfRecord !=null);
							}
						}
					finally {
						object obj = rsprModule;
						GisDefs.FreeObject(ref obj);
						}
					}
				// Opens the layer's own module, which stays open for GetBlock. The overall result
				// of Open is whether this last open succeeded.
				Result =this.DdfModule.Open(_poCATD.GetModuleFilePath(_pszModule));
				}
			else {
				Result =false;
				}
			return Result;
			}

        /// <summary>
		/// Get layer extent.		
		/// </summary>
		/// <param name="_xmin">
		/// minimum x
		/// </param>
		/// <param name="_ymin">
		/// minimum y
		/// </param>
		/// <param name="_xmax">
		/// maximum x
		/// </param>
		/// <param name="_ymax">
		/// maximum y
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void GetExtent(ref System.Double _xmin,
							  ref System.Double _ymin,
							  ref System.Double _xmax,
							  ref System.Double _ymax) {
			_xmin =this.GeoTransform[0];
			// Extent comes from the origin and the cell size. Example: origin (985, 5015), 100
			// columns, 50 rows, cell 30 and [5]=-30 give xmax = 985+100*30 = 3985 and ymin =
			// 5015+50*(-30) = 3515.
			_xmax =_xmin + this.XSize * this.GeoTransform[1];
			_ymax =this.GeoTransform[3];
			_ymin =_ymax + this.YSize * this.GeoTransform[5];
			}

        /// <summary>
		/// Get layer scale.		
		/// </summary>
		/// <param name="_x">
		/// cell size x
		/// </param>
		/// <param name="_y">
		/// cell size y
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void GetScale(ref System.Double _x, ref System.Double _y) {
			_x =this.GeoTransform[1];
			// Returns the y cell size with its sign as stored, which is negative after Open.
			_y =this.GeoTransform[5];
			}
        
        /// <summary>
		/// Fetch one row of cells from raster.
		/// </summary>
		/// <param name="_nXOffset">
		///   block column
		/// </param>
		/// <param name="_nYOffset">
		///   block row
		/// </param>
		/// <param name="_pData">
		///   fetched cell data
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetBlock(System.Int32 _nXOffset,
							 System.Int32 _nYOffset,
							 ref System.Byte[] _pData) {
			bool Result;
			DRAROVEL_DDFRecord ddfRecord;
			System.Int32 rasterType;
			DRAROVEL_DDFField field;
			System.Int32 pass;
			System.Int32 offset;
			System.Int16 shortValue;
			System.Int32 intValue;
			System.Int64 rowSize;

			Result =false;
			rasterType =this.GetRasterType();
			pass =0;
			do {
				// Searches forward from the module's current position for the record whose RAID
				// equals the requested row plus RowOffset. Reading rows in ascending order
				// therefore needs no rescans.
				ddfRecord =this.DdfModule.ReadRecord();
				if(ddfRecord !=null) {
					do {
						if(ddfRecord.GetIntSubfield("ESID", 0, "RAID", 0) == _nYOffset + this.RowOffset) {
							break;
							}
						else {
							ddfRecord =this.DdfModule.ReadRecord();
							}
						}while(ddfRecord !=null);
					}
				// On the first miss the module is rewound and searched once more from the start,
				// which covers rows that lie before the current position. A second miss returns
				// false.
				if(ddfRecord ==null) {
					if(pass ==0) {
                        this.DdfModule.Rewind( -1 );
						}
					else {
						return Result;
						}
					}
				else {
					break;
					}
				++pass;
				}while(! (pass ==2 ));
			field =ddfRecord.FindField("SR01", 0);
			if(field !=null) {
				// Row size is computed in 64 bits so that a large ColumnCount times the cell width
				// cannot overflow before the range check.
				rowSize =(System.Int64)rasterType * this.ColumnCount;
				if(this.ColumnCount < 0 || rowSize > Int32.MaxValue) {
					return Result;
					}
				// The field must hold exactly one row of cells or one extra byte. With 100 columns
				// of 2-byte cells, a DataSize of 200 or 201 is accepted.
				if(field.DataSize < rowSize ||
				   field.DataSize > rowSize + 1) {
					return Result;
					}
				// field.Data is used as a byte offset into the record's buffer. The whole row must
				// fit inside that buffer before it is copied.
				if(field.Data < 0 ||
				   field.Data + rowSize > ddfRecord.Data.Length) {
					return Result;
					}
                _pData = new System.Byte[this.ColumnCount * rasterType];
                Array.Copy(ddfRecord.Data, field.Data, _pData, 0, this.ColumnCount * rasterType);
				// Two-byte cells go through GisFileSDTS.SwapInt16. The result is written back in
				// place in BitConverter's machine byte order.
				if(rasterType ==2) {
					offset =0;
					while(offset < this.ColumnCount * rasterType) {
						shortValue =BitConverter.ToInt16(_pData, offset);
						shortValue =GisFileSDTS.SwapInt16(shortValue);
						_pData[offset] =BitConverter.GetBytes(shortValue)[0];
						_pData[offset + 1] =BitConverter.GetBytes(shortValue)[1];
						offset +=2;
						}
					}
				else if(rasterType !=1) {
					offset =0;
					while(offset < this.ColumnCount * rasterType) {
                        intValue = BitConverter.ToInt32(_pData, offset);
						intValue =GisFileSDTS.SwapInt32(intValue);
						_pData[offset] =BitConverter.GetBytes(intValue)[0];
						_pData[offset + 1] =BitConverter.GetBytes(intValue)[1];
						_pData[offset + 2] =BitConverter.GetBytes(intValue)[2];
						_pData[offset + 3] =BitConverter.GetBytes(intValue)[3];
						offset +=4;
						}
					}
				Result =true;
				}
			return Result;
			}


        /// <summary>
		/// Get internal raster type.
		/// </summary>
		/// <returns>
		/// Internal raster type.
		/// <para>
		/// 4 for Float
		/// </para>
		/// <para>
		/// 1 for Byte
		/// </para>
		/// <para>
		/// 2 for Short
		/// </para>
		/// <para>
		/// 8 for Double
		/// </para>
		/// <para>
		/// 0 for Unknown
		/// </para>
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public System.Int32 GetRasterType() {
			System.Int32 Result;
			// Maps PixelFormat to bytes per cell, and any code not listed gives 0. GetBlock
			// multiplies ColumnCount by this width to get the row size it checks against the
			// field.
			if(this.PixelFormat == "MSFP" ||
			   this.PixelFormat == "IEEE" ||
			   this.PixelFormat == "BF32" ||
			   this.PixelFormat == "VAX_72") {
				Result =4;
				}
			else {
				if(this.PixelFormat == "SI08" ||
				   this.PixelFormat == "UI08") {
					Result =1;
					}
				else {
					if(this.PixelFormat == "SI16" ||
					   this.PixelFormat == "UI16" ||
					   this.PixelFormat == "BI16") {
						Result =2;
						}
					else {
						if(this.PixelFormat == "BI64") {
							Result =8;
							}
						else {
							Result =0;
							}
						}
					}
				}
			return Result;
			}

        /// <summary>
		/// Get minimum z value.
		/// </summary>
		/// <returns>
		/// Min value.
		/// </returns>
        [Browsable(false)]
        public System.Double Min { [MethodImpl(MethodImplOptions.NoInlining)] get { System.Double Result;
			// Set from an RSPR record whose label contains MINIMUM, and 0 otherwise.
			Result =this.MinimumValue;
			return Result;
		} }

        /// <summary>
        /// Get maximum z value.
        /// </summary>
        /// <returns>
        /// Max value.
        /// </returns>
        [Browsable(false)]
        public System.Double Max
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                System.Double Result;
                // Set from an RSPR record whose label contains MAXIMUM, and 0 otherwise.
                Result = this.MaximumValue;
                return Result;
            }
        }

        /// <summary>
        /// Get no data value.
        /// </summary>
        /// <returns>
        /// No data value
        /// </returns>
        [Browsable(false)]
        public System.Double NoData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{ System.Double Result;
                // Set from an RSPR record whose label contains NOVALUE.
                Result = this.NoDataValue;
                return Result;
            }
        }

        /// <summary>
        /// Get fill value.
        /// </summary>
        /// <returns>
        /// Fill value
        /// </returns>
        [Browsable(false)]
        public System.Double Fill
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{ System.Double Result;
                // Set from an RSPR record whose label contains NODATA.
                Result = this.FillValue;
                return Result;
            }
        }

        /// <summary>
		/// Get raster width.
		/// </summary>
		/// <returns>
		/// Raster width.
		/// </returns>
        [Browsable(false)]
        public System.Int32 XSize { [MethodImpl(MethodImplOptions.NoInlining)] get { System.Int32 Result;
			// ColumnCount is read from the IREF record during Open, and GetExtent multiplies it by
			// the x cell size.
			Result =this.ColumnCount;
			return Result;
		} }
            
        /// <summary>
        /// Get units.
        /// </summary>
        /// <returns>
        /// Units.
        /// </returns>
        [Browsable(false)]
        public System.String Units
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{ System.String Result;
                // Either the RSDF units text or "m" after Open, and null before Open.
                Result = this.szUNITS;
                return Result;
            }
        }

        /// <summary>
		/// Get raster height.
		/// </summary>
		/// <returns>
		/// Raster height.
		/// </returns>
        [Browsable(false)]
        public System.Int32 YSize { [MethodImpl(MethodImplOptions.NoInlining)] get { System.Int32 Result;
			// RowCount is read from the IREF record during Open, and GetExtent multiplies it by
			// the y cell size.
			Result =this.RowCount;
			return Result;
		} }

        /// <summary>
		/// Get block width.
		/// </summary>
		/// <returns>
		/// Block width.
		/// </returns>
        [Browsable(false)]
        public System.Int32 BlockXSize { [MethodImpl(MethodImplOptions.NoInlining)] get { System.Int32 Result;
			// Equal to XSize after Open, because each block is one full row.
			Result =this.BlockWidth;
			return Result;
		} }

        /// <summary>
		/// Get block height.
		/// </summary>
		/// <returns>
		/// Block height.
		/// </returns>
        [Browsable(false)]
        public System.Int32 BlockYSize { [MethodImpl(MethodImplOptions.NoInlining)] get { System.Int32 Result;
			// Always 1 after Open, and 0 before it.
			Result =this.BlockHeight;
			return Result;
		} }

        #region static ctor
        /// <summary>
        /// This class static initializer
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_SDTSRasterReader()
        {
            // Runs GisFileSDTS's static initialization before this class is used, since GetBlock
            // calls its swap helpers.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileSDTS).TypeHandle);
        }
        #endregion
        #region ReaderFactory

        /// <summary>
        /// Nested class-info object that records the reader's type and parent class info, and can
        /// build new readers.
        /// </summary>
        [ComVisible( false )]
		[CLSCompliant( false )]
        public class ReaderFactory : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
        {
            /// <summary>
            /// Created once by the static constructor.
            /// </summary>
            public static ReaderFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
            public ReaderFactory(){
				// Records the reader's type handle, and links to the base disposable class info as
				// parent.
				FInstanceTypeHandle = typeof( DRAROVEL_SDTSRasterReader ).TypeHandle ;
				FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance ;
				}
			[MethodImpl(MethodImplOptions.NoInlining)]
            static ReaderFactory(){
				Instance =new ReaderFactory();
                // Also runs the reader's static initializer, so GisFileSDTS is ready before any
                // instance is made.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_SDTSRasterReader).TypeHandle);
				}
			[MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() {
				object Result;
				// The new reader holds an unopened module. Open must succeed before GetBlock,
				// GetExtent or GetScale are used.
				Result =new DRAROVEL_SDTSRasterReader();
				return Result;
				}
            }
        #endregion
    }
}
