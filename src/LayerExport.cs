/*
 * Bundles one layer export: an output stream, an index, a name, a count and a key array, project
 * options and a path, source and target layers, a label, caption and hint text, and a color.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct LayerExport
{
   public DRAROVEL_BufferedFileStream Stream;
   public int Index;
   public string Name;
   public int Count;
   public string[] Keys;
   public ImportRecords.ProjectRecord Options;
   public string Path;
   public DRAROVEL_LayerAbstract SourceLayer;
   public string Label;
   public string Caption;
   public DRAROVEL_LayerVector TargetLayer;
   public string Hint;
   public TColor Color;
}
