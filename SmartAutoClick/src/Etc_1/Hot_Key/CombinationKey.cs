/*
 * Modifier key for a hotkey combination, with None as the zero default.
 */
namespace Smart_AutoClick.Etc_1.Hot_Key
{
    public enum CombinationKey
    {
        None = 0,
        Ctrl,
        Alt,
        Shift,
    }
}
