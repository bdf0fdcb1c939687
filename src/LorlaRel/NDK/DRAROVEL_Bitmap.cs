/*
 * Wraps a System.Drawing.Bitmap together with the file path it came from, so drawing code can hold
 * and copy raster images. Instances are filled by the Image or copy constructors, by Assign, or by
 * LoadFromFile, which resolves the path through GisDefs and records it. The Path and Bitmap
 * properties expose the two fields. The nested BitmapMeta acts as a class reference whose virtual
 * factories build instances, and the static ClassName-style methods forward to the Delphi object
 * helper. Class constructors chain so that GisDefs is initialised before either type is used.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi ;
using Borland.Vcl;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO ;
using System.Windows.Forms;

using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
  /// <summary>
  /// Lightweight unit independent bitmap class.
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisDefs")]
  public class DRAROVEL_Bitmap
  {
    /// <summary>
    /// Owned image. It may be null when the object is built empty or from a null image. Assign and
    /// LoadFromFile release it through GisDefs.FreeObject before replacing it.
    /// </summary>
    internal System.Drawing.Bitmap bitmap;
    /// <summary>
    /// Holds the absolute path after LoadFromFile and an empty string after the Image constructor.
    /// It is null after the parameterless constructor or a copy from null.
    /// </summary>
    internal string filePath;

    /// <summary>
    /// new instance of the class.
    /// </summary>
    /// <param name="_image">Image object supplied</param>

    public DRAROVEL_Bitmap(
      Image _image
    )
    {
      // A null image leaves bitmap null. new Bitmap(Image) draws a separate copy, so the caller
      // keeps ownership of _image.
      if ( _image != null)
        bitmap = new Bitmap( (_image))  ;

      filePath = "";
    }
    /// <summary>
    /// new instance of the class.
    /// </summary>
    /// <param name="_bitmap">Bitmap object supplied.</param>

    public DRAROVEL_Bitmap(
      DRAROVEL_Bitmap _bitmap
    )
    {

      // When _bitmap is null, both fields stay null. When only its Bitmap is null, the path is
      // still copied but no image is created.
      if ( _bitmap != null)
      {
       if ( _bitmap.Bitmap != null)
        bitmap = new Bitmap(_bitmap.Bitmap);

        filePath = _bitmap.Path;
      }
    }
    /// <summary>
    /// Make copy of another object
    /// </summary>
    /// <param name="_source">source object</param>

    public void  Assign(
       DRAROVEL_Bitmap _source
     )
    {

      // The current image is released before the source is read. _source must not be null, or
      // reading _source.Bitmap throws.
      if ( bitmap != null)
      {
        { object TMP60 = bitmap; GisDefs .FreeObject( ref TMP60); bitmap = TMP60 as System.Drawing.Bitmap; } ;
      }
        // If the source has no image, filePath keeps its old value.
        if ( _source.Bitmap != null)
      {
        bitmap = new Bitmap( (_source.Bitmap))  ;
        filePath = _source.Path;
      }
   }
    /// <summary>
    /// Read from clipboard
    /// </summary>
    /// <param name="_aformat">format</param>
    /// <param name="_adata">data as native format</param>
    /// <param name="_apalette">color palette as native format</param>

    public void  LoadFromClipboardFormat(
       ushort  _aformat,
       IntPtr/*THandle*/  _adata,
       IntPtr/*THandle*/  _apalette
     )
    {

      filePath = "";
    }
    /// <summary>
    /// Read from file.
    /// </summary>
    /// <param name="_path">input file name</param>

    public void  LoadFromFile(
       [System.Runtime.InteropServices.In] string  _path
     )
    {
      string  path;

      // The resolved path is what gets stored, so Path reports an absolute path even when a
      // relative name was passed.
      path = GisDefs.GetPathAbsolute("",_path) ;
      if ( bitmap != null)
      {
        { object TMP61 = bitmap; GisDefs .FreeObject( ref TMP61); bitmap = TMP61 as System.Drawing.Bitmap; } ;
      }
      // new Bitmap(path) throws if the file is missing or GDI+ cannot decode it, and by then the
      // old image has already been released.
      bitmap = new Bitmap( path )  ;
      filePath = path;
    }
    /// <summary>
    /// Read from stream.
    /// </summary>
    /// <param name="_stream">input stream</param>

    public void  LoadFromStream(
       TStream  _stream
     )
    {

      filePath = "";
    }
    /// <summary>
    /// Path to file.
    /// </summary>
    /// 
    [Browsable(false)]
    public string  Path
    {
      get {
        string  result;
         result = filePath;
        return result;
      }
    }

    /// <summary>
    /// Reference to Image bitmap
    /// </summary>
    /// 
    [Browsable(false)]
    public Bitmap  Bitmap
    {
      get {
        Bitmap  result;
        result = bitmap ;
        return result;
      }
      // Replaces the reference without copying, without releasing the previous image and without
      // changing filePath, so the caller shares the object it passes in.
      set {
        bitmap = value;
      }
    }
    public void Free()
    {
        // Release goes through the Delphi object helper rather than a Dispose method.
        Borland.Delphi.TObjectHelper.Free(this);
    }

    /// <summary>
    /// Class reference of the bitmap class.
    /// </summary>
    /// 
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class BitmapMeta : Borland.Delphi.ComponentClassType
    {
      public BitmapMeta()
      {
          // Records the type that this class reference stands for.
          FInstanceTypeHandle = typeof(DRAROVEL_Bitmap).TypeHandle ;
      }
      /// <summary>
      /// Created once by the static constructor below.
      /// </summary>
      public static BitmapMeta SharedInstance;
      static BitmapMeta()
      {
      		SharedInstance = new DRAROVEL_Bitmap.BitmapMeta();
                 // This forces DRAROVEL_Bitmap's static constructor to run, which in turn initialises
                 // GisDefs before the shared instance is used.
                 System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_Bitmap).TypeHandle);
      }
      /// <summary>
      /// The factories return object and are virtual, so a derived class reference can override
      /// them to build a subclass without changing callers.
      /// </summary>
      public virtual object CreateFromImage(Image _image)
      {
      	object result;
      
        result = (new DRAROVEL_Bitmap(
                _image
                ));
        return result;
      }
      public virtual object CreateCopy(DRAROVEL_Bitmap _bitmap)
      {
      	object result;
      
        result = (new DRAROVEL_Bitmap(
                _bitmap
                ));
        return result;
      }
         public virtual object CreateEmpty()
      {
        return new DRAROVEL_Bitmap();
      }
    }

    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
      public Borland.Delphi.ComponentClassType ClassType()
    { return Borland.Delphi.TObjectHelper.ClassType(this) ; }
    /// <summary>
    /// These class-level helpers take the class reference as Self and forward to TObjectHelper, in
    /// the manner of Delphi class methods.
    /// </summary>
    [TMethodAttribute(4)]
  public static string ClassName(DRAROVEL_Bitmap.BitmapMeta Self)
  { return Borland.Delphi.TObjectHelper.ClassName(Self) ; }
  [TMethodAttribute(4)]
  public static bool ClassNameIs(DRAROVEL_Bitmap.BitmapMeta Self,
    [System.Runtime.InteropServices.InAttribute]string Name)
  { return Borland.Delphi.TObjectHelper.ClassNameIs(Self,Name) ; }
  [TMethodAttribute(4)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_Bitmap.BitmapMeta Self)
  { return Borland.Delphi.TObjectHelper.ClassParent(Self) ; }
  [TMethodAttribute(4)]
  public static System.Type ClassInfo(DRAROVEL_Bitmap.BitmapMeta Self)
  { return Borland.Delphi.TObjectHelper.ClassInfo(Self) ; }
	[TMethodAttribute(4)]
  public static bool InheritsFrom(DRAROVEL_Bitmap.BitmapMeta Self, Borland.Delphi.ComponentClassType AClass)
  {
  	return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }
  [TMethodAttribute(4)]
  public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_Bitmap.BitmapMeta Self,[System.Runtime.InteropServices.InAttribute]string AName)
  { return Borland.Delphi.TObjectHelper.MethodAddress(Self,AName) ; }
  [TMethodAttribute(4)]
  public static string MethodName(DRAROVEL_Bitmap.BitmapMeta Self,System.Reflection.MemberInfo ACode)
  { return Borland.Delphi.TObjectHelper.MethodName(Self,ACode) ; }
   /// <summary>
   /// The instance-level helpers pass this instead of a class reference.
   /// </summary>
   public Object FieldAddress([System.Runtime.InteropServices.In]string AName)
  { return Borland.Delphi.TObjectHelper.FieldAddress(this,AName) ; }
	public void Dispatch(ref object Message)
  { Borland.Delphi.TObjectHelper.Dispatch(this,ref Message) ; }

  /// <summary>
  /// Runs the GisDefs class constructor so its state is ready before LoadFromFile or Assign call
  /// into it.
  /// </summary>
  static DRAROVEL_Bitmap()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
  }

   /// <summary>
      /// new instance of the class
      /// </summary>
         public DRAROVEL_Bitmap()
	{
	}
}
}
