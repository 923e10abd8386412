using System;
using System.Windows;
using System.Windows.Controls;

using System.IO;

using WorkCam.Data;

namespace WorkCam.Etc_1.Play_Back
{
    /// <summary>
    /// wndPlayback_Manager.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndPlayback_Manager : Window
    {
        MainWindow _Main_Window;

        public wndPlayback_Manager(MainWindow main_window)
        {
            InitializeComponent();
            this._Main_Window = main_window;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Output_RecordFileList_ToListbox();
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {

        }

        // 선택한 녹화시키는 파일을 삭제
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // 아무것도 선택하지 않았을 떼
            if (lbRecord_Files.SelectedIndex < 0)
            {
                MessageBox.Show("삭제할 녹화 파일이 선택되지 않았습니다.\r\n" +
                                "목록에서 삭제할 파일을 먼저 선택하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                return;
            }


            // 선택해서 삭제하기 설정에 Yes일 경우
            if (Program_Settings._Is_Ask_SelectedDelete == true)
            {
                // Only Yes deletes the file. No leaves both the file and the list unchanged.
                if (MessageBox.Show("삭제하면 다시 복구할 수 없습니다.\r\n" +
                                    "정말로 삭제 하시겠습니까?", "알림", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // 하나의 파일을 삭제
                    Delete_OneFile(lbRecord_Files.SelectedItem.ToString());

                    // 리스트박스에 녹화 파일 리스트를 출력하기
                    Output_RecordFileList_ToListbox();
                }
            }

            // 선택해서 삭제하기 설정에 No(대화상자 보지 않기)일 경우
            else if (Program_Settings._Is_Ask_SelectedDelete == false)
            {
                // 하나의 파일을 삭제
                Delete_OneFile(lbRecord_Files.SelectedItem.ToString());

                // 리스트박스에 녹화 파일 리스트를 출력하기
                Output_RecordFileList_ToListbox();
            }
        }

        // 녹화된 모든 파일을 삭제
        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            if(MessageBox.Show("정말 모두 삭제 하시겠습니까?", "알림",
                               MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // 폴더에 저장된 [녹화된 파일]목록을 불러옴
                DirectoryInfo di = new DirectoryInfo(Program_Settings.SavingRecord_Path);

                // 해당 폴더에 있는 파일들 중, *.kbv 파일만 삭제
                foreach (FileInfo file_name in di.GetFiles())
                {
                    if (File.Exists(file_name.FullName) == true)
                    {
                        // Extension comparison ignores case, so a ".KBV" file is listed and
                        // deleted too.
                        if (file_name.Extension.ToLower() == ".kbv")
                        {
                            // A file that cannot be deleted is skipped silently and the loop goes
                            // on with the rest.
                            try
                            {
                                FileInfo deleting_file = new FileInfo(file_name.FullName);
                                deleting_file.Delete();
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                // 리스트박스에 녹화 파일 리스트를 출력하기
                Output_RecordFileList_ToListbox();
            }
        }

        // 녹화된 파일 이름 변경
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            if (lbRecord_Files.SelectedIndex < 0)
            {
                MessageBox.Show("이름 변경할 녹화 파일이 선택되지 않았습니다.\r\n" +
                                "목록에서 변경할 파일을 먼저 선택하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                return;
            }

            // The rename window is modal, and this list is not refreshed here after it closes.
            wndPlayback_RenameFile window_rename = new wndPlayback_RenameFile(this);
            window_rename.ShowDialog();
        }

        // 녹화 폴더를 탐색기로 열기
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // On .NET Framework, Process.Start uses the shell, so a folder path opens in the file
            // explorer.
            System.Diagnostics.Process.Start(Program_Settings.SavingRecord_Path + "\\");
        }

        // 닫기
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // DialogResult can only be set on a window opened with ShowDialog; otherwise it
            // throws.
            this.DialogResult = true;
            this.Close();
        }

        // 녹화된 기록들을 재생하거나, 관리할 수 있는 해설 페이지 보기
        private void LinkHelp_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // A Hyperlink in a plain Window does not navigate by itself. Keep this address in step
            // with the NavigateUri in the XAML.
            System.Diagnostics.Process.Start("https://help.example/workcam-usage-tip/");
        }


        #region 사용자 함수 정의

        // 녹화 파일 리스트를 출력하기
        public void Output_RecordFileList_ToListbox()
        {
            // If the folder is missing, this returns before clearing, so any items already in the
            // list stay shown.
            if (Directory.Exists(Program_Settings.SavingRecord_Path) == false)
            {
                return;
            }


            // 리스트박스 초기화
            lbRecord_Files.Items.Clear();

            // 폴더에 저장된 [녹화된 파일]목록을 불러옴
            DirectoryInfo di = new DirectoryInfo(Program_Settings.SavingRecord_Path);

            // 해당 폴더에 있는 파일들 중, *.kbv 파일만 리스트에 출력
            foreach (FileInfo file_name in di.GetFiles())
            {
                if (file_name.Extension.ToLower() == ".kbv")
                {
                    lbRecord_Files.Items.Add(file_name.Name);
                }
            }
        }

        // 선택된 하나의 파일 삭제
        void Delete_OneFile(string deleting_pure_filename)
        {
            // List items hold bare file names, so the full path is rebuilt from the save folder.
            string deleting_pathfilename = Program_Settings.SavingRecord_Path + "\\" + deleting_pure_filename;

            // If the file is already gone, nothing is deleted and no message is shown; the caller
            // still refreshes the list.
            if (File.Exists(deleting_pathfilename) == true)
            {
                try
                {
                    FileInfo deleting_file = new FileInfo(deleting_pathfilename);
                    deleting_file.Delete();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("녹화 파일 삭제 실패\r\n" + ex.ToString());
                }
            }
        }
        #endregion
    }
}
