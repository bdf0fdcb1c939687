namespace Borland.Vcl {
    using Borland.Delphi;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds a registry key's native handle together with a deferred-write flag. Class-level
    /// queries go through the nested RegKeyHandleMeta reference, not through an instance.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Registry")]
    public class TRegKeyHandle {
        #region Fields

        /// <summary>
        /// Defaults to IntPtr.Zero until Handle is assigned.
        /// </summary>
        internal IntPtr handleValue;

        /// <summary>
        /// Defaults to false, so a new instance starts with deferred writes off.
        /// </summary>
        internal bool lazyWriteFlag;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Browsable(false) keeps the handle out of the Windows Forms property grid. The setter
        /// stores any value, including IntPtr.Zero, without checking it.
        /// </summary>
        [THandle()]
        [System.ComponentModel.Browsable(false)]
        public IntPtr Handle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: THandle()]
            get {
                return this.handleValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: THandle()]
            set { this.handleValue = value; }
        }

        /// <summary>
        /// Only stored and returned here; nothing in this class acts on the flag itself.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool LazyWrite {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.lazyWriteFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.lazyWriteFlag = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The class does not implement IDisposable, so Free is the release point and goes through
        /// the shared TObjectHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType() {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Class procedures take the class reference as Self instead of an instance. Pass
        /// RegKeyHandleMeta.Prototype, or a subclass's reference, to query a class without creating
        /// an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static String ClassName(TRegKeyHandle.RegKeyHandleMeta Self) {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static bool ClassNameIs(TRegKeyHandle.RegKeyHandleMeta Self, [In()] String Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(TRegKeyHandle.RegKeyHandleMeta Self) {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static Type ClassInfo(TRegKeyHandle.RegKeyHandleMeta Self) {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static bool InheritsFrom(TRegKeyHandle.RegKeyHandleMeta Self, ComponentClassType AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        /// <summary>
        /// Returns reflection MemberInfo rather than a raw code address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static System.Reflection.MemberInfo MethodAddress(TRegKeyHandle.RegKeyHandleMeta Self, [In()] String AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static String MethodName(TRegKeyHandle.RegKeyHandleMeta Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Object FieldAddress([In()] String AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref Object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the Registry unit's type initializer before any member of this type is used.
        /// RunClassConstructor does nothing if that initializer has already run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TRegKeyHandle() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
        }

        /// <summary>
        /// Leaves Handle at IntPtr.Zero and LazyWrite at false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TRegKeyHandle() {
        }

        #endregion Methods

        /// <summary>
        /// Class reference for TRegKeyHandle. It is marked non-CLS-compliant and hidden from COM,
        /// so only managed callers that accept non-CLS types can use it.
        /// </summary>
        [System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
        public class RegKeyHandleMeta : ComponentClassType {
            #region Static Fields

            /// <summary>
            /// Shared class reference, set once by the static constructor below.
            /// </summary>
            public static RegKeyHandleMeta Prototype;

            #endregion Static Fields

            #region Methods

            [MethodImpl(MethodImplOptions.NoInlining)]
            public RegKeyHandleMeta() {
                // Binds this class reference to the TRegKeyHandle runtime type. Subclass
                // references overwrite it with their own type.
                FInstanceTypeHandle = typeof(TRegKeyHandle).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static RegKeyHandleMeta() {
                // Prototype is assigned before TRegKeyHandle's initializer is forced, so it is
                // already non-null if that initializer chain reaches back into this class.
                Prototype = new RegKeyHandleMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRegKeyHandle).TypeHandle);
            }

            /// <summary>
            /// Virtual, so a subclass reference can produce its own instance type through the same
            /// call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual Object CreateInstance() {
                Object ret1 = new TRegKeyHandle();
                return ret1;
            }

            #endregion Methods
        } // TRegKeyHandle.RegKeyHandleMeta
    } // Borland.Vcl.TRegKeyHandle
    /// <summary>
    /// Registry manipulation could raise this.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Registry")]
    public class ERegistryException : Exception {
        #region Methods

        /// <summary>
        /// Builds the exception but does not throw it; the caller must throw the result. The
        /// declared return type is Exception, so the caller must cast it to reach
        /// ERegistryException members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static Exception CreateFmt(ERegistryException.RegistryExceptionMeta Self, [In()] String Msg, [In()] params Object[] Args) {
            return ExceptionHelper.CreateFmt(Self, Msg, Args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static Exception CreateHelp(ERegistryException.RegistryExceptionMeta Self, [In()] String Msg, int AHelpContext) {
            return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }

        /// <summary>
        /// Unlike CreateFmt and CreateResFmt, Args here is not params, so callers must pass an
        /// array explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static Exception CreateFmtHelp(ERegistryException.RegistryExceptionMeta Self, [In()] String Msg, [In()] Object[] Args, int AHelpContext) {
            return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static Exception CreateRes(ERegistryException.RegistryExceptionMeta Self, [In()] String Msg) {
            return ExceptionHelper.CreateRes(Self, Msg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static Exception CreateResFmt(ERegistryException.RegistryExceptionMeta Self, [In()] String Msg, [In()] params Object[] Args) {
            return ExceptionHelper.CreateResFmt(Self, Msg, Args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType() {
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static String ClassName(ERegistryException.RegistryExceptionMeta Self) {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static bool ClassNameIs(ERegistryException.RegistryExceptionMeta Self, [In()] String Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(ERegistryException.RegistryExceptionMeta Self) {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static Type ClassInfo(ERegistryException.RegistryExceptionMeta Self) {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static bool InheritsFrom(ERegistryException.RegistryExceptionMeta Self, ComponentClassType AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static System.Reflection.MemberInfo MethodAddress(ERegistryException.RegistryExceptionMeta Self, [In()] String AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod((Borland.Delphi.TMethodKind.mkClassProcedure))]
        public static String MethodName(ERegistryException.RegistryExceptionMeta Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Object FieldAddress([In()] String AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref Object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the Registry unit initializer first, as TRegKeyHandle does, so either type can be
        /// touched first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ERegistryException() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
        }

        /// <summary>
        /// The three constructors mirror System.Exception; each has a matching CreateInstance
        /// overload on RegistryExceptionMeta.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ERegistryException() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ERegistryException(String message)
            : base(message) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ERegistryException(String message, Exception innerException)
            : base(message, innerException) {
        }

        #endregion Methods

        /// <summary>
        /// Class reference for ERegistryException, used as Self by the static factories and queries
        /// above.
        /// </summary>
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class RegistryExceptionMeta : ComponentClassType {
            #region Static Fields

            public static RegistryExceptionMeta Prototype;

            #endregion Static Fields

            #region Methods

            [MethodImpl(MethodImplOptions.NoInlining)]
            public RegistryExceptionMeta() {
                FInstanceTypeHandle = typeof(ERegistryException).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static RegistryExceptionMeta() {
                // Same order as RegKeyHandleMeta: Prototype is set before the exception type's
                // initializer is forced.
                Prototype = new RegistryExceptionMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ERegistryException).TypeHandle);
            }

            /// <summary>
            /// Each overload calls the constructor with the same parameters, so message and
            /// innerException pass through unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual Object CreateInstance() {
                Object ret1 = new ERegistryException();
                return ret1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual Object CreateInstance(String message) {
                Object ret1 = new ERegistryException(message);
                return ret1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual Object CreateInstance(String message, Exception innerException) {
                Object ret1 = new ERegistryException(message, innerException);
                return ret1;
            }

            #endregion Methods
        } // ERegistryException.RegistryExceptionMeta
    } // Borland.Vcl.ERegistryException
} // Borland.Vcl
