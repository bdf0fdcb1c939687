namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;

    /// <summary>
    /// Designer-facing subclass of TCustomTrayIcon. It adds no behaviour of its own: every member
    /// forwards to the inherited one and only adds the attributes that put it in the property
    /// browser.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
    public class TTrayIcon : TCustomTrayIcon
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TTrayIcon()
        {
            // Forces the ExtCtrls unit's class constructor to run before any TTrayIcon member is
            // used, so unit-level state is ready by the time the base constructor executes.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TTrayIcon(global::System.ComponentModel.Component Owner) : base(Owner)
        {
        }

        [global::System.ComponentModel.DefaultValue((short) 0), global::System.ComponentModel.Browsable(true)]
        public bool Animate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.Animate;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.Animate = value;
        }

        /// <summary>
        /// DefaultValue sets no field. It only tells the designer which value to leave out of
        /// stored form data and to restore on Reset. 0x3e8 is 1000, so the base class must also
        /// start at 1000, or the property is stored or dropped wrongly.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0x3e8), global::System.ComponentModel.Browsable(true)]
        public uint AnimateInterval
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.AnimateInterval;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.AnimateInterval = value;
        }

        [global::System.ComponentModel.Browsable(true)]
        public string BalloonHint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.BalloonHint;
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set => 
                base.BalloonHint = value;
        }

        [global::System.ComponentModel.DefaultValue((short) 0), global::System.ComponentModel.Browsable(true)]
        public TBalloonFlags BalloonFlags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.BalloonFlags;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.BalloonFlags = value;
        }

        [global::System.ComponentModel.Browsable(true)]
        public string BalloonTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.BalloonTitle;
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set => 
                base.BalloonTitle = value;
        }

        /// <summary>
        /// 0xbb8 is 3000. As with AnimateInterval, this has to match the value TCustomTrayIcon
        /// starts with for designer persistence to stay correct.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0xbb8), global::System.ComponentModel.Browsable(true)]
        public int BalloonTimeout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.BalloonTimeout;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.BalloonTimeout = value;
        }

        [global::System.ComponentModel.Browsable(true)]
        public string Hint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.Hint;
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set => 
                base.Hint = value;
        }

        [global::System.ComponentModel.Browsable(true)]
        public TIcon Icon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.Icon;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.Icon = value;
        }

        [global::System.ComponentModel.DefaultValue(0), global::System.ComponentModel.Browsable(true)]
        public int IconIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.IconIndex;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.IconIndex = value;
        }

        [global::System.ComponentModel.Browsable(true)]
        public TImageList Icons
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.Icons;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.Icons = value;
        }

        [global::System.ComponentModel.Browsable(true)]
        public TPopupMenu PopupMenu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.PopupMenu;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.PopupMenu = value;
        }

        [global::System.ComponentModel.DefaultValue((short) 0), global::System.ComponentModel.Browsable(true)]
        public bool Visible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.Visible;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.Visible = value;
        }

        /// <summary>
        /// Synchronized on an instance method locks this instance. The getter, the setter and the
        /// event accessors for one tray icon therefore never run at the same time on two threads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnAnimate() => 
            base.get_OnAnimate();

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnAnimate(TNotifyEvent Value)
        {
            base.set_OnAnimate(Value);
        }

        /// <summary>
        /// The add and remove accessors forward to the inherited event rather than keeping a
        /// separate handler list in this class. The same holds for every event below.
        /// </summary>
        public event TNotifyEvent OnAnimate
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnAnimate += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAnimate -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnClick() => 
            base.get_OnClick();

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnClick(TNotifyEvent Value)
        {
            base.set_OnClick(Value);
        }

        public event TNotifyEvent OnClick
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnClick += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnClick -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnDblClick() => 
            base.get_OnDblClick();

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnDblClick(TNotifyEvent Value)
        {
            base.set_OnDblClick(Value);
        }

        public event TNotifyEvent OnDblClick
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnDblClick += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDblClick -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TMouseEvent get_OnMouseDown() => 
            base.get_OnMouseDown();

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnMouseDown(TMouseEvent Value)
        {
            base.set_OnMouseDown(Value);
        }

        public event TMouseEvent OnMouseDown
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseDown += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseDown -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TMouseMoveEvent get_OnMouseMove() => 
            base.get_OnMouseMove();

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnMouseMove(TMouseMoveEvent Value)
        {
            base.set_OnMouseMove(Value);
        }

        public event TMouseMoveEvent OnMouseMove
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseMove += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseMove -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TMouseEvent get_OnMouseUp() => 
            base.get_OnMouseUp();

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnMouseUp(TMouseEvent Value)
        {
            base.set_OnMouseUp(Value);
        }

        public event TMouseEvent OnMouseUp
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseUp += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseUp -= value;
            }
        }

        /// <summary>
        /// Class-reference object for TTrayIcon. Code that holds only a TrayIconClass can create a
        /// TTrayIcon through it without naming the type.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class TrayIconFactory : TCustomTrayIcon.TrayIconClass
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            static TrayIconFactory()
            {
                // Instance is assigned before TTrayIcon's class constructor is forced to run, so
                // anything that constructor triggers already sees a non-null Instance.
                TTrayIcon.TrayIconFactory.Instance = new TTrayIcon.TrayIconFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TTrayIcon).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TrayIconFactory()
            {
                this.FInstanceTypeHandle = typeof(TTrayIcon).TypeHandle;
                // Chains this factory to the shared TCustomTrayIcon factory, so the parent of the
                // class reference matches the parent in the type hierarchy.
                this.FClassParent = TCustomTrayIcon.TrayIconClass.SharedInstance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(global::System.ComponentModel.Component Owner) => 
                new TTrayIcon(Owner);

            public static TTrayIcon.TrayIconFactory Instance;
        }
    }
}
