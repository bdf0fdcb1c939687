/*
 * Provides a canvas that draws on a TPrinter's device context, an exception type for printer
 * errors, a record of title, category and port with a match test, and a two-entry integer table.
 * Each class has a nested metaclass whose static instance is built in its static constructor and
 * whose Create methods act as factories for the outer type. The static constructors of the four
 * outer types first run the class constructor of Borland.Vcl.Units.Printers, so its initialization
 * is done before any of them is used. The canvas relies on its Printer for its handle and for
 * state checks, and brings its font's resolution in line with the device whenever a handle is
 * created or drawing changes.
 */
using System;
using System.Reflection;
using Borland.Vcl;
using Borland.Delphi;
using System.Runtime.InteropServices;
namespace PrinterDrawing
{
  /// <summary>
  /// Canvas with no device context of its own: its Handle is taken from Printer, so Printer must be
  /// set before any drawing.
  /// </summary>
  internal class PrinterCanvas : Borland.Vcl.TCanvas 
  {public Borland.Vcl.TPrinter Printer;
    /// <summary>
    /// Class-level companion of PrinterCanvas, chained under the TCanvas metaclass so class-parent
    /// queries reach TCanvas.
    /// </summary>
    [ComVisible(false), CLSCompliant(false)]
    public class PrinterCanvasMetaclass : Borland.Vcl.TCanvas.CanvasMetaclass 
    {
      /// <summary>
      /// Single shared metaclass object, created once by the static constructor below.
      /// </summary>
      public static PrinterCanvas.PrinterCanvasMetaclass Instance473;
      public PrinterCanvasMetaclass()
      {
        // Linking to TCanvas's metaclass instance makes PrinterCanvas report TCanvas as its class
        // parent.
        FInstanceTypeHandle = typeof(PrinterCanvas).TypeHandle; FClassParent = Borland.Vcl.TCanvas.CanvasMetaclass.Instance;
      }
      /// <summary>
      /// The instance is built first, then PrinterCanvas's own class constructor is run, which in
      /// turn initializes the Printers unit.
      /// </summary>
      static PrinterCanvasMetaclass()
      {Instance473 =new PrinterCanvas.PrinterCanvasMetaclass(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrinterCanvas).TypeHandle);
      }

      /// <summary>
      /// Factory returning a new canvas bound to the given printer, typed as object.
      /// </summary>
      public virtual object Create(Borland.Vcl.TPrinter printer)
      {
        object result =new PrinterCanvas(printer); return result;
      }
    }
    /// <summary>
    /// CreateHandle, Changing and SyncFontPixels all dereference Printer, so a null printer here
    /// fails at first use rather than in this constructor.
    /// </summary>
    public PrinterCanvas(Borland.Vcl.TPrinter printer) 
    {
      Printer = printer;
    }
    static PrinterCanvas()
    {System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
    }
    /// <summary>
    /// Order matters: the printer is moved to psHandleIC before its DeviceContext is read, and the
    /// font is synced against that context before the canvas adopts it as Handle.
    /// </summary>
    protected internal override void CreateHandle()
    {Printer.SetState(TPrinterState.psHandleIC); SyncFontPixels(); Handle =Printer.DeviceContext;
    }

    /// <summary>
    /// CheckPrinting(true) runs before the base notification so the printer's state is checked
    /// before any change takes effect; the font is then resynced because the device context may
    /// differ.
    /// </summary>
    protected internal override void Changing()
    {Printer.CheckPrinting(true); base.Changing(); SyncFontPixels();
    }
    /// <summary>
    /// Compares the device's GetDeviceCaps value for index 90 with the font's PixelsPerInch and, if
    /// they differ, adopts the device value. Size is read before and written back after, so the
    /// point size stays the same under the new resolution, e.g. a 10-point font stays 10 points
    /// when PixelsPerInch changes.
    /// </summary>
    public void SyncFontPixels()
    {if (Interop.NativeMethods.GetDeviceCaps(Printer.DeviceContext, 90) !=this.Font.PixelsPerInch) 
      {int size; size = this.Font.Size; this.Font.PixelsPerInch = Interop.NativeMethods.GetDeviceCaps(Printer.DeviceContext, 90); this.Font.Size = size;
      }
    }
  }
}
namespace Borland.Vcl
{
  /// <summary>
  /// Exception raised for printer errors; its static members take the metaclass as Self so the
  /// class to build is chosen at run time.
  /// </summary>
  [TUnitName("Borland.Vcl.Printers")]
  public class EPrinter : System.Exception 
  {
    [ComVisible(false), CLSCompliant(false)]
    public class EPrinterMetaclass : Borland.Delphi.ComponentClassType 
    {
      public static EPrinter.EPrinterMetaclass Instance;
      public EPrinterMetaclass()
      {
        FInstanceTypeHandle = typeof(EPrinter).TypeHandle;
      }
      static EPrinterMetaclass()
      {Instance =new EPrinter.EPrinterMetaclass(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EPrinter).TypeHandle);
      }

      public virtual object Create()
      {
        object result =new EPrinter(); return result;
      }
      public virtual object Create(string message)
      {
        object result =new EPrinter(message); return result;
      }
      public virtual object Create(string message, System.Exception innerException)
      {
        object result =new EPrinter(message, innerException); return result;
      }
    }
    /// <summary>
    /// This and the next Create helpers forward to ExceptionHelper, passing the metaclass so the
    /// result is built from that class.
    /// </summary>
    [TMethod(4u)]
    public static System.Exception CreateFmt(EPrinter.EPrinterMetaclass Self, string Msg, params object[] Args) 
    {
      return ExceptionHelper.CreateFmt(Self, Msg, Args);
    }
    [TMethod(4u)]
    public static System.Exception CreateHelp(EPrinter.EPrinterMetaclass Self, string Msg, int AHelpContext) 
    {
      return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
    }
    [TMethod(4u)]
    public static System.Exception CreateFmtHelp(EPrinter.EPrinterMetaclass Self, string Msg, object[] Args, int AHelpContext) 
    {
      return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
    }
    [TMethod(4u)]
    public static System.Exception CreateRes(EPrinter.EPrinterMetaclass Self, string Msg) 
    {
      return ExceptionHelper.CreateRes(Self, Msg);
    }
    [TMethod(4u)]
    public static System.Exception CreateResFmt(EPrinter.EPrinterMetaclass Self, string Msg, params object[] Args) 
    {
      return ExceptionHelper.CreateResFmt(Self, Msg, Args);
    }
    /// <summary>
    /// Instance and class queries below all forward to TObjectHelper, with this or the metaclass as
    /// subject.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this); 
    }

    public Borland.Delphi.ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(4u)]
    public static string ClassName(EPrinter.EPrinterMetaclass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(4u)]
    public static bool ClassNameIs(EPrinter.EPrinterMetaclass Self,string Name)
    {
      return TObjectHelper.ClassNameIs(Self,Name);
    }

    [TMethod(4u)]
    public static Borland.Delphi.ComponentClassType ClassParent(EPrinter.EPrinterMetaclass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4u)]
    public static Type ClassInfo(EPrinter.EPrinterMetaclass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4u)]
    public static bool InheritsFrom(EPrinter.EPrinterMetaclass Self,Borland.Delphi.ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self,AClass);
    }

    [TMethod(4u)]
    public static MemberInfo MethodAddress(EPrinter.EPrinterMetaclass Self,string AName)
    {
      return TObjectHelper.MethodAddress(Self,AName);
    }

    [TMethod(4u)]
    public static string MethodName(EPrinter.EPrinterMetaclass Self,MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self,ACode);
    }

    public object FieldAddress(string AName)
    {
      return TObjectHelper.FieldAddress(this,AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this,ref Message);
    }
    /// <summary>
    /// Runs the Printers unit's class constructor before EPrinter is used.
    /// </summary>
    static EPrinter()
    {System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
    }
    public EPrinter() : base()
    {
    }
    public EPrinter(string message) : base(message)
    {
    }
    public EPrinter(string message, System.Exception innerException) : base(message, innerException)
    {
    }
  }
}
namespace PrinterDeviceEntries
{
  /// <summary>
  /// Plain record of title, category and port used for matching device entries.
  /// </summary>
  internal class ObjectBase 
  {
    [ComVisible(false), CLSCompliant(false)]
    public class ObjectBaseMetaclass : Borland.Delphi.ComponentClassType 
    {
      public static ObjectBase.ObjectBaseMetaclass Instance;
      public ObjectBaseMetaclass()
      {
        FInstanceTypeHandle = typeof(ObjectBase).TypeHandle;
      }
      static ObjectBaseMetaclass()
      {Instance =new ObjectBase.ObjectBaseMetaclass(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObjectBase).TypeHandle);
      }

      public virtual object Create(string title, string category, string port)
      {
        object result =new ObjectBase(title, category, port); return result;
      }
    }
    public string Title;
    public string Category;
    public string Port;
    public ObjectBase(string title, string category, string port) 
    {
      Title = title;
      Category = category;
      Port = port;
    }
    /// <summary>
    /// Fails when the category differs, or when Port is non-empty and differs from port; &amp;&amp;
    /// binds tighter than ||, so an empty Port accepts any port. Title plays no part in the result.
    /// Example: Category "A", Port "" matched with ("x", "A", "P1") gives true; with Port "P2" the
    /// same call gives false.
    /// </summary>
    public bool Matches(string title, string category, string port)
    {
      int f;if (Borland.Delphi.Units.System.CompareStrings(Category, category) != 0 || Borland.Delphi.Units.System.CompareStrings(Port, "") != 0 && Borland.Delphi.Units.System.CompareStrings(Port, port) != 0) 
      {f = 0;
      }
      else 
      {f = 1;
      }
      // f is 1 only in the matching branch.
      return f != 0;
    }
    /// <summary>
    /// Releases the object through TObjectHelper.Free.
    /// </summary>
    public void Dispose()
    {TObjectHelper.Free(this); 
    }

    public Borland.Delphi.ComponentClassType GetMetaclass()
    {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// Class-level queries take the metaclass rather than an instance and forward to TObjectHelper.
    /// </summary>
    [TMethod(4u)]
    public static string GetClassName(ObjectBase.ObjectBaseMetaclass metaclass)
    {
      return TObjectHelper.ClassName(metaclass);
    }

    [TMethod(4u)]
    public static bool IsClassNamed(ObjectBase.ObjectBaseMetaclass metaclass,[In] string name)
    {
      return TObjectHelper.ClassNameIs(metaclass,name);
    }

    [TMethod(4u)]
    public static Borland.Delphi.ComponentClassType GetParentClass(ObjectBase.ObjectBaseMetaclass metaclass)
    {
      return TObjectHelper.ClassParent(metaclass);
    }

    [TMethod(4u)]
    public static Type GetClassInfo(ObjectBase.ObjectBaseMetaclass metaclass)
    {
      return TObjectHelper.ClassInfo(metaclass);
    }

    [TMethod(4u)]
    public static bool InheritsFromClass(ObjectBase.ObjectBaseMetaclass metaclass,Borland.Delphi.ComponentClassType parent)
    {
      return TObjectHelper.InheritsFrom(metaclass,parent);
    }

    [TMethod(4u)]
    public static MemberInfo FindMethodAddress(ObjectBase.ObjectBaseMetaclass metaclass,[In] string name)
    {
      return TObjectHelper.MethodAddress(metaclass,name);
    }

    [TMethod(4u)]
    public static string GetMethodName(ObjectBase.ObjectBaseMetaclass metaclass,MemberInfo code)
    {
      return TObjectHelper.MethodName(metaclass,code);
    }

    public object GetFieldAddress([In] string name)
    {
      return TObjectHelper.FieldAddress(this,name);
    }

    public void Dispatch(ref object message)
    {
      TObjectHelper.Dispatch(this,ref message);
    }
    static ObjectBase()
    {System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
    }
  }
}
namespace PrinterOrientationTables
{
  /// <summary>
  /// Struct of declared size 1 that only carries the static table below.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
  internal struct PairTable
  {
    /// <summary>
    /// Two-entry table {1, 2}, filled by the static constructor.
    /// </summary>
    internal static readonly int[] Values;
    /// <summary>
    /// The Printers unit is initialized before Values is assigned.
    /// </summary>
    static PairTable()
    {System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);Values =new int[]{1, 2};
    }
  }
}
