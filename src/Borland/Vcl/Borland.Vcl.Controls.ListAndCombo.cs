using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Bootstrap;
using Interop;

namespace Borland.Vcl
{
    [TUnitName("Borland.Vcl.Controls")]
    public abstract class TCustomListControl : TWinControl
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ListControlClassInfo : ControlFactory
        {
            public static ListControlClassInfo ListControlClassInstance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ListControlClassInfo()
            {
                RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TCustomListControl).TypeHandle;
                // FClassParent links this metaclass to its parent's, which gives the class chain
                // its next step upward.
                FClassParent = ControlFactory.Instance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ListControlClassInfo()
            {
                RuntimeInitializer.Initialize();
                // The single metaclass instance is assigned before the outer type's class
                // constructor runs. It therefore already exists if that code asks for it.
                TCustomListControl.ListControlClassInfo.ListControlClassInstance = new TCustomListControl.ListControlClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TCustomListControl).TypeHandle);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(Component AOwner)
            {
                // TCustomListControl is abstract, so its metaclass cannot create an instance and
                // returns null.
                return null;
            }
        }

        protected internal abstract int GetItemIndex();
        protected internal abstract void SetItemIndex([In] int Value);
        public abstract void AddItem(string Item, object AObject);
        public abstract void Clear();
        public abstract void ClearSelection();
        public abstract void CopySelection(TCustomListControl Destination);
        public abstract void DeleteSelected();
        public abstract int GetCount();
        public abstract void SelectAll();
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void MoveSelection(TCustomListControl Destination)
        {
            // The copy runs first because deleting first would leave no selection to copy.
            CopySelection(Destination);
            DeleteSelected();
        }
        [Browsable(false)]
        public int ItemIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int A_1;
                A_1 = (GetItemIndex());
                return A_1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetItemIndex(value);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCustomListControl()
        {
            RuntimeInitializer.Initialize();
            // The unit's class constructor runs first, so unit-level state is set before any
            // member of this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCustomListControl(Component AOwner)
            : base(AOwner)
        {
            RuntimeInitializer.Initialize();
        }
    }
    [TUnitName("Borland.Vcl.StdCtrls")]
    public class TComboChildren
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ComboChildrenClassInfo : ComponentClassType
        {
            public static ComboChildrenClassInfo ComboChildrenClassInstance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ComboChildrenClassInfo()
            {
                RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TComboChildren).TypeHandle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ComboChildrenClassInfo()
            {
                RuntimeInitializer.Initialize();
                // The metaclass instance is assigned before the TComboChildren class constructor
                // runs, in the same order as the other metaclasses.
                TComboChildren.ComboChildrenClassInfo.ComboChildrenClassInstance = new TComboChildren.ComboChildrenClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TComboChildren).TypeHandle);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                // TComboChildren is concrete, so its metaclass can build a fresh instance with no
                // arguments.
                return new TComboChildren();
            }
        }

        internal TFNWndProc EditWndProc;
        internal TFNWndProc ListWndProc;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static string ClassName(ComboChildrenClassInfo Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(ComboChildrenClassInfo Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(ComboChildrenClassInfo Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static Type ClassInfo(ComboChildrenClassInfo Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(ComboChildrenClassInfo Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(ComboChildrenClassInfo Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static string MethodName(ComboChildrenClassInfo Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TComboChildren()
        {
            RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TComboChildren()
        {
            RuntimeInitializer.Initialize();
        }
    }
    [TUnitName("Borland.Vcl.StdCtrls")]
    public abstract class TCustomComboBoxStrings : TStrings, IDisposable
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ComboBoxStringsClassInfo : StringsClassInfo
        {
            public static ComboBoxStringsClassInfo ComboBoxStringsClassInstance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ComboBoxStringsClassInfo()
            {
                RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TCustomComboBoxStrings).TypeHandle;
                // The parent link points at the strings metaclass, matching the TStrings base
                // class.
                FClassParent = StringsClassInfo.StringsClassInstance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ComboBoxStringsClassInfo()
            {
                RuntimeInitializer.Initialize();
                TCustomComboBoxStrings.ComboBoxStringsClassInfo.ComboBoxStringsClassInstance = new TCustomComboBoxStrings.ComboBoxStringsClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TCustomComboBoxStrings).TypeHandle);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance()
            {
                // TCustomComboBoxStrings is abstract, so no instance can be created here and null
                // is returned.
                return null;
            }
        }

        /// <summary>
        /// These values must match the Win32 message numbers, because the native control acts only
        /// on those.
        /// </summary>
        private const uint WM_SETREDRAW = 11;
        private const uint CB_DELETESTRING = 324;
        private const uint CB_GETCOUNT = 326;
        private const uint CB_GETLBTEXT = 328;
        private const uint CB_GETLBTEXTLEN = 329;
        private const uint CB_RESETCONTENT = 331;
        private const uint CB_GETITEMDATA = 336;
        private const uint CB_SETITEMDATA = 337;
        private const uint CB_FINDSTRINGEXACT = 344;

        internal TCustomCombo FComboBox;
        /// <summary>
        /// Keys are the int values stored as native item data. Values are boxed GCHandles.
        /// </summary>
        internal System.Collections.Hashtable FObjectHandles;
        protected internal bool Disposed_;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int GetCount()
        {
            int A_1;
            // The count is read from the native control on every call, so it reflects the window's
            // list and not any cached value.
            A_1 = (int)NativeMethods.SendMessage(this.ComboBox.Handle, CB_GETCOUNT, IntPtr.Zero, IntPtr.Zero);
            return A_1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string Get(int Index)
        {
            int A_2;
            A_2 = (int)NativeMethods.SendMessage(this.ComboBox.Handle, CB_GETLBTEXTLEN, (IntPtr)Index, IntPtr.Zero);
            string A_0 = default(string);
            // CB_GETLBTEXTLEN returns CB_ERR (-1) for an invalid index. That case and a zero
            // length both return an empty string instead of raising an error.
            if ((A_2 != -1) && (A_2 > 0))
            {
                Borland.Vcl.Units.Messages.SendGetTextMessage(this.ComboBox.Handle, CB_GETLBTEXT, (IntPtr)Index, ref A_0, A_2, false);
            }
            else
            {
                A_0 = ((A_0 == null) ? string.Empty : A_0);
                // The length test is never true for a non-negative length, so this branch always
                // yields an empty string.
                A_0 = (((0) > (A_0.Length))) ? A_0.PadRight(0) : A_0.Substring(0, 0);
            }
            return A_0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override object GetObject(int Index)
        {
            int A_1;
            A_1 = (int)NativeMethods.SendMessage(this.ComboBox.Handle, CB_GETITEMDATA, (IntPtr)Index, IntPtr.Zero);
            // CB_GETITEMDATA returns CB_ERR (-1) for a bad index. The error is raised only when
            // the list is empty or the index falls outside the tested range.
            if (A_1 == -1)
                if (this.Count == 0 || Index < 0 || Index > this.Count)
                    this.Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), global::Strings.ResourceStrings.ResolveString(627346)), Index);
            object obj;
            // Zero is the "no object" marker, so an item added without an object reads back as
            // null.
            if (A_1 != 0)
            {
                // Item data read here must have been written by PutObject. A value missing from
                // the table yields null, and unboxing null to GCHandle throws
                // NullReferenceException.
                GCHandle A_3 = (GCHandle)this.FObjectHandles[A_1];
                obj = A_3.Target;
            }
            else
            {
                obj = null;
            }
            return obj;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void PutObject(int Index, object AObject)
        {
            int A_2;
            A_2 = (int)NativeMethods.SendMessage(this.ComboBox.Handle, CB_GETITEMDATA, (IntPtr)Index, IntPtr.Zero);
            // Zero item data means no object was attached, so there is nothing to free. Without
            // this release, replacing an object would leak its handle.
            if (A_2 != 0)
            {
                GCHandle A_4 = (GCHandle)this.FObjectHandles[A_2];
                if (A_4.IsAllocated)
                    A_4.Free();
                this.FObjectHandles.Remove(A_2);
            }
            // GCHandle.Alloc keeps AObject reachable while only native item data refers to it, and
            // the garbage collector cannot see native item data. A null AObject still gets a
            // handle, and its Target is null.
            GCHandle A_1 = GCHandle.Alloc(AObject);
            // Hashtable.Add throws if the key is already present, so any handle stored for this
            // index is freed and removed first.
            this.FObjectHandles.Add(A_1.GetHashCode(), A_1);
            // The native item data holds only this table key, never the object itself. GetObject,
            // Delete and Clear all depend on that key to find the handle and free it.
            NativeMethods.SendMessage(this.ComboBox.Handle, CB_SETITEMDATA, (IntPtr)Index, (IntPtr)A_1.GetHashCode());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetUpdateState(bool Updating)
        {
            // WM_SETREDRAW with wParam 0 stops the control repainting while a batch of changes
            // runs. Passing 1 turns repainting back on.
            NativeMethods.SendMessage(this.ComboBox.Handle, WM_SETREDRAW, (IntPtr)(Updating ? 0 : 1), IntPtr.Zero);
            if (!Updating)
            {
                // Changes made while redraw was off were never painted, so the control is
                // repainted once here.
                this.ComboBox.Refresh();
            }
        }
        protected internal TCustomCombo ComboBox
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TCustomCombo A_2;
                A_2 = (this.FComboBox);
                return A_2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.FComboBox = value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCustomComboBoxStrings()
        {
            RuntimeInitializer.Initialize();
            // This must be a GcHandleHashtable and not a plain Hashtable. With a plain Hashtable,
            // Clear and Dispose would drop entries without freeing their handles.
            this.FObjectHandles = new GcHandleCollections.GcHandleHashtable();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // Repeated calls do nothing, so the table clear frees each handle only once.
            if (this.Disposed_ == false)
            {
                this.FObjectHandles.Clear();
                GC.SuppressFinalize(this.FObjectHandles);
                this.Disposed_ = true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Clear()
        {
            // CB_RESETCONTENT empties the edit text as well as the list, so the text is saved here
            // and written back after the reset.
            string A_2 = this.ComboBox.Text;
            NativeMethods.SendMessage(this.ComboBox.Handle, CB_RESETCONTENT, IntPtr.Zero, IntPtr.Zero);
            // The native item data is already gone, so every key is unreachable. This Clear frees
            // all the handles before dropping the entries.
            this.FObjectHandles.Clear();
            this.ComboBox.Text = A_2;
            (this.ComboBox).Update();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Delete(int Index)
        {
            int A_3 = (int)NativeMethods.SendMessage(this.ComboBox.Handle, CB_GETITEMDATA, (IntPtr)Index, IntPtr.Zero);
            // CB_ERR (-1) for a bad index and zero for no attached object both skip the lookup.
            if (A_3 > 0)
            {
                GCHandle A_4 = (GCHandle)this.FObjectHandles[A_3];
                if (A_4.IsAllocated)
                {
                    A_4.Free();
                }
                this.FObjectHandles.Remove(A_3);
            }
            // The handle is released before the string is removed because after CB_DELETESTRING
            // the same index names the following item.
            NativeMethods.SendMessage(this.ComboBox.Handle, CB_DELETESTRING, (IntPtr)Index, IntPtr.Zero);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int IndexOf([In] string S)
        {
            int A_2;
            // A start index of -1 searches the whole list from the top. The result is CB_ERR (-1)
            // when no item matches, and the comparison ignores case.
            A_2 = (int)(Borland.Vcl.Units.Messages.SendTextMessage(this.ComboBox.Handle, CB_FINDSTRINGEXACT, (IntPtr)(-1), S));
            return A_2;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCustomComboBoxStrings()
        {
            RuntimeInitializer.Initialize();
            // The StdCtrls unit is initialised before any combo string list is used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        }
    }
}

namespace GcHandleCollections
{
    internal sealed class GcHandleHashtable : System.Collections.Hashtable
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class GcHandleHashtableClassInfo : Borland.Delphi.ComponentClassType
        {
            public static GcHandleHashtableClassInfo GcHandleHashtableClassInstance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GcHandleHashtableClassInfo()
            {
                RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(GcHandleHashtable).TypeHandle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static GcHandleHashtableClassInfo()
            {
                RuntimeInitializer.Initialize();
                // The metaclass instance is created before the table type's own class constructor
                // runs.
                GcHandleCollections.GcHandleHashtable.GcHandleHashtableClassInfo.GcHandleHashtableClassInstance = new GcHandleCollections.GcHandleHashtable.GcHandleHashtableClassInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GcHandleCollections.GcHandleHashtable).TypeHandle);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                // Each overload forwards straight to the matching Hashtable constructor, so
                // capacity, load factor and comparer rules are those of Hashtable.
                return new GcHandleHashtable();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(int AInitialCapacity)
            {
                return new GcHandleHashtable(AInitialCapacity);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(int AInitialCapacity, float ALoadFactor)
            {
                return new GcHandleHashtable(AInitialCapacity, ALoadFactor);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(int AInitialCapacity, float ALoadFactor, System.Collections.IHashCodeProvider AHashProvider, System.Collections.IComparer AComparer)
            {
                return new GcHandleHashtable(AInitialCapacity, ALoadFactor, AHashProvider, AComparer);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(int AInitialCapacity, float ALoadFactor, System.Collections.IEqualityComparer AComparer)
            {
                return new GcHandleHashtable(AInitialCapacity, ALoadFactor, AComparer);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(System.Collections.IHashCodeProvider AHashProvider, System.Collections.IComparer AComparer)
            {
                return new GcHandleHashtable(AHashProvider, AComparer);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(System.Collections.IEqualityComparer AComparer)
            {
                return new GcHandleHashtable(AComparer);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(int AInitialCapacity, System.Collections.IHashCodeProvider AHashProvider, System.Collections.IComparer AComparer)
            {
                return new GcHandleHashtable(AInitialCapacity, AHashProvider, AComparer);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(int AInitialCapacity, System.Collections.IEqualityComparer AComparer)
            {
                return new GcHandleHashtable(AInitialCapacity, AComparer);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(System.Collections.IDictionary Source)
            {
                // Entries copied from Source are used as they are. Clear will try to free them as
                // GCHandles, so Source values must be GCHandles.
                return new GcHandleHashtable(Source);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(System.Collections.IDictionary Source, float ALoadFactor)
            {
                return new GcHandleHashtable(Source, ALoadFactor);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(System.Collections.IDictionary Source, System.Collections.IHashCodeProvider AHashProvider, System.Collections.IComparer AComparer)
            {
                return new GcHandleHashtable(Source, AHashProvider, AComparer);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(System.Collections.IDictionary Source, System.Collections.IEqualityComparer AComparer)
            {
                return new GcHandleHashtable(Source, AComparer);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(System.Collections.IDictionary Source, float ALoadFactor, System.Collections.IHashCodeProvider AHashProvider, System.Collections.IComparer AComparer)
            {
                return new GcHandleHashtable(Source, ALoadFactor, AHashProvider, AComparer);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(System.Collections.IDictionary Source, float ALoadFactor, System.Collections.IEqualityComparer AComparer)
            {
                return new GcHandleHashtable(Source, ALoadFactor, AComparer);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FreeHandles()
        {
            System.Collections.IEnumerator A_1;
            A_1 = (Values.GetEnumerator());
            while (A_1.MoveNext())
            {
                GCHandle A_2 = (GCHandle)A_1.Current;
                // A default GCHandle converts to IntPtr.Zero, and Free on an unallocated handle
                // throws InvalidOperationException, so both cases are skipped.
                if (((IntPtr)A_2 != IntPtr.Zero) && (A_2.IsAllocated))
                {
                    A_2.Free();
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Clear()
        {
            // Handles must be freed before base.Clear, because that call removes the entries and
            // with them the only references to the handles.
            this.FreeHandles();
            base.Clear();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GcHandleHashtable()
        {
            RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable()
        {
            RuntimeInitializer.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable(int AInitialCapacity)
            : base(AInitialCapacity)
        {
            RuntimeInitializer.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable(int AInitialCapacity, float ALoadFactor)
            : base(AInitialCapacity, ALoadFactor)
        {
            RuntimeInitializer.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable(int AInitialCapacity, float ALoadFactor, System.Collections.IHashCodeProvider AHashProvider, System.Collections.IComparer AComparer)
            : base(AInitialCapacity, ALoadFactor, AHashProvider, AComparer)
        {
            RuntimeInitializer.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable(int AInitialCapacity, float ALoadFactor, System.Collections.IEqualityComparer AComparer)
            : base(AInitialCapacity, ALoadFactor, AComparer)
        {
            RuntimeInitializer.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable(System.Collections.IHashCodeProvider AHashProvider, System.Collections.IComparer AComparer)
            : base(AHashProvider, AComparer)
        {
            RuntimeInitializer.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable(System.Collections.IEqualityComparer AComparer)
            : base(AComparer)
        {
            RuntimeInitializer.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable(int AInitialCapacity, System.Collections.IHashCodeProvider AHashProvider, System.Collections.IComparer AComparer)
            : base(AInitialCapacity, AHashProvider, AComparer)
        {
            RuntimeInitializer.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable(int AInitialCapacity, System.Collections.IEqualityComparer AComparer)
            : base(AInitialCapacity, AComparer)
        {
            RuntimeInitializer.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable(System.Collections.IDictionary Source)
            : base(Source)
        {
            RuntimeInitializer.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable(System.Collections.IDictionary Source, float ALoadFactor)
            : base(Source, ALoadFactor)
        {
            RuntimeInitializer.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable(System.Collections.IDictionary Source, System.Collections.IHashCodeProvider AHashProvider, System.Collections.IComparer AComparer)
            : base(Source, AHashProvider, AComparer)
        {
            RuntimeInitializer.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable(System.Collections.IDictionary Source, System.Collections.IEqualityComparer AComparer)
            : base(Source, AComparer)
        {
            RuntimeInitializer.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable(System.Collections.IDictionary Source, float ALoadFactor, System.Collections.IHashCodeProvider AHashProvider, System.Collections.IComparer AComparer)
            : base(Source, ALoadFactor, AHashProvider, AComparer)
        {
            RuntimeInitializer.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcHandleHashtable(System.Collections.IDictionary Source, float ALoadFactor, System.Collections.IEqualityComparer AComparer)
            : base(Source, ALoadFactor, AComparer)
        {
            RuntimeInitializer.Initialize();
        }
    }
}

namespace ControlStyleTables
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct StyleFlagTables
    {
        internal static readonly int[] AlignmentFlags;
        internal static readonly int[] ScrollFlags;
        internal static readonly int[] ListStyleFlags;
        internal static readonly int[] ComboStyleFlags;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static StyleFlagTables()
        {
            RuntimeInitializer.Initialize();
            // The unit's class constructor runs before the tables are filled.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            ControlStyleTables.StyleFlagTables.AlignmentFlags = new int[] { 0, 8, 4, 0 };
            ControlStyleTables.StyleFlagTables.ScrollFlags = new int[] { 0, 2, 1, 0 };
            ControlStyleTables.StyleFlagTables.ListStyleFlags = new int[] { 0, 0, 4096, 16384 };
            ControlStyleTables.StyleFlagTables.ComboStyleFlags = new int[] { 32768, 0 };
        }
    }
}
