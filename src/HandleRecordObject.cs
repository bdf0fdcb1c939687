/*
 * Decodes a DWG object: after the common header it reads numReactors and a handle count, then the
 * owner handle and xDicObjHandle, then that many handles into Handles, and ends with the common
 * tail. All reads share one advancing bit reader, so their order matches the stream. A nested
 * factory exposes one shared Instance that creates these objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

internal class HandleRecordObject : T_DWG_Object
{
  internal int HandleCount;
  internal int[] Handles;
  internal int OwnerHandle;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override void ReadObject(ref T_DWG_Bits a)
  {
    // The header must be read first since the fields below follow it in the bit stream.
    this.readObjectHeader(ref a);
    this.numReactors = (int) this.bit_read_BL(ref a);
    this.HandleCount = (int) this.bit_read_BS(ref a);
    HandleRecordObject target = this;
    int[] handles = this.Handles;
    int count = this.HandleCount;
    int[] oldHandles = handles;
    int newLength = count;
    if (count < 0)
      newLength = 0;
    // A fresh array of the clamped length replaces Handles on every read.
    int[] newHandles = new int[newLength];
    if (count > 0 && oldHandles != null)
    {
      int copyLength;
      // Copy length is the smaller of the old array's length and count, e.g. 7 and 3 gives 3.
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
    // Finishes with the common tail once all handles are read.
    this.readObjectTail(ref a);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  static HandleRecordObject()
  {
    // Triggers GisFileDWG's type initializer first.
    RuntimeHelpers.RunClassConstructor(typeof (LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public HandleRecordObject([In] bool a)
    : base(a)
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class HandleRecordObjectFactory : T_DWG_Object.DwgObjectClass
  {
    public static HandleRecordObject.HandleRecordObjectFactory Instance;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public HandleRecordObjectFactory()
    {
      this.FInstanceTypeHandle = typeof (HandleRecordObject).TypeHandle;
      // Links this factory to the parent class descriptor Descriptor2.
      this.FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static HandleRecordObjectFactory()
    {
      HandleRecordObject.HandleRecordObjectFactory.Instance = new HandleRecordObject.HandleRecordObjectFactory();
      RuntimeHelpers.RunClassConstructor(typeof (HandleRecordObject).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object CreateInstance([In] bool obj0)
    {
      object obj1 = new HandleRecordObject(obj0);
      return obj1;
    }
  }
}
