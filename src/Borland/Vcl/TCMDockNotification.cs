/*
 * Wraps a docking notification message so its fields can be read and written as typed properties:
 * NotifyRec goes through the W-object slot and Client through the inherited control slot.
 * Instances come from the explicit conversion, from the constructors, or from the nested
 * DockNotificationClass factory, whose CreateInstance overloads build an empty or message-backed
 * object. The factory's FClassParent points at TCMControlMsg's shared type info, so the type-info
 * objects form a chain that follows the class inheritance. Static constructors make the Controls
 * unit type, and for the factory this class as well, initialize before use.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
    /// <summary>
    /// Notifies a dock client.
    /// </summary>
    [TUnitName("Borland.Vcl.Controls")]
    public class TCMDockNotification : TCMControlMsg
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal TDockNotifyRec GetNotifyRec()
        {
            // Uses a direct cast, so a stored object of another type raises InvalidCastException
            // rather than returning null.
            return (TDockNotifyRec)GetWObject();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void SetNotifyRec(TDockNotifyRec Value)
        {
            SetWObject(Value);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static explicit operator TCMDockNotification(TMessage Message)
        {
            // Each conversion builds a new wrapper around the message, so converting the same
            // message twice gives two distinct objects.
            return new TCMDockNotification(Message);
        }

        [Browsable(false)]
        public TDockNotifyRec NotifyRec
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return GetNotifyRec();
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                SetNotifyRec(value);
            }
        }

        /// <summary>
        /// Client exposes the inherited control slot under a docking-specific name and adds no
        /// storage of its own.
        /// </summary>
        [Browsable(false)]
        public TControl Client
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return GetControl();
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            [param: In()]
            set
            {
                SetControl(value);
            }
        }

        /// <summary>
        /// Initializes the <see cref="TCMDockNotification"/> class.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static TCMDockNotification()
        {
            // Running the Controls unit type's class constructor here makes sure that unit's
            // static state is set up before any member of this class runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TCMDockNotification"/> class.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TCMDockNotification()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TCMDockNotification"/> class.
        /// </summary>
        /// <param name="Message">The message.</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TCMDockNotification(TMessage Message)
            : base(Message)
        {
        }

        /// <summary>
        /// Singleton and static fields, constants.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class DockNotificationClass : TCMControlMsg.ControlMessageTypeInfo
        {

            /// <summary>
            /// Shared class instance.
            /// </summary>
            public static DockNotificationClass SharedInstance11;

            /// <summary>
            /// Initializes a new instance of the <see cref="DockNotificationClass"/> class.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public DockNotificationClass()
            {
                FInstanceTypeHandle = typeof(TCMDockNotification).TypeHandle;
                // Linking to the parent's shared instance makes the type-info objects mirror the
                // class hierarchy, and reading it first initializes that class's static state if
                // needed.
                FClassParent = TCMControlMsg.ControlMessageTypeInfo.SharedInstance;
            }

            /// <summary>
            /// Initializes the <see cref="DockNotificationClass"/> class.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static DockNotificationClass()
            {
                // The shared instance is assigned before the message class is initialized, so it
                // already exists when TCMDockNotification's static constructor runs.
                SharedInstance11 = new DockNotificationClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCMDockNotification).TypeHandle);
            }

            /// <summary>
            /// Creates the instance.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new TCMDockNotification();
                return result;
            }

            /// <summary>
            /// Creates the instance.
            /// </summary>
            /// <param name="Message">The message.</param>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message)
            {
                object result = new TCMDockNotification(Message);
                return result;
            }
        }
    }
}
