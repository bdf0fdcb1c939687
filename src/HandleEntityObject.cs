/*
 * Reads one DWG object record: after the common header it takes numReactors, a handle count, the
 * owner handle and xDicObjHandle, then fills Handles with that many handles before the common
 * tail. The reads follow the bit stream's order and cannot be rearranged. The nested factory's
 * shared Instance creates objects of this type through CreateInstance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

internal class HandleEntityObject : T_DWG_Object
{
  internal int HandleCount;
  internal int[] Handles;
  internal int OwnerHandle;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override void ReadObject(ref T_DWG_Bits a)
  {
    this.readObjectHeader(ref a);
    this.numReactors = (int) this.bit_read_BL(ref a);
    // The bit-short count sets both the new array length and how many handles the loop reads.
    this.HandleCount = (int) this.bit_read_BS(ref a);
    HandleEntityObject target = this;
    int[] handles = this.Handles;
    int count = this.HandleCount;
    int[] oldHandles = handles;
    int newLength = count;
    // Negative counts are clamped to an empty array; the loop is then skipped because last is
    // below zero.
    if (count < 0)
      newLength = 0;
    int[] newHandles = new int[newLength];
    if (count > 0 && oldHandles != null)
    {
      int copyLength;
      if ((copyLength = oldHandles.Length) > count)
        copyLength = count;
      if (copyLength > 0)
        Array.Copy(oldHandles, newHandles, copyLength);
    }
    target.Handles = newHandles;
    T_DWG_Handler handler = default(T_DWG_Handler);
    this.bit_read_H(ref a, ref handler);
    this.OwnerHandle = (int) handler.value;
    this.bit_read_H(ref a, ref handler);
    this.xDicObjHandle = (int) handler.value;
    int start = 0;
    int last = this.HandleCount - 1;
    int index = start;
    // With count 3, last is 2 and end is 3, so indices 0, 1 and 2 are read.
    if (last >= index)
    {
      int end = last + 1;
      do
      {
        this.bit_read_H(ref a, ref handler);
        this.Handles[index] = (int) handler.value;
        ++index;
      }
      while (index != end);
    }
    this.readObjectTail(ref a);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  static HandleEntityObject()
  {
    // Ensures GisFileDWG's type initializer has run first.
    RuntimeHelpers.RunClassConstructor(typeof (LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public HandleEntityObject([In] bool a)
    : base(a)
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class HandleEntityObjectFactory : T_DWG_Object.DwgObjectClass
  {
    public static HandleEntityObject.HandleEntityObjectFactory Instance;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public HandleEntityObjectFactory()
    {
      this.FInstanceTypeHandle = typeof (HandleEntityObject).TypeHandle;
      this.FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static HandleEntityObjectFactory()
    {
      HandleEntityObject.HandleEntityObjectFactory.Instance = new HandleEntityObject.HandleEntityObjectFactory();
      RuntimeHelpers.RunClassConstructor(typeof (HandleEntityObject).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object CreateInstance([In] bool obj0)
    {
      // The flag goes unchanged to the constructor and on to the base class.
      object obj1 = new HandleEntityObject(obj0);
      return obj1;
    }
  }
}
