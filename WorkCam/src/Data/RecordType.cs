/*
 * Tells whether a record holds mouse or keyboard input, or neither.
 */
namespace WorkCam.Data
{
    public enum RecordType
    {
        None,

        Mouse_Record,
        Keyboard_Record
    }
}
