/*
 * Lets the user pick a recorded .kbv file for a scheduled click playback, set how many times it
 * repeats or make it unlimited, and open a dialog for the gap between repeats. On load it fills
 * the controls from the shared RecordData values and lists the .kbv files found in the record
 * folder. A file can come from that list or from an open-file dialog; either way both the bare
 * name and the full path are kept in fields. Confirming checks the input, writes the repeat count
 * and chosen path to shared state, and puts the path into the owning reservation window.
 */
using System;
using System.Linq;

using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

using Microsoft.Win32;
using WorkCam.Etc_1.MouseKey_Record;
using WorkCam.Data;

namespace WorkCam.Etc_1.Reservation_Click
{
    /// <summary>
    /// wndSelect_ReservationFile.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndSelect_ReservationFile : Window
    {
        //선택하여 재생하는 파일명 
        string _PlayingRecordFile_PureFilename;
        /// <summary>
        /// Full path that confirmation publishes; set together with the bare name by either
        /// selection route.
        /// </summary>
        string _PlayingRecordFile_PathFilename;
        /// <summary>
        /// Owning reservation window, kept so confirmation can write the chosen path into its text
        /// box.
        /// </summary>
        wndReservation_Click _Wnd_Reservation;

        public wndSelect_ReservationFile(wndReservation_Click wnd_reservation)
        {
            InitializeComponent();
            _Wnd_Reservation = wnd_reservation;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Set_InitialValue_OfControl();
            Output_RecordFileList_ToListbox();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // The check reads the label text, which holds the file name plus a suffix, so it
            // passes once either selection route has run; matching is case-insensitive, so "A.KBV"
            // passes.
            if (this.tbPlayback_Filename.Text.ToLower().Contains(".kbv") == false)
            {
                MessageBox.Show("재생할 녹화 파일이 선택되지 않았습니다.\r\n파일을 선택하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // When unlimited repeat is on, the count box is hidden and all count checks are
            // skipped.
            if (RecordData._Is_Repeat_Unlimited == false && this.txtPlayback_RepeatCount.Text == "")
            {
                MessageBox.Show("재생 횟수를 입력하지 않았습니다.\r\n횟수를 입력하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // Parsed even in unlimited mode, but the result is only used when the count is
            // limited.
            bool result = Is_Number(this.txtPlayback_RepeatCount.Text);
            if (RecordData._Is_Repeat_Unlimited == false && result == false)
            {
                MessageBox.Show("재생 횟수는 숫자여야 합니다.", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                txtPlayback_RepeatCount.Text = "";
                txtPlayback_RepeatCount.Focus();
                return;
            }

            // Convert.ToInt32 cannot fail here because TryParse above accepted the same text; "0"
            // or "-3" parse but are rejected here.
            if (RecordData._Is_Repeat_Unlimited == false && Convert.ToInt32(this.txtPlayback_RepeatCount.Text) < 1)
            {
                MessageBox.Show("재생 횟수는 1보다 작으면 안됩니다.", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                txtPlayback_RepeatCount.Text = "";
                txtPlayback_RepeatCount.Focus();
                return;
            }


            //데이터 저장
            if (RecordData._Is_Repeat_Unlimited == false)
                RecordData._Playback_Repeat_Count = Convert.ToInt32(this.txtPlayback_RepeatCount.Text);

            // Shared playback state read elsewhere; written only after every check has passed.
            Curr_State._Selected_Playback_Record_PathFilename = _PlayingRecordFile_PathFilename;

            _Wnd_Reservation.txtPlayback_File.Text = _PlayingRecordFile_PathFilename;

            this.DialogResult = true;
            this.Close();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //취소시 반환값으로 false를 주는 방법
            this.DialogResult = false;
            this.Close();
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // Passes this window so the gap dialog can write its summary into txtPlayback_TimeGap
            // here.
            wndPlayback_TimeGap_Reservation wnd = new wndPlayback_TimeGap_Reservation(this);
            wnd.ShowDialog();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            var fileDialog = new OpenFileDialog()
            {
                Filter = "워크캠 파일(*.KBV)|*.KBV",
                FileName = "워크캠 파일"
            };

            // ShowDialog returns a nullable bool that is true only when the user confirmed a file;
            // on cancel the earlier selection is kept.
            if (fileDialog.ShowDialog().Value == true)
            {
                _PlayingRecordFile_PathFilename = fileDialog.FileName;
                _PlayingRecordFile_PureFilename = System.IO.Path.GetFileName(fileDialog.FileName);
                tbPlayback_Filename.Text = _PlayingRecordFile_PureFilename + "를 재생합니다.";
            }
        }



        private void LbPlayback_Files_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _PlayingRecordFile_PureFilename = lbPlayback_Files.SelectedItem.ToString();
            // The list only shows names, so the path is rebuilt from the configured record folder
            // with a backslash separator.
            _PlayingRecordFile_PathFilename = Program_Settings.SavingRecord_Path + "\\" + _PlayingRecordFile_PureFilename;
            tbPlayback_Filename.Text = _PlayingRecordFile_PureFilename + "를 재생합니다.";
        }



        /// <summary>
        /// Hides the count input and sets the shared flag that the confirm checks read.
        /// </summary>
        private void ChkRepeat_Unlimit_Checked(object sender, RoutedEventArgs e)
        {
            tbPlayback_RepeatCount.Visibility = Visibility.Hidden;
            txtPlayback_RepeatCount.Visibility = Visibility.Hidden;
            RecordData._Is_Repeat_Unlimited = true;
        }

        private void ChkRepeat_Unlimit_Unchecked(object sender, RoutedEventArgs e)
        {
            tbPlayback_RepeatCount.Visibility = Visibility.Visible;
            txtPlayback_RepeatCount.Visibility = Visibility.Visible;
            RecordData._Is_Repeat_Unlimited = false;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
        }
        void Set_InitialValue_OfControl()
        {
            // Count is filled before the checkbox, whose change can raise the Checked or Unchecked
            // handler and set the count's visibility.
            txtPlayback_RepeatCount.Text = RecordData._Playback_Repeat_Count.ToString();
            chkRepeat_Unlimit.IsChecked = RecordData._Is_Repeat_Unlimited;
            Output_CurrTimeGap_ToTextbox();
        }

        void Output_RecordFileList_ToListbox()
        {
            // With no record folder the list stays empty, and only the open-file dialog can supply
            // a file.
            if (Directory.Exists(Program_Settings.SavingRecord_Path) == false) return;

            DirectoryInfo Dir = new DirectoryInfo(Program_Settings.SavingRecord_Path);
            FileInfo[] File_List = Dir.GetFiles();

            for (int i = 0; i < File_List.Length; i++)
            {
                // Extension is lowercased, so both ".KBV" and ".kbv" files are listed.
                if (File_List[i].Extension.ToLower() == ".kbv")
                    this.lbPlayback_Files.Items.Add(File_List[i].Name);
            }
        }


        public bool Is_Number(string checking_string)
        {
            int n = 0;
            // Rejects empty text, decimals such as "1.5" and values outside the Int32 range.
            return int.TryParse(checking_string, out n);
        }

        /// <summary>
        /// Shows the stored gap as hours, minutes and seconds. For example 3,725,000 ms gives 3725
        /// s, then 1 hour, (3725 % 3600) / 60 = 2 minutes and 5 seconds. Zero parts are left out,
        /// so a zero gap shows an empty box.
        /// </summary>
        private void Output_CurrTimeGap_ToTextbox()
        {
            //몇시간? 몇분? 몇초?
            string hour_text = "";
            string minute_text = "";
            string second_text = "";
            string total_text = "";

            //Millisecond-> 초로 변환.
            double tmp_total_second = Math.Truncate(RecordData._Playback_Timegap / 1000);

            //몫
            double total_hour = 0;
            double total_minute = 0;
            double total_second = 0;

            total_hour = Math.Truncate(tmp_total_second / 3600);
            total_minute = Math.Truncate((tmp_total_second % 3600) / 60);
            total_second = (tmp_total_second % 3600) % 60;

            hour_text = total_hour.ToString();
            minute_text = total_minute.ToString();
            second_text = total_second.ToString();

            if (hour_text != "0")
                total_text = hour_text + "시간 ";

            if (minute_text != "0")
                total_text = total_text + minute_text + "분 ";

            if (second_text != "0")
                total_text = total_text + second_text + "초";

            this.txtPlayback_TimeGap.Text = total_text;
        }
    }
}
