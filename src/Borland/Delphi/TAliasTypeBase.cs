namespace Borland.Delphi
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Base for alias types. It adds no members of its own, so all behavior sits in the nested
    /// class reference.
    /// </summary>
    [TUnitName("Borland.Delphi.System")]
    public class TAliasTypeBase
    {

        [ComVisible(false), CLSCompliant(false)]
        public class AliasTypeBaseFactory : ComponentClassType
        {
            public static TAliasTypeBase.AliasTypeBaseFactory Instance;

            static AliasTypeBaseFactory()
            {
                Instance = new TAliasTypeBase.AliasTypeBaseFactory();
            }

            public AliasTypeBaseFactory()
            {
                // Records TAliasTypeBase as the type this class reference describes.
                FInstanceTypeHandle = typeof(TAliasTypeBase).TypeHandle;
            }

            /// <summary>
            /// Returns a new instance on every call.
            /// </summary>
            public virtual object Create()
            {
                return new TAliasTypeBase();
            }
        }
    }
}
