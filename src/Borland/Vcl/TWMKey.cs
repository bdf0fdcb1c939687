/*
 * Gives a typed view of a key message. CharCode reads and writes the WParam low part, and KeyData
 * reads and writes the whole LParam, all through the base class's accessors. A TWMKey can be built
 * empty or from a TMessage, and an explicit cast from TMessage uses the second constructor. A
 * nested factory keeps one shared instance and has two CreateKey overloads that match the two
 * constructors. Static constructors chain so that the Messages unit's setup runs before the class
 * is used.
 */
namespace Borland.Vcl
{
   using System;
   using System.ComponentModel;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   using Borland.Delphi;
   using Borland.Vcl.Units;
   
   [TUnitName(@"Borland.Vcl.Messages")]
   public class TWMKey : TWMNoParams
   {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static explicit operator TWMKey(TMessage Message)
      {
         // Each cast builds a new TWMKey around Message instead of returning Message itself.
         return new TWMKey(Message);
      }
      
      // Common Properties //
      #region Public properties
      [Browsable(false)]
      public ushort CharCode
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            ushort result = 0;
            // The value comes from the base class's GetWParamLo as a 16-bit number.
            result = GetWParamLo();
            return result;
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set
         {
            // Writes only through SetWParamLo. What happens to the rest of WParam is decided by
            // the base class.
            SetWParamLo(value);
         }
      }
      
      [Browsable(false)]
      [THandle]
      public IntPtr KeyData
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         [return: THandle]
         get
         {
            IntPtr result = System.IntPtr.Zero;
            // Returns the whole LParam as an IntPtr. It is not split into separate key fields
            // here.
            result = GetLParam();
            return result;
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         [param: THandle]
         set
         {
            SetLParam(value);
         }
      }
      #endregion
      
      #region Constructors
      [MethodImpl(MethodImplOptions.NoInlining)]
      static TWMKey()
      {
         // Runs the Messages unit's static constructor before this class is first used.
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
      }
      
      ///<summary>Construct a new instance from the class.</summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TWMKey()
         : base()
      {
      }
      
      ///<summary>Construct a new instance from the class.</summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TWMKey(TMessage Message)
         : base(Message)
      {
      }
      #endregion
      
      #region Internal fields
      #endregion
      
      [ComVisible(false)]
      [CLSCompliant(false)]
      public class KeyFactory : TWMNoParams.NoParamsMessageClass
      {
         public static TWMKey.KeyFactory SharedKeyFactory;
         
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         public KeyFactory()
         {
            {
               FInstanceTypeHandle = typeof(TWMKey).TypeHandle;
               // Links this factory's parent to the base message factory's BaseClassInfo.
               FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
            }
         }
         
         [MethodImpl(MethodImplOptions.NoInlining)]
         static KeyFactory()
         {
            SharedKeyFactory = new TWMKey.KeyFactory();
            // Runs TWMKey's static constructor, and through it the Messages unit's, when the
            // factory is first used.
            RuntimeHelpers.RunClassConstructor(typeof(TWMKey).TypeHandle);
         }
         
         // Overloaded Methods 
         [MethodImpl(MethodImplOptions.NoInlining)]
         public new virtual object CreateKey()
         {
            // The parameterless overload returns an empty message object. The overload below wraps
            // an existing TMessage instead.
            object result = null;
            result = new TWMKey();
            return result;
         }
         
         // Overloaded Methods 
         [MethodImpl(MethodImplOptions.NoInlining)]
         public virtual object CreateKey(TMessage Message)
         {
            object result = null;
            // Does the same as the explicit cast from TMessage, but returns the result typed as
            // object.
            result = new TWMKey(Message);
            return result;
         }
      }
   }
}
