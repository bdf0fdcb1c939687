/*
 * Provides a last-in, first-out stack built on the VCL TList, with the end of the list as the top.
 * Push appends, Top reads the last element, and Pop reads and removes it; Top and Pop yield null
 * on an empty stack. DRAROVEL_StackInteger adds int-typed Push, Top and Pop over the object
 * versions by boxing and unboxing. Each stack type has a nested metaclass: its static constructor
 * creates a shared instance, and its CreateInstance builds a new stack. The static constructors
 * also force the GisDefs unit's class constructor to run first.
 */
namespace LorlaRel.NDK
{
        using System.Runtime.CompilerServices;
        using System.Runtime.InteropServices;

    [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisDefs")]
        
    public class DRAROVEL_StackInteger : global::LorlaRel.NDK.DRAROVEL_Stack
        {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void Push( int _item )
        {
            // The cast to object makes the call bind to the base Push(object). Without it,
            // overload resolution would pick this Push(int) again and recurse without end.
            Push((object)(_item));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  int Top(  )
        {
                int result = default( int );
                
                object v = default( object );
                // An empty stack gives null here, which is mapped to 0, so a stored 0 and an empty
                // stack look the same; use IsEmpty to tell them apart. The (int) unboxing throws
                // InvalidCastException if a non-int value was pushed through the base
                // Push(object).
                v = base.Top( );
                if (v == null)
                    result = default( int );
                else
                    result = (int)v;
                return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  int Pop(  )
        {
                int result = default( int );
                
                object v = default( object );
                // Same mapping as Top: an empty stack returns 0 and removes nothing. Otherwise the
                // boxed top value is removed and then unboxed, so a non-int top is already gone
                // when the cast throws.
                v = base.Pop( );
                if (v == null)
                    result = default( int );
                else
                    result = (int)v;
                return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_StackInteger(  )
        {
            // Forces the GisDefs unit's static initialisation to run before any member of this
            // type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_StackInteger(  ) 
        {
            return;
        }

        
        [System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public  class StackIntegerClass :  global::LorlaRel.NDK.DRAROVEL_Stack.StackClass
        {
            /// <summary>
            /// Shared metaclass instance, assigned once in the static constructor below. Its
            /// distinct name keeps it apart from the inherited StackClass.SharedInstance.
            /// </summary>
            public static StackIntegerClass SharedInstance16;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public StackIntegerClass() {
                // Records which concrete type this metaclass describes, so class queries and
                // CreateInstance refer to DRAROVEL_StackInteger.
                this.FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_StackInteger).TypeHandle;
                // The parent link lets class-parent queries walk up to DRAROVEL_Stack's metaclass.
                this.FClassParent = global::LorlaRel.NDK.DRAROVEL_Stack.StackClass.SharedInstance;
            }
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            static StackIntegerClass() {
                // The shared instance exists before the stack type's own class constructor is
                // forced to run.
                global::LorlaRel.NDK.DRAROVEL_StackInteger.StackIntegerClass.SharedInstance16 = new global::LorlaRel.NDK.DRAROVEL_StackInteger.StackIntegerClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_StackInteger).TypeHandle);
            }
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() {
            // Each call builds a fresh, empty stack through the parameterless constructor.
            object instance = new LorlaRel.NDK.DRAROVEL_StackInteger();
            return instance;
            }
        }

    }

    [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisDefs")]
        
    public class DRAROVEL_Stack : global::Borland.Vcl.TList
        {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override  void Dispose(  )
        {
            // The guard makes repeated Dispose calls no-ops. Clear empties the list before the
            // base disposal, and the flag is set only after both steps finish.
            if (!(Disposed_))
            {
                Clear( );
                base.Dispose( );
                Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void Assign( global::LorlaRel.NDK.DRAROVEL_Stack _source )
        {
                int i = 0;
                int itmp_1 = 0;
            
            // Clearing first means the result holds only the source's items, not old ones followed
            // by new ones.
            Clear( );
            
            itmp_1 = _source.Count - 1;
            i = 0;
            // The if guard skips the do-while when the source is empty (itmp_1 = -1). Items are
            // pushed from index 0 upward, so bottom-to-top order is kept: a source of [a, b, c]
            // ends with c on top.
            if( i <= itmp_1 ) { do { 
                Push(_source[i]);
                i++;
            } while( i <= itmp_1 ); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void Push( object _item )
        {
            // Appending puts the item at the end of the list, which Top and Pop treat as the top.
            Add(_item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  object Top(  )
        {
                object result = default( object );
                
            // Top reads without removing. Because empty gives null, a stored null and an empty
            // stack return the same value.
            if (IsEmpty(  ))
                result = null;
            else
                result = Last();
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  object Pop(  )
        {
                object result = default( object );
                
            if (IsEmpty(  ))
                return null;
            else
            {
                // The last element is read before index Count-1 is deleted. A stack of [a, b, c]
                // returns c and is left as [a, b].
                result = Last();
                Delete(Count - 1);
            }
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  bool IsEmpty(  )
        {
                bool result = default( bool );
                
            result = Count == 0;
            
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_Stack(  )
        {
            // Same forced GisDefs initialisation as in the integer stack, run before this type's
            // members are used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Stack(  ) 
        {
            return;
        }

        
        [System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public  class StackClass :  global::Borland.Vcl.TList.TListMetaclass
        {
            public static StackClass SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public StackClass() {
                this.FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_Stack).TypeHandle;
                // Links this metaclass to TList's, so ancestry queries walk from DRAROVEL_Stack to
                // TList.
                this.FClassParent = global::Borland.Vcl.TList.TListMetaclass.Instance;
            }
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            static StackClass() {
                // The shared instance is built first, then the stack type's class constructor is
                // forced to run.
                global::LorlaRel.NDK.DRAROVEL_Stack.StackClass.SharedInstance = new global::LorlaRel.NDK.DRAROVEL_Stack.StackClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_Stack).TypeHandle);
            }
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() {
            // Returns a new, empty DRAROVEL_Stack as object.
            object instance = new LorlaRel.NDK.DRAROVEL_Stack();
            return instance;
            }
        }

    }
}
