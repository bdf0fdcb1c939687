/*
 * Gives typed, handle-valued access to the fields of an MDI activation message, mapping ChildWnd
 * and DeactiveWnd onto the WParam handle and ActiveWnd onto the LParam handle. The nested
 * MDIActivateTypeInfo factory creates empty or message-backed instances and chains to TWMNoParams'
 * base type info through FClassParent. Static constructors initialize the Messages unit type
 * first, and the factory sets its SharedInstance before running this class's initializer.
 */
namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

    using Borland.Vcl;
    using Borland.Vcl.Units;

    [TUnitName("Borland.Vcl.Messages")]
    public class TWMMDIActivate : TWMNoParams
    {
        /// <summary>
        /// ChildWnd and DeactiveWnd both read and write the WParam handle, so they are two names
        /// for one value: setting either changes what the other returns.
        /// </summary>
        [Browsable(false), THandle()]
        public IntPtr ChildWnd
        {
            [return : THandle()]
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                IntPtr result = this.GetWParamHWND();
                return result;
            }

            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In, THandle()]
            set
            {
                this.SetWParamHWND(value);
            }
        }

        [Browsable(false), THandle()]
        public IntPtr DeactiveWnd
        {
            [return : THandle()]
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                IntPtr result = this.GetWParamHWND();
                return result;
            }

            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In, THandle()]
            set
            {
                this.SetWParamHWND(value);
            }
        }

        /// <summary>
        /// ActiveWnd is the only property backed by LParam; for example, setting ChildWnd and then
        /// ActiveWnd leaves both values held, one in each parameter.
        /// </summary>
        [Browsable(false), THandle()]
        public IntPtr ActiveWnd
        {
            [return : THandle()]
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                IntPtr result = this.GetLParamHWND();
                return result;
            }

            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: In, THandle()]
            set
            {
                this.SetLParamHWND(value);
            }
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TWMMDIActivate()
        {
            // Ensures the Messages unit type's class constructor has run before this class's
            // members are used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TWMMDIActivate()
        {
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TWMMDIActivate(TMessage Message)
            :
                base(Message)
        {
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MDIActivateTypeInfo : TWMNoParams.NoParamsMessageClass
        {
            public static TWMMDIActivate.MDIActivateTypeInfo SharedInstance;

            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MDIActivateTypeInfo()
            {
                this.FInstanceTypeHandle = typeof(TWMMDIActivate).TypeHandle;
                // BaseClassInfo is the parent link, so the type-info chain follows TWMNoParams
                // upward from this class.
                this.FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
            }

            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static MDIActivateTypeInfo()
            {
                // Assigned before TWMMDIActivate is initialized, so the shared instance is already
                // present when that class's static constructor runs.
                TWMMDIActivate.MDIActivateTypeInfo.SharedInstance = new TWMMDIActivate.MDIActivateTypeInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWMMDIActivate).TypeHandle);
            }

            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new TWMMDIActivate();
                return result;
            }

            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message)
            {
                // Both overloads return object; this one wraps an existing message, while the
                // other makes an empty wrapper to be filled through the setters.
                object result = new TWMMDIActivate(Message);
                return result;
            }
        }
    }
}
