using Smart_AutoClick.Data;

namespace Smart_AutoClick.SmartClick
{
    /// <summary>
    /// Per-point click settings; unlike the shared defaults, each registered point holds its own
    /// instance.
    /// </summary>
    public class SmartClick_Setting
    {
        #region Click Setting

        // 마우스 버튼 종류
        public Mouse_Button _Mouse_Button;

        // 마우스 클릭 종류
        public Mouse_Click _Mouse_Click;

        // 마우스 x 좌표
        public int _Point_X;

        // 마우스 y 좌표
        public int _Point_Y;

        // 마우스 클릭 간격(시간)
        public string _Click_Interval_Hour = "0";

        // 마우스 클릭 간격(분)
        public string _Click_Interval_Minute = "0";

        // 마우스 클릭 간격(초)
        public string _Click_Interval_Second = "0";

        // 마우스 클릭 간격(초 1/10)
        public string _Click_Interval_Second_10 = "0";

        // 마우스 클릭 간격(초 1/100)
        public string _Click_Interval_Second_100 = "0";

        // 마우스 클릭 간격(초 1/1000)
        public string _Click_Interval_Second_1000 = "0";

        // 마우스 클릭 간격(밀리초)
        public int _Click_Interval_Total;

        // 클릭 간격 시간값
        public string _Click_interval_Total_DateTime = "0";

        #endregion Click Setting
    }
}
