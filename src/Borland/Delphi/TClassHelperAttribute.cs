namespace Borland.Delphi
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Marks a class as a helper for HelperFor, and optionally for the interface HelperIntf. It can
    /// only be applied to classes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class), TUnitName("Borland.Delphi.System")]
    public class TClassHelperAttribute : Attribute
    {
        private Type FHelperFor;
        private Type FHelperIntf;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TClassHelperAttribute(Type AHelperFor)
        {
            this.FHelperFor = AHelperFor;
            this.FHelperIntf = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TClassHelperAttribute(Type AHelperFor, Type AHelperIntf)
        {
            this.FHelperFor = AHelperFor;
            this.FHelperIntf = AHelperIntf;
        }

        [Browsable(false)]
        public Type HelperFor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FHelperFor;
            }
        }

        [Browsable(false)]
        public Type HelperIntf
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FHelperIntf;
            }
        }

        /// <summary>
        /// Class reference for TClassHelperAttribute, with one shared Instance. Each Create
        /// overload matches one constructor and returns a new attribute.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class ClassHelperAttributeFactory : ComponentClassType
        {
            public static TClassHelperAttribute.ClassHelperAttributeFactory Instance;

            static ClassHelperAttributeFactory()
            {
                Instance = new TClassHelperAttribute.ClassHelperAttributeFactory();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ClassHelperAttributeFactory()
            {
                FInstanceTypeHandle = typeof(TClassHelperAttribute).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object Create(Type AHelperFor)
            {
                return new TClassHelperAttribute(AHelperFor);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object Create(Type AHelperFor, Type AHelperIntf)
            {
                return new TClassHelperAttribute(AHelperFor, AHelperIntf);
            }
        }
    }
}
