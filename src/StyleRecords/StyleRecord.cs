/*
 * Serialises a style record field by field into a TabBlock after the common header and record
 * type. A nested factory registers StyleRecord under the RecordBase factory. IsCompactKind is
 * asked three times and decides whether the point, the height and the bounds are written at
 * compact or full width.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using Borland.Vcl;

namespace StyleRecords
{
  internal class StyleRecord  : RecordCore.RecordBase
  {

    public short Layer;
    public int Weight;
    public short Count;
    public byte Visible;
    public byte Locked;
    public byte Hidden;
    public byte Pattern;
    public byte Transparency;
    public byte Opacity;
    public int PointX;
    public int PointY;
    public int Height;
    public byte Symbol;
    public byte Priority;
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public override void WriteTo ( [System.Runtime.InteropServices.In]  Serialization.TabBlock a  )
    {

    WriteHeader (a);
    a.WriteInt32 (base.RecordType2);

    // RecordSize and Weight are narrowed to 16 bits, so values above 32767, such as a Weight of
    // 40000, do not come out as stored.
    a.WriteInt16((short)(this.RecordSize));
    a.WriteInt16(Layer);
    a.WriteInt16((short)(Weight));
    a.WriteInt16(Count);

    a.WriteByte(Visible);
    a.WriteByte(Locked);
    a.WriteByte(Hidden);
    a.WriteByte(Pattern);
    a.WriteByte(Transparency);
    a.WriteByte(Opacity);

    // The point is built from PointX and PointY, and WritePoint gets the same compact flag as the
    // height and bounds.
    a.WritePoint(Borland.Vcl.Units.Types.Point(PointX,PointY),IsCompactKind());
    // Height is written as 16 bits when compact and as 32 bits otherwise.
    if(IsCompactKind())
    {
      a.WriteInt16 ((short) (this.Height)  );
    }
    else
    {
      a.WriteInt32 (this.Height);
    }

    a.WriteByte(Symbol);

    a.WriteRect(Bounds,IsCompactKind());
    a.WriteByte (this.Priority);
    }
  [System.CLSCompliant(false)                  ,ComVisible(false)]
  public class StyleRecordFactory : RecordCore.RecordBase.RecordBaseFactory
  {
    public static StyleRecordFactory Instance466 ;
    public StyleRecordFactory()
{
FInstanceTypeHandle = typeof( StyleRecord).TypeHandle;
FClassParent = RecordCore.RecordBase.RecordBaseFactory.Instance445  ;
}
static StyleRecordFactory ()
{
Instance466  = new StyleRecordFactory() ;
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( StyleRecord).TypeHandle)  ;
            }
    
public virtual Object NewInstance ()
{object result= new StyleRecord();return result;}
        
          }
}
}
