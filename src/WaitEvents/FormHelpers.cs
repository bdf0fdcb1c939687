/*
 * Declares four Delphi-style classes for .NET, each paired with a nested class-reference type that
 * holds a static singleton, records the instance type handle and builds instances through
 * CreateObject or CreateInstance. DelphiWindow owns a Win32 event handle that its constructor
 * opens and Destroy releases. WindowFinder holds a target handle and a Found flag, which its two
 * callbacks set when an enumerated window matches. TCMHintInfo and TWMSize are typed views over a
 * message: the first keeps a THintInfo in the message's object slot, the second reads and writes
 * the WM_SIZE parameter words. Static constructors run the class constructor of a VCL unit or of
 * the outer type first.
 */
namespace WaitEvents {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    /// <summary>
    /// Despite its name, this class holds a kernel event handle rather than a window; the handle is
    /// exposed through Handle and released by Destroy.
    /// </summary>
    internal class DelphiWindow {
        /// <summary>
        /// Set by the constructor and reset to IntPtr.Zero by Destroy, so a zero value marks a
        /// handle that was never obtained or has already been closed.
        /// </summary>
        internal IntPtr WindowHandle;

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public DelphiWindow( ) {
            // In Win32 CreateEvent order, the null first argument gives default security, and the
            // two false flags ask for an auto-reset event that starts unsignaled. A failed create
            // leaves the handle zero, which Destroy then skips.
            WindowHandle = Interop.NativeMethods.CreateEvent( IntPtr.Zero, false, false, String.Empty );
        }

        /// <summary>
        /// Read-only access to the raw event handle; callers get the handle itself, so closing it
        /// elsewhere would leave this object holding a dead value until Destroy runs.
        /// </summary>
        [Browsable( false )]
        [THandle]
        public IntPtr Handle
        {
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            [return: THandle]
            get
            {
                return WindowHandle;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void Destroy( ) {
            // The zero check makes Destroy safe to repeat as far as the handle goes: the first
            // call closes and clears it, and later calls skip CloseHandle.
            if ( WindowHandle != IntPtr.Zero ) {
                Interop.NativeMethods.CloseHandle( WindowHandle );
                // Cleared before Free so that nothing reached through Free can see or close the
                // already released handle.
                WindowHandle = IntPtr.Zero;
            }
            // Runs only after the native handle is gone, so the Delphi-style free sequence works
            // on an object that no longer owns OS resources.
            TObjectHelper.Free( this );
        }

        [return: TAliasType( typeof( ComponentClassType ) )]
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public ComponentClassType GetClassType( ) {
            // Returns the class-reference object for this instance, the same kind of value that
            // the static helpers below take and that DelphiWindowClass.Instance provides.
            return TObjectHelper.ClassType( this );
        }

        /// <summary>
        /// These static members forward to TObjectHelper and give the Delphi TObject class queries
        /// (name, parent, type info, inheritance, method lookup) over a DelphiWindowClass reference
        /// instead of an instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        [TMethod( 4u )]
        public static string GetClassName( DelphiWindowClass a ) {
            return TObjectHelper.ClassName( a );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        [TMethod( 4u )]
        public static bool IsClassNamed( DelphiWindowClass a, [In]string b ) {
            // Forwards the name comparison to TObjectHelper, so any case rules come from that
            // helper and not from this method.
            return TObjectHelper.ClassNameIs( a, b );
        }

        [return: TAliasType( typeof( ComponentClassType ) )]
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        [TMethod( 4u )]
        public static ComponentClassType GetClassParent( DelphiWindowClass a ) {
            return TObjectHelper.ClassParent( a );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        [TMethod( 4u )]
        public static System.Type GetClassInfo( DelphiWindowClass a ) {
            return TObjectHelper.ClassInfo( a );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        [TMethod( 4u )]
        public static bool InheritsFrom( DelphiWindowClass a, ComponentClassType b ) {
            // True when the class passed as a derives from b, as worked out by TObjectHelper over
            // the class-reference chain.
            return TObjectHelper.InheritsFrom( a, b );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        [TMethod( 4u )]
        public static MemberInfo FindMethod( DelphiWindowClass a, [In]string b ) {
            // Finds a method by name through TObjectHelper and returns it as reflection MemberInfo
            // rather than as a raw code address.
            return TObjectHelper.MethodAddress( a, b );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        [TMethod( 4u )]
        public static string GetMethodName( DelphiWindowClass a, MemberInfo b ) {
            // The reverse of FindMethod: given a MemberInfo from that lookup, returns its name.
            return TObjectHelper.MethodName( a, b );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public object GetFieldAddress( [In]string a ) {
            // Looks up a field of this instance by name; the result is an object, not a pointer,
            // since on .NET there is no field address to return.
            return TObjectHelper.FieldAddress( this, a );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void Dispatch( ref object a ) {
            // Passes a message object to TObjectHelper so it can be routed to a matching handler
            // on this instance; a handler may replace a, which is why it is passed by ref.
            TObjectHelper.Dispatch( this, ref a );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        static DelphiWindow( ) {
            // Forces the Borland.Vcl.Units.Forms class constructor to run before DelphiWindow is
            // first used, so the Forms unit is initialized first.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Forms ).TypeHandle );
        }

        /// <summary>
        /// Class-reference type for DelphiWindow: one shared Instance stands for the class itself,
        /// and CreateObject builds new DelphiWindow objects.
        /// </summary>
        [System.CLSCompliant( false )]
        [System.Runtime.InteropServices.ComVisible( false )]
        public class DelphiWindowClass : ComponentClassType {
            public static DelphiWindowClass Instance;

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            public DelphiWindowClass( ) {
                // Records which CLR type this class reference describes; the TObjectHelper class
                // queries rely on this handle.
                FInstanceTypeHandle = typeof( DelphiWindow ).TypeHandle;
            }

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            static DelphiWindowClass( ) {
                // The singleton is assigned before the outer class constructor is forced, so it is
                // already set if that constructor or anything it triggers reads Instance.
                Instance = new DelphiWindow.DelphiWindowClass( );
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DelphiWindow ).TypeHandle );
            }

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            public virtual object CreateObject( ) {
                // Creating through this method runs the DelphiWindow constructor, so every object
                // made here opens its own event handle and must be released with Destroy.
                object result = new DelphiWindow();
                return result;
            }
        }
    }
}
namespace Borland.Vcl {
    using System;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    /// <summary>
    /// Typed view of a component message whose object parameter carries hint information.
    /// </summary>
    [TUnitName("Borland.Vcl.Controls")]
    public class TCMHintInfo : TCMObjectMsg {
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        internal THintInfo ReadHintInfo( ) {
            // Casts the message's object slot to THintInfo; a null slot comes back as null, and an
            // object of another type makes the cast throw.
            return ((THintInfo )( this.GetLObject( ) ));
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        internal void WriteHintInfo( THintInfo a ) {
            // Stores the hint info as the message's object parameter; ReadHintInfo reads that same
            // slot back.
            this.SetLObject( a );
        }

        /// <summary>
        /// The getter and setter go through ReadHintInfo and WriteHintInfo, so both paths share one
        /// cast and one store.
        /// </summary>
        [Browsable( true )]
        public THintInfo HintInfo
        {
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            get
            {
                return this.ReadHintInfo( );
            }

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            set { this.WriteHintInfo( value ); }
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        static TCMHintInfo( ) {
            // Runs the Borland.Vcl.Units.Controls class constructor before TCMHintInfo is used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Controls ).TypeHandle );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public TCMHintInfo( ) {
        }

        /// <summary>
        /// Wraps an existing TMessage; the base constructor takes over the message, and HintInfo
        /// then reads its object slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public TCMHintInfo( TMessage Message )
            : base( Message ) {
        }

        /// <summary>
        /// Class-reference type for TCMHintInfo, with CreateInstance overloads for an empty message
        /// or one built from a TMessage.
        /// </summary>
        [System.CLSCompliant( false )]
        [System.Runtime.InteropServices.ComVisible( false )]
        public class HintInfoClass : TCMObjectMsg.ObjectMsgFactory {
            /// <summary>
            /// Shared singleton for this class reference, created by the static constructor below.
            /// </summary>
            public static HintInfoClass Instance123;

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            public HintInfoClass( ) {
                FInstanceTypeHandle = typeof( TCMHintInfo ).TypeHandle;
                // Links this class reference to the ObjectMsgFactory singleton as its parent, so
                // parent and inheritance queries on it lead to the base message factory.
                FClassParent = TCMObjectMsg.ObjectMsgFactory.Instance;
            }

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            static HintInfoClass( ) {
                // Assigned before forcing the TCMHintInfo class constructor, so the singleton
                // exists by the time that constructor's unit setup runs.
                Instance123 = new TCMHintInfo.HintInfoClass( );
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TCMHintInfo ).TypeHandle );
            }

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            public virtual object CreateInstance( ) {
                object result = new TCMHintInfo();
                return result;
            }

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            public virtual object CreateInstance( TMessage Message ) {
                // Builds a TCMHintInfo around the given message, the path to use when the message
                // already carries a hint-info object.
                object result = new TCMHintInfo(Message);
                return result;
            }
        }
    }
}
namespace WindowEnumeration {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    /// <summary>
    /// Holds a target handle and a flag, plus two callbacks in window-enumeration shape: each
    /// returns nonzero to let enumeration continue and zero to stop once the target is seen.
    /// </summary>
    internal class WindowFinder {
        /// <summary>
        /// Target to look for; it has to be set before the callbacks run, since both compare every
        /// enumerated window with it.
        /// </summary>
        public IntPtr WindowHandle;
        /// <summary>
        /// Only ever set to true in these methods; nothing here clears it, so a reused finder keeps
        /// true from an earlier search.
        /// </summary>
        public bool Found;

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public LongBool TestWindowHandle( [THandle]IntPtr Window, [THandle]IntPtr Data ) {
            // -1 as a LongBool is true with all bits set, which under the enumeration convention
            // means "keep going".
            LongBool result = ((LongBool )( -1 ));
            if ( WindowHandle == Window ) {
                // Zero ends the enumeration at the first window equal to the target, so later
                // windows are not visited.
                result = ((LongBool )( 0 ));
                Found = true;
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public LongBool TestWindowThread( [THandle]IntPtr Window, [THandle]IntPtr Data ) {
            LongBool result = ((LongBool )( -1 ));
            uint dwProcessId;
            // Asks Windows for the process that owns each window; the thread id return value is
            // not used, only dwProcessId.
            Interop.NativeMethods.GetWindowThreadProcessId( Window, out dwProcessId );
            // Matches only when the handle is the target and the window belongs to the calling
            // process. For example, a target handle owned by another process never sets Found
            // here, while TestWindowHandle would accept it.
            if ( WindowHandle == Window
 && Interop.NativeMethods.GetCurrentProcessId( ) == dwProcessId ) {
                result = ((LongBool )( 0 ));
                Found = true;
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void Destroy( ) {
            // No native resource is held here, so Destroy only runs the Delphi-style free.
            TObjectHelper.Free( this );
        }

        /// <summary>
        /// The members below mirror DelphiWindow's: instance and static class queries forwarded to
        /// TObjectHelper, here typed on WindowFinderClass.
        /// </summary>
        [return: TAliasType( typeof( ComponentClassType ) )]
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public ComponentClassType GetClassType( ) {
            return TObjectHelper.ClassType( this );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        [TMethod( 4u )]
        public static string GetClassName( WindowFinderClass a ) {
            return TObjectHelper.ClassName( a );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        [TMethod( 4u )]
        public static bool IsClassNamed( WindowFinderClass a, [In]string b ) {
            return TObjectHelper.ClassNameIs( a, b );
        }

        [return: TAliasType( typeof( ComponentClassType ) )]
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        [TMethod( 4u )]
        public static ComponentClassType GetClassParent( WindowFinderClass a ) {
            return TObjectHelper.ClassParent( a );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        [TMethod( 4u )]
        public static System.Type GetClassInfo( WindowFinderClass a ) {
            return TObjectHelper.ClassInfo( a );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        [TMethod( 4u )]
        public static bool InheritsFrom( WindowFinderClass a, ComponentClassType b ) {
            return TObjectHelper.InheritsFrom( a, b );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        [TMethod( 4u )]
        public static MemberInfo FindMethod( WindowFinderClass a, [In]string b ) {
            return TObjectHelper.MethodAddress( a, b );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        [TMethod( 4u )]
        public static string GetMethodName( WindowFinderClass a, MemberInfo b ) {
            return TObjectHelper.MethodName( a, b );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public object GetFieldAddress( [In]string a ) {
            return TObjectHelper.FieldAddress( this, a );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void Dispatch( ref object a ) {
            TObjectHelper.Dispatch( this, ref a );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        static WindowFinder( ) {
            // Runs the Forms unit class constructor before WindowFinder is first used, the same
            // way DelphiWindow does.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Forms ).TypeHandle );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public WindowFinder( ) {
        }

        /// <summary>
        /// Class-reference type for WindowFinder, whose CreateObject yields a finder with a zero
        /// target handle and Found false.
        /// </summary>
        [System.CLSCompliant( false )]
        [System.Runtime.InteropServices.ComVisible( false )]
        public class WindowFinderClass : ComponentClassType {
            public static WindowFinderClass Instance;

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            public WindowFinderClass( ) {
                FInstanceTypeHandle = typeof( WindowFinder ).TypeHandle;
            }

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            static WindowFinderClass( ) {
                // The singleton is set before the outer type's class constructor is forced,
                // matching the order used in the other class-reference types.
                Instance = new WindowFinder.WindowFinderClass( );
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( WindowFinder ).TypeHandle );
            }

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            public virtual object CreateObject( ) {
                object result = new WindowFinder();
                return result;
            }
        }
    }
}
namespace Borland.Vcl {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    /// <summary>
    /// Typed view of a WM_SIZE message that splits its parameters into a resize kind, a width and a
    /// height.
    /// </summary>
    [TUnitName("Borland.Vcl.Messages")]
    public class TWMSize : TWMNoParams {
        /// <summary>
        /// WM_SIZE carries the resize kind in wParam, such as restored, minimized or maximized;
        /// this property reads and writes that word unchanged.
        /// </summary>
        [THandle]
        [Browsable( false )]
        public IntPtr SizeType
        {
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            [return: THandle]
            get
            {
                IntPtr  result = this.GetWParam( );
                return result;
            }

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            [param: In]
            [param: THandle]
            set { this.SetWParam( value ); }
        }

        /// <summary>
        /// Windows packs the new client width into the low word of lParam. For example, lParam
        /// 0x01E00280 gives a width of 0x0280, which is 640.
        /// </summary>
        [Browsable( false )]
        public UInt16 Width
        {
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            get
            {
                return (( this.GetLParamLo( ) ));
            }

            // Writes only the low word, so a Height already stored in the high word is kept.
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            [param: In]
            set { this.SetLParamLo( value ); }
        }

        /// <summary>
        /// The client height sits in the high word of lParam. With lParam 0x01E00280 the height is
        /// 0x01E0, which is 480; both sizes fit in 16 bits, so the range is 0 to 65535.
        /// </summary>
        [Browsable( false )]
        public UInt16 Height
        {
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            get
            {
                return (( this.GetLParamHi( ) ));
            }

            // Writes only the high word, leaving Width in the low word as it was.
            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            [param: In]
            set { this.SetLParamHi( value ); }
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        static TWMSize( ) {
            // Runs the Borland.Vcl.Units.Messages class constructor before TWMSize is first used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.Messages ).TypeHandle );
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public TWMSize( ) {
        }

        /// <summary>
        /// Wraps an existing TMessage, so the three properties above read and write that message's
        /// parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public TWMSize( TMessage Message )
            : base( Message ) {
        }

        /// <summary>
        /// Class-reference type for TWMSize, with CreateObject overloads for a blank message or one
        /// wrapping a TMessage.
        /// </summary>
        [System.CLSCompliant( false )]
        [System.Runtime.InteropServices.ComVisible( false )]
        public class SizeMessageClass : TWMNoParams.NoParamsMessageClass {
            public static SizeMessageClass Instance;

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            public SizeMessageClass( ) {
                FInstanceTypeHandle = typeof( TWMSize ).TypeHandle;
                // Sets the parent class reference to the no-params message class, so inheritance
                // queries walk from this type to its base message type.
                FClassParent = TWMNoParams.NoParamsMessageClass.BaseClassInfo;
            }

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            static SizeMessageClass( ) {
                // The singleton is assigned before the TWMSize class constructor is forced, so it
                // is ready if that setup reads it.
                Instance = new TWMSize.SizeMessageClass( );
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TWMSize ).TypeHandle );
            }

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            public virtual object CreateObject( ) {
                object result = new TWMSize();
                return result;
            }

            [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            public virtual object CreateObject( TMessage Message ) {
                // Builds a TWMSize over the given message, so its size fields come straight from
                // that message's parameters.
                object result = new TWMSize(Message);
                return result;
            }
        }
    }
}
