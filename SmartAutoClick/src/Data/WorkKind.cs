/*
 * Current job kind; None is zero, followed by clicking and SmartClick edits.
 */
namespace Smart_AutoClick.Data
{
    public   enum WorkKind
    {
        None = 0,
        Clicking,
        SmartClick_Register,
        SmartClick_Modify,
        SmartClick_Insert
    }
}
