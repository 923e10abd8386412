/*
 * Lets the user choose a .kbu continuous-playback file and its repeat settings before playback. On
 * load, the repeat count, unlimited flag and time gap are copied from the main window's
 * _Continuous_PlaybackData_List into temp fields, and the controls are filled from them. The
 * checkbox handlers and the time-gap window, which is given this instance, act on those temps. OK
 * validates the input, writes the temps back, stores the chosen path in Curr_State, sets the
 * playback mode and kind, and switches the main window's tab. Cancel closes with DialogResult
 * false.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace WorkCam.Etc_1.Play_Back.Continuous_Playback
{
    /// <summary>
    /// wndSelect_ContinuousPlaybackFile.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndSelect_ContinuousPlaybackFile : Window
    {
        MainWindow _Main_Window;        
        string _PlayingContinuousRecordFile_PathFilename;
        string _PlayingContinuousRecordFile_PureFilename;
        bool _Temp_Is_Repeat_Unlimited;
        long _Temp_Playback_Repeat_Count;
        /// <summary>
        /// This is public, the only temp value reachable from outside this window, such as by the
        /// time-gap window, which receives this instance.
        /// </summary>
        public double _Temp_Playback_Timegap;

        public wndSelect_ContinuousPlaybackFile(MainWindow main_window)
        {
            InitializeComponent();
            _Main_Window = main_window;            
        }

        /// <summary>
        /// The temps must be loaded before the controls are set from them. Setting the checkbox to
        /// true raises its Checked handler, which hides the count input.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Set_TempValue_FromStaticVariable();            
            Set_InitialValue_OfControl();
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {

        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // The check runs on the label text that Button_Click_2 writes. ToLower makes it
            // case-insensitive, so a picked ".KBU" file passes.
            if (tbPlayback_Filename.Text.ToLower().Contains(".kbu") == false)
            {
                MessageBox.Show("연속 재생 파일이 선택되지 않았습니다.\r\n파일을 선택하세요.");
                return;
            }

            // The unlimited flag is read from the temp copy, which the checkbox handlers update;
            // the shared list gets it only on OK.
            if (!_Temp_Is_Repeat_Unlimited)
            {
                if (txtPlayback_RepeatCount.Text == "")
                {
                    MessageBox.Show("재생 횟수를 입력하지 않았습니다.\r\n횟수를 입력하세요.");
                    return;
                }
            }
                        
            // In unlimited mode the count text is parsed here but its result is never used, so any
            // text, even empty, is accepted.
            bool is_Number = Is_Number(txtPlayback_RepeatCount.Text);
            if (!_Temp_Is_Repeat_Unlimited)
            {
                if (is_Number == false)
                {
                    MessageBox.Show("재생 횟수는 숫자여야 합니다.");
                    txtPlayback_RepeatCount.Text = "";
                    txtPlayback_RepeatCount.Focus();
                    return;
                }
            }

            if (!_Temp_Is_Repeat_Unlimited)
            {
                // Convert.ToInt32 cannot fail here because the int.TryParse check above passed.
                // Values such as "0" or "-3" are rejected.
                if (Convert.ToInt32(txtPlayback_RepeatCount.Text) < 1)
                {
                    MessageBox.Show("재생 횟수는 1보다 작으면 안됩니다.");
                    txtPlayback_RepeatCount.Text = "";
                    txtPlayback_RepeatCount.Focus();
                    return;
                }
            }

            // Temp values are copied back to the shared list only here, after validation; Cancel
            // leaves the repeat count, unlimited flag and time gap unchanged.
            Set_TempValue_FromControl();
            Set_StaticValue_FromTempVariable();            
            // Curr_State gets the full path, while the main window message shows only the file
            // name.
            Data.Curr_State._Selected_ContinuousPlayback_Record_PathFilename = _PlayingContinuousRecordFile_PathFilename;
            _Main_Window.tbContinuousMessage.Text = "연속 재생할 파일: " + _PlayingContinuousRecordFile_PureFilename;
            Data.Curr_State._Curr_Mode = Data.CurrMode.All_Off;            
            Data.Curr_State._Play_Kind = Data.PlayKind.Play_Continuous;
            _Main_Window.tabMain.SelectedIndex = 2;
            this.DialogResult = true;
            this.Close();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            wndContinuousPlayback_TimeGap wndContinuousPlayback_TimeGap = new wndContinuousPlayback_TimeGap(this);
            wndContinuousPlayback_TimeGap.ShowDialog();
        }

        /// <summary>
        /// If the dialog is cancelled, the previously chosen file and label stay as they were.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openfile = new Microsoft.Win32.OpenFileDialog();
            openfile.Filter = "워크캠 연속 재생 파일(*.KBU)|*.KBU";
            openfile.FileName = "워크캠 연속 재생 파일";
            if (openfile.ShowDialog().Value)
            {
                _PlayingContinuousRecordFile_PathFilename = openfile.FileName;
                _PlayingContinuousRecordFile_PureFilename = System.IO.Path.GetFileName(openfile.FileName);
                tbPlayback_Filename.Text = _PlayingContinuousRecordFile_PureFilename + "를 재생합니다.";                
            }
        }

        /// <summary>
        /// Hides the count label, input and unit text, and marks the temp as unlimited; the shared
        /// list is untouched until OK.
        /// </summary>
        private void ChkRepeat_Unlimit_Checked(object sender, RoutedEventArgs e)
        {
            tbPlayback_RepeatCount.Visibility = Visibility.Hidden;
            txtPlayback_RepeatCount.Visibility = Visibility.Hidden;
            tbCount.Visibility = Visibility.Hidden;
            _Temp_Is_Repeat_Unlimited = true;
        }

        private void ChkRepeat_Unlimit_Unchecked(object sender, RoutedEventArgs e)
        {
            tbPlayback_RepeatCount.Visibility = Visibility.Visible;
            txtPlayback_RepeatCount.Visibility = Visibility.Visible;
            tbCount.Visibility = Visibility.Visible;
            _Temp_Is_Repeat_Unlimited = false;
        }

        private void Set_TempValue_FromStaticVariable()
        {
            _Temp_Playback_Repeat_Count = _Main_Window._Continuous_PlaybackData_List._Playback_Repeat_Count;
            _Temp_Is_Repeat_Unlimited = _Main_Window._Continuous_PlaybackData_List._Is_Repeat_Unlimited;
            _Temp_Playback_Timegap = _Main_Window._Continuous_PlaybackData_List._Playback_Timegap;
        }

        /// <summary>
        /// The count is taken only when the text parses as an int. In unlimited mode, empty or
        /// non-numeric text keeps the previous count.
        /// </summary>
        private void Set_TempValue_FromControl()
        {
            if (Is_Number(txtPlayback_RepeatCount.Text))
            {
                _Temp_Playback_Repeat_Count = Convert.ToInt32(txtPlayback_RepeatCount.Text);
            }
            _Temp_Is_Repeat_Unlimited = (bool)chkRepeat_Unlimit.IsChecked;
        }

        /// <summary>
        /// Copies all three temps to the main window's shared list, including a time gap possibly
        /// changed by the time-gap window.
        /// </summary>
        private void Set_StaticValue_FromTempVariable()
        {
            _Main_Window._Continuous_PlaybackData_List._Playback_Repeat_Count = _Temp_Playback_Repeat_Count;
            _Main_Window._Continuous_PlaybackData_List._Is_Repeat_Unlimited = _Temp_Is_Repeat_Unlimited;
            _Main_Window._Continuous_PlaybackData_List._Playback_Timegap = _Temp_Playback_Timegap;
        }

        private void Set_InitialValue_OfControl()
        {
            // The stored count is shown even in unlimited mode, where the checkbox then hides it.
            txtPlayback_RepeatCount.Text = _Temp_Playback_Repeat_Count.ToString();
            chkRepeat_Unlimit.IsChecked = _Temp_Is_Repeat_Unlimited;
            txtPlayback_TimeGap.Text = Get_CurrTimeGap_String(_Temp_Playback_Timegap);
        }

        /// <summary>
        /// Uses int.TryParse, so "12" is true, while "1.5", "" and values beyond the int range are
        /// false, even though the stored count is a long.
        /// </summary>
        public bool Is_Number(string checking_string)
        {
            int result = 0;
            if (int.TryParse(checking_string, out result) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Milliseconds are truncated to whole seconds and split into hours, minutes and seconds,
        /// with zero parts left out. For example, 3725000 ms is 3725 s, which gives "1시간 2분 5초",
        /// and 60000 ms gives "1분 ". An input under 1000 ms gives an empty string.
        /// </summary>
        private string Get_CurrTimeGap_String(double playback_timegap)
        {
            string total_hour_thisWindow_str = "";
            string total_min_thisWindow_str = "";
            string total_sec_thisWindow_str = "";
            string result = "";

            double CurrTime_SavedSetting = Math.Truncate(playback_timegap / 1000);
            double total_hour_thisWindow = Math.Truncate(CurrTime_SavedSetting / 3600);
            double total_min_thisWindow = Math.Truncate((CurrTime_SavedSetting % 3600) / 60);
            double total_sec_thisWindow = Math.Truncate((CurrTime_SavedSetting % 3600) % 60);

            total_hour_thisWindow_str = total_hour_thisWindow.ToString();
            total_min_thisWindow_str = total_min_thisWindow.ToString();
            total_sec_thisWindow_str = total_sec_thisWindow.ToString();
            if (total_hour_thisWindow_str != "0")
            {
                result = total_hour_thisWindow_str + "시간 ";
            }
            
            if (total_min_thisWindow_str != "0")
            {
                result = result + total_min_thisWindow_str + "분 ";
            }

            if (total_sec_thisWindow_str != "0")
            {
                result = result + total_sec_thisWindow_str + "초";
            }

            return result;
        }
    }
}
