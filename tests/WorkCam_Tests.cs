using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

using InputInterceptorNS;
using WorkCam.Adv;
using WorkCam.Data;
using WorkCam.Etc_1.HotKey;
using WorkCam.Etc_1.MouseKey_Record;
using WorkCam.Etc_1.Update;

namespace Tests
{
    public class WorkCam_Tests : Temp_DataFolder
    {
        public WorkCam_Tests()
        {
            // As MainWindow's Loaded does, on lists emptied of earlier tests' entries.
            Hot_Key._Enable_List.Clear();
            Hot_Key._Index_List.Clear();
            Hot_Key._Name_List.Clear();
            Hot_Key._NormalKey_List.Clear();
            Hot_Key.Set_DefaultEnable();
            Hot_Key.Set_Index();
            Hot_Key.Set_DefaultName();
            Hot_Key.Set_DefaultNormalkey();

            new Program_Setting_IO().Process_FolderFile();
        }

        [Fact]
        public void Get_HotkeyIndex_Finds_Enabled_Key_Only()
        {
            Assert.Equal(1, Hot_Key.Get_HotkeyIndex(new KeyEventArgs(Keys.F7)));
            Assert.Equal(-1, Hot_Key.Get_HotkeyIndex(new KeyEventArgs(Keys.F8)));

            Hot_Key._Enable_List[1] = false;
            Assert.Equal(-1, Hot_Key.Get_HotkeyIndex(new KeyEventArgs(Keys.F7)));
            Assert.Equal(-1, Hot_Key._Selected_Hotkey_Index);

            // Esc, offered by the options dialog, is its own key and not the fallback A.
            Hot_Key._NormalKey_List[0] = NormalKey.Esc;
            Assert.Equal(0, Hot_Key.Get_HotkeyIndex(new KeyEventArgs(Keys.Escape)));
            Assert.Equal(-1, Hot_Key.Get_HotkeyIndex(new KeyEventArgs(Keys.A)));
        }

        [Fact]
        public void Translate_VKC_ToScanCode_Maps_Keys_And_Falls_Back_To_A()
        {
            var record_io = new Record_IO();

            Assert.Equal(KeyCode.S, record_io.Translate_VKC_ToScanCode(Keys.S));
            Assert.Equal(KeyCode.Five, record_io.Translate_VKC_ToScanCode(Keys.D5));
            Assert.Equal(KeyCode.Up, record_io.Translate_VKC_ToScanCode(Keys.NumPad8));
            Assert.Equal(KeyCode.A, record_io.Translate_VKC_ToScanCode(Keys.F13));
        }

        [Fact]
        public void Get_DelayTime_ofEvent_Is_Milliseconds_Between_Events()
        {
            RecordData._Event_Start_Time = new DateTime(2024, 3, 5, 9, 30, 0);
            RecordData._Event_End_Time = RecordData._Event_Start_Time.AddMilliseconds(1500);

            Assert.Equal(1500, new Record_IO().Get_DelayTime_ofEvent());
        }

        /// <summary>
        /// The server cannot be reached here, so the latest version stays the one the test sets.
        /// </summary>
        static bool Is_OutputUpdateTime(string title, int latest_version_num)
        {
            var check_update = new Check_Update { _Latest_Version_Num = latest_version_num };
            check_update.Is_OutputUpdateTime(title);
            return check_update.Is_Output_UpdateTime;
        }

        [Fact]
        public void UpdateAlarm_Needs_A_Newer_Version_Than_The_Title()
        {
            Assert.True(Is_OutputUpdateTime("워크캠 1.0.0", 101));
            Assert.False(Is_OutputUpdateTime("워크캠 1.0.1", 101));
            // The start time the first check wrote is read back by the second, not deleted.
            Assert.True(File.Exists(Program_Settings._Last_UpdateTime_PathFilename));
        }

        [Fact]
        public void UpdateAlarm_Silenced_Version_Is_Not_Shown_Again()
        {
            File.WriteAllLines(Program_Settings._No_UpdateAlarm_PathFilename, new[] { "True", "101" });

            Assert.False(Is_OutputUpdateTime("워크캠 1.0.0", 101));
            Assert.True(Is_OutputUpdateTime("워크캠 1.0.0", 102));
        }

        [Fact]
        public void UpdateAlarm_Waits_For_The_TimeSpan_After_Showing()
        {
            new Check_Update().Save_CurrTime_ForUpdate();

            Assert.False(Is_OutputUpdateTime("워크캠 1.0.0", 101));
        }

        [Fact]
        public void Homepage_IsDue_Until_Saved_Where_Its_Folder_Was_Missing()
        {
            var eyecover = new Check_Eyecover { _Adv_Folder = Path.Combine(_Temp_Folder, "Adv") };
            // The homepage file lies outside the Adv folder, in a folder not made yet.
            typeof(Check_Eyecover).GetField("_Last_HomepageTime_PathFilename", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(eyecover, Path.Combine(_Temp_Folder, "DralaTra", "Homepage_LastTime.txt"));

            Assert.True(eyecover.Is_OutputHomepageTime());
            eyecover.Save_CurrTime_ForHomepage();
            Assert.False(eyecover.Is_OutputHomepageTime());
        }

        [Fact]
        public void Settings_Files_Round_Trip()
        {
            var io = new Program_Setting_IO();
            Curr_State._Is_Topmost = true;
            Program_Settings._Is_Ask_SelectedDelete = false;
            Curr_State._Standard_Time = StandardTime.WebServer_Time;
            Curr_State._SyncWebServer_Url = "http://localhost:8080";
            Hot_Key._Enable_List[0] = false;
            Hot_Key._NormalKey_List[1] = NormalKey.Esc;
            RecordData._Record_Precision = 8;
            RecordData._Playback_Speed = 3;
            io.Save_ProgramSettings_ToFile();
            io.Save_HotKey_ToFile();
            io.Save_RecordSettings_ToFile();
            io.Save_PlaybackSettings_ToFile();

            Curr_State._Is_Topmost = false;
            Program_Settings._Is_Ask_SelectedDelete = true;
            Curr_State._Standard_Time = StandardTime.My_Computer_Time;
            Curr_State._SyncWebServer_Url = "";
            Hot_Key._Enable_List[0] = true;
            Hot_Key._NormalKey_List[1] = NormalKey.F7;
            RecordData._Record_Precision = 5;
            RecordData._Playback_Speed = 5;
            io.Load_ProgramSettings_FromFile();
            io.Load_HotKey_FromFile();
            io.Load_RecordSettings_FromFile();
            io.Load_PlaybackSettings_FromFile();

            Assert.True(Curr_State._Is_Topmost);
            Assert.False(Program_Settings._Is_Ask_SelectedDelete);
            Assert.Equal(StandardTime.WebServer_Time, Curr_State._Standard_Time);
            Assert.Equal("http://localhost:8080", Curr_State._SyncWebServer_Url);
            Assert.False(Hot_Key._Enable_List[0]);
            Assert.Equal(NormalKey.Esc, Hot_Key._NormalKey_List[1]);
            Assert.Equal(8, RecordData._Record_Precision);
            Assert.Equal(3, RecordData._Playback_Speed);
            Assert.True(Directory.Exists(Program_Settings.SavingRecord_Path));
        }
    }
}
