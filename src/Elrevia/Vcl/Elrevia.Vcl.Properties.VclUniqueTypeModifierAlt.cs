using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl {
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
