namespace Smart_AutoClick.Data
{
    /// <summary>
    /// Holds the remembered window sizes in pixels. The initializers are the defaults used when the
    /// size file is missing, outdated or unreadable.
    /// </summary>
    public class Info_WindowSize
    {
        /*------------------------------------------------------------
         * Field
         --------------------------------------------------------------*/
        public static string _WindowSize_PathFilename = @"C:\ProgramData\DralaTra\SmartAutoClick\Info_WindowSize.txt"; // 현재 크기 저장 경로

        /* 창 크기 */
        public static int _MainWindow_NormalClick_Width = 848;
        /// <summary>
        /// The main window keeps separate sizes for the normal-click and smart-click modes.
        /// </summary>
        public static int _MainWindow_NormalClick_Height = 556;
        public static int _MainWindow_SmartClick_Width = 833;
        public static int _MainWindow_SmartClick_Height = 556;
        public static int _NewSmartClick_Width = 777;
        public static int _NewSmartClick_Height = 338;
        public static int _SmartClickModify_Width = 772;
        public static int _SmartClickModify_Height = 308;
        public static int _SmartClickAdd_Width = 774;
        public static int _SmartClickAdd_Height = 301;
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
