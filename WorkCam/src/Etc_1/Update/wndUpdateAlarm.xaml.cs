/*
 * Shows the update notice. On load it points the browser control at the update page and prints the
 * latest version. The button stores the user's opt-out choice with that version and then closes
 * with a true dialog result. The stored two lines are what Check_Update reads to decide whether
 * the notice returns.
 */
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Windows.Interop;
using System.Windows.Threading;


using HtmlAgilityPack;

using WorkCam.Data;

namespace WorkCam.Etc_1.Update
{
    /// <summary>
    /// Interaction logic for wndUpdateAlarm.xaml
    /// </summary>
    public partial class wndUpdateAlarm : Window
    {
        public int _LatestVersion_Num = 100;
        string _Update_Html;

        public wndUpdateAlarm(string update_html, int latest_update_version_num)
        {
            InitializeComponent();
            _Update_Html = update_html;
            _LatestVersion_Num = latest_update_version_num;
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //Program Settings
            //====================================================================
            Output_UpdateContents_ToWebbrowser();
            Display_LatestVersion();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //-- 다음번에 보지 않기 저장
            Save_CurrState_OfUpdateAlarm(_LatestVersion_Num);
            DialogResult = true;
            Close();
        }


        void Output_UpdateContents_ToWebbrowser()
        {
            webBrowser1.Navigate(_Update_Html);
        }

        void Display_LatestVersion()
        {
            char[] char_num = _LatestVersion_Num.ToString().ToCharArray();
            // Reads the first three digits as major, minor and patch, so 124 shows as 1.2.4. The
            // number needs at least three digits, or the indexing throws.
            tbLatestVersion.Text = "새로운 " + char_num[0].ToString() + "." + char_num[1].ToString() + "." + char_num[2].ToString() + " 버전이 배포되었습니다.";
        }

        void Save_CurrState_OfUpdateAlarm(int latest_update_version_num)
        {
            // Overwrites the file each time, so only the latest choice and version are kept.
            using (StreamWriter sw = new StreamWriter(Program_Settings._No_UpdateAlarm_PathFilename, false))
            {
                if (chkAlarm_No.IsChecked == true)
                {
                    sw.WriteLine(true.ToString());
                }
                else if (chkAlarm_No.IsChecked == false)
                {
                    sw.WriteLine(false.ToString());
                }
                

                //현재 받은 버전 저장.
                sw.WriteLine(latest_update_version_num.ToString());
            }
        }


    }
}
