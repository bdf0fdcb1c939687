/*
 * Holds one entry record as five public string fields with no logic of its own, paired with a
 * nested metaclass that can create entries. Type loading is chained: touching the entry type first
 * runs the GisFileSDTS unit's class constructor, and touching the metaclass builds its shared
 * instance and then runs the entry's class constructor. The object-style methods forward to
 * Borland.Delphi.TObjectHelper, instance ones passing this and class-level ones a metaclass Self.
 */
namespace LorlaRel.NDK
{
    using System;
    using Borland.Delphi;

    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileSDTS")]
    public class DRAROVEL_SDTS_CATDEntry
    {
      /// <summary>
      /// All five fields start null, and nothing in this type sets or checks them, so callers must
      /// fill them after creating an entry.
      /// </summary>
      public string sModule;
      public string sType;
      public string sFileName;
      public string sExternalFlag;
      public string sFullPath;

      static DRAROVEL_SDTS_CATDEntry()
      {
        // Forces the GisFileSDTS unit's static setup to run before any entry is used;
        // RunClassConstructor runs a type's static constructor at most once, so later loads add
        // nothing.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileSDTS).TypeHandle);
      }

      public void Free()
      {
        Borland.Delphi.TObjectHelper.Free(this);
      }

      [return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
      public ComponentClassType ClassType()
      {
        return Borland.Delphi.TObjectHelper.ClassType(this);
      }

      [Borland.Delphi.TMethodAttribute(4u)]
      public static string ClassName(DRAROVEL_SDTS_CATDEntry.EntryMetaclass Self)
      {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
      }

      [Borland.Delphi.TMethodAttribute(4u)]
      public static bool ClassNameIs(DRAROVEL_SDTS_CATDEntry.EntryMetaclass Self, [System.Runtime.InteropServices.In] string Name)
      {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
      }

      [Borland.Delphi.TMethodAttribute(4u)]
      [return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
      public static ComponentClassType ClassParent(DRAROVEL_SDTS_CATDEntry.EntryMetaclass Self)
      {
        return Borland.Delphi.TObjectHelper.ClassParent(Self);
      }

      [Borland.Delphi.TMethodAttribute(4u)]
      public static System.Type ClassInfo(DRAROVEL_SDTS_CATDEntry.EntryMetaclass Self)
      {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
      }

      [Borland.Delphi.TMethodAttribute(4u)]
      public static bool InheritsFrom(DRAROVEL_SDTS_CATDEntry.EntryMetaclass Self, ComponentClassType AClass)
      {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
      }

      [Borland.Delphi.TMethodAttribute(4u)]
      public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_SDTS_CATDEntry.EntryMetaclass Self, [System.Runtime.InteropServices.In] string AName)
      {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
      }

      [Borland.Delphi.TMethodAttribute(4u)]
      public static string MethodName(DRAROVEL_SDTS_CATDEntry.EntryMetaclass Self, System.Reflection.MemberInfo ACode)
      {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
      }

      public object FieldAddress([System.Runtime.InteropServices.In] string AName)
      {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
      }

      public void Dispatch(ref object Message)
      {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
      }

      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class EntryMetaclass : ComponentClassType
      {
        public static DRAROVEL_SDTS_CATDEntry.EntryMetaclass SharedInstance;

        static EntryMetaclass()
        {
          // SharedInstance is assigned before the entry's class constructor is triggered, so code
          // run from there already sees it set.
          SharedInstance = new DRAROVEL_SDTS_CATDEntry.EntryMetaclass();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_SDTS_CATDEntry).TypeHandle);
        }

        public EntryMetaclass()
        {
          // Records the entry type's handle in the inherited FInstanceTypeHandle.
          FInstanceTypeHandle = typeof(DRAROVEL_SDTS_CATDEntry).TypeHandle;
        }

        public virtual object CreateInstance()
        {
          // The parameterless constructor leaves every field null, and the result is typed object,
          // so callers must cast it.
          object instance = new DRAROVEL_SDTS_CATDEntry();
          return instance;
        }
      }
    }
}
