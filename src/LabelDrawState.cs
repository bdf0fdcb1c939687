/*
 * Collects the inputs for placing and drawing one label: label parameters, distance, offset and
 * rotation, bounds and flags, a viewer with zoom and scale, padding and priority, width and
 * height, layer, spacing, text and alignment.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct LabelDrawState
{
   public DRAROVEL_ParamsLabel LabelParams;
   public double Distance;
   public int Offset;
   public int Rotation;
   public TRect Bounds;
   public int Flags;
   public DRAROVEL_Viewer Viewer;
   public double Zoom;
   public double Scale;
   public double Padding;
   public int Priority;
   public double Width;
   public double Height;
   public int Layer;
   public double Spacing;
   public string Text;
   public DRAROVEL_LabelAlignment Alignment;
}
