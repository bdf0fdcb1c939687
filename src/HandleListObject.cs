/*
 * Parses a DWG object whose body holds numReactors, a count, an owner handle, xDicObjHandle and
 * then a list of that many handles, bracketed by the common header and tail reads. The bit reader
 * is passed by reference and advanced by each call, so the order of reads is fixed. The nested
 * factory's shared Instance builds new objects of this type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

internal class HandleListObject : T_DWG_Object
{
  internal int HandleCount;
  internal int[] Handles;
  internal int OwnerHandle;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override void ReadObject(ref T_DWG_Bits a)
  {
    this.readObjectHeader(ref a);
    this.numReactors = (int) this.bit_read_BL(ref a);
    // HandleCount keeps the decoded count even when negative, though the array is then empty.
    this.HandleCount = (int) this.bit_read_BS(ref a);
    HandleListObject target = this;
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
    this.bit_read_H(ref a, ref handler);
    this.OwnerHandle = (int) handler.value;
    this.bit_read_H(ref a, ref handler);
    this.xDicObjHandle = (int) handler.value;
    int start = 0;
    // For zero or negative counts last is below zero, so no list handle is read.
    int last = this.HandleCount - 1;
    int index = start;
    if (last >= index)
    {
      int end = last + 1;
      do
      {
        this.bit_read_H(ref a, ref handler);
        // Handle values are stored as int.
        this.Handles[index] = (int) handler.value;
        ++index;
      }
      while (index != end);
    }
    this.readObjectTail(ref a);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  static HandleListObject()
  {
    // Makes sure GisFileDWG is initialized before this class.
    RuntimeHelpers.RunClassConstructor(typeof (LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public HandleListObject([In] bool a)
    : base(a)
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class HandleListObjectFactory : T_DWG_Object.DwgObjectClass
  {
    public static HandleListObject.HandleListObjectFactory Instance;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public HandleListObjectFactory()
    {
      this.FInstanceTypeHandle = typeof (HandleListObject).TypeHandle;
      this.FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static HandleListObjectFactory()
    {
      // The shared Instance is created before this static constructor forces HandleListObject's
      // own static initializer.
      HandleListObject.HandleListObjectFactory.Instance = new HandleListObject.HandleListObjectFactory();
      RuntimeHelpers.RunClassConstructor(typeof (HandleListObject).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object CreateInstance([In] bool obj0)
    {
      // Creates a new object on each call; the flag is passed straight through.
      object obj1 = new HandleListObject(obj0);
      return obj1;
    }
  }
}
