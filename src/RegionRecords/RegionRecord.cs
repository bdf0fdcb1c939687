/*
 * Serialises a region record as a fixed header followed by a position and bounds. IsCompactKind
 * picks the layout: the compact one stores coordinates as 16-bit offsets from Origin, and the full
 * one stores absolute 32-bit values. The nested factory registers RegionRecord under the
 * RecordBase factory.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using Borland.Vcl;

namespace RegionRecords
{
  internal class RegionRecord  : RecordCore.RecordBase
  {

    public int Subtype;

    public TPoint Origin;

    public byte Flags;

    public int Left;

    public int Top;


    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public override void WriteTo ( [System.Runtime.InteropServices.In]  Serialization.TabBlock a  )
    {

    WriteHeader (a);
    a.WriteInt32 (base.RecordType2);
    a.WriteInt32 (Subtype);
    // Three zero ints, then three zero bytes, Flags and a trailing zero byte fill out a fixed-size
    // header. The order of these writes is the byte layout.
    a.WriteInt32 (0);
    a.WriteInt32 (0);
    a.WriteInt32 (0);
    a.WriteByte (0);
    a.WriteByte (0);
    a.WriteByte (0);
    a.WriteByte (Flags);
    a.WriteByte (0);

    if(IsCompactKind())
    {
      // Example: Left 1050 with Origin.X 1000 writes 50. Every offset must lie within
      // -32768..32767 to fit its 16-bit field.
      a.WriteInt16((short)(Left - Origin.X))  ;
      a.WriteInt16((short)(Top - Origin.Y))  ;
      a.WriteInt32 (Origin.X);
      a.WriteInt32 (Origin.Y);

      a.WriteInt16((short)(Bounds.XMin - Origin.X));
      a.WriteInt16((short)(Bounds.YMin- Origin.Y));
      a.WriteInt16((short)(Bounds.XMax - Origin.X));
      a.WriteInt16((short)(Bounds.YMax - Origin.Y));
    }
    else
    {
      a.WriteInt32 (Left);
      a.WriteInt32 (Top);

      a.WriteInt32 (Bounds.XMin);
      a.WriteInt32 (Bounds.YMin);
      a.WriteInt32 (Bounds.XMax);
      a.WriteInt32 (Bounds.YMax);
    }
    }
  [CLSCompliant(false)                  ,ComVisible(false)]
  public class RegionRecordFactory : RecordCore.RecordBase.RecordBaseFactory
  {
    public static RegionRecordFactory Instance452 ;
    public RegionRecordFactory()
{
FInstanceTypeHandle = typeof( RegionRecord).TypeHandle;
FClassParent = RecordCore.RecordBase.RecordBaseFactory.Instance445  ;
}
static RegionRecordFactory ()
{
Instance452  = new RegionRecordFactory() ;
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( RegionRecord).TypeHandle)  ;
            }
    
public virtual Object NewInstance ()
{object result= new RegionRecord();return result;}
        
          }
}
}
