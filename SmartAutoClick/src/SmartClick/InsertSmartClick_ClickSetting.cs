/*
 * Keeps static, process-wide defaults for adding a click by the Ctrl+F4 hotkey: button, click kind
 * and an interval split into parts, so every reader shares one mutable copy.
 */
using Smart_AutoClick.Data;
using Smart_AutoClick.Etc_1.Hot_Key;

namespace Smart_AutoClick.SmartClick
{
    public class InsertSmartClick_ClickSetting
    {
        #region HotKey Setting

        public static HotKey_Function _Add_HotKey_Function = HotKey_Function.Ctrl;
        public static NormalKey _Add_HotKey_Normal = NormalKey.F4;

        #endregion HotKey Setting

        #region Click Setting

        /// <summary>
        /// Starts at 0 and is not computed here from the string parts below, which default to one
        /// second.
        /// </summary>
        public static int _Click_Interval_Total = 0;
        public static Mouse_Button _MouseButton_Kind = Mouse_Button.Left;
        public static Mouse_Click _Mouse_Click = Mouse_Click.SingleClick;
        public static string _Click_Interval_Hour = "0";
        public static string _Click_Interval_Minute = "0";
        public static string _Click_Interval_Second = "1";
        public static string _Click_Interval_Second_10 = "0";
        public static string _Click_Interval_Second_100 = "0";
        public static string _Click_Interval_Second_1000 = "0";

        #endregion Click Setting
    }
}
