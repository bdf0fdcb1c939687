namespace Elrevia.Vcl
{
    using System.Runtime.InteropServices;

    [Elrevia.Delphi.TUnitName("Elrevia.Vcl.CommCtrl")]
    public class TWMNotifyTRB : Elrevia.Vcl.TWMNotify
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal tagNMCUSTOMDRAWINFO GetNMCustomDraw()
        {
            // Returns a copy of the structure; changing its fields has no effect on the message
            // until the value is passed back through the setter.
            tagNMCUSTOMDRAWINFO result = (tagNMCUSTOMDRAWINFO)Marshal.PtrToStructure(this.LParam, typeof(tagNMCUSTOMDRAWINFO));
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetNMCustomDraw(tagNMCUSTOMDRAWINFO Value)
        {
            // Overwrites the whole structure in the block LParam points to. False means the old
            // contents there are not freed first, so the block must already be unmanaged memory of
            // this structure's size.
            Marshal.StructureToPtr(Value, OriginalMessage.LParam, false);
        }

        [System.ComponentModel.Browsable(false)]
        public tagNMCUSTOMDRAWINFO NMCustomDraw
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                tagNMCUSTOMDRAWINFO result = this.GetNMCustomDraw();
                return result;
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
            // Forces the common-controls class initialiser to run before this type is used;
            // RunClassConstructor runs it at most once.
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
        public class TWMNotifyTRBInfo : Elrevia.Vcl.TWMNotify.WMNotifyTypeInfo
        {
            public static Elrevia.Vcl.TWMNotifyTRB.TWMNotifyTRBInfo SharedInstance;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TWMNotifyTRBInfo()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(Elrevia.Vcl.TWMNotifyTRB).TypeHandle;
                // The parent link lets the class system walk from this descriptor up to the
                // TWMNotify one.
                FClassParent = Elrevia.Vcl.TWMNotify.WMNotifyTypeInfo.Instance;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static TWMNotifyTRBInfo()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // SharedInstance is assigned before the message class's static constructor is
                // forced, so it is already set when that code runs.
                Elrevia.Vcl.TWMNotifyTRB.TWMNotifyTRBInfo.SharedInstance = new Elrevia.Vcl.TWMNotifyTRB.TWMNotifyTRBInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.TWMNotifyTRB).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                Elrevia.Vcl.TWMNotifyTRB result = new Elrevia.Vcl.TWMNotifyTRB();
                return result;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(Elrevia.Vcl.TMessage Message)
            {
                Elrevia.Vcl.TWMNotifyTRB result = new Elrevia.Vcl.TWMNotifyTRB(Message);
                return result;
            }
        }
    }
}
