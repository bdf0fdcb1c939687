using System;

namespace Borland.Vcl
{
    [Borland.Delphi.TUnitName("Borland.Vcl.Menus")]
    public class TMenuItemEnumerator : System.Object
    {
        internal int index;
        internal TMenuItem items;
        public TMenuItemEnumerator(Borland.Vcl.TMenuItem AMenuItem)
        {
            // Starts before the first sub-item, so MoveNext must return true before Current is
            // read.
            index = -1;
            items = AMenuItem;
        }

        public Borland.Vcl.TMenuItem GetCurrent()
        {
            Borland.Vcl.TMenuItem result;
            result = items[index];
            return result;
        }

        public bool MoveNext()
        {
            bool result;
            // True only while another sub-item remains. With Count 3 the index steps 0, 1, 2 and
            // then stays at 2. An empty item returns false at once, since -1 < -1 fails.
            result = index < items.Count - 1;
            if (result)
                index++;
            return result;
        }

        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TMenuItem Current
        {
            get
            {
                return GetCurrent();
            }
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
    }

    [Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
    public class TCustomControlAction : TCustomAction
    {
        internal TPopupMenu dropdownMenu;
        internal TPopupMenu popupMenu;
        internal bool enableDropdown;

        public TCustomControlAction(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class ControlActionClass : TCustomAction.ActionFactoryBase
        {
            public static new TCustomControlAction.ControlActionClass Instance;

            public ControlActionClass() : base()
            {
                FInstanceTypeHandle = typeof(TCustomControlAction).TypeHandle;
                FClassParent = TCustomAction.ActionFactoryBase.Instance;
            }

            static ControlActionClass()
            {
                Instance = new TCustomControlAction.ControlActionClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomControlAction).TypeHandle);
            }

            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return Create(AOwner);
            }

            /// <summary>Builds an action of the class this factory stands for.</summary>
            public virtual object Create(System.ComponentModel.Component AOwner)
            {
                return new TCustomControlAction(AOwner);
            }
        }

        internal void SetDropdownMenu(TPopupMenu Value)
        {
            // Assigning the same menu again does nothing: links are not touched and no change
            // notice is sent.
            if (!object.Equals(dropdownMenu, Value))
            {
                // The old menu stops sending free notices to this action; the new one is
                // registered below, so only the current menu holds one.
                if (dropdownMenu != null)
                    dropdownMenu.RemoveFreeNotification(this);
                // Links get the new menu before the field is set, so during this loop the action
                // itself still reports the old menu.
                for (int i = 0; i <= FClients.Count - 1; i++)
                    if (FClients[i] is TControlActionLink)
                        ((TControlActionLink)FClients[i]).SetDropdownMenu(Value);
                dropdownMenu = Value;
                if (dropdownMenu != null)
                    dropdownMenu.FreeNotification(this);
                // Runs after the field holds the new value, so listeners read the updated menu.
                Change();
            }
        }
        internal void SetEnableDropdown(bool Value)
        {
            // An unchanged value skips both the links and the change notice.
            if (enableDropdown != Value)
            {
                for (int i = 0; i <= FClients.Count - 1; i++)
                    if (FClients[i] is TControlActionLink)
                        ((TControlActionLink)FClients[i]).SetEnableDropdown(Value);
                enableDropdown = Value;
                Change();
            }
        }
        internal void SetPopupMenu(TPopupMenu Value)
        {
            if (!object.Equals(popupMenu, Value))
            {
                if (popupMenu != null)
                    popupMenu.RemoveFreeNotification(this);
                for (int i = 0; i <= FClients.Count - 1; i++)
                    if (FClients[i] is TControlActionLink)
                        ((TControlActionLink)FClients[i]).SetPopupMenu(Value);
                popupMenu = Value;
                if (popupMenu != null)
                    popupMenu.FreeNotification(this);
                Change();
            }
        }

        /// <summary>
        /// <para>
        /// <c>DropdownMenu</c>
        /// </para>
        /// <para>
        /// Delphi: property DropdownMenu: TPopupMenu
        /// </para>
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TPopupMenu DropdownMenu
        {
            get
            {
                return dropdownMenu;
            }
            set
            {
                SetDropdownMenu(value);
            }
        }

        /// <summary>
        /// <para>
        /// <c>EnableDropdown</c>
        /// </para>
        /// <para>
        /// Delphi: property EnableDropdown: Boolean
        /// </para>
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool EnableDropdown
        {
            get
            {
                return enableDropdown;
            }
            set
            {
                SetEnableDropdown(value);
            }
        }

        /// <summary>
        /// <para>
        /// <c>PopupMenu</c>
        /// </para>
        /// <para>
        /// Delphi: property PopupMenu: TPopupMenu
        /// </para>
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TPopupMenu PopupMenu
        {
            get
            {
                return popupMenu;
            }
            set
            {
                SetPopupMenu(value);
            }
        }
    }
}
