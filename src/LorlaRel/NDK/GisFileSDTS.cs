namespace LorlaRel.NDK
{
	#region Using directives

	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using LorlaRel.NDK.Units;

	#endregion

	/// <summary>
	///   Class that represents SDTS transfer.
	/// </summary>
	public class DRAROVEL_SDTSTransfer
			: DRAROVEL_BaseObjectDisposable
	{
/// <summary>
///   Destroy an instance.
///   Used by Dispose().
/// </summary>
		protected internal override void doDestroy()
		{
			// Cached readers are freed before IrefFile. The line, point and attribute readers were
			// constructed with IrefFile.
			Close() ;
			object catdObject = this.CatdFile;
			// FreeObject takes an object by ref, so the field is copied into a local and written
			// back from it afterwards.
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref catdObject);
			this.CatdFile = catdObject as DRAROVEL_SDTS_CATD ;
			object irefObject = this.IrefFile;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref irefObject);
			this.IrefFile = irefObject as DRAROVEL_SDTS_IREF ;
			object xrefObject = this.XrefFile;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref xrefObject);
			this.XrefFile = xrefObject as DRAROVEL_SDTS_XREF ;
			base.doDestroy();
		}
		/// <summary>
		///   Create an instance of DRAROVEL_SDTSTransfer.
		/// </summary>
		public DRAROVEL_SDTSTransfer()
			: base()
		{
			ActiveLayers = 0 ;
			LayerEntryIndexes = null ;
			LayerReaders = null ;
			// These three objects live for the whole instance. Close leaves them in place, and
			// only doDestroy frees them.
			CatdFile = new DRAROVEL_SDTS_CATD() ;
			IrefFile = new DRAROVEL_SDTS_IREF() ;
			XrefFile = new DRAROVEL_SDTS_XREF() ;
		}
		/// <summary>
		///   Open an SDTS file.
		/// </summary>
		/// <param name="_filename">
		///   complete name of catalog file
		/// </param>
		/// <returns>
		///   True if on success, false otherwise
		/// </returns>
		public bool Open( [In] string _filename )
		{
			bool result=false;
			if( this.CatdFile.Read(BuildCatalogName(_filename)) )
			{
				// An empty path means the catalog has no entry for that module. This case throws
				// instead of returning false. Only the CATD and IREF read failures return false.
				if( Borland.Delphi.Units.System.CompareStrings(this.CatdFile.GetModuleFilePath(Strings.ResourceStrings.ResolveString(374634)),"") == 0 )
				{
					throw( new System.Exception(Strings.ResourceStrings.ResolveString(374646)) ) ;
				}
				if( this.IrefFile.Read(this.CatdFile.GetModuleFilePath(Strings.ResourceStrings.ResolveString(374722))) )
				{
					if( Borland.Delphi.Units.System.CompareStrings(this.CatdFile.GetModuleFilePath(Strings.ResourceStrings.ResolveString(374734)),"") == 0 )
					{
						throw( new System.Exception(Strings.ResourceStrings.ResolveString(374746)) ) ;
					}
					// A failed XREF read throws, unlike the IREF read above, which returns false.
					if( !this.XrefFile.Read(this.CatdFile.GetModuleFilePath(Strings.ResourceStrings.ResolveString(374822))) )
					{
						throw( new System.Exception(Strings.ResourceStrings.ResolveString(374834)) ) ;
					}
					// Sized to the total catalog entry count, which is an upper bound. Only the
					// first ActiveLayers slots are filled. For example, 8 entries of which 5 have
					// a known type gives an array of length 8, with ActiveLayers 5 and slots 5 to
					// 7 left at 0.
					System.Array.Resize(ref this.LayerEntryIndexes, this.CatdFile.EntryCount);
					for( int i=0; i<this.CatdFile.EntryCount; i++ )
					{
						// Entries of unknown type are skipped, so layer numbers and catalog entry
						// numbers differ. Layer i maps to catalog entry LayerEntryIndexes[i].
						// Every _entry parameter below is a layer number, not a catalog entry
						// number.
						switch( this.CatdFile.GetEntryType(i) )
						{
						    case DRAROVEL_SDTSLayerType.SLTAttr :
						    case DRAROVEL_SDTSLayerType.SLTLine :
						    case DRAROVEL_SDTSLayerType.SLTPoint :
						    case DRAROVEL_SDTSLayerType.SLTPoly :
						    case DRAROVEL_SDTSLayerType.SLTRaster :
						    {
							this.LayerEntryIndexes[this.ActiveLayers]=i;
							this.ActiveLayers++;
						    }
						    break ;
						}
					}
					// All slots start as null. Readers are created on demand by
					// GetLayerIndexedReader.
					System.Array.Resize(ref this.LayerReaders, this.CatdFile.EntryCount);
					result=true;
				}
			}
			return result;
		}
		/// <summary>
		///   Close a previously open transfer.
		/// </summary>
		public void Close( )
		{
			// Readers are cached under layer numbers, so only the first ActiveLayers slots are
			// visited.
			for( int i=0; i<this.ActiveLayers; i++ )
			{
				if( this.LayerReaders[i]!=null )
				{
					object readerObject = this.LayerReaders[i];
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref readerObject);
					this.LayerReaders[i]=readerObject as DRAROVEL_SDTSIndexedReader ;
				}
			}
			// After Close, ActiveLayers is 0, so every layer getter returns null, -1 or SLTUnknown
			// until the next Open.
			this.LayerReaders=null;
			this.LayerEntryIndexes=null;
			this.ActiveLayers=0;
		}
		/// <summary>
		///   Find layer indo CATD with given module name.
		/// </summary>
		/// <param name="_pszModule">
		///   layer module name
		/// </param>
		/// <returns>
		///   Entry index otherwise -1
		/// </returns>
		public int FindLayer( [In] string _pszModule )
		{
			// Returns a layer number in 0..ActiveLayers-1, not a catalog entry number. When
			// modules repeat, the first match wins.
			int result=-1;
			for( int i=0; i<this.ActiveLayers; i++ )
			{
				if( Borland.Delphi.Units.System.CompareStrings(_pszModule,this.CatdFile.GetEntryModule(this.LayerEntryIndexes[i])) == 0 )
				{
					result=i;
					break ;
				}
			}
			return result;
		}
		/// <summary>
		///   Read type of layer from CATD by entry index.
		/// </summary>
		/// <param name="_entry">
		///   entry index
		/// </param>
		/// <returns>
		///   Requested layer type otherwise SLTUnknown
		/// </returns>
		public DRAROVEL_SDTSLayerType GetLayerType( [In] int _entry )
		{
			DRAROVEL_SDTSLayerType result;
			if( _entry<0  || _entry>=this.ActiveLayers )
			{
				result=DRAROVEL_SDTSLayerType.SLTUnknown;
			}
			else
			{
				result=this.CatdFile.GetEntryType(this.LayerEntryIndexes[_entry]);
			}
			return result;
		}
		/// <summary>
		///   Read pointer to layer definition inside CATD by entry index.
		/// </summary>
		/// <param name="_entry">
		///   entry index
		/// </param>
		/// <returns>
		///   Pointer to requested CATD entry otherwise -1 
		/// </returns>
		public int GetLayerCATDEntry( [In] int _entry )
		{
			int result;
			if( _entry<0  || _entry>=this.ActiveLayers )
			{
				result=-1;
			}
			else
			{
				result=this.LayerEntryIndexes[_entry];
			}
			return result;
		}
		/// <summary>
		///   Read line reader by given entry index.
		/// </summary>
		/// <param name="_entry">
		///    entry index
		/// </param>
		/// <returns>
		///   Pointer to line reader for given layer otherwise null
		/// </returns>
		public LorlaRel.NDK.DRAROVEL_SDTSLineReader GetLayerLineReader( [In] int _entry )
		{
			LorlaRel.NDK.DRAROVEL_SDTSLineReader reader;
			DRAROVEL_SDTSLineReader result;
			if( ( _entry<0 || _entry>=this.ActiveLayers ) || ( this.CatdFile.GetEntryType(this.LayerEntryIndexes[_entry]) != DRAROVEL_SDTSLayerType.SLTLine ) )
			{
				result=null;
			}
			else
			{
				// Each call builds a new reader, which the caller then owns. The cached copy comes
				// only from GetLayerIndexedReader. The reader is given IrefFile, so it depends on
				// this transfer's IREF object.
				reader=new DRAROVEL_SDTSLineReader(this.IrefFile);
				if( reader.Open(this.CatdFile.GetEntryFilePath(this.LayerEntryIndexes[_entry])) )
				{
					result=reader;
				}
				else
				{
					result=null;
				}
			}
			return result;
		}
		/// <summary>
		///   Read point reader by given entry index.
		/// </summary>
		/// <param name="_entry">
		///   entry index
		/// </param>
		/// <returns>
		///   Pointer to point reader for a given layer otherwise null
		/// </returns>
		public LorlaRel.NDK.DRAROVEL_SDTSPointReader GetLayerPointReader( [In] int _entry )
		{
			LorlaRel.NDK.DRAROVEL_SDTSPointReader reader;
			DRAROVEL_SDTSPointReader result;
			if( ( _entry<0 || _entry>=this.ActiveLayers ) || ( this.CatdFile.GetEntryType(this.LayerEntryIndexes[_entry]) != DRAROVEL_SDTSLayerType.SLTPoint ) )
			{
				result=null;
			}
			else
			{
				reader=new DRAROVEL_SDTSPointReader(this.IrefFile);
				if( reader.Open(this.CatdFile.GetEntryFilePath(this.LayerEntryIndexes[_entry])) )
				{
					result=reader;
				}
				else
				{
					result=null;
				}
			}
			return result;
		}
		/// <summary>
		///   Read polygon reader by given entry index.
		/// </summary>
		/// <param name="_entry">
		///   entry index
		/// </param>
		/// <returns>
		///   Pointer to polygon reader for given layer otherwise null
		/// </returns>
		public LorlaRel.NDK.DRAROVEL_SDTSPolygonReader GetLayerPolygonReader( [In] int _entry )
		{
			LorlaRel.NDK.DRAROVEL_SDTSPolygonReader reader;
			DRAROVEL_SDTSPolygonReader result;
			if( ( _entry<0 || _entry>=this.ActiveLayers ) || ( this.CatdFile.GetEntryType(this.LayerEntryIndexes[_entry]) != DRAROVEL_SDTSLayerType.SLTPoly ) )
			{
				result=null;
			}
			else
			{
				// The polygon reader takes no IREF object, unlike the line, point and attribute
				// readers.
				reader=new DRAROVEL_SDTSPolygonReader();
				if( reader.Open(this.CatdFile.GetEntryFilePath(this.LayerEntryIndexes[_entry])) )
				{
					result=reader;
				}
				else
				{
					result=null;
				}
			}
			return result;
		}
		/// <summary>
		///   Read attribute reader by given entry index.
		/// </summary>
		/// <param name="_entry">
		///   entry index
		/// </param>
		/// <returns>
		///   Pointer to attribute reader for given layer otherwise null
		/// </returns>
		public LorlaRel.NDK.DRAROVEL_SDTSAttrReader GetLayerAttrReader( [In] int _entry )
		{
			LorlaRel.NDK.DRAROVEL_SDTSAttrReader result;
			if( ( _entry<0 || _entry>=this.ActiveLayers ) || ( this.CatdFile.GetEntryType(this.LayerEntryIndexes[_entry]) != DRAROVEL_SDTSLayerType.SLTAttr ) )
			{
				result=null;
			}
			else
			{
				DRAROVEL_SDTSAttrReader reader=new DRAROVEL_SDTSAttrReader(this.IrefFile);
				if( reader.Open(this.CatdFile.GetEntryFilePath(this.LayerEntryIndexes[_entry])) )
				{
					result=reader;
				}
				else
				{
					// A reader that failed to open is freed here, and null is returned.
					object readerObject = reader;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref readerObject);
					reader=readerObject as DRAROVEL_SDTSAttrReader ;
					result=null;
				}
			}
			return result;
		}
		/// <summary>
		///   Read raster reader by given entry index.
		/// </summary>
		/// <param name="_entry">
		///   entry index
		/// </param>
		/// <returns>
		///   Pointer to raster reader for given layer otherwise null
		/// </returns>
		public LorlaRel.NDK.DRAROVEL_SDTSRasterReader GetLayerRasterReader( [In] int _entry )
		{
			LorlaRel.NDK.DRAROVEL_SDTSRasterReader result=null;
			if( ( _entry<0 || _entry>=this.ActiveLayers ) || ( this.CatdFile.GetEntryType(this.LayerEntryIndexes[_entry]) != DRAROVEL_SDTSLayerType.SLTRaster ) )
			{
			}
			else
			{
				DRAROVEL_SDTSRasterReader reader=new DRAROVEL_SDTSRasterReader();
				// The raster reader is opened by module name with the CATD and IREF objects, not
				// by a file path like the other readers.
				if( !reader.Open(this.CatdFile,this.IrefFile,this.CatdFile.GetEntryModule(this.LayerEntryIndexes[_entry])) )
				{
					object readerObject = reader;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref readerObject);
					reader=readerObject as DRAROVEL_SDTSRasterReader ;
				}
				else
				{
					result=reader;
				}
			}
			return result;
		}
		/// <summary>
		///   Read DDF modules by given entry index.
		/// </summary>
		/// <param name="_entry">
		///   entry index
		/// </param>
		/// <returns>
		///   Pointer to DDF module otherwise null
		/// </returns>
		public LorlaRel.NDK.DRAROVEL_DDFModule GetLayerModuleReader( [In] int _entry )
		{
			LorlaRel.NDK.DRAROVEL_DDFModule result=null;
			// No layer-type check is made, so any layer's file can be opened as a raw DDF module.
			// The caller owns the result.
			if( _entry<0  || _entry>=this.ActiveLayers )
			{
			}
			else
			{
				DRAROVEL_DDFModule module=new DRAROVEL_DDFModule();
				if( !module.Open(this.CatdFile.GetEntryFilePath(this.LayerEntryIndexes[_entry])) )
				{
					object moduleObject = module;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref moduleObject);
					module=moduleObject as DRAROVEL_DDFModule ;
				}
				else
				{
					result=module;
				}
			}
			return result;
		}
		/// <summary>
		///   Read indexed reader by given entry index.
		/// </summary>
		/// <param name="_entry">
		///   entry index
		/// </param>
		/// <returns>
		///   Pointer to indexed reader for given layer otherwise null
		/// </returns>
		public LorlaRel.NDK.DRAROVEL_SDTSIndexedReader GetLayerIndexedReader( [In] int _entry )
		{
			LorlaRel.NDK.DRAROVEL_SDTSIndexedReader result=null;
			// Only -1, the not-found value of FindLayer, is rejected. Any other value is used as
			// an array index as given.
			if( _entry!=-1 )
			{
				// A reader is created once per layer and cached here. Later calls return the same
				// object, and Close frees it. If creation fails, the slot stays null and the next
				// call tries again.
				if( this.LayerReaders[_entry]==null )
				{
					// Raster has no case here, so a raster layer's slot stays null and null is
					// returned.
					switch( this.CatdFile.GetEntryType(this.LayerEntryIndexes[_entry]) )
					{
					    case DRAROVEL_SDTSLayerType.SLTAttr :
					    {
						this.LayerReaders[_entry]=this.GetLayerAttrReader(_entry);
					    }
					    break ;
					    case DRAROVEL_SDTSLayerType.SLTPoint :
					    {
						this.LayerReaders[_entry]=this.GetLayerPointReader(_entry);
					    }
					    break ;
					    case DRAROVEL_SDTSLayerType.SLTLine :
					    {
						this.LayerReaders[_entry]=this.GetLayerLineReader(_entry);
					    }
					    break ;
					    case DRAROVEL_SDTSLayerType.SLTPoly :
					    {
						this.LayerReaders[_entry]=this.GetLayerPolygonReader(_entry);
					    }
					    break ;
					}
				}
				result=this.LayerReaders[_entry];
			}
			return result;
		}
		/// <summary>
		///   Fetch a feature pointer given an SDTS module id.
		/// </summary>
		/// <param name="_poModId">
		///   SDTS module id
		/// </param>
		/// <param name="_peType">
		///   module type
		/// </param>
		/// <returns>
		///   Pointer to feature otherwise null
		/// </returns>
		public LorlaRel.NDK.DRAROVEL_SDTSFeature GetIndexedFeatureRef( [In] LorlaRel.NDK.DRAROVEL_SDTSModId _poModId, ref DRAROVEL_SDTSLayerType _peType )
		{
			int layer;
			DRAROVEL_SDTSIndexedReader reader;
			DRAROVEL_SDTSFeature result=null;
			layer=this.FindLayer(_poModId.sModule);
			if( layer!=-1 )
			{
				reader=this.GetLayerIndexedReader(layer);
				if( reader!=null )
				{
					// _peType is written only when a reader exists. Otherwise the caller's value
					// is left as it was.
					_peType=this.GetLayerType(layer);
					result=reader.GetIndexedFeatureRef(_poModId.nRecord);
				}
			}
			return result;
		}
		/// <summary>
		///   Fetch attributes given an SDTS module id.
		/// </summary>
		/// <param name="_poModId">
		///   SDTS module id
		/// </param>
		/// <returns>
		///   Pointer to DDF field with requested attributes otherwise null
		/// </returns>
		public LorlaRel.NDK.DRAROVEL_DDFField GetAttr( [In] DRAROVEL_SDTSModId _poModId )
		{
			LorlaRel.NDK.DRAROVEL_SDTSAttrRecord record;
			DRAROVEL_DDFField result;
			DRAROVEL_SDTSLayerType layerType=default(DRAROVEL_SDTSLayerType) ;
			// The "as" cast turns features from non-attribute layers into null. So null is
			// returned both for a missing feature and for a feature of another type.
			record=this.GetIndexedFeatureRef(_poModId,ref layerType) as DRAROVEL_SDTSAttrRecord;
			if( record==null )
			{
				result=null;
			}
			else
			{
				result=record.poATTR;
			}
			return result;
		}
		/// <summary>
		///   Count of entries inside CATD.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int LayerCount
		{
			// This counts layers of known type only. CATD.EntryCount also includes entries of
			// unknown type.
			get
			{
				{
					return this.ActiveLayers;
				}
			}
		}
		/// <summary>
		///   CATD object of current transfer file.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public LorlaRel.NDK.DRAROVEL_SDTS_CATD CATD
		{
			get
			{
				{
					return this.CatdFile;
				}
			}
		}
		/// <summary>
		///   IREF object of current transfer file.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public LorlaRel.NDK.DRAROVEL_SDTS_IREF IREF
		{
			get
			{
				{
					return this.IrefFile;
				}
			}
		}
		/// <summary>
		///   XREF object of current transfer file.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public LorlaRel.NDK.DRAROVEL_SDTS_XREF XREF
		{
			get
			{
				{
					return this.XrefFile;
				}
			}
		}
		private static string BuildCatalogName( [In] string _filename )
		{
			string path = LorlaRel.NDK.Units.GisDefs.GetFilePath(_filename);
			string name = LorlaRel.NDK.Units.GisDefs.GetFileName(_filename);
			string ext = LorlaRel.NDK.Units.GisDefs.GetFileExt(_filename);
			// The catalog name keeps the directory and extension of _filename. It takes the first
			// four characters of the name part and replaces the rest with a fixed suffix. A name
			// part of "ABCDEFGH" therefore contributes only "ABCD".
			return path + Borland.Delphi.Units.System.CopyStringPart(name,LorlaRel.NDK.Units.GisDefs.StringFirst(),4) + Strings.ResourceStrings.ResolveString(374910) + ext;
		}
		internal DRAROVEL_SDTS_CATD CatdFile;
		internal DRAROVEL_SDTS_IREF IrefFile;
		internal DRAROVEL_SDTS_XREF XrefFile;
		internal int ActiveLayers;
		internal int[] LayerEntryIndexes;
		internal DRAROVEL_SDTSIndexedReader[] LayerReaders;
		[ComVisible( false )]
		[CLSCompliant( false )]
		public class TransferClassInfo : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
		{
			public static TransferClassInfo Instance = new TransferClassInfo();

			public TransferClassInfo()
			{
				FInstanceTypeHandle = typeof( DRAROVEL_SDTSTransfer ).TypeHandle;
				FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
			}

			public virtual object CreateInstance()
			{
				return new DRAROVEL_SDTSTransfer();
			}
		}
	}

}
namespace LorlaRel.NDK
{

	#region Using directives

	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using LorlaRel.NDK.Units;

	#endregion

	/// <summary>
	///   Class representing CATD type layer.
	/// </summary>
	public class DRAROVEL_SDTS_CATD
			: DRAROVEL_BaseObjectDisposable
	{
/// <summary>
///   Destroy an instance.
///   Used by Dispose().
/// </summary>
		protected internal override void doDestroy()
		{
			// Entries holds exactly entryTotal elements, so each one is freed.
			for( int i=0; i<this.entryTotal; i++ )
			{
				object entryObject = this.Entries[i];
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref entryObject);
				this.Entries[i]=entryObject as DRAROVEL_SDTS_CATDEntry ;
			}
			this.entryTotal=0;
			this.Entries=null;
			base.doDestroy();
		}
		/// <summary>
		///   Create an instance of DRAROVEL_SDTS_CATD.
		/// </summary>
		public DRAROVEL_SDTS_CATD()
			: base()
		{
			this.entryTotal=0;
			this.Entries=null;
			this.directoryPath="";
		}
		/// <param name="_filename">
		///   catalog file name
		/// </param>
		/// <returns>
		///   True if succeeded, otherwise false.
		/// </returns>
		public bool Read( [In] string _filename )
		{
			DRAROVEL_SDTS_CATDEntry entry;
			DRAROVEL_DDFRecord record;
			bool result;
			// The module is freed in the finally block even on the early returns. Only strings
			// copied from its records are kept.
			DRAROVEL_DDFModule module=new DRAROVEL_DDFModule();
			object moduleObject;
			
			try {
				if( !module.Open(_filename) )
				{
					return false;
				}
				// Without this field definition the file is not treated as a catalog. In that case
				// false is returned before directoryPath changes.
				if( module.FindFieldDefn(Strings.ResourceStrings.ResolveString(374922)) == null )
				{
					return false;
				}
				// Each entry's file name is prefixed with this directory, so catalog file names
				// are resolved relative to the catalog's own location.
				this.directoryPath=LorlaRel.NDK.Units.GisDefs.GetFilePath(_filename);
				record=module.ReadRecord();
				while( record!=null )
				{
					// Records with an empty value in this subfield are skipped and never become
					// entries.
					if( Borland.Delphi.Units.System.CompareStrings(record.GetStringSubfield(Strings.ResourceStrings.ResolveString(374934),0,Strings.ResourceStrings.ResolveString(374946),0),"") != 0 )
					{
						entry=new DRAROVEL_SDTS_CATDEntry();
						entry.sModule=record.GetStringSubfield(Strings.ResourceStrings.ResolveString(374958),0,Strings.ResourceStrings.ResolveString(374970),0);
						entry.sFileName=record.GetStringSubfield(Strings.ResourceStrings.ResolveString(374982),0,Strings.ResourceStrings.ResolveString(374994),0);
						entry.sExternalFlag=record.GetStringSubfield(Strings.ResourceStrings.ResolveString(375006),0,Strings.ResourceStrings.ResolveString(375018),0);
						entry.sType=record.GetStringSubfield(Strings.ResourceStrings.ResolveString(375030),0,Strings.ResourceStrings.ResolveString(375042),0);
						entry.sFullPath=this.directoryPath+entry.sFileName;
						// Entries grows by one element per kept record, so its length always
						// equals entryTotal after this step.
						this.entryTotal++;
						System.Array.Resize(ref this.Entries, this.entryTotal);
						this.Entries[this.entryTotal-1]=entry;
					}
					record=module.ReadRecord();
				}
				// A catalog with no usable record counts as a failed read.
				result=this.entryTotal>0;
			}
			finally
			{
				moduleObject=module;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref moduleObject);
				module=moduleObject as DRAROVEL_DDFModule;
			}
			return result;
		}
		/// <summary>
		///   Read module file path by it's module name.
		/// </summary>
		/// <param name="_pszModule">
		///   module name
		/// </param>
		/// <returns>
		///   Module file path otherwise empty string
		/// </returns>
		public string GetModuleFilePath( [In] string _pszModule )
		{
			string result="";
			// The first match wins. An empty string means "not found", and Open relies on that.
			for( int i=0; i<this.entryTotal; i++ )
			{
				if( Borland.Delphi.Units.System.CompareStrings(this.Entries[i].sModule,_pszModule) == 0 )
				{
					result=this.Entries[i].sFullPath;
					break ;
				}
			}
			return result;
		}
		/// <summary>
		///   Read module name by its entry index.
		/// </summary>
		/// <param name="_entry">
		///   entry index
		/// </param>
		/// <returns>
		///   Requested module otherwise empty string
		/// </returns>
		public string GetEntryModule( [In] int _entry )
		{
			string result;
			if( _entry<0  || _entry>=this.entryTotal )
			{
				result="";
			}
			else
			{
				result=this.Entries[_entry].sModule;
			}
			return result;
		}
		/// <summary>
		///   Read module type by its entry index.
		/// </summary>
		/// <param name="_entry">
		///   entry index
		/// </param>
		/// <returns>
		///   Requested type otherwise empty string
		/// </returns>
		public string GetEntryTypeDesc( [In] int _entry )
		{
			string result;
			if( _entry<0  || _entry>=this.entryTotal )
			{
				result="";
			}
			else
			{
				result=this.Entries[_entry].sType;
			}
			return result;
		}
		/// <summary>
		///   Read module file path by its entry index.
		/// </summary>
		/// <param name="_entry">
		///   entry index
		/// </param>
		/// <returns>
		///   Requested module file path otherwise empty string
		/// </returns>
		public string GetEntryFilePath( [In] int _entry )
		{
			string result;
			if( _entry<0  || _entry>=this.entryTotal )
			{
				result="";
			}
			else
			{
				result=this.Entries[_entry].sFullPath;
			}
			return result;
		}
		/// <summary>
		///   Read module type by it's entry index.
		/// </summary>
		/// <param name="_entry">
		///   entry index
		/// </param>
		/// <returns>
		///   Requested module type otherwise SLTUnknown
		/// </returns>
		public DRAROVEL_SDTSLayerType GetEntryType( [In] int _entry )
		{
			DRAROVEL_SDTSLayerType result;
			if( _entry<0  || _entry>=this.entryTotal )
			{
				result=DRAROVEL_SDTSLayerType.SLTUnknown;
			}
			else if( MatchesPrefix(this.Entries[_entry].sType,Strings.ResourceStrings.ResolveString(375054),17) )
			{
				result=DRAROVEL_SDTSLayerType.SLTAttr;
			}
			else if( MatchesPrefix(this.Entries[_entry].sType,Strings.ResourceStrings.ResolveString(375092),17) )
			{
				result=DRAROVEL_SDTSLayerType.SLTAttr;
			}
			else if( MatchesPrefix(this.Entries[_entry].sType,Strings.ResourceStrings.ResolveString(375134),2147483647) || MatchesPrefix(this.Entries[_entry].sType,Strings.ResourceStrings.ResolveString(375146),5) )
			{
				result=DRAROVEL_SDTSLayerType.SLTLine;
			}
			else if( MatchesPrefix(this.Entries[_entry].sType,Strings.ResourceStrings.ResolveString(375160),10) )
			{
				result=DRAROVEL_SDTSLayerType.SLTPoint;
			}
			else if( MatchesPrefix(this.Entries[_entry].sType,Strings.ResourceStrings.ResolveString(375184),7) )
			{
				result=DRAROVEL_SDTSLayerType.SLTPoly;
			}
			else if( MatchesPrefix(this.Entries[_entry].sType,Strings.ResourceStrings.ResolveString(375202),4) )
			{
				result=DRAROVEL_SDTSLayerType.SLTRaster;
			}
			else
			{
				result=DRAROVEL_SDTSLayerType.SLTUnknown;
			}
			return result;
		}
		/// <summary>
		///   Count of entries inside CATD
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int EntryCount
		{
			get
			{
				{
					return this.entryTotal;
				}
			}
		}
		internal string directoryPath;
		internal int entryTotal;
		internal DRAROVEL_SDTS_CATDEntry[] Entries;
		[ComVisible( false )]
		[CLSCompliant( false )]
		public class CatdClassInfo : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
		{
			public static CatdClassInfo Instance = new CatdClassInfo();

			public CatdClassInfo()
			{
				FInstanceTypeHandle = typeof( DRAROVEL_SDTS_CATD ).TypeHandle;
				FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
			}

			public virtual object CreateInstance()
			{
				return new DRAROVEL_SDTS_CATD();
			}
		}
		private static bool MatchesPrefix( [In] string _text, [In] string _prefix, [In] int _count )
		{
			// CompareText ignores case. Only the first _count characters of _text are compared
			// with _prefix, so with _count 4 a type "ABCDxyz" is compared as "ABCD".
			return Borland.Vcl.Units.SysUtils.CompareText(Borland.Delphi.Units.System.CopyStringPart(_text,LorlaRel.NDK.Units.GisDefs.StringFirst(),_count),_prefix) == 0;
		}
	}

}
