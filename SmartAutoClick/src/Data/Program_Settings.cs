namespace Smart_AutoClick.Data
{
    /// <summary>
    /// The initial paths here are replaced at startup by
    /// Program_Setting_IO.Determine_EtcFolderFile_Path. Code must read them only after that call.
    /// </summary>
    public class Program_Settings
    {
        /*------------------------------------------------------------
         * Field
         --------------------------------------------------------------*/
        /* 기본 경로 */
        public static string Basic_DataFolder_Path = @"C:\ProgramData\DralaTra\SmartAutoClick";

        /* 파일 경로 */
        public static string _SettingFile_PathFilename = @"C:\ProgramData\DralaTra\SmartAutoClick\Main_Setting.txt";                             // 메인 창 관련 설정이 저장 되어 있는 경로
        /// <summary>
        /// Each file path is derived from Basic_DataFolder_Path, so changing that folder requires
        /// rebuilding all of these paths.
        /// </summary>
        public static string _ProgramSettings_PathFilename = @"C:\ProgramData\DralaTra\SmartAutoClick\Program_General_Settings.txt";             // 일반 설정 파일 저장 위치
        public static string _SmartClickFolder_Path = @"C:\ProgramData\DralaTra\SmartAutoClick\SmartClick";                                     // 스마트 클릭들 모음 폴더
        public static string _SmartClickName_PathFilename = @"C:\ProgramData\DralaTra\SmartAutoClick\SmartClick\SmartClickName.txt";             // 스마트 클릭들 명칭 모음 스마트클릭 폴더 안에 배치
        public static string _NewSmartClick_SettingFile_PathFilename = @"C:\ProgramData\DralaTra\SmartAutoClick\NewSmartClick_Setting.txt";      // 명칭 외 스마트 클릭 모음
        public static string _AddSmartClick_SettingFile_PathFilename = @"C:\ProgramData\DralaTra\SmartAutoClick\AddSmartClick_Setting.txt";      // 스마트 예약 모음
        /*------------------------------------------------------------
         * Field
         -------------------------------------------------------------*/
    } // end of class
}// end of namespace
