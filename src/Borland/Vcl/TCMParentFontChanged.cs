/*
 * Wraps the notice sent when a parent control's font changes, exposing the carried TFont through
 * the L-object slot and the WParam as a handle-typed property. The nested ParentFontChangedClass
 * factory builds empty or message-backed instances and records this type's handle and its parent
 * factory, which chains it to TCMObjectMsg's factory. Static constructors make sure the Controls
 * unit type, and for the factory this class too, are initialized first. The factory creates its
 * SharedInstance before it triggers this class's initializer.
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
    /// Parent font was changed.
    /// </summary>
    [TUnitName("Borland.Vcl.Controls")]
    public class TCMParentFontChanged : TCMObjectMsg
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal TFont GetFont()
        {
            // Because of 'as', a stored object that is not a TFont, or no object at all, yields
            // null instead of throwing, so callers of Font must handle null.
            return GetLObject() as TFont;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal void SetFont([In()]TFont Value)
        {
            SetLObject(Value);
        }

        [Browsable(false)]
        [THandle()]
        public new nint WParam
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            [return: THandle()]
            get
            {
                return GetWParam();
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            [param: In()]
            [param: THandle()]
            set
            {
                SetWParam(value);
            }
        }

        [Browsable(false)]
        public TFont Font
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return GetFont();
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            [param: In()]
            set
            {
                // Passes the value straight to SetFont with no type check here; only the getter
                // filters the stored object through 'as'.
                SetFont(value);
            }
        }

        /// <summary>
        /// Initializes the <see cref="TCMParentFontChanged"/> class.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static TCMParentFontChanged()
        {
            // Forces the Controls unit type's class constructor to run before any member of this
            // class is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TCMParentFontChanged"/> class.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TCMParentFontChanged()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TCMParentFontChanged"/> class.
        /// </summary>
        /// <param name="Message">The message.</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TCMParentFontChanged(TMessage Message)
            : base(Message)
        {
        }

        /// <summary>
        /// Singleton and static fields, constants.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ParentFontChangedClass : TCMObjectMsg.ObjectMsgFactory
        {
            /// <summary>
            /// Shared class instance.
            /// </summary>
            public static ParentFontChangedClass SharedInstance = null;

            /// <summary>
            /// Initializes a new instance of the <see cref="ParentFontChangedClass"/> class.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public ParentFontChangedClass()
            {
                FInstanceTypeHandle = typeof(TCMParentFontChanged).TypeHandle;
                // FClassParent points at the TCMObjectMsg factory instance, so walking
                // FClassParent from here follows the message class hierarchy upward.
                FClassParent = TCMObjectMsg.ObjectMsgFactory.Instance;
            }

            /// <summary>
            /// Initializes the <see cref="ParentFontChangedClass"/> class.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static ParentFontChangedClass()
            {
                // Created before the message class's initializer runs, so SharedInstance is set by
                // the time TCMParentFontChanged's static constructor executes.
                SharedInstance = new ParentFontChangedClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCMParentFontChanged).TypeHandle);
            }

            /// <summary>
            /// Creates the instance.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new TCMParentFontChanged();
                return result;
            }

            /// <summary>
            /// Creates the instance.
            /// </summary>
            /// <param name="Message">The message.</param>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message)
            {
                // The result is typed as object, so callers cast it to TCMParentFontChanged to
                // reach Font and WParam.
                object result = new TCMParentFontChanged(Message);
                return result;
            }
        }
    }
}
