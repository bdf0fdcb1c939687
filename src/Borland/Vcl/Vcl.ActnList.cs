/*
 * TActionList is a concrete subclass of TCustomActionList that adds no state of its own. It
 * republishes the inherited Images and State properties, and the OnChange, OnExecute,
 * OnStateChange and OnUpdate events with matching get_/set_ methods, and every accessor hands
 * straight to the base class. A nested factory builds new lists for a given owner and links itself
 * to the base class's factory. Static constructors make sure the ActnList unit type's class
 * constructor has run before this type or its factory is used.
 */
namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Vcl.Units;
    
    [Borland.Delphi.TUnitName("Borland.Vcl.ActnList")]
    public class TActionList : Borland.Vcl.TCustomActionList
    {
        
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ActionListFactory : Borland.Vcl.TCustomActionList.ActionListFactory
        {
            /// <summary>
            /// Shared factory singleton, built when the nested type initializes; its constructor
            /// records the TActionList type handle and the parent factory.
            /// </summary>
            public static TActionList.ActionListFactory Instance106 = new TActionList.ActionListFactory();
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ActionListFactory()
            {
                this.FInstanceTypeHandle = typeof(TActionList).TypeHandle;
                // Links this factory to the base class's factory singleton, so each factory refers
                // to the one for its parent class.
                this.FClassParent = Borland.Vcl.TCustomActionList.ActionListFactory.Instance;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ActionListFactory()
            {
                // Forcing TActionList's class constructor here also runs the ActnList unit
                // initializer it triggers, before the factory creates anything.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                    typeof(TActionList).TypeHandle);
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
            {
                // Each call returns a new list owned by AOwner, typed as Object to match the base
                // factory signature.
                return new TActionList(AOwner);
            }
        }
        
        /// <summary>
        /// Redeclared with new only to carry Browsable(true); reads and writes go to base.Images,
        /// so behaviour matches the inherited property.
        /// </summary>
        [Browsable(true)]
        public new TCustomImageList Images
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Images;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Images = value;
            }
        }
        
        [Browsable(true)]
        [DefaultValue((short) 0)]
        public new TActionListState State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.State;
            }
            [param: In]
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.State = value;
            }
        }
        
        /// <summary>
        /// Synchronized locks the instance for the call, as it does for every event accessor and
        /// get_/set_ method below.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public TNotifyEvent get_OnChange()
        {
            return base.get_OnChange();
        }
        
        /// <summary>
        /// The new event hides the inherited one, but add and remove forward to base, so handlers
        /// attached through either type share one base store.
        /// </summary>
        public new event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add
            {
                base.OnChange += value;
            }
            
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            remove
            {
                base.OnChange -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public void set_OnChange(TNotifyEvent Value)
        {
            base.set_OnChange(Value);
        }
        
        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public TActionEvent get_OnExecute()
        {
            return base.get_OnExecute();
        }
        
        /// <summary>
        /// Same forwarding pattern as OnChange, for the TActionEvent-typed execute handler.
        /// </summary>
        public new event TActionEvent OnExecute
        {
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add
            {
                base.OnExecute += value;
            }
            
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            remove
            {
                base.OnExecute -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public void set_OnExecute(TActionEvent Value)
        {
            base.set_OnExecute(Value);
        }
        
        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public TNotifyEvent get_OnStateChange()
        {
            return base.get_OnStateChange();
        }
        
        /// <summary>
        /// Same forwarding pattern as OnChange; only the event being wrapped differs.
        /// </summary>
        public new event TNotifyEvent OnStateChange
        {
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add
            {
                base.OnStateChange += value;
            }
            
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            remove
            {
                base.OnStateChange -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public void set_OnStateChange(TNotifyEvent Value)
        {
            base.set_OnStateChange(Value);
        }
        
        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public TActionEvent get_OnUpdate()
        {
            return base.get_OnUpdate();
        }
        
        /// <summary>
        /// Same forwarding pattern as OnExecute, applied to the update handler.
        /// </summary>
        public new event TActionEvent OnUpdate
        {
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add
            {
                base.OnUpdate += value;
            }
            
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            remove
            {
                base.OnUpdate -= value;
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public void set_OnUpdate(TActionEvent Value)
        {
            base.set_OnUpdate(Value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TActionList()
        {
            // Runs the ActnList unit type's class constructor before any TActionList member, so
            // that unit's static setup is complete first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                typeof(Borland.Vcl.Units.ActnList).TypeHandle);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TActionList(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
    }
}
