/*
 * Declares the native entry points of the ECW library for opening a file view, reading file and
 * view information, choosing bands and a window, reading lines as BGR triplets, closing views and
 * setting library options. It also holds the static fields and lazily created holders that the
 * rest of this partial class uses. The handle that ncsOpenFileView returns is the first argument
 * to every other view call. The static constructor resets the counters and forces the listed
 * runtime, VCL and GIS units to initialize in a fixed order. It then registers Finalization and
 * runs UnitInitialization.
 */
namespace LorlaRel.NDK.Units {
    using System ;
    using System.Runtime.CompilerServices ;
    using System.Runtime.InteropServices ;
    using System.Security ;
    using Borland.Vcl ;
    using Borland.Delphi ;
    using Gis.CoordinateLists ;
    using Gis.ProjectionLists ;

    public sealed partial class GisLayerECW {
		internal static nint HandleAlpha;
		/// <summary>
		/// InitCounter and LoadState are both set to zero by the static constructor before any
		/// dependent unit constructor is forced.
		/// </summary>
		internal static int InitCounter;
		internal static int LoadState;
		internal static DRAROVEL_LayerECW CachedLayer;
		internal static nint HandleBeta;
		internal static nint HandleGamma;
		internal static nint HandleDelta;
		internal static nint HandleEpsilon;
		internal static nint HandleZeta;
		internal static nint HandleEta;
		internal static nint HandleTheta;

		/// <summary>
		/// Returns an int status and writes the view handle to the out parameter. The callback is
		/// marshalled as a raw function pointer, so the delegate passed in must stay referenced for
		/// as long as native code may call it.
		/// </summary>
		[DllImport("NCSEcw.dll", EntryPoint="NCScbmOpenFileView", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl) ]
		[SuppressUnmanagedCodeSecurity()]
		public static extern int ncsOpenFileView(string _ecwFilePath, out nint _fileView, [MarshalAs(UnmanagedType.FunctionPtr)] T_CallBack _callBack);
		
		/// <summary>
		/// Writes a pointer to native memory, not a managed structure, so callers must read it
		/// through marshalling.
		/// </summary>
		[DllImport("NCSEcw.dll", EntryPoint="NCScbmGetViewFileInfo", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl) ]
		[SuppressUnmanagedCodeSecurity()]
		public static extern void ncsGetViewFileInfo(nint _fileView, out nint _fileViewInfo);

		[DllImport("NCSEcw.dll", EntryPoint="NCScbmGetViewInfo", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl) ]
		[SuppressUnmanagedCodeSecurity()]
		public static extern void ncsGetViewInfo(nint _fileView, out nint _fileViewInfo);
		
		/// <summary>
		/// Selects _nBands entries of _pBandList and the dataset window from (_nTopX,_nLeftY) to
		/// (_nBottomX,_nRightY), scaled to _nSizeX by _nSizeY output pixels. For example, a
		/// 1000x800 window shown at 250x200 is read at quarter scale.
		/// </summary>
		[DllImport("NCSEcw.dll", EntryPoint="NCScbmSetFileView", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl) ]
		[SuppressUnmanagedCodeSecurity()]
		public static extern int ncsSetFileView(nint _fileView, uint _nBands, uint[] _pBandList, uint _nTopX, uint _nLeftY, uint _nBottomX, uint _nRightY, uint _nSizeX, uint _nSizeY);

		/// <summary>
		/// Fills one output line per call, so a view of _nSizeY lines takes that many calls. The
		/// buffer needs three bytes per pixel, which is 750 bytes when _nSizeX is 250.
		/// </summary>
		[DllImport("NCSEcw.dll", EntryPoint="NCScbmReadViewLineBGR", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl) ]
		[SuppressUnmanagedCodeSecurity()]
		public static extern int ncsReadViewLineBGR(nint _fileView, nint _pRGBTriplets);

		[DllImport("NCSEcw.dll", EntryPoint="NCScbmCloseFileViewEx", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl) ]
		[SuppressUnmanagedCodeSecurity()]
		public static extern int ncsCloseFileView(nint _fileView, [DefaultParameterValue(false)] bool _forceFree) ;

		/// <summary>
		/// The mode and value are passed to the library unchanged, and an int status is returned.
		/// </summary>
		[DllImport("NCSEcw.dll", EntryPoint="NCSecwSetConfig", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl) ]
		[SuppressUnmanagedCodeSecurity()]
		public static extern int ncsSetConfig(int _mode, uint _inparam);

		internal static SharedState SharedStateHolder;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static SharedState GetSharedState() {
			if ( SharedStateHolder == null ) {
				SharedStateHolder = new SharedState();
			}
			return SharedStateHolder;
		}

		internal static ViewBuffer ViewBufferHolder;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ViewBuffer GetViewBuffer() {
			if ( ViewBufferHolder == null ) {
				ViewBufferHolder = new ViewBuffer();
			}
			return ViewBufferHolder;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static GisLayerECW() {
			Bootstrap.RuntimeInitializer.Initialize();
			// Calling this from inside the running static constructor returns at once on the same
			// thread and does not run the constructor twice.
			RuntimeHelpers.RunClassConstructor( typeof( GisLayerECW ).TypeHandle );
			InitCounter = 0;
			LoadState = 0;
			// Each type's class constructor runs at most once, so only types that have not yet
			// initialized are affected. For them, this list sets the order.
			RuntimeHelpers.RunClassConstructor( typeof( Borland.Delphi.Units.System ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( Interop.NativeMethods ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.SysUtils ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Classes ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDefs ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisResource ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisViewer ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerPixel ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Types ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Math ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisRegistredLayers ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsBase ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsSystems ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsFactory ).TypeHandle );
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisBaseObject ).TypeHandle );
			// Finalization is registered before UnitInitialization runs.
			Borland.Delphi.Units.System.AddFinalizeHandler( new _FinalizeHandler( Finalization ) );
			UnitInitialization();
		}
	}
}
