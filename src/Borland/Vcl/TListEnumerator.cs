/*
 * Walks a TList by index in the pattern of a .NET enumerator: MoveNext advances a cursor and
 * Current returns the item at it. The cursor starts before the first item and each successful
 * MoveNext moves it by one. Count is read afresh on every call, so the enumerator keeps no copy of
 * the items. ListEnumeratorMeta is a class-reference object with a shared Instance that builds
 * enumerators for a given list. The static methods take such a metaclass as Self and forward to
 * htmlEng.TObjectHelper.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
#region ARGUMENTS
using htmlEng = Borland.Delphi;
#endregion

namespace Borland.Vcl
{
    using System.Runtime.CompilerServices;
    using htmlServicesIntf = Borland.Delphi;
    using atozCodegenerator = Borland.Vcl.Units;
    using scalerobots = Borland.Vcl;
    #region TListEnumeratesr
    /// <summary>
    /// TListEnumerator implementation
    /// </summary>
    [htmlEng.TUnitName("Borland.Vcl.Classes")]
    public partial class TListEnumerator
        :
         object
    {
        #region Global
        static TListEnumerator()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(atozCodegenerator.Classes).TypeHandle);

        }
        #endregion
        #region Constructors
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TListEnumerator(scalerobots.TList AList)
            : base()
        {
            // A value of -1 places the cursor before index 0, so the first MoveNext lands on the
            // first item. AList is stored as given, and a null list fails with
            // NullReferenceException on the first MoveNext, when Count is read.
            currentIndex = -1;
            list = AList;
        }
        #endregion
        #region Fields
        internal int currentIndex;
        internal scalerobots.TList list;
        #endregion
        #region Methods
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public object GetCurrent()
        {
            // Only meaningful after MoveNext has returned true; before that the index passed to
            // the list is -1. After MoveNext returns false the cursor stays on the last valid
            // index, so this keeps returning the last item.
            return list[currentIndex];
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public  bool MoveNext()
        {
            // Advances only while a next index exists. With Count = 3 the cursor goes from -1 to
            // 0, 0 to 1 and 1 to 2, returning true each time, and then 2 < 2 is false. An empty
            // list gives -1 < -1, so the first call returns false and the cursor never moves.
            // Items added during the walk are still reached because Count is re-read on each call.
            var _result = currentIndex < list.Count - 1;
            if (_result) currentIndex++;
            return _result;
        }
        #endregion
        #region Properties
        [Browsable(false)]
        public object Current
        {

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {

                // Current is a read-only wrapper over GetCurrent, and Browsable(false) hides it
                // from property browsers.
                return GetCurrent();
            }
        }
        #endregion
        #region Methods
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public new  void Free()
        {
            htmlEng.TObjectHelper.Free(this);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [return: htmlEng.TAliasType(typeof(htmlEng.ComponentClassType))]
        public new  htmlEng.ComponentClassType ClassType()
        {
            return htmlEng.TObjectHelper.ClassType(this);
        }
        #endregion
        #region static Methods
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  string ClassName(ListEnumeratorMeta Self)
        {
            return htmlEng.TObjectHelper.ClassName(Self);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  bool ClassNameIs(ListEnumeratorMeta Self, [System.Runtime.InteropServices.In] string Name)
        {
            return htmlEng.TObjectHelper.ClassNameIs(Self, Name);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        [return: htmlEng.TAliasType(typeof(htmlEng.ComponentClassType))]
        public static  htmlEng.ComponentClassType ClassParent(ListEnumeratorMeta Self)
        {
            return htmlEng.TObjectHelper.ClassParent(Self);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  System.Type ClassInfo(ListEnumeratorMeta Self)
        {
            return htmlEng.TObjectHelper.ClassInfo(Self);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  bool InheritsFrom(ListEnumeratorMeta Self, htmlEng.ComponentClassType AClass)
        {
            return htmlEng.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  System.Reflection.MemberInfo MethodAddress(ListEnumeratorMeta Self, [System.Runtime.InteropServices.In] string AName)
        {
            return htmlEng.TObjectHelper.MethodAddress(Self, AName);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [htmlEng.TMethod(4u)]
        public static  string MethodName(ListEnumeratorMeta Self, System.Reflection.MemberInfo ACode)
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
    /// TListEnumerator ClassReference
    /// </summary>
    public partial class TListEnumerator
    {
        #region Classes
        #region ListEnumeratorMeta Class
        /// <summary>
        /// ListEnumeratorMeta Class
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ListEnumeratorMeta : htmlEng.ComponentClassType
        {
            #region Global
            static ListEnumeratorMeta()
            {
                // Instance is set before TListEnumerator's static constructor is forced to run, so
                // the shared metaclass exists by the time that initializer executes.
                Instance = new ListEnumeratorMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TListEnumerator).TypeHandle);
            }
            #endregion
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public ListEnumeratorMeta()
                : base()
            {
                FInstanceTypeHandle = typeof(TListEnumerator).TypeHandle;
            }
            public static ListEnumeratorMeta Instance;
            #region Methods
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(scalerobots.TList AList)
            {
                // Each call returns a new enumerator positioned before the first item of AList.
                return new TListEnumerator(AList);
            }
            #endregion
        }
        #endregion
        #endregion
    }
    #endregion
}
