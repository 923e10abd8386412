using System.Windows;

using WorkCam.Data;

namespace WorkCam.Etc_1.Reservation_Click
{
    /// <summary>
    /// wndSelect_StandardTime.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndSelect_StandardTime : Window
    {
        /// <summary>
        /// Only the owner's working copies change here; the owner copies them on to Curr_State when
        /// the reservation is made.
        /// </summary>
        wndReservation_Click _Wnd_Reservation;

        public wndSelect_StandardTime(wndReservation_Click wnd_reservation)
        {
            InitializeComponent();
            _Wnd_Reservation = wnd_reservation;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            rbMy_Computer_Time.IsChecked = _Wnd_Reservation._Temp_Standard_Time == StandardTime.My_Computer_Time;
            rbWebServer_Time.IsChecked = _Wnd_Reservation._Temp_Standard_Time == StandardTime.WebServer_Time;
            txtSyncWebServer_Url.Text = _Wnd_Reservation._Temp_SyncWebServer_Url;
        }

        // [확인]
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (rbWebServer_Time.IsChecked == true && txtSyncWebServer_Url.Text.Trim() == "")
            {
                MessageBox.Show("시간을 일치시킬 서버 주소가 입력되지 않았습니다.\r\n서버 주소를 입력하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            _Wnd_Reservation._Temp_SyncWebServer_Url = txtSyncWebServer_Url.Text.Trim();
            if (rbWebServer_Time.IsChecked == true)
            {
                _Wnd_Reservation._Temp_Standard_Time = StandardTime.WebServer_Time;
                _Wnd_Reservation.tbStandardTime_Kind.Text = "지정한 서버 시간";
            }
            else
            {
                _Wnd_Reservation._Temp_Standard_Time = StandardTime.My_Computer_Time;
                _Wnd_Reservation.tbStandardTime_Kind.Text = "내 컴퓨터 시간";
            }

            this.DialogResult = true;
            Close();
        }

        // [취소]
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            Close();
        }
    }
}
