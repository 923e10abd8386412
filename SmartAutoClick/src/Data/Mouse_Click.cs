/*
 * Single or double click per action, with SingleClick as the zero default.
 */
namespace Smart_AutoClick.Data
{
    public enum Mouse_Click
    {
        SingleClick = 0,
        DoubleClick 
    }
}
