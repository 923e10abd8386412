/*
 * Dialog offering to turn the screen saver back on: activating calls the main window's
 * EnableScreenSaver, tells the user, and closes with true; cancelling closes with false and
 * changes nothing.
 */
using System.Windows;

namespace WorkCam.Etc_1.Screen_Saver
{
    /// <summary>
    /// wndScreenSaver.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndScreenSaver : Window
    {
        /// <summary>
        /// Set by the constructor and called when activating.
        /// </summary>
        public MainWindow _Main_Window;

        public wndScreenSaver(MainWindow main_window)
        {
            InitializeComponent();
            _Main_Window = main_window;
        }

        private void ActivateButton_Click(object sender, RoutedEventArgs e)
        {
            _Main_Window.EnableScreenSaver();
            MessageBox.Show("화면보호기를 다시 활성화하여 정상 작동하도록 했습니다.");
            this.DialogResult = true;
            Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            Close();
        }
    }
}
