/*
 * Program states, from stopped through clicking to SmartClick registration and editing.
 */
namespace Smart_AutoClick.Data
{
    public enum  Mode
    {
        Stop = 0,
        Clicking,
        SmartClick_Register,
        SmartClick_Modify,
        SmartClick_Add
    }
}
