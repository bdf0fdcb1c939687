/*
 * Pairs an extent with a scale factor as one value-type record.
 */
namespace ExtentScales
{
  using System.Runtime.InteropServices;
  using LorlaRel.NDK;

  [StructLayout( LayoutKind.Auto )]
  internal struct ExtentInfo // record
  {
    public DRAROVEL_Extent Extent;
    public double Scale;
  }
}
