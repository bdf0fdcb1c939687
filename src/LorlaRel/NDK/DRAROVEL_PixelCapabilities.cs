using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
  /// <summary>
  ///   Pixel capabilities for the format wrapper.
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisDefs")]
  public class DRAROVEL_PixelCapabilities
  {
    /// <summary>
    ///   Pixel format;
    /// </summary>
	internal Borland.Vcl.TPixelFormat pixelFormat;
    /// <summary>
    ///   True if grayscale.
    /// </summary>
	internal bool grayScale;
    /// <summary>
    ///   Additional subformat identifier ie. if more options are
    ///   available or him can be deselected.
    ///  <br />
    ///   pixelformat pf1bit, :  0 - fast monochrome, 1 - filled
    ///   background (ensure full coverage), 2 - CCITT4, 3 - CCITT3, 4
    ///   - halftone <br />
    ///   pixelformat pf1Nibble, :  0 - fast, 1 - filled background
    ///   (ensure full coverage) <br />
    ///   pixelformat pf4bit, :  0 - fast, 1- filled background (ensure
    ///   full coverage), 2-quantize to preserve image, 3- quantize for
    ///   speed <br />
    ///   pixelformat pf8bit, &nbsp; :  0 - fast, 1 - filled background
    ///    (ensure full coverage), 8 - quantize to preserve image, 9 -
    ///   quantize for speed <br />
    ///   pixelformat pf24bit, pf32bit :  0 - RGB, 1 - BGR, 2 - sRGBm,
    ///   3 - BGRm (with 64bit mono colormap, 16bit per channel)
    /// </summary>
	internal int subformat;
    /// <summary>
    ///   Compression type as in GisTypes.
    /// </summary>
	internal DRAROVEL_CompressionType compression;

    #region Public properties

    /// <summary>
    ///   Pixel format.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TPixelFormat PixelFormat
	{
		// The class exposes getters only, so the four capabilities are fixed once the constructor
		// has run; a different combination needs a new instance or CreateCopy.
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return pixelFormat;
		}
	}
    /// <summary>
    ///   True if grayscale.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
		public bool GrayScale
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return grayScale;
		}
	}
    /// <summary>
    ///   Additional subformat identifier ie. if more options are
    ///   available or him can be deselected.
    ///  <br />
    ///   pixelformat pf1bit, :  0 - fast monochrome, 1 - filled
    ///   background (ensure full coverage), 2 - CCITT4, 3 - CCITT3, 4
    ///   - halftone <br />
    ///   pixelformat pf1Nibble, :  0 - fast, 1 - filled background
    ///   (ensure full coverage) <br />
    ///   pixelformat pf4bit, :  0 - fast, 1- filled background (ensure
    ///   full coverage), 2-quantize to preserve image, 3- quantize for
    ///   speed <br />
    ///   pixelformat pf8bit, &nbsp; :  0 - fast, 1 - filled background
    ///    (ensure full coverage), 8 - quantize to preserve image, 9 -
    ///   quantize for speed <br />
    ///   pixelformat pf24bit, pf32bit :  0 - RGB, 1 - BGR, 2 - sRGBm,
    ///   3 - BGRm (with 64bit mono colormap, 16bit per channel)
    /// </summary>
    [System.ComponentModel.Browsable(false)]
		public int Subformat
	{
		// The same number means different things per pixel format: 2 is CCITT4 for pf1bit,
		// quantize to preserve image for pf4bit and sRGBm for pf24bit or pf32bit, so always read
		// it together with PixelFormat.
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return subformat;
		}
	}
    /// <summary>
    ///   Compression type as in GisTypes.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
		public DRAROVEL_CompressionType Compression
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return compression;
		}
	}

    #endregion
    #region Constructors/Destructos

    /// <summary>
    ///   Constructor.
    /// </summary>
    /// <param name="_pixelformat">
    ///   pixel format
    /// </param>
    /// <param name="_grayscale">
    ///   if true then it is grayscale
    /// </param>
    /// <param name="_subformat">
    ///   additional format flag
    /// </param>
    /// <param name="_compression">
    ///   compression
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_PixelCapabilities([System.Runtime.InteropServices.In] Borland.Vcl.TPixelFormat _pixelformat, [System.Runtime.InteropServices.In] bool _grayscale, [System.Runtime.InteropServices.In] int _subformat, [System.Runtime.InteropServices.In] DRAROVEL_CompressionType _compression)
	{
		// Runs the runtime initializer before any field is assigned, so no instance is set up
		// ahead of it.
		Bootstrap.RuntimeInitializer.Initialize();
		pixelFormat = _pixelformat;
		grayScale = _grayscale;
		// Stored as given; nothing checks that the value is one the chosen pixel format defines,
		// so an unlisted number such as 5 for pf1bit is kept.
		subformat = _subformat;
		compression = _compression;
	}

    #endregion
    #region Public methods

    /// <summary>
    ///   Create a copy.
    /// </summary>
    /// <returns>
    ///   Copy.
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_PixelCapabilities CreateCopy()
	{
		// Builds a separate instance through the public constructor with the same four values, so
		// later writes to the internal fields of one object leave the other as it was.
		return new DRAROVEL_PixelCapabilities(pixelFormat, grayScale, subformat, compression);
	}
    /// <summary>
    ///   Destructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
	{
		TObjectHelper.Free(this);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
	{
		return TObjectHelper.ClassType(this);
	}
    /// <summary>
    /// Class-level methods take the metaclass as Self rather than an instance, so they can be
    /// called with PixelCapabilitiesClass.PixelCapabilitiesInstance before any object exists.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
    public static string ClassName(DRAROVEL_PixelCapabilities.PixelCapabilitiesClass Self)
	{
		return TObjectHelper.ClassName(Self);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
    public static bool ClassNameIs(DRAROVEL_PixelCapabilities.PixelCapabilitiesClass Self, [System.Runtime.InteropServices.In] string Name)
	{
		return TObjectHelper.ClassNameIs(Self, Name);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
	public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_PixelCapabilities.PixelCapabilitiesClass Self)
	{
		return TObjectHelper.ClassParent(Self);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
	public static System.Type ClassInfo(DRAROVEL_PixelCapabilities.PixelCapabilitiesClass Self)
	{
		return TObjectHelper.ClassInfo(Self);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
    public static bool InheritsFrom(DRAROVEL_PixelCapabilities.PixelCapabilitiesClass Self, Borland.Delphi.ComponentClassType AClass)
	{
		return TObjectHelper.InheritsFrom(Self, AClass);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_PixelCapabilities.PixelCapabilitiesClass Self, [System.Runtime.InteropServices.In] string AName)
	{
		return TObjectHelper.MethodAddress(Self, AName);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
    public static string MethodName(DRAROVEL_PixelCapabilities.PixelCapabilitiesClass Self, System.Reflection.MemberInfo ACode)
	{
		return TObjectHelper.MethodName(Self, ACode);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
	{
		return TObjectHelper.FieldAddress(this, AName);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
	{
		TObjectHelper.Dispatch(this, ref Message);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_PixelCapabilities()
	{
		Bootstrap.RuntimeInitializer.Initialize();
		// Forces the GisDefs unit class constructor to run, so unit-level setup is finished before
		// any member of this type is used.
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
	}

    #endregion

    /// <summary>
    ///   Pixel capabilities for the format wrapper.
    /// </summary>
    [CLSCompliant(false)]
	[ComVisible(false)]
    public class PixelCapabilitiesClass : Borland.Delphi.ComponentClassType
  {
    /// <summary>
    /// Shared metaclass, assigned once by the static constructor below.
    /// </summary>
    public static DRAROVEL_PixelCapabilities.PixelCapabilitiesClass PixelCapabilitiesInstance;
    [MethodImpl(MethodImplOptions.NoInlining)]
		public PixelCapabilitiesClass()
	{
		Bootstrap.RuntimeInitializer.Initialize();
		// Binds this metaclass to DRAROVEL_PixelCapabilities, so class-level helpers given it resolve
		// to this type.
		FInstanceTypeHandle = typeof(DRAROVEL_PixelCapabilities).TypeHandle;
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		static PixelCapabilitiesClass()
	{
		Bootstrap.RuntimeInitializer.Initialize();
		// The shared metaclass is assigned first, and only then is the outer class constructor
		// forced, which in turn runs the GisDefs unit setup.
		PixelCapabilitiesInstance = new DRAROVEL_PixelCapabilities.PixelCapabilitiesClass();
		RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_PixelCapabilities).TypeHandle);
	}
    [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object CreateInstance([System.Runtime.InteropServices.In] Borland.Vcl.TPixelFormat _pixelformat, [System.Runtime.InteropServices.In] bool _grayscale, [System.Runtime.InteropServices.In] int _subformat, [System.Runtime.InteropServices.In] DRAROVEL_CompressionType _compression)
	{
		// Lets code that holds only the metaclass build an instance; the result is typed as
		// object, so callers must cast it.
		object a = new DRAROVEL_PixelCapabilities(_pixelformat, _grayscale, _subformat, _compression);
		return a;
	}
  }
  }
  
}
