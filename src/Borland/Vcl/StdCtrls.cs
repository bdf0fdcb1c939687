using System;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace Borland.Vcl
{
  #region +TCustomCheckBox
    
    /// <summary>
    /// A check box control.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.StdCtrls")]
    public class TCustomCheckBox : TButtonControl
    {
        private const uint BM_SETCHECK = 0x00F1;
        private const uint BS_3STATE = 0x0005;
        private const uint CS_HREDRAW = 0x0002;
        private const uint CS_VREDRAW = 0x0001;

      #region !Alignment
        /// <summary>
        /// Alignment.
        /// </summary>
        internal TLeftRight alignment;

        /// <summary>
        /// Sets the alignment and recreates the window when it changes.
        /// </summary>
        /// <param name="value">
        /// value.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetAlignment(TLeftRight value)
        {
            // An unchanged value skips RecreateWnd, which would otherwise destroy and rebuild the
            // native window.
            if (alignment != value)
            {
                alignment = value;
                RecreateWnd();
            }
        }

      #endregion .Alignment
      #region !AllowGrayed
        /// <summary>
        /// AllowGrayed.
        /// </summary>
        internal bool allowGrayed;

      #endregion .AllowGrayed
      #region !State
        /// <summary>
        /// State.
        /// </summary>
        internal TCheckBoxState state;

        /// <summary>
        /// Sets the check state, updates the window and raises a click.
        /// </summary>
        /// <param name="value">
        /// value.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetState(TCheckBoxState value)
        {
            // Setting the same state does nothing: no message and no click.
            if (state != value)
            {
                state = value;
                // Before a handle exists only the field is updated, and CreateWnd sends it later.
                if (HandleAllocated())
                    Interop.NativeMethods.SendMessage(Handle, BM_SETCHECK, THandleHelper.op_Implicit((int)state), IntPtr.Zero);
                // A click is raised only on a real change, so assigning the current state raises
                // nothing.
                if (!ClicksDisabled)
                    Click();
            }
        }

      #endregion .State
      #region CheckBoxFactory
        /// <summary>
        /// Class information that creates check box instances.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class CheckBoxFactory : TButtonControl.ButtonControlClassInfo
        {
            /// <summary>
            /// Shared instance.
            /// </summary>
            public static CheckBoxFactory Instance130;

            /// <summary>
            /// Base constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CheckBoxFactory()
                : base()
            {
                Bootstrap.RuntimeInitializer.Initialize();

                FInstanceTypeHandle = typeof(TCustomCheckBox).TypeHandle;
                // The parent class info is the button control's shared instance, linking this
                // factory into the button hierarchy.
                FClassParent = Borland.Vcl.TButtonControl.ButtonControlClassInfo.Instance115;
            }

            /// <summary>
            /// Type initializer for CheckBoxFactory.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static CheckBoxFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();

                // The shared instance is created before the TCustomCheckBox type initializer is
                // forced to run.
                Instance130 = new CheckBoxFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomCheckBox).TypeHandle);
            }

            /// <summary>
            /// Creates an instance of the object.
            /// </summary>
            /// <param name="AOwner">
            /// AOwner.
            /// </param>
            /// <returns>
            /// The TObject value.
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(Component AOwner)
            {
                return new TCustomCheckBox(AOwner);
            }
        }

      #endregion .CheckBoxFactory
      #region Methods
        /// <summary>
        /// Handles resizing and repaints the control.
        /// </summary>
        /// <param name="Message">
        /// Message.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [MessageMethod(5)]
        public virtual void WMSize(ref TWMSize Message)
        {
            base.WMSize(ref Message);
            Invalidate();
        }

        /// <summary>
        /// A CMCtl3DChanged.
        /// </summary>
        /// <param name="Message">
        /// Message.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [MessageMethod(45072)]
        public virtual void CMCtl3DChanged(ref TMessage Message)
        {
            RecreateWnd();
        }

        /// <summary>
        /// Handles an accelerator key.
        /// </summary>
        /// <param name="Message">
        /// Message.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [MessageMethod(45062)]
        public virtual void CMDialogChar(ref TWMKey Message)
        {
            if (Borland.Vcl.Units.Forms.IsAccel(
                Message.CharCode,
                Caption
                ) && CanFocus())
            {
                // SetFocus may not succeed, so the state toggles only when focus actually arrived.
                // The key is still marked handled either way.
                SetFocus();
                if (Focused())
                    Toggle();
                Message.Result = THandleHelper.op_Implicit((byte)1);
            }
            else
                base.CMDialogChar(ref Message);
        }

        /// <summary>
        /// Handles a OS notification.
        /// </summary>
        /// <param name="Message">
        /// Message.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [MessageMethod(48401)]
        public virtual void CNCommand(ref TWMCommand Message)
        {
            // Only notification code 0 (BN_CLICKED) toggles. Other command notifications are
            // dropped and not passed to the base.
            if (Message.NotifyCode == 0)
                Toggle();
        }

        /// <summary>
        /// Advances the check state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Toggle()
        {
            // The cycle is unchecked, then grayed only when AllowGrayed is true, then checked,
            // then unchecked. Without AllowGrayed it alternates between unchecked and checked. A
            // grayed state set in code still moves to checked on the next toggle.
            switch (State)
            {
                case TCheckBoxState.cbUnchecked:
                    if (AllowGrayed)
                        State = TCheckBoxState.cbGrayed;
                    else
                        State = TCheckBoxState.cbChecked;
                    break;
                case TCheckBoxState.cbChecked:
                    State = TCheckBoxState.cbUnchecked;
                    break;
                case TCheckBoxState.cbGrayed:
                    State = TCheckBoxState.cbChecked;
                    break;
            }
        }

        /// <summary>
        /// A Click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Click()
        {
            // Changed runs before the base click, so change handling happens before click handlers
            // see the new state.
            Changed();
            base.Click();
        }

        /// <summary>
        /// Procedure CreateParams.
        /// </summary>
        /// <param name="Params">
        /// Params
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateParams(ref TCreateParams Params)
        {
            base.CreateParams(ref Params);
            CreateSubClass(ref Params, "BUTTON");
            // BS_3STATE is a manual style, so the native button never changes its own check mark.
            // Clicks arrive through CNCommand, Toggle picks the next state, and SetState pushes it
            // back with BM_SETCHECK.
            Params.Style = Params.Style | BS_3STATE |
                CheckBoxStyles.AlignmentStyles.AlignmentFlags
                [UseRightToLeftAlignment() ? 1 : 0, (int)alignment];
            // Clearing these class styles stops a full redraw on every resize, and WMSize
            // invalidates the control instead.
            Params.WindowClass.style = Params.WindowClass.style & ~(CS_HREDRAW | CS_VREDRAW);
        }

        /// <summary>
        /// Procedure CreateWnd.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        protected internal override void CreateWnd()
        {
            base.CreateWnd();
            // RecreateWnd discards the native window when alignment or Ctl3D changes. The check
            // state lives only in the state field, so it must be re-sent to each new handle.
            Interop.NativeMethods.SendMessage(Handle, BM_SETCHECK, THandleHelper.op_Implicit((int)state), IntPtr.Zero);
        }

        /// <summary>
        /// A Boolean value.
        /// </summary>
        /// <returns>
        /// The Boolean value.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool GetChecked()
        {
            // A grayed box reports false, just like an unchecked one.
            return State == TCheckBoxState.cbChecked;
        }

        /// <summary>
        /// Sets the state to checked or unchecked.
        /// </summary>
        /// <param name="Value">
        /// Value.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetChecked(bool Value)
        {
            // This never produces grayed, and false from grayed gives unchecked.
            if (Value)
                State = TCheckBoxState.cbChecked;
            else
                State = TCheckBoxState.cbUnchecked;
        }

        /// <summary>
        /// Returns the alignment of the caption relative to the box.
        /// </summary>
        /// <returns>
        /// The TAlignment value.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TAlignment GetControlsAlignment()
        {
            TAlignment result;
            // Without right-to-left this always reports taRightJustify. Under right-to-left,
            // taRightJustify maps to taLeftJustify and any other alignment maps to taRightJustify.
            if (!UseRightToLeftAlignment())
                result = TAlignment.taRightJustify;
            else if (alignment == TLeftRight.taRightJustify)
                result = TAlignment.taLeftJustify;
            else
                result = TAlignment.taRightJustify;
            return result;
        }


      #endregion .Methods
      #region Properties
        /// <summary>
        /// Alignment.
        /// </summary>
        protected internal TLeftRight Alignment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return alignment;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetAlignment(value);
            }
        }

        /// <summary>
        /// AllowGrayed.
        /// </summary>
        protected internal bool AllowGrayed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return allowGrayed;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                allowGrayed = value;
            }
        }

        /// <summary>
        /// State.
        /// </summary>
        protected internal TCheckBoxState State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return state;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetState(value);
            }
        }

        /// <summary>
        /// TabStop.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)-1)]
        public new bool TabStop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.TabStop;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.TabStop = value;
            }
        }

      #endregion .Properties
      #region Constructors
        /// <summary>
        /// Constructor of Borland.Vcl.TCustomCheckBox.
        /// </summary>
        /// <param name="AOwner">
        /// AOwner.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCustomCheckBox(
            System.ComponentModel.Component AOwner
            )
            : base(AOwner)
        {
            Bootstrap.RuntimeInitializer.Initialize();

            Width = 97;
            Height = 17;
            TabStop = true;
            // This assigns the style set outright, so any flags the base constructor set are
            // replaced by these two.
            ControlStyle =
                TControlStyle.csSetCaption | TControlStyle.csDoubleClicks;
            // Text sits to the right of the box by default. The field is set directly, so no
            // window recreation happens during construction.
            alignment = TLeftRight.taRightJustify;
        }

        /// <summary>
        /// Type initializer for TCustomCheckBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCustomCheckBox()
        {
            Bootstrap.RuntimeInitializer.Initialize();

            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        }

      #endregion .Constructors
  }

  #endregion

}

namespace CheckBoxStyles
{
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using System;

  #region ~unc

      #region Static
  /// <summary>
  /// Button style flags of the check box by reading order and alignment.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 1, Pack = 1)]
  internal struct AlignmentStyles
  {
        /// <summary>
        /// This flag places the caption to the left of the box.
        /// </summary>
        private const uint BS_LEFTTEXT = 0x0020;

        #region Static Fields

        /// <summary>
    /// Style flags indexed by right-to-left reading and alignment.
    /// </summary>
    internal static readonly uint[,] AlignmentFlags;

        #endregion Static Fields

        /// <summary>
        /// Type initializer for AlignmentStyles
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static AlignmentStyles()
        {
            Bootstrap.RuntimeInitializer.Initialize();

            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            uint[,] flags = new uint[2,2];
            #region Inits
            // Row 0 (left-to-right) sets BS_LEFTTEXT for column 0. Row 1 (right-to-left) sets it
            // for column 1, so the same alignment puts the text on the other side.
            flags[0,0] = BS_LEFTTEXT; 
            flags[0,1] = 0; 
            flags[1,0] = 0; 
            flags[1,1] = BS_LEFTTEXT; 
            #endregion Inits
            AlignmentFlags = flags;
        } // static constructor 
  } // AlignmentStyles

      #endregion Static
  #endregion

}
