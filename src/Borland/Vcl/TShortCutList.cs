/*
 * A string list that pairs each added text with the shortcut Menus.TextToShortCut produces for it.
 * That shortcut is kept in the item's Objects slot. IndexOfShortCut finds a shortcut by scanning
 * those slots in order, and the ShortCuts indexer reads them by position. The static constructor
 * runs the ActnList unit's setup first, and a nested factory with one shared instance creates new
 * lists.
 */
namespace Borland.Vcl
{
   using System;
   using System.ComponentModel;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   using Borland.Delphi;
   using Borland.Vcl.Units;
   
   [TUnitName(@"Borland.Vcl.ActnList")]
   public class TShortCutList : TStringList
   {
      #region Public methods
      ///<summary>Virtual method Add.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override int Add(string S)
      {
         int result = 0;
         // The base Add returns the new string's position, and the shortcut is stored at that same
         // position so the text and shortcut stay paired.
         result = base.Add(S);
         // The shortcut is converted once, when the text is added, rather than on each lookup.
         set_Objects(result, Borland.Vcl.Units.Menus.TextToShortCut(S));
         return result;
      }
      
      public int IndexOfShortCut(TShortCut Shortcut)
      {
         int result = 0;
         int I = 0;
         result = - 1;
         // Scans linearly from index 0 and stops at the first match. With duplicate shortcuts, the
         // lowest index wins. An empty list, or one with no match, returns -1.
         for ( I = 0; I <= Count - 1; ++ I )
         {
             // Each slot is cast to TShortCut, which holds for items stored through Add.
             if ( (TShortCut)get_Objects(I) == Shortcut )
             {
                 result = I;
                 break;
             }
         }
         return result;
      }
      #endregion
      
      #region Public methods: Properties
      [IndexerName(@"ShortCuts")]
      [Browsable(false)]
      public TShortCut this[int Index]
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            TShortCut result = default(TShortCut);
            result = GetShortCut(Index);
            return result;
         }
      }
      #endregion
      
      #region Protected methods: Methods
      #endregion
      
      #region Protected methods: Properties
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal TShortCut GetShortCut(int Index)
      {
         // Uses the same cast as IndexOfShortCut. Checking Index bounds is left to get_Objects.
         return (TShortCut)get_Objects(Index);
      }
      
      #endregion
      
      #region Constructors
      [MethodImpl(MethodImplOptions.NoInlining)]
      static TShortCutList()
      {
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
      }
      
      ///<summary>Construct a new instance from the class.</summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TShortCutList()
         : base()
      {
      }
      #endregion
      
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class ShortCutListFactory : TStringList.li
      {
         public static TShortCutList.ShortCutListFactory SharedShortCutListFactory;
         
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         public ShortCutListFactory()
         {
            {
               FInstanceTypeHandle = typeof(TShortCutList).TypeHandle;
               FClassParent = TStringList.li.cpo;
            }
         }
         
         [MethodImpl(MethodImplOptions.NoInlining)]
         static ShortCutListFactory()
         {
            SharedShortCutListFactory = new TShortCutList.ShortCutListFactory();
            RuntimeHelpers.RunClassConstructor(typeof(TShortCutList).TypeHandle);
         }
         
         [MethodImpl(MethodImplOptions.NoInlining)]
         public virtual object CreateShortCutList()
         {
            object result = null;
            // Returns a new, empty list typed as object, so callers must cast it.
            result = new TShortCutList();
            return result;
         }
      }
   }
}
