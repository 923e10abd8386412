using System;

namespace WorkCam.Data
{
    /// <summary>
    /// Holds the current mode, the chosen playback and the reservation as process-wide statics. The
    /// values set here are the defaults used when no settings file can be read.
    /// </summary>
    public class Curr_State
    {
        /*------------------------------------------------------------
         * Field
         --------------------------------------------------------------*/
        /* 일반 설정 */
        public static bool _Is_Topmost = false;                                         // 항상 위에 표시

        /* 현재 작업 */
        public static CurrMode _Curr_Mode = CurrMode.All_Off;
        public static PlayKind _Play_Kind = PlayKind.Play_Single;

        /* 예약 재생 */
        public static StandardTime _Standard_Time = StandardTime.My_Computer_Time;       // 기준 시간
        public static string _SyncWebServer_Url = "";                                   // 시간을 일치시킬 웹서버 주소
        public static DateTime _Reservation_DateTime;                                   // 예약 시간

        /* 재생할 파일 */
        public static string _Selected_Playback_Record_PathFilename = "";
        public static string _Selected_ContinuousPlayback_Record_PathFilename = "";
        /*------------------------------------------------------------
         * Field
         -------------------------------------------------------------*/
    } // end of class
} // end of namespace
