/*
 * Declares plain mutable value-type records spread over many namespaces, plus four delegate types.
 * None of the structs has a constructor, method or property, so each only groups public fields
 * that other code fills and reads. Every struct uses automatic layout, which lets the runtime
 * choose the order of its fields in memory.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Text;
using System.IO;
using System;
using System.Runtime.CompilerServices;
namespace App.StringLists
{
    /// <summary>
    /// With automatic layout the field order in memory is not fixed, so the runtime refuses to
    /// marshal this struct to unmanaged code. The same holds for every struct below that carries
    /// this attribute.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct StringListState
    {
        /// <summary>
        /// Copying the struct copies only this reference, so both copies share one list, while
        /// Index and IsActive are copied apart. A default instance has a null list, Index 0 and
        /// IsActive false.
        /// </summary>
        public Borland.Vcl.TStringList Items;
        public int Index;
        public bool IsActive;
    }
}
namespace App.LayerMetadata
{
    [StructLayout(LayoutKind.Auto)]
    internal struct FilterBuffer
    {
        public Borland.Vcl.TStringList Headers;
        public Borland.Vcl.TStringList Values;
        /// <summary>
        /// In a default instance the three list references and every string field are null, so code
        /// reading a fresh buffer meets nulls rather than empty values.
        /// </summary>
        public string Path;
        public string Title;
        public string Description;
        public string Author;
        public string Version;
        public string Copyright;
        public Borland.Vcl.TStringList Tags;
        public LorlaRel.NDK.DRAROVEL_RegistredLayer RegisteredLayer;
    }
}
namespace App.TopologyLoading
{
    [StructLayout(LayoutKind.Auto)]
    internal struct ProjectionState
    {
        /// <summary>
        /// Nothing here keeps the minimum points below the maximum points. Any such order depends
        /// on whatever code fills the struct.
        /// </summary>
        public LorlaRel.NDK.DRAROVEL_Point3D MinPoint3D;
        public LorlaRel.NDK.DRAROVEL_Point3D MaxPoint3D;
        public LorlaRel.NDK.DRAROVEL_Point MinPoint;
        public LorlaRel.NDK.DRAROVEL_Point MaxPoint;
        /// <summary>
        /// Scale and Rotation start at 0 in a default instance, and nothing in the struct gives
        /// them another starting value.
        /// </summary>
        public double Scale;
        public LorlaRel.NDK.DRAROVEL_Point Center;
        public double Rotation;
        public LorlaRel.NDK.DRAROVEL_Point Offset;
        /// <summary>
        /// The global:: prefix resolves Points from the root namespace, so a Points name nested
        /// under App cannot capture this type. SecondaryUnit below uses the same prefix.
        /// </summary>
        public global::Points.ColumnInfo Unit;
        public LorlaRel.NDK.DRAROVEL_Point3D Origin3D;
        public LorlaRel.NDK.DRAROVEL_Point3D Target3D;
        public global::Points.ColumnInfo SecondaryUnit;
    }
}
namespace App.CoordinateSystems
{
    [StructLayout(LayoutKind.Auto)]
    internal struct CoordinateSystemHolder
    {
        public LorlaRel.NDK.DRAROVEL_CSProjParameters CsProjParameters;
    }
}
namespace App.Tokenizing
{
    [StructLayout(LayoutKind.Auto)]
    internal struct TokenizerState
    {
        public LorlaRel.NDK.DRAROVEL_Tokenizer Tokenizer;
        /// <summary>
        /// Position and Source are independent fields, and nothing keeps Position inside the
        /// string. A default state pairs Position 0 with a null Source.
        /// </summary>
        public int Position;
        public string Source;
    }
}
namespace App.LayerSections
{
    [StructLayout(LayoutKind.Auto)]
    internal struct LayerSectionPair
    {
        public LorlaRel.NDK.DRAROVEL_LayerVector Layer;
        public LorlaRel.NDK.DRAROVEL_ParamsSectionVector ParamsSections;
    }
}
namespace App.ObjectValues
{
    [StructLayout(LayoutKind.Auto)]
    internal struct ObjectHolder
    {
        /// <summary>
        /// Storing a value type here boxes it, and reading it back needs a cast to that exact type.
        /// </summary>
        public object Value;
    }
}
namespace App.TextValues
{
    [StructLayout(LayoutKind.Auto)]
    internal struct TextHolder
    {
        public string Text;
    }
}
namespace App.StreamBuffers
{
    [StructLayout(LayoutKind.Auto)]
    internal struct StreamBuffer
    {
        public Borland.Vcl.TStream Stream;
        /// <summary>
        /// Length is kept apart from the array's own length, and nothing here keeps it at or below
        /// that size. A default instance has a null array and Length 0.
        /// </summary>
        public byte[] Buffer;
        public int Length;
    }
}
namespace App.LabelPositionHolders
{
    [StructLayout(LayoutKind.Auto)]
    internal struct PositionHolder
    {
        public string Text;
        public LorlaRel.NDK.DRAROVEL_LabelPositions Positions;
        public LorlaRel.NDK.DRAROVEL_LabelPositions AlternatePositions;
    }
}
namespace App.GpxPartWriting
{
    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeRecord
    {
        public LorlaRel.NDK.DRAROVEL_Shape Shape;
        public int Index;
        public string Name;
    }
}
namespace App.WgsCornerExtents
{
    [StructLayout(LayoutKind.Auto)]
    internal struct ExtentPair
    {
        public LorlaRel.NDK.DRAROVEL_Extent FirstExtent;
        public LorlaRel.NDK.DRAROVEL_Extent SecondExtent;
    }
}
namespace App.ShapeValues
{
    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeReference
    {
        /// <summary>
        /// Like ObjectHolder.Value, this object field boxes any value type put into it.
        /// </summary>
        public object Shape;
    }
}
namespace PageCacheStates
{
    [StructLayout(LayoutKind.Auto)]
    internal struct PageCacheState
    {
        public PageCaching.PageCache Items;
        public Borland.Vcl.TStrings Lines;
    }
}
namespace App.IndexedSamples
{
    [StructLayout(LayoutKind.Auto)]
    internal struct IndexedValues
    {
        public int First;
        public int Second;
        public int Third;
        /// <summary>
        /// Copying the struct shares the Samples array, so writing an element through one copy
        /// shows in all copies, while the three ints stay separate.
        /// </summary>
        public double[] Samples;
    }
}
namespace App.StreamHolders
{
    [StructLayout(LayoutKind.Auto)]
    internal struct StreamHolder
    {
        public Borland.Vcl.TStream Stream;
    }
}
namespace App.NameValues
{
    [StructLayout(LayoutKind.Auto)]
    internal struct NameHolder
    {
        public string Name;
    }
}
namespace App.ErrorHandling
{
    /// <summary>
    /// The callback returns nothing, so it can only act on the exception it receives. It has no way
    /// to report back to the caller except by throwing.
    /// </summary>
    internal delegate void ErrorCallback(Exception exception);
}
namespace App.FileReading
{
    [StructLayout(LayoutKind.Auto)]
    internal struct FileReaderState
    {
        /// <summary>
        /// A default state has every number at 0, a null stream and IsEof false. Such a state reads
        /// as not at end even though no stream is present.
        /// </summary>
        public double Offset;
        public LorlaRel.NDK.DRAROVEL_BufferedFileStream FileStream;
        public bool IsEof;
        public int ColumnCount;
        public int RowCount;
        public int RecordCount;
        public int HeaderSize;
        public int RecordLength;
        public int Precision;
        public double MinValue;
        public double MaxValue;
        public double Scale;
        public double Tolerance;
    }
}
namespace App.FilerHolders
{
    [StructLayout(LayoutKind.Auto)]
    internal struct FilerHolder
    {
        public Borland.Vcl.TFiler Filer;
    }
}
namespace App.LabelPlacement
{
    [StructLayout(LayoutKind.Auto)]
    internal struct LabelPlacement2
    {
        public LorlaRel.NDK.DRAROVEL_Point3D Position;
        /// <summary>
        /// Index, Angle and Priority start at 0 and the four strings at null until the struct is
        /// filled.
        /// </summary>
        public int Index;
        public string Name;
        public string Text;
        public double Angle;
        public int Priority;
        public string FontName;
        public string FontStyle;
    }
}
namespace App.IndexValues
{
    [StructLayout(LayoutKind.Auto)]
    internal struct IndexHolder
    {
        public int Index;
    }
}
namespace App.PenValues
{
    [StructLayout(LayoutKind.Auto)]
    internal struct PenHolder
    {
        public Borland.Vcl.tagLOGPEN Pen;
    }
}
namespace App.PointBuffers
{
    [StructLayout(LayoutKind.Auto)]
    internal struct PointBuffer
    {
        /// <summary>
        /// Copying the struct shares one point array, so two holders made from the same instance
        /// see each other's element changes.
        /// </summary>
        public Borland.Vcl.TPoint[] Points;
    }
}
namespace App.IdValues
{
    [StructLayout(LayoutKind.Auto)]
    internal struct IdHolder
    {
        public int Id;
    }
}
namespace App.FlagValues
{
    [StructLayout(LayoutKind.Auto)]
    internal struct FlagHolder
    {
        public bool IsEnabled;
    }
}
namespace App.TextHolders
{
    [StructLayout(LayoutKind.Auto)]
    internal struct TextValueHolder
    {
        public string Value;
    }
}
namespace App.TextItems
{
    [StructLayout(LayoutKind.Auto)]
    internal struct TextItem
    {
        public string Text;
    }
}
namespace App.ShapeRecords
{
    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeFileRecord
    {
        public byte[] Data;
        public int Index;
        /// <summary>
        /// The three flags start as false. A default record is therefore neither deleted, layered,
        /// visible nor cached, whatever its other fields hold.
        /// </summary>
        public bool IsDeleted;
        /// <summary>
        /// As a ushort this field holds 16 bits, from 0 to 65535.
        /// </summary>
        public ushort Flags;
        public LorlaRel.NDK.DRAROVEL_Shape Shape;
        public bool HasLayer;
        public LorlaRel.NDK.DRAROVEL_LayerVector Layer;
        public bool IsVisible;
        public LorlaRel.NDK.DRAROVEL_Shape ClippedShape;
        public LorlaRel.NDK.DRAROVEL_Bytes Bytes;
        public bool IsCached;
        public int Offset;
    }
}
namespace App.HandleValues
{
    [StructLayout(LayoutKind.Auto)]
    internal struct HandlePair
    {
        /// <summary>
        /// Both handles start as IntPtr.Zero. The struct has no Dispose or finalizer, so releasing
        /// any handle stored here is left to other code.
        /// </summary>
        public IntPtr Handle;
        public IntPtr SecondHandle;
    }
}
namespace App.StreamReferences
{
    [StructLayout(LayoutKind.Auto)]
    internal struct StreamReference
    {
        public LorlaRel.NDK.DRAROVEL_Stream Stream;
    }
}
namespace App.Qualifiers
{
    [StructLayout(LayoutKind.Auto)]
    internal struct QualifierHolder
    {
        public string Qualifier;
    }
}
namespace App.SymbolStates
{
    [StructLayout(LayoutKind.Auto)]
    internal struct SymbolState
    {
        public int Priority;
        /// <summary>
        /// Bounds and Location are value types, so each copy of the struct gets its own rectangle
        /// and point.
        /// </summary>
        public System.Drawing.Rectangle Bounds;
        public LorlaRel.NDK.DRAROVEL_SymbolAbstract Symbol;
        public int Width;
        public int Height;
        public int Index;
        public object Tag;
        public int State;
        public Borland.Vcl.TPoint Location;
        public int Order;
        public double Angle;
    }
}
namespace App.Operations
{
    /// <summary>
    /// The result's behaviour on overflow depends on the method bound to the delegate and whether
    /// it runs in a checked context.
    /// </summary>
    internal delegate int IntBinaryOperation(int first, int second);
}
namespace App.Classifiers
{
    [StructLayout(LayoutKind.Auto)]
    internal struct ClassifierHolder
    {
        public Gis.CoordinateEntries.CoordinateEntry Kind;
    }
}
namespace App.TextBuilding
{
    [StructLayout(LayoutKind.Auto)]
    internal struct TextBuilderState
    {
        /// <summary>
        /// Copies of this state share one builder but each carries its own Length. For example,
        /// appending through one copy makes the other copy's Length differ from the builder's real
        /// length.
        /// </summary>
        public StringBuilder Builder;
        public int Length;
        public string Prefix;
        public string Suffix;
        public string Separator;
        /// <summary>
        /// In a default instance the delimiter is the null character '\0'.
        /// </summary>
        public char Delimiter;
    }
}
namespace App.Profiles
{
    [StructLayout(LayoutKind.Auto)]
    internal struct ProfileRecord
    {
        public string Name;
        public string Path;
        public double Distance;
        public int Count;
        public string Description;
        public string Code;
        public bool IsClosed;
        /// <summary>
        /// Count and Index are separate from both arrays, and nothing ties Count to the length of
        /// Points or Vertices.
        /// </summary>
        public LorlaRel.NDK.DRAROVEL_Point3D[] Points;
        public int Index;
        public LorlaRel.NDK.DRAROVEL_Point3D[] Vertices;
        public double Tolerance;
        public double Scale;
        public LorlaRel.NDK.DRAROVEL_Point3D Origin;
        public double Rotation;
        public LorlaRel.NDK.DRAROVEL_Point3D Minimum;
        public LorlaRel.NDK.DRAROVEL_Point3D Maximum;
    }
}
namespace App.ObjectCallbacks
{
    /// <summary>
    /// The value is passed as object, so an int or other value type handed to this callback arrives
    /// boxed.
    /// </summary>
    internal delegate void ObjectCallback(object value);
}
namespace App.IntCallbacks
{
    internal delegate void IntCallback(int value);
}
namespace App.ExtentValues
{
    [StructLayout(LayoutKind.Auto)]
    internal struct ExtentHolder
    {
        public LorlaRel.NDK.DRAROVEL_Extent Extent;
    }
}
namespace App.ColorBounds
{
    [StructLayout(LayoutKind.Auto)]
    internal struct ColorBounds2
    {
        /// <summary>
        /// A default instance holds default(Color), which equals Color.Empty, together with an
        /// all-zero rectangle.
        /// </summary>
        public System.Drawing.Color Color;
        public Borland.Vcl.TRect Bounds;
    }
}
