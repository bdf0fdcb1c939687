using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl {
    /// <summary>
    /// Empty subclass of TUniqueTypeModifier, separate from VclUniqueTypeModifier but with
    /// identical content.
    /// </summary>
    public class VclUniqueTypeModifierAlt :TUniqueTypeModifier
    {
        public VclUniqueTypeModifierAlt()
        {
            
        }
    }
}
