/*
 * Shows an options dialog that fills its controls at load from static settings in Curr_State,
 * Program_Settings, HotKey.Hot_Key and MouseKey_Record.RecordData, and writes changes back only
 * when OK is pressed. Change handlers set one modified flag per section (general, hotkey, record,
 * playback). BtOk_Click copies and saves only the flagged sections through Program_Setting_IO.
 * Each hotkey is a check box and a key combo box, kept in two lists at the same index. Every check
 * or key change is tested against the other combo boxes and set back on a clash. Window_Loaded
 * must run its setup steps in order, because the hotkey steps index into lists filled by earlier
 * ones.
 */
using MouseKey_Record = WorkCam.Etc_1.MouseKey_Record;
using HotKey = WorkCam.Etc_1.HotKey;
using Curr_State = WorkCam.Data.Curr_State;
using Program_Settings = WorkCam.Data.Program_Settings;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;   //<정규식 패턴>
using WorkCam.Data;
using WorkCam;

namespace WorkCam_Pro.Etc_1
{
    /// <summary>
    /// wndOption_Edit.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndOption_Edit : Window
    {
        /// <summary>
        /// Owner window. After general options are copied to the static settings, BtOk_Click asks
        /// it to apply them.
        /// </summary>
        MainWindow __Main_Window;
        /// <summary>
        /// Set by each hotkey handler before it calls Is_Overlap_OfHotkey, which reads it to skip
        /// the hotkey being changed.
        /// </summary>
        int _Selected_Hotkey_Index;     //현재 건드린 단축키 인덱스
        /// <summary>
        /// Meaningful only right after Is_Overlap_OfHotkey returns true. The handlers read it to
        /// name the clashing hotkey in the warning.
        /// </summary>
        int _SameHotkey_Index;          //현재 건드린 단축키와 중복되는 단축키 인덱스

        /// <summary>
        /// Index i here, in _ComboBox_Hotkey_NormalKey and in the HotKey.Hot_Key lists all describe
        /// the same hotkey, so the order in which controls are added matters.
        /// </summary>
        List<CheckBox> _CheckBox_Hotkey_Name = new List<CheckBox>();
        List<ComboBox> _ComboBox_Hotkey_NormalKey = new List<ComboBox>();
        
        /// <summary>
        /// Set by change handlers and read by BtOk_Click, so a section nobody touched is neither
        /// copied back nor saved.
        /// </summary>
        public bool _Is_Modified_GeneralOption = false;
        public bool _Is_Modified_Record = false;
        public bool _Is_Modified_Playback = false;
        public bool _Is_Modified_Hotkey = false;
        /// <summary>
        /// True while a refused check change is being set back, so the opposite handler does not
        /// check the same overlap again and set it back in turn.
        /// </summary>
        bool _Is_Restoring_HotkeyCheck = false;
        /// <summary>
        /// Last accepted SelectedIndex of each key combo box, at the same index as the combo list.
        /// Used to set a combo back when its new key clashes.
        /// </summary>
        List<int> _PreviousSelectedIndex_OfComboboxedit = new List<int>();

        /// <summary>
        /// Picked by Output_AboutRecordPrecision_Message, which maps the precision range 1 to 10
        /// onto these four entries.
        /// </summary>
        string[] _RecordPrecision_Message =   {"매우 정밀. \r\n녹화파일의 크기가 매우 커지고 \r\n저사양 PC에서 속도저하",
                                                          "정밀. \r\n녹화파일의 크기가 커지고 \r\n저사양 PC에서 재생시 속도저하",
                                                          "적정. \r\n녹화 파일의 크기가 적당하고, \r\n대부분 PC에서 좋은 속도.",
                                                          "녹화파일의 크기가 상당히 작고, \r\n저사양 PC에서도 좋은 속도"};


        Program_Setting_IO __ProgramSetting_IO = new Program_Setting_IO();
        //============ 생성자 Start ============
        public wndOption_Edit(MainWindow main_window)
        {
            InitializeComponent();
            __Main_Window = main_window;
        }
        //============ 생성자 End ============


        //============ 이벤트 Start ============
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Output_ProgramSettings_ToControl();

            // Key names are filled first so that Select_Item_OfCombobox can find the stored keys
            // among the items.
            Set_NormalKeyName_ToCombobox();
            Set_CheckEdit_ToList();
            Set_ComboBoxEdit_ToList();
            // Runs after both control lists are filled, since it indexes them. Check boxes take
            // the stored enable flags, and combo boxes of disabled hotkeys are greyed out.
            Set_CurrHotkey_ToCheckedit();
            Select_Item_OfCombobox();
            // Must follow Select_Item_OfCombobox so the stored indices are the ones just loaded.
            Set_PreviousSelectedIndex_OfComboboxedit();

            //--- 녹화화면,재생화면에 대한 설정로드
            Output_RecordSettings_ToControl();
            Output_PlaybackSettings_ToControl();

            //--- 단축키 컨트롤 이벤트 연결
            for (int i = 0; i < _CheckBox_Hotkey_Name.Count; i++)
                _CheckBox_Hotkey_Name[i].Checked += new RoutedEventHandler(cbHotkey_Name_Checked_Event);
            // The hotkey handlers are attached only after all values are loaded, so filling the
            // controls raises no overlap check and leaves _Is_Modified_Hotkey false.
            for (int i = 0; i < _CheckBox_Hotkey_Name.Count; i++)
                _CheckBox_Hotkey_Name[i].Unchecked += new RoutedEventHandler(cbHotkey_Name_Unchecked_Event);
            for (int i = 0; i < _ComboBox_Hotkey_NormalKey.Count; i++)
                _ComboBox_Hotkey_NormalKey[i].SelectionChanged += new SelectionChangedEventHandler(cbHotkey_NormalKey_SelectedIndexChanged_Event);

            lbOption_Kind.SelectedIndex = 0;
        }

        private void BtOk_Click(object sender, RoutedEventArgs e)
        {
            if (_Is_Modified_GeneralOption)
            {
                // All four values are assigned before the main window applies them and before the
                // file is saved, so both see the new settings.
                Curr_State._Is_Topmost = (bool)chkTopmost.IsChecked;
                Program_Settings._Is_Minimize_AtRecord = (bool)chkMinimize_AtRecordStart.IsChecked;
                Program_Settings._Is_Show_AtRecordStop = (bool)chkShow_AtRecordStop.IsChecked;
                Program_Settings._Is_Ask_SelectedDelete = (bool)chkAsk_AtDelete.IsChecked;

                //---
                __Main_Window.Apply_Setting_ToProgram();
                __ProgramSetting_IO.Save_ProgramSettings_ToFile();
            }

            if (_Is_Modified_Hotkey)
            {
                // Parses each combo box's key name back into a HotKey.NormalKey before the hotkey
                // file is written.
                Translate_ControlsData_ToVariable();
                __ProgramSetting_IO.Save_HotKey_ToFile();
            }

            if (_Is_Modified_Record)
            {
                // The cast truncates the slider's double, e.g. 4.7 becomes 4.
                MouseKey_Record.RecordData._Record_Precision = (int)slAutoRecord_Precision.Value;
                __ProgramSetting_IO.Save_RecordSettings_ToFile();
            }

            if (_Is_Modified_Playback)
            {
                MouseKey_Record.RecordData._Playback_Speed = (int)slPlayback_Speed.Value;
                __ProgramSetting_IO.Save_PlaybackSettings_ToFile();
            }

            // Tells the caller of ShowDialog that options were accepted, even when no flag was
            // set.
            this.DialogResult = true;
            this.Close();
        }

        private void BtCancel_Click(object sender, RoutedEventArgs e)
        {
            // The controls write to the static settings only in BtOk_Click, so closing here leaves
            // every stored setting as it was.
            this.DialogResult = false;
            this.Close();
        }

        private void LbOption_Kind_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Relies on the list items being in the same order as the tabs.
            tabOption.SelectedIndex = lbOption_Kind.SelectedIndex;
        }

        //--- 항상 위
        private void ChkTopmost_Checked(object sender, RoutedEventArgs e)
        {
            // Any toggle marks the general section, even toggling back to the stored value.
            _Is_Modified_GeneralOption = true;
        }

        private void ChkTopmost_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }

        //--- 녹화시 창최소화
        private void ChkMinimize_AtRecordStart_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }
        private void ChkMinimize_AtRecordStart_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }

        //--- 녹화종료시 창표시
        private void ChkShow_AtRecordStop_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }
        private void ChkShow_AtRecordStop_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }

        //--- 선택삭제시 물음
        private void ChkQuestion_AtDelete_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }
        private void ChkQuestion_AtDelete_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }


        private void cbHotkey_Name_Checked_Event(object sender, RoutedEventArgs e)
        {
            // Finds this box's position by control Name so the matching combo box and HotKey entry
            // can be addressed.
            CheckBox _current_checkbox = (CheckBox)sender;
            if (_Is_Restoring_HotkeyCheck == true)
                return;
            
            for (int i = 0; i < _CheckBox_Hotkey_Name.Count; i++)
            {
                if (_CheckBox_Hotkey_Name[i].Name == _current_checkbox.Name)
                {
                    _Selected_Hotkey_Index = i;
                    break;
                }
            }


            // The key combo is unchanged here, so this checks whether this hotkey's key already
            // appears in another combo box.
            if (Is_Overlap_OfHotkey() == true)
            {
                String _same_hotkey_Name = _CheckBox_Hotkey_Name[_SameHotkey_Index].Content.ToString();
                MessageBox.Show("[" + _same_hotkey_Name + "] 단축키로 이미 사용중입니다." + "\r\n" + "다른 키를 선택하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Warning);


                _Is_Restoring_HotkeyCheck = true;
                _current_checkbox.IsChecked = false;
                _Is_Restoring_HotkeyCheck = false;
                return;
            }

            // A checked hotkey gets its key combo box enabled for editing.
            _ComboBox_Hotkey_NormalKey[_Selected_Hotkey_Index].IsEnabled = true;
            _Is_Modified_Hotkey = true;
        }

        private void cbHotkey_Name_Unchecked_Event(object sender, RoutedEventArgs e)
        {
            CheckBox _current_checkbox = (CheckBox)sender;
            if (_Is_Restoring_HotkeyCheck == true)
                return;

            for (int i = 0; i < _CheckBox_Hotkey_Name.Count; i++)
            {
                if (_CheckBox_Hotkey_Name[i].Name == _current_checkbox.Name)
                {
                    _Selected_Hotkey_Index = i;
                    break;
                }
            }

            // The overlap test compares only combo selections, not check states. Unchecking is
            // therefore refused too while this key matches another hotkey's key.
            if (Is_Overlap_OfHotkey() == true)
            {
                String _same_hotkey_Name = _CheckBox_Hotkey_Name[_SameHotkey_Index].Content.ToString();
                 MessageBox.Show("[" + _same_hotkey_Name + "] 단축키로 이미 사용중입니다." + "\r\n" + "다른 키를 선택하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Warning);


                _Is_Restoring_HotkeyCheck = true;
                _current_checkbox.IsChecked = true;
                _Is_Restoring_HotkeyCheck = false;
                return;
            }

            // An unchecked hotkey's key combo box is disabled, the same way
            // Set_CurrHotkey_ToCheckedit shows disabled hotkeys at load.
            _ComboBox_Hotkey_NormalKey[_Selected_Hotkey_Index].IsEnabled = false;
            _Is_Modified_Hotkey = true;
        }

        private void cbHotkey_NormalKey_SelectedIndexChanged_Event(object sender, RoutedEventArgs e)
        {
            ComboBox _current_comboBox = (ComboBox)sender;


            for (int i= 0; i < _ComboBox_Hotkey_NormalKey.Count; i++)
            {
                if (_ComboBox_Hotkey_NormalKey[i].Name == _current_comboBox.Name)
                {
                    _Selected_Hotkey_Index = i;
                    break;
                }
            }

            // Runs after the new selection is in place, so SelectedIndex already holds the new
            // key.
            if (Is_Overlap_OfHotkey() == true)
            {
                String _same_hotkey_Name = _CheckBox_Hotkey_Name[_SameHotkey_Index].Content.ToString();
                 MessageBox.Show("[" + _same_hotkey_Name + "] 단축키로 이미 사용중입니다." + "\r\n" + "다른 키를 선택하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Warning);


                // This assignment raises SelectionChanged again, so the handler runs once more for
                // the restored key. If that key does not clash, the handler records it and marks
                // hotkeys modified.
                _current_comboBox.SelectedIndex = _PreviousSelectedIndex_OfComboboxedit[_Selected_Hotkey_Index];
                return;
            }

            // Stores the accepted key so that a later clash can return to it.
            _PreviousSelectedIndex_OfComboboxedit[_Selected_Hotkey_Index] = _current_comboBox.SelectedIndex;
            _Is_Modified_Hotkey = true;
        }

        //--- 녹화 정밀도
        private void SlAutoRecord_Precision_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Shows the truncated whole value and its description; e.g. 5 shows "5" and the third
            // message.
            tbAutoRecord_Precision.Text = ((int)slAutoRecord_Precision.Value).ToString();
            Output_AboutRecordPrecision_Message((int)slAutoRecord_Precision.Value);

            _Is_Modified_Record = true;
        }

        //--- 재생 속도
        private void SlAutoPlayback_Speed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Unlike the precision label, the speed text shows the raw double without truncation.
            tbPlayback_Speed.Text = slPlayback_Speed.Value.ToString();

            _Is_Modified_Playback = true;
        }
        //============ 이벤트 End ============



        //============ 사용자 정의 메서드 Start ============
        private bool Is_Number(String checking_string)
        {
            int number;
            // e.g. "12" gives true, while "1.5" or "abc" gives false.
            return int.TryParse(checking_string, out number);
        }

        //--- 저장된 프로그램 설정을 컨트롤에 출력
        private void Output_ProgramSettings_ToControl()
        {
            chkTopmost.IsChecked = Curr_State._Is_Topmost;

            chkMinimize_AtRecordStart.IsChecked = Program_Settings._Is_Minimize_AtRecord;
            chkShow_AtRecordStop.IsChecked = Program_Settings._Is_Show_AtRecordStop;
            chkAsk_AtDelete.IsChecked = Program_Settings._Is_Ask_SelectedDelete;
        }

        //--- 설정에 필요한 데이터들을 컨트롤에 설정
        private void Set_NormalKeyName_ToCombobox()
        {
            // Entries must match the HotKey.NormalKey member names exactly. Loading finds items by
            // the enum's ToString, and saving parses the chosen text with Enum.Parse.
            List<String> keys = new List<String>()
            { "Number_0","Number_1", "Number_2", "Number_3", "Number_4", "Number_5", "Number_6", "Number_7", "Number_8", "Number_9",
              "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O","P", "Q", "R", "S", "T", "U", "V", "W", "X","Y", "Z",
              "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12",
              "Esc", "Enter"
            };

            // Both combo boxes get the same items in the same order, so an equal SelectedIndex
            // means an equal key, which Is_Overlap_OfHotkey relies on.
            for (int i= 0; i < keys.Count; i++)
            {
                cbHotkey_Normal_0.Items.Add(keys[i]);
                cbHotkey_Normal_1.Items.Add(keys[i]);
            }
        }

        private void Set_CheckEdit_ToList()
        {
            _CheckBox_Hotkey_Name.Add(cbHotkey_Name_0);
            _CheckBox_Hotkey_Name.Add(cbHotkey_Name_1);
        }


        private void Set_ComboBoxEdit_ToList()
        {
            _ComboBox_Hotkey_NormalKey.Add(cbHotkey_Normal_0);
            _ComboBox_Hotkey_NormalKey.Add(cbHotkey_Normal_1);
        }

        //--- 메뉴얼 단축키
        private void Set_CurrHotkey_ToCheckedit()
        {
            // Loops to _Total_Hotkey_Count while indexing the control lists, so that count must
            // not exceed the number of check boxes and combo boxes added above.
            for (int i = 0; i < HotKey.Hot_Key._Total_Hotkey_Count; i++)
                _CheckBox_Hotkey_Name[i].IsChecked = HotKey.Hot_Key._Enable_List[i];

            for (int i = 0; i < HotKey.Hot_Key._Total_Hotkey_Count; i++)
            {
                if(HotKey.Hot_Key._Enable_List[i] == false)
                    _ComboBox_Hotkey_NormalKey[i].IsEnabled = false;
            }

        }

        private void Select_Item_OfCombobox()
        {
            for (int i = 0; i < HotKey.Hot_Key._Total_Hotkey_Count; i++)
            {
                // IndexOf gives -1 when the stored key name is not among the items, which leaves
                // the combo box with no selection.
                int index = _ComboBox_Hotkey_NormalKey[i].Items.IndexOf((HotKey.Hot_Key._NormalKey_List[i]).ToString());
                _ComboBox_Hotkey_NormalKey[i].SelectedIndex = index;
            }
        }

        private void Set_PreviousSelectedIndex_OfComboboxedit()
        {
            for (int i = 0; i < _ComboBox_Hotkey_NormalKey.Count; i++)
                _PreviousSelectedIndex_OfComboboxedit.Add(_ComboBox_Hotkey_NormalKey[i].SelectedIndex);
        }


        //--- 선택한 체크에디트,콤보에디트에 설정되어있는 단축키와 중복되는지 채크
        private bool Is_Overlap_OfHotkey()
        {
            bool overlap = false;

            // Returns at the first other hotkey with the same SelectedIndex and stores its index.
            // Two combo boxes that both have no selection (-1) also count as a match.
            for (int i = 0; i < HotKey.Hot_Key._Total_Hotkey_Count; i++)
            {
                if (_Selected_Hotkey_Index != i) 
                {
                    if (_ComboBox_Hotkey_NormalKey[_Selected_Hotkey_Index].SelectedIndex == _ComboBox_Hotkey_NormalKey[i].SelectedIndex)
                        overlap = true;
                    else overlap = false;

                    if (overlap == true)
                    {
                        _SameHotkey_Index = i;
                        return true;
                    }
                }
            }


            return false;
        }


        private void Translate_ControlsData_ToVariable()
        {
            for (int i = 0; i< HotKey.Hot_Key._Total_Hotkey_Count; i++)
            {
                HotKey.Hot_Key._Enable_List[i] = (bool)_CheckBox_Hotkey_Name[i].IsChecked;
                // Enum.Parse turns the item text back into the key, e.g. "F5" into the NormalKey
                // member named F5.
                HotKey.Hot_Key._NormalKey_List[i] = (WorkCam.Etc_1.HotKey.NormalKey)Enum.Parse(typeof(WorkCam.Etc_1.HotKey.NormalKey), _ComboBox_Hotkey_NormalKey[i].SelectedItem.ToString());
            }
        }

        //--- 녹화 설정로드
        private void Output_RecordSettings_ToControl()
        {
            //--- 초기화
            slAutoRecord_Precision.Value = MouseKey_Record.RecordData._Record_Precision;
            // The stored value is assigned before the range is set. WPF coerces a Slider's Value
            // into Minimum..Maximum whenever these change, so a stored 0 shows as 1 once Minimum
            // is 1.
            slAutoRecord_Precision.Minimum = 1;
            slAutoRecord_Precision.Maximum = 10;
            slAutoRecord_Precision.SmallChange = 1;
            slAutoRecord_Precision.LargeChange = 2;
        }

        private void Output_AboutRecordPrecision_Message(int selected_record_precision_value)
        {
            // Maps 1 to the first message, 2 to the second, 3 through 7 to the third and 8 through
            // 10 to the fourth. Any other value leaves the text as it was.
            switch (selected_record_precision_value)
            {
                case 1: tbAbout_RecordPrecision.Text = _RecordPrecision_Message[0]; break;
                case 2: tbAbout_RecordPrecision.Text = _RecordPrecision_Message[1]; break;
                case 3: tbAbout_RecordPrecision.Text = _RecordPrecision_Message[2]; break;
                case 4: tbAbout_RecordPrecision.Text = _RecordPrecision_Message[2]; break;
                case 5: tbAbout_RecordPrecision.Text = _RecordPrecision_Message[2]; break;
                case 6: tbAbout_RecordPrecision.Text = _RecordPrecision_Message[2]; break;
                case 7: tbAbout_RecordPrecision.Text = _RecordPrecision_Message[2]; break;
                case 8: tbAbout_RecordPrecision.Text = _RecordPrecision_Message[3]; break;
                case 9: tbAbout_RecordPrecision.Text = _RecordPrecision_Message[3]; break;
                case 10: tbAbout_RecordPrecision.Text = _RecordPrecision_Message[3]; break;
            }
        }

        //--- 재생 설정로드
        private void Output_PlaybackSettings_ToControl()
        {
            //--- 초기화
            slPlayback_Speed.Value = MouseKey_Record.RecordData._Playback_Speed;
            // Same range and steps as the precision slider, so speed also runs from 1 to 10.
            slPlayback_Speed.Minimum = 1;
            slPlayback_Speed.Maximum = 10;
            slPlayback_Speed.SmallChange = 1;
            slPlayback_Speed.LargeChange = 2;
        }



        //============ 사용자 정의 메서드 End ============
    }
}
