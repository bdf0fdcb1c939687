/*
 * Adds a record-type code and a size to ShapeRecord. Its factory singleton, Instance445, is the
 * parent that the region and style record factories link to through FClassParent.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace RecordCore
{
  internal class RecordBase  : Core.ShapeRecord
  {
    public int RecordType2;
    /// <summary>
    /// Style records write only 16 bits of this value.
    /// </summary>
    public uint RecordSize;
    [System.CLSCompliant(false)                  ,ComVisible(false)]
    public class RecordBaseFactory : Core.ShapeRecord.ShapeRecordClass
    {
      public static RecordBaseFactory Instance445;
      public RecordBaseFactory()
{
FInstanceTypeHandle = typeof( RecordBase).TypeHandle;
FClassParent = Core.ShapeRecord.ShapeRecordClass.Instance;
}
static RecordBaseFactory()
{
Instance445 = new RecordBaseFactory();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( RecordBase).TypeHandle);
}
public virtual object NewInstance ()
{object result= new RecordBase();return result;}
}
}
}
