/*
 * Decides whether to show the update notice and keeps the state that decision needs. It fetches
 * small HTML pages whose img src attributes carry a number, either the latest version or the
 * allowed wait in hours, and parses them with HtmlAgilityPack. Is_OutputUpdateTime combines the
 * version from the window title, the server version, the time since the last recorded check and
 * the user's opt-out file into Is_Output_UpdateTime. The last check time lives in a y-M-d=H:m:s
 * text file written by Save_CurrTime_ForUpdate and read by Get_LastUpdateTime, and a damaged file
 * is deleted in favour of a fixed fallback time.
 */
using System;
using System.Text;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;
using HtmlAgilityPack;
using System.Windows;
using System.Windows.Controls;

using WorkCam.Data;

namespace WorkCam.Etc_1.Update
{
    public class Check_Update
    {
        public string _Update_Html = "http://updates.example/Info2/WorkCam_Pro/WorkCam_Pro_UpdateAlarm_1.html";
        string _Update_TimeSpan_Html = "http://updates.example/Info2/WorkCam_Pro/WorkCam_Pro_UpdateAlarm_TimeSpan_1.html";
        string _Latest_Version_Html = "http://updates.example/Info2/WorkCam_Pro/WorkCam_Pro_LastestVersion_1.html";

        /// <summary>
        /// Versions are plain integers made from the digits of a version string, so 1.2.3 is 123.
        /// The default 100 stays if the server page cannot be read.
        /// </summary>
        public int _Latest_Version_Num = 100;
        public double _TimeSpan_OfUpdateAllow = 3.0;   //3일
        public int _Curr_Version_Num = 100;
        /// <summary>
        /// Latest version the user had seen when opting out of the notice, read from the second
        /// line of the opt-out file.
        /// </summary>
        public int _NoAlarm_LatestVersion_Num = 100;  //Last[ 업데이트 정보를 받은 버전 ]

        /// <summary>
        /// Days elapsed since the stored last check time, set by Is_OutputUpdateTime.
        /// </summary>
        public double Curr_DaySpan;
        public bool Is_Output_UpdateTime;
        public bool _Is_No_UpdateAlarm;

        string _Update_LastTime;

        public Check_Update()
        {
        }

        public void Get_LatestVersion_FromServer()
        {
            try
            {
                using WebClient web_client = new WebClient();

                //-- Download Html
                //via http
                web_client.Encoding = System.Text.Encoding.UTF8;
                string html_code = web_client.DownloadString(_Latest_Version_Html);

                // Create the document.
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(html_code);

                foreach (HtmlNode node in doc.DocumentNode.SelectNodes("//img"))
                {
                    // The number is carried in the src attribute, and with several img tags the
                    // last one wins. A failed download, missing src or non-numeric text throws
                    // into the empty catch and leaves the field unchanged. SelectNodes returns
                    // null when no img exists, and that case also ends in the catch.
                    _Latest_Version_Num = Convert.ToInt32(node.Attributes["src"].Value);
                }
            }
            catch { }
        }
        
        public void Get_TimeSpanAllowUpdate_FromServer()
        {
            double day_span = 24.0;

            try
            {
                using WebClient web_client = new WebClient();

                //-- Download Html
                //via http
                web_client.Encoding = System.Text.Encoding.UTF8;
                string html_code = web_client.DownloadString(_Update_TimeSpan_Html);

                // Create the document.
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(html_code);

                foreach (HtmlNode node in doc.DocumentNode.SelectNodes("//img"))
                {
                    day_span = Convert.ToDouble(node.Attributes["src"].Value);
                    // The server gives hours and the field holds days, so 72 becomes 3.0.
                    _TimeSpan_OfUpdateAllow = day_span / 24.0;
                }

            }
            catch { }
        }
        
        /// <summary>
        /// Sets Is_Output_UpdateTime from the current state. This method only reads
        /// _TimeSpan_OfUpdateAllow, so Get_TimeSpanAllowUpdate_FromServer must run first if the
        /// server value should count. The title must contain the version digits, or the conversion
        /// in Get_CurrVersionNum throws.
        /// </summary>
        public void Is_OutputUpdateTime(string mainwindow_title)
        {
            //-- >업데이트 버전이 기존 버전보다 높은 지 확인.
            Get_CurrVersionNum(mainwindow_title);
            Get_LatestVersion_FromServer();
            bool is_big_latest_version_num = Is_Big_LatestVersionNum();
            


            //-- >업데이트 TimeSpan 확인.
            bool is_allow_period = false;

            DateTime curr = DateTime.Now;
            DateTime last = Get_LastUpdateTime();

            TimeSpan span = curr - last;
            Curr_DaySpan = span.TotalDays;

            // Example: a last check 4.2 days ago with a span of 3.0 allows the notice, while 2.5
            // days ago does not.
            if (Curr_DaySpan >= _TimeSpan_OfUpdateAllow)
            {
                is_allow_period = true;
            }
            else
            {
                is_allow_period = false;
            }


            //-- >[ 안내화면 보지 않기 ] > True:보지 않기, False:보기
            Is_No_UpdateAlarm_ForCurrVersion();
            

            //-- >출력여부 판단
            if (is_big_latest_version_num && is_allow_period != false)
            {
                // With opt-out on, the notice returns only for a version newer than the one
                // recorded at opt-out. For example, a stored 123 and a server 124 show it, but a
                // stored 124 does not.
                if (_Is_No_UpdateAlarm == true)
                {
                    
                    if (_Latest_Version_Num > _NoAlarm_LatestVersion_Num)
                    {
                        //새로운 버전이 이전에 업데이트 유무를 선택했던 버전보다 높으면..Show 업데이트 창을 한번 띄움.
                        Is_Output_UpdateTime = true;

                        //이전에 업데이트 알림 여부를 체크했던 버전 > 새로 받은 버전 저장.
                        _NoAlarm_LatestVersion_Num = _Latest_Version_Num;

                    }
                    else if(_Latest_Version_Num <= _NoAlarm_LatestVersion_Num)
                    {
                        //이전과 같은 버전
                        Is_Output_UpdateTime = false;

                        //이전에 업데이트 알림 여부를 체크했던 버전 > 새로 받은 버전 저장.
                        _NoAlarm_LatestVersion_Num = _Latest_Version_Num;
                    }
                    
                }
                else if(_Is_No_UpdateAlarm == false)
                {
                    // Without opt-out, the notice shows whenever the version and time checks pass.
                    Is_Output_UpdateTime = true;

                    //이전에 업데이트 알림 여부를 체크했던 버전 > 새로 받은 버전 저장.
                    _NoAlarm_LatestVersion_Num = _Latest_Version_Num;
                }
            }
            else
            {
                // Reached when the server version is not above the current one or too few days
                // have passed.
                Is_Output_UpdateTime = false;
            }

        }

        /// <summary>
        /// Records now as the last check time, which restarts the waiting span used by
        /// Is_OutputUpdateTime. If the write fails, the file is deleted so that the next read falls
        /// back instead of parsing partial text.
        /// </summary>
        public void Save_CurrTime_ForUpdate()
        {
            // Ensures the data folder exists, because WriteAllText does not create directories.
            Create_OptionFolder();
            DateTime curr_time = DateTime.Now;
            _Update_LastTime = Translate_DateTime_ToString(curr_time);

            try
            {
                File.WriteAllText(Program_Settings._Last_UpdateTime_PathFilename, Translate_DateTime_ToString(curr_time));
            }
            catch
            {
                //문제가 생길 경우 파일 삭제
                //1)파일 존재여부 확인
                if (File.Exists(Program_Settings._Last_UpdateTime_PathFilename) == true)
                {
                    try
                    {
                        File.Delete(Program_Settings._Last_UpdateTime_PathFilename);
                    }
                    catch { }
                }
            }
            
        }

        bool Is_UpdateFolder()
        {
            return Directory.Exists(Program_Settings.Basic_DataFolder_Path);
        }

        public void Create_OptionFolder()
        {
            //폴더가 없을 경우 폴더 생성
            try
            {
                if (Directory.Exists(Program_Settings.Basic_DataFolder_Path) == false)
                {
                    Directory.CreateDirectory(Program_Settings.Basic_DataFolder_Path);
                }
            }
            catch { }
        }


        /// <summary>
        /// Returns the stored last check time. When there is no file, it seeds one from the last
        /// write time of uninstall.exe in the startup folder. When the file is unreadable or
        /// malformed, it deletes the file and returns a fixed fallback time, so the next call seeds
        /// it again.
        /// </summary>
        DateTime Get_LastUpdateTime()
        {
            DateTime last_time;
            string time_string;
            DateTime changeTime;

            if (File.Exists(Program_Settings._Last_UpdateTime_PathFilename) == false)
            {
                Create_OptionFolder();

                try
                {
                    FileInfo uninstall_info = new FileInfo(System.Windows.Forms.Application.StartupPath +
                                                       "\\uninstall.exe");
                    changeTime = uninstall_info.LastWriteTime;
                    DateTime local_changetime = changeTime.ToLocalTime();
                    // Written in the y-M-d=H:m:s form that Translate_String_ToDateTime reads back.
                    time_string = Translate_DateTime_ToString(local_changetime);

                    File.WriteAllText(Program_Settings._Last_UpdateTime_PathFilename, time_string);
                    // The returned value keeps its sub-second part, while the file holds whole
                    // seconds only.
                    last_time = changeTime;
                    
                }
                catch
                {
                    //문제가 생길 경우 파일 삭제
                    //1)파일 존재여부 확인
                    if (File.Exists(Program_Settings._Last_UpdateTime_PathFilename) == true)
                    {
                        try
                        {
                            File.Delete(Program_Settings._Last_UpdateTime_PathFilename);
                        }
                        catch { }
                    }

                    // Fallback when the executable's time cannot be read or the file cannot be
                    // written.
                    last_time = new DateTime(2019, 7, 1, 1, 10, 10);
                }
            }
            else
            {
                try
                {
                    //Load Filename with All Contents
                    string datetime_string = File.ReadAllText(Program_Settings._Last_UpdateTime_PathFilename);
                    last_time = Translate_String_ToDateTime(datetime_string);
                }
                catch
                {
                    //문제가 생길 경우 파일 삭제
                    //1)파일 존재여부 확인
                    if (File.Exists(Program_Settings._Last_UpdateTime_PathFilename) == true)
                    {
                        try
                        {
                            File.Delete(Program_Settings._Last_UpdateTime_PathFilename);

                            last_time = new DateTime(2019, 7, 1, 1, 10, 10);

                        }
                        catch
                        {
                            last_time = new DateTime(2019, 7, 1, 1, 10, 10);
                        }
                    }
                    else
                    {
                        return new DateTime(2019, 7, 1, 1, 10, 10);
                    }
                }
            }

            return last_time;
        }

        DateTime Translate_String_ToDateTime(string datetime_string)
        {
            // Splitting on all three separators yields six fields in the order year, month, day,
            // hour, minute, second. Fewer fields throw IndexOutOfRangeException, which the
            // caller's catch handles.
            string[] splits = datetime_string.Split(new char[] { '-', '=', ':' });

            int year = Convert.ToInt32(splits[0]);
            int month = Convert.ToInt32(splits[1]);
            int day = Convert.ToInt32(splits[2]);

            int hour = Convert.ToInt32(splits[3]);
            int minute = Convert.ToInt32(splits[4]);
            int second = Convert.ToInt32(splits[5]);

            // The result is marked as local time, matching the DateTime.Now it is compared with.
            return new DateTime(year, month, day, hour, minute, second, DateTimeKind.Local);
        }

        string Translate_DateTime_ToString(DateTime datetime)
        {
            string year = datetime.Year.ToString();
            string month = datetime.Month.ToString();
            string day = datetime.Day.ToString();

            string hour = datetime.Hour.ToString();
            string minute = datetime.Minute.ToString();
            string second = datetime.Second.ToString();

            // No zero padding is used, so 5 hours 7 minutes 9 seconds becomes 5:7:9. The reader
            // splits on separators, so field widths do not matter.
            return year + "-" + month + "-" + day + "=" + hour + ":" + minute + ":" + second;
        }

        void Get_CurrVersionNum(string mainwindow_title)
        {
            // Keeps only the digits of the title, so "Title 1.2.3" gives "123" and then 123. A
            // title with no digits yields an empty string, which Convert.ToInt32 rejects.
            _Curr_Version_Num = Convert.ToInt32(Regex.Replace(mainwindow_title, "[^0-9]", ""));
        }

        bool Is_Big_LatestVersionNum()
        {
            if (_Latest_Version_Num > _Curr_Version_Num)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the opt-out file, whose first line is True or False and whose second line is a
        /// version number. The window's Save_CurrState_OfUpdateAlarm writes the same two lines. A
        /// missing file is first created with False and 100, so the notice is not suppressed.
        /// </summary>
        void Is_No_UpdateAlarm_ForCurrVersion()
        {
            //파일 여부 확인
            if (File.Exists(Program_Settings._No_UpdateAlarm_PathFilename) == false)
            {
                using (StreamWriter sw = new StreamWriter(Program_Settings._No_UpdateAlarm_PathFilename, false))
                {
                    //default
                    sw.WriteLine(false.ToString());
                    sw.WriteLine("100");
                }
            }

            using (StreamReader sr = new StreamReader(Program_Settings._No_UpdateAlarm_PathFilename))
            {
                // Any other text on either line throws FormatException, which nothing in this
                // method catches.
                _Is_No_UpdateAlarm = Convert.ToBoolean(sr.ReadLine());
                _NoAlarm_LatestVersion_Num = Convert.ToInt32(sr.ReadLine());
            }
        }
    }
}
