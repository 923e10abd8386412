/*
 * Builds a continuous-playback list from recording files in the record folder and saves it to a
 * .kbu file. Each entry pairs a file with a rest interval taken from hour, minute and second combo
 * boxes. Window_Loaded fills and presets the combo boxes, lists the .kbv files and binds the list
 * view straight to the in-memory list. The add, remove and clear handlers edit that list and then
 * refresh the view. Saving writes the list through ContinuousPlayback_IO and closes with
 * DialogResult true, while Cancel closes with false.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace WorkCam.Etc_1.Play_Back.Continuous_Playback
{
    /// <summary>
    /// wndCreate_ContiniousPlayback.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndCreate_ContiniousPlayback : Window
    {
        MainWindow _Main_Window;
        /// <summary>
        /// The in-memory list that the list view shows; every edit to it is followed by
        /// Refresh_Listview_Data so the view redraws.
        /// </summary>
        ContinuousPlaybackData_List _New_Continuous_PlaybackData_List = new ContinuousPlaybackData_List();
        ThisMode _This_Mode;
        enum ThisMode
        {
            None,
            Being ,          
        }
        public wndCreate_ContiniousPlayback(MainWindow main_window)
        {
            InitializeComponent();
            _Main_Window = main_window;
        }

        /// <summary>
        /// The combo boxes are filled before their initial selection is set, because that selection
        /// refers to items by index.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Fill_Items_OfControls();            
            Select_InitialValue_OfControls();
            Output_RecordFileList_ToListbox();
            Bind_List_WithListview();
            
            _This_Mode = ThisMode.Being;
        }

        /// <summary>
        /// The rest interval must be at least one second. Example: 0 h, 1 min, 30 s gives
        /// (0*60+1)*60+30 = 90 s, stored as 90000 ms and shown as "0시간 1분 30초".
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (lbPlayback_Files.Items.Count <= 0)
            {
                MessageBox.Show("추가할 녹화 파일이 없습니다.\r\n녹화 파일을 먼저 만드세요.");
                return;
            }

            if (lbPlayback_Files.SelectedIndex < 0)
            {
                MessageBox.Show("추가하기 위해 선택된 녹화 파일이 없습니다.\r\n녹화 파일을 먼저 선택하세요.");
                return;
            }

            if (Is_Zero_Second_ForRestTime())
            {
                MessageBox.Show("휴식 시간이 0초일 수는 없습니다.\r\n최소 1초 이상의 휴식 간격을 설정해야 안전하게 작동할 수 있습니다.");
                return;
            }

            One_ContinuousPlaybackData new_Data = new One_ContinuousPlaybackData();
            // The full path joins the record folder and the listed file name with a backslash; the
            // bare name is stored as well for display.
            string Record_PathFilename = Data.Program_Settings.SavingRecord_Path + "\\" + lbPlayback_Files.SelectedItem.ToString();
            string Record_Pure_Filename = lbPlayback_Files.SelectedItem.ToString(); 
            double RestTime_Total_MilliSecond = Calculate_TotalMillisecond_FromCombobox();
            string RestTime_String = Calculate_RestInterval_HourMinuteSecond(RestTime_Total_MilliSecond);
            
            new_Data._Record_PathFilename = Record_PathFilename;
            new_Data._Record_Pure_Filename = Record_Pure_Filename;
            new_Data._RestTime_Total_MilliSecond = RestTime_Total_MilliSecond;
            new_Data._RestTime_String = RestTime_String;
            
            _New_Continuous_PlaybackData_List._ContinuousPlaybackData_List.Add(new_Data);
            
            Refresh_Listview_Data();
        }

        /// <summary>
        /// The list view's SelectedIndex is used as the index into the list, which works because
        /// the view is bound directly to that list. An empty list returns without a message.
        /// </summary>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            if (lvName.Items.Count <= 0)
            {
                return;
            }

            if (lvName.SelectedIndex < 0)
            {
                MessageBox.Show("삭제할 녹화 파일이 선택되지 않았습니다.\r\n녹화 파일을 먼저 선택하세요.");
                return;
            }

            _New_Continuous_PlaybackData_List._ContinuousPlaybackData_List.RemoveAt(lvName.SelectedIndex);
            Refresh_Listview_Data();
        }        

        /// <summary>
        /// Empties the whole list at once without asking the user to confirm.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            _New_Continuous_PlaybackData_List._ContinuousPlaybackData_List.Clear();
            Refresh_Listview_Data();
        }

        /// <summary>
        /// An empty list cannot be saved. If the file dialog is cancelled, this window stays open.
        /// </summary>
        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            if (lvName.Items.Count <= 0)
            {
                MessageBox.Show("추가된 녹화 파일이 없습니다.");
                return;
            }
            
            System.Windows.Forms.SaveFileDialog Savefile = new System.Windows.Forms.SaveFileDialog();
            Savefile.Title = "새로운 연속 재생 저장하기";
            Savefile.DefaultExt = "kbu";
            Savefile.Filter = "연속 재생 파일(*.KBU)|*.kbu";
            Savefile.FilterIndex = 0;
            Savefile.RestoreDirectory = false;
            if (Savefile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            { 
                ContinuousPlayback_IO continuous_playback_io = new ContinuousPlayback_IO();
                continuous_playback_io.Save_ContinuousPlayback_ToFile(Savefile.FileName, _New_Continuous_PlaybackData_List);                                
                this.DialogResult = true;
                this.Close();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Items are the ints 0–23 for hours and 0–59 for minutes and seconds, so an item's index
        /// equals its value, which the interval label and the zero check rely on.
        /// </summary>
        private void Fill_Items_OfControls()
        {
            int i;
            for (i = 0; i <= 23; i++)
            {
                cbHour.Items.Add(i);
            }

            for (i = 0; i < 60; i++)
            {
                cbMinute.Items.Add(i);
            }

            for (i = 0; i < 60; i++)
            {
                cbSecond.Items.Add(i);
            }
        }

        private void Select_InitialValue_OfControls()
        {
            cbHour.SelectedIndex = 0;
            cbMinute.SelectedIndex = 0;
            // The default rest interval is 2 seconds, because index 2 holds the value 2.
            cbSecond.SelectedIndex = 2;         
        }
        
        private void Bind_List_WithListview()
        {
            lvName.ItemsSource = _New_Continuous_PlaybackData_List._ContinuousPlaybackData_List;
        }

        public void Refresh_Listview_Data()
        {
            lvName.Items.Refresh();
        }

        /// <summary>
        /// Only file names go into the list box; the folder is added back in Button_Click_1. If the
        /// folder is missing, the list stays empty and adding reports that there are no files.
        /// </summary>
        private void Output_RecordFileList_ToListbox()
        {
            if (Directory.Exists(Data.Program_Settings.SavingRecord_Path) == false)
            {
                return;
            }

            DirectoryInfo di = new DirectoryInfo(Data.Program_Settings.SavingRecord_Path);
            FileInfo[] rgFiles = di.GetFiles();            
            foreach (FileInfo fi in rgFiles)
            {
                // The comparison ignores case, so files ending in ".KBV" are listed too.
                if (fi.Extension.ToLower() == ".kbv")
                {
                    lbPlayback_Files.Items.Add(fi.Name);
                }
            }
        }

        /// <summary>
        /// Converts the selected hour, minute and second into milliseconds, e.g. 1 h 0 min 5 s
        /// becomes (60+0)*60+5 = 3605 s, which is 3605000 ms.
        /// </summary>
        private double Calculate_TotalMillisecond_FromCombobox()
        {
            double result = ( Convert.ToDouble(cbHour.SelectedItem.ToString()) * 60 + Convert.ToDouble(cbMinute.SelectedItem.ToString()) ) * 60 + Convert.ToDouble(cbSecond.SelectedItem.ToString());
            result *= 1000;
            return result;
        }

        /// <summary>
        /// The label is built from the selected indexes, which equal the values; indexes 1, 0 and 5
        /// give "1시간 0분 5초".
        /// </summary>
        private string Calculate_RestInterval_HourMinuteSecond(double second_1000)
        {
            string result = "";
            result = cbHour.SelectedIndex.ToString() + "시간 " + cbMinute.SelectedIndex.ToString() + "분 " + cbSecond.SelectedIndex.ToString() + "초";
            return result;
        }

        /// <summary>
        /// Returns true only when hour, minute and second are all at index 0.
        /// </summary>
        private bool Is_Zero_Second_ForRestTime()
        {
            if (cbHour.SelectedIndex == 0)
            {
                if (cbMinute.SelectedIndex == 0)
                {
                    if (cbSecond.SelectedIndex == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }       
    }
}
