using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Borland.Data
{
    /// <summary>
    /// Exception type for class registry failures. The nested metaclass and the static class
    /// procedures let it be created and inspected through the same class-reference model as the
    /// other RTL classes.
    /// </summary>
    [TUnitName("Borland.Data.ClassRegistry")]
    public class EClassRegistryError : System.Exception
    {
        #region EClassRegistryError() constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        static EClassRegistryError()
        {
            // Runs the ClassRegistry unit's class constructor first, so unit-level initialization
            // is complete before any instance of this exception exists.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.ClassRegistry).TypeHandle);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EClassRegistryError() : base()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EClassRegistryError(string message) : base(message)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EClassRegistryError(string message, System.Exception innerException) : base(message, innerException)
        {
        }
        #endregion
        
        #region EClassRegistryError class constructors
        /// <summary>
        /// Metaclass for EClassRegistryError. The shared Singleton stands for the class itself, and
        /// the three NewInstance overloads mirror the three constructors one for one.
        /// </summary>
        [System.CLSCompliant(false), ComVisible(false)]
        public class EClassRegistryErrorClass : ComponentClassType
        {
            public static EClassRegistryErrorClass Singleton;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EClassRegistryErrorClass() : base()
            {
                // Binds this metaclass to EClassRegistryError, so helpers that receive it as Self
                // resolve to that type.
                this.FInstanceTypeHandle = typeof(EClassRegistryError).TypeHandle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static EClassRegistryErrorClass()
            {
                // Singleton is assigned before the exception's static constructor is forced, and
                // that constructor in turn runs the unit's initialization.
                Singleton = new EClassRegistryError.EClassRegistryErrorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EClassRegistryError).TypeHandle);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object NewInstance()
            {
                object Result = new EClassRegistryError();
                return Result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object NewInstance(string message)
            {
                object Result = new EClassRegistryError(message);
                return Result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object NewInstance(string message, System.Exception innerException)
            {
                object Result = new EClassRegistryError(message, innerException);
                return Result;
            }
        }
        #endregion
        #region Class Procedures
        #region CreateFmt()
        /// <summary>
        /// Class procedures take the metaclass as Self instead of being instance methods. Self
        /// decides which exception type ExceptionHelper builds. Here Msg is formatted with Args.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static System.Exception CreateFmt(EClassRegistryErrorClass Self, [In]string Msg, [In]params object[] Args)
        {
            return
              ExceptionHelper.CreateFmt(Self, Msg, Args);
        }
        #endregion
        #region CreateHelp()
        /// <summary>
        /// AHelpContext is carried into the created exception together with Msg.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static System.Exception CreateHelp(EClassRegistryErrorClass Self, [In]string Msg, int AHelpContext)
        {
            return
              ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }
        #endregion
        #region CreateFmtHelp()
        /// <summary>
        /// Combines CreateFmt and CreateHelp: Msg is formatted with Args, and AHelpContext is
        /// attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static System.Exception CreateFmtHelp(EClassRegistryErrorClass Self, [In]string Msg, [In]object[] Args, int AHelpContext)
        {
            return
              ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }
        #endregion
        #region CreateRes()
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static System.Exception CreateRes(EClassRegistryErrorClass Self, [In]string Msg)
        {
            return
              ExceptionHelper.CreateRes(Self, Msg);
        }
        #endregion
        #region CreateResFmt()
        /// <summary>
        /// Same as CreateFmt but routed through the resource-string path of ExceptionHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static System.Exception CreateResFmt(EClassRegistryErrorClass Self, [In]string Msg, [In]params object[] Args)
        {
            return
              ExceptionHelper.CreateResFmt(Self, Msg, Args);
        }
        #endregion
        #region Free()
        /// <summary>
        /// All work is delegated to TObjectHelper; the method lets class-model code call Free
        /// uniformly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        #endregion
        #region ClassType()
        [return: TAliasType(typeof(ComponentClassType))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        #endregion
        #region ClassName()
        /// <summary>
        /// This and the following class-information methods pass the metaclass as Self to
        /// TObjectHelper and add no logic of their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string ClassName(EClassRegistryErrorClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        #endregion
        #region ClassNameIs()
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool ClassNameIs(EClassRegistryErrorClass Self, [In]string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        #endregion
        #region ClassParent()
        [return: TAliasType(typeof(ComponentClassType))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static ComponentClassType ClassParent(EClassRegistryErrorClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        #endregion
        #region ClassInfo()
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static System.Type ClassInfo(EClassRegistryErrorClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        #endregion
        #region InheritsFrom()
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool InheritsFrom(EClassRegistryErrorClass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        #endregion
        #region MethodAddress()
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(EClassRegistryErrorClass Self, [In]string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        #endregion
        #region MethodName()
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string MethodName(EClassRegistryErrorClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        #endregion
        #endregion
        
        #region Instance Methods
        #region FieldAddress()
        /// <summary>
        /// Instance-side counterparts; both delegate to TObjectHelper with this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In]string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        #endregion
        #region Dispatch()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion
        #endregion
    }
}
