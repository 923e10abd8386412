/*
 * Marks which record file operation applies, saving or loading, or none.
 */
namespace WorkCam.Data
{
    public enum FileIOKind
    {
        None,

        Record_Save,
        Record_Load
    }
}
