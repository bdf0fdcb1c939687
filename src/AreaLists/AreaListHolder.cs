/*
 * Wraps one area list value in a struct whose field layout the runtime chooses.
 */
namespace AreaLists
{
  using System.Runtime.InteropServices;
  using LorlaRel.NDK;

  [StructLayout( LayoutKind.Auto )]
  internal struct AreaListHolder // record
  {
    public DRAROVEL_CSAreaList AreaList;
  }
}
