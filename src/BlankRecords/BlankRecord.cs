/*
 * Declares a shape record that writes nothing when serialised, with a nested singleton factory.
 * The factory's static constructor creates Instance447 and then runs BlankRecord's class
 * constructor, and NewInstance returns a new BlankRecord on each call.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace BlankRecords
{
  internal class BlankRecord  : Core.ShapeRecord
  {
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public override void WriteTo ( [System.Runtime.InteropServices.In]  Serialization.TabBlock a  )
    {
    }
    [CLSCompliant(false)                  ,ComVisible(false)]
    public class BlankRecordFactory : Core.ShapeRecord.ShapeRecordClass
    {
      public static BlankRecordFactory Instance447;
      public BlankRecordFactory()
{
// Ties this factory to BlankRecord and names the base ShapeRecord factory as its parent.
FInstanceTypeHandle = typeof( BlankRecord).TypeHandle;
FClassParent = Core.ShapeRecord.ShapeRecordClass.Instance;
}
static BlankRecordFactory()
{
Instance447 = new BlankRecordFactory();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( BlankRecord).TypeHandle);
}
public virtual object NewInstance ()
{object result= new BlankRecord();return result;}
}
}
}
