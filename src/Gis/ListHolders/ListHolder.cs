namespace Gis.ListHolders {
    using System.Collections;
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Elrevia.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    /// <summary>
    /// Auto layout makes field order unspecified; avoid interop with this struct.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ListHolder {
      /// <summary>
      /// All four lists are references, so a copy of this struct shares the same lists.
      /// </summary>
      public System.Collections.ArrayList Items;
      public Elrevia.Vcl.TList Nodes;
      public Elrevia.Vcl.TList Edges;
      public Elrevia.Vcl.TList Faces;
    }
}
