/*
 * Defines an action that can belong to an action list, together with a metaclass factory that
 * creates it. Execute and Update ask the owning list first, then the application, then the base
 * class, and finally fall back to the application's DispatchAction. Membership goes through the
 * ActionList property, which hands off to the list's AddAction and RemoveAction. Index moves the
 * action within the list's ActionItems, and a Category change notifies the list. During streaming
 * the list link comes from the reader's parent, because SetParentComponent does nothing while the
 * component is loading.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace Borland.Vcl {
    [Borland.Delphi.TUnitName("Borland.Vcl.ActnList")]
    public class TContainedAction : TBasicAction
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TContainedAction(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        
        /// <summary>
        /// Backing value for Category; in this class only SetCategory writes it.
        /// </summary>
        internal string categoryName;
        
        /// <summary>
        /// The ActionList getter reads this field, but nothing in this class assigns it. What
        /// ActionList returns after a change therefore depends on what AddAction and RemoveAction
        /// do.
        /// </summary>
        internal TCustomActionList parentActionList;
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class ContainedActionFactory : TBasicAction.ActionClassType
        {
            static ContainedActionFactory()
            {
                // The singleton is stored before TContainedAction's static constructor is forced
                // to run, since that constructor passes Instance142 to GroupDescendentsWith.
                Instance142 = new TContainedAction.ContainedActionFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TContainedAction).TypeHandle);
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ContainedActionFactory()
            {
                FInstanceTypeHandle = typeof(TContainedAction).TypeHandle;
                // Chains this metaclass to TBasicAction's metaclass instance, mirroring the class
                // inheritance.
                FClassParent = TBasicAction.ActionClassType.Instance;
            }
            
            public static TContainedAction.ContainedActionFactory Instance142;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
            {
                System.Object ReturnValue;
                // Creates a fresh TContainedAction with the given owner, returned as a plain
                // object.
                ReturnValue = new TContainedAction(AOwner);
                return ReturnValue;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TContainedAction()
        {
            // Forces the ActnList unit's static initialisation before the class is grouped.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
            // Groups this class's metaclass with the control metaclass.
            Borland.Vcl.Units.Classes.GroupDescendentsWith(TContainedAction.ContainedActionFactory.Instance142, TControl.ControlMetaclass.Instance);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void ReadState(Borland.Vcl.TReader Reader)
        {
            base.ReadState(Reader);
            // Loading path for the list link: if the reader's parent is not an action list,
            // ActionList is left unchanged.
            if (Reader.Parent is TCustomActionList)
                ActionList = (Reader.Parent as TCustomActionList);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void Change()
        {
            base.Change();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // Disposed_ makes a second Dispose a no-op, so the action is removed from its list and
            // the base disposed at most once.
            if ( ! Disposed_)
            {
                // Leaves the list before base disposal runs, while ActionList can still be read.
                if (ActionList != null)
                    ActionList.RemoveAction(this);
                
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Execute()
        {
            bool Result;
            // Short-circuit order: list, then Application.ExecuteAction, then base.Execute; the
            // first handler returning true stops the chain. With no list, the chain starts at the
            // application.
            if ( ! ( ((ActionList != null) && ActionList.ExecuteAction(this)) || (Borland.Vcl.Units.Forms.Application.ExecuteAction(this) || base.Execute()) ) )
                Result = false;
            else
                Result = true;
            // Last resort when nobody handled the action: DispatchAction with true as its first
            // argument, whose result becomes the return value.
            if (! Result && (Borland.Vcl.Units.Forms.Application != null))
                Result = Borland.Vcl.Units.Forms.Application.DispatchAction(true, this, false);
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand,Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
        public override System.ComponentModel.Component GetParentComponent()
        {
            System.ComponentModel.Component ReturnValue;
            // The owning list, when present, is reported as the streaming parent.
            if (ActionList != null)
                ReturnValue = ActionList;
            else
                ReturnValue = base.GetParentComponent();
            return ReturnValue;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool HasParent()
        {
            bool ReturnValue;
            // Having a list is enough to report a parent, without consulting the base class.
            if (ActionList != null)
                ReturnValue = true;
            else
                ReturnValue = base.HasParent();
            return ReturnValue;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetParentComponent(System.ComponentModel.Component AParent)
        {
            // Ignored while csLoading is set; during loading ReadState makes the link instead.
            // Non-list parents are ignored.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
                if (AParent is TCustomActionList)
                    ActionList = (AParent as TCustomActionList);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Update()
        {
            bool Result;
            // Same chain as Execute, using the update calls, and DispatchAction gets false as its
            // first argument.
            if ( ! ( ((ActionList != null) && ActionList.UpdateAction(this)) || (Borland.Vcl.Units.Forms.Application.UpdateAction(this) || base.Update()) ) )
                Result = false;
            else
                Result = true;
            if (! Result && (Borland.Vcl.Units.Forms.Application != null))
                Result = Borland.Vcl.Units.Forms.Application.DispatchAction(false, this, false);
            return Result;
        }
        
        [System.ComponentModel.Browsable(false)]
        public TCustomActionList ActionList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                TCustomActionList ReturnValue;
                ReturnValue = parentActionList;
                return ReturnValue;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetActionList(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int Index
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int ReturnValue;
                ReturnValue = GetIndex();
                return ReturnValue;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetIndex(value);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_Index()
        {
            bool ReturnValue;
            ReturnValue = false;
            return ReturnValue;
        }
        
        [System.ComponentModel.Browsable(true)]
        public string Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string ReturnValue;
                ReturnValue = categoryName;
                return ReturnValue;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetCategory(value);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_Category()
        {
            bool ReturnValue;
            // IsCategoryStored returns true, so Category is always reported as stored.
            ReturnValue = IsCategoryStored();
            return ReturnValue;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetIndex()
        {
            int Result;
            // -1 means no list; if a list exists, the value is whatever IndexOf returns for this
            // action.
            if (ActionList != null)
                Result = ActionList.ActionItems.IndexOf(this);
            else
                Result = -1;
            return Result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool IsCategoryStored()
        {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetCategory(string Value)
        {
            // The list is notified only when CompareStrings reports a difference; setting an equal
            // value changes nothing and raises no Change.
            if (Borland.Delphi.Units.System.CompareStrings(Value, Category) != 0)
            {
                categoryName = Value;
                if (ActionList != null)
                    ActionList.Change();
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetIndex(int Value)
        {
            int i;
            i = GetIndex();
            // Does nothing when the action has no list or GetIndex returns a negative value.
            if (i >= 0)
            {
                int r;
                r = ActionList.ActionItems.Count;
                // Clamps the target into 0..Count-1. Example: with 5 items, the action at 1 and
                // Value 9, Value becomes 4.
                if (Value < 0)
                    Value = 0;
                if (Value >= r)
                    Value = r-1;
                if (Value != i)
                {
                    // Moves the action by deleting it from its old slot, then inserting at the
                    // clamped index. In the example it ends up last.
                    ActionList.ActionItems.Delete(i);
                    ActionList.ActionItems.Insert(Value, this);
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetActionList(TCustomActionList NewActionList)
        {
            // Assigning the current list again is a no-op. Otherwise the action is removed from
            // the old list before being added to the new one, and null just detaches it.
            if (! System.Object.Equals(NewActionList,ActionList))
            {
                if (ActionList != null)
                    ActionList.RemoveAction(this);
                if (NewActionList != null)
                    NewActionList.AddAction(this);
            }
        }
    }
}
