using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

using Smart_AutoClick;
using Smart_AutoClick.Adv;
using Smart_AutoClick.Data;
using Smart_AutoClick.Etc_1.Hot_Key;

namespace Tests
{
    public class SmartAutoClick_Tests : Temp_DataFolder
    {
        /// <summary>
        /// The main form as Program starts it, with a way to press keys on it.
        /// </summary>
        class Pressable_frmMain : frmMain
        {
            public void Press(Keys keys) => OnKeyDown(new KeyEventArgs(keys));
        }

        public SmartAutoClick_Tests()
        {
            // Every Load adds the hotkey defaults again; start each test from the defaults only.
            HotKey._Enable_List.Clear();
            HotKey._Index_List.Clear();
            HotKey._Name_List.Clear();
            HotKey._CombiKey_Ctrl_List.Clear();
            HotKey._CombiKey_Shift_List.Clear();
            HotKey._CombiKey_Alt_List.Clear();
            HotKey._NormalKey_List.Clear();
            HotKey.Set_DefaultEnable();
            HotKey.Set_Index();
            HotKey.Set_DefaultName();
            HotKey.Set_DefaultCtrl();
            HotKey.Set_DefaultShift();
            HotKey.Set_DefaultAlt();
            HotKey.Set_DefaultNormalkey();
        }

        /// <summary>
        /// Shows the main form; the notices its Load raises are answered as a user would, and their
        /// titles are collected.
        /// </summary>
        static Pressable_frmMain Show_MainForm(List<string> notices)
        {
            var main = new Pressable_frmMain();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form != main)
                    {
                        notices.Add(form.Text);
                        form.Close();
                        break;
                    }
                }
            };
            timer.Start();
            main.Show();
            timer.Stop();
            return main;
        }

        [Fact]
        public void Settings_Saved_OnClose_Are_Shown_OnNextStart()
        {
            var notices = new List<string>();
            var main = Show_MainForm(notices);
            Assert.Equal(new[] { "알림" }, notices);    // the use-period notice, on every start
            Assert.Equal("1", main.txtClick_Count.Text);
            Assert.Equal(new Point(0, 200), main.Location);

            main.txtClick_Count.Text = "37";
            main.Location = new Point(120, 130);
            main.Size = new Size(700, 500);
            HotKey._NormalKey_List[0] = NormalKey.F5;
            main.Close();

            Curr_State._Clicking_Count = 1;
            Info_WindowLocation._MainWindow_X = 0;
            Info_WindowLocation._MainWindow_Y = 200;
            Info_WindowSize._MainWindow_NormalClick_Width = 848;
            Info_WindowSize._MainWindow_NormalClick_Height = 556;
            HotKey._NormalKey_List[0] = NormalKey.F2;

            main = Show_MainForm(notices);
            Assert.Equal("37", main.txtClick_Count.Text);
            Assert.Equal(new Point(120, 130), main.Location);
            Assert.Equal(new Size(700, 500), main.Size);
            Assert.Equal(NormalKey.F5, HotKey._NormalKey_List[0]);
            main.Close();
        }

        [Fact]
        public void Hotkeys_Toggle_WorkKind()
        {
            var main = Show_MainForm(new List<string>());

            main.Press(Keys.Control | Keys.F2);
            Assert.Equal(WorkKind.Clicking, Curr_State._Work_Kind);
            main.Press(Keys.Control | Keys.F2);
            Assert.Equal(WorkKind.None, Curr_State._Work_Kind);
            main.Press(Keys.Control | Keys.F3);
            Assert.Equal(WorkKind.SmartClick_Register, Curr_State._Work_Kind);
            main.Press(Keys.Control | Keys.F3);
            Assert.Equal(WorkKind.None, Curr_State._Work_Kind);

            main.Close();
        }

        [Fact]
        public void Outdated_SettingsFile_Is_Deleted_And_Defaults_Stay()
        {
            Program_Settings._ProgramSettings_PathFilename = Path.Combine(_Temp_Folder, "Program_General_Settings.txt");
            File.WriteAllLines(Program_Settings._ProgramSettings_PathFilename, new[] { "v4", "클릭 모드", "SmartClick" });
            var io = new Program_Setting_IO();

            io.Check_Version_OfProgramSettingFile();
            io.Load_ProgramSettings_FromFile();

            Assert.False(File.Exists(Program_Settings._ProgramSettings_PathFilename));
            Assert.Equal(ClickMode.NormalClick, Curr_State._Click_Kind);
        }

        [Fact]
        public void Get_HotkeyIndex_Matches_Modifiers_Exactly_And_Skips_Disabled()
        {
            Assert.Equal(0, HotKey.Get_HotkeyIndex(new KeyEventArgs(Keys.Control | Keys.F2)));
            Assert.Equal(-1, HotKey.Get_HotkeyIndex(new KeyEventArgs(Keys.Control | Keys.Shift | Keys.F2)));
            Assert.Equal(-1, HotKey._Selected_Hotkey_Index);

            HotKey._Enable_List[0] = false;
            Assert.Equal(-1, HotKey.Get_HotkeyIndex(new KeyEventArgs(Keys.Control | Keys.F2)));
        }

        [Fact]
        public void Get_Hotkey_WithKeyNum_Writes_Modifiers_InOrder()
        {
            HotKey._CombiKey_Shift_List[1] = true;
            HotKey._CombiKey_Alt_List[1] = true;

            Assert.Equal("Ctrl+F2", HotKey.Get_Hotkey_WithKeyNum(0));
            Assert.Equal("Ctrl+Shift+Alt+F3", HotKey.Get_Hotkey_WithKeyNum(1));
        }

        Check_Eyecover New_Check_Eyecover()
        {
            return new Check_Eyecover
            {
                _Adv_Folder = Path.Combine(_Temp_Folder, "Adv"),
                _Last_AdvTime_PathFilename = Path.Combine(_Temp_Folder, "Adv", "Ad_LastTime.txt"),
                // As in the program, the homepage file's folder is not the Adv folder and is not made yet.
                _Last_HomepageTime_PathFilename = Path.Combine(_Temp_Folder, "DralaTra", "Homepage_LastTime.txt"),
            };
        }

        [Fact]
        public void Advertisement_IsDue_Until_Saved_And_CorruptTime_Is_Deleted()
        {
            var eyecover = New_Check_Eyecover();

            eyecover.Is_OutputAdvTime();
            Assert.True(eyecover.Is_Output_AdvTime);

            eyecover.Save_CurrTime_ForAdvertise();
            eyecover.Is_OutputAdvTime();
            Assert.False(eyecover.Is_Output_AdvTime);

            File.WriteAllText(eyecover._Last_AdvTime_PathFilename, "not a time");
            eyecover.Is_OutputAdvTime();
            Assert.True(eyecover.Is_Output_AdvTime);
            Assert.False(File.Exists(eyecover._Last_AdvTime_PathFilename));
        }

        [Fact]
        public void Homepage_IsDue_Until_Saved_And_CorruptTime_Is_Deleted()
        {
            var eyecover = New_Check_Eyecover();

            Assert.True(eyecover.Is_OutputHomepageTime());

            eyecover.Save_CurrTime_ForHomepage();
            Assert.False(eyecover.Is_OutputHomepageTime());

            File.WriteAllText(eyecover._Last_HomepageTime_PathFilename, "not a time");
            Assert.True(eyecover.Is_OutputHomepageTime());
            Assert.False(File.Exists(eyecover._Last_HomepageTime_PathFilename));
        }

        [Fact]
        public void UseDuration_Has_Expired()
        {
            Assert.True(new Check_Eyecover().Is_Expired_OfUseDuration());
        }
    }
}
