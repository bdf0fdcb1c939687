#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedTrayNotify : byte
    {
        /// <summary>
        /// Background parts follow DontCare 0 and Root 1.
        /// </summary>
        ttnTrayNotifyDontCare,
        ttnTrayNotifyRoot,
        ttnBackground,
        ttnAnimBackground
    }
}
