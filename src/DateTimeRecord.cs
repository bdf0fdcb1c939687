/*
 * Holds an id, a name and an offset, along with a TDateTime and its separate year-to-millisecond
 * parts; nothing here keeps the two forms consistent.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

[StructLayout (LayoutKind.Auto)]
internal struct DateTimeRecord
{
   public int Id;
   public TDateTime Timestamp;
   public string Name;
   public ushort Year;
   public ushort Month;
   public ushort Day;
   public ushort Hour;
   public ushort Minute;
   public ushort Second;
   public ushort Millisecond;
   public int Offset;
}
