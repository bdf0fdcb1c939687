/*
 * Decodes a DWG object body whose handles are kept as unsigned values: after the header come
 * numReactors and a handle count, then PrimaryHandle, xDicObjHandle, the list of that many
 * handles, and finally OwnerHandle and ReactorHandle. Reading ends after ReactorHandle with no
 * readObjectTail call. The count is held only locally, so Handles.Length gives it afterwards. A
 * nested factory's shared Instance builds these objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

internal class UnsignedHandleListObject : T_DWG_Object
{
  internal uint PrimaryHandle;
  internal uint[] Handles;
  internal uint OwnerHandle;
  internal uint ReactorHandle;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override void ReadObject(ref T_DWG_Bits a)
  {
    this.readObjectHeader(ref a);
    this.numReactors = (int) this.bit_read_BL(ref a);
    // The count is not stored; after reading, Handles.Length equals it, or 0 when it was negative.
    int count = (int) this.bit_read_BS(ref a);
    T_DWG_Handler handler = default(T_DWG_Handler);
    this.bit_read_H(ref a, ref handler);
    this.PrimaryHandle = handler.value;
    this.bit_read_H(ref a, ref handler);
    this.xDicObjHandle = (int) handler.value;
    UnsignedHandleListObject target = this;
    uint[] oldHandles = target.Handles;
    // Negative counts become 0 before the cast back to int for the array size.
    uint newLength = (uint) count;
    if (count < 0)
      newLength = 0U;
    uint[] newHandles = new uint[(int) newLength];
    if (count > 0 && oldHandles != null)
    {
      int copyLength;
      if ((copyLength = oldHandles.Length) > count)
        copyLength = count;
      if (copyLength > 0)
        Array.Copy(oldHandles, newHandles, copyLength);
    }
    target.Handles = newHandles;
    if (count > 0)
    {
      int start = 0;
      // With count 4 this gives last 3 and end 4, so indices 0 through 3 are read.
      int last = (int) ((uint) count - 1U);
      int index = start;
      if (last >= index)
      {
        int end = last + 1;
        do
        {
          this.bit_read_H(ref a, ref handler);
          this.Handles[index] = handler.value;
          ++index;
        }
        while (index != end);
      }
    }
    // Owner and reactor handles follow the list here, so they must be read after the loop.
    this.bit_read_H(ref a, ref handler);
    this.OwnerHandle = handler.value;
    this.bit_read_H(ref a, ref handler);
    this.ReactorHandle = handler.value;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  static UnsignedHandleListObject()
  {
    // Runs GisFileDWG's type initializer first.
    RuntimeHelpers.RunClassConstructor(typeof (LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public UnsignedHandleListObject([In] bool a)
    : base(a)
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class UnsignedHandleListObjectFactory : T_DWG_Object.DwgObjectClass
  {
    public static UnsignedHandleListObject.UnsignedHandleListObjectFactory Instance;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public UnsignedHandleListObjectFactory()
    {
      this.FInstanceTypeHandle = typeof (UnsignedHandleListObject).TypeHandle;
      this.FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static UnsignedHandleListObjectFactory()
    {
      UnsignedHandleListObject.UnsignedHandleListObjectFactory.Instance = new UnsignedHandleListObject.UnsignedHandleListObjectFactory();
      RuntimeHelpers.RunClassConstructor(typeof (UnsignedHandleListObject).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object CreateInstance([In] bool obj0)
    {
      // The flag passes through to the base constructor.
      object obj1 = new UnsignedHandleListObject(obj0);
      return obj1;
    }
  }
}
