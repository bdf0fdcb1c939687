using System;
using System.Drawing;
using Borland.Delphi;

namespace LorlaRel.NDK
{
    /// <summary>
    /// GPX data type.
    /// </summary>
    public enum DRAROVEL_LayerGPXDataType2 : byte
    {
        /// <summary>
        /// Waypoints.
        /// </summary>
        gisLayerGPXDataTypeWPT = 0,

        /// <summary>
        /// Routes.
        /// </summary>
        gisLayerGPXDataTypeRTE = 1,

        /// <summary>
        /// Tracks.
        /// </summary>
        gisLayerGPXDataTypeTRK = 2,
    }

    /// <summary>
    /// Layer subtype.
    /// </summary>
    public enum DRAROVEL_LayerSubType2 : byte
    {
        /// <summary>
        /// Persistent layer.
        /// </summary>
        gisLayerSubTypePersistent = 0,

        /// <summary>
        /// Exportable layer.
        /// </summary>
        gisLayerSubTypeExportable = 1,

        /// <summary>
        /// In-memory layer.
        /// </summary>
        gisLayerSubTypeInMemory = 2,
    }

    /// <summary>
    /// Definition of synchronization event for various actions associated
    /// with proper paint mechanism.
    /// </summary>
    public interface IGIS_Subscribe
    {
        /// <summary>
        /// Called after everything was painted.
        /// Note: _graphics can be disposed after the call.
        /// </summary>
        /// <param name="_graphics">
        /// graphics object
        /// </param>
        void SubscribedAfterPaint(System.Drawing.Graphics _graphics);
    
        /// <summary>
        /// Called after everything was painted.
        /// </summary>
        void SubscribedAfterPaint();
    
        /// <summary>
        /// Called when subscribe is to be destroyed.
        /// </summary>
        void SubscribedDestroy();
    
        /// <summary>
        /// Called when an overlapped display control is whole or partially hidden.
        /// </summary>
        void SubscribedOverlappedHide();
    
        /// <summary>
        /// Called when an overlapped display control is again shown.
        /// </summary>
        void SubscribedOverlappedUnhide();
    }
    
    /// <summary>
    /// Offers various possibilities to associate different
    /// data sources with the records in GIS DataBase.
    /// </summary>
    /// <param name="_match">
    /// found street name
    /// </param>
    /// <param name="_houseNumber">
    /// found house number
    /// </param>
    /// <returns>
    /// true if match was approved; false if should be
    /// treated as bad match and another might be verified;
    /// </returns>
    public delegate bool DRAROVEL_AddressEvent( string _match,
                                            string _houseNumber
                                          );
    
    /// <summary>
    /// The style of a painted area.
    /// </summary>
    public enum DRAROVEL_BrushStyle : byte
    {
        /// <summary>
        /// Solid fill.
        /// </summary>
        gisBsSolid = 0,
        
        /// <summary>
        /// No fill.
        /// </summary>
        gisBsClear = 1,
        
        /// <summary>
        /// Horizontal lines fill.
        /// </summary>
        gisBsHorizontal = 2,
        
        /// <summary>
        /// Vertical lines fill.
        /// </summary>
        gisBsVertical = 3,
        
        /// <summary>
        /// Forward diagonal fill.
        /// </summary>
        gisBsFDiagonal = 4,
        
        /// <summary>
        /// Backward diagonal fill.
        /// </summary>
        gisBsBDiagonal = 5,
        
        /// <summary>
        /// Horizontal and vertical lines fll.
        /// </summary>
        gisBsCross = 6,
        
        /// <summary>
        /// Forward and backward diagonal lines fill.
        /// </summary>
        gisBsDiagCross = 7
    }
    
    /// <summary>
    /// Offers various possibilities how painting of records be interrupted or slowed down.
    /// </summary>
    /// <param name="_sender">Object that fired the event.</param>
    /// <param name="_e">Instance containing the event data.</param>
    public delegate void DRAROVEL_BusyEvent(
        object          _sender,
        DRAROVEL_BusyEventArgs _e
        );
    
    /// <summary>
    /// Projection parameters.
    /// </summary>
    public enum DRAROVEL_CSProjParameter : byte
    {
        /// <summary>
        /// The line of longitude chosen as the central meridian for cylindrical
        /// and conic projections.
        /// </summary>
        gppCentralMeridian = 0,
        
        /// <summary>
        /// The line of latitude chosen as the reference latitude for an azimuthal
        /// and conic projections.
        /// </summary>
        gppLatitudeOfOrigin = 1,
        
        /// <summary>
        /// The offset along the X axis.
        /// </summary>
        gppFalseEasting = 2,
        
        /// <summary>
        /// The offset along the Y axis.
        /// </summary>
        gppFalseNorthing = 3,
        
        /// <summary>
        /// The first line of latitude chosen where a conic projection intersects the
        /// surface of a sphere or ellipsoid.
        /// </summary>
        gppStandardParallel_1 = 4,
        
        /// <summary>
        /// The second of the parallels chosen for conic projections
        /// .
        /// </summary>
        gppStandardParallel_2 = 5,
        
        /// <summary>
        /// The parallel on which the scale of a cylindrical projection is standard.
        /// </summary>
        gppPseudoStandardParallel_1 = 6,
        
        /// <summary>
        /// The zone numbers in the UTM -and SPCS coordinate systems.
        /// </summary>
        gppZone = 7,
        
        /// <summary>
        /// The constant factor by which the scale of the projection shrinks or expands
        /// in a cylindrical projection.
        /// </summary>
        gppScaleFactor = 8,
        
        /// <summary>
        /// The longitude that defines the center of a projection.
        /// </summary>
        gppLongitudeOfCenter = 9,
        
        /// <summary>
        /// The latitude that defines the center of a projection.
        /// </summary>
        gppLatitudeOfCenter = 10,
        
        /// <summary>
        /// The angle between the "north" line of an oblique projection and true north.
        /// </summary>
        gppAzimuth = 11,
        
        /// <summary>
        /// The longitude of the first point on the center line.
        /// </summary>
        gppLongitudeOfPoint_1 = 12,
        
        /// <summary>
        /// The latitude of the first point on the center line.
        /// </summary>
        gppLatitudeOfPoint_1 = 13,
        
        /// <summary>
        /// The longitude of the second point on the center line.
        /// </summary>
        gppLongitudeOfPoint_2 = 14,
        
        /// <summary>
        /// The latitude of the second point on the center line.
        /// </summary>
        gppLatitudeOfPoint_2 = 15,
        
        /// <summary>
        /// The size of X units.
        /// </summary>
        gppXScale = 16,
        
        /// <summary>
        /// The size of Y units.
        /// </summary>
        gppYScale = 17,
        
        /// <summary>
        /// The XY plane rotation.
        /// </summary>
        gppXYPlaneRotation = 18,
    }
    
    /// <summary>
    /// Set of Projection parameters.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(DRAROVEL_CSProjParameter))]
    [Flags]
    public enum DRAROVEL_CSProjParameterSet : uint
    {
        /// <summary>
        /// The line of longitude chosen as the central meridian for cylindrical
        /// and conic projections.
        /// </summary>
        gppCentralMeridian = 0x00000001,
        
        /// <summary>
        /// The line of latitude chosen as the reference latitude for an azimuthal
        /// and conic projections.
        /// </summary>
        gppLatitudeOfOrigin = 0x00000002,
        
        /// <summary>
        /// The offset along the X axis.
        /// </summary>
        gppFalseEasting = 0x00000004,
        
        /// <summary>
        /// The offset along the Y axis.
        /// </summary>
        gppFalseNorthing = 0x00000008,
        
        /// <summary>
        /// The first line of latitude chosen where a conic projection intersects the
        /// surface of a sphere or ellipsoid.
        /// </summary>
        gppStandardParallel_1 = 0x00000010,
        
        /// <summary>
        /// The second of the parallels chosen for conic projections
        /// .
        /// </summary>
        gppStandardParallel_2 = 0x00000020,
        
        /// <summary>
        /// The parallel on which the scale of a cylindrical projection is standard.
        /// </summary>
        gppPseudoStandardParallel_1 = 0x00000040,
        
        /// <summary>
        /// The zone numbers in the UTM -and SPCS coordinate systems.
        /// </summary>
        gppZone = 0x00000080,
        
        /// <summary>
        /// The constant factor by which the scale of the projection shrinks or expands
        /// in a cylindrical projection.
        /// </summary>
        gppScaleFactor = 0x00000100,
        
        /// <summary>
        /// The longitude that defines the center of a projection.
        /// </summary>
        gppLongitudeOfCenter = 0x00000200,
        
        /// <summary>
        /// The latitude that defines the center of a projection.
        /// </summary>
        gppLatitudeOfCenter = 0x00000400,
        
        /// <summary>
        /// The angle between the "north" line of an oblique projection and true north.
        /// </summary>
        gppAzimuth = 0x00000800,
        
        /// <summary>
        /// The longitude of the first point on the center line.
        /// </summary>
        gppLongitudeOfPoint_1 = 0x00001000,
        
        /// <summary>
        /// The latitude of the first point on the center line.
        /// </summary>
        gppLatitudeOfPoint_1 = 0x00002000,
        
        /// <summary>
        /// The longitude of the second point on the center line.
        /// </summary>
        gppLongitudeOfPoint_2 = 0x00004000,
        
        /// <summary>
        /// The latitude of the second point on the center line.
        /// </summary>
        gppLatitudeOfPoint_2 = 0x00008000,
        
        /// <summary>
        /// The size of X units.
        /// </summary>
        gppXScale = 0x00010000,
        
        /// <summary>
        /// The size of Y units.
        /// </summary>
        gppYScale = 0x00020000,
        
        /// <summary>
        /// The XY plane rotation.
        /// </summary>
        gppXYPlaneRotation = 0x00040000
    }
    
    /// <summary>
    /// Projection type.
    /// </summary>
    public enum DRAROVEL_CSProjType : byte
    {
        /// <summary>
        /// Miscellaneous coordinate systems.
        /// </summary>
        gisProjectionTypeMiscellanous = 0,
        
        /// <summary>
        /// Azimuthal projections.
        /// </summary>
        gisProjectionTypeAzimuthal = 1,
        
        /// <summary>
        /// Modified azimuthal projections.
        /// </summary>
        gisProjectionTypeAzimuthalModified = 2,
        
        /// <summary>
        /// Conic projections.
        /// </summary>
        gisProjectionTypeConic = 3,
        
        /// <summary>
        /// Cylindrical projections.
        /// </summary>
        gisProjectionTypeCylindrical = 4,
        
        /// <summary>
        /// Pseudo-cylindrical projections.
        /// </summary>
        gisProjectionTypePseudoCylindrical = 5
    }
    
    /// <summary>
    /// Units type.
    /// </summary>
    public enum DRAROVEL_CSUnitsType : byte
    {
        /// <summary>
        /// Length unit.
        /// </summary>
        gisCSUnitsTypeLinear = 0,
        
        /// <summary>
        /// Angular unit.
        /// </summary>
        gisCSUnitsTypeAngular = 1,
        
        /// <summary>
        /// Areal unit.
        /// </summary>
        gisCSUnitsTypeAreal = 2,
        
        /// <summary>
        /// Automatic identification.
        /// </summary>
        gisCSUnitsTypeAuto = 3
    }
    
    /// <summary>
    /// Chart style.
    /// </summary>
    public enum DRAROVEL_ChartStyle : byte
    {
        /// <summary>
        /// Circle chart.
        /// </summary>
        gisChartStylePie = 0,
        
        /// <summary>
        /// Bar chart.
        /// </summary>
        gisChartStyleBar = 1
    }
    
    /// <summary>
    /// Type of compression used in TIFF files.
    /// </summary>
    public enum DRAROVEL_CompressionType : byte
    {
        /// <summary>
        /// No compression.
        /// </summary>
        gisCompressionTypeNone = 0,
        
        /// <summary>
        /// JPEG compression.
        /// </summary>
        gisCompressionTypeJPEG = 1,
        
        /// <summary>
        /// Portable Network Graphics.
        /// </summary>
        gisCompressionTypePNG = 2,
        
        /// <summary>
        /// PackBits compression.
        /// </summary>
        gisCompressionTypePackBits = 3,
        
        /// <summary>
        /// RLE compression.
        /// </summary>
        gisCompressionTypeRLE = 4,
        
        /// <summary>
        /// CCIT Huffman RLE compression.
        /// </summary>
        gisCompressionTypeCCITTHuffmanRLE = 5,
        
        /// <summary>
        /// LZW compression.
        /// </summary>
        gisCompressionTypeLZW = 6,
        
        /// <summary>
        /// CCIT FAX Group 3 compression.
        /// </summary>
        gisCompressionTypeCCITTFaxGroup3 = 7,
        
        /// <summary>
        /// CCIT FAX Group 4 compression.
        /// </summary>
        gisCompressionTypeCCITTFaxGroup4 = 8,
        
        /// <summary>
        /// ZLIB compression.
        /// </summary>
        gisCompressionTypeZLIB = 9,
        
        /// <summary>
        /// LZ77 compression.
        /// </summary>
        gisCompressionTypeLZ77 = 10,
        
        /// <summary>
        /// JP2 (JPEG2000) compression.
        /// </summary>
        gisCompressionTypeJP2 = 11
    }
    
    /// <summary>
    /// Legend mode.
    /// </summary>
    public enum DRAROVEL_ControlLegendMode : byte
    {
        /// <summary>
        /// Add all layers to legend.
        /// </summary>
        gisControlLegendModeLayers = 0,
        
        /// <summary>
        /// Add groups and layers to legend.
        /// </summary>
        gisControlLegendModeGroups = 1
    }
    
    /// <summary>
    /// Legend options.
    /// </summary>
    [Flags]
    public enum DRAROVEL_ControlLegendOptions : ushort
    {
        /// <summary>
        /// Allow to move layers on legend with hold DragNDrop option.
        /// </summary>
        gisControlLegendAllowMove = 0x0001,
        
        /// <summary>
        /// Allow to activate/deactivate layer on legend.
        /// </summary>
        gisControlLegendAllowActive = 0x0002,
        
        /// <summary>
        /// Allow to expand/collase layer on legend.
        /// </summary>
        gisControlLegendAllowExpand = 0x0004,
        
        /// <summary>
        /// Allow to open popup for param changes.
        /// </summary>
        gisControlLegendAllowParams = 0x0008,
        
        /// <summary>
        /// Allow to select layers on legend.
        /// </summary>
        gisControlLegendAllowSelect = 0x0010,
        
        /// <summary>
        /// Display hidden layers.
        /// </summary>
        gisControlLegendShowHiddenLayers = 0x0040,
        
        /// <summary>
        /// Display full layer path.
        /// </summary>
        gisControlLegendShowLayerFullPath = 0x0080,
        
        /// <summary>
        /// Display sub layers.
        /// </summary>
        gisControlLegendShowSubLayers = 0x0100
    }
    
    /// <summary>
    /// Indicates that scale control is about to repaint.
    /// Scale value may be changed.
    /// </summary>
    /// <param name="_sender">
    /// Object that fired the event.
    /// </param>
    /// <param name="_e">
    /// Instance containing the event data.
    /// </param>
    public delegate void DRAROVEL_ControlScalePrepareEvent( object                     _sender,
                                                        DRAROVEL_ControlScaleEventArgs _e
                                                        );
    
    /// <summary>
    /// To be assigned to Mouse Cursor.
    /// </summary>
    /// <param name="_sender">Object that fired the event.</param>
    /// <param name="_cursor">Cursor identifier.</param>
    public delegate void DRAROVEL_CursorEvent( object _sender,
                                           int    _cursor
                                           );
    
    /// <summary>
    /// DDF files correspond to format types older 61010. Each format has a special binary format.
    /// </summary>
    public enum DRAROVEL_DDFBinaryFormat : byte
    {
        /// <summary>
        /// Not a binary field.
        /// </summary>
        NotBinary = 0,
        
        /// <summary>
        /// Unsigned integer.
        /// </summary>
        UInt = 1,
        
        /// <summary>
        /// Signed integer.
        /// </summary>
        SInt = 2,
        
        /// <summary>
        /// Float represented in text using format &lt;mantissa&gt;B&lt;exponent&gt;.
        /// </summary>
        FPReal = 3,
        
        /// <summary>
        /// IEEE float, first byte is an exponent and last a sign.
        /// </summary>
        FloatReal = 4,
        
        /// <summary>
        /// Complex number, two floats.
        /// </summary>
        FloatComplex = 5
    }
    
    /// <summary>
    /// Structure types.
    /// </summary>
    public enum DRAROVEL_DDFDataStructCode : byte
    {
        /// <summary>
        /// Elementary.
        /// </summary>
        dsc_elementary = 0,
        
        /// <summary>
        /// Vector.
        /// </summary>
        dsc_vector = 1,
        
        /// <summary>
        /// Array.
        /// </summary>
        dsc_array = 2,
        
        /// <summary>
        /// Concatenated.
        /// </summary>
        dsc_concatenated = 3
    }
    
    /// <summary>
    /// Data types.
    /// </summary>
    public enum DRAROVEL_DDFDataType : byte
    {
        /// <summary>
        /// Integer data.
        /// </summary>
        DDFInt = 0,
        
        /// <summary>
        /// Floating-point data.
        /// </summary>
        DDFFloat = 1,
        
        /// <summary>
        /// String data.
        /// </summary>
        DDFString = 2,
        
        /// <summary>
        /// Unclassified.
        /// </summary>
        DDFBinaryString = 3
    }
    
    /// <summary>
    /// Data type code.
    /// </summary>
    public enum DRAROVEL_DDFDataTypeCode : byte
    {
        /// <summary>
        /// Character code string.
        /// </summary>
        dtc_char_string = 0,
        
        /// <summary>
        /// Implicit point.
        /// </summary>
        dtc_implicit_point = 1,
        
        /// <summary>
        /// Explicit point.
        /// </summary>
        dtc_explicit_point = 2,
        
        /// <summary>
        /// Explicit point scaled.
        /// </summary>
        dtc_explicit_point_scaled = 3,
        
        /// <summary>
        /// DDF_CHAR BIT STRING.
        /// </summary>
        dtc_char_bit_string = 4,
        
        /// <summary>
        /// DDF_BIT STRING.
        /// </summary>
        dtc_bit_string = 5,
        
        /// <summary>
        /// Mixed data type.
        /// </summary>
        dtc_mixed_data_type = 6
    }
    
    /// <summary>
    /// Dynamic Kernel.
    /// </summary>
    [Flags]
    public enum DRAROVEL_DeveloperKernelTypes : byte
    {
        /// <summary>
        /// VCL.
        /// </summary>
        gisDeveloperKernelVCL = 1,
        
        /// <summary>
        /// VCL.NET.
        /// </summary>
        gisDeveloperKernelVCLNET = 2,
        
        /// <summary>
        /// ActiveX.
        /// </summary>
        gisDeveloperKernelACTIVEX = 4,
        
        /// <summary>
        /// .Net.
        /// </summary>
        gisDeveloperKernelNET = 8,
        
        /// <summary>
        /// .Server.
        /// </summary>
        gisDeveloperKernelSERVER = 16
    }
    
    /// <summary>
    /// Device type used for painting graphics.
    /// </summary>
    public enum DRAROVEL_Device : byte
    {
        /// <summary>
        /// Uknown device.
        /// </summary>
        gisDeviceUnknown = 0,
        
        /// <summary>
        /// Control window label.
        /// </summary>
        gisDeviceWindow = 1,
        
        /// <summary>
        /// Device Control DC.
        /// </summary>
        gisDeviceDC = 2,
        
        /// <summary>
        /// Temporally create device.
        /// </summary>
        gisDeviceBitmap = 3,
        
        /// <summary>
        /// Memory device for the additional painting.
        /// </summary>
        gisDeviceGhost = 4,
        
        /// <summary>
        /// Memory device for the labels painting.
        /// </summary>
        gisDeviceGhostLabel = 5,
        
        /// <summary>
        /// Memory device for the charts painting.
        /// </summary>
        gisDeviceGhostChart = 6,
        
        /// <summary>
        /// Transparent memory device that obtains its not white parts from Paint1.
        /// </summary>
        gisDeviceTransparent = 7,
        
        /// <summary>
        /// Big image (special method of painting).
        /// </summary>
        gisDeviceBigImage = 8,
        
        /// <summary>
        /// Metafile device for exporting.
        /// </summary>
        gisDeviceMetafile = 9
    }
    
    /// <summary>
    /// Dimension set.
    /// </summary>
    [Serializable]
    [Flags]
    [TSetElementType(typeof(DRAROVEL_DimensionType))]
    public enum DRAROVEL_DimensionSet : byte
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        gisDimensionTypeUnknown = 0x01,
        
        /// <summary>
        /// X, Y.
        /// </summary>
        gisDimensionType2D = 0x02,
        
        /// <summary>
        /// X, Y, Z.
        /// </summary>
        gisDimensionTypeZ = 0x04,
        
        /// <summary>
        /// X, Y, M.
        /// </summary>
        gisDimensionTypeM = 0x08,
        
        /// <summary>
        /// X, Y, Z, M.
        /// </summary>
        gisDimensionTypeZM = 0x10
    }
    
    /// <summary>
    /// Dimension type.
    /// </summary>
    public enum DRAROVEL_DimensionType : byte
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        gisDimensionTypeUnknown = 0,
        
        /// <summary>
        /// X, Y.
        /// </summary>
        gisDimensionType2D = 1,
        
        /// <summary>
        /// X, Y, Z.
        /// </summary>
        gisDimensionTypeZ = 2,
        
        /// <summary>
        /// X, Y, M.
        /// </summary>
        gisDimensionTypeM = 3,
        
        /// <summary>
        /// X, Y, Z, M.
        /// </summary>
        gisDimensionTypeZM = 4
    }
    
    /// <summary>
    /// Draw mode.
    /// </summary>
    public enum DRAROVEL_DrawMode : byte
    {
        /// <summary>
        /// All shapes drawn.
        /// </summary>
        gisDrawAll = 0,
        
        /// <summary>
        /// Shapes on top not drawn.
        /// </summary>
        gisDrawAllExceptTop = 1,
        
        /// <summary>
        /// Only shapes on top drawn.
        /// </summary>
        gisDrawTop = 2
    }
    
    /// <summary>
    /// Works with DRAROVEL_LayerVector. Affects of Undo operation.
    /// </summary>
    public enum DRAROVEL_EditorAction : byte
    {
        /// <summary>
        /// New shape has been added. Save only index identifier.
        /// </summary>
        gisEditorAdd = 0,
        
        /// <summary>
        /// Shape's coordinates have been updated. Save copy of old coordinates.
        /// </summary>
        gisEditorMove = 1,
        
        /// <summary>
        /// Shape has been deleted. Save shape copy to restore in case of undo.
        /// </summary>
        gisEditorDelete = 2,
        
        /// <summary>
        /// Shape has been splitted. Save index identifier.
        /// </summary>
        gisEditorLocate = 3,
        
        /// <summary>
        /// Shape has been grouped. Save copy of all shapes.
        /// </summary>
        gisEditorGroup = 4
    }
    
    /// <summary>
    /// Type of a point and shape updates.
    /// </summary>
    public enum DRAROVEL_EditorMode : byte
    {
        /// <summary>
        /// Default action.
        /// </summary>
        gisEditorModeDefault = 0,
        
        /// <summary>
        /// Undo all modifications.
        /// </summary>
        gisEditorModeReversed = 1,
        
        /// <summary>
        /// Set all points to the nearest point.
        /// </summary>
        gisEditorModeNearestPoint = 2,
        
        /// <summary>
        /// Set selected points to the last given point.
        /// </summary>
        gisEditorModeAfterActivePoint = 3
    }
    
    /// <summary>
    /// Type of a modifications.
    /// </summary>
    public enum DRAROVEL_EditorModeEx : byte
    {
        /// <summary>
        /// Normal update. Update points.
        /// </summary>
        gisEditNormal = 0,
        
        /// <summary>
        /// Extended mode. Allows extended updates.
        /// </summary>
        gisEditExtended = 1
    }
    
    /// <summary>
    /// Snap type.
    /// </summary>
    public enum DRAROVEL_EditorSnapType : byte
    {
        /// <summary>
        /// Point snap.
        /// </summary>
        gisEditorSnapTypePoint = 0,
        
        /// <summary>
        /// Line snap (for areas, lines and polygons if the line falls exactly
        /// over other geometry mid-section nodes are created).
        /// </summary>
        gisEditorSnapTypeLine = 1
    }
    
    /// <summary>
    /// Field types.
    /// </summary>
    public enum DRAROVEL_FieldType : byte
    {
        /// <summary>
        /// String field.
        /// </summary>
        gisFieldTypeString = 0,
        
        /// <summary>
        /// Integer ,short, long (among other) field.
        /// </summary>
        gisFieldTypeNumber = 1,
        
        /// <summary>
        /// Floating, double point, currency, datetime (among other) field.
        /// </summary>
        gisFieldTypeFloat = 2,
        
        /// <summary>
        /// Boolean Field.
        /// </summary>
        gisFieldTypeBoolean = 3,
        
        /// <summary>
        /// Date field.
        /// </summary>
        gisFieldTypeDate = 4
    }
    
    /// <summary>
    /// Offers various possibilities how CADRG file would be open.
    /// </summary>
    /// <param name="_sender">
    /// Object that fired the event.
    /// </param>
    /// <param name="_frame">
    /// frame structure of the simple frame
    /// </param>
    /// <param name="_eof">
    /// whether end of file was reached
    /// </param>
    public delegate void DRAROVEL_FileCADRG_ReadFrameEvent( object                   _sender,
                                                        ref DRAROVEL_FileCADRG_SimpleFrame _frame,
                                                        ref bool                 _eof
                                                        );
    
    /// <summary>
    /// File type.
    /// </summary>
    public enum DRAROVEL_FileType : byte
    {
        /// <summary>
        /// All types.
        /// </summary>
        gisFileTypeAll = 0,
        
        /// <summary>
        /// File type GIS Project.
        /// </summary>
        gisFileTypeProject = 1,
        
        /// <summary>
        /// File type GIS Vector Layer.
        /// </summary>
        gisFileTypeVector = 2,
        
        /// <summary>
        /// File type GIS Pixel Layer.
        /// </summary>
        gisFileTypePixel = 3,
        
        /// <summary>
        /// File type GIS Grid Layer.
        /// </summary>
        gisFileTypeGrid = 4
    }
    
    /// <summary>
    /// File type flag.
    /// </summary>
    [Serializable]
    [Flags]
    [TSetElementType(typeof(DRAROVEL_FileType))]
    public enum DRAROVEL_FileTypes : byte
    {
        /// <summary>
        /// All files.
        /// </summary>
        gisFileTypeAll = 0x01,
        
        /// <summary>
        /// File type GIS Project.
        /// </summary>
        gisFileTypeProject = 0x02,
        
        /// <summary>
        /// File type GIS Vector Layer.
        /// </summary>
        gisFileTypeVector = 0x04,
        
        /// <summary>
        /// File type GIS Pixel Layer.
        /// </summary>
        gisFileTypePixel = 0x08,
        
        /// <summary>
        /// File type GIS Grid Layer.
        /// </summary>
        gisFileTypeGrid = 0x10
    }
    
    /// <summary>
    /// Indicates that a specified callback event should be fired for each shape
    /// in the given list.
    /// </summary>
    /// <param name="_shp">
    /// current shape
    /// </param>
    /// <param name="_abort">
    /// if set to true then loop will break
    /// </param>
    public delegate void DRAROVEL_ForEachShape( DRAROVEL_Shape _shp,
                                            ref bool   _abort
                                          );
    
    /// <summary>
    /// Which GDI to use.
    /// </summary>
    public enum DRAROVEL_GdiType : byte
    {
        /// <summary>
        /// Use renderer GDI32 library (Default).
        /// </summary>
        gisGDI32 = 0,
        
        /// <summary>
        /// Use renderer GDI+ library.
        /// </summary>
        gisGDIPLUS = 1
    }
    
    /// <summary>
    /// ColorAdjustType enums.
    /// </summary>
    public enum DRAROVEL_GdipColorAdjustType : uint
    {
        /// <summary>
        /// Default adjust type.
        /// </summary>
        gisGdipColorAdjustTypeDefault = 0x00000000,
        
        /// <summary>
        /// Bitmap color.
        /// </summary>
        gisGdipColorAdjustTypeBitmap = 0x00000001,
        
        /// <summary>
        /// Brush color.
        /// </summary>
        gisGdipColorAdjustTypeBrush = 0x00000002,
        
        /// <summary>
        /// Pen color.
        /// </summary>
        gisGdipColorAdjustTypePen = 0x00000003,
        
        /// <summary>
        /// Text color.
        /// </summary>
        gisGdipColorAdjustTypeText = 0x00000004,
        
        /// <summary>
        /// Count adjust type.
        /// </summary>
        gisGdipColorAdjustTypeCount = 0x00000005,
        
        /// <summary>
        /// Any adjust type.
        /// </summary>
        gisGdipColorAdjustTypeAny = 0x00000006
    }
    
    /// <summary>
    /// ColorMatrix flags.
    /// </summary>
    public enum DRAROVEL_GdipColorMatrixFlags : uint
    {
        /// <summary>
        /// Default.
        /// </summary>
        gisGdipColorMatrixFlagsDefault = 0x00000000,
        
        /// <summary>
        /// Does not scale 0.0f, 0.5f, and 1.0f.
        /// </summary>
        gisGdipColorMatrixFlagsSkipGrays = 0x00000001,
        
        /// <summary>
        /// Alternative.
        /// </summary>
        gisGdipColorMatrixFlagsAltGray = 0x00000002
    }
    
    /// <summary>
    /// Gdiplus CombineMode enumeration.
    /// </summary>
    public enum DRAROVEL_GdipCombineMode : uint
    {
        /// <summary>
        /// Replace.
        /// </summary>
        gisGdipCombineModeReplace = 0x00000000,
        
        /// <summary>
        /// Intersection of two areas.
        /// </summary>
        gisGdipCombineModeIntersect = 0x00000001,
        
        /// <summary>
        /// Union of two areas.
        /// </summary>
        gisGdipCombineModeUnion = 0x00000002,
        
        /// <summary>
        /// Xor of two areas.
        /// </summary>
        gisGdipCombineModeXor = 0x00000003,
        
        /// <summary>
        /// Exclude.
        /// </summary>
        gisGdipCombineModeExclude = 0x00000004,
        
        /// <summary>
        /// Complement.
        /// </summary>
        gisGdipCombineModeComplement = 0x00000005
    }
    
    /// <summary>
    /// DashStyle enumeration.
    /// </summary>
    public enum DRAROVEL_GdipDashStyle : uint
    {
        /// <summary>
        /// Solid pen.
        /// </summary>
        gisGdipDashStyleSolid = 0x00000000,
        
        /// <summary>
        /// Dash pen.
        /// </summary>
        gisGdipDashStyleDash = 0x00000001,
        
        /// <summary>
        /// Dot pen.
        /// </summary>
        gisGdipDashStyleDot = 0x00000002,
        
        /// <summary>
        /// Dash dot pen.
        /// </summary>
        gisGdipDashStyleDashDot = 0x00000003,
        
        /// <summary>
        /// Dash dot dot pen.
        /// </summary>
        gisGdipDashStyleDashDotDot = 0x00000004,
        
        /// <summary>
        /// Custom.
        /// </summary>
        gisGdipDashStyleCustom = 0x00000005
    }
    
    /// <summary>
    /// Registration type.
    /// </summary>
    public enum DRAROVEL_GdipEmfType : uint
    {
        /// <summary>
        /// EMF only.
        /// </summary>
        gisGdipEmfTypeEmfOnly = 0x00000003,
        
        /// <summary>
        /// GDI+ only.
        /// </summary>
        gisGdipEmfTypeEmfPlusOnly = 0x00000004,
        
        /// <summary>
        /// GDI+ or EMF.
        /// </summary>
        gisGdipEmfTypeEmfPlusDual = 0x00000005
    }
    
    /// <summary>
    /// FillMode enumeration.
    /// </summary>
    public enum DRAROVEL_GdipFillMode : uint
    {
        /// <summary>
        /// Alternating.
        /// </summary>
        gisGdipFillModeAlternate = 0x00000000,
        
        /// <summary>
        /// Winding.
        /// </summary>
        gisGdipFillModeWinding = 0x00000001
    }
    
    /// <summary>
    /// Gdiplus HatchStyle enumeration.
    /// </summary>
    public enum DRAROVEL_GdipHatchStyle : uint
    {
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleHorizontal = 0x00000000,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleVertical = 0x00000001,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleForwardDiagonal = 0x00000002,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleBackwardDiagonal = 0x00000003,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleCross = 0x00000004,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleDiagonalCross = 0x00000005,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyle05Percent = 0x00000006,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyle10Percent = 0x00000007,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyle20Percent = 0x00000008,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyle25Percent = 0x00000009,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyle30Percent = 0x0000000a,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyle40Percent = 0x0000000b,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyle50Percent = 0x0000000c,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyle60Percent = 0x0000000d,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyle70Percent = 0x0000000e,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyle75Percent = 0x0000000f,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyle80Percent = 0x00000010,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyle90Percent = 0x00000011,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleLightDownwardDiagonal = 0x00000012,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleLightUpwardDiagonal = 0x00000013,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleDarkDownwardDiagonal = 0x00000014,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleDarkUpwardDiagonal = 0x00000015,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleWideDownwardDiagonal = 0x00000016,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleWideUpwardDiagonal = 0x00000017,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleLightVertical = 0x00000018,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleLightHorizontal = 0x00000019,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleNarrowVertical = 0x0000001a,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleNarrowHorizontal = 0x0000001b,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleDarkVertical = 0x0000001c,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleDarkHorizontal = 0x0000001d,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleDashedDownwardDiagonal = 0x0000001e,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleDashedUpwardDiagonal = 0x0000001f,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleDashedHorizontal = 0x00000020,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleDashedVertical = 0x00000021,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleSmallConfetti = 0x00000022,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleLargeConfetti = 0x00000023,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleZigZag = 0x00000024,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleWave = 0x00000025,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleDiagonalBrick = 0x00000026,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleHorizontalBrick = 0x00000027,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleWeave = 0x00000028,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStylePlaid = 0x00000029,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleDivot = 0x0000002a,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleDottedGrid = 0x0000002b,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleDottedDiamond = 0x0000002c,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleShingle = 0x0000002d,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleTrellis = 0x0000002e,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleSphere = 0x0000002f,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleSmallGrid = 0x00000030,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleSmallCheckerBoard = 0x00000031,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleLargeCheckerBoard = 0x00000032,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleOutlinedDiamond = 0x00000033,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleSolidDiamond = 0x00000034,
        
        /// <summary>
        /// HatchStyle.
        /// </summary>
        gisGdipHatchStyleTotal = 0x00000035
    }
    
    /// <summary>
    /// Gdiplus LineCap enumeration.
    /// </summary>
    public enum DRAROVEL_GdipLineCap : uint
    {
        /// <summary>
        /// Flat.
        /// </summary>
        gisGdipLineCapFlat = 0x00000000,
        
        /// <summary>
        /// Square.
        /// </summary>
        gisGdipLineCapSquare = 0x00000001,
        
        /// <summary>
        /// Round.
        /// </summary>
        gisGdipLineCapRound = 0x00000002,
        
        /// <summary>
        /// Triangle.
        /// </summary>
        gisGdipLineCapTriangle = 0x00000003,
        
        /// <summary>
        /// No anchor.
        /// </summary>
        gisGdipLineCapNoAnchor = 0x00000010,
        
        /// <summary>
        /// Square anchor.
        /// </summary>
        gisGdipLineCapSquareAnchor = 0x00000011,
        
        /// <summary>
        /// Round anchor.
        /// </summary>
        gisGdipLineCapRoundAnchor = 0x00000012,
        
        /// <summary>
        /// Diamond anchor.
        /// </summary>
        gisGdipLineCapDiamondAnchor = 0x00000013,
        
        /// <summary>
        /// Arrow anchor.
        /// </summary>
        gisGdipLineCapArrowAnchor = 0x00000014
    }
    
    /// <summary>
    /// Gdiplus LineJoin enumeration.
    /// </summary>
    public enum DRAROVEL_GdipLineJoin : uint
    {
        /// <summary>
        /// Miter.
        /// </summary>
        gisGdipLineJoinMiter = 0x00000000,
        
        /// <summary>
        /// Bevel.
        /// </summary>
        gisGdipLineJoinBevel = 0x00000001,
        
        /// <summary>
        /// Round.
        /// </summary>
        gisGdipLineJoinRound = 0x00000002,
        
        /// <summary>
        /// Miter clipped.
        /// </summary>
        gisGdipLineJoinMiterClipped = 0x00000003
    }
    
    /// <summary>
    /// Matrix order.
    /// </summary>
    public enum DRAROVEL_GdipMatrixOrder : uint
    {
        /// <summary>
        /// Prepend.
        /// </summary>
        gisGdipMatrixOrderPrepend = 0x00000000,
        
        /// <summary>
        /// Append.
        /// </summary>
        gisGdipMatrixOrderAppend = 0x00000001
    }
    
    /// <summary>
    /// Gdiplus Metafile frame unit enumeration.
    /// </summary>
    public enum DRAROVEL_GdipMetafileFrameUnit : uint
    {
        /// <summary>
        /// Pixel.
        /// </summary>
        gisGdipMetafileFrameUnitPixel = 0x00000002,
        
        /// <summary>
        /// Point.
        /// </summary>
        gisGdipMetafileFrameUnitPoint = 0x00000003,
        
        /// <summary>
        /// Inch.
        /// </summary>
        gisGdipMetafileFrameUnitInch = 0x00000004,
        
        /// <summary>
        /// Document.
        /// </summary>
        gisGdipMetafileFrameUnitDocument = 0x00000005,
        
        /// <summary>
        /// Millimeter.
        /// </summary>
        gisGdipMetafileFrameUnitMillimeter = 0x00000006,
        
        /// <summary>
        /// GDI.
        /// </summary>
        gisGdipMetafileFrameUnitGdi = 0x00000007
    }
    
    /// <summary>
    /// Gdiplus Metafile enumeration.
    /// </summary>
    public enum DRAROVEL_GdipMetafileType : uint
    {
        /// <summary>
        /// Invalid.
        /// </summary>
        gisGdipMetafileTypeInvalid = 0x00000000,
        
        /// <summary>
        /// WMF.
        /// </summary>
        gisGdipMetafileTypeWmf = 0x00000001,
        
        /// <summary>
        /// Placeable WMF.
        /// </summary>
        gisGdipMetafileTypeWmfPlaceable = 0x00000002,
        
        /// <summary>
        /// EMF.
        /// </summary>
        gisGdipMetafileTypeEmf = 0x00000003,
        
        /// <summary>
        /// EMF+ only.
        /// </summary>
        gisGdipMetafileTypeEmfPlusOnly = 0x00000004,
        
        /// <summary>
        /// EMF+ and EMF.
        /// </summary>
        gisGdipMetafileTypeEmfPlusDual = 0x00000005
    }
    
    /// <summary>
    /// Gdiplus quality mode enumeration.
    /// </summary>
    public enum DRAROVEL_GdipQualityMode : int
    {
        /// <summary>
        /// Invalid quality mode.
        /// </summary>
        gisGdipQualityModeInvalid = -1,
        
        /// <summary>
        /// Default quality mode.
        /// </summary>
        gisGdipQualityModeDefault = 0,
        
        /// <summary>
        /// Low quality mode.
        /// </summary>
        gisGdipQualityModeLow = 1,
        
        /// <summary>
        /// High quality mode.
        /// </summary>
        gisGdipQualityModeHigh = 2
    }
    
    /// <summary>
    /// Gdiplus SmoothingMode enumeration.
    /// </summary>
    public enum DRAROVEL_GdipSmoothingMode : int
    {
        /// <summary>
        /// Invalid mode.
        /// </summary>
        gisGdipSmoothingModeInvalid = -1,
        
        /// <summary>
        /// Default mode.
        /// </summary>
        gisGdipSmoothingModeDefault = 0,
        
        /// <summary>
        /// High speed but with low quality.
        /// </summary>
        gisGdipSmoothingModeHighSpeed = 1,
        
        /// <summary>
        /// High quality but low speed.
        /// </summary>
        gisGdipSmoothingModeHighQuality = 2,
        
        /// <summary>
        /// No anti-aliasing.
        /// </summary>
        gisGdipSmoothingModeNone = 3,
        
        /// <summary>
        /// Anti-aliasing.
        /// </summary>
        gisGdipSmoothingModeAntiAlias = 4
    }
    
    /// <summary>
    /// Gdiplus StringAlignment enumeration.
    /// </summary>
    public enum DRAROVEL_GdipStringAlignment : uint
    {
        /// <summary>
        /// Near.
        /// </summary>
        gisGdipStringAlignmentNear = 0x00000000,
        
        /// <summary>
        /// Center.
        /// </summary>
        gisGdipStringAlignmentCenter = 0x00000001,
        
        /// <summary>
        /// Far.
        /// </summary>
        gisGdipStringAlignmentFar = 0x00000002
    }
}
