/*
 * Matches whole strings against a pattern in which '%' stands for any run of characters and '_'
 * for exactly one, using a bit-parallel shift-or automaton held in 32-bit words. BuildMasks
 * compiles the pattern into one mask per UTF-16 code unit plus StartMask and MatchMask, and it
 * must run before Matches. Matches then feeds the upper-cased text through State one character at
 * a time. A set bit marks an inactive pattern position and a clear bit an active one, with
 * position k held at bit 0x80000000 >> k. SearcherClassRef is the class-reference object whose
 * static Instance creates searchers through NewInstance.
 */
namespace App.Searching {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using LorlaRel.NDK.Units;

    internal class ShiftOrSearcher {
        [System.CLSCompliant(false)]
        [ComVisible(false)]
        public class SearcherClassRef
           : ComponentClassType {
            public static ShiftOrSearcher.SearcherClassRef Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SearcherClassRef() {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(ShiftOrSearcher).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static SearcherClassRef() {
                Bootstrap.RuntimeInitializer.Initialize();
                // The class-reference singleton is built before the searcher type's own static
                // constructor is forced to run.
                ShiftOrSearcher.SearcherClassRef.Instance = new ShiftOrSearcher.SearcherClassRef();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ShiftOrSearcher).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object NewInstance() {
                object a;

                a = new ShiftOrSearcher();
                return a;
            }

        } // class SearcherClassRef

        /// <summary>
        /// One mask per UTF-16 code unit; a clear bit k means that character may be consumed at
        /// pattern position k.
        /// </summary>
        internal uint[] Masks;
        /// <summary>
        /// Current automaton state, rewritten by each Matches call; clear bits mark the pattern
        /// positions reached so far.
        /// </summary>
        internal uint State;
        /// <summary>
        /// Clear bits mark positions that stand just before a '%' and so may stay active while any
        /// character is consumed.
        /// </summary>
        internal uint StartMask;
        /// <summary>
        /// Single set bit for the last pattern position; the text matches when that bit of State is
        /// clear after its final character.
        /// </summary>
        internal uint MatchMask;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BuildMasks([In] string a) {
            int b;
            int c;
            uint e;
        
            // Every character starts out rejected at every position.
            b = 0;
            do {
              this.Masks[b] = 0xFFFFFFFF;
              ++b;
            } while (b != 65536);
            e = 0xFFFFFFFF;
            this.StartMask = 0xFFFFFFFF;
            // c is the position the next literal or '_' will occupy; '%' takes no position of its
            // own, so it skips the increment below.
            c = 1;
            for (b = GisDefs.StringFirst() - 1; b < GisDefs.StringLast(a); ++b) {
              switch (a[b]) {
                case '%' :
                  // '%' lets the position just reached (c - 1) loop on itself. Example: for "A%B",
                  // 'A' takes position 1, '%' clears bit 1 of StartMask, and 'B' takes position 2.
                  this.StartMask &= ShiftOrSearcher.BitClearMask(c - 1);
                  continue;
                case '_' :
                  // '_' positions are gathered in e first and applied to every mask once the whole
                  // pattern has been read.
                  e &= ShiftOrSearcher.BitClearMask(c);
                  break;
                default  :
                  this.Masks[ (a[b])] &= ShiftOrSearcher.BitClearMask(c);
                  break;
              }
              ++c;
            }
            // After the loop c - 1 is the last position; for "A%B" it is 2, giving 0x20000000. A
            // pattern made only of '%' leaves it at bit 0, the start position.
            this.MatchMask = (~ShiftOrSearcher.BitClearMask(c - 1));
        
            // Clearing the '_' bits in all 65536 masks makes those positions accept any character;
            // the pass is skipped when the pattern has no '_'.
            if (e != 0xFFFFFFFF) {
              for (b = 0; b < 65536; ++b) {
                this.Masks[b] &= e;
              }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Matches([In] [Variant] object _text) {
            int a;
            int b;
            uint c;
            uint e;
            string h;
            bool f;
        
            // Null text, and empty text (the loop body never runs), yield false even for a pattern
            // of only '%'.
            f = false;
            if (!Variants.VarIsNull(_text)) {
              h = GisDefs.VarToString(_text);
              // Only the text is upper-cased here, so letters in the pattern given to BuildMasks
              // match only in upper case.
              if( Borland.Delphi.Units.System.CompareStrings( h , null ) != 0  )
              {
              h = h.ToUpper();
              }
              else
              {
              h = "";
              }
              // Only position 0 (the top bit) is active at start. Masks never clear the top bit,
              // so after the first character position 0 survives only through StartMask, which
              // anchors the match at the first character unless the pattern begins with '%'.
              this.State = 0x7FFFFFFF;
              a = GisDefs.StringFirst();
              for (b = GisDefs.StringLast(h); a <= b; ++a) {
                // An active position advances one bit if the character is accepted there (shift,
                // then OR the mask), and '%' positions also stay put (State OR StartMask); ANDing
                // keeps a position active if either path reaches it. Example for "A%B" on "AXB":
                // State becomes 0xBFFFFFFF, 0xBFFFFFFF, then 0x9FFFFFFF, whose bit 2 is clear.
                c = (this.State >> 1);
                c |= this.Masks[(h[a - 1])];
                e = this.State | this.StartMask;
                this.State = (c & e);
              
                // All ones means no position is active, so no later character can lead to a match.
                if (this.State == 0xFFFFFFFF) {
                  break;
                }
              
                // A match is accepted only on the last character, so the pattern must cover the
                // whole text.
                if (( (this.State & this.MatchMask) == 0 ) && (a == GisDefs.StringLast(h))) {
                  f = true;
                  break;
                }
              }
            }
        
            return f;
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
        public static string GetClassName(ShiftOrSearcher.SearcherClassRef a) {
            string r;
        
            r = TObjectHelper.ClassName(a);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static bool IsClassNamed(ShiftOrSearcher.SearcherClassRef a, [In] string b) {
            bool r;
        
            r = TObjectHelper.ClassNameIs(a, b);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.mkClassProcedure)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType GetClassParent(ShiftOrSearcher.SearcherClassRef a) {
            ComponentClassType r;
        
            r = TObjectHelper.ClassParent(a);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static Type GetClassInfo(ShiftOrSearcher.SearcherClassRef a) {
            Type r;
        
            r = TObjectHelper.ClassInfo(a);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static bool InheritsFrom(ShiftOrSearcher.SearcherClassRef a, ComponentClassType b) {
            bool r;
        
            r = TObjectHelper.InheritsFrom(a, b);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static MemberInfo GetMethodAddress(ShiftOrSearcher.SearcherClassRef a, [In] string b) {
            MemberInfo r;
        
            r = TObjectHelper.MethodAddress(a, b);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static string GetMethodName(ShiftOrSearcher.SearcherClassRef a, MemberInfo b) {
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
        static ShiftOrSearcher() {
            Bootstrap.RuntimeInitializer.Initialize();
            // Forces the GisSqlQuery unit's static initialization before any searcher is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(LorlaRel.NDK.Units.GisSqlQuery).TypeHandle );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShiftOrSearcher() {
            Bootstrap.RuntimeInitializer.Initialize();
            // Sized for every UTF-16 code unit; the entries are only filled in by BuildMasks.
            this.Masks = new uint[65536];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static uint BitClearMask([In] int a) {
            uint r;
        
            // Yields all ones except bit 0x80000000 >> a; for a = 0 it is 0x7FFFFFFF and for a = 2
            // it is 0xDFFFFFFF.
            r = (~((0x80000000 >> a)));
            return r;
        }
    } // class ShiftOrSearcher

} // namespace App.Searching
