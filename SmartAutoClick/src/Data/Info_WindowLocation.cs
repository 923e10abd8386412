namespace Smart_AutoClick.Data
{
    /// <summary>
    /// Holds the remembered window positions. The initializers act as the defaults whenever the
    /// location file is missing or cannot be read.
    /// </summary>
    public class Info_WindowLocation
    {
        /*------------------------------------------------------------
         * Field
         --------------------------------------------------------------*/
        public static string _WindowLocation_PathFilename = @"C:\ProgramData\DralaTra\SmartAutoClick\Info_WindowLocation.txt"; // 현재 위치

        /* 창 좌표 */
        public static int _MainWindow_X = 0;
        /// <summary>
        /// The main and new-smart-click windows default to a point 200 pixels down. The other
        /// windows default to the origin.
        /// </summary>
        public static int _MainWindow_Y = 200;
        public static int _NewSmartClickWindow_X = 0;
        public static int _NewSmartClickWindow_Y = 200;
        public static int _ModifySmartClickWindow_X = 0;
        public static int _ModifySmartClickWindow_Y = 0;
        public static int _AddSmartClickWindow_X = 0;
        public static int _AddSmartClickWindow_Y = 0;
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
