namespace WorkCam.Data
{
    /// <summary>
    /// The paths here are set at startup by Program_Setting_IO.Process_FolderFile. Code must read
    /// them only after that call.
    /// </summary>
    public class Program_Settings
    {
        /*------------------------------------------------------------
         * Field
         --------------------------------------------------------------*/
        /* 기본 경로 */
        public static string Basic_DataFolder_Path;                     // 데이터 폴더
        public static string SavingRecord_Path;                         // 녹화 파일 저장 폴더

        /* 파일 경로 */
        public static string _ProgramSettings_PathFilename;             // 일반 설정
        public static string _RecordSettings_PathFilename;              // 녹화 설정
        public static string _PlaybackSettings_PathFilename;            // 재생 설정
        public static string _Last_UpdateTime_PathFilename;             // 마지막 업데이트 알림 시간
        public static string _No_UpdateAlarm_PathFilename;              // 업데이트 알림 보지 않기

        /* 광고 - Ads_Banner가 서버에서 받아 온다 */
        public static string _AdsUrl;
        public static string _ShopLink;

        /* 일반 설정 */
        public static bool _Is_Minimize_AtRecord = true;                // 녹화 시작 시 최소화
        public static bool _Is_Show_AtRecordStop = true;                // 녹화 중지 시 창 표시
        public static bool _Is_Ask_SelectedDelete = true;               // 삭제 시 확인
        public static bool _Is_Contain_MacroTime_InPlaybackTimegap = false; // 재생 간격에 매크로 시간 포함
        /*------------------------------------------------------------
         * Field
         -------------------------------------------------------------*/
    } // end of class
}// end of namespace
