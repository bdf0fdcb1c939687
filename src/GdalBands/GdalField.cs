/*
 * Wraps one raster band of an open dataset. The constructor fetches the band through GisLayerGDAL
 * and copies its sizes, block size, data type, color-table entry count and color interpretation
 * into fields, which the read-only properties return without further native calls. ReadBandByte
 * reads color-table entries and ConfigureRaster forwards pixel transfers to RasterIO, both using
 * handles kept from construction. The remaining members forward to Borland.Delphi.TObjectHelper,
 * and each nested metaclass holds a singleton Instance whose CreateInstance builds the outer
 * object. Static constructors force the GisLayerGDAL and GisLayerOGR units to initialize before
 * the classes that use them, and Unit_GisLayerOGR registers an OGR layer type with
 * GisRegistredLayers.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GdalBands
{
    /// <summary>
    /// Field names do not match what they hold; the comments on each field and in the constructor
    /// say which native value lands where and which property exposes it.
    /// </summary>
    internal class GdalField
    {
        /// <summary>
        /// Band handle from GetRasterBand. When it is IntPtr.Zero, every cached field keeps its
        /// default value and IsOpen is false.
        /// </summary>
        internal IntPtr LayerHandle;

        /// <summary>
        /// Holds the band's X size from GetRasterBandXSize and is exposed as FeatureCount.
        /// </summary>
        internal int CachedFeatureCount;

        /// <summary>
        /// Holds the band's Y size from GetRasterBandYSize and is exposed as FieldCount.
        /// </summary>
        internal int CachedFieldCount;

        /// <summary>
        /// Holds the block X size written by GetBlockSize and is exposed as Width.
        /// </summary>
        internal int CachedWidth;

        /// <summary>
        /// Holds the block Y size written by GetBlockSize and is exposed as Height.
        /// </summary>
        internal int CachedHeight;

        /// <summary>
        /// Holds the data type code from GetRasterDataType and is exposed as BandCount.
        /// </summary>
        internal int CachedBandCount;

        /// <summary>
        /// Holds the value from GetRasterColorInterpretation and is exposed as RecordCount.
        /// </summary>
        internal int CachedRecordCount;

        internal double CachedPixelSizeX;

        internal double CachedPixelSizeY;

        /// <summary>
        /// Color-table handle from GetRasterColorTable. It is Zero when the band has no table, and
        /// ReadBandByte reads entries through it.
        /// </summary>
        internal IntPtr BandHandle;

        /// <summary>
        /// Holds the color-table entry count, or 0 when there is no table, and is exposed as
        /// BandDataType.
        /// </summary>
        internal int CachedBandDataType;

        internal float CachedNoDataValue;

        /// <summary>
        /// Backs IsOpen and tests only LayerHandle, so a band without a color table still counts as
        /// open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool HasHandle()
        {
            bool hasHandle;
            hasHandle = (this.LayerHandle != IntPtr.Zero);
            return hasHandle;
        }

        /// <summary>
        /// Each native query after GetRasterBand needs a non-zero LayerHandle. When the band cannot
        /// be fetched, the object is still built, with all caches at zero and no color table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GdalField([In] IntPtr dataset, [In] int bandIndex)
        {
            this.LayerHandle = LorlaRel.NDK.Units.GisLayerGDAL.GetRasterBand(dataset, bandIndex);
            if (this.LayerHandle != IntPtr.Zero)
            {
                this.CachedBandCount = LorlaRel.NDK.Units.GisLayerGDAL.GetRasterDataType(this.LayerHandle);
                this.CachedFeatureCount = LorlaRel.NDK.Units.GisLayerGDAL.GetRasterBandXSize(this.LayerHandle);
                this.CachedFieldCount = LorlaRel.NDK.Units.GisLayerGDAL.GetRasterBandYSize(this.LayerHandle);
                // GetBlockSize writes two 32-bit ints through pointers, so four unmanaged bytes
                // are allocated for each, read back with ReadInt32 and then freed. For a band
                // stored in 256 by 256 blocks, Width and Height both become 256.
                IntPtr blockXSize = Marshal.AllocHGlobal(4);
                IntPtr blockYSize = Marshal.AllocHGlobal(4);
                LorlaRel.NDK.Units.GisLayerGDAL.GetBlockSize(this.LayerHandle, blockXSize, blockYSize);
                this.CachedWidth = Marshal.ReadInt32(blockXSize);
                this.CachedHeight = Marshal.ReadInt32(blockYSize);
                Marshal.FreeHGlobal(blockXSize);
                Marshal.FreeHGlobal(blockYSize);
                this.BandHandle = LorlaRel.NDK.Units.GisLayerGDAL.GetRasterColorTable(this.LayerHandle);
                // Without a color table the entry count is set to 0 instead of querying with a
                // zero handle.
                if (this.BandHandle != IntPtr.Zero)
                {
                    this.CachedBandDataType = LorlaRel.NDK.Units.GisLayerGDAL.GetColorEntryCount(this.BandHandle);
                }
                else
                {
                    this.CachedBandDataType = 0;
                }
                this.CachedRecordCount = LorlaRel.NDK.Units.GisLayerGDAL.GetRasterColorInterpretation(this.LayerHandle);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
        }

        /// <summary>
        /// Returns one component of color-table entry entryIndex through the BandHandle kept by the
        /// constructor. The entry is read as consecutive 16-bit values: components 1, 2 and 3 read
        /// offsets 0, 2 and 4, and any other component returns 0 without reading the entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte ReadBandByte([In] int entryIndex, [In] int component)
        {
            IntPtr entry;
            short value;
            entry = LorlaRel.NDK.Units.GisLayerGDAL.GetColorEntry(this.BandHandle, entryIndex);
            switch (component)
            {
                case 1:
                    value = Marshal.ReadInt16(entry, 0);
                    {
                        // The cast keeps only the low 8 bits in the default unchecked context, so
                        // a stored 255 stays 255 but a stored 300 comes back as 44.
                        return (byte)value;
                    }
                case 2:
                    value = Marshal.ReadInt16(entry, 2);
                    {
                        return (byte)value;
                    }
                case 3:
                    value = Marshal.ReadInt16(entry, 4);
                    {
                        return (byte)value;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Passes every argument unchanged to RasterIO for this band, which interprets the mode,
        /// window, buffer layout and spacing. With no band handle the call does nothing, leaves the
        /// buffer untouched and raises no error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConfigureRaster([In] int mode, [In] int xOffset, [In] int yOffset, [In] int xSize, [In] int ySize, [In] IntPtr buffer, [In] int bufferXSize, [In] int bufferYSize, [In] int bufferType, [In] int pixelSpace, [In] int lineSpace)
        {
            if (this.LayerHandle != IntPtr.Zero)
            {
                LorlaRel.NDK.Units.GisLayerGDAL.RasterIO(this.LayerHandle, mode, xOffset, yOffset, xSize, ySize, buffer, bufferXSize, bufferYSize, bufferType, pixelSpace, lineSpace);
            }
        }

        /// <summary>
        /// This and the properties below return values cached at construction and do not reflect
        /// later changes to the band. Browsable(false) keeps them out of designer property lists.
        /// </summary>
        [Browsable(false)]
        public int FeatureCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.CachedFeatureCount;
            }
        }

        [Browsable(false)]
        public int FieldCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.CachedFieldCount;
            }
        }

        [Browsable(false)]
        public int Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.CachedWidth;
            }
        }

        [Browsable(false)]
        public int Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.CachedHeight;
            }
        }

        [Browsable(false)]
        public int RecordCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.CachedRecordCount;
            }
        }

        [Browsable(false)]
        public int BandCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.CachedBandCount;
            }
        }

        [Browsable(false)]
        public double PixelSizeX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.CachedPixelSizeX;
            }
        }

        [Browsable(false)]
        public double PixelSizeY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.CachedPixelSizeY;
            }
        }

        [Browsable(false)]
        public int BandDataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.CachedBandDataType;
            }
        }

        /// <summary>
        /// True when the constructor obtained a band handle, as checked by HasHandle.
        /// </summary>
        [Browsable(false)]
        public bool IsOpen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.HasHandle();
            }
        }

        [Browsable(false)]
        public float NoDataValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.CachedNoDataValue;
            }
        }

        /// <summary>
        /// ReleaseObject and the members down to DispatchMessage forward to
        /// Borland.Delphi.TObjectHelper, passing this object or the metaclass argument, and add no
        /// logic of their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReleaseObject()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: global::Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType GetClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// The static forms take the metaclass as an explicit argument where the instance forms use
        /// this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static string GetClassName(GdalField.GdalLayerMetaclass metaclass)
        {
            return Borland.Delphi.TObjectHelper.ClassName(metaclass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static bool IsClassNamed(GdalField.GdalLayerMetaclass metaclass, [In] string name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(metaclass, name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        [return: global::Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType GetClassParent(GdalField.GdalLayerMetaclass metaclass)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(metaclass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static Type GetClassInfo(GdalField.GdalLayerMetaclass metaclass)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(metaclass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFromClass(GdalField.GdalLayerMetaclass metaclass, Borland.Delphi.ComponentClassType parent)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(metaclass, parent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static MemberInfo FindMethodAddress(GdalField.GdalLayerMetaclass metaclass, [In] string name)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(metaclass, name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static string GetMethodName(GdalField.GdalLayerMetaclass metaclass, MemberInfo code)
        {
            return Borland.Delphi.TObjectHelper.MethodName(metaclass, code);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetFieldAddress([In] string name)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DispatchMessage(ref object message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
        }

        /// <summary>
        /// Forces the GisLayerGDAL class constructor to run before any GdalField member, so that
        /// unit's static setup comes before the native calls in the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GdalField()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisLayerGDAL).TypeHandle);
        }

        /// <summary>
        /// Metaclass for GdalField. Its constructor records GdalField's type handle in
        /// FInstanceTypeHandle, and CreateInstance builds a new band wrapper.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class GdalLayerMetaclass : Borland.Delphi.ComponentClassType
        {
            public static GdalField.GdalLayerMetaclass Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GdalLayerMetaclass()
                : base()
            {
                this.FInstanceTypeHandle = typeof(global::GdalBands.GdalField).TypeHandle;
            }

            /// <summary>
            /// Creates the singleton Instance first, then runs GdalField's class constructor, which
            /// in turn runs GisLayerGDAL's. Instance is therefore set before that chain starts.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static GdalLayerMetaclass()
            {
                GdalField.GdalLayerMetaclass.Instance = new global::GdalBands.GdalField.GdalLayerMetaclass();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::GdalBands.GdalField).TypeHandle);
            }

            /// <summary>
            /// A band index that yields no handle still produces an object, with IsOpen false, so
            /// this never returns null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([In] IntPtr dataset, [In] int bandIndex)
            {
                object result = new global::GdalBands.GdalField(dataset, bandIndex);
                return result;
            }
        }
    }
}

namespace LorlaRel.NDK
{
    /// <summary>
    /// Unit class for GisLayerOGR. Its static SelfRegisterLayer performs the layer registration,
    /// and its other members forward to TObjectHelper in the same way as in GdalField.
    /// </summary>
    [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerOGR")]
    public class Unit_GisLayerOGR
    {
        /// <summary>
        /// Registers the OGR layer as a vector format for local files with read operations only.
        /// The class handed over is DRAROVEL_LayerOGR's metaclass instance, and the three text
        /// arguments come from resource strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static void SelfRegisterLayer(LorlaRel.NDK.Unit_GisLayerOGR.OgrLayerMetaclass Self)
        {
            LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(579034), Strings.ResourceStrings.ResolveString(579044), DRAROVEL_LayerOGR.OgrLayerClass.Instance, Strings.ResourceStrings.ResolveString(579108), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, 200, false);
        }

        /// <summary>
        /// Free and the members down to Dispatch pass this object or the Self metaclass straight to
        /// TObjectHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: global::Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(LorlaRel.NDK.Unit_GisLayerOGR.OgrLayerMetaclass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(LorlaRel.NDK.Unit_GisLayerOGR.OgrLayerMetaclass Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        [return: global::Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(LorlaRel.NDK.Unit_GisLayerOGR.OgrLayerMetaclass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static Type ClassInfo(LorlaRel.NDK.Unit_GisLayerOGR.OgrLayerMetaclass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(LorlaRel.NDK.Unit_GisLayerOGR.OgrLayerMetaclass Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static MemberInfo MethodAddress(LorlaRel.NDK.Unit_GisLayerOGR.OgrLayerMetaclass Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(LorlaRel.NDK.Unit_GisLayerOGR.OgrLayerMetaclass Self, MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the GisLayerOGR class constructor before any member of this unit class is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Unit_GisLayerOGR()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisLayerOGR).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Unit_GisLayerOGR()
            : base()
        {
        }

        /// <summary>
        /// Metaclass whose constructor records Unit_GisLayerOGR's type handle. Its static
        /// constructor creates Instance and then runs the unit's class constructor, which triggers
        /// GisLayerOGR's.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class OgrLayerMetaclass : Borland.Delphi.ComponentClassType
        {
            public static LorlaRel.NDK.Unit_GisLayerOGR.OgrLayerMetaclass Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public OgrLayerMetaclass()
                : base()
            {
                this.FInstanceTypeHandle = typeof(global::LorlaRel.NDK.Unit_GisLayerOGR).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static OgrLayerMetaclass()
            {
                LorlaRel.NDK.Unit_GisLayerOGR.OgrLayerMetaclass.Instance = new LorlaRel.NDK.Unit_GisLayerOGR.OgrLayerMetaclass();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Unit_GisLayerOGR).TypeHandle);
            }

            /// <summary>
            /// Takes no arguments, unlike GdalLayerMetaclass.CreateInstance, and returns a new
            /// Unit_GisLayerOGR as object.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new global::LorlaRel.NDK.Unit_GisLayerOGR();
                return result;
            }
        }
    }
}
