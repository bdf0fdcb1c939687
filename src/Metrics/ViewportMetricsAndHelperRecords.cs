/*
 * Declares small data-only structs and delegate types across many namespaces, used to carry groups
 * of values between other parts of the program. Every struct holds only public fields, with no
 * constructors or methods. A default instance therefore has null references, zero numbers and
 * false flags until a caller fills it in. All structs use LayoutKind.Auto, which lets the runtime
 * reorder fields, so the interop marshaler will not pass any of them by layout to unmanaged code.
 * Six of the delegates carry SuppressUnmanagedCodeSecurity and take nint handle arguments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Web;

namespace Metrics
{
	/// <summary>
	/// All fields are public and mutable. A value read through a property or a List indexer is a
	/// copy, so assigning to a field of that copy leaves the stored instance unchanged. Elements of
	/// an array can be changed in place.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct ViewportMetrics
	{
		public int OriginX;
		public int OriginY;
		/// <summary>
		/// Scale, Rotation, Zoom and Tilt are stored exactly as given. In a default instance Scale
		/// and Zoom are 0, so any code that divides by either must handle that case itself.
		/// </summary>
		public double Scale;
		public double Rotation;
		/// <summary>
		/// The bounds and CenterX/CenterY are independent fields. Setting MinX..MaxY does not
		/// recompute the center, so whoever changes one group must update the other.
		/// </summary>
		public double MinX;
		public double MinY;
		public double MaxX;
		public double MaxY;
		public double CenterX;
		public double CenterY;
		public double Zoom;
		public double Tilt;
		public bool IsVisible;
		public string Caption;
	}
}
namespace Callbacks
{
	/// <summary>
	/// The delegate puts no bounds on start and count. Checking them against values.Length is left
	/// to the target method, and state is passed through untouched for the caller's own use.
	/// </summary>
	internal delegate void ArrayFillCallback(float[] values, int start, int count, object state);
}
namespace Bindings
{
	[StructLayout(LayoutKind.Auto)]
	internal struct SessionHandle
	{
		public System.MarshalByRefObject Owner;
		public string Token;
	}
}
namespace Filers
{
	[StructLayout(LayoutKind.Auto)]
	internal struct FilerHolder
	{
		/// <summary>
		/// FilerHolder and Persistence.FilerWrapper each hold a single TFiler but are distinct
		/// types. Moving a value between them means copying the Filer field by hand.
		/// </summary>
		public Borland.Vcl.TFiler Filer;
	}
}
namespace AreaParameters
{
	[StructLayout(LayoutKind.Auto)]
	internal struct AreaParameterSet
	{
		public LorlaRel.NDK.DRAROVEL_ParamsArea Area;
		public double Scale;
		public double Padding;
		public double Margin;
		public int Rows;
		public double Offset;
		public double Step;
		public int Columns;
		public int Depth;
		public int Layer;
		public int Index;
		public int Count;
		public bool Enabled;
		public int Priority;
		public System.Drawing.Rectangle Frame;
	}
}
namespace Labels
{
	[StructLayout(LayoutKind.Auto)]
	internal struct TitleHolder
	{
		public string Title;
	}
}
namespace Tokens
{
	[StructLayout(LayoutKind.Auto)]
	internal struct TokenInfo
	{
		public string Text;
		public Borland.Vcl.TSQLToken Token;
		public Borland.Vcl.IDENTIFIEROption Option;
		public bool IsCaseSensitive;
		public int Position;
	}
}
namespace FontInterop
{
	/// <summary>
	/// SuppressUnmanagedCodeSecurity lets calls through this delegate skip the runtime's stack walk
	/// for the unmanaged-code permission. The font argument is passed by ref, so the target reads
	/// and may overwrite the caller's structure in place.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal delegate bool ImeFontEnumCallback([Borland.Vcl.THandle] nint hImc, ref Borland.Vcl.tagLOGFONT font);
}
namespace DelimitedTextBuilders
{
	[StructLayout(LayoutKind.Auto)]
	internal struct DelimitedTextBuilder
	{
		public char Delimiter;
		/// <summary>
		/// Copies of this struct share one StringBuilder, so text appended through one copy appears
		/// in all of them. A default instance has a null Builder and a '\0' Delimiter.
		/// </summary>
		public System.Text.StringBuilder Builder;
	}
}
namespace PointPairs
{
	[StructLayout(LayoutKind.Auto)]
	internal struct PointPair
	{
		public LorlaRel.NDK.DRAROVEL_Point Start;
		public LorlaRel.NDK.DRAROVEL_Point End;
	}
}
namespace Captions
{
	[StructLayout(LayoutKind.Auto)]
	internal struct CaptionHolder
	{
		public string Caption;
	}
}
namespace Handles
{
	/// <summary>
	/// buffer is a raw native pointer and length a separate count. Nothing in the signature ties
	/// them together, so the target must rely on length to stay inside the memory at buffer.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal delegate int ImeMessageCallback([Borland.Vcl.THandle] nint hImc, uint index, nint buffer, uint length);
}
namespace StringHolders
{
	[StructLayout(LayoutKind.Auto)]
	internal struct StringBuilderState
	{
		public System.Text.StringBuilder Buffer;
		/// <summary>
		/// Length and Text are separate from Buffer and are not updated when Buffer changes. For
		/// example, appending "ab" to Buffer leaves Length at whatever value it held before.
		/// </summary>
		public int Length;
		public string Text;
		public Borland.Vcl.TStringList Lines;
		public char Separator;
	}
}
namespace PolygonClipping
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ShapeRecord
	{
		public double Tolerance;
		public LorlaRel.NDK.DRAROVEL_Shape Shape;
		public LorlaRel.NDK.DRAROVEL_Point3D Start;
		/// <summary>
		/// Points is an array, so copying the record shares one array between the copies. Start and
		/// End are separate values, not linked to the first or last element of Points.
		/// </summary>
		public LorlaRel.NDK.DRAROVEL_Point3D[] Points;
		public int Index;
		public LorlaRel.NDK.DRAROVEL_Point3D End;
		public double Length;
		public LorlaRel.NDK.DRAROVEL_Extent Bounds;
	}
}
namespace Titles
{
	[StructLayout(LayoutKind.Auto)]
	internal struct TitleRecord
	{
		public string Caption;
	}
}
namespace ComponentRefs
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ComponentRef
	{
		public object Target;
		/// <summary>
		/// Target and Component are independent references. Setting one does not set the other, and
		/// either may be null in a default instance.
		/// </summary>
		public System.ComponentModel.Component Component;
	}
}
namespace Enumerators
{
	/// <summary>
	/// conversion and sentence are passed by ref, so the target can both read the caller's current
	/// values and write new ones back into the caller's variables.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal delegate bool HandleInfoCallback([Borland.Vcl.THandle] nint hImc, ref uint conversion, ref uint sentence);
}
namespace Options
{
	[StructLayout(LayoutKind.Auto)]
	internal struct OptionRecord
	{
		public int Flags;
		public string Name;
		/// <summary>
		/// Items is a reference, so every copy of an OptionRecord sees the same list, and changes
		/// made through one copy show in the others.
		/// </summary>
		public Borland.Vcl.TStringList Items;
		public bool IsChecked;
		public char Separator;
	}
}
namespace Localization
{
	[StructLayout(LayoutKind.Auto)]
	internal struct LocalizedStringHolder
	{
		public LorlaRel.NDK.DRAROVEL_GetLocalizedString Localizer;
	}
}
namespace Colors
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ColorPair
	{
		public Borland.Vcl.TColor Foreground;
		public Borland.Vcl.TColor Background;
	}
}
namespace Persistence
{
	[StructLayout(LayoutKind.Auto)]
	internal struct FilerWrapper
	{
		public Borland.Vcl.TFiler Filer;
	}
}
namespace ShapeExtents
{
	/// <summary>
	/// Holds the same set of fields as PolygonClipping.ShapeRecord but uses two-dimensional points
	/// and names its bounds Extent. The two types cannot be assigned to each other.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct ShapeExtentRecord
	{
		public double Tolerance;
		public LorlaRel.NDK.DRAROVEL_Shape Shape;
		public LorlaRel.NDK.DRAROVEL_Point Start;
		public LorlaRel.NDK.DRAROVEL_Point[] Points;
		public int Index;
		public LorlaRel.NDK.DRAROVEL_Point End;
		public double Length;
		public LorlaRel.NDK.DRAROVEL_Extent Extent;
	}
}
namespace ArcShapes
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ArcShapeSet
	{
		public LorlaRel.NDK.DRAROVEL_Shape Outer;
		public LorlaRel.NDK.DRAROVEL_ShapeArc Arc;
		public Borland.Vcl.TObjectList Shapes;
		public Edges.LayerItem Layers;
	}
}
namespace QueryState
{
	[StructLayout(LayoutKind.Auto)]
	internal struct QueryContext
	{
		public LorlaRel.NDK.DRAROVEL_Shape Source;
		public LorlaRel.NDK.DRAROVEL_Shape Target;
		public double Weight;
		public int Limit;
		public bool IsActive;
		public int FoundCount;
		public int Size;
		public GeocodingMappings.StringRecord Match;
		public int Row;
		public int Column;
		public int Line;
		public int Depth;
		public int Level;
		public bool IsDirty;
		public string Title;
		public bool IsReadOnly;
		public string Query;
		public int Code;
		public string Message;
		public string RightQuery;
		public bool IsVisible;
		public bool IsEnabled;
	}
}
namespace ComponentSets
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ComponentSet
	{
		/// <summary>
		/// Components is an array shared by copies of the set. Owner and Parent are separate fields
		/// and are not checked against the array's contents.
		/// </summary>
		public System.ComponentModel.Component[] Components;
		public Borland.Vcl.TFilerFlags Flags;
		public System.ComponentModel.Component Owner;
		public string Name;
		public System.ComponentModel.Component Parent;
		public string Caption;
	}
}
namespace ExtentPoints
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ExtentPointSet
	{
		public LorlaRel.NDK.DRAROVEL_Extent Extent;
		public LorlaRel.NDK.DRAROVEL_Point Origin;
		public LorlaRel.NDK.DRAROVEL_Point Corner;
	}
}
namespace Messages
{
	[StructLayout(LayoutKind.Auto)]
	internal struct MessageRecord
	{
		public int Code;
		public string Text;
	}
}
namespace TextPartBuilders
{
	[StructLayout(LayoutKind.Auto)]
	internal struct TextParts
	{
		public System.Text.StringBuilder Prefix;
		public System.Text.StringBuilder Body;
		public System.Text.StringBuilder Suffix;
	}
}
namespace PolygonParts
{
	[StructLayout(LayoutKind.Auto)]
	internal struct PolygonPartSet
	{
		/// <summary>
		/// Outer, Inner and Hole are three independent polygon references. IsClosed is a plain flag
		/// and is not derived from any of them.
		/// </summary>
		public LorlaRel.NDK.DRAROVEL_ShapePolygon Outer;
		public LorlaRel.NDK.DRAROVEL_ShapePolygon Inner;
		public bool IsClosed;
		public string Label;
		public LorlaRel.NDK.DRAROVEL_ShapePolygon Hole;
	}
}
namespace IndexPairs
{
	[StructLayout(LayoutKind.Auto)]
	internal struct IndexPair
	{
		public int First;
		public int Second;
	}
}
namespace WindowHandles
{
	/// <summary>
	/// Receives two handles per call, hWnd and hImc. Like the other attributed delegates, it
	/// bypasses the unmanaged-code permission stack walk.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal delegate bool WindowHandleCallback([Borland.Vcl.THandle] nint hWnd, [Borland.Vcl.THandle] nint hImc);
}
namespace Ratios
{
	[StructLayout(LayoutKind.Auto)]
	internal struct RatioRecord
	{
		/// <summary>
		/// Numerator and Value are independent fields; storing one does not compute the other.
		/// </summary>
		public int Numerator;
		public double Value;
	}
}
namespace Flags
{
	[StructLayout(LayoutKind.Auto)]
	internal struct FlagHolder
	{
		public bool IsSet;
	}
}
namespace DetailSqlParameters
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ParameterRecord
	{
		public Borland.Vcl.TParams Parameters;
		public string Name;
		public bool IsRequired;
		public string DefaultValue;
	}
}
namespace StringListRefs
{
	[StructLayout(LayoutKind.Auto)]
	internal struct StringListHolder
	{
		public Borland.Vcl.TStrings Items;
	}
}
namespace Queries
{
	[StructLayout(LayoutKind.Auto)]
	internal struct QueryRecord
	{
		public LorlaRel.NDK.DRAROVEL_SqlQuery Query;
		public string Sql;
	}
}
namespace CoordinateTexts
{
	[StructLayout(LayoutKind.Auto)]
	internal struct CoordinateText
	{
		public string Label;
		public double X;
		public double Y;
	}
}
namespace CharTokens
{
	[StructLayout(LayoutKind.Auto)]
	internal struct CharToken
	{
		public char Char;
		public int Start;
		public int End;
		public string Text;
	}
}
namespace SearchRecords
{
	[StructLayout(LayoutKind.Auto)]
	internal struct SearchRecord
	{
		public int Start;
		public int End;
		public string Pattern;
		public string Replacement;
		public double Weight;
		public int Count;
		public string Prefix;
		public string Suffix;
	}
}
namespace Projections
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ProjectionHolder
	{
		public LorlaRel.NDK.DRAROVEL_CSProjectedCoordinateSystemList Projection;
	}
}
namespace Streams
{
	[StructLayout(LayoutKind.Auto)]
	internal struct StreamRecord
	{
		public LorlaRel.NDK.DRAROVEL_BufferedStream Stream;
		public string Name;
		public LorlaRel.NDK.DRAROVEL_Shape Shape;
	}
}
namespace ProjectionParams
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ProjectionParams2
	{
		public int Datum;
		public int Units;
		public int Zone;
		public LorlaRel.NDK.DRAROVEL_CSProjParameters Parameters;
		public int Code;
		public bool IsValid;
		public string Name;
	}
}
namespace Counters
{
	[StructLayout(LayoutKind.Auto)]
	internal struct CounterHolder
	{
		public int Count;
	}
}
namespace MixedValues
{
	[StructLayout(LayoutKind.Auto)]
	internal struct MixedValueRecord
	{
		public string Label;
		public int Start;
		public int End;
		public int Length;
		public double Ratio;
		/// <summary>
		/// A value type assigned to Value is boxed, so later changes to the original variable do
		/// not reach the stored object. Start, End and Length are separate ints with no enforced
		/// relation, for example Length = End - Start is not kept by the struct.
		/// </summary>
		public object Value;
		public char Separator;
		public string Prefix;
		public string Suffix;
		public bool IsEnabled;
	}
}
namespace CanvasRects
{
	[StructLayout(LayoutKind.Auto)]
	internal struct CanvasRect
	{
		public Borland.Vcl.TCanvas Canvas;
		public Borland.Vcl.TRect Rect;
	}
}
namespace IntCallbacks
{
	/// <summary>
	/// Like ArrayFillCallback and ComponentEventCallback, this delegate has no
	/// SuppressUnmanagedCodeSecurity attribute and takes no handle argument.
	/// </summary>
	internal delegate void IntCallback(int value);
}
namespace Geodesics
{
	[StructLayout(LayoutKind.Auto)]
	internal struct GeodesicRecord
	{
		public double Azimuth;
		public LorlaRel.NDK.DRAROVEL_Point3D[] Points;
		public LorlaRel.NDK.DRAROVEL_Point Origin;
		public double Latitude;
		public double Longitude;
		public double Distance;
		public double Bearing;
		public double Height;
	}
}
namespace TextHolders
{
	[StructLayout(LayoutKind.Auto)]
	internal struct TextHolder
	{
		public string Text;
	}
}
namespace ShapeHolders
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ShapeHolder
	{
		public LorlaRel.NDK.DRAROVEL_Shape Shape;
	}
}
namespace Tokenizing
{
	[StructLayout(LayoutKind.Auto)]
	internal struct TokenizingState
	{
		public LorlaRel.NDK.DRAROVEL_Tokenizer Tokenizer;
		public LorlaRel.NDK.DRAROVEL_BufferedFileStream Stream;
		public string Source;
		public LorlaRel.NDK.DRAROVEL_Tokenizer Lookahead;
		public string Current;
		public string Buffer;
		public LorlaRel.NDK.DRAROVEL_Point Position;
		public LorlaRel.NDK.DRAROVEL_Extent Bounds;
		public double Scale;
		public int Line;
		public int Column;
		public ImportSettings.ImportOptions[] Rules;
	}
}
namespace PaintArgs
{
	[StructLayout(LayoutKind.Auto)]
	internal struct PaintState
	{
		public int Index;
		public double Opacity;
		public int Count;
		/// <summary>
		/// Args is a reference to the event arguments, so copies of PaintState share one
		/// PaintEventArgs instance.
		/// </summary>
		public System.Windows.Forms.PaintEventArgs Args;
	}
}
namespace Selections
{
	[StructLayout(LayoutKind.Auto)]
	internal struct SelectionRecord
	{
		public bool IsSelected;
		public LorlaRel.NDK.DRAROVEL_Shape Shape;
		public Points.ColumnInfo Column;
	}
}
namespace BitmapHolders
{
	[StructLayout(LayoutKind.Auto)]
	internal struct BitmapHolder
	{
		public string Bitmap;
	}
}
namespace FileExtents
{
	[StructLayout(LayoutKind.Auto)]
	internal struct FileExtentRecord
	{
		public LorlaRel.NDK.DRAROVEL_BufferedFileStream Stream;
		public LorlaRel.NDK.DRAROVEL_Extent Extent;
	}
}
namespace ScrollStates
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ScrollState
	{
		public Borland.Vcl.TScrollDirection Direction;
		public int Position;
		/// <summary>
		/// Point and Position are separate fields, and neither one is derived from the other or
		/// from Direction.
		/// </summary>
		public Borland.Vcl.TPoint Point;
		public Borland.Vcl.TCanvas Canvas;
	}
}
namespace Masks
{
	[StructLayout(LayoutKind.Auto)]
	internal struct MaskHolder
	{
		public uint Mask;
	}
}
namespace ExtentHolders
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ExtentHolder
	{
		public LorlaRel.NDK.DRAROVEL_Extent Extent;
	}
}
namespace ControlHolders
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ControlHolder
	{
		public Borland.Vcl.TWinControl Control;
	}
}
namespace FileNames
{
	[StructLayout(LayoutKind.Auto)]
	internal struct FileNameRecord
	{
		public string FileName;
		public string Path;
	}
}
namespace NameHolders
{
	[StructLayout(LayoutKind.Auto)]
	internal struct NameHolder
	{
		public string Name;
	}
}
namespace Actions
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ActionHolder
	{
		public Borland.Vcl.TBasicAction Action;
	}
}
namespace HierarchyIndexes
{
	[StructLayout(LayoutKind.Auto)]
	internal struct IndexHolder
	{
		public int Index;
	}
}
namespace PenRecords
{
	[StructLayout(LayoutKind.Auto)]
	internal struct PenRecord
	{
		public LorlaRel.NDK.DRAROVEL_Shape Shape;
		/// <summary>
		/// Brush is a raw nint handle. Copying the record copies only the handle value, so all
		/// copies refer to the same native object, and nothing in this struct releases it.
		/// </summary>
		public nint Brush;
		public uint Width;
		public uint Color;
		public int Style;
	}
}
namespace SqlFields
{
	[StructLayout(LayoutKind.Auto)]
	internal struct SqlFieldSet
	{
		public string Name;
		public string Type;
		public string Table;
	}
}
namespace HandleCallbacks
{
	/// <summary>
	/// Maps one window handle to a handle result. The return: target applies the THandle attribute
	/// to the returned value, the same way the parameter attribute applies to hWnd.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: Borland.Vcl.THandle]
	internal delegate nint HandleProvider([Borland.Vcl.THandle] nint hWnd);
}
namespace NameAliases
{
	[StructLayout(LayoutKind.Auto)]
	internal struct AliasRecord
	{
		public string Name;
		public string Alias;
	}
}
namespace ExtentBounds
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ExtentBoundsRecord
	{
		public double MinX;
		public double MinY;
		public double MaxX;
		public double MaxY;
		/// <summary>
		/// The four doubles and Extent are separate storage. Setting MinX does not change Extent,
		/// and assigning Extent does not change MinX..MaxY.
		/// </summary>
		public LorlaRel.NDK.DRAROVEL_Extent Extent;
	}
}
namespace EventCallbacks
{
	/// <summary>
	/// The component argument is independent of sender; the signature allows them to be the same
	/// object or different ones.
	/// </summary>
	internal delegate void ComponentEventCallback(object sender, System.ComponentModel.Component component);
}
namespace PolygonData
{
	[StructLayout(LayoutKind.Auto)]
	internal struct PolygonData2
	{
		/// <summary>
		/// Count is stored separately from Points and is not kept equal to Points.Length. A loop
		/// bounded by Count over Points must check that Count does not exceed the array length.
		/// </summary>
		public int Count;
		public LorlaRel.NDK.DRAROVEL_Point3D[] Points;
		public int Flags;
	}
}
namespace MemberInfos
{
	[StructLayout(LayoutKind.Auto)]
	internal struct MemberInfoRecord
	{
		public System.Reflection.MemberInfo Member;
		public System.Type Type;
		public System.MarshalByRefObject Owner;
		public bool IsStatic;
	}
}
namespace PointHolders
{
	[StructLayout(LayoutKind.Auto)]
	internal struct PointHolder
	{
		public LorlaRel.NDK.DRAROVEL_Point Point;
	}
}
namespace StreamHolders
{
	[StructLayout(LayoutKind.Auto)]
	internal struct StreamHolder
	{
		public Borland.Vcl.TStream Stream;
	}
}
namespace PenStyles
{
	[StructLayout(LayoutKind.Auto)]
	internal struct PenStyleHolder
	{
		public Borland.Vcl.tagLOGPEN Pen;
	}
}
namespace CharBuffers
{
	[StructLayout(LayoutKind.Auto)]
	internal struct CharBufferRecord
	{
		/// <summary>
		/// Start, End and Length are independent ints alongside Buffer. With Start 2 and End 5,
		/// Length is not set to 3 by the struct; the caller must store it.
		/// </summary>
		public int Start;
		public bool IsEscaped;
		public int End;
		public int Length;
		public char[] Buffer;
	}
}
namespace BitmapRecords
{
	[StructLayout(LayoutKind.Auto)]
	internal struct BitmapRecord
	{
		public LorlaRel.NDK.DRAROVEL_Bitmap Bitmap;
	}
}
namespace ShapeCounts
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ShapeCountRecord
	{
		public int Count;
		public int Index;
		public int Total;
		public LorlaRel.NDK.DRAROVEL_Shape Shape;
	}
}
namespace LayerRecords
{
	[StructLayout(LayoutKind.Auto)]
	internal struct LayerRecord
	{
		public LorlaRel.NDK.DRAROVEL_Shape Shape;
		public LorlaRel.NDK.DRAROVEL_Bytes Bytes;
		public bool IsVisible;
		public int Index;
		public LorlaRel.NDK.DRAROVEL_LayerVector Layer;
	}
}
namespace ListForms
{
	[StructLayout(LayoutKind.Auto)]
	internal struct ListFormRecord
	{
		public Borland.Vcl.TList List;
		public Borland.Vcl.TCustomForm Form;
	}
}
namespace StringArrays
{
	[StructLayout(LayoutKind.Auto)]
	internal struct StringArrayHolder
	{
		public string[] Values;
	}
}
namespace PrinterData
{
	[StructLayout(LayoutKind.Auto)]
	internal struct PrinterRecord
	{
		/// <summary>
		/// Widths is shared by copies of the record, and Count is not tied to Widths.Length.
		/// </summary>
		public double[] Widths;
		public LorlaRel.NDK.DRAROVEL_Tokenizer Tokenizer;
		public LorlaRel.NDK.DRAROVEL_Printer Printer;
		public System.Drawing.Rectangle Bounds;
		public LorlaRel.NDK.DRAROVEL_GDI Gdi;
		public int Count;
	}
}
namespace FontCallbacks
{
	/// <summary>
	/// Receives a handle plus two uint values and returns a bool. The attribute removes the
	/// unmanaged-code permission check on each call.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal delegate bool FontEnumCallback([Borland.Vcl.THandle] nint hImc, uint first, uint second);
}
namespace SpatialRefs
{
	[StructLayout(LayoutKind.Auto)]
	internal struct SpatialRefHolder
	{
		/// <summary>
		/// Holds a single ShapeLink reference; a default instance has Reference at that type's
		/// default value.
		/// </summary>
		public RecordHeaders.ShapeLink Reference;
	}
}
