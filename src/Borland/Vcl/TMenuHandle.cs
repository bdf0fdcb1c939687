/*
 * Owns one native menu handle, stored as an IntPtr, and destroys it with DestroyMenu when
 * disposed. Value can be read or replaced at any time. Setting it does not destroy the handle it
 * replaces, so Dispose acts only on the handle stored last. Disposed_ ensures the cleanup runs at
 * most once. A nested factory keeps a shared instance and creates handle objects with Value zero,
 * and the static constructors chain so that the Menus unit's static setup runs first.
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
   
   [TUnitName(@"Borland.Vcl.Menus")]
   public class TMenuHandle : IDisposable
   {
      #region Private fields
      /// <summary>
      /// Native menu handle, where zero means none is held. It is zero until Value is set.
      /// </summary>
      private IntPtr FValue;
      #endregion
      
      #region Protected fields
      /// <summary>
      /// Becomes true when Dispose finishes. Later Dispose calls then do nothing.
      /// </summary>
      protected internal bool Disposed_;
      #endregion
      
      #region Constructors
      [MethodImpl(MethodImplOptions.NoInlining)]
      static TMenuHandle()
      {
         // Runs the Menus unit's static constructor before this class is first used.
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
      }
      
      ///<summary>Construct a new instance from the class.</summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TMenuHandle()
      {
      }
      #endregion
      
      #region Protected methods: Fields
      #endregion
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual void Dispose()
      {
         // This guard stops DestroyMenu from being called twice on the same handle when Dispose is
         // called again.
         if ( Disposed_ == false )
         {
            {
               // Only a nonzero handle is passed to DestroyMenu. A handle that was never assigned
               // is simply cleared.
               if ( THandleHelper.op_Inequality(FValue, 0) )
                   global::Interop.NativeMethods.DestroyMenu(FValue);
               // Cleared so that Value reads zero after disposal.
               FValue = System.IntPtr.Zero;
               // Tells the runtime not to finalize this object, because its cleanup has already
               // run.
               GC.SuppressFinalize(this);
               Disposed_ = true;
            }
         }
      }
      
      #region Public methods
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Free()
      {
         // Free, ClassType, FieldAddress and Dispatch each hand this instance to the TObjectHelper
         // method of the same name.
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
      /// The class-level queries take the factory as Self instead of an instance and pass it to
      /// TObjectHelper unchanged.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethodAttribute(4u)]
      public static string ClassName(TMenuHandle.MenuHandleFactory Self)
      {
         return TObjectHelper.ClassName(Self);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethodAttribute(4u)]
      public static bool ClassNameIs(TMenuHandle.MenuHandleFactory Self, [In] string Name)
      {
         return TObjectHelper.ClassNameIs(Self, Name);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethodAttribute(4u)]
      [return: TAliasType(typeof(ComponentClassType))]
      public static ComponentClassType ClassParent(TMenuHandle.MenuHandleFactory Self)
      {
         return TObjectHelper.ClassParent(Self);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethodAttribute(4u)]
      public static System.Type ClassInfo(TMenuHandle.MenuHandleFactory Self)
      {
         return TObjectHelper.ClassInfo(Self);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethodAttribute(4u)]
      public static bool InheritsFrom(TMenuHandle.MenuHandleFactory Self, ComponentClassType AClass)
      {
         return TObjectHelper.InheritsFrom(Self, AClass);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethodAttribute(4u)]
      public static MemberInfo MethodAddress(TMenuHandle.MenuHandleFactory Self, [In] string AName)
      {
         return TObjectHelper.MethodAddress(Self, AName);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethodAttribute(4u)]
      public static string MethodName(TMenuHandle.MenuHandleFactory Self, MemberInfo ACode)
      {
         return TObjectHelper.MethodName(Self, ACode);
      }
      #endregion
      
      #region Public properties
      [THandle]
      [Browsable(false)]
      public IntPtr Value
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         [return: THandle]
         get
         {
            return FValue;
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         [param: THandle]
         set
         {
            // Replaces the stored handle without destroying the previous one. Dispose later
            // destroys only the value set last, and only if Dispose has not already run.
            FValue = value;
         }
      }
      #endregion
      
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class MenuHandleFactory : ComponentClassType
      {
         /// <summary>
         /// Shared factory, created once by the static constructor.
         /// </summary>
         public static TMenuHandle.MenuHandleFactory SharedMenuHandleFactory;
         
         [MethodImpl(MethodImplOptions.NoInlining)]
         public MenuHandleFactory()
         {
            {
               FInstanceTypeHandle = typeof(TMenuHandle).TypeHandle;
            }
         }
         
         [MethodImpl(MethodImplOptions.NoInlining)]
         static MenuHandleFactory()
         {
            SharedMenuHandleFactory = new TMenuHandle.MenuHandleFactory();
            // Runs TMenuHandle's static constructor, and through it the Menus unit's, when the
            // factory is first used.
            RuntimeHelpers.RunClassConstructor(typeof(TMenuHandle).TypeHandle);
         }
         
         [MethodImpl(MethodImplOptions.NoInlining)]
         public virtual object CreateMenuHandle()
         {
            object result = null;
            // Each new handle object starts with Value zero, and Dispose does nothing native until
            // a caller assigns a handle.
            result = new TMenuHandle();
            return result;
         }
      }
      
   }
}
