/*
 * Decodes one DWG object body in stream order: header, a count stored in numReactors, a handle
 * count, an owner handle, the xDicObjHandle handle, that many list handles, then the tail. Each
 * read advances the shared bit reader, so the steps must keep this order. A nested factory keeps
 * one shared instance that builds these objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

internal class HandleBlockObject : T_DWG_Object
{
  internal int HandleCount;
  internal int[] Handles;
  internal int OwnerHandle;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override void ReadObject(ref T_DWG_Bits a)
  {
    this.readObjectHeader(ref a);
    this.numReactors = (int) this.bit_read_BL(ref a);
    this.HandleCount = (int) this.bit_read_BS(ref a);
    HandleBlockObject target = this;
    int[] handles = this.Handles;
    int count = this.HandleCount;
    int[] oldHandles = handles;
    int newLength = count;
    // A negative count yields an empty array, and the read loop below is then skipped because last
    // is under zero.
    if (count < 0)
      newLength = 0;
    int[] newHandles = new int[newLength];
    // Keeps up to count entries of any earlier array, e.g. old length 5 and count 3 copies 3; the
    // loop then overwrites them all.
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
  static HandleBlockObject()
  {
    // Forces the type initializer of GisFileDWG to run before this type is used.
    RuntimeHelpers.RunClassConstructor(typeof (LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public HandleBlockObject([In] bool a)
    : base(a)
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class HandleBlockObjectFactory : T_DWG_Object.DwgObjectClass
  {
    public static HandleBlockObject.HandleBlockObjectFactory Instance;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public HandleBlockObjectFactory()
    {
      this.FInstanceTypeHandle = typeof (HandleBlockObject).TypeHandle;
      this.FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static HandleBlockObjectFactory()
    {
      // Builds the shared Instance, then runs this outer class's static constructor.
      HandleBlockObject.HandleBlockObjectFactory.Instance = new HandleBlockObject.HandleBlockObjectFactory();
      RuntimeHelpers.RunClassConstructor(typeof (HandleBlockObject).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object CreateInstance([In] bool obj0)
    {
      object obj1 = new HandleBlockObject(obj0);
      return obj1;
    }
  }
}
