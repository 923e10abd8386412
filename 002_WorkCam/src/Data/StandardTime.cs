namespace WorkCam.Data
{
    /// <summary>
    /// Clock used as the reference time: the local PC or a web server.
    /// </summary>
    public enum StandardTime
    {
        MyPC_Time,
        WebServer_Time,
    }
}
