/*
 * Wraps a Delphi-style unit as a .NET class with a matching class-reference type, and registers a
 * layer with GisRegistredLayers. The LayerClassRef static constructor creates the shared Instance
 * and then forces Unit_GisLayerDLG's static constructor, which in turn forces GisLayerDLG's. Each
 * constructor calls RuntimeInitializer.Initialize before doing anything else. Every instance and
 * class method passes straight through to TObjectHelper; class methods take the class reference as
 * Self instead of an object.
 */
namespace LorlaRel.NDK
{
 using System;
 using Borland.Delphi;
 using System.Reflection;
 using System.Runtime.InteropServices;
 using System.Runtime.CompilerServices;
 using System.Windows.Forms;

 [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerDLG")]
 public class Unit_GisLayerDLG
 {
  /// <summary>
  /// Class reference for Unit_GisLayerDLG, usually reached through the shared Instance.
  /// </summary>
  [ComVisible(false)]
  [CLSCompliant(false)]
  public class LayerClassRef : Borland.Delphi.ComponentClassType
  {
   /// <summary>
   /// Set once by the static constructor below, before the unit's own static setup is forced.
   /// </summary>
   public static LayerClassRef Instance;

   public LayerClassRef() : base()
   {
    global::Bootstrap.RuntimeInitializer.Initialize();
    // Points the reference at Unit_GisLayerDLG rather than at LayerClassRef, so the helpers
    // describe the unit type.
    this.FInstanceTypeHandle = typeof(Unit_GisLayerDLG).TypeHandle;
   } // Create

   static LayerClassRef()
   {
    global::Bootstrap.RuntimeInitializer.Initialize();
    Instance = new LayerClassRef();
    // Instance is already assigned here, so the unit's static setup, and GisLayerDLG's after it,
    // run with the reference available.
    RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerDLG).TypeHandle);
   } // static

   /// <summary>
   /// Builds a new unit object on every call; its constructor runs the runtime initializer.
   /// </summary>
   public virtual object CreateInstance()
   {
    object a;


    a = new LorlaRel.NDK.Unit_GisLayerDLG();
    return a;
   }
  }

  /// <summary>
  /// SelfRegisterLayer ignores Self. It registers DRAROVEL_LayerDLG through ClassInfo2.Instance
  /// with three resource strings and a vector layer type. It also passes a local format type, read,
  /// write, create and merge OR'd into one flag set, and false.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
  public static void SelfRegisterLayer(Unit_GisLayerDLG.LayerClassRef Self)
  {
   // Registers DRAROVEL_LayerDLG through its shared ClassInfo2 instance, with all operations allowed
   // and layer and format types left Unknown. The three text arguments are looked up by resource
   // number on every call.
   LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer(global::Strings.ResourceStrings.ResolveString(345632), global::Strings.ResourceStrings.ResolveString(345648), DRAROVEL_LayerDLG.ClassInfo2.Instance, 
     global::Strings.ResourceStrings.ResolveString(345698), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, (DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeMerge), false);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void Free()
  {
   // Release is left entirely to TObjectHelper.
   TObjectHelper.Free(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [return:TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public ComponentClassType ClassType()
  {
   return TObjectHelper.ClassType(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
  public static string ClassName(Unit_GisLayerDLG.LayerClassRef Self)
  {
   // Self is the class reference, so these helpers work without an object instance.
   return TObjectHelper.ClassName(Self);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
  public static bool ClassNameIs(Unit_GisLayerDLG.LayerClassRef Self, [In]string Name)
  {
   return TObjectHelper.ClassNameIs(Self, Name);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
  [return:TAliasType(typeof(Borland.Delphi.ComponentClassType))]
  public static ComponentClassType ClassParent(Unit_GisLayerDLG.LayerClassRef Self)
  {
   return TObjectHelper.ClassParent(Self);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
  public static Type ClassInfo(Unit_GisLayerDLG.LayerClassRef Self)
  {
   return TObjectHelper.ClassInfo(Self);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
  public static bool InheritsFrom(Unit_GisLayerDLG.LayerClassRef Self, [TAliasType(typeof(Borland.Delphi.ComponentClassType))]ComponentClassType AClass)
  {
   return TObjectHelper.InheritsFrom(Self, AClass);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
  public static MemberInfo MethodAddress(Unit_GisLayerDLG.LayerClassRef Self, [In]string AName)
  {
   // Returns a MemberInfo rather than a raw address; MethodName maps one back to its name.
   return TObjectHelper.MethodAddress(Self, AName);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
  public static string MethodName(Unit_GisLayerDLG.LayerClassRef Self, MemberInfo ACode)
  {
   return TObjectHelper.MethodName(Self, ACode);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public object FieldAddress([In]string AName)
  {
   // The field is looked up by name and returned as an object.
   return TObjectHelper.FieldAddress(this, AName);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void Dispatch(ref object Message)
  {
   // Message is passed by reference, so the helper can replace it for the caller.
   TObjectHelper.Dispatch(this, ref Message);
  }

  static Unit_GisLayerDLG()
  {
   global::Bootstrap.RuntimeInitializer.Initialize();
   // Loading this unit also runs GisLayerDLG's static setup.
   RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerDLG).TypeHandle);
  } // static

  public Unit_GisLayerDLG() : base()
  {
   // Only runs the runtime initializer; the instance holds no state of its own.
   global::Bootstrap.RuntimeInitializer.Initialize();
  } // Create

 } // unit_GisLayerDLG

}
