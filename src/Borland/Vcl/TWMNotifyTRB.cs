/*
 * Wraps a notification message so that its LParam can be read and written as a tagNMCUSTOMDRAWINFO
 * structure. A nested type-info class keeps one shared instance and builds new wrappers, either
 * empty or around an existing TMessage. Reading copies the structure out of unmanaged memory, so
 * changes to the returned value reach the message only when they are assigned back through
 * NMCustomDraw.
 */
namespace Borland.Vcl
{
    using System.Runtime.InteropServices;

    [Borland.Delphi.TUnitName("Borland.Vcl.CommCtrl")]
    public class TWMNotifyTRB : Borland.Vcl.TWMNotify
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal tagNMCUSTOMDRAWINFO GetNMCustomDraw()
        {
            // The result is a managed copy, and editing its fields does not change the memory that
            // LParam points to.
            return (tagNMCUSTOMDRAWINFO)Marshal.PtrToStructure(this.LParam, typeof(tagNMCUSTOMDRAWINFO));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetNMCustomDraw(tagNMCUSTOMDRAWINFO Value)
        {
            // This overwrites the memory at the original message's LParam, so that pointer must
            // already address a block large enough for the structure. Passing false means the old
            // contents there are not freed first.
            Marshal.StructureToPtr(Value, OriginalMessage.LParam, false);
        }

        [System.ComponentModel.Browsable(false)]
        public tagNMCUSTOMDRAWINFO NMCustomDraw
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.GetNMCustomDraw();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.SetNMCustomDraw(value);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TWMNotifyTRB()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // Makes CommonControls.ClassInitializer's static constructor run, after the runtime
            // initializer, before this class is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CommonControls.ClassInitializer).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TWMNotifyTRB()
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TWMNotifyTRB(TMessage Message) : base(Message)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TWMNotifyTRBInfo : Borland.Vcl.TWMNotify.WMNotifyTypeInfo
        {
            public static Borland.Vcl.TWMNotifyTRB.TWMNotifyTRBInfo SharedInstance;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TWMNotifyTRBInfo()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Links this type info to TWMNotifyTRB and records the TWMNotify type info as its
                // parent.
                FInstanceTypeHandle = typeof(Borland.Vcl.TWMNotifyTRB).TypeHandle;
                FClassParent = Borland.Vcl.TWMNotify.WMNotifyTypeInfo.Instance;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static TWMNotifyTRBInfo()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // SharedInstance is set the first time this nested class is touched. Then
                // TWMNotifyTRB's own static constructor is run, so its initialization follows.
                Borland.Vcl.TWMNotifyTRB.TWMNotifyTRBInfo.SharedInstance = new Borland.Vcl.TWMNotifyTRB.TWMNotifyTRBInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TWMNotifyTRB).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                // Both factories return object, so callers must cast. This one uses the
                // parameterless constructor, and the overload below passes Message on to the
                // TWMNotify constructor.
                Borland.Vcl.TWMNotifyTRB result = new Borland.Vcl.TWMNotifyTRB();
                return result;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(Borland.Vcl.TMessage Message)
            {
                Borland.Vcl.TWMNotifyTRB result = new Borland.Vcl.TWMNotifyTRB(Message);
                return result;
            }
        }
    }
}
