/*
 * Builds an in-memory layer of arc shapes from a set of sibling text files that share the layer
 * path with different extensions. setUp first checks that the RT1, RT4, RT5 and RT6 files exist
 * and adds up their sizes as the progress total. It then reads RT3 into a sorted attribute list
 * and RT4 into a sorted index list, both used as lookup tables. Next it turns each RT1 line into a
 * two-point arc, tagged with values from those tables, and finally uses RT2 to fill in the
 * intermediate points of arcs that already exist. The three lists live only for the duration of
 * setUp, while the shapes it creates stay in the layer.
 */
using System;
using LorlaRel.NDK.Units;
using Borland.Vcl;
using StringListGroups;
using Tiger.AttributeLayers;
using Tiger.IndexLayers;
using Tiger.PolygonLayers;
using TigerImport;
using FileTextReaders;
namespace LorlaRel.NDK
{
	#region DRAROVEL_LayerTiger
	///<summary>
	///	Support for TIGER format.
	///</summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerTiger")]
	public class DRAROVEL_LayerTiger : LorlaRel.NDK.DRAROVEL_LayerVector
	{
		/// <summary>
		/// Initialized to the point type by the constructor.
		/// </summary>
		public LorlaRel.NDK.DRAROVEL_ShapeType ShapeType ;

			#region DRAROVEL_LayerTiger_ClassFactory
			///<summary>
			///	Proprietary class for DRAROVEL_LayerTiger internal use.
			///</summary>
			[System.Runtime.InteropServices.ComVisible(false)]
			[System.CLSCompliant(false)]
			public class ClassFactory : LorlaRel.NDK.DRAROVEL_LayerVector.LayerVectorClass
			{
				#region ClassFactory_Instance
				///<summary>
				///	Singleton for object.
				///</summary>
				public static LorlaRel.NDK.DRAROVEL_LayerTiger.ClassFactory Instance ;
				#endregion
				
				#region ClassFactory_Create
				///<summary>
				///	Runtime constructor of class.
				///</summary>
				public ClassFactory()
				{
					// Records which type the factory builds and links it to the vector layer
					// factory as its parent.
					this.FInstanceTypeHandle = typeof(DRAROVEL_LayerTiger).TypeHandle ;
					this.FClassParent = LorlaRel.NDK.DRAROVEL_LayerVector.LayerVectorClass.Instance ;
				}
				#endregion

				#region ClassFactory_CreateInstance
				/// <summary>
				/// Returns a fresh layer through the public parameterless constructor.
				/// </summary>
				public override object CreateInstance( ) {
					return new DRAROVEL_LayerTiger();
				}
				#endregion
				/// <summary>
				/// Creates the singleton and then forces the layer's own static constructor to run,
				/// so that both are ready before either is used.
				/// </summary>
				static ClassFactory()
				{
					Instance = new DRAROVEL_LayerTiger.ClassFactory() ;
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerTiger).TypeHandle) ;
				}
			}
			#endregion
			
		#region DRAROVEL_LayerTiger_Setup
		///<inheritdoc cref="LorlaRel.NDK.DRAROVEL_LayerAbstract.setUp()"/>
		protected internal override void setUp () 
		{
            // The base setup runs before any file is opened.
            base.setUp();

			StringListGroup lists ;
			DRAROVEL_Shape shape ;
			int lineNo ;
			DRAROVEL_BufferedFileStream stream ;
			string fileName, dataFile = null, code = System.String.Empty ;
			TigerRecord record ;
			TigerPolygonLayer point ;
			TigerAttributeLayer attribute, attributeCopy ;
			TigerIndexLayer index, indexCopy ;
			string label ;
			DRAROVEL_Point firstPoint, lastPoint = default(DRAROVEL_Point) ;
			int totalSize, doneSize, idx = 0 ;
			bool abort = false ;
			object freed ;

			lineNo = 0 ;
			totalSize = 0 ;
			doneSize = 0 ;
			// Each sibling file name is the layer path with its extension replaced. For example,
			// "C:\data\x.RT2" becomes "C:\data\x.RT1".
			fileName = LorlaRel.NDK.Units.GisDefs.GetPathNoExt( this.Path ) + @".RT1" ;

			// If a required file is missing, an exception is thrown here, before the busy
			// indicator is started and before any list is created.
			if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists( fileName ) )
			{
				stream = new LorlaRel.NDK.DRAROVEL_BufferedFileStream( fileName , LorlaRel.NDK.DRAROVEL_StreamMode.gisStreamRead );
				totalSize = totalSize + (int)stream.Size ;
				// Skips the first byte and reads the next four characters as the code that every
				// record reader later receives.
				stream.Position = stream.Position + 1 ;
				stream.ReadString( ref code , 4 ) ;
				freed = stream ;
				// The stream is opened here only to measure the file and read the code. The RT1
				// file is opened again later for its records.
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
				stream = freed as LorlaRel.NDK.DRAROVEL_BufferedFileStream ;
			}
			else
				throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEMAPPING , fileName , Borland.Delphi.Units.System.GetLastError() );

			fileName = LorlaRel.NDK.Units.GisDefs.GetPathNoExt( this.Path ) + @".RT4" ;
			
			if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists( fileName ) )
			{
				stream = new LorlaRel.NDK.DRAROVEL_BufferedFileStream( fileName , LorlaRel.NDK.DRAROVEL_StreamMode.gisStreamRead );
				totalSize = totalSize + (int)stream.Size ;
				freed = stream ;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
				stream = freed as LorlaRel.NDK.DRAROVEL_BufferedFileStream ;
			}
			else
				throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEMAPPING , fileName , Borland.Delphi.Units.System.GetLastError() );

			fileName = LorlaRel.NDK.Units.GisDefs.GetPathNoExt( this.Path ) + @".RT5" ;

			if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists( fileName ) )
			{
				stream = new LorlaRel.NDK.DRAROVEL_BufferedFileStream( fileName , LorlaRel.NDK.DRAROVEL_StreamMode.gisStreamRead );
				totalSize = totalSize + (int)stream.Size ;
				freed = stream ;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
				stream = freed as LorlaRel.NDK.DRAROVEL_BufferedFileStream ;
			}
			else
				throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEMAPPING , fileName , Borland.Delphi.Units.System.GetLastError() );

			fileName = LorlaRel.NDK.Units.GisDefs.GetPathNoExt( this.Path ) + @".RT6" ;

			if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists( fileName ) )
			{
				stream = new LorlaRel.NDK.DRAROVEL_BufferedFileStream( fileName , LorlaRel.NDK.DRAROVEL_StreamMode.gisStreamRead );
				totalSize = totalSize + (int)stream.Size ;
				freed = stream ;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
				stream = freed as LorlaRel.NDK.DRAROVEL_BufferedFileStream ;
			}
			else
				throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEMAPPING , fileName , Borland.Delphi.Units.System.GetLastError() );

			// Starts the busy indicator. The inner finally blocks and the outer finally block
			// release it on every exit path, including an abort.
			if ( Viewer != null )
				Viewer.BusyPrepare( 
					this , Borland.Vcl.Units.SysUtils.Format( 
						LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_READ  , new System.Object[]{ Name }
					 ) 
				) ;

			try
			{
				// The primary list maps index names from RT4 to index copies. The secondary list
				// maps comments from RT3 to attribute copies. The tertiary list maps line ids from
				// RT1 to shapes.
				lists = new StringListGroup();
				lists.TertiaryList = new Borland.Vcl.TStringList() ;
				lists.SecondaryList = new Borland.Vcl.TStringList() ;
				lists.PrimaryList = new Borland.Vcl.TStringList() ;
				// Sorted is set before any insert, so Find can binary-search the list and
				// AddObject keeps it in order.
				lists.SecondaryList.Sorted = true ;
				lists.PrimaryList.Sorted = true ;
				
				try 
				{
					//======================================
					// RT3 file
					//======================================
					attribute = new TigerAttributeLayer();
					// RT3 pass: this reader object is reused for every line, and only copies of
					// the values it holds are stored.
					dataFile = LorlaRel.NDK.Units.GisDefs.GetPathNoExt( this.Path ) + @".RT3" ;
					stream = new LorlaRel.NDK.DRAROVEL_BufferedFileStream( dataFile, LorlaRel.NDK.DRAROVEL_StreamMode.gisStreamRead );
					lineNo = 0 ;
					try 
					{
						(attribute).Code = code ;

						while( !stream.Eof() )
						{
							attribute.LoadLine( stream ) ;
							lineNo ++ ;

							// Only lines with a non-empty comment and the flag 'P' go into the
							// table.
							if ( (Borland.Delphi.Units.System.CompareStrings(  attribute.Comment , "" ) != 0 && attribute.Flag=='P') )
							{
								attributeCopy = new TigerAttributeLayer();
								attributeCopy.Label = attribute.Label ;
								attributeCopy.Comment = attribute.Comment ;
								attributeCopy.Remarks = attribute.Remarks ;

								if ( !lists.SecondaryList.Find( attribute.Comment  ,  ref idx) )
									lists.SecondaryList.AddObject( attribute.Comment , attributeCopy ) ;
								else
								{
									label = ((TigerAttributeLayer)(lists.SecondaryList.get_Objects( idx))).Label ;
									// When a comment repeats, the new copy replaces the stored one
									// if its label is empty or if the stored label sorts before
									// it. For example, stored "A" and new "B" means the entry is
									// replaced, while stored "B" and new "A" means the new copy is
									// freed.
									if (  ( (Borland.Delphi.Units.System.CompareStrings(  attributeCopy.Label , "" ) == 0 ) ||  ( (Borland.Delphi.Units.System.CompareStrings(  label , attributeCopy.Label ) < 0 ) ) ) )
									{
										LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil( ((TigerAttributeLayer)(lists.SecondaryList.get_Objects( idx))) ) ;
										lists.SecondaryList.set_Objects( idx , attributeCopy ) ;
									}
									else
									{
										freed = attributeCopy ;
										LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
										attributeCopy = freed as TigerAttributeLayer ;
									}
								}
							}
							
							if ( lineNo % 1000 == 1 )
								if ( Viewer != null )
								{
									Viewer.BusyShake( this , (int)(stream.Position + doneSize) , totalSize , ref abort ) ;

									if ( abort )
										return ;
								}
						}
					}
					finally
					{
						// The finished file's size is added to doneSize, so the next file reports
						// progress as an offset past the files already read.
						doneSize = doneSize + (int)stream.Size ;
						freed = stream ;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
						stream = freed as LorlaRel.NDK.DRAROVEL_BufferedFileStream ;
						freed = attribute ;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
						attribute = freed as TigerAttributeLayer ;
					}

					lists.SecondaryList.Sorted = true ;
					
					//======================================
					// RT4 file
					//======================================
					index = new TigerIndexLayer();
					// RT4 pass: the first entry seen for a name is kept, and later duplicates are
					// freed straight away.
					dataFile = LorlaRel.NDK.Units.GisDefs.GetPathNoExt( this.Path ) + @".RT4" ;
					stream = new LorlaRel.NDK.DRAROVEL_BufferedFileStream( dataFile, LorlaRel.NDK.DRAROVEL_StreamMode.gisStreamRead );
					lineNo = 0 ;
					try 
					{
						index.Code = code ;

						while( !stream.Eof() ) 
						{
							index.LoadLine( stream ) ;
							lineNo ++ ;
							indexCopy = new TigerIndexLayer();
							indexCopy.Name = index.Name ;
							indexCopy.MinIndex = index.MinIndex ;
							indexCopy.MaxIndex = index.MaxIndex ;

							if ( !lists.PrimaryList.Find( index.Name  ,  ref idx) )
								lists.PrimaryList.AddObject( index.Name , indexCopy ) ;
							else
							{
								freed = indexCopy ;
								LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
								indexCopy = freed as TigerIndexLayer ;
							}
							
							if ( lineNo % 1000 == 1 )
								if ( Viewer != null )
								{
									Viewer.BusyShake( this , (int)(stream.Position + doneSize) , totalSize , ref abort ) ;

									if ( abort )
										return ;
								}
						}
					}
					finally
					{
						doneSize = doneSize + (int)stream.Size ;
						freed = stream ;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
						stream = freed as LorlaRel.NDK.DRAROVEL_BufferedFileStream ;
						freed = index ;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
						index = freed as TigerIndexLayer ;
					}
					
					lists.PrimaryList.Sorted = true ;
					
					//======================================
					// RT1 file
					//======================================				    
					record = new TigerRecord();
					// RT1 pass: each line becomes one arc shape, whose initial points come from
					// ProcessShape.
					dataFile = LorlaRel.NDK.Units.GisDefs.GetPathNoExt( this.Path ) + @".RT1" ;
					stream = new LorlaRel.NDK.DRAROVEL_BufferedFileStream( dataFile, LorlaRel.NDK.DRAROVEL_StreamMode.gisStreamRead );
					lineNo = 0 ;
					try 
					{
						(record).Code = code ;

						// Called once, before any line is read, and given this layer.
						record.DefineFields( this );
						
						while( !stream.Eof() ) 
						{
							record.LoadLine( stream ) ;
							lineNo ++ ;

							// Both remark lookups use the secondary list keyed by comment, and
							// each yields an empty string when there is no match.
							record.ReservedOne = FindRemarks( ref lists , record.EndLongitudeText ) ;
							record.ReservedTwo = FindRemarks( ref lists , record.EndLatitudeText ) ;
							// The reserved fields keep their previous contents when the line id
							// has no index entry, or when an index bound is zero.
							FindIndexRange( ref lists , record.LineId , ref record.ReservedThree , ref record.ReservedFour ) ;
							
							// The projection lock brackets all edits to the shape, with Unlock
							// balancing Lock after the points are added.
							shape = this.CreateShape( LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc ) ;
							{
								shape.Lock( LorlaRel.NDK.DRAROVEL_Lock.gisLockProjection ) ;
								{
									shape.AddPart();
									record.ProcessShape( shape ) ;
								}
								shape.Unlock();
							}
							
							// The tertiary list is left unsorted while this pass runs, so lines
							// are appended in file order and duplicate ids are allowed. It is
							// sorted afterwards so that FindShape can binary-search it.
							lists.TertiaryList.AddObject( record.LineId , shape );

							if ( lineNo % 1000 == 1 )
								if ( Viewer != null )
								{
									Viewer.BusyShake( this , (int)(stream.Position + doneSize) , totalSize , ref abort ) ;

									if ( abort )
										return ;
								}
						}
					}
					finally
					{
						doneSize = doneSize + (int)stream.Size ;
						freed = stream ;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
						stream = freed as LorlaRel.NDK.DRAROVEL_BufferedFileStream ;
						freed = record ;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
						record = freed as TigerRecord ;
					}

					lists.TertiaryList.Sorted = true ;

					//======================================
					// RT2 file - Shape Points
					//======================================				    
					point = new TigerPolygonLayer();
					// RT2 pass: runs of lines with the same id rebuild the arcs made from RT1.
					// They keep the arc's original first and last points and insert the RT2 points
					// between them.
					dataFile = LorlaRel.NDK.Units.GisDefs.GetPathNoExt( this.Path ) + @".RT2" ;
					stream = new LorlaRel.NDK.DRAROVEL_BufferedFileStream( dataFile, LorlaRel.NDK.DRAROVEL_StreamMode.gisStreamRead );
					lineNo = 0 ;
					shape = null ;
					try 
					{
						while( !stream.Eof() ) 
						{
							point.LoadLine( stream ) ;
							lineNo ++ ;

							// Sequence 1 marks the start of a new run. The previous shape is
							// finished first by appending its saved end point and unlocking it.
							if ( point.Sequence == 1 )
							{
								if ( shape != null )
								{
									shape.AddPoint( lastPoint );
									shape.Unlock();
								}
								
								shape = FindShape( ref lists , point.Name );
								
								// The arc's RT1 start and end points are read before Reset clears
								// the shape, so they can be put back around the RT2 points.
								firstPoint = shape.GetPoint( 0, 0 );
								lastPoint = shape.GetPoint( 0, 1 );
								shape.Lock( LorlaRel.NDK.DRAROVEL_Lock.gisLockProjection ) ;
								{
									shape.Reset();
									shape.AddPart();
									shape.AddPoint( firstPoint );
								}
								
								// In this pass, progress is checked only on lines that start a
								// run.
								if ( lineNo % 1000 == 1 )
									if ( Viewer != null )
									{
										Viewer.BusyShake( this , (int)(stream.Position + doneSize) , totalSize , ref abort ) ;

										if ( abort )
											return ;
									}
							}
							// Every RT2 line, including the one that starts a run, adds its points
							// to the current shape.
							point.ProcessShape( shape );
						}
					}
					finally
					{
						// Closes the last open run, which no later sequence-1 line would ever
						// finish.
						if ( shape != null )
						{
							shape.AddPoint( lastPoint );
							shape.Unlock();
						}
						
						freed = stream ;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
						stream = freed as LorlaRel.NDK.DRAROVEL_BufferedFileStream ;
						freed = point ;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
						point = freed as TigerPolygonLayer ;
					}
				}
				finally
				{
					// A freshly loaded layer is marked as unmodified.
					FIsModified = false ;
					
					// Only the list is freed here, and the shapes it referenced are left alone. By
					// contrast, the attribute and index copies held by the other two lists are
					// freed one by one below.
					freed = lists.TertiaryList ;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
					lists.TertiaryList = freed as Borland.Vcl.TStringList ;
					
					for (idx=0;idx<=lists.SecondaryList.Count-1;++idx)
					{
						freed = lists.SecondaryList.get_Objects( idx ) as TigerAttributeLayer ;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
					}
							
					freed = lists.SecondaryList ;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
					lists.SecondaryList = freed as Borland.Vcl.TStringList ;
					
					for (idx=0;idx<=lists.PrimaryList.Count-1;++idx)
					{
						freed = lists.PrimaryList.get_Objects( idx ) as TigerIndexLayer ;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
					}
							
					freed = lists.PrimaryList ;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref freed ) ;
					lists.PrimaryList = freed as Borland.Vcl.TStringList ;
				}

				// Records the file time of the layer path when that file exists.
				if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists( this.Path ) )
					FAge = (System.DateTime)LorlaRel.NDK.Units.GisDefs.GisFileAge( this.Path ) ;

				FFileInfo =@"BASELAYER";
			}
			catch( System.Exception )
			{
				// Any exception during loading is turned into a text-structure error that names
				// the last data file opened and the line number reached in it.
				throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_TXTFILESTRUCT ,
					 dataFile , lineNo ) ;

			}
			finally
			{
				if ( Viewer != null )
					Viewer.BusyRelease( this ) ;
			}
		}
		#endregion

		#region DRAROVEL_LayerTiger_doDestroy
		///<inheritdoc cref="LorlaRel.NDK.DRAROVEL_Layer.doDestroy()"/>
		protected internal override void doDestroy ()
		{
			base.doDestroy();
		}
		#endregion

		#region DRAROVEL_LayerTiger_Create
		///<inheritdoc cref="LorlaRel.NDK.DRAROVEL_LayerVector.DRAROVEL_LayerVector()"/>
		public DRAROVEL_LayerTiger()
        {
			// Marks the layer as both persistent and in-memory, and gives it EPSG 4326 (WGS 84
			// geographic) as its coordinate system.
			this.FSubType |= LorlaRel.NDK.DRAROVEL_LayerSubType.gisLayerSubTypePersistent |  LorlaRel.NDK.DRAROVEL_LayerSubType.gisLayerSubTypeInMemory ;
			ShapeType = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint;
	
			FCS = LorlaRel.NDK.DRAROVEL_CSFactory.ByEPSG( 4326 ) ;
        }
		#endregion
		
		#region DRAROVEL_LayerTiger_FindIndexRange
		/// <summary>
		/// Looks up key in the primary list and writes the index bounds as decimal text. For
		/// example, a MinIndex of 120 gives "120". A missing key or a zero bound leaves the
		/// caller's string unchanged.
		/// </summary>
		private static void FindIndexRange( 
			 [System.Runtime.InteropServices.In] ref StringListGroup lists ,
			[System.Runtime.InteropServices.In] string key ,
			 ref string minText ,
			 ref string maxText 
		)
		{
			TigerIndexLayer index ;
			int minValue, maxValue, idx = 0 ;

			if ( lists.PrimaryList.Find( key  ,  ref idx) )
			{
				index = (TigerIndexLayer)(lists.PrimaryList.get_Objects( idx));

				if ( index.MinIndex != 0 ) {
					minValue = index.MinIndex;
					minText =
						System.Convert.ToString( minValue ) ;

				}

				if ( index.MaxIndex != 0 ) {
					maxValue = index.MaxIndex;
					maxText =
						System.Convert.ToString( maxValue ) ;

				}

			}
		}
		#endregion

		#region DRAROVEL_LayerTiger_FindRemarks
		/// <summary>
		/// Returns the Remarks of the attribute stored under key in the secondary list, or an empty
		/// string when the key is absent.
		/// </summary>
		private static string FindRemarks( 
			[System.Runtime.InteropServices.In] ref StringListGroup lists ,
			[System.Runtime.InteropServices.In] string key
		)
		{
			int idx = 0 ;

			if ( lists.SecondaryList.Find( key  ,  ref idx) )
				return ((TigerAttributeLayer)(lists.SecondaryList.get_Objects( idx))).Remarks  ;
			else
				return ""  ;
		}
		#endregion

		#region DRAROVEL_LayerTiger_FindShape
		/// <summary>
		/// Returns the shape stored under key in the tertiary list, or null when there is none. The
		/// list must already be sorted for Find to search it.
		/// </summary>
		private static LorlaRel.NDK.DRAROVEL_Shape FindShape( 
			[System.Runtime.InteropServices.In] ref StringListGroup lists ,
			[System.Runtime.InteropServices.In] string key
		)
		 
		{
			int idx = 0 ;
			if ( lists.TertiaryList.Find( key  ,  ref idx) )
				return ((LorlaRel.NDK.DRAROVEL_Shape) lists.TertiaryList.get_Objects( idx  ) ) ;
			else
				return null  ;
		}
		#endregion

		#region DRAROVEL_LayerTiger_Globals
		/// <summary>
		/// Forces the static constructor of the GisLayerTiger unit type to run before this class is
		/// used.
		/// </summary>
		static	DRAROVEL_LayerTiger()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerTiger).TypeHandle) ;	 
		}
		#endregion
	}
	#endregion

}
