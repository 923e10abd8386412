/*
 * Shows the program, hotkey, recording and playback settings in an options dialog, tracks which
 * sections the user changed, and saves only those sections when OK is pressed. Window_Loaded first
 * fills the controls from the static settings, builds parallel lists of hotkey check boxes and
 * combo boxes, and stores each combo's starting index; only then does it attach the hotkey
 * handlers. Each hotkey handler finds its row index, runs Is_Overlap_OfHotkey against the other
 * rows, and undoes the change when two rows share a key. BtOk_Click copies each flagged section
 * back to the static settings and writes it to file through Program_Setting_IO; Cancel closes
 * without writing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using WorkCam.Data;
using WorkCam.Etc_1.HotKey;
using WorkCam.Etc_1.MouseKey_Record;

namespace WorkCam.Etc_1
{
    public partial class wndOption_Edit : Window
    {
        #region 변수 공간
        /// <summary>
        /// Kept so BtOk_Click can call Apply_Setting_ToProgram after general options change.
        /// </summary>
        private MainWindow _Main_Window;
        /// <summary>
        /// Index i in this list and in _ComboBox_Hotkey_NormalKey is the same hotkey row, so both
        /// must be filled in the same order.
        /// </summary>
        private List<CheckBox> _CheckBox_Hotkey_Name = new List<CheckBox>();
        private List<ComboBox> _ComboBox_Hotkey_NormalKey = new List<ComboBox>();

        /// <summary>
        /// Row of the control that raised the current hotkey event; handlers set it before calling
        /// Is_Overlap_OfHotkey, which reads it.
        /// </summary>
        private int _Selected_Hotkey_Index;
        /// <summary>
        /// Written by Is_Overlap_OfHotkey and meaningful only after it returned true; used to name
        /// the conflicting hotkey in the message.
        /// </summary>
        private int _SameHotkey_Index;
        /// <summary>
        /// Last accepted SelectedIndex per combo row, so a rejected duplicate selection can be put
        /// back.
        /// </summary>
        private List<int> _PreviousSelectedIndex_OfComboboxedit = new List<int>();

        /// <summary>
        /// One flag per settings section; BtOk_Click saves a section only when its flag is set.
        /// </summary>
        public bool _Is_Modified_GeneralOption;
        public bool _Is_Modified_Record;
        public bool _Is_Modified_Playback;
        public bool _Is_Modified_Hotkey;
        /// <summary>
        /// Reverting IsChecked raises the opposite Checked or Unchecked event; this flag makes that
        /// nested call return at once, so no second message appears and no flag changes.
        /// </summary>
        private bool _Is_Restoring_HotkeyCheck; // 중복으로 거절한 체크를 되돌리는 중

        /// <summary>
        /// Four descriptions chosen by Output_AboutRecordPrecision_Message: precision 1 uses the
        /// first, 2 the second, 3 to 7 the third, 8 to 10 the fourth.
        /// </summary>
        private string[] _RecordPrecision_Message = new string[4] { "매우 정밀. \r\n녹화파일의 크기가 매우 커지고 \r\n저사양 PC에서 속도저하", "정밀. \r\n녹화파일의 크기가 커지고 \r\n저사양 PC에서 재생시 속도저하", "적정. \r\n녹화 파일의 크기가 적당하고, \r\n대부분 PC에서 좋은 속도.", "녹화파일의 크기가 상당히 작고, \r\n저사양 PC에서도 좋은 속도" };

        private Program_Setting_IO __ProgramSetting_IO = new Program_Setting_IO();

        #endregion

        #region 초기화 및 종료

        public wndOption_Edit(MainWindow main_window)
        {
            InitializeComponent();

            _Main_Window = main_window;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Order matters: combo items must exist before Select_Item_OfCombobox looks up
            // indexes, the control lists must be built before the current hotkeys are applied, and
            // the previous indexes are taken only after selection.
            Output_ProgramSettings_ToControl();

            Set_NormalKeyName_ToCombobox();
            Set_CheckEdit_ToList();
            Set_ComboBoxEdit_ToList();

            Set_CurrHotkey_ToCheckedit();
            Select_Item_OfCombobox();
            Set_PreviousSelectedIndex_OfComboboxedit();

            Output_RecordSettings_ToControl();
            Output_PlaybackSettings_ToControl();

            // Handlers are attached after the controls are filled, so loading the current values
            // does not trigger overlap checks or set _Is_Modified_Hotkey.
            for (int i = 0; i < _CheckBox_Hotkey_Name.Count; i++)
            {
                _CheckBox_Hotkey_Name[i].Checked += new RoutedEventHandler(cbHotkey_Name_Checked_Event);
            }

            for (int i = 0; i < _CheckBox_Hotkey_Name.Count; i++)
            {
                _CheckBox_Hotkey_Name[i].Unchecked += new RoutedEventHandler(cbHotkey_Name_Unchecked_Event);
            }

            for (int i = 0; i < _ComboBox_Hotkey_NormalKey.Count; i++)
            {
                _ComboBox_Hotkey_NormalKey[i].SelectionChanged += new SelectionChangedEventHandler(cbHotkey_NormalKey_SelectedIndexChanged_Event);
            }

            // Selects the first entry, which LbOption_Kind_SelectionChanged turns into showing the
            // first tab.
            lbOption_Kind.SelectedIndex = 0;
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sections not flagged as modified keep their stored values even if their controls were
        /// touched in a way that raised no handler.
        /// </summary>
        private void BtOk_Click(object sender, RoutedEventArgs e)
        {
            if (_Is_Modified_GeneralOption == true)
            {
                // All five general values are written back together whenever any general option
                // was flagged.
                Curr_State._Is_Topmost = chkTopmost.IsChecked.Value;
                Program_Settings._Is_Minimize_AtRecord = chkMinimize_AtRecordStart.IsChecked.Value;
                Program_Settings._Is_Show_AtRecordStop = chkShow_AtRecordStop.IsChecked.Value;
                Program_Settings._Is_Ask_SelectedDelete = chkAsk_AtDelete.IsChecked.Value;
                Program_Settings._Is_Contain_MacroTime_InPlaybackTimegap = chkMacroTime_InPlaybackTimegap.IsChecked.Value;

                // The main window is updated from the new values before they are saved to file.
                _Main_Window.Apply_Setting_ToProgram();
                __ProgramSetting_IO.Save_ProgramSettings_ToFile();
            }
            if (_Is_Modified_Hotkey == true)
            {
                // Copies check states and selected key names into Hot_Key before saving, so the
                // file gets the values shown in the dialog.
                Translate_ControlsData_ToVariable();
                __ProgramSetting_IO.Save_HotKey_ToFile();
            }

            if (_Is_Modified_Record == true)
            {
                // The cast truncates the slider value; for example 3.7 is stored as 3.
                RecordData._Record_Precision = (int)slAutoRecord_Precision.Value;
                __ProgramSetting_IO.Save_RecordSettings_ToFile();
            }
            if (_Is_Modified_Playback == true)
            {
                RecordData._Playback_Speed = (int)slPlayback_Speed.Value;
                __ProgramSetting_IO.Save_PlaybackSettings_ToFile();
            }

            DialogResult = true;
            Close();
        }

        private void BtCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// List index maps straight to tab index, so the list entries must stay in the same order
        /// as the tabs.
        /// </summary>
        private void LbOption_Kind_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            tabOption.SelectedIndex = lbOption_Kind.SelectedIndex;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
        }

        #endregion

        #region 로직 공간 - 일반 설정
        private void ChkTopmost_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }

        private void ChkTopmost_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }

        private void ChkMinimize_AtRecordStart_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }

        private void ChkMinimize_AtRecordStart_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }

        private void ChkShow_AtRecordStop_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }

        private void ChkShow_AtRecordStop_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }

        private void ChkQuestion_AtDelete_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }

        private void ChkQuestion_AtDelete_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Modified_GeneralOption = true;
        }
        #endregion

        #region 로직 공간 - 단축키
        /// <summary>
        /// Finds the row by matching control names, checks for a duplicate key, and either reverts
        /// the check or enables that row's key combo.
        /// </summary>
        private void cbHotkey_Name_Checked_Event(object sender, RoutedEventArgs e)
        {
            CheckBox checkedit = (CheckBox)sender;
            if (_Is_Restoring_HotkeyCheck == true)
                return;
            for (int i = 0; i < _CheckBox_Hotkey_Name.Count; i++)
            {
                if (_CheckBox_Hotkey_Name[i].Name == checkedit.Name)
                {
                    _Selected_Hotkey_Index = i;
                    break;
                }
            }

            // The overlap check compares combo selections of every other row, whether or not those
            // rows are checked.
            if (Is_Overlap_OfHotkey() == true)
            {
                string hotkey_name = _CheckBox_Hotkey_Name[_SameHotkey_Index].Content.ToString();

                MessageBox.Show("[" + hotkey_name + "] 단축키로 이미 사용중입니다.\r\n다른 키를 선택하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                // The flag wraps the revert so the Unchecked event this raises is ignored.
                _Is_Restoring_HotkeyCheck = true;
                checkedit.IsChecked = false;
                _Is_Restoring_HotkeyCheck = false;

                return;
            }

            // A checked hotkey gets an editable key combo; the Unchecked handler disables it
            // again.
            _ComboBox_Hotkey_NormalKey[_Selected_Hotkey_Index].IsEnabled = true;
            _Is_Modified_Hotkey = true;
        }

        private void cbHotkey_Name_Unchecked_Event(object sender, RoutedEventArgs e)
        {
            CheckBox checkedit = (CheckBox)sender;
            if (_Is_Restoring_HotkeyCheck == true)
                return;
            for (int i = 0; i < _CheckBox_Hotkey_Name.Count; i++)
            {
                if (_CheckBox_Hotkey_Name[i].Name == checkedit.Name)
                {
                    _Selected_Hotkey_Index = i;
                    break;
                }
            }

            // The same duplicate test runs on uncheck, so unchecking a row whose key equals
            // another row's key is reverted to checked.
            if (Is_Overlap_OfHotkey() == true)
            {
                string hotkey_name = _CheckBox_Hotkey_Name[_SameHotkey_Index].Content.ToString();

                MessageBox.Show("[" + hotkey_name + "] 단축키로 이미 사용중입니다.\r\n다른 키를 선택하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                _Is_Restoring_HotkeyCheck = true;
                checkedit.IsChecked = true;
                _Is_Restoring_HotkeyCheck = false;

                return;
            }

            _ComboBox_Hotkey_NormalKey[_Selected_Hotkey_Index].IsEnabled = false;
            _Is_Modified_Hotkey = true;
        }

        /// <summary>
        /// Accepts a new key only if no other row has the same combo index; otherwise restores the
        /// last accepted index.
        /// </summary>
        private void cbHotkey_NormalKey_SelectedIndexChanged_Event(object sender, RoutedEventArgs e)
        {
            ComboBox comboboxedit = (ComboBox)sender;
            for (int i = 0; i < _ComboBox_Hotkey_NormalKey.Count; i++)
            {
                if (_ComboBox_Hotkey_NormalKey[i].Name == comboboxedit.Name)
                {
                    _Selected_Hotkey_Index = i;
                    break;
                }
            }

            if (Is_Overlap_OfHotkey() == true)
            {
                string hotkey_name = _CheckBox_Hotkey_Name[_SameHotkey_Index].Content.ToString();

                MessageBox.Show("[" + hotkey_name + "] 단축키로 이미 사용중입니다.\r\n다른 키를 선택하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                // Setting SelectedIndex re-enters this handler with the earlier index, which
                // normally passes the check and stores that index again.
                comboboxedit.SelectedIndex = _PreviousSelectedIndex_OfComboboxedit[_Selected_Hotkey_Index];

                return;
            }

            // Records the accepted index so a later rejected choice can return to it.
            _PreviousSelectedIndex_OfComboboxedit[_Selected_Hotkey_Index] = comboboxedit.SelectedIndex;
            _Is_Modified_Hotkey = true;
        }
        #endregion

        #region 로직 공간 - 녹화, 재생 설정
        private void SlAutoRecord_Precision_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label shows the truncated integer, matching what BtOk_Click will save.
            tbAutoRecord_Precision.Text = ((int)slAutoRecord_Precision.Value).ToString();
            Output_AboutRecordPrecision_Message((int)slAutoRecord_Precision.Value);
            _Is_Modified_Record = true;
        }

        private void SlAutoPlayback_Speed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Shows the raw double, unlike the precision label; a value of 3.7 shows as "3.7" but
            // is saved as 3.
            tbPlayback_Speed.Text = slPlayback_Speed.Value.ToString();
            _Is_Modified_Playback = true;
        }
        #endregion

        #region 내부 기능 - 일반 설정
        /// <summary>
        /// True only for text int.TryParse reads as a 32-bit integer; "12" passes, while "1.5" or a
        /// value beyond Int32 range fails.
        /// </summary>
        private bool Is_Number(string checking_string)
        {
            int return_value;
            return int.TryParse(checking_string, out return_value);
        }

        // 값들을 컨트롤에 출력만할뿐, 옵션파일 자체를 건 드리진 않음.
        private void Output_ProgramSettings_ToControl()
        {
            chkTopmost.IsChecked = Curr_State._Is_Topmost;
            chkMinimize_AtRecordStart.IsChecked = Program_Settings._Is_Minimize_AtRecord;
            chkShow_AtRecordStop.IsChecked = Program_Settings._Is_Show_AtRecordStop;
            chkAsk_AtDelete.IsChecked = Program_Settings._Is_Ask_SelectedDelete;
            chkMacroTime_InPlaybackTimegap.IsChecked = Program_Settings._Is_Contain_MacroTime_InPlaybackTimegap;
        }
        #endregion

        #region 내부 기능 - 단축키
        /// <summary>
        /// Both combos get the same 50 names: ten digits, 26 letters, F1 to F12, Esc and Enter.
        /// Translate_ControlsData_ToVariable parses these strings as NormalKey names, so each must
        /// match an enum member exactly, for example "Number_5".
        /// </summary>
        private void Set_NormalKeyName_ToCombobox()
        {
            List<string> keyname_combobox = new List<string>() {"Number_0", "Number_1", "Number_2", "Number_3", "Number_4", "Number_5", "Number_6", "Number_7", "Number_8", "Number_9", 
                                                                "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z",
                                                                "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12", "Esc", "Enter"};
            
            for (int i = 0; i < keyname_combobox.Count; i++)
            {
                cbHotkey_Normal_0.Items.Add(keyname_combobox[i]);
                cbHotkey_Normal_1.Items.Add(keyname_combobox[i]);
            }
        }

        /// <summary>
        /// Only two rows are registered, so Hot_Key._Total_Hotkey_Count must not exceed two or the
        /// indexed loops below go out of range.
        /// </summary>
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

        /// <summary>
        /// Rows whose hotkey is disabled also get their key combo disabled, matching what
        /// cbHotkey_Name_Unchecked_Event does.
        /// </summary>
        private void Set_CurrHotkey_ToCheckedit()
        {
            for (int i = 0; i < Hot_Key._Total_Hotkey_Count; i++)
            {
                _CheckBox_Hotkey_Name[i].IsChecked = Hot_Key._Enable_List[i];
            }

            for (int i = 0; i < Hot_Key._Total_Hotkey_Count; i++)
            {
                if (Hot_Key._Enable_List[i] == false)
                {
                    _ComboBox_Hotkey_NormalKey[i].IsEnabled = false;
                }
            }
        }

        private void Select_Item_OfCombobox()
        {
            for (int i = 0; i < Hot_Key._Total_Hotkey_Count; i++)
            {
                // Looks up the stored key by its enum name; a name not among the combo items gives
                // -1, which leaves the combo with no selection.
                int return_index = _ComboBox_Hotkey_NormalKey[i].Items.IndexOf(Hot_Key._NormalKey_List[i].ToString());
                _ComboBox_Hotkey_NormalKey[i].SelectedIndex = return_index;
            }
        }

        /// <summary>
        /// Must run after Select_Item_OfCombobox so the stored indexes are the loaded selections.
        /// </summary>
        private void Set_PreviousSelectedIndex_OfComboboxedit()
        {
            for (int i = 0; i < _ComboBox_Hotkey_NormalKey.Count; i++)
            {
                _PreviousSelectedIndex_OfComboboxedit.Add(_ComboBox_Hotkey_NormalKey[i].SelectedIndex);
            }
        }

        /// <summary>
        /// Returns on the first other row with an equal combo index and records that row in
        /// _SameHotkey_Index; for example rows 0 and 1 both at index 12 give true with
        /// _SameHotkey_Index = 1 when row 0 changed.
        /// </summary>
        private bool Is_Overlap_OfHotkey()
        {
            bool is_same = false;

            for (int i = 0; i < Hot_Key._Total_Hotkey_Count; i++)
            {
                if (_Selected_Hotkey_Index != i) // 스스로끼리는 비교하지 않는다.
                {
                    if (_ComboBox_Hotkey_NormalKey[_Selected_Hotkey_Index].SelectedIndex == _ComboBox_Hotkey_NormalKey[i].SelectedIndex)
                        is_same = true;
                    else
                        is_same = false;

                    if (is_same == true)
                    {
                        _SameHotkey_Index = i;
                        return true;
                    }
                }
            }

            return false; // 모든 조합 내에 중복된 게 하나도 없었음.
        }

        /// <summary>
        /// Reads every row, including unchanged ones, into Hot_Key's enable and key lists.
        /// </summary>
        private void Translate_ControlsData_ToVariable()
        {
            for (int i = 0; i < Hot_Key._Total_Hotkey_Count; i++)
            {
                Hot_Key._Enable_List[i] = _CheckBox_Hotkey_Name[i].IsChecked.Value;
                // Enum.Parse turns the selected item text back into the enum value, so the item
                // strings and the NormalKey names must stay in step.
                Hot_Key._NormalKey_List[i] = (NormalKey)Enum.Parse(typeof(NormalKey), _ComboBox_Hotkey_NormalKey[i].SelectedItem.ToString());
            }
        }
        #endregion

        #region 내부 기능 - 녹화, 재생 설정
        /// <summary>
        /// The 1 to 10 range limits what the slider passes to Output_AboutRecordPrecision_Message,
        /// which covers exactly those values.
        /// </summary>
        private void Output_RecordSettings_ToControl()
        {
            slAutoRecord_Precision.Value = RecordData._Record_Precision;
            slAutoRecord_Precision.Minimum = 1;
            slAutoRecord_Precision.Maximum = 10;
            slAutoRecord_Precision.SmallChange = 1;
            slAutoRecord_Precision.LargeChange = 2;
        }

        private void Output_AboutRecordPrecision_Message(int selected_record_precision_value)
        {
            // Values outside 1 to 10 match no case and leave the description text unchanged; for
            // example 5 falls in the 3 to 7 group and shows the third message.
            switch (selected_record_precision_value)
            {
                case 1: {
                        tbAbout_RecordPrecision.Text = _RecordPrecision_Message[0];
                        break;
                    }
                case 2: {
                        tbAbout_RecordPrecision.Text = _RecordPrecision_Message[1];
                        break;
                    }
                case 3: {
                        tbAbout_RecordPrecision.Text = _RecordPrecision_Message[2];
                        break;
                    }
                case 4: {
                        tbAbout_RecordPrecision.Text = _RecordPrecision_Message[2];
                        break;
                    }
                case 5: {
                        tbAbout_RecordPrecision.Text = _RecordPrecision_Message[2];
                        break;
                    }
                case 6: {
                        tbAbout_RecordPrecision.Text = _RecordPrecision_Message[2];
                        break;
                    }
                case 7: {
                        tbAbout_RecordPrecision.Text = _RecordPrecision_Message[2];
                        break;
                    }
                case 8: {
                        tbAbout_RecordPrecision.Text = _RecordPrecision_Message[3];
                        break;
                    }
                case 9: {
                        tbAbout_RecordPrecision.Text = _RecordPrecision_Message[3];
                        break;
                    }
                case 10: {
                        tbAbout_RecordPrecision.Text = _RecordPrecision_Message[3];
                        break;
                    }
            }
        }

        /// <summary>
        /// Playback speed uses the same 1 to 10 range and steps as recording precision.
        /// </summary>
        private void Output_PlaybackSettings_ToControl()
        {
            slPlayback_Speed.Value = RecordData._Playback_Speed;

            slPlayback_Speed.Minimum = 1;
            slPlayback_Speed.Maximum = 10;
            slPlayback_Speed.SmallChange = 1;
            slPlayback_Speed.LargeChange = 2;
        }
        #endregion
    }
}
