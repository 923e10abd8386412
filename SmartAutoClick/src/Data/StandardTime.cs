/*
 * Time source choice: local PC clock (zero) or a web server's time.
 */
namespace Smart_AutoClick.Data
{

    public enum StandardTime
    {
        MyPC_Time = 0,
        WebServer_Time,
    }
}
