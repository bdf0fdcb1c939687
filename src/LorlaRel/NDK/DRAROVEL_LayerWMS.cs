/*
 * Shows map images fetched from a WMS server as a raster layer and answers point queries against
 * the same server. setUp must run first: it loads the service description into wmsFile, picks an
 * image format, works out the coordinate system and extent, and builds one sublayer per server
 * layer. Draw sends the names of active sublayers in a GetMap request sized to the visible part of
 * the extent, then hands the returned image to a per-format decoder layer kept in rasterLayer.
 * GetBitmapInternal and Alive forward to that decoder, and GetFeatureInfo repeats Draw's sizing to
 * return the server's text reply.
 */
namespace LorlaRel.NDK
{
	using System ;
	using System.ComponentModel ;
	using Borland.Delphi;
	using Borland.Vcl;

	using LorlaRel.NDK;

	/// <summary>
	/// Holds the server's capability lists and owns every helper object it creates, and
	/// DisposeControls frees them all.
	/// </summary>
	[Borland.Delphi.TUnitName( "LorlaRel.NDK.GisLayerWMS" )]
	public class DRAROVEL_LayerWMS
		: DRAROVEL_LayerPixel
	{
		/// <summary>
		/// Exposed as UseLayers and filled by setUp from the server's predefined layers; when not
		/// empty it limits which server layers become sublayers. GetFeatureInfo clears it and
		/// refills it with the names of active sublayers.
		/// </summary>
		internal Borland.Vcl.TStringList selectedLayers;
		/// <summary>
		/// Names sent in each GetMap request; setUp appends one per created sublayer and Draw
		/// rebuilds it from active sublayers whenever SubLayers exists.
		/// </summary>
		internal Borland.Vcl.TStringList layerNames;
		internal Borland.Vcl.TStringList srsNames;
		internal Borland.Vcl.TStringList imageFormatNames;
		/// <summary>
		/// Created lazily in setUp; Draw, GetFeatureInfo and LastUrl use it without a null check,
		/// so setUp must have run before them.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_FileWMS wmsFile;
		/// <summary>
		/// Zero means no forced system; a positive value is sent as "EPSG:n" and drives CS and
		/// extent in setUp.
		/// </summary>
		internal int forcedEpsg;
		/// <summary>
		/// Holds a server reply only for the length of one call and is freed in a finally block.
		/// </summary>
		internal Borland.Vcl.TStream mapStream;
		/// <summary>
		/// Decoder layer that Draw rebuilds after each good image reply; it stays null until the
		/// first one.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_LayerPixel rasterLayer;
		/// <summary>
		/// MIME-style format string chosen by setUp and sent with every request.
		/// </summary>
		internal string imageFormat;

		#region Create
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerWMS()
		{
			FSubType 			|= DRAROVEL_LayerSubType.gisLayerSubTypePersistent ;
			selectedLayers 		= new Borland.Vcl.TStringList() ;
			layerNames 			= new Borland.Vcl.TStringList() ;
			srsNames 			= new Borland.Vcl.TStringList() ;
			imageFormatNames 	= new Borland.Vcl.TStringList() ;
			// Zero leaves the coordinate system to the server's declared SRS until ForcedSRS or
			// setCS sets one.
			forcedEpsg 			= 0 ;
		}
		#endregion Create

		#region OnDestroy

		/// <summary>
		/// Each field goes through an object local because FreeObject takes an object by ref; the
		/// local is cast back into the field afterwards. FSubLayers is freed here as well.
		/// </summary>
		internal void DisposeControls()
		{
			object obj0 = this.rasterLayer; LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj0 ); this.rasterLayer = obj0 as LorlaRel.NDK.DRAROVEL_LayerPixel; 
			object obj1 = this.mapStream; LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj1 ); this.mapStream = obj1 as Borland.Vcl.TStream; 
			object obj2 = this.selectedLayers; LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj2 ); this.selectedLayers = obj2 as Borland.Vcl.TStringList; 
			object obj3 = this.layerNames; LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj3 ); this.layerNames = obj3 as Borland.Vcl.TStringList; 
			object obj4 = this.imageFormatNames; LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj4 ); this.imageFormatNames = obj4 as Borland.Vcl.TStringList; 
			object obj5 = this.srsNames; LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj5 ); this.srsNames = obj5 as Borland.Vcl.TStringList; 
			object obj6 = this.wmsFile; LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj6 ); this.wmsFile = obj6 as LorlaRel.NDK.DRAROVEL_FileWMS; 
			object obj7 = this.FSubLayers; LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj7 ); this.FSubLayers = obj7 as Borland.Vcl.TObjectList;
		}
		#endregion

		#region GetFeatureInfo
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetFeatureInfo( DRAROVEL_Point _point )
		{
			int w 			= Viewer.ClientWidth 			;
			int h 			= Viewer.ClientHeight 			;
			int i;

			string result	= null 							;

			// ve is the visible extent taken back to the layer's own coordinates and re is its
			// overlap with the layer Extent, so the request covers only the part of the layer in
			// view.
			DRAROVEL_Extent ve	= unprojectExtent( Viewer.VisibleExtent ) 			;
			DRAROVEL_Extent re 	= LorlaRel.NDK.Units.GisDefs.GisCommonExtent
								( ve, Extent )				;

			double f			;
			System.Drawing.Point minp;
									minp 		= Viewer.MapToScreen
											( _point						);
			
			// Scales the client size by the share of the view the overlap covers, e.g. width 800
			// px, visible width 200 and overlap width 50 give w = 800 * 50 / 200 = 200. An empty
			// overlap gives 0 x 0.
			if ( ( re.XMax -  re.XMin > 0 ) && ( re.YMax -  re.YMin > 0 ) )
			{
				w = (int) System.Math.Round( ( w * ( re.XMax -  re.XMin ) / ( ve.XMax - ve.XMin ) ) );
				h = (int) System.Math.Round( ( h * ( re.YMax -  re.YMin ) / ( ve.YMax - ve.YMin ) ) ) ;
			}
			else
			{
				w = 0;
				h = 0;
			}
		    
			byte[] buf 	=  new byte[]{}	;

			// Shrinks to the server limit while keeping the aspect ratio: w 3000, h 1500 and a
			// limit of 2048 x 2048 give ratio min(0.683, 1.365) = 0.683, so w = 2048 and h = 1024.
			if ( ( w > wmsFile.MaxWidth ) || ( h > wmsFile.MaxHeight ) )
			{
				double ratioX 	= ( wmsFile.MaxWidth  / (double)w )	;
				double ratioY 	= ( wmsFile.MaxHeight / (double)h )	;
				double ratio 	= System.Math.Min( ratioX, ratioY )		;
				f = ratio;
				w = (int) System.Math.Round( ( f * w )							);
				h = (int) System.Math.Round( ( f * h )							);
			}

			// Requests 10 px or less on either side are never sent, and the method then returns
			// null.
			if ( ( w > 10 ) && ( h > 10 ) )
			{
				if ( SubLayers != null )
				{
					selectedLayers.Clear() ;
					{i = 0; for( int i_ = SubLayers.Count - 1; i <= i_; ++i )
					{
						// for each SubLayer
						if ( ( (DRAROVEL_LayerAbstract)( SubLayers[i] ) ).Active )
							selectedLayers.Add( ((DRAROVEL_LayerAbstract) SubLayers[i]).Name )	;
						
					}}
				}

				// The queried point is passed in screen pixels of the viewer.
				mapStream 						= wmsFile.GetFeatureInfo( 
												re, imageFormat, "", w, h, selectedLayers 
												, "", 1, ( minp.X ), ( minp.Y ) )	;
			}
			else
				mapStream						= null ;
			
			if (mapStream != null)
			{
				try
				{
					// The whole reply is read into one buffer and turned into a string; Math.Max
					// keeps the array size from going negative.
					buf 						= new byte[ System.Math.Max( 0, (int)( mapStream.Size ) ) ];
					mapStream.Read( ref buf, 0, (int)( mapStream.Size ) );
					
					result 						= Borland.Delphi.Units.System.BytesToStringAll( buf ) ;
				}
				finally
				{
					// Frees the reply stream even when reading it throws.
					object tmpObj1 = mapStream; LorlaRel.NDK.Units.GisDefs.FreeObject( ref tmpObj1 ); mapStream = tmpObj1 as Borland.Vcl.TStream;	
				}
			}

			return result 									;
		}
		#endregion GetFeatureInfo

		#region Dispose
		
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// Disposed_ makes a second call a no-op; this layer's own objects are freed before the
			// base cleanup runs.
			if ( !Disposed_ )
			{
				this.DisposeControls();
				base.Dispose();
				Disposed_ = true;
			}
		}
		#endregion

		#region PreRecognize
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool PreRecognize( string _path, ref string _newPath )
		{
			// Accepts a path only when the base accepts it and its WMS URL parameter equals SERVER
			// in any case, e.g. "...?WMS=server".
			return ( base.PreRecognize( _path, ref _newPath ) ) &&
				( LorlaRel.NDK.Units.GisDefs.URLGetParameterValue( _path, "WMS" ) != null ) &&
				( ( LorlaRel.NDK.Units.GisDefs.URLGetParameterValue( _path, "WMS" ).ToUpper() ) == ( "SERVER" ) ) ;
		}
		#endregion PreRecognize

		#region GetBitmapInternal
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool GetBitmapInternal( DRAROVEL_Extent _extent, Borland.Vcl.TBitmap _bitmap )
		{
			// Returns false until a Draw has built a decoder layer.
			if ( rasterLayer != null )
				return rasterLayer.GetBitmapInternal(_extent, _bitmap);
			else
				return false;
		}
		#endregion

		#region Paint
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Paint() 
		{
			if ( Viewer.Zoom == 0 ) return;

			// An assigned paint handler takes the place of Draw; its event args are freed after
			// the call, even if the handler throws.
			if ( FOnPaintLayer != null )
			{
				DRAROVEL_LayerEventArgs params_ = new DRAROVEL_LayerEventArgs( this );
				try
				{
		            FOnPaintLayer( Viewer, params_ );
				}
				finally
				{
					object tmpObj = params_; LorlaRel.NDK.Units.GisDefs.FreeObject( ref tmpObj ); params_ = tmpObj as LorlaRel.NDK.DRAROVEL_LayerEventArgs;
				}
			} 
			else 
			{
				Draw();
			}
		}
		#endregion Paint

		#region Draw
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Draw() 
		{
			int i;
			bool result;

			int w;
			int h;

			double r;
			char v = '\0';

			LorlaRel.NDK.DRAROVEL_Extent re;

			LorlaRel.NDK.DRAROVEL_Extent ve;

			Borland.Vcl.TStringList list;

			#region building layers list
			// When SubLayers is null the list built by setUp is used as it stands.
			if ( SubLayers != null ) 
			{
				layerNames.Clear() ;
				{i = 0; for( int i_ = SubLayers.Count - 1; i <= i_; ++i )
				{
					// for each SubLayer
					if ( ( (DRAROVEL_LayerAbstract)( SubLayers[i] ) ).Active )
						layerNames.Add( ((DRAROVEL_LayerAbstract) SubLayers[i]).Name )	;
					
				}}
			}
			#endregion building layers list

			// With no layer to request, the layer turns itself off and returns true without
			// contacting the server.
			if ( layerNames.Count <= 0 )
			{
				Active = false					;
				result = true					;
				return result;
			}

			result = false					;

			w  = Viewer.ClientWidth			;
			h  = Viewer.ClientHeight		;

			ve = unprojectExtent( Viewer.VisibleExtent );
			re = LorlaRel.NDK.Units.GisDefs.GisCommonExtent
					( ve, Extent )			;

			if ( ( re.XMax -  re.XMin > 0 ) && ( re.YMax -  re.YMin > 0 ) )
			{
				w = (int) System.Math.Round( ( w * ( re.XMax -  re.XMin ) / ( ve.XMax - ve.XMin ) ) );
				h = (int) System.Math.Round( ( h * ( re.YMax -  re.YMin ) / ( ve.YMax - ve.YMin ) ) ) ;
			}
			else
			{
				w 				= 0 			;
				h 				= 0 			;
			}

			// Same overlap and server-limit sizing as in GetFeatureInfo.
			if ( ( w > wmsFile.MaxWidth ) || ( h > wmsFile.MaxHeight ) )
			{
				double ratioX 	= ( wmsFile.MaxWidth  / (double)w )	;
				double ratioY 	= ( wmsFile.MaxHeight / (double)h )	;
				double ratio 	= System.Math.Min( ratioX, ratioY )		;
				r = ratio;
				w 				= (int) System.Math.Round( ( r * w ) )			;
				h 				= (int) System.Math.Round( ( r * h ) )			;
			}

			if ( ( w > 10 ) && ( h > 10 ) )
			{
				// A forced code such as 3857 is sent as "EPSG:3857"; otherwise an empty SRS string
				// is passed.
				if ( forcedEpsg > 0 )
				{
					int tmpVal2 = forcedEpsg;
					string tmpStr3 = ( tmpVal2 ).ToString();
					mapStream = wmsFile.GetMap( re, imageFormat, "EPSG:" + tmpStr3, w, h, layerNames );
				}
				else
					mapStream = wmsFile.GetMap( re, imageFormat, "", w, h, layerNames );
			}
			else
				mapStream = null                ;

			// Takes whatever URL wmsFile used last, so it is updated even when no request was
			// sent.
			FFileInfo = "URL: " + LastUrl			;

			if (mapStream != null)
			{
				try
				{
					// An empty reply counts as a server timeout; this throw sits outside the inner
					// catch, so it reaches the caller, and the outer finally still frees the
					// stream.
					if ( mapStream.Size <= 0 )
						throw new  LorlaRel.NDK.EGIS_Exception(  LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_SERVER_TIMEOUT, Path, 0 )

						;

					try
					{
						// Reads the character at position 1; a '<' or '?' there is taken as a text
						// reply rather than an image, and Abort sends control to the catch below.
						mapStream.Position		= 1 					;
						mapStream.Read( ref v, 1 ) 					;

						if ( v == '<' ) Borland.Vcl.Units.SysUtils.Abort() 				;

						if ( v == '?' ) Borland.Vcl.Units.SysUtils.Abort() 				;

						// The previous decoder is freed before a new one is chosen, so a reply in
						// an unhandled format leaves rasterLayer null and Draw returns false.
						object tmpObj4 = rasterLayer; LorlaRel.NDK.Units.GisDefs.FreeObject( ref tmpObj4 ); rasterLayer = tmpObj4 as LorlaRel.NDK.DRAROVEL_LayerPixel;
						
						// Matches only at the start of imageFormat (position 1). PNG24 and PNG
						// both use the PNG decoder, and formats such as image/tiff get none.
						if ( posIgnoreCase( "IMAGE/GIF", imageFormat		) == 1 )
							rasterLayer 				= new DRAROVEL_LayerGIF()		;
						else if ( posIgnoreCase( "IMAGE/JPEG", imageFormat		) == 1 )
							rasterLayer 				= new DRAROVEL_LayerJPG()		;
						else if ( posIgnoreCase( "IMAGE/PNG24", imageFormat		) == 1 )
							rasterLayer 				= new DRAROVEL_LayerPNG()		;
						else if ( posIgnoreCase( "IMAGE/PNG", imageFormat		) == 1 )
							rasterLayer 				= new DRAROVEL_LayerPNG()		;
						else
							rasterLayer 				= null 						;
						
						if ( rasterLayer != null )
						{
							// Viewer and stream must be set before Open; Extent is set after Open
							// so the image is placed over exactly the requested overlap, then
							// params and CS are copied and the projected extent is recalculated.
							rasterLayer.Viewer 			= Viewer 			;
							rasterLayer.Stream 			= mapStream 		;

							rasterLayer.Open() 			;

							rasterLayer.Extent			= re				;

							rasterLayer.ParamsList.Assign( ParamsList ) 	;

							rasterLayer.CS 				= CS 				;
							
							rasterLayer.RecalcProjectedExtent() 			;
						}
					}
					catch ( System.Exception )
					{
						// Any failure while decoding, including the Abort above, rewinds the
						// reply, reads it as text, switches the layer off and throws a server
						// error that carries that text.
						mapStream.Position 			= 0 				;
						list		= new Borland.Vcl.TStringList()			;
						try
						{
							list.LoadFromStream( mapStream ) 				;

							Active 						= false 			;


							throw new  LorlaRel.NDK.EGIS_Exception(  Borland.Vcl.Units.SysUtils.Format( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_SERVER_ERROR, new System.Object[] {list.Text} ), Path, 0 )

							;
						}
						finally
						{
							list.Free() ;
						}
					}
				}
				finally
				{
					// The reply stream is freed in every case once decoding or error reporting is
					// done.
					object tmpObj10 = mapStream; LorlaRel.NDK.Units.GisDefs.FreeObject( ref tmpObj10 ); mapStream = tmpObj10 as Borland.Vcl.TStream;
				}
			}
			
			// A decoder is drawn only while the layer is still active; otherwise the result stays
			// false.
			if ( Active && ( rasterLayer != null ) )
			{
				rasterLayer.Draw();
				result = true;
			}
			return result;
		}
		#endregion Draw

		#region Alive
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Alive() 
		{
			if ( rasterLayer != null )
				rasterLayer.Alive() ;
		}
		#endregion Alive

		#region Load
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void setUp( ) 
		{
			LorlaRel.NDK.DRAROVEL_Tokenizer tok;
			int i;
			LorlaRel.NDK.DRAROVEL_SubLayer sublayer;

			// An existing wmsFile is reused when setUp runs again.
			if ( wmsFile == null )
				wmsFile = new DRAROVEL_FileWMS(Viewer, this);


			// The password handler must be in place before Load contacts the server.
			wmsFile.set_OnPassword( 					FOnPassword 						);

			// A failed load is rethrown as a wrong-URL error followed by the server error text.
			try {
				wmsFile.Load( Path, null );
			} catch (  System.Exception ez ) {
				throw new  LorlaRel.NDK.EGIS_Exception(  Borland.Vcl.Units.SysUtils.Format( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_SERVER_WRONGURL, new System.Object[] {Path} ) + ". " + Borland.Vcl.Units.SysUtils.Format( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_SERVER_ERROR, new System.Object[] {ez.Message} ), Path, 0 )

				;
			}

			if ( wmsFile.ImageFormats != null )
			{
				{i = 0; for( int i_ = wmsFile.ImageFormats.Count - 1; i <= i_; ++i )
				{
					// The name may stand anywhere in the entry, so both "PNG8" and "image/png"
					// match. Unmatched entries are taken as they stand and the loop goes on, so
					// without a match imageFormat ends as the last listed format.
					if ( posIgnoreCase( "PNG", wmsFile.ImageFormats[i] ) > 0 )
					{
						imageFormat 			= "image/png"		;

						break						;
					}
					else if ( posIgnoreCase( "GIF", wmsFile.ImageFormats[i] ) > 0 )
					{
						imageFormat 			= "image/gif"		;

						break						;
					}
					else if ( posIgnoreCase( "JPG", wmsFile.ImageFormats[i] ) > 0 || posIgnoreCase( "JPEG", wmsFile.ImageFormats[i] ) > 0 )
					{
						imageFormat 			= "image/jpeg"		;

						break						;
					}
					else if ( posIgnoreCase( "TIFF", wmsFile.ImageFormats[i] ) > 0 )
					{
						imageFormat 			= "image/tiff"		;

						break						;
					}
					else
					{
						imageFormat 			= wmsFile.ImageFormats[i]				;
					}
					
				}}
				// The full list of server formats is kept for FoundImageFormats whichever one was
				// chosen.
				imageFormatNames.Assign( wmsFile.ImageFormats ) 	;
			}

			// A predefined format overrides the choice made above, matched only as a prefix, so
			// "TIF" also covers "TIFF"; anything else is used as it stands.
			if ( Borland.Delphi.Units.System.CompareStrings( wmsFile.PredefinedFormat, "" ) != 0 )
			{
				if ( posIgnoreCase( "PNG", wmsFile.PredefinedFormat ) == 1 )
					imageFormat 						= "image/png"						;
				else if ( posIgnoreCase( "GIF", wmsFile.PredefinedFormat ) == 1 )
					imageFormat 						= "image/gif"						;
				else if ( posIgnoreCase( "JPEG", wmsFile.PredefinedFormat ) == 1 )
					imageFormat 						= "image/jpeg"						;
				else if ( posIgnoreCase( "TIF", wmsFile.PredefinedFormat ) == 1 )
					imageFormat 						= "image/tiff"						;
				else
					imageFormat 						= wmsFile.PredefinedFormat			;
			}

			// Predefined layers go into selectedLayers, so they limit the sublayers built below.
			if ( wmsFile.PredefinedLayers.Count > 0 ) 
				UseLayers.Assign( wmsFile.PredefinedLayers )	;

			#region Error
			// An error text left by wmsFile after loading stops setUp with a server error.
			if ( Borland.Delphi.Units.System.CompareStrings( wmsFile.Error, "" ) != 0 )
			{
				throw new  LorlaRel.NDK.EGIS_Exception(  LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_SERVER_ERROR, wmsFile.Error, 0 )


				;
			}
			#endregion

			// and now, at least, load the thing
			try
			{
				// The base setup runs only after the server description is read, and its failures
				// are rethrown as server errors.
				base.setUp()
				
				;
			}
			catch ( System.Exception ez )
			{
				throw new  LorlaRel.NDK.EGIS_Exception(  LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_SERVER_ERROR, ez.Message, 0 )

				;
			}

			if ( forcedEpsg > 0 )
			{
				FCS 							= DRAROVEL_CSFactory.ByEPSG( forcedEpsg );
				int a = forcedEpsg;
				string tmpStr4 = ( a ).ToString();
				Extent 							= wmsFile.GetExtent( "EPSG:" + tmpStr4 );
			}
			else
			{
				// The server SRS is split at ':', so "EPSG:3857" gives ByEPSG(3857); a second part
				// that is not a number falls back to 4326, and a single part leaves FCS unchanged.
				tok								= new DRAROVEL_Tokenizer()						;
				try
				{
					tok.Execute( wmsFile.SRS, new char[] { ':'} )	;

					if (tok.Result.Count > 1)
					{
						try
						{
							FCS 						= DRAROVEL_CSFactory.ByEPSG( Borland.Vcl.Units.SysUtils.StrToInt( tok.Result[1] ) )	;
						}
						catch ( System.Exception )
						{
							FCS = DRAROVEL_CSFactory.ByEPSG( 4326 );
						}	
					}
				}
				finally
				{
					tok.Free() ;
				}
				Extent 							= wmsFile.GetExtent( wmsFile.SRS )	;
			}

			#region auto fix layer
			// if the initial CRS can not be registered or yields no usable
			// extent, fall back to EPSG:4326
			if ( LorlaRel.NDK.Units.GisDefs.GisIsNoWorld( Extent ) || ( FCS is DRAROVEL_CSUnknownCoordinateSystem ) )
			{
				// Setting forcedEpsg here also makes later GetMap requests ask for EPSG:4326.
				forcedEpsg 						= 4326							;
				int d = 4326;
				string tmpStr5 = ( d ).ToString();
				Extent 							= wmsFile.GetExtent( "EPSG:" + tmpStr5 )	;
				FCS 							= DRAROVEL_CSFactory.ByEPSG( 4326 )			;
			}
			#endregion auto fix layer

			srsNames.Assign( wmsFile.AllSRS ) 			;

			// Each view is fetched as one whole image rather than painted in parts.
			IncrementalPaint 				= false 			;

			#region sublayers
			// Sublayers and names are appended here; neither SubLayers nor layerNames is cleared
			// first.
			if ( SubLayers == null )
				SubLayers 					= new Borland.Vcl.TObjectList()		;

			// Only server layers named in the selection become sublayers, in server order, e.g.
			// selection "roads" over server layers "a", "roads", "b" gives one sublayer.
			// AllLayersCaptions is read at the same index as AllLayers.
			if ( selectedLayers.Count > 0 )
			{
				{i = 0; for( int i_ = wmsFile.AllLayers.Count - 1; i <= i_; ++i )
				{
					if ( selectedLayers.IndexOf( wmsFile.AllLayers[i] ) > -1 )
					{	
						sublayer				= new LorlaRel.NDK.DRAROVEL_SubLayer() 		;
						sublayer.Name			= wmsFile.AllLayers[i];
						sublayer.Caption		= wmsFile.AllLayersCaptions[i];
						sublayer.Viewer			= Viewer									;
						sublayer.ParentLayer 	= this						  				;
						SubLayers.Add( sublayer );
						
						layerNames.Add( wmsFile.AllLayers[i] ) 	;
					}
					
				}}
			}
			else 
			{
				{i = 0; for( int i_ = wmsFile.AllLayers.Count - 1; i <= i_; ++i )
				{
					// Without a selection every server layer becomes a sublayer but only the first
					// is active, so the first Draw requests just that layer.
					sublayer				= new LorlaRel.NDK.DRAROVEL_SubLayer() 		;
					sublayer.Name			= wmsFile.AllLayers[i];
					sublayer.Caption		= wmsFile.AllLayersCaptions[i];
					sublayer.Viewer			= Viewer						;
					sublayer.ParentLayer 	= this							;
					sublayer.Active			= ( i == 0 )					;
					SubLayers.Add( sublayer );

					layerNames.Add( wmsFile.AllLayers[i] ) 	;
				}}
			}
			#endregion sublayers

			// The largest tile the layer reports equals the server's image size limit.
			FMaxTileSize 					= LorlaRel.NDK.Units.GisDefs.ConvertPoint
										( wmsFile.MaxWidth, wmsFile.MaxHeight )	;

			FFileInfo 						= "WMS Service"				;
		}
		#endregion

		#region LastUrl
		/// <summary>
		///   Last tiled url.
		/// </summary>
		[Browsable(false)]
		public string LastUrl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ReadLastUrl();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string ReadLastUrl( )
		{
			// Depends on wmsFile, so it can be read only after setUp.
			return wmsFile.LastUrl;
		}
		#endregion LastUrl

		#region setCS
		/// <summary>
		///   Coordinate system.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void setCS( DRAROVEL_CSCoordinateSystem _value ) 
		{    
			int t = 0;            

			if ( _value != null )
			{              
				t 					= _value.EPSG;

				#region check for server support
				// A system the server does not list is ignored and the CS stays unchanged. A null
				// value, or one set before the server is read, is ignored too.
				if ( wmsFile != null && wmsFile.VerifySRS( "EPSG:" + _value.EPSG.ToString() ) )
				{
					// forcedEpsg is stored before the base call, and the extent is then reloaded
					// for the new code, e.g. 3857 gives GetExtent("EPSG:3857").
					int tmpObj = _value.EPSG;
					forcedEpsg 		= tmpObj					;
					base.setCS(_value);
					t = forcedEpsg;
					Extent 				= wmsFile.GetExtent( "EPSG:" + t.ToString() )		;

				}
				#endregion
				

			}
		}
		#endregion setCS

		#region properties public

		/// <summary>
		///   The list of layers defined by the end user.
		/// </summary>
		[Browsable(false)]
		public Borland.Vcl.TStringList UseLayers
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Returns the live list, so changes made by a caller affect the next setUp.
				return selectedLayers;
			}
		}

		/// <summary>
		///   Preffered EPSG.
		/// </summary>
		[Browsable(false)]
		public int ForcedSRS
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return forcedEpsg ;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Only stores the value; it is used at the next setUp or Draw.
				forcedEpsg 		= value					;
			}
		}

		/// <summary>
		///   List of found layers.
		/// </summary>
		[Browsable(false)]
		public Borland.Vcl.TStringList FoundLayers
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The live list of names sent with the next GetMap request.
				return layerNames;
			}
		}

		/// <summary>
		///   List of found SRS.
		/// </summary>
		[Browsable(false)]
		public Borland.Vcl.TStringList FoundSRS
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return srsNames;
			}
		}

		/// <summary>
		///   List of found image formats.
		/// </summary>
		[Browsable(false)]
		public Borland.Vcl.TStringList FoundImageFormats
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return imageFormatNames;
			}
		}
		#endregion properties public

		#region privates
		/// <summary>
		///   Is substring in text (simple strings beginning test).
		/// </summary>
		/// <param name="_substr">
		///   substring
		/// </param>
		/// <param name="_text">
		///   text
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int posIgnoreCase( string _substr, string _text ) 
		{
			// Returns the 1-based position of the upper-cased substring in the upper-cased text,
			// or 0 when absent, with null taken as empty; e.g. ("PNG", "image/png") gives 7.
			// Callers test == 1 for a prefix and > 0 for anywhere.
			int result;

			string substr = ( Borland.Delphi.Units.System.CompareStrings( _substr, null ) != 0 ) ? _substr.ToUpper() : "" ;
			string text   = ( Borland.Delphi.Units.System.CompareStrings( _text, null ) != 0 ) ? _text.ToUpper() : "" ;

			result 					= Borland.Delphi.Units.System.Pos( substr, text );

			return result;
		}
		#endregion privates

		#region WmsClassInfo

		/// <summary>
		///   Metaclass of DRAROVEL_LayerWMS.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class WmsClassInfo
			: LorlaRel.NDK.DRAROVEL_LayerPixel.PixelLayerFactory
		{
			/// <summary>
			/// Single shared factory for this layer type, set once by the static constructor.
			/// </summary>
			public static LorlaRel.NDK.DRAROVEL_LayerWMS.WmsClassInfo Instance420;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WmsClassInfo()
			{
				// Records the type this factory builds and links it to the pixel layer factory as
				// its parent.
				FInstanceTypeHandle = typeof( DRAROVEL_LayerWMS ).TypeHandle;
				FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;

			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static WmsClassInfo()
			{
				// The instance is created first, then DRAROVEL_LayerWMS's class constructor is forced
				// to run.
				Instance420 = new LorlaRel.NDK.DRAROVEL_LayerWMS.WmsClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerWMS).TypeHandle);
			}

			/// <inheritdoc/>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance( ) 
			{
				// Builds a bare layer through the default constructor; setUp has not run, so
				// wmsFile is still null.
				object tmp_Result = new DRAROVEL_LayerWMS();
				return tmp_Result;
			}
		}
		#endregion WmsClassInfo
	}
}
