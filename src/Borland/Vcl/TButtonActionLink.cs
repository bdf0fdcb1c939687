namespace Borland.Vcl
{
    using Bootstrap;
    using Borland.Delphi;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("Borland.Vcl.StdCtrls")]
    public class TButtonActionLink : TWinControlActionLink
    {
        protected internal TButtonControl FClient;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TButtonActionLink(object AClient) : base(AClient)
        {
            RuntimeInitializer.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void AssignClient(object AClient)
        {
            base.AssignClient(AClient);
            // A direct cast, so a client that is not a TButtonControl throws InvalidCastException.
            this.FClient = (TButtonControl) AClient;
        }

        /// <summary>
        /// Counts as linked only when the base link says so and the client's Checked already equals
        /// the action's. A button out of step is treated as unlinked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool IsCheckedLinked() => 
            (base.IsCheckedLinked() && (this.FClient.Checked == ((TCustomAction) (object) this.Action).Checked));

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetChecked(bool Value)
        {
            // The new state is written only to a client that is currently in step with the action.
            if (this.IsCheckedLinked())
            {
                // Clicks are disabled during the write, so command notifications raised by the
                // state change are not taken as user clicks. The finally block clears the flag
                // even if the setter throws.
                this.FClient.ClicksDisabled = true;
                try
                {
                    this.FClient.Checked = Value;
                }
                finally
                {
                    this.FClient.ClicksDisabled = false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TButtonActionLink()
        {
            RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Units.StdCtrls).TypeHandle);
        }

        [CLSCompliant(false), ComVisible(false)]
        public class ActionLinkClassInfo : TWinControlActionLink.ClassInfo2
        {
            public static TButtonActionLink.ActionLinkClassInfo Instance117;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ActionLinkClassInfo()
            {
                RuntimeInitializer.Initialize();
                base.FInstanceTypeHandle = typeof(TButtonActionLink).TypeHandle;
                base.FClassParent = TWinControlActionLink.ClassInfo2.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ActionLinkClassInfo()
            {
                RuntimeInitializer.Initialize();
                Instance117 = new TButtonActionLink.ActionLinkClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TButtonActionLink).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object Create(object AClient) => 
                new TButtonActionLink(AClient);
        }
    }
}
