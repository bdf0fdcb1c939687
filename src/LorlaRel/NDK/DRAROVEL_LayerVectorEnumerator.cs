/*
 * Walks the shapes of a vector layer through a cursor that the layer owns, and yields each shape
 * that matches an extent, a query string, a shape with a spatial relation string, and a flag for
 * skipping deleted shapes. The constructor stores these filters and calls Reset, which opens a
 * cursor and fetches the first match in advance. MoveNext hands out that prefetched shape once,
 * then asks the layer for each next one, and stops when the layer returns null. Dispose closes the
 * cursor, and the remaining members forward class and dispatch queries to TObjectHelper.
 */
#pragma warning disable 1591

namespace LorlaRel.NDK
{
    using Borland.Delphi;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Enumerator over the shapes of a vector layer.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisLayerVector")]
    public class DRAROVEL_LayerVectorEnumerator : System.Collections.Generic.IEnumerator<object>
    {
        /// <summary>
        /// The layer and filter arguments are kept so that Reset can reopen the search with the
        /// same criteria.
        /// </summary>
        internal DRAROVEL_LayerVector Layer;
        internal DRAROVEL_Extent Extent;
        internal string Query;
        internal DRAROVEL_Shape Shape;
        internal string SpatialRelation;
        internal bool SkipDeleted;
        /// <summary>
        /// Layer cursor handle; -1 means no cursor is open yet, which tells Reset there is nothing
        /// to close.
        /// </summary>
        internal int Cursor;
        public DRAROVEL_Shape Current { get; internal set; }
        /// <summary>
        /// True between Reset and the first MoveNext, meaning Current already holds the first match
        /// and must not be advanced past it.
        /// </summary>
        internal bool FirstPending;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object CurrentAsObject()
        {
            return Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_LayerVectorEnumerator(
            [In]DRAROVEL_LayerVector _lv,
            [In]DRAROVEL_Extent _extent,
            [In]string _query,
            [In]DRAROVEL_Shape _shape,
            [In]string _de9im,
            [In]bool _skipDeleted
        )
        {
            Layer = _lv;
            Extent = _extent;
            Query = _query;
            Shape = _shape;
            SpatialRelation = _de9im;
            SkipDeleted = _skipDeleted;
            // Must be set before Reset runs, so that Reset does not close a cursor that was never
            // opened.
            Cursor = -1;
            Reset();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void  Dispose()
        {
            // Releases the cursor opened by the latest Reset; Current keeps whatever shape it last
            // held.
            Layer.cursorClose(Cursor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void  Reset()
        {
            // On a second or later Reset, the old cursor is closed before a new one is opened, so
            // only one cursor is open at a time.
            if (Cursor != -1)
                Layer.cursorClose(Cursor);
            Cursor = Layer.cursorOpen();
            // The first match is fetched here rather than in MoveNext, so Current holds it, or
            // null when nothing matches, even before enumeration starts.
            Current = Layer.cursorFindFirst(Cursor, false, Extent, Query, Shape, SpatialRelation, SkipDeleted);
            FirstPending = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MoveNext()
        {
            // Example: with two matching shapes, the first call keeps the prefetched shape and
            // returns true, the second fetches the other and returns true, and the third gets null
            // and returns false.
            if (FirstPending)
                FirstPending = false;
            else
                Current = Layer.cursorFindNext(Cursor);
            // A null shape from the layer is the only end signal.
            return Current != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LorlaRel.NDK.DRAROVEL_Shape  GetCurrent()
        {
            // Returns the same shape as the Current property, with the shape type instead of
            // object.
            return Current;
        }

        /// <summary>
        /// Both interface Current properties return the Current property, typed as object.
        /// </summary>
        object System.Collections.Generic.IEnumerator<object>.Current
        {
            get { return Current; }
        }

        object System.Collections.IEnumerator.Current
        {
            get { return Current; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            // Hands this instance to TObjectHelper.Free.
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class EnumeratorMetaclass : ComponentClassType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EnumeratorMetaclass()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_LayerVectorEnumerator).TypeHandle;
            }

            public static EnumeratorMetaclass Instance = new EnumeratorMetaclass();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateEnumerator(
                [In]DRAROVEL_LayerVector _lv,
                [In]DRAROVEL_Extent _extent,
                [In]string _query,
                [In]DRAROVEL_Shape _shape,
                [In]string _de9im,
                [In]bool _skipDeleted
            )
            {
                return new DRAROVEL_LayerVectorEnumerator(_lv, _extent, _query, _shape, _de9im, _skipDeleted);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static string ClassName(
            DRAROVEL_LayerVectorEnumerator.EnumeratorMetaclass Self
        )
        {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static bool ClassNameIs(
            DRAROVEL_LayerVectorEnumerator.EnumeratorMetaclass Self,
            [In]string Name
        )
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(
            DRAROVEL_LayerVectorEnumerator.EnumeratorMetaclass Self
        )
        {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static System.Type ClassInfo(
            DRAROVEL_LayerVectorEnumerator.EnumeratorMetaclass Self
        )
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static bool InheritsFrom(
            DRAROVEL_LayerVectorEnumerator.EnumeratorMetaclass Self,
            ComponentClassType AClass
        )
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(
            DRAROVEL_LayerVectorEnumerator.EnumeratorMetaclass Self,
            [In]string AName
        )
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static string MethodName(
            DRAROVEL_LayerVectorEnumerator.EnumeratorMetaclass Self,
            System.Reflection.MemberInfo ACode
        )
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In]string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
