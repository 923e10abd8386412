/*
 * Dialog for picking a playback time gap as hours, minutes and seconds, kept in
 * MouseKey_Record.RecordData._Playback_Timegap in milliseconds. On load it fills the three combo
 * boxes and then selects the current gap. OK writes the chosen gap back to that shared value and
 * shows it as text in the owning wndSelect_ReservationFile, while Cancel leaves both untouched.
 * The combo boxes must be filled before the initial selection, because selection is done by index.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;


namespace WorkCam.Etc_1.Reservation_Click
{
    /// <summary>
    /// wndPlayback_TimeGap_Reservation.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndPlayback_TimeGap_Reservation : Window
    {
        /// <summary>
        /// Owner window whose txtPlayback_TimeGap receives the formatted gap on OK.
        /// </summary>
        wndSelect_ReservationFile __Select_PlaybackFile = null;

        public wndPlayback_TimeGap_Reservation(wndSelect_ReservationFile select_playback_file)
        {
            InitializeComponent();

            __Select_PlaybackFile = select_playback_file;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Fill_Items_OfCombobox();
            Set_InitialValue_OfCombobox();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The shared value is updated before the dialog closes with true, so the caller
            // already sees the new gap.
            MouseKey_Record.RecordData._Playback_Timegap = Calculate_TimeGap_Millisecond();
            Output_Millisecond_ToHourMinuteSecond();

            this.DialogResult = true;
            Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            Close();
        }



        private void LinkHelp_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start("https://workcam-help.example/manual/");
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

        private void Set_InitialValue_OfCombobox()
        {
            // Items hold 0..23 and 0..59 in order, so each index equals its value; e.g. 3,725,000
            // ms gives 3725 s, then 1 h, 2 min, 5 s.
            double total_second = Math.Truncate(MouseKey_Record.RecordData._Playback_Timegap / 1000); //초로 환산.

            double hours = Math.Truncate(total_second / 3600);        //시
            double minutes = Math.Truncate((total_second % 3600) / 60);    // 분
            double seconds = (total_second % 3600) % 60;              // 초

            cbHour.SelectedIndex = (int)hours;     //시
            cbMinute.SelectedIndex = (int)minutes;    // 분
            cbSecond.SelectedIndex = (int)seconds;   // 초
        }

        private double Calculate_TimeGap_Millisecond()
        {
            // Reverses the split done on load: (1*60+2)*60+5 = 3725 s, times 1000 gives 3,725,000
            // ms.
            return ((Convert.ToDouble(cbHour.SelectedItem.ToString()) * 60 + Convert.ToDouble(cbMinute.SelectedItem.ToString())) * 60 + Convert.ToDouble(cbSecond.SelectedItem.ToString())) * 1000;
        }

        //밀리초=>시분초로 변환하여 출력한다.
        public void Output_Millisecond_ToHourMinuteSecond()
        {
            var hour_string = "";
            var minute_string = "";
            var second_string = "";
            string timegap_string = "";

            hour_string = cbHour.SelectedItem.ToString();
            minute_string = cbMinute.SelectedItem.ToString();
            second_string = cbSecond.SelectedItem.ToString();

            // Zero parts are left out, so 1 h 0 min 5 s shows as "1시간 5초", and an all-zero gap
            // leaves the text empty.
            if (hour_string != "0")
            {
                timegap_string = hour_string + "시간 ";
            }

            if (minute_string != "0")
            {
                timegap_string = timegap_string + minute_string + "분 ";
            }

            if (second_string != "0")
            {
                timegap_string = timegap_string + second_string + "초";
            }

            __Select_PlaybackFile.txtPlayback_TimeGap.Text = timegap_string;
        }
    }
}
