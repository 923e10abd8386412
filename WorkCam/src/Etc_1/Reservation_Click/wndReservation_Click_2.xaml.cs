/*
 * Shows a modal dialog that schedules playback of a recorded file after a chosen delay rather than
 * at a clock time. It works like the date-based reservation dialog, with these differences: there
 * is no date picker and no AM/PM choice, and the hour, minute, second, tenth and hundredth
 * selections form a TimeSpan that is added to DateTime.Now. On load it copies Curr_State into the
 * _Temp_ fields and fills the delay combo boxes. On reserve it writes the temp fields back to
 * Curr_State, sets the main window into reservation mode and starts its timers by time source. The
 * time-source and file pickers are the _2 variants, and each receives this window.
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
using WorkCam.Etc_1.Reservation_Click_2;

namespace WorkCam.Etc_1.Reservation_Click
{
    /// <summary>
    /// wndReservation_Click_2.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndReservation_Click_2 : Window
    {
        // 0. Variables / Properties --------------------------------------------------------
        #region Fields
        // 0.1 Main Window 포인터 변수 -------------------------------
        public MainWindow _Main_Window;

        /// <summary>
        /// Set to DateTime.Now at the moment of the reserve click and compared with the computed
        /// reservation time.
        /// </summary>
        private DateTime _Curr_DateTime;

        /// <summary>
        /// Working copies of Curr_State. They are written back only when the reserve handler
        /// succeeds, so closing the dialog commits nothing.
        /// </summary>
        public StandardTime _Temp_Standard_Time;
        public string _Temp_SyncWebServer_Url;
        public DateTime _Temp_Reservation_DateTime;

        #endregion

        // 1 Initializing -------------------------------------------
        #region Initializing 
        public wndReservation_Click_2(MainWindow main_window)
        {
            InitializeComponent();
            _Main_Window = main_window;
        }

        // Form이 화면에 SHOW되기 전
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The temp values must be loaded before Set_InitialValue_ToControls reads
            // _Temp_Standard_Time.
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
            wndSelect_StandardTime_2 _window_StandardTime = new wndSelect_StandardTime_2(this);
            _window_StandardTime.ShowDialog();
        }

        // [파일선택]
        private void BtPlayback_File_Click(object sender, RoutedEventArgs e)
        {
            wndSelect_ReservationFile_2 _window_SelRsvFile = new wndSelect_ReservationFile_2(this); 
            _window_SelRsvFile.ShowDialog();
        }

        // [예약]
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // No date check is needed here, because the reservation time is always now plus the
            // chosen delay.
            if (txtPlayback_File.Text == "")
            {
                MessageBox.Show("재생할 녹화 파일이 지정되지 않았습니다. 재생할 파일을 선택하세요.");
                btPlayback_File.Focus();
                return;
            }

            string hh, mm, ss, s10, s100;
            hh    = cbHour.SelectedItem.ToString();
            mm    = cbMinute.SelectedItem.ToString();
            ss    = cbSecond.SelectedItem.ToString();
            s10   = cbSecond_10.SelectedItem.ToString();
            s100  = cbSecond_100.SelectedItem.ToString();

            // The fifth argument is milliseconds, so the tenths digit adds 100 ms each and the
            // hundredths digit 10 ms each. For example, 1 h, 5 min, 30 s, 4, 5 gives a delay of
            // 1:05:30.450; the largest possible delay is 23:59:59.990.
            TimeSpan timeSpan = new TimeSpan(0, Convert.ToInt32(hh), Convert.ToInt32(mm), Convert.ToInt32(ss), Convert.ToInt32(s10) * 100 + Convert.ToInt32(s100) * 10);

            DateTime curr_DateTime = DateTime.Now;

            _Temp_Reservation_DateTime = curr_DateTime + timeSpan;

            _Curr_DateTime = DateTime.Now;

            // The delay is added to an earlier sample of DateTime.Now. An all-zero delay fails
            // this check, because the second sample is not earlier than the first unless the clock
            // is set back.
            if (_Curr_DateTime >= _Temp_Reservation_DateTime)
            {
                MessageBox.Show("선택된 날짜, 시간은 현재보다 미래여야 합니다.");
                return;
            }

            _Main_Window.DisableScreenSaver();

            #region 전역변수 변경
            // This must run before the status line reads Curr_State._Reservation_DateTime.
            Set_StaticValue_FromTempVariable();
            Curr_State._Curr_Mode = CurrMode.TimeReservation_Being;
            // Shows the absolute time (now plus the delay) as a 12-hour time with hundredths of a
            // second.
            _Main_Window.tbMessage_TimeReservation.Text = Curr_State._Reservation_DateTime.ToString("yyyy/MM/dd/ tt hh시 mm분 ss.ff초") + "에 재생함";
            #endregion

            _Main_Window.tabMain.SelectedIndex = 1;

            // Both time sources start _Timer_Reservation; only WebServer_Time also starts
            // _Timer_ServerSync.
            if (Curr_State._Standard_Time == StandardTime.My_Computer_Time)
            {
                _Main_Window._Timer_Reservation.Start();
            }
            else if (Curr_State._Standard_Time == StandardTime.WebServer_Time)
            {
                _Main_Window._Timer_Reservation.Start();
                _Main_Window._Timer_ServerSync.Start();
            }
            // True tells the opener that a reservation has been committed to Curr_State.
            this.DialogResult = true;
            Close();
        }

        // [닫기]
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // False reports that nothing was committed.
            this.DialogResult = false;
            Close();
        }
        #endregion

        // 11 Data Exchanging ---------------------------------------
        #region Data_Exchanging 

        private void Set_Item_OfCombobox()
        {
            // Hours run 0–23 because they are a delay, not a clock time, so no AM/PM choice is
            // needed.
            for (int i = 0; i <= 23; i++)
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
            for (int i = 0; i < 10; i++)
            {
                cbSecond_10.Items.Add(i);
            }
            for (int i = 0; i < 10; i++)
            {
                cbSecond_100.Items.Add(i);
            }

            cbHour.SelectedIndex = 0;
            // Index 5 is the value 5, so the default delay is five minutes.
            cbMinute.SelectedIndex = 5;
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
        /// Called only after the file check and the future-time check pass.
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
