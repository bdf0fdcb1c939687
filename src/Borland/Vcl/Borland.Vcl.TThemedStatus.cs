#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedStatus : byte
    {
        /// <summary>
        /// DontCare 0 and Root 1, then the panes and the gripper.
        /// </summary>
        tsStatusDontCare,
        tsStatusRoot,
        tsPane,
        tsGripperPane,
        tsGripper
    }
}
