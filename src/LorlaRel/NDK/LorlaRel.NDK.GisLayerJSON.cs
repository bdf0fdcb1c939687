/*
 * Registers the factory held in DRAROVEL_LayerJSON.LayerJsonClass.SharedInstance as a local vector
 * format for ".json", with read, write and create operations. It also answers object and class
 * queries by forwarding them to TObjectHelper. The first access to GisLayerJsonUnitClass creates
 * its SharedInstance, then forces Unit_GisLayerJSON's static constructor, which in turn forces
 * that of Units.GisLayerJSON.
 */
using Borland.Vcl;
using System.Reflection;

#pragma warning disable 1591, 0162, 0219, 0219, 0414, 0419


using Borland.Delphi;

namespace LorlaRel.NDK
{
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerJSON")]
  public class Unit_GisLayerJSON
  {
    /// <summary>
    /// Self is not used; the registration depends only on LayerJsonClass.SharedInstance, which that
    /// class's static constructor creates on first access.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TMethodAttribute(4)]
    public static void SelfRegisterLayer(Unit_GisLayerJSON.GisLayerJsonUnitClass Self)
    {
      // Registers the JSON factory for ".json" as a vector layer with read, write and create
      // operations. The final flag is false here, whereas the BMP registration passes true.
      LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer(
        @"JSON text file", 
        @"JSON text file with simple features.", 
        DRAROVEL_LayerJSON.LayerJsonClass.SharedInstance, 
        @".json", 
        DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, 
        DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, 
        DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate, 
        false
      );
    }

    /// <summary>
    /// Free and the methods below it, up to Dispatch, only forward to TObjectHelper with this
    /// object or the class object Self as the subject.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return:Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public Borland.Delphi.ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static string ClassName(Unit_GisLayerJSON.GisLayerJsonUnitClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(Unit_GisLayerJSON.GisLayerJsonUnitClass Self, [System.Runtime.InteropServices.In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    [return:Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public static Borland.Delphi.ComponentClassType ClassParent(Unit_GisLayerJSON.GisLayerJsonUnitClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static System.Type ClassInfo(Unit_GisLayerJSON.GisLayerJsonUnitClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(Unit_GisLayerJSON.GisLayerJsonUnitClass Self, Borland.Delphi.ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(Unit_GisLayerJSON.GisLayerJsonUnitClass Self, [System.Runtime.InteropServices.In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static string MethodName(Unit_GisLayerJSON.GisLayerJsonUnitClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Forces the class constructor of LorlaRel.NDK.Units.GisLayerJSON to run before any member of
    /// this class is used.
    /// </summary>
    static Unit_GisLayerJSON()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerJSON).TypeHandle);
    }

    public Unit_GisLayerJSON()
    {
    }

    /// <summary>
    /// Class-reference object for Unit_GisLayerJSON: it records the instance type handle and
    /// creates instances on request.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GisLayerJsonUnitClass : Borland.Delphi.ComponentClassType
    {
      public static Unit_GisLayerJSON.GisLayerJsonUnitClass SharedInstance;

      public GisLayerJsonUnitClass()
      {
        FInstanceTypeHandle = typeof(Unit_GisLayerJSON).TypeHandle;
      }

      static GisLayerJsonUnitClass()
      {
        // SharedInstance is assigned before Unit_GisLayerJSON's static constructor is forced, so
        // it is already set while that chain runs.
        Unit_GisLayerJSON.GisLayerJsonUnitClass.SharedInstance = new Unit_GisLayerJSON.GisLayerJsonUnitClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerJSON).TypeHandle);
      }

      /// <summary>
      /// Returns a new Unit_GisLayerJSON on each call; no instance is cached.
      /// </summary>
      public virtual object CreateInstance()
      {
        object instance = new Unit_GisLayerJSON();
        return instance;
      }
    }
  }
}
