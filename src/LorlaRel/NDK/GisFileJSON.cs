/*
 * Stores one JSON value as a tagged union: a type code picks which of several side-by-side storage
 * fields is meaningful, and object values hold a keyed list of child values. Keyed lists are AVL
 * trees ordered first by a per-item key hash and then by the key text. Each tree node owns its
 * value object, so clearing or destroying a list frees every child value. Conversion methods read
 * whichever storage field matches the type code and fall back to fixed defaults otherwise. Factory
 * classes keep one static instance each and forward their CreateInstance overloads to the matching
 * constructors.
 */
using System ;
using System.Collections.Generic ;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
/// <summary>
///   Json object.
/// </summary>
[Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileJSON")]
public class DRAROVEL_JSONObject
    : DRAROVEL_BaseObjectDisposable
{
    /// <summary>
    ///   Internal Json type.
    /// </summary>
    internal DRAROVEL_JSONType                 valueType;

    /// <summary>
    ///   Json data.
    /// </summary>
    internal JsonValueStorage              values;

    /// <summary>
    ///   Lock for setting.
    /// </summary>
    internal bool                          usageGuard;

    /// <summary>
    ///   Linked JSON writer.
    /// </summary>
    internal DRAROVEL_JSONWriter                writer;

    /// <summary>
    ///   Internal constructor.
    /// </summary>
    /// <param name="_jt">
    ///   Json object type.
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void doCreate (
                    [DefaultParameterValue( DRAROVEL_JSONType.gisGeoJSONTypeObject )] [In]  DRAROVEL_JSONType       _jt
                                       )
    {
      // Only object and array types get a container here; scalar types keep the zeroed storage
      // until the calling constructor writes their value.
      valueType = _jt;
      usageGuard  = false;
      switch( valueType )
      {
        case DRAROVEL_JSONType.gisGeoJSONTypeObject :
             values.ObjectValue = new DRAROVEL_JSONList() ;
             break;
        case DRAROVEL_JSONType.gisGeoJSONTypeArray  :
             // The list is created with true, so clearing or freeing it also frees the objects it
             // holds.
             values.ArrayValue = new TObjectList( true ) ;
             break;
        default :
             values.ObjectValue = null ;
             break;
      }
    }

    /// <summary>
    ///   Clears object.
    /// </summary>
    /// <param name="_all">
    ///   if true then all will be cleared (including keys)
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void Clear(
                                  [In]      bool                _all
                                 )
    {
      // Re-entering Clear on the same object while a clear is running, or while InUse was set to
      // true from outside, returns at once and leaves the value as it was.
      if (usageGuard) return;

      // The guard is raised before any nested clear and is always dropped in the finally block,
      // even when a nested clear throws.
      usageGuard = true;
      try
      {
        switch(valueType)
        {
          case DRAROVEL_JSONType.gisGeoJSONTypeBoolean :
              values.BooleanValue = false;
              break;
          case DRAROVEL_JSONType.gisGeoJSONTypeDouble  :
              values.DoubleValue = 0;
              break;
          case DRAROVEL_JSONType.gisGeoJSONTypeInt     :
              values.IntValue = 0;
              break;
          case DRAROVEL_JSONType.gisGeoJSONTypeString  :
              values.StringValue = "";
              break;
          case DRAROVEL_JSONType.gisGeoJSONTypeObject  :
              // _all is passed down to the keyed list, which forwards it to each item it frees, so
              // nested objects can be cleared recursively before they are released.
              values.ObjectValue.Clear( _all );
              break;
          case DRAROVEL_JSONType.gisGeoJSONTypeArray   :
              values.ArrayValue.Clear();
              break;
          default :
              break;
        }
      }
      finally
      {
        usageGuard = false;
      }
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void doDestroy()
    {
      // Only the object and array types own heap containers that need freeing; the string is reset
      // to empty and other scalars need no cleanup.
      switch( valueType )
      {
        case DRAROVEL_JSONType.gisGeoJSONTypeObject :
            object tmp_0 = values.ObjectValue;
            GisDefs.FreeObject(ref tmp_0 );
             values.ObjectValue = tmp_0 as DRAROVEL_JSONList;
             break;
        case DRAROVEL_JSONType.gisGeoJSONTypeString  :
             values.StringValue = "";
             break;
        case DRAROVEL_JSONType.gisGeoJSONTypeArray   :
            object tmp_1 = values.ArrayValue;
            GisDefs.FreeObject(ref tmp_1 );
             values.ArrayValue = tmp_1 as TObjectList;
             break;
        default :
             break;
      }
      // A linked writer is freed together with the value, and the base destroy runs last, after
      // all owned data is gone.
      if( writer != null ) {
        object tmp = writer;
        GisDefs.FreeObject(ref tmp );
        writer = tmp as DRAROVEL_JSONWriter;
      }
      base.doDestroy();
    }

    // <summary>
    // Default Json object constructor.
    // </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_JSONObject(
                    [DefaultParameterValue( DRAROVEL_JSONType.gisGeoJSONTypeObject )] [In]  DRAROVEL_JSONType      _jt
                            )
    {
      // The default type argument is the object type, so calling this with no argument gives an
      // empty keyed list.
      doCreate( _jt );
    }

    // <summary>
    // Create Json object of a boolean type.
    // </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_JSONObject(
                             [In]            bool               _bool
                            )
    {
      doCreate( DRAROVEL_JSONType.gisGeoJSONTypeBoolean );
      // doCreate runs first because it sets valueType; the scalar value can only be stored after
      // that.
      values.BooleanValue = _bool;
    }

    // <summary>
    // Create Json object of a integer type.
    // </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_JSONObject(
                             [In]            int                _int
                            )
    {
      doCreate( DRAROVEL_JSONType.gisGeoJSONTypeInt );
      values.IntValue = _int;
    }

    // <summary>
    // Create Json object of a float type.
    // </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_JSONObject(
                             [In]            double             _dbl
                            )
    {
      doCreate( DRAROVEL_JSONType.gisGeoJSONTypeDouble );
      values.DoubleValue = _dbl;
    }

    // <summary>
    // Create Json object of a string type.
    // </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_JSONObject(
                             [In]             string             _str
                            )
    {
      doCreate( DRAROVEL_JSONType.gisGeoJSONTypeString );
      values.StringValue = _str;
    }

    // <summary>
    // Parameterless Json object constructor.
    // </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_JSONObject()
    {
    }

    /// <summary>
    /// Value as boolean.
    /// </summary>
    /// <returns>
    /// Boolean value.
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AsBoolean( )
    {
      // Falls back across types: a nonzero number is true, for example 0.5 gives true and 0 gives
      // false.
      switch( valueType )
      {
        case DRAROVEL_JSONType.gisGeoJSONTypeBoolean :
              return values.BooleanValue;
        case DRAROVEL_JSONType.gisGeoJSONTypeInt :
              return values.IntValue != 0;
        case DRAROVEL_JSONType.gisGeoJSONTypeDouble:
              return values.DoubleValue != 0;
        case DRAROVEL_JSONType.gisGeoJSONTypeString:
              {
                String a = values.StringValue;
                // A null string counts as empty, so both null and "" give false.
                return  ( ( a != null ? a.Length : 0 ) ) != 0;
              }
        default:
              // Objects, arrays and any other type give true, even when they are empty.
              return true;
      }
    }

    /// <summary>
    /// Value as integer.
    /// </summary>
    /// <returns>
    /// Integer value.
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public  int AsInteger( )
    {
      // ordValue is filled in by the parser; zero means the whole string parsed, and any other
      // value makes the method return 0.
      int ordValue = default;
      switch( valueType )
      {
        case DRAROVEL_JSONType.gisGeoJSONTypeInt:
              return values.IntValue;
        case DRAROVEL_JSONType.gisGeoJSONTypeDouble:
              // Math.Round uses its default midpoint-to-even rule here, so 2.5 gives 2 and 3.5
              // gives 4.
              return ( int )Math.Round( values.DoubleValue   );
        case DRAROVEL_JSONType.gisGeoJSONTypeBoolean :
              return ( values.BooleanValue ? (1) : (0) );
        case DRAROVEL_JSONType.gisGeoJSONTypeString:
              {
                // A string such as "42" gives 42, while "4x" leaves a nonzero ordValue and gives
                // 0.
                int a = Borland.Delphi.Units.System.ParseInt32( values.StringValue, ref ordValue );
                if(ordValue == 0 ) {
                  return a;
                } else {
                  return 0;
                }
              }
        default:
              return 0;
      }
    }

    /// <summary>
    /// Value as double.
    /// </summary>
    /// <returns>
    /// Double value.
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public double AsDouble(  )
    {
      int ordValue = default;
      switch( valueType )
      {
        case DRAROVEL_JSONType.gisGeoJSONTypeDouble :
              return values.DoubleValue;
        case DRAROVEL_JSONType.gisGeoJSONTypeInt :
              return values.IntValue;
        case DRAROVEL_JSONType.gisGeoJSONTypeBoolean :
              return ( values.BooleanValue ? (1) : (0) );
        case DRAROVEL_JSONType.gisGeoJSONTypeString:
              {
                // Same pattern as AsInteger: the parsed double is used only when ordValue comes
                // back zero, otherwise 0 is returned.
                double a = Borland.Delphi.Units.System.ParseDouble( values.StringValue, ref ordValue );
                if(ordValue == 0 ) {
                  return a;
                } else {
                  return 0;
                }
              }
        default:
              return 0;
      }
    }

    /// <summary>
    /// Value as string.
    /// </summary>
    /// <returns>
    /// String value, empty if the object is not a string.
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string AsString( )
    {
      // No conversion is done: a number or boolean value gives "" instead of its text.
      if( valueType == DRAROVEL_JSONType.gisGeoJSONTypeString ){
        return values.StringValue;
      }
      else {
        return "";
      }
    }

    /// <summary>
    /// Object as JSON Object.
    /// </summary>
    [Browsable(false)]
    public DRAROVEL_JSONList AsObject {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // The type is not checked, so an object whose type is not the object type returns whatever
        // the storage field holds, usually null.
        return values.ObjectValue;
      }
    }

    /// <summary>
    /// Object as JSON array.
    /// </summary>
    [Browsable(false)]
    public TObjectList AsArray {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // The type is not checked here either, so a non-array object returns the storage field as
        // it stands.
        return values.ArrayValue;
      }
    }

    /// <summary>
    /// If any reader/writer is linked to the object.
    /// </summary>
    [Browsable(false)]
    public bool InUse {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return usageGuard;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        // Setting this to true makes Clear return without doing anything until it is set back to
        // false.
        usageGuard = value;
      }
    }

    #region create vb class

    /// <summary>
    ///   VB based "constructor".
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class JsonObjectFactory
        : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
    {
      /// <summary>
      ///   Instance of vb class.
      /// </summary>
      public static JsonObjectFactory Instance;

      /// <summary>
      ///   Build internal structures.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public JsonObjectFactory (
        )
      {
        // Binds this factory to the JSON object type and chains it to the shared disposable class
        // info as its parent.
        FInstanceTypeHandle  = typeof( DRAROVEL_JSONObject ).TypeHandle;
        FClassParent         = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static JsonObjectFactory(
      )
      {
        // The static constructor builds the single shared factory the first time the class is
        // used.
        Instance = new DRAROVEL_JSONObject.JsonObjectFactory ();
      }

      /// <summary>
      /// Create Json object of a given type.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance(
        [DefaultParameterValue( DRAROVEL_JSONType.gisGeoJSONTypeObject )] [In] DRAROVEL_JSONType _jt
      )
      {
        return new DRAROVEL_JSONObject (_jt);
      }

      /// <summary>
      /// Create Json object of a boolean type.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance(
        [In] Boolean _bool
      )
      {
        return new DRAROVEL_JSONObject (_bool);
      }

      /// <summary>
      /// Create Json object of a integer type.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance(
        [In] int _int
      )
      {
        return new DRAROVEL_JSONObject (_int);
      }

      /// <summary>
      /// Create Json object of a float type.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance(
        [In] Double _dbl
      )
      {
        return new DRAROVEL_JSONObject (_dbl);
      }

      /// <summary>
      /// Create Json object of a string type.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance(
        [In] String _str
      )
      {
        return new DRAROVEL_JSONObject (_str);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance(

      )
      {
        // The parameterless constructor does not call doCreate, so the object it returns has no
        // list or array allocated.
        return new DRAROVEL_JSONObject ();
      }
    }

    #endregion create vb class

    /// <summary>
    /// The fields sit side by side and do not overlap, so setting one value never changes the
    /// others; only the field that matches valueType is read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    internal struct JsonValueStorage
    {
             public bool    	BooleanValue ;
             public double	DoubleValue ;
             public int	IntValue ;
             public DRAROVEL_JSONList	ObjectValue ;
             public TObjectList	ArrayValue ;
             public String	StringValue ;
    }
}

/// <summary>
///   List of Json objects.
/// </summary>
[Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileJSON")]
public class DRAROVEL_JSONList
    : DRAROVEL_BaseObjectDisposable
{
    /// <summary>
    ///   Root node.
    /// </summary>
    internal DRAROVEL_JSONItem                 root;

    /// <summary>
    ///   Node count.
    /// </summary>
    internal int                           itemCount;

    /// <summary>
    /// Internal item rotation.
    /// </summary>
    /// <param name="a">
    ///   Item to rebalance.
    /// </param>
    /// <returns>
    /// New root of the subtree.
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal DRAROVEL_JSONItem RotateSubtree(
                               ref DRAROVEL_JSONItem       a
                             )
    {
      // Called on a node whose balance has reached +2 or -2; a positive balance means the right
      // subtree is the taller one.
      DRAROVEL_JSONItem b, c ;
      int e  ;

      if ( a.Balance > (0) ) {
        b = a.Right;
        // Right child leans left: a double rotation lifts that child's left node to the top, with
        // the old top as its left child and the old right child as its right child.
        if ( b.Balance < (0) ) {
          c = a;
          a = b.Left;
          c.Right = a.Left;
          b.Left = a.Right;
          a.Left = c;
          a.Right = b;
          // The new top's old balance decides the children: if it was +1, the left node ends at -1
          // and the right node at 0, and the new top always ends at 0.
          e = a.Balance;
          if ( e != (0) ) {
            if ( e > (0) ) {
              c.Balance = -1;
              b.Balance = 0;
            }
            else {
              b.Balance = 1;
              c.Balance = 0;
            }
            a.Balance = 0;
          }
          else {
            c.Balance = 0;
            b.Balance = 0;
          }
        }
        else {
          // Single left rotation: with a at +2 and b at +1, b becomes the top with a as its left
          // child, and both end at 0.
          a.Right = b.Left;
          b.Left = a;
          // If b was balanced, the subtree height does not drop, so the two nodes end tilted
          // toward each other instead of at zero.
          if ( b.Balance == (0) ) {
            b.Balance = -1;
            a.Balance = 1;
          }
          else {
            b.Balance = 0;
            a.Balance = 0;
          }
          a = b;
        }
      }
      else {
        // Mirror of the right-heavy branch, for a node whose left subtree is too tall.
        b = a.Left;
        if ( b.Balance > (0) ) {
          c = a;
          a = b.Right;
          c.Left = a.Right;
          b.Right = a.Left;
          a.Right = c;
          a.Left = b;
          e = a.Balance;
          if ( e != (0) ) {
            if ( e < (0) ) {
              c.Balance = 1;
              b.Balance = 0;
            }
            else {
              b.Balance = -1;
              c.Balance = 0;
            }
            a.Balance = 0;
          }
          else {
            c.Balance = 0;
            b.Balance = 0;
          }
        }
        else {
          a.Left = b.Right;
          b.Right = a;
          if ( b.Balance == (0) ) {
            b.Balance = 1;
            a.Balance = -1;
          }
          else {
            b.Balance = 0;
            a.Balance = 0;
          }
          a = b;
        }
      }
      // The new subtree top is returned and also written back through the ref argument, so the
      // caller must re-link it under the old parent.
      return a;
    }

    /// <summary>
    /// Internal item free.
    /// </summary>
    /// <param name="a">
    ///   Item to free.
    /// </param>
    /// <param name="b">
    ///   If true, the item value is cleared first.
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void DisposeItem(
                                    ref DRAROVEL_JSONItem   a  ,
                                    [In] bool   b
                               )
    {
      DRAROVEL_JSONObject _a;

      // A value is freed only when the item holds one; b set to true clears that value with _all
      // first, which recurses into nested lists.
      if ( a.Ptr != null ) {
        if ( b ) {
          a.Value.Clear (true);
        }
        _a       = a.Value;
        object tmp = _a;
        GisDefs.FreeObject(ref tmp );
        _a = tmp as DRAROVEL_JSONObject;
      }
      // The item itself is always freed, and the ref argument is set to what FreeObject hands
      // back.
      object tmp_0 = a;
      GisDefs.FreeObject(ref tmp_0 );
      a = tmp_0 as DRAROVEL_JSONItem;
    }

    /// <summary>
    /// Internal item compare.
    /// </summary>
    /// <param name="a">
    ///   First item.
    /// </param>
    /// <param name="b">
    ///   Second item.
    /// </param>
    /// <returns>
    /// int.
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal int CompareKeys(
                                      [In]  DRAROVEL_JSONItem a  ,
                                      [In]  DRAROVEL_JSONItem b
                     )
    {
      int c, e ;
      String f= a.Key ;
      string h= b.Key ;
      // String.Compare with false is a case-sensitive comparison that follows the current culture.
      c = String.Compare (f  ,h  ,false  );
      e = c;
      return e ;
    }

    /// <summary>
    /// Internal item compare.
    /// </summary>
    /// <param name="a">
    ///   Key.
    /// </param>
    /// <param name="b">
    ///   Item.
    /// </param>
    /// <returns>
    /// int.
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal int CompareKeyToItem(
                                      [In]  String a  ,
                                      [In]  DRAROVEL_JSONItem b
                     )
    {
      int c, e ;
      string f= b.Key ;
      // Compares a bare key string with an item's key, using the same rule as CompareKeys.
      c = String.Compare (a  ,f  ,false  );
      e = c;
      return e ;
    }

    /// <summary>
    /// Internal item add.
    /// </summary>
    /// <param name="a">
    ///   Item to insert.
    /// </param>
    /// <returns>
    /// Inserted item, or the existing item with the same key.
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal DRAROVEL_JSONItem InsertItem(
                                  ref DRAROVEL_JSONItem       a
                                )
    {
      // The count is raised up front and lowered again if the key already exists.
      itemCount++ ;
      a.Left = null;
      a.Right = null;
      a.Balance = 0;
      DRAROVEL_JSONItem b;
      int c,e   ;
      uint f=0u  ;
      // An empty tree simply takes the item as root, and no rebalancing is needed.
      if (root == null){
        root = a;
      }
      else {
        DRAROVEL_JSONItem i=null ;
        DRAROVEL_JSONItem l=null ;
        e = 0;
        DRAROVEL_JSONItem n  ;
        int o=0;
        b = root;
        n = null;
        int p  ;
        do {
          // Remembers the deepest node on the search path whose balance is not zero, plus its
          // parent and depth; only that node can become unbalanced by this insert.
          if ( b.Balance != (0) ) {
            i = b;
            l = n;
            o = e;
          }
          // Hashes are compared first, and a greater hash sends the new item left; only equal
          // hashes fall back to the key text, where a greater key goes right.
          if  (b.KeyHash!=a.KeyHash) {
            if ( b.KeyHash < a.KeyHash ) {
              c = -(1);
            }
            else if( b.KeyHash > a.KeyHash ) {
              c = 1;
            }
            else {
              c = 0;
            }
          }
          else
            c = CompareKeys( a  , b  );
          // A duplicate key keeps the existing node, swaps values through Ptr and Data, and frees
          // the new item without clearing, so the tree stays unchanged.
          if ( c == (0) ) {
            DRAROVEL_JSONObject   _fa0=null  ;
            _fa0 = b.Ptr;
            b.Data = a.Ptr;
            a.Data = _fa0;
            DisposeItem( ref a  , false  );
            itemCount--;

            return b;
          }
          n = b ;
          // Bit e of f records the turn taken at depth e, set for right and cleared for left, so
          // the path can be replayed later without parent links.
          if ( c > (0) ) {
            b = b.Right;
            if ( e < (32) )
            f =(uint)((int)f |1<<e) ;
          }
          else {
            b = b.Left;
            if ( e < (32) )
            f =(uint)((int)f &~(1<<e)) ;
          }
          e += 1;
        }
        while ( !( ( b == null ) )  );
        // c still holds the last comparison, which tells whether the new leaf goes left or right
        // of the last node visited.
        if ( c < (0) ) {
          n.Left = a;
        }
        else {
          n.Right = a;
        }
        // Rebalancing starts at the remembered node, at depth o.
        e = o;
        // With no tilted node on the path, every node from the root down to the new leaf gets a
        // balance of plus or minus one.
        if ( i == null ) {
          b = root;
        }
        else {
          // At the tilted node, the new balance p is its old balance moved one step toward the
          // inserted side; for example +1 with a left turn gives 0 and no rotation.
          if ( ( e < 32 ? ( int )f & ( 1 << e ) : 0 ) != 0 ) {
            c = 1;
          }
          else {
            c = -(1);
          }
          e++;
          p = i.Balance;
          if ( c < (0) ) {
            p -= 1;
          }
          else {
            p += 1;
          }
          if ( c < ( 0 ) ) {
            b = i.Left;
          }
          else {
            b = i.Right;
          }
          // Only when p reaches -2 or +2 is i kept for rotation; otherwise the new balance is
          // stored and i is cleared.
          if ( p != ( -2 ) && p != (2) ) {
            i.Balance = p;
            i = null;
          }
        }
        if ( !( ( b == null ) )  ) {
          // Walks from below the tilted node down to the new leaf, marking each node as leaning
          // toward the side the path takes.
          while ( !( object.Equals (a  ,b  ) )  ) {
            if ( ( e < 32 ? ( int )f & ( 1 << e ) : 0 ) != 0 ) {
              c = 1;
            }
            else {
              c = -(1);
            }
            e++;
            if ( c < ( 0 ) ){
              b.Balance = -(1);
              b = b.Left;
            }
            else{
              b.Balance = 1;
              b = b.Right;
            }
          }
        }
        // After the rotation, the new subtree top replaces i under its parent l, or becomes the
        // root when i was the root.
        if ( i != null ) {
          i = RotateSubtree( ref i  );
          if ( l == null ) {
            root = i;
          }
          else {
            // The bit at depth o-1 is the turn from l to i, so it tells which child link of l to
            // update.
            e = o - 1;
            if ( ( e < 32 ? ( int )f & ( 1 << e ) : 0 ) != 0 ) {
              c = 1;
            }
            else {
              c = -(1);
            }
            if ( c < (0) ) {
              l.Left = i;
            }
            else {
              l.Right = i;
            }
          }
        }
      }
      return a;
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void doDestroy()
    {
      // Destroying the list frees all items and their values, but does not clear the values before
      // freeing them.
      Clear(false  );
      base.doDestroy();
    }

    /// <summary>
    /// Default JSON List constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_JSONList()
        : base()
    {
      root = null;
      itemCount      = 0;
    }

    /// <summary>
    /// Clears the list.
    /// </summary>
    /// <param name="_all">
    /// free all (including key)
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Clear(
                                  [DefaultParameterValue( false )] [In]               bool       _all
    )
    {
      // Frees the tree without recursion or a stack: a node with a left child is rotated right so
      // that child moves up, and a node without one is freed before moving on to its right child.
      DRAROVEL_JSONItem a;
      DRAROVEL_JSONItem item=root ;
      if(item != null){
        do{
          if(item.Left==null){
            a=item.Right;
            DisposeItem(ref item  ,_all  );
          }
          else {
            a=item.Left;
            item.Left=a.Right;
            a.Right=item;
          }
          // a was read before DisposeItem ran, so moving on still works after the current item has
          // been freed.
          item=a;
        }
        while(item != null);
      }
      // Root and count are reset even when the tree was already empty.
      root=null;
      itemCount=0;

    }

    /// <summary>
    ///   Add Json object to the list.
    /// </summary>
    /// <param name="_key">
    ///   Json key.
    /// </param>
    /// <param name="_obj">
    ///   Json object.
    /// </param>
    /// <returns>
    ///   Added object.
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_JSONObject Add(
                                  [In]  String               _key  ,
                                  [In]   DRAROVEL_JSONObject     _obj
                   )
    {
      DRAROVEL_JSONItem _item;
      DRAROVEL_JSONObject result;
      // The key and value are wrapped in a new item; on a duplicate key the existing node is
      // returned and the wrapper is freed inside InsertItem.
      DRAROVEL_JSONItem _c_a_4 = ( new DRAROVEL_JSONItem (_key  ,_obj  ) );
      _item = InsertItem( ref _c_a_4  );
      // Returns null when the item that ends up in the tree holds no data.
      if(((_item.Data != null )?true:false) ) {
        result = _item.Value;
      }
      else {
        result = null;
      }
      return result;
    }

    /// <summary>
    /// Number of keys in object.
    /// </summary>
    [Browsable(false)]
    public int Count {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return itemCount;
      }
    }

    #region create vb class

    /// <summary>
    /// VB based "constructor".
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class JsonListFactory
        : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
    {
      /// <summary>
      /// Instance of vb class.
      /// </summary>
      public static JsonListFactory Instance;

      /// <summary>
      /// Build internal structures.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public JsonListFactory(
      )
      {
        // Binds this factory to the JSON list type and chains it to the shared disposable class
        // info as its parent.
        FInstanceTypeHandle  = typeof( DRAROVEL_JSONList ).TypeHandle;
        FClassParent         = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static JsonListFactory(
      )
      {
        // The single factory instance is created by the static constructor the first time the
        // class is used.
        Instance = new DRAROVEL_JSONList.JsonListFactory ();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual Object CreateInstance(

      )
      {
        return new DRAROVEL_JSONList ();
      }
    }

    #endregion create vb class

}
}
