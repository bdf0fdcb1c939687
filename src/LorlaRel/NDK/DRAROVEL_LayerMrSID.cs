/*
 * Reads a raster through a native decoding library and serves it as a pixel layer: either 24-bit
 * color lines or, for native grid images, colorized lines and raw float values. setUp calls
 * OpenImage, which loads the library once and resolves its entry points into shared static fields.
 * setUp then sizes a strip buffer that the library fills and reads the georeference and
 * coordinate-system keys. The line readers share one strip cache, described by the Strip* fields,
 * and reload it through fnLoadStrip on a miss; setFileScale picks the zoom those loads use.
 * Dormant frees the image, and a shared count across instances decides when Dispose unloads the
 * library.
 */
namespace LorlaRel.NDK
{
	/// <summary>
	///   Embedded pixel based layer supporting import-only MrSID format.
	///   Reference DRAROVEL_LayerPixel.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerMrSID")]
	public class DRAROVEL_LayerMrSID : LorlaRel.NDK.DRAROVEL_LayerPixel
	{
		#region private
		/// <summary>
		/// Factory that creates DRAROVEL_LayerMrSID instances. FClassParent links it to the pixel layer
		/// factory.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MrSidLayerFactory
			: LorlaRel.NDK.DRAROVEL_LayerPixel.PixelLayerFactory
		{

			/// <summary>
			/// Shared factory instance, assigned once by the static constructor below.
			/// </summary>
			static public LorlaRel.NDK.DRAROVEL_LayerMrSID.MrSidLayerFactory Instance394;

			[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public MrSidLayerFactory()
				: base()
			{
				// FInstanceTypeHandle records the layer type that CreateInstance produces.
				FInstanceTypeHandle = typeof( LorlaRel.NDK.DRAROVEL_LayerMrSID ).TypeHandle ;
				FClassParent = LorlaRel.NDK.DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;
			}

			[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			static MrSidLayerFactory(
			)
			{
				// Creates the shared instance, then forces the layer class's static constructor.
				// That constructor in turn runs the class constructor of the unit holding the
				// library handle, entry points and LoadCount, so all of it is set up before a
				// layer is made through the factory.
				Instance394 = new LorlaRel.NDK.DRAROVEL_LayerMrSID.MrSidLayerFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerMrSID).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
			public override object CreateInstance()
			{
				// Each call returns a new layer, and the layer constructor raises the shared
				// LoadCount.
				return new LorlaRel.NDK.DRAROVEL_LayerMrSID();
			}
		} // DRAROVEL_LayerMrSID.MrSidLayerFactory

		/// <summary>
		/// Set equal to LineBytes by setUp.
		/// </summary>
		internal int DecodedRowBytes;
		/// <summary>
		/// Also set equal to LineBytes by setUp.
		/// </summary>
		internal int StripRowBytes;
		/// <summary>
		/// Rows requested per strip load. setUp derives it from a 1,024,000-byte budget, or from
		/// the full height for streams. setFileScale recomputes it for the chosen zoom, and both
		/// cap it at the image height.
		/// </summary>
		internal int RowsPerStrip;
		/// <summary>
		/// Line number of the first line held in the strip cache, taken from the request that
		/// triggered the load.
		/// </summary>
		internal int StripStartLine;
		/// <summary>
		/// Rows the strip cache covers. Zero means the cache is empty and the next read reloads;
		/// setUp and Dormant set it to zero.
		/// </summary>
		internal int StripRowCount;
		/// <summary>
		/// True after OpenImage succeeds, until Dormant or a failed buffer rebuild clears it. Every
		/// reader calls OpenImage first when it is false.
		/// </summary>
		internal bool IsOpened2;
		/// <summary>
		/// Strip buffer registered with the library through fnSetBuffer. After fnLoadStrip the
		/// readers take the strip's samples from this array.
		/// </summary>
		internal byte[] PixelBuffer;
		/// <summary>
		/// Byte length of PixelBuffer; it bounds how many rows one strip load may request.
		/// </summary>
		internal int PixelBufferSize;
		/// <summary>
		/// Bytes in one full-width row: 3, 4 or 8 per column, chosen by DataType.
		/// </summary>
		internal int LineBytes;
		/// <summary>
		/// ZoomFactor in force when the cached strip was loaded, so a later zoom change turns every
		/// cache test into a miss.
		/// </summary>
		internal int StripZoom;
		/// <summary>
		/// Power-of-two decimation factor, 2 raised to the zoom level that fnSetZoom accepted; 1
		/// means full resolution.
		/// </summary>
		internal int ZoomFactor;
		/// <summary>
		/// First column held in the strip cache; a hit needs the requested span to start here or
		/// later.
		/// </summary>
		internal int StripStartColumn;
		/// <summary>
		/// Number of columns in the strip cache, which is also the count of values the Read helpers
		/// convert.
		/// </summary>
		internal int StripColumns;
		/// <summary>
		/// Highest zoom level reported by fnMaxZoomLevel. setFileScale clamps to it and lowers it
		/// when fnSetZoom accepts less.
		/// </summary>
		internal int MaxZoomLevel;
		/// <summary>
		/// Handle returned by fnInit and passed to every native call on this image: negative when
		/// the open failed, 0 after Dormant.
		/// </summary>
		internal int ImageHandle;
		/// <summary>
		/// Color space code from fnColorSpace; the value 8 makes setupParams pass a band order to
		/// fnSetBands.
		/// </summary>
		internal int ColorSpace;
		/// <summary>
		/// Sample type code from fnDataType, 1 to 8. It fixes the bytes per sample and which
		/// Colorize or Read helper decodes the samples.
		/// </summary>
		internal int DataType;
		/// <summary>
		/// Text built by the AppendMetadata helpers during ReadCoordinateSystem, and appended to
		/// FFileInfo by setUp.
		/// </summary>
		internal string MetadataText;
		/// <summary>
		/// Copy of the whole Stream, passed to fnInit when the layer opens from a stream rather
		/// than a file.
		/// </summary>
		internal byte[] StreamBuffer;

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		static DRAROVEL_LayerMrSID()
		{
			// Runs the static constructor of the unit holding the shared library handle, entry
			// points and LoadCount before this class is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerMrSID ).TypeHandle );
		}

		/// <summary>
		/// Loads the native library once per process and resolves its entry points into static
		/// fields shared by all layers. A failed load, or a missing entry other than
		/// ImageWidthPointer and ImageHeightPointer, ends in an EGIS_Exception with GIS_RS_ERR_FILEREAD.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		internal void LoadNativeLibrary(
		)
		{
			// The load runs only while LibraryHandle is zero. After a successful load, later calls
			// skip both the load and the entry checks. Dispose sets it back to zero when the last
			// layer goes.
			if ( LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle == System.IntPtr.Zero )
			{
				// The library name comes from a resource string; a zero handle means the load
				// failed.
				LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle = LorlaRel.NDK.Units.GisDefs.LoadLibraryWithinHinstance(
																Strings.ResourceStrings.ResolveString(394584));
				try
				{
					if ( LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle == System.IntPtr.Zero )
					{
						// A failed load resets LoadCount, and Abort raises an exception that the
						// catch below turns into an EGIS_Exception.
						LorlaRel.NDK.Units.GisLayerMrSID.LoadCount = 0;
						Borland.Vcl.Units.SysUtils.Abort();
					}

					// Every entry point is resolved by name before any is checked, so a missing
					// one leaves a zero field instead of stopping the sequence early.
					LorlaRel.NDK.Units.GisLayerMrSID.ImageWidthPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(394614));
					LorlaRel.NDK.Units.GisLayerMrSID.NumBandsPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(394646));
					LorlaRel.NDK.Units.GisLayerMrSID.ImageOriginYPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(394682));
					LorlaRel.NDK.Units.GisLayerMrSID.SetZoomPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(394722));
					LorlaRel.NDK.Units.GisLayerMrSID.LoadStripPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(394762));
					LorlaRel.NDK.Units.GisLayerMrSID.SetBufferPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(394808));
					LorlaRel.NDK.Units.GisLayerMrSID.DataTypePointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(394854));
					LorlaRel.NDK.Units.GisLayerMrSID.ColorSpacePointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(394898));
					LorlaRel.NDK.Units.GisLayerMrSID.ImageResXPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(394940));
					LorlaRel.NDK.Units.GisLayerMrSID.ImageResYPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(394978));
					LorlaRel.NDK.Units.GisLayerMrSID.ImageOriginXPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(395016));
					LorlaRel.NDK.Units.GisLayerMrSID.MaxZoomLevelPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(395058));
					LorlaRel.NDK.Units.GisLayerMrSID.SetBandsPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(395098));
					LorlaRel.NDK.Units.GisLayerMrSID.SetGridBandPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(395134));
					LorlaRel.NDK.Units.GisLayerMrSID.MaxValuePointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(395178));
					LorlaRel.NDK.Units.GisLayerMrSID.MinValuePointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(395218));
					LorlaRel.NDK.Units.GisLayerMrSID.InitPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(395256));
					LorlaRel.NDK.Units.GisLayerMrSID.NoDataValuePointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(395300));
					LorlaRel.NDK.Units.GisLayerMrSID.GetMetadataPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(395346));
					LorlaRel.NDK.Units.GisLayerMrSID.FreePointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(395384));
					LorlaRel.NDK.Units.GisLayerMrSID.GetVersionPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(395422));
					LorlaRel.NDK.Units.GisLayerMrSID.SetUpPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(395466));
					LorlaRel.NDK.Units.GisLayerMrSID.ImageHeightPointer = Interop.NativeMethods.GetProcAddress(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle, Strings.ResourceStrings.ResolveString(395502));

					// ImageWidthPointer and ImageHeightPointer are left out of this check. OpenImage tests
					// both before use.
					if ( ( LorlaRel.NDK.Units.GisLayerMrSID.NumBandsPointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.ImageOriginYPointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.SetZoomPointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.LoadStripPointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.SetBufferPointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.DataTypePointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.ColorSpacePointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.ImageResXPointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.ImageResYPointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.ImageOriginXPointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.MaxZoomLevelPointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.SetBandsPointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.SetGridBandPointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.MaxValuePointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.MinValuePointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.InitPointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.NoDataValuePointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.GetMetadataPointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.FreePointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.GetVersionPointer == System.IntPtr.Zero )
					  || ( LorlaRel.NDK.Units.GisLayerMrSID.SetUpPointer == System.IntPtr.Zero )
					   )
					{
						// Abort leaves through the catch, which unloads the partly set up library.
						Borland.Vcl.Units.SysUtils.Abort();
					}
				}
				catch ( System.Exception e )
				{
					Borland.Delphi.Units.System.ExceptionObject = e;
					// Freeing the library and zeroing LibraryHandle makes the next call retry the
					// full load, instead of keeping a library with missing entries.
					if ( LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle != System.IntPtr.Zero )
						Interop.NativeMethods.FreeLibrary(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle);
					LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle = System.IntPtr.Zero;
					// Callers see only this read error; the caught exception is not attached to
					// it.
					throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Strings.ResourceStrings.ResolveString(395538), 0 ) ;
				}
			}
		}

		/// <summary>
		/// Opens the image on the native library, leaving ImageHandle valid and IsOpened2 true, or
		/// throws an EGIS_Exception. Steps run in a fixed order: load the library, pass the license
		/// key, check the library version, open from Stream or Path, retry with a password, apply
		/// the grid band, and on a reopen rebuild the strip buffer. setUp, Alive and setupParams
		/// call it, and every line reader calls it whenever IsOpened2 is false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		internal void OpenImage(
		)
		{
			LoadNativeLibrary();
			// The license key comes from the shared key list, looked up under two resource-string
			// names.
			System.String key = LorlaRel.NDK.Units.GisDefs.GisKeyList().Get( Strings.ResourceStrings.ResolveString(395568),
																	  Strings.ResourceStrings.ResolveString(395582));

			// fnSetUp runs only when ImageWidthPointer resolved. A zero result from it is reported
			// as GIS_RS_ERR_NOTLICENSED.
			if ( LorlaRel.NDK.Units.GisLayerMrSID.ImageWidthPointer != System.IntPtr.Zero )
				if ( 0  == LorlaRel.NDK.Units.GisLayerMrSID.fnSetUp( LorlaRel.NDK.Units.GisLayerMrSID.CopyString( key ) ) )
					throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_NOTLICENSED,
														   Strings.ResourceStrings.ResolveString(395594),
														   0  ) ;

			if ( LorlaRel.NDK.Units.GisLayerMrSID.ImageHeightPointer != System.IntPtr.Zero )
			{
				// The library must report exactly version 9100. Any other value, or an unresolved
				// ImageHeightPointer, rejects the file as a bad format.
				if ( LorlaRel.NDK.Units.GisLayerMrSID.fnGetVersion(  ) != 9100 )
					throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT,
														   Strings.ResourceStrings.ResolveString(395624),
														   0  ) ;
			}
			else
			{
				throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT,
													  Strings.ResourceStrings.ResolveString(395654),
													  0  ) ;
			}
			try
			{
				// A missing file with no Stream aborts into the outer catch, which picks the error
				// code from the sign of ImageHandle. Unless an earlier open left ImageHandle
				// negative, this gives a read error.
				if ( !LorlaRel.NDK.Units.GisDefs.SafeFileExists( Path ) && ( Stream == null ) )
				{
					Borland.Vcl.Units.SysUtils.Abort();
				}

				System.String shortname ;

				try
				{
					// The short form of Path goes to fnInit even when the image comes from Stream.
					shortname = LorlaRel.NDK.Units.GisDefs.GetShortPath( Path ) ;

					if ( Stream != null )
					{
						// The buffer is resized to the stream's length, and the stream is rewound
						// so ReadBuffer copies it from the start.
						System.Array.Resize( ref StreamBuffer, (int)Stream.Size );
						Stream.Position = 0;
						Stream.ReadBuffer( StreamBuffer , (int)Stream.Size) ;

						// The stream's bytes and length go to fnInit with an empty string in the
						// slot that the retry below fills with the password.
						ImageHandle = LorlaRel.NDK.Units.GisLayerMrSID.fnInit( LorlaRel.NDK.Units.GisLayerMrSID.CopyString( shortname ) , "",
																		StreamBuffer,
																		(int)Stream.Size ) ;
					}
					else
						ImageHandle = LorlaRel.NDK.Units.GisLayerMrSID.fnInit( LorlaRel.NDK.Units.GisLayerMrSID.CopyString( shortname ) , "" ,null, 0 );
				}
				catch (System.Exception e)
				{
					// A failure of the first open is swallowed here and marks ImageHandle
					// negative, which leads to the password retry below.
					Borland.Delphi.Units.System.ExceptionObject = e;
					Borland.Delphi.Units.System.ExceptionObject = null ;
					ImageHandle = -1;
				}

				if ( ImageHandle < 0 )
				{
					// A password stored under this layer's Name is tried first. If it is empty,
					// the FOnPassword handler is asked when one is assigned.
					System.String spass =
						LorlaRel.NDK.Units.GisDefs.GisPasswordList().Get( Name,
																		  Strings.ResourceStrings.ResolveString(395684));
					if( Borland.Delphi.Units.System.CompareStrings(  spass, ""  ) == 0)
					{
						if( FOnPassword != null)
							spass = FOnPassword(this, new LorlaRel.NDK.DRAROVEL_TemplateProducerEventArgs(Strings.ResourceStrings.ResolveString(395704)));
					}

					// The retry opens by path with a null buffer and length 0, even when the first
					// attempt used Stream.
					shortname = LorlaRel.NDK.Units.GisDefs.GetShortPath( Path ) ;
					ImageHandle = LorlaRel.NDK.Units.GisLayerMrSID.fnInit( LorlaRel.NDK.Units.GisLayerMrSID.CopyString( shortname ), LorlaRel.NDK.Units.GisLayerMrSID.CopyString ( spass ), null, 0 );

					// A non-empty password is stored under Name only when the retry opened the
					// image.
					if( ( Borland.Delphi.Units.System.CompareStrings(  spass, ""  ) != 0) && ( ImageHandle >= 0 ) )
						LorlaRel.NDK.Units.GisDefs.GisPasswordList().Add( Name, Strings.ResourceStrings.ResolveString(395724), spass );
				}
			}
			catch (System.Exception e)
			{
				Borland.Delphi.Units.System.ExceptionObject = e;
				// A handle that is still negative is reported as a password error, and anything
				// else as a read error; both name Path.
				if ( ImageHandle < 0 )
					throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEPASSWORD,
														   Path, 0  ) ;
				else
					throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD,
														   Path, 0  ) ;
			}

			// A retry that failed without throwing ends here as a read error.
			if ( ImageHandle < 0 )
				throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0  ) ;

			IsOpened2 = true;

			// A native grid image selects its band in the library. GridBand is 1-based, so
			// GridBand 1 sends 0. A non-native grid image goes through setGridImage instead.
			if ( FIsNativeGridImage )
				LorlaRel.NDK.Units.GisLayerMrSID.fnSetGridBand(ImageHandle, (System.Int16)(Params.Pixel.GridBand-1) ) ;
			else if ( FIsGridImage )
				setGridImage( true ) ;

			System.Int32 wi, he ;
			System.Int32 cr;
			try
			{
				// PixelBufferSize is 0 on the first open, so buffer sizing is left to setUp.
				// On a reopen after Dormant, which drops PixelBuffer, the buffer is reallocated
				// and registered again. It never shrinks.
				if ( PixelBufferSize > 0 )
				{
					// This branch runs only on a reopen, so size and LineBytes are read again. The
					// table matches setUp's, except that an unknown DataType falls back to 3 bytes
					// per column.
					he = LorlaRel.NDK.Units.GisLayerMrSID.fnImageHeight(ImageHandle);
					wi = LorlaRel.NDK.Units.GisLayerMrSID.fnImageWidth(ImageHandle) ;

					switch ( DataType )
					{
						case 1:
						case 2:
						case 3:
						case 4: LineBytes = 3 * wi;
						break;
						case 5:
						case 6:
						case 7: LineBytes = 4 * wi;
						break;
						case 8: LineBytes = 8 * wi;
						break;
						default: LineBytes = 3 * wi;
						break;
					}

					// A stream open keeps the whole image in one strip. A file open fits rows into
					// 1,024,000 bytes; for example, LineBytes 6000 gives 170 rows.
					if ( Stream != null )
						RowsPerStrip = he;
					else
						RowsPerStrip = 1024000 / LineBytes ;

					if ( RowsPerStrip > he )
						RowsPerStrip = he ;

					cr = RowsPerStrip * LineBytes  ;

					// Whenever the array is replaced it is registered again through fnSetBuffer,
					// because the readers take strip data from this array.
					if ( ( PixelBuffer == null ) || ( cr > PixelBufferSize ) )
					{
						PixelBufferSize = cr ;
						System.Array.Resize( ref PixelBuffer, PixelBufferSize );

						LorlaRel.NDK.Units.GisLayerMrSID.fnSetBuffer(ImageHandle, PixelBuffer );
					}
				}
			}
			catch (System.Exception e)
			{
				Borland.Delphi.Units.System.ExceptionObject = e;
				// A failure while rebuilding the buffer leaves the layer closed, so the next
				// reader reopens it.
				IsOpened2 = false;
				throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD,
													   Strings.ResourceStrings.ResolveString(395744),
													   0 ) ;
			}
		}

		/// <summary>
		/// Reads the image's coordinate keys through fnGetMetadata, records each in MetadataText,
		/// and turns them into the layer's CS. Units, ellipsoid, prime meridian, datum, and the
		/// geographic and projected systems are each looked up by EPSG code when the code lies
		/// strictly between 0 and 32767. Otherwise each is built with Prepare from explicit values
		/// when present. modelType then chooses the projected or geographic result, and any gap
		/// falls back to the unknown system.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		internal void ReadCoordinateSystem(
		)
		{
			ProjectionSettings prj = default( ProjectionSettings );
			LorlaRel.NDK.DRAROVEL_CSGeographicCoordinateSystem gcs;
			LorlaRel.NDK.DRAROVEL_CSProjectedCoordinateSystem pcs;
			LorlaRel.NDK.DRAROVEL_CSUnits linearUnits, angularUnits;
			LorlaRel.NDK.DRAROVEL_CSEllipsoid ellipsoid;
			LorlaRel.NDK.DRAROVEL_CSPrimeMeridian primeMeridian;
			LorlaRel.NDK.DRAROVEL_CSDatum datum;
			System.Double flattening;
			System.Int32 key;
			System.Int32 keysCount;

			// Codes start at -1 and doubles at NaN to mark a key as absent, so the steps below can
			// tell a read value from a missing one. A few codes start at fixed EPSG codes instead,
			// so an absent key still resolves through ByEPSG.
			System.Int32 modelType = -1;
			System.Int32 rasterType;
			System.String citation;
			System.Int32 geographicType = -1;
			System.String geogCitation;
			System.Int32 geodeticDatum = -1;
			System.Int32 primeMeridianCode = 8901;
			System.Double primeMeridianLong = System.Double.NaN;
			System.Int32 linearUnitsCode;
			System.Double linearUnitSize;
			System.Int32 angularUnitsCode = 9102;
			System.Double angularUnitSize = System.Double.NaN;
			System.Int32 ellipsoidCode = -1;
			System.Double semiMajorAxis = System.Double.NaN;
			System.Double semiMinorAxis = System.Double.NaN;
			System.Double invFlattening = System.Double.NaN;
			System.Double azimuthUnits = System.Double.NaN;
			System.Int32 projectedType = -1;
			System.String pcsCitation;
			System.Int32 projectionCode;
			System.Int32 projLinearUnitsCode = 9001;
			System.Double projLinearUnitSize = System.Double.NaN;
			System.Double falseOriginLat, falseOriginEasting, falseOriginNorthing, centerNorthing;
			System.Int16 verticalType, verticalDatum, verticalUnits;
			System.String verticalCitation;

			// CollectKeys probes a fixed list of key names and fills prj.Names and prj.Indexes
			// with only those the image holds, in that list's order.
			CollectKeys( this, ref prj );

			// Fields that BuildProjectedCS uses as parameters start as NaN, so ValueOrDefault and
			// DegToRadOrDefault substitute defaults for absent keys. ActiveIndex starts at -1, which
			// gives no projected system from BuildProjectedCS.
			prj.ActiveIndex = -1;
			prj.Roll = System.Double.NaN;
			prj.Scale = System.Double.NaN;
			prj.Left = System.Double.NaN;
			prj.Top = System.Double.NaN;
			prj.Bottom = System.Double.NaN;
			prj.Near = System.Double.NaN;
			prj.Yaw = System.Double.NaN;
			prj.Far = System.Double.NaN;
			prj.Fov = System.Double.NaN;
			prj.Pitch = System.Double.NaN;
			prj.Right = System.Double.NaN;
			prj.Zoom = System.Double.NaN;
			prj.Aspect = System.Double.NaN;
			prj.Opacity = System.Double.NaN;
			prj.Count = 0;

			// With no keys found, keysCount is 0, the loop body never runs, and every value keeps
			// its starting state.
			keysCount = ( prj.Indexes != null ? prj.Indexes.Length : 0 );
			AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(395774), keysCount - 1 );

			// prj.Count is the loop cursor because GetKeyInt, GetKeyDouble and GetKeyString read
			// the name at prj.Names[prj.Count]. Using a separate cursor would make them read the
			// wrong key.
			for ( prj.Count = 0; prj.Count <= keysCount - 1; prj.Count = prj.Count + 1 )
			{
				// Each key's code picks which variable receives its value; codes without a case
				// are skipped.
				key = prj.Indexes[ prj.Count ];
				switch ( key )
				{
					case 1024:
						modelType = GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(395784), modelType );
						break;
					case 1025:
						rasterType = GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(395822), rasterType );
						break;
					case 1026:
						citation = GetKeyString( ref prj, this );
						AppendMetadataString( this, Strings.ResourceStrings.ResolveString(395862), citation );
						break;
					case 2048:
						geographicType = GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(395898), geographicType );
						break;
					case 2049:
						geogCitation = GetKeyString( ref prj, this );
						AppendMetadataString( this, Strings.ResourceStrings.ResolveString(395942), geogCitation );
						break;
					case 2050:
						geodeticDatum = GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(395982), geodeticDatum );
						break;
					case 2051:
						primeMeridianCode = GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(396032), primeMeridianCode );
						break;
					case 2061:
						primeMeridianLong = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(396076), primeMeridianLong );
						break;
					case 2052:
						linearUnitsCode = GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(396134), linearUnitsCode );
						break;
					case 2053:
						linearUnitSize = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(396180), linearUnitSize );
						break;
					case 2054:
						angularUnitsCode = GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(396232), angularUnitsCode );
						break;
					case 2055:
						angularUnitSize = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(396280), angularUnitSize );
						break;
					case 2056:
						ellipsoidCode = GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(396328), ellipsoidCode );
						break;
					case 2057:
						semiMajorAxis = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(396370), semiMajorAxis );
						break;
					case 2058:
						semiMinorAxis = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(396420), semiMinorAxis );
						break;
					case 2059:
						invFlattening = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(396470), invFlattening );
						break;
					case 2060:
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(396520), azimuthUnits );
						break;
					case 3072:
						projectedType = GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(396558), projectedType );
						break;
					case 3073:
						pcsCitation = GetKeyString( ref prj, this );
						AppendMetadataString( this, Strings.ResourceStrings.ResolveString(396604), pcsCitation );
						break;
					case 3074:
						projectionCode = GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(396642), projectionCode );
						break;
					case 3075:
						// ActiveIndex later selects the case in BuildProjectedCS.
						prj.ActiveIndex = GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(396676), prj.ActiveIndex );
						// The value 32767 ends the method at once, before any unit or system is
						// built and before CS is assigned, so the layer keeps the CS it had.
						if ( prj.ActiveIndex == 32767 )
							return;
						break;
					case 3076:
						projLinearUnitsCode = GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(396720), projLinearUnitsCode );
						break;
					case 3077:
						projLinearUnitSize = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(396766), projLinearUnitSize );
						break;
					case 3078:
						prj.Roll = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(396818), prj.Roll );
						break;
					case 3079:
						prj.Scale = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(396866), prj.Scale );
						break;
					case 3080:
						prj.Left = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(396914), prj.Left );
						break;
					case 3081:
						prj.Top = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(396964), prj.Top );
						break;
					case 3082:
						prj.Bottom = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(397012), prj.Bottom );
						break;
					case 3083:
						prj.Near = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(397060), prj.Near );
						break;
					case 3084:
						prj.Yaw = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(397110), prj.Yaw );
						break;
					case 3085:
						falseOriginLat = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(397164), falseOriginLat );
						break;
					case 3086:
						falseOriginEasting = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(397212), falseOriginEasting );
						break;
					case 3087:
						falseOriginNorthing = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(397272), falseOriginNorthing );
						break;
					case 3088:
						prj.Far = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(397334), prj.Far );
						break;
					case 3089:
						prj.Fov = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(397378), prj.Fov );
						break;
					case 3090:
						prj.Pitch = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(397420), prj.Pitch );
						break;
					case 3091:
						centerNorthing = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(397470), centerNorthing );
						break;
					case 3092:
						prj.Right = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(397530), prj.Right );
						break;
					case 3093:
						prj.Zoom = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(397586), prj.Zoom );
						break;
					case 3094:
						prj.Aspect = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(397636), prj.Aspect );
						break;
					case 3095:
						prj.Opacity = GetKeyDouble( ref prj, this );
						AppendMetadataFloat( this, Strings.ResourceStrings.ResolveString(397684), prj.Opacity );
						break;
					case 4096:
						verticalType = (System.Int16)GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(397748), verticalType );
						break;
					case 4097:
						verticalCitation = GetKeyString( ref prj, this );
						AppendMetadataString( this, Strings.ResourceStrings.ResolveString(397792), verticalCitation );
						break;
					case 4098:
						verticalDatum = (System.Int16)GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(397840), verticalDatum );
						break;
					case 4099:
						verticalUnits = (System.Int16)GetKeyInt( ref prj, this );
						AppendMetadataInt( this, Strings.ResourceStrings.ResolveString(397882), verticalUnits );
						break;
				}
			}

			angularUnits = null;
			// The angular unit comes from the EPSG table for a code in range, or else from a read
			// unit size as a custom unit. Otherwise it stays null, which later blocks building a
			// geographic system from parts.
			if ( ( angularUnitsCode > 0 ) && ( angularUnitsCode < 32767 ) )
				angularUnits = LorlaRel.NDK.Units.GisCsBase.CSUnitsList().ByEPSG( angularUnitsCode );
			else if ( !Borland.Vcl.Units.Math.IsNan( angularUnitSize ) )
				angularUnits = LorlaRel.NDK.Units.GisCsBase.CSUnitsList().Prepare( -1, Strings.ResourceStrings.ResolveString(397920), "",
								   LorlaRel.NDK.DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular, angularUnitSize );

			linearUnits = null;
			// Linear units for the projection come from projLinearUnitsCode and
			// projLinearUnitSize, using the same rule.
			if ( ( projLinearUnitsCode > 0 ) && ( projLinearUnitsCode < 32767 ) )
				linearUnits = LorlaRel.NDK.Units.GisCsBase.CSUnitsList().ByEPSG( projLinearUnitsCode );
			else if ( !Borland.Vcl.Units.Math.IsNan( projLinearUnitSize ) )
				linearUnits = LorlaRel.NDK.Units.GisCsBase.CSUnitsList().Prepare( -1, Strings.ResourceStrings.ResolveString(397952), "",
								  LorlaRel.NDK.DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear, projLinearUnitSize );

			ellipsoid = null;
			// A custom ellipsoid needs at least the semi-major axis.
			if ( ( ellipsoidCode > 0 ) && ( ellipsoidCode < 32767 ) )
				ellipsoid = LorlaRel.NDK.Units.GisCsBase.CSEllipsoidList().ByEPSG( ellipsoidCode );
			else if ( !Borland.Vcl.Units.Math.IsNan( semiMajorAxis ) )
			{
				flattening = 0;
				// The value passed to Prepare is an inverse flattening: a/(a-b) when both axes are
				// known, or else the read inverse flattening, or else 0. For example, 6378137 and
				// 6356752.314245 give about 298.257.
				if ( !Borland.Vcl.Units.Math.IsNan( semiMinorAxis ) )
					flattening = semiMajorAxis / ( semiMajorAxis - semiMinorAxis );
				else if ( !Borland.Vcl.Units.Math.IsNan( invFlattening ) )
					flattening = invFlattening;
				ellipsoid = LorlaRel.NDK.Units.GisCsBase.CSEllipsoidList().Prepare( -1, Strings.ResourceStrings.ResolveString(397982), semiMajorAxis, flattening );
			}

			primeMeridian = null;
			// A code in range is looked up. Otherwise a read longitude in degrees is multiplied by
			// π/180, so 180 becomes π.
			if ( ( primeMeridianCode > 0 ) && ( primeMeridianCode < 32767 ) )
				primeMeridian = LorlaRel.NDK.Units.GisCsBase.CSPrimeMeridianList().ByEPSG( primeMeridianCode );
			else if ( !Borland.Vcl.Units.Math.IsNan( primeMeridianLong ) )
				primeMeridian = LorlaRel.NDK.Units.GisCsBase.CSPrimeMeridianList().Prepare( -1, Strings.ResourceStrings.ResolveString(398018),
									primeMeridianLong * 0.017453292519943295 );

			datum = null;
			// Without a datum code, a datum is prepared from the ellipsoid, passing the
			// ellipsoid's EPSG code. Without either, datum stays null.
			if ( ( geodeticDatum > 0 ) && ( geodeticDatum < 32767 ) )
				datum = LorlaRel.NDK.Units.GisCsBase.CSDatumList().ByEPSG( geodeticDatum );
			else if ( ellipsoid != null )
				datum = LorlaRel.NDK.Units.GisCsBase.CSDatumList().Prepare( -1, Strings.ResourceStrings.ResolveString(398048) + ellipsoid.WKT, ellipsoid.EPSG, 0 );

			gcs = null;
			// A geographic system found by EPSG code is kept only if its datum, prime meridian and
			// units match the ones resolved from the keys. On any mismatch, or when no code was
			// read, one is prepared from those three parts. If any part is null, the lookup result
			// stands as is, possibly null.
			if ( ( geographicType > 0 ) && ( geographicType < 32767 ) )
				gcs = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG( geographicType );
			if ( ( datum != null ) && ( primeMeridian != null ) && ( angularUnits != null ) )
			{
				if ( gcs != null )
				{
					if ( ( gcs.Datum.EPSG != datum.EPSG ) || ( gcs.PrimeMeridian.EPSG != primeMeridian.EPSG ) || ( gcs.Units.EPSG != angularUnits.EPSG ) )
						gcs = null;
				}
				if ( gcs == null )
					gcs = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().Prepare( -1, Strings.ResourceStrings.ResolveString(398070) + datum.WKT,
							  datum.EPSG, primeMeridian.EPSG, angularUnits.EPSG );
			}

			gcs = null;
			if ( ( geographicType > 0 ) && ( geographicType < 32767 ) )
				gcs = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG( geographicType );
			if ( ( datum != null ) && ( primeMeridian != null ) && ( angularUnits != null ) )
			{
				if ( gcs != null )
				{
					if ( ( gcs.Datum.EPSG != datum.EPSG ) || ( gcs.PrimeMeridian.EPSG != primeMeridian.EPSG ) || ( gcs.Units.EPSG != angularUnits.EPSG ) )
						gcs = null;
				}
				if ( gcs == null )
					gcs = LorlaRel.NDK.Units.GisCsSystems.CSGeographicCoordinateSystemList().Prepare( -1, Strings.ResourceStrings.ResolveString(398096) + datum.WKT,
							  datum.EPSG, primeMeridian.EPSG, angularUnits.EPSG );
			}

			pcs = null;
			// The projected system found by EPSG code is adjusted in two steps. It is rebuilt
			// around gcs when its own geographic system differs, then rebuilt with linearUnits
			// when its units differ, each time keeping its projection and parameters.
			if ( ( projectedType > 0 ) && ( projectedType < 32767 ) )
				pcs = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().ByEPSG( projectedType );

			if ( ( pcs != null ) && ( gcs != null ) && ( pcs.Geocs.EPSG != gcs.EPSG ) )
				pcs = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().Prepare( -1, Strings.ResourceStrings.ResolveString(398122) + pcs.WKT,
						  gcs.EPSG, pcs.Units.EPSG, pcs.Projection.EPSG, pcs.Projection.Parameters );

			if ( ( pcs != null ) && ( linearUnits != null ) && ( pcs.Units.EPSG != linearUnits.EPSG ) )
				pcs = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().Prepare( -1, Strings.ResourceStrings.ResolveString(398148) + pcs.WKT,
						  pcs.Geocs.EPSG, linearUnits.EPSG, pcs.Projection.EPSG, pcs.Projection.Parameters );

			// With no projected system so far, BuildProjectedCS assembles one from the projection
			// parameters read into prj; this needs both gcs and linearUnits.
			if ( ( pcs == null ) && ( gcs != null ) && ( linearUnits != null ) )
				pcs = BuildProjectedCS( ref prj, gcs, linearUnits );

			// modelType 1 uses the projected system and 2 the geographic one. Any other value, an
			// absent key (-1), or a missing system gives the unknown coordinate system.
			switch ( modelType )
			{
				case 1:
					if ( pcs != null )
						CS = pcs;
					else
						CS = LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem();
					break;
				case 2:
					if ( gcs != null )
						CS = gcs;
					else
						CS = LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem();
					break;
				default:
					CS = LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem();
					break;
			}
		}

		/// <summary>
		/// Chooses the line reader the base pixel layer calls: getGridLine colorizes samples of a
		/// native grid image, and GetRawLine copies 24-bit color lines.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected internal override void setLineFuncAddr( ref LorlaRel.NDK.T_GetLineFunc _func )
		{
			if ( FIsNativeGridImage )
				_func = new LorlaRel.NDK.T_GetLineFunc( getGridLine ) ;
			else
				_func = new LorlaRel.NDK.T_GetLineFunc( GetRawLine ) ;
		}

		/// <summary>
		/// Opens the image and sets up the pixel layout before base.setUp: size, georeference,
		/// band count, data type, strip buffer and bitmap header. The coordinate system and file
		/// info follow. Any failure after OpenImage surfaces as a read error for Path.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected internal override void setUp(
		)
		{
			ExtentBounds.ExtentBoundsRecord prec = default( ExtentBounds.ExtentBoundsRecord );

			System.String mime = null;
			System.String smime = null;

			OpenImage(  ) ;

			try
			{
				System.Int32 wi, he ;
				System.String ss, sname, sext;

				// Size, georeference and the MIME strings are read only when the file exists or a
				// Stream is set; otherwise mime and smime stay null.
				if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists( Path ) || ( Stream != null ) )
				{
					sname = Path;
					if ( Borland.Delphi.Units.System.CompareStrings( sname, null ) != 0 )
						ss = sname.ToUpper(  );
					else
						ss = "";
					// The extension is taken from the upper-cased path, so the comparisons below
					// work on the upper-cased form.
					sext = LorlaRel.NDK.Units.GisDefs.GetFileExt( ss ) ;

					FBitHeight = LorlaRel.NDK.Units.GisLayerMrSID.fnImageHeight(ImageHandle);
					FBitWidth = LorlaRel.NDK.Units.GisLayerMrSID.fnImageWidth(ImageHandle) ;

					// Each listed extension maps to a pair of world-file extensions passed to
					// ReadGeoReference. An unlisted extension reads no georeference here.
					if ( Borland.Delphi.Units.System.CompareStrings( sext, Strings.ResourceStrings.ResolveString(398174) ) == 0)
						ReadGeoReference( ref prec, this,
							Strings.ResourceStrings.ResolveString(398186), Strings.ResourceStrings.ResolveString(398198) );
					else if ( Borland.Delphi.Units.System.CompareStrings( sext, Strings.ResourceStrings.ResolveString(398212) ) == 0)
						ReadGeoReference( ref prec, this,
							Strings.ResourceStrings.ResolveString(398224), Strings.ResourceStrings.ResolveString(398236) );
					else if ( Borland.Delphi.Units.System.CompareStrings( sext, Strings.ResourceStrings.ResolveString(398250) ) == 0)
						ReadGeoReference( ref prec, this,
							Strings.ResourceStrings.ResolveString(398262), Strings.ResourceStrings.ResolveString(398274) );
					else if ( Borland.Delphi.Units.System.CompareStrings( sext, Strings.ResourceStrings.ResolveString(398288) ) == 0)
						ReadGeoReference( ref prec, this,
							Strings.ResourceStrings.ResolveString(398300), Strings.ResourceStrings.ResolveString(398312) );
					else if ( Borland.Delphi.Units.System.CompareStrings( sext, Strings.ResourceStrings.ResolveString(398326) ) == 0)
						ReadGeoReference( ref prec, this,
							Strings.ResourceStrings.ResolveString(398338), Strings.ResourceStrings.ResolveString(398350) );
					else if ( Borland.Delphi.Units.System.CompareStrings( sext, Strings.ResourceStrings.ResolveString(398364) ) == 0)
						ReadGeoReference( ref prec, this,
							Strings.ResourceStrings.ResolveString(398376), Strings.ResourceStrings.ResolveString(398388) );
					else if ( Borland.Delphi.Units.System.CompareStrings( sext, Strings.ResourceStrings.ResolveString(398402) ) == 0)
						ReadGeoReference( ref prec, this,
							Strings.ResourceStrings.ResolveString(398414), Strings.ResourceStrings.ResolveString(398426) );
					else if ( Borland.Delphi.Units.System.CompareStrings( sext, Strings.ResourceStrings.ResolveString(398440) ) == 0)
						ReadGeoReference( ref prec, this,
							Strings.ResourceStrings.ResolveString(398452), Strings.ResourceStrings.ResolveString(398464) );

					// One extension gets its own MIME pair, and all others share the second pair.
					if ( Borland.Delphi.Units.System.CompareStrings( sext, Strings.ResourceStrings.ResolveString(398478) ) == 0)
					{
						mime = Strings.ResourceStrings.ResolveString(398490);
						smime = Strings.ResourceStrings.ResolveString(398514);
					}
					else
					{
						mime = Strings.ResourceStrings.ResolveString(398530);
						smime = Strings.ResourceStrings.ResolveString(398566);
					}
				}

				wi = FBitWidth;
				he = FBitHeight;
				// Band count, color space and data type come from the open image; DataType fixes
				// the bytes per column below.
				FBandsCount = LorlaRel.NDK.Units.GisLayerMrSID.fnNumBands(ImageHandle);
				ColorSpace = LorlaRel.NDK.Units.GisLayerMrSID.fnColorSpace(ImageHandle);
				DataType = LorlaRel.NDK.Units.GisLayerMrSID.fnDataType(ImageHandle);

				switch ( DataType )
				{
					case 1:
					case 2:
					case 3:
					case 4: LineBytes = 3 * wi;
					break;
					case 5:
					case 6:
					case 7: LineBytes = 4 * wi;
					break;
					case 8: LineBytes = 8 * wi;
					break;
					// An unknown data type leaves here before the buffer and header are set up and
					// before base.setUp runs.
					default:
						return;
				}

				// Example: a 2000-pixel-wide image of DataType 1 has LineBytes 6000. A file open
				// then gets 1024000/6000 = 170 rows and a 1,020,000-byte buffer, while a stream
				// open takes the whole height.
				if ( Stream != null )
					RowsPerStrip = he;
				else
					RowsPerStrip = 1024000 / LineBytes ;

				if ( RowsPerStrip > he )
					RowsPerStrip = he ;

				PixelBufferSize = RowsPerStrip * LineBytes  ;

				// The array is registered with the library right after resizing, since strip data
				// from fnLoadStrip is read from this array.
				System.Array.Resize( ref PixelBuffer, PixelBufferSize );

				LorlaRel.NDK.Units.GisLayerMrSID.fnSetBuffer(ImageHandle, PixelBuffer );

				bitsOffset = 0;

				// Zoom state restarts at full resolution, and setFileScale changes it later.
				StripZoom = 1;
				ZoomFactor = 1;
				// MaxZoomLevel is read here; setFileScale can only lower it.
				MaxZoomLevel = LorlaRel.NDK.Units.GisLayerMrSID.fnMaxZoomLevel(ImageHandle);
				DecodedRowBytes = LineBytes ;
				realLineWidth = wi;
				StripRowBytes = LineBytes ;

				// The header describes an uncompressed 24-bit bitmap of the full image size,
				// matching the 3-byte pixels that GetRawLine and the colorizers write.
				bitmapInfo.bmiHeader.biSize = (System.UInt32)System.Runtime.InteropServices.Marshal.SizeOf( typeof(Borland.Vcl.tagBITMAPINFOHEADER));
				bitmapInfo.bmiHeader.biWidth = wi;
				bitmapInfo.bmiHeader.biHeight = he;
				bitmapInfo.bmiHeader.biPlanes = 1;
				bitmapInfo.bmiHeader.biBitCount = 24;
				bitmapInfo.bmiHeader.biCompression = 0;
				bitmapInfo.bmiHeader.biSizeImage = 0;
				bitmapInfo.bmiHeader.biXPelsPerMeter = 0;
				bitmapInfo.bmiHeader.biYPelsPerMeter = 0;
				bitmapInfo.bmiHeader.biClrUsed = 0;
				bitmapInfo.bmiHeader.biClrImportant = 0;

				// Both bit counts are 24, and intLineWidth is 3 bytes per column whatever DataType
				// is; for example, 6000 for width 2000.
				realBitCount = 24;
				intBitCount = 24;
				intLineWidth = FBitWidth*3;
				colorsNo = 0 ;
				// StripRowCount 0 empties the strip cache, so the first read loads a strip.
				StripRowCount = 0 ;

				// base.setUp runs only after all the fields above are in place, and specialImport
				// is set once it returns.
				base.setUp(  ) ;
				specialImport = true;

				// FAge is set only for a file on disk, not for a stream.
				if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists( Path ) )
					FAge = (System.DateTime)LorlaRel.NDK.Units.GisDefs.GisFileAge( Path )  ;

				// ReadCoordinateSystem must run before FFileInfo is built, because it fills
				// MetadataText, which is appended last.
				ReadCoordinateSystem(  ) ;

				// The format takes width, height and bit count as its three arguments, framed by
				// the two MIME strings.
				FFileInfo = Borland.Vcl.Units.SysUtils.Format( mime
					+ Strings.ResourceStrings.ResolveString(398612)
					+ Strings.ResourceStrings.ResolveString(398620)
					+ Strings.ResourceStrings.ResolveString(398654)
					+ smime, new System.Object[]{
					FBitWidth, FBitHeight, realBitCount });
				FFileInfo += MetadataText;
			}
			catch (System.Exception e)
			{
				Borland.Delphi.Units.System.ExceptionObject = e;
				// Any failure inside, including one from ReadCoordinateSystem or base.setUp, is
				// reported as a read error for Path without the original message.
				throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0  ) ;
			}
		}

		/// <summary>
		/// Applies the pixel parameters before the base class does. It switches page, selects the
		/// grid band and refreshes no-data and value range when the band changes, and maps the
		/// color bands for color space 8. Steps that call the library reopen the image first when
		/// it is closed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected internal override void setupParams(
		)
		{
			// A page change happens only for a multi-page image, a page in 1..FPagesCount, and a
			// page other than the current one.
			if ( ( FPagesCount  >  1 ) && ( Params.Pixel.Page > 0 )
				&& ( Params.Pixel.Page  <=  FPagesCount)
				&& ( Params.Pixel.Page  !=  FCurrentPage ) )
				{
					setPage( Params.Pixel.Page ) ;
				}

			if ( FIsNativeGridImage )
				if ( iGridBand != Params.Pixel.GridBand )
				{
					// A GridBand in 1..FBandsCount maps to index GridBand-1, while 0 or an
					// out-of-range value maps to index 0. For example, GridBand 3 gives
					// bandsMap[0] = 2 and iGridBand 3.
					if ( ( Params.Pixel.GridBand <=  FBandsCount )
					&& ( Params.Pixel.GridBand  >=  0)
				   )
						if ( Params.Pixel.GridBand > 0 )
							bandsMap[0] = Params.Pixel.GridBand - 1 ;
						else
							bandsMap[0] = 0 ;
					else
						bandsMap[ 0 ] = 0 ;

					if ( bandsMap[ 0 ]  >=  0)
					{
						iGridBand = bandsMap[ 0 ] + 1;

						if ( IsOpened2 == false )
							OpenImage();

						LorlaRel.NDK.Units.GisLayerMrSID.fnSetGridBand( ImageHandle, (System.Int16)bandsIdxMapArray[ 0 ] ) ;
						// No-data, minimum and maximum are re-read for the newly selected band.
						// The no-data value is also written to Params.Pixel.GridNoValue.
						FNoDataValue = LorlaRel.NDK.Units.GisLayerMrSID.fnNoDataValue(ImageHandle);
						Params.Pixel.GridNoValue = FNoDataValue;

						FMinZ = LorlaRel.NDK.Units.GisLayerMrSID.fnMinValue(ImageHandle);
						FMaxZ = LorlaRel.NDK.Units.GisLayerMrSID.fnMaxValue(ImageHandle);
					}
				}

			if ( ColorSpace == 8 )
			{
				if ( IsOpened2 == false )
					OpenImage();
				// The three band indexes are passed in reverse order of bandsMap, third entry
				// first.
				LorlaRel.NDK.Units.GisLayerMrSID.fnSetBands(ImageHandle, (System.UInt16)bandsMap[ 2 ],
							 (System.UInt16)bandsMap[ 1 ], (System.UInt16)bandsMap[ 0 ] );
			}

			// The base setup runs last, after the band state above is in place.
			base.setupParams(  ) ;
		}

		/// <summary>
		/// Chooses a power-of-two zoom for drawing _swidth source pixels into _dwidth device
		/// pixels, and applies it through fnSetZoom when it changes. It then sizes RowsPerStrip for
		/// the reduced width and returns the scale 1/ZoomFactor. Example: 3000 and 1000 give c = 3,
		/// z = trunc(log2 3) = 1, p = 2 and f = 0.5. From ZoomFactor 1, zoom 1 is requested and
		/// ZoomFactor becomes 2. Then b = 3 × round(1500 + 3) = 4509, and RowsPerStrip =
		/// PixelBufferSize / 4509, capped at round(FBitHeight × 0.5).
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected internal override System.Double setFileScale(
			[System.Runtime.InteropServices.In]  System.Double _dwidth ,
			[System.Runtime.InteropServices.In]  System.Double _swidth
		)
		{
			System.Int32 c ;
			System.Int32 i ;
			System.Int32 z;
			System.Double f ;

			// A zero device width gives c = 0, which, like c = 1, means full resolution.
			if (_dwidth!=0)
				c = (int)Borland.Delphi.Units.System.TruncToInt64(_swidth/_dwidth);
			else
				c = 0 ;

			if (c <= 1)
				z = 0;
			else
				z = (int)Borland.Delphi.Units.System.TruncToInt64(System.Math.Log((double)c) / System.Math.Log(2));

			// The level never exceeds MaxZoomLevel.
			if ( z > MaxZoomLevel )
				z = MaxZoomLevel;

			System.Double p = System.Math.Pow(2,z);
			c = (int)Borland.Delphi.Units.System.TruncToInt64(p);
			f = 1 / p;

			// Only a change of factor reaches the library. The level it returns is the one kept,
			// and a lower return also lowers MaxZoomLevel for later calls.
			if ( c != ZoomFactor )
			{
				c = LorlaRel.NDK.Units.GisLayerMrSID.fnSetZoom(ImageHandle, z);
				if (c < z)
					MaxZoomLevel = c;
				ZoomFactor = (int)Borland.Delphi.Units.System.TruncToInt64(System.Math.Pow(2,c));
				f = 1.0 / ZoomFactor;
			}

			System.Int32 b;
			// b is the byte width of one reduced row: 3 bytes per column, plus a margin of 3
			// columns.
			b = (int)( 3L * (long)System.Math.Round( _swidth * f + 3 ) );
			if (b!=0)
				RowsPerStrip = PixelBufferSize / b;
			else
				RowsPerStrip = PixelBufferSize;

			// Rows per strip never exceed the reduced image height.
			i = (int)(long)System.Math.Round( FBitHeight * f ) ;
			if (RowsPerStrip > i)
				RowsPerStrip = i;

			return f;
		}

		/// <summary>
		/// Returns one 24-bit line at the current zoom. _linenr is the line, _start and _bytes give
		/// the byte start and byte count within it, and _offset is where in _buffer to write. A
		/// cache hit copies straight from PixelBuffer; a miss loads a new strip starting at
		/// _linenr, reorders its bands and copies its first row. The result is the number of bytes
		/// copied, _bytes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected internal override System.Int32 GetRawLine(
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref System.Byte[] _buffer,
			[System.Runtime.InteropServices.In]  System.Int32 _offset ,
			[System.Runtime.InteropServices.In]  System.Int32 _linenr ,
			[System.Runtime.InteropServices.In]  System.Int32 _start ,
			[System.Runtime.InteropServices.In]  System.Int32 _bytes
		)
		{
			GridBlock PrmData = default( GridBlock );
			System.Int32 rows, j1, j3, r ;
			System.Int32 startCol, numbCols, linenr, rowBytes ;
			System.Int32 cacheFirstRow, cacheNumbRows;
			System.Int32 _Result ;
			byte[] bandPipeline = new byte[3];

			// GridBlock serves as a plain record here: Rows carries the byte count, Columns the
			// target offset, Cells the source and Flags the source offset, the layout CopyLine
			// expects.
			PrmData.Rows = _bytes;
			PrmData.Columns = _offset;

			try
			{
				if ( IsOpened2 == false )
					OpenImage();

				// Byte positions become columns at 3 bytes each; for example, _start 300 and
				// _bytes 600 give column 100 and 200 columns.
				startCol = _start / 3;
				numbCols = PrmData.Rows / 3	;

				linenr = 0;

				// Cached rows are StripColumns × 3 bytes apart, as the last load packed them.
				rowBytes = StripColumns * 3 ;
				// Cache hit: the requested line and column span lie inside the strip loaded last
				// time at the same zoom. StripRowCount 0, set by Dormant and setUp, forces a
				// reload. A zoom change is caught by comparing ZoomFactor with StripZoom.
				if ( ( StripRowCount > 0 ) && ( ZoomFactor == StripZoom ) &&
						( _linenr >= StripStartLine ) && ( _linenr < (StripStartLine+StripRowCount)) &&
						( startCol >= StripStartColumn ) && ( startCol + numbCols <= StripStartColumn + StripColumns ) )
				{
					linenr = _linenr - StripStartLine ;
					PrmData.Cells = PixelBuffer ;
					PrmData.Flags = linenr * rowBytes
						+ ( 3 * startCol - 3 * StripStartColumn );
					CopyLine( ref _buffer , ref PrmData );
					_Result = PrmData.Rows;
					return _Result;
				}

				// rowBytes rounds the byte count up to a multiple of 4 (601 becomes 604). On a
				// miss the requested line becomes row 0 of the new strip, so the copy starts at
				// offset 0 either way.
				rowBytes = ( ( PrmData.Rows + 3 ) / 4 ) * 4;

				// rows is the image height at the current zoom, rounded up; for example, 1001
				// lines at ZoomFactor 2 give 501.
				rows = (FBitHeight  + ZoomFactor - 1)/ZoomFactor;

				// The new strip begins at the requested line, so reads moving down the image hit
				// the cache until the strip is used up.
				StripStartLine = _linenr;

				linenr = 0 ;

				cacheNumbRows = RowsPerStrip;
				StripRowCount = RowsPerStrip;
				// The row count is cut so that rows of _bytes bytes fit in PixelBufferSize, with
				// the product taken in 64 bits. For example, a 1,020,000-byte buffer and 6000-byte
				// rows allow 170 rows.
				if ( ((long)cacheNumbRows * (long)PrmData.Rows) > PixelBufferSize )
				{
					cacheNumbRows = PixelBufferSize / PrmData.Rows;
					StripRowCount = cacheNumbRows;
				}

				// The strip's zoom, start column and width are recorded so the next cache test can
				// compare against them.
				StripZoom = ZoomFactor;

				StripStartColumn = startCol;

				StripColumns = numbCols;

				cacheFirstRow = StripStartLine;
				// Near the bottom the load is shortened to stop at the last zoomed row; for
				// example, rows 501, start 450 and 170 rows give 51 rows at zoom 1.
				if ( cacheFirstRow + cacheNumbRows > rows )
				{
					if ((ZoomFactor > 1) && (cacheFirstRow>0))
						--cacheFirstRow;
					cacheNumbRows = rows - cacheFirstRow;
				}

				// The library fills PixelBuffer with the strip, numbCols columns per row.
				LorlaRel.NDK.Units.GisLayerMrSID.fnLoadStrip(ImageHandle, cacheFirstRow, cacheNumbRows,
					startCol , numbCols) ;

				// Every loaded pixel has its three bytes reordered through bandsIdxMapArray, and a
				// negative index yields 0 for that byte. The bytes go through bandPipeline, so a
				// byte already written is never read again as a source within the same pixel.
				for (j1 = 0; j1 <= cacheNumbRows*numbCols - 1; j1++)
				{
					r = j1*3;
					for (j3 = 0; j3 < 3; j3++)
					{
						if ( bandsIdxMapArray[ j3 ]  >=  0)
							bandPipeline[j3] = PixelBuffer[r+bandsIdxMapArray[ j3 ]];
						else
							bandPipeline[j3] = 0;
					}
					for (j3 = 0; j3 < 3; j3++)
						PixelBuffer[r+j3] = bandPipeline[j3];
				}

				PrmData.Cells = PixelBuffer;
				PrmData.Flags = linenr * rowBytes ;
				CopyLine( ref _buffer , ref PrmData );
				_Result = PrmData.Rows;
			}
			catch (System.Exception e)
			{
				Borland.Delphi.Units.System.ExceptionObject = e;
				// Any failure, including an index outside PixelBuffer or _buffer, becomes a read
				// error for Path.
				throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0  ) ;
			}

			return _Result;
		}

		/// <summary>
		/// Produces one colorized 24-bit line from a native grid image. Samples of DataType's width
		/// are read from the strip cache, or from a fresh strip loaded at _linenr, and turned into
		/// colors by the matching Colorize helper. The strip logic follows GetRawLine's, with
		/// Capacity bytes per sample instead of 3 and no band reordering. Returns _bytes, or 0 for
		/// an unknown DataType.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected internal override System.Int32 getGridLine(
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref System.Byte[] _buffer,
			[System.Runtime.InteropServices.In]  System.Int32 _offset ,
			[System.Runtime.InteropServices.In]  System.Int32 _linenr ,
			[System.Runtime.InteropServices.In]  System.Int32 _start ,
			[System.Runtime.InteropServices.In]  System.Int32 _bytes
		)
		{
			App.ByteChunks.ByteChunk PrmData = default( App.ByteChunks.ByteChunk );
			int rows ;
			int startCol, numbCols, linenr, rowBytes ;
			int cacheFirstRow, cacheNumbRows;
			int _Result = 0 ;

			// In this record, Offset carries the output byte count, Position the output offset,
			// Capacity the bytes per sample, Data the source array and Length the source offset.
			PrmData.Offset = _bytes ;
			PrmData.Position = _offset;

			try
			{
				if ( IsOpened2 == false )
					OpenImage();

				startCol = _start /3;
				// The output has 3 bytes per pixel, so _bytes / 3 is the sample count; for
				// example, 600 bytes means 200 samples.
				numbCols = PrmData.Offset / 3	;

				// DataType 1 and 2 are 1-byte samples, 3 and 4 are 2-byte, 5 to 7 are 4-byte and 8
				// is 8-byte. The calls below pair them with UInt8, Int8, UInt16, Int16, UInt32,
				// Int32, Float32 and Float64 in that order.
				switch (DataType)
				{
					case 1:
					case 2:
						PrmData.Capacity = 1;
						break;
					case 3:
					case 4:
						PrmData.Capacity = 2;
						break;
					case 5:
					case 6:
					case 7:
						PrmData.Capacity = 4;
						break;
					case 8:
						PrmData.Capacity = 8;
						break;
					default:
						return _Result;
				}

				linenr = 0;

				// Cached rows are StripColumns samples wide. Before any load StripColumns is 0, so
				// the request's own width is used.
				if (StripColumns == 0)
					rowBytes = numbCols*PrmData.Capacity;
				else
					rowBytes = StripColumns*PrmData.Capacity;

				// A hit needs a non-empty cache, loaded at the current zoom, that covers the line
				// and the whole column span.
				if ( ( StripRowCount > 0 ) && ( ZoomFactor == StripZoom ) &&
						( _linenr >= StripStartLine ) && ( _linenr < (StripStartLine+StripRowCount)) &&
						( startCol >= StripStartColumn ) && ( startCol + numbCols <= StripStartColumn + StripColumns ) )
				{
					linenr = _linenr - StripStartLine ;

					PrmData.Data = PixelBuffer ;
					PrmData.Length = linenr * rowBytes
							+ (PrmData.Capacity*startCol - PrmData.Capacity*StripStartColumn);

					switch (DataType)
					{
						case 1: ColorizeUInt8( ref _buffer , this , ref PrmData ) ; break;
						case 2: ColorizeInt8( ref _buffer , this , ref PrmData ) ; break;
						case 3: ColorizeUInt16( ref _buffer , this , ref PrmData ) ; break;
						case 4: ColorizeInt16( ref _buffer , this , ref PrmData ) ; break;
						case 5: ColorizeUInt32( ref _buffer , this , ref PrmData ) ; break;
						case 6: ColorizeInt32( ref _buffer , this , ref PrmData ) ; break;
						case 7: ColorizeFloat32( ref _buffer , this , ref PrmData ) ; break;
						case 8: ColorizeFloat64( ref _buffer , this , ref PrmData ) ; break;
					}
					_Result = PrmData.Offset;

					return _Result;
				}

				// The zoomed height is rounded up through floating division, giving the same value
				// as GetRawLine's integer form.
				rows = (int)Borland.Delphi.Units.System.TruncToInt64((double)(FBitHeight  + ZoomFactor - 1)/(double)ZoomFactor);

				StripStartLine = _linenr;

				linenr = 0 ;

				cacheNumbRows = RowsPerStrip;
				StripRowCount = RowsPerStrip;

				// The row limit counts sample bytes, numbCols × Capacity per row, against
				// PixelBufferSize.
				if (((long)cacheNumbRows * (long)numbCols * (long)PrmData.Capacity) > PixelBufferSize)
				{
					cacheNumbRows = PixelBufferSize / (numbCols * PrmData.Capacity);
					StripRowCount = cacheNumbRows;
				}

				StripZoom = ZoomFactor;

				StripStartColumn = startCol;

				StripColumns = numbCols;

				cacheFirstRow = StripStartLine;
				if ( cacheFirstRow + cacheNumbRows > rows )
				{
					if ((ZoomFactor > 1) && (cacheFirstRow>0))
						--cacheFirstRow;
					cacheNumbRows = rows - cacheFirstRow;
				}

				LorlaRel.NDK.Units.GisLayerMrSID.fnLoadStrip(ImageHandle, cacheFirstRow, cacheNumbRows,
					startCol , numbCols) ;

				PrmData.Data = PixelBuffer ;
				// After a load, line _linenr is row 0 of the strip, so decoding starts at byte 0.
				PrmData.Length = linenr * rowBytes;
				switch (DataType)
				{
					case 1: ColorizeUInt8( ref _buffer , this , ref PrmData ) ; break;
					case 2: ColorizeInt8( ref _buffer , this , ref PrmData ) ; break;
					case 3: ColorizeUInt16( ref _buffer , this , ref PrmData ) ; break;
					case 4: ColorizeInt16( ref _buffer , this , ref PrmData ) ; break;
					case 5: ColorizeUInt32( ref _buffer , this , ref PrmData ) ; break;
					case 6: ColorizeInt32( ref _buffer , this , ref PrmData ) ; break;
					case 7: ColorizeFloat32( ref _buffer , this , ref PrmData ) ; break;
					case 8: ColorizeFloat64( ref _buffer , this , ref PrmData ) ; break;
				}

				_Result = PrmData.Offset;
			}
			catch (System.Exception e)
			{
				Borland.Delphi.Units.System.ExceptionObject = e;
				throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0  ) ;
			}

			return _Result;
		}

		/// <summary>
		/// Fills _buffer with raw sample values as floats for _count columns from _startIdx of line
		/// _linenr, and defers to the base class for images that are not native grids. It shares
		/// the strip cache with the other readers, at Size bytes per sample. Every path that does
		/// not throw returns _count, including an unknown DataType, which fills nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected internal override System.Int32 GetGridValues(
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref System.Single[] _buffer,
			[System.Runtime.InteropServices.In]  System.Int32 _linenr ,
			[System.Runtime.InteropServices.In]  System.Int32 _startIdx ,
			[System.Runtime.InteropServices.In]  System.Int32 _count
		)
		{
			App.Buffers.BufferRecord PrmData = default( App.Buffers.BufferRecord );

			int rows;
			int startCol, numbCols, linenr, rowBytes;
			int cacheFirstRow, cacheNumbRows;
			int _Result;

			if (FIsNativeGridImage == false)
			{
				_Result = base.GetGridValues(ref _buffer, _linenr, _startIdx, _count);
				return _Result;
			}

			try
			{
				if ( IsOpened2 == false )
					OpenImage();

				startCol = _startIdx;
				numbCols = _count;
				_Result = _count;

				switch (DataType)
				{
					case 1:
					case 2:
						PrmData.Size = 1;
						break;
					case 3:
					case 4:
						PrmData.Size = 2;
						break;
					case 5:
					case 6:
					case 7:
						PrmData.Size = 4;
						break;
					case 8:
						PrmData.Size = 8;
						break;
					default:
						return _Result;
				}

				linenr = 0;

				// rowBytes uses the cached strip's width when a strip has been loaded, or the
				// request's width otherwise.
				if (StripColumns == 0)
					rowBytes = numbCols*PrmData.Size;
				else
					rowBytes = StripColumns*PrmData.Size;

				// On a hit the source offset counts Size bytes per column. For example, Size 4 and
				// 50 cached columns give 200 bytes per row, so 3 rows down and 10 columns in start
				// at 600 + 40 = 640.
				if ( ( StripRowCount > 0 ) && ( ZoomFactor == StripZoom ) &&
						( _linenr >= StripStartLine ) && ( _linenr < (StripStartLine+StripRowCount)) &&
						( startCol >= StripStartColumn ) && ( startCol + numbCols <= StripStartColumn + StripColumns ) )
				{
					linenr = _linenr - StripStartLine ;

					PrmData.Bytes = PixelBuffer ;
					PrmData.Used = linenr * rowBytes
							+ (PrmData.Size*startCol - PrmData.Size*StripStartColumn);

					switch (DataType)
					{
						case 1: ReadUInt8( ref PrmData , ref _buffer , this ) ; break;
						case 2: ReadInt8( ref PrmData , ref _buffer , this ) ; break;
						case 3: ReadUInt16( ref PrmData , ref _buffer , this ) ; break;
						case 4: ReadInt16( ref PrmData , ref _buffer , this ) ; break;
						case 5: ReadUInt32( ref PrmData , ref _buffer , this ) ; break;
						case 6: ReadInt32( ref PrmData , ref _buffer , this ) ; break;
						case 7: ReadFloat32( ref PrmData , ref _buffer , this ) ; break;
						case 8: ReadFloat64( ref PrmData , ref _buffer , this ) ; break;
					}

					return _Result;
				}

				rows = (int)Borland.Delphi.Units.System.TruncToInt64((double)(FBitHeight  + ZoomFactor - 1)/(double)ZoomFactor);

				StripStartLine = _linenr;

				linenr = 0 ;

				cacheNumbRows = RowsPerStrip;
				StripRowCount = RowsPerStrip;

				// Rows are limited so that cacheNumbRows × rowBytes fits in PixelBufferSize, with
				// rowBytes as computed before the cache test.
				if ( ((long)cacheNumbRows * (long)rowBytes) > PixelBufferSize )
				{
					cacheNumbRows = PixelBufferSize / rowBytes;
					StripRowCount = cacheNumbRows;
				}

				StripZoom = ZoomFactor;

				StripStartColumn = startCol;

				StripColumns = numbCols;

				cacheFirstRow = StripStartLine;
				if ( cacheFirstRow + cacheNumbRows > rows )
				{
					if ((ZoomFactor > 1) && (cacheFirstRow>0))
						--cacheFirstRow;
					cacheNumbRows = rows - cacheFirstRow;
				}

				LorlaRel.NDK.Units.GisLayerMrSID.fnLoadStrip(ImageHandle, cacheFirstRow, cacheNumbRows,
					startCol , numbCols) ;

				PrmData.Bytes = PixelBuffer ;
				// linenr is 0 after a load, so conversion starts at the strip's first byte. The
				// Read helpers convert StripColumns values, which now equals _count.
				PrmData.Used = linenr * rowBytes;
				switch (DataType)
				{
					case 1: ReadUInt8( ref PrmData , ref _buffer , this ) ; break;
					case 2: ReadInt8( ref PrmData , ref _buffer , this ) ; break;
					case 3: ReadUInt16( ref PrmData , ref _buffer , this ) ; break;
					case 4: ReadInt16( ref PrmData , ref _buffer , this ) ; break;
					case 5: ReadUInt32( ref PrmData , ref _buffer , this ) ; break;
					case 6: ReadInt32( ref PrmData , ref _buffer , this ) ; break;
					case 7: ReadFloat32( ref PrmData , ref _buffer , this ) ; break;
					case 8: ReadFloat64( ref PrmData , ref _buffer , this ) ; break;
				}
			}
			catch (System.Exception e)
			{
				Borland.Delphi.Units.System.ExceptionObject = e;
				throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, 0  ) ;
			}

			return _Result;
		}
		#endregion private

		#region DRAROVEL_LayerMrSID

		/// <summary>
		/// Reopens the image if Dormant closed it; an open layer is left as it is.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void Alive(
		)
		{
			if ( IsOpened2 == false )
				OpenImage();
		}

		/// <summary>
		/// Releases the native image and the strip buffer but keeps the layer's settings, so a
		/// later Alive or read calls OpenImage again. Nothing happens while the library is not
		/// loaded.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void Dormant(
		)
		{
			if ( LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle != System.IntPtr.Zero )
			{
				if ( ImageHandle != 0 )
					LorlaRel.NDK.Units.GisLayerMrSID.fnFree(ImageHandle);

				// PixelBuffer is dropped while PixelBufferSize stays set, which makes OpenImage
				// rebuild and re-register the buffer on the next open. StripRowCount 0 and
				// ZoomFactor 1 reset the cache and zoom state to match the fresh image.
				PixelBuffer = null ;
				ImageHandle = 0;
				IsOpened2 = false;
				StripRowCount = 0;
				ZoomFactor = 1;
			}
		}

		/// <summary>
		/// Opens the image with setUp, loads every row at full width in one strip, and writes the
		/// first byte of each 3-byte pixel to _buffer at row × FBitWidth + col. _buffer must hold
		/// FBitWidth × FBitHeight bytes, and the reads reach FBitHeight × LineBytes bytes of
		/// PixelBuffer. Once setUp has returned, Dormant runs even when the load or copy fails.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public void DecodeImageInternal(
			[System.Runtime.InteropServices.In] System.Byte[] _buffer
		)
		{
			setUp();
			try
			{
				// Starting at row 0 with FBitHeight rows, and at column 0 with FBitWidth columns,
				// asks for the whole image.
				LorlaRel.NDK.Units.GisLayerMrSID.fnLoadStrip(ImageHandle, 0, FBitHeight, 0, FBitWidth);

				for ( System.Int32 row = 0; row <= FBitHeight - 1; row++ )
				{
					for ( System.Int32 col = 0; col <= FBitWidth - 1; col++ )
					{
						// Example: FBitWidth 100 and LineBytes 300; pixel row 2, column 5 reads
						// PixelBuffer[615] into _buffer[205].
						_buffer[ row * FBitWidth + col ] =
							PixelBuffer[ row * LineBytes + col * 3 ];
					}
				}
			}
			finally
			{
				Dormant();
			}
		}

		/// <summary>
		/// Each instance raises LoadCount, and Dispose lowers it and unloads the library at 0. The
		/// library therefore stays loaded while any layer exists.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public DRAROVEL_LayerMrSID(
		)
		{
			// The count rises when the layer is created, before any image opens, so it tracks
			// layers rather than opens.
			LorlaRel.NDK.Units.GisLayerMrSID.LoadCount++ ;

			// The default no-data value 32768 is mirrored into the grid parameters until
			// setupParams reads a native grid band's own value.
			FNoDataValue = 32768;
			Params.Pixel.GridNoValue = FNoDataValue;
			redTransp[0] = true ;
			greenTransp[0] = true ;
			blueTransp[ 0 ] = true ;
			// The persistent flag is added to FSubType, keeping any flags already set.
			FSubType |= LorlaRel.NDK.DRAROVEL_LayerSubType.gisLayerSubTypePersistent ;
			IncrementalPaint = false;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void Dispose(
		)
		{
			// Disposed_ makes a second call a no-op, so LoadCount drops only once per instance.
			if ( Disposed_ )
			{
				return;
			}

			// Dormant runs before the library can be unloaded, because it calls fnFree only while
			// LibraryHandle is non-zero; unloading first would skip freeing the image.
			Dormant();

			LorlaRel.NDK.Units.GisLayerMrSID.LoadCount-- ;
			// The last layer unloads the library. LibraryHandle goes back to zero, so the next
			// LoadNativeLibrary loads it again and re-resolves every entry.
			if ( LorlaRel.NDK.Units.GisLayerMrSID.LoadCount <= 0 )
			{
				if ( LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle != System.IntPtr.Zero )
					Interop.NativeMethods.FreeLibrary(LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle);
				LorlaRel.NDK.Units.GisLayerMrSID.LibraryHandle = System.IntPtr.Zero;
				LorlaRel.NDK.Units.GisLayerMrSID.LoadCount = 0;
			}

			// base.Dispose runs after the native side is released, and Disposed_ is set only at
			// the very end.
			base.Dispose() ;
			Disposed_ = true;
		}
		#endregion DRAROVEL_LayerMrSID

		#region mrsidmethods
		/// <summary>
		/// Appends one name/value entry to MetadataText, using resource-string separators and
		/// DotFloatToStr for the number.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void AppendMetadataFloat(
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID _layer,
			[System.Runtime.InteropServices.In]  System.String _name,
			[System.Runtime.InteropServices.In]  System.Double _value
		)
		{
			_layer.MetadataText = _layer.MetadataText + Strings.ResourceStrings.ResolveString(398662) +
					_name  + Strings.ResourceStrings.ResolveString(398670) +
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( _value );
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void AppendMetadataInt(
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID _layer,
			[System.Runtime.InteropServices.In]  System.String _name,
			[System.Runtime.InteropServices.In]  System.Int32 _value
		)
		{
			// Same entry form for integers, converted with Convert.ToString.
			_layer.MetadataText = _layer.MetadataText + Strings.ResourceStrings.ResolveString(398680) + _name  + Strings.ResourceStrings.ResolveString(398688) + System.Convert.ToString(_value);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void AppendMetadataString(
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID _layer,
			[System.Runtime.InteropServices.In]  System.String _name,
			[System.Runtime.InteropServices.In]  System.String _value
		)
		{
			System.String s;
			// Two resource-string substitutions run in order over the value, the second turning
			// its match into a line break, before the entry is appended.
			s = Borland.Vcl.Units.SysUtils.StringReplace(_value, Strings.ResourceStrings.ResolveString(398698),
				Strings.ResourceStrings.ResolveString(398704),Borland.Vcl.TReplaceFlags.rfReplaceAll);

			s = Borland.Vcl.Units.SysUtils.StringReplace(s, Strings.ResourceStrings.ResolveString(398710),
				Borland.Delphi.Units.System.sLineBreak,
				Borland.Vcl.TReplaceFlags.rfReplaceAll);
			_layer.MetadataText = _layer.MetadataText + Strings.ResourceStrings.ResolveString(398716) +
					_name + Strings.ResourceStrings.ResolveString(398724) + s;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void AppendMetadataArray(
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID _layer,
			[System.Runtime.InteropServices.In]  System.String _name,
			[System.Runtime.InteropServices.In] params  System.Double[] _ar
		)
		{
			System.Int32 i;

			_layer.MetadataText = _layer.MetadataText + Strings.ResourceStrings.ResolveString(398734) + _name  + Strings.ResourceStrings.ResolveString(398742);

			// Each element follows the name with its own separator; a null or empty array appends
			// the name alone.
			for ( i = 0; i <= (_ar!=null ? _ar.Length : 0) - 1; i++ )
			{
				_layer.MetadataText = _layer.MetadataText + Strings.ResourceStrings.ResolveString(398750) +
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( _ar[i] );
			}
		}

		/// <summary>
		/// Reads the double stored under the key at _settings.Names[_settings.Count]; fnGetMetadata
		/// must return 1. Any other result yields 0 rather than NaN, so a failed read is
		/// indistinguishable from a read value of 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static System.Double GetKeyDouble(
			[System.Runtime.InteropServices.In]  ref ProjectionSettings _settings,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID _layer
		)
		{
			System.Double d = 0;

			System.Double Result;

			Result = 0;
			if ( LorlaRel.NDK.Units.GisLayerMrSID.fnGetMetadata(_layer.ImageHandle, LorlaRel.NDK.Units.GisLayerMrSID.CopyString( _settings.Names[_settings.Count] ), ref d, 1) == 1 )
				Result = d;

			return Result;
		}

		/// <summary>
		/// Integer form of GetKeyDouble; a failed read returns 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static System.Int32 GetKeyInt(
			[System.Runtime.InteropServices.In]  ref ProjectionSettings _settings,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID _layer
		)
		{
			System.Int32 d = 0 ;

			System.Int32 Result;

			Result = 0;
			if ( LorlaRel.NDK.Units.GisLayerMrSID.fnGetMetadata(_layer.ImageHandle, LorlaRel.NDK.Units.GisLayerMrSID.CopyString( _settings.Names[_settings.Count] ), ref d, 1) == 1 )
				Result = d;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static System.String GetKeyString(
			[System.Runtime.InteropServices.In]  ref ProjectionSettings _settings,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID _layer
		)
		{
			System.String Result ;
			byte[] buffer;

			Result = "";
			// Strings are read into a 4096-byte buffer and converted with ConvertAnsiString; a
			// failed read returns the empty string.
			buffer = new byte[4096];

			if ( LorlaRel.NDK.Units.GisLayerMrSID.fnGetMetadata(_layer.ImageHandle, LorlaRel.NDK.Units.GisLayerMrSID.CopyString( _settings.Names[_settings.Count] ), buffer, 4096) == 1)
				Result = LorlaRel.NDK.Units.GisDefs.ConvertAnsiString(buffer);

			return Result;
		}

		/// <summary>
		/// Returns _default when _value is NaN, and _value otherwise. NaN marks a parameter absent
		/// from the file, as set up in ReadCoordinateSystem.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static System.Double ValueOrDefault(
			[System.Runtime.InteropServices.In]  System.Double _value,
			System.Double _default
		)
		{
			System.Double Result;

			if ( Borland.Vcl.Units.Math.IsNan(_value) )
				Result = _default;
			else
				Result = _value;

			return Result;
		}

		/// <summary>
		/// Applies ValueOrDefault, then multiplies by π/180, so the default is in degrees too; a
		/// NaN input with default 29.5 yields about 0.51487 radians.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static System.Double DegToRadOrDefault(
			[System.Runtime.InteropServices.In]  System.Double _value,
			System.Double _default
		)
		{
			System.Double Result;

			Result = LorlaRel.NDK.DRAROVEL_LayerMrSID.ValueOrDefault(_value,_default);

			Result = Result * 0.017453292519943295;

			return Result;
		}

		/// <summary>
		/// Builds a projected system around _gcs and _units from the parameters read into a.
		/// a.MaxX selects the case, and p is the method code passed to Prepare. Cases with a
		/// negative p, and values without a case, return null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static LorlaRel.NDK.DRAROVEL_CSProjectedCoordinateSystem BuildProjectedCS(
			[System.Runtime.InteropServices.In]  ref ProjectionSettings a,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_CSGeographicCoordinateSystem _gcs,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_CSUnits _units
		)
		{
			System.String s = null;
			System.Int32 p;
			LorlaRel.NDK.DRAROVEL_CSProjectedCoordinateSystem Result = null;
			LorlaRel.NDK.DRAROVEL_CSProjParameters prm;

			// prm starts empty and is replaced by DefaultParams(p) in every case that names a
			// system, so any parameter not set below keeps p's default.
			prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().EmptyParams();

			// The cases branch on a.ActiveIndex, the value read from key 3075; a value with no
			// case returns null at once.
			switch (a.ActiveIndex)
			{
				case 1:
					p = 9807;
					s = Strings.ResourceStrings.ResolveString(398756);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					// Values wrapped in DegToRadOrDefault are converted from degrees to radians,
					// while those wrapped only in ValueOrDefault go into prm as read.
					prm.CentralMeridian = DegToRadOrDefault(a.Left, 0);
					prm.LatitudeOfOrigin = DegToRadOrDefault(a.Top, 0);
					prm.ScaleFactor = ValueOrDefault(a.Right, 0);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 2:
					// p = -1 makes this case, like cases 3 to 6, end with a null result after its
					// parameters are filled.
					p = -1;
					s = Strings.ResourceStrings.ResolveString(398804);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = ValueOrDefault(a.Left, 0);
					prm.LatitudeOfOrigin = ValueOrDefault(a.Top, 0);
					prm.ScaleFactor = ValueOrDefault(a.Right, 1);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 3:
					p = -1;
					s = Strings.ResourceStrings.ResolveString(398874);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = DegToRadOrDefault(a.Far, 0);
					prm.LatitudeOfOrigin = DegToRadOrDefault(a.Fov, 0);
					prm.Azimuth = DegToRadOrDefault(a.Aspect, 0);
					prm.ScaleFactor = ValueOrDefault(a.Zoom, 1);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 4:
					p = -1;
					s = Strings.ResourceStrings.ResolveString(398914);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = DegToRadOrDefault(a.Far, 0);
					prm.LatitudeOfOrigin = DegToRadOrDefault(a.Fov, 0);
					prm.Azimuth = DegToRadOrDefault(a.Aspect, 0);
					prm.ScaleFactor = ValueOrDefault(a.Zoom, 1);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 5:
					p = -1;
					s = Strings.ResourceStrings.ResolveString(398970);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					break;

				case 6:
					p = -1;
					break;

				case 7:
					p = 9804;
					s = Strings.ResourceStrings.ResolveString(399030);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = DegToRadOrDefault(a.Left, 0);
					prm.ScaleFactor = ValueOrDefault(a.Right, 1);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseEasting = ValueOrDefault(prm.FalseEasting, a.Pitch);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					prm.FalseNorthing = ValueOrDefault(prm.FalseNorthing, a.Near);
					break;

				case 8:
					s = Strings.ResourceStrings.ResolveString(399056);
					p = 9802;
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = DegToRadOrDefault(a.Yaw, 0);
					prm.LatitudeOfOrigin = DegToRadOrDefault(a.Yaw, 0);
					prm.StandardParallel_1 = DegToRadOrDefault(a.Roll, 0);
					prm.StandardParallel_2 = DegToRadOrDefault(a.Scale, 0);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 9:
					p = 9801;
					s = Strings.ResourceStrings.ResolveString(399104);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = ValueOrDefault(a.Left, 0);
					prm.LatitudeOfOrigin = ValueOrDefault(a.Top, 0);
					prm.ScaleFactor = ValueOrDefault(a.Right, 1);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 10:
					p = 9820;
					s = Strings.ResourceStrings.ResolveString(399152);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					// The central meridian takes a.Far when present, else a.Left, then converts to
					// radians with 0 as the last fallback; a NaN Far and Left 15 give 0.2618.
					prm.CentralMeridian = ValueOrDefault(a.Far, a.Left);
					prm.CentralMeridian = DegToRadOrDefault(prm.CentralMeridian, 0);
					prm.LatitudeOfOrigin = ValueOrDefault(a.Fov, a.Top);
					prm.LatitudeOfOrigin = DegToRadOrDefault(prm.LatitudeOfOrigin, 0);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 11:
					p = 9822;
					s = Strings.ResourceStrings.ResolveString(399202);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = ValueOrDefault(a.Far, a.Left);
					prm.CentralMeridian = DegToRadOrDefault(prm.CentralMeridian, 0);
					prm.LatitudeOfOrigin = DegToRadOrDefault(a.Top, 0);
					// Defaults here are in degrees: an absent Roll gives 29.5 and an absent Scale
					// 45.4, both then converted to radians.
					prm.StandardParallel_1 = DegToRadOrDefault(a.Roll, 29.5);
					prm.StandardParallel_2 = DegToRadOrDefault(a.Scale, 45.4);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 12:
					p = 810003;
					s = Strings.ResourceStrings.ResolveString(399242);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.LongitudeOfCenter = DegToRadOrDefault(a.Far, 0);
					prm.LatitudeOfCenter = DegToRadOrDefault(a.Fov, 0);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 13:
					p = 810024;
					s = Strings.ResourceStrings.ResolveString(399292);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.StandardParallel_1 = DegToRadOrDefault(a.Roll, 20);
					prm.StandardParallel_2 = DegToRadOrDefault(a.Scale, 60);
					prm.LongitudeOfCenter = DegToRadOrDefault(a.Far, 0);
					prm.LatitudeOfCenter = DegToRadOrDefault(a.Fov, 0);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 14:
					p = 810057;
					s = Strings.ResourceStrings.ResolveString(399334);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = ValueOrDefault(a.Far, a.Left);
					prm.CentralMeridian = DegToRadOrDefault(prm.CentralMeridian, 0);
					prm.LatitudeOfOrigin = ValueOrDefault(a.Fov, a.Top);
					prm.LatitudeOfOrigin = DegToRadOrDefault(prm.LatitudeOfOrigin, 0);
					prm.ScaleFactor = ValueOrDefault(a.Right, 1);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 15:
					s = Strings.ResourceStrings.ResolveString(399370);
					p = 9810;
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					// The central meridian prefers a.Opacity, then a.Left. The first standard
					// parallel prefers a.Fov, then a.Top, then 0.
					prm.CentralMeridian = ValueOrDefault(a.Opacity, a.Left);
					prm.CentralMeridian = DegToRadOrDefault(prm.CentralMeridian, 0);
					prm.LatitudeOfOrigin = DegToRadOrDefault(a.Top, 0);
					prm.StandardParallel_1 = ValueOrDefault(ValueOrDefault(a.Fov, a.Top),
						0);
					prm.StandardParallel_1 = DegToRadOrDefault(prm.StandardParallel_1, 0);
					prm.ScaleFactor = ValueOrDefault(a.Right, 1);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 16:
					p = 9809;
					s = Strings.ResourceStrings.ResolveString(399416);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = ValueOrDefault(a.Left, 0);
					prm.LatitudeOfOrigin = ValueOrDefault(a.Top, 0);
					prm.ScaleFactor = ValueOrDefault(a.Right, 1);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 17:
					p = 9823;
					s = Strings.ResourceStrings.ResolveString(399466);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = DegToRadOrDefault(a.Far, 0);
					prm.LatitudeOfOrigin = DegToRadOrDefault(a.Fov, 0);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 18:
					p = 9806;
					s = Strings.ResourceStrings.ResolveString(399506);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = DegToRadOrDefault(a.Left, 0);
					prm.LatitudeOfOrigin = DegToRadOrDefault(a.Top, 0);
					prm.ScaleFactor = ValueOrDefault(a.Right, 0);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 19:
					p = 810028;
					s = Strings.ResourceStrings.ResolveString(399544);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = DegToRadOrDefault(a.Far, 0);
					prm.LatitudeOfOrigin = DegToRadOrDefault(a.Fov, 0);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 20:
					p = 810034;
					s = Strings.ResourceStrings.ResolveString(399566);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = ValueOrDefault(a.Far, a.Left);
					prm.CentralMeridian = DegToRadOrDefault(prm.CentralMeridian, 0);
					prm.LatitudeOfOrigin = ValueOrDefault(a.Fov, a.Top);
					prm.LatitudeOfOrigin = DegToRadOrDefault(prm.LatitudeOfOrigin, 0);
					prm.ScaleFactor = ValueOrDefault(a.Right, 1);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 21:
					p = 810058;
					s = Strings.ResourceStrings.ResolveString(399610);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = DegToRadOrDefault(a.Far, 0);
					prm.LatitudeOfOrigin = DegToRadOrDefault(a.Fov, 0);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 22:
					p = 9818;
					s = Strings.ResourceStrings.ResolveString(399644);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = DegToRadOrDefault(a.Left, 0);
					prm.LatitudeOfOrigin = DegToRadOrDefault(a.Top, 0);
					prm.ScaleFactor = ValueOrDefault(a.Right, 1);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 23:
					p = 810060;
					s = Strings.ResourceStrings.ResolveString(399672);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = ValueOrDefault(a.Far, a.Left);
					prm.CentralMeridian = DegToRadOrDefault(prm.CentralMeridian, 0);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 24:
					p = 810025;
					s = Strings.ResourceStrings.ResolveString(399698);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = ValueOrDefault(a.Far, a.Left);
					prm.CentralMeridian = DegToRadOrDefault(prm.CentralMeridian, 0);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 25:
					p = 810065;
					s = Strings.ResourceStrings.ResolveString(399728);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = ValueOrDefault(a.Far, a.Left);
					prm.CentralMeridian = DegToRadOrDefault(prm.CentralMeridian, 0);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 26:
					p = 9811;
					s = Strings.ResourceStrings.ResolveString(399764);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					// This case supplies non-zero defaults for every parameter: 173 and -41
					// degrees as angles, and 2510000 and 6023150 as false easting and northing.
					prm.CentralMeridian = DegToRadOrDefault(a.Left, 173);
					prm.LatitudeOfOrigin = DegToRadOrDefault(a.Top, -41);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 2510000);
					prm.FalseNorthing = ValueOrDefault(a.Near, 6023150);
					break;

				case 27:
					p = 9809;
					s = Strings.ResourceStrings.ResolveString(399808);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = ValueOrDefault(a.Left, 0);
					prm.LatitudeOfOrigin = ValueOrDefault(a.Top, 0);
					prm.LatitudeOfOrigin = ValueOrDefault(a.Top, 0);
					prm.ScaleFactor = ValueOrDefault(a.Right, 1);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				case 28:
					p = 810012;
					s = Strings.ResourceStrings.ResolveString(399878);
					prm = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(p);
					prm.CentralMeridian = DegToRadOrDefault(a.Left, 0);
					prm.StandardParallel_1 = DegToRadOrDefault(a.Roll, 0);
					prm.FalseEasting = ValueOrDefault(a.Bottom, 0);
					prm.FalseNorthing = ValueOrDefault(a.Near, 0);
					break;

				default:
					return Result;
			}

			// Only a non-negative method code reaches Prepare. The name joins s, a resource-string
			// separator and the geographic system's WKT.
			if ( p >= 0 )
				Result = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().Prepare(-1, s + Strings.ResourceStrings.ResolveString(399928) + _gcs.WKT,
					 _gcs.EPSG, _units.EPSG, p, prm);

			return Result;
		}

		/// <summary>
		/// Probes one key with fnGetMetadata into a small scratch buffer. When the call returns 1,
		/// it appends the key's name and code to the parallel Names and Indexes arrays, growing
		/// each by one, so index n in one always matches index n in the other.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void AddKeyIfPresent(
			[System.Runtime.InteropServices.In]  ref ProjectionSettings _settings,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID _layer,
			[System.Runtime.InteropServices.In]  System.String _name,
			[System.Runtime.InteropServices.In]  System.Int32 _key
		)
		{
			System.Int32 f;
			byte[] h;
			System.String[] names;
			System.Int32[] indexes;

			h = new byte[8];

			if (LorlaRel.NDK.Units.GisLayerMrSID.fnGetMetadata(_layer.ImageHandle, LorlaRel.NDK.Units.GisLayerMrSID.CopyString(_name), h, 1)
				== 1)
			{
				f = _settings.Names != null ? _settings.Names.Length : 0;
				names = _settings.Names;
				// Each array is resized through a local and stored back; a null array becomes a
				// one-element array.
				System.Array.Resize( ref names, f + 1 );
				_settings.Names = names;
				indexes = _settings.Indexes;
				System.Array.Resize( ref indexes, f + 1 );
				_settings.Indexes = indexes;
				_settings.Names[ f ]  = _name;
				_settings.Indexes[ f ]  = _key;
			}
		}

		/// <summary>
		/// Probes a fixed list of key names, each paired with the code ReadCoordinateSystem
		/// switches on. The order here becomes the order of prj.Names and prj.Indexes, and so the
		/// order in which keys are read and logged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void CollectKeys(
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID a,
			[System.Runtime.InteropServices.In]  ref ProjectionSettings b
		)
		{
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(399934), 1024);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(400010), 1025);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(400088), 1026);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(400162), 2048);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(400244), 2049);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(400322), 2050);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(400410), 2051);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(400498), 2052);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(400582), 2054);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(400668), 2056);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(400748), 2057);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(400836), 2058);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(400924), 2059);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(401012), 2061);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(401108), 3072);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(401192), 3074);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(401266), 3075);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(401348), 3076);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(401432), 3078);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(401518), 3079);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(401604), 3080);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(401692), 3081);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(401778), 3082);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(401864), 3083);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(401952), 3084);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(402044), 3085);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(402134), 3088);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(402216), 3089);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(402296), 3090);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(402384), 3091);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(402474), 3092);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(402568), 3093);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(402656), 3094);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(402742), 3095);
			AddKeyIfPresent(ref b,a, Strings.ResourceStrings.ResolveString(402844), 3096);
		}

		/// <summary>
		/// Georeferences the layer from a sidecar file or from the image itself. c and e are two
		/// candidate extensions; the third candidate is PathTAB, or, when that is empty, the path
		/// with a resource-string extension. If any of the three exists, setWorldFile gets c when
		/// the first or third exists, and e when only the second does. Otherwise resolution and
		/// origin come from the library.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void ReadGeoReference(
			[System.Runtime.InteropServices.In]  ref ExtentBounds.ExtentBoundsRecord a,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID b,
			[System.Runtime.InteropServices.In]  System.String c,
			[System.Runtime.InteropServices.In]  System.String e
		)
		{
			System.String f;
			System.String h;
			System.String i;

			f = LorlaRel.NDK.Units.GisDefs.GetPathNoExt( b.Path ) + c;
			h = LorlaRel.NDK.Units.GisDefs.GetPathNoExt( b.Path ) + e;
			if ( Borland.Delphi.Units.System.CompareStrings(b.PathTAB, "") == 0)
			{
				i = LorlaRel.NDK.Units.GisDefs.GetPathNoExt( b.Path ) + Strings.ResourceStrings.ResolveString(402942);
			}
			else
			{
				i = b.PathTAB;
			}

			if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists( f ) ||
				LorlaRel.NDK.Units.GisDefs.SafeFileExists( h ) ||
				LorlaRel.NDK.Units.GisDefs.SafeFileExists( i ) )
			{
				if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists( f ) )
					b.setWorldFile(c);
				else if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists( h ) )
					b.setWorldFile(e);
				else if ( LorlaRel.NDK.Units.GisDefs.SafeFileExists( i ) )
					b.setWorldFile(c);
			}
			else
			{
				// With no sidecar file, a.MinX and a.MinY carry the pixel resolutions and a.MaxX
				// and a.MaxY the origin. The extent is set to the single origin point, and scaleX
				// and scaleY to the resolutions.
				a.MinX = LorlaRel.NDK.Units.GisLayerMrSID.fnImageResX(b.ImageHandle) ;
				a.MinY = LorlaRel.NDK.Units.GisLayerMrSID.fnImageResY(b.ImageHandle) ;
				a.MaxX = LorlaRel.NDK.Units.GisLayerMrSID.fnImageOriginX(b.ImageHandle) ;
				a.MaxY = LorlaRel.NDK.Units.GisLayerMrSID.fnImageOriginY(b.ImageHandle) ;
				a.Extent.XMin = a.MaxX;
				a.Extent.XMax = a.MaxX;
				a.Extent.YMin = a.MaxY;
				a.Extent.YMax = a.MaxY;
				b.Extent = a.Extent;
				b.scaleX = a.MinX;
				b.scaleY = a.MinY;
				// A positive y resolution is negated: 0.5 becomes -0.5, while -0.5 stays as it is.
				if (b.scaleY > 0)
					b.scaleY = -b.scaleY;
			}
		}

		/// <summary>
		/// Copies b.Rows bytes from b.Cells at b.Flags into a at b.Columns, and both ranges
		/// must lie in bounds. Rows carries the byte count and Columns the target offset.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void CopyLine(
			[System.Runtime.InteropServices.In]  ref System.Byte[] a,
			[System.Runtime.InteropServices.In]  ref GridBlock b
		)
		{
			System.Int32 i;

			// Copies byte by byte; b.Rows 0 copies nothing.
			for ( i = 0; i <= b.Rows - 1; i++ )
			{
				a[ b.Columns + i ] = b.Cells[ b.Flags + i ] ;
			}
		}

		/// <summary>
		/// Converts a line of 8-bit unsigned samples into 3-byte colors. Each sample, c.Capacity
		/// bytes apart from c.Data at c.Length, is tested against FNoDataValue and painted
		/// colorNoData or looked up with GetColorRamp. Output goes to a at c.Position, three bytes
		/// per pixel. The loop covers every pixel but the last, which is handled after it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void ColorizeUInt8(
			[System.Runtime.InteropServices.In]  ref System.Byte[] a,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID b,
			[System.Runtime.InteropServices.In]  ref App.ByteChunks.ByteChunk c
		)
		{
			Borland.Vcl.TColor bclr;
			System.Int32 i, u;
			System.Single v;

			u = 0;
			for ( i = 0; i <= c.Offset / 3 - 2; i++ )
			{
				// Each sample is widened to float before the no-data test, so the test is an exact
				// float comparison with FNoDataValue.
				v = (System.Single)((System.UInt32)(c.Data[ c.Length + u ]) );
				u = u + c.Capacity;
				if ( v == b.FNoDataValue )
				{
					bclr = b.colorNoData ;
					// The three output bytes are the color's bits 0-7, 8-15 and 16-23, low byte
					// first; the byte cast drops anything above bit 23.
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
				else
				{
					bclr = b.GetColorRamp( v ) ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
			}

			v = (System.Single)((System.UInt32)(c.Data[ c.Length + u ]) );

			if ( v == b.FNoDataValue )
			{
				bclr = b.colorNoData ;
				// A no-data value in the last pixel also sets makeTransparent on the layer.
				b.makeTransparent = true  ;
			}
			else
			{
				bclr = b.GetColorRamp( v ) ;
			}

			// The last pixel goes at c.Offset - 3; for example, byte 597 of a 600-byte line.
			u = c.Offset - 3;
			a[ c.Position + u ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 1 ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 2 ]  = (byte)(((int)bclr & 255)) ;
		}

		/// <summary>
		/// Same scheme as ColorizeUInt8, but each byte is read as a signed value, so 0xFF becomes
		/// -1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void ColorizeInt8(
			[System.Runtime.InteropServices.In]  ref System.Byte[] a,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID b,
			[System.Runtime.InteropServices.In]  ref App.ByteChunks.ByteChunk c
		)
		{
			Borland.Vcl.TColor bclr;
			System.Int32 i, u;
			System.Single v;

			u = 0;
			for ( i = 0; i <= c.Offset / 3 - 2; i++ )
			{
				v = (System.Single)((sbyte)c.Data[ c.Length + u ]);
				u = u + c.Capacity;
				if ( v == b.FNoDataValue )
				{
					bclr = b.colorNoData ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
				else
				{
					bclr = b.GetColorRamp( v ) ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
			}

			v = (System.Single)((sbyte)c.Data[ c.Length + u ]);

			if ( v == b.FNoDataValue )
			{
				bclr = b.colorNoData ;
				b.makeTransparent = true  ;
			}
			else
			{
				bclr = b.GetColorRamp( v ) ;
			}

			u = c.Offset - 3;
			a[ c.Position + u ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 1 ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 2 ]  = (byte)(((int)bclr & 255)) ;
		}

		/// <summary>
		/// Same scheme for 16-bit unsigned samples built little-endian from two bytes: 0x34 then
		/// 0x12 give 0x1234, which is 4660.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void ColorizeUInt16(
			[System.Runtime.InteropServices.In]  ref System.Byte[] a,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID b,
			[System.Runtime.InteropServices.In]  ref App.ByteChunks.ByteChunk c
		)
		{
			Borland.Vcl.TColor bclr;
			System.Int32 i, u;
			System.Single v;

			u = 0;
			for ( i = 0; i <= c.Offset / 3 - 2; i++ )
			{
				v = (System.Single)((System.UInt16)( c.Data[ c.Length + u ] | c.Data[ c.Length + u + 1 ] << 8));
				u = u + c.Capacity;
				if ( v == b.FNoDataValue )
				{
					bclr = b.colorNoData ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
				else
				{
					bclr = b.GetColorRamp( v ) ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
			}

			v = (System.Single)((System.UInt16)( c.Data[ c.Length + u ] | c.Data[ c.Length + u + 1 ] << 8));

			if ( v == b.FNoDataValue )
			{
				bclr = b.colorNoData ;
				b.makeTransparent = true  ;
			}
			else
			{
				bclr = b.GetColorRamp( v ) ;
			}

			u = c.Offset - 3;
			a[ c.Position + u ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 1 ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 2 ]  = (byte)(((int)bclr & 255)) ;
		}

		/// <summary>
		/// 16-bit signed samples: the little-endian pair is cast to short, so 0xFF, 0xFF gives -1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void ColorizeInt16(
			[System.Runtime.InteropServices.In]  ref System.Byte[] a,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID b,
			[System.Runtime.InteropServices.In]  ref App.ByteChunks.ByteChunk c
		)
		{
			Borland.Vcl.TColor bclr;
			System.Int32 i, u;
			System.Single v;

			u = 0;
			for ( i = 0; i <= c.Offset / 3 - 2; i++ )
			{
				v = (System.Single)((short)( c.Data[ c.Length + u ] | c.Data[ c.Length + u + 1 ] << 8 ));
				u = u + c.Capacity;
				if ( v == b.FNoDataValue )
				{
					bclr = b.colorNoData ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
				else
				{
					bclr = b.GetColorRamp( v ) ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
			}

			v = (System.Single)((short)( c.Data[ c.Length + u ] | c.Data[ c.Length + u + 1 ] << 8 ));

			if ( v == b.FNoDataValue )
			{
				bclr = b.colorNoData ;
				b.makeTransparent = true  ;
			}
			else
			{
				bclr = b.GetColorRamp( v ) ;
			}

			u = c.Offset - 3;
			a[ c.Position + u ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 1 ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 2 ]  = (byte)(((int)bclr & 255)) ;
		}

		/// <summary>
		/// 32-bit unsigned samples from four little-endian bytes; values above 2^24 lose precision
		/// as float.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void ColorizeUInt32(
			[System.Runtime.InteropServices.In]  ref System.Byte[] a,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID b,
			[System.Runtime.InteropServices.In]  ref App.ByteChunks.ByteChunk c
		)
		{
			Borland.Vcl.TColor bclr;
			System.Int32 i, u;
			System.Single v;

			u = 0;
			for ( i = 0; i <= c.Offset / 3 - 2; i++ )
			{
				v = (System.Single)((System.UInt32)( c.Data[ c.Length + u ] | c.Data[ c.Length + u + 1 ] << 8 | c.Data[ c.Length + u + 2 ] << 16 | c.Data[ c.Length + u + 3 ] << 24));
				u = u + c.Capacity;
				if ( v == b.FNoDataValue )
				{
					bclr = b.colorNoData ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
				else
				{
					bclr = b.GetColorRamp( v ) ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
			}

			v = (System.Single)((System.UInt32)( c.Data[ c.Length + u ] | c.Data[ c.Length + u + 1 ] << 8 | c.Data[ c.Length + u + 2 ] << 16 | c.Data[ c.Length + u + 3 ] << 24));

			if ( v == b.FNoDataValue )
			{
				bclr = b.colorNoData ;
				b.makeTransparent = true  ;
			}
			else
			{
				bclr = b.GetColorRamp( v ) ;
			}

			u = c.Offset - 3;
			a[ c.Position + u ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 1 ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 2 ]  = (byte)(((int)bclr & 255)) ;
		}

		/// <summary>
		/// 32-bit signed samples: the four bytes combine into an int, so a top byte of 0xFF gives a
		/// negative value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void ColorizeInt32(
			[System.Runtime.InteropServices.In]  ref System.Byte[] a,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID b,
			[System.Runtime.InteropServices.In]  ref App.ByteChunks.ByteChunk c
		)
		{
			Borland.Vcl.TColor bclr;
			System.Int32 i, u;
			System.Single v;

			u = 0;
			for ( i = 0; i <= c.Offset / 3 - 2; i++ )
			{
				v = (System.Single)( c.Data[ c.Length + u ] | c.Data[ c.Length + u + 1 ] << 8 | c.Data[ c.Length + u + 2 ] << 16 | c.Data[ c.Length + u + 3 ] << 24);
				u = u + c.Capacity;
				if ( v == b.FNoDataValue )
				{
					bclr = b.colorNoData ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
				else
				{
					bclr = b.GetColorRamp( v ) ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
			}

			v = (System.Single)( c.Data[ c.Length + u ] | c.Data[ c.Length + u + 1 ] << 8 | c.Data[ c.Length + u + 2 ] << 16 | c.Data[ c.Length + u + 3 ] << 24);

			if ( v == b.FNoDataValue )
			{
				bclr = b.colorNoData ;
				b.makeTransparent = true  ;
			}
			else
			{
				bclr = b.GetColorRamp( v ) ;
			}

			u = c.Offset - 3;
			a[ c.Position + u ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 1 ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 2 ]  = (byte)(((int)bclr & 255)) ;
		}

		/// <summary>
		/// Float samples are read with BitConverter at c.Length + u, in the machine's byte order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void ColorizeFloat32(
			[System.Runtime.InteropServices.In]  ref System.Byte[] a,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID b,
			[System.Runtime.InteropServices.In]  ref App.ByteChunks.ByteChunk c
		)
		{
			Borland.Vcl.TColor bclr;
			System.Int32 i, u;
			System.Single v;

			u = 0;
			for ( i = 0; i <= c.Offset / 3 - 2; i++ )
			{
				v = System.BitConverter.ToSingle( c.Data , c.Length + u );
				u = u + c.Capacity;
				if ( v == b.FNoDataValue )
				{
					bclr = b.colorNoData ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
				else
				{
					bclr = b.GetColorRamp( v ) ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
			}

			v = System.BitConverter.ToSingle( c.Data , c.Length + u );

			if ( v == b.FNoDataValue )
			{
				bclr = b.colorNoData ;
				b.makeTransparent = true  ;
			}
			else
			{
				bclr = b.GetColorRamp( v ) ;
			}

			u = c.Offset - 3;
			a[ c.Position + u ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 1 ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 2 ]  = (byte)(((int)bclr & 255)) ;
		}

		/// <summary>
		/// Double samples are read with BitConverter and narrowed to float before the no-data test
		/// and the color lookup.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void ColorizeFloat64(
			[System.Runtime.InteropServices.In]  ref System.Byte[] a,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID b,
			[System.Runtime.InteropServices.In]  ref App.ByteChunks.ByteChunk c
		)
		{
			Borland.Vcl.TColor bclr;
			System.Int32 i, u;
			System.Single v;

			u = 0;
			for ( i = 0; i <= c.Offset / 3 - 2; i++ )
			{
				v = (System.Single)(System.BitConverter.ToDouble( c.Data , c.Length + u ));
				u = u + c.Capacity;
				if ( v == b.FNoDataValue )
				{
					bclr = b.colorNoData ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
				else
				{
					bclr = b.GetColorRamp( v ) ;
					a[ c.Position + 3 * i ] = (byte)(((int)bclr & 255)) ;
					a[ c.Position + 3 * i + 1 ] = (byte)((((int)bclr >> 8 & 255))) ;
					a[ c.Position + 3 * i + 2 ] = (byte)(((int)bclr >> 16)) ;
				}
			}

			v = (System.Single)(System.BitConverter.ToDouble( c.Data , c.Length + u ));

			if ( v == b.FNoDataValue )
			{
				bclr = b.colorNoData ;
				b.makeTransparent = true  ;
			}
			else
			{
				bclr = b.GetColorRamp( v ) ;
			}

			u = c.Offset - 3;
			a[ c.Position + u ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 1 ]  = (byte)(((int)bclr & 255)) ;
			bclr = (Borland.Vcl.TColor)( (int) bclr >> 8 ) ;
			a[ c.Position + u + 2 ]  = (byte)(((int)bclr & 255)) ;
		}

		/// <summary>
		/// Converts c.StripColumns 8-bit unsigned samples, a.Size bytes apart from a.Used in
		/// a.Bytes, into floats in b from index 0; b must have room for StripColumns values.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void ReadUInt8(
			[System.Runtime.InteropServices.In]  ref App.Buffers.BufferRecord a,
			[System.Runtime.InteropServices.In]  ref System.Single[] b,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID c
		)
		{
			System.Int32 i, j;

			j = 0;
			for ( i = 0; i <= c.StripColumns - 1; i++ )
			{
				b[ i ] = (System.Single)((System.UInt32)(a.Bytes[ a.Used + j ]) );
				j = j + a.Size;
			}
		}

		/// <summary>
		/// Signed 8-bit form: each byte is reinterpreted as sbyte, so 200 becomes -56.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ReadInt8(
			[System.Runtime.InteropServices.In]  ref App.Buffers.BufferRecord a,
			[System.Runtime.InteropServices.In]  ref System.Single[] b,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID c
		)
		{
			System.Int32 i, j;

			j = 0;
			for ( i = 0; i <= c.StripColumns - 1; i++ )
			{
				b[ i ] = (System.Single)((sbyte)a.Bytes[ a.Used + j ]);
				j = j + a.Size;
			}
		}

		/// <summary>
		/// Unsigned 16-bit form, from little-endian byte pairs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private static void ReadUInt16(
			[System.Runtime.InteropServices.In]  ref App.Buffers.BufferRecord a,
			[System.Runtime.InteropServices.In]  ref System.Single[] b,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID c
		)
		{
			System.Int32 i, j;

			j = 0;
			for ( i = 0; i <= c.StripColumns - 1; i++ )
			{
				b[ i ] = (System.Single)((System.UInt16)( a.Bytes[ a.Used + j ] | a.Bytes[ a.Used + j + 1 ] << 8));
				j = j + a.Size;
			}
		}

		/// <summary>
		/// Signed 16-bit form, in which the little-endian pair is cast to short.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ReadInt16(
			[System.Runtime.InteropServices.In]  ref App.Buffers.BufferRecord a,
			[System.Runtime.InteropServices.In]  ref System.Single[] b,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID c
		)
		{
			System.Int32 i, j;

			j = 0;
			for ( i = 0; i <= c.StripColumns - 1; i++ )
			{
				b[ i ] = (System.Single)((short)( a.Bytes[ a.Used + j ] | a.Bytes[ a.Used + j + 1 ] << 8 ));
				j = j + a.Size;
			}
		}

		/// <summary>
		/// Unsigned 32-bit form, from four little-endian bytes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ReadUInt32(
			[System.Runtime.InteropServices.In]  ref App.Buffers.BufferRecord a,
			[System.Runtime.InteropServices.In]  ref System.Single[] b,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID c
		)
		{
			System.Int32 i, j;

			j = 0;
			for ( i = 0; i <= c.StripColumns - 1; i++ )
			{
				b[ i ] = (System.Single)((System.UInt32)( a.Bytes[ a.Used + j ] | a.Bytes[ a.Used + j + 1 ] << 8 | a.Bytes[ a.Used + j + 2 ] << 16 | a.Bytes[ a.Used + j + 3 ] << 24 ));
				j = j + a.Size;
			}
		}

		/// <summary>
		/// Signed 32-bit form, in which the combined int keeps its sign.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ReadInt32(
			[System.Runtime.InteropServices.In]  ref App.Buffers.BufferRecord a,
			[System.Runtime.InteropServices.In]  ref System.Single[] b,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID c
		)
		{
			System.Int32 i, j;

			j = 0;
			for ( i = 0; i <= c.StripColumns - 1; i++ )
			{
				b[ i ] = (System.Single)( a.Bytes[ a.Used + j ] | a.Bytes[ a.Used + j + 1 ] << 8 | a.Bytes[ a.Used + j + 2 ] << 16 | a.Bytes[ a.Used + j + 3 ] << 24 );
				j = j + a.Size;
			}
		}

		/// <summary>
		/// Float form, read with BitConverter in machine byte order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ReadFloat32(
			[System.Runtime.InteropServices.In]  ref App.Buffers.BufferRecord a,
			[System.Runtime.InteropServices.In]  ref System.Single[] b,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID c
		)
		{
			System.Int32 i, j;

			j = 0;
			for ( i = 0; i <= c.StripColumns - 1; i++ )
			{
				b[ i ] = System.BitConverter.ToSingle( a.Bytes, a.Used + j );
				j = j + a.Size;
			}
		}

		/// <summary>
		/// Double form, narrowed to float for b.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ReadFloat64(
			[System.Runtime.InteropServices.In]  ref App.Buffers.BufferRecord a,
			[System.Runtime.InteropServices.In]  ref System.Single[] b,
			[System.Runtime.InteropServices.In]  LorlaRel.NDK.DRAROVEL_LayerMrSID c
		)
		{
			System.Int32 i, j;

			j = 0;
			for ( i = 0; i <= c.StripColumns - 1; i++ )
			{
				b[ i ] = (System.Single)(System.BitConverter.ToDouble( a.Bytes , a.Used + j ));
				j = j + a.Size;
			}
		}
		#endregion mrsidmethods
	}
}
