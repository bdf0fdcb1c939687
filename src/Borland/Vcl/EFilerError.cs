/*
 * Defines EFilerError, an exception deriving from EStreamError, and FilerErrorMeta, a
 * class-reference object that builds EFilerError instances through three Create overloads matching
 * the exception's constructors. FilerErrorMeta keeps one shared object in Instance89 and links to
 * EStreamError's factory as its parent. Code that holds the metaclass can therefore raise the
 * error without naming the type, as LazyClassReference.SetClassRef does through
 * EStreamError.CreateFmt.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
#region ARGUMENTS
using htmlEng = Borland.Delphi;
#endregion

namespace Borland.Vcl
{
    using htmlServicesIntf = Borland.Delphi;
    using atozCodegenerator = Borland.Vcl.Units;
    using scalerobots = Borland.Vcl;
    #region EFilerError
    /// <summary>
    /// EFilerError implementation
    /// </summary>
    [htmlEng.TUnitName("Borland.Vcl.Classes")]
    public partial class EFilerError : scalerobots.EStreamError
    {
        #region Global
        static EFilerError()
        {
            // Forces the static initializer of atozCodegenerator.Classes to run before any
            // EFilerError member is used, so whatever that class sets up statically is already in
            // place. RunClassConstructor has no further effect once that initializer has
            // completed.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(atozCodegenerator.Classes).TypeHandle);

        }
        #endregion
        #region Constructors
        //Overloaded Constructors

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public EFilerError()
            : base()
        {

        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public EFilerError(string message)
            : base(message)
        {
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public EFilerError(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        #endregion
    }

    /// <summary>
    /// EFilerError ClassReference
    /// </summary>
    public partial class EFilerError
    {
        #region Classes
        #region FilerErrorMeta Class
        /// <summary>
        /// FilerErrorMeta Class
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class FilerErrorMeta : EStreamError.EStreamErrorFactory
        {
            #region Global
            static FilerErrorMeta()
            {
                // Instance89 is assigned before EFilerError's static constructor is triggered, so
                // code reached from that constructor already sees the shared instance.
                Instance89 = new FilerErrorMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EFilerError).TypeHandle);
            }
            #endregion
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public FilerErrorMeta()
                : base()
            {
                // Records which runtime type this metaclass stands for and chains it to
                // EStreamError's factory instance, which forms the parent link in the
                // class-reference hierarchy.
                FInstanceTypeHandle = typeof(EFilerError).TypeHandle;
                FClassParent = EStreamError.EStreamErrorFactory.Instance;
            }
            public static FilerErrorMeta Instance89;
            #region Methods
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object Create()
            {
                return new EFilerError();
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object Create(string message)
            {
                return new EFilerError(message);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual object Create(string message, Exception innerException)
            {
                return new EFilerError(message, innerException);
            }
            #endregion
        }
        #endregion
        #endregion
    }
    #endregion
}
