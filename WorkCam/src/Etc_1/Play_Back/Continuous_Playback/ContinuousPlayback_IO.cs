/*
 * Reads and writes a continuous-playback list as plain text: the first line is the version tag
 * "v1", followed by four lines for each entry (full path, bare file name, rest time in
 * milliseconds, rest-time text). Save overwrites the whole file. Load clears the target list,
 * skips the version line and rebuilds entries four lines at a time; it shows a message and returns
 * false if the file is missing or reading throws. Check_Version_OfContinuousFile only shows a
 * notice when the first line is not "v1" and returns nothing, so a caller cannot branch on its
 * outcome.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace WorkCam.Etc_1.Play_Back.Continuous_Playback
{
    /// <summary>
    /// Holds the playback position and repeat settings of a continuous run together with the
    /// ordered list of files to play; only the list is written to or read from disk by
    /// ContinuousPlayback_IO.
    /// </summary>
    public class ContinuousPlaybackData_List
    {
        public long _Curr_Playback_index;
        public long _Curr_Playback_Repeat_Count;
        public bool _Is_Repeat_Unlimited;

        /// <summary>
        /// Defaults are one repetition and a gap of 1000; the time-gap dialog treats gaps as
        /// milliseconds, so 1000 there would show as 1 second.
        /// </summary>
        public long _Playback_Repeat_Count = 1;
        public double _Playback_Timegap = 1000;

        public List<One_ContinuousPlaybackData> _ContinuousPlaybackData_List
            = new List<One_ContinuousPlaybackData>();
    }

    public class One_ContinuousPlaybackData
    {
        public string _Record_PathFilename { get; set; }
        public string _Record_Pure_Filename { get; set; }

        /// <summary>
        /// Pause after this file; it is stored on disk as a number, while _RestTime_String is its
        /// display text.
        /// </summary>
        public double _RestTime_Total_MilliSecond { get; set; }

        public string _RestTime_String { get; set; }
    }

    public class ContinuousPlayback_IO
    {
        public void Check_Version_OfContinuousFile(string checking_continuous_pathfilename)
        {
            string version = "";
            try
            {
                if (File.Exists(checking_continuous_pathfilename) == true)
                {
                    using (StreamReader sr = new StreamReader(checking_continuous_pathfilename))
                    {
                        // An empty file makes ReadLine return null, which differs from "v1" and so
                        // also triggers the notice, with an empty version in the text.
                        version = sr.ReadLine();
                    }
                    if (version != "v1")
                    {
                        MessageBox.Show(version + " 버전 파일입니다.\r\n구버전 파일이라 읽을 수 없습니다.", "알림"
                            , MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        public void Save_ContinuousPlayback_ToFile(string continuous_path_filename, ContinuousPlaybackData_List continuous_playbackData_list)
        {
            try
            {
                // Passing false to the StreamWriter replaces any existing file instead of
                // appending to it.
                using (StreamWriter sw = new StreamWriter(continuous_path_filename, false))
                {
                    // The version line must come first, because Load discards exactly one line
                    // before it reads entries.
                    sw.WriteLine("v1");

                    for (int i = 0; i < continuous_playbackData_list._ContinuousPlaybackData_List.Count; i++)
                    {
                        sw.WriteLine(continuous_playbackData_list._ContinuousPlaybackData_List[i]._Record_PathFilename);
                        sw.WriteLine(continuous_playbackData_list._ContinuousPlaybackData_List[i]._Record_Pure_Filename);
                        sw.WriteLine(continuous_playbackData_list._ContinuousPlaybackData_List[i]._RestTime_Total_MilliSecond.ToString());
                        sw.WriteLine(continuous_playbackData_list._ContinuousPlaybackData_List[i]._RestTime_String);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("연속 재생 내용 파일을 저장하는데 실패하였습니다.\r\n" + ex.ToString());
            }
        }

        public bool Load_ContinuousPlayback_FromFile(string continuous_path_filename, ContinuousPlaybackData_List continuous_playbackData_list)
        {
            if (File.Exists(continuous_path_filename) == true)
            {
                try
                {
                    // The list is cleared before the file is opened, so a read that fails partway
                    // leaves only the entries read so far.
                    continuous_playbackData_list._ContinuousPlaybackData_List.Clear();

                    using (var sr = new StreamReader(continuous_path_filename))
                    {
                        sr.ReadLine(); // 파일 버전이 있는 필드는 넘기기 위해서 이 줄을 처리한다.

                        while (!sr.EndOfStream)
                        {
                            var contents = new One_ContinuousPlaybackData();

                            contents._Record_PathFilename = sr.ReadLine();
                            contents._Record_Pure_Filename = sr.ReadLine();
                            contents._RestTime_Total_MilliSecond = System.Convert.ToDouble(sr.ReadLine());
                            contents._RestTime_String = sr.ReadLine();

                            continuous_playbackData_list._ContinuousPlaybackData_List.Add(contents);
                        }
                        return true;
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("녹화 파일을 읽어 오는데 실패하였습니다.\r\n" + ex.ToString());
                    return false;
                }
            }
            else
            {
                MessageBox.Show("해당 녹화 파일이 존재하지 않습니다.");
                return false;
            }
        }
    }
}
