/*
 * Keeps Item3 entries, each a Kind and a Value such as constants and operator codes, as a stack
 * capped at 510 entries. Push, PushValue and PushChar each raise Depth, regrow Entries to exactly
 * Depth slots while keeping the existing ones, and fill the top slot with a new Item3. Peek and
 * Pop read the top slot at Depth - 1. Depth alone records how many entries are live, and Entries
 * can be longer than Depth after Pop or Reset. Overflow and underflow end the operation through
 * SysUtils.Abort instead of returning.
 */
namespace OperandStacks {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using LorlaRel.NDK.Units;
    using Entries;

    internal class EntryStack {
        [System.CLSCompliant(false)]
        [ComVisible(false)]
        public class StackClassRef
           : ComponentClassType {
            /// <summary>
            /// Shared class reference, set by the static constructor below.
            /// </summary>
            public static EntryStack.StackClassRef Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public StackClassRef() {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(EntryStack).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static StackClassRef() {
                Bootstrap.RuntimeInitializer.Initialize();
                // The singleton class reference is created before EntryStack's own static
                // constructor is forced to run.
                EntryStack.StackClassRef.Instance = new EntryStack.StackClassRef();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EntryStack).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object NewInstance() {
                object a;

                a = new EntryStack();
                return a;
            }

        } // class StackClassRef

        /// <summary>
        /// Backing array in which only indices 0 to Depth - 1 are live; its length equals Depth
        /// right after a push but is not reduced by Pop or Reset.
        /// </summary>
        internal Item3[] Entries;
        /// <summary>
        /// Number of live entries, kept between 0 and 510 by the push and pop checks.
        /// </summary>
        internal int Depth;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset() {
            // Only the count is cleared; old entries stay in Entries until later pushes reallocate
            // the array and overwrite them slot by slot.
            this.Depth = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsEmpty() {
            bool r;
        
            // Uses <= so that any non-positive Depth counts as empty.
            r = this.Depth <= 0;
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Push([In] Item3 a) {
            // Depth is raised before the check, so the 511th push fails: Depth is put back to 510
            // and Abort raises its silent exception, leaving the 510 existing entries in place.
            ++this.Depth;
        
            if (this.Depth >= 511) {
              this.Depth = 510;
              SysUtils.Abort();
            }
            {
              // Every push allocates a new array of exactly Depth slots and copies at most Depth
              // old entries into it. Example: pushing at Depth 2 makes a 3-slot array holding the
              // old slots 0 and 1, with slot 2 filled below.
              var t_temp_00 = this;
              var t_list_01 = this.Entries;
              int t_idx_02 = this.Depth;
              Item3[] t_src = t_list_01;
              int t_count;
              if (( t_count = ( t_idx_02 ) ) < 0 ) t_count = 0;
              t_temp_00.Entries = new Item3[ t_count ];
              Item3[] t_dst = t_temp_00.Entries;
              if(t_src != null && t_idx_02 > 0)
              {
              int t_src_len = t_src.Length;
              if(t_src_len > t_idx_02) t_src_len = t_idx_02;
              if(t_src_len>0) System.Array.Copy(t_src, t_dst, t_src_len);
              }
            }
            // The caller's item is not stored itself: a fresh Item3 receives its Kind and Value,
            // so reassigning fields on the caller's object later does not change the stored entry.
            this.Entries[this.Depth - 1] = new Item3();
            {
              var t_temp_02 = this.Entries[Depth - 1];
              t_temp_02.Kind = a.Kind;
              t_temp_02.Value = a.Value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PushValue([In] [Variant] object _val) {
            // Same overflow rule and array regrowth as Push.
            ++this.Depth;
        
            if (this.Depth >= 511) {
              this.Depth = 510;
              SysUtils.Abort();
            }
            {
              var t_temp_03 = this;
              var t_list_04 = this.Entries;
              int t_idx_05 = this.Depth;
              Item3[] t_src = t_list_04;
              int t_count;
              if (( t_count = ( t_idx_05 ) ) < 0 ) t_count = 0;
              t_temp_03.Entries = new Item3[ t_count ];
              Item3[] t_dst = t_temp_03.Entries;
              if(t_src != null && t_idx_05 > 0)
              {
              int t_src_len = t_src.Length;
              if(t_src_len > t_idx_05) t_src_len = t_idx_05;
              if(t_src_len>0) System.Array.Copy(t_src, t_dst, t_src_len);
              }
            }
            this.Entries[this.Depth - 1] = new Item3();
            {
              var t_temp_05 = this.Entries[Depth - 1];
              // The variant is stored as given, with kind Constant.
              t_temp_05.Kind = SqlQueryEvaluator.EntryKind.Constant;
              t_temp_05.Value = _val;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PushChar([In] SqlQueryEvaluator.CharValue a) {
            // Same overflow rule and array regrowth as Push.
            ++this.Depth;
        
            if (this.Depth >= 511) {
              this.Depth = 510;
              SysUtils.Abort();
            }
            {
              var t_temp_05 = this;
              var t_list_06 = this.Entries;
              int t_idx_07 = this.Depth;
              Item3[] t_src = t_list_06;
              int t_count;
              if (( t_count = ( t_idx_07 ) ) < 0 ) t_count = 0;
              t_temp_05.Entries = new Item3[ t_count ];
              Item3[] t_dst = t_temp_05.Entries;
              if(t_src != null && t_idx_07 > 0)
              {
              int t_src_len = t_src.Length;
              if(t_src_len > t_idx_07) t_src_len = t_idx_07;
              if(t_src_len>0) System.Array.Copy(t_src, t_dst, t_src_len);
              }
            }
            this.Entries[this.Depth - 1] = new Item3();
            {
              var t_temp_07 = this.Entries[Depth - 1];
              t_temp_07.Kind = SqlQueryEvaluator.EntryKind.Operator;
              // The value is narrowed to byte and stored as an int of kind Operator, so it always
              // lies in 0..255.
              t_temp_07.Value = ( int ) (( byte ) (a));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Item3 Peek() {
            Item3 r;
        
            // On an empty stack Abort raises before any indexing, so Depth stays 0.
            if (this.Depth < 1) {
              SysUtils.Abort();
            }
            // Returns the stored object itself, not a copy, so changes made through it alter the
            // top entry.
            r = this.Entries[this.Depth - 1];
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Item3 Pop() {
            Item3 r;
            object t_tmp_00;
        
            if (this.Depth < 1) {
              SysUtils.Abort();
            }
            // Depth drops first so that it indexes the slot being removed; the entry is captured
            // in r before that slot goes to GisDefs.FreeObject.
            --this.Depth;
            r = this.Entries[this.Depth];
            t_tmp_00 = this.Entries[this.Depth];
            GisDefs.FreeObject(ref t_tmp_00);
            // Whatever FreeObject leaves in t_tmp_00 is written back into the slot, while r still
            // refers to the popped entry.
            this.Entries[this.Depth] = t_tmp_00 as Item3;
            return r;
        }

        [System.ComponentModel.Browsable(false)]
        public int Count {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                int r;
            
                // Same value as Depth, the number of live entries.
                r = this.Depth;
                return r;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose() {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType GetClassType() {
            ComponentClassType r;
        
            r = TObjectHelper.ClassType(this);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static string GetClassName(EntryStack.StackClassRef a) {
            string r;
        
            r = TObjectHelper.ClassName(a);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static bool IsClassNamed(EntryStack.StackClassRef a, [In] string b) {
            bool r;
        
            r = TObjectHelper.ClassNameIs(a, b);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.mkClassProcedure)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType GetClassParent(EntryStack.StackClassRef a) {
            ComponentClassType r;
        
            r = TObjectHelper.ClassParent(a);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static Type GetClassInfo(EntryStack.StackClassRef a) {
            Type r;
        
            r = TObjectHelper.ClassInfo(a);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static bool InheritsFrom(EntryStack.StackClassRef a, ComponentClassType b) {
            bool r;
        
            r = TObjectHelper.InheritsFrom(a, b);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static MemberInfo GetMethodAddress(EntryStack.StackClassRef a, [In] string b) {
            MemberInfo r;
        
            r = TObjectHelper.MethodAddress(a, b);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static string GetMethodName(EntryStack.StackClassRef a, MemberInfo b) {
            string r;
        
            r = TObjectHelper.MethodName(a, b);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetFieldAddress([In] string a) {
            object r;
        
            r = TObjectHelper.FieldAddress(this, a);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object a) {
            TObjectHelper.Dispatch(this, ref a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static EntryStack() {
            Bootstrap.RuntimeInitializer.Initialize();
            // Forces the GisSqlQuery unit's static initialization before any stack is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(LorlaRel.NDK.Units.GisSqlQuery).TypeHandle );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EntryStack() {
            // Entries starts null; the first push sees a null source, allocates one slot and
            // copies nothing.
            Bootstrap.RuntimeInitializer.Initialize();
        }
    } // class EntryStack

} // namespace OperandStacks
