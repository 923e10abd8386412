/*
 * Modifier choice for a hotkey, with None as the zero default.
 */
namespace Smart_AutoClick.Data
{
    public enum HotKey_Function
    {
        None = 0,
        Ctrl,
        Alt,
        Shift,
    }
}
