#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedClock : byte
    {
        /// <summary>
        /// Same leading pair as the other part enums: DontCare 0, Root 1.
        /// </summary>
        tcClockDontCare,
        tcClockRoot,
        tcTimeNormal
    }
}
