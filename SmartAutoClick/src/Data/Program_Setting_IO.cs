using System;
using System.IO;
using System.Windows.Forms;

using Smart_AutoClick.Etc_1.Hot_Key;

namespace Smart_AutoClick.Data
{
    /// <summary>
    /// Reads and writes the settings text files. Each file starts with a version line followed by
    /// alternating label and value lines.
    /// </summary>
    public class Program_Setting_IO
    {
        /*--------------------------------------------------------------------------
         * Method
         ---------------------------------------------------------------------------*/
        /*
         * 파일 / 폴더 처리하기
         */
        public void Process_FolderFile(frmMain main_window)
        {
            // This call must come first, because every other path is built from
            // Basic_DataFolder_Path.
            Determine_BasicDataFolder_Path();                       // 기본 폴더 경로 결정하기
            Determine_EtcFolderFile_Path(main_window);              // 기타의 파일 / 폴더 경로 결정하기
        }

        /*
         * 파일 / 폴더 경로 결정하기
         */
        public void Determine_EtcFolderFile_Path(frmMain main_window)
        {
            /* 경로 결정하기 */
            Program_Settings._SettingFile_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\Main_Setting.txt";
            // Only strings are built here. Files are created later by the Save methods, and only
            // the base folder is created.
            Program_Settings._ProgramSettings_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\Program_General_Settings.txt";
            Program_Settings._SmartClickFolder_Path = Program_Settings.Basic_DataFolder_Path + @"\SmartClick";
            Program_Settings._SmartClickName_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\SmartClick\SmartClickName.txt";
            Program_Settings._NewSmartClick_SettingFile_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\NewSmartClick_Setting.txt";
            Program_Settings._AddSmartClick_SettingFile_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\AddSmartClick_Setting.txt";
            Info_WindowLocation._WindowLocation_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\Info_WindowLocation.txt";
            Info_WindowSize._WindowSize_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\Info_WindowSize.txt";
            HotKey._HotKeySaving_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\HotKey_Contents.txt";
            // The Adv paths on the main window are derived from the same base folder, so they move
            // with it.
            main_window.__Check_Eyecover._Adv_Folder = Program_Settings.Basic_DataFolder_Path + @"\Adv";
            main_window.__Check_Eyecover._Last_AdvTime_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\Adv\Ad_LastTime.txt";
        }


        /*
         * 폴더 하나 만들기
         */
        public void Create_OneFolder(string creating_folder_path)
        {
            // Checking first skips the create call when the folder already exists.
            if (!Directory.Exists(creating_folder_path))
            {
                try
                {
                    Directory.CreateDirectory(creating_folder_path);
                }
                catch (Exception ex)
                {
                    // A creation failure only shows a message. Callers must not assume the folder
                    // exists afterward.
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        /**
         * [일반 설정] 버전 확인
         */
        public void Check_Version_OfProgramSettingFile()
        {
            // Without this check, a missing file would throw before the version could be compared.
            string latest_version_infile = "";

            if (File.Exists(Program_Settings._ProgramSettings_PathFilename))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(Program_Settings._ProgramSettings_PathFilename))
                    {
                        // The reader is closed before the delete below, because deleting a file
                        // that is still open would fail.
                        latest_version_infile = sr.ReadLine();
                    } // end of using()

                    // Any first line other than "v5" deletes the file, including an empty file
                    // where ReadLine returns null. The loader then finds no file and keeps the
                    // defaults.
                    if (latest_version_infile != "v5")
                    {
                        FileInfo fileinfo = new FileInfo(Program_Settings._ProgramSettings_PathFilename);

                        if (fileinfo.Exists)
                            fileinfo.Delete();
                    } // end of if(최신 버전이 아니라면)
                } // end of try
                catch (Exception ex)
                {
                    MessageBox.Show("일반 설정 버전 학인 에러\r\n" + ex.ToString());
                } // end of catch
            } // end of if(파일이 존재 한다면)
        } // end of Check_Version_OfProgramSettingFile()


        /**
         * [일반 설정] 저장하기
         */
        public void Save_ProgramSettings_ToFile(frmMain frm_main)
        {
            try
            {
                // Passing false overwrites the whole file, so the version line is always the first
                // line.
                using (StreamWriter sw = new StreamWriter(Program_Settings._ProgramSettings_PathFilename, false))
                {
                    // Must match the version checked in Check_Version_OfProgramSettingFile, or the
                    // next startup deletes this file.
                    sw.WriteLine("v5");
                    sw.WriteLine("클릭 모드");
                    sw.WriteLine(Curr_State._Click_Kind.ToString());
                    sw.WriteLine("마우스 버튼 종류");
                    sw.WriteLine(Curr_State._MouseButton_Kind.ToString());
                    sw.WriteLine("마우스 클릭 종류");
                    sw.WriteLine(Curr_State._MouseClick_Kind.ToString());
                    sw.WriteLine("클릭 획수 제한 여부");
                    sw.WriteLine(Curr_State._Is_Limited_RepeatedClicking.ToString());
                    sw.WriteLine("클릭할 횟수");
                    // The count is taken from the text box, not Curr_State, so it is saved as
                    // typed.
                    sw.WriteLine(frm_main.txtClick_Count.Text);
                    sw.WriteLine("클릭 시간 간격");
                    sw.WriteLine("0");
                    sw.WriteLine("0");
                    sw.WriteLine("1");
                    sw.WriteLine("0");
                    sw.WriteLine("0");
                    sw.WriteLine("0");
                    sw.WriteLine("고정된 포인터 사용 여부");
                    sw.WriteLine(Curr_State._Is_Fixed_MousePointer.ToString());
                    sw.WriteLine("화면 최상위로할 지 여부");
                    sw.WriteLine(Curr_State._Is_TopMost_MainForm.ToString());
                    sw.WriteLine("오토클릭시 메인창 숨길지 여부");
                    sw.WriteLine(Curr_State._Is_Hide_MainForm_AtClicking.ToString());
                    sw.WriteLine("기준 시간(어느 시간과 일치 시킬지)");
                    sw.WriteLine(ClickSetting._Standard_Time.ToString());
                    sw.WriteLine("시간을 일치시킬 웹서버 주소");
                    sw.WriteLine(ClickSetting._SyncWebServer_Url);
                } // end of using(사용자 클릭 설정)
            } // end of try
            catch
            { } // end of catch
        } // end of Save_ProgramSettings_ToFile()


        /**
         * [일반 설정] 불러오기
         */
        public void Load_ProgramSettings_FromFile()
        {
            if (File.Exists(Program_Settings._ProgramSettings_PathFilename)) // 파일 존재 여부 확인
            {
                try
                {
                    using (StreamReader sr = new StreamReader(Program_Settings._ProgramSettings_PathFilename))
                    {
                        // The read order must mirror the write order in
                        // Save_ProgramSettings_ToFile line by line. Each unlabeled ReadLine skips
                        // a label line.
                        sr.ReadLine();  // 버전
                        sr.ReadLine();  // 항목 명칭

                        // 일반 클릭(1) 설정
                        // Enum.Parse throws on null or an unknown name. The catch then shows the
                        // error, and fields assigned before the failure keep their new values.
                        Curr_State._Click_Kind = (ClickMode)Enum.Parse(typeof(ClickMode), sr.ReadLine());
                        sr.ReadLine();
                        Curr_State._MouseButton_Kind = (Mouse_Button)Enum.Parse(typeof(Mouse_Button), sr.ReadLine());
                        sr.ReadLine();
                        Curr_State._MouseClick_Kind = (Mouse_Click)Enum.Parse(typeof(Mouse_Click), sr.ReadLine());
                        sr.ReadLine();
                        // Convert.ToBoolean expects "True" or "False" as written by
                        // bool.ToString(). A null line gives false.
                        Curr_State._Is_Limited_RepeatedClicking = Convert.ToBoolean(sr.ReadLine());
                        sr.ReadLine();
                        // A null line from a truncated file gives 0 here, not an exception.
                        Curr_State._Clicking_Count = Convert.ToInt32(sr.ReadLine());
                        sr.ReadLine();
                        // The six interval parts are read in hour, minute, second, tenth,
                        // hundredth and thousandth order, matching the six value lines written
                        // after the interval label.
                        Curr_State._Click_Interval_Hour = sr.ReadLine();
                        Curr_State._Click_Interval_Minute = sr.ReadLine();
                        Curr_State._Click_Interval_Second = sr.ReadLine();
                        Curr_State._Click_Interval_Second_10 = sr.ReadLine();
                        Curr_State._Click_Interval_Second_100 = sr.ReadLine();
                        Curr_State._Click_Interval_Second_1000 = sr.ReadLine();
                        sr.ReadLine();
                        Curr_State._Is_Fixed_MousePointer = Convert.ToBoolean(sr.ReadLine());
                        sr.ReadLine();
                        Curr_State._Is_TopMost_MainForm = Convert.ToBoolean(sr.ReadLine());
                        sr.ReadLine();
                        Curr_State._Is_Hide_MainForm_AtClicking = Convert.ToBoolean(sr.ReadLine());
                        sr.ReadLine();
                        ClickSetting._Standard_Time = (StandardTime)Enum.Parse(typeof(StandardTime), sr.ReadLine());    // 기준 시간
                        sr.ReadLine();
                        // A short file leaves this null, because ReadLine returns null at end of
                        // stream.
                        ClickSetting._SyncWebServer_Url = sr.ReadLine();                                                // 시간 일치 웹서버
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("일반 설정 읽어오기 에러\r\n" + ex.ToString());
                } // end of catch
            }
        } // end of Load_ProgramSettings_FromFile()
        
        
        /**
         * [창 위치] 정보 - 버전 확인
         */
        public void Check_Version_OfWindowLocationFile()
        {
            // Unlike the other checks, this one does not test for the file first. A missing file
            // makes the reader throw, and the empty catch ignores it.
            string latest_version_infile = "";

            try
            {
                using (StreamReader sr = new StreamReader(Info_WindowLocation._WindowLocation_PathFilename))
                {
                    latest_version_infile = sr.ReadLine();
                } // end of using()

                // A file whose first line is not "v1" is deleted, so the loader's failure path
                // keeps the default positions.
                if (latest_version_infile != "v1")
                {
                    FileInfo fileinfo = new FileInfo(Info_WindowLocation._WindowLocation_PathFilename);

                    if (fileinfo.Exists)
                        fileinfo.Delete();
                } // end of if(최신 버전이 아니라면)
            } // end of try
            catch
            { } // end of catch
        }
        

        /*
         * [창 위치] 저장하기
         */
        public void Save_WindowLocation_ToFile()
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(Info_WindowLocation._WindowLocation_PathFilename, false))
                {
                    // The layout is a version line, then four windows each with X and Y
                    // label/value pairs: 17 lines in all.
                    sw.WriteLine("v1");
                    sw.WriteLine("메인 윈도우 위치 : X좌표");
                    sw.WriteLine(Info_WindowLocation._MainWindow_X.ToString());
                    sw.WriteLine("메인 윈도우 위치 : Y좌표");
                    sw.WriteLine(Info_WindowLocation._MainWindow_Y.ToString());

                    sw.WriteLine("새 스마트클릭  윈도우 위치 : X좌표");
                    sw.WriteLine(Info_WindowLocation._NewSmartClickWindow_X.ToString());
                    sw.WriteLine("새 스마트클릭  윈도우 위치 : Y좌표");
                    sw.WriteLine(Info_WindowLocation._NewSmartClickWindow_Y.ToString());

                    sw.WriteLine("스마트클릭 수정 윈도우 위치 : X좌표");
                    sw.WriteLine(Info_WindowLocation._ModifySmartClickWindow_X.ToString());
                    sw.WriteLine("스마트클릭 수정 윈도우 위치 : Y좌표");
                    sw.WriteLine(Info_WindowLocation._ModifySmartClickWindow_Y.ToString());

                    sw.WriteLine("스마트클릭 추가 윈도우 위치 : X좌표");
                    sw.WriteLine(Info_WindowLocation._AddSmartClickWindow_X.ToString());
                    sw.WriteLine("스마트클릭 추가 윈도우 위치 : Y좌표");
                    sw.WriteLine(Info_WindowLocation._AddSmartClickWindow_Y.ToString());
                } // end of using(현재 창 위치)
            } // end of try
            catch
            { } // end of catch
        } // end of Save_WindowLocation_ToFile()


        /*
         * [창 위치] 불러오기
         */
        public void Load_WindowLocation_FromFile()
        {
            try
            {
                using (StreamReader sr = new StreamReader(Info_WindowLocation._WindowLocation_PathFilename))
                {
                    // Skips the version line and the first label.
                    sr.ReadLine();
                    sr.ReadLine();
                    // If the file ends early, ReadLine returns null and Convert.ToInt32 gives 0,
                    // so the missing coordinates become 0 rather than keeping their defaults.
                    Info_WindowLocation._MainWindow_X = Convert.ToInt32(sr.ReadLine());
                    sr.ReadLine();
                    Info_WindowLocation._MainWindow_Y = Convert.ToInt32(sr.ReadLine());

                    sr.ReadLine();
                    Info_WindowLocation._NewSmartClickWindow_X = Convert.ToInt32(sr.ReadLine());
                    sr.ReadLine();
                    Info_WindowLocation._NewSmartClickWindow_Y = Convert.ToInt32(sr.ReadLine());

                    sr.ReadLine();
                    Info_WindowLocation._ModifySmartClickWindow_X = Convert.ToInt32(sr.ReadLine());
                    sr.ReadLine();
                    Info_WindowLocation._ModifySmartClickWindow_Y = Convert.ToInt32(sr.ReadLine());

                    sr.ReadLine();
                    Info_WindowLocation._AddSmartClickWindow_X = Convert.ToInt32(sr.ReadLine());
                    sr.ReadLine();
                    Info_WindowLocation._AddSmartClickWindow_Y = Convert.ToInt32(sr.ReadLine());
                } // end of using(현재 창 위치)
            } // end of try
            catch
            { } // end of catch
        } // end of Load_WindowLocation_FromFile()


        /**
         * [창 크기] 버전 확인
         */
        public void Check_Version_OfWindowSizeFile()
        {
            string latest_version_infile = "";

            if (File.Exists(Info_WindowSize._WindowSize_PathFilename)) // 파일 존재여부 확인
            {
                try
                {
                    using (StreamReader sr = new StreamReader(Info_WindowSize._WindowSize_PathFilename))
                    {
                        latest_version_infile = sr.ReadLine();
                    } // end of using()

                    if (latest_version_infile != "v1")
                    {
                        FileInfo fileinfo = new FileInfo(Info_WindowSize._WindowSize_PathFilename);

                        if (fileinfo.Exists)
                            fileinfo.Delete();
                    } // end of if(최신 버전이 아니라면)
                } // end of try
                catch
                { } // end of catch
            } // end of if(파일이 존재 한다면)
        } // end of Check_Version_OfWindowSizeFile()


        /*
         * [창 크기] 저장하기
         */
        public void Save_WindowSize_ToFile()
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(Info_WindowSize._WindowSize_PathFilename, false))
                {
                    // The layout is a version line, then ten label/value pairs: 21 lines in all.
                    // The loader skips the labels by position, so label text can change freely.
                    sw.WriteLine("v1");
                    sw.WriteLine("메인 윈도우의 크기 : 일반 클릭 - 폭경");
                    sw.WriteLine(Info_WindowSize._MainWindow_NormalClick_Width.ToString());
                    sw.WriteLine("메인 윈도우의 크기 : 일반 클릭 - 높이");
                    sw.WriteLine(Info_WindowSize._MainWindow_NormalClick_Height.ToString());

                    sw.WriteLine("메인 윈도우의 크기 : 스마트 클릭 - 폭경");
                    sw.WriteLine(Info_WindowSize._MainWindow_SmartClick_Width.ToString());
                    sw.WriteLine("메인 윈도우의 크기 : 스마트 클릭 - 높이");
                    sw.WriteLine(Info_WindowSize._MainWindow_SmartClick_Height.ToString());

                    sw.WriteLine("새 스마트클릭의 크기 : 폭경");
                    sw.WriteLine(Info_WindowSize._NewSmartClick_Width.ToString());
                    sw.WriteLine("새 스마트클릭의 크기 : 높이");
                    sw.WriteLine(Info_WindowSize._NewSmartClick_Height.ToString());

                    sw.WriteLine("스마트클릭 수정의 크기 : 폭경");
                    sw.WriteLine(Info_WindowSize._SmartClickModify_Width.ToString());
                    sw.WriteLine("스마트클릭 수정의 크기 : 폭경");
                    sw.WriteLine(Info_WindowSize._SmartClickModify_Height.ToString());

                    sw.WriteLine("스마트클릭 추가의 크기 : 폭경");
                    sw.WriteLine(Info_WindowSize._SmartClickAdd_Width.ToString());
                    sw.WriteLine("스마트클릭 추가의 크기 : 높이");
                    sw.WriteLine(Info_WindowSize._SmartClickAdd_Height.ToString());
                } // end of using(현재 창 크기)
            } // end of try
            catch
            { } // end of catch
        } // end of Save_WindowSize_ToFile()


        /*
         * [창 크기] 불러오기
         */
        public void Load_WindowSize_FromFile()
        {
            if (File.Exists(Info_WindowSize._WindowSize_PathFilename)) // 파일 존재여부 확인
            {
                try
                {
                    using (StreamReader sr = new StreamReader(Info_WindowSize._WindowSize_PathFilename))
                    {
                        // Skips the version line and the first label. The positions must mirror
                        // Save_WindowSize_ToFile exactly.
                        sr.ReadLine();
                        sr.ReadLine();
                        // A missing line gives 0 through Convert.ToInt32(null), which sets a zero
                        // width or height.
                        Info_WindowSize._MainWindow_NormalClick_Width = Convert.ToInt32(sr.ReadLine());
                        sr.ReadLine();
                        Info_WindowSize._MainWindow_NormalClick_Height = Convert.ToInt32(sr.ReadLine());

                        sr.ReadLine();
                        Info_WindowSize._MainWindow_SmartClick_Width = Convert.ToInt32(sr.ReadLine());
                        sr.ReadLine();
                        Info_WindowSize._MainWindow_SmartClick_Height = Convert.ToInt32(sr.ReadLine());

                        sr.ReadLine();
                        Info_WindowSize._NewSmartClick_Width = Convert.ToInt32(sr.ReadLine());
                        sr.ReadLine();
                        Info_WindowSize._NewSmartClick_Height = Convert.ToInt32(sr.ReadLine());

                        sr.ReadLine();
                        Info_WindowSize._SmartClickModify_Width = Convert.ToInt32(sr.ReadLine());
                        sr.ReadLine();
                        Info_WindowSize._SmartClickModify_Height = Convert.ToInt32(sr.ReadLine());

                        sr.ReadLine();
                        Info_WindowSize._SmartClickAdd_Width = Convert.ToInt32(sr.ReadLine());
                        sr.ReadLine();
                        Info_WindowSize._SmartClickAdd_Height = Convert.ToInt32(sr.ReadLine());
                    } // end of using(현재 창 크기)
                } // end of try
                catch
                { } // end of catch
            } // end of if(파일이 존재한다면)
        } // end Load_WindowSize_FromFile()


        /**
         * [단축키] 버전 확인
         */
        public void Check_Version_OfHotkeySettingFile()
        {
            string latest_version_infile = "";

            if (File.Exists(HotKey._HotKeySaving_PathFilename)) // 단축키 설정 파일이 존재하면
            {
                try
                {
                    using (StreamReader sr = new StreamReader(HotKey._HotKeySaving_PathFilename))
                    {
                        latest_version_infile = sr.ReadLine();
                    } // end of using(파일을 읽어))

                    // Any first line other than "v1" deletes the file, so hotkeys fall back to the
                    // defaults already in the lists.
                    if (latest_version_infile != "v1")
                    {
                        FileInfo fileinfo = new FileInfo(HotKey._HotKeySaving_PathFilename);

                        if (fileinfo.Exists)
                            fileinfo.Delete();
                    } // end of if(최신 버전이 아니라면)
                } // end of try
                catch (Exception ex)
                {
                    MessageBox.Show("단축키 최신 버전 확인 에러\r\n" + ex.ToString());
                } // end of catch
            } // end of if(단축키 설정 파일이 존재하면)
        } // end of Check_Version_OfHotkeySettingFile()

        /*
         * [단축키] 저장하기
         */
        public void Save_HotKey_ToFile()
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(HotKey._HotKeySaving_PathFilename, false))
                {
                    // Each hotkey adds seven lines after this version line. With two hotkeys the
                    // file holds 1 + 2 × 7 = 15 lines.
                    sw.WriteLine("v1");

                    // Writes every hotkey, and the loader reads them back in this same order.
                    for (int i = 0; i < HotKey._Total_Hotkey_Count; i++)
                    {
                        // bool and enum values are written through ToString, as "True"/"False" and
                        // enum names, which the loader parses back.
                        sw.WriteLine(HotKey._Enable_List[i]);
                        // The loop position is written, not _Index_List[i].
                        sw.WriteLine(i.ToString());
                        sw.WriteLine(HotKey._Name_List[i]);

                        sw.WriteLine(HotKey._CombiKey_Ctrl_List[i]);
                        sw.WriteLine(HotKey._CombiKey_Shift_List[i]);
                        sw.WriteLine(HotKey._CombiKey_Alt_List[i]);

                        sw.WriteLine(HotKey._NormalKey_List[i]);
                    } // end of for()
                } // end of using(단축키 설정 파일)
            } // end of try
            catch (Exception ex)
            {
                MessageBox.Show("단축키 설정 저장하기 에러\r\n" + ex.ToString());
            } // end of catch
        } // end of Save_HotKey_ToFile()

        /*
         * [단축키] 불러오기
         */
        public void Load_HotKey_FromFile()
        {
            if (File.Exists(HotKey._HotKeySaving_PathFilename)) // 파일 존재여부 확인
            {
                try
                {
                    using (StreamReader sr = new StreamReader(HotKey._HotKeySaving_PathFilename))
                    {
                        // Only skipped here. Rejecting old versions is left to
                        // Check_Version_OfHotkeySettingFile, which must run first.
                        sr.ReadLine(); // 버전 읽고 넘어가기

                        for (int i = 0; i < HotKey._Total_Hotkey_Count; i++)
                        {
                            // A file with fewer records stops early, and the remaining hotkeys
                            // keep their current values.
                            if (sr.EndOfStream) // 파일 끝에 다다르면 빠져나가기
                                break;

                            // This assigns by index and never adds, so the Set_Default methods
                            // must fill every list first. Otherwise the indexer throws and the
                            // catch shows the error.
                            HotKey._Enable_List[i] = Convert.ToBoolean(sr.ReadLine());

                            HotKey._Index_List[i] = Convert.ToInt32(sr.ReadLine());
                            HotKey._Name_List[i] = sr.ReadLine();

                            HotKey._CombiKey_Ctrl_List[i] = Convert.ToBoolean(sr.ReadLine());
                            HotKey._CombiKey_Shift_List[i] = Convert.ToBoolean(sr.ReadLine());
                            HotKey._CombiKey_Alt_List[i] = Convert.ToBoolean(sr.ReadLine());

                            // An unknown key name throws here. Hotkeys before index i stay loaded,
                            // while this one may be partly overwritten.
                            HotKey._NormalKey_List[i] = (NormalKey)Enum.Parse(typeof(NormalKey), sr.ReadLine());
                        } // end of for()
                    } // end of using(단축키 설정 파일)
                } // end of try
                catch (Exception ex)
                {
                    MessageBox.Show("단축키 설정 불러오기 에러\r\n" + ex.ToString());
                } // end of catch
            } // end of if(단축키 설정 파일이 존재하면)
        } // end of Load_HotKey_FromFile()

        /*
         * 기본 폴더 경로 결정하기
         */
        private void Determine_BasicDataFolder_Path()
        {
            // ApplicationData is the per-user roaming folder, so every user gets their own
            // settings folder under it.
            Program_Settings.Basic_DataFolder_Path
                = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\SmartAutoClick";

            // This create is not wrapped in a try, so a failure propagates out of
            // Process_FolderFile before any other path is set.
            if (!Directory.Exists(Program_Settings.Basic_DataFolder_Path))
                Directory.CreateDirectory(Program_Settings.Basic_DataFolder_Path);
        }
        /*--------------------------------------------------------------------------
         * Method
         ---------------------------------------------------------------------------*/
    } // end of class
} // end of namespace
