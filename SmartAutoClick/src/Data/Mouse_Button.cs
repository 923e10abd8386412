/*
 * Which mouse button to press; Left is zero, then Right and Middle.
 */
namespace Smart_AutoClick.Data
{
    public enum Mouse_Button
    {
        Left = 0,
        Right,
        Middle
    }
}
