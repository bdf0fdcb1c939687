using System.Linq;
using System.Collections.Generic;
using System;
using LorlaRel.NDK;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;

namespace Inventory
{
#region ItemList - precompiled

 	/// <summary>
	/// List of query items.
	/// </summary>
	internal class ItemList 
		: System.IDisposable
	{
		/// <summary>
		/// Holds Entries.Item3 references; Add and AddRaw always store new Item3 objects, never the
		/// caller's instance.
		/// </summary>
		internal Borland.Vcl.TList Items;

		protected internal bool Disposed;

		internal Entries.Item3 GetItem( int index )
		{
			return ( Items[index] as Entries.Item3 );
		}

		internal int CountItems( )
		{
			return( Items.Count );
		}

		/// <summary>
		/// Disposes the object.
		/// </summary>
		public virtual void Dispose( )  
		{
			// The Disposed flag makes repeated Dispose calls do nothing, so Items is freed only
			// once.
			if( Disposed == false )
			{ 
				Clear( ) ;
				// Clear runs first so the list is emptied before its storage is freed.
				Items.Free( );
				Disposed = true;
			}
		}

		/// <summary>
		/// Frees the list through the runtime, which disposes it.
		/// </summary>
		public void Free( )
		{
			Borland.Delphi.TObjectHelper.Free( this );
		}

		/// <summary>
		/// Frees internal data storage.
		/// </summary>
		public void Clear( ) 
		{
			// This only drops the references. Unlike RemoveLast, it does not free the items.
			Items.Clear( );
		}
		
		/// <summary>
		/// Check if instance is empty
		/// </summary>
		/// <returns></returns>
		public bool IsEmpty()
		{
            // A count below zero cannot occur, so this is true only for a list with no items.
            if (Count <= 0)
				return true;
			else
				return false; 				
		}


		/// <summary>
		/// Add a copy of an item to the list.
		/// </summary>
		public void Add( Entries.Item3 symbol) 
		{
			// The new Item3 copies Kind, Value and Tag. Value is an object reference, so both
			// items point at the same value object.
			Items.Add( new Entries.Item3( symbol));
		} 
		/// <summary>
		/// Add a new item built from a value.
		/// </summary>
		public void AddRaw( SqlQueryEvaluator.CharValue val)
		{
			Items.Add( new Entries.Item3( val));
		} 
		/// <summary>
		/// Returns the number of items.
		/// </summary>
		/// <returns></returns>
		[System.ComponentModel.Browsable(false)]
		public int Count {
			get{
				return( CountItems( ) );
			}
		} 

		/// <summary>
		/// Item's accessor.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Entries.Item3 this[int i] {
			get{
				return ( GetItem( i ) );
			}
		}

		/// <summary> 
		/// Return last item added 
		/// </summary> 
		public Entries.Item3 Last() 
		{
			// Requires a non-empty list. On an empty list the index is -1.
			return ( this[Count-1] );
		} 
		/// <summary> 
		/// Remove last item from list 
		/// </summary> 
		public void RemoveLast() 
		{
			// An empty list is left unchanged.
			if (Count > 0)
			{
				// The item is freed before Delete, while Count-1 still points at it. After Delete
				// the same index would name the previous item.
				LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil(this[Count-1]);
				Items.Delete(Count - 1);
			}
		} 
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ItemList( ) : base( )
		{
			Items = new Borland.Vcl.TList();
		}

		static ItemList()
		{
			// Forces the GisSqlQuery class constructor to run before this type's first use, so
			// that unit's static state is ready.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				   typeof(  LorlaRel.NDK.Units.GisSqlQuery ).TypeHandle );
		}

		#region Borland Helper Class ItemList.ItemListMeta

		/// <summary>
		///   Class type of ItemList
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ItemListMeta : Borland.Delphi.ComponentClassType
		{
			static public ItemListMeta Instance;

			/// <summary>
			///   Create an instance of class type ItemList.ItemListMeta
			/// </summary>
			public ItemListMeta()
				: base()
			{
				FInstanceTypeHandle = typeof( ItemList ).TypeHandle;
			}

			static ItemListMeta()
			{
				// The singleton is created before ItemList's class constructor is forced.
				Instance = new ItemListMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					   typeof(  ItemList ).TypeHandle );
			}

			/// <summary>
			///   Calls constructor of ItemList.
			/// </summary>
			public virtual object NewInstance() // constructor Create
			{
			  return new ItemList();
			}
		}
		#endregion Borland Helper Class ItemList.ItemListMeta
	} // ItemList

#endregion ItemList - precompiled
}

namespace Entries
{
#region Item3 - precompiled
		 internal class Item3 
	{


		/// <summary>
		/// Kind of the item.
		/// </summary>
		public SqlQueryEvaluator.EntryKind Kind;
		/// <summary>
		/// Value of the item.
		/// </summary>
		public object Value;
		/// <summary>
		/// Auxiliary index.
		/// </summary>
		public int Tag;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public Item3( ) : base( )
		{
		}
		/// <summary>
		/// Copy-constructor that duplicates input.
		/// <param name="obj">source object</param>
		/// </summary>
		public Item3( 
						 Item3 obj
					   )
						 : this( )
		{

			Kind =  obj.Kind;
			Value=  obj.Value; 
			Tag =  obj.Tag; 
		}
		/// <summary>
		/// Constructor that builds an item from a value.
		/// <param name="val_">value</param>
		/// </summary>
		public Item3( 
						 SqlQueryEvaluator.CharValue val_
					   )
						 : this( )
		{
		
			 Kind = SqlQueryEvaluator.EntryKind.Operator;
			 // The byte cast keeps the number within 0..255. It is stored boxed as an int, not as
			 // a byte.
			 Value = (int)(byte)val_;
		}

		static Item3()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				   typeof(  LorlaRel.NDK.Units.GisSqlQuery ).TypeHandle );
		}

		#region Borland Helper Class Item3.ItemMeta
		/// <summary>
		///   Class type of Item3
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ItemMeta : Borland.Delphi.ComponentClassType
		{
			static public ItemMeta Instance;

			/// <summary>
			///   Create an instance of class type Item3.ItemMeta
			/// </summary>
			public ItemMeta()
				: base()
			{
				FInstanceTypeHandle = typeof( Item3 ).TypeHandle;
			}

			static ItemMeta()
			{
				Instance = new ItemMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					   typeof(  Item3 ).TypeHandle );
			}

			/// <summary>
			///   Calls constructor of Item3.
			/// </summary>
			public virtual object NewInstance() // constructor Create
			{
			  return new Item3();
			}


			/// <summary>
			///   Calls constructor of Item3.
			/// <param name="obj">
			/// Parameter of type Item3
			/// </param>
			/// </summary>
			public virtual object NewInstance(// constructor Create
					  Item3 obj
					  )
			{
			  return new Item3( obj );
			}


			/// <summary>
			///   Calls constructor of Item3.
			/// <param name="val_">
			/// Parameter of type CharValue
			/// </param>
			/// </summary>
			public virtual object NewInstance(// constructor Create
					  SqlQueryEvaluator.CharValue val_
					  )
			{
			  return new Item3( val_ );
			}

		}

		#endregion Borland Helper Class Item3.ItemMeta
	} // Item3

#endregion Item3 - precompiled
}

namespace Lookup
{
#region LookupList - precompiled

 	/// <summary>
	/// List of names with attached items (TStringList).
	/// </summary>
		internal class LookupList 
		: 
			 Borland.Vcl.TStringList, 
			 System.IDisposable
	{
		protected internal bool Disposed;

		internal Entries.Item3 GetItem( int index )
		{
			// The result is null when the object attached at index is not an Item3.
			return ( this.get_Objects(index) as Entries.Item3 );
		}

		/// <summary>
		/// Disposes the object.
		/// </summary>
		public virtual void Dispose( )  
		{
			if( Disposed == false )
			{ 
				Clear();
				Disposed = true;
			}
		}

		/// <summary>
		///   Free internal resources.
		/// </summary>
		public override void Clear( // override
									) 
		{
			
			int i;
			int loop_to;
			i = 0;
			// For an empty list loop_to is -1, so the loop body is skipped. The bound is fixed
			// before the loop starts.
			loop_to = Count - 1;
			if( loop_to >= i )
			{
				do
				{
					// Attached items are freed before base.Clear, because after that they can no
					// longer be reached by index.
					LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil( this.get_Objects(i) as Entries.Item3 );
					i ++;
				} while( i != loop_to + 1);
			}
			base.Clear( );
		}

		/// <summary>
		/// Adds a name to a list unless it is already there.
		/// </summary>
		/// <returns>Item position.</returns>
		public int AddIfMissing( 
									 String value, // value to add
									 DRAROVEL_SqlQueryBindFun damp 
			   ) 
		{

			int i;
			Entries.Item3 o;
			// An existing name returns its index and keeps its attached item, so a duplicate never
			// gets a second item.
			i = base.IndexOf( value ) ;
			if( i < 0 )
			{
				i = this.Add( value );
				o = new Entries.Item3();
				// Every new name gets its own empty item with Tag -1.
				o.Tag = -1;
				this.set_Objects(i, o);
			}
			return i;
		} // AddIfMissing

		/// <summary>
		/// Indexed access to attached items.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public /* reintroduce */ Entries.Item3 this[int index] {
			get {
				return GetItem(index);
			}
		}

		static LookupList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				   typeof(  LorlaRel.NDK.Units.GisSqlQuery ).TypeHandle );
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public LookupList(
									) : base( 
										) 
		{
		}

		#region Borland Helper Class LookupList.LookupListMeta

		/// <summary>
		///   Class type of LookupList
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class LookupListMeta : Borland.Vcl.TStringList.li
		{
			static public LookupListMeta Instance;

			/// <summary>
			///   Create an instance of class type LookupList.LookupListMeta
			/// </summary>
			public LookupListMeta()
				: base()
			{
				FInstanceTypeHandle = typeof( LookupList ).TypeHandle;
				FClassParent = Borland.Vcl.TStringList.li.cpo;
			}

			static LookupListMeta()
			{
				Instance = new LookupListMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					   typeof(  LookupList ).TypeHandle );
			}

			/// <summary>
			///   Calls constructor of LookupList.
			/// </summary>
			public virtual object NewInstance() // constructor Create
			{
			  return new LookupList();
			}

		}
		#endregion Borland Helper Class LookupList.LookupListMeta
	} // LookupList

#endregion LookupList - precompiled
}

namespace DocumentCollections
{
#region DocumentList - precompiled
		

 	/// <summary>
	/// List of pattern searchers (TList).
	/// </summary>
				internal class DocumentList 
		: 
			 Borland.Vcl.TList
	{

		internal App.Searching.ShiftOrSearcher GetDocument( int index )
		{
			// The result is null when the entry at index is not a ShiftOrSearcher.
			return ( base[index] as App.Searching.ShiftOrSearcher );
		}

		/// <summary>
		/// Free internal resources.
		/// </summary>
		public override void  Dispose()  
		{
			if( Disposed_ == false )
			{ 
				// Searchers are freed while the list still holds them, before the base list is
				// disposed.
				Clear();
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Free internal resources.
		/// </summary>
		public override void  Clear() // override
										   
		{
			
			int i;
			int loop_to;
			i = 0;
			loop_to = Count - 1;
			if( loop_to >= i )
			{
				do
				{
					// The searchers owned by the list are freed before base.Clear drops them. An
					// empty list skips the loop.
					LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil( this[i] );
					i ++;
				} while( i != loop_to + 1);
			}
			base.Clear( );
		}

		/// <summary>
		/// Builds a searcher for the upper-cased text and adds it to a list.
		/// </summary>
		/// <returns>New item position.</returns>
		public int AddDocument( 
									 String value // text to search for
			   ) 
		{

			App.Searching.ShiftOrSearcher obj;
			String text;
			obj = new App.Searching.ShiftOrSearcher();
			// ToUpper is not called on null. A null or null-equal value yields an empty text
			// instead.
			if( Borland.Delphi.Units.System.CompareStrings( value, null ) != 0 )
				text = value.ToUpper();
			else
				text = "";
			// string.ToUpper uses the current culture, so the masks are built from
			// culture-dependent upper-case text.
			obj.BuildMasks( text );

			// add object to list
			return this.Add( obj );
		} // AddDocument

		/// <summary>
		/// Indexed access to searchers.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public /* reintroduce */ App.Searching.ShiftOrSearcher this[int index] {
			get {
				return GetDocument(index);
			}
		}

		static DocumentList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				   typeof(  LorlaRel.NDK.Units.GisSqlQuery ).TypeHandle );
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public DocumentList(
									) : base( 
										) 
		{
		}

		#region Borland Helper Class DocumentList.DocumentListMeta

		/// <summary>
		///   Class type of DocumentList
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DocumentListMeta : Borland.Vcl.TList.TListMetaclass
		{
			static public DocumentListMeta Instance243;

			/// <summary>
			///   Create an instance of class type DocumentList.DocumentListMeta
			/// </summary>
			public DocumentListMeta()
				: base()
			{
				FInstanceTypeHandle = typeof( DocumentList ).TypeHandle;
				FClassParent = Borland.Vcl.TList.TListMetaclass.Instance;
			}

			static DocumentListMeta()
			{
				Instance243 = new DocumentListMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					   typeof(  DocumentList ).TypeHandle );
			}

			/// <summary>
			///   Calls constructor of DocumentList.
			/// </summary>
			public virtual object CreateInstance() // constructor Create
			{
			  return new DocumentList();
			}

		}
		#endregion Borland Helper Class DocumentList.DocumentListMeta
	} // DocumentList

#endregion DocumentList - precompiled

}
