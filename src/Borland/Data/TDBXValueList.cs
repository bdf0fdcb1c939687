using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Data
{
    /// <summary>
    /// Ordered list of value descriptors indexed by ordinal. The name lookup remembers its last
    /// match to use as a starting hint.
    /// </summary>
    [TUnitName("Borland.Data.DBXCommon")]
    [DefaultMember("Values")]
    public class TDBXValueList : IDisposable
    {
        internal TDBXValueType[] FValues;
        internal int FValueHint;
        protected internal bool Disposed_;

        /// <summary>
        /// Checks ordinals from StartOrdinal up to, but not including, EndOrdinal. Names are
        /// compared case-insensitively. A match becomes the new hint; no match, or an empty range,
        /// gives -1.
        /// </summary>
        private int FindOrdinal([In] string Name, int StartOrdinal, int EndOrdinal) {
            int i;
            
            int temp_0;
            int temp_1;
            temp_0 = StartOrdinal;
            temp_1 = EndOrdinal - 1;
            for (i = temp_0; i <= temp_1; i++)
            {
                if (Borland.Vcl.Units.SysUtils.WideCompareText(GetValue(i).Name, Name) == 0)
                {
                    this.FValueHint = i;
                    return i;
                }
            }
            return -1;
        }

        internal TDBXValueType GetItem([In] int Index) {
            return this.FValues[Index];
        }

        internal virtual int GetOrdinal([In] string Name) {
            // Scans from the hint to the end, then wraps to the entries before the hint. With 5
            // entries and hint 3, it tries 3 and 4, then 0 to 2.
            var Temp_0 = this.FindOrdinal(Name, this.FValueHint, GetCount());
            int result = Temp_0;
            // With a hint of 0 the first scan already covered every entry.
            if (result < 0 && this.FValueHint > 0)
                result = FindOrdinal(Name, 0, Math.Min(this.FValueHint, GetCount()));
            return result;
        }

        /// <summary>
        /// Builds a new array of NewLength and copies the leading entries that fit. Extra slots
        /// stay null, and a negative length gives an empty array.
        /// </summary>
        private static TDBXValueType[] SetLength(TDBXValueType[] Values, int NewLength) {
            TDBXValueType[] result = new TDBXValueType[(NewLength < 0) ? 0 : NewLength];
            if ((NewLength > 0) && Values != null)
            {
                int copyCount = Values.Length;
                if (copyCount > NewLength)
                    copyCount = NewLength;
                if (copyCount > 0)
                    Array.Copy(Values, result, copyCount);
            }
            return result;
        }

        /// <summary>
        /// Frees the entries past NewCount before cutting the array. Growing leaves the new slots
        /// null.
        /// </summary>
        internal void SetCount(int NewCount) {
            int i;
            int lastIndex;
            TDBXValueType[] oldValues;
            if (this.FValues != null)
            {
                oldValues = this.FValues;
                lastIndex = oldValues.Length - 1;
                for (i = NewCount; i <= lastIndex; i++)
                    FValues[i].Free();
            }
            this.FValues = SetLength(this.FValues, NewCount);
        }

        internal int CountItems() {
            var Temp_0 = this.FValues;
            return Temp_0 != null ? Temp_0.Length : 0;
        }

        /// <summary>
        /// Sets Value.Ordinal to the entry's index in the list.
        /// </summary>
        internal void Add(TDBXValueType Value) {
            int count = CountItems();
            Value.Ordinal = count;
            this.FValues = SetLength(this.FValues, count + 1);
            this.FValues[count] = Value;
        }

        /// <summary>
        /// Index may equal the count, which appends. Entries from Index onward shift up one place.
        /// </summary>
        internal void Insert(int Index, TDBXValueType Value) {
            int count = CountItems();
            if (Index < 0 || Index > count)
                throw new ERangeError("");
            this.FValues = SetLength(this.FValues, count + 1);
            for (int i = count; i > Index; i--)
            {
                this.FValues[i] = this.FValues[i - 1];
                this.FValues[i].Ordinal = i;
            }
            Value.Ordinal = Index;
            this.FValues[Index] = Value;
        }

        /// <summary>
        /// The entry must sit at its recorded ordinal. Otherwise an assertion failure is raised
        /// before anything is removed.
        /// </summary>
        internal void Remove(TDBXValueType Value) {
            if (!object.Equals(Value, this.FValues[Value.Ordinal]))
                Borland.Delphi.Units.System.RaiseAssertionFailed(Strings.ResourceStrings.ResolveString(72458), Strings.ResourceStrings.ResolveString(72496), 5980);
            RemoveAt(Value.Ordinal);
        }

        /// <summary>
        /// Shifts later entries down one place and drops the last slot. The removed entry is not
        /// freed.
        /// </summary>
        internal void RemoveAt(int Index) {
            int count = CountItems();
            if (Index < 0 || Index >= count)
                throw new ERangeError("");
            for (int i = Index + 1; i < count; i++)
            {
                this.FValues[i - 1] = this.FValues[i];
                this.FValues[i - 1].Ordinal = i - 1;
            }
            this.FValues = SetLength(this.FValues, count - 1);
        }

        /// <summary>
        /// Overwrites the slot without freeing the old entry.
        /// </summary>
        internal void SetValue(int Ordinal, TDBXValueType Value) {
            Value.Ordinal = Ordinal;
            this.FValues[Ordinal] = Value;
        }

        /// <summary>
        /// Frees every entry and leaves an empty, non-null array.
        /// </summary>
        internal void Clear() {
            int i;
            int lastIndex = CountItems() - 1;
            for (i = 0; i <= lastIndex; i++)
                this.FValues[i].Free();
            this.FValues = SetLength(this.FValues, 0);
        }

        internal int GetCount() {
            return CountItems();
        }

        internal TDBXValueType GetValue([In] int Ordinal) {
            return GetItem(Ordinal);
        }

        /// <summary>
        /// Only the first call does any work. Clear runs before the array is dropped so the entries
        /// get freed.
        /// </summary>
        public virtual void Dispose() {
            if (!Disposed_)
            {
                Clear();
                this.FValues = null;
                this.Disposed_ = true;
            }
        }

        public void Free() {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType() {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4)]
        public static string ClassName(ValueListMetaclass Self) {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4)]
        public static bool ClassNameIs(ValueListMetaclass Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(ValueListMetaclass Self) {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4)]
        public static Type ClassInfo(ValueListMetaclass Self) {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4)]
        public static bool InheritsFrom(ValueListMetaclass Self, ComponentClassType AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4)]
        public static MemberInfo MethodAddress(ValueListMetaclass Self, [In] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4)]
        public static string MethodName(ValueListMetaclass Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Initialises the runtime and the DBXCommon unit before this type is used.
        /// </summary>
        static TDBXValueList() {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }

        public TDBXValueList() {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        /// <summary>
        /// Class reference for TDBXValueList. Its shared Instance is created when this type is
        /// first touched.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ValueListMetaclass : ComponentClassType
        {
            public static ValueListMetaclass Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ValueListMetaclass():base(){
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(Borland.Data.TDBXValueList).TypeHandle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ValueListMetaclass() {
                Bootstrap.RuntimeInitializer.Initialize();
                Instance = new Borland.Data.TDBXValueList.ValueListMetaclass();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXValueList).TypeHandle);
            }
            public virtual object CreateInstance() {
                return new TDBXValueList();
            }
        }
    }
}
