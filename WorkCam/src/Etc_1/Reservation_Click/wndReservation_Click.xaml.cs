/*
 * Shows a modal dialog that schedules playback of a recorded file at a chosen date and clock time.
 * On load it copies the shared Curr_State settings (time source, sync URL, reservation time) into
 * the public _Temp_ fields, fills the time combo boxes and shows which time source is active. The
 * time-source and file pickers are opened as child dialogs that receive this window. On reserve,
 * it checks the inputs, builds a DateTime from the date picker and combo boxes, and rejects any
 * time that is not in the future. It then copies the temp fields back to Curr_State, puts the main
 * window into reservation mode and starts its timers.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using System.IO.Ports;
using System.Windows.Controls;


using System.Security.Permissions;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using WorkCam.Data;

namespace WorkCam.Etc_1.Reservation_Click
{
    /// <summary>
    /// wndReservation_Click.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndReservation_Click : Window
    {
        // 0. Variables / Properties --------------------------------------------------------
        #region Fields
        // 0.1 Main Window 포인터 변수 -------------------------------
        public MainWindow _Main_Window;

        /// <summary>
        /// Set to DateTime.Now at the moment of the reserve click and used only for the "must be in
        /// the future" comparison.
        /// </summary>
        private DateTime _Curr_DateTime;

        /// <summary>
        /// Working copies of Curr_State values. Only a reservation that passes validation writes
        /// them back, so cancelling the dialog leaves Curr_State as it was.
        /// </summary>
        public StandardTime _Temp_Standard_Time;
        public string _Temp_SyncWebServer_Url;
        public DateTime _Temp_Reservation_DateTime;

        #endregion

        // 1 Initializing -------------------------------------------
        #region Initializing 
        public wndReservation_Click(MainWindow main_window)
        {
            InitializeComponent();
            // Kept so the reserve handler can disable the screen saver, set the status text,
            // switch tabs and start timers on the main window.
            _Main_Window = main_window;
        }

        // Form이 화면에 SHOW되기 전
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Order matters: the temp values must be loaded before Set_InitialValue_ToControls
            // reads _Temp_Standard_Time.
            Set_TempValue_FromStaticVariable();
            Set_Item_OfCombobox();
            Set_InitialValue_ToControls();
        }
        // Form이 화면에 SHOW된 후
        private void Window_ContentRendered(object sender, EventArgs e)
        {
        }
        #endregion

        // 7 Button Control -----------------------------------------
        #region Button Control
        // [기준시간 선택]
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog blocks until the child window closes; the child receives this window as
            // its constructor argument.
            wndSelect_StandardTime _window_StandardTime = new wndSelect_StandardTime(this);
            _window_StandardTime.ShowDialog();
        }

        // [파일선택]
        private void BtPlayback_File_Click(object sender, RoutedEventArgs e)
        {
            wndSelect_ReservationFile _window_SelRsvFile = new wndSelect_ReservationFile(this); 
            _window_SelRsvFile.ShowDialog();
        }

        // [예약]
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // SelectedDate is nullable, so the cast further down depends on this check.
            if (dpYearMonthDay.SelectedDate == null)
            {
                MessageBox.Show("예약 재생 날짜가 지정되지 않았습니다.");
                return;
            }

            if (txtPlayback_File.Text == "")
            {
                MessageBox.Show("재생할 녹화 파일이 지정되지 않았습니다. 재생할 파일을 선택하세요.");
                btPlayback_File.Focus();
                return;
            }

            string yyyy_mm_dd, Ampm, hh, mm, ss, s10, s100;
            string strTime = "";

            yyyy_mm_dd = ((DateTime)dpYearMonthDay.SelectedDate).ToString("yyyy-MM-dd");

            Ampm  = cbAmPm.SelectedItem.ToString();
            hh    = cbHour.SelectedItem.ToString();
            mm    = cbMinute.SelectedItem.ToString();
            ss    = cbSecond.SelectedItem.ToString();
            s10   = cbSecond_10.SelectedItem.ToString();
            s100  = cbSecond_100.SelectedItem.ToString();

            // The combo items are ints, so parts are not zero-padded: 오후, 3, 7, 9, 4, 5 gives
            // "yyyy-MM-dd 오후 3:7:9.45". The string is parsed with the current culture, which must
            // recognize 오전/오후 as AM/PM designators; 12 with 오전 parses as midnight.
            strTime = yyyy_mm_dd + " " + Ampm + " " + hh + ":" + mm + ":" + ss + "." + s10 + s100;

            _Temp_Reservation_DateTime = Convert.ToDateTime(strTime);

            _Curr_DateTime = DateTime.Now;

            // A time exactly equal to now counts as past and is rejected.
            if (_Curr_DateTime >= _Temp_Reservation_DateTime)
            {
                MessageBox.Show("선택된 날짜, 시간은 현재보다 미래여야 합니다.");
                return;
            }

            _Main_Window.DisableScreenSaver();

            #region 전역변수 변경
            // This must run before the next lines, which read Curr_State._Reservation_DateTime and
            // the newly copied _Standard_Time.
            Set_StaticValue_FromTempVariable();
            Curr_State._Curr_Mode = CurrMode.TimeReservation_Being;
            // Shows the reservation as a 12-hour time with hundredths of a second and the current
            // culture's AM/PM designator.
            _Main_Window.tbMessage_TimeReservation.Text = Curr_State._Reservation_DateTime.ToString("yyyy/MM/dd/ tt hh시 mm분 ss.ff초") + "에 재생함";
            #endregion

            _Main_Window.tabMain.SelectedIndex = 1;

            // Both time sources start _Timer_Reservation; only WebServer_Time also starts
            // _Timer_ServerSync. Any other value starts no timer, but the dialog still commits and
            // closes.
            if (Curr_State._Standard_Time == StandardTime.My_Computer_Time)
            {
                _Main_Window._Timer_Reservation.Start();
            }
            else if (Curr_State._Standard_Time == StandardTime.WebServer_Time)
            {
                _Main_Window._Timer_Reservation.Start();
                _Main_Window._Timer_ServerSync.Start();
            }
            // True tells the opener that Curr_State now holds a committed reservation.
            this.DialogResult = true;
            Close();
        }

        // [닫기]
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // False reports that nothing was committed; the temp fields are discarded with the
            // window.
            this.DialogResult = false;
            Close();
        }
        #endregion

        // 11 Data Exchanging ---------------------------------------
        #region Data_Exchanging 

        private void Set_Item_OfCombobox()
        {
            cbAmPm.Items.Add("오전");
            cbAmPm.Items.Add("오후");

            // Hours run 1–12 because the AM/PM choice comes from cbAmPm.
            for(int i=1; i<=12; i++)
            {
                cbHour.Items.Add(i);
            }

            for(int i=0; i<60; i++)
            {
                cbMinute.Items.Add(i);
            }
            for (int i = 0; i < 60; i++)
            {
                cbSecond.Items.Add(i);
            }
            // Tenths and hundredths are separate 0–9 digits that are joined after the decimal
            // point of the seconds.
            for (int i = 0; i < 10; i++)
            {
                cbSecond_10.Items.Add(i);
            }
            for (int i = 0; i < 10; i++)
            {
                cbSecond_100.Items.Add(i);
            }

            // The defaults give 오전 1:0:0.00.
            cbAmPm.SelectedIndex = 0;
            cbHour.SelectedIndex = 0;
            cbMinute.SelectedIndex = 0;
            cbSecond.SelectedIndex = 0;
            cbSecond_10.SelectedIndex = 0;
            cbSecond_100.SelectedIndex = 0;
        }

        private void Set_TempValue_FromStaticVariable()
        {
            _Temp_Standard_Time = Curr_State._Standard_Time;
            _Temp_SyncWebServer_Url = Curr_State._SyncWebServer_Url;
            _Temp_Reservation_DateTime = Curr_State._Reservation_DateTime;
        }

        /// <summary>
        /// Copies the same three Curr_State values into the temp fields that
        /// Set_TempValue_FromStaticVariable does.
        /// </summary>
        private void Set_TempValue_FromControl()
        {
            _Temp_Standard_Time = Curr_State._Standard_Time;
            _Temp_SyncWebServer_Url = Curr_State._SyncWebServer_Url;
            _Temp_Reservation_DateTime = Curr_State._Reservation_DateTime;
        }

        /// <summary>
        /// Called only from the reserve handler, after both the input checks and the future-time
        /// check have passed.
        /// </summary>
        private void Set_StaticValue_FromTempVariable()
        {
            Curr_State._Standard_Time = _Temp_Standard_Time;
            Curr_State._SyncWebServer_Url = _Temp_SyncWebServer_Url;
            Curr_State._Reservation_DateTime = _Temp_Reservation_DateTime;

            // txtPlayback_File holds the full path from the file choice, which Path.Combine keeps,
            // or a name typed relative to Program_Settings.SavingRecord_Path, which it joins.
            Curr_State._Selected_Playback_Record_PathFilename = System.IO.Path.Combine(Program_Settings.SavingRecord_Path, txtPlayback_File.Text);
        }

        /// <summary>
        /// Any other time source leaves tbStandardTime_Kind with the text it had before.
        /// </summary>
        private void Set_InitialValue_ToControls()
        {
            if (_Temp_Standard_Time == StandardTime.My_Computer_Time)
            {
                this.tbStandardTime_Kind.Text = "내 컴퓨터 시간";
            }
            else if (_Temp_Standard_Time == StandardTime.WebServer_Time)
            {
                this.tbStandardTime_Kind.Text = "지정한 서버 시간";
            }
        }

        #endregion
    }
}
