using System;
using System.IO;
using System.Windows;

using WorkCam.Data;

namespace WorkCam.Etc_1.Play_Back
{
    /// <summary>
    /// wndPlayback_RenameFile.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndPlayback_RenameFile : Window
    {
        /// <summary>
        /// The manager's selected item is the bare name of the file to rename; the caller has
        /// checked that one is selected.
        /// </summary>
        wndPlayback_Manager _Wnd_Playback_Manager;

        public wndPlayback_RenameFile(wndPlayback_Manager wnd_playback_manager)
        {
            InitializeComponent();

            _Wnd_Playback_Manager = wnd_playback_manager;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtNew_Filename.Text = Path.GetFileNameWithoutExtension(_Wnd_Playback_Manager.lbRecord_Files.SelectedItem.ToString());
            txtNew_Filename.SelectAll();
            txtNew_Filename.Focus();
        }

        // [확인]
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string new_filename = txtNew_Filename.Text.Trim();
            if (new_filename == "")
            {
                MessageBox.Show("새 이름이 입력되지 않았습니다.\r\n이름을 입력하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            string old_pathfilename = Program_Settings.SavingRecord_Path + "\\" + _Wnd_Playback_Manager.lbRecord_Files.SelectedItem.ToString();
            string new_pathfilename = Program_Settings.SavingRecord_Path + "\\" + new_filename + ".kbv";

            if (File.Exists(new_pathfilename))
            {
                MessageBox.Show("같은 이름의 녹화 파일이 이미 있습니다.\r\n다른 이름을 입력하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            try
            {
                File.Move(old_pathfilename, new_pathfilename);
            }
            catch (Exception ex)
            {
                MessageBox.Show("녹화 파일 이름 변경 실패\r\n" + ex.ToString());
                return;
            }

            // 리스트박스에 녹화 파일 리스트를 다시 출력하기
            _Wnd_Playback_Manager.Output_RecordFileList_ToListbox();

            this.DialogResult = true;
            this.Close();
        }

        // [취소]
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
