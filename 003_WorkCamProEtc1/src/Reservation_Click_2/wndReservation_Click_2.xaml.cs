using System;
using System.Windows;
using System.Windows.Controls;

namespace WorkCam_Pro.Etc_1.Reservation_Click_2
{
    /// <summary>
    /// wndReservation_Click_2.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndReservation_Click_2 : Window
    {
        #region ▣ 전역 변수 선언부 ▣ 

        public MainWindow _Main_Window;

        DateTime _Curr_DateTime;                      // 현재 지역 시간 임시 보관 변수
        public Data.StandardTime _Temp_Standard_Time;          // 환경설정 폼에서 쓰이는 기준시간 임시 보관 변수

        public string _Temp_SyncWebServer_Url = "";              // 환경설정 폼에서 쓰이는 웹서버 시간의 HTML 변수
        public DateTime _Temp_Reservation_DateTime;   // 예약 날짜, 시간 시 ~ 초 임시 변수

        #endregion ///////////////////////////////////////////////////////////

        #region ▣ 초기 창 생성시 실행되는 코드부 ▣

        public wndReservation_Click_2(MainWindow main_window)
        {
            InitializeComponent();

            _Main_Window = main_window;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Temp values must be loaded first because Set_InitialValue_ToControls reads
            // _Temp_Standard_Time.
            Set_TempValue_FromStaticVariable();    // 환경 설정값들을 기준으로해서 임시 변수들에 초기 값 설정
            Set_Item_OfCombobox();                 // 콤보박스에 항목 추가
            Set_InitialValue_ToControls();         // 임시 변수들을 기준으로해서 컨트롤들에 초기 값 설정
        }

        #endregion ////////////////////////////////////////////////////////////

        #region ▣ 윈도우 보여지기 이벤트 핸들러 ▣

        private void Window_ContentRendered(object sender, EventArgs e)
        {

        }

        #endregion ////////////////////////////////////////////////////////////

        #region ▣ 윈도우 클릭이벤트 처리 함수 ▣

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // 환경설정 폼을 보여준다.
            wndSelect_StandardTime_2 window = new wndSelect_StandardTime_2(this);
            window.ShowDialog();
        }

        private void BtPlayback_File_Click(object sender, RoutedEventArgs e)
        {
            // 재생할 파일을 선택할 수 있게 파일 선택폼을 보여준다.
            wndSelect_ReservationFile_2 window = new wndSelect_ReservationFile_2(this);
            window.ShowDialog();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            #region ▶ [에러처리] 재생할 녹화파일을 선택했는지 체크하기 ◀

            if (txtPlayback_File.Text == "")
            {
                System.Windows.MessageBox.Show("재생할 녹화 파일이 지정되지 않았습니다. 재생할 파일을 선택하세요.");
                btPlayback_File.Focus();
                return;
            }

            #endregion /////////////////////////////////////////////////////////

            #region ▶ [에러처리] 설정된 시간이 현재시간보다 미래인지 체크하기 ◀

            // 설정된 시간 간격 TimeSpan 으로 변경
            string hh = cbHour.SelectedItem.ToString();
            string mm = cbMinute.SelectedItem.ToString();
            string ss = cbSecond.SelectedItem.ToString();
            string ss1 = cbSecond_10.SelectedItem.ToString();
            string ss2 = cbSecond_100.SelectedItem.ToString();

            // Window_Loaded gives every combo box a selection, so SelectedItem is not null here.
            // The largest delay is 23 h 59 m 59 s, plus 99 in the last argument.
            TimeSpan ts = (
                  new TimeSpan(0,
                      Convert.ToInt32(hh),
                      Convert.ToInt32(mm),
                      Convert.ToInt32(ss),
                      Convert.ToInt32(ss1)*10 + Convert.ToInt32(ss2)
                ));
            #endregion /////////////////////////////////////////////////////////


            #region ▶ [예약 재생시간 만들기] 설정된 시간 간격 만큼 현재 시간에 가산한다 ◀

            // 예약 재생시간 만들기
            DateTime Now_DateTime = DateTime.Now;  // 현재 날짜와 시간 구하기
            // The delay always counts from the PC clock here, whichever standard time is chosen.
            _Temp_Reservation_DateTime = Now_DateTime + ts; // 현재 날짜와 시간에 설정된 시간 간격을 더해서 예약 재생시간 만들기
            #endregion ///////////////////////////////////////////////////////


            #region ▶ [현재시간 보다 예약시간이 과거일 경우 에러처리] ◀
            // A zero delay makes the reservation equal to the first clock reading, so this later
            // reading rejects it.
            _Curr_DateTime = DateTime.Now;
            if (_Curr_DateTime >= _Temp_Reservation_DateTime)
            {
                System.Windows.MessageBox.Show("선택된 날짜, 시간은 현재보다 미래여야 합니다.");
                return;
            }
            #endregion ///////////////////////////////////////////////////////



            // 임시 변수에 설정된 값들을 환경설정 정적변수들에 설정한다
            Set_StaticValue_FromTempVariable();

            // The message below reads Data.Curr_State._Reservation_DateTime, so
            // Set_StaticValue_FromTempVariable must run before it.
            Data.Curr_State._Curr_Mode = Data.CurrMode.TimeReservation_Being;  // 타임예약상태로 모드 바꾸기

            // 녹화파일 재생 안내문 보여주기
            _Main_Window.tbMessage_TimeReservation.Text = Data.Curr_State._Reservation_DateTime.ToString("yyyy/MM/dd/ tt hh시 mm분 ss.ff초") + "에 재생함"; 
            _Main_Window.tabMain.SelectedIndex = 1;  // 메인폼: '메인메뉴탭'을 '타임라인탭'으로 바꾸고, 재생화면 보여주기

            // 표준시간에 따라서 타이머 동작시키기
            if (Data.Curr_State._Standard_Time == Data.StandardTime.Curr_PC_Time)
            {

                // Both branches start the reservation timer, and only server time also starts the
                // sync timer. Any other standard-time value starts no timer, though the mode and
                // message are already set.
                _Main_Window._Timer_Reservation.Start();        // 예약 타이머 동작시키기
            }
            // 표준 시간이 서버시간이 필요할 경우 예약 타이머 와 서버 시간 동기화 타이머를 동작시킨다.
            else if (Data.Curr_State._Standard_Time == Data.StandardTime.WebServer_Time)
            {

                _Main_Window._Timer_Reservation.Start();        // 예약 타이머 동작시키기
                _Main_Window._Timer_ServerSync.Start();         // 서버 시간과 실제 동기화 타이머를 시작시킨다.
            }

            // 폼을 열려준 폼으로 돌아가기
            this.DialogResult = true;
            // Setting DialogResult only works when this window was opened with ShowDialog;
            // otherwise it throws InvalidOperationException.
            this.Close();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // 설정창을 닫는다.
            this.DialogResult = false;
            // Nothing has been copied into Data.Curr_State at this point, so cancelling leaves the
            // shared settings as they were.
            this.Close();
        }
        #endregion ////////////////////////////////////////////////////////////

        #region ▣ 콤보박스에 항목 추가하는 함수 ▣

        private void Set_Item_OfCombobox()
        {
            // 콤보박스에 '시간' 추가
            for (int i = 0; i <= 23; i++) cbHour.Items.Add(i);

            // 콤보박스에 '분' 추가
            for (int i = 0; i < 60; i++) cbMinute.Items.Add(i);

            // 콤보박스에 '초1' 추가
            for (int i = 0; i < 60; i++) cbSecond.Items.Add(i);

            // 콤보박스에 '초10' 추가
            for (int i = 0; i < 10; i++) cbSecond_10.Items.Add(i);

            // 콤보박스에 '초100' 추가
            for (int i = 0; i < 10; i++) cbSecond_100.Items.Add(i);


            // 모든 콤보박스의 초기 선택 항목 보여주기 (분은 5분)
            cbHour.SelectedIndex = 0;
            // Items run from 0 to 59 in order, so index 5 shows 5 minutes.
            cbMinute.SelectedIndex = 5;
            cbSecond.SelectedIndex = 0;
            cbSecond_10.SelectedIndex = 0;
            cbSecond_100.SelectedIndex = 0;
        }
        #endregion ////////////////////////////////////////////////////////////

        #region ▣ 컨트롤들에 초기 값 설정하는 함수들 ▣

        private void Set_TempValue_FromStaticVariable()
        {
            // 환경 설정값 기준으로 임시 변수에 초기 값 설정
            _Temp_Standard_Time = Data.Curr_State._Standard_Time;
            _Temp_SyncWebServer_Url = Data.Curr_State._SyncWebServer_Url;
            // On confirm this value is replaced by the current time plus the chosen delay.
            _Temp_Reservation_DateTime = Data.Curr_State._Reservation_DateTime;
        }

        private void Set_TempValue_FromControl()
        {
            // 환경 설정값 기준으로 임시 변수에 값 설정
            _Temp_Standard_Time = Data.Curr_State._Standard_Time;
            _Temp_SyncWebServer_Url = Data.Curr_State._SyncWebServer_Url;
            _Temp_Reservation_DateTime = Data.Curr_State._Reservation_DateTime;
        }

        private void Set_StaticValue_FromTempVariable()
        {
            // 임시 변수에 설정된 값들을 환경설정 정적변수들에 설정한다 
            Data.Curr_State._Standard_Time = _Temp_Standard_Time;
            // The playback path below is the save folder, one backslash, then the chosen name;
            // folder D:\Rec and a.avi give D:\Rec\a.avi.
            Data.Curr_State._Reservation_DateTime = _Temp_Reservation_DateTime;

            // 재생파일명 조합 - 녹화 저장 경로 + "\" + 선택된 파일명
            Data.Curr_State._Selected_Playback_Record_PathFilename = (Data.Program_Settings.SavingRecord_Path + "\\" + txtPlayback_File.Text);
        }

        /// <summary>
        /// If the standard time is neither value, the label stays empty.
        /// </summary>
        private void Set_InitialValue_ToControls()
        {
            // 표준시간의 종류에 따라서 컨트롤들에 초기 값 설정
            if (_Temp_Standard_Time == Data.StandardTime.Curr_PC_Time)
                this.tbStandardTime_Kind.Text = "내 컴퓨터 시간";
            else if (_Temp_Standard_Time == Data.StandardTime.WebServer_Time)
                this.tbStandardTime_Kind.Text = "지정한 서버 시간";
        }

        #endregion //////////////////////////////////////////////////////////

    }
}
