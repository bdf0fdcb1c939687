/*
 * Reads and writes fixed-size TIFF directory entries and GeoTIFF key entries through a VCL stream,
 * swaps the byte order of 16- and 32-bit integers, and registers several raster and vector layer
 * classes with the layer registry. Each layer class's static constructor first runs the runtime
 * initializer, then forces the static constructors of the units it depends on in a fixed order,
 * and only then calls its registration method, so registration happens the first time the class is
 * touched. Registration either hands a class reference to a unit's SelfRegisterLayer or calls
 * GisRegistredLayers.RegisterLayer directly with resolved resource strings and grid, local,
 * read-only, enabled settings. The stream helpers return the summed byte counts so callers can
 * check for short reads or writes.
 */
namespace LorlaRel.NDK.Units { 
public sealed partial class GisFileTIFF
	{
/// <summary>
/// Reads one 12-byte directory entry field by field in on-disk order (tag 2, type 2, count 4, value
/// 4) and returns the sum of the counts TStream.Read reports, so a complete read returns 12 and
/// anything smaller means the stream ran out. No byte swapping happens here, so the fields hold the
/// bytes exactly as stored.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static int ReadFT(Borland.Vcl.TStream _stream, ref DRAROVEL_FileTIFF_Tag _ft)
{
  return _stream.Read(ref _ft.Tag, 2) + _stream.Read(ref _ft.VarType, 2) + _stream.Read(ref _ft.Count, 4) + _stream.Read(ref _ft.Value, 4);
}

/// <summary>
/// Same as ReadFT but for the 20-byte entry of the 64-bit (BigTIFF) layout: tag 2, type 2, count 8,
/// value 8, so a complete read returns 20. Changing any width or the order would shift every later
/// field.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static int ReadFT64(Borland.Vcl.TStream _stream, ref DRAROVEL_FileTIFF_Tag64 _ft)
{
  return _stream.Read(ref _ft.Tag, 2) + _stream.Read(ref _ft.VarType, 2) + _stream.Read(ref _ft.Count, 8) + _stream.Read(ref _ft.Value, 8);
}

/// <summary>
/// Writes the four fields of a 12-byte entry in the same order and widths that ReadFT reads, so an
/// entry written here reads back unchanged; the return value is the summed write count, 12 on
/// success. Values go out as held in memory, so any byte-order conversion has to be done by the
/// caller beforehand.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static int WriteFT(Borland.Vcl.TStream _stream, ref DRAROVEL_FileTIFF_Tag _ft)
{
  return _stream.Write(_ft.Tag, 2) + _stream.Write(_ft.VarType, 2) + _stream.Write(_ft.Count, 4) + _stream.Write(_ft.Value, 4);
}

/// <summary>
/// Reads one GeoTIFF key entry as 2 + 2 + 4 + 4 bytes into KeyID, TIFFTagLocation, Count and
/// Value_Offset, returning the total bytes read, 12 when the stream had enough data.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static int ReadFTG(Borland.Vcl.TStream _stream, ref DRAROVEL_FileTIFF_TagGeo _ftg)
{
  return _stream.Read(ref _ftg.KeyID, 2) + _stream.Read(ref _ftg.TIFFTagLocation, 2) + _stream.Read(ref _ftg.Count, 4) + _stream.Read(ref _ftg.Value_Offset, 4);
}

/// <summary>
/// Mirror of ReadFTG: writes the same four fields with the same widths and order, returning the
/// summed byte count, 12 on success.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static int WriteFTG(Borland.Vcl.TStream _stream, ref DRAROVEL_FileTIFF_TagGeo _ftg)
{
  return _stream.Write(_ftg.KeyID, 2) + _stream.Write(_ftg.TIFFTagLocation, 2) + _stream.Write(_ftg.Count, 4) + _stream.Write(_ftg.Value_Offset, 4);
}

/// <summary>
/// Has an empty body, so calling it has no effect.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void ReservedNoOp(){
}

	}
/// <summary>
/// Holds the static setup for the ADF layer: two 16-element tables and a static constructor that
/// prepares dependencies and then registers the layer.
/// </summary>
public sealed class GisLayerADF
	{
/// <summary>
/// Sixteen bytes, all given the same value by the static constructor.
/// </summary>
internal static byte[] FillPattern;
/// <summary>
/// Sixteen integers, all zero after the static constructor allocates the array.
/// </summary>
internal static int[] FillValues;
/// <summary>
/// Runs once per type: the runtime initializer first, then the own-type and dependency
/// constructors, then the tables, then registration. Registration is last so every unit it may use
/// is already initialized.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static GisLayerADF()
{
  Bootstrap.RuntimeInitializer.Initialize();
  // While this static constructor is already running on the same thread, the CLR does not start it
  // again, so this call returns without re-entering.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerADF).TypeHandle);
  FillPattern = new byte[] { 51, 51, 51, 51, 51, 51, 51, 51, 51, 51, 51, 51, 51, 51, 51, 51 };
  FillValues = new int[16];
  // Forces the static constructors of the listed units in this order; moving RegisterAdfLayer
  // above these calls could run registration against units whose static state is not yet set.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileTIFF).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
  // Registration happens here, inside the static constructor, so it occurs once per process and
  // only after the first access to GisLayerADF.
  RegisterAdfLayer();
}

/// <summary>
/// Passes the ADF unit's class-reference Instance to that unit's SelfRegisterLayer; any
/// registration details live in that call.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RegisterAdfLayer(){
Unit_GisLayerADF.SelfRegisterLayer(Unit_GisLayerADF.LayerMetaclass.Instance);
}
	}
/// <summary>
/// Static setup for the BT layer; follows the same initialize, force dependencies, then register
/// sequence as the other layer classes here.
/// </summary>
public sealed class GisLayerBT
	{
/// <summary>
/// The dependency list includes the coordinate-system units GisCsBase, GisCsSystems and
/// GisCsProjections, which are forced before RegisterBtLayer runs.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static GisLayerBT()
{
  Bootstrap.RuntimeInitializer.Initialize();
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerBT).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsProjections).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
  // Last step, so every listed dependency has completed its static constructor before the layer is
  // registered.
  RegisterBtLayer();
}

/// <summary>
/// Hands the BT unit's UnitClassRef.Instance to its SelfRegisterLayer, in the same way as the ADF
/// and SDTS registrations.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RegisterBtLayer(){
Unit_GisLayerBT.SelfRegisterLayer(Unit_GisLayerBT.UnitClassRef.Instance);
}
	}
/// <summary>
/// Static setup for the DTED layer, with a read-only table of three sizes and a direct registry
/// call.
/// </summary>
public sealed class GisLayerDTED
	{
/// <summary>
/// Three integer sizes, the first two equal; readonly, so it can only be assigned in the static
/// constructor and stays fixed afterwards.
/// </summary>
internal static readonly int[] RecordSizes;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static GisLayerDTED()
{
  Bootstrap.RuntimeInitializer.Initialize();
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerDTED).TypeHandle);
  // Assigned before the dependency constructors run, so the table is already filled if any of them
  // reads it during initialization.
  RecordSizes = new int[] { 2414, 2414, 7214 };
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
  // Registration runs after GisRegistredLayers and the other listed units have been initialized.
  RegisterDtedLayer();
}

/// <summary>
/// Gathers the registration arguments into locals and passes them to
/// GisRegistredLayers.RegisterLayer: the DTED class info, grid layer type, local format, read-only
/// operations and enabled = true.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RegisterDtedLayer(){
DRAROVEL_LayerAbstract.LayerAbstractClassInfo layerClass;
DRAROVEL_RegisteredLayerType layerType;
DRAROVEL_RegisteredFormatType formatType;
DRAROVEL_RegisteredOperations operations;
bool enabled;

layerClass = DRAROVEL_LayerDTED.LayerDTEDClass.Instance387;
layerType = DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeGrid;
formatType = DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal;
operations = DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead;
enabled = true;
// Argument order is two resolved resource strings, the layer class, a third resolved resource
// string, then type, format, operations and the enabled flag; the resource identifiers differ per
// layer, so each registration gets its own strings.
GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(761894), Strings.ResourceStrings.ResolveString(761912), layerClass, Strings.ResourceStrings.ResolveString(761976), layerType, formatType, operations, enabled);
}
	}
/// <summary>
/// Static setup for the FLT layer; its static constructor forces dependencies and then registers
/// the layer through RegisterFltLayer.
/// </summary>
public sealed class GisLayerFLT
	{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static GisLayerFLT()
{
  Bootstrap.RuntimeInitializer.Initialize();
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerFLT).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
  // Registration comes after all forced constructors so the registry and stream units are ready.
  RegisterFltLayer();
}

/// <summary>
/// Same registration shape as DTED and DEM: FLT class factory instance, grid type, local format,
/// read-only operations, enabled.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RegisterFltLayer(){
DRAROVEL_LayerAbstract.LayerAbstractClassInfo layerClass;
DRAROVEL_RegisteredLayerType layerType;
DRAROVEL_RegisteredFormatType formatType;
DRAROVEL_RegisteredOperations operations;
bool enabled;

layerClass = DRAROVEL_LayerFLT.LayerFactory.Instance389;
layerType = DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeGrid;
formatType = DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal;
operations = DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead;
enabled = true;
// Passes three resolved resource strings, different from the other layers' identifiers, alongside
// the class and the settings chosen above.
GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(762008), Strings.ResourceStrings.ResolveString(762024), layerClass, Strings.ResourceStrings.ResolveString(762064), layerType, formatType, operations, enabled);
}
	}
/// <summary>
/// Holds byte-order helpers used with SDTS data; its static constructor only forces dependencies
/// and ends with a call to the empty ReservedNoOp.
/// </summary>
public sealed class GisFileSDTS
	{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static GisFileSDTS()
{
  Bootstrap.RuntimeInitializer.Initialize();
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileSDTS).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFile8211).TypeHandle);
  // Calls the empty method below, so nothing is registered by this static constructor.
  ReservedNoOp();
}

/// <summary>
/// Swaps the two bytes of a 16-bit value: the low byte moves up by 8 and the high byte down by 8.
/// Example: 0x1234 gives 0x3400 | 0x12 = 0x3412. A negative input is sign-extended to int, but the
/// masks keep only the low 16 bits, so -2 (0xFFFE) becomes 0xFEFF, which the cast turns into -257.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static short SwapInt16([System.Runtime.InteropServices.In] short a)
{
  return (short) (((a & byte.MaxValue) << 8) | ((a & 65280) >> 8));
}

/// <summary>
/// Reverses the four bytes of a 32-bit value, so 0x12345678 becomes 0x78563412. The top byte is
/// masked and cast to uint before the right shift so the shift is logical; 0x80000000 therefore
/// yields 0x00000080 instead of a sign-filled value.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int SwapInt32([System.Runtime.InteropServices.In] int a)
{
  return (a & byte.MaxValue) << 24 | (a & 65280) << 8 | (a & 16711680) >> 8 | (int) ((uint) (a & -16777216) >> 24);
}

/// <summary>
/// Builds an int from four bytes starting at offset b, with a[b] as the most significant byte.
/// Bytes 00 00 01 02 give 258, and FF FF FF FE give -2 because a[b] &lt;&lt; 24 lands in the sign
/// bit. b + 3 must be inside the array or the indexing throws IndexOutOfRangeException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int ReadBigEndianInt32([System.Runtime.InteropServices.In] byte[] a, [System.Runtime.InteropServices.In] int b)
{
  return a[3 + b] | a[2 + b] << 8 | a[1 + b] << 16 | a[0 + b] << 24;
}

/// <summary>
/// Empty body; called only at the end of GisFileSDTS's static constructor, where it has no effect.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void ReservedNoOp(){
}
	}
/// <summary>
/// Static setup for the SDTS layer; besides the pixel units it forces GisLayerVector, GisFileSDTS
/// and GisFile8211 before registration.
/// </summary>
public sealed class GisLayerSDTS
	{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static GisLayerSDTS()
{
  Bootstrap.RuntimeInitializer.Initialize();
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerSDTS).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
  // GisFileSDTS and GisFile8211 are forced here, so their static constructors finish before
  // RegisterSdtsLayer runs.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileSDTS).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFile8211).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsProjections).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
  RegisterSdtsLayer();
}

/// <summary>
/// Passes the SDTS unit's SdtsLayerUnitClass.Instance to that unit's SelfRegisterLayer.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RegisterSdtsLayer(){
Unit_GisLayerSDTS.SelfRegisterLayer(Unit_GisLayerSDTS.SdtsLayerUnitClass.Instance);
}
	}
/// <summary>
/// Static setup for the DEM layer; it forces dependencies, including GisBaseObject and the
/// coordinate-system units, and then registers the layer.
/// </summary>
public sealed class GisLayerDEM
	{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static GisLayerDEM()
{
  Bootstrap.RuntimeInitializer.Initialize();
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerDEM).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsProjections).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
  // Registration is the last step, after every listed unit's static constructor has completed.
  RegisterDemLayer();
}

/// <summary>
/// Registers the DEM class factory instance as a grid layer with local format, read-only operations
/// and enabled = true, using the same argument order as the DTED and FLT registrations.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RegisterDemLayer(){
DRAROVEL_LayerAbstract.LayerAbstractClassInfo layerClass;
DRAROVEL_RegisteredLayerType layerType;
DRAROVEL_RegisteredFormatType formatType;
DRAROVEL_RegisteredOperations operations;
bool enabled;

layerClass = DRAROVEL_LayerDEM.DemLayerFactory.Instance386;
layerType = DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeGrid;
formatType = DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal;
operations = DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead;
enabled = true;
// Three resource strings are resolved at registration time and passed in the same positions as in
// the other direct RegisterLayer calls.
GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(762076), Strings.ResourceStrings.ResolveString(762092), layerClass, Strings.ResourceStrings.ResolveString(762184), layerType, formatType, operations, enabled);
}
	}
}
