/*
 * Two click styles: NormalClick is the zero default, SmartClick follows.
 */
namespace Smart_AutoClick.Data 
{
    public enum ClickMode
    {
        NormalClick = 0,
        SmartClick,
    }
}
