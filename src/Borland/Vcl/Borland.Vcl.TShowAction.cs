#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TShowAction : byte
    {
        /// <summary>
        /// saIgnore is zero and is the default value of this enum.
        /// </summary>
        saIgnore,
        saRestore,
        saMinimize,
        saMaximize
    }
}
