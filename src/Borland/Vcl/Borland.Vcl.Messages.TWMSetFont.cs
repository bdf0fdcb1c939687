using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
namespace Borland.Vcl
{
  /// <summary>
  /// Typed view over a set-font message: the font handle is in WParam and the redraw flag is in the
  /// low word of LParam.
  /// </summary>
  [TUnitName("Borland.Vcl.Messages")]
  public class TWMSetFont : TWMNoParams
  {
    [THandle]
    [System.ComponentModel.Browsable(false)]
    public IntPtr Font
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: THandle]
      get
      {
        IntPtr result = IntPtr.Zero;
        // Reads WParam as a font handle; a zero handle is passed through as is.
        result = GetWParamHFONT();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      [param: THandle]
      set
      {
        SetWParamHFONT(value);
      }
    }
    /// <summary>
    /// Only the low 16 bits of LParam are read or written; the high word is left as it was.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public WordBool Redraw
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        WordBool result = new WordBool();
        // Any nonzero low word counts as true, because the value is a 16-bit Boolean.
        result = GetLParamLoWordBool();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        SetLParamLoWordBool(value);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

    static TWMSetFont()
    {
      // Initializes the Messages unit before this wrapper is used.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMSetFont() : base()
    {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWMSetFont(TMessage Message) : base( Message)
    {
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class SetFontFactory : TWMNoParams.NoParamsMessageClass
    {

      /// <summary>
      /// Shared factory instance, assigned only in the static constructor.
      /// </summary>
      public static TWMSetFont.SetFontFactory Instance;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public SetFontFactory() : base()
      {
        // Binds this factory to TWMSetFont for message dispatch.
        this.FInstanceTypeHandle = typeof (TWMSetFont).TypeHandle;
        FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      static SetFontFactory()
      {
        // The instance is created before the wrapper class constructor runs, so it is available
        // straight away.
        TWMSetFont.SetFontFactory.Instance = new TWMSetFont.SetFontFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TWMSetFont).TypeHandle);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create()
      {
        object result = null;
        result = new TWMSetFont();
        return result;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

      public virtual object Create(TMessage Message)
      {
        object result = null;
        result = new TWMSetFont(Message);
        return result;
      }

    }
  }
}
