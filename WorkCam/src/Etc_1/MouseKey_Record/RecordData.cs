using System;

namespace WorkCam.Etc_1.MouseKey_Record
{
    /// <summary>
    /// Holds the record and playback options as process-wide statics; the Options sliders and the
    /// playback dialogs read and write them.
    /// </summary>
    public class RecordData
    {
        //Parameters
        #region
        /// <summary>
        /// Both run from 1 to 10, the range of the Options sliders.
        /// </summary>
        public static int _Record_Precision = 5;
        public static int _Playback_Speed = 5;

        public static bool _Is_Repeat_Unlimited = false;
        public static long _Playback_Repeat_Count = 1;
        /// <summary>
        /// Gap between two playbacks, in milliseconds.
        /// </summary>
        public static double _Playback_Timegap = 1000;

        /// <summary>
        /// Time stamps of two recorded events; Record_IO.Get_DelayTime_ofEvent gives the gap.
        /// </summary>
        public static DateTime _Event_Start_Time;
        public static DateTime _Event_End_Time;
        #endregion
    }
}
