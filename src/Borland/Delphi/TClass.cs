namespace Borland.Delphi
{
    using System;

    public class TClass : TAliasTypeBase
    {
        /// <summary>
        /// This always returns ComponentClassType, whatever the runtime type of the instance.
        /// </summary>
        public Type GetOriginalType()
        {
            return typeof(ComponentClassType);
        }
    }
}
