/*
 * Dialog that sets the pause between continuous-playback files as hours, minutes and seconds. On
 * load it copies the owner's _Temp_Playback_Timegap, fills the hour (0–23), minute and second
 * (0–59) combo boxes, and then selects the entries that match the gap. OK converts the selection
 * back to milliseconds, writes it into the owner, and puts a readable label in the owner's
 * txtPlayback_TimeGap. Cancel leaves the owner untouched.
 */
using System;
using System.Windows;
using WorkCam.Etc_1.MouseKey_Record;

namespace WorkCam.Etc_1.Play_Back.Continuous_Playback
{
    /// <summary>
    /// wndContinuousPlayback_TimeGap.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndContinuousPlayback_TimeGap : Window
    {
        /// <summary>
        /// Owner window; this dialog reads and writes its public gap field and its text box
        /// directly.
        /// </summary>
        wndSelect_ContinuousPlaybackFile _Wnd_Select_ContinuousPlaybackFile;

        /// <summary>
        /// Working copy of the gap in milliseconds; it reaches the owner only through OK.
        /// </summary>
        double _Temp_Playback_Timegap;

        public wndContinuousPlayback_TimeGap(wndSelect_ContinuousPlaybackFile wnd_select_continuous_playback_file)
        {
            InitializeComponent();

            _Wnd_Select_ContinuousPlaybackFile = wnd_select_continuous_playback_file;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Set_TempValue_FromStaticVariable();
            // The combo boxes must be filled before Set_InitialValue_OfCombobox, because selecting
            // by index needs the items to exist.
            Fill_Items_OfCombobox();
            Set_InitialValue_OfCombobox();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The gap is recomputed from the combo boxes before it is written back, so the owner
            // receives exactly what the user selected.
            _Temp_Playback_Timegap = Calculate_TimeGap_Millisecond();

            Set_StaticValue_FromTempVariable();
            Output_Millisecond_ToHourMinuteSecond();

            this.DialogResult = true;
            this.Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void Fill_Items_OfCombobox()
        {
            for (int i = 0; i < 24; i++)
            {
                cbHour.Items.Add(i);
            }

            for (int i = 0; i < 60; i++)
            {
                cbMinute.Items.Add(i);
            }

            for (int i = 0; i < 60; i++)
            {
                cbSecond.Items.Add(i);
            }
        }

        private void Set_TempValue_FromStaticVariable()
        {
            _Temp_Playback_Timegap = _Wnd_Select_ContinuousPlaybackFile._Temp_Playback_Timegap;
        }

        private void Set_StaticValue_FromTempVariable()
        {
            _Wnd_Select_ContinuousPlaybackFile._Temp_Playback_Timegap = _Temp_Playback_Timegap;
        }

        private void Set_InitialValue_OfCombobox()
        {
            // 시, 분, 초로 표시해 주기
            double playback_timegap_second = System.Math.Truncate(_Temp_Playback_Timegap / 1000);
            // Example: 3,725,500 ms truncates to 3725 s, giving hour 1, minute 125/60 = 2 and
            // second 125%60 = 5. Each item equals its index because the lists start at 0, so these
            // values can be used directly as SelectedIndex.
            double timegap_hour = System.Math.Truncate(playback_timegap_second / 3600);
            double timegap_minute = System.Math.Truncate((playback_timegap_second % 3600) / 60);
            double timegap_second = System.Math.Truncate((playback_timegap_second % 3600) % 60);

            cbHour.SelectedIndex = (int)timegap_hour;
            cbMinute.SelectedIndex = (int)timegap_minute;
            cbSecond.SelectedIndex = (int)timegap_second;
        }

        private double Calculate_TimeGap_Millisecond()
        {
            // Example: 1 h, 2 min, 5 s gives (1*60 + 2)*60 = 3720, then (3720 + 5)*1000 =
            // 3,725,000 ms.
            double result = ((Convert.ToDouble(cbHour.SelectedItem.ToString()) * 60)   // 입력한 시 * 60 하여 분으로 바꾸고 --> 1
                + Convert.ToDouble(cbMinute.SelectedItem.ToString()))                  // 입력한 분과 더하고 --> 2
                * 60;                                                                  // 60을 곱하여 초로 바꾸고 --> 3

            result = (result + Convert.ToDouble(cbSecond.SelectedItem.ToString())) * 1000; // 초 더해 주기 --> 4
            return result;
        }
        /// <summary>
        /// Builds a label that skips zero parts. For example, 1 h 0 min 5 s gives "1시간 5초", and all
        /// zeros give an empty string.
        /// </summary>
        public void Output_Millisecond_ToHourMinuteSecond()
        {
            string str_Playback_TimeGap_Hour = "";
            string str_Playback_TimeGap_Minute = "";
            string str_Playback_TimeGap_Second = "";

            string str_Playback_TimeGap_Total = "";

            str_Playback_TimeGap_Hour = cbHour.SelectedItem.ToString();
            str_Playback_TimeGap_Minute = cbMinute.SelectedItem.ToString();
            str_Playback_TimeGap_Second = cbSecond.SelectedItem.ToString();

            if (str_Playback_TimeGap_Hour != "0")
            {
                str_Playback_TimeGap_Total = str_Playback_TimeGap_Hour + "시간 ";
            }

            if (str_Playback_TimeGap_Minute != "0")
            {
                str_Playback_TimeGap_Total += str_Playback_TimeGap_Minute + "분 ";
            }

            if (str_Playback_TimeGap_Second != "0")
            {
                str_Playback_TimeGap_Total += str_Playback_TimeGap_Second + "초";
            }

            // Writes into the owner's text box, so the owner's display changes even though only
            // the gap field is shared state.
            _Wnd_Select_ContinuousPlaybackFile.txtPlayback_TimeGap.Text = str_Playback_TimeGap_Total;
        }
    }
}
