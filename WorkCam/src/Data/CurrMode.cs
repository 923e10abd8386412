/*
 * Names the program's current mode: idle, reservation pending, or recording and playback,
 * automatic or manual, running or paused.
 */
namespace WorkCam.Data
{
    public enum CurrMode
    {
        All_Off,

        TimeReservation_Being,

        Record_On,
        Record_Pause,

        Playback_On,
        Palyback_Pause,

        ManualRecord_On,
        ManualRecord_Pause,

        ManualPlayback_On,
        ManualPalyback_Pause
    }
}
