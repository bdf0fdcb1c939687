/*
 * Declares a shape record whose WriteTo adds no bytes to the block, with a nested singleton
 * factory. The static constructor builds Instance251 first and then runs PlaceholderRecord's class
 * constructor, and NewInstance creates a new PlaceholderRecord each time it is called.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace PlaceholderRecords
{
  internal class PlaceholderRecord  : Core.ShapeRecord
  {
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]   public override void WriteTo ( [System.Runtime.InteropServices.In]  Serialization.TabBlock a  )
    {
    }
    [CLSCompliant(false)                  ,ComVisible(false)]
    public class PlaceholderRecordFactory : Core.ShapeRecord.ShapeRecordClass
    {
      public static PlaceholderRecordFactory Instance251;
      public PlaceholderRecordFactory()
{
// The instance type handle and parent link are set together so the factory describes
// PlaceholderRecord under ShapeRecord.
FInstanceTypeHandle = typeof( PlaceholderRecord).TypeHandle;
FClassParent = Core.ShapeRecord.ShapeRecordClass.Instance;
}
static PlaceholderRecordFactory()
{
Instance251 = new PlaceholderRecordFactory();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( PlaceholderRecord).TypeHandle);
}
public virtual object NewInstance ()
{object result= new PlaceholderRecord();return result;}
}
}
}
