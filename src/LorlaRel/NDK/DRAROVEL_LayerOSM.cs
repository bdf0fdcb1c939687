/*
 * Loads an XML file at Path into an in-memory vector layer by handing a SAX parser a handler built
 * around this layer. setUp drives the load: it creates a temporary file stream, adds a numeric
 * field, parses the file, and turns any parse failure into an EGIS_Exception. It then always frees
 * the temporary stream, ends the viewer's busy state and drops the collected attribute pairs. The
 * internal fields hold parse state that the handler shares with the layer, and the internal
 * methods below build shapes and attributes from that state.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerOSM")]
	/// <summary>
	///   Open Street Map layer.
	/// </summary>
	public class DRAROVEL_LayerOSM : DRAROVEL_LayerVector
	{
		/// <summary>
		/// Backs AdditionalNodes; the constructor sets it to true.
		/// </summary>
		internal bool additionalNodesEnabled;
		internal bool isReady;
		/// <summary>
		/// True only while the parse pass that runs when a Viewer is assigned is in progress; the
		/// finally block clears it even if that parse throws.
		/// </summary>
		internal bool isParsingWithViewer;
		internal string pendingText;
		internal string pendingMessage;
		internal UInt32 featureCounter;
		internal UInt32 indexCounter;
		/// <summary>
		/// Declared as Object but always used as DRAROVEL_XML; the constructor creates it and
		/// doDestroy frees it.
		/// </summary>
		internal Object xmlReader;
		/// <summary>
		/// Rows of [name, value]; null means no pairs, and setUp resets it to null when it
		/// finishes.
		/// </summary>
		internal string[][] attributePairs;
		internal DRAROVEL_Shape currentShape;
		internal DRAROVEL_Point lastPoint;
		internal Int64 pointCount;
		internal Int64 partCount;
		/// <summary>
		/// Exists only while setUp runs: it is created at the start and freed in the finally block.
		/// </summary>
		internal DRAROVEL_TemporaryFileStream tempStream;
		internal byte[] pointBuffer;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CreateArcShape([In]Int64 a)
		{
			// Makes a new shape the current one, locked for projection, cleared, with one empty
			// part opened, and stores the id a in its field.
			currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
			currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
			currentShape.Reset();
			currentShape.AddPart();
			currentShape.SetField(Strings.ResourceStrings.ResolveString(331946), a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CreatePolygonShape([In]Int64 a)
		{
			// Same steps as CreateArcShape; only the name of the field that receives the id
			// differs.
			currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
			currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
			currentShape.Reset();
			currentShape.AddPart();
			currentShape.SetField(Strings.ResourceStrings.ResolveString(331954), a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetShapeAttribute([In]string a, [In]string b, [In]DRAROVEL_Shape c)
		{
			// A null shape or an empty value leaves everything unchanged; a field missing from the
			// layer is first added as a string field of width 1, so fields appear when their first
			// non-empty value arrives.
			if (c != null)
			{
				string name = a;
				string value = b;
				if (Borland.Delphi.Units.System.CompareStrings(value, "") != 0)
				{
					int fieldIndex = FindField(name);
					if (fieldIndex == -1)
					{
						AddFieldInternal(name, DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
					}
					c.SetField(name, value);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AddAttributePair([In]string a, [In]string b,
			[In, DefaultParameterValue(false)] bool c)
		{
			// A pair is kept only when the name is non-empty and either the value is non-empty or
			// c is true. For example, ("k","") is dropped, ("k","",true) is kept, and ("","v") is
			// dropped.
			if (((Borland.Delphi.Units.System.CompareStrings(b, "") != 0) | c) &&
				(Borland.Delphi.Units.System.CompareStrings(a, "") != 0))
			{
				// x is the current count; a new array one row longer is made, the existing rows
				// are copied into it, and the new pair fills row x.
				int x = attributePairs != null ? attributePairs.Length : 0;
				string[][] resized = new string[x + 1][];
				if (attributePairs != null)
				{
					Array.Copy(attributePairs, resized, x);
				}
				resized[x] = new string[2];
				attributePairs = resized;
				attributePairs[x][0] = a;
				attributePairs[x][1] = b;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override unsafe void setUp()
		{
			base.setUp();

			// The stream's temporary file name is derived from Path.
			tempStream = new DRAROVEL_TemporaryFileStream(Path);

			Array.Resize(ref pointBuffer, sizeof(DRAROVEL_Point));

			SupportedShapes = DRAROVEL_ShapeSet.gisShapeTypePoint | DRAROVEL_ShapeSet.gisShapeTypeMultiPoint |
				DRAROVEL_ShapeSet.gisShapeTypeArc;

			// Numeric field of width 10 with no decimals, added before parsing.
			AddFieldInternal(Strings.ResourceStrings.ResolveString(331962), DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);

			// Paired with BusyRelease in the finally block, so the busy state ends on success or
			// error.
			if (Viewer != null)
			{
				Viewer.BusyPrepare(this,
					Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_READ, new object[] { Name }));
			}
			try
			{
				// An empty Path skips parsing entirely, but the layer still gets FFileInfo and the
				// cleanup below.
				if (Borland.Delphi.Units.System.CompareStrings(Path, "") != 0)
				{
					try
					{
						if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path))
						{
							if (Viewer != null)
							{
                                try
                                {
                                    isParsingWithViewer = true;
                                    ((DRAROVEL_XML)xmlReader).SAX.parseURL(Path);
                                }
                                finally
                                {
                                    isParsingWithViewer = false;
                                };

							}
							((DRAROVEL_XML)xmlReader).SAX.parseURL(Path);
						}
					}
					catch (Exception e)
					{
						Borland.Delphi.Units.System.ExceptionObject = e;
						Exception error = e;
						if (Borland.Delphi.Units.System.CompareStrings(((DRAROVEL_XML)xmlReader).ErrorMessage, "") != 0)
						{
							throw new EGIS_Exception(
								LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_TXTFILESTRUCT +
                                Strings.ResourceStrings.ResolveString(331970) +
								((DRAROVEL_XML)xmlReader).ErrorMessage, Path, ((DRAROVEL_XML)xmlReader).ErrorLine);
						}
						else
						{
							throw new EGIS_Exception(
								LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT +
                                Strings.ResourceStrings.ResolveString(331978) +
								error.Message, Path, 0);
						}
					}
				}
				// FAge is updated only for an existing file.
				if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path))
				{
					FAge = LorlaRel.NDK.Units.GisDefs.GisFileAge(Path);
				}
				FFileInfo = Strings.ResourceStrings.ResolveString(331986);
			}
			finally
			{
				Object stream = tempStream; LorlaRel.NDK.Units.GisDefs.FreeObject(ref stream); tempStream = stream as DRAROVEL_TemporaryFileStream;

				if (Viewer != null)
				{
					Viewer.BusyRelease(this);
				}

				// A freshly loaded layer starts unmodified.
				FIsModified = false;

				attributePairs = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setCS([In]DRAROVEL_CSCoordinateSystem _value) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doDestroy()
		{
			// The reader is released before the base teardown runs.
			Object reader = xmlReader; LorlaRel.NDK.Units.GisDefs.FreeObject(ref reader); xmlReader = reader;

			base.doDestroy();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerOSM()
			: base()
		{
            Bootstrap.RuntimeInitializer.Initialize();

			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent |
				DRAROVEL_LayerSubType.gisLayerSubTypeExportable |
				DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
			currentShape = null;
			attributePairs = null;
			featureCounter = 0;
			indexCounter = 0;
			additionalNodesEnabled = true;
			isParsingWithViewer = false;
			isReady = false;
			// The handler receives this layer so that it can reach the layer while parsing.
			xmlReader = new DRAROVEL_XML(new App.OsmImport.OsmSaxHandler(this));
			// EPSG 4326 is geographic WGS 84 latitude/longitude.
			FCS = DRAROVEL_CSFactory.ByEPSG(4326);
		}

		[Browsable(false)]
		public bool AdditionalNodes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return additionalNodesEnabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				additionalNodesEnabled = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerOSM()
        {
            Bootstrap.RuntimeInitializer.Initialize();

			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerOSM).TypeHandle);
		}

		[CLSCompliant(false), ComVisible(false)]
		public class OsmLayerClass : DRAROVEL_LayerVector.LayerVectorClass
		{
			public static DRAROVEL_LayerOSM.OsmLayerClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OsmLayerClass()
			{
                Bootstrap.RuntimeInitializer.Initialize();

				FInstanceTypeHandle = typeof(DRAROVEL_LayerOSM).TypeHandle;
				FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static OsmLayerClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();

				Instance = new DRAROVEL_LayerOSM.OsmLayerClass();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerOSM).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateInstance()
			{
				Object result = new DRAROVEL_LayerOSM();
				return result;
			}
		}
	}
}
