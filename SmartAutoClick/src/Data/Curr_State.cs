using System.Drawing;

namespace Smart_AutoClick.Data
{
    /// <summary>
    /// Holds the current click options and progress as process-wide statics. The values set here
    /// are the defaults used when no settings file can be read.
    /// </summary>
    public class Curr_State
    {
        /*------------------------------------------------------------
         * Field
         --------------------------------------------------------------*/
        /* 일반 클릭(1) 설정 저장 */
        public static ClickMode _Click_Kind = ClickMode.NormalClick;
        public static Mouse_Button _MouseButton_Kind = Mouse_Button.Left;
        public static Mouse_Click _MouseClick_Kind = Mouse_Click.SingleClick;
        public static bool _Is_Limited_RepeatedClicking = false;
        public static int _Clicking_Count = 1;
        /// <summary>
        /// The interval parts are kept as raw strings read from the settings file. Nothing here
        /// checks that they are numeric.
        /// </summary>
        public static string _Click_Interval_Hour = "0";
        public static string _Click_Interval_Minute = "0";
        public static string _Click_Interval_Second = "1";
        public static string _Click_Interval_Second_10 = "0";
        public static string _Click_Interval_Second_100 = "0";
        public static string _Click_Interval_Second_1000 = "0";
        /// <summary>
        /// Nothing in this class computes this value from the interval parts.
        /// </summary>
        public static int _Click_Interval_Total;
        public static bool _Is_Fixed_MousePointer = false;
        public static bool _Is_TopMost_MainForm = true;
        public static bool _Is_Hide_MainForm_AtClicking = true;

        /* 현재 작업 */
        public static WorkKind _Work_Kind = WorkKind.None;

        /* 현재 진행 사항 */
        public static int _CurrClick_Count = 0;
        /// <summary>
        /// Starts at the screen origin until clicking updates it.
        /// </summary>
        public static Point _NowClicking_MouseCoordi = new Point(0, 0);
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
