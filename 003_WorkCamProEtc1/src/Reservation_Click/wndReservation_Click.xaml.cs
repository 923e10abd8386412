using System;
using System.Windows;
using System.Windows.Controls;
using WorkCam_Pro.Data;

namespace WorkCam_Pro.Etc_1.Reservation_Click

{
    /// <summary>
    /// wndReservation_Click.xaml에 대한 상호 작용 논리
    /// 
    /// </summary>
    public partial class wndReservation_Click : Window
    {
        public MainWindow _Main_Window = null;

        private DateTime _Curr_DateTime;
        /// <summary>
        /// These are working copies of the shared state. They reach Curr_State only on
        /// confirmation, so cancelling leaves the shared state unchanged.
        /// </summary>
        public StandardTime _Temp_Standard_Time;
        public string _Temp_SyncWebServer_Url;
        public DateTime _Temp_Reservation_DateTime;

        public wndReservation_Click(MainWindow main_window)
        {
            InitializeComponent();

            _Main_Window = main_window;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The temporary values must be loaded first, because the control setup below reads
            // _Temp_Standard_Time.
            Set_TempValue_FromStaticVariable();

            Set_Item_OfCombobox();
            Set_InitialValue_ToControls();
        }

        private void Button_Click(object sender, RoutedEventArgs e) 
        {
            wndSelect_StandardTime win_Select_StandardTime = new wndSelect_StandardTime(this);
            win_Select_StandardTime.ShowDialog();
        }

        private void BtPlayback_File_Click(object sender, RoutedEventArgs e) 
        {
            wndSelect_ReservationFile win_Select_ReservationFile = new wndSelect_ReservationFile(this);
            win_Select_ReservationFile.ShowDialog();
        }
        
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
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

            string     Tmp_yearMonthDay = dpYearMonthDay.SelectedDate.Value.ToString("yyyy-MM-dd");
            
            string     Tmp_AmPm = cbAmPm.SelectedItem.ToString();
            string     Tmp_Hour = cbHour.SelectedItem.ToString();
            string     Tmp_Minute = cbMinute.SelectedItem.ToString();
            string     Tmp_Second = cbSecond.SelectedItem.ToString();
            string     Tmp_Second_10 = cbSecond_10.SelectedItem.ToString();
            string     Tmp_Second_100 = cbSecond_100.SelectedItem.ToString();

            string     Temp_stringDate = Tmp_yearMonthDay + " " + Tmp_AmPm + " " + Tmp_Hour + ":" + Tmp_Minute + ":" + Tmp_Second + "." + Tmp_Second_10 + Tmp_Second_100;
            // The text is parsed with the current culture, so "오전"/"오후" only work where that
            // culture knows them as AM/PM designators. The two digit combos join into fractional
            // seconds, e.g. "오후 3:5:7" with 4 and 2 gives 15:05:07.420.
            _Temp_Reservation_DateTime = Convert.ToDateTime(Temp_stringDate);

            _Curr_DateTime = DateTime.Now;

            if (_Curr_DateTime >= _Temp_Reservation_DateTime)
            {
                MessageBox.Show("선택된 날짜, 시간은 현재보다 미래여야 합니다.");

                return;
            }

            // This must run before the message below, which reads the reservation time back from
            // Curr_State, not from the temporary field.
            Set_StaticValue_FromTempVariable();

            Curr_State._Curr_Mode = CurrMode.TimeReservation_Being;
            _Main_Window.tbMessage_TimeReservation.Text = Curr_State._Reservation_DateTime.ToString("yyyy/MM/dd/ tt hh시 mm분 ss.ff초") + "에 재생함";

            _Main_Window.tabMain.SelectedIndex = 1;

            // Web server timing also needs the sync timer. Any other mode starts no timer at all.
            if (Curr_State._Standard_Time == StandardTime.Computer_Time)
            {
                _Main_Window._Timer_Reservation.Start();
            }
            else if (Curr_State._Standard_Time == StandardTime.WebServer_Time)
            {
                _Main_Window._Timer_Reservation.Start();
                _Main_Window._Timer_ServerSync.Start();
            }

            // Setting DialogResult is only valid for a window opened with ShowDialog. Otherwise it
            // throws InvalidOperationException.
            DialogResult = true;

            Close();
        }
        
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            DialogResult = false;

            Close();
        }

        private void Set_Item_OfCombobox()
        {
            cbAmPm.Items.Add("오전");
            cbAmPm.Items.Add("오후");

            // Hours run from 1 to 12 and are paired with the AM/PM choice.
            for (int Tmp_Count = 1; Tmp_Count <= 12; Tmp_Count++)
            {
                cbHour.Items.Add(Tmp_Count);
            }

            for (int Tmp_Count = 0; Tmp_Count < 60; Tmp_Count++)
            {
                cbMinute.Items.Add(Tmp_Count);
            }

            for (int Tmp_Count = 0; Tmp_Count < 60; Tmp_Count++)
            {
                cbSecond.Items.Add(Tmp_Count);
            }

            for (int Tmp_Count = 0; Tmp_Count < 10; Tmp_Count++)
            {
                cbSecond_10.Items.Add(Tmp_Count);
            }

            for (int Tmp_Count = 0; Tmp_Count < 10; Tmp_Count++)
            {
                cbSecond_100.Items.Add(Tmp_Count);
            }

            // Every combo starts at index 0, so SelectedItem is never null when the confirm
            // handler reads it.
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

        private void Set_TempValue_FromControl()
        {
            _Temp_Standard_Time = Curr_State._Standard_Time;
            _Temp_SyncWebServer_Url = Curr_State._SyncWebServer_Url;
            _Temp_Reservation_DateTime = Curr_State._Reservation_DateTime;
        }
        
        private void Set_StaticValue_FromTempVariable()
        {
            Curr_State._Standard_Time = _Temp_Standard_Time;
            Curr_State._Reservation_DateTime = _Temp_Reservation_DateTime;
            // The stored path joins the settings folder with the chosen file name.
            Curr_State._Selected_Playback_Record_PathFilename = Program_Settings.SavingRecord_Path + "\\" + txtPlayback_File.Text;
        }

        private void Set_InitialValue_ToControls()
        {
            // Any other mode leaves the label empty.
            if (_Temp_Standard_Time == StandardTime.Computer_Time) 
            {
                tbStandardTime_Kind.Text = "내 컴퓨터 시간";
            }
            else if (_Temp_Standard_Time == StandardTime.WebServer_Time) 
            {
                tbStandardTime_Kind.Text = "지정한 서버 시간";
            }
        }
    }
}
