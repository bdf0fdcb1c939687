/*
 * Defines typed wrappers over TWMNoParams messages, and each wrapper exposes message parameters as
 * properties. TCMChanged shows LParam as a handle. TCMChildKey shows the low word of WParam as a
 * character code and LParam as a window handle. Each wrapper has a nested factory with a singleton
 * Instance that builds either an empty message or one wrapping an existing TMessage. Static
 * constructors chain so that using a factory or message type first runs the
 * Borland.Vcl.Units.Controls class constructor. A plain struct holding a style value, a point and
 * a rectangle closes the file.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using System.Security.Permissions;
using Borland.Vcl;

#endregion

namespace Borland.Vcl
{
    [TUnitName("Borland.Vcl.Controls")]
    public class TCMChanged : TWMNoParams
    {
        /// <summary>
        /// Child reads and writes the whole LParam through the plain LParam accessors. The class
        /// adds no storage of its own.
        /// </summary>
        [Browsable(false), THandle]
        public IntPtr Child
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In, THandle]
            set
            {
                                SetLParam(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: THandle]
            get
            {
                                return GetLParam();
            }
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ChangedClassFactory : TWMNoParams.NoParamsMessageClass
        {
            public static TCMChanged.ChangedClassFactory Instance;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ChangedClassFactory()
            {
                                Instance = new TCMChanged.ChangedClassFactory();
                // Instance is assigned before TCMChanged's class constructor is forced. That
                // constructor in turn forces the Controls unit's constructor, so one access to
                // Instance initializes the whole chain.
                RuntimeHelpers.RunClassConstructor(typeof(TCMChanged).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ChangedClassFactory()
            {
                                FInstanceTypeHandle = typeof(TCMChanged).TypeHandle;
                FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                                // Returns an empty message with default parameters.
                                return new TCMChanged();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message)
            {
                                // Passes Message to the base constructor, so the returned wrapper
                                // reads its properties from that message's parameters.
                                return new TCMChanged(Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCMChanged()
        {
            // Ensures the Controls unit's class constructor has run before any TCMChanged member
            // is used.
            RuntimeHelpers.RunClassConstructor( typeof (Borland.Vcl.Units.Controls).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCMChanged()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCMChanged(TMessage Message) : base(Message)
        {
        }
    }

    [TUnitName("Borland.Vcl.Controls")]
    public class TCMChildKey : TWMNoParams
    {
        /// <summary>
        /// CharCode is the low 16 bits of WParam, so it is limited to 0 through 65535.
        /// </summary>
        [Browsable(false)]
        public ushort CharCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                                SetWParamLo(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                                return GetWParamLo();
            }
        }

        /// <summary>
        /// Sender uses the HWND-specific LParam accessors, unlike TCMChanged.Child, which uses the
        /// plain ones.
        /// </summary>
        [Browsable(false), THandle]
        public IntPtr Sender
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In, THandle]
            set
            {
                                SetLParamHWND(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: THandle]
            get
            {
                                return GetLParamHWND();
            }
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ChildKeyClassFactory : TWMNoParams.NoParamsMessageClass
        {
            public static TCMChildKey.ChildKeyClassFactory Instance;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ChildKeyClassFactory()
            {
                                Instance = new TCMChildKey.ChildKeyClassFactory();
                // Follows the same ordering as the TCMChanged factory: the singleton is created
                // first, then the message class and unit constructors are forced.
                RuntimeHelpers.RunClassConstructor(typeof(TCMChildKey).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ChildKeyClassFactory()
            {
                                FInstanceTypeHandle = typeof(TCMChildKey).TypeHandle;
                FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                                return new TCMChildKey();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TMessage Message)
            {
                                // Passes Message to the base constructor, so CharCode and Sender
                                // read from that message's WParam and LParam.
                                return new TCMChildKey(Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCMChildKey()
        {
            RuntimeHelpers.RunClassConstructor( typeof (Borland.Vcl.Units.Controls).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCMChildKey()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCMChildKey(TMessage Message) : base(Message)
        {
        }
    }

    public struct tagCOMPOSITIONFORM
    {
        /// <summary>
        /// The fields are public and have no accessors, so callers set dwStyle, ptCurrentPos and
        /// rcArea directly.
        /// </summary>
        public UInt32 dwStyle;
        public TPoint ptCurrentPos;
        public TRect rcArea;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static tagCOMPOSITIONFORM()
        {
            // Forces the ImeInterop class constructor. Being a struct's static constructor, it
            // does not run when only a default value of the struct is created.
            RuntimeHelpers.RunClassConstructor( typeof (App.InputMethod.ImeInterop).TypeHandle);
        }
    }
}
