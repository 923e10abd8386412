/*
 * Dialog for setting the gap between playback repeats with hour, minute and second combo boxes. On
 * load it fills the boxes and then selects the parts of the stored gap. Confirming saves the total
 * in milliseconds to RecordData and writes a text summary into the owning file-selection window.
 */
using System;

using WorkCam.Etc_1.Reservation_Click;
using WorkCam.Etc_1.MouseKey_Record;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

using
    System.Diagnostics;

namespace WorkCam_Pro.Etc_1.Reservation_Click
{
    /// <summary>
    /// wndPlayback_TimeGap_Reservation.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndPlayback_TimeGap_Reservation : Window
    {
        /// <summary>
        /// Owning file-selection window, whose gap text box is updated on confirm.
        /// </summary>
        wndSelect_ReservationFile __Select_PlaybackFile;

        public wndPlayback_TimeGap_Reservation(wndSelect_ReservationFile select_playback_file)
        {
            InitializeComponent();
            __Select_PlaybackFile = select_playback_file;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Items must exist before Set_InitialValue_OfCombobox sets SelectedIndex values.
            Fill_Items_OfCombobox();
            Set_InitialValue_OfCombobox();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //데이터 저장
            RecordData._Playback_Timegap = Calculate_TimeGap_Millisecond();
            // Runs after the gap is saved; it reads the combo boxes, not the stored milliseconds.
            Output_Millisecond_ToHourMinuteSecond();
            this.DialogResult = true;
            this.Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            //취소시 반환값으로 false를 주는 방법
            this.DialogResult = false;
            this.Close();
        }

        private void LinkHelp_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start("https://docs.product-help.example/playback-interval/");
        }

        private void Fill_Items_OfCombobox()
        {
            // Items are added from 0, so each index equals its number, and selecting by index
            // picks that value.
            for (int i = 0; i < 24; i++)
                cbHour.Items.Add(i);

            for (int i = 0; i < 60; i++)
            {
                cbMinute.Items.Add(i);
                cbSecond.Items.Add(i);
            }
        }

        private void Set_InitialValue_OfCombobox()
        {
            //Millisecond-> 초로 변환.
            double tmp_total_second = Math.Truncate(RecordData._Playback_Timegap / 1000);

            //몫
            double total_hour = 0;
            double total_minute = 0;
            double total_second = 0;

            total_hour = Math.Truncate(tmp_total_second / 3600);
            total_minute = Math.Truncate((tmp_total_second % 3600) / 60);
            total_second = (tmp_total_second % 3600) % 60;

            cbHour.SelectedIndex = Convert.ToInt32(total_hour);
            cbMinute.SelectedIndex = Convert.ToInt32(total_minute);
            cbSecond.SelectedIndex = Convert.ToInt32(total_second);
        }

        private double Calculate_TimeGap_Millisecond()
        {
            // Builds the total as ((hours × 60 + minutes) × 60 + seconds) × 1000; for example 1
            // hour, 2 minutes, 5 seconds gives 3,725,000 ms.
            return (( ((Convert.ToDouble(cbHour.SelectedItem.ToString()) * 60) + Convert.ToDouble(cbMinute.SelectedItem.ToString())) * 60) + Convert.ToDouble(cbSecond.SelectedItem.ToString())) * 1000;
        }

        public void Output_Millisecond_ToHourMinuteSecond()
        {
            //몇시간? 몇분? 몇초?
            string hour_text = "";
            string minute_text = "";
            string second_text = "";
            string total_text = "";

            hour_text = cbHour.SelectedItem.ToString();
            minute_text = cbMinute.SelectedItem.ToString();
            second_text = cbSecond.SelectedItem.ToString();

            // Zero parts are left out, so an all-zero gap writes an empty summary.
            if (hour_text != "0")
                total_text = hour_text + "시간 ";

            if (minute_text != "0")
                total_text = total_text + minute_text + "분 ";

            if (second_text != "0")
                total_text = total_text + second_text + "초";

            __Select_PlaybackFile.txtPlayback_TimeGap.Text = total_text;
        }
    }
}
