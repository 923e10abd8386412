using System;
using System.Windows;

namespace WorkCam.Etc_1.Play_Back
{
    /// <summary>
    /// wndPlayback_TimeGap.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndPlayback_TimeGap : Window
    {
        wndSelect_PlaybackFile _Wnd_Select_PlaybackFile;

        /// <summary>
        /// Working copy of the owner's gap in milliseconds; it is written back only on OK.
        /// </summary>
        double _Temp_Playback_Timegap;

        public wndPlayback_TimeGap(wndSelect_PlaybackFile wnd_select_playback_file)
        {
            InitializeComponent();

            _Wnd_Select_PlaybackFile = wnd_select_playback_file;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            _Temp_Playback_Timegap = _Wnd_Select_PlaybackFile._Temp_Playback_Timegap;
            Fill_Items_OfCombobox();
            Set_InitialValue_OfCombobox();
        }

        // [확인]
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // 시 * 60 + 분 을 초로 바꾸고, 초를 더해 밀리초로
            _Temp_Playback_Timegap = ((Convert.ToDouble(cbHour.SelectedItem.ToString()) * 60
                + Convert.ToDouble(cbMinute.SelectedItem.ToString())) * 60
                + Convert.ToDouble(cbSecond.SelectedItem.ToString())) * 1000;

            _Wnd_Select_PlaybackFile._Temp_Playback_Timegap = _Temp_Playback_Timegap;
            Output_Millisecond_ToHourMinuteSecond();

            this.DialogResult = true;
            this.Close();
        }

        // [취소]
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Item i sits at index i, so the selected index equals the value.
        /// </summary>
        private void Fill_Items_OfCombobox()
        {
            for (int i = 0; i < 24; i++)
            {
                cbHour.Items.Add(i);
            }

            for (int i = 0; i < 60; i++)
            {
                cbMinute.Items.Add(i);
                cbSecond.Items.Add(i);
            }
        }

        private void Set_InitialValue_OfCombobox()
        {
            // 시, 분, 초로 표시해 주기
            double playback_timegap_second = Math.Truncate(_Temp_Playback_Timegap / 1000);

            cbHour.SelectedIndex = (int)Math.Truncate(playback_timegap_second / 3600);
            cbMinute.SelectedIndex = (int)Math.Truncate((playback_timegap_second % 3600) / 60);
            cbSecond.SelectedIndex = (int)Math.Truncate((playback_timegap_second % 3600) % 60);
        }

        /// <summary>
        /// Writes into the owner's public text box; zero parts are left out.
        /// </summary>
        public void Output_Millisecond_ToHourMinuteSecond()
        {
            string str_Playback_TimeGap_Total = "";

            if (cbHour.SelectedItem.ToString() != "0")
                str_Playback_TimeGap_Total = cbHour.SelectedItem.ToString() + "시간 ";

            if (cbMinute.SelectedItem.ToString() != "0")
                str_Playback_TimeGap_Total += cbMinute.SelectedItem.ToString() + "분 ";

            if (cbSecond.SelectedItem.ToString() != "0")
                str_Playback_TimeGap_Total += cbSecond.SelectedItem.ToString() + "초";

            _Wnd_Select_PlaybackFile.txtPlayback_TimeGap.Text = str_Playback_TimeGap_Total;
        }
    }
}
