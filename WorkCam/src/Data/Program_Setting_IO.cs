using System;
using System.IO;
using System.Windows.Forms;

using WorkCam.Etc_1.HotKey;
using WorkCam.Etc_1.MouseKey_Record;

namespace WorkCam.Data
{
    /// <summary>
    /// Reads and writes the settings text files. Each file starts with a version line followed by
    /// alternating label and value lines. It uses no WPF type.
    /// </summary>
    public class Program_Setting_IO
    {
        /*--------------------------------------------------------------------------
         * Method
         ---------------------------------------------------------------------------*/
        /*
         * 파일 / 폴더 처리하기
         */
        public void Process_FolderFile()
        {
            // This comes first, because every other path is built from Basic_DataFolder_Path.
            Program_Settings.Basic_DataFolder_Path
                = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\WorkCam";
            Program_Settings.SavingRecord_Path = Program_Settings.Basic_DataFolder_Path + @"\Record";

            // Creating the records folder creates the data folder around it as well.
            if (!Directory.Exists(Program_Settings.SavingRecord_Path))
                Directory.CreateDirectory(Program_Settings.SavingRecord_Path);

            Program_Settings._ProgramSettings_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\Program_General_Settings.txt";
            Program_Settings._RecordSettings_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\Record_Settings.txt";
            Program_Settings._PlaybackSettings_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\Playback_Settings.txt";
            Program_Settings._Last_UpdateTime_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\Update_LastTime.txt";
            Program_Settings._No_UpdateAlarm_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\No_UpdateAlarm.txt";
            Hot_Key._HotKeySaving_PathFilename = Program_Settings.Basic_DataFolder_Path + @"\HotKey_Contents.txt";
        }


        /*
         * [일반 설정] 저장하기
         */
        public void Save_ProgramSettings_ToFile()
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(Program_Settings._ProgramSettings_PathFilename, false))
                {
                    sw.WriteLine("v1");
                    sw.WriteLine("항상 위에 표시");
                    sw.WriteLine(Curr_State._Is_Topmost.ToString());
                    sw.WriteLine("녹화 시작 시 최소화");
                    sw.WriteLine(Program_Settings._Is_Minimize_AtRecord.ToString());
                    sw.WriteLine("녹화 중지 시 창 표시");
                    sw.WriteLine(Program_Settings._Is_Show_AtRecordStop.ToString());
                    sw.WriteLine("삭제 시 확인");
                    sw.WriteLine(Program_Settings._Is_Ask_SelectedDelete.ToString());
                    sw.WriteLine("재생 간격에 매크로 시간 포함");
                    sw.WriteLine(Program_Settings._Is_Contain_MacroTime_InPlaybackTimegap.ToString());
                    sw.WriteLine("기준 시간(어느 시간과 일치 시킬지)");
                    sw.WriteLine(Curr_State._Standard_Time.ToString());
                    sw.WriteLine("시간을 일치시킬 웹서버 주소");
                    sw.WriteLine(Curr_State._SyncWebServer_Url);
                } // end of using(일반 설정)
            } // end of try
            catch (Exception ex)
            {
                MessageBox.Show("일반 설정 저장하기 에러\r\n" + ex.ToString());
            } // end of catch
        } // end of Save_ProgramSettings_ToFile()


        /*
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
                        // The read order mirrors Save_ProgramSettings_ToFile; each unlabeled
                        // ReadLine skips the version or a label line.
                        sr.ReadLine();
                        sr.ReadLine();
                        Curr_State._Is_Topmost = Convert.ToBoolean(sr.ReadLine());
                        sr.ReadLine();
                        Program_Settings._Is_Minimize_AtRecord = Convert.ToBoolean(sr.ReadLine());
                        sr.ReadLine();
                        Program_Settings._Is_Show_AtRecordStop = Convert.ToBoolean(sr.ReadLine());
                        sr.ReadLine();
                        Program_Settings._Is_Ask_SelectedDelete = Convert.ToBoolean(sr.ReadLine());
                        sr.ReadLine();
                        Program_Settings._Is_Contain_MacroTime_InPlaybackTimegap = Convert.ToBoolean(sr.ReadLine());
                        sr.ReadLine();
                        Curr_State._Standard_Time = (StandardTime)Enum.Parse(typeof(StandardTime), sr.ReadLine());
                        sr.ReadLine();
                        Curr_State._SyncWebServer_Url = sr.ReadLine();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("일반 설정 읽어오기 에러\r\n" + ex.ToString());
                } // end of catch
            }
        } // end of Load_ProgramSettings_FromFile()


        /*
         * [단축키] 저장하기
         */
        public void Save_HotKey_ToFile()
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(Hot_Key._HotKeySaving_PathFilename, false))
                {
                    // Each hotkey adds four lines after this version line.
                    sw.WriteLine("v1");

                    for (int i = 0; i < Hot_Key._Total_Hotkey_Count; i++)
                    {
                        sw.WriteLine(Hot_Key._Enable_List[i]);
                        sw.WriteLine(i.ToString());
                        sw.WriteLine(Hot_Key._Name_List[i]);
                        sw.WriteLine(Hot_Key._NormalKey_List[i]);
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
            if (File.Exists(Hot_Key._HotKeySaving_PathFilename)) // 파일 존재여부 확인
            {
                try
                {
                    using (StreamReader sr = new StreamReader(Hot_Key._HotKeySaving_PathFilename))
                    {
                        sr.ReadLine(); // 버전 읽고 넘어가기

                        for (int i = 0; i < Hot_Key._Total_Hotkey_Count; i++)
                        {
                            if (sr.EndOfStream) // 파일 끝에 다다르면 빠져나가기
                                break;

                            // This assigns by index, so the Set_Default methods must fill every
                            // list first.
                            Hot_Key._Enable_List[i] = Convert.ToBoolean(sr.ReadLine());
                            Hot_Key._Index_List[i] = Convert.ToInt32(sr.ReadLine());
                            Hot_Key._Name_List[i] = sr.ReadLine();
                            Hot_Key._NormalKey_List[i] = (NormalKey)Enum.Parse(typeof(NormalKey), sr.ReadLine());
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
         * [녹화 설정] 저장하기
         */
        public void Save_RecordSettings_ToFile()
        {
            Save_OneValue_ToFile(Program_Settings._RecordSettings_PathFilename, "녹화 정밀도", RecordData._Record_Precision);
        }

        /*
         * [녹화 설정] 불러오기
         */
        public void Load_RecordSettings_FromFile()
        {
            RecordData._Record_Precision = Load_OneValue_FromFile(Program_Settings._RecordSettings_PathFilename, RecordData._Record_Precision);
        }

        /*
         * [재생 설정] 저장하기
         */
        public void Save_PlaybackSettings_ToFile()
        {
            Save_OneValue_ToFile(Program_Settings._PlaybackSettings_PathFilename, "재생 속도", RecordData._Playback_Speed);
        }

        /*
         * [재생 설정] 불러오기
         */
        public void Load_PlaybackSettings_FromFile()
        {
            RecordData._Playback_Speed = Load_OneValue_FromFile(Program_Settings._PlaybackSettings_PathFilename, RecordData._Playback_Speed);
        }


        /*
         * 버전, 항목 명칭, 값 한 개로 된 설정 파일 저장하기
         */
        private void Save_OneValue_ToFile(string saving_pathfilename, string label, int value)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(saving_pathfilename, false))
                {
                    sw.WriteLine("v1");
                    sw.WriteLine(label);
                    sw.WriteLine(value.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(label + " 저장하기 에러\r\n" + ex.ToString());
            }
        }

        /*
         * 버전, 항목 명칭, 값 한 개로 된 설정 파일 불러오기 - 파일이 없거나 읽지 못하면 현재 값 유지
         */
        private int Load_OneValue_FromFile(string loading_pathfilename, int curr_value)
        {
            if (File.Exists(loading_pathfilename))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(loading_pathfilename))
                    {
                        sr.ReadLine();  // 버전
                        sr.ReadLine();  // 항목 명칭
                        return Convert.ToInt32(sr.ReadLine());
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Path.GetFileName(loading_pathfilename) + " 읽어오기 에러\r\n" + ex.ToString());
                }
            }
            return curr_value;
        }
        /*--------------------------------------------------------------------------
         * Method
         ---------------------------------------------------------------------------*/
    } // end of class
} // end of namespace
