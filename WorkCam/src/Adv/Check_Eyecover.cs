/*
 * Decides when to show an ad page and a homepage by comparing the current time with timestamps
 * kept in text files, and opens pages in a browser. The ad threshold, in days, starts at one and
 * can be replaced by an hours value read from a server page through
 * Get_TimeSpanAllowAdv_FromServer. Is_OutputAdvTime then sets Is_Output_AdvTime, and
 * Save_CurrTime_ForAdvertise restarts the clock. The homepage check uses a fixed fifteen-day
 * threshold with its own file and returns its answer. Both checks write elapsed days into the
 * shared Curr_DaySpan, and every file, network and process error is swallowed.
 */
using System;
using System.Text;
using System.IO;
using HtmlAgilityPack;

using System.Net;
using System.Diagnostics;
using System.Windows.Forms;

namespace WorkCam.Adv
{
    public class Check_Eyecover
    {
        #region 멤버_변수
        /// <summary>
        /// Elapsed days from the last check of either kind; each call of Is_OutputAdvTime or
        /// Is_OutputHomepageTime overwrites it.
        /// </summary>
        public double Curr_DaySpan = 0;
        /// <summary>
        /// Result of the last Is_OutputAdvTime call; false until that method runs.
        /// </summary>
        public bool Is_Output_AdvTime = false;
        private string _Adv_LastTime = "";
        private string _Homepage_LastTime = "";

        private string _Adv_Html = "http://content.example/Adv/WorkCam/WorkCam_EC_1.html";
        private readonly string _TimeSpan_Html = "http://content.example/Adv_Time2/WorkCam/WorkCam_TimeSpan_3.html";


        public string _Adv_Folder = "C:\\ProgramData\\DralaTra\\WorkCam\\Adv";
        public string _Last_AdvTime_PathFilename = "C:\\ProgramData\\DralaTra\\WorkCam\\Adv\\Ad_LastTime.txt";
        /// <summary>
        /// Ad threshold in days; stays at one unless a server value is read, e.g. a server value of
        /// 48 hours makes it 2.0.
        /// </summary>
        private double _TimeSpan_OfAdvAllow = 1;
        private string _Last_HomepageTime_PathFilename = "C:\\DralaTra\\Homepage_LastTime.txt";
        private double _TimeSpan_OfHomepageAllow = 15;
        #endregion


        #region 생성자, 초기 설정

        public Check_Eyecover()
        {
        }
        #endregion


        #region 경과 시간 체크

        /// <summary>
        /// Downloads the server page and takes the src attribute of its img elements as hours,
        /// divided by 24 to get days; with several img elements the last one wins. Any failure
        /// (network, no img element, missing or non-numeric src) is swallowed and the previous
        /// threshold stays.
        /// </summary>
        public void Get_TimeSpanAllowAdv_FromServer()
        {
            double timespan_hour = 24;
            try

            {
                using WebClient _WebClient = new WebClient();
                _WebClient.Encoding = System.Text.Encoding.UTF8;
                string s = _WebClient.DownloadString(_TimeSpan_Html);

                var doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(s);

                foreach (HtmlNode row in doc.DocumentNode.SelectNodes("//img"))
                {
                    timespan_hour = Convert.ToDouble(row.Attributes["src"].Value);
                    _TimeSpan_OfAdvAllow = timespan_hour / 24.0;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Measures elapsed days since the stored ad time; e.g. a stamp 36 hours old gives 1.5
        /// days, which meets the default of one, so Is_Output_AdvTime becomes true. The comparison
        /// is &gt;=, so a span equal to the threshold already counts. A missing file makes
        /// Get_LastAdvTime seed a new one, so this call can write to disk.
        /// </summary>
        public void Is_OutputAdvTime()
        {
            DateTime lastsavetime = Get_LastAdvTime();

            TimeSpan t = DateTime.Now - lastsavetime;
            Curr_DaySpan = t.TotalDays;
            if (Curr_DaySpan >= _TimeSpan_OfAdvAllow)
            {
                Is_Output_AdvTime = true;
            }
            else
            {
                Is_Output_AdvTime = false;
            }
        }
        /// <summary>
        /// Restarts the ad clock by writing the current local time in the hyphen, equals and colon
        /// form that Translate_String_ToDateTime reads back.
        /// </summary>
        public void Save_CurrTime_ForAdvertise()
        {
            Create_OptionFolder();

            DateTime currtime = DateTime.Now;
            _Adv_LastTime = Translate_DateTime_ToString(currtime);

            try
            {
                File.WriteAllText(_Last_AdvTime_PathFilename, Translate_DateTime_ToString(currtime));
            }
            catch
            {
                // Deleting the file after a failed write sends the next Get_LastAdvTime into its
                // missing-file branch, which reseeds the time from uninstall.exe.
                if (File.Exists(_Last_AdvTime_PathFilename))
                {
                    try
                    {
                        System.IO.File.Delete(_Last_AdvTime_PathFilename);
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Same comparison as Is_OutputAdvTime against the fifteen-day threshold, but the answer is
        /// returned instead of stored; a missing or unreadable file yields the fixed fallback date,
        /// so the span is measured from that moment.
        /// </summary>
        public bool Is_OutputHomepageTime()
        {
            DateTime lastsavetime = Get_LastHomepageTime();

            TimeSpan t = DateTime.Now - lastsavetime;
            Curr_DaySpan = t.TotalDays;

            if (Curr_DaySpan >= _TimeSpan_OfHomepageAllow)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public void Save_CurrTime_ForHomepage()
        {
            Create_OptionFolder();

            DateTime currtime = DateTime.Now;
            // Written with DateTime.ToString and read back with Convert.ToDateTime, so both sides
            // follow the current culture's date format; ToLocalTime leaves a value from
            // DateTime.Now unchanged.
            _Homepage_LastTime = currtime.ToLocalTime( ).ToString();
            try
            {
                // The homepage file lies outside _Adv_Folder, so its own folder is made here.
                Directory.CreateDirectory(Path.GetDirectoryName(_Last_HomepageTime_PathFilename));
                File.WriteAllText(_Last_HomepageTime_PathFilename, _Homepage_LastTime);
            }
            catch
            {
                if (File.Exists(_Last_HomepageTime_PathFilename))
                {
                    try
                    {
                        System.IO.File.Delete(_Last_HomepageTime_PathFilename);
                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion


        #region 페이지 보여주기

        /// <summary>
        /// Starts IExplore.exe with the address as its command-line argument; if the program cannot
        /// be started, the exception is swallowed.
        /// </summary>
        public void Output_Url_ToStandardExplorer(string url)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("IExplore.exe")
                {
                    WindowStyle = ProcessWindowStyle.Normal,
                    Arguments = url
                };
                System.Diagnostics.Process.Start(info);
            }
            catch
            {
            }
        }
        public void Output_Url_ToIExplorer(string url)
        {
        }
        /// <summary>
        /// Hands the ad page address to Process.Start; errors are swallowed so the caller never
        /// sees them.
        /// </summary>
        public void Output_Url_ToDefaultBrowser()
        {
            try
            {
                System.Diagnostics.Process.Start(_Adv_Html);
            }
            catch
            {
            }
        }
        #endregion



        #region 폴더들 점검

        private bool Is_AdvFolder()
        {
            return Directory.Exists(_Adv_Folder);
        }
        /// <summary>
        /// Creates only the ad folder that holds the ad timestamp file; its errors are ignored, and
        /// later writes fail into their own catch blocks.
        /// </summary>
        public void Create_OptionFolder()
        {
            try
            {
                if (Directory.Exists(_Adv_Folder) == false)
                {
                    Directory.CreateDirectory(_Adv_Folder);
                }
            }
            catch
            {
            }
        }
        #endregion


        #region 기타

        /// <summary>
        /// When the ad timestamp file is missing, seeds it from the last write time of
        /// uninstall.exe in the startup folder and returns that time. Any read or parse error
        /// deletes the file and returns a fixed fallback date, so a later call reseeds it.
        /// </summary>
        private DateTime Get_LastAdvTime()
        {
            if (File.Exists(_Last_AdvTime_PathFilename) == false)
            {
                Create_OptionFolder();

                try
                {
                    string uninstall_name = Application.StartupPath + "\\uninstall.exe";
                    FileInfo fileinfo = new FileInfo(uninstall_name);
                    DateTime filetime = fileinfo.LastWriteTime;
                    DateTime localtime = filetime.ToLocalTime();
                    string datetime_string = Translate_DateTime_ToString(localtime);
                    File.WriteAllText(_Last_AdvTime_PathFilename, datetime_string);

                    return filetime;
                }
                catch
                {
                    if (File.Exists(_Last_AdvTime_PathFilename))
                    {
                        try
                        {
                            System.IO.File.Delete(_Last_AdvTime_PathFilename);
                        }
                        catch
                        {
                        }
                    }

                    return new DateTime(2019, 7, 1, 1, 10, 10);
                }
            }
            else
            {
                try
                {
                    string datetime_string = File.ReadAllText(_Last_AdvTime_PathFilename);
                    return Translate_String_ToDateTime(datetime_string);
                }
                catch
                {
                    if (File.Exists(_Last_AdvTime_PathFilename))
                    {
                        try
                        {
                            System.IO.File.Delete(_Last_AdvTime_PathFilename);
                            return new DateTime(2019, 7, 1, 1, 10, 10);
                        }
                        catch
                        {
                            return new DateTime(2019, 7, 1, 1, 10, 10);
                        }
                    }

                    return new DateTime(2019, 7, 1, 1, 10, 10);
                }
            }
        }
        /// <summary>
        /// Unlike the ad path, a missing homepage file is not created here and the fixed fallback
        /// date is returned. A file that fails to parse is deleted, so later calls return the
        /// fallback without parsing again.
        /// </summary>
        private DateTime Get_LastHomepageTime()
        {
            if (File.Exists(_Last_HomepageTime_PathFilename) == false)
            {
                return new DateTime(2019, 7, 1, 1, 10, 10);
            }
            else
            {
                try
                {
                    return Convert.ToDateTime(File.ReadAllText(_Last_HomepageTime_PathFilename));
                }
                catch
                {
                    if (File.Exists(_Last_HomepageTime_PathFilename))
                    {
                        try
                        {
                            System.IO.File.Delete(_Last_HomepageTime_PathFilename);
                            return new DateTime(2019, 7, 1, 1, 10, 10);
                        }
                        catch
                        {
                            return new DateTime(2019, 7, 1, 1, 10, 10);
                        }
                    }
                }

                return new DateTime(2019, 7, 1, 1, 10, 10);
            }
        }

        private DateTime Get_InstalledDate()
        {
            return new DateTime(2020, 5, 10, 1, 10, 10);
        }
        /// <summary>
        /// Splits on '-', '=' and ':' into six numbers: year, month, day, hour, minute, second.
        /// Fewer parts throw IndexOutOfRangeException and non-numbers throw FormatException, which
        /// the caller catches.
        /// </summary>
        private DateTime Translate_String_ToDateTime(string datetime_string)
        {
            string[] split_text_date = datetime_string.Split(new Char[] { '-', '=', ':' });

            int year = Convert.ToInt32(split_text_date[0]);
            int month = Convert.ToInt32(split_text_date[1]);
            int day = Convert.ToInt32(split_text_date[2]);
            int hour = Convert.ToInt32(split_text_date[3]);
            int minute = Convert.ToInt32(split_text_date[4]);
            int second = Convert.ToInt32(split_text_date[5]);

            return new DateTime(year, month, day, hour, minute, second, System.DateTimeKind.Local);
        }
        /// <summary>
        /// Fields are not zero-padded, so a time of 9:05:07 ends in '=9:5:7'; the reader splits on
        /// separators, so padding is not needed.
        /// </summary>
        private string Translate_DateTime_ToString(DateTime datetime)
        {
            string year = datetime.Year.ToString();
            string month = datetime.Month.ToString();
            string day = datetime.Day.ToString();

            string hour = datetime.Hour.ToString();
            string minute = datetime.Minute.ToString();
            string second = datetime.Second.ToString();

            return year + "-" + month + "-" + day + "=" + hour + ":" + minute + ":" + second;
        }
        #endregion
    }
}
