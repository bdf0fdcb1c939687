/*
 * Keeps a process-wide, sorted list of registered layer drivers and turns it into filter strings
 * for open and save dialogs. RegisterLayer adds entries and SetDriverPriority changes priorities,
 * and both re-sort the list with CompareLayers. GisSupportedFiles fills one
 * FileFilters.FilterBuffer by calling AddLayersOfType for each requested kind. AddLayersOfType
 * expands each matching entry's extensions with JoinExtensions and hands them to AddDriverFilters,
 * which writes filter lines, format lines and per-kind extension lists into that shared buffer.
 * Filter building expects RegisterLayer to have created the list first, and Finalization frees it
 * when the runtime finalizes.
 */
namespace LorlaRel.NDK.Units
{
	using System;
	using Borland.Delphi.Units;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using LorlaRel.NDK;
	using LorlaRel.NDK.Units;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Static registry with no instance state. lstRegisteredLayers stays null until the first
	/// RegisterLayer call, and after every add or priority change it is sorted by CompareLayers. It
	/// is built with OwnsObjects set to true, so clearing it also frees the entries. The
	/// RegisterLayer overloads without a priority pass the literal 100, the same value as
	/// GIS_DEFAULT_LAYER_PRIORITY, so those entries sort ahead of any registered at
	/// GIS_OTHER_LAYER_PRIORITY.
	/// </summary>
	public sealed class GisRegistredLayers
	{
		/// <summary-ma>
		/// Default priority for registered layer.
		/// </summary-ma>
		public const byte GIS_DEFAULT_LAYER_PRIORITY = 100;


		/// <summary-ma>
		/// Default priority for other registered layers e.g. Analytical.
		/// </summary-ma>
		public const byte GIS_OTHER_LAYER_PRIORITY = 200;


		/// <summary-ma>
		/// Zero-base list of all registered layers.
		/// </summary-ma>
		public static Borland.Vcl.TObjectList lstRegisteredLayers;

		/// <summary>
		/// The class constructors of every type listed below run first, in the listed order, before
		/// this class registers its finalize handler. Finalization then calls ClearRegisteredLayers
		/// when the runtime finalizes. RunInitialization is called last, after the handler is in
		/// place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static GisRegistredLayers()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSHP).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerMIF).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerCSV).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerE00).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerDGN).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerGML).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerKML).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerGPX).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerOSM).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerTAB).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerDLG).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerDXF).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerTiger).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerVPF).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerGDF).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerGRD).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerS57).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerADF).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerBT).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerDTED).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerFLT).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSDTS).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerDEM).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerFME).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerBMP).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerJSON).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerDWG).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerCADRG).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerTIFF).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerIMG).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerBIL).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerJPG).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerGIF).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerPNG).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerECW).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerMrSID).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixelStore).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerWMS).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerWFS).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlAdo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlOgisAdo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlGmAdo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlPgdbAdo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixelStoreAdo2).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlDbx).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlOgisDbx).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlGmDbx).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlPgdbDbx).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixelStoreDbx2).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlMsSpatialAdo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlPgisAdo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlSdeAdo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSDERasterAdo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlSwAdo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlPgisDbx).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlSdeDbx).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSDERasterDbx).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlSwDbx).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerGeoraster).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlSdoOci).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerLandXML).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerGSHHS).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerGDAL).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerOGR).TypeHandle);
			Borland.Delphi.Units.System.AddFinalizeHandler( new Borland.Delphi._FinalizeHandler( Finalization ) );
			RunInitialization();
		}
		
		/// <summary-ma>
		/// Create a layer even if type was not registered by a programmer.
		/// </summary-ma>
		/// <param name="_name">
		/// name of the layer
		/// </param>
		/// <param name="_path">
		/// path of the layer file
		/// </param>
		/// <returns>
		/// created layer
		/// </returns>
		//Delphi: function GisCreateLayer       ( const _name : String ; const _path : String ) : DRAROVEL_LayerAbstract;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_LayerAbstract GisCreateLayer      ( [In] String _name, [In] String _path ) {
			DRAROVEL_LayerAbstract res;
			// A temporary DRAROVEL_RegistredLayers object creates the layer and is always freed, even
			// when CreateLayer throws. In that case no layer is returned.
			DRAROVEL_RegistredLayers layers = new DRAROVEL_RegistredLayers();
			try {
				// The name and path are passed through unchanged. Which layer class is chosen is
				// decided entirely inside DRAROVEL_RegistredLayers.CreateLayer.
				res = layers.CreateLayer( _name, _path );
			}
			finally {
				Object obj;
				obj = layers;
				GisDefs.FreeObject( ref obj );
				layers = obj as DRAROVEL_RegistredLayers;
			}
			return res;
		}
		
		/// <summary-ma>
		/// Returns a string with complete list of supported file formats. List can be used as a filter in SaveDialog and OpenDialog.
		/// </summary-ma>
		/// <param name="_mode">
		/// file type
		/// </param>
		/// <param name="_save">
		/// if <c>true</c> then supported formats for save if <c>false</c> supported formats for read
		/// </param>
		/// <returns>
		/// a string with the filter list
		/// </returns>
		//Delphi: function GisSupportedFiles    ( _mode : DRAROVEL_FileTypes ; _save : Boolean ) : String; overload;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String GisSupportedFiles     ( [In] DRAROVEL_FileTypes _mode, [In] Boolean _save ) {
			// Passing false for _fileformats makes the result the dialog filter text rather than
			// the format list.
			return GisSupportedFiles		
				( _mode, _save, false		 		 	);

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AppendPath ( [In] ref String _list, [In] String _item ) {
		// An empty item, or one equal to the resource string at 802674, leaves _list untouched.
		// The first accepted item becomes the whole list, and later items are appended after the
		// separator resource string at 802684. For example, adding "a" and then "b" to an empty
		// list gives "a", then "a" + separator + "b".
		if ( ( Borland.Delphi.Units.System.CompareStrings( _item, GisDefs.STRING_EMPTY ) != 0 ) && ( Borland.Delphi.Units.System.CompareStrings( _item, Strings.ResourceStrings.ResolveString(802674) ) != 0 ) ) {
			if ( Borland.Delphi.Units.System.CompareStrings(_list, GisDefs.STRING_EMPTY) == 0 ) {
				_list = _item;
			}
			else {
				_list = _list + Strings.ResourceStrings.ResolveString(802684) + _item;
			}
		}
		}


		/// <summary>
		/// Writes one driver into the shared buffer in three ways. It adds one formatted line to
		/// Filters (info text, then the extensions in lower case and in upper case). It adds one
		/// line per ';'-separated extension token to FormatList. It appends the raw extensions to
		/// the matching per-kind list and to AllExtensions, and _common to CommonExtensions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDriverFilters ( [In] ref FileFilters.FilterBuffer _buf, [In] DRAROVEL_FileType _type, [In] String _info, [In] String _extensions, [In] String _common ) {
		int last, idx;
		DRAROVEL_Tokenizer tokenizer;
		String lower, upper;
		Borland.Vcl.TStringList filters;
		// A null extensions string is treated as empty, so the format call still receives a string
		// in both case slots.
		if ( Borland.Delphi.Units.System.CompareStrings(_extensions, null) != 0 ) {
			lower = _extensions.ToLower();
		}
		else {
			lower = "";
		}
		if ( Borland.Delphi.Units.System.CompareStrings(_extensions, null) != 0 ) {
			upper = _extensions.ToUpper();
		}
		else {
			upper = "";
		}
		filters = _buf.Filters; filters.Add( Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(802690), new object[] { _info, lower, upper } ) );
		tokenizer = new DRAROVEL_Tokenizer();
		try {
			string upperText;
			DRAROVEL_Tokenizer tkn;
			string text;
			Borland.Vcl.TStringList formats;
			string fmt;
			if ( Borland.Delphi.Units.System.CompareStrings(_extensions, null) != 0 ) {
				upperText = _extensions.ToUpper();
			}
			else {
				upperText = "";
			}
			// Splitting the upper-cased text on ';' gives the tokens used for the per-format
			// lines. A null input becomes "" here, which may yield no tokens, and then no format
			// lines are added.
			tkn = tokenizer; text = upperText; tkn.Execute( text, new char[] { ';' } );
			int first = 0;
			last = tokenizer.Result.Count - 1;
			idx = first;
			// Delphi-style inclusive loop: last is moved one past the final index and the do-while
			// stops when idx reaches it. With 3 tokens, last goes 2 → 3 and idx visits 0, 1 and 2.
			// With no tokens, last is -1 and the body is skipped.
			if ( last >= idx ) {
				last++;
				do {
					// Each token is copied from one position past the index GisDefs.StringFirst()
					// returns, for up to 255 characters. The copy is paired with _info through the
					// format resource string at 802716.
					formats = _buf.FormatList; fmt = Strings.ResourceStrings.ResolveString(802716); formats.Add( Borland.Vcl.Units.SysUtils.Format( fmt, new object[] { Borland.Delphi.Units.System.CopyStringPart( tokenizer.Result.get_Strings(idx), GisDefs.StringFirst() + 1, 255 ), _info } ) );
					idx++;
				} while (idx != last);
			}
		}
		finally {
			Object obj;
			obj = tokenizer;
			GisDefs.FreeObject( ref obj );
			tokenizer = obj as DRAROVEL_Tokenizer;
		}
		// Only these four file types have their own extension list. Any other _type still reaches
		// AllExtensions and CommonExtensions below.
		switch ( _type ) {
			case DRAROVEL_FileType.gisFileTypeProject: AppendPath(ref _buf.ProjectExtensions, _extensions); break;
			case DRAROVEL_FileType.gisFileTypeVector: AppendPath(ref _buf.VectorExtensions, _extensions); break;
			case DRAROVEL_FileType.gisFileTypePixel: AppendPath(ref _buf.PixelExtensions, _extensions); break;
			case DRAROVEL_FileType.gisFileTypeGrid: AppendPath(ref _buf.GridExtensions, _extensions); break;
		}
		AppendPath(ref _buf.AllExtensions, _extensions);
		// _common is usually empty or an expanded pattern from JoinExtensions. When it is empty,
		// AppendPath ignores it.
		AppendPath(ref _buf.CommonExtensions, _common);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static String JoinExtensions ( [In] String _extensions, [In] Boolean _enabled ) {
		int idx, last;
		String res = "";
		DRAROVEL_Tokenizer tokenizer;
		if ( _enabled ) {
			tokenizer = new DRAROVEL_Tokenizer();
			try {
				tokenizer.ExecuteEx( _extensions, ';');
				int first = 0;
				last = tokenizer.Result.Count - 1;
				idx = first;
				if ( last >= idx ) {
					last++;
					do {
						res = res + Strings.ResourceStrings.ResolveString(802732) + tokenizer.Result.get_Strings(idx);
						// The separator is added only when idx is not the final index, so the
						// result never ends with a separator.
						if ( idx < tokenizer.Result.Count - 1 ) {
							res += Strings.ResourceStrings.ResolveString(802738);
						}
						idx++;
					} while (idx != last);
				}
			}
			finally {
				Object obj;
				obj = tokenizer;
				GisDefs.FreeObject( ref obj );
				tokenizer = obj as DRAROVEL_Tokenizer;
			}
		}
		return res;
		}

		/// <summary>
		/// Expects lstRegisteredLayers to exist, that is, at least one RegisterLayer call has
		/// happened. Because the list is sorted, the first entry found for a driver name is the one
		/// with the lowest priority value. Later entries with the same driver name are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLayersOfType ( [In] ref FileFilters.FilterBuffer _buf, [In] DRAROVEL_RegisteredLayerType _layerType, [In] DRAROVEL_RegisteredOperationType _operation, [In] DRAROVEL_FileType _fileType ) {
		int last, idx;
		// DriverNames is reset on each call, so the same driver can appear once for vector, once
		// for grid and once for pixel within a single GisSupportedFiles call.
		_buf.DriverNames.Clear();
		int first = 0;
		last = lstRegisteredLayers.Count - 1;
		idx = first;
		if ( last >= idx ) {
			last++;
			do {
				DRAROVEL_RegistredLayer layer;
				_buf.CurrentLayer = lstRegisteredLayers[idx] as DRAROVEL_RegistredLayer;
				layer = _buf.CurrentLayer;
				if ( _layerType == layer.LayerType ) {
					// Operations is tested as a byte-wide bit set, with the operation's ordinal as
					// the bit number. An ordinal of 1 tests mask 2, for example. Ordinals of 8 or
					// more never match.
					if ( ( ( (byte) _operation < 8 ) ? ( (byte) layer.Operations & ( 1 << (byte) _operation ) ) : 0 ) != 0 ) {
						layer = _buf.CurrentLayer;
						if ( _buf.DriverNames.IndexOf(layer.DriverName) < 0 ) {
							layer = _buf.CurrentLayer;
							// The first JoinExtensions call always expands the extensions. The
							// second expands them only when the entry is marked Common, so
							// non-common drivers contribute nothing to CommonExtensions.
							AddDriverFilters(   ref  _buf, _fileType, layer.DriverInfo, JoinExtensions(layer.Extensions, true ), JoinExtensions(layer.Extensions, layer.Common ));
							layer = _buf.CurrentLayer;
							_buf.DriverNames.Add(layer.DriverName);
						}
					}
				}
				idx++;
			} while (idx != last);
		}
		}

		/// <summary>
		/// Builds all the filter data in one local buffer, then in the finally block turns either
		/// the filter lines or the format lines into the returned string. The three lists are freed
		/// there too, so they are released even when building fails.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String GisSupportedFiles     ( [In] DRAROVEL_FileTypes _mode, [In] Boolean _save, [In] Boolean _fileformats ) {
			String res;
			FileFilters.FilterBuffer buf = default( FileFilters.FilterBuffer );
			buf.ProjectExtensions = ""; buf.VectorExtensions = ""; buf.PixelExtensions = ""; buf.GridExtensions = ""; buf.AllExtensions = ""; buf.CommonExtensions = "";
			buf.Filters = new Borland.Vcl.TStringList();
			buf.FormatList = new Borland.Vcl.TStringList();
			buf.DriverNames = new Borland.Vcl.TStringList();

			// While Filters is sorted, driver entries are kept in alphabetical order. A VCL
			// TStringList refuses Insert while Sorted is true, so sorting is switched off before
			// the summary lines are inserted at position 0.
			buf.Filters.Sorted = true;
			try {
				if ( !_save ) {
					// A mode matches when the gisFileTypeAll bit or the kind's own bit is set. The
					// project entries are fixed resource strings rather than registry entries, and
					// only the last of them supplies common extensions.
					if ( ( ( _mode & DRAROVEL_FileTypes.gisFileTypeAll ) != 0 ) || ( ( _mode & DRAROVEL_FileTypes.gisFileTypeProject ) != 0 ) ) {
						 AddDriverFilters( ref buf, DRAROVEL_FileType.gisFileTypeProject, Strings.ResourceStrings.ResolveString(802744), Strings.ResourceStrings.ResolveString(802780), GisDefs.STRING_EMPTY );
						 AddDriverFilters( ref buf, DRAROVEL_FileType.gisFileTypeProject, Strings.ResourceStrings.ResolveString(802794), Strings.ResourceStrings.ResolveString(802846), GisDefs.STRING_EMPTY );
						 AddDriverFilters( ref buf, DRAROVEL_FileType.gisFileTypeProject, Strings.ResourceStrings.ResolveString(802860), Strings.ResourceStrings.ResolveString(802914), GisDefs.STRING_EMPTY );
						 AddDriverFilters( ref buf, DRAROVEL_FileType.gisFileTypeProject, Strings.ResourceStrings.ResolveString(802928), Strings.ResourceStrings.ResolveString(802974), GisDefs.STRING_EMPTY );
						 AddDriverFilters( ref buf, DRAROVEL_FileType.gisFileTypeProject, Strings.ResourceStrings.ResolveString(802988), Strings.ResourceStrings.ResolveString(803034), Strings.ResourceStrings.ResolveString(803052) );
					}
					if ( ( ( _mode & DRAROVEL_FileTypes.gisFileTypeAll ) != 0 ) || ( ( _mode & DRAROVEL_FileTypes.gisFileTypeVector ) != 0 ) ) {
						 AddLayersOfType( ref buf, DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredOperationType.gisRegisteredOperationTypeRead, DRAROVEL_FileType.gisFileTypeVector );
					}
					if ( ( ( _mode & DRAROVEL_FileTypes.gisFileTypeAll ) != 0 ) || ( ( _mode & DRAROVEL_FileTypes.gisFileTypeGrid ) != 0 ) ) {
						 AddLayersOfType( ref buf, DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeGrid, DRAROVEL_RegisteredOperationType.gisRegisteredOperationTypeRead, DRAROVEL_FileType.gisFileTypeGrid );
					}
					if ( ( ( _mode & DRAROVEL_FileTypes.gisFileTypeAll ) != 0 ) || ( ( _mode & DRAROVEL_FileTypes.gisFileTypePixel ) != 0 ) ) {
						 AddLayersOfType( ref buf, DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredOperationType.gisRegisteredOperationTypeRead, DRAROVEL_FileType.gisFileTypePixel );
					}

					buf.Filters.Sorted = false;

					// Each insert goes to position 0, so the last one inserted ends up first. The
					// final order is common files, all files, all projects, all vectors, all
					// grids, all pixels, and then the sorted driver lines.
					if ( ( ( _mode & DRAROVEL_FileTypes.gisFileTypeAll ) != 0 ) || ( ( _mode & DRAROVEL_FileTypes.gisFileTypePixel ) != 0 ) ) {
						Borland.Vcl.TStringList list; int pos;
						list = buf.Filters; pos = 0;
						list.Insert( pos, Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(803070), new object[] { GisResource.GIS_RS_GENERAL_ALLPIXEL, buf.PixelExtensions } ) );
					}
					if ( ( ( _mode & DRAROVEL_FileTypes.gisFileTypeAll ) != 0 ) || ( ( _mode & DRAROVEL_FileTypes.gisFileTypeGrid ) != 0 ) ) {
						Borland.Vcl.TStringList list; int pos;
						list = buf.Filters; pos = 0;
						list.Insert( pos, Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(803086), new object[] { GisResource.GIS_RS_GENERAL_ALLGRID, buf.GridExtensions } ) );
					}
					if ( ( ( _mode & DRAROVEL_FileTypes.gisFileTypeAll ) != 0 ) || ( ( _mode & DRAROVEL_FileTypes.gisFileTypeVector ) != 0 ) ) {
						Borland.Vcl.TStringList list; int pos;
						list = buf.Filters; pos = 0;
						list.Insert( pos, Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(803102), new object[] { GisResource.GIS_RS_GENERAL_ALLVECTOR, buf.VectorExtensions } ) );
					}
					if ( ( ( _mode & DRAROVEL_FileTypes.gisFileTypeAll ) != 0 ) || ( ( _mode & DRAROVEL_FileTypes.gisFileTypeProject ) != 0 ) ) {
						Borland.Vcl.TStringList list; int pos;
						list = buf.Filters; pos = 0;
						list.Insert( pos, Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(803118), new object[] { GisResource.GIS_RS_GENERAL_ALLPROJECT, buf.ProjectExtensions } ) );
					}
					Borland.Vcl.TStringList allList; int allPos;
					allList = buf.Filters; allPos = 0;
					// The all-files line is always added when reading, whatever _mode is, and it
					// uses fixed resource patterns rather than collected extensions.
					allList.Insert( allPos, Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(803134), new object[] { GisResource.GIS_RS_GENERAL_ALLFILES, Strings.ResourceStrings.ResolveString(803160), Strings.ResourceStrings.ResolveString(803170) } ) );

					{
						String lower, upper; Borland.Vcl.TStringList list; int pos;
						// A null CommonExtensions is treated as empty, as in AddDriverFilters.
						if ( Borland.Delphi.Units.System.CompareStrings(buf.CommonExtensions, null) != 0 ) {
							lower = buf.CommonExtensions.ToLower();
						}
						else {
							lower = "";
						}
						if ( Borland.Delphi.Units.System.CompareStrings(buf.CommonExtensions, null) != 0 ) {
							upper = buf.CommonExtensions.ToUpper();
						}
						else {
							upper = "";
						}
						list = buf.Filters; pos = 0;
						list.Insert( pos, Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(803180), new object[] { GisResource.GIS_RS_GENERAL_COMMONFILES, lower, upper } ) );
					}
				}
				else {
					// The save branch uses write-capable drivers, adds a single project entry and
					// inserts none of the "all …" or common summary lines.
					if ( ( ( _mode & DRAROVEL_FileTypes.gisFileTypeAll ) != 0 ) || ( ( _mode & DRAROVEL_FileTypes.gisFileTypeProject ) != 0 ) ) {
						 AddDriverFilters( ref buf, DRAROVEL_FileType.gisFileTypeProject, Strings.ResourceStrings.ResolveString(803206), Strings.ResourceStrings.ResolveString(803252), GisDefs.STRING_EMPTY );
					}
					if ( ( ( _mode & DRAROVEL_FileTypes.gisFileTypeAll ) != 0 ) || ( ( _mode & DRAROVEL_FileTypes.gisFileTypeVector ) != 0 ) ) {
						 AddLayersOfType( ref buf, DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredOperationType.gisRegisteredOperationTypeWrite, DRAROVEL_FileType.gisFileTypeVector );
					}
					if ( ( ( _mode & DRAROVEL_FileTypes.gisFileTypeAll ) != 0 ) || ( ( _mode & DRAROVEL_FileTypes.gisFileTypeGrid ) != 0 ) ) {
						 AddLayersOfType( ref buf, DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeGrid, DRAROVEL_RegisteredOperationType.gisRegisteredOperationTypeWrite, DRAROVEL_FileType.gisFileTypeGrid );
					}
					if ( ( ( _mode & DRAROVEL_FileTypes.gisFileTypeAll ) != 0 ) || ( ( _mode & DRAROVEL_FileTypes.gisFileTypePixel ) != 0 ) ) {
						 AddLayersOfType( ref buf, DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredOperationType.gisRegisteredOperationTypeWrite, DRAROVEL_FileType.gisFileTypePixel );
					}

					buf.Filters.Sorted = false;
				}
			}
			finally {
				String outText, text; int last, idx, first; Object filtersObj, formatsObj, driversObj;
				// With _fileformats set, the format lines are returned as the list's Text, keeping
				// its line breaks. Otherwise every CR and LF is removed from the filter text,
				// which joins the filter lines end to end.
				if ( _fileformats ) {
					outText = buf.FormatList.Text;
				}
				else {
					text = buf.Filters.Text;
					outText = GisDefs.STRING_EMPTY;
					first = 1;
					// The index runs from 1, the way Delphi strings are counted, so each character
					// is read at idx - 1. A null or empty text skips the loop.
					last = ( text?.Length ?? 0 ) - 1;
					idx = first;
					if ( last >= idx ) {
						last++;
						do {
							char ch;
							ch = text[idx - 1];
							if ( ch == '\n' || ch == '\r') {
							}
							else {
								outText += Borland.Delphi.Units.System.CharToString(text[idx - 1]);
							}
							idx++;
						} while (idx != last);
					}
				}
				if ( Borland.Delphi.Units.System.CompareStrings(outText, GisDefs.STRING_EMPTY) != 0 ) {
					// Drops the final character of whatever text was built. An empty result is
					// left as it is.
					outText = outText.Remove( outText.Length - 1, 1);
				}
				filtersObj = buf.Filters; GisDefs.FreeObject( ref filtersObj ); buf.Filters = filtersObj as Borland.Vcl.TStringList;
				formatsObj = buf.FormatList; GisDefs.FreeObject( ref formatsObj ); buf.FormatList = formatsObj as Borland.Vcl.TStringList;
				driversObj = buf.DriverNames; GisDefs.FreeObject( ref driversObj ); buf.DriverNames = driversObj as Borland.Vcl.TStringList;
				res = outText;
			}
			return res;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareLayers ( Object _left, Object _right ) {
			int res;
			if ( (_left as DRAROVEL_RegistredLayer).Priority < (_right as DRAROVEL_RegistredLayer).Priority ) {
				res = -1;
			}
			else if ( (_left as DRAROVEL_RegistredLayer).Priority > (_right as DRAROVEL_RegistredLayer).Priority ) {
				res = 1;
			}
			else if ( (_left as DRAROVEL_RegistredLayer).Common && !(_right as DRAROVEL_RegistredLayer).Common ) {
				res = -1;
			}
			else if ( !(_left as DRAROVEL_RegistredLayer).Common && (_right as DRAROVEL_RegistredLayer).Common ) {
				res = 1;
			}
			else {
				res = Borland.Vcl.Units.SysUtils.CompareText((_left as DRAROVEL_RegistredLayer).Extensions, (_right as DRAROVEL_RegistredLayer).Extensions);
			}
			return res;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterLayer     ( [In] String _driverName, [In] String _driverInfo, [In] [Borland.Delphi.TAliasType(typeof (DRAROVEL_LayerAbstract.LayerAbstractClassInfo))] DRAROVEL_LayerAbstract.LayerAbstractClassInfo _class, [In] String _extensions, [In] DRAROVEL_RegisteredLayerType _layerType, [In] DRAROVEL_RegisteredFormatType _formatType, [In] DRAROVEL_RegisteredOperations _operations ) {
			// Same as the full overload with priority 100 and Common false.
			RegisterLayer			 //overload
				( _driverName, _driverInfo, _class, _extensions, _layerType, _formatType, _operations, 100, false
								 );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterLayer     ( [In] String _driverName, [In] String _driverInfo, [In] [Borland.Delphi.TAliasType(typeof (DRAROVEL_LayerAbstract.LayerAbstractClassInfo))] DRAROVEL_LayerAbstract.LayerAbstractClassInfo _class, [In] String _extensions, [In] DRAROVEL_RegisteredLayerType _layerType, [In] DRAROVEL_RegisteredFormatType _formatType, [In] DRAROVEL_RegisteredOperations _operations, [In] Boolean _common ) {
			// Same as the full overload with priority 100 and the given Common flag.
			RegisterLayer			 //overload
				( _driverName, _driverInfo, _class, _extensions, _layerType, _formatType, _operations, 100, _common
								 );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterLayer     ( [In] String _driverName, [In] String _driverInfo, [In] [Borland.Delphi.TAliasType(typeof (DRAROVEL_LayerAbstract.LayerAbstractClassInfo))] DRAROVEL_LayerAbstract.LayerAbstractClassInfo _class, [In] String _extensions, [In] DRAROVEL_RegisteredLayerType _layerType, [In] DRAROVEL_RegisteredFormatType _formatType, [In] DRAROVEL_RegisteredOperations _operations, [In] Int32 _priority, [In] Boolean _common ) {
			// Each call adds a new entry, with no check for an existing driver name. The whole
			// list is re-sorted after every add, so entries registered later can land anywhere in
			// it.
			DRAROVEL_RegistredLayer layer;
			if ( lstRegisteredLayers == null ) {
				lstRegisteredLayers = new Borland.Vcl.TObjectList(true);
			}
			layer = new DRAROVEL_RegistredLayer();
			layer.DriverName = _driverName;
			layer.DriverInfo = _driverInfo;
			layer.LayerClass = _class;
			layer.Extensions = _extensions;
			layer.LayerType = _layerType;
			layer.FormatType = _formatType;
			layer.Operations = _operations;
			layer.Priority = _priority;
			layer.Common = _common;
			lstRegisteredLayers.Add(layer);
			lstRegisteredLayers.Sort(CompareLayers);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearRegisteredLayers () {
			// Clear frees the owned entries before the list itself is released through
			// GisDefs.FreeObject. After that the list has to be created again by the next
			// RegisterLayer call.
			if ( lstRegisteredLayers != null ) {
				lstRegisteredLayers.Clear();
				{
					Object obj;
					obj = lstRegisteredLayers; GisDefs.FreeObject( ref obj ); lstRegisteredLayers = obj as Borland.Vcl.TObjectList;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetDriverPriority ( [In] String _driverName, [In] Int32 _priority ) {
			int first = 0;
			DRAROVEL_RegistredLayer layer;
			int last, idx;
			if ( lstRegisteredLayers != null ) {
				last = lstRegisteredLayers.Count - 1;
				idx = first;
				if ( last >= idx ) {
					last++;
					do {
						layer = lstRegisteredLayers[idx] as DRAROVEL_RegistredLayer;
						if ( layer != null && Borland.Delphi.Units.System.CompareStrings(layer.DriverName, _driverName ) == 0 ) {
							layer.Priority = _priority;
						}
						idx++;
					} while (idx != last);
				}
				lstRegisteredLayers.Sort(CompareLayers);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Finalization() {
			ClearRegisteredLayers();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RunInitialization() {
		}
	}
}
