/*
 * Lists mouse actions: each button down or up, movement, and wheel direction, plus None.
 */
namespace WorkCam.Data
{
    public enum MouseEventKind
    {
        None,

        Left_Down,
        Left_Up,
        Right_Down,
        Right_Up,
        Middle_Down,
        Middle_Up,
        Move,
        Wheel_Up,
        Wheel_Down
    }
}
