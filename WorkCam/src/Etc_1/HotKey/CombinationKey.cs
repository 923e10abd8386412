/*
 * Names a modifier key for a hot key combination (Ctrl, Alt, Shift), or none.
 */
namespace WorkCam.Etc_1.HotKey
{
    public enum CombinationKey
    {
        None,

        Ctrl,
        Alt,
        Shift
    }
}
