/*
 * Declares field-only value types, each in its own small namespace, plus two delegate signatures
 * for callbacks. No struct here has a constructor, method or check, so every field starts at its
 * default (null, zero, false or IntPtr.Zero) until a caller assigns it. Any rule that links two
 * fields must therefore be kept by the code that fills them. Every struct uses automatic layout,
 * which lets the runtime reorder fields for packing, so Marshal.SizeOf and platform-invoke calls
 * reject these types. Copying one duplicates its value fields but shares any arrays, builders and
 * objects it references.
 */
using System;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System.Text;
using LorlaRel.NDK;

namespace App.Shapes.Arcs {
    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeRecord {
        public DRAROVEL_ShapeArc Arc;
        public DRAROVEL_Shape Shape;
        public bool IsVisible;
        public int ShapeIndex;
        /// <summary>
        /// A fresh record has Scale 0.0, so a caller that multiplies coordinates by it before
        /// assigning it gets all zeroes.
        /// </summary>
        public double Scale;
        public int Side;
        public int Column;
        public bool IsSelected;
    }
}

namespace App.OffsetHolders {
    /// <summary>
    /// As a struct, OffsetHolder passed by value gives the callee a copy, so a change to Value
    /// reaches the caller only through ref, out or a return value.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct OffsetHolder {
        public int Value;
    }
}

namespace App.FileExtensions {
    [StructLayout(LayoutKind.Auto)]
    internal struct TextHolder {
        public string Text;
    }
}

namespace App.Status {
    [StructLayout(LayoutKind.Auto)]
    internal struct StatusFlags {
        public bool IsReady;
        public int Width;
        public int Height;
    }
}

namespace App.RecordsetOpening {
    /// <summary>
    /// Both fields are typed object, so a value type stored here is boxed: assigning the int 5
    /// boxes it, and reading it back with (int)First throws InvalidCastException if a different
    /// type was stored.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ObjectPair {
        public object First;
        public object Second;
    }
}

namespace App.DockZoneSearch {
    [StructLayout(LayoutKind.Auto)]
    internal struct DockPair {
        public TControl Control;
        public TDockZone Zone;
    }
}

namespace App.ExtentLevels {
    [StructLayout(LayoutKind.Auto)]
    internal struct ExtentMetrics {
        public int Level;
        public double MinX;
        public double MinY;
        public int Flags;
        public int Count;
        /// <summary>
        /// Tolerance defaults to 0.0, so any comparison within Tolerance on an unassigned record
        /// passes only for exactly equal values.
        /// </summary>
        public double Tolerance;
        public int Mode;
    }
}

namespace App.Brushes {
    [StructLayout(LayoutKind.Auto)]
    internal struct BrushHolder {
        /// <summary>
        /// Automatic layout makes this wrapper unmarshalable whatever the layout of tagLOGBRUSH
        /// itself, so only the Brush field, copied out, could reach native code.
        /// </summary>
        public tagLOGBRUSH Brush;
    }
}

namespace App.TiffLineBuffers {
    [StructLayout(LayoutKind.Auto)]
    internal struct ByteBuffer2 {
        public byte[] Data;
        /// <summary>
        /// Data and Length are independent fields, and nothing here keeps Length equal to
        /// Data.Length, so code that replaces the array must also set Length.
        /// </summary>
        public int Length;
    }
}

namespace App.Layers {
    [StructLayout(LayoutKind.Auto)]
    internal struct LayerRecord {
        public string Name;
        public DRAROVEL_Extent Bounds;
        public int Index;
    }
}

namespace App.Polylines {
    [StructLayout(LayoutKind.Auto)]
    internal struct PolylineData {
        /// <summary>
        /// PartCount and PointCount are stored apart from Points, and no code here checks them
        /// against Points.Length.
        /// </summary>
        public int PartCount;
        public int PointCount;
        public DRAROVEL_Point3D[] Points;
        public DRAROVEL_Extent Extent;
        public DRAROVEL_Shape Shape;
        public DRAROVEL_Point3D Origin;
        public DRAROVEL_Point3D Target;
    }
}

namespace App.FieldDefFlags {
    [StructLayout(LayoutKind.Auto)]
    internal struct FlagHolder {
        public bool IsEnabled;
    }
}

namespace App.WktParameterKeys {
    [StructLayout(LayoutKind.Auto)]
    internal struct LabelHolder {
        public string Label;
    }
}

namespace App.Features {
    [StructLayout(LayoutKind.Auto)]
    internal struct FeatureRecord {
        public GeocodingMappings.StringRecord Layer;
        public string Caption;
        public bool IsHidden;
        public DRAROVEL_Shape Geometry;
        public DRAROVEL_ShapeArc ArcShape;
        public DRAROVEL_Point CurrentPoint;
        public App.Paths.PointPath Style;
        /// <summary>
        /// Tags is a reference, so two copies of a FeatureRecord share one string list, and adding
        /// to it through either copy is seen by both.
        /// </summary>
        public TStrings Tags;
        public ArcCollectionModels.PointList Projection;
        public bool IsDirty;
    }
}

namespace App.ShapeWrappers {
    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeHolder {
        /// <summary>
        /// This ShapeHolder is a distinct type from the one in App.ShapeHolders despite the same
        /// name and field, so moving a value between them means copying Shape across.
        /// </summary>
        public DRAROVEL_Shape Shape;
    }
}

namespace App.DockZoneLimits {
    [StructLayout(LayoutKind.Auto)]
    internal struct DockInfo {
        public TDockZone Zone;
        public int Position;
    }
}

namespace App.MenuStates {
    [StructLayout(LayoutKind.Auto)]
    internal struct MenuState {
        /// <summary>
        /// Handle is IntPtr.Zero until assigned, which is the usual value for "no handle".
        /// </summary>
        public IntPtr Handle;
        public TCustomImageList Images;
        public bool IsPopup;
        public TMenu Menu;
        public TPopupAlignment Alignment;
        public string Caption;
        public int Index;
        public TCanvas Canvas;
        public TRect Bounds;
    }
}

namespace App.Reflection {
    [StructLayout(LayoutKind.Auto)]
    internal struct ReflectedMember {
        /// <summary>
        /// Owner accepts only objects whose class derives from MarshalByRefObject.
        /// </summary>
        public MarshalByRefObject Owner;
        public System.Reflection.MemberInfo Member;
    }
}

namespace App.Canvases {
    [StructLayout(LayoutKind.Auto)]
    internal struct CanvasHolder {
        public TCanvas Canvas;
    }
}

namespace App.CoordPairs {
    [StructLayout(LayoutKind.Auto)]
    internal struct CoordPair {
        public double X;
        public double Y;
        /// <summary>
        /// SRID is 0 in a default pair, so an unassigned coordinate carries identifier 0.
        /// </summary>
        public int SRID;
    }
}

namespace App.PixelViews {
    /// <summary>
    /// ViewState holds 23 fields, so every assignment or by-value argument copies all of them,
    /// while Buffer stays one shared array.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ViewState {
        public int Id;
        public int Left;
        public int Top;
        public int Height;
        public TRect ClientRect;
        public double Scale;
        public byte[] Buffer;
        public double Rotation;
        public DRAROVEL_Extent VisibleExtent;
        public DRAROVEL_Extent FullExtent;
        public int OffsetX;
        public int OffsetY;
        public int Zoom;
        public int Dpi;
        public TRect WindowRect;
        /// <summary>
        /// System.Drawing.Rectangle stores X, Y, Width and Height; one at 10,20 sized 30 by 40
        /// reports Right 40 and Bottom 60.
        /// </summary>
        public System.Drawing.Rectangle ScreenRect;
        public DRAROVEL_Extent ViewExtent;
        public TRect PaddingRect;
        public DRAROVEL_Extent ClipExtent;
        public DRAROVEL_Extent PreviousExtent;
        public int Frame;
        public int Version;
        public int Flags;
    }
}

namespace App.Cursors {
    [StructLayout(LayoutKind.Auto)]
    internal struct CursorState {
        public int Kind;
        public TPoint Position;
        public int Button;
    }
}

namespace App.Files {
    [StructLayout(LayoutKind.Auto)]
    internal struct FileHolder {
        public DRAROVEL_BufferedFileStream Stream;
    }
}

namespace App.Interop.ImageList {
    /// <summary>
    /// Calls through this delegate to unmanaged code skip the full stack walk for unmanaged-code
    /// permission that code access security would otherwise make.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: HRESULT]
    internal delegate int ImageListDrawCallback([THandle] IntPtr ImageList, uint p1, IStream p2);
}

namespace App.Docking.States {
    [StructLayout(LayoutKind.Auto)]
    internal struct DockState {
        public int Order;
        public bool IsFloating;
        public int Size;
        public bool IsVisible;
        public bool AutoHide;
        public TRect Bounds;
        public TControl Host;
        public bool IsLocked;
        public TDockPos Position;
        public TRect Margin;
        public int MinWidth;
        /// <summary>
        /// MinWidth and MinHeight default to 0, and nothing here keeps Bounds at least that size.
        /// </summary>
        public int MinHeight;
    }
}

namespace App.MifStreams {
    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeStreams {
        public DRAROVEL_Stream Source;
        public bool IsOpen;
        public DRAROVEL_Stream Target;
        public DRAROVEL_Shape Primary;
        public DRAROVEL_Shape Secondary;
    }
}

namespace App.Contexts {
    [StructLayout(LayoutKind.Auto)]
    internal struct CoordinateSystemCollection {
        public Gis.ProjectionLists.ViewBuffer Context;
    }
}

namespace App.Interop.Keyboard {
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal delegate bool KeyboardLayoutCallback([THandle] IntPtr hKl);
}

namespace App.PrimeMeridianSearch {
    [StructLayout(LayoutKind.Auto)]
    internal struct SearchState {
        public double Value;
        public bool IsMetric;
        /// <summary>
        /// Unit is null until assigned, so callers that compare or print it must allow for null.
        /// </summary>
        public string Unit;
    }
}

namespace App.NameStrings {
    [StructLayout(LayoutKind.Auto)]
    internal struct NameHolder {
        public string Name;
    }
}

namespace App.Points {
    [StructLayout(LayoutKind.Auto)]
    internal struct Point2D {
        public double X;
        public double Y;
    }
}

namespace App.Bitmaps {
    [StructLayout(LayoutKind.Auto)]
    internal struct BitmapHeader {
        public int Width;
        public int Height;
        public int Planes;
        public int BitCount;
        public int Compression;
        /// <summary>
        /// ImageSize is a separate field and is not tied to Bits.Length, so both must be set
        /// together.
        /// </summary>
        public int ImageSize;
        public byte[] Bits;
    }
}

namespace App.Clips {
    [StructLayout(LayoutKind.Auto)]
    internal struct PolygonExportContext {
        public DRAROVEL_Shape Shape;
        public DRAROVEL_ShapePolygon Polygon;
        /// <summary>
        /// Flags is unsigned, so all 32 bits are usable for flag values without a sign.
        /// </summary>
        public uint Flags;
    }
}

namespace App.CaptionHolders {
    [StructLayout(LayoutKind.Auto)]
    internal struct CaptionHolder {
        public string Caption;
    }
}

namespace App.GdiScales {
    [StructLayout(LayoutKind.Auto)]
    internal struct ProjectionState {
        public double Scale;
        public DRAROVEL_GDI Gdi;
        public DRAROVEL_CSUnits Units;
    }
}

namespace App.BoundingSearchSteps {
    [StructLayout(LayoutKind.Auto)]
    internal struct Range2D {
        public double Min;
        /// <summary>
        /// Nothing enforces Min &lt;= Max: with Min 5 and Max 2, the span Max - Min is -3.
        /// </summary>
        public double Max;
    }
}

namespace App.Ellipsoids {
    [StructLayout(LayoutKind.Auto)]
    internal struct EllipsoidHolder {
        public GisTabWriters.TabWriter Ellipsoid;
    }
}

namespace App.Anchors {
    [StructLayout(LayoutKind.Auto)]
    internal struct AnchorPoint {
        public int Index;
        public TPoint Point;
    }
}

namespace App.CanvasRotations {
    [StructLayout(LayoutKind.Auto)]
    internal struct TransformState {
        public double Angle;
        public int Mode;
        public TCanvas Canvas;
        /// <summary>
        /// Transform is a value type inside a value type, so changing it on a copy of
        /// TransformState leaves the original unchanged.
        /// </summary>
        public tagXFORM Transform;
        public int OffsetX;
        public int OffsetY;
    }
}

namespace App.NamePairs {
    [StructLayout(LayoutKind.Auto)]
    internal struct NamePair {
        public string First;
        public string Second;
    }
}

namespace App.Scales {
    [StructLayout(LayoutKind.Auto)]
    internal struct ScaleHolder {
        public double Factor;
    }
}

namespace App.Selections {
    [StructLayout(LayoutKind.Auto)]
    internal struct SelectionState {
        public VoronoiSites.Site Start;
        public VoronoiGeometry.Bisector Mode;
        public VoronoiSites.Site End;
        public bool IsActive;
        public DRAROVEL_ShapePolygon Polygon;
        public DRAROVEL_Point3D Min;
        public DRAROVEL_Point3D Max;
        public bool IsLocked;
    }
}

namespace App.TextBuffers {
    [StructLayout(LayoutKind.Auto)]
    internal struct TextBuffers2 {
        public StringBuilder Input;
        public StringBuilder Output;
        /// <summary>
        /// Capacity is a plain int and does not follow Input.Capacity or Output.Capacity, which the
        /// StringBuilders track themselves.
        /// </summary>
        public int Capacity;
        /// <summary>
        /// Separator defaults to '\0' until assigned.
        /// </summary>
        public char Separator;
    }
}

namespace App.ShapeHolders {
    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeHolder {
        public DRAROVEL_Shape Shape;
    }
}

namespace App.Bytes {
    [StructLayout(LayoutKind.Auto)]
    internal struct BytesHolder {
        public byte[] Bytes;
    }
}

namespace App.EllipsoidLists {
    [StructLayout(LayoutKind.Auto)]
    internal struct EllipsoidListHolder {
        public DRAROVEL_CSEllipsoidList Ellipsoids;
    }
}

namespace App.IndexedRows {
    [StructLayout(LayoutKind.Auto)]
    internal struct IndexedRow {
        /// <summary>
        /// Flags is a ushort, so its values range from 0 to 65535.
        /// </summary>
        public ushort Flags;
        public int[] Indices;
    }
}

namespace App.ArcCombining {
    [StructLayout(LayoutKind.Auto)]
    internal struct ArcHolder {
        /// <summary>
        /// Items is a reference, so copies of an ArcHolder share one list.
        /// </summary>
        public TList Items;
        public global::Points.ColumnInfo Owner;
        public int Index;
        public DRAROVEL_Shape Shape;
    }
}

namespace App.Meshes {
    [StructLayout(LayoutKind.Auto)]
    internal struct PolygonWriteState {
        public DRAROVEL_Shape Shape;
        /// <summary>
        /// The counts are unsigned, so in unchecked arithmetic 0 minus 1 wraps to 4294967295
        /// instead of going negative.
        /// </summary>
        public uint VertexCount;
        public uint FaceCount;
        public uint EdgeCount;
        public byte[] Data;
        public int Stride;
        public uint Flags;
        /// <summary>
        /// Kind is a byte and holds 0 to 255, so larger values must be cast and lose their high
        /// bits.
        /// </summary>
        public byte Kind;
    }
}

namespace App.ResourceTitles {
    [StructLayout(LayoutKind.Auto)]
    internal struct TitleHolder {
        public string Title;
    }
}

namespace App.ShapeTexts {
    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeTextRecord {
        public DRAROVEL_Shape Shape;
        public uint Id;
        /// <summary>
        /// Text is a shared StringBuilder, so appending through one copy of the record changes the
        /// text seen by every copy.
        /// </summary>
        public StringBuilder Text;
    }
}

namespace App.UniqueWktKeys {
    [StructLayout(LayoutKind.Auto)]
    internal struct WktHolder {
        public string Key;
    }
}

namespace App.Counts {
    [StructLayout(LayoutKind.Auto)]
    internal struct CountHolder {
        public int Count;
    }
}
