/*
 * Reads a bounding box and a list of text values out of XML nodes into an object that owns them,
 * and declares plain record structs for the project import. ReadExtent first scans a node's
 * children for one element name. If that element is found, it parses space-separated coordinate
 * pairs from two differently named children of it into the lower and upper corners. Only when the
 * element is missing does it fall back to another child whose four attributes hold the corners.
 * ReadValues appends the text of every child whose local name matches, and the reader creates
 * Values and ResultStream in its constructor and frees them in doDestroy.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Metadata
{
    internal class XmlMetadataReader : LorlaRel.NDK.DRAROVEL_BaseObjectDisposable
    {
        public TStream ResultStream;
        public string Label;
        public string Path;
        public string Encoding;
        public TStringList Values;
        /// <summary>
        /// Filled by ReadExtent. Any corner that the XML does not supply keeps its previous value.
        /// </summary>
        public LorlaRel.NDK.DRAROVEL_Extent Extent;
        public string Version;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void doDestroy()
        {
            // FreeObject takes a ref object parameter, so each field goes through a local and the
            // result is written back.
            object o = this.Values;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
            this.Values = o as TStringList;
            object o1 = this.ResultStream;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref o1);
            this.ResultStream = o1 as TStream;
            base.doDestroy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XmlMetadataReader() : base()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            this.Values = new TStringList();
            this.ResultStream = (new TMemoryStream());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadExtent([In] Borland.Vcl.IXMLNode node)
        {
            int first = 0;
            int i;
            // The bound is raised by one so the do-while stops after index Count-1. With no
            // children, last is -1 and the body never runs.
            int last = node.ChildNodes.Count - 1;
            i = first;
            int childLast;
            Borland.Vcl.IXMLNode envelope = default(Borland.Vcl.IXMLNode);
            if (last >= i) {
                last = last + 1;
                do {
                    if (Borland.Delphi.Units.System.CompareStrings(node.ChildNodes[OleVariantHelper.op_Implicit(i)].NodeName, Strings.ResourceStrings.ResolveString(586228)) == 0) {
                        envelope = node.ChildNodes[OleVariantHelper.op_Implicit(i)];
                        // Stops at the first matching child, so later siblings with the same name
                        // are ignored.
                        break;
                    }
                    i = i + 1;
                } while (i != last);
            }
            if (envelope != null) {
                LorlaRel.NDK.DRAROVEL_Tokenizer tokenizer = new LorlaRel.NDK.DRAROVEL_Tokenizer();
                try {
                    int childFirst = 0;
                    childLast = envelope.ChildNodes.Count - 1;
                    i = childFirst;
                    if (childLast >= i) {
                        childLast = childLast + 1;
                        do {
                            if (Borland.Delphi.Units.System.CompareStrings(envelope.ChildNodes[OleVariantHelper.op_Implicit(i)].NodeName, Strings.ResourceStrings.ResolveString(586272)) == 0) {
                                tokenizer.ExecuteEx(envelope.ChildNodes[OleVariantHelper.op_Implicit(i)].Text, ' ');
                                // Needs at least two tokens. For example, text "10.5 20.25" sets
                                // XMin 10.5 and YMin 20.25; extra tokens are ignored, and a single
                                // token leaves the corner unchanged. If several children match,
                                // the last one processed wins.
                                if (tokenizer.Result.Count > 1) {
                                    this.Extent.XMin = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(tokenizer.Result.get_Strings(0));
                                    this.Extent.YMin = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(tokenizer.Result.get_Strings(1));
                                }
                            } else {
                                if (Borland.Delphi.Units.System.CompareStrings(envelope.ChildNodes[OleVariantHelper.op_Implicit(i)].NodeName, Strings.ResourceStrings.ResolveString(586306)) == 0) {
                                    tokenizer.ExecuteEx(envelope.ChildNodes[OleVariantHelper.op_Implicit(i)].Text, ' ');
                                    if (tokenizer.Result.Count > 1) {
                                        this.Extent.XMax = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(tokenizer.Result.get_Strings(0));
                                        this.Extent.YMax = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(tokenizer.Result.get_Strings(1));
                                    }
                                }
                            }
                            i = i + 1;
                        } while (i != childLast);
                    }
                    // The finally block still frees the tokenizer on this early return and on any
                    // parse exception.
                    return;
                } finally {
                    object o = tokenizer;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
                    tokenizer = o as LorlaRel.NDK.DRAROVEL_Tokenizer;
                }
            } else {
                // This fallback is reached only when the first scan found no matching child.
                // FindNode looks up a child with a different name directly.
                envelope = node.ChildNodes.FindNode(Strings.ResourceStrings.ResolveString(586340));
                if (envelope != null) {
                    // Each corner comes from one attribute. GetAttribute yields Unassigned when
                    // the attribute is absent, and converting that value is left to VarToDouble.
                    this.Extent.XMin = LorlaRel.NDK.Units.GisDefs.VarToDouble(GetAttribute(envelope, Strings.ResourceStrings.ResolveString(586380)));
                    this.Extent.YMin = LorlaRel.NDK.Units.GisDefs.VarToDouble(GetAttribute(envelope, Strings.ResourceStrings.ResolveString(586392)));
                    this.Extent.XMax = LorlaRel.NDK.Units.GisDefs.VarToDouble(GetAttribute(envelope, Strings.ResourceStrings.ResolveString(586404)));
                    this.Extent.YMax = LorlaRel.NDK.Units.GisDefs.VarToDouble(GetAttribute(envelope, Strings.ResourceStrings.ResolveString(586416)));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadValues([In] Borland.Vcl.IXMLNode node)
        {
            int first = 0;
            int i;
            int last = node.ChildNodes.Count - 1;
            i = first;
            if (last >= i) {
                last = last + 1;
                do {
                    // Matches on LocalName, so a namespace prefix on the child does not affect the
                    // match, unlike the NodeName comparisons in ReadExtent. Every match is
                    // appended in document order, including repeated texts.
                    if (Borland.Delphi.Units.System.CompareStrings(node.ChildNodes[OleVariantHelper.op_Implicit(i)].LocalName, Strings.ResourceStrings.ResolveString(586428)) == 0) {
                        this.Values.Add(node.ChildNodes[OleVariantHelper.op_Implicit(i)].Text);
                    }
                    i = i + 1;
                } while (i != last);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XmlMetadataReader()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileWFS).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: OleVariant]
        private static object GetAttribute([In] Borland.Vcl.IXMLNode node, [In] string name)
        {
            // Stays Unassigned for a null node or a missing attribute, so a FindNode result can be
            // passed in without a separate null check.
            object result = Borland.Vcl.Units.Variants.Unassigned();
            if (node != null) {
                Borland.Vcl.IXMLNode attribute = node.AttributeNodes.FindNode(name);
                if (attribute != null) {
                    result = OleVariantHelper.op_Implicit(attribute.Text);
                }
            }
            return result;
        }

        /// <summary>
        /// Creates XmlMetadataReader instances. Instance is set in the static constructor, and the
        /// parent link points at the disposable-object class info.
        /// </summary>
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class Factory : LorlaRel.NDK.DRAROVEL_BaseObjectDisposable.DisposableClassInfo
        {
            public static XmlMetadataReader.Factory Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Factory() : base()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(XmlMetadataReader).TypeHandle;
                this.FClassParent = LorlaRel.NDK.DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static Factory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Instance = new XmlMetadataReader.Factory();
                RuntimeHelpers.RunClassConstructor(typeof(XmlMetadataReader).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new XmlMetadataReader();
                return result;
            }
        }
    }
}
namespace ImportNamePairs
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct ImportNames
    {
        public string Source;
        public string Target;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ImportNames()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisImportProject).TypeHandle);
        }
    }
}
namespace ImportRecords
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct ProjectRecord
    {
        public string ThemeName;
        public string ThemeId;
        public string ThemeLabel;
        public string FileName;
        public string PolygonStyle;
        public LorlaRel.NDK.DRAROVEL_ShapeType ShapeType;
        public string FillMode;
        public string LineWidth;
        public string MarkerSize;
        public string FillRed;
        public string FillGreen;
        public string FillBlue;
        public string OutlineRed;
        public string OutlineGreen;
        public string OutlineBlue;
        public string OutlineWidth;
        public string Notes;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ProjectRecord()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisImportProject).TypeHandle);
        }
    }
}
namespace ImportStringBuffers
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct StringBuffer
    {
        /// <summary>
        /// Arrays are reference types, so every copy of this struct shares one array until
        /// Duplicate or Allocate replaces it.
        /// </summary>
        public string[] Items;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Allocate()
        {
            this.Items = new string[10];
        }

        /// <summary>
        /// Gives this copy its own shallow copy of the array, so later writes to its slots are not
        /// seen by other struct copies. This throws if Items is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Duplicate()
        {
            this.Items = (string[])this.Items.Clone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static StringBuffer()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisImportProject).TypeHandle);
        }
    }
}
namespace ImportSettings
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct ImportOptions
    {
        public string Name;
        public string Path;
        public string Filter;
        public bool Enabled;
        public double MinScale;
        public double MaxScale;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ImportOptions()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisImportProject).TypeHandle);
        }
    }
}
