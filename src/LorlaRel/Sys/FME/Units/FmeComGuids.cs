/*
 * Holds the COM identifiers for the FME objects type library: one library id, 17 interface ids
 * (IID_) and 17 class ids (CLASS_), kept as static Guid fields. The static constructor fills all
 * of these fields by parsing strings resolved through Strings.ResourceStrings. GisLayerFME forces
 * this class's static constructor before it registers its layer. The constructor parses every GUID
 * first, then initializes the Delphi/VCL units it depends on, and calls Initialize last. The two
 * byte constants carry the library's major and minor version numbers.
 */
namespace LorlaRel.Sys.FME.Units {
    using System;
    using System.Drawing;
    using System.Runtime;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi;

    using Borland.Delphi.Units;
    
    public sealed class FmeComGuids {
        /// <summary>
        /// Declared const, so the values 1 and 0 are compiled into any code that reads them, and
        /// changing them needs those callers to be rebuilt.
        /// </summary>
        public const byte FMEOBJECTSLibMajorVersion = (1);

        public const byte FMEOBJECTSLibMinorVersion = (0);

        /// <summary>
        /// Every IID_IFMEOx field has a CLASS_FMEOx partner. Seven pairs sit side by side, but ten
        /// class ids are declared together in the trailing block, away from their interface ids.
        /// </summary>
        public static Guid LIBID_FMEOBJECTSLib;

        public static Guid IID_IFMEOStringArray;

        public static Guid CLASS_FMEOStringArray;

        public static Guid IID_IFMEOFeature;

        public static Guid CLASS_FMEOFeature;

        public static Guid IID_IFMEOFeatureVector;

        public static Guid IID_IFMEOPartIterator;

        public static Guid IID_IFMEOLogFile;

        public static Guid CLASS_FMEOLogFile;

        public static Guid IID_IFMEOPipeline;

        public static Guid CLASS_FMEOPipeline;

        public static Guid IID_IFMEOFactory;

        public static Guid IID_IFMEOReader;

        public static Guid CLASS_FMEOReader;

        public static Guid IID_IFMEOWriter;

        public static Guid CLASS_FMEOWriter;

        public static Guid IID_IFMEOSession;

        public static Guid CLASS_FMEOSession;

        public static Guid IID_IFMEODialog;

        public static Guid IID_IFMEOCoordSysManager;

        public static Guid IID_IFMEOSpatialIndex;

        public static Guid IID_IFMEORectangleVector;

        public static Guid IID_IFMEORectangle;

        public static Guid IID_IFMEOFeatureVectorOnDisk;

        public static Guid IID_IFMEOPersistentCache;

        /// <summary>
        /// The trailing class-id block, from CLASS_FMEOFeatureVector to CLASS_FMEOPartIterator,
        /// does not follow the order of the interface ids above. Match fields by name, not by
        /// position.
        /// </summary>
        public static Guid CLASS_FMEOFeatureVector;

        public static Guid CLASS_FMEODialog;

        public static Guid CLASS_FMEOCoordSysManager;

        public static Guid CLASS_FMEOFactory;

        public static Guid CLASS_FMEOSpatialIndex;

        public static Guid CLASS_FMEORectangle;

        public static Guid CLASS_FMEORectangleVector;

        public static Guid CLASS_FMEOFeatureVectorOnDisk;

        public static Guid CLASS_FMEOPersistentCache;

        public static Guid CLASS_FMEOPartIterator;
        
        /// <summary>
        /// Runs on the first read of any field here or the first call to Initialize, so callers
        /// outside this constructor only see fields after all 35 assignments have completed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] static FmeComGuids() {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(FmeComGuids).TypeHandle);
            // Each field is built by resolving a numeric resource id through
            // Strings.ResourceStrings and parsing the text with the Guid(string) constructor. The
            // ids step by 80, from 762196 to 764916, giving (764916 − 762196) / 80 + 1 = 35 ids,
            // one per field in declaration order. A text that is not a valid GUID makes Guid throw
            // FormatException, which skips the remaining assignments and makes the class fail with
            // TypeInitializationException on every later access.
            FmeComGuids.LIBID_FMEOBJECTSLib = new Guid(Strings.ResourceStrings.ResolveString(762196));
            FmeComGuids.IID_IFMEOStringArray = new Guid(Strings.ResourceStrings.ResolveString(762276));
            FmeComGuids.CLASS_FMEOStringArray = new Guid(Strings.ResourceStrings.ResolveString(762356));
            FmeComGuids.IID_IFMEOFeature = new Guid(Strings.ResourceStrings.ResolveString(762436));
            FmeComGuids.CLASS_FMEOFeature = new Guid(Strings.ResourceStrings.ResolveString(762516));
            FmeComGuids.IID_IFMEOFeatureVector = new Guid(Strings.ResourceStrings.ResolveString(762596));
            FmeComGuids.IID_IFMEOPartIterator = new Guid(Strings.ResourceStrings.ResolveString(762676));
            FmeComGuids.IID_IFMEOLogFile = new Guid(Strings.ResourceStrings.ResolveString(762756));
            FmeComGuids.CLASS_FMEOLogFile = new Guid(Strings.ResourceStrings.ResolveString(762836));
            FmeComGuids.IID_IFMEOPipeline = new Guid(Strings.ResourceStrings.ResolveString(762916));
            FmeComGuids.CLASS_FMEOPipeline = new Guid(Strings.ResourceStrings.ResolveString(762996));
            FmeComGuids.IID_IFMEOFactory = new Guid(Strings.ResourceStrings.ResolveString(763076));
            FmeComGuids.IID_IFMEOReader = new Guid(Strings.ResourceStrings.ResolveString(763156));
            FmeComGuids.CLASS_FMEOReader = new Guid(Strings.ResourceStrings.ResolveString(763236));
            FmeComGuids.IID_IFMEOWriter = new Guid(Strings.ResourceStrings.ResolveString(763316));
            FmeComGuids.CLASS_FMEOWriter = new Guid(Strings.ResourceStrings.ResolveString(763396));
            FmeComGuids.IID_IFMEOSession = new Guid(Strings.ResourceStrings.ResolveString(763476));
            FmeComGuids.CLASS_FMEOSession = new Guid(Strings.ResourceStrings.ResolveString(763556));
            FmeComGuids.IID_IFMEODialog = new Guid(Strings.ResourceStrings.ResolveString(763636));
            FmeComGuids.IID_IFMEOCoordSysManager = new Guid(Strings.ResourceStrings.ResolveString(763716));
            FmeComGuids.IID_IFMEOSpatialIndex = new Guid(Strings.ResourceStrings.ResolveString(763796));
            FmeComGuids.IID_IFMEORectangleVector = new Guid(Strings.ResourceStrings.ResolveString(763876));
            FmeComGuids.IID_IFMEORectangle = new Guid(Strings.ResourceStrings.ResolveString(763956));
            FmeComGuids.IID_IFMEOFeatureVectorOnDisk = new Guid(Strings.ResourceStrings.ResolveString(764036));
            FmeComGuids.IID_IFMEOPersistentCache = new Guid(Strings.ResourceStrings.ResolveString(764116));
            FmeComGuids.CLASS_FMEOFeatureVector = new Guid(Strings.ResourceStrings.ResolveString(764196));
            FmeComGuids.CLASS_FMEODialog = new Guid(Strings.ResourceStrings.ResolveString(764276));
            FmeComGuids.CLASS_FMEOCoordSysManager = new Guid(Strings.ResourceStrings.ResolveString(764356));
            FmeComGuids.CLASS_FMEOFactory = new Guid(Strings.ResourceStrings.ResolveString(764436));
            FmeComGuids.CLASS_FMEOSpatialIndex = new Guid(Strings.ResourceStrings.ResolveString(764516));
            FmeComGuids.CLASS_FMEORectangle = new Guid(Strings.ResourceStrings.ResolveString(764596));
            FmeComGuids.CLASS_FMEORectangleVector = new Guid(Strings.ResourceStrings.ResolveString(764676));
            FmeComGuids.CLASS_FMEOFeatureVectorOnDisk = new Guid(Strings.ResourceStrings.ResolveString(764756));
            FmeComGuids.CLASS_FMEOPersistentCache = new Guid(Strings.ResourceStrings.ResolveString(764836));
            FmeComGuids.CLASS_FMEOPartIterator = new Guid(Strings.ResourceStrings.ResolveString(764916));
            // The dependent units are initialized only after all 35 GUIDs are set. An exception
            // from one of them still fails FmeComGuids' initialization, even though every GUID has
            // already been parsed.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            // Runs last, once both the GUID fields and the dependent units are initialized.
            Initialize();
        }

        /// <summary>
        /// Public, so calling it from outside is one way to force the static constructor above to
        /// run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void Initialize() {
        }
    }
}
