/*
 * Walks the actions of a TCustomActionList by position. It starts one place before the first
 * action and moves forward one index each time MoveNext is called. Its only state is currentIndex
 * and the list reference, so MoveNext must return true before Current or GetCurrent is read. The
 * nested factory holds one shared instance and builds enumerators through CreateEnumerator. Its
 * static constructor runs the enclosing class's static constructor, which in turn runs the
 * ActnList unit's, and the remaining instance and class queries are handed on to TObjectHelper.
 */
namespace Borland.Vcl
{
   using System;
   using System.ComponentModel;
   using System.Reflection;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   using Borland.Delphi;
   using Borland.Vcl.Units;
   
   [TUnitName(@"Borland.Vcl.ActnList")]
   public class TActionListEnumerator
   {
      #region Internal fields
      /// <summary>
      /// Position of the current action. It is -1 before the first MoveNext and never goes past
      /// ActionCount - 1.
      /// </summary>
      internal int currentIndex;
      /// <summary>
      /// List being walked, held by reference. MoveNext reads ActionCount on every call, so actions
      /// added or removed between calls change how far the walk goes.
      /// </summary>
      internal TCustomActionList actionList;
      #endregion
      
      #region Constructors
      [MethodImpl(MethodImplOptions.NoInlining)]
      static TActionListEnumerator()
      {
         // Forces the ActnList unit's static constructor to have run before this class is used.
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
      }
      
      ///<summary>Construct a new instance from the class.</summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TActionListEnumerator(TCustomActionList AActionList)
      {
         {
            // Starts one before the first action, so the first successful MoveNext lands on index
            // 0.
            currentIndex = - 1;
            actionList = AActionList;
         }
      }
      
      #endregion
      
      #region Protected methods: Fields
      
      #endregion
      
      #region Public methods
      ///<summary>Aliased from GetCurrent.</summary>
      public TContainedAction /* TActionBasic */ GetCurrent()
      {
         TContainedAction /* TActionBasic */ result = default(TContainedAction /* TActionBasic */);
         // There is no range check here. Before any MoveNext, index -1 goes straight to the list
         // indexer, as does an index left out of range after the list shrinks.
         result = actionList[currentIndex];
         return result;
      }
      
      ///<summary>Aliased from MoveNext.</summary>
      public bool MoveNext()
      {
         bool result = false;
         // Advances only while another action exists. For example, with ActionCount 3 the first
         // three calls move the index to 0, 1 and 2, and the fourth returns false with the index
         // still 2. On an empty list the bound is -1, so the first call returns false and the
         // index stays -1.
         result = currentIndex < actionList.ActionCount - 1;
         if ( result )
             ++ currentIndex;
         return result;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Free()
      {
         // Free, ClassType, FieldAddress and Dispatch each pass this instance to the TObjectHelper
         // method of the same name and return its result unchanged.
         TObjectHelper.Free(this);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: TAliasType(typeof(ComponentClassType))]
      public ComponentClassType ClassType()
      {
         return TObjectHelper.ClassType(this);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public object FieldAddress([In] string AName)
      {
         return TObjectHelper.FieldAddress(this, AName);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Dispatch(ref object Message)
      {
         TObjectHelper.Dispatch(this, ref Message);
      }
      
      #endregion
      
      #region Public static methods
      /// <summary>
      /// The class-level queries take the factory object as Self instead of an instance and pass it
      /// on to TObjectHelper.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethodAttribute(4u)]
      public static string ClassName(TActionListEnumerator.ActionListEnumeratorFactory Self)
      {
         return TObjectHelper.ClassName(Self);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethodAttribute(4u)]
      public static bool ClassNameIs(TActionListEnumerator.ActionListEnumeratorFactory Self, [In] string Name)
      {
         return TObjectHelper.ClassNameIs(Self, Name);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethodAttribute(4u)]
      [return: TAliasType(typeof(ComponentClassType))]
      public static ComponentClassType ClassParent(TActionListEnumerator.ActionListEnumeratorFactory Self)
      {
         return TObjectHelper.ClassParent(Self);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethodAttribute(4u)]
      public static System.Type ClassInfo(TActionListEnumerator.ActionListEnumeratorFactory Self)
      {
         return TObjectHelper.ClassInfo(Self);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethodAttribute(4u)]
      public static bool InheritsFrom(TActionListEnumerator.ActionListEnumeratorFactory Self, ComponentClassType AClass)
      {
         return TObjectHelper.InheritsFrom(Self, AClass);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethodAttribute(4u)]
      public static MemberInfo MethodAddress(TActionListEnumerator.ActionListEnumeratorFactory Self, [In] string AName)
      {
         return TObjectHelper.MethodAddress(Self, AName);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethodAttribute(4u)]
      public static string MethodName(TActionListEnumerator.ActionListEnumeratorFactory Self, MemberInfo ACode)
      {
         return TObjectHelper.MethodName(Self, ACode);
      }
      
      #endregion
      
      #region Public properties
      [Browsable(false)]
      public TContainedAction /* TActionBasic */ Current
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            // Simply calls GetCurrent, so it has the same precondition that MoveNext has returned
            // true.
            return GetCurrent();
         }
      }
      
      #endregion
      
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class ActionListEnumeratorFactory : ComponentClassType
      {
         /// <summary>
         /// One factory shared by all callers, created once by the static constructor below.
         /// </summary>
         public static TActionListEnumerator.ActionListEnumeratorFactory SharedEnumeratorFactory;
         
         [MethodImpl(MethodImplOptions.NoInlining)]
         public ActionListEnumeratorFactory()
         {
            {
               // Ties this factory to TActionListEnumerator's type handle.
               FInstanceTypeHandle = typeof(TActionListEnumerator).TypeHandle;
            }
         }
         
         [MethodImpl(MethodImplOptions.NoInlining)]
         static ActionListEnumeratorFactory()
         {
            SharedEnumeratorFactory = new TActionListEnumerator.ActionListEnumeratorFactory();
            // Once the factory exists, this makes sure the enclosing class's static constructor,
            // and through it the ActnList unit's, has run.
            RuntimeHelpers.RunClassConstructor(typeof(TActionListEnumerator).TypeHandle);
         }
         
         [MethodImpl(MethodImplOptions.NoInlining)]
         public virtual object CreateEnumerator(TCustomActionList AActionList)
         {
            object result = null;
            // Each call returns a fresh enumerator at index -1 for the given list. It is typed as
            // object, so callers must cast it.
            result = new TActionListEnumerator(AActionList);
            return result;
         }
      }
      
   }
}
