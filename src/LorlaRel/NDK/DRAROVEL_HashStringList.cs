using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices ;
using System.Runtime.CompilerServices;
using System.Security.Cryptography ;

using LorlaRel.NDK.Units;

using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
namespace LorlaRel.NDK {
   #region Class DRAROVEL_HashStringList

   public partial class DRAROVEL_HashStringList : IDisposable
   {
      internal Int32[] CrcTable;

      /// <summary>
      /// Wrapper class for the type.
      /// </summary>
      [ComVisible(false)]
      [CLSCompliant(false)] public class
            HashStringListClass : Borland.Delphi.ComponentClassType
      {
         [MethodImpl( MethodImplOptions.NoInlining )]
         public  HashStringListClass()
         {
            // Lets the metaclass create and identify DRAROVEL_HashStringList instances.
            FInstanceTypeHandle = typeof(DRAROVEL_HashStringList).TypeHandle;
         }

         public static HashStringListClass MetaInstance = new HashStringListClass();

         [MethodImpl( MethodImplOptions.NoInlining )]
         static HashStringListClass()
         {
            // Makes sure the list's own static constructor has run before the metaclass is used.
            // That constructor in turn initialises the GisDefs unit.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_HashStringList).TypeHandle);
         }

         [MethodImpl( MethodImplOptions.NoInlining )]
         public virtual object CreateInstance() { return new DRAROVEL_HashStringList(); }
      }

      internal Int32 BucketCount ;
      [MethodImpl( MethodImplOptions.NoInlining )]
      static DRAROVEL_HashStringList()
      {
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
      }

      internal DRAROVEL_HashStr[]    Buckets;
      internal UInt32            BucketMask;
      internal Boolean           reservedFlag;
      internal Boolean           isClearing ;
      internal Boolean           caseSensitive ;
      internal Boolean           fastAdding ;
      protected internal Boolean Disposed_ ;

#region Private methods

      // Retrieve item Data object from the position.
      [MethodImpl( MethodImplOptions.NoInlining )]
      internal String  GetData(String _item)
      {
        Int32 i, ndx ;
        if( FindItem( _item, out i, out ndx ) ) {
            return Buckets[i].Items[ndx].Data;
        }
        else {
            // A missing name reads as "", the same as a stored empty value.
            return "" ;
        }
    }

      // Set item Data at the position.
      [MethodImpl( MethodImplOptions.NoInlining )]
      internal  void  SetData(String _item, String _data)
    {
         Int32 i, ndx ;
         if( FindItem( _item, out i, out ndx ) ) {
            Buckets[i].Items[ndx].Data = _data ;
         }
         else {
            AddItem( i, _item, _data );
         }
    }

      // Set hash level
      [MethodImpl( MethodImplOptions.NoInlining )]
      internal void ResizeBuckets(Int32 _value)
    {
        if( _value == BucketCount ) return;

       // Bucket count is always a power of two, at least 2^8. For example, 10 gives 1024 buckets
       // and mask 1023, and any value below 8 gives 256.
       Double pow = System.Math.Pow( 2, System.Math.Max( 8, _value ) );

      DRAROVEL_HashStr[] old = Buckets;
      BucketCount = (Int32) Borland.Delphi.Units.System.TruncToInt64( pow );
      // Items already stored are moved to the bucket chosen by the new mask.
      Buckets = new DRAROVEL_HashStr[ BucketCount ];
      BucketMask = Convert.ToUInt32(BucketCount - 1);
      if( old != null ) {
         for( Int32 b = 0; b < old.Length; b++ )
            for( Int32 j = 0; j < old[b].Count; j++ )
               AddItem( HashFor( old[b].Items[j].Item ), old[b].Items[j].Item, old[b].Items[j].Data );
      }
    }


#endregion Private methods

#region Protected methods

      // Calculates hash for a given _item.
      [MethodImpl( MethodImplOptions.NoInlining )]
      protected internal Int32  HashFor(String _item)
      {
        Int32 result;
        String s;

        // Without case sensitivity the name is upper-cased, so names differing only in case reach
        // the same bucket that CompareText later scans. A null name and an empty name both hash as
        // "".
        if( caseSensitive ) {
          s = _item ?? "" ;
        }
        else {
          if( Borland.Delphi.Units.System.CompareStrings( _item, null ) != 0 )
            s = _item.ToUpper() ;
          else
            s = "" ;
        }

        // Masking works only because BucketCount is a power of two. It keeps the result within
        // 0..BucketCount-1 even for a negative hash code: with mask 255, -1 gives 255.
        result = s.GetHashCode() & unchecked( (Int32)BucketMask );

      return result ;
    }

      // Finds item in hash table.
      [MethodImpl( MethodImplOptions.NoInlining )]
      protected internal  bool FindItem(String _item, 
                                        out Int32  _hash, 
                                        out Int32  _index)
        {
            bool result = false ;

         // _hash is filled in even on a miss. _index stays -1 unless a match is found.
         _hash = HashFor( _item );
         _index = -1;
         Int32 count = Buckets[_hash].Count;

         // Linear scan of one bucket. The first matching entry wins, so after fast adding a later
         // duplicate is hidden behind the earlier one.
         for( Int32 i = 0; i <= count - 1; i++ )
         {
            if( !caseSensitive )
            {
               if( Borland.Vcl.Units.SysUtils.CompareText( Buckets[_hash].Items[i].Item, _item ) == 0 )
               {
                  _index = i;
                  result = true;
                  break;
               }
            }
            else if( Borland.Delphi.Units.System.CompareStrings( Buckets[_hash].Items[i].Item, _item ) == 0 )
            {
               _index = i;
               result = true;
               break;
            }
         }

         return result ;
         }

      // Adds item in hash table
      [MethodImpl( MethodImplOptions.NoInlining )]
      protected internal String AddItem(Int32 _hash, String _item, String _data)
      {
         DRAROVEL_HashStrItem[] items = Hashs[_hash].Items;
         Int32 itemLength = items != null ? items.Length : 0;
         // Grows only when the bucket is full. It grows by 4 up to 8 slots, by 16 up to 64, and
         // then by a quarter: 0, 4, 8, 12, 28, 44, 60, 76, 95.
         if( Hashs[_hash].Count == itemLength )
         {
            Int32 delta;

            if( itemLength > 64)
            {
               delta = itemLength / 4;
            }
            else if( itemLength > 8 )
            {
               delta = 16;
            }
            else 
            {
               delta = 4;
            }

            DRAROVEL_HashStrItem[] grown = new DRAROVEL_HashStrItem[itemLength + delta];
            if( items != null )
               Array.Copy( items, grown, itemLength );

            Hashs[_hash].Items = grown;
         }

         // Appends without checking for duplicates; callers decide whether a lookup comes first.
         Int32 count = Hashs[_hash].Count;
         Hashs[_hash].Items[count].Item = _item;
         Hashs[_hash].Items[count].Data = _data;
         Hashs[_hash].Count = count + 1;

         return _data;
      }

      // Deletes item from hashtable.
      [MethodImpl( MethodImplOptions.NoInlining )]
      protected internal String DeleteItem(Int32 _hash, Int32 _index)
      {
         String result = Hashs[_hash].Items[_index].Data;
         Int32 count = Hashs[_hash].Count;

         // Shifts later entries down so items stay contiguous and in insertion order. _index must
         // be below Count.
         for( Int32 i = _index + 1; i <= count - 1; i++ )
         {
            Hashs[_hash].Items[i - 1] = Hashs[_hash].Items[i];
         }

         // Blanks the freed tail slot so it holds no old strings.
         Hashs[_hash].Items[count - 1].Item = "";
         Hashs[_hash].Items[count - 1].Data = "";
         Hashs[_hash].Count = count - 1;

         return result;
      }

#endregion Protected methods

#region Protected properties

      // Array of hash objects.
      protected internal DRAROVEL_HashStr[] Hashs
      {
        [MethodImpl( MethodImplOptions.NoInlining )]
        get
        { 
          return Buckets ;
        }
      }

#endregion Protected properties

#region Public methods

      // Class constructor.
      [MethodImpl( MethodImplOptions.NoInlining )]
      public DRAROVEL_HashStringList()
      {
         int i, j;

         // Entry n starts as n and is shifted right eight times, XORed with the constant whenever
         // the bit shifted out is 1. Entry 0 stays 0.
         CrcTable = new Int32[256] ;

         // Must run before any lookup, since every search indexes Buckets. BucketCount starts at
         // 0, so this allocates 2^8 = 256 buckets with mask 255.
         HashLevel = 8;

         i = 0;
         do
         {
            CrcTable[i] = i;

            j = 8;
            do
            {

               if ((CrcTable[i] & 1) != 0)
                  CrcTable[i] = unchecked((Int32)((UInt32)CrcTable[i] >> 1 ^ 0xEDB88320));
               else
                  CrcTable[i] = (Int32)((UInt32)CrcTable[i] >> 1);
            } while (--j != 0);
         }
         while (++i != 256);
         caseSensitive = true;
         fastAdding = false ;
      }

      // Releases internal list.
      [MethodImpl( MethodImplOptions.NoInlining )]
      public virtual void Dispose() 
      {
        // The flag makes a second Dispose do nothing. Disposing empties the buckets but keeps them
        // allocated.
        if( !Disposed_ ) { 
          Clear();
          Disposed_ = true ;
        }
      }

      // Add item with a given _data.
      [MethodImpl( MethodImplOptions.NoInlining )]
      public String Add(String _item, String _data)
    {
      String result = null;

         Int32 i, ndx;
         // In fast-adding mode the lookup is skipped, so a repeated name is stored again instead
         // of replacing its data.
         if (fastAdding || !FindItem(_item, out i, out ndx))
         {
            i = HashFor(_item);
            // Returns _data only for a newly stored item. Updating an existing name returns null.
            result = AddItem(i, _item, _data);
         }
         else
            Buckets[i].Items[ndx].Data = _data;

      return result;
    }

      // Removes item.
      [MethodImpl( MethodImplOptions.NoInlining )]
      public String Remove(String _item)
        {
          // A missing name and an item whose data is "" both return "".
          String    result ="" ;
          Int32 i, ndx;

            if (FindItem(_item, out i, out ndx))
               result = DeleteItem(i, ndx);

          return result ;
    }

      // Iterates all items in the list.
      [MethodImpl( MethodImplOptions.NoInlining )]
      public Boolean ForEach(DRAROVEL_HashStrProc _proc)
      {
        return ForEach(_proc, null);
    }

      // Delete all items from list.
      [MethodImpl( MethodImplOptions.NoInlining )]
      public void Clear()
    {
         isClearing = true;
         // The finally block resets isClearing even if a deletion throws.
         try {
            // Deleting from the end backwards means DeleteItem never has to shift entries.
            for( Int32 i = 0; i <= BucketCount - 1; i++ )
            {
               for( Int32 j = Hashs[i].Count - 1; j >= 0; j-- )
                  DeleteItem(i, j);

               Hashs[i].Count = 0;
               // Dropping the array makes the bucket regrow from 4 slots. The bucket count itself
               // is kept.
               Hashs[i].Items = null;
            }
         }
         finally
         {
            isClearing = false;
         }
    }

      // Finds item.
      [MethodImpl( MethodImplOptions.NoInlining )]
      public Boolean Find(String _item, out string _data)
    {
        Boolean result;
       Int32 i, ndx;

            result = FindItem(_item, out i, out ndx);
            if (result)
               _data = Hashs[i].Items[ndx].Data;
            else
               _data = "";

      return result;
    }
#endregion Public methods

#region Public properties

      // Retrieve or set Hash table level which determine the number og hash object.
      [Browsable(false)]
      public Int32 HashLevel
      {
        [MethodImpl( MethodImplOptions.NoInlining )]
        get
        {
            // The getter returns the bucket count, not the level that was set: after HashLevel = 8
            // it reads 256.
            return BucketCount ;
        }
        [MethodImpl( MethodImplOptions.NoInlining )]
        [param: In]
        set 
      {
        ResizeBuckets( value );
      }
      }

      // Retrieve or set Data object at the given _item position.
      [IndexerName("Data")]
      [Browsable(false)]
      public String this[ [In] String _item]
      {
        [MethodImpl( MethodImplOptions.NoInlining )]
        get
         {
            return GetData( _item ) ;
        }
        [MethodImpl( MethodImplOptions.NoInlining )]
        [param: In]
        set {
        SetData( _item, value );
      }
      }

      // Retrieve or set case sensitivity.
      [Browsable(false)]
      public Boolean CaseSensitive
      {
        [MethodImpl( MethodImplOptions.NoInlining )]
        get
        {
            return caseSensitive ;
        }
        [MethodImpl( MethodImplOptions.NoInlining )]
        set 
      {
        // Items keep the bucket chosen under the mode in force when they were added, so switch
        // only while the list is empty.
        caseSensitive = value ;
      }
      }

      // Retrieve or set fast adding mode.
      [Browsable(false)]
      public Boolean FastAdding
      {
        [MethodImpl( MethodImplOptions.NoInlining )]
        get
        {
            return fastAdding ;
        }
        [MethodImpl( MethodImplOptions.NoInlining )]
        set 
      {
        // While this is on, Add never replaces existing data. Find and Remove act only on the
        // first stored match.
        fastAdding = value ;
      }
      }

#endregion Public properties
      #region Object

      /// <summary>Frees an instance of this object.</summary>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public void  Free()
      {
        Borland.Delphi.TObjectHelper.Free(this); 
      }

      
      /// <summary>Returns a reference to the type of a class.</summary>
      [MethodImpl( MethodImplOptions.NoInlining )]
      [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
      public  Borland.Delphi.ComponentClassType ClassType()  
      {
          return Borland.Delphi.TObjectHelper.ClassType(this);  
      }


      /// <summary>Returns the actual class name.</summary>
      /// <param name="Self">(i) The instance pointer.</param>
      [MethodImpl( MethodImplOptions.NoInlining )]
      [TMethodAttribute(4)]
      public static String ClassName(DRAROVEL_HashStringList.HashStringListClass  Self) 
      {
          return Borland.Delphi.TObjectHelper.ClassName(Self);
      }


      /// <summary>Determines whether the actual class name is equal to a given name.</summary>
      /// <param name="Self">(i) The instance pointer.</param>
      /// <param name="Name">(i) Class name to be compared.</param>
      [MethodImpl( MethodImplOptions.NoInlining )]
      [TMethodAttribute(4)]
      public static bool ClassNameIs(DRAROVEL_HashStringList.HashStringListClass  Self, [In] String Name) 
      {
          return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
      }


      /// <summary>Returns a reference to its ancestor.</summary>
      /// <param name="Self">(i) The instance pointer.</param>
      [MethodImpl( MethodImplOptions.NoInlining )]
      [TMethodAttribute(4)]
      [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
      public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_HashStringList.HashStringListClass  Self)  
      {
          return Borland.Delphi.TObjectHelper.ClassParent(Self);
      }


      /// <summary>Returns the actual metaclass name.</summary>
      /// <param name="Self">(i) The instance pointer.</param>
      [MethodImpl( MethodImplOptions.NoInlining )]
      [TMethodAttribute(4)]
      public static Type ClassInfo(DRAROVEL_HashStringList.HashStringListClass  Self) 
      {
          return Borland.Delphi.TObjectHelper.ClassInfo(Self);
      }


      /// <summary>Determines whether an instance is derived from a given class.</summary>
      /// <param name="Self">(i) The instance pointer.</param>
      /// <param name="AClass">(i) Class to be checked for being its ancestor.</param>
      [MethodImpl( MethodImplOptions.NoInlining )]
      [TMethodAttribute(4)]
      public static bool InheritsFrom(DRAROVEL_HashStringList.HashStringListClass  Self, 
          Borland.Delphi.ComponentClassType AClass)  
      {
          return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
      }
      #endregion

      #region Object

      /// <summary>Returns the address of a private or protected field.</summary>
      /// <param name="AName">(i) Name of a field.</param>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public  Object  FieldAddress([In] String AName) 
      {
          return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
      }


      /// <summary>Searches for an instance of method and its name, and searches a class hierarchy.</summary>
      /// <param name="Self">(i) The instance pointer.</param>
      /// <param name="AName">(i) Method name to be searched.</param>
    /// <returns>The method pointer.</returns>
      [MethodImpl( MethodImplOptions.NoInlining )]
      [TMethodAttribute(4)]
      public static MemberInfo  MethodAddress(DRAROVEL_HashStringList.HashStringListClass  Self, 
          [In] String AName) 
      {
          return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
      }


      /// <summary>Converts the code address to a method name.</summary>
      /// <param name="Self">(i) The instance pointer.</param>
      /// <param name="ACode">(i) The method code address.</param>
      [MethodImpl( MethodImplOptions.NoInlining )]
      [TMethodAttribute(4)]
      public static  String  MethodName(DRAROVEL_HashStringList.HashStringListClass  Self, 
          MemberInfo ACode) 
      {
          return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
      }
      #endregion

      #region Object

      /// <summary>Receives and processes a handled message.</summary>
      /// <param name="Message">(io) The message to be processed.</param>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public  void  Dispatch(ref Object Message) 
      {
          Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
      }
      #endregion

   }
   #endregion DRAROVEL_HashStringList

}
