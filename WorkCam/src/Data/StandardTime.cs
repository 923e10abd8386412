/*
 * Chooses the clock source: this computer's own time or a web server's.
 */
namespace WorkCam.Data
{
    public enum StandardTime
    {
        My_Computer_Time,
        WebServer_Time,
    }
}
