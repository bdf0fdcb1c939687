using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
    /// <summary>
    /// Window position.
    /// </summary>
    [TUnitName("Borland.Vcl.Messages")]
    public class TWMWindowPosMsg : Borland.Vcl.TWMNoParams
    {
        /// <summary>
        /// Reads the WINDOWPOS block that LParam points at into a copy. Changing the copy leaves
        /// the message untouched until it is passed to SetWindowPos.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal tagWINDOWPOS GetWindowPos()
        {
            // There is no null test here, so callers check WindowPosIsNil before reading a message
            // that may carry no block.
            return (tagWINDOWPOS)Marshal.PtrToStructure(LParam, typeof(tagWINDOWPOS));
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal void SetWindowPos(tagWINDOWPOS Value)
        {
            // Writes in place through OriginalMessage so the sender sees the change. Passing false
            // means nothing held by the old contents is released first.
            Marshal.StructureToPtr((object)Value, OriginalMessage.LParam, false);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal bool GetWindowPosIsNil()
        {
            // A zero LParam means the message carries no WINDOWPOS block at all.
            return THandleHelper.op_Equality(OriginalMessage.LParam, (nint)0);
        }

        [Browsable(false)]
        public bool WindowPosIsNil
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return GetWindowPosIsNil();
            }
        }

        [Browsable(false)]
        public tagWINDOWPOS WindowPos
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return GetWindowPos();
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                SetWindowPos(value);
            }
        }

        /// <summary>
        /// Initializes the <see cref="TWMWindowPosMsg"/> class.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static TWMWindowPosMsg()
        {
            // Forces the Messages unit's class constructor to finish before this type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TWMWindowPosMsg"/> class.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TWMWindowPosMsg()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TWMWindowPosMsg"/> class.
        /// </summary>
        /// <param name="Message">The message.</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TWMWindowPosMsg(TMessage Message)
            : base(Message)
        {
        }

        /// <summary>
        /// Singleton and static fields, constants.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class WindowPosMsgClass : TWMNoParams.NoParamsMessageClass
        {

            /// <summary>
            /// Shared class instance.
            /// </summary>
            public static WindowPosMsgClass SharedInstance;

            /// <summary>
            /// Initializes a new instance of the <see cref="WindowPosMsgClass"/> class.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public WindowPosMsgClass()
            {
                FInstanceTypeHandle = typeof(TWMWindowPosMsg).TypeHandle;
                // Links this factory's class info to the no-params base, forming the parent chain.
                FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
            }

            /// <summary>
            /// Initializes the <see cref="WindowPosMsgClass"/> class.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static WindowPosMsgClass()
            {
                // SharedInstance is assigned first, so it is already set when the message type's
                // class constructor runs on the next line.
                SharedInstance = new WindowPosMsgClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMWindowPosMsg).TypeHandle);
            }

            /// <summary>
            /// Creates the instance.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new TWMWindowPosMsg();
                return result;
            }

            /// <summary>
            /// Creates the instance.
            /// </summary>
            /// <param name="Message">The message.</param>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message)
            {
                object result = new TWMWindowPosMsg(Message);
                return result;
            }
        }
    }
}
