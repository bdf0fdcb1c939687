/*
 * Resolves a coordinate system from WKT text, an integer EPSG code or a WKT file, and falls back
 * to the unknown coordinate system when nothing matches. ByWKTFile reads the file and passes its
 * text to ByWKT. ByWKT tries an EPSG code embedded after a prefix first, then matches the text
 * against the projected and geographic lists, and then parses it. Each code lookup goes through
 * ByEPSG or the list ByEPSG methods in GisCsSystems. The remaining members delegate the object and
 * metaclass helpers to TObjectHelper, and the nested FactoryClass supplies a single shared
 * metaclass instance.
 */
using System;
using LorlaRel.NDK.Units;
using CoordinateSystems;

namespace LorlaRel.NDK {
[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsFactory")]
public class DRAROVEL_CSFactory
{
  /// <summary>
  /// Tries the cheapest match first and stops at the first non-null result: an embedded code, then
  /// a text match in the projected list, then in the geographic list, then the codes found by
  /// parsing.
  /// </summary>
  public static DRAROVEL_CSCoordinateSystem ByWKT (
    [System.Runtime.InteropServices.In] string _wkt
  ) {
    DRAROVEL_CSCoordinateSystem result = null;
    int code;
    CoordinateSystemReader reader = new CoordinateSystemReader();
    string wkt;
    object obj;
    try {
      wkt = Borland.Vcl.Units.SysUtils.Trim(_wkt);
      // Empty input goes straight to the unknown system without any list lookup.
      if (GisDefs.IsStringEmpty(_wkt)) {
        result = GisCsSystems.CSUnknownCoordinateSystem();
      } else {
        string upper;
        if (Borland.Delphi.Units.System.CompareStrings(wkt, null) != 0) {
          upper = wkt.ToUpper();
        } else {
          upper = "";
        }
        // When the upper-cased text starts with the resource prefix, the characters from the sixth
        // position up to the thirteenth are read as an integer code. For example, a remainder of
        // "32633" gives the code 32633.
        if (Borland.Delphi.Units.System.Pos(global::Strings.ResourceStrings.ResolveString(60362), upper) == GisDefs.StringFirst()) {
          try {
            // A remainder that is not a valid integer makes StrToInt throw. The catch swallows
            // that, so result stays null and the list lookups below still run.
            code = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.CopyStringPart(wkt, GisDefs.StringFirst() + 5, 8));
            result = ByEPSG(code);
          } catch (Exception e) {
            Borland.Delphi.Units.System.ExceptionObject = e;
            Borland.Delphi.Units.System.ExceptionObject = null;
          }
        }
        if (result == null) {
          result = GisCsSystems.CSProjectedCoordinateSystemList().ByWKT(wkt);
        }
        if (result == null) {
          result = GisCsSystems.CSGeographicCoordinateSystemList().ByWKT(wkt);
        }
        if (result == null) {
          // Parsing runs only when both text lookups miss. A positive projected code takes
          // priority over the geographic code.
          reader.ParseWkt(wkt);
          if (reader.ProjectedSystem.Code > 0) {
            result = GisCsSystems.CSProjectedCoordinateSystemList().ByEPSG(reader.ProjectedSystem.Code);
          } else {
            result = GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(reader.GeographicSystem.Code);
          }
        }
      }
      // Covers a miss on every path, including a geographic code that neither list contains.
      if (result == null) {
        result = GisCsSystems.CSUnknownCoordinateSystem();
      }
    } finally {
      // The finally block frees the reader even when parsing throws. FreeObject takes a ref
      // object, so the reader is passed through a local and cast back.
      obj = reader;
      GisDefs.FreeObject(ref obj);
      reader = obj as CoordinateSystemReader;
    }
    return result;
  }

  /// <summary>
  /// A code of zero maps straight to the unknown system. Other codes are looked up in the projected
  /// list, then the geographic list, and fall back to the unknown system on a miss.
  /// </summary>
  public static DRAROVEL_CSCoordinateSystem ByEPSG (
    [System.Runtime.InteropServices.In] int _epsg
  ) {
    DRAROVEL_CSCoordinateSystem result = null;
    if (_epsg == 0) {
      result = GisCsSystems.CSUnknownCoordinateSystem();
    }
    if (result == null) {
      result = GisCsSystems.CSProjectedCoordinateSystemList().ByEPSG(_epsg);
    }
    if (result == null) {
      result = GisCsSystems.CSGeographicCoordinateSystemList().ByEPSG(_epsg);
    }
    if (result == null) {
      result = GisCsSystems.CSUnknownCoordinateSystem();
    }
    return result;
  }

  /// <summary>
  /// A missing file returns the unknown system without reading anything. Otherwise all lines are
  /// joined into one text and resolved by ByWKT.
  /// </summary>
  public static DRAROVEL_CSCoordinateSystem ByWKTFile (
    [System.Runtime.InteropServices.In] string _path
  ) {
    DRAROVEL_CSCoordinateSystem result = GisCsSystems.CSUnknownCoordinateSystem();
    Borland.Vcl.TStringList lines = new Borland.Vcl.TStringList();
    try {
      if (GisDefs.SafeFileExists(_path)) {
        lines.LoadFromFile(_path);
        result = ByWKT(lines.Text);
      }
    } finally {
      object obj = lines;
      GisDefs.FreeObject(ref obj);
      lines = obj as Borland.Vcl.TStringList;
    }
    return result;
  }

  /// <summary>
  /// These instance helpers only forward to TObjectHelper with this object.
  /// </summary>
  public void Free () {
    Borland.Delphi.TObjectHelper.Free(this);
  }

  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public Borland.Delphi.ComponentClassType ClassType () {
    return Borland.Delphi.TObjectHelper.ClassType(this);
  }

  /// <summary>
  /// The class-level helpers take the FactoryClass metaclass as Self in place of an instance.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4u)]
  public static string ClassName (DRAROVEL_CSFactory.FactoryClass Self) {
    return Borland.Delphi.TObjectHelper.ClassName(Self);
  }

  [Borland.Delphi.TMethodAttribute(4u)]
  public static bool ClassNameIs (
    DRAROVEL_CSFactory.FactoryClass Self,
    [System.Runtime.InteropServices.In] string Name
  ) {
    return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }

  [Borland.Delphi.TMethodAttribute(4u)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public static Borland.Delphi.ComponentClassType ClassParent (DRAROVEL_CSFactory.FactoryClass Self) {
    return Borland.Delphi.TObjectHelper.ClassParent(Self);
  }

  [Borland.Delphi.TMethodAttribute(4u)]
  public static System.Type ClassInfo (DRAROVEL_CSFactory.FactoryClass Self) {
    return Borland.Delphi.TObjectHelper.ClassInfo(Self);
  }

  [Borland.Delphi.TMethodAttribute(4u)]
  public static bool InheritsFrom (
    DRAROVEL_CSFactory.FactoryClass Self,
    Borland.Delphi.ComponentClassType AClass
  ) {
    return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }

  [Borland.Delphi.TMethodAttribute(4u)]
  public static System.Reflection.MemberInfo MethodAddress (
    DRAROVEL_CSFactory.FactoryClass Self,
    [System.Runtime.InteropServices.In] string AName
  ) {
    return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
  }

  [Borland.Delphi.TMethodAttribute(4u)]
  public static string MethodName (
    DRAROVEL_CSFactory.FactoryClass Self,
    System.Reflection.MemberInfo ACode
  ) {
    return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
  }

  public object FieldAddress ([System.Runtime.InteropServices.In] string AName) {
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
  }

  public void Dispatch (ref object Message) {
    Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
  }

  /// <summary>
  /// Forces the static constructor of the GisCsFactory unit type to run before this class is used.
  /// </summary>
  static DRAROVEL_CSFactory () {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsFactory).TypeHandle);
  }

  public DRAROVEL_CSFactory () {
  }

  /// <summary>
  /// This metaclass ties its instance type handle to DRAROVEL_CSFactory and builds new factories
  /// through CreateInstance.
  /// </summary>
  [CLSCompliant(false)]
  [System.Runtime.InteropServices.ComVisible(false)]
  public class FactoryClass : Borland.Delphi.ComponentClassType
  {
    public static DRAROVEL_CSFactory.FactoryClass Instance;

    public FactoryClass () {
      FInstanceTypeHandle = typeof(DRAROVEL_CSFactory).TypeHandle;
    }

    /// <summary>
    /// Creates the shared Instance, then makes sure the static constructor of the outer factory has
    /// run.
    /// </summary>
    static FactoryClass () {
      Instance = new DRAROVEL_CSFactory.FactoryClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSFactory).TypeHandle);
    }

    public virtual object CreateInstance () {
      object result = new DRAROVEL_CSFactory();
      return result;
    }
  }
}
}
