using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

using WorkCam.Adv;
using WorkCam.Data;
using WorkCam.Etc_1;
using WorkCam.Etc_1.HotKey;
using WorkCam.Etc_1.Play_Back;
using WorkCam.Etc_1.Play_Back.Continuous_Playback;
using WorkCam.Etc_1.Reservation_Click;
using WorkCam.Etc_1.Screen_Saver;
using WorkCam.Etc_1.Update;

namespace WorkCam
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 변수 공간
        public DispatcherTimer _Timer_Reservation = new DispatcherTimer();      // 예약 시간이 되었는지 확인
        public DispatcherTimer _Timer_ServerSync = new DispatcherTimer();       // 서버 시간과 동기화
        public ContinuousPlaybackData_List _Continuous_PlaybackData_List = new ContinuousPlaybackData_List();

        /// <summary>
        /// Server time minus PC time, kept by the sync timer; the reservation adds it to the PC time
        /// under WebServer_Time.
        /// </summary>
        private TimeSpan _ServerTime_Gap = TimeSpan.Zero;

        private Program_Setting_IO __ProgramSetting_IO = new Program_Setting_IO();
        private Check_Eyecover __Check_Eyecover = new Check_Eyecover();
        private Check_Update __Check_Update = new Check_Update();
        private Sync_ServerTime __Sync_ServerTime = new Sync_ServerTime();

        private const uint SPI_SETSCREENSAVEACTIVE = 0x0011;
        private const uint SPIF_SENDWININICHANGE = 0x0002;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SystemParametersInfo(uint uiAction, uint uiParam, IntPtr pvParam, uint fWinIni);
        #endregion

        #region 초기화 및 종료

        public MainWindow()
        {
            InitializeComponent();

            // The reservation time is set to hundredths of a second.
            _Timer_Reservation.Interval = TimeSpan.FromMilliseconds(10);
            _Timer_Reservation.Tick += Timer_Reservation_Tick;
            _Timer_ServerSync.Interval = TimeSpan.FromSeconds(5);
            _Timer_ServerSync.Tick += Timer_ServerSync_Tick;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Load_HotKey_FromFile assigns by index, so the lists are filled with the defaults first.
            Hot_Key.Set_DefaultEnable();
            Hot_Key.Set_Index();
            Hot_Key.Set_DefaultName();
            Hot_Key.Set_DefaultNormalkey();

            __ProgramSetting_IO.Process_FolderFile();
            __ProgramSetting_IO.Load_ProgramSettings_FromFile();
            __ProgramSetting_IO.Load_HotKey_FromFile();
            __ProgramSetting_IO.Load_RecordSettings_FromFile();
            __ProgramSetting_IO.Load_PlaybackSettings_FromFile();
            Apply_Setting_ToProgram();
            Output_HotKey();
            Output_CurrMode();

            Output_Adv();
            Output_UpdateAlarm();
        }

        #endregion

        #region 단축키

        // 단축키 눌림 - 녹화, 재생 모드 전환 (SmartAutoClick의 frmMain_KeyDown처럼 메인 창의 키만 받는다)
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // F10 arrives as Key.System.
            Key key = (e.Key == Key.System) ? e.SystemKey : e.Key;

            switch (Hot_Key.Get_HotkeyIndex(new System.Windows.Forms.KeyEventArgs((System.Windows.Forms.Keys)KeyInterop.VirtualKeyFromKey(key))))
            {
                case 0: // 녹화 시작, 중지
                    Curr_State._Curr_Mode = (Curr_State._Curr_Mode == CurrMode.Record_On) ? CurrMode.All_Off : CurrMode.Record_On;
                    break;
                case 1: // 재생 시작, 중지
                    Curr_State._Curr_Mode = (Curr_State._Curr_Mode == CurrMode.Playback_On) ? CurrMode.All_Off : CurrMode.Playback_On;
                    break;
                default:
                    return;
            }

            Output_CurrMode();
        }

        // 설정된 단축키를 메인 창에 출력
        private void Output_HotKey()
        {
            tbHotKey.Text = Hot_Key._Name_List[0] + " : " + Hot_Key.Get_Hotkey_WithKeyNum(0) + "\n"
                          + Hot_Key._Name_List[1] + " : " + Hot_Key.Get_Hotkey_WithKeyNum(1);
        }

        // 현재 모드를 메인 창에 출력
        private void Output_CurrMode()
        {
            tbCurr_Mode.Text = "현재 모드 : " + Curr_State._Curr_Mode.ToString();
        }

        #endregion

        #region 버튼 - 창 열기

        private void BtOption_Edit_Click(object sender, RoutedEventArgs e)
        {
            new wndOption_Edit(this).ShowDialog();
            Output_HotKey();    // 옵션 창에서 단축키가 바뀌었을 수 있다
        }

        private void BtPlayback_Manager_Click(object sender, RoutedEventArgs e)
        {
            new wndPlayback_Manager(this).ShowDialog();
        }

        private void BtSelect_PlaybackFile_Click(object sender, RoutedEventArgs e)
        {
            new wndSelect_PlaybackFile(this).ShowDialog();
            Output_CurrMode();
        }

        private void BtCreate_ContinuousPlayback_Click(object sender, RoutedEventArgs e)
        {
            new wndCreate_ContiniousPlayback(this).ShowDialog();
        }

        private void BtSelect_ContinuousPlaybackFile_Click(object sender, RoutedEventArgs e)
        {
            new wndSelect_ContinuousPlaybackFile(this).ShowDialog();
            Output_CurrMode();
        }

        private void BtReservation_Click(object sender, RoutedEventArgs e)
        {
            new wndReservation_Click(this).ShowDialog();
            Output_CurrMode();
        }

        private void BtReservation_Click_2(object sender, RoutedEventArgs e)
        {
            new wndReservation_Click_2(this).ShowDialog();
            Output_CurrMode();
        }

        #endregion

        #region 예약 재생 타이머

        private void Timer_ServerSync_Tick(object sender, EventArgs e)
        {
            DateTime server_time = __Sync_ServerTime.GetWebServerDateTime(Curr_State._SyncWebServer_Url);

            // A failed request keeps the last gap.
            if (server_time != DateTime.MinValue)
                _ServerTime_Gap = server_time - DateTime.Now;
        }

        private void Timer_Reservation_Tick(object sender, EventArgs e)
        {
            DateTime standard_time = DateTime.Now;
            if (Curr_State._Standard_Time == StandardTime.WebServer_Time)
                standard_time += _ServerTime_Gap;

            if (standard_time < Curr_State._Reservation_DateTime)
                return;

            _Timer_Reservation.Stop();
            _Timer_ServerSync.Stop();

            Curr_State._Curr_Mode = CurrMode.Playback_On;
            Output_CurrMode();
            tbMessage_TimeReservation.Text = "재생할 파일: " + System.IO.Path.GetFileName(Curr_State._Selected_Playback_Record_PathFilename);

            // The reservation turned the screen saver off; the user may turn it back on.
            new wndScreenSaver(this).ShowDialog();
        }

        #endregion

        #region 내부 기능

        public void Apply_Setting_ToProgram()
        {
            Topmost = Curr_State._Is_Topmost;
        }

        public void EnableScreenSaver()
        {
            SystemParametersInfo(SPI_SETSCREENSAVEACTIVE, 1, IntPtr.Zero, SPIF_SENDWININICHANGE);
        }

        public void DisableScreenSaver()
        {
            SystemParametersInfo(SPI_SETSCREENSAVEACTIVE, 0, IntPtr.Zero, SPIF_SENDWININICHANGE);
        }

        // 광고 - SmartAutoClick의 Determine_EtcFolderFile_Path처럼 데이터 폴더 아래에 시간을 저장한다.
        private void Output_Adv()
        {
            __Check_Eyecover._Adv_Folder = Program_Settings.Basic_DataFolder_Path + @"\Adv";
            __Check_Eyecover._Last_AdvTime_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\Adv\Ad_LastTime.txt";

            __Check_Eyecover.Get_TimeSpanAllowAdv_FromServer();
            __Check_Eyecover.Is_OutputAdvTime();
            if (__Check_Eyecover.Is_Output_AdvTime)
            {
                __Check_Eyecover.Output_Url_ToDefaultBrowser();
                __Check_Eyecover.Save_CurrTime_ForAdvertise();
            }
        }

        // 업데이트 알림 - 버전은 창 제목의 숫자에서 읽는다.
        private void Output_UpdateAlarm()
        {
            __Check_Update.Get_TimeSpanAllowUpdate_FromServer();
            __Check_Update.Is_OutputUpdateTime(Title);
            if (__Check_Update.Is_Output_UpdateTime)
            {
                new wndUpdateAlarm(__Check_Update._Update_Html, __Check_Update._Latest_Version_Num).ShowDialog();
                __Check_Update.Save_CurrTime_ForUpdate();
            }
        }

        #endregion
    }
}
