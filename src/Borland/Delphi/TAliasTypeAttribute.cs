namespace Borland.Delphi
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Marks a property, field, parameter or return value with the type it stands for. The aliased
    /// type is stored exactly as given, and null is accepted.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue), TUnitName("Borland.Delphi.System")]
    public class TAliasTypeAttribute : Attribute
    {
        private Type FAliasType;

        public TAliasTypeAttribute(Type AAliasType)
        {
            this.FAliasType = AAliasType;
        }

        [Browsable(false)]
        public Type AliasType
        {
            get
            {
                return this.FAliasType;
            }
        }

        /// <summary>
        /// Class reference for TAliasTypeAttribute. Instance is one shared reference, built when
        /// this nested type is first used.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class AliasTypeAttributeFactory : ComponentClassType
        {
            public static TAliasTypeAttribute.AliasTypeAttributeFactory Instance;

            static AliasTypeAttributeFactory()
            {
                Instance = new TAliasTypeAttribute.AliasTypeAttributeFactory();
            }

            public AliasTypeAttributeFactory()
            {
                FInstanceTypeHandle = typeof(TAliasTypeAttribute).TypeHandle;
            }

            /// <summary>
            /// Returns a new attribute on every call, because nothing is cached.
            /// </summary>
            public virtual object Create(Type AAliasType)
            {
                return new TAliasTypeAttribute(AAliasType);
            }
        }
    }
}
