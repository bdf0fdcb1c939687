/*
 * Pairs chart parameters with an integer index and a title string.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct ChartEntry
{
   public DRAROVEL_ParamsChart ChartParams;
   public int Index;
   public string Title;
}
