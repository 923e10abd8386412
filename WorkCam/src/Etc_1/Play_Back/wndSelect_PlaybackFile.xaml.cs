/*
 * Dialog for choosing one recorded .kbv file to play, along with its repeat count and time gap. On
 * load it copies the repeat count, unlimited flag and gap from static RecordData into temp fields,
 * shows them in the controls, and lists the .kbv files in the save folder. After rendering, it
 * fetches ad information and points the embedded web browser at the ad address. The file comes
 * either from the list or from an open-file dialog. The play button validates the choice, writes
 * the temp values back to RecordData, stores the path in Curr_State and switches the main window
 * to its first tab. Cancel leaves RecordData unchanged.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using WorkCam.Adv;
using WorkCam.Data;
using WorkCam.Etc_1.MouseKey_Record;

namespace WorkCam.Etc_1.Play_Back
{
    /// <summary>
    /// wndSelect_PlaybackFile.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndSelect_PlaybackFile : Window
    {
        /// <summary>
        /// ComVisible is required for an object assigned to WebBrowser.ObjectForScripting; the page
        /// script can then call OnBannerClicked, which opens the shop link through the shell.
        /// </summary>
        [ComVisible(true)]
        public class ScriptManager
        {
            public void OnBannerClicked()
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = Program_Settings._ShopLink,
                    UseShellExecute = true
                });
            }
        }

        MainWindow _Main_Window;

        string _PlayingRecordFile_PathFilename;
        string _PlayingRecordFile_PureFilename;

        bool   _Temp_Is_Repeat_Unlimited;
        long   _Temp_Playback_Repeat_Count;
        /// <summary>
        /// Public so the time-gap dialog opened with this window can reach it; whatever it holds
        /// when Play is pressed is copied to RecordData.
        /// </summary>
        public double _Temp_Playback_Timegap;

        public Ads_Banner __Ads_Banner = new Ads_Banner();


        public wndSelect_PlaybackFile(MainWindow main_window)
        {
            InitializeComponent();

            // 메인 창 참조하기
            _Main_Window = main_window;

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Set_TempValue_FromStaticVariable();
            Set_InitialValue_OfControl();

            Output_RecordFileList_ToListbox();
        }

        /// <summary>
        /// Runs after the first render so the ad download does not hold up the dialog. Any failure
        /// is swallowed, which leaves the browser empty while the rest of the dialog keeps working.
        /// </summary>
        private async void Window_ContentRendered(object sender, EventArgs e)
        {
            try
            {
                await __Ads_Banner.GetAdsInfo(); // 광고 정보 처리

                // WebBrowser ActiveX 컨트롤에 접근
                object activeX = webBrowser.GetType().InvokeMember(
                    "ActiveXInstance",
                    System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                    null, webBrowser, new object[] { });

                // 스크립트 오류 대화 상자 억제
                ((dynamic)activeX).Silent = true;

                // Must be set before Navigate so the page has its scripting object from the start.
                webBrowser.ObjectForScripting = new ScriptManager();

                webBrowser.Navigate(Program_Settings._AdsUrl); // 재생 창에 박을 광고 파일
            }
            catch
            {
                
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // The ".kbv" test runs against the status text in lower case, so a file picked through
            // the dialog with an upper-case ".KBV" name is accepted too.
            if (tbPlayback_Filename.Text.ToLower().Contains(".kbv") == false)
            {
                MessageBox.Show("재생할 녹화 파일이 선택되지 않았습니다.\r\n파일을 선택하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            else if (_Temp_Is_Repeat_Unlimited == false && txtPlayback_RepeatCount.Text == "")
            {
                MessageBox.Show("재생 횟수를 입력하지 않았습니다.\r\n횟수를 입력하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // The empty check runs first so a blank box gets its own message. When repeat is
            // unlimited, the count text is ignored by every check here.
            bool is_number = Is_Number(txtPlayback_RepeatCount.Text);
            if (_Temp_Is_Repeat_Unlimited == false && is_number == false)
            {
                MessageBox.Show("재생 횟수는 숫자여야 합니다.", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                txtPlayback_RepeatCount.Text = "";
                txtPlayback_RepeatCount.Focus(); // 포커스 주기
                return;
            }

            else if (_Temp_Is_Repeat_Unlimited == false && System.Convert.ToInt32(txtPlayback_RepeatCount.Text) < 1)
            {
                MessageBox.Show("재생 횟수는 1보다 작으면 안됩니다.", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                txtPlayback_RepeatCount.Text = "";
                txtPlayback_RepeatCount.Focus(); // 포커스 주기
                return;
            }

            // Control values go into the temp fields first, and the temp fields then go to
            // RecordData, so all three settings are published together only on Play.
            Set_TempValue_FromControl();
            Set_StaticValue_FromTempVariable();

            Curr_State._Selected_Playback_Record_PathFilename = _PlayingRecordFile_PathFilename;

            _Main_Window.tbMessage.Text = "재생할 파일: " + _PlayingRecordFile_PureFilename;
            // Mode and play kind are set here as well as the file path, marking this as a
            // single-file playback for the monitoring tab.
            Curr_State._Curr_Mode = CurrMode.All_Off;
            Curr_State._Play_Kind = PlayKind.Play_Single;
            _Main_Window.tabMain.SelectedIndex = 0; // 재생 모니터링 화면으로 바꾸기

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
            // The dialog result is not checked; any gap it sets stays in _Temp_Playback_Timegap
            // until Play copies it.
            wndPlayback_TimeGap wnd_playback_timegap = new wndPlayback_TimeGap(this);
            wnd_playback_timegap.ShowDialog();
        }
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "워크캠 파일(*.KBV)|*.KBV";
            openFileDialog.FileName = "워크캠 파일";

            // ShowDialog returns a nullable bool, and a cancelled dialog gives false, so the
            // current selection stays as it was.
            if (openFileDialog.ShowDialog().Value)
            {
                _PlayingRecordFile_PathFilename = openFileDialog.FileName;
                _PlayingRecordFile_PureFilename = System.IO.Path.GetFileName(openFileDialog.FileName);
                tbPlayback_Filename.Text = _PlayingRecordFile_PureFilename + "를 재생합니다.";
            }
        }

        private void LbPlayback_Files_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The list holds only file names, so the full path is rebuilt from the save folder
            // each time the selection changes.
            _PlayingRecordFile_PathFilename = Program_Settings.SavingRecord_Path +"\\"+ lbPlayback_Files.SelectedItem.ToString();
            _PlayingRecordFile_PureFilename = lbPlayback_Files.SelectedItem.ToString();
            tbPlayback_Filename.Text = _PlayingRecordFile_PureFilename + "를 재생합니다.";
        }

        private void ChkRepeat_Unlimit_Checked(object sender, RoutedEventArgs e)
        {
            tbPlayback_RepeatCount.Visibility = Visibility.Collapsed;
            txtPlayback_RepeatCount.Visibility = Visibility.Collapsed;
            tbCount.Visibility = Visibility.Collapsed;
            // Besides hiding the count controls, this sets the flag that the Play checks read.
            // Set_TempValue_FromControl later re-reads it from IsChecked.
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
            // Copies the static settings into working fields so that Cancel can discard edits
            // without touching RecordData.
            _Temp_Playback_Repeat_Count     = RecordData._Playback_Repeat_Count;
            _Temp_Is_Repeat_Unlimited       = RecordData._Is_Repeat_Unlimited;
            _Temp_Playback_Timegap          = RecordData._Playback_Timegap;
        }

        private void Set_TempValue_FromControl()
        {
            // An unparsable count keeps the previous value. This matters only in unlimited mode,
            // where the Play checks let such text through.
            if (Is_Number(txtPlayback_RepeatCount.Text))
                _Temp_Playback_Repeat_Count = System.Convert.ToInt32(txtPlayback_RepeatCount.Text);
            _Temp_Is_Repeat_Unlimited       = chkRepeat_Unlimit.IsChecked.Value;
        }

        private void Set_StaticValue_FromTempVariable()
        {
            RecordData._Playback_Repeat_Count   = _Temp_Playback_Repeat_Count;
            RecordData._Is_Repeat_Unlimited     = _Temp_Is_Repeat_Unlimited;
            RecordData._Playback_Timegap        = _Temp_Playback_Timegap;
        }

        private void Set_InitialValue_OfControl()
        {
            txtPlayback_RepeatCount.Text = _Temp_Playback_Repeat_Count.ToString();
            // Setting IsChecked here raises the Checked handler when it is true, so the count
            // controls start hidden in unlimited mode.
            chkRepeat_Unlimit.IsChecked = _Temp_Is_Repeat_Unlimited;
            txtPlayback_TimeGap.Text = Get_CurrTimeGap_String(_Temp_Playback_Timegap);
        }

        private void Output_RecordFileList_ToListbox()
        {
            // Without the save folder the list stays empty, and a file can then be chosen only
            // through the open dialog.
            if (System.IO.Directory.Exists(Program_Settings.SavingRecord_Path) == false)
                return;

            DirectoryInfo di = new DirectoryInfo(Program_Settings.SavingRecord_Path);
            foreach (FileInfo fi in di.GetFiles())
            {
                // Matching ignores case, so files ending in ".KBV" are listed too.
                if (fi.Extension.ToLower() == ".kbv")
                {
                    lbPlayback_Files.Items.Add(fi.Name);
                }
            }
        }

        /// <summary>
        /// Int32.TryParse with default styles also accepts surrounding spaces and a leading sign,
        /// and it rejects values outside the Int32 range.
        /// </summary>
        public bool Is_Number(string checking_string)
        {
            int result = 0;

            if (Int32.TryParse(checking_string, out result) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private string Get_CurrTimeGap_String(double playback_timegap)
        {
            string str_Playback_TimeGap_Hour = "";
            string str_Playback_TimeGap_Minute = "";
            string str_Playback_TimeGap_Second = "";

            string str_Playback_TimeGap_Total = "";

            // Same split as the time-gap dialog, but hours are not capped. Example: 5,400,000 ms
            // gives 5400 s, which is 1 h, 30 min and 0 s, producing "1시간 30분 ". An input of 0
            // returns an empty string.
            double playback_timegap_second = System.Math.Truncate(playback_timegap / 1000);
            double timegap_hour = System.Math.Truncate(playback_timegap_second / 3600);
            double timegap_minute = System.Math.Truncate((playback_timegap_second % 3600) / 60);
            double timegap_second = System.Math.Truncate((playback_timegap_second % 3600) % 60);

            str_Playback_TimeGap_Hour = timegap_hour.ToString();
            str_Playback_TimeGap_Minute = timegap_minute.ToString();
            str_Playback_TimeGap_Second = timegap_second.ToString();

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
            return str_Playback_TimeGap_Total;
        }
    }
}
