using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl {
    /// <summary>
    /// Empty subclass of TUniqueTypeModifier; it adds no members beyond those inherited.
    /// </summary>
    public class VclUniqueTypeModifier :TUniqueTypeModifier
    {
        public VclUniqueTypeModifier()
        {
            
        }
    }
}
