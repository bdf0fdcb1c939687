/*
 * Declares the shared value types of the NDK namespace: numbered enumerations for drawing, label,
 * layer, shape, JSON and pixel settings, and delegate types that callers implement to answer
 * events and callbacks. Other code passes these types between components. Three flag enumerations
 * pair with a plain ordinal enumeration: LayerSaveOptionsSet with LayerSaveOptions,
 * RegisteredOperations with RegisteredOperationType, and ShapeSet with ShapeType. In each pair
 * every flag is 1 shifted left by the matching ordinal, so both must change together. Delegates
 * with ref, out or array parameters pass results back through those parameters as well as through
 * any return value.
 */
using System;

namespace LorlaRel.NDK {
	/// <summary>
	/// Every member has an explicit number, so reordering or inserting members does not change the
	/// number a name stands for; here the values run 0 to 5 on a uint base.
	/// </summary>
	public enum DRAROVEL_GdipTextRenderingHint : uint {
		gisGdipTextRenderingHintSystemDefault = 0u,
		gisGdipTextRenderingHintSingleBitPerPixelGridFit = 1u,
		gisGdipTextRenderingHintSingleBitPerPixel = 2u,
		gisGdipTextRenderingHintAntiAliasGridFit = 3u,
		gisGdipTextRenderingHintAntiAlias = 4u,
		gisGdipTextRenderingHintClearTypeGridFit = 5u,
	}

	/// <summary>
	/// Values run 0 to 6; a zero-initialized field reads as gisGdipUnitWorld.
	/// </summary>
	public enum DRAROVEL_GdipUnit : uint {
		gisGdipUnitWorld = 0u,
		gisGdipUnitDisplay = 1u,
		gisGdipUnitPixel = 2u,
		gisGdipUnitPoint = 3u,
		gisGdipUnitInch = 4u,
		gisGdipUnitDocument = 5u,
		gisGdipUnitMillimeter = 6u,
	}

	public enum DRAROVEL_GdipWrapMode : uint {
		gisGdipWrapModeTile = 0u,
		gisGdipWrapModeTileFlipX = 1u,
		gisGdipWrapModeTileFlipY = 2u,
		gisGdipWrapModeTileFlipXY = 3u,
		gisGdipWrapModeClamp = 4u,
	}

	/// <summary>
	/// gisGeoJSONOTypeUnknown is 0, so a field that was never assigned reads as Unknown rather than
	/// as a real kind. Point through MultiPolygon (1 to 6) are single geometry kinds, while 7 to 9
	/// are the collection and feature kinds.
	/// </summary>
	public enum DRAROVEL_GeoJSONObjectType : byte {
		gisGeoJSONOTypeUnknown = 0,
		gisGeoJSONOTypePoint = 1,
		gisGeoJSONOTypeLineString = 2,
		gisGeoJSONOTypePolygon = 3,
		gisGeoJSONOTypeMultiPoint = 4,
		gisGeoJSONOTypeMultiLineString = 5,
		gisGeoJSONOTypeMultiPolygon = 6,
		gisGeoJSONOTypeGeometryCollection = 7,
		gisGeoJSONOTypeFeature = 8,
		gisGeoJSONOTypeFeatureCollection = 9,
	}

	public enum DRAROVEL_GeoJSONProtocolType : byte {
		gisGeoJSONProtocolUnknown = 0,
		gisGeoJSONProtocolHTTP = 1,
		gisGeoJSONProtocolHTTPS = 2,
		gisGeoJSONProtocolFTP = 3,
	}

	public enum DRAROVEL_GeoJSONSourceType : byte {
		gisGeoJSONSourceUnknown = 0,
		gisGeoJSONSourceFile = 1,
		gisGeoJSONSourceText = 2,
		gisGeoJSONSourceService = 3,
	}

	public delegate void DRAROVEL_GetLayerExtentEvent(object _sender, DRAROVEL_GetLayerExtentEventArgs _e);

	public delegate void DRAROVEL_GetLayerLastShapeUidEvent(object _sender, DRAROVEL_GetLayerLastShapeUidEventArgs _e);

	/// <summary>
	/// Because _original is passed by ref, a handler replaces the text in place, and a handler that
	/// leaves it unassigned keeps the caller's string. _key is input only.
	/// </summary>
	public delegate void DRAROVEL_GetLocalizedString(ref string _original, string _key);

	public delegate void DRAROVEL_GetShapeFieldEvent(object _sender, DRAROVEL_GetShapeFieldEventArgs _e);

	public delegate void DRAROVEL_GetShapeGeometryEvent(object _sender, DRAROVEL_GetShapeGeometryEventArgs _e);

	public delegate void DRAROVEL_GetShapeObjectEvent(object _sender, DRAROVEL_GetShapeObjectEventArgs _e);

	public delegate void DRAROVEL_GpsNmeaEvent(object _sender, DRAROVEL_GpsNmeaEventArgs _e);

	/// <summary>
	/// _info, _item and _data arrive as object, so a handler must cast them to whatever types its
	/// caller put in; _item also carries an attribute marking it as a variant value.
	/// </summary>
	public delegate void DRAROVEL_HashProc(object _info, [Borland.Vcl.Variant] object _item, object _data, out bool _continue);

	/// <summary>
	/// As with DRAROVEL_HashProc, _continue must be assigned on every call because it is an out
	/// parameter.
	/// </summary>
	public delegate void DRAROVEL_HashStrProc(object _info, string _item, string _data, out bool _continue);

	public delegate void DRAROVEL_HelpEvent(object _sender, DRAROVEL_HelpEventArgs _e);

	public enum DRAROVEL_InsideType : byte {
		gisInsideTypeFull = 0,
		gisInsideTypeCentroid = 1,
		gisInsideTypePartial = 2,
	}

	/// <summary>
	/// _pos and _end let a handler work out progress, for example 250 of 1000 is 25 percent. _abort
	/// is ref, so a value the handler writes is seen by the caller once the call returns.
	/// </summary>
	public delegate void DRAROVEL_JSONProgress(object _sender, int _pos, int _end, ref bool _abort);

	/// <summary>
	/// States are plain byte ordinals, not flags, so they cannot be combined; tsEatws is 0 and is
	/// the state of a zeroed field. The names group by construct: comment states 4 to 7, string 8
	/// and 9, array 12 to 14, and object 15 to 20.
	/// </summary>
	public enum DRAROVEL_JSONTokenerState : byte {
		tsEatws = 0,
		tsStart = 1,
		tsFinish = 2,
		tsNull = 3,
		tsCommentStart = 4,
		tsComment = 5,
		tsCommentEol = 6,
		tsCommentEnd = 7,
		tsString = 8,
		tsStringEscape = 9,
		tsBoolean = 10,
		tsNumber = 11,
		tsArray = 12,
		tsArrayAdd = 13,
		tsArraySep = 14,
		tsObjectFieldStart = 15,
		tsObjectField = 16,
		tsObjectFieldEnd = 17,
		tsObjectValue = 18,
		tsObjectValueAdd = 19,
		tsObjectSep = 20,
	}

	/// <summary>
	/// Double (2) and Int (3) are separate kinds, so a numeric value can be tagged either way and a
	/// reader has to handle both. Null is 0 and is the default.
	/// </summary>
	public enum DRAROVEL_JSONType : byte {
		gisGeoJSONTypeNull = 0,
		gisGeoJSONTypeBoolean = 1,
		gisGeoJSONTypeDouble = 2,
		gisGeoJSONTypeInt = 3,
		gisGeoJSONTypeString = 4,
		gisGeoJSONTypeObject = 5,
		gisGeoJSONTypeArray = 6,
	}

	public enum DRAROVEL_LabelAlignment : byte {
		gisLabelAlignmentSingle = 0,
		gisLabelAlignmentLeftJustify = 1,
		gisLabelAlignmentCenter = 2,
		gisLabelAlignmentRightJustify = 3,
		gisLabelAlignmentFollow = 4,
	}

	/// <summary>
	/// Each value is a single bit, so positions combine with OR; for example UpLeft | DownRight is
	/// 1 + 256 = 257. Flow at 512 needs the ushort base, since a byte's highest single bit is 128.
	/// Undefined is 0, meaning no bit set.
	/// </summary>
	[Flags]
	public enum DRAROVEL_LabelPositions : ushort {
		gisLabelPositionUndefined = 0,
		gisLabelPositionUpLeft = 1,
		gisLabelPositionUpCenter = 2,
		gisLabelPositionUpRight = 4,
		gisLabelPositionMiddleLeft = 8,
		gisLabelPositionMiddleCenter = 16,
		gisLabelPositionMiddleRight = 32,
		gisLabelPositionDownLeft = 64,
		gisLabelPositionDownCenter = 128,
		gisLabelPositionDownRight = 256,
		gisLabelPositionFlow = 512,
	}

	public enum DRAROVEL_LayerDormantMode : byte {
		gisLayerDormantOff = 0,
		gisLayerDormantStandard = 1,
		gisLayerDormantAgressive = 2,
	}

	public enum DRAROVEL_LayerECW_CellSizeUnits : byte {
		ECW_CELL_UNITS_INVALID = 0,
		ECW_CELL_UNITS_METERS = 1,
		ECW_CELL_UNITS_DEGREES = 2,
		ECW_CELL_UNITS_FEET = 3,
		ECW_CELL_UNITS_UNKNOWN = 4,
	}

	public enum DRAROVEL_LayerECW_NCSEcwReadStatus : byte {
		NCSECW_READ_OK = 0,
		NCSECW_READ_FAILED = 1,
		NCSECW_READ_CANCELLED = 2,
	}

	public delegate void DRAROVEL_LayerEofEvent(object _sender, DRAROVEL_LayerEofEventArgs _e);

	public delegate void DRAROVEL_LayerEvent(object _sender, DRAROVEL_LayerEventArgs _e);

	/// <summary>
	/// Each value is a single bit, so data types combine; WPT | TRK is 1 + 4 = 5.
	/// </summary>
	[Serializable]
	[Borland.Delphi.TSetElementType(typeof(DRAROVEL_LayerGPXDataType2))]
	[Flags]
	public enum DRAROVEL_LayerGPXDataType : byte {
		gisLayerGPXDataTypeWPT = 1,
		gisLayerGPXDataTypeRTE = 2,
		gisLayerGPXDataTypeTRK = 4,
	}

	public delegate void DRAROVEL_LayerGetStructureEvent(object _sender, EventArgs _e);

	public delegate void DRAROVEL_LayerMoveFirstEvent(object _sender, DRAROVEL_LayerMoveFirstEventArgs _e);

	public delegate void DRAROVEL_LayerMoveNextEvent(object _sender, DRAROVEL_LayerMoveNextEventArgs _e);

	/// <summary>
	/// These are ordinals used as set element numbers; each one maps to bit (1 &lt;&lt; ordinal) in
	/// DRAROVEL_LayerSaveOptionsSet.
	/// </summary>
	public enum DRAROVEL_LayerSaveOptions : byte {
		gisParamsAsAttributes = 0,
		gisParamsWithShape = 1,
		gisTextLabelsForce = 2,
		gisTextLablesSmart = 3,
		gisTextLablesAsPoints = 4,
	}

	/// <summary>
	/// Each flag equals 1 &lt;&lt; the matching DRAROVEL_LayerSaveOptions ordinal. For example,
	/// gisTextLablesSmart has ordinal 3 and flag 8. Keep both enums in step when adding a member.
	/// </summary>
	[Serializable]
	[Flags]
	[Borland.Delphi.TSetElementType(typeof(DRAROVEL_LayerSaveOptions))]
	public enum DRAROVEL_LayerSaveOptionsSet : byte {
		gisParamsAsAttributes = 1,
		gisParamsWithShape = 2,
		gisTextLabelsForce = 4,
		gisTextLablesSmart = 8,
		gisTextLablesAsPoints = 16,
	}

	/// <summary>
	/// The bits combine the same way: Persistent | InMemory is 5, and 0 means no subtype bit is
	/// set.
	/// </summary>
	[Serializable]
	[Borland.Delphi.TSetElementType(typeof(DRAROVEL_LayerSubType2))]
	[Flags]
	public enum DRAROVEL_LayerSubType : byte {
		gisLayerSubTypePersistent = 1,
		gisLayerSubTypeExportable = 2,
		gisLayerSubTypeInMemory = 4,
	}

	public delegate void DRAROVEL_LinkCostEvent(object _sender, DRAROVEL_LinkCostEventArgs _e);

	public delegate void DRAROVEL_LinkEvent(object _sender, DRAROVEL_LinkEventArgs _e);

	public delegate void DRAROVEL_LinkTypeEvent(object _sender, DRAROVEL_LinkTypeEventArgs _e);

	public delegate void DRAROVEL_LocalizedNotificationProc();

	/// <summary>
	/// Plain ordinals, not flags, so a value holds one lock kind at a time; gisLockNone is 0 and is
	/// the default.
	/// </summary>
	public enum DRAROVEL_Lock : byte {
		gisLockNone = 0,
		gisLockExtent = 1,
		gisLockProjection = 2,
		gisLockInternal = 3,
		gisLockInternal2 = 4,
	}

	public enum DRAROVEL_MarkerStyle : byte {
		gisMarkerStyleBox = 0,
		gisMarkerStyleCircle = 1,
		gisMarkerStyleCross = 2,
		gisMarkerStyleDiagCross = 3,
		gisMarkerStyleTriangleUp = 4,
		gisMarkerStyleTriangleDown = 5,
		gisMarkerStyleTriangleLeft = 6,
		gisMarkerStyleTriangleRight = 7,
	}

	/// <summary>
	/// gisDefault is 0, so an unassigned field asks for the default mode instead of picking single
	/// or multi user.
	/// </summary>
	public enum DRAROVEL_MultiUser : byte {
		gisDefault = 0,
		gisSingleUser = 1,
		gisMultiUser = 2,
	}

	/// <summary>
	/// _buffer is passed by ref, so a handler may hand back a different or larger array and the
	/// caller sees that array after the call, together with the int result.
	/// </summary>
	public delegate int DRAROVEL_OnGetLineEvent(ref byte[] _buffer, int _offset, int _linenr, int _start, int _bytes);

	/// <summary>
	/// As with the byte line event, the ref float array lets the handler replace the buffer the
	/// caller then reads from.
	/// </summary>
	public delegate int DRAROVEL_OnGetNativeLineEvent(ref float[] _buffer, int _linenr, int _startIdx, int _count);

	/// <summary>
	/// _ar is not ref, so the handler can fill its elements but cannot replace the array; the
	/// caller must allocate it at the needed size before the call.
	/// </summary>
	public delegate bool DRAROVEL_OnGetNativeValueEvent(Borland.Vcl.TPoint _pt, double[] _ar);

	public delegate void DRAROVEL_OnLayerAddField(string _uidname, string _name, DRAROVEL_FieldType _type, int _width, int _decimal, bool _saved, int _binary);

	/// <summary>
	/// Every parameter is ref, so one call lets the handler set size, grid flag, value range,
	/// no-data value and extent together; any parameter the handler leaves alone keeps the caller's
	/// value.
	/// </summary>
	public delegate void DRAROVEL_OnSetUpEvent(ref int _bitHeight, ref int _bitWidth, ref bool _isGridImage, ref float _minZ, ref float _maxZ, ref float _noDataValue, ref DRAROVEL_Extent _extent);

	public delegate void DRAROVEL_PaintExceptionEvent(object _sender, DRAROVEL_PaintExceptionArgs _e);

	public delegate void DRAROVEL_PaintLayerEvent(object _sender, DRAROVEL_LayerEventArgs _e);

	public delegate void DRAROVEL_PaintShapeEvent(object _sender, DRAROVEL_PaintShapeEventArgs _e);

	public enum DRAROVEL_PenMode : byte {
		gisPmBlack = 0,
		gisPmWhite = 1,
		gisPmNop = 2,
		gisPmNot = 3,
		gisPmCopy = 4,
		gisPmNotCopy = 5,
		gisPmMergePenNot = 6,
		gisPmMaskPenNot = 7,
		gisPmMergeNotPen = 8,
		gisPmMaskNotPen = 9,
		gisPmMerge = 10,
		gisPmNotMerge = 11,
		gisPmMask = 12,
		gisPmNotMask = 13,
		gisPmXor = 14,
		gisPmNotXor = 15,
	}

	public enum DRAROVEL_PenStyle : byte {
		gisPsSolid = 0,
		gisPsDash = 1,
		gisPsDot = 2,
		gisPsDashDot = 3,
		gisPsDashDotDot = 4,
		gisPsClear = 5,
		gisPsInsideFrame = 6,
		gisPsUserStyle = 7,
	}

	public enum DRAROVEL_PixelStoreType2 : byte {
		gisPixelStoreTypeBMP = 0,
		gisPixelStoreTypeJPEG24 = 1,
		gisPixelStoreTypeJPEG8 = 2,
		gisPixelStoreTypePNG24 = 3,
		gisPixelStoreTypePNG8 = 4,
		gisPixelStoreTypePNG1 = 5,
		gisPixelStoreTypeGRID = 6,
	}

	public delegate void DRAROVEL_PrintEvent(object _sender, DRAROVEL_PrintEventArgs _e);

	public delegate void DRAROVEL_PrintPageEvent(object _sender, DRAROVEL_PrintPageEventArgs _e);

	public delegate void DRAROVEL_ReadWriteEvent(object _sender, DRAROVEL_ReadWriteEventArgs _e);

	public enum DRAROVEL_RegisteredFormatType : byte {
		gisRegisteredFormatTypeLocal = 0,
		gisRegisteredFormatTypeServer = 1,
	}

	public enum DRAROVEL_RegisteredLayerType : byte {
		gisRegisteredLayerTypeVector = 0,
		gisRegisteredLayerTypePixel = 1,
		gisRegisteredLayerTypeGrid = 2,
		gisRegisteredLayerTypeProject = 3,
	}

	/// <summary>
	/// These are ordinals used as set element numbers for DRAROVEL_RegisteredOperations.
	/// </summary>
	public enum DRAROVEL_RegisteredOperationType : byte {
		gisRegisteredOperationTypeRead = 0,
		gisRegisteredOperationTypeWrite = 1,
		gisRegisteredOperationTypeCreate = 2,
		gisRegisteredOperationTypeMerge = 3,
	}

	/// <summary>
	/// Each flag equals 1 &lt;&lt; the DRAROVEL_RegisteredOperationType ordinal. For example, Merge has
	/// ordinal 3 and flag 8.
	/// </summary>
	[Serializable]
	[Flags]
	[Borland.Delphi.TSetElementType(typeof(DRAROVEL_RegisteredOperationType))]
	public enum DRAROVEL_RegisteredOperations : byte {
		gisRegisteredOperationTypeRead = 1,
		gisRegisteredOperationTypeWrite = 2,
		gisRegisteredOperationTypeCreate = 4,
		gisRegisteredOperationTypeMerge = 8,
	}

	public enum DRAROVEL_SDTSLayerType : byte {
		SLTUnknown = 0,
		SLTPoint = 1,
		SLTLine = 2,
		SLTAttr = 3,
		SLTPoly = 4,
		SLTRaster = 5,
	}

	public delegate void DRAROVEL_ShapeEvent(object _sender, DRAROVEL_ShapeEventArgs _e);

	public delegate void DRAROVEL_ShapePosEvent(object _sender, DRAROVEL_ShapePosEventArgs _e);

	/// <summary>
	/// Each bit equals 1 &lt;&lt; the DRAROVEL_ShapeType ordinal. For example, Polygon has ordinal 5
	/// and bit 32, and Null has ordinal 7 and bit 128, which fills the byte. A ninth shape type
	/// would not fit in this byte.
	/// </summary>
	[Serializable]
	[Borland.Delphi.TSetElementType(typeof(DRAROVEL_ShapeType))]
	[Flags]
	public enum DRAROVEL_ShapeSet : byte {
		gisShapeTypeUnknown = 1,
		gisShapeTypeDeleted = 2,
		gisShapeTypePoint = 4,
		gisShapeTypeMultiPoint = 8,
		gisShapeTypeArc = 16,
		gisShapeTypePolygon = 32,
		gisShapeTypeComplex = 64,
		gisShapeTypeNull = 128,
	}

	/// <summary>
	/// The ordinals must stay 0 to 7 because DRAROVEL_ShapeSet uses them as bit positions within a
	/// byte.
	/// </summary>
	public enum DRAROVEL_ShapeType : byte {
		gisShapeTypeUnknown = 0,
		gisShapeTypeDeleted = 1,
		gisShapeTypePoint = 2,
		gisShapeTypeMultiPoint = 3,
		gisShapeTypeArc = 4,
		gisShapeTypePolygon = 5,
		gisShapeTypeComplex = 6,
		gisShapeTypeNull = 7,
	}

	public enum DRAROVEL_SpinEditMode : byte {
		spinVALUE = 0,
		spinUNITS = 1,
		spinSCALE = 2,
	}

	public enum DRAROVEL_SpinEditUnits : byte {
		spinTWIPS = 0,
		spinPX = 1,
		spinMM = 2,
		spinMScales = 3,
		spinIN = 4,
		spinPT = 5,
	}

	public delegate int DRAROVEL_SqlQueryBindFun(string _field, int _cursor);

	[return: Borland.Vcl.Variant]
	public delegate object DRAROVEL_SqlQueryFieldBindFun(object _shape, int _field, int _cursor);

	[return: Borland.Vcl.Variant]
	public delegate object DRAROVEL_SqlQueryFieldFun(int _uid, string _field);

	public enum DRAROVEL_StreamMode : byte {
		gisStreamRead = 0,
		gisStreamCreate = 1,
		gisStreamAppend = 2,
	}

	public delegate string DRAROVEL_TemplateProducerEvent(object _sender, DRAROVEL_TemplateProducerEventArgs _e);

	public enum DRAROVEL_TopologyCombineType : byte {
		gisTopologyCombineTypeUnion = 0,
		gisTopologyCombineTypeIntersection = 1,
		gisTopologyCombineTypeDifference = 2,
		gisTopologyCombineTypeSymmetricalDifference = 3,
	}

	/// <summary>
	/// _ptg is ref, so the handler overwrites the point in place rather than returning a new one;
	/// _forward selects the direction of the transform.
	/// </summary>
	public delegate void DRAROVEL_TransformationProc(bool _forward, ref DRAROVEL_Point3D _ptg);

	/// <summary>
	/// gisVarUnknown is 0 and the default; Unknown, Unsupported and Nothing (0 to 2) come before
	/// the value kinds 3 to 12.
	/// </summary>
	public enum DRAROVEL_VariantType : byte {
		gisVarUnknown = 0,
		gisVarUnsupported = 1,
		gisVarNothing = 2,
		gisVarInt = 3,
		gisVarUInt = 4,
		gisVarInt64 = 5,
		gisVarUInt64 = 6,
		gisVarFloat = 7,
		gisVarFixed = 8,
		gisVarDateTime = 9,
		gisVarBoolean = 10,
		gisVarAnsiString = 11,
		gisVarWideString = 12,
	}

	public enum DRAROVEL_ViewerMode : byte {
		gisSelect = 0,
		gisDrag = 1,
		gisZoom = 2,
		gisEdit = 3,
		gisZoomEx = 4,
		gisUserDefined = 5,
	}

	public delegate void TOnAfterAddingMember(object _Sender, string _member_name, object _member_attr);

	public delegate string TTemplateProducerCallBack(string _token);

	/// <summary>
	/// zcNone is 0, so a zeroed setting means no compression.
	/// </summary>
	public enum TZCompressionLevel : byte {
		zcNone = 0,
		zcFastest = 1,
		zcDefault = 2,
		zcMax = 3,
	}

	/// <summary>
	/// _fileView arrives as a raw IntPtr with no managed type, and the handler answers with a read
	/// status, where NCSECW_READ_OK is 0.
	/// </summary>
	public delegate DRAROVEL_LayerECW_NCSEcwReadStatus T_CallBack(IntPtr _fileView);

	public delegate void T_CharactersEvent(object _sender, string _pch);

	public delegate void T_DocumentLocatorEvent(object _sender, LorlaRel.Sys.Xml.IVBSAXLocator _locator);

	public delegate void T_EndElementEvent(object _sender, string _namespaceiri, string _localname, string _qname);

	public delegate void T_EndPrefixMappingEvent(object _sender, string _prefix);

	/// <summary>
	/// Each T_Exec delegate takes one item and returns nothing, so a handler must keep whatever it
	/// builds in its own state between calls.
	/// </summary>
	public delegate void T_ExecAddAttr(string _name, string _val);

	public delegate void T_ExecAddCoord(DRAROVEL_Point3D _ptg);

	public delegate void T_ExecAddPart();

	public delegate void T_ExecEndShape();

	public delegate void T_ExecNewShape(DRAROVEL_ShapeType _shp_type, DRAROVEL_DimensionType _dim);

	public delegate void T_ExecSetBrush(DRAROVEL_BrushStyle _style);

	public delegate void T_ExecSetColor(System.Drawing.Color _color);

	public delegate void T_ExecSetLayer(string _name, string _caption);

	public delegate void T_ExecSetStyle(DRAROVEL_PenStyle _style);

	/// <summary>
	/// This has the same parameters and result as DRAROVEL_OnGetLineEvent, yet the two delegate
	/// types are distinct: an instance of one cannot be assigned to the other, though the same
	/// method can be wrapped by either.
	/// </summary>
	public delegate int T_GetLineFunc(ref byte[] _buffer, int _offset, int _linenr, int _start, int _bytes);

	/// <summary>
	/// Twelve pixel types numbered 0 to 11; imgU1 is 0 and the default.
	/// </summary>
	public enum T_IMGPixelType : byte {
		imgU1 = 0,
		imgU2 = 1,
		imgU4 = 2,
		imgU8 = 3,
		imgS8 = 4,
		imgU16 = 5,
		imgS16 = 6,
		imgU32 = 7,
		imgS32 = 8,
		imgF32 = 9,
		imgF64 = 10,
		imgc64 = 11,
	}

	public delegate void T_ProcessInstrEvent(object _sender, string _target, string _data);

	public delegate void T_SkippedEntityEvent(object _sender, string _name);

	/// <summary>
	/// Only the start event carries _atts; the end event passes just the three names.
	/// </summary>
	public delegate void T_StartElementEvent(object _sender, string _namespaceiri, string _localname, string _qname, LorlaRel.Sys.Xml.IVBSAXAttributes _atts);

	public delegate void T_StartPrefixMappingEvent(object _sender, string _prefix, string _uri);
}
