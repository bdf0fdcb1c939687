/*
 * Adapts a TListSortCompare delegate to the System.Collections.IComparer interface, so a list
 * comparison delegate can be used where a .NET comparer is required. The constructor captures the
 * delegate once. Every Compare call forwards both items to it and returns its result unchanged.
 * SortComparerMeta holds a shared Instance whose CreateInstance builds a comparer for a given
 * delegate. The static methods take that metaclass as Self and forward to htmlEng.TObjectHelper.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
#region ARGUMENTS
using htmlEng = Borland.Delphi;
#endregion

namespace SortComparers
{

    using htmlServicesIntf = Borland.Delphi;
    using atozCodegenerator = Borland.Vcl.Units;
    using scalerobots = Borland.Vcl;
    #region TListSortCompare
    /// <summary>
    /// TListSortCompare implementation
    /// </summary>
    internal partial class SortComparer : IComparer
    {
        #region Global
        static SortComparer()
        {
            // Runs the static initializer of atozCodegenerator.Classes ahead of any SortComparer
            // use. Repeated calls have no further effect once that initializer has completed.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(atozCodegenerator.Classes).TypeHandle);

        }
        #endregion
        #region Constructors
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public SortComparer(scalerobots.TListSortCompare AOnSortCompare)
            : base()
        {
            // The delegate is stored without a null check. A null value is accepted here and only
            // fails, with NullReferenceException, when Compare invokes it.
            compare = AOnSortCompare;
        }
        #endregion
        #region Fields
        internal scalerobots.TListSortCompare compare;
        #endregion

        #region Methods
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public int Compare(object Item1, object Item2)
        {
            // Sorting code reads this result by IComparer's convention: negative when Item1 sorts
            // before Item2, zero when they are equal, positive otherwise. For example, a delegate
            // returning Item1 minus Item2 for integers gives -2 for (3, 5), so 3 is placed first.
            // No item is checked or converted, so null or mixed items reach the delegate as they
            // are.
            return compare(Item1, Item2);
        }
        #endregion
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public  void Free()
        {
            htmlEng.TObjectHelper.Free(this);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [return: htmlEng.TAliasType(typeof(htmlEng.ComponentClassType))]
        public new  htmlEng.ComponentClassType ClassType()
        {
            return htmlEng.TObjectHelper.ClassType(this);
        }
        #region static Methods
        /// <summary>
        /// Takes the metaclass object as Self instead of a comparer, so it answers class-level
        /// questions without an instance.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  string ClassName(SortComparerMeta Self)
        {
            return htmlEng.TObjectHelper.ClassName(Self);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  bool ClassNameIs(SortComparerMeta Self, [System.Runtime.InteropServices.In] string Name)
        {
            return htmlEng.TObjectHelper.ClassNameIs(Self, Name);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        [return: htmlEng.TAliasType(typeof(htmlEng.ComponentClassType))]
        public static  htmlEng.ComponentClassType ClassParent(SortComparerMeta Self)
        {
            return htmlEng.TObjectHelper.ClassParent(Self);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  System.Type ClassInfo(SortComparerMeta Self)
        {
            return htmlEng.TObjectHelper.ClassInfo(Self);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  bool InheritsFrom(SortComparerMeta Self, htmlEng.ComponentClassType AClass)
        {
            return htmlEng.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  System.Reflection.MemberInfo MethodAddress(SortComparerMeta Self, [System.Runtime.InteropServices.In] string AName)
        {
            return htmlEng.TObjectHelper.MethodAddress(Self, AName);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  string MethodName(SortComparerMeta Self, System.Reflection.MemberInfo ACode)
        {
            return htmlEng.TObjectHelper.MethodName(Self, ACode);
        }
        #endregion
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return htmlEng.TObjectHelper.FieldAddress(this, AName);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            htmlEng.TObjectHelper.Dispatch(this, ref Message);
        }
    }

    /// <summary>
    /// TListSortCompare ClassReference
    /// </summary>
    internal partial class SortComparer
    {
        #region Classes
        #region SortComparerMeta Class
        /// <summary>
        /// SortComparerMeta Class
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class SortComparerMeta : htmlEng.ComponentClassType
        {
            #region Global
            static SortComparerMeta()
            {
                // Instance is assigned before SortComparer's static constructor is forced to run,
                // which keeps the shared metaclass available during that initializer.
                Instance = new SortComparerMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortComparer).TypeHandle);
            }
            #endregion
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public SortComparerMeta()
                : base()
            {
                // Ties this metaclass to the SortComparer runtime type. Unlike FilerErrorMeta, it
                // sets no parent class reference.
                FInstanceTypeHandle = typeof(SortComparer).TypeHandle;
            }
            public static SortComparerMeta Instance;
            #region Methods
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(scalerobots.TListSortCompare AOnSortCompare)
            {
                // Every call builds a separate comparer bound to AOnSortCompare; the shared
                // Instance itself holds no delegate.
                return new SortComparer(AOnSortCompare);
            }
            #endregion
        }
        #endregion
        #endregion
    }
    #endregion
}
