/*
 * Pairs an ArrayList with three Borland.Vcl.TList fields named Nodes, Edges and Faces in one
 * struct; copies of the struct refer to the same ArrayList, so items added through one copy appear
 * in all of them.
 */
namespace Gis.ListHolders {
    using System.Collections;
    using System.Security.Cryptography;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;

    using LorlaRel.NDK;

    using Points;

   #pragma warning disable 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct ListHolder {
      public System.Collections.ArrayList Items;
      public Borland.Vcl.TList Nodes;
      public Borland.Vcl.TList Edges;
      public Borland.Vcl.TList Faces;
    }
}
