/*
 * Declares a shape record that writes nothing into a TabBlock, with a nested singleton factory.
 * Its static constructor creates Instance456 and then runs SpacerRecord's class constructor, and
 * NewInstance returns a new SpacerRecord on each call.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace SpacerRecords
{
  internal class SpacerRecord  : Core.ShapeRecord
  {
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public override void WriteTo ( [System.Runtime.InteropServices.In]  Serialization.TabBlock a  )
    {
    }
    [CLSCompliant(false)                  ,ComVisible(false)]
    public class SpacerRecordFactory : Core.ShapeRecord.ShapeRecordClass
    {
      public static SpacerRecordFactory Instance456;
      public SpacerRecordFactory()
{
// Links this factory to SpacerRecord and to the base ShapeRecord factory as parent.
FInstanceTypeHandle = typeof( SpacerRecord).TypeHandle;
FClassParent = Core.ShapeRecord.ShapeRecordClass.Instance;
}
static SpacerRecordFactory()
{
Instance456 = new SpacerRecordFactory();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( SpacerRecord).TypeHandle);
}
public virtual object NewInstance ()
{object result= new SpacerRecord();return result;}
}
}
}
