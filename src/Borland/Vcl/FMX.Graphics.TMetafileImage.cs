/*
 * Holds the native handles and size data of one enhanced metafile as a TSharedImage, and releases
 * those handles when disposed. Dispose calls FreeHandle before base disposal and runs only once.
 * Its metaclass links the type to the TSharedImage metaclass and creates blank instances.
 */
using System;

namespace Borland.Vcl
{
  /// <summary>
  /// Shared metafile container.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.Graphics")]
  public class TMetafileImage : TSharedImage
  {
    /// <summary>
    /// GDI handle of the enhanced metafile; zero means none is held.
    /// </summary>
    internal IntPtr GdiHandle;
    internal int Width;
    internal int Height;
    /// <summary>
    /// Palette handle, released separately from the metafile in FreeHandle.
    /// </summary>
    internal IntPtr PaletteHandle;
    internal ushort Flags;
    internal int Inch;
    internal int Units;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TMetafileImage()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void FreeHandle()
    {
      // Each handle is checked and zeroed after release, so a second FreeHandle call deletes
      // nothing twice.
      if(GdiHandle != System.IntPtr.Zero)
      {
        Interop.NativeMethods.DeleteEnhMetaFile(GdiHandle);
        GdiHandle = System.IntPtr.Zero;
      }

      if(PaletteHandle != System.IntPtr.Zero) 
      {
        Interop.NativeMethods.DeleteObject(PaletteHandle);
        PaletteHandle = System.IntPtr.Zero;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Dispose() 
    {
      // Disposed_ guards against a repeated Dispose. Handles are freed before base.Dispose runs,
      // and the flag is set only after both steps finish.
      if(!Disposed_)
      {
        FreeHandle();
        base.Dispose();
        Disposed_ = true;
      }
    }
  
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetafileImageMetaclass : TSharedImage.SharedImageMetaclass
    {
      public static new TMetafileImage.MetafileImageMetaclass Instance = new TMetafileImage.MetafileImageMetaclass();

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public MetafileImageMetaclass() 
      {
        FInstanceTypeHandle = typeof(TMetafileImage).TypeHandle;
        // Points this metaclass at its parent class's metaclass, so class-parent lookups lead up
        // to TSharedImage.
        FClassParent = TSharedImage.SharedImageMetaclass.Instance;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static MetafileImageMetaclass()
      {
        // Running TMetafileImage's static constructor also runs the Graphics unit's initializer,
        // before any metaclass method is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMetafileImage).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance() 
      {
        object _r = new TMetafileImage();
        return _r;
      }

    }
  
  }
}
