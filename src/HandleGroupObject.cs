/*
 * Fills an object from a DWG bit stream: the common header, numReactors, a handle count, the owner
 * handle and xDicObjHandle, then the handle list sized by that count, and finally the common tail.
 * Every read advances the same reader, so the sequence must stay as written. A nested factory
 * holds one shared Instance that creates these objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

internal class HandleGroupObject : T_DWG_Object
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
    HandleGroupObject target = this;
    int[] handles = this.Handles;
    int count = this.HandleCount;
    int[] oldHandles = handles;
    int newLength = count;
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
    // Owner comes before xDicObjHandle; both precede the handle list in the stream.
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
    // Reads the common object tail after the last list handle.
    this.readObjectTail(ref a);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  static HandleGroupObject()
  {
    // Runs GisFileDWG's static initializer first.
    RuntimeHelpers.RunClassConstructor(typeof (LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public HandleGroupObject([In] bool a)
    : base(a)
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class HandleGroupObjectFactory : T_DWG_Object.DwgObjectClass
  {
    public static HandleGroupObject.HandleGroupObjectFactory Instance;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public HandleGroupObjectFactory()
    {
      // Registers HandleListObject's sibling type HandleGroupObject as the type this factory
      // creates.
      this.FInstanceTypeHandle = typeof (HandleGroupObject).TypeHandle;
      this.FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static HandleGroupObjectFactory()
    {
      HandleGroupObject.HandleGroupObjectFactory.Instance = new HandleGroupObject.HandleGroupObjectFactory();
      RuntimeHelpers.RunClassConstructor(typeof (HandleGroupObject).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object CreateInstance([In] bool obj0)
    {
      object obj1 = new HandleGroupObject(obj0);
      return obj1;
    }
  }
}
