/*
 * Wraps one WmsService backend for a given viewer and layer, exposing its capability lists and
 * settings as read-only properties that are read fresh on each access. Load fills the service from
 * a request URL or a capabilities stream and hands it the password handler first. GetMap and
 * GetFeatureInfo build request parameters from the caller's arguments, predefined service values
 * and resource-string defaults, then ask the service for a stream. GetExtent and VerifySRS look up
 * a root-layer extent for a spatial reference. GetExtent also falls back to a computed extent that
 * it tries to convert through EPSG coordinate systems. Dispose frees the service once.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK.Units;
using FileWmsCore;
using Strings;


namespace LorlaRel.NDK {
    /// <summary>
    /// Every member that touches the service recasts Backend with `as WmsService` rather than
    /// keeping a typed field, so all of them rely on the constructor having stored a WmsService
    /// there.
    /// </summary>
    [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileWMS")]

	public class DRAROVEL_FileWMS : global::System.IDisposable

	{

		/// <summary>
		/// Class-reference metadata for DRAROVEL_FileWMS. The static constructor creates the single
		/// Instance, and CreateInstance builds a new object from a viewer and a layer.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class FileWmsClassInfo : global::Borland.Delphi.ComponentClassType
		{
			public static global::LorlaRel.NDK.DRAROVEL_FileWMS.FileWmsClassInfo Instance;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public FileWmsClassInfo(
				)
			{
				// The handle names the outer DRAROVEL_FileWMS type, so this class-reference
				// metadata describes the objects CreateInstance builds, not FileWmsClassInfo
				// itself.
				FInstanceTypeHandle = typeof(DRAROVEL_FileWMS).TypeHandle;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static FileWmsClassInfo(
				)
			{
                Instance = new global::LorlaRel.NDK.DRAROVEL_FileWMS.FileWmsClassInfo();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(
				[In] object _vwr,
				[In] object _layer
				)
			{
				// Both arguments go to the constructor as given; the viewer reaches the service
				// only if it is a DRAROVEL_Viewer.
				object result = new global::LorlaRel.NDK.DRAROVEL_FileWMS(
					_vwr,
					_layer);
				return result;
			}
		}

		/// <summary>
		/// This and the following static helpers take the class-reference object as Self and
		/// forward it to the matching TObjectHelper routine, giving class-level name, parent, type
		/// and method lookups without an instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4)]
		public static new global::System.String ClassName(
			FileWmsClassInfo Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4)]
		public static new global::System.Boolean ClassNameIs(
			FileWmsClassInfo Self,
			[In] global::System.String Name)
		{
			return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4)]
		[return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
		public static new global::Borland.Delphi.ComponentClassType ClassParent(
			FileWmsClassInfo Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4)]
		public static new global::System.Type ClassInfo(
			FileWmsClassInfo Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4)]
		public static new global::System.Boolean InheritsFrom(
			FileWmsClassInfo Self,
			global::Borland.Delphi.ComponentClassType AClass)
		{
			return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4)]
		public static new global::System.Reflection.MemberInfo MethodAddress(
			FileWmsClassInfo Self,
			[In] global::System.String AName)
		{
			return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4)]
		public static new global::System.String MethodName(
			FileWmsClassInfo Self,
			global::System.Reflection.MemberInfo ACode)
		{
			return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		/// <summary>
		/// Unlike the static helpers above, FieldAddress and Dispatch act on this instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public new object FieldAddress(
			[In] global::System.String AName)
		{
			return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public new void Dispatch(
			ref object Message)
		{
			global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Each read-only property below calls its getter on every access, so values reflect the
		/// current service state after the latest Load and nothing is cached here; Browsable(false)
		/// keeps them out of designer property lists.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public string LastUrl
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                  return getLastUrl();
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public TStrings ImageFormats
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                  return getImageFormats();
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public TStrings QueryableLayers
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                  return getQueryableLayers();
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public TStrings AllLayers
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                  return getAllLayers();
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public TStrings AllSRS
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                  return getAllSRS();
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public TStrings AllLayersCaptions
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                  return getAllLayersCaptions();
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public string SRS
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                  return getSRS();
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public string PredefinedVersion
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                  return getPredefinedVersion();
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public string PredefinedFormat
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                  return getPredefinedFormat();
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public string PredefinedStyles
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                  return getPredefinedStyles();
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public TStrings PredefinedLayers
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                  return getPredefinedLayers();
			}
		}

		/// <summary>
		/// Error is the one property backed by a field: it returns lastError, which only Load
		/// assigns, so before the first Load it is null.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public string Error
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                  return lastError;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public int MaxWidth
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                  return getMaxWidth();
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public int MaxHeight
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                  return getMaxHeight();
			}
		}

		/// <summary>
		/// Synchronized locks on the instance, so reading and replacing the handler from different
		/// threads cannot interleave.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public DRAROVEL_TemplateProducerEvent get_OnPassword(
			)
		{
			return passwordHandler;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPassword(
			DRAROVEL_TemplateProducerEvent Value)
		{
			passwordHandler = Value;
		}

		/// <summary>
		/// The event stores a single handler, not a chain: add overwrites any earlier one, and
		/// remove clears it only when the given delegate is the stored one, so removing a different
		/// handler leaves the current handler in place.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public event DRAROVEL_TemplateProducerEvent OnPassword
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				  set_OnPassword(value);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				  if (get_OnPassword() == value) set_OnPassword(null);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string getLastUrl(
			)
		{
			// The service value is read on each call, so it changes with whatever request the
			// service last fetched.
			return (Backend as WmsService).LastFetchUrl;
		}

		/// <summary>
		/// The list getters return, in order, the service's Styles, SupportedFormats, LayerIndex,
		/// LayerTitles and AllLayerNames; the Predefined string getters below return ImageFormat,
		/// MapStyles and Layers, and getPredefinedLayers returns LayerNames.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TStrings getQueryableLayers(
			)
		{
			global::Borland.Vcl.TStrings result = (Backend as WmsService).Styles;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TStrings getImageFormats(
			)
		{
			global::Borland.Vcl.TStrings result = (Backend as WmsService).SupportedFormats;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TStrings getAllLayers(
			)
		{
			global::Borland.Vcl.TStrings result = (Backend as WmsService).LayerIndex;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TStrings getAllLayersCaptions(
			)
		{
			global::Borland.Vcl.TStrings result = (Backend as WmsService).LayerTitles;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TStrings getAllSRS(
			)
		{
			global::Borland.Vcl.TStrings result = (Backend as WmsService).AllLayerNames;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string getPredefinedVersion(
			)
		{
			return (Backend as WmsService).ImageFormat;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string getPredefinedFormat(
			)
		{
			return (Backend as WmsService).MapStyles;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string getPredefinedStyles(
			)
		{
			return (Backend as WmsService).Layers;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TStrings getPredefinedLayers(
			)
		{
			global::Borland.Vcl.TStrings result = (Backend as WmsService).LayerNames;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string getSRS(
			)
		{
			// The result starts null and stays null on the one path that assigns nothing: an empty
			// DefaultTitle, a root layer present, and zero tags on it.
			global::System.String result = null;
			WmsService service = Backend as WmsService;
			// A non-empty DefaultTitle is returned unchanged; an empty one falls back to the root
			// layer's first tag, or to "" when there is no root layer at all.
			if (global::Borland.Delphi.Units.System.CompareStrings(service.DefaultTitle, "") == 0)
			{
				if (service.RootLayer != null)
				{
					if (service.RootLayer.Tags.Count > 0)
					{
						result = (Backend as WmsService).RootLayer.Tags.get_Strings(0);
					}
				}
				else
				{
					result = "";
				}
			}
			else
			{
				result = service.DefaultTitle;
			}
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal int getMaxWidth(
			)
		{
			// MaxWidth and MaxHeight pass the service's limits through unchanged.
			return (Backend as WmsService).MaxWidth;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal int getMaxHeight(
			)
		{
			return (Backend as WmsService).MaxHeight;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_FileWMS(
			[In] object _vwr,
			[In] object _layer
			)
		{
			// The raw arguments are kept in fields as well as handed to the service.
			viewer = _vwr;
			layer = _layer;
			// Backend is always a WmsService, and every member casts it back to that type. A
			// viewer that is not a DRAROVEL_Viewer reaches the service as null.
			Backend = new WmsService(viewer as DRAROVEL_Viewer, layer);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
            // The flag makes a second Dispose a no-op, so Backend is freed at most once; the field
            // itself still refers to the freed service afterwards.
            if (! (Disposed_))
			{
				global::Borland.Delphi.TObjectHelper.Free(Backend);
				Disposed_ = true;
			}
		}

        /// <summary>
        /// Typed as object but only ever assigned a WmsService, by the constructor.
        /// </summary>
        internal object Backend;
        internal System.String lastError;
        /// <summary>
        /// Delegates are immutable, so the service keeps the handler it received at the last Load;
        /// changing OnPassword later reaches the service only on the next Load.
        /// </summary>
        internal DRAROVEL_TemplateProducerEvent passwordHandler;
        internal object viewer;
        internal object layer;
        protected internal bool Disposed_;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Load(
			[In] global::System.String _path, 
			[In] global::Borland.Vcl.TStream _xml)
		{
			WmsService service = Backend as WmsService;
			// Both flags start false and are passed by reference to DetectProtocolFlags together
			// with the path.
			global::System.Boolean firstFlag = false;
			global::System.Boolean secondFlag = false;
			service.DetectProtocolFlags(
				_path,
				ref firstFlag,
				ref secondFlag);
			// The handler is handed over before parsing and loading, so it is in place while
			// LoadCapabilities runs.
			service.OnTemplateProduced = passwordHandler;
			// Without a stream the path is parsed as a request URL first, and LoadCapabilities is
			// then called with null; with a stream, the path is only used for flag detection.
			if (_xml == null)
			{
				service.ParseRequestUrl(_path);
			}
			service.LoadCapabilities(_xml);
			// After loading, Error reports the service's ServiceVersion value.
			lastError = service.ServiceVersion;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Write(
			)
		{
			WmsService service = Backend as WmsService;
			// Prints two resource-string headings, each followed by blank lines, before the layer
			// list.
			global::Borland.Delphi.TextOutput.Output.WriteWideString(ResourceStrings.ResolveString(582382), 0).WriteLn();
			global::Borland.Delphi.TextOutput.Output.WriteWideString("", 0).WriteLn();
			global::Borland.Delphi.TextOutput.Output.WriteWideString("", 0).WriteLn();
			global::Borland.Delphi.TextOutput.Output.WriteWideString(ResourceStrings.ResolveString(582408), 0).WriteLn();
			global::Borland.Delphi.TextOutput.Output.WriteWideString("", 0).WriteLn();
			// Walks LayerIndex in order and prints only the names IsLayerVisible accepts under the
			// root layer; an empty LayerIndex prints just the heading lines.
			for (global::System.Int32 i = 0; i <= service.LayerIndex.Count - 1; i++)
			{
				if (service.IsLayerVisible(service.RootLayer, service.LayerIndex.get_Strings(i)))
				{
					global::Borland.Delphi.TextOutput.Output.WriteWideString(service.LayerIndex.get_Strings(i), 0).WriteLn();
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void GetHierarchy(
			[In] global::Borland.Vcl.TStrings _hierarchy,
			[In] global::Borland.Vcl.TStrings _layers,
			[In] global::Borland.Vcl.TStrings _categories)
		{
            WmsService service = Backend as WmsService;
            // The caller owns all three lists; they go to CollectLayerMappings in the order
            // layers, hierarchy, categories, which is not this method's parameter order.
            service.CollectLayerMappings(service.RootLayer, _layers, _hierarchy, _categories);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TStream GetMap(
			[In] DRAROVEL_Extent _extent,
			[In] string _format,
			[In] string _srs,
			[In] int _width,
			[In] int _height,
			[In] TStrings _layers
			)
		{
			global::Borland.Vcl.TStream result = null;
			WmsService service = Backend as WmsService;
			global::System.String version, styles, layers, format, srs;
			// The version falls back to the service's ServiceUrl when ImageFormat is empty.
			if (global::Borland.Delphi.Units.System.CompareStrings(service.ImageFormat, "") != 0)
			{
				version = service.ImageFormat;
			}
			else
			{
				version = service.ServiceUrl;
			}
			// An empty _layers requests every name in AllLayers; _layers itself must not be null,
			// since Count is read directly.
			if (_layers.Count > 0)
			{
				layers = service.JoinLayerNames(_layers);
			}
			else
			{
				layers = service.JoinLayerNames(AllLayers);
			}
			// Styles get one resource-string entry per gap between selected layers: three layers
			// give two copies, and one or zero layers give "". The count uses _layers, not the
			// AllLayers fallback, so an empty selection yields empty styles.
			if (_layers.Count > 1)
			{
				styles = "";
				for (global::System.Int32 i = 1; i <= _layers.Count - 1; i++)
				{
					styles = styles + ResourceStrings.ResolveString(582446);
				}
			}
			else
			{
				styles = "";
			}
			// A non-empty PredefinedFormat, which is the service's MapStyles, overrides the
			// caller's format.
			if (global::Borland.Delphi.Units.System.CompareStrings(PredefinedFormat, "") != 0)
			{
				format = PredefinedFormat;
			}
			else
			{
				format = _format;
			}
			// The SRS comes from the caller's _srs, then the SRS property, then a resource-string
			// default when both are empty.
			if (global::Borland.Delphi.Units.System.CompareStrings(_srs, "") != 0)
			{
				srs = _srs;
			}
			else
			{
				srs = SRS;
			}
			if (global::Borland.Delphi.Units.System.CompareStrings(srs, "") == 0)
			{
				srs = ResourceStrings.ResolveString(582452);
			}
			// When service.Layers, the value PredefinedStyles returns, is non-empty, a fixed
			// resource string replaces the computed styles.
			if (global::Borland.Delphi.Units.System.CompareStrings(service.Layers, "") != 0)
			{
				result = service.GetMapStream(service.RequestUrl,
					version, _extent, format, srs, _width, _height, ResourceStrings.ResolveString(582474), layers);
			}
			else
			{
				result = service.GetMapStream(service.RequestUrl,
					version, _extent, format, srs, _width, _height, styles, layers);
			}
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TStream GetFeatureInfo(
			[In] DRAROVEL_Extent _extent,
			[In] string _format,
			[In] string _srs,
			[In] int _width,
			[In] int _height,
			[In] TStrings _layers,
			[In] string _infoFmt,
			[In] int _feaCnt,
			[In] int _i,
			[In] int _j)
		{
			WmsService service = Backend as WmsService;
			global::Borland.Vcl.TStream result = null;
			global::System.String vers, styles, format, srs, infoFmt;
			// Same version fallback as GetMap: ImageFormat, else ServiceUrl.
			if (global::Borland.Delphi.Units.System.CompareStrings(service.ImageFormat, "") != 0)
			{
				vers = service.ImageFormat;
			}
			else
			{
				vers = service.ServiceUrl;
			}
			// This join happens before the filtering below and goes into the styles position of
			// GetMapStreamExtended, so it still holds layers removed later and uses AllLayers when
			// _layers is empty.
			if (_layers.Count > 0)
			{
				styles = service.JoinLayerNames(_layers);
			}
			else
			{
				styles = service.JoinLayerNames(AllLayers);
			}
            {
				// Removes invisible layers from the caller's own _layers list, walking backward so
				// a Delete never shifts an entry not yet checked. The post-decrement test runs the
				// body from Count-1 down to 0: with three entries it checks 2, 1, then 0 and
				// stops.
				global::System.Int32 index = _layers.Count - 1;
				if (index >= 0)
				{
					do
					{
						if (!service.IsLayerVisible(service.RootLayer, _layers.get_Strings(index)))
						{
							_layers.Delete(index);
						}
					}
					while (index-- != 0);
				}
			}
			// Joined from the filtered list, so it is built from an empty list when none of the
			// selected layers is visible.
			global::System.String layers = service.JoinLayerNames(_layers);
			// Format and SRS follow the same priority as in GetMap, with this method's own
			// resource-string default for the SRS.
			if (global::Borland.Delphi.Units.System.CompareStrings(PredefinedFormat, "") != 0)
			{
				format = PredefinedFormat;
			}
			else
			{
				format = _format;
			}
			if (global::Borland.Delphi.Units.System.CompareStrings(_srs, "") != 0)
			{
				srs = _srs;
			}
			else
			{
				srs = SRS;
			}
			if (global::Borland.Delphi.Units.System.CompareStrings(srs, "") == 0)
			{
				srs = ResourceStrings.ResolveString(582480);
			}
			// An empty info format takes the first entry of service.SupportedCrs, which must then
			// hold at least one entry.
			if (global::Borland.Delphi.Units.System.CompareStrings(_infoFmt, "") == 0)
			{
				infoFmt = service.SupportedCrs.get_Strings(0);
			}
			else
			{
				infoFmt = _infoFmt;
			}
			// The feature count and the _i/_j values pass through unchanged.
			result = service.GetMapStreamExtended(service.RequestUrl,
				vers, _extent, format, srs, _width, _height, styles, layers, infoFmt, _feaCnt, _i, _j);
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_Extent GetExtent(
			[In] string _srs
			)
		{
			WmsService service = Backend as WmsService;
			DRAROVEL_Tokenizer tokenizer;
			DRAROVEL_CSCoordinateSystem cs, csW;
			DRAROVEL_Extent result;
			// When FindLayerExtent gives the no-world extent for this SRS, the method falls back
			// to ComputeLayerExtent on the root layer and tries to convert it; any other result is
			// returned as found.
			DRAROVEL_Extent ext = service.FindLayerExtent(service.RootLayer,
				_srs);
			if (GisDefs.GisIsNoWorld(ext))
			{
				ext = service.ComputeLayerExtent(service.RootLayer);
				tokenizer = new DRAROVEL_Tokenizer();
				try
				{
					// Splitting on ':' turns "EPSG:32633" into two tokens and only the second is
					// used: it picks EPSG 4326 when it equals a resource string, and is otherwise
					// read with StrToInt, giving ByEPSG(32633).
					tokenizer.Execute(_srs, new[] { ':' });
					if (tokenizer.Result.Count > 1)
					{
						try
						{
							if (global::Borland.Delphi.Units.System.CompareStrings(tokenizer.Result.get_Strings(1), ResourceStrings.ResolveString(582502)) == 0)
							{
								cs = DRAROVEL_CSFactory.ByEPSG(4326);
							}
							else
							{
								cs = DRAROVEL_CSFactory.ByEPSG(global::Borland.Vcl.Units.SysUtils.StrToInt(tokenizer.Result.get_Strings(1)));
							}
						}
						catch (global::System.Exception exc)
						{
							global::Borland.Delphi.Units.System.ExceptionObject = exc;
							cs = GisCsSystems.CSUnknownCoordinateSystem();
							global::Borland.Delphi.Units.System.ExceptionObject = null;
						}
					}
					else
					{
						// An SRS with no colon yields one token and so the unknown coordinate
						// system.
						cs = GisCsSystems.CSUnknownCoordinateSystem();
					}
				}
				finally
				{
					// The tokenizer is freed in finally, so it is released even if an exception
					// escapes the block.
					tokenizer.Free();
				}
				csW = DRAROVEL_CSFactory.ByEPSG(4326);
				// With an unknown system the computed extent is returned unconverted; otherwise
				// cs.ExtentFromCS gets the EPSG 4326 system and the extent, and a nonzero cs.Error
				// turns the result into the no-world extent.
				if (! (cs is DRAROVEL_CSUnknownCoordinateSystem))
				{
					ext = cs.ExtentFromCS(csW,
						ext);
					if (cs.Error != 0)
					{
						ext = GisDefs.GisNoWorld();
					}
				}
			}
			result = ext;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool VerifySRS(
			[In] string _srs
			)
		{
			WmsService service = Backend as WmsService;
			global::System.Boolean result;
			DRAROVEL_Extent ext = service.FindLayerExtent(service.RootLayer,
				_srs);
			// True exactly when the root layer yields a real extent for the SRS; unlike GetExtent
			// there is no computed fallback, so an SRS that GetExtent still resolves can give
			// false here.
			result = !GisDefs.GisIsNoWorld(ext);
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free(
			)
		{
			// Delphi-style release of this instance through TObjectHelper, next to Dispose.
			global::Borland.Delphi.TObjectHelper.Free(this);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
		public global::Borland.Delphi.ComponentClassType ClassType(
			)
		{
			// Returns the class reference for this instance through TObjectHelper, matching the
			// static class-level helpers above.
			return global::Borland.Delphi.TObjectHelper.ClassType(this);
		}
	}
}
