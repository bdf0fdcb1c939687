/*
 * Supplies the factory object that describes DRAROVEL_FilePixelStoreAbstract2 within the base
 * pixel-file factory chain. One shared instance is built in the static constructor. That
 * constructor also forces the store class's own static constructor to run. All three
 * CreateInstance overloads return null, so no store object is ever produced through this factory.
 */
namespace LorlaRel.NDK {
  using System;
  using System.ComponentModel;
  using System.Drawing.Imaging;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
using TObject = System.Object;
using TComponent = System.ComponentModel.Component;
using TException = System.Exception;
using TUniSize = System.UIntPtr;
using TUniInt = System.IntPtr;
using TEncoding = System.Text.Encoding;
using TUnicodeEncoding = System.Text.Encoding;
using TASCIIEncoding = System.Text.Encoding;
using TAnsiEncoding = System.Text.Encoding;
using TUTF8Encoding = System.Text.Encoding;
using TUTF16Encoding = System.Text.Encoding;
using TUTF32Encoding = System.Text.Encoding;
using TSearchOption = System.IO.SearchOption;


public partial class DRAROVEL_FilePixelStoreAbstract2 : DRAROVEL_FilePixel {

    /// <summary>
    /// Nested factory type. Its constructor records the described type handle and links to the base
    /// factory's Instance as its parent.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class PixelStoreClassInfo : DRAROVEL_FilePixel.FilePixelFactory {
      
      /// <summary>
      /// Filled once by the static constructor below and shared by every caller.
      /// </summary>
      public static DRAROVEL_FilePixelStoreAbstract2.PixelStoreClassInfo Instance375 ;

      /// <inheritdoc/>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public PixelStoreClassInfo()
      {
   // The factory describes DRAROVEL_FilePixelStoreAbstract2 and chains to the base factory instance.
   FInstanceTypeHandle = typeof(DRAROVEL_FilePixelStoreAbstract2).TypeHandle;
   FClassParent = DRAROVEL_FilePixel.FilePixelFactory.Instance ;
      }

      static PixelStoreClassInfo(){
   Instance375 = new DRAROVEL_FilePixelStoreAbstract2.PixelStoreClassInfo();
  // Runs the static constructor of the described store type, so its static state is initialised as
  // soon as the factory is.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof(DRAROVEL_FilePixelStoreAbstract2).TypeHandle);
      }
      /// <inheritdoc/>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateInstance()
      {
        // Returns null for the parameterless request. The described class is abstract and cannot
        // be created directly.
        object result ;
        result = null ;
        return result ;
      }

      /// <inheritdoc/>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateInstance(
        [In] string _path,
        [In] DRAROVEL_Extent _ext,
        [In] int _width,
        [In] int _height,
        [In] int _compression,
        [In] int _subformat,
        [In] int _dpi,
        [In] DRAROVEL_CSCoordinateSystem _cs
      )
      {
        // The full write overload also returns null, whatever arguments it is given.
        object result ;
        result = null ;
        return result ;
      }

      /// <inheritdoc/>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateInstance(
        [In] string _path,
        [In] DRAROVEL_Extent _ext,
        [In] int _width,
        [In] int _height
      )
      {
        // The short write overload returns null as well.
        object result ;
        result = null ;
        return result ;
      }
    }
  }
}
