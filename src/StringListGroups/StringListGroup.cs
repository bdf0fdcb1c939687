/*
 * Holds three VCL string list references, so copies of this struct share the same lists.
 */
namespace StringListGroups
{
  using System.Runtime.InteropServices;
  using Borland.Vcl;

  [StructLayout( LayoutKind.Auto )]
  internal struct StringListGroup // record
  {
    public TStringList PrimaryList;
    public TStringList SecondaryList;
    public TStringList TertiaryList;
  }
}
