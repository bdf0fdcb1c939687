/*
 * Describes the driver behind an open dataset. The constructor looks up the driver handle from a
 * dataset handle and, when it is nonzero, caches the driver's short and long names as Name and
 * Alias. GdalLayer creates one for each opened dataset and calls Free on it during Dispose. The
 * nested GdalLayerDefinitionClass and the static Class* helpers route class-reference operations
 * to TObjectHelper.
 */
namespace GdalMetadata {
  using System;
  using Borland.Delphi;
  using Bootstrap;
  using LorlaRel.NDK.Units;

  internal class GdalLayerDefinition {
    /// <summary>
    /// Holds the driver handle, not the dataset handle the constructor received. When it is zero,
    /// name and alias stay null.
    /// </summary>
    internal System.IntPtr handle;
    internal string name;
    internal string alias;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public GdalLayerDefinition(System.IntPtr DataSetPtrHnd) {
      Bootstrap.RuntimeInitializer.Initialize();
      this.handle = LorlaRel.NDK.Units.GisLayerGDAL.GetDatasetDriver(DataSetPtrHnd);
      if ((this.handle) != (System.IntPtr.Zero)) {
        // The short name is kept as Name and the long name as Alias.
        this.name = Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.StringToBytes(LorlaRel.NDK.Units.GisLayerGDAL.GetDriverShortName(this.handle)));
        this.alias = Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.StringToBytes(LorlaRel.NDK.Units.GisLayerGDAL.GetDriverLongName(this.handle)));
      }
    }

    [System.ComponentModel.Browsable(false)]
    public string Name {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        string Result = "";
        Result = this.name;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public string Alias {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        string Result = "";
        Result = this.alias;
        return Result;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free() {
      TObjectHelper.Free(this);
      return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ComponentClassType GetClassType() {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// These static helpers accept a GdalLayerDefinitionClass reference and only forward it to the
    /// matching TObjectHelper call.
    /// </summary>
    [TMethod(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string ClassNameOf(GdalLayerDefinitionClass a) {
      return TObjectHelper.ClassName(a);
    }

    [TMethod(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool ClassNameIs(GdalLayerDefinitionClass a, System.String className) {
      return TObjectHelper.ClassNameIs(a, className);
    }

    [TMethod(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ComponentClassType ClassParentOf(GdalLayerDefinitionClass a) {
      return TObjectHelper.ClassParent(a);
    }

    [TMethod(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.Type ClassInfoOf(GdalLayerDefinitionClass a) {
      return TObjectHelper.ClassInfo(a);
    }

    [TMethod(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool InheritsFromClass(GdalLayerDefinitionClass a, ComponentClassType aClass) {
      return TObjectHelper.InheritsFrom(a, aClass);
    }

    [TMethod(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.Reflection.MemberInfo MethodAddressOf(GdalLayerDefinitionClass a, System.String MethodName) {
      return TObjectHelper.MethodAddress(a, MethodName);
    }

    [TMethod(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.String MethodNameOf(GdalLayerDefinitionClass a, System.Reflection.MemberInfo CodeAddress) {
      return TObjectHelper.MethodName(a, CodeAddress);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object GetFieldAddress(System.String FieldName) {
      return TObjectHelper.FieldAddress(this, FieldName);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
      return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static GdalLayerDefinition() {
      Bootstrap.RuntimeInitializer.Initialize();
    }

    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GdalLayerDefinitionClass : ComponentClassType {
      /// <summary>
      /// Shared class-reference object. Its CreateInstance builds a definition from a dataset
      /// handle.
      /// </summary>
      public static new GdalLayerDefinitionClass Instance = new GdalLayerDefinitionClass();

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public GdalLayerDefinitionClass() : base() {
        Bootstrap.RuntimeInitializer.Initialize();
        this.FInstanceTypeHandle = typeof(GdalLayerDefinition).TypeHandle;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(System.IntPtr DataSetPtrHnd) {
        object Result = default (GdalLayerDefinition);
        Result = new GdalLayerDefinition(DataSetPtrHnd);
        return Result;
      }
    } // class GdalMetadata.GdalLayerDefinition.GdalLayerDefinitionClass
  } // class GdalMetadata.GdalLayerDefinition
} // namespace GdalMetadata
