#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TSimpleDerivationMethod : byte
    {
        /// <summary>
        /// sdmNone is zero, so an unset value means no derivation.
        /// </summary>
        sdmNone,
        sdmRestriction,
        sdmList,
        sdmUnion
    }
}
