/*
 * Keeps static, process-wide defaults for registering a new smart click by the Ctrl+F3 hotkey,
 * shared as one mutable copy by all readers.
 */
using Smart_AutoClick.Data;
using Smart_AutoClick.Etc_1.Hot_Key;

namespace Smart_AutoClick.SmartClick
{
    public class NewSmartClickRegister_ClickSetting
    {
        #region HotKey Setting

        public static HotKey_Function _NewSmartClick_HotKey_Function = HotKey_Function.Ctrl;
        public static NormalKey _NewSmartClick_HotKey_Normal = NormalKey.F3;

        #endregion HotKey Setting

        #region Click Setting

        /// <summary>
        /// The interval parts below are strings, so they must be parsed to numbers; this total
        /// starts at 0, not at the one second they describe.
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
