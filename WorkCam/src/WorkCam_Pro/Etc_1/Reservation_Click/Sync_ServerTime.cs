/*
 * Reads the current time from a web server's HTTP Date header, parsed as GMT; on any failure it
 * shows the exception and returns DateTime.MinValue, which callers must check.
 */
using System;

namespace WorkCam_Pro.Etc_1.Reservation_Click
{
    public class Sync_ServerTime
    {
        // 웹 서버의 시각을 얻어 오는 코드
        public System.DateTime GetWebServerDateTime(string web_server_url)
        {
            System.DateTime result = System.DateTime.MinValue;
            try
            {
                System.Net.WebRequest request = System.Net.WebRequest.Create(web_server_url);


                using (System.Net.WebResponse httpResult = request.GetResponse())
                {

                    result = System.DateTime.ParseExact(httpResult.Headers["date"],
                    "ddd, dd MMM yyyy HH:mm:ss 'GMT'",
                    System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat,
                    System.Globalization.DateTimeStyles.AssumeUniversal);
                }
            }
            catch (Exception exp)
            {
                System.Windows.MessageBox.Show(exp.ToString());
            }
            return result;
        }
    }
}
