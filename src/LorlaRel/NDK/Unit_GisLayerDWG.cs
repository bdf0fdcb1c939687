/*
 * Holds the unit-level hooks for the DWG layer. The static SelfRegisterLayer adds the DWG format
 * to GisRegistredLayers with DRAROVEL_LayerDWG's metaclass as its factory. The other members pass
 * object and class queries to TObjectHelper. The nested GisLayerDwgUnitClass is the metaclass of
 * this class, and the static constructors chain so that the GisLayerDWG unit type is initialized
 * before either one is used.
 */
using System;
using System.Web;
using System.Windows.Forms;
using BorDe = Borland.Delphi;
using BorEH = Borland.Vcl;
using Math = System.Math;
using TGGui = LorlaRel.NDK;
using System.Runtime.InteropServices;
using System.Reflection;


namespace LorlaRel.NDK
{
#pragma warning disable 1591
  [BorDe.TUnitName("LorlaRel.NDK.GisLayerDWG")]
  public class Unit_GisLayerDWG
  {
    /// <summary>
    /// It takes the metaclass as Self instead of an instance, so registration needs no object of
    /// this class.
    /// </summary>
    [BorDe.TMethodAttribute(4u)]
    public static void SelfRegisterLayer( Unit_GisLayerDWG.GisLayerDwgUnitClass Self )
    {
      // Registers the format under the extension ".dwg" as a local vector layer that supports
      // reading only. New layers are created through LayerDwgClass.Instance.
      LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer("DWG", "DWG", DRAROVEL_LayerDWG.LayerDwgClass.Instance, ".dwg", DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, false);
    }

    /// <summary>
    /// Freeing and the class queries below all go to TObjectHelper and return its result unchanged.
    /// </summary>
    public void Free(  )
    {
      BorDe.TObjectHelper.Free(this);
    }

    public BorDe.ComponentClassType ClassType(  )
    {
      return (BorDe.TObjectHelper.ClassType(this));
    }

    /// <summary>
    /// Class queries work on the metaclass object passed as Self, not on an instance.
    /// </summary>
    [BorDe.TMethodAttribute(4u)]
    public static string ClassName( Unit_GisLayerDWG.GisLayerDwgUnitClass Self )
    {
      return (BorDe.TObjectHelper.ClassName(Self));
    }

    [BorDe.TMethodAttribute(4u)]
    public static bool ClassNameIs( Unit_GisLayerDWG.GisLayerDwgUnitClass Self, string Name )
    {
      return (BorDe.TObjectHelper.ClassNameIs(Self, Name));
    }

    [BorDe.TMethodAttribute(4u)]
    public static BorDe.ComponentClassType ClassParent( Unit_GisLayerDWG.GisLayerDwgUnitClass Self )
    {
      return (BorDe.TObjectHelper.ClassParent(Self));
    }

    [BorDe.TMethodAttribute(4u)]
    public static System.Type ClassInfo( Unit_GisLayerDWG.GisLayerDwgUnitClass Self )
    {
      return (BorDe.TObjectHelper.ClassInfo(Self));
    }

    [BorDe.TMethodAttribute(4u)]
    public static bool InheritsFrom( Unit_GisLayerDWG.GisLayerDwgUnitClass Self, BorDe.ComponentClassType AClass )
    {
      return (BorDe.TObjectHelper.InheritsFrom(Self, AClass));
    }

    [BorDe.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress( Unit_GisLayerDWG.GisLayerDwgUnitClass Self, string AName )
    {
      return (BorDe.TObjectHelper.MethodAddress(Self, AName));
    }

    [BorDe.TMethodAttribute(4u)]
    public static string MethodName( Unit_GisLayerDWG.GisLayerDwgUnitClass Self, System.Reflection.MemberInfo ACode )
    {
      return (BorDe.TObjectHelper.MethodName(Self, ACode));
    }

    /// <summary>
    /// The field lookup and message dispatch act on this instance, by name and by message object.
    /// </summary>
    public System.Object FieldAddress( string AName )
    {
      return BorDe.TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch( ref System.Object Message )
    {
      BorDe.TObjectHelper.Dispatch(this, ref Message);
    }

    static Unit_GisLayerDWG(  )
    {
      // This is the same unit type whose static constructor DRAROVEL_LayerDWG also runs, so both
      // share one initialization.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerDWG).TypeHandle);
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class GisLayerDwgUnitClass : BorDe.ComponentClassType
    {
      /// <summary>
      /// One shared metaclass object, created when the type is initialized.
      /// </summary>
      public static LorlaRel.NDK.Unit_GisLayerDWG.GisLayerDwgUnitClass Instance = new LorlaRel.NDK.Unit_GisLayerDWG.GisLayerDwgUnitClass();

      public GisLayerDwgUnitClass(  )
        : base()

      {
        // Records which type this metaclass describes.
        this.FInstanceTypeHandle = typeof(LorlaRel.NDK.Unit_GisLayerDWG).TypeHandle;
      }

      /// <summary>
      /// Virtual, so a derived metaclass can return another type; each call gives a new unit
      /// object.
      /// </summary>
      public virtual System.Object CreateInstance(  )
      {
        System.Object result;
        result = new LorlaRel.NDK.Unit_GisLayerDWG();
        return result;
      }

      static GisLayerDwgUnitClass(  )
      {
        // Running the outer class's static constructor here also runs the GisLayerDWG unit
        // initialization through it.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Unit_GisLayerDWG).TypeHandle);
      }
    }
  }
#pragma warning restore 1591
}
