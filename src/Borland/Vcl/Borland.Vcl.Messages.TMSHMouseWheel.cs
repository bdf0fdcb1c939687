using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl {
    /// <remarks>
    /// <para>Borland.Vcl.Messages.TMSHMouseWheel.pas</para>
    /// </remarks>
    [TUnitName( "Borland.Vcl.Messages" )]
    public class TMSHMouseWheel :TWMPosition
    {
        /// <summary>
        /// Hidden from designers; the wheel delta is stored in the message's WParam rather than in
        /// a field of its own.
        /// </summary>
        [System.ComponentModel.Browsable( false ),
         THandle]
        public IntPtr WheelDelta
        {
            [return: THandle]
            get
            {
                // Returns WParam unchanged; any splitting of the delta from other bits in WParam
                // is left to the caller.
                IntPtr a = GetWParam();
                return a;
            }
            [param: THandle]
            set
            {
                SetWParam( value );
            }
        }

        public TMSHMouseWheel()
        {
        }

        public TMSHMouseWheel( TMessage Message ) : base( Message )
        {
        }

        #region Nested Classes

        [ComVisible( false ),
        CLSCompliant( false )]
        public class MouseWheelMetaClass :TWMPosition.PositionMessageClass
        {
            public new static TMSHMouseWheel.MouseWheelMetaClass Instance;
            public MouseWheelMetaClass()
            {
                FInstanceTypeHandle = typeof( TMSHMouseWheel ).TypeHandle;
                // Links the parent class reference so a parent query on this class yields
                // TWMPosition's class reference.
                FClassParent = TWMPosition.PositionMessageClass.Instance;
            }
            static MouseWheelMetaClass()
            {
                Instance = new TMSHMouseWheel.MouseWheelMetaClass();
            }


            public virtual object CreateInstance()
            {
                object a = new TMSHMouseWheel();
                return a;
            }

            /// <summary>
            /// Wraps an existing TMessage, so the delta read later comes from that message's
            /// WParam.
            /// </summary>
            public virtual object CreateInstance( TMessage Message )
            {
                object a = new TMSHMouseWheel( Message );
                return a;
            }
        }

        #endregion
    }
}
