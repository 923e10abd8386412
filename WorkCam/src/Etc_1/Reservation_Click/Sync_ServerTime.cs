/*
 * Fetches a web server's HTTP Date header and parses it into a DateTime; any failure is shown in a
 * message box and DateTime.MinValue is returned, so callers must treat MinValue as no time.
 */
using System;
using System.Net;
using System.Windows;

namespace WorkCam.Etc_1.Reservation_Click
{
    public class Sync_ServerTime
    {
        public DateTime GetWebServerDateTime(String web_server_url)
        {
            DateTime responseDateTime = DateTime.MinValue;

            try
            {
                using (WebResponse response = WebRequest.Create(web_server_url).GetResponse())
                {
                    // AssumeUniversal reads the GMT stamp as UTC, so the returned value is
                    // converted to local time.
                    responseDateTime = DateTime.ParseExact(response.Headers["date"], "ddd, dd MMM yyyy HH:mm:ss 'GMT'", System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat,
                        System.Globalization.DateTimeStyles.AssumeUniversal);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }

            return responseDateTime;
        }
    }
}
