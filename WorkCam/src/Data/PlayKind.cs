/*
 * Chooses between playing a single time and playing continuously.
 */
namespace WorkCam.Data
{
    public enum PlayKind
    {
        Play_Single,
        Play_Continuous
    }
}
