using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl {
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
