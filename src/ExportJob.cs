/*
 * Gathers what one export run uses: an output stream, name and path arrays, title, description,
 * url, author and tags, a scale and an origin, item and entry arrays, a vector layer and a
 * comment.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct ExportJob
{
   public DRAROVEL_BufferedFileStream Stream;
   public string[] Names;
   public string[] Paths;
   public string Title;
   public string Description;
   public string Url;
   public string Author;
   public string[] Tags;
   public double Scale;
   public DRAROVEL_Point Origin;
   public App.Interop.Project.ExportItem[] Items;
   public App.Interop.Layout.ExportEntry[] Entries;
   public DRAROVEL_LayerVector Layer;
   public string Comment;
}
