using System;

namespace Smart_AutoClick.Data
{
    /// <summary>
    /// Holds the time-sync settings as process-wide statics. They are saved and loaded with the
    /// general settings file.
    /// </summary>
    public class ClickSetting
    {
        /*------------------------------------------------------------
         * Field
         --------------------------------------------------------------*/
        public static StandardTime _Standard_Time = StandardTime.MyPC_Time;                 // 기준 컴퓨터

        /* 예약 / 운영 정보 */
        public static DateTime _Reservation_DateTime;                                       // 예약 시간
        /// <summary>
        /// This is the default until Load_ProgramSettings_FromFile replaces it with the value
        /// stored on the last line of the file.
        /// </summary>
        public static string _SyncWebServer_Url = "https://dralatra.com";                // 컴퓨터의 시간을 일치시킬 웹서버 주소
        /*------------------------------------------------------------
         * Field
         -------------------------------------------------------------*/


        /*------------------------------------------------------------
         * Method
         --------------------------------------------------------------*/
        /*------------------------------------------------------------
         * Method
         -------------------------------------------------------------*/
    } // end of class
} // end of namespace
