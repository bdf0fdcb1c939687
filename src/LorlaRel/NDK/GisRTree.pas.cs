/*
 * Holds an R-tree page as a fixed array of 14 entries, each an extent with a Uid, plus a page type
 * and a count of live entries, and moves pages to and from a stream. DRAROVEL_RTreeItem turns one
 * entry into a 36-byte record and back. DRAROVEL_RTreePageData reads and writes the page type, the
 * count and all 14 records. DRAROVEL_RTreePage wraps that data with ordered insert, delete,
 * search, choice of child by least area growth, a bounding extent and a half split. A page reports
 * itself as a root when its integer Stack is empty and as a leaf when its type is 2.
 */
namespace LorlaRel.NDK
{
        using System.Runtime.CompilerServices;
        using System.Runtime.InteropServices;
        using System.ComponentModel;
    
    /// <summary>
    /// One page entry: a bounding extent and an integer Uid. Its serialized form is fixed at
    /// SizeOf() bytes.
    /// </summary>
    public struct DRAROVEL_RTreeItem
        {
        public global::LorlaRel.NDK.DRAROVEL_Extent Extent;
        public int Uid;
    
         

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  static int SizeOf(  )
        {
                // 4 doubles × 8 bytes + 4 bytes = 36 bytes per record. Read and Write use this
                // size for each of the 14 slots.
                int result = default( int );
                
        // extent as four doubles and Uid as int32 in bytes
        result =
            4	* System.Runtime.InteropServices.Marshal.SizeOf(typeof(double)) +
            System.Runtime.InteropServices.Marshal.SizeOf(typeof(int));
        
            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void BytesToStructure( byte[] _bytes )
        {
                // helperArray is an 8-byte scratch buffer reused for every field.
                byte[] helperArray = new byte[8];
                int offset = default(int);
        	
		
		// get X, Y
		offset = 0;				
		// Record layout: XMin at 0, YMin at 8, XMax at 16, YMax at 24, Uid at 32. _bytes must hold
		// at least 36 bytes. The doubles are decoded by BitConverter in the machine's byte order.
		System.Buffer.BlockCopy(_bytes, offset, helperArray, 0, 8);
		this.Extent.XMin = System.BitConverter.ToDouble(helperArray, 0);

		offset = 8;
		System.Buffer.BlockCopy(_bytes, offset, helperArray, 0, 8);
		this.Extent.YMin = System.BitConverter.ToDouble(helperArray, 0);        
        
        offset += 8;         
        System.Buffer.BlockCopy(_bytes, offset, helperArray, 0, 8);
        this.Extent.XMax = System.BitConverter.ToDouble(helperArray, 0);

        offset += 8;         
        System.Buffer.BlockCopy(_bytes, offset, helperArray, 0, 8);
        this.Extent.YMax = System.BitConverter.ToDouble(helperArray, 0);

        
        offset += 8;
		System.Buffer.BlockCopy(_bytes, (offset), helperArray, 0, 4);
        // Uid is assembled lowest byte first, so bytes 01 00 00 00 give 1. A set high bit in the
        // fourth byte makes the result negative, matching how StructureToBytes splits the value.
        this.Uid = helperArray[0] | (helperArray[1] << 8) | (helperArray[2] << 16) | (helperArray[3] << 24) ;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public  byte[] StructureToBytes(  )
        {
                int offset = default(int);
                byte[] helperArray = new byte[8];
                byte[] result = default( byte[] );
            // The result is sized to SizeOf(), 36 bytes, and every offset from 0 to 35 is written
            // below.
            result = new byte[SizeOf()];
            // X
            byte[] bytes = System.BitConverter.GetBytes(this.Extent.XMin);
            if (bytes != null)
            {
		// At most 8 bytes go into the scratch buffer, which is then copied into the result at the
		// field's offset; the other three doubles follow the same pattern.
		System.Array.Copy(bytes,helperArray, ((System.Math.Min(8, (bytes.Length)))));
            }
            
		offset = 0;
		System.Buffer.BlockCopy(helperArray, 0, result, offset, 8);
		
            // Y
            offset = 8;
            bytes = System.BitConverter.GetBytes(this.Extent.YMin);
            if (bytes != null)
            {
            	System.Array.Copy(bytes,helperArray, ((System.Math.Min(8, (bytes.Length)))));
            }
            
		System.Buffer.BlockCopy(helperArray, 0, result, offset, 8);



            
            // X
            offset += 8;               
            bytes = System.BitConverter.GetBytes(this.Extent.XMax);
            if (bytes != null)
            {
		System.Array.Copy(bytes,helperArray, ((System.Math.Min(8, (bytes.Length)))));
            }
            
		System.Buffer.BlockCopy(helperArray, 0, result, offset, 8);
		
            // Y
            offset += 8;          
            bytes = System.BitConverter.GetBytes(this.Extent.YMax);
            if (bytes != null)
            {
            	System.Array.Copy(bytes,helperArray, ((System.Math.Min(8, (bytes.Length)))));
            }
            
		System.Buffer.BlockCopy(helperArray, 0, result, offset, 8);


            offset += 8;
            // Uid
            result[offset + 0] = (byte)(this.Uid & 255);
            result[offset + 1] = (byte)(this.Uid >> 8 & 255);
            result[offset + 2] = (byte)(this.Uid >> 16 & 255);
            result[offset + 3] = (byte)(this.Uid >> 24 & 255);            

            
            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_RTreeItem(  )
        {
            // Forces the GisRTree unit's static initialisation before this struct is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisRTree).TypeHandle);
        }


    }

    [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisRTree")]
        
    public class DRAROVEL_RTreePage : global::System.IDisposable
        {
    		/// <summary>
    		/// Data is a struct held by value inside the page. Its Entries array is allocated in
    		/// the constructor and must exist before any item access.
    		/// </summary>
    		public DRAROVEL_RTreePageData Data;
    		public int PageNo;
            /// <summary>
            /// Only the emptiness of Stack matters to the page itself: it decides IsRoot.
            /// </summary>
            public global::LorlaRel.NDK.DRAROVEL_StackInteger Stack;
    
            protected  internal bool Disposed_;
            
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected  internal int getCount(  )
        {
                int result = default( int );
                
        
            // Count is the number of live entries. Slots from Count up to 13 may still hold old
            // data and are ignored by the search methods.
            result = Data.Count;
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected  internal void setCount( [In]int _val )
        {
            
            Data.Count = _val;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected  internal int getUid( int _idx )
        {
                int result = default( int );
                
        
            // _idx is not checked against Count. Any index from 0 to 13 reads a slot, and an index
            // outside that range makes the array throw.
            result = Data.Entries[_idx].Uid;
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected  internal global::LorlaRel.NDK.DRAROVEL_Extent getExtent( int _idx )
        {
                global::LorlaRel.NDK.DRAROVEL_Extent result = new global::LorlaRel.NDK.DRAROVEL_Extent();
                
        
            result = Data.Entries[_idx].Extent;
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected  internal global::LorlaRel.NDK.DRAROVEL_RTreeItem getItem( int _idx )
        {
                global::LorlaRel.NDK.DRAROVEL_RTreeItem result = new global::LorlaRel.NDK.DRAROVEL_RTreeItem();
                
        
            result = Data.Entries[_idx];
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected  internal void setItem( int _idx, [In]global::LorlaRel.NDK.DRAROVEL_RTreeItem _val )
        {
            
            Data.Entries[_idx] = _val;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected  internal bool getIsLeaf(  )
        {
                bool result = default( bool );
                
            
            result = Data.PageType == 2; // 2 - leaf, 1 - branch
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected  internal bool getIsRoot(  )
        {
                bool result = default( bool );
                
            // A page is a root exactly when nothing has been pushed onto Stack.
            result = Stack.Count < 1;
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected  internal bool getIsFull(  )
        {
                bool result = default( bool );
                
            // Full means all 14 slots are in use. Insert and InsertOnPos write at index Count, so
            // they need Count below 14.
            result = Count == 14;
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected  internal bool getIsHalfFull(  )
        {
                bool result = default( bool );
                
            // True below 7 entries, that is, under half of the 14 slots; a page with exactly 7
            // entries is not reported.
            result = Count < 7;
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  double ExtentEnlargement( [In]int _idx, [In]global::LorlaRel.NDK.DRAROVEL_Extent _ext )
        {
                double result = default( double );
                
            global::LorlaRel.NDK.DRAROVEL_Extent current = new global::LorlaRel.NDK.DRAROVEL_Extent();
            
            current = get_Extent(_idx);
            // Growth equals the area of GisMaxExtent(entry extent, _ext) minus the entry's own
            // area. If those areas are 9 and 4, the result is 5; if the combined extent equals the
            // entry's extent, the growth is 0.
            result = LorlaRel.NDK.Units.GisDefs.GisExtentArea(LorlaRel.NDK.Units.GisDefs.GisMaxExtent(current,_ext))
                -
                LorlaRel.NDK.Units.GisDefs.GisExtentArea(current);
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_RTreePage(  ) 
        {
            // Allocates the 14 entry slots. A new page is a leaf with Count 0 and, since its Stack
            // is empty, also a root.
            Data.__Initialize__();
            this.Stack = new LorlaRel.NDK.DRAROVEL_StackInteger();
            Data.PageType = 2; // 2 - leaf, 1 - branch
            return;
        }

         
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual  void Dispose(  )
        {
                
            // Only Stack needs releasing, because Data is plain values and an array. The flag
            // makes a second call do nothing.
            if (!(this.Disposed_))
            {
                ( (this.Stack)).Dispose( );
                this.Disposed_ = (true);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void Insert( [In]global::LorlaRel.NDK.DRAROVEL_RTreeItem _item )
        {
                int i = 0;

            // find appropriate position
            i = 0;
            // Finds the first position i at which GisIsContainExtent(_item.Extent, entry extent)
            // holds. If there is none, i ends at Count and the item is appended.
            while( i <= Count - 1 )
            {
                if (LorlaRel.NDK.Units.GisDefs.GisIsContainExtent(_item.Extent, get_Extent(i)))
                    break;
                ++i;
            }
            
            // The shift runs from the end downward so each entry is moved before its slot is
            // overwritten. With Count 3 and i 1, slot 2 moves to 3, then slot 1 to 2, freeing slot
            // 1.
            for( int i_itmp45 = Count - 1, i_itmp48 = i; i_itmp45 >= i_itmp48; i_itmp45-- )
            {
                set_Item( (i_itmp45 + 1), get_Item((i_itmp45)));
            }
            
            set_Item( (i), _item);
            // Count is raised only after the shift and the store, because the loop bounds above
            // read the old Count.
            Count = Count + 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void InsertOnPos( [In]global::LorlaRel.NDK.DRAROVEL_RTreeItem _item, [In]int _pos )
        {
                
            // move to right
            for( int i_itmp55 = Count - 1, i_itmp56 = _pos; i_itmp55 >= i_itmp56; i_itmp55-- )
            {
                // The loop runs from Count-1 down to _pos. Nothing checks _pos, so it must lie in
                // 0..Count; _pos equal to Count skips the loop and appends.
                set_Item( (i_itmp55 + 1), get_Item((i_itmp55)));
            }
            
            set_Item( (_pos), _item);
            Count = Count + 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void Delete( [In]global::LorlaRel.NDK.DRAROVEL_RTreeItem _item )
        {
                int i = 0;
                bool found = false;

            // find item
            i = 0;
            while( i <= Count - 1 )
            {
                // Both Uid and extent must match, so an entry with the same Uid but another extent
                // is passed over. Only the first match is removed, and if none matches the page is
                // unchanged.
                if ((_item.Uid == this[i]) &&
                    LorlaRel.NDK.Units.GisDefs.GisIsSameExtent(_item.Extent, get_Extent(i)))
                {
                    found = true;
                    break;
                }
                ++i;
            }
            
            if (found)
            {
                // Entries after i are copied one slot left, up to index Count-2. With Count 4 and
                // i 1, slot 2 moves to 1 and slot 3 to 2, then Count becomes 3; slot 3 keeps a
                // stale copy beyond Count.
                for( int i_itmp63 = i, i_itmp66 = Count - 2; i_itmp63 <= i_itmp66; i_itmp63++ )
                {
                    set_Item( (i_itmp63), get_Item((i_itmp63 + 1)));
                }
                Count = Count - 1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void DeleteOnPos( [In]int _pos )
        {
                
            // move to left
            for( int i_itmp70 = _pos, i_itmp71 = Count - 2; i_itmp70 <= i_itmp71; i_itmp70++ )
            {
                // _pos must lie in 0..Count-1. Removing the last live entry skips the loop and
                // only lowers Count.
                set_Item( (i_itmp70), get_Item((i_itmp70 + 1)));
            }
            Count = Count - 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  int Find( [In]global::LorlaRel.NDK.DRAROVEL_Extent _ext )
        {
                int result = default( int );

            // Returns the index of the first entry whose extent satisfies GisIsCommonExtent with
            // _ext, or -1 when none does or the page is empty.
            result = -1;
            
            for( int i_itmp76 = 0, i_itmp77 = Count - 1; i_itmp76 <= i_itmp77; i_itmp76++ )
            {
                if (LorlaRel.NDK.Units.GisDefs.GisIsCommonExtent(_ext, get_Extent(i_itmp76)))
                {
                    result = i_itmp76;
                    break;
                }
            }
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  int FindInsertPoint( [In]global::LorlaRel.NDK.DRAROVEL_RTreeItem _item )
        {
                int result = default( int );
                
                double minGrow = default(double);
                double currGrow = default(double);
                
            result = 0;
            // 1.7E308 is just below double.MaxValue, so the first finite growth always replaces
            // it. On an empty page the loop never runs and 0 is returned.
            minGrow = 1.7E308	; // max Double
            
            for( int i_itmp80 = 0, i_itmp81 = Count - 1; i_itmp80 <= i_itmp81; i_itmp80++ )
            {
                currGrow = ExtentEnlargement( i_itmp80, _item.Extent );
                // The strict < means that on a tie the earliest entry wins. Growths of 5, 0 and 0
                // choose index 1.
                if (currGrow < minGrow)
                {
                    result = i_itmp80;
                    minGrow = currGrow;
                }
            }
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  int FindUid( [In]global::LorlaRel.NDK.DRAROVEL_RTreeItem _item )
        {
                int result = default( int );

            // Matches on Uid only and ignores the extent. Returns the first matching index, or -1.
            result = -1;
            
            for( int i_itmp86 = 0, i_itmp87 = Count - 1; i_itmp86 <= i_itmp87; i_itmp86++ )
            {
                if (this[i_itmp86] == _item.Uid)
                {
                    result = i_itmp86;
                    break;
                }
            }
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  global::LorlaRel.NDK.DRAROVEL_Extent MaxExtent(  )
        {
                global::LorlaRel.NDK.DRAROVEL_Extent result = new global::LorlaRel.NDK.DRAROVEL_Extent();

            // Starts from GisNoWorld and folds each live extent in through GisMaxExtent. An empty
            // page returns the GisNoWorld value unchanged.
            result = LorlaRel.NDK.Units.GisDefs.GisNoWorld(  );
            for( int i_itmp91 = 0, i_itmp92 = Count - 1; i_itmp91 <= i_itmp92; i_itmp91++ )
            {
                result = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(result, get_Extent(i_itmp91));
            }
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void Split( [In]global::LorlaRel.NDK.DRAROVEL_RTreePage _right )
        {
            for( int i_itmp93 = 0, i_itmp94 = Count - 1; i_itmp93 <= i_itmp94; i_itmp93++ )
            {
                // Entries from index Count/2 upward are appended after _right's existing entries.
                // Count/2 stays fixed during the loop because Count changes only after it. With
                // Count 14, indices 7..13 move and 7 stay; with Count 5, 5/2 = 2, so 2 stay and 3
                // move.
                if (i_itmp93 >= (Count / 2))
                {
                    _right.set_Item( (_right.Count),get_Item((i_itmp93)));
                    _right.Count = _right.Count + 1;
                }
            }
            // Truncation happens after copying. The moved entries stay as stale copies in the
            // upper slots of this page.
            Count = (Count / 2);
        }

        [Browsable(false)]
        public int Count 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                 int Result = default( int );
                Result = getCount();
                return Result; 
             } 
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]set { setCount(value); }
        }

        /// <summary>
        /// This indexer, named Uid, returns only the Uid of entry _idx; extents are read through
        /// get_Extent.
        /// </summary>
        [IndexerName("Uid")]
        [Browsable(false)]
        public int this[ int _idx ] 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                 int Result = default( int );
                Result = getUid(_idx);
                return Result; 
             } 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public  global::LorlaRel.NDK.DRAROVEL_Extent get_Extent( int _idx )
        {
            global::LorlaRel.NDK.DRAROVEL_Extent Result = default(global::LorlaRel.NDK.DRAROVEL_Extent);
            Result = getExtent(_idx);
            return Result; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public  global::LorlaRel.NDK.DRAROVEL_RTreeItem get_Item( int _idx )
        {
            global::LorlaRel.NDK.DRAROVEL_RTreeItem Result = default(global::LorlaRel.NDK.DRAROVEL_RTreeItem);
            Result = getItem(_idx);
            return Result; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public  void set_Item( int _idx, [In]global::LorlaRel.NDK.DRAROVEL_RTreeItem _val )
        {
            setItem(_idx, _val);
        }

        [Browsable(false)]
        public bool IsLeaf 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                 bool Result = default( bool );
                Result = getIsLeaf();
                return Result; 
             } 
        }

        [Browsable(false)]
        public bool IsRoot 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                 bool Result = default( bool );
                Result = getIsRoot();
                return Result; 
             } 
        }
        

        [Browsable(false)]
        public bool IsFull 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                 bool Result = default( bool );
                Result = getIsFull();
                return Result; 
             } 
        }
        

        [Browsable(false)]
        public bool IsHalfFull 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                 bool Result = default( bool );
                Result = getIsHalfFull();
                return Result; 
             } 
        }

         

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void Free(  )
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return:global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
        public  global::Borland.Delphi.ComponentClassType ClassType(  )
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static string ClassName( global::LorlaRel.NDK.DRAROVEL_RTreePage.RTreePageClass Self )
        {
            // These helpers give the page TObject-style class queries by delegating to
            // TObjectHelper. The static ones take the page's metaclass as Self.
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs( global::LorlaRel.NDK.DRAROVEL_RTreePage.RTreePageClass Self, [In]string Name )
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self,Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4)]
        [return:global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
        public static global::Borland.Delphi.ComponentClassType ClassParent( global::LorlaRel.NDK.DRAROVEL_RTreePage.RTreePageClass Self )
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static global::System.Type ClassInfo( global::LorlaRel.NDK.DRAROVEL_RTreePage.RTreePageClass Self )
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom( global::LorlaRel.NDK.DRAROVEL_RTreePage.RTreePageClass Self, global::Borland.Delphi.ComponentClassType AClass )
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static global::System.Reflection.MemberInfo MethodAddress( global::LorlaRel.NDK.DRAROVEL_RTreePage.RTreePageClass Self, [In]string AName )
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self,AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static string MethodName( global::LorlaRel.NDK.DRAROVEL_RTreePage.RTreePageClass Self, global::System.Reflection.MemberInfo ACode )
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self,ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  object FieldAddress( [In]string AName )
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this,AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void Dispatch( ref object Message )
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this,ref Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_RTreePage(  )
        {
            // Forces the GisRTree unit's static initialisation before any page member runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisRTree).TypeHandle);
        }

        
        [System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public  class RTreePageClass :  global::Borland.Delphi.ComponentClassType
        {
            public static RTreePageClass SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public RTreePageClass() {
                this.FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_RTreePage).TypeHandle;
            }
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            static RTreePageClass() {
                // The shared metaclass exists before the page type's class constructor is forced
                // to run.
                global::LorlaRel.NDK.DRAROVEL_RTreePage.RTreePageClass.SharedInstance = new global::LorlaRel.NDK.DRAROVEL_RTreePage.RTreePageClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_RTreePage).TypeHandle);
            }
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() {
            // Returns a new leaf page with 14 empty slots, built through the parameterless
            // constructor.
            object instance = new LorlaRel.NDK.DRAROVEL_RTreePage();
            return instance;
            }
        }

    }
    
    public struct DRAROVEL_RTreePageData
        {
            /// <summary>
            /// Page type: 2 means leaf and 1 means branch, as tested in getIsLeaf and set in the
            /// page constructor.
            /// </summary>
            public int PageType;
            public int Count;
            /// <summary>
            /// Entries is null until __Initialize__ runs; after that it has 14 slots.
            /// </summary>
            public global::LorlaRel.NDK.DRAROVEL_RTreeItem[] Entries;
            
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  int Read( [In]global::Borland.Vcl.TStream _stream )
        {
                int result = default( int );
                
                int i = 0;
            
            // result adds up the values returned by each stream Read, so a caller can compare the
            // total with the expected page size.
            result = _stream.Read(ref this.PageType) + _stream.Read(ref this.Count);
            
			// reading filed data
			byte[] byteRecord = new byte[global::LorlaRel.NDK.DRAROVEL_RTreeItem.SizeOf()];
            // read items
            i = 0;
            // All 14 records are read whatever Count says, because Write always writes 14, giving
            // 14 × 36 = 504 bytes. Entries must already hold 14 elements, and byteRecord is reused
            // for each record.
            do
            {
            	
            	result = result + _stream.Read(ref byteRecord, global::LorlaRel.NDK.DRAROVEL_RTreeItem.SizeOf());
                // Calling BytesToStructure on the array element updates the stored struct in
                // place, not a copy.
                this.Entries[i].BytesToStructure(byteRecord);
                ++i;
                
            }while(!(i == 14));
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  int Write( [In]global::Borland.Vcl.TStream _stream )
        {
                int result = default( int );
                
                int i = 0;
                
            // Fields are written in the same order Read expects: page type, count, then the
            // records.
            result = _stream.Write(this.PageType) + _stream.Write(this.Count);
            // write items
            i = 0;
            do
            {
                // Slots beyond Count are written too, so every page has the same 504-byte record
                // section and Read stays aligned.
                result = result + _stream.Write(this.Entries[i].StructureToBytes(),
                    global::LorlaRel.NDK.DRAROVEL_RTreeItem.SizeOf());
                ++i;
            }while(!(i == 14));
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void __Initialize__(){
            // The 14 slots match the IsFull limit and the fixed loop counts in Read and Write.
            this.Entries = new global::LorlaRel.NDK.DRAROVEL_RTreeItem[14];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloneEntries(){
            // Copying this struct copies only the Entries reference, so two copies share one
            // array. CloneEntries gives this copy its own array.
            this.Entries = (global::LorlaRel.NDK.DRAROVEL_RTreeItem[])this.Entries.Clone();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_RTreePageData(  )
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisRTree).TypeHandle);
        }
    }
}
