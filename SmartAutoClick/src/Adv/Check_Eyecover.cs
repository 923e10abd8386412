/*
 * Decides when the app may open an advertisement or a homepage by comparing the days since a
 * stored timestamp with an allowed interval. Get_TimeSpanAllowAdv_FromServer can replace the ad
 * interval with an hour count read from a remote page. Is_OutputAdvTime then reads the last ad
 * time and sets Is_Output_AdvTime and Curr_DaySpan, and Save_CurrTime_ForAdvertise records the
 * moment an ad was shown, so callers check, show, then save. The homepage path works the same way
 * through Is_OutputHomepageTime and Save_CurrTime_ForHomepage. File and network errors are
 * swallowed, and an unreadable timestamp file is deleted and replaced by a fixed past time, which
 * lets the check pass.
 */
using HtmlAgilityPack;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using static System.Windows.Forms.Application;

namespace Smart_AutoClick.Adv
{
    public class Check_Eyecover
    {
        /// <summary>
        /// Page that Output_Url_ToDefaultBrowser opens.
        /// </summary>
        private string _Adv_Html = "http://ads.vendor.example/Adv/SmartAutoClick/SmartAutoClick_EC_1.html";
        /// <summary>
        /// Page whose img src attributes carry the ad interval in hours.
        /// </summary>
        private string _TimeSpan_Html = "http://ads.vendor.example/Adv_Time/SmartAutoClick/SmartAutoClick_TimeSpan_1.html";
        /// <summary>
        /// Create_OptionFolder makes this folder; the ad timestamp file lives in it.
        /// </summary>
        public string _Adv_Folder = "C:\\ProgramData\\DralaTra\\SmartAutoClick\\Adv";

        /// <summary>
        /// if user did not have menual option, System wil create it automatically.
        /// System will store the last time to view ad.
        /// </summary>
        public string _Last_AdvTime_PathFilename = "C:\\ProgramData\\DralaTra\\SmartAutoClick\\Adv\\Ad_LastTime.txt";
        /// <summary>
        /// Measured in days; a server value of 12 hours becomes 12 / 24 = 0.5.
        /// </summary>
        public double _TimeSpan_OfAdvAllow = 1.0; // default: advertisement is allowed once a day.
        /// <summary>
        /// Shared by the ad and homepage checks, so it holds the result of whichever ran last.
        /// </summary>
        public double Curr_DaySpan;

        /// <summary>
        /// Text in Translate_DateTime_ToString format, set on each save.
        /// </summary>
        private string _Adv_LastTime;
        /// <summary>
        /// Holds its value until Is_OutputAdvTime runs again.
        /// </summary>
        public bool Is_Output_AdvTime;

        // For Homepage !
        public string _Last_HomepageTime_PathFilename = "C:\\ProgramData\\DralaTra\\Homepage_LastTime.txt";
        /// <summary>
        /// Culture-formatted text that Get_LastHomepageTime reads back with Convert.ToDateTime.
        /// </summary>
        private string _Homepage_LastTime;
        private double _TimeSpan_OfHomepageAllow = 15.0; // default, These applications will open default homepage : 15 Days.

        // For Poposed To Pay
        private double _DaySpan_OfUseDurationAllow = 365; // These applications will propose to pay money after use at least one year.


        // For Get Time Span Of Advertisement !
        public void Get_TimeSpanAllowAdv_FromServer()
        {
            // This is only a local, so when the download or parse fails _TimeSpan_OfAdvAllow keeps
            // its previous value.
            double _Default_timeSpan_ForAdv = 24;
            try
            {
                using WebClient wClient = new WebClient() { Encoding = Encoding.UTF8 };
                string htmlCode = wClient.DownloadString(_TimeSpan_Html);
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(htmlCode);
                // HtmlAgilityPack's SelectNodes returns null when no img exists, and the foreach
                // then throws into the empty catch. With several images the last one wins.
                foreach (HtmlNode img in doc.DocumentNode.SelectNodes("//img"))
                {
                    _Default_timeSpan_ForAdv = Convert.ToDouble(img.Attributes["src"].Value);
                    // Converts hours to days, for example 48 gives 2.0.
                    _TimeSpan_OfAdvAllow = _Default_timeSpan_ForAdv / 24;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This methods is checking time span to whether it is possible to output advernatisement or not.
        /// </summary>
        public void Is_OutputAdvTime()
        {
            DateTime _LastAdvTime = Get_LastAdvTime();
            TimeSpan _TimeSpan = (DateTime.Now - _LastAdvTime);
            Curr_DaySpan = _TimeSpan.TotalDays;
            // The test uses >=, so with an interval of 1.0 an ad last shown 25 hours ago gives
            // 1.04 and is allowed.
            if (Curr_DaySpan >= _TimeSpan_OfAdvAllow)
            {
                Is_Output_AdvTime = true;
                return;
            }
            Is_Output_AdvTime = false;
        }

        public void Save_CurrTime_ForAdvertise()
        {
            // The folder must exist before WriteAllText can create the file.
            Create_OptionFolder();
            DateTime _dateTime = DateTime.Now;
            _Adv_LastTime = Translate_DateTime_ToString(_dateTime);
            try
            {
                File.WriteAllText(_Last_AdvTime_PathFilename, Translate_DateTime_ToString(_dateTime));
            }
            catch
            {
                // Removes a partly written file; with no file, the next Get_LastAdvTime seeds the
                // time again.
                if (File.Exists(_Last_AdvTime_PathFilename))
                {
                    try
                    {
                        File.Delete(_Last_AdvTime_PathFilename);
                    }
                    catch
                    {
                    }
                }
            }
        }

        public bool Is_OutputHomepageTime()
        {
            DateTime _LastHomePageTime = Get_LastHomepageTime();
            TimeSpan _TimeSpan = (DateTime.Now - _LastHomePageTime);
            // Overwrites the value the ad check left.
            Curr_DaySpan = _TimeSpan.TotalDays;

            // A missing file yields the fixed past time, so the homepage counts as due.
            if (Curr_DaySpan >= _TimeSpan_OfHomepageAllow)
            {
                return true;
            }
            return false;
        }

        public void Save_CurrTime_ForHomepage()
        {
            Create_OptionFolder();
            DateTime _dateTime = DateTime.Now;
            // DateTime.Now is already local, so ToLocalTime leaves it unchanged; ToString follows
            // the current culture.
            _Homepage_LastTime = _dateTime.ToLocalTime().ToString();
            try
            {
                // The homepage file lies outside _Adv_Folder, the only folder Create_OptionFolder
                // makes, so its own folder is made here.
                Directory.CreateDirectory(Path.GetDirectoryName(_Last_HomepageTime_PathFilename));
                File.WriteAllText(_Last_HomepageTime_PathFilename, _Homepage_LastTime);
            }
            catch
            {
                if (File.Exists(_Last_HomepageTime_PathFilename))
                {
                    try
                    {
                        File.Delete(_Last_HomepageTime_PathFilename);
                    }
                    catch
                    {
                    }
                }
            }
        }

        public void Output_Url_ToStandardExplorer(string url)
        {
            try
            {
                // Launches IExplore.exe with the url as its argument; any failure, such as a
                // missing executable, is ignored.
                Process.Start(
                  new ProcessStartInfo("IExplore.exe")
                  {
                      WindowStyle = ProcessWindowStyle.Normal,
                      Arguments = url
                  });

            }
            catch
            {
            }
        }

        public void Output_Url_ToIExplorer(string url)
        {
        }


        public void Output_Url_ToDefaultBrowser()
        {
            try
            {
                // Hands the ad page address to Process.Start; exceptions are discarded.
                Process.Start(_Adv_Html);
            }
            catch { }
        }

        public bool Is_Expired_OfUseDuration()
        {
            // Get_InstalledDate returns a constant, so the result depends only on the clock,
            // becoming true once 365 days have passed since it.
            DateTime _installedDate = Get_InstalledDate();
            if ((DateTime.Now - _installedDate).TotalDays >= _DaySpan_OfUseDurationAllow)
            {
                return true;
            }
            return false;
        }

        private bool Is_AdvFolder()
        {
            return Directory.Exists(_Adv_Folder);
        }

        public void Create_OptionFolder()
        {
            try
            {
                if (!System.IO.Directory.Exists(_Adv_Folder))
                {
                    System.IO.Directory.CreateDirectory(_Adv_Folder);
                }
            }
            catch { }
        }

        private DateTime Get_LastAdvTime()
        {
            // First-run branch: seeds the ad timestamp instead of reading it.
            if (File.Exists(_Last_AdvTime_PathFilename) == false)
            {
                Create_OptionFolder();
                try
                {
                    // StartupPath is the executable's folder; the write time of uninstall.exe
                    // there is used as the last ad time.
                    string _AppDirectory = System.Windows.Forms.Application.StartupPath;
                    FileInfo _FileInfo = new FileInfo(_AppDirectory + @"\uninstall.exe");
                    DateTime _modifiedDate = _FileInfo.LastWriteTime;
                    DateTime _LocalModifiedDate = _modifiedDate.ToLocalTime();
                    string _TimeString = Translate_DateTime_ToString(_LocalModifiedDate);
                    // The file stores the local-converted time, while the method returns the
                    // unconverted _modifiedDate.
                    File.WriteAllText(_Last_AdvTime_PathFilename, _TimeString);
                    return _modifiedDate;
                }
                catch 
                {
                    if (File.Exists(_Last_AdvTime_PathFilename))
                    {
                        try
                        {
                            File.Delete(_Last_AdvTime_PathFilename);
                        }
                        catch
                        { }
                    }
                    // A fixed past time makes the elapsed days exceed any normal interval, so an
                    // ad is allowed.
                    return new DateTime(2019, 7, 1, 1, 10, 10);
                }
            }

            try
            {
                string _TimeData = File.ReadAllText(_Last_AdvTime_PathFilename);
                // Text that does not split into six integer fields throws here, and the catch
                // below deletes the file.
                return Translate_String_ToDateTime(_TimeData);
            }
            catch 
            {
                if (File.Exists(_Last_AdvTime_PathFilename))
                {
                    try
                    {
                        File.Delete(_Last_AdvTime_PathFilename);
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
        private DateTime Get_LastHomepageTime()
        {
            if (File.Exists(_Last_HomepageTime_PathFilename) == false)
            {
                return new DateTime(2019, 7, 1, 1, 10, 10);
            }

            try
            {
                string _TimeData = File.ReadAllText(_Last_HomepageTime_PathFilename);
                // Parses with the current culture, matching the ToString used in
                // Save_CurrTime_ForHomepage.
                DateTime _DateTime = Convert.ToDateTime(_TimeData);
                return _DateTime;
            }
            catch 
            {
                if (File.Exists(_Last_HomepageTime_PathFilename))
                {
                    try
                    {
                        File.Delete(_Last_HomepageTime_PathFilename);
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

        private DateTime Get_InstalledDate()
        {
            // A fixed constant; no file or setting is consulted.
            return new DateTime(2020, 5, 10, 1, 10, 10);
        }

        private DateTime Translate_String_ToDateTime(string datetime_string)
        {
            // Expects the year-month-day=hour:minute:second layout from
            // Translate_DateTime_ToString; fewer than six parts throw IndexOutOfRangeException to
            // the caller.
            string[] _Data = datetime_string.Split('-', '=', ':');
            int _year = Convert.ToInt32(_Data[0]);
            int _month = Convert.ToInt32(_Data[1]);
            int _day = Convert.ToInt32(_Data[2]);
            int _hour = Convert.ToInt32(_Data[3]);
            int _minute = Convert.ToInt32(_Data[4]);
            int _second = Convert.ToInt32(_Data[5]);

            // Marked Local, so the subtraction from DateTime.Now compares like kinds.
            return new DateTime(_year, _month, _day, _hour, _minute, _second, DateTimeKind.Local);
        }

        private string Translate_DateTime_ToString(DateTime datetime)
        {
            string _year = datetime.Year.ToString();
            string _Month = datetime.Month.ToString();
            string _day = datetime.Day.ToString();
            string _hour = datetime.Hour.ToString();
            string _minute = datetime.Minute.ToString();
            string _second = datetime.Second.ToString();
            // Fields are not zero-padded, for example hour 5 and minute 7 give "5:7", which
            // Convert.ToInt32 still parses.
            return _year + "-" + _Month + "-" + _day + "=" + _hour + ":" + _minute + ":" + _second;
        }

    }
}
