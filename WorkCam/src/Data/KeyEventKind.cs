/*
 * Distinguishes a key press from a key release, with None for no event.
 */
namespace WorkCam.Data
{
    public enum KeyEventKind
    {
        None,

        Key_Down,
        Key_Up,
    }
}
