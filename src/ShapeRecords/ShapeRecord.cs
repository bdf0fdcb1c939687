/*
 * Groups two indexes, a title and description, a shape, a byte payload, a data flag, a count and a
 * layer vector into one value-type record.
 */
namespace ShapeRecords
{
  using System.Runtime.InteropServices;
  using LorlaRel.NDK;

  [StructLayout( LayoutKind.Auto )]
  internal struct ShapeRecord // record
  {
    public int FirstIndex;
    public int SecondIndex;
    public string Title;
    public string Description;
    public DRAROVEL_Shape Shape;
    public DRAROVEL_Bytes Payload;
    public bool HasData;
    public int Count;
    public DRAROVEL_LayerVector Layer;
  }
}
